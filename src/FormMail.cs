/*
 * Shows the user's mail one message at a time, together with the eight keep-message switches
 * stored on MyGame. Every button calls a MyGame Message* method that moves or removes the current
 * message, then Pokaz redraws from cur_message. The start flag brackets the loading of the check
 * boxes so their shared handler stays idle until all eight hold the stored values.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TBM2010
{
	/// <summary>
	/// The user's mail box: one message at a time, browsed and deleted through the game's own
	/// Message* methods, and the eight subject filters that MessageAdd reads.
	/// </summary>
	public class FormMail : System.Windows.Forms.Form
	{
		public CMyDoc MyGame;
		protected bool eng;
		// set while Loading fills the boxes, so that their CheckedChanged writes nothing back
		bool start;

		private System.Windows.Forms.Label label_num;
		private System.Windows.Forms.Label label_date;
		private System.Windows.Forms.Label label_from;
		private System.Windows.Forms.Label label_name;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Button button_prev;
		private System.Windows.Forms.Button button_next;
		private System.Windows.Forms.Button button_del;
		private System.Windows.Forms.Button button_delall;
		private System.Windows.Forms.Button button_exit;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.CheckBox[] checks;
		private System.ComponentModel.Container components = null;

		public FormMail(bool engl)
		{
			eng = engl;
			InitializeComponent();
			this.ShowInTaskbar = false;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.label_num = new System.Windows.Forms.Label();
			this.label_date = new System.Windows.Forms.Label();
			this.label_from = new System.Windows.Forms.Label();
			this.label_name = new System.Windows.Forms.Label();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.button_prev = new System.Windows.Forms.Button();
			this.button_next = new System.Windows.Forms.Button();
			this.button_del = new System.Windows.Forms.Button();
			this.button_delall = new System.Windows.Forms.Button();
			this.button_exit = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.SuspendLayout();
			// 
			// labels
			// 
			this.label_num.Location = new System.Drawing.Point(12, 9);
			this.label_num.Size = new System.Drawing.Size(100, 18);
			this.label_date.Location = new System.Drawing.Point(120, 9);
			this.label_date.Size = new System.Drawing.Size(300, 18);
			this.label_from.Location = new System.Drawing.Point(12, 30);
			this.label_from.Size = new System.Drawing.Size(408, 18);
			this.label_name.Location = new System.Drawing.Point(12, 51);
			this.label_name.Size = new System.Drawing.Size(408, 18);
			this.label_name.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			// 
			// textBox1
			// 
			this.textBox1.BackColor = System.Drawing.Color.Honeydew;
			this.textBox1.Location = new System.Drawing.Point(12, 72);
			this.textBox1.Multiline = true;
			this.textBox1.ReadOnly = true;
			this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBox1.Size = new System.Drawing.Size(408, 180);
			this.textBox1.TabStop = false;
			// 
			// buttons
			// 
			this.button_prev.Location = new System.Drawing.Point(12, 260);
			this.button_prev.Size = new System.Drawing.Size(96, 23);
			this.button_prev.Text = (!eng ? "<< предыдущее" : "<< previous");
			this.button_prev.Click += new System.EventHandler(this.button_prev_Click);
			this.button_next.Location = new System.Drawing.Point(116, 260);
			this.button_next.Size = new System.Drawing.Size(96, 23);
			this.button_next.Text = (!eng ? "следующее >>" : "next >>");
			this.button_next.Click += new System.EventHandler(this.button_next_Click);
			this.button_del.Location = new System.Drawing.Point(220, 260);
			this.button_del.Size = new System.Drawing.Size(96, 23);
			this.button_del.Text = (!eng ? "удалить" : "delete");
			this.button_del.Click += new System.EventHandler(this.button_del_Click);
			this.button_delall.Location = new System.Drawing.Point(324, 260);
			this.button_delall.Size = new System.Drawing.Size(96, 23);
			this.button_delall.Text = (!eng ? "удалить все" : "delete all");
			this.button_delall.Click += new System.EventHandler(this.button_delall_Click);
			this.button_exit.Location = new System.Drawing.Point(324, 400);
			this.button_exit.Size = new System.Drawing.Size(96, 23);
			this.button_exit.Text = (!eng ? "выход" : "exit");
			this.button_exit.Click += new System.EventHandler(this.button_exit_Click);
			// 
			// groupBox1: one box per filtered subject, in MessageAdd's order
			// 
			this.groupBox1.Location = new System.Drawing.Point(12, 290);
			this.groupBox1.Size = new System.Drawing.Size(408, 104);
			this.groupBox1.Text = (!eng ? "Сохранять сообщения" : "Keep messages");
			string[] subj = (!eng ? new string[] { "Награды", "Контракты", "Травмы", "Финансы", "Рекорды", "Селекция", "Обмены", "Тренировки" }
				: new string[] { "Awards", "Contracts", "Injuries", "Finances", "Records", "Scouting", "Trades", "Trainings" });
			this.checks = new System.Windows.Forms.CheckBox[8];
			for (int i = 0; i < 8; i++)
			{
				this.checks[i] = new System.Windows.Forms.CheckBox();
				this.checks[i].Location = new System.Drawing.Point(10 + (i % 2) * 200, 20 + (i / 2) * 20);
				this.checks[i].Size = new System.Drawing.Size(190, 20);
				this.checks[i].Text = subj[i];
				this.checks[i].CheckedChanged += new System.EventHandler(this.checks_CheckedChanged);
				this.groupBox1.Controls.Add(this.checks[i]);
			}
			// 
			// FormMail
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.SeaGreen;
			this.ClientSize = new System.Drawing.Size(432, 432);
			this.Controls.Add(this.label_num);
			this.Controls.Add(this.label_date);
			this.Controls.Add(this.label_from);
			this.Controls.Add(this.label_name);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.button_prev);
			this.Controls.Add(this.button_next);
			this.Controls.Add(this.button_del);
			this.Controls.Add(this.button_delall);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.button_exit);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormMail";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = (!eng ? "Почта" : "Mail");
			this.Load += new System.EventHandler(this.Loading);
			this.ResumeLayout(false);
		}
		#endregion

		void Loading(object sender, System.EventArgs e)
		{
			this.Icon = MyGame.icon;
			// Each assignment below raises checks_CheckedChanged when it changes a box; without
			// start the first one would copy the still-unset later boxes over their stored flags.
			start = true;
			checks[0].Checked = MyGame.mail_awards;
			checks[1].Checked = MyGame.mail_contracts;
			checks[2].Checked = MyGame.mail_injuries;
			checks[3].Checked = MyGame.mail_finans;
			checks[4].Checked = MyGame.mail_records;
			checks[5].Checked = MyGame.mail_selection;
			checks[6].Checked = MyGame.mail_trades;
			checks[7].Checked = MyGame.mail_traning;
			start = false;
			// the newest message first
			MyGame.MessageShowLast();
			Pokaz();
		}

		/// <summary>
		/// Shows the message at cur_message, or empty fields when that slot is empty.
		/// </summary>
		public void Pokaz()
		{
			int c = MyGame.cur_message;
			// A null text marks an empty slot; the counter then shows 0 before the slash and the
			// other fields are blank.
			bool est = MyGame.mail_text[c] != null;
			label_num.Text = (est ? MyGame.MessageCurNumber() : 0) + " / " + MyGame.MessageTotal();
			label_date.Text = (est ? MyGame.mail_date[c] : "");
			label_from.Text = (est ? (!eng ? "От: " : "From: ") + MyGame.mail_from[c] : "");
			label_name.Text = (est ? (!eng ? "Тема: " : "Subject: ") + MyGame.mail_name[c] : "");
			textBox1.Text = (est ? MyGame.mail_text[c] : "");
		}

		void button_prev_Click(object sender, System.EventArgs e)
		{
			// Pokaz runs after each move so the labels follow cur_message.
			MyGame.MessagePrev();
			Pokaz();
		}

		void button_next_Click(object sender, System.EventArgs e)
		{
			MyGame.MessageNext();
			Pokaz();
		}

		void button_del_Click(object sender, System.EventArgs e)
		{
			MyGame.MessageDelete();
			// after a delete the previous message is shown, or the next when it was the first
			if (!MyGame.MessagePrev())
				MyGame.MessageNext();
			Pokaz();
		}

		void button_delall_Click(object sender, System.EventArgs e)
		{
			MyGame.MessageDeleteAll();
			// After the delete, Pokaz redraws whatever slot cur_message names, blank if it is
			// empty.
			Pokaz();
		}

		void checks_CheckedChanged(object sender, System.EventArgs e)
		{
			// Whichever box changed, all eight flags are written from the boxes, so checks[i] must
			// stay matched to the same mail_ field as in Loading.
			if (start) return;
			MyGame.mail_awards = checks[0].Checked;
			MyGame.mail_contracts = checks[1].Checked;
			MyGame.mail_injuries = checks[2].Checked;
			MyGame.mail_finans = checks[3].Checked;
			MyGame.mail_records = checks[4].Checked;
			MyGame.mail_selection = checks[5].Checked;
			MyGame.mail_trades = checks[6].Checked;
			MyGame.mail_traning = checks[7].Checked;
		}

		void button_exit_Click(object sender, System.EventArgs e)
		{
			Close();
		}
	}
}
