using System;
using System.Windows.Forms;

namespace TBM2010
{
	public static class Program
	{
		//текущая игра (та же, что Form1.MyGame и CMyDoc.MyGame)
		public static CMyDoc MyGame
		{
			get { return CMyDoc.MyGame; }
		}

		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			// as the desktop's default dialog does: an error in a handler is shown, the program goes on
			Application.ThreadException += delegate(object sender, System.Threading.ThreadExceptionEventArgs e) { MessageBox.Show(e.Exception.Message); };
			Application.Run(new Form1());
		}
	}
}
