/*
 * Shows one season's playoff bracket, a list of one day's games and a six-day strip of the user
 * team's opponents, and drives day-by-day playoff simulation for the current season. The caller
 * must set MyGame before the form loads. FormPlayOff_Load fills the season combo, and choosing a
 * season loads aw from MyGame.awards. That choice then redraws the bracket with the parameterless
 * Zapolnitel, lists one day with Zapolnitel(int) and places the strip with Opredelit_day. Playoff
 * days count from 0 as MyGame.cur_day - 184, kept in step so that sel_day = hScrollBar1.Value +
 * selected. The simulate buttons set sel_day, total_sel, last_day and sim_for, then start tmr;
 * each tick Tickaet calls Simulate_day to find the next unplayed match and passes it to
 * MyGame.Sygrat_match, until none remains in the requested range.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace TBM2010
{
	public class FormPlayOff : Form
	{
		/// <summary>
		/// Picks the English texts when true and the Russian ones when false, both in the designer
		/// code and in every handler below.
		/// </summary>
		public bool eng;
        /// <summary>
        /// Conference logo boxes; FormPlayOff_Load fills the west one from MyGame.NBATeams[43] and
        /// the east one from MyGame.NBATeams[42].
        /// </summary>
        private PictureBox pictureBoxEast;
        private PictureBox pictureBoxWest;
		/// <summary>
		/// Season selector: entries are (year+1) strings starting at MyGame.first, so index k pairs
		/// with MyGame.awards[k]; its Text is parsed back as a number by Return_wins and
		/// Return_place.
		/// </summary>
		private ComboBox comboBox1;
		/// <summary>
		/// Game state shared with the rest of the program; it must be assigned before the form is
		/// shown, because FormPlayOff_Load reads it at once.
		/// </summary>
		public CMyDoc		MyGame;
		/// <summary>
		/// Playoff day whose games the list shows, and the target of the "to selected date" button;
		/// 0 is absolute day 184, and it is kept equal to hScrollBar1.Value + selected.
		/// </summary>
		public int        sel_day;
		/// <summary>
		/// Which of the six strip boxes (0 to 5, meaning pictureBox1 to pictureBox6) carries the
		/// gold frame.
		/// </summary>
		public int        selected;
		/// <summary>
		/// Entry of MyGame.awards for the season chosen in comboBox1; every bracket, schedule and
		/// round lookup below reads it.
		/// </summary>
		public CAwards     aw;
        /// <summary>
        /// Next unplayed match found by Simulate_day for Tickaet to play, or null when the
        /// simulated range has none left.
        /// </summary>
        public CMatch    cur_game;
        /// <summary>
        /// Edge latch for Scrolling2: at either end of the scroll bar one Scroll event only clears
        /// it, and the next one moves the frame.
        /// </summary>
        public bool     ne_motat; 
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Label label111;
		private System.Windows.Forms.Label label222;
		private System.Windows.Forms.Label label333;
		private System.Windows.Forms.Label label444;
		private System.Windows.Forms.Label label555;
		private System.Windows.Forms.Label label666;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Created in FormPlayOff_Load with a 10 ms interval and started only by the simulate
		/// buttons; each Tick runs Tickaet, and Simulate_day stops it when the range is finished.
		/// </summary>
		private System.Windows.Forms.Timer tmr;
		/// <summary>
		/// True while a multi-day run started by button_sim_for_Click is in progress; Simulate_day
		/// clears it when that run ends.
		/// </summary>
		public    bool sim_for;
		/// <summary>
		/// Playoff day Simulate_day is currently on; Opredelit_day follows it instead of sel_day
		/// while sim_for is set.
		/// </summary>
		public    int  day_sim;
		/// <summary>
		/// Exclusive upper bound of the days Simulate_day walks: today + 1 for a single day, the
		/// chosen day for a multi-day run, and 46 when day 45 is chosen.
		/// </summary>
		public    int  total_sel;
		/// <summary>
		/// In a multi-day run this is the last absolute MyGame.cur_day whose upkeep has run, so
		/// After_matchDay fires once per day; button_sim_today_Click stores a playoff-day index
		/// here instead.
		/// </summary>
		public    int  last_day;
        /// <summary>
        /// Each row is one game of sel_day; ShowMatch maps the selected row index straight back to
        /// a today_games slot.
        /// </summary>
        private ListBox listBox1;
        private Label label_data;
        private Label labelW1;
        private Label label3;
        private Label label4;
        private Label labelW8;
        private Label label5;
        private Label labelW4;
        private Label label7;
        private Label labelW5;
        private Label label6;
        private Label labelW6;
        private Label label9;
        private Label labelW3;
        private Label label8;
        private Label labelW2;
        private Label label11;
        private Label labelW7;
        /// <summary>
        /// Shows the champion's logo, or MyGame.champ while aw.NBAChamp is 50.
        /// </summary>
        private PictureBox pictureBoxChamp;
        /// <summary>
        /// Six-day strip: pictureBox1 to pictureBox6 show the user team's opponent on days
        /// hScrollBar1.Value to Value+5, and label111 to label666 hold their day numbers; a click
        /// on a box or on its label goes to the matching PictClick handler.
        /// </summary>
        private PictureBox pictureBox6;
        private PictureBox pictureBox5;
        private PictureBox pictureBox4;
        private PictureBox pictureBox3;
        private PictureBox pictureBox2;
        private PictureBox pictureBox1;
        private Button buttonExit;
        private Label label_today;
        private Label labelW1Score;
        private Label labelW8Score;
        private Label labelW4Score;
        private Label labelW5Score;
        private Label labelW3Score;
        private Label labelW6Score;
        private Label labelW2Score;
        private Label labelW7Score;
        private Label labelE7Score;
        private Label labelE2Score;
        private Label labelE6Score;
        private Label labelE3Score;
        private Label labelE5Score;
        private Label labelE4Score;
        private Label labelE8Score;
        private Label labelE1Score;
        private Label label17;
        private Label labelE2;
        private Label label19;
        private Label labelE7;
        private Label label21;
        private Label labelE6;
        private Label label23;
        private Label labelE3;
        private Label label25;
        private Label labelE4;
        private Label label27;
        private Label labelE5;
        private Label label29;
        private Label labelE8;
        private Label label31;
        private Label labelE1;
        /// <summary>
        /// The designer sets Maximum 49 and LargeChange 5, so the highest value scrolling reaches
        /// is 49 - 5 + 1 = 45, the last playoff day index.
        /// </summary>
        private HScrollBar hScrollBar1;
        private Button button_sim_today;
        private Button button_mail;
        private Button button_sim_for;
        private Label labelE45Score;
        private Label labelE18Score;
        private Label labelE45pos;
        private Label labelE45;
        private Label labelE18pos;
        private Label labelE18;
        private Label labelE27Score;
        private Label labelE36Score;
        private Label labelE27pos;
        private Label labelE27;
        private Label labelE36pos;
        private Label labelE36;
        private Label labelW45Score;
        private Label labelW18Score;
        private Label labelW45pos;
        private Label labelW45;
        private Label labelW18pos;
        private Label labelW18;
        private Label labelW27Score;
        private Label labelW36Score;
        private Label labelW27pos;
        private Label labelW27;
        private Label labelW36pos;
        private Label labelW36;
        private Label labelWF2Score;
        private Label labelWFScore;
        private Label labelWF2pos;
        private Label labelWF2;
        private Label labelWFpos;
        private Label labelWF;
        private Label labelEF2Score;
        private Label labelEFScore;
        private Label labelEF2pos;
        private Label labelEF2;
        private Label labelEFpos;
        private Label labelEF;
        private Label labelFWestScore;
        private Label labelFWestpos;
        private Label labelFWest;
        private Label labelFEastScore;
        private Label labelFEastpos;
        private Label labelFEast;

		/// <summary>
		/// Stores the language flag before InitializeComponent, because that method picks the
		/// button captions from eng; swapping the two steps would always give the Russian captions.
		/// </summary>
		public FormPlayOff(bool engl)
		{
			eng = engl;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			ShowInTaskbar = false;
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
		/// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPlayOff));
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.label_data = new System.Windows.Forms.Label();
            this.labelW1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.labelW8 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.labelW4 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.labelW5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.labelW6 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.labelW3 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.labelW2 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.labelW7 = new System.Windows.Forms.Label();
            this.pictureBoxChamp = new System.Windows.Forms.PictureBox();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.buttonExit = new System.Windows.Forms.Button();
            this.label_today = new System.Windows.Forms.Label();
            this.labelW1Score = new System.Windows.Forms.Label();
            this.labelW8Score = new System.Windows.Forms.Label();
            this.labelW4Score = new System.Windows.Forms.Label();
            this.labelW5Score = new System.Windows.Forms.Label();
            this.labelW3Score = new System.Windows.Forms.Label();
            this.labelW6Score = new System.Windows.Forms.Label();
            this.labelW2Score = new System.Windows.Forms.Label();
            this.labelW7Score = new System.Windows.Forms.Label();
            this.labelE7Score = new System.Windows.Forms.Label();
            this.labelE2Score = new System.Windows.Forms.Label();
            this.labelE6Score = new System.Windows.Forms.Label();
            this.labelE3Score = new System.Windows.Forms.Label();
            this.labelE5Score = new System.Windows.Forms.Label();
            this.labelE4Score = new System.Windows.Forms.Label();
            this.labelE8Score = new System.Windows.Forms.Label();
            this.labelE1Score = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.labelE2 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.labelE7 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.labelE6 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.labelE3 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.labelE4 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.labelE5 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.labelE8 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.labelE1 = new System.Windows.Forms.Label();
            this.hScrollBar1 = new System.Windows.Forms.HScrollBar();
            this.button_sim_today = new System.Windows.Forms.Button();
            this.button_mail = new System.Windows.Forms.Button();
            this.button_sim_for = new System.Windows.Forms.Button();
            this.labelE45Score = new System.Windows.Forms.Label();
            this.labelE18Score = new System.Windows.Forms.Label();
            this.labelE45pos = new System.Windows.Forms.Label();
            this.labelE45 = new System.Windows.Forms.Label();
            this.labelE18pos = new System.Windows.Forms.Label();
            this.labelE18 = new System.Windows.Forms.Label();
            this.labelE27Score = new System.Windows.Forms.Label();
            this.labelE36Score = new System.Windows.Forms.Label();
            this.labelE27pos = new System.Windows.Forms.Label();
            this.labelE27 = new System.Windows.Forms.Label();
            this.labelE36pos = new System.Windows.Forms.Label();
            this.labelE36 = new System.Windows.Forms.Label();
            this.labelW45Score = new System.Windows.Forms.Label();
            this.labelW18Score = new System.Windows.Forms.Label();
            this.labelW45pos = new System.Windows.Forms.Label();
            this.labelW45 = new System.Windows.Forms.Label();
            this.labelW18pos = new System.Windows.Forms.Label();
            this.labelW18 = new System.Windows.Forms.Label();
            this.labelW27Score = new System.Windows.Forms.Label();
            this.labelW36Score = new System.Windows.Forms.Label();
            this.labelW27pos = new System.Windows.Forms.Label();
            this.labelW27 = new System.Windows.Forms.Label();
            this.labelW36pos = new System.Windows.Forms.Label();
            this.labelW36 = new System.Windows.Forms.Label();
            this.labelWF2Score = new System.Windows.Forms.Label();
            this.labelWFScore = new System.Windows.Forms.Label();
            this.labelWF2pos = new System.Windows.Forms.Label();
            this.labelWF2 = new System.Windows.Forms.Label();
            this.labelWFpos = new System.Windows.Forms.Label();
            this.labelWF = new System.Windows.Forms.Label();
            this.labelEF2Score = new System.Windows.Forms.Label();
            this.labelEFScore = new System.Windows.Forms.Label();
            this.labelEF2pos = new System.Windows.Forms.Label();
            this.labelEF2 = new System.Windows.Forms.Label();
            this.labelEFpos = new System.Windows.Forms.Label();
            this.labelEF = new System.Windows.Forms.Label();
            this.labelFWestScore = new System.Windows.Forms.Label();
            this.labelFWestpos = new System.Windows.Forms.Label();
            this.labelFWest = new System.Windows.Forms.Label();
            this.labelFEastScore = new System.Windows.Forms.Label();
            this.labelFEastpos = new System.Windows.Forms.Label();
            this.labelFEast = new System.Windows.Forms.Label();
            this.pictureBoxEast = new System.Windows.Forms.PictureBox();
            this.pictureBoxWest = new System.Windows.Forms.PictureBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label111 = new System.Windows.Forms.Label();
            this.label222 = new System.Windows.Forms.Label();
            this.label333 = new System.Windows.Forms.Label();
            this.label444 = new System.Windows.Forms.Label();
            this.label555 = new System.Windows.Forms.Label();
            this.label666 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxChamp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEast)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWest)).BeginInit();
            this.SuspendLayout();
            // 
            // listBox1
            // 
            this.listBox1.BackColor = System.Drawing.Color.White;
            this.listBox1.FormattingEnabled = true;
            this.listBox1.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8"});
            this.listBox1.Location = new System.Drawing.Point(6, 332);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(184, 108);
            this.listBox1.TabIndex = 86;
            this.listBox1.DoubleClick += new System.EventHandler(this.ShowMatch);
            // 
            // label_data
            // 
            this.label_data.BackColor = System.Drawing.Color.Transparent;
            this.label_data.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label_data.Location = new System.Drawing.Point(194, 345);
            this.label_data.Name = "label_data";
            this.label_data.Size = new System.Drawing.Size(80, 23);
            this.label_data.TabIndex = 88;
            this.label_data.Text = "Июнь, 23";
            this.label_data.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelW1
            // 
            this.labelW1.AutoSize = true;
            this.labelW1.BackColor = System.Drawing.Color.Transparent;
            this.labelW1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelW1.ForeColor = System.Drawing.Color.DarkRed;
            this.labelW1.Location = new System.Drawing.Point(19, 7);
            this.labelW1.Name = "labelW1";
            this.labelW1.Size = new System.Drawing.Size(95, 17);
            this.labelW1.TabIndex = 91;
            this.labelW1.Text = "Timberwolves";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label3.ForeColor = System.Drawing.Color.DarkRed;
            this.label3.Location = new System.Drawing.Point(6, 7);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(14, 15);
            this.label3.TabIndex = 92;
            this.label3.Text = "1";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label4.ForeColor = System.Drawing.Color.DarkRed;
            this.label4.Location = new System.Drawing.Point(6, 21);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(15, 16);
            this.label4.TabIndex = 94;
            this.label4.Text = "8";
            // 
            // labelW8
            // 
            this.labelW8.AutoSize = true;
            this.labelW8.BackColor = System.Drawing.Color.Transparent;
            this.labelW8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelW8.ForeColor = System.Drawing.Color.DarkRed;
            this.labelW8.Location = new System.Drawing.Point(19, 20);
            this.labelW8.Name = "labelW8";
            this.labelW8.Size = new System.Drawing.Size(95, 17);
            this.labelW8.TabIndex = 93;
            this.labelW8.Text = "Timberwolves";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label5.ForeColor = System.Drawing.Color.DarkRed;
            this.label5.Location = new System.Drawing.Point(6, 61);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(15, 16);
            this.label5.TabIndex = 98;
            this.label5.Text = "5";
            // 
            // labelW4
            // 
            this.labelW4.AutoSize = true;
            this.labelW4.BackColor = System.Drawing.Color.Transparent;
            this.labelW4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelW4.ForeColor = System.Drawing.Color.DarkRed;
            this.labelW4.Location = new System.Drawing.Point(19, 47);
            this.labelW4.Name = "labelW4";
            this.labelW4.Size = new System.Drawing.Size(95, 17);
            this.labelW4.TabIndex = 97;
            this.labelW4.Text = "Timberwolves";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label7.ForeColor = System.Drawing.Color.DarkRed;
            this.label7.Location = new System.Drawing.Point(6, 48);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(15, 16);
            this.label7.TabIndex = 96;
            this.label7.Text = "4";
            // 
            // labelW5
            // 
            this.labelW5.AutoSize = true;
            this.labelW5.BackColor = System.Drawing.Color.Transparent;
            this.labelW5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelW5.ForeColor = System.Drawing.Color.DarkRed;
            this.labelW5.Location = new System.Drawing.Point(19, 60);
            this.labelW5.Name = "labelW5";
            this.labelW5.Size = new System.Drawing.Size(95, 17);
            this.labelW5.TabIndex = 95;
            this.labelW5.Text = "Timberwolves";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label6.ForeColor = System.Drawing.Color.DarkRed;
            this.label6.Location = new System.Drawing.Point(6, 101);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(15, 16);
            this.label6.TabIndex = 102;
            this.label6.Text = "6";
            // 
            // labelW6
            // 
            this.labelW6.AutoSize = true;
            this.labelW6.BackColor = System.Drawing.Color.Transparent;
            this.labelW6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelW6.ForeColor = System.Drawing.Color.DarkRed;
            this.labelW6.Location = new System.Drawing.Point(19, 100);
            this.labelW6.Name = "labelW6";
            this.labelW6.Size = new System.Drawing.Size(95, 17);
            this.labelW6.TabIndex = 101;
            this.labelW6.Text = "Timberwolves";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label9.ForeColor = System.Drawing.Color.DarkRed;
            this.label9.Location = new System.Drawing.Point(6, 88);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(15, 16);
            this.label9.TabIndex = 100;
            this.label9.Text = "3";
            // 
            // labelW3
            // 
            this.labelW3.AutoSize = true;
            this.labelW3.BackColor = System.Drawing.Color.Transparent;
            this.labelW3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelW3.ForeColor = System.Drawing.Color.DarkRed;
            this.labelW3.Location = new System.Drawing.Point(19, 87);
            this.labelW3.Name = "labelW3";
            this.labelW3.Size = new System.Drawing.Size(95, 17);
            this.labelW3.TabIndex = 99;
            this.labelW3.Text = "Timberwolves";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label8.ForeColor = System.Drawing.Color.DarkRed;
            this.label8.Location = new System.Drawing.Point(6, 141);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(15, 16);
            this.label8.TabIndex = 106;
            this.label8.Text = "7";
            // 
            // labelW2
            // 
            this.labelW2.AutoSize = true;
            this.labelW2.BackColor = System.Drawing.Color.Transparent;
            this.labelW2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelW2.ForeColor = System.Drawing.Color.DarkRed;
            this.labelW2.Location = new System.Drawing.Point(19, 127);
            this.labelW2.Name = "labelW2";
            this.labelW2.Size = new System.Drawing.Size(95, 17);
            this.labelW2.TabIndex = 105;
            this.labelW2.Text = "Timberwolves";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label11.ForeColor = System.Drawing.Color.DarkRed;
            this.label11.Location = new System.Drawing.Point(6, 128);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(15, 16);
            this.label11.TabIndex = 104;
            this.label11.Text = "2";
            // 
            // labelW7
            // 
            this.labelW7.AutoSize = true;
            this.labelW7.BackColor = System.Drawing.Color.Transparent;
            this.labelW7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelW7.ForeColor = System.Drawing.Color.DarkRed;
            this.labelW7.Location = new System.Drawing.Point(19, 140);
            this.labelW7.Name = "labelW7";
            this.labelW7.Size = new System.Drawing.Size(95, 17);
            this.labelW7.TabIndex = 103;
            this.labelW7.Text = "Timberwolves";
            // 
            // pictureBoxChamp
            // 
            this.pictureBoxChamp.BackColor = System.Drawing.Color.White;
            this.pictureBoxChamp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBoxChamp.Location = new System.Drawing.Point(584, 127);
            this.pictureBoxChamp.Name = "pictureBoxChamp";
            this.pictureBoxChamp.Size = new System.Drawing.Size(70, 70);
            this.pictureBoxChamp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxChamp.TabIndex = 107;
            this.pictureBoxChamp.TabStop = false;
            // 
            // pictureBox6
            // 
            this.pictureBox6.BackColor = System.Drawing.Color.White;
            this.pictureBox6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox6.Location = new System.Drawing.Point(580, 370);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(70, 70);
            this.pictureBox6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox6.TabIndex = 108;
            this.pictureBox6.TabStop = false;
            this.pictureBox6.Click += new System.EventHandler(this.PictClick6);
            // 
            // pictureBox5
            // 
            this.pictureBox5.BackColor = System.Drawing.Color.White;
            this.pictureBox5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox5.Location = new System.Drawing.Point(504, 370);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(70, 70);
            this.pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox5.TabIndex = 109;
            this.pictureBox5.TabStop = false;
            this.pictureBox5.Click += new System.EventHandler(this.PictClick5);
            // 
            // pictureBox4
            // 
            this.pictureBox4.BackColor = System.Drawing.Color.White;
            this.pictureBox4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox4.Location = new System.Drawing.Point(428, 370);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(70, 70);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox4.TabIndex = 110;
            this.pictureBox4.TabStop = false;
            this.pictureBox4.Click += new System.EventHandler(this.PictClick4);
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.White;
            this.pictureBox3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox3.Location = new System.Drawing.Point(352, 370);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(70, 70);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox3.TabIndex = 111;
            this.pictureBox3.TabStop = false;
            this.pictureBox3.Click += new System.EventHandler(this.PictClick3);
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.White;
            this.pictureBox2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox2.Location = new System.Drawing.Point(276, 370);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(70, 70);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 112;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Click += new System.EventHandler(this.PictClick2);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Location = new System.Drawing.Point(200, 370);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(70, 70);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 113;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.PictClick1);
            // 
            // buttonExit
            // 
            this.buttonExit.BackColor = System.Drawing.Color.MediumSpringGreen;
            this.buttonExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonExit.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.buttonExit.ForeColor = System.Drawing.Color.DarkGreen;
            this.buttonExit.Location = new System.Drawing.Point(580, 329);
            this.buttonExit.Name = "buttonExit";
            this.buttonExit.Size = new System.Drawing.Size(70, 36);
            this.buttonExit.TabIndex = 114;
            if (!eng) this.buttonExit.Text = "Выход"; else this.buttonExit.Text = "Back";
            this.buttonExit.UseVisualStyleBackColor = false;
            this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click);
            // 
            // label_today
            // 
            this.label_today.BackColor = System.Drawing.Color.Transparent;
            this.label_today.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label_today.ForeColor = System.Drawing.Color.Red;
            this.label_today.Location = new System.Drawing.Point(191, 327);
            this.label_today.Name = "label_today";
            this.label_today.Size = new System.Drawing.Size(86, 23);
            this.label_today.TabIndex = 115;
            this.label_today.Text = "22.08.2008";
            this.label_today.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelW1Score
            // 
            this.labelW1Score.AutoSize = true;
            this.labelW1Score.BackColor = System.Drawing.Color.Transparent;
            this.labelW1Score.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelW1Score.ForeColor = System.Drawing.Color.DarkRed;
            this.labelW1Score.Location = new System.Drawing.Point(112, 7);
            this.labelW1Score.Name = "labelW1Score";
            this.labelW1Score.Size = new System.Drawing.Size(14, 15);
            this.labelW1Score.TabIndex = 116;
            this.labelW1Score.Text = "1";
            // 
            // labelW8Score
            // 
            this.labelW8Score.AutoSize = true;
            this.labelW8Score.BackColor = System.Drawing.Color.Transparent;
            this.labelW8Score.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelW8Score.ForeColor = System.Drawing.Color.DarkRed;
            this.labelW8Score.Location = new System.Drawing.Point(112, 21);
            this.labelW8Score.Name = "labelW8Score";
            this.labelW8Score.Size = new System.Drawing.Size(15, 16);
            this.labelW8Score.TabIndex = 117;
            this.labelW8Score.Text = "4";
            // 
            // labelW4Score
            // 
            this.labelW4Score.AutoSize = true;
            this.labelW4Score.BackColor = System.Drawing.Color.Transparent;
            this.labelW4Score.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelW4Score.ForeColor = System.Drawing.Color.DarkRed;
            this.labelW4Score.Location = new System.Drawing.Point(112, 48);
            this.labelW4Score.Name = "labelW4Score";
            this.labelW4Score.Size = new System.Drawing.Size(15, 16);
            this.labelW4Score.TabIndex = 118;
            this.labelW4Score.Text = "8";
            // 
            // labelW5Score
            // 
            this.labelW5Score.AutoSize = true;
            this.labelW5Score.BackColor = System.Drawing.Color.Transparent;
            this.labelW5Score.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelW5Score.ForeColor = System.Drawing.Color.DarkRed;
            this.labelW5Score.Location = new System.Drawing.Point(112, 61);
            this.labelW5Score.Name = "labelW5Score";
            this.labelW5Score.Size = new System.Drawing.Size(15, 16);
            this.labelW5Score.TabIndex = 119;
            this.labelW5Score.Text = "8";
            // 
            // labelW3Score
            // 
            this.labelW3Score.AutoSize = true;
            this.labelW3Score.BackColor = System.Drawing.Color.Transparent;
            this.labelW3Score.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelW3Score.ForeColor = System.Drawing.Color.DarkRed;
            this.labelW3Score.Location = new System.Drawing.Point(112, 88);
            this.labelW3Score.Name = "labelW3Score";
            this.labelW3Score.Size = new System.Drawing.Size(15, 16);
            this.labelW3Score.TabIndex = 120;
            this.labelW3Score.Text = "8";
            // 
            // labelW6Score
            // 
            this.labelW6Score.AutoSize = true;
            this.labelW6Score.BackColor = System.Drawing.Color.Transparent;
            this.labelW6Score.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelW6Score.ForeColor = System.Drawing.Color.DarkRed;
            this.labelW6Score.Location = new System.Drawing.Point(112, 101);
            this.labelW6Score.Name = "labelW6Score";
            this.labelW6Score.Size = new System.Drawing.Size(15, 16);
            this.labelW6Score.TabIndex = 121;
            this.labelW6Score.Text = "8";
            // 
            // labelW2Score
            // 
            this.labelW2Score.AutoSize = true;
            this.labelW2Score.BackColor = System.Drawing.Color.Transparent;
            this.labelW2Score.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelW2Score.ForeColor = System.Drawing.Color.DarkRed;
            this.labelW2Score.Location = new System.Drawing.Point(112, 128);
            this.labelW2Score.Name = "labelW2Score";
            this.labelW2Score.Size = new System.Drawing.Size(15, 16);
            this.labelW2Score.TabIndex = 122;
            this.labelW2Score.Text = "8";
            // 
            // labelW7Score
            // 
            this.labelW7Score.AutoSize = true;
            this.labelW7Score.BackColor = System.Drawing.Color.Transparent;
            this.labelW7Score.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelW7Score.ForeColor = System.Drawing.Color.DarkRed;
            this.labelW7Score.Location = new System.Drawing.Point(112, 141);
            this.labelW7Score.Name = "labelW7Score";
            this.labelW7Score.Size = new System.Drawing.Size(15, 16);
            this.labelW7Score.TabIndex = 123;
            this.labelW7Score.Text = "8";
			// 
			// labelE7Score
			// 
			this.labelE7Score.AutoSize = true;
			this.labelE7Score.BackColor = System.Drawing.Color.Transparent;
			this.labelE7Score.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.labelE7Score.ForeColor = System.Drawing.Color.Navy;
			this.labelE7Score.Location = new System.Drawing.Point(112, 301);
			this.labelE7Score.Name = "labelE7Score";
			this.labelE7Score.Size = new System.Drawing.Size(15, 16);
			this.labelE7Score.TabIndex = 147;
			this.labelE7Score.Text = "8";
			// 
			// labelE2Score
			// 
			this.labelE2Score.AutoSize = true;
			this.labelE2Score.BackColor = System.Drawing.Color.Transparent;
			this.labelE2Score.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.labelE2Score.ForeColor = System.Drawing.Color.Navy;
			this.labelE2Score.Location = new System.Drawing.Point(112, 288);
			this.labelE2Score.Name = "labelE2Score";
			this.labelE2Score.Size = new System.Drawing.Size(15, 16);
			this.labelE2Score.TabIndex = 146;
			this.labelE2Score.Text = "8";
			// 
			// labelE6Score
			// 
			this.labelE6Score.AutoSize = true;
			this.labelE6Score.BackColor = System.Drawing.Color.Transparent;
			this.labelE6Score.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.labelE6Score.ForeColor = System.Drawing.Color.Navy;
			this.labelE6Score.Location = new System.Drawing.Point(112, 261);
			this.labelE6Score.Name = "labelE6Score";
			this.labelE6Score.Size = new System.Drawing.Size(15, 16);
			this.labelE6Score.TabIndex = 145;
			this.labelE6Score.Text = "8";
			// 
			// labelE3Score
			// 
			this.labelE3Score.AutoSize = true;
			this.labelE3Score.BackColor = System.Drawing.Color.Transparent;
			this.labelE3Score.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.labelE3Score.ForeColor = System.Drawing.Color.Navy;
			this.labelE3Score.Location = new System.Drawing.Point(112, 248);
			this.labelE3Score.Name = "labelE3Score";
			this.labelE3Score.Size = new System.Drawing.Size(15, 16);
			this.labelE3Score.TabIndex = 144;
			this.labelE3Score.Text = "8";
			// 
			// labelE5Score
			// 
			this.labelE5Score.AutoSize = true;
			this.labelE5Score.BackColor = System.Drawing.Color.Transparent;
			this.labelE5Score.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.labelE5Score.ForeColor = System.Drawing.Color.Navy;
			this.labelE5Score.Location = new System.Drawing.Point(112, 221);
			this.labelE5Score.Name = "labelE5Score";
			this.labelE5Score.Size = new System.Drawing.Size(15, 16);
			this.labelE5Score.TabIndex = 143;
			this.labelE5Score.Text = "8";
			// 
			// labelE4Score
			// 
			this.labelE4Score.AutoSize = true;
			this.labelE4Score.BackColor = System.Drawing.Color.Transparent;
			this.labelE4Score.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.labelE4Score.ForeColor = System.Drawing.Color.Navy;
			this.labelE4Score.Location = new System.Drawing.Point(112, 208);
			this.labelE4Score.Name = "labelE4Score";
			this.labelE4Score.Size = new System.Drawing.Size(15, 16);
			this.labelE4Score.TabIndex = 142;
			this.labelE4Score.Text = "8";
			// 
			// labelE8Score
			// 
			this.labelE8Score.AutoSize = true;
			this.labelE8Score.BackColor = System.Drawing.Color.Transparent;
			this.labelE8Score.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.labelE8Score.ForeColor = System.Drawing.Color.Navy;
			this.labelE8Score.Location = new System.Drawing.Point(112, 181);
			this.labelE8Score.Name = "labelE8Score";
			this.labelE8Score.Size = new System.Drawing.Size(15, 16);
			this.labelE8Score.TabIndex = 141;
			this.labelE8Score.Text = "4";
			// 
			// labelE1Score
			// 
			this.labelE1Score.AutoSize = true;
			this.labelE1Score.BackColor = System.Drawing.Color.Transparent;
			this.labelE1Score.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.labelE1Score.ForeColor = System.Drawing.Color.Navy;
			this.labelE1Score.Location = new System.Drawing.Point(112, 167);
			this.labelE1Score.Name = "labelE1Score";
			this.labelE1Score.Size = new System.Drawing.Size(14, 15);
			this.labelE1Score.TabIndex = 140;
			this.labelE1Score.Text = "1";
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.BackColor = System.Drawing.Color.Transparent;
			this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label17.ForeColor = System.Drawing.Color.Navy;
			this.label17.Location = new System.Drawing.Point(6, 301);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(15, 16);
			this.label17.TabIndex = 139;
			this.label17.Text = "7";
			// 
			// labelE2
			// 
			this.labelE2.AutoSize = true;
			this.labelE2.BackColor = System.Drawing.Color.Transparent;
			this.labelE2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.labelE2.ForeColor = System.Drawing.Color.Navy;
			this.labelE2.Location = new System.Drawing.Point(19, 287);
			this.labelE2.Name = "labelE2";
			this.labelE2.Size = new System.Drawing.Size(95, 17);
			this.labelE2.TabIndex = 138;
			this.labelE2.Text = "Timberwolves";
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.BackColor = System.Drawing.Color.Transparent;
			this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label19.ForeColor = System.Drawing.Color.Navy;
			this.label19.Location = new System.Drawing.Point(6, 288);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(15, 16);
			this.label19.TabIndex = 137;
			this.label19.Text = "2";
			// 
			// labelE7
			// 
			this.labelE7.AutoSize = true;
			this.labelE7.BackColor = System.Drawing.Color.Transparent;
			this.labelE7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.labelE7.ForeColor = System.Drawing.Color.Navy;
			this.labelE7.Location = new System.Drawing.Point(19, 300);
			this.labelE7.Name = "labelE7";
			this.labelE7.Size = new System.Drawing.Size(95, 17);
			this.labelE7.TabIndex = 136;
			this.labelE7.Text = "Timberwolves";
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.BackColor = System.Drawing.Color.Transparent;
			this.label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label21.ForeColor = System.Drawing.Color.Navy;
			this.label21.Location = new System.Drawing.Point(6, 261);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(15, 16);
			this.label21.TabIndex = 135;
			this.label21.Text = "6";
			// 
			// labelE6
			// 
			this.labelE6.AutoSize = true;
			this.labelE6.BackColor = System.Drawing.Color.Transparent;
			this.labelE6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.labelE6.ForeColor = System.Drawing.Color.Navy;
			this.labelE6.Location = new System.Drawing.Point(19, 260);
			this.labelE6.Name = "labelE6";
			this.labelE6.Size = new System.Drawing.Size(95, 17);
			this.labelE6.TabIndex = 134;
			this.labelE6.Text = "Timberwolves";
			// 
			// label23
			// 
			this.label23.AutoSize = true;
			this.label23.BackColor = System.Drawing.Color.Transparent;
			this.label23.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label23.ForeColor = System.Drawing.Color.Navy;
			this.label23.Location = new System.Drawing.Point(6, 248);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(15, 16);
			this.label23.TabIndex = 133;
			this.label23.Text = "3";
			// 
			// labelE3
			// 
			this.labelE3.AutoSize = true;
			this.labelE3.BackColor = System.Drawing.Color.Transparent;
			this.labelE3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.labelE3.ForeColor = System.Drawing.Color.Navy;
			this.labelE3.Location = new System.Drawing.Point(19, 247);
			this.labelE3.Name = "labelE3";
			this.labelE3.Size = new System.Drawing.Size(95, 17);
			this.labelE3.TabIndex = 132;
			this.labelE3.Text = "Timberwolves";
			// 
			// label25
			// 
			this.label25.AutoSize = true;
			this.label25.BackColor = System.Drawing.Color.Transparent;
			this.label25.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label25.ForeColor = System.Drawing.Color.Navy;
			this.label25.Location = new System.Drawing.Point(6, 221);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(15, 16);
			this.label25.TabIndex = 131;
			this.label25.Text = "5";
			// 
			// labelE4
			// 
			this.labelE4.AutoSize = true;
			this.labelE4.BackColor = System.Drawing.Color.Transparent;
			this.labelE4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.labelE4.ForeColor = System.Drawing.Color.Navy;
			this.labelE4.Location = new System.Drawing.Point(19, 207);
			this.labelE4.Name = "labelE4";
			this.labelE4.Size = new System.Drawing.Size(95, 17);
			this.labelE4.TabIndex = 130;
			this.labelE4.Text = "Timberwolves";
			// 
			// label27
			// 
			this.label27.AutoSize = true;
			this.label27.BackColor = System.Drawing.Color.Transparent;
			this.label27.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label27.ForeColor = System.Drawing.Color.Navy;
			this.label27.Location = new System.Drawing.Point(6, 208);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(15, 16);
			this.label27.TabIndex = 129;
			this.label27.Text = "4";
			// 
			// labelE5
			// 
			this.labelE5.AutoSize = true;
			this.labelE5.BackColor = System.Drawing.Color.Transparent;
			this.labelE5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.labelE5.ForeColor = System.Drawing.Color.Navy;
			this.labelE5.Location = new System.Drawing.Point(19, 220);
			this.labelE5.Name = "labelE5";
			this.labelE5.Size = new System.Drawing.Size(95, 17);
			this.labelE5.TabIndex = 128;
			this.labelE5.Text = "Timberwolves";
			// 
			// label29
			// 
			this.label29.AutoSize = true;
			this.label29.BackColor = System.Drawing.Color.Transparent;
			this.label29.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label29.ForeColor = System.Drawing.Color.Navy;
			this.label29.Location = new System.Drawing.Point(6, 181);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(15, 16);
			this.label29.TabIndex = 127;
			this.label29.Text = "8";
			// 
			// labelE8
			// 
			this.labelE8.AutoSize = true;
			this.labelE8.BackColor = System.Drawing.Color.Transparent;
			this.labelE8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.labelE8.ForeColor = System.Drawing.Color.Navy;
			this.labelE8.Location = new System.Drawing.Point(19, 180);
			this.labelE8.Name = "labelE8";
			this.labelE8.Size = new System.Drawing.Size(95, 17);
			this.labelE8.TabIndex = 126;
			this.labelE8.Text = "Timberwolves";
			// 
			// label31
			// 
			this.label31.AutoSize = true;
			this.label31.BackColor = System.Drawing.Color.Transparent;
			this.label31.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label31.ForeColor = System.Drawing.Color.Navy;
			this.label31.Location = new System.Drawing.Point(6, 167);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(14, 15);
			this.label31.TabIndex = 125;
			this.label31.Text = "1";
			// 
			// labelE1
			// 
			this.labelE1.AutoSize = true;
			this.labelE1.BackColor = System.Drawing.Color.Transparent;
			this.labelE1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.labelE1.ForeColor = System.Drawing.Color.Navy;
			this.labelE1.Location = new System.Drawing.Point(19, 167);
			this.labelE1.Name = "labelE1";
			this.labelE1.Size = new System.Drawing.Size(95, 17);
			this.labelE1.TabIndex = 124;
			this.labelE1.Text = "Timberwolves";
			// 
			// hScrollBar1
			// 
			this.hScrollBar1.LargeChange = 5;
			this.hScrollBar1.Location = new System.Drawing.Point(276, 350);
			this.hScrollBar1.Maximum = 49;
			this.hScrollBar1.Name = "hScrollBar1";
			this.hScrollBar1.Size = new System.Drawing.Size(298, 15);
			this.hScrollBar1.TabIndex = 148;
			this.hScrollBar1.ValueChanged += new System.EventHandler(this.OnScrolling);
			this.hScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.Scrolling2);
			// 
			// button_sim_today
			// 
			this.button_sim_today.BackColor = System.Drawing.Color.MediumSpringGreen;
			this.button_sim_today.Font = new System.Drawing.Font(CMyDoc.pfc.Families[2], 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.button_sim_today.ForeColor = System.Drawing.Color.DarkGreen;
			this.button_sim_today.Location = new System.Drawing.Point(277, 328);
			this.button_sim_today.Name = "button_sim_today";
			this.button_sim_today.Size = new System.Drawing.Size(97, 19);
			this.button_sim_today.TabIndex = 149;
			if (!eng) this.button_sim_today.Text = "сегодняшний день"; else this.button_sim_today.Text = "sim current day";
			this.button_sim_today.UseVisualStyleBackColor = false;
			this.button_sim_today.Click += new System.EventHandler(this.button_sim_today_Click);
			// 
			// button_mail
			// 
			this.button_mail.BackColor = System.Drawing.Color.LightBlue;
			this.button_mail.Font = new System.Drawing.Font(CMyDoc.pfc.Families[2], 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.button_mail.ForeColor = System.Drawing.Color.DarkGreen;
			this.button_mail.Location = new System.Drawing.Point(480, 328);
			this.button_mail.Name = "button_mail";
			this.button_mail.Size = new System.Drawing.Size(94, 19);
			this.button_mail.TabIndex = 150;
			if (!eng) this.button_mail.Text = "почта"; else this.button_mail.Text = "mail";
			this.button_mail.UseVisualStyleBackColor = false;
			this.button_mail.Click += new System.EventHandler(this.button_mail_Click);
			// 
			// button_sim_for
			// 
			this.button_sim_for.BackColor = System.Drawing.Color.Aquamarine;
			this.button_sim_for.Font = new System.Drawing.Font(CMyDoc.pfc.Families[2], 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.button_sim_for.ForeColor = System.Drawing.Color.DarkGreen;
			this.button_sim_for.Location = new System.Drawing.Point(380, 328);
			this.button_sim_for.Name = "button_sim_for";
			this.button_sim_for.Size = new System.Drawing.Size(94, 19);
			this.button_sim_for.TabIndex = 151;
			if (!eng) this.button_sim_for.Text = "выбранная дата"; else this.button_sim_for.Text = "to selected date";
			this.button_sim_for.UseVisualStyleBackColor = false;
			this.button_sim_for.Click += new System.EventHandler(this.button_sim_for_Click);
			// 
			// labelE45Score
			// 
			this.labelE45Score.AutoSize = true;
			this.labelE45Score.BackColor = System.Drawing.Color.Transparent;
			this.labelE45Score.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.labelE45Score.ForeColor = System.Drawing.Color.Navy;
			this.labelE45Score.Location = new System.Drawing.Point(260, 201);
			this.labelE45Score.Name = "labelE45Score";
			this.labelE45Score.Size = new System.Drawing.Size(15, 16);
			this.labelE45Score.TabIndex = 157;
			this.labelE45Score.Text = "4";
			// 
			// labelE18Score
			// 
			this.labelE18Score.AutoSize = true;
			this.labelE18Score.BackColor = System.Drawing.Color.Transparent;
			this.labelE18Score.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.labelE18Score.ForeColor = System.Drawing.Color.Navy;
			this.labelE18Score.Location = new System.Drawing.Point(261, 187);
			this.labelE18Score.Name = "labelE18Score";
			this.labelE18Score.Size = new System.Drawing.Size(14, 15);
			this.labelE18Score.TabIndex = 156;
			this.labelE18Score.Text = "1";
			// 
			// labelE45pos
			// 
			this.labelE45pos.AutoSize = true;
			this.labelE45pos.BackColor = System.Drawing.Color.Transparent;
			this.labelE45pos.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.labelE45pos.ForeColor = System.Drawing.Color.Navy;
			this.labelE45pos.Location = new System.Drawing.Point(154, 201);
			this.labelE45pos.Name = "labelE45pos";
			this.labelE45pos.Size = new System.Drawing.Size(15, 16);
			this.labelE45pos.TabIndex = 155;
			this.labelE45pos.Text = "8";
			// 
			// labelE45
			// 
			this.labelE45.AutoSize = true;
			this.labelE45.BackColor = System.Drawing.Color.Transparent;
			this.labelE45.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.labelE45.ForeColor = System.Drawing.Color.Navy;
			this.labelE45.Location = new System.Drawing.Point(167, 200);
			this.labelE45.Name = "labelE45";
			this.labelE45.Size = new System.Drawing.Size(95, 17);
			this.labelE45.TabIndex = 154;
			this.labelE45.Text = "Timberwolves";
			// 
			// labelE18pos
			// 
			this.labelE18pos.AutoSize = true;
			this.labelE18pos.BackColor = System.Drawing.Color.Transparent;
			this.labelE18pos.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.labelE18pos.ForeColor = System.Drawing.Color.Navy;
			this.labelE18pos.Location = new System.Drawing.Point(154, 187);
			this.labelE18pos.Name = "labelE18pos";
			this.labelE18pos.Size = new System.Drawing.Size(14, 15);
			this.labelE18pos.TabIndex = 153;
			this.labelE18pos.Text = "1";
			// 
			// labelE18
			// 
			this.labelE18.AutoSize = true;
			this.labelE18.BackColor = System.Drawing.Color.Transparent;
			this.labelE18.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.labelE18.ForeColor = System.Drawing.Color.Navy;
			this.labelE18.Location = new System.Drawing.Point(167, 187);
			this.labelE18.Name = "labelE18";
			this.labelE18.Size = new System.Drawing.Size(95, 17);
			this.labelE18.TabIndex = 152;
			this.labelE18.Text = "Timberwolves";
			// 
			// labelE27Score
			// 
			this.labelE27Score.AutoSize = true;
			this.labelE27Score.BackColor = System.Drawing.Color.Transparent;
			this.labelE27Score.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.labelE27Score.ForeColor = System.Drawing.Color.Navy;
			this.labelE27Score.Location = new System.Drawing.Point(260, 281);
			this.labelE27Score.Name = "labelE27Score";
			this.labelE27Score.Size = new System.Drawing.Size(15, 16);
			this.labelE27Score.TabIndex = 163;
			this.labelE27Score.Text = "4";
			// 
			// labelE36Score
			// 
			this.labelE36Score.AutoSize = true;
			this.labelE36Score.BackColor = System.Drawing.Color.Transparent;
			this.labelE36Score.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.labelE36Score.ForeColor = System.Drawing.Color.Navy;
			this.labelE36Score.Location = new System.Drawing.Point(260, 267);
			this.labelE36Score.Name = "labelE36Score";
			this.labelE36Score.Size = new System.Drawing.Size(14, 15);
			this.labelE36Score.TabIndex = 162;
			this.labelE36Score.Text = "1";
			// 
			// labelE27pos
			// 
			this.labelE27pos.AutoSize = true;
			this.labelE27pos.BackColor = System.Drawing.Color.Transparent;
			this.labelE27pos.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.labelE27pos.ForeColor = System.Drawing.Color.Navy;
			this.labelE27pos.Location = new System.Drawing.Point(154, 281);
			this.labelE27pos.Name = "labelE27pos";
			this.labelE27pos.Size = new System.Drawing.Size(15, 16);
			this.labelE27pos.TabIndex = 161;
			this.labelE27pos.Text = "8";
			// 
			// labelE27
			// 
			this.labelE27.AutoSize = true;
			this.labelE27.BackColor = System.Drawing.Color.Transparent;
			this.labelE27.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.labelE27.ForeColor = System.Drawing.Color.Navy;
			this.labelE27.Location = new System.Drawing.Point(167, 280);
			this.labelE27.Name = "labelE27";
			this.labelE27.Size = new System.Drawing.Size(95, 17);
			this.labelE27.TabIndex = 160;
			this.labelE27.Text = "Timberwolves";
			// 
			// labelE36pos
			// 
			this.labelE36pos.AutoSize = true;
			this.labelE36pos.BackColor = System.Drawing.Color.Transparent;
			this.labelE36pos.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.labelE36pos.ForeColor = System.Drawing.Color.Navy;
			this.labelE36pos.Location = new System.Drawing.Point(154, 267);
			this.labelE36pos.Name = "labelE36pos";
			this.labelE36pos.Size = new System.Drawing.Size(14, 15);
			this.labelE36pos.TabIndex = 159;
			this.labelE36pos.Text = "1";
			// 
			// labelE36
			// 
			this.labelE36.AutoSize = true;
			this.labelE36.BackColor = System.Drawing.Color.Transparent;
			this.labelE36.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.labelE36.ForeColor = System.Drawing.Color.Navy;
			this.labelE36.Location = new System.Drawing.Point(167, 267);
			this.labelE36.Name = "labelE36";
			this.labelE36.Size = new System.Drawing.Size(95, 17);
			this.labelE36.TabIndex = 158;
			this.labelE36.Text = "Timberwolves";
			// 
			// labelW45Score
			// 
			this.labelW45Score.AutoSize = true;
			this.labelW45Score.BackColor = System.Drawing.Color.Transparent;
			this.labelW45Score.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.labelW45Score.ForeColor = System.Drawing.Color.DarkRed;
			this.labelW45Score.Location = new System.Drawing.Point(260, 41);
			this.labelW45Score.Name = "labelW45Score";
			this.labelW45Score.Size = new System.Drawing.Size(15, 16);
			this.labelW45Score.TabIndex = 169;
			this.labelW45Score.Text = "4";
			// 
			// labelW18Score
			// 
			this.labelW18Score.AutoSize = true;
			this.labelW18Score.BackColor = System.Drawing.Color.Transparent;
			this.labelW18Score.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.labelW18Score.ForeColor = System.Drawing.Color.DarkRed;
			this.labelW18Score.Location = new System.Drawing.Point(260, 27);
			this.labelW18Score.Name = "labelW18Score";
			this.labelW18Score.Size = new System.Drawing.Size(14, 15);
			this.labelW18Score.TabIndex = 168;
			this.labelW18Score.Text = "1";
			// 
			// labelW45pos
			// 
			this.labelW45pos.AutoSize = true;
			this.labelW45pos.BackColor = System.Drawing.Color.Transparent;
			this.labelW45pos.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.labelW45pos.ForeColor = System.Drawing.Color.DarkRed;
			this.labelW45pos.Location = new System.Drawing.Point(154, 41);
			this.labelW45pos.Name = "labelW45pos";
			this.labelW45pos.Size = new System.Drawing.Size(15, 16);
			this.labelW45pos.TabIndex = 167;
			this.labelW45pos.Text = "8";
			// 
			// labelW45
			// 
			this.labelW45.AutoSize = true;
			this.labelW45.BackColor = System.Drawing.Color.Transparent;
			this.labelW45.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.labelW45.ForeColor = System.Drawing.Color.DarkRed;
			this.labelW45.Location = new System.Drawing.Point(167, 40);
			this.labelW45.Name = "labelW45";
			this.labelW45.Size = new System.Drawing.Size(95, 17);
			this.labelW45.TabIndex = 166;
			this.labelW45.Text = "Timberwolves";
			// 
			// labelW18pos
			// 
			this.labelW18pos.AutoSize = true;
			this.labelW18pos.BackColor = System.Drawing.Color.Transparent;
			this.labelW18pos.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.labelW18pos.ForeColor = System.Drawing.Color.DarkRed;
			this.labelW18pos.Location = new System.Drawing.Point(154, 27);
			this.labelW18pos.Name = "labelW18pos";
			this.labelW18pos.Size = new System.Drawing.Size(14, 15);
			this.labelW18pos.TabIndex = 165;
			this.labelW18pos.Text = "1";
			// 
			// labelW18
			// 
			this.labelW18.AutoSize = true;
			this.labelW18.BackColor = System.Drawing.Color.Transparent;
			this.labelW18.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.labelW18.ForeColor = System.Drawing.Color.DarkRed;
			this.labelW18.Location = new System.Drawing.Point(167, 27);
			this.labelW18.Name = "labelW18";
			this.labelW18.Size = new System.Drawing.Size(95, 17);
			this.labelW18.TabIndex = 164;
			this.labelW18.Text = "Timberwolves";
			// 
			// labelW27Score
			// 
			this.labelW27Score.AutoSize = true;
			this.labelW27Score.BackColor = System.Drawing.Color.Transparent;
			this.labelW27Score.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.labelW27Score.ForeColor = System.Drawing.Color.DarkRed;
			this.labelW27Score.Location = new System.Drawing.Point(260, 120);
			this.labelW27Score.Name = "labelW27Score";
			this.labelW27Score.Size = new System.Drawing.Size(15, 16);
			this.labelW27Score.TabIndex = 175;
			this.labelW27Score.Text = "4";
			// 
			// labelW36Score
			// 
			this.labelW36Score.AutoSize = true;
			this.labelW36Score.BackColor = System.Drawing.Color.Transparent;
			this.labelW36Score.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.labelW36Score.ForeColor = System.Drawing.Color.DarkRed;
			this.labelW36Score.Location = new System.Drawing.Point(260, 107);
			this.labelW36Score.Name = "labelW36Score";
			this.labelW36Score.Size = new System.Drawing.Size(14, 15);
			this.labelW36Score.TabIndex = 174;
			this.labelW36Score.Text = "1";
			// 
			// labelW27pos
			// 
			this.labelW27pos.AutoSize = true;
			this.labelW27pos.BackColor = System.Drawing.Color.Transparent;
			this.labelW27pos.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.labelW27pos.ForeColor = System.Drawing.Color.DarkRed;
			this.labelW27pos.Location = new System.Drawing.Point(154, 121);
			this.labelW27pos.Name = "labelW27pos";
			this.labelW27pos.Size = new System.Drawing.Size(15, 16);
			this.labelW27pos.TabIndex = 173;
			this.labelW27pos.Text = "8";
			// 
			// labelW27
			// 
			this.labelW27.AutoSize = true;
			this.labelW27.BackColor = System.Drawing.Color.Transparent;
			this.labelW27.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.labelW27.ForeColor = System.Drawing.Color.DarkRed;
			this.labelW27.Location = new System.Drawing.Point(167, 120);
			this.labelW27.Name = "labelW27";
			this.labelW27.Size = new System.Drawing.Size(95, 17);
			this.labelW27.TabIndex = 172;
			this.labelW27.Text = "Timberwolves";
			// 
			// labelW36pos
			// 
			this.labelW36pos.AutoSize = true;
			this.labelW36pos.BackColor = System.Drawing.Color.Transparent;
			this.labelW36pos.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.labelW36pos.ForeColor = System.Drawing.Color.DarkRed;
			this.labelW36pos.Location = new System.Drawing.Point(154, 107);
			this.labelW36pos.Name = "labelW36pos";
			this.labelW36pos.Size = new System.Drawing.Size(14, 15);
			this.labelW36pos.TabIndex = 171;
			this.labelW36pos.Text = "1";
			// 
			// labelW36
			// 
			this.labelW36.AutoSize = true;
			this.labelW36.BackColor = System.Drawing.Color.Transparent;
			this.labelW36.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.labelW36.ForeColor = System.Drawing.Color.DarkRed;
			this.labelW36.Location = new System.Drawing.Point(167, 107);
			this.labelW36.Name = "labelW36";
			this.labelW36.Size = new System.Drawing.Size(95, 17);
			this.labelW36.TabIndex = 170;
			this.labelW36.Text = "Timberwolves";
			// 
			// labelWF2Score
			// 
			this.labelWF2Score.AutoSize = true;
			this.labelWF2Score.BackColor = System.Drawing.Color.Transparent;
			this.labelWF2Score.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.labelWF2Score.ForeColor = System.Drawing.Color.DarkRed;
			this.labelWF2Score.Location = new System.Drawing.Point(408, 81);
			this.labelWF2Score.Name = "labelWF2Score";
			this.labelWF2Score.Size = new System.Drawing.Size(15, 16);
			this.labelWF2Score.TabIndex = 181;
			this.labelWF2Score.Text = "4";
			// 
			// labelWFScore
			// 
			this.labelWFScore.AutoSize = true;
			this.labelWFScore.BackColor = System.Drawing.Color.Transparent;
			this.labelWFScore.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.labelWFScore.ForeColor = System.Drawing.Color.DarkRed;
			this.labelWFScore.Location = new System.Drawing.Point(408, 67);
			this.labelWFScore.Name = "labelWFScore";
			this.labelWFScore.Size = new System.Drawing.Size(14, 15);
			this.labelWFScore.TabIndex = 180;
			this.labelWFScore.Text = "1";
			// 
			// labelWF2pos
			// 
			this.labelWF2pos.AutoSize = true;
			this.labelWF2pos.BackColor = System.Drawing.Color.Transparent;
			this.labelWF2pos.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.labelWF2pos.ForeColor = System.Drawing.Color.DarkRed;
			this.labelWF2pos.Location = new System.Drawing.Point(302, 81);
			this.labelWF2pos.Name = "labelWF2pos";
			this.labelWF2pos.Size = new System.Drawing.Size(15, 16);
			this.labelWF2pos.TabIndex = 179;
			this.labelWF2pos.Text = "8";
			// 
			// labelWF2
			// 
			this.labelWF2.AutoSize = true;
			this.labelWF2.BackColor = System.Drawing.Color.Transparent;
			this.labelWF2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.labelWF2.ForeColor = System.Drawing.Color.DarkRed;
			this.labelWF2.Location = new System.Drawing.Point(315, 80);
			this.labelWF2.Name = "labelWF2";
			this.labelWF2.Size = new System.Drawing.Size(95, 17);
			this.labelWF2.TabIndex = 178;
			this.labelWF2.Text = "Timberwolves";
			// 
			// labelWFpos
			// 
			this.labelWFpos.AutoSize = true;
			this.labelWFpos.BackColor = System.Drawing.Color.Transparent;
			this.labelWFpos.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.labelWFpos.ForeColor = System.Drawing.Color.DarkRed;
			this.labelWFpos.Location = new System.Drawing.Point(302, 67);
			this.labelWFpos.Name = "labelWFpos";
			this.labelWFpos.Size = new System.Drawing.Size(14, 15);
			this.labelWFpos.TabIndex = 177;
			this.labelWFpos.Text = "1";
			// 
			// labelWF
			// 
			this.labelWF.AutoSize = true;
			this.labelWF.BackColor = System.Drawing.Color.Transparent;
			this.labelWF.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.labelWF.ForeColor = System.Drawing.Color.DarkRed;
			this.labelWF.Location = new System.Drawing.Point(315, 67);
			this.labelWF.Name = "labelWF";
			this.labelWF.Size = new System.Drawing.Size(95, 17);
			this.labelWF.TabIndex = 176;
			this.labelWF.Text = "Timberwolves";
			// 
			// labelEF2Score
			// 
			this.labelEF2Score.AutoSize = true;
			this.labelEF2Score.BackColor = System.Drawing.Color.Transparent;
			this.labelEF2Score.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.labelEF2Score.ForeColor = System.Drawing.Color.Navy;
			this.labelEF2Score.Location = new System.Drawing.Point(408, 241);
			this.labelEF2Score.Name = "labelEF2Score";
			this.labelEF2Score.Size = new System.Drawing.Size(15, 16);
			this.labelEF2Score.TabIndex = 187;
			this.labelEF2Score.Text = "4";
			// 
			// labelEFScore
			// 
			this.labelEFScore.AutoSize = true;
			this.labelEFScore.BackColor = System.Drawing.Color.Transparent;
			this.labelEFScore.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.labelEFScore.ForeColor = System.Drawing.Color.Navy;
			this.labelEFScore.Location = new System.Drawing.Point(409, 227);
			this.labelEFScore.Name = "labelEFScore";
			this.labelEFScore.Size = new System.Drawing.Size(14, 15);
			this.labelEFScore.TabIndex = 186;
			this.labelEFScore.Text = "1";
			// 
			// labelEF2pos
			// 
			this.labelEF2pos.AutoSize = true;
			this.labelEF2pos.BackColor = System.Drawing.Color.Transparent;
			this.labelEF2pos.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.labelEF2pos.ForeColor = System.Drawing.Color.Navy;
			this.labelEF2pos.Location = new System.Drawing.Point(302, 241);
			this.labelEF2pos.Name = "labelEF2pos";
			this.labelEF2pos.Size = new System.Drawing.Size(15, 16);
			this.labelEF2pos.TabIndex = 185;
			this.labelEF2pos.Text = "8";
			// 
			// labelEF2
			// 
			this.labelEF2.AutoSize = true;
			this.labelEF2.BackColor = System.Drawing.Color.Transparent;
			this.labelEF2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.labelEF2.ForeColor = System.Drawing.Color.Navy;
			this.labelEF2.Location = new System.Drawing.Point(315, 240);
			this.labelEF2.Name = "labelEF2";
			this.labelEF2.Size = new System.Drawing.Size(95, 17);
			this.labelEF2.TabIndex = 184;
			this.labelEF2.Text = "Timberwolves";
			// 
			// labelEFpos
			// 
			this.labelEFpos.AutoSize = true;
			this.labelEFpos.BackColor = System.Drawing.Color.Transparent;
			this.labelEFpos.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.labelEFpos.ForeColor = System.Drawing.Color.Navy;
			this.labelEFpos.Location = new System.Drawing.Point(302, 227);
			this.labelEFpos.Name = "labelEFpos";
			this.labelEFpos.Size = new System.Drawing.Size(14, 15);
			this.labelEFpos.TabIndex = 183;
			this.labelEFpos.Text = "1";
			// 
			// labelEF
			// 
			this.labelEF.AutoSize = true;
			this.labelEF.BackColor = System.Drawing.Color.Transparent;
			this.labelEF.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.labelEF.ForeColor = System.Drawing.Color.Navy;
			this.labelEF.Location = new System.Drawing.Point(316, 227);
			this.labelEF.Name = "labelEF";
			this.labelEF.Size = new System.Drawing.Size(95, 17);
			this.labelEF.TabIndex = 182;
			this.labelEF.Text = "Timberwolves";
			// 
			// labelFWestScore
			// 
			this.labelFWestScore.AutoSize = true;
			this.labelFWestScore.BackColor = System.Drawing.Color.Transparent;
			this.labelFWestScore.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.labelFWestScore.ForeColor = System.Drawing.Color.DarkRed;
			this.labelFWestScore.Location = new System.Drawing.Point(557, 147);
			this.labelFWestScore.Name = "labelFWestScore";
			this.labelFWestScore.Size = new System.Drawing.Size(14, 15);
			this.labelFWestScore.TabIndex = 190;
			this.labelFWestScore.Text = "1";
			// 
			// labelFWestpos
			// 
			this.labelFWestpos.AutoSize = true;
			this.labelFWestpos.BackColor = System.Drawing.Color.Transparent;
			this.labelFWestpos.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.labelFWestpos.ForeColor = System.Drawing.Color.DarkRed;
			this.labelFWestpos.Location = new System.Drawing.Point(452, 147);
			this.labelFWestpos.Name = "labelFWestpos";
			this.labelFWestpos.Size = new System.Drawing.Size(14, 15);
			this.labelFWestpos.TabIndex = 189;
			this.labelFWestpos.Text = "1";
			// 
			// labelFWest
			// 
			this.labelFWest.AutoSize = true;
			this.labelFWest.BackColor = System.Drawing.Color.Transparent;
			this.labelFWest.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.labelFWest.ForeColor = System.Drawing.Color.DarkRed;
			this.labelFWest.Location = new System.Drawing.Point(464, 147);
			this.labelFWest.Name = "labelFWest";
			this.labelFWest.Size = new System.Drawing.Size(95, 17);
			this.labelFWest.TabIndex = 188;
			this.labelFWest.Text = "Timberwolves";
			// 
			// labelFEastScore
			// 
			this.labelFEastScore.AutoSize = true;
			this.labelFEastScore.BackColor = System.Drawing.Color.Transparent;
			this.labelFEastScore.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.labelFEastScore.ForeColor = System.Drawing.Color.Navy;
			this.labelFEastScore.Location = new System.Drawing.Point(557, 160);
			this.labelFEastScore.Name = "labelFEastScore";
			this.labelFEastScore.Size = new System.Drawing.Size(14, 15);
			this.labelFEastScore.TabIndex = 193;
			this.labelFEastScore.Text = "1";
			// 
			// labelFEastpos
			// 
			this.labelFEastpos.AutoSize = true;
			this.labelFEastpos.BackColor = System.Drawing.Color.Transparent;
			this.labelFEastpos.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.labelFEastpos.ForeColor = System.Drawing.Color.Navy;
			this.labelFEastpos.Location = new System.Drawing.Point(452, 160);
			this.labelFEastpos.Name = "labelFEastpos";
			this.labelFEastpos.Size = new System.Drawing.Size(14, 15);
			this.labelFEastpos.TabIndex = 192;
			this.labelFEastpos.Text = "1";
			// 
			// labelFEast
			// 
			this.labelFEast.AutoSize = true;
			this.labelFEast.BackColor = System.Drawing.Color.Transparent;
			this.labelFEast.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.labelFEast.ForeColor = System.Drawing.Color.Navy;
			this.labelFEast.Location = new System.Drawing.Point(464, 160);
			this.labelFEast.Name = "labelFEast";
			this.labelFEast.Size = new System.Drawing.Size(95, 17);
			this.labelFEast.TabIndex = 191;
			this.labelFEast.Text = "Timberwolves";
			// 
			// pictureBoxEast
			// 
			this.pictureBoxEast.BackColor = System.Drawing.Color.White;
			this.pictureBoxEast.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pictureBoxEast.Location = new System.Drawing.Point(480, 207);
			this.pictureBoxEast.Name = "pictureBoxEast";
			this.pictureBoxEast.Size = new System.Drawing.Size(70, 70);
			this.pictureBoxEast.TabIndex = 194;
			this.pictureBoxEast.TabStop = false;
			// 
			// pictureBoxWest
			// 
			this.pictureBoxWest.BackColor = System.Drawing.Color.White;
			this.pictureBoxWest.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pictureBoxWest.Location = new System.Drawing.Point(480, 47);
			this.pictureBoxWest.Name = "pictureBoxWest";
			this.pictureBoxWest.Size = new System.Drawing.Size(70, 70);
			this.pictureBoxWest.TabIndex = 195;
			this.pictureBoxWest.TabStop = false;
			// 
			// comboBox1
			// 
			this.comboBox1.BackColor = System.Drawing.Color.White;
			this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox1.FormattingEnabled = true;
			this.comboBox1.Location = new System.Drawing.Point(595, 7);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new System.Drawing.Size(55, 21);
			this.comboBox1.TabIndex = 196;
			this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
			// 
			// label111
			// 
			this.label111.BackColor = System.Drawing.Color.White;
			this.label111.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label111.Location = new System.Drawing.Point(203, 373);
			this.label111.Name = "label111";
			this.label111.Size = new System.Drawing.Size(28, 20);
			this.label111.TabIndex = 197;
			this.label111.Text = "13";
			this.label111.Click += new System.EventHandler(this.PictClick1);
			// 
			// label222
			// 
			this.label222.BackColor = System.Drawing.Color.White;
			this.label222.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label222.Location = new System.Drawing.Point(279, 373);
			this.label222.Name = "label222";
			this.label222.Size = new System.Drawing.Size(28, 20);
			this.label222.TabIndex = 198;
			this.label222.Text = "13";
			this.label222.Click += new System.EventHandler(this.PictClick2);
			// 
			// label333
			// 
			this.label333.BackColor = System.Drawing.Color.White;
			this.label333.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label333.Location = new System.Drawing.Point(355, 373);
			this.label333.Name = "label333";
			this.label333.Size = new System.Drawing.Size(28, 20);
			this.label333.TabIndex = 199;
			this.label333.Text = "13";
			this.label333.Click += new System.EventHandler(this.PictClick3);
			// 
			// label444
			// 
			this.label444.BackColor = System.Drawing.Color.White;
			this.label444.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label444.Location = new System.Drawing.Point(431, 373);
			this.label444.Name = "label444";
			this.label444.Size = new System.Drawing.Size(28, 20);
			this.label444.TabIndex = 200;
			this.label444.Text = "13";
			this.label444.Click += new System.EventHandler(this.PictClick4);
			// 
			// label555
			// 
			this.label555.BackColor = System.Drawing.Color.White;
			this.label555.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label555.Location = new System.Drawing.Point(507, 373);
			this.label555.Name = "label555";
			this.label555.Size = new System.Drawing.Size(28, 20);
			this.label555.TabIndex = 201;
			this.label555.Text = "13";
			this.label555.Click += new System.EventHandler(this.PictClick5);
			// 
			// label666
			// 
			this.label666.BackColor = System.Drawing.Color.White;
			this.label666.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label666.Location = new System.Drawing.Point(583, 373);
			this.label666.Name = "label666";
			this.label666.Size = new System.Drawing.Size(28, 20);
			this.label666.TabIndex = 202;
			this.label666.Text = "13";
			this.label666.Click += new System.EventHandler(this.PictClick6);
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Font = new System.Drawing.Font("Georgia", 14.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(164)))), ((int)(((byte)(128)))), ((int)(((byte)(254)))));
			this.label1.Location = new System.Drawing.Point(455, 127);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(116, 23);
			this.label1.TabIndex = 203;
			this.label1.Text = "WWWWW";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// FormPlayOff
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.LightYellow;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.ClientSize = new System.Drawing.Size(660, 451);
			this.ControlBox = false;
			this.MaximizeBox = false;
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label666);
			this.Controls.Add(this.label555);
			this.Controls.Add(this.label444);
			this.Controls.Add(this.label333);
			this.Controls.Add(this.label222);
			this.Controls.Add(this.label111);
			this.Controls.Add(this.comboBox1);
			this.Controls.Add(this.pictureBoxWest);
			this.Controls.Add(this.pictureBoxEast);
			this.Controls.Add(this.labelFEastScore);
			this.Controls.Add(this.labelFEastpos);
			this.Controls.Add(this.labelFEast);
			this.Controls.Add(this.labelFWestScore);
			this.Controls.Add(this.labelFWestpos);
			this.Controls.Add(this.labelFWest);
			this.Controls.Add(this.labelEF2Score);
			this.Controls.Add(this.labelEFScore);
			this.Controls.Add(this.labelEF2pos);
			this.Controls.Add(this.labelEF2);
			this.Controls.Add(this.labelEFpos);
			this.Controls.Add(this.labelEF);
			this.Controls.Add(this.labelWF2Score);
			this.Controls.Add(this.labelWFScore);
			this.Controls.Add(this.labelWF2pos);
			this.Controls.Add(this.labelWF2);
			this.Controls.Add(this.labelWFpos);
			this.Controls.Add(this.labelWF);
			this.Controls.Add(this.labelW27Score);
			this.Controls.Add(this.labelW36Score);
			this.Controls.Add(this.labelW27pos);
			this.Controls.Add(this.labelW27);
			this.Controls.Add(this.labelW36pos);
			this.Controls.Add(this.labelW36);
			this.Controls.Add(this.labelW45Score);
			this.Controls.Add(this.labelW18Score);
			this.Controls.Add(this.labelW45pos);
			this.Controls.Add(this.labelW45);
			this.Controls.Add(this.labelW18pos);
			this.Controls.Add(this.labelW18);
			this.Controls.Add(this.labelE27Score);
			this.Controls.Add(this.labelE36Score);
			this.Controls.Add(this.labelE27pos);
			this.Controls.Add(this.labelE27);
			this.Controls.Add(this.labelE36pos);
			this.Controls.Add(this.labelE36);
			this.Controls.Add(this.labelE45Score);
			this.Controls.Add(this.labelE18Score);
			this.Controls.Add(this.labelE45pos);
			this.Controls.Add(this.labelE45);
			this.Controls.Add(this.labelE18pos);
			this.Controls.Add(this.labelE18);
			this.Controls.Add(this.button_sim_for);
			this.Controls.Add(this.button_mail);
			this.Controls.Add(this.button_sim_today);
			this.Controls.Add(this.hScrollBar1);
			this.Controls.Add(this.labelE7Score);
			this.Controls.Add(this.labelE2Score);
			this.Controls.Add(this.labelE6Score);
			this.Controls.Add(this.labelE3Score);
			this.Controls.Add(this.labelE5Score);
			this.Controls.Add(this.labelE4Score);
			this.Controls.Add(this.labelE8Score);
			this.Controls.Add(this.labelE1Score);
			this.Controls.Add(this.label17);
			this.Controls.Add(this.labelE2);
			this.Controls.Add(this.label19);
			this.Controls.Add(this.labelE7);
			this.Controls.Add(this.label21);
			this.Controls.Add(this.labelE6);
			this.Controls.Add(this.label23);
			this.Controls.Add(this.labelE3);
			this.Controls.Add(this.label25);
			this.Controls.Add(this.labelE4);
			this.Controls.Add(this.label27);
			this.Controls.Add(this.labelE5);
			this.Controls.Add(this.label29);
			this.Controls.Add(this.labelE8);
			this.Controls.Add(this.label31);
			this.Controls.Add(this.labelE1);
			this.Controls.Add(this.labelW7Score);
			this.Controls.Add(this.labelW2Score);
			this.Controls.Add(this.labelW6Score);
			this.Controls.Add(this.labelW3Score);
			this.Controls.Add(this.labelW5Score);
			this.Controls.Add(this.labelW4Score);
			this.Controls.Add(this.labelW8Score);
			this.Controls.Add(this.labelW1Score);
			this.Controls.Add(this.label_today);
			this.Controls.Add(this.buttonExit);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.pictureBox2);
			this.Controls.Add(this.pictureBox3);
			this.Controls.Add(this.pictureBox4);
			this.Controls.Add(this.pictureBox5);
			this.Controls.Add(this.pictureBox6);
			this.Controls.Add(this.pictureBoxChamp);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.labelW2);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.labelW7);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.labelW6);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.labelW3);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.labelW4);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.labelW5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.labelW8);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.labelW1);
			this.Controls.Add(this.label_data);
			this.Controls.Add(this.listBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "FormPlayOff";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "FormPlayOff";
			this.Load += new System.EventHandler(this.FormPlayOff_Load);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxChamp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxEast)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxWest)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

        }

		/// <summary>
		/// The combo selection at the end raises comboBox1_SelectedIndexChanged, which does the
		/// first fill of the bracket, the list and the strip.
		/// </summary>
		private void FormPlayOff_Load(object sender, System.EventArgs e)
		{
			Icon=MyGame.icon;
			label1.Text=MyGame.league_name;
            selected=0;
			ne_motat=true;

			// When the user is head coach and does not skip games, multi-day simulation is never
			// offered.
			if (MyGame.user.headCoach && MyGame.skipGames==false)
            {
               button_sim_for.Enabled=false;
            }

			pictureBoxWest.Image=MyGame.NBATeams[43].logo;
			pictureBoxEast.Image=MyGame.NBATeams[42].logo;
			
			tmr=new Timer();
			tmr.Tick+= new EventHandler(Tickaet);
			tmr.Interval=10;
   
			// One entry per season from MyGame.first to MyGame.year, each labelled year+1.
			for (int i=MyGame.first; i<=MyGame.year; i++)
			{comboBox1.Items.Add((i+1).ToString());}
			// Below cur_day 182 the current season's playoffs have not started, so its entry is
			// dropped and the previous season is selected; otherwise the last entry is selected.
			// For example, with first 5 and year 7 the items are "6", "7" and "8"; at cur_day 100
			// "8" is removed and index 1 ("7") is chosen.
			if (MyGame.cur_day<182)
			{
				comboBox1.Items.Remove(((MyGame.year+1)).ToString());
				comboBox1.SelectedIndex=MyGame.year-MyGame.first-1;
			}
			else
			{comboBox1.SelectedIndex=MyGame.year-MyGame.first;}
			// The caption replaces the designer text with the message count, for example "messages
			// (3)".
			int x=MyGame.MessageTotal();
			string str1;
            if (!eng) 
				str1="почта (";
            else
				str1="messages (";
            button_mail.Text=str1+x.ToString()+")";
		}

		/// <summary>
		/// Before closing, this checks whether a champion exists (NBAChamp not 50) and
		/// MyGame.get_loan is nonzero. If so, it compares MyGame.get_loan_year with the ten strings
		/// i + ".06." + (year+1) for i from 10 to 19. On a match it calls MyGame.Pogasit_kredit,
		/// and when that returns true it disables both simulate buttons. The form closes in every
		/// case.
		/// </summary>
		private void buttonExit_Click(object sender, System.EventArgs e)
		{
            if (aw.NBAChamp!=50 && MyGame.get_loan!=0)
			{
				for (int i=10; i<20; i++)
				{int x=MyGame.year+1;
					string item=i.ToString()+".06."+x;
					if (MyGame.get_loan_year==item)
					{
						if (MyGame.Pogasit_kredit())
						{
							button_sim_today.Enabled = false;
							button_sim_for.Enabled = false;
						}
					}
				}
			}
			Close();
		}

		/// <summary>
		/// Opens the mail dialog modally on the same MyGame, then recomputes MyGame.MessageTotal()
		/// once it closes so the caption matches.
		/// </summary>
		private void button_mail_Click(object sender, System.EventArgs e)
		{
			using (FormMail f=new FormMail(eng))
			{
				f.MyGame=MyGame;
				f.ShowDialog();
				int x=MyGame.MessageTotal();
				string str1;
	            if (!eng) 
					str1="почта (";
	            else
					str1="messages (";
	            button_mail.Text=str1+x.ToString()+")";
			}
		}

		/// <summary>
		/// Returns the team's series wins for the season shown in comboBox1: round 1 uses
		/// playoffScore1, 2 uses playoffScore2, 3 uses playoffScoreCF and 4 uses playoffScoreF.
		/// team_stats is scanned from index 0 up to 75, and the first null slot ends the search
		/// with an empty string. A missing season, or a round outside 1 to 4, also returns an empty
		/// string.
		/// </summary>
		private string Return_wins(CTeam t, int round)
		{
			for (int i=0; i<75; i++)
			{
				if (t.team_stats[i]!=null)
				{
					int year=0;
					int.TryParse(comboBox1.Text, out year);
					// Combo labels are year+1, so a stats entry with year 6 matches the label "7";
					// a label that will not parse leaves year at 0, and nothing matches.
					if (t.team_stats[i].year+1==year)
					{
						if (round==1)
						{return t.team_stats[i].playoffScore1.ToString();}
						else if (round==2)
						{return t.team_stats[i].playoffScore2.ToString();}
                        else if (round == 3)
                        { return t.team_stats[i].playoffScoreCF.ToString(); }
                        else if (round == 4)
                        { return t.team_stats[i].playoffScoreF.ToString(); }
					}
				}
				else
                { return ""; }
			}
			return "";
		}

		/// <summary>
		/// Uses the same scan as Return_wins but returns confer_stand, the standing shown beside
		/// teams from round 2 on; first-round standings come from fixed designer labels instead.
		/// </summary>
		private string Return_place(CTeam t)
		{
			for (int i=0; i<75; i++)
			{
				if (t.team_stats[i]!=null)
				{
					int year=0;
					int.TryParse(comboBox1.Text, out year);
					if (t.team_stats[i].year+1==year)
					{
						return t.team_stats[i].confer_stand.ToString();
					}
				}
				else {return "";}
			}
			return "";
		}

		/// <summary>
		/// Lists the games of one playoff day and updates both date labels. Each non-null slot
		/// among the first 8 of today_games gives one row "home hp - ap away". Scores stay blank
		/// until home_points is positive, so an unplayed game reads "Name  - Name". Days above 45
		/// leave the list empty.
		/// </summary>
		private void Zapolnitel(int day)
		{
            listBox1.Items.Clear();
            // Once the playoffs have started (cur_day above 183), today's date comes from
            // ReturnDateStr; before that it comes from ReturnDate.
            if (MyGame.cur_day > 183)
            { label_today.Text = MyGame.ReturnDateStr(); }
            else
            { label_today.Text = MyGame.ReturnDate(); }

			// Playoff day d is absolute day d + 184; for example, d = 6 gives day 190.
			label_data.Text=MyGame.ReturnDateStr(day+184);
			
			if (day>45)
            { }
            else
            {
                for (int i = 0; i < 8; i++)
                {
                    string home = "";
                    string away = "";
                    if (aw.playoff_days[day].today_games[i] != null)
                    {
                        if (aw.playoff_days[day].today_games[i].home_points > 0)
                        {
                            home = aw.playoff_days[day].today_games[i].home_points.ToString();
                            away = aw.playoff_days[day].today_games[i].away_points.ToString();
                        }
                        // Rows are added only for non-null slots, so a row index equals its slot
                        // index only while the filled slots come first, which ShowMatch relies on.
                        listBox1.Items.Add(MyGame.NBATeams[aw.playoff_days[day].today_games[i].home_team].name + " " + home + " - " + away + " " + MyGame.NBATeams[aw.playoff_days[day].today_games[i].away_team].name);
                    }
                }
            }
		}

		/// <summary>
		/// Redraws the whole bracket for aw: the title, the champion logo and every round's team
		/// names with their series wins. From round 2 on, each team also shows its conference
		/// standing. Every empty slot clears its labels, so names from a previously chosen season
		/// do not remain.
		/// </summary>
		private void Zapolnitel()
		{
			// Gives the same number as the combo label: index + 1 + first.
			int bar=comboBox1.SelectedIndex+1+MyGame.first;
			this.Text="PlayOff "+bar;
			// 50 means there is no champion yet; the placeholder image MyGame.champ is shown then.
			if (aw.NBAChamp!=50)
			{pictureBoxChamp.Image=MyGame.NBATeams[aw.NBAChamp].logo;}
			else
			{pictureBoxChamp.Image=MyGame.champ;}
            // First-round arrays go in order: slot 0 to labelW1 and slot 7 to labelW8, with the
            // numbers beside them fixed in the designer.
            if (aw.PlayOffRound1West[0] != null) 
			{
				labelW1.Text=aw.PlayOffRound1West[0].name;
				labelW1Score.Text=Return_wins(aw.PlayOffRound1West[0],1);
			}
			else
            {
                labelW1.Text = "";
                labelW1Score.Text = "";
            }
            if (aw.PlayOffRound1West[1] != null) 
			{
				labelW2.Text=aw.PlayOffRound1West[1].name;
				labelW2Score.Text=Return_wins(aw.PlayOffRound1West[1],1);
			}
			else
            {
                labelW2.Text = "";
                labelW2Score.Text = "";
            }
            if (aw.PlayOffRound1West[2] != null) 
			{
				labelW3.Text=aw.PlayOffRound1West[2].name;
				labelW3Score.Text=Return_wins(aw.PlayOffRound1West[2],1);
			}
			else
            {
                labelW3.Text = "";
                labelW3Score.Text = "";
            }
            if (aw.PlayOffRound1West[3] != null) 
			{
				labelW4.Text=aw.PlayOffRound1West[3].name;
				labelW4Score.Text=Return_wins(aw.PlayOffRound1West[3],1);
			}
			else
            {
                labelW4.Text = "";
                labelW4Score.Text = "";
            }
            if (aw.PlayOffRound1West[4] != null) 
			{
				labelW5.Text=aw.PlayOffRound1West[4].name;
				labelW5Score.Text=Return_wins(aw.PlayOffRound1West[4],1);
			}
			else
            {
                labelW5.Text = "";
                labelW5Score.Text = "";
            }
            if (aw.PlayOffRound1West[5] != null) 
			{
				labelW6.Text=aw.PlayOffRound1West[5].name;
				labelW6Score.Text=Return_wins(aw.PlayOffRound1West[5],1);
			}
			else
            {
                labelW6.Text = "";
                labelW6Score.Text = "";
            }
            if (aw.PlayOffRound1West[6] != null) 
			{
				labelW7.Text=aw.PlayOffRound1West[6].name;
				labelW7Score.Text=Return_wins(aw.PlayOffRound1West[6],1);
			}
			else
            {
                labelW7.Text = "";
                labelW7Score.Text = "";
            }
            if (aw.PlayOffRound1West[7] != null) 
			{
				labelW8.Text=aw.PlayOffRound1West[7].name;
				labelW8Score.Text=Return_wins(aw.PlayOffRound1West[7],1);
			}
			else
            {
                labelW8.Text = "";
                labelW8Score.Text = "";
            }
            if (aw.PlayOffRound1East[0] != null) 
			{
				labelE1.Text=aw.PlayOffRound1East[0].name;
				labelE1Score.Text=Return_wins(aw.PlayOffRound1East[0],1);
			}
			else
            {
                labelE1.Text = "";
                labelE1Score.Text = "";
            }
            if (aw.PlayOffRound1East[1] != null) 
			{
				labelE2.Text=aw.PlayOffRound1East[1].name;
				labelE2Score.Text=Return_wins(aw.PlayOffRound1East[1],1);
			}
			else
            {
                labelE2.Text = "";
                labelE2Score.Text = "";
            }
            if (aw.PlayOffRound1East[2] != null) 
			{
				labelE3.Text=aw.PlayOffRound1East[2].name;
				labelE3Score.Text=Return_wins(aw.PlayOffRound1East[2],1);
			}
			else
            {
                labelE3.Text = "";
                labelE3Score.Text = "";
            }
            if (aw.PlayOffRound1East[3] != null) 
			{
				labelE4.Text=aw.PlayOffRound1East[3].name;
				labelE4Score.Text=Return_wins(aw.PlayOffRound1East[3],1);
			}
			else
            {
                labelE4.Text = "";
                labelE4Score.Text = "";
            }
            if (aw.PlayOffRound1East[4] != null) 
			{
				labelE5.Text=aw.PlayOffRound1East[4].name;
				labelE5Score.Text=Return_wins(aw.PlayOffRound1East[4],1);
			}
			else
            {
                labelE5.Text = "";
                labelE5Score.Text = "";
            }
            if (aw.PlayOffRound1East[5] != null) 
			{
				labelE6.Text=aw.PlayOffRound1East[5].name;
				labelE6Score.Text=Return_wins(aw.PlayOffRound1East[5],1);
			}
			else
            {
                labelE6.Text = "";
                labelE6Score.Text = "";
            }
            if (aw.PlayOffRound1East[6] != null) 
			{
				labelE7.Text=aw.PlayOffRound1East[6].name;
				labelE7Score.Text=Return_wins(aw.PlayOffRound1East[6],1);
			}
			else
            {
                labelE7.Text = "";
                labelE7Score.Text = "";
            }
            if (aw.PlayOffRound1East[7] != null) 
			{
				labelE8.Text=aw.PlayOffRound1East[7].name;
				labelE8Score.Text=Return_wins(aw.PlayOffRound1East[7],1);
			}
			else
            {
                labelE8.Text = "";
                labelE8Score.Text = "";
            }

            // Second-round slots 0 to 3 fill labelW18, labelW27, labelW36 and labelW45 in that
            // order, with round-2 wins.
            if (aw.PlayOffRound2West[0] != null) 
			{
				labelW18.Text=aw.PlayOffRound2West[0].name;
				labelW18Score.Text=Return_wins(aw.PlayOffRound2West[0],2);
				labelW18pos.Text=Return_place(aw.PlayOffRound2West[0]);
			}
			else
            {
                labelW18.Text = "";
                labelW18Score.Text = "";
                labelW18pos.Text = "";
            }
			if (aw.PlayOffRound2West[1]!=null) 
			{
				labelW27.Text=aw.PlayOffRound2West[1].name;
				labelW27Score.Text=Return_wins(aw.PlayOffRound2West[1],2);
				labelW27pos.Text=Return_place(aw.PlayOffRound2West[1]);
			}
			else
            {
                labelW27.Text = "";
                labelW27Score.Text = "";
                labelW27pos.Text = "";
            }
            if (aw.PlayOffRound2West[2] != null) 
			{
				labelW36.Text=aw.PlayOffRound2West[2].name;
				labelW36Score.Text=Return_wins(aw.PlayOffRound2West[2],2);
				labelW36pos.Text=Return_place(aw.PlayOffRound2West[2]);
			}
			else
            {
                labelW36.Text = "";
                labelW36Score.Text = "";
                labelW36pos.Text = "";
            }
            if (aw.PlayOffRound2West[3] != null) 
			{
				labelW45.Text=aw.PlayOffRound2West[3].name;
				labelW45Score.Text=Return_wins(aw.PlayOffRound2West[3],2);
				labelW45pos.Text=Return_place(aw.PlayOffRound2West[3]);
			}
			else
            {
                labelW45.Text = "";
                labelW45Score.Text = "";
                labelW45pos.Text = "";
            }
            if (aw.PlayOffRound2East[0] != null) 
			{
				labelE18.Text=aw.PlayOffRound2East[0].name;
				labelE18Score.Text=Return_wins(aw.PlayOffRound2East[0],2);
				labelE18pos.Text=Return_place(aw.PlayOffRound2East[0]);
			}
			else
            {
                labelE18.Text = "";
                labelE18Score.Text = "";
                labelE18pos.Text = "";
            }
            if (aw.PlayOffRound2East[1] != null) 
			{
				labelE27.Text=aw.PlayOffRound2East[1].name;
				labelE27Score.Text=Return_wins(aw.PlayOffRound2East[1],2);
				labelE27pos.Text=Return_place(aw.PlayOffRound2East[1]);
			}
			else
            {
                labelE27.Text = "";
                labelE27Score.Text = "";
                labelE27pos.Text = "";
            }
            if (aw.PlayOffRound2East[2] != null) 
			{
				labelE36.Text=aw.PlayOffRound2East[2].name;
				labelE36Score.Text=Return_wins(aw.PlayOffRound2East[2],2);
				labelE36pos.Text=Return_place(aw.PlayOffRound2East[2]);
			}
			else
            {
                labelE36.Text = "";
                labelE36Score.Text = "";
                labelE36pos.Text = "";
            }
            if (aw.PlayOffRound2East[3] != null) 
			{
				labelE45.Text=aw.PlayOffRound2East[3].name;
				labelE45Score.Text=Return_wins(aw.PlayOffRound2East[3],2);
				labelE45pos.Text=Return_place(aw.PlayOffRound2East[3]);
			}
			else
            {
                labelE45.Text = "";
                labelE45Score.Text = "";
                labelE45pos.Text = "";
            }
            // The conference finals read round 3, which is playoffScoreCF.
            if (aw.PlayOffRoundFWest[0] != null) 
			{
				labelWF.Text=aw.PlayOffRoundFWest[0].name;
				labelWFScore.Text=Return_wins(aw.PlayOffRoundFWest[0],3);
				labelWFpos.Text=Return_place(aw.PlayOffRoundFWest[0]);
			}
			else
            {
                labelWF.Text = "";
                labelWFScore.Text = "";
                labelWFpos.Text = "";
            }
            if (aw.PlayOffRoundFWest[1] != null) 
			{
				labelWF2.Text=aw.PlayOffRoundFWest[1].name;
				labelWF2Score.Text=Return_wins(aw.PlayOffRoundFWest[1],3);
				labelWF2pos.Text=Return_place(aw.PlayOffRoundFWest[1]);
			}
			else
            {
                labelWF2.Text = "";
                labelWF2Score.Text = "";
                labelWF2pos.Text = "";
            }
            if (aw.PlayOffRoundFEast[0] != null) 
			{
				labelEF.Text=aw.PlayOffRoundFEast[0].name;
				labelEFScore.Text=Return_wins(aw.PlayOffRoundFEast[0],3);
				labelEFpos.Text=Return_place(aw.PlayOffRoundFEast[0]);
			}
			else
            {
                labelEF.Text = "";
                labelEFScore.Text = "";
                labelEFpos.Text = "";
            }
            if (aw.PlayOffRoundFEast[1] != null) 
			{
				labelEF2.Text=aw.PlayOffRoundFEast[1].name;
				labelEF2Score.Text=Return_wins(aw.PlayOffRoundFEast[1],3);
				labelEF2pos.Text=Return_place(aw.PlayOffRoundFEast[1]);
			}
			else
            {
                labelEF2.Text = "";
                labelEF2Score.Text = "";
                labelEF2pos.Text = "";
            }
            // Final slot 0 goes to the West-coloured labels and slot 1 to the East ones; both read
            // round 4.
            if (aw.PlayOffRoundFinal[0] != null) 
			{
				labelFWest.Text=aw.PlayOffRoundFinal[0].name;
				labelFWestScore.Text=Return_wins(aw.PlayOffRoundFinal[0],4);
				labelFWestpos.Text=Return_place(aw.PlayOffRoundFinal[0]);
			}
			else
            {
                labelFWest.Text = "";
                labelFWestScore.Text = "";
                labelFWestpos.Text = "";
            }
            if (aw.PlayOffRoundFinal[1] != null) 
			{
				labelFEast.Text=aw.PlayOffRoundFinal[1].name;
				labelFEastScore.Text=Return_wins(aw.PlayOffRoundFinal[1],4);
				labelFEastpos.Text=Return_place(aw.PlayOffRoundFinal[1]);
			}
			else
            {
                labelFEast.Text = "";
                labelFEastScore.Text = "";
                labelFEastpos.Text = "";
            }
		}

		/// <summary>
		/// Switching season reloads aw and everything that depends on it. Simulation is offered
		/// only for the current season's entry (index year - first), and only while cur_day is 184
		/// to 229, that is, playoff days 0 to 45. In that case the list opens on today (cur_day 190
		/// gives sel_day 6), and only the single-day button is enabled. Any other season or date
		/// shows day 0 with both buttons off.
		/// </summary>
		private void comboBox1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			aw=MyGame.awards[comboBox1.SelectedIndex];
			Zapolnitel();
			if (comboBox1.SelectedIndex!=MyGame.year-MyGame.first)
			{
				sel_day=0;button_sim_for.Enabled=false;button_sim_today.Enabled=false;
			}
            else if (MyGame.cur_day > 183 && MyGame.cur_day - 184 < 46)
            {
                sel_day = MyGame.cur_day - 184;
                button_sim_for.Enabled = false;
                button_sim_today.Enabled = true;
            }
			else
			{
				sel_day=0;button_sim_for.Enabled=false;button_sim_today.Enabled=false;
			}
			// Resets the frame to box 1 before Opredelit_day, so the strip starts at sel_day
			// (Value = sel_day - 0).
			selected=0;
			Zapolnitel(sel_day);
			PaintOn(pictureBox1);
			Opredelit_day();
		}

		/// <summary>
		/// Runs on each timer tick. Starting at today's playoff day, it walks the days up to
		/// total_sel - 1 and stops at the first day holding a match with away_points 0, leaving
		/// that match in cur_game for Tickaet. Days with nothing left are passed over, and
		/// MyGame.cur_day follows the walk. When the range is used up, the timer stops, cur_day
		/// moves one past the last day walked and the controls come back.
		/// </summary>
		private void Simulate_day()
		{

			// A single-day run always shows today.
			if (!sim_for) {sel_day=(MyGame.cur_day-184);}
			cur_game=null;
			// Season changes, mail and exit stay blocked while matches are being played.
			button_mail.Enabled=false;
			button_sim_for.Enabled=false;
			button_sim_today.Enabled=false;
			buttonExit.Enabled=false;
			comboBox1.Enabled=false;

            for (int j = MyGame.cur_day - 184; j < total_sel; j++)
            {
                for (int i = 0; i < 8; i++)
                {
                    // The break leaves only the inner loop; the cur_game check below is what ends
                    // the day loop.
                    if (aw.playoff_days[j].today_games[i] != null && aw.playoff_days[j].today_games[i].away_points == 0)
                    { cur_game = aw.playoff_days[j].today_games[i]; break; }
                }
                day_sim = j;
                MyGame.cur_day = day_sim + 184;
                if (cur_game == null)
                {
                    // The test cur_day > last_day makes upkeep run once per day, although
                    // Simulate_day is entered again on every tick.
                    if (MyGame.cur_day > last_day && sim_for)
                    {
                        After_matchDay();
                        Opredelit_day();
                        last_day = MyGame.cur_day;
                        Zapolnitel();
                        // Round boundaries: playoff day 11 starts round 2, day 23 round 3 and day
                        // 35 round 4; aw.round drives the captions in Tickaet.
                        if (MyGame.cur_day - 184 == 11) { aw.round = 2; }
                        if (MyGame.cur_day - 184 == 23) { aw.round = 3; }
                        if (MyGame.cur_day - 184 == 35) { aw.round = 4; }
                    }
                }
                else { break; }
            }

			Opredelit_day();

			selected=0;
			PaintOn(pictureBox1);
			// No unplayed match is left between today and total_sel, so the run finishes here.
			if (cur_game==null)
			{
				if (MyGame.cur_day-184==11) {aw.round=2;}
				if (MyGame.cur_day-184==23) {aw.round=3;}
				if (MyGame.cur_day-184==35) {aw.round=4;}

				tmr.Stop();
				// Moves past the last simulated day. For a single day, cur_day 190 with total_sel
				// 7 ends the loop on day 6, and cur_day becomes 191. For a multi-day run from day
				// 6 to chosen day 10, days 6 to 9 are played and cur_day becomes 194, which is
				// playoff day 10.
				MyGame.cur_day=MyGame.cur_day+1;
				if (sim_for)
				{
					// After a multi-day run the list shows the target day and the frame sits on
					// box 2, because Opredelit_day has just put day_sim (target - 1) in box 1.
					Zapolnitel(total_sel);sel_day=total_sel;PaintOn(pictureBox2);selected=1;

				}
				else
				{Zapolnitel(sel_day);}
				sim_for=false;

				Opredelit_day();

				
				Zapolnitel();
				button_mail.Enabled=true;
				buttonExit.Enabled=true;
				comboBox1.Enabled=true;

				// Upkeep for the final day runs first, and then the buttons are recomputed from
				// the new cur_day.
				After_matchDay();
                
                // Same rule as the strip clicks: a later day from 0 to 45 in the current season
                // can be the target, unless the user is head coach without skipGames.
                if (MyGame.cur_day > 183 && sel_day > (MyGame.cur_day - 184) && sel_day < 46 && comboBox1.SelectedIndex == MyGame.year - MyGame.first)
                {
                    if (!MyGame.user.headCoach || MyGame.skipGames)
                    {
                        button_sim_for.Enabled = true;
                    }
                    else { button_sim_for.Enabled = false; }
                }
                else { button_sim_for.Enabled = false; }

                // Single-day simulation stays available until playoff day 45 has passed, that is,
                // until cur_day 230.
                if (MyGame.cur_day - 184 < 46)
                {
                    button_sim_today.Enabled = true;
                }
                else { button_sim_today.Enabled = false; }
			}
		}

		/// <summary>
		/// The frame keeps its box while the strip moves, so the day shown becomes Value +
		/// selected; setting Value in Opredelit_day raises this too.
		/// </summary>
		private void OnScrolling(object sender, System.EventArgs e)
		{
			sel_day=hScrollBar1.Value+selected;
			Zapolnitel(sel_day);
			Opredelit_day();
		}

		/// <summary>
		/// Plays one match per tick. MyGame.Sostav_gotov(tmr) is checked first; when it returns
		/// false, the exit button is re-enabled and nothing is simulated. Otherwise Simulate_day
		/// picks the next unplayed match, or has already closed the run if there is none. For a
		/// match, a caption giving round and game number is built and passed to
		/// MyGame.Sygrat_match, and then the list is redrawn for day_sim.
		/// </summary>
		private void Tickaet(object sender, System.EventArgs e)
		{
			if (!MyGame.Sostav_gotov(tmr))
			{
				buttonExit.Enabled = true;
				return;
			}
			
			Simulate_day();
			MyGame.playOff_game=true;
			string str1;
			string per="";
			// English ordinal suffixes exist for rounds 1 and 2 only; rounds 3 and 4 get their own
			// titles below.
			if (aw.round==1) {per="st playoffs round";}
			else if (aw.round==2) {per="nd playoffs round";}
			if (cur_game==null)
			{return;}
			else
			{
				string playoff;
				if (aw.round<3) 
				{
					if (!eng) str1="-й раунд плэй-офф"; else str1=per;
					playoff=(aw.round).ToString()+str1;
				}
                else if (aw.round == 3)
                {
                    // In a conference final the away team's division picks the title: Atlantic,
                    // Central and Southeast give the eastern one, and any other division the
                    // western one.
                    if (MyGame.NBATeams[(int)cur_game.away_team].division == "Atlantic" || 
						MyGame.NBATeams[(int)cur_game.away_team].division == "Central" || 
						MyGame.NBATeams[(int)cur_game.away_team].division == "Southeast")
                    {
                        string str2;
                        if (!eng)
                        { str2 = "Финал восточной конференции"; }
                        else
                        { str2 = "Eastern Conference Final"; }
                        playoff=str2 ;
                    }
                    else
                    {
                        string str2;
                        if (!eng)
                        { str2 = "Финал западной конференции"; }
                        else
                        { str2 = "Western Conference Final"; }
                        playoff= str2 ;
                    }
                }
                else if (aw.round == 4)
                {
                    if (!eng)
                    {playoff="Финал " + MyGame.league_name;}
                    else
                    {playoff = MyGame.league_name + " Final"; }
                }
                else {playoff="";}

                // Here day is the game number within the series, not a calendar day: the sum of
                // both teams' wins this round, read from team_stats at index year - establish. For
                // example, a 2-1 series gives 3, which is captioned as the 4th game.
                int day;
                if (aw.round == 1)
                { day = MyGame.NBATeams[(int)cur_game.home_team].team_stats[MyGame.year - MyGame.NBATeams[(int)cur_game.home_team].establish].playoffScore1 + MyGame.NBATeams[(int)cur_game.away_team].team_stats[MyGame.year - MyGame.NBATeams[(int)cur_game.away_team].establish].playoffScore1; }
                else if (aw.round == 2)
                { day = MyGame.NBATeams[(int)cur_game.home_team].team_stats[MyGame.year - MyGame.NBATeams[(int)cur_game.home_team].establish].playoffScore2 + MyGame.NBATeams[(int)cur_game.away_team].team_stats[MyGame.year - MyGame.NBATeams[(int)cur_game.away_team].establish].playoffScore2; }
                else if (aw.round == 3)
                { day = MyGame.NBATeams[(int)cur_game.home_team].team_stats[MyGame.year - MyGame.NBATeams[(int)cur_game.home_team].establish].playoffScoreCF + MyGame.NBATeams[(int)cur_game.away_team].team_stats[MyGame.year - MyGame.NBATeams[(int)cur_game.away_team].establish].playoffScoreCF; }
                else if (aw.round == 4)
                { day = MyGame.NBATeams[(int)cur_game.home_team].team_stats[MyGame.year - MyGame.NBATeams[(int)cur_game.home_team].establish].playoffScoreF + MyGame.NBATeams[(int)cur_game.away_team].team_stats[MyGame.year - MyGame.NBATeams[(int)cur_game.away_team].establish].playoffScoreF; }
                else { day = 0; }

                // Values 0, 1 and 2 give 1st, 2nd and 3rd; anything higher uses "th", as in 4th to
                // 7th.
                if (day == 0) { per = "st game"; }
                else if (day == 1) { per = "nd game"; }
                else if (day == 2) { per = "rd game"; }
                else { per = "th game"; }

                if (!eng) { str1 = "-й матч"; } else { str1 = per; }
                per = playoff + ", " + (day + 1) + str1;

				MyGame.Sygrat_match(cur_game, per, tmr);

				// Redraws the day just played so the new score appears.
				Zapolnitel(day_sim);
			}
		}

		/// <summary>
		/// Plays out today's playoff day only: last_day and sel_day get today's index and total_sel
		/// that index + 1, so Simulate_day's loop covers exactly one day. For example, cur_day 190
		/// gives day 6 and total_sel 7. The frame and strip are reset to start at today before the
		/// timer starts.
		/// </summary>
		private void button_sim_today_Click(object sender, System.EventArgs e)
		{
			last_day=(MyGame.cur_day-184);
			sel_day=last_day;
			total_sel=MyGame.cur_day-183;
			Zapolnitel(sel_day);
			selected=0;
			Opredelit_day();
			PaintOn(pictureBox1);
			tmr.Start();
		}

		/// <summary>
		/// A double-click on a row opens the box score, but only for a played match, meaning
		/// away_points is positive.
		/// </summary>
		private void ShowMatch(object sender, System.EventArgs e)
		{
            if (listBox1.SelectedIndex>=0)
            {
                if (aw.playoff_days[sel_day].today_games[listBox1.SelectedIndex] != null)
                {
                    if (aw.playoff_days[sel_day].today_games[listBox1.SelectedIndex].away_points > 0)
                    {
                        using (FormGameStats f = new FormGameStats(eng))
                        {
                            f.match = aw.playoff_days[sel_day].today_games[listBox1.SelectedIndex];
                            f.ShowDialog();
                        }
                    }
                }
            }
		}

		/// <summary>
		/// Sets the scroll bar and repaints the six-day strip starting at its value v. Box k (0 to
		/// 5) stands for day v + k, and its label number is v + k + 3, reduced by 31 once it passes
		/// 31; so v = 28 gives 31 in box 1 and v = 29 gives 1. A box shows the opponent's logo when
		/// UserGame is not 50, with a light-green label for a home game and yellow for away.
		/// Otherwise the label is white and the box shows MyGame.logo_empty.
		/// </summary>
		private void Opredelit_day()
		{
			// During a multi-day run the strip follows the day being simulated rather than the
			// user's choice.
			if (!sim_for) {hScrollBar1.Value=sel_day-selected;}
			else {hScrollBar1.Value=day_sim;}

			if (hScrollBar1.Value+3>31) {label111.Text=(hScrollBar1.Value-28).ToString();label111.Refresh();}
			else {label111.Text=(hScrollBar1.Value+3).ToString();label111.Refresh();}
            // Box 1 needs no bound check, because v never exceeds 45.
            if (aw.playoff_days[hScrollBar1.Value].UserGame(MyGame.user.myTeam) != 50) { pictureBox1.Image = MyGame.NBATeams[aw.playoff_days[hScrollBar1.Value].UserGame(MyGame.user.myTeam)].logo; if (aw.playoff_days[hScrollBar1.Value].HomeGame(MyGame.user.myTeam)) { label111.BackColor = Color.LightGreen; } else { label111.BackColor = Color.Yellow; } }
			else {label111.BackColor=Color.White;pictureBox1.Image=MyGame.logo_empty;}

			if (hScrollBar1.Value+4>31) {label222.Text=(hScrollBar1.Value-27).ToString();label222.Refresh();}
			else {label222.Text=(hScrollBar1.Value+4).ToString();label222.Refresh();}
            // The test v < 45 keeps v + 1 at day 45 or below; boxes 3 to 6 use 44, 43, 42 and 41
            // the same way.
            if (hScrollBar1.Value < 45 && aw.playoff_days[hScrollBar1.Value + 1].UserGame(MyGame.user.myTeam) != 50) { pictureBox2.Image = MyGame.NBATeams[aw.playoff_days[hScrollBar1.Value + 1].UserGame(MyGame.user.myTeam)].logo; if (aw.playoff_days[hScrollBar1.Value + 1].HomeGame(MyGame.user.myTeam)) { label222.BackColor = Color.LightGreen; } else { label222.BackColor = Color.Yellow; } }
			else {label222.BackColor=Color.White;pictureBox2.Image=MyGame.logo_empty;}

			if (hScrollBar1.Value+5>31) {label333.Text=(hScrollBar1.Value-26).ToString();label333.Refresh();}
			else {label333.Text=(hScrollBar1.Value+5).ToString();label333.Refresh();}
            if (hScrollBar1.Value < 44 && aw.playoff_days[hScrollBar1.Value + 2].UserGame(MyGame.user.myTeam) != 50) { pictureBox3.Image = MyGame.NBATeams[aw.playoff_days[hScrollBar1.Value + 2].UserGame(MyGame.user.myTeam)].logo; if (aw.playoff_days[hScrollBar1.Value + 2].HomeGame(MyGame.user.myTeam)) { label333.BackColor = Color.LightGreen; } else { label333.BackColor = Color.Yellow; } }
			else {label333.BackColor=Color.White;pictureBox3.Image=MyGame.logo_empty;}
			
			if (hScrollBar1.Value+6>31) {label444.Text=(hScrollBar1.Value-25).ToString();label444.Refresh();}
			else {label444.Text=(hScrollBar1.Value+6).ToString();label444.Refresh();}
            if (hScrollBar1.Value < 43 && aw.playoff_days[hScrollBar1.Value + 3].UserGame(MyGame.user.myTeam) != 50) { pictureBox4.Image = MyGame.NBATeams[aw.playoff_days[hScrollBar1.Value + 3].UserGame(MyGame.user.myTeam)].logo; if (aw.playoff_days[hScrollBar1.Value + 3].HomeGame(MyGame.user.myTeam)) { label444.BackColor = Color.LightGreen; } else { label444.BackColor = Color.Yellow; } }
			else {label444.BackColor=Color.White;pictureBox4.Image=MyGame.logo_empty;}

			if (hScrollBar1.Value+7>31) {label555.Text=(hScrollBar1.Value-24).ToString();label555.Refresh();}
			else {label555.Text=(hScrollBar1.Value+7).ToString();label555.Refresh();}
            if (hScrollBar1.Value < 42 && aw.playoff_days[hScrollBar1.Value + 4].UserGame(MyGame.user.myTeam) != 50) { pictureBox5.Image = MyGame.NBATeams[aw.playoff_days[hScrollBar1.Value + 4].UserGame(MyGame.user.myTeam)].logo; if (aw.playoff_days[hScrollBar1.Value + 4].HomeGame(MyGame.user.myTeam)) { label555.BackColor = Color.LightGreen; } else { label555.BackColor = Color.Yellow; } }
			else {label555.BackColor=Color.White;pictureBox5.Image=MyGame.logo_empty;}

			if (hScrollBar1.Value+8>31) {label666.Text=(hScrollBar1.Value-23).ToString();label666.Refresh();}
			else {label666.Text=(hScrollBar1.Value+8).ToString();label666.Refresh();}
            if (hScrollBar1.Value < 41 && aw.playoff_days[hScrollBar1.Value + 5].UserGame(MyGame.user.myTeam) != 50) { pictureBox6.Image = MyGame.NBATeams[aw.playoff_days[hScrollBar1.Value + 5].UserGame(MyGame.user.myTeam)].logo; if (aw.playoff_days[hScrollBar1.Value + 5].HomeGame(MyGame.user.myTeam)) { label666.BackColor = Color.LightGreen; } else { label666.BackColor = Color.Yellow; } }
			else {label666.BackColor=Color.White;pictureBox6.Image=MyGame.logo_empty;}

		}

		/// <summary>
		/// Paint handler that draws the gold 3-pixel selection frame just inside a 70x70 box.
		/// </summary>
		private void Ramka(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			Color d;
			Graphics g= e.Graphics;
			d=Color.Gold;
			g.DrawRectangle(new Pen(d, 3), 0,0,67,67);
		}

		/// <summary>
		/// Moves the frame to pb. The handler is first detached from all six boxes (removing one
		/// that was not attached does nothing) and then attached to pb alone, so it never runs
		/// twice on one box. Each Refresh repaints at once.
		/// </summary>
		private void PaintOn(PictureBox pb)
		{
			pictureBox1.Paint -=new PaintEventHandler(Ramka);
			pictureBox1.Refresh();
			pictureBox2.Paint -=new PaintEventHandler(Ramka);
			pictureBox2.Refresh();
			pictureBox3.Paint -=new PaintEventHandler(Ramka);
			pictureBox3.Refresh();
			pictureBox4.Paint -=new PaintEventHandler(Ramka);
			pictureBox4.Refresh();
			pictureBox5.Paint -=new PaintEventHandler(Ramka);
			pictureBox5.Refresh();
			pictureBox6.Paint -=new PaintEventHandler(Ramka);
			pictureBox6.Refresh();
			pb.Paint +=new PaintEventHandler(Ramka);
			pb.Refresh();
		}

		/// <summary>
		/// Clicking box 1 or its label selects day v + 0. PictClick2 to PictClick6 do the same for
		/// offsets 1 to 5, and each stores its offset in selected so later scrolling keeps the
		/// frame on that box.
		/// </summary>
		private void PictClick1(object sender, System.EventArgs e)
		{
			PaintOn(pictureBox1);

			sel_day=hScrollBar1.Value;

            // A day can be the target only if it is in the current season, in the playoffs, after
            // today and at most 45, and only if the user is not head coach or skipGames is set.
            if (MyGame.cur_day > 183 && sel_day > (MyGame.cur_day - 184) && sel_day < 46 && comboBox1.SelectedIndex == MyGame.year - MyGame.first)
            {
                if (!MyGame.user.headCoach || MyGame.skipGames)
                {
                    button_sim_for.Enabled = true;
                }
                else { button_sim_for.Enabled = false; }
            }
            else { button_sim_for.Enabled = false; }

			Zapolnitel(sel_day);
			selected=0;
		}

		private void PictClick2(object sender, System.EventArgs e)
		{
			PaintOn(pictureBox2);
			// Offset 1: day v + 1.
			sel_day=hScrollBar1.Value+1;
            if (MyGame.cur_day > 183 && sel_day > (MyGame.cur_day - 184) && sel_day < 46 && comboBox1.SelectedIndex == MyGame.year - MyGame.first)
            {
                if (!MyGame.user.headCoach || MyGame.skipGames)
                {
                    button_sim_for.Enabled = true;
                }
                else { button_sim_for.Enabled = false; }
            }
            else { button_sim_for.Enabled = false; }
			Zapolnitel(sel_day);
			selected=1;
		}

		private void PictClick3(object sender, System.EventArgs e)
		{
			PaintOn(pictureBox3);
			// Offset 2: day v + 2.
			sel_day=hScrollBar1.Value+2;
            if (MyGame.cur_day > 183 && sel_day > (MyGame.cur_day - 184) && sel_day < 46 && comboBox1.SelectedIndex == MyGame.year - MyGame.first)
            {
                if (!MyGame.user.headCoach || MyGame.skipGames)
                {
                    button_sim_for.Enabled = true;
                }
                else { button_sim_for.Enabled = false; }
            }
            else { button_sim_for.Enabled = false; }
			Zapolnitel(sel_day);
			selected=2;
		}

		private void PictClick4(object sender, System.EventArgs e)
		{
			PaintOn(pictureBox4);
			// Offset 3: day v + 3.
			sel_day=hScrollBar1.Value+3;
            if (MyGame.cur_day > 183 && sel_day > (MyGame.cur_day - 184) && sel_day < 46 && comboBox1.SelectedIndex == MyGame.year - MyGame.first)
            {
                if (!MyGame.user.headCoach || MyGame.skipGames)
                {
                    button_sim_for.Enabled = true;
                }
                else { button_sim_for.Enabled = false; }
            }
            else { button_sim_for.Enabled = false; }
			Zapolnitel(sel_day);
			selected=3;
		}

		private void PictClick5(object sender, System.EventArgs e)
		{
			PaintOn(pictureBox5);
			// Offset 4: day v + 4.
			sel_day=hScrollBar1.Value+4;
            if (MyGame.cur_day > 183 && sel_day > (MyGame.cur_day - 184) && sel_day < 46 && comboBox1.SelectedIndex == MyGame.year - MyGame.first)
            {
                if (!MyGame.user.headCoach || MyGame.skipGames)
                {
                    button_sim_for.Enabled = true;
                }
                else { button_sim_for.Enabled = false; }
            }
            else { button_sim_for.Enabled = false; }
			Zapolnitel(sel_day);
			selected=4;
		}

		private void PictClick6(object sender, System.EventArgs e)
		{
			PaintOn(pictureBox6);
			// Offset 5: day v + 5.
			sel_day=hScrollBar1.Value+5;
            if (MyGame.cur_day > 183 && sel_day > (MyGame.cur_day - 184) && sel_day < 46 && comboBox1.SelectedIndex == MyGame.year - MyGame.first)
            {
                if (!MyGame.user.headCoach || MyGame.skipGames)
                {
                    button_sim_for.Enabled = true;
                }
                else { button_sim_for.Enabled = false; }
            }
            else { button_sim_for.Enabled = false; }
			Zapolnitel(sel_day);
			selected=5;
		}

		/// <summary>
		/// Lets the frame move inside the strip once the bar sits at an end: at value 0 it steps
		/// one box left and at value 45 one box right, so days 0 to 5 and 45 to 50 can all be
		/// framed. ne_motat alternates, so only every other Scroll event at an end moves the frame.
		/// For example, at value 45 with selected 2, the frame goes to pictureBox4, selected
		/// becomes 3 and sel_day becomes 48.
		/// </summary>
		private void Scrolling2(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			
			// Away from the ends the latch is armed again.
			if (hScrollBar1.Value>0 && hScrollBar1.Value!=45){ne_motat=true;}

			if (hScrollBar1.Value==0 && selected>0)
			{
				if (ne_motat){ne_motat=false; return;}
				else
				{
				if (selected==5) {PaintOn(pictureBox5);}
				else if (selected==4) {PaintOn(pictureBox4);}
				else if (selected==3) {PaintOn(pictureBox3);}
				else if (selected==2) {PaintOn(pictureBox2);}
				else if (selected==1) {PaintOn(pictureBox1);}
				selected=selected-1;
				// At value 0 the framed box's offset is the day itself.
				sel_day=selected;
				Zapolnitel(sel_day);
				ne_motat=true;
				}
			}

			if (hScrollBar1.Value!=0 && hScrollBar1.Value<45){ne_motat=true;}

			if (hScrollBar1.Value==45 && selected<5)
			{
				if (ne_motat){ne_motat=false; return;}
				else
				{
				if (selected==4) {PaintOn(pictureBox6);}
				else if (selected==3) {PaintOn(pictureBox5);}
				else if (selected==2) {PaintOn(pictureBox4);}
				else if (selected==1) {PaintOn(pictureBox3);}
				else if (selected==0) {PaintOn(pictureBox2);}
				selected=selected+1;

				// At value 45 the framed day is 45 plus the box offset.
				sel_day=selected+45;
				Zapolnitel(sel_day);
				ne_motat=true;
				}
			}

            // Same button rule as the strip clicks, applied to the day just reached.
            if (MyGame.cur_day > 183 && sel_day > (MyGame.cur_day - 184) && sel_day < 46 && comboBox1.SelectedIndex == MyGame.year - MyGame.first)
            {
                if (!MyGame.user.headCoach || MyGame.skipGames)
                {
                    button_sim_for.Enabled = true;
                }
                else { button_sim_for.Enabled = false; }
            }
            else { button_sim_for.Enabled = false; }
		}
		
		/// <summary>
		/// Starts a multi-day run up to the chosen day. Only a day after today is accepted, and
		/// only once the user confirms in a Yes/No box, because the run cannot be stopped. day_sim
		/// starts at today, and last_day at the absolute day before today so today's upkeep also
		/// runs. total_sel is the chosen day, raised to 46 when it is 45 so the last playoff day is
		/// itself played.
		/// </summary>
		private void button_sim_for_Click(object sender, System.EventArgs e)
		{
            if (!sim_for)
            {
                if (sel_day > (MyGame.cur_day - 184))
                {
                    string str2;
                    string str1;
                    if (!eng)
                    { str2 = "Предупреждение"; }
                    else
                    { str2 = "Caution"; }
                    if (!eng)
                    { str1 = "Симуляцию нельзя будет отменить\r\n\tВы уверены ?"; }
                    else
                    { str1 = "Simulation cannot be cancelled\r\n\tContinue ?"; }

                    System.Windows.Forms.DialogResult result = MessageBox.Show(str1, str2, System.Windows.Forms.MessageBoxButtons.YesNo);
                    if (result == System.Windows.Forms.DialogResult.No)
                    {return;}
                }
                else { return; }

				day_sim=MyGame.cur_day-184;
				last_day=MyGame.cur_day-1;
				total_sel=sel_day;
				Zapolnitel(day_sim);
				if (total_sel==45){total_sel=total_sel+1;}
				sim_for=true;
				selected=0;
				Opredelit_day();

				PaintOn(pictureBox1);
				tmr.Start();
			}
		}

		/// <summary>
		/// Turns both simulate buttons off when MyGame.After_matchDay() returns true, then
		/// refreshes the mail counter.
		/// </summary>
		private void After_matchDay()
		{
			// The upkeep itself is shared with the season calendar (CMyDoc.After_matchDay).
			if (MyGame.After_matchDay())
			{
				button_sim_today.Enabled = false;
				button_sim_for.Enabled = false;
			}
			int pochta=MyGame.MessageTotal();
			string str1;
            if (!eng) 
				str1="почта (";
            else
				str1="messages (";
            button_mail.Text=str1+pochta.ToString()+")";
		}

	}

}
