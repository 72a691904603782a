using System;
using System.Windows.Forms;
using System.Drawing;

namespace TBM2010
{
	/// <summary>
	/// Календарь регулярного сезона (дни 1-181). Как в FormPlayOff, таймер играет по одному матчу
	/// за тик; когда матчей дня не осталось, проходит ежедневный шаг (Den_zakonchen).
	/// </summary>
	public class FormSeason : Form
	{
		public bool eng;
		public CMyDoc MyGame;
		public int sel_day;
		public int selected;
		public CMatch cur_game;
		public bool sim_for;
		public int total_sel;
		public bool idet;
		public bool prodal;
		private FormFA fa;
		private MyRandom mRand1;
		private PictureBox[] pb;
		private Label[] lb;
		private System.ComponentModel.Container components = null;
		private Timer tmr;
		private Label label1;
		private Label label_today;
		private Label label_data;
		private ListBox listBox1;
		private CheckBox checkBox_training;
		private Button button_sim_today;
		private Button button_sim_for;
		private Button button_mail;
		private Button buttonExit;
		private PictureBox pictureBox1;
		private PictureBox pictureBox2;
		private PictureBox pictureBox3;
		private PictureBox pictureBox4;
		private PictureBox pictureBox5;
		private PictureBox pictureBox6;
		private Label label111;
		private Label label222;
		private Label label333;
		private Label label444;
		private Label label555;
		private Label label666;
		private HScrollBar hScrollBar1;

