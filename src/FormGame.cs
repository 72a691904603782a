/*
 * Shows a live match between the two teams that thisGame indexes in MyGame.NBATeams, and passes
 * the buttons and the speed slider through to the game state held in MyGame. The caller must set
 * MyGame and thisGame before the form is shown, because OnLoadd reads both. The first click on
 * button1 starts play through play_game. Each click also updates the quarter caption from
 * MyGame.quat and closes the form once MyGame.EXIT is set. Scoreboard labels are refreshed from
 * team stats on mouse movement, and a change in either score label triggers the run display.
 */
using System;
using System.Threading;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace TBM2010
{
	/// <summary>
	/// Summary description for FormGame.
	/// </summary>
	public class FormGame : Form
	{
		/// <summary>
		/// Chooses English captions over Russian ones; InitializeComponent reads it, so it must be
		/// set before that call.
		/// </summary>
		public bool eng=false;
		
		public Label label_time;
		private Label label_quat;
		private PictureBox pictureBox_home;
		private Label label_home_city;
		private Label label_home_name;
		private Label label_away_name;
		private Label label_away_city;
		private PictureBox pictureBox_away;
		public TrackBar trackBar1;
		private Label label_home_run;
		private Label label_away_run;
		public Button button_timeout;
		public Button button_subs;
		public Button button_strat;
		public Label label_sh_ho;
		public Binding bind_ho;
		public Label label_sh_aw;
		
		private Label label_away_foul;
		private Label label_home_fouls;
		private Label label_home_timeouts;

		private Label label_away_timeouts;
		private Label label_away_coach;
		private Label label_home_coach;
		public Label label1;
		/// <summary>
		/// True from load until the first button1 click, so play_game runs once per opening; it is
		/// set true again when the game exits.
		/// </summary>
		public bool newgame;
		
		public CMatch thisGame;
		public CMyDoc MyGame;
        public ListBox listBox1;
        public Button button1;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components=null;

		public FormGame(bool engl)
		{
			//
			// Required for Windows Form Designer support
			//
			eng=engl;
			InitializeComponent();
			this.ShowInTaskbar=false;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormGame));
			this.listBox1 = new System.Windows.Forms.ListBox();
			this.button1 = new System.Windows.Forms.Button();
			this.label_time = new System.Windows.Forms.Label();
			this.trackBar1 = new System.Windows.Forms.TrackBar();
			this.button_timeout = new System.Windows.Forms.Button();
			this.button_subs = new System.Windows.Forms.Button();
			this.button_strat = new System.Windows.Forms.Button();
			this.label_sh_ho = new System.Windows.Forms.Label();
			this.label_sh_aw = new System.Windows.Forms.Label();
			this.label_quat = new System.Windows.Forms.Label();
			this.pictureBox_home = new System.Windows.Forms.PictureBox();
			this.label_home_city = new System.Windows.Forms.Label();
			this.label_home_name = new System.Windows.Forms.Label();
			this.label_away_name = new System.Windows.Forms.Label();
			this.label_away_city = new System.Windows.Forms.Label();
			this.pictureBox_away = new System.Windows.Forms.PictureBox();
			this.label_home_run = new System.Windows.Forms.Label();
			this.label_away_run = new System.Windows.Forms.Label();
			this.label_away_foul = new System.Windows.Forms.Label();
			this.label_home_fouls = new System.Windows.Forms.Label();
			this.label_home_timeouts = new System.Windows.Forms.Label();
			this.label_away_timeouts = new System.Windows.Forms.Label();
			this.label_away_coach = new System.Windows.Forms.Label();
			this.label_home_coach = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_home)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_away)).BeginInit();
			this.SuspendLayout();
			// 
			// listBox1
			// 
			this.listBox1.BackColor = System.Drawing.Color.DimGray;
			this.listBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.listBox1.Font = new System.Drawing.Font("Franklin Gothic Medium", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.listBox1.ForeColor = System.Drawing.Color.Snow;
			this.listBox1.FormattingEnabled = true;
			this.listBox1.ItemHeight = 17;
			this.listBox1.Location = new System.Drawing.Point(12, 14);
			this.listBox1.Name = "listBox1";
			this.listBox1.SelectionMode = System.Windows.Forms.SelectionMode.None;
			this.listBox1.Size = new System.Drawing.Size(618, 257);
			this.listBox1.TabIndex = 0;
			this.listBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnTimer);
			this.listBox1.HorizontalScrollbar = true;
			this.listBox1.Move += new System.EventHandler(Otrisovka);
			this.listBox1.GotFocus +=new EventHandler(Otrisovka);
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(636, 253);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(75, 23);
			this.button1.TabIndex = 2;
			if(!eng) this.button1.Text = "Начать";
			else this.button1.Text = "Start";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.DoubleClick += new System.EventHandler(this.OnD_Click);
			this.button1.Click += new System.EventHandler(this.button1_Click);
			this.button1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnTimer);
			// 
			// label_time
			// 
			this.label_time.BackColor = System.Drawing.Color.Transparent;
			this.label_time.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label_time.ForeColor = System.Drawing.Color.White;
			this.label_time.Location = new System.Drawing.Point(636, 30);
			this.label_time.Name = "label_time";
			this.label_time.Size = new System.Drawing.Size(75, 22);
			this.label_time.TabIndex = 3;
			this.label_time.Text = "12:00";
			this.label_time.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// trackBar1
			// 
			this.trackBar1.BackColor = System.Drawing.Color.LightGray;
			this.trackBar1.Location = new System.Drawing.Point(636, 115);
			this.trackBar1.Maximum = 6;
			this.trackBar1.Name = "trackBar1";
			this.trackBar1.Size = new System.Drawing.Size(75, 45);
			this.trackBar1.TabIndex = 4;
			this.trackBar1.Value = 3;
			this.trackBar1.Scroll += new System.EventHandler(this.trackBar1_Scroll);
			this.trackBar1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnTimer);
			// 
			// button_timeout
			// 
			this.button_timeout.Enabled = false;
			this.button_timeout.Location = new System.Drawing.Point(636, 195);
			this.button_timeout.Name = "button_timeout";
			this.button_timeout.Size = new System.Drawing.Size(75, 23);
			this.button_timeout.TabIndex = 5;
			if(!eng) this.button_timeout.Text = "Тайм аут";
			else this.button_timeout.Text = "Timeout";
			this.button_timeout.UseVisualStyleBackColor = true;
			this.button_timeout.Click += new System.EventHandler(this.button_timeout_Click);
			this.button_timeout.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnTimer);
			// 
			// button_subs
			// 
			this.button_subs.Enabled = false;
			this.button_subs.Location = new System.Drawing.Point(636, 224);
			this.button_subs.Name = "button_subs";
			this.button_subs.Size = new System.Drawing.Size(75, 23);
			this.button_subs.TabIndex = 6;
			if(!eng) this.button_subs.Text = "Замена";
			else this.button_subs.Text = "Subs";
			this.button_subs.UseVisualStyleBackColor = true;
			this.button_subs.Click += new System.EventHandler(this.button_subs_Click);
			this.button_subs.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnTimer);
			// 
			// button_strat
			// 
			this.button_strat.Location = new System.Drawing.Point(636, 166);
			this.button_strat.Name = "button_strat";
			this.button_strat.Size = new System.Drawing.Size(75, 23);
			this.button_strat.TabIndex = 7;
			if(!eng) this.button_strat.Text = "Тактика";
			else this.button_strat.Text = "Tactics";
			this.button_strat.UseVisualStyleBackColor = true;
			this.button_strat.Click += new System.EventHandler(this.button_strat_Click);
			this.button_strat.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnTimer);
			// 
			// label_sh_ho
			// 
			this.label_sh_ho.BackColor = System.Drawing.Color.Transparent;
			this.label_sh_ho.Font = new System.Drawing.Font("Courier New", 26.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label_sh_ho.ForeColor = System.Drawing.Color.White;
			this.label_sh_ho.Location = new System.Drawing.Point(254, 308);
			this.label_sh_ho.Name = "label_sh_ho";
			this.label_sh_ho.Size = new System.Drawing.Size(87, 32);
			this.label_sh_ho.TabIndex = 8;
			this.label_sh_ho.Text = "0";
			this.label_sh_ho.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.label_sh_ho.TextChanged += new System.EventHandler(this.Run);
			// 
			// label_sh_aw
			// 
			this.label_sh_aw.BackColor = System.Drawing.Color.Transparent;
			this.label_sh_aw.Font = new System.Drawing.Font("Courier New", 26.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label_sh_aw.ForeColor = System.Drawing.Color.White;
			this.label_sh_aw.Location = new System.Drawing.Point(376, 308);
			this.label_sh_aw.Name = "label_sh_aw";
			this.label_sh_aw.Size = new System.Drawing.Size(93, 32);
			this.label_sh_aw.TabIndex = 9;
			this.label_sh_aw.Text = "0";
			this.label_sh_aw.TextChanged += new System.EventHandler(this.Run);
			// 
			// label_quat
			// 
			this.label_quat.BackColor = System.Drawing.Color.Transparent;
			this.label_quat.ForeColor = System.Drawing.Color.White;
			this.label_quat.Location = new System.Drawing.Point(637, 5);
			this.label_quat.Name = "label_quat";
			this.label_quat.Size = new System.Drawing.Size(75, 26);
			this.label_quat.TabIndex = 10;
			if(!eng) this.label_quat.Text = "1-я четверть";
			else this.label_quat.Text = "1st quarter";
			this.label_quat.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// pictureBox_home
			// 
			this.pictureBox_home.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox_home.Location = new System.Drawing.Point(12, 282);
			this.pictureBox_home.Name = "pictureBox_home";
			this.pictureBox_home.Size = new System.Drawing.Size(70, 70);
			this.pictureBox_home.TabIndex = 12;
			this.pictureBox_home.TabStop = false;
			this.pictureBox_home.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			// 
			// label_home_city
			// 
			this.label_home_city.BackColor = System.Drawing.Color.Transparent;
			this.label_home_city.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label_home_city.ForeColor = System.Drawing.Color.White;
			this.label_home_city.Location = new System.Drawing.Point(88, 309);
			this.label_home_city.Name = "label_home_city";
			this.label_home_city.Size = new System.Drawing.Size(160, 22);
			this.label_home_city.TabIndex = 14;
			this.label_home_city.Text = "Los Angeles";
			// 
			// label_home_name
			// 
			this.label_home_name.BackColor = System.Drawing.Color.Transparent;
			this.label_home_name.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label_home_name.ForeColor = System.Drawing.Color.White;
			this.label_home_name.Location = new System.Drawing.Point(88, 330);
			this.label_home_name.Name = "label_home_name";
			this.label_home_name.Size = new System.Drawing.Size(160, 22);
			this.label_home_name.TabIndex = 15;
			this.label_home_name.Text = "Trail Blazerys";
			// 
			// label_away_name
			// 
			this.label_away_name.BackColor = System.Drawing.Color.Transparent;
			this.label_away_name.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label_away_name.ForeColor = System.Drawing.Color.White;
			this.label_away_name.Location = new System.Drawing.Point(479, 330);
			this.label_away_name.Name = "label_away_name";
			this.label_away_name.Size = new System.Drawing.Size(156, 22);
			this.label_away_name.TabIndex = 19;
			this.label_away_name.Text = "Timberwolves";
			this.label_away_name.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label_away_city
			// 
			this.label_away_city.BackColor = System.Drawing.Color.Transparent;
			this.label_away_city.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label_away_city.ForeColor = System.Drawing.Color.White;
			this.label_away_city.Location = new System.Drawing.Point(475, 309);
			this.label_away_city.Name = "label_away_city";
			this.label_away_city.Size = new System.Drawing.Size(160, 22);
			this.label_away_city.TabIndex = 18;
			this.label_away_city.Text = "Minnesota";
			this.label_away_city.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// pictureBox_away
			// 
			this.pictureBox_away.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox_away.Location = new System.Drawing.Point(641, 282);
			this.pictureBox_away.Name = "pictureBox_away";
			this.pictureBox_away.Size = new System.Drawing.Size(70, 70);
			this.pictureBox_away.TabIndex = 16;
			this.pictureBox_away.TabStop = false;
			this.pictureBox_away.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			// 
			// label_home_run
			// 
			this.label_home_run.AutoSize = true;
			this.label_home_run.BackColor = System.Drawing.Color.Transparent;
			this.label_home_run.ForeColor = System.Drawing.Color.White;
			this.label_home_run.Location = new System.Drawing.Point(290, 295);
			this.label_home_run.Name = "label_home_run";
			this.label_home_run.Size = new System.Drawing.Size(10, 13);
			this.label_home_run.TabIndex = 21;
			this.label_home_run.Text = " ";
			this.label_home_run.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label_away_run
			// 
			this.label_away_run.AutoSize = true;
			this.label_away_run.BackColor = System.Drawing.Color.Transparent;
			this.label_away_run.ForeColor = System.Drawing.Color.White;
			this.label_away_run.Location = new System.Drawing.Point(383, 295);
			this.label_away_run.Name = "label_away_run";
			this.label_away_run.Size = new System.Drawing.Size(10, 13);
			this.label_away_run.TabIndex = 22;
			this.label_away_run.Text = " ";
			// 
			// label_away_foul
			// 
			this.label_away_foul.AutoSize = true;
			this.label_away_foul.BackColor = System.Drawing.Color.Transparent;
			this.label_away_foul.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label_away_foul.ForeColor = System.Drawing.Color.Black;
			this.label_away_foul.Location = new System.Drawing.Point(433, 363);
			this.label_away_foul.Name = "label_away_foul";
			this.label_away_foul.Size = new System.Drawing.Size(17, 19);
			this.label_away_foul.TabIndex = 25;
			this.label_away_foul.Text = "0";
			// 
			// label_home_fouls
			// 
			this.label_home_fouls.AutoSize = true;
			this.label_home_fouls.BackColor = System.Drawing.Color.Transparent;
			this.label_home_fouls.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label_home_fouls.ForeColor = System.Drawing.Color.Black;
			this.label_home_fouls.Location = new System.Drawing.Point(266, 363);
			this.label_home_fouls.Name = "label_home_fouls";
			this.label_home_fouls.Size = new System.Drawing.Size(17, 19);
			this.label_home_fouls.TabIndex = 26;
			this.label_home_fouls.Text = "0";
			// 
			// label_home_timeouts
			// 
			this.label_home_timeouts.AutoSize = true;
			this.label_home_timeouts.BackColor = System.Drawing.Color.Transparent;
			this.label_home_timeouts.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label_home_timeouts.ForeColor = System.Drawing.Color.Black;
			this.label_home_timeouts.Location = new System.Drawing.Point(266, 382);
			this.label_home_timeouts.Name = "label_home_timeouts";
			this.label_home_timeouts.Size = new System.Drawing.Size(17, 19);
			this.label_home_timeouts.TabIndex = 27;
			this.label_home_timeouts.Text = "6";
			// 
			// label_away_timeouts
			// 
			this.label_away_timeouts.AutoSize = true;
			this.label_away_timeouts.BackColor = System.Drawing.Color.Transparent;
			this.label_away_timeouts.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label_away_timeouts.ForeColor = System.Drawing.Color.Black;
			this.label_away_timeouts.Location = new System.Drawing.Point(433, 382);
			this.label_away_timeouts.Name = "label_away_timeouts";
			this.label_away_timeouts.Size = new System.Drawing.Size(17, 19);
			this.label_away_timeouts.TabIndex = 28;
			this.label_away_timeouts.Text = "6";
			// 
			// label_away_coach
			// 
			this.label_away_coach.BackColor = System.Drawing.Color.Transparent;
			this.label_away_coach.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label_away_coach.ForeColor = System.Drawing.Color.White;
			this.label_away_coach.Location = new System.Drawing.Point(479, 380);
			this.label_away_coach.Name = "label_away_coach";
			this.label_away_coach.Size = new System.Drawing.Size(232, 21);
			this.label_away_coach.TabIndex = 31;
			this.label_away_coach.Text = "Phil Jackson";
			this.label_away_coach.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label_home_coach
			// 
			this.label_home_coach.BackColor = System.Drawing.Color.Transparent;
			this.label_home_coach.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label_home_coach.ForeColor = System.Drawing.Color.White;
			this.label_home_coach.Location = new System.Drawing.Point(8, 380);
			this.label_home_coach.Name = "label_home_coach";
			this.label_home_coach.Size = new System.Drawing.Size(239, 21);
			this.label_home_coach.TabIndex = 32;
			this.label_home_coach.Text = "Phil Jackson";
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Font = new System.Drawing.Font("Lucida Sans", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.ForeColor = System.Drawing.Color.Red;
			this.label1.Location = new System.Drawing.Point(640, 54);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(70, 23);
			this.label1.TabIndex = 33;
			this.label1.Text = "24";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// FormGame
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = new System.Drawing.Size(722, 406);
			this.ControlBox = false;
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label_home_coach);
			this.Controls.Add(this.label_away_coach);
			this.Controls.Add(this.label_away_timeouts);
			this.Controls.Add(this.label_home_timeouts);
			this.Controls.Add(this.label_home_fouls);
			this.Controls.Add(this.label_away_foul);
			this.Controls.Add(this.label_away_run);
			this.Controls.Add(this.label_home_run);
			this.Controls.Add(this.label_away_name);
			this.Controls.Add(this.label_away_city);
			this.Controls.Add(this.pictureBox_away);
			this.Controls.Add(this.label_home_name);
			this.Controls.Add(this.label_home_city);
			this.Controls.Add(this.pictureBox_home);
			this.Controls.Add(this.label_quat);
			this.Controls.Add(this.label_sh_aw);
			this.Controls.Add(this.label_sh_ho);
			this.Controls.Add(this.button_strat);
			this.Controls.Add(this.button_subs);
			this.Controls.Add(this.button_timeout);
			this.Controls.Add(this.trackBar1);
			this.Controls.Add(this.label_time);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.listBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "FormGame";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "FormGame";
			this.Shown+=new EventHandler(Otrisovka);
			this.DoubleClick+=new EventHandler(Otrisovka);
			this.Activated+=new EventHandler(Otrisovka);
			this.MdiChildActivate+=new EventHandler(Otrisovka);
			this.LostFocus +=new EventHandler(Otrisovka);
			this.GotFocus +=new EventHandler(Otrisovka);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnTimer);
			this.Load += new System.EventHandler(this.OnLoadd);
			this.Closed += new System.EventHandler(this.Closing);
			((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_home)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_away)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Fills names, logos and coaches for both sides and calls strateg on each team. It sets
		/// wait to 1500, which matches the slider's starting value of 3.
		/// </summary>
		public void OnLoadd(Object sender, EventArgs e)
		{
			this.Icon=MyGame.icon;
			this.label_away_city.Text=MyGame.NBATeams[thisGame.away_team].city;
			this.label_away_name.Text=MyGame.NBATeams[thisGame.away_team].name;
			this.label_home_city.Text=MyGame.NBATeams[thisGame.home_team].city;
			this.label_home_name.Text=MyGame.NBATeams[thisGame.home_team].name;
			pictureBox_away.Image=MyGame.NBATeams[thisGame.away_team].logo;
			pictureBox_home.Image=MyGame.NBATeams[thisGame.home_team].logo;
			label_home_coach.Text=MyGame.NBATeams[thisGame.home_team].bot_headCoach.fullName();
			label_away_coach.Text=MyGame.NBATeams[thisGame.away_team].bot_headCoach.fullName();
			MyGame.NBATeams[thisGame.home_team].strateg();
			MyGame.NBATeams[thisGame.away_team].strateg();
			MyGame.wait=1500;
			newgame=true;
		}

		/// <summary>
		/// Quarter 2, 3 and 4 get ordinal captions and anything above 4 shows overtime; quarter 1
		/// or below leaves the caption as it is.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			if(newgame==true)
			{
				newgame=false;
				MyGame.play_game(thisGame);
			}
			if(MyGame.quat==2)
			{
				if(!eng)label_quat.Text="2-я четверть";
				else label_quat.Text="2nd quarter";
			}
			if(MyGame.quat==3)
			{
				if(!eng)label_quat.Text="3-я четверть";
				else label_quat.Text="3rd quarter";
			}
			if(MyGame.quat==4)
			{
				if(!eng)label_quat.Text="4-я четверть";
				else label_quat.Text="4th quarter";
			}
			if(MyGame.quat>4)
			{
				if(!eng)label_quat.Text="Овертайм";
				else label_quat.Text="Overtime";
			}
			// A button reading the "continue" or "overtime" caption is relabelled with the
			// next-step caption.
			if(this.button1.Text==(!eng ? "Продолжим" : "Continue"))
			{
				if(!eng)button1.Text="Далее...";
				else button1.Text="Continue";
			}
			// Clearing EXIT before closing keeps a later game form from closing on its first
			// click.
			if(MyGame.EXIT==true)
			{
				MyGame.EXIT=false;
				newgame=true;
				this.Close();
			}
			if(this.button1.Text==(!eng ? "Овертайм" : "Overtime"))
			{
				if(!eng)button1.Text="Далее...";
				else button1.Text="Continue";
			}
		}
		/// <summary>
		/// Forces an immediate repaint of the form, the log list and the clock; it is wired to many
		/// focus and activation events.
		/// </summary>
		private void Otrisovka(object sender, System.EventArgs e)
		{
			this.Update();
			listBox1.Update();
			label_time.Update();
			this.Refresh();
			listBox1.Refresh();
			label_time.Refresh();
		}
		/// <summary>
		/// Maps slider positions 0 to 6 to 500 ms steps; for example, position 4 gives wait 2000.
		/// </summary>
		private void trackBar1_Scroll(object sender, System.EventArgs e)
		{
			if(trackBar1.Value==0)MyGame.wait=0;
			if(trackBar1.Value==1)MyGame.wait=500;
			if(trackBar1.Value==2)MyGame.wait=1000;
			if(trackBar1.Value==3)MyGame.wait=1500;
			if(trackBar1.Value==4)MyGame.wait=2000;
			if(trackBar1.Value==5)MyGame.wait=2500;
			if(trackBar1.Value==6)MyGame.wait=3000;
		}
		/// <summary>
		/// Spending a timeout enables the tactics button and disables the timeout button until
		/// something re-enables it.
		/// </summary>
		private void button_timeout_Click(object sender, System.EventArgs e)
		{
			button_strat.Enabled=true;
			button_timeout.Enabled=false;
		}
		/// <summary>
		/// Despite its name, this is a MouseMove handler. It copies points, quarter fouls and
		/// timeouts into the labels. Writing new text to either score label raises TextChanged,
		/// which calls Run.
		/// </summary>
		public void OnTimer(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			int away_points = MyGame.NBATeams[thisGame.away_team].g_points;
			label_sh_aw.Text=away_points.ToString();
			int home_points=MyGame.NBATeams[thisGame.home_team].g_points;
			label_sh_ho.Text = home_points.ToString();
			int away_fouls=MyGame.NBATeams[thisGame.away_team].quat_fouls;
			label_away_foul.Text=away_fouls.ToString();
			int home_fouls=MyGame.NBATeams[thisGame.home_team].quat_fouls;
			label_home_fouls.Text=home_fouls.ToString();
			int away_timeout=MyGame.NBATeams[thisGame.away_team].g_timeouts;
			label_away_timeouts.Text=away_timeout.ToString();
			int home_timeout=MyGame.NBATeams[thisGame.home_team].g_timeouts;
			label_home_timeouts.Text=home_timeout.ToString();
		}
		/// <summary>
		/// A run is shown only when fastbreak exceeds 7; for example, 8 shows "run 8", while 7
		/// clears the label to a single space.
		/// </summary>
		private void Run(object sender, System.EventArgs e)
		{
			if(MyGame.NBATeams[thisGame.home_team].fastbreak>7)
			{
				int preobr=MyGame.NBATeams[thisGame.home_team].fastbreak;
				if(!eng)label_home_run.Text="рывок "+preobr.ToString();
				else label_home_run.Text="run "+preobr.ToString();
			}
			else label_home_run.Text=" ";
			if(MyGame.NBATeams[thisGame.away_team].fastbreak>7)
			{
				int preobr=MyGame.NBATeams[thisGame.away_team].fastbreak;
				if(!eng)label_away_run.Text="рывок "+preobr.ToString();
				else label_away_run.Text="run "+preobr.ToString();
			}
			else label_away_run.Text=" ";
		}

		/// <summary>
		/// Edits the home team if its headCoach flag is set; otherwise it edits the away team.
		/// </summary>
		private void button_subs_Click(object sender, System.EventArgs e)
		{
			FormSubs myrost =new FormSubs(eng);
			using(myrost)
			{
				myrost.SetIcon(this.Icon);
				if(MyGame.NBATeams[thisGame.home_team].headCoach==true)myrost.team=MyGame.NBATeams[thisGame.home_team];
				else myrost.team=MyGame.NBATeams[thisGame.away_team];
				myrost.MyGame=MyGame;
				myrost.Zapolnitel();
				myrost.ShowDialog();
			}
		}

		private void OnD_Click(object sender, EventArgs e)
		{
		
		}

		/// <summary>
		/// Loads the five position names for MyTeam plus freq, tactic and otobr. Null positions
		/// stay null. The three settings are copied back however the dialog was closed.
		/// </summary>
		private void button_strat_Click(object sender, System.EventArgs e)
		{
			FormTactics mytact=new FormTactics(eng);
			using(mytact)
			{
				mytact.SetIcon(this.Icon);
				mytact.team=new string[5];
				mytact.MyGame=MyGame;
				if(MyGame.NBATeams[MyGame.MyTeam].C!=null)mytact.team[0]=MyGame.NBATeams[MyGame.MyTeam].C.fullName();
				if(MyGame.NBATeams[MyGame.MyTeam].PF!=null)mytact.team[1]=MyGame.NBATeams[MyGame.MyTeam].PF.fullName();
				if(MyGame.NBATeams[MyGame.MyTeam].SF!=null)mytact.team[2]=MyGame.NBATeams[MyGame.MyTeam].SF.fullName();
				if(MyGame.NBATeams[MyGame.MyTeam].SG!=null)mytact.team[3]=MyGame.NBATeams[MyGame.MyTeam].SG.fullName();
				if(MyGame.NBATeams[MyGame.MyTeam].PG!=null)mytact.team[4]=MyGame.NBATeams[MyGame.MyTeam].PG.fullName();
				mytact.freq=MyGame.freq;
				mytact.tactic=MyGame.tactic;
				mytact.otobr=MyGame.otobr;
				mytact.ShowDialog();
				MyGame.freq=mytact.freq;
				MyGame.tactic=mytact.tactic;
				MyGame.otobr=mytact.otobr;
			}
		}
		/// <summary>
		/// On day 111 or 113, each filled slot among the first 15 of every team's roster gets that
		/// team's index. For example, NBATeams[3].roster[7] gets myTeam 3.
		/// </summary>
		private void Closing(object sender, EventArgs e)
		{
			if(MyGame.cur_day==111 || MyGame.cur_day==113)
			{
				for(int i=0;i<MyGame.kolvo_teams;++i)
				{
					for(int j=0;j<15;++j)
					{
						if(MyGame.NBATeams[i].roster[j]!=null)MyGame.NBATeams[i].roster[j].myTeam=i;
					}
				}
			}
		}


	}
}
