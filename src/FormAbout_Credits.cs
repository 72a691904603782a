using System;
using System.Drawing;
using System.Windows.Forms;

namespace TBM2010
{
    /// <summary>
    /// About window: the program's name and an OK button.
    /// </summary>
    public class FormAbout_Credits : System.Windows.Forms.Form
    {
        public bool eng;
        private Label label1;
        private Button button_ok;

        /// <summary>
        /// eng must be set before InitializeComponent, which reads it for the title.
        /// </summary>
        public FormAbout_Credits(bool engl)
        {
            eng = engl;
            InitializeComponent();
            this.ShowInTaskbar = false;
        }

        public void SetIcon(Icon icon)
        {
            this.Icon = icon;
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.button_ok = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Size = new System.Drawing.Size(260, 40);
            this.label1.Text = "True Basketball Manager 2011";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.button_ok.Location = new System.Drawing.Point(104, 60);
            this.button_ok.Size = new System.Drawing.Size(75, 23);
            this.button_ok.Text = "OK";
            this.button_ok.DialogResult = DialogResult.OK;
            this.AcceptButton = this.button_ok;
            this.ClientSize = new System.Drawing.Size(284, 95);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = (eng == false) ? "О программе" : "About";
            this.ResumeLayout(false);
        }
    }
}
