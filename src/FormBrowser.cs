using System;
using System.Drawing;
using System.Windows.Forms;

namespace TBM2010
{
    /// <summary>
    /// Registration dialog: two key boxes, OK and Cancel. click is true when the user confirms.
    /// </summary>
    public class FormBrowser : System.Windows.Forms.Form
    {
        public bool eng;
        public bool click;
        public TextBox textBox_key1;
        public TextBox textBox2;
        private Label label1;
        private Button button_ok;
        private Button button_cancel;

        public FormBrowser(bool engl)
        {
            eng = engl;
            InitializeComponent();
            this.ShowInTaskbar = false;
        }

        public void SetIcon(Icon icon)
        {
            this.Icon = icon;
        }

        //первый показ при запуске незарегистрированной версии
        public void FirstShow()
        {
            if (eng == false)
                this.label1.Text = "Ваша версия не зарегистрирована. Введите ключи регистрации:";
            else
                this.label1.Text = "Your version is not registered. Enter the registration keys:";
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.textBox_key1 = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.button_ok = new System.Windows.Forms.Button();
            this.button_cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Size = new System.Drawing.Size(300, 30);
            if (eng == false)
                this.label1.Text = "Введите ключи регистрации:";
            else
                this.label1.Text = "Enter the registration keys:";
            this.textBox_key1.Location = new System.Drawing.Point(12, 45);
            this.textBox_key1.Size = new System.Drawing.Size(300, 20);
            this.textBox2.Location = new System.Drawing.Point(12, 75);
            this.textBox2.Size = new System.Drawing.Size(300, 20);
            this.button_ok.Location = new System.Drawing.Point(156, 110);
            this.button_ok.Size = new System.Drawing.Size(75, 23);
            this.button_ok.Text = "OK";
            this.button_ok.Click += new System.EventHandler(this.OnOk);
            this.button_cancel.Location = new System.Drawing.Point(237, 110);
            this.button_cancel.Size = new System.Drawing.Size(75, 23);
            this.button_cancel.Text = (eng == false) ? "Отмена" : "Cancel";
            this.button_cancel.DialogResult = DialogResult.Cancel;
            this.AcceptButton = this.button_ok;
            this.CancelButton = this.button_cancel;
            this.ClientSize = new System.Drawing.Size(324, 145);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox_key1);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.button_ok);
            this.Controls.Add(this.button_cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = (eng == false) ? "Регистрация" : "Registration";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void OnOk(object sender, EventArgs e)
        {
            click = true;
            this.Close();
        }
    }
}