		public FormSeason(bool engl)
		{
			eng = engl;
			InitializeComponent();
			this.ShowInTaskbar = false;
			pb = new PictureBox[] { pictureBox1, pictureBox2, pictureBox3, pictureBox4, pictureBox5, pictureBox6 };
			lb = new Label[] { label111, label222, label333, label444, label555, label666 };
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.label_today = new System.Windows.Forms.Label();
			this.label_data = new System.Windows.Forms.Label();
			this.listBox1 = new System.Windows.Forms.ListBox();
			this.checkBox_training = new System.Windows.Forms.CheckBox();
			this.button_sim_today = new System.Windows.Forms.Button();
			this.button_sim_for = new System.Windows.Forms.Button();
			this.button_mail = new System.Windows.Forms.Button();
			this.buttonExit = new System.Windows.Forms.Button();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.pictureBox4 = new System.Windows.Forms.PictureBox();
			this.pictureBox5 = new System.Windows.Forms.PictureBox();
			this.pictureBox6 = new System.Windows.Forms.PictureBox();
			this.label111 = new System.Windows.Forms.Label();
			this.label222 = new System.Windows.Forms.Label();
			this.label333 = new System.Windows.Forms.Label();
			this.label444 = new System.Windows.Forms.Label();
			this.label555 = new System.Windows.Forms.Label();
			this.label666 = new System.Windows.Forms.Label();
			this.hScrollBar1 = new System.Windows.Forms.HScrollBar();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Font = new System.Drawing.Font("Georgia", 14.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(164)))), ((int)(((byte)(128)))), ((int)(((byte)(254)))));
			this.label1.Location = new System.Drawing.Point(8, 6);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(450, 26);
			this.label1.Text = "WWWWW";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label_today
			// 
			this.label_today.BackColor = System.Drawing.Color.Transparent;
			this.label_today.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label_today.ForeColor = System.Drawing.Color.Red;
			this.label_today.Location = new System.Drawing.Point(8, 36);
			this.label_today.Name = "label_today";
			this.label_today.Size = new System.Drawing.Size(150, 23);
			this.label_today.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label_data
			// 
			this.label_data.BackColor = System.Drawing.Color.Transparent;
			this.label_data.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label_data.Location = new System.Drawing.Point(160, 36);
			this.label_data.Name = "label_data";
			this.label_data.Size = new System.Drawing.Size(148, 23);
			this.label_data.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// listBox1
			// 
			this.listBox1.BackColor = System.Drawing.Color.White;
			this.listBox1.Location = new System.Drawing.Point(8, 64);
			this.listBox1.Name = "listBox1";
			this.listBox1.Size = new System.Drawing.Size(300, 173);
			this.listBox1.TabIndex = 0;
			this.listBox1.DoubleClick += new System.EventHandler(this.ShowMatch);
			// 
			// checkBox_training
			// 
			this.checkBox_training.BackColor = System.Drawing.Color.Transparent;
			this.checkBox_training.Location = new System.Drawing.Point(318, 64);
			this.checkBox_training.Name = "checkBox_training";
			this.checkBox_training.Size = new System.Drawing.Size(140, 22);
			this.checkBox_training.TabIndex = 1;
			if (!eng) this.checkBox_training.Text = "тренировка"; else this.checkBox_training.Text = "training day";
			this.checkBox_training.Click += new System.EventHandler(this.checkBox_training_Click);
			// 
			// button_sim_today
			// 
			this.button_sim_today.BackColor = System.Drawing.Color.MediumSpringGreen;
			this.button_sim_today.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.button_sim_today.ForeColor = System.Drawing.Color.DarkGreen;
			this.button_sim_today.Location = new System.Drawing.Point(318, 92);
			this.button_sim_today.Name = "button_sim_today";
			this.button_sim_today.Size = new System.Drawing.Size(140, 26);
			this.button_sim_today.TabIndex = 2;
			if (!eng) this.button_sim_today.Text = "сегодняшний день"; else this.button_sim_today.Text = "sim current day";
			this.button_sim_today.UseVisualStyleBackColor = false;
			this.button_sim_today.Click += new System.EventHandler(this.button_sim_today_Click);
			// 
			// button_sim_for
			// 
			this.button_sim_for.BackColor = System.Drawing.Color.Aquamarine;
			this.button_sim_for.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.button_sim_for.ForeColor = System.Drawing.Color.DarkGreen;
			this.button_sim_for.Location = new System.Drawing.Point(318, 124);
			this.button_sim_for.Name = "button_sim_for";
			this.button_sim_for.Size = new System.Drawing.Size(140, 26);
			this.button_sim_for.TabIndex = 3;
			if (!eng) this.button_sim_for.Text = "выбранная дата"; else this.button_sim_for.Text = "to selected date";
			this.button_sim_for.UseVisualStyleBackColor = false;
			this.button_sim_for.Click += new System.EventHandler(this.button_sim_for_Click);
			// 
			// button_mail
			// 
			this.button_mail.BackColor = System.Drawing.Color.LightBlue;
			this.button_mail.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.button_mail.ForeColor = System.Drawing.Color.DarkGreen;
			this.button_mail.Location = new System.Drawing.Point(318, 156);
			this.button_mail.Name = "button_mail";
			this.button_mail.Size = new System.Drawing.Size(140, 26);
			this.button_mail.TabIndex = 4;
			if (!eng) this.button_mail.Text = "почта"; else this.button_mail.Text = "mail";
			this.button_mail.UseVisualStyleBackColor = false;
			this.button_mail.Click += new System.EventHandler(this.button_mail_Click);
			// 
			// buttonExit
			// 
			this.buttonExit.BackColor = System.Drawing.Color.MediumSpringGreen;
			this.buttonExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonExit.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.buttonExit.ForeColor = System.Drawing.Color.DarkGreen;
			this.buttonExit.Location = new System.Drawing.Point(318, 201);
			this.buttonExit.Name = "buttonExit";
			this.buttonExit.Size = new System.Drawing.Size(140, 36);
			this.buttonExit.TabIndex = 5;
			if (!eng) this.buttonExit.Text = "Выход"; else this.buttonExit.Text = "Back";
			this.buttonExit.UseVisualStyleBackColor = false;
			this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click);
			// 
			// pictureBox1-6 and label111-666: the six day tiles, the day of month in the corner
			// 
			this.pictureBox1.Location = new System.Drawing.Point(8, 246);
			this.pictureBox2.Location = new System.Drawing.Point(84, 246);
			this.pictureBox3.Location = new System.Drawing.Point(160, 246);
			this.pictureBox4.Location = new System.Drawing.Point(236, 246);
			this.pictureBox5.Location = new System.Drawing.Point(312, 246);
			this.pictureBox6.Location = new System.Drawing.Point(388, 246);
			this.label111.Location = new System.Drawing.Point(11, 249);
			this.label222.Location = new System.Drawing.Point(87, 249);
			this.label333.Location = new System.Drawing.Point(163, 249);
			this.label444.Location = new System.Drawing.Point(239, 249);
			this.label555.Location = new System.Drawing.Point(315, 249);
			this.label666.Location = new System.Drawing.Point(391, 249);
			foreach (PictureBox p in new PictureBox[] { this.pictureBox1, this.pictureBox2, this.pictureBox3, this.pictureBox4, this.pictureBox5, this.pictureBox6 })
			{
				p.BackColor = System.Drawing.Color.White;
				p.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
				p.Size = new System.Drawing.Size(70, 70);
				p.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
				p.Click += new System.EventHandler(this.PictClick);
			}
			foreach (Label l in new Label[] { this.label111, this.label222, this.label333, this.label444, this.label555, this.label666 })
			{
				l.BackColor = System.Drawing.Color.White;
				l.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
				l.Size = new System.Drawing.Size(28, 20);
				l.Click += new System.EventHandler(this.PictClick);
				this.Controls.Add(l);
			}
			// 
			// hScrollBar1: its Value is the first tile's day, 1 to 176 (Maximum - LargeChange + 1)
			// 
			this.hScrollBar1.LargeChange = 5;
			this.hScrollBar1.Location = new System.Drawing.Point(8, 322);
			this.hScrollBar1.Maximum = 180;
			this.hScrollBar1.Minimum = 1;
			this.hScrollBar1.Name = "hScrollBar1";
			this.hScrollBar1.Size = new System.Drawing.Size(450, 17);
			this.hScrollBar1.Value = 1;
			this.hScrollBar1.ValueChanged += new System.EventHandler(this.OnScrolling);
			// 
			// FormSeason
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.LightYellow;
			this.ClientSize = new System.Drawing.Size(466, 346);
			this.ControlBox = false;
			this.MaximizeBox = false;
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label_today);
			this.Controls.Add(this.label_data);
			this.Controls.Add(this.listBox1);
			this.Controls.Add(this.checkBox_training);
			this.Controls.Add(this.button_sim_today);
			this.Controls.Add(this.button_sim_for);
			this.Controls.Add(this.button_mail);
			this.Controls.Add(this.buttonExit);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.pictureBox2);
			this.Controls.Add(this.pictureBox3);
			this.Controls.Add(this.pictureBox4);
			this.Controls.Add(this.pictureBox5);
			this.Controls.Add(this.pictureBox6);
			this.Controls.Add(this.hScrollBar1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "FormSeason";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "FormSeason";
			this.Load += new System.EventHandler(this.FormSeason_Load);
			this.ResumeLayout(false);
		}

		private void FormSeason_Load(object sender, System.EventArgs e)
		{
			Icon = MyGame.icon;
			label1.Text = MyGame.league_name;
			if (!eng) Text = "Сезон " + MyGame.year + "/" + (MyGame.year + 1);
			else Text = "Season " + MyGame.year + "/" + (MyGame.year + 1);
			// Team training days are set by a user who coaches the team.
			checkBox_training.Visible = MyGame.user.headCoach;
			tmr = new Timer();
			tmr.Tick += new EventHandler(OnTimer);
			tmr.Interval = 10;
			// One free-agent market in season mode serves every day of the run.
			fa = new FormFA(eng);
			fa.MyGame = MyGame;
			fa.season = true;
			mRand1 = new MyRandom();
			mRand1.Reset(MyGame.kolvo_teams);
			Vybrat(Math.Min(Math.Max(MyGame.cur_day, 1), 181));
		}

		private void buttonExit_Click(object sender, System.EventArgs e)
		{
			fa.Dispose();
			Close();
		}

		private void button_mail_Click(object sender, System.EventArgs e)
		{
			using (FormMail f = new FormMail(eng))
			{
				f.MyGame = MyGame;
				f.ShowDialog();
			}
			Knopki();
		}

		/// <summary>
		/// Shows the browsed day: its date and its games, with the score once played.
		/// </summary>
		private void Zapolnitel(int day)
		{
			listBox1.Items.Clear();
			label_today.Text = MyGame.ReturnDate();
			label_data.Text = MyGame.ReturnDateStr(day);
			for (int i = 0; i < 15; i++)
			{
				CMatch g = MyGame.match_days[day].today_games[i];
				if (g == null) continue;
				string home = "";
				string away = "";
				if (g.home_points > 0)
				{
					home = g.home_points.ToString();
					away = g.away_points.ToString();
				}
				listBox1.Items.Add(MyGame.NBATeams[g.home_team].name + " " + home + " - " + away + " " + MyGame.NBATeams[g.away_team].name);
			}
			if (day == 112)
			{
				if (!eng) listBox1.Items.Add("Конкурсы Матча всех звёзд"); else listBox1.Items.Add("All-Star contests");
			}
			if (day == 117)
			{
				if (!eng) listBox1.Items.Add("Последний день обменов"); else listBox1.Items.Add("Trade deadline");
			}
		}

		/// <summary>
		/// The six tiles show days Value to Value+5: the opponent's logo (green at home, yellow
		/// away), the whistle on a training day, the All-Star weekend and the trade deadline.
		/// </summary>
		private void Opredelit_day()
		{
			for (int k = 0; k < 6; k++)
			{
				int d = hScrollBar1.Value + k;
				string s = MyGame.ReturnDateStr(d);
				lb[k].Text = s.Substring(s.LastIndexOf(' ') + 1);
				lb[k].BackColor = Color.White;
				int sop = MyGame.Proverit_den(MyGame.user.myTeam, d);
				if (sop == 51) pb[k].Image = MyGame.whisle;
				else if (sop != 50)
				{
					pb[k].Image = MyGame.NBATeams[sop].logo;
					if (MyGame.IsItHome(MyGame.user.myTeam, d)) lb[k].BackColor = Color.LightGreen; else lb[k].BackColor = Color.Yellow;
				}
				else if (d == 111) pb[k].Image = MyGame.logo_rch;
				else if (d == 112) pb[k].Image = MyGame.logo_3p;
				else if (d == 113) pb[k].Image = MyGame.logo_asg;
				else if (d == 117) pb[k].Image = MyGame.deadline;
				else pb[k].Image = MyGame.logo_empty;
				lb[k].Refresh();
			}
		}

		private void Ramka(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			e.Graphics.DrawRectangle(new Pen(Color.Gold, 3), 0, 0, 67, 67);
		}

		private void PaintOn(PictureBox p)
		{
			foreach (PictureBox x in pb)
			{
				x.Paint -= new PaintEventHandler(Ramka);
				x.Refresh();
			}
			p.Paint += new PaintEventHandler(Ramka);
			p.Refresh();
		}

		/// <summary>
		/// Browses to a day, moving the strip so that its tile is on screen.
		/// </summary>
		private void Vybrat(int day)
		{
			if (day > 176) selected = day - 176; else selected = 0;
			sel_day = day;
			hScrollBar1.Value = day - selected;
			Opredelit_day();
			PaintOn(pb[selected]);
			Zapolnitel(day);
			Knopki();
		}

		private void OnScrolling(object sender, System.EventArgs e)
		{
			sel_day = hScrollBar1.Value + selected;
			Zapolnitel(sel_day);
			Opredelit_day();
			Knopki();
		}

		private void PictClick(object sender, System.EventArgs e)
		{
			int k = Array.IndexOf(pb, sender);
			if (k < 0) k = Array.IndexOf(lb, sender);
			selected = k;
			sel_day = hScrollBar1.Value + k;
			PaintOn(pb[k]);
			Zapolnitel(sel_day);
			Knopki();
		}

		/// <summary>
		/// Enables the controls for the browsed day. Nothing is offered while a run is going. "To
		/// selected date" needs a later day, and a user who coaches by hand gets it only with fast
		/// games on, as in FormPlayOff. A training day can be set on a free day of the user's club
		/// from today on.
		/// </summary>
		private void Knopki()
		{
			bool sezon = !idet && MyGame.cur_day > 0 && MyGame.cur_day < 182 && !prodal;
			button_sim_today.Enabled = sezon;
			button_sim_for.Enabled = sezon && sel_day > MyGame.cur_day && (!MyGame.user.headCoach || MyGame.skipGames);
			checkBox_training.Enabled = !idet && MyGame.cur_day < 182 && sel_day >= MyGame.cur_day && MyGame.Proverit_den(MyGame.user.myTeam, sel_day) > 49;
			checkBox_training.Checked = MyGame.match_days[sel_day].trenirovochka;
			button_mail.Enabled = !idet;
			buttonExit.Enabled = !idet;
			if (!eng) button_mail.Text = "почта (" + MyGame.MessageTotal() + ")";
			else button_mail.Text = "messages (" + MyGame.MessageTotal() + ")";
		}

		private void checkBox_training_Click(object sender, System.EventArgs e)
		{
			if (checkBox_training.Checked) MyGame.NBATeams[MyGame.user.myTeam].SetTraning(sel_day);
			else MyGame.NBATeams[MyGame.user.myTeam].RemoveTraning(sel_day);
			MyGame.match_days[sel_day].trenirovochka = checkBox_training.Checked;
			Opredelit_day();
		}

		private void ShowMatch(object sender, System.EventArgs e)
		{
			if (listBox1.SelectedIndex >= 0 && listBox1.SelectedIndex < 15)
			{
				CMatch g = MyGame.match_days[sel_day].today_games[listBox1.SelectedIndex];
				if (g != null && g.away_points > 0)
				{
					using (FormGameStats f = new FormGameStats(eng))
					{
						f.match = g;
						f.ShowDialog();
					}
				}
			}
		}

		private void button_sim_today_Click(object sender, System.EventArgs e)
		{
			total_sel = MyGame.cur_day + 1;
			idet = true;
			Vybrat(MyGame.cur_day);
			tmr.Start();
		}

		/// <summary>
		/// Plays every day before the selected one (the last day of the season included), after a
		/// warning that the run cannot be cancelled.
		/// </summary>
		private void button_sim_for_Click(object sender, System.EventArgs e)
		{
			if (sel_day <= MyGame.cur_day) return;
			string str1, str2;
			if (!eng) { str2 = "Предупреждение"; str1 = "Симуляцию нельзя будет отменить\r\n\tВы уверены ?"; }
			else { str2 = "Caution"; str1 = "Simulation cannot be cancelled\r\n\tContinue ?"; }
			if (MessageBox.Show(str1, str2, MessageBoxButtons.YesNo) == DialogResult.No) return;
			total_sel = sel_day;
			if (total_sel == 181) total_sel = 182;
			sim_for = true;
			idet = true;
			Vybrat(MyGame.cur_day);
			tmr.Start();
		}

		/// <summary>
		/// Each tick checks the user's lineup and staff, then plays the next unplayed match of the
		/// run, simulated or on FormGame (CMyDoc.Sygrat_match, shared with FormPlayOff).
		/// </summary>
		private void OnTimer(object sender, System.EventArgs e)
		{
			if (!MyGame.Sostav_gotov(tmr))
			{
				idet = false;
				sim_for = false;
				Knopki();
				return;
			}
			Simulate_day();
			if (cur_game == null) return;
			string per;
			if (MyGame.cur_day == 111) { if (!eng) per = "матч новичков"; else per = "Rookie Challenge"; }
			else if (MyGame.cur_day == 113) { if (!eng) per = "Матч всех звёзд"; else per = "All-Star Game"; }
			else { if (!eng) per = "регулярный сезон"; else per = "regular season"; }
			MyGame.Sygrat_match(cur_game, per, tmr);
			Zapolnitel(sel_day);
		}

		/// <summary>
		/// Finds the next unplayed game of the run (cur_day is the day being played). A day with
		/// none left is closed by Den_zakonchen. When the run is over the timer stops.
		/// </summary>
		private void Simulate_day()
		{
			cur_game = null;
			while (MyGame.cur_day < total_sel && MyGame.cur_day < 182)
			{
				int d = MyGame.cur_day;
				// Day 111 is the rookie game and day 113 the All-Star game; play_game reads these.
				MyGame.playOff_game = false;
				MyGame.all_rookie_game = d == 111;
				MyGame.all_star_game = d == 113;
				for (int i = 0; i < 15; i++)
				{
					if (MyGame.match_days[d].today_games[i] != null && MyGame.match_days[d].today_games[i].away_points == 0)
					{ cur_game = MyGame.match_days[d].today_games[i]; break; }
				}
				if (sel_day != d) Vybrat(d);
				if (cur_game != null) return;
				Den_zakonchen(d);
			}
			tmr.Stop();
			idet = false;
			sim_for = false;
			Vybrat(Math.Min(MyGame.cur_day, 181));
		}

		/// <summary>
		/// The daily step after the last game of day d; cur_day then moves to d + 1.
		/// </summary>
		private void Den_zakonchen(int d)
		{
			// After the rookie and All-Star games the players go back to their clubs (play_game
			// moved them to teams 42-45).
			if (d == 111 || d == 113)
			{
				for (int i = 0; i < MyGame.kolvo_teams; i++)
					for (int j = 0; j < 15; j++)
						if (MyGame.NBATeams[i].roster[j] != null) MyGame.NBATeams[i].roster[j].myTeam = i;
				MyGame.all_rookie_game = false;
				MyGame.all_star_game = false;
			}
			// The contests: live for a user who coaches by hand without fast games, otherwise
			// simulated; the slam dunk contest is simulated either way.
			if (d == 112)
			{
				if (MyGame.user.headCoach && !MyGame.skipGames)
				{
					tmr.Stop();
					using (Form3Point f = new Form3Point(eng))
					{
						f.MyGame = MyGame;
						f.ShowDialog();
					}
					using (FormSkills f = new FormSkills(eng))
					{
						f.MyGame = MyGame;
						f.ShowDialog();
					}
					MyGame.SimulateSlamDunk();
					tmr.Start();
				}
				else MyGame.Simulate3PointShootout();
			}
			// Trades until the deadline: one club makes its offers to the others, then the pending
			// trades move on a day; on day 117 all of them are settled.
			if (d <= 117)
			{
				int predl = mRand1.Next();
				if (predl == 50) { mRand1.Reset(MyGame.kolvo_teams); predl = mRand1.Next(); }
				MyRandom mRand2 = new MyRandom();
				mRand2.Reset(MyGame.kolvo_teams);
				MyGame.tradeProgress = true;
				for (int otvet = mRand2.Next(); otvet != 50; otvet = mRand2.Next())
				{
					FormTrade fTrade = MyGame.TradeDay(predl, otvet);
					if (fTrade != null)
					{
						tmr.Stop();
						fTrade.ShowDialog();
						fTrade.Dispose();
						tmr.Start();
					}
				}
				MyGame.tradeProgress = false;
				MyGame.TradeProgresses(d == 117, tmr);
			}
			// Signings: the day's offers are settled (the user may be told in a message box), then
			// every club bids.
			tmr.Stop();
			fa.After();
			for (int i = 0; i < MyGame.kolvo_teams; i++)
			{
				fa.team = i;
				fa.SimulateDay(true);
			}
			tmr.Start();
			// Training: players who have a trainer, and the user's team on a training day.
			for (int i = 0; i < MyGame.kolvo_teams; i++)
				for (int j = 0; j < 15; j++)
				{
					CPlayer pl = MyGame.NBATeams[i].roster[j];
					if (pl != null && pl.training_days > 0 && pl.trener != null) pl.One_Training_Day(MyGame.NBATeams[i].headCoach);
				}
			if (MyGame.match_days[d].trenirovochka) MyGame.NBATeams[MyGame.user.myTeam].Traning(d);
			if (MyGame.After_matchDay()) prodal = true;
			MyGame.Standings();
			MyGame.cur_day++;
			// Players of the week after every 7th day; players of the month when a month ends.
			if ((MyGame.cur_day - 1) % 7 == 0) MyGame.Add_week_pl();
			int c = MyGame.cur_day;
			if (c == 31 || c == 62 || c == 93 || c == 121 || c == 152 || c == 182) MyGame.Add_month_pl();
			// The All-Star teams and contestants are chosen from the standings before day 111.
			if (c == 111)
			{
				MyGame.AllStarVoting();
				MyGame.All_Star_Proverki();
				MyGame.OpredJudges();
			}
			// The end of the regular season: awards, season records, and the playoff seeding.
			if (c == 182)
			{
				MyGame.Season_Awards();
				MyGame.CalcRecordAfterSeason();
				MyGame.Pered_playoff();
			}
		}
	}
}
