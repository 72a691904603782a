/*
 * Form disposal that calls ez first on an explicit dispose, then disposes the base form in both
 * branches.
 */
using System.Windows.Forms;
using System.IO.Ports;
using System.Runtime.InteropServices;

namespace TBM2010
{
	public partial class FormFA
	{
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool d)
		{
			if (d)
			{
				// The finally keeps base disposal running even if ez throws.
				try
				{
					ez();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}

	}
}
