/*
 * Builds the form, hidden from the taskbar, and disposes it if construction throws partway.
 */
using System.Windows.Forms;

namespace TBM2010
{
    public partial class FormLottery : System.Windows.Forms.Form
    {
        public FormLottery(bool english)
        {
            bool initialized = false;
            try
            {
                // Must be set before InitializeComponent, which reads eng to choose English or
                // Russian captions.
                this.eng = english;
                InitializeComponent();
                waiting = 1000;
                this.ShowInTaskbar = false;
                initialized = true;
            }
            finally
            {
                // Reached only when an exception escaped the try block; after disposal the
                // exception still propagates to the caller.
                if (!initialized)
                {
                    base.Dispose(true);
                }
            }
        }
    }

}
