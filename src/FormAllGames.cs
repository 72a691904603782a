/*
 * Lets the user browse past-season results for one team. It shows that team's season games split
 * into four views, plus its head-to-head record against a chosen opponent for one season or for
 * all seasons combined. FormAllGames_Load fills the year and team combos from MyGame, and its
 * selections cascade through the change handlers. Picking a team rebuilds the opponent list, which
 * runs Zapolnitel2 for the head-to-head list and tally, and then Zapolnitel rebuilds the four
 * season arrays. The radio buttons only repoint cur_matches among those arrays and redraw through
 * Zapolnitel3, and double-clicking a scored game opens FormGameStats for it. The start flag and
 * the extra Total year item decide which of these steps the year handler runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TBM2010
{
    public class FormAllGames : Form
    {
        /// <summary>
        /// eng is stored before InitializeComponent because that method reads it to choose the
        /// Russian or English button text and window title.
        /// </summary>
        public FormAllGames(bool engl)
        {
            eng = engl;
            InitializeComponent();
            ShowInTaskbar = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and positions the controls and wires their events; the list items and label texts
        /// given here are cleared or overwritten by the filling methods once data loads. With
        /// ControlBox off the title bar has no close box, leaving button1 as the way out, and Load
        /// runs AllGames_, not FormAllGames_Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.listBox2 = new System.Windows.Forms.ListBox();
            this.comboBox_team = new System.Windows.Forms.ComboBox();
            this.comboBox_year = new System.Windows.Forms.ComboBox();
            this.button1 = new System.Windows.Forms.Button();
            this.comboBox_opponent = new System.Windows.Forms.ComboBox();
            this.listBox3 = new System.Windows.Forms.ListBox();
            this.label_team1 = new System.Windows.Forms.Label();
            this.label_team2 = new System.Windows.Forms.Label();
            this.label_score1 = new System.Windows.Forms.Label();
            this.label_score2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.radioButton1_41 = new System.Windows.Forms.RadioButton();
            this.radioButton42_82 = new System.Windows.Forms.RadioButton();
            this.radioButton_home = new System.Windows.Forms.RadioButton();
            this.radioButton_away = new System.Windows.Forms.RadioButton();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();

            this.listBox1.BackColor = System.Drawing.Color.Honeydew;
            this.listBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listBox1.FormattingEnabled = true;
            this.listBox1.Items.AddRange(new object[] {
            "Timberwolves 122 - 122 Trail Blazers",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16",
            "17",
            "18",
            "19",
            "20",
            "21",
            "22",
            "23"});
            this.listBox1.Location = new System.Drawing.Point(12, 12);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(180, 314);
            this.listBox1.TabIndex = 0;
            this.listBox1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.List1Double);
            this.listBox1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.List1One);
            this.listBox2.BackColor = System.Drawing.Color.Honeydew;
            this.listBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listBox2.FormattingEnabled = true;
            this.listBox2.Items.AddRange(new object[] {
            "25",
            "26",
            "27",
            "28",
            "29",
            "30",
            "31",
            "32",
            "33",
            "34",
            "35",
            "36",
            "37",
            "38",
            "39",
            "40",
            "41",
            "42" });
            this.listBox2.Location = new System.Drawing.Point(198, 12);
            this.listBox2.Name = "listBox2";
            this.listBox2.Size = new System.Drawing.Size(180, 223);
            this.listBox2.TabIndex = 1;
            this.listBox2.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.List2Double);
            this.listBox2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.List2One);
            this.comboBox_team.BackColor = System.Drawing.Color.MintCream;
            this.comboBox_team.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_team.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.comboBox_team.FormattingEnabled = true;
            this.comboBox_team.Location = new System.Drawing.Point(198, 272);
            this.comboBox_team.Name = "comboBox_team";
            this.comboBox_team.Size = new System.Drawing.Size(180, 24);
            this.comboBox_team.TabIndex = 2;
            this.comboBox_team.SelectedIndexChanged += new System.EventHandler(this.comboBox_team_SelectedIndexChanged);
            this.comboBox_year.BackColor = System.Drawing.Color.MintCream;
            this.comboBox_year.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_year.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.comboBox_year.FormattingEnabled = true;
            this.comboBox_year.Location = new System.Drawing.Point(198, 302);
            this.comboBox_year.Name = "comboBox_year";
            this.comboBox_year.Size = new System.Drawing.Size(118, 24);
            this.comboBox_year.TabIndex = 3;
            this.comboBox_year.SelectedIndexChanged += new System.EventHandler(this.comboBox_year_SelectedIndexChanged);
            this.button1.BackColor = System.Drawing.Color.MintCream;
            this.button1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Pink;
            this.button1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LavenderBlush;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Font = new System.Drawing.Font("Arial Black", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.button1.ForeColor = System.Drawing.Color.SeaGreen;
            this.button1.Location = new System.Drawing.Point(446, 302);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(118, 24);
            this.button1.TabIndex = 4;
            if (!eng) this.button1.Text = "ВЫХОД";
            else this.button1.Text = "BACK";
            this.button1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.comboBox_opponent.BackColor = System.Drawing.Color.MintCream;
            this.comboBox_opponent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_opponent.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.comboBox_opponent.FormattingEnabled = true;
            this.comboBox_opponent.Location = new System.Drawing.Point(384, 272);
            this.comboBox_opponent.Name = "comboBox_opponent";
            this.comboBox_opponent.Size = new System.Drawing.Size(180, 24);
            this.comboBox_opponent.TabIndex = 5;
            this.comboBox_opponent.SelectedIndexChanged += new System.EventHandler(this.comboBox_opponent_SelectedIndexChanged);
            this.listBox3.BackColor = System.Drawing.Color.Honeydew;
            this.listBox3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listBox3.FormattingEnabled = true;
            this.listBox3.Items.AddRange(new object[] {
            "25",
            "26",
            "27",
            "28",
            "29",
            "30",
            "31",
            "32",
            "33",
            "34",
            "35",
            "36",
            "37",
            "38",
            "39",
            "40",
            "41",
            "42" });
            this.listBox3.Location = new System.Drawing.Point(384, 12);
            this.listBox3.Name = "listBox3";
            this.listBox3.Size = new System.Drawing.Size(180, 171);
            this.listBox3.TabIndex = 6;
            this.listBox3.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ListBox3Double);
            this.listBox3.MouseClick += new System.Windows.Forms.MouseEventHandler(this.List3One);
            this.label_team1.AutoSize = true;
            this.label_team1.Font = new System.Drawing.Font("Comic Sans MS", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label_team1.ForeColor = System.Drawing.Color.White;
            this.label_team1.Location = new System.Drawing.Point(384, 206);
            this.label_team1.Name = "label_team1";
            this.label_team1.Size = new System.Drawing.Size(138, 29);
            this.label_team1.TabIndex = 7;
            this.label_team1.Text = "Timberwoves";
            this.label_team2.AutoSize = true;
            this.label_team2.Font = new System.Drawing.Font("Comic Sans MS", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label_team2.ForeColor = System.Drawing.Color.White;
            this.label_team2.Location = new System.Drawing.Point(384, 235);
            this.label_team2.Name = "label_team2";
            this.label_team2.Size = new System.Drawing.Size(138, 29);
            this.label_team2.TabIndex = 8;
            this.label_team2.Text = "Trail Blazers";
            this.label_score1.Font = new System.Drawing.Font("Comic Sans MS", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label_score1.ForeColor = System.Drawing.Color.White;
            this.label_score1.Location = new System.Drawing.Point(514, 206);
            this.label_score1.Name = "label_score1";
            this.label_score1.Size = new System.Drawing.Size(52, 29);
            this.label_score1.TabIndex = 9;
            this.label_score1.Text = "232";
            this.label_score1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label_score2.Font = new System.Drawing.Font("Comic Sans MS", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label_score2.ForeColor = System.Drawing.Color.White;
            this.label_score2.Location = new System.Drawing.Point(514, 235);
            this.label_score2.Name = "label_score2";
            this.label_score2.Size = new System.Drawing.Size(52, 29);
            this.label_score2.TabIndex = 10;
            this.label_score2.Text = "232";
            this.label_score2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label1.ForeColor = System.Drawing.Color.Aqua;
            this.label1.Location = new System.Drawing.Point(386, 190);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(180, 16);
            this.label1.TabIndex = 11;
            this.label1.Text = "Итог по встречам сезона :";
            this.radioButton1_41.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButton1_41.BackColor = System.Drawing.Color.Honeydew;
            this.radioButton1_41.FlatAppearance.CheckedBackColor = System.Drawing.Color.LimeGreen;
            this.radioButton1_41.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButton1_41.ForeColor = System.Drawing.Color.DarkGreen;
            this.radioButton1_41.Location = new System.Drawing.Point(198, 241);
            this.radioButton1_41.Name = "radioButton1_41";
            this.radioButton1_41.Size = new System.Drawing.Size(39, 25);
            this.radioButton1_41.TabIndex = 12;
            this.radioButton1_41.TabStop = true;
            this.radioButton1_41.Text = "1-41";
            this.radioButton1_41.UseVisualStyleBackColor = false;
            this.radioButton1_41.CheckedChanged += new System.EventHandler(this.ChangeIndex);
            this.radioButton42_82.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButton42_82.BackColor = System.Drawing.Color.Honeydew;
            this.radioButton42_82.FlatAppearance.CheckedBackColor = System.Drawing.Color.LimeGreen;
            this.radioButton42_82.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButton42_82.ForeColor = System.Drawing.Color.DarkGreen;
            this.radioButton42_82.Location = new System.Drawing.Point(241, 241);
            this.radioButton42_82.Name = "radioButton42_82";
            this.radioButton42_82.Size = new System.Drawing.Size(44, 25);
            this.radioButton42_82.TabIndex = 13;
            this.radioButton42_82.TabStop = true;
            this.radioButton42_82.Text = "42-82";
            this.radioButton42_82.UseVisualStyleBackColor = false;
            this.radioButton42_82.CheckedChanged += new System.EventHandler(this.ChangeIndex);
            this.radioButton_home.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButton_home.BackColor = System.Drawing.Color.Honeydew;
            this.radioButton_home.FlatAppearance.CheckedBackColor = System.Drawing.Color.LimeGreen;
            this.radioButton_home.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButton_home.ForeColor = System.Drawing.Color.DarkGreen;
            this.radioButton_home.Location = new System.Drawing.Point(289, 241);
            this.radioButton_home.Name = "radioButton_home";
            this.radioButton_home.Size = new System.Drawing.Size(43, 25);
            this.radioButton_home.TabIndex = 14;
            this.radioButton_home.TabStop = true;
            this.radioButton_home.Text = "home";
            this.radioButton_home.UseVisualStyleBackColor = false;
            this.radioButton_home.CheckedChanged += new System.EventHandler(this.ChangeIndex);
            this.radioButton_away.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButton_away.BackColor = System.Drawing.Color.Honeydew;
            this.radioButton_away.FlatAppearance.CheckedBackColor = System.Drawing.Color.LimeGreen;
            this.radioButton_away.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButton_away.ForeColor = System.Drawing.Color.DarkGreen;
            this.radioButton_away.Location = new System.Drawing.Point(336, 241);
            this.radioButton_away.Name = "radioButton_away";
            this.radioButton_away.Size = new System.Drawing.Size(42, 25);
            this.radioButton_away.TabIndex = 15;
            this.radioButton_away.TabStop = true;
            this.radioButton_away.Text = "away";
            this.radioButton_away.UseVisualStyleBackColor = false;
            this.radioButton_away.CheckedChanged += new System.EventHandler(this.ChangeIndex);
            this.progressBar1.Location = new System.Drawing.Point(322, 302);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(118, 24);
            this.progressBar1.TabIndex = 16;
            
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SeaGreen;
            this.ClientSize = new System.Drawing.Size(577, 336);
            ControlBox = false;  MaximizeBox = false;  
            this.Controls.Add(this.label_team2);
            this.Controls.Add(this.label_team1);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.radioButton_away);
            this.Controls.Add(this.radioButton_home);
            this.Controls.Add(this.radioButton42_82);
            this.Controls.Add(this.radioButton1_41);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label_score2);
            this.Controls.Add(this.label_score1);
            this.Controls.Add(this.listBox3);
            this.Controls.Add(this.comboBox_opponent);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.comboBox_year);
            this.Controls.Add(this.comboBox_team);
            this.Controls.Add(this.listBox2);
            this.Controls.Add(this.listBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FormAllGames";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            if (!eng) this.Text = "Матчи прошлых лет"; else this.Text = "Games of past years";
            Load += new System.EventHandler(this.AllGames_);
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        /// <summary>
        /// Game data read by every filling method; it is not assigned in this class, so it has to
        /// be set before FormAllGames_Load runs.
        /// </summary>
        public CMyDoc MyGame;
        /// <summary>
        /// start is true only while FormAllGames_Load sets the initial selections, so the year
        /// handler skips its rebuild during that setup; eng false means Russian texts, true means
        /// English.
        /// </summary>
        public bool start, eng;
        /// <summary>
        /// Each of the four arrays has 41 slots filled from index 0 without gaps, so the first null
        /// marks the end; cur_matches is not a separate array but refers to whichever one the
        /// checked radio button selects, or is null when no season list is shown.
        /// </summary>
        public CMatch[] cur_matches, n1_41_matches, n42_82_matches, home_matches, away_matches;
        /// <summary>
        /// Opponent combo index from the last opponent change, restored by the year handler.
        /// </summary>
        public int last_op;
        RadioButton radioButton1_41, radioButton42_82,
        radioButton_home, radioButton_away;
        ProgressBar progressBar1;
        /// <summary>
        /// When set, Zapolnitel reports progress on this bar instead of the form's own
        /// progressBar1.
        /// </summary>
        public ProgressBar out_progressBar1;
		/// <summary>
		/// Matches behind listBox3, added in step with its items, so listBox3.SelectedIndex indexes
		/// it directly.
		/// </summary>
		public CMatch[] games3;
        ListBox listBox1, listBox2;
        ComboBox comboBox_team, comboBox_year;
        Button button1;
        ComboBox comboBox_opponent;
        ListBox listBox3;
        Label label_team1, label_team2, label_score1, label_score2, label1;
        private System.ComponentModel.Container components;


        /// <summary>
        /// Caps the form at the size it has when loaded, so with the fixed border it cannot grow.
        /// </summary>
        public void AllGames_(object sender, EventArgs e)
        { MaximumSize = Bounds.Size; }
        /// <summary>
        /// Sets up the combos and arrays from MyGame; it is not hooked to the Load event here, so
        /// it is called directly.
        /// </summary>
        public void FormAllGames_Load()
        {
            Icon = MyGame.icon;
            // Keeps the year handler from rebuilding while the selections below fire their change
            // events.
            start = true;
            last_op = 0;
            games3 = null;
            comboBox_year.Items.Clear();
            comboBox_team.Items.Clear();
            // определим колво и список лет
            for (int i = MyGame.first; i <= MyGame.year; i++)
                comboBox_year.Items.Add(i + "/" + Convert.ToString(i + 1).Substring(2));

            // A team's combo index equals its NBATeams index, which every handler relies on when
            // it uses comboBox_team.SelectedIndex as a team number.
            for (int i = 0; i < MyGame.kolvo_teams; i++)
                comboBox_team.Items.Add(MyGame.NBATeams[i].fullName());
            // Allocated before the team is selected below, because that selection leads to
            // Zapolnitel, which clears these arrays.
            n1_41_matches = new CMatch[41];
            n42_82_matches = new CMatch[41];
            home_matches = new CMatch[41];
            away_matches = new CMatch[41];
            string st;
            if (!eng) st = "Всего";
            else st = "Total";
            // Total goes after the years, so its index is MyGame.year - MyGame.first + 1, the
            // value the handlers compare against; with first 2000 and year 2009 the years take
            // indices 0 to 9 and Total is 10.
            comboBox_year.Items.Add(st);
            // Count - 2 is the latest season, just before Total; with start still true the year
            // handler does nothing here.
            comboBox_year.SelectedIndex = comboBox_year.Items.Count - 2;
            // Fires the team handler, which fills the opponent list, picks opponent 0 (running
            // Zapolnitel2) and builds the season arrays with Zapolnitel.
            comboBox_team.SelectedIndex = MyGame.user.myTeam;
            // Checking this fires ChangeIndex, which points cur_matches at the first-41 array and
            // shows it.
            radioButton1_41.Checked = true;
            comboBox_opponent.SelectedIndex = 0;
            // From here on a year change rebuilds the season data.
            start = false;
        }
        /// <summary>
        /// Rebuilds the opponent list without the selected team, then refreshes head-to-head
        /// through the opponent selection and the season arrays through Zapolnitel.
        /// </summary>
        private void comboBox_team_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboBox_opponent.Items.Clear();
            for (int i = 0; i < MyGame.kolvo_teams; i++)
            {
                // Skipping the team itself shifts later opponents down by one index; Zapolnitel2
                // undoes this shift.
                if (i == comboBox_team.SelectedIndex) continue;
                comboBox_opponent.Items.Add(MyGame.NBATeams[i].fullName());
            }
            // The list was just cleared, so this is a change and triggers
            // comboBox_opponent_SelectedIndexChanged, which runs Zapolnitel2 for the new pair.
            comboBox_opponent.SelectedIndex = 0;
            // The external bar is used when one was supplied.
            if (out_progressBar1 == null)
                Zapolnitel(progressBar1); else
                Zapolnitel(out_progressBar1);
        }

        /// <summary>
        /// Switches between one season and the all-seasons Total view.
        /// </summary>
        private void comboBox_year_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Total chosen: no single-season list, head-to-head across all seasons, and the radio
            // buttons are disabled because they only filter season lists.
            if (comboBox_year.SelectedIndex == MyGame.year - MyGame.first + 1)
            {
                cur_matches = null;
                listBox1.Items.Clear();
                listBox2.Items.Clear();
                string st2;
                if (!eng) st2 = "Итог по всем встречам";
                else st2 = "Total summary";
                label1.Text = st2;
                Zapolnitel2();
                radioButton1_41.Enabled = false;
                radioButton42_82.Enabled = false;
                radioButton_away.Enabled = false;
                radioButton_home.Enabled = false;
            }
            else
                if (cur_matches != null && !start)
                {
                    // For a season, once start is false, both branches run the same steps whether
                    // or not a season list was already shown: rebuild the season arrays, restore
                    // the label and radio buttons, and refresh head-to-head.
                    if (out_progressBar1 == null)
                        Zapolnitel(progressBar1); else
                        Zapolnitel(out_progressBar1);
                    string st2;
                    if (!eng) st2 = "Итог по встречам сезона";
                    else st2 = "Season summary";
                    label1.Text = st2;
                    radioButton1_41.Enabled = true;
                    radioButton42_82.Enabled = true;
                    radioButton_away.Enabled = true;
                    radioButton_home.Enabled = true;
                    // Resets the form's own bar, which the Total branch of Zapolnitel2 may have
                    // left filled.
                    progressBar1.Value = 0;
                    // Reselects the last opponent; if the index changes, the opponent handler runs
                    // Zapolnitel2 before the explicit call below.
                    comboBox_opponent.SelectedIndex = last_op;
                    Zapolnitel2();
                }
                else
                    if (cur_matches == null && !start)
                    {
                        if (out_progressBar1 == null)
                            Zapolnitel(progressBar1); else
                            Zapolnitel(out_progressBar1);
                        string st2;
                        if (!eng) st2 = "Итог по встречам сезона";
                        else st2 = "Season summary";
                        label1.Text = st2;
                        radioButton1_41.Enabled = true;
                        radioButton42_82.Enabled = true;
                        radioButton_away.Enabled = true;
                        radioButton_home.Enabled = true;
                        progressBar1.Value = 0;
                        comboBox_opponent.SelectedIndex = last_op;
                        Zapolnitel2();
                    }
        }
        /// <summary>
        /// Rebuilds the four season arrays for the selected team and season by scanning every
        /// team's schedule day by day, then shows the array the radio buttons pick.
        /// </summary>
        public void Zapolnitel(ProgressBar pb)
        {
            // Everything is cleared first, so on the early exit below the arrays are empty and
            // cur_matches is null.
            cur_matches = null;
            Array.Clear(n1_41_matches, 0, 41);
            Array.Clear(n42_82_matches, 0, 41);
            Array.Clear(home_matches, 0, 41);
            Array.Clear(away_matches, 0, 41);
            pb.Value = 0;
            pb.Maximum = 181;
            bool isTeam = false;
            int j1, j2, j3, j4;
            j2 = j1 = j3 = j4 = 0;
            // team_stats is indexed by years since establishment, so kk runs from the founding
            // season to MyGame.year. A season text such as 2009/10 minus its last three characters
            // gives 2009 for the comparison.
            for (int kk = 0; kk <= MyGame.year - MyGame.NBATeams[comboBox_team.SelectedIndex].establish; kk++)
            {
                int ss = MyGame.NBATeams[comboBox_team.SelectedIndex].team_stats[kk].year;
                if (ss.ToString() == comboBox_year.Text.Remove(comboBox_year.Text.Length - 3))
                {
                    isTeam = true;
                    break;
                }
            }
            // Total view, or a season before the team existed: the season lists stay empty.
            if (comboBox_year.SelectedIndex == MyGame.year - MyGame.first + 1 || !isTeam)
            {
                listBox1.Items.Clear();
                listBox2.Items.Clear();
            }
            else
            {
                // Days 1 to 180 in order, so each array ends up in date order; within one day,
                // teams are taken by index.
                for (int j = 1; j < 181; j++)
                {
                    for (int i = 0; i < MyGame.kolvo_teams; i++)
                    {
                        // Stays -1 for a team with no entry for this season, which is then
                        // skipped.
                        int curtabno = -1;
                        for (int k = 0; k <= MyGame.year - MyGame.NBATeams[i].establish; k++)
                        {
                            int ss = MyGame.NBATeams[i].team_stats[k].year;
                            if (ss.ToString() == comboBox_year.Text.Remove(comboBox_year.Text.Length - 3))
                            {
                                curtabno = k;
                                break;
                            }
                        }
                        if (curtabno == -1)
                            continue;
                        for (int k = 0; k < 41; k++)
                        {
                            if (MyGame.NBATeams[i].team_stats[curtabno].shedule[k].day == j)
                            {
                                // One entry can go into a home or away array and also into one of
                                // the split arrays. Each array holds 41, so the selected team's
                                // season data is expected to yield at most 41 home entries, 41
                                // away entries and 82 in all.
                                if (MyGame.NBATeams[i].team_stats[curtabno].shedule[k].home_team == comboBox_team.SelectedIndex)
                                {
                                    home_matches[j2] = MyGame.NBATeams[i].team_stats[curtabno].shedule[k];
                                    j2++;
                                }
                                if (MyGame.NBATeams[i].team_stats[curtabno].shedule[k].away_team == comboBox_team.SelectedIndex)
                                {
                                    away_matches[j3] = MyGame.NBATeams[i].team_stats[curtabno].shedule[k];
                                    j3++;
                                }
                                // The first 41 of the team's games by date fill n1_41_matches; the
                                // continue skips the next test, so the 42nd game found lands in
                                // n42_82_matches[0].
                                if (j1 < 41 && (MyGame.NBATeams[i].team_stats[curtabno].shedule[k].home_team == comboBox_team.SelectedIndex || MyGame.NBATeams[i].team_stats[curtabno].shedule[k].away_team == comboBox_team.SelectedIndex))
                                {
                                    n1_41_matches[j1] = MyGame.NBATeams[i].team_stats[curtabno].shedule[k];
                                    j1++;
                                    continue;
                                }
                                if (MyGame.NBATeams[i].team_stats[curtabno].shedule[k].home_team == comboBox_team.SelectedIndex || MyGame.NBATeams[i].team_stats[curtabno].shedule[k].away_team == comboBox_team.SelectedIndex)
                                {
                                    n42_82_matches[j4] = MyGame.NBATeams[i].team_stats[curtabno].shedule[k];
                                    j4++;
                                }
                            }
                        }
                    }
                    // One step per scanned day, 180 in all.
                    pb.Value++;
                }
                listBox1.Items.Clear();
                listBox2.Items.Clear();
                // The radio buttons are exclusive, so at most one assignment applies; if none is
                // checked, cur_matches stays null and Zapolnitel3 leaves the lists empty.
                if (radioButton1_41.Checked) cur_matches = n1_41_matches;
                if (radioButton42_82.Checked) cur_matches = n42_82_matches;
                if (radioButton_away.Checked) cur_matches = away_matches;
                if (radioButton_home.Checked) cur_matches = home_matches;
                // Unlike ChangeIndex this draws even an empty array, which simply shows nothing.
                Zapolnitel3();
            }
        }
        /// <summary>
        /// Remembers the choice for the year handler and refreshes the head-to-head list and tally.
        /// </summary>
        private void comboBox_opponent_SelectedIndexChanged(object sender, EventArgs e)
        {
            last_op = comboBox_opponent.SelectedIndex;
            Zapolnitel2();
        }
        /// <summary>
        /// Opens game details only for an entry with a positive home score, so entries without one,
        /// including technical wins, are ignored; the other lists' selections are cleared first.
        /// </summary>
        private void ListBox3Double(object sender, MouseEventArgs e)
        {
            if (listBox3.SelectedIndex < 0) return;
            if (games3[listBox3.SelectedIndex] == null) return;
            if (games3[listBox3.SelectedIndex].home_points <= 0) return;
            listBox1.SelectedIndex = -1;
            listBox2.SelectedIndex = -1;
            // ShowDialog blocks until the details form closes, and using then disposes it.
            using (FormGameStats form2 = new FormGameStats(eng))
            {
                form2.match = games3[listBox3.SelectedIndex];
                form2.ShowDialog();
            }
        }
        /// <summary>
        /// listBox2 shows cur_matches from index 24, so its selection is offset by 24; its first
        /// row is cur_matches[24].
        /// </summary>
        private void List2Double(object sender, MouseEventArgs e)
        {
            if (listBox2.SelectedIndex < 0) return;
            if (cur_matches[listBox2.SelectedIndex + 24] == null) return;
            if (cur_matches[listBox2.SelectedIndex + 24].home_points <= 0) return;
            listBox1.SelectedIndex = -1;
            listBox3.SelectedIndex = -1;
            using (FormGameStats form2 = new FormGameStats(eng))
            {
                form2.match = cur_matches[listBox2.SelectedIndex + 24];
                form2.ShowDialog();
            }
        }
        /// <summary>
        /// listBox1 rows map one to one onto cur_matches indices 0 to 23.
        /// </summary>
        private void List1Double(object sender, MouseEventArgs e)
        {
            if (listBox1.SelectedIndex < 0) return;
            if (cur_matches[listBox1.SelectedIndex] == null) return;
            if (cur_matches[listBox1.SelectedIndex].home_points <= 0) return;
            listBox3.SelectedIndex = -1;
            listBox2.SelectedIndex = -1;
            using (FormGameStats form2 = new FormGameStats(eng))
            {
                form2.match = cur_matches[listBox1.SelectedIndex];
                form2.ShowDialog();
            }
        }

        /// <summary>
        /// Drops the season arrays and closes; FormAllGames_Load allocates them again before any
        /// later use.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            n1_41_matches = null;
            n42_82_matches = null;
            home_matches = null;
            away_matches = null;
            Close();
        }
        /// <summary>
        /// Shows cur_matches with entries 0 to 23 in listBox1 and 24 to 40 in listBox2, each loop
        /// stopping at the first null.
        /// </summary>
        private void Zapolnitel3()
        {
            listBox1.Items.Clear();
            listBox2.Items.Clear();
            if (cur_matches == null) return;
            for (int i = 0; i < 24; i++)
            {
                if (cur_matches[i] == null) break;
                string pt1, pt2;
                pt1 = "";
                pt2 = "";
                // Text is Home pt1 - pt2 Away. A positive home score shows both scores; otherwise
                // a technical win puts (wins) on the winner's side. With neither, both score
                // fields stay blank.
                if (cur_matches[i].home_points > 0)
                {
                    pt1 = Convert.ToString(cur_matches[i].home_points);
                    pt2 = Convert.ToString(cur_matches[i].away_points);
                }
                else
                    if (cur_matches[i].home_tec_win)
                    {
                        pt1 = "(wins)";
                        pt2 = "";
                    }
                    else
                        if (cur_matches[i].away_tec_win)
                        {
                            pt1 = "";
                            pt2 = "(wins)";
                        }
                listBox1.Items.Add(MyGame.NBATeams[cur_matches[i].home_team].name + " " +
                         pt1 + " - " +
                         pt2 + " " + MyGame.NBATeams[cur_matches[i].away_team].name);
            }
            // Starts at 24 even if the first loop stopped early; the arrays fill without gaps, so
            // cur_matches[24] is then null and this loop ends at once.
            for (int i = 24; i < 41; i++)
            {
                if (cur_matches[i] == null) break;
                string pt1, pt2;
                pt1 = "";
                pt2 = "";
                if (cur_matches[i].home_points > 0)
                {
                    pt1 = Convert.ToString(cur_matches[i].home_points);
                    pt2 = Convert.ToString(cur_matches[i].away_points);
                }
                else
                    if (cur_matches[i].home_tec_win)
                    {
                        pt1 = "(wins)";
                        pt2 = "";
                    }
                    else
                        if (cur_matches[i].away_tec_win)
                        {
                            pt1 = "";
                            pt2 = "(wins)";
                        }
                listBox2.Items.Add(MyGame.NBATeams[cur_matches[i].home_team].name + " " +
                    pt1 + " - " + pt2 + " " + MyGame.NBATeams[cur_matches[i].away_team].name);
            }
        }
        /// <summary>
        /// Radio CheckedChanged handler; it fires both for the button being unchecked and for the
        /// one being checked, and each time redraws from whichever is checked now.
        /// </summary>
        private void ChangeIndex(object sender, EventArgs e)
        {
            // In the Total view there is no season list to switch.
            if (comboBox_year.SelectedIndex == MyGame.year - MyGame.first + 1) return;
            if (radioButton1_41.Checked) cur_matches = n1_41_matches;
            if (radioButton42_82.Checked) cur_matches = n42_82_matches;
            if (radioButton_away.Checked) cur_matches = away_matches;
            if (radioButton_home.Checked) cur_matches = home_matches;
            // An array with nothing at index 0 just clears the lists.
            if (cur_matches[0] == null)
            {
                listBox1.Items.Clear();
                listBox2.Items.Clear();
            }
            else
                Zapolnitel3();
        }
        /// <summary>
        /// Each single-click handler clears the other two lists so only one row looks selected.
        /// </summary>
        private void List1One(object sender, MouseEventArgs e)
        {
            listBox3.SelectedIndex = -1;
            listBox2.SelectedIndex = -1;
        }
        private void List2One(object sender, MouseEventArgs e)
        {
            listBox3.SelectedIndex = -1;
            listBox1.SelectedIndex = -1;
        }
        private void List3One(object sender, MouseEventArgs e)
        {
            listBox2.SelectedIndex = -1;
            listBox1.SelectedIndex = -1;
        }
        /// <summary>
        /// Fills listBox3 and games3 with the games between the selected team and the chosen
        /// opponent, for the selected season or for every season both teams share, then counts each
        /// side's wins into the score labels.
        /// </summary>
        private void Zapolnitel2()
        {
            // Maps the opponent combo index back to a team index: with the selected team at 3,
            // opponent index 2 is team 2 and opponent index 3 is team 4.
            int tmp_team1 = comboBox_opponent.SelectedIndex;
            if (tmp_team1 >= comboBox_team.SelectedIndex)
                tmp_team1++;
            listBox3.Items.Clear();
            // Any real season index takes this branch; the Total item takes the all-seasons branch
            // below.
            if (comboBox_year.SelectedIndex != MyGame.year - MyGame.first + 1)
            {
                if (games3 != null) games3 = null;
                // One season's meetings go into these 10 slots, written in order through count.
                games3 = new CMatch[10];
                int count = 0;
                int dt1 = 0, dt2 = 0;
                // Aligns the two teams' team_stats, which start at each founding year. For a team
                // founded 1989 against an opponent founded 1970, tueak is 19, so dt2 is 19: team
                // index j and opponent index j + 19 are the same season, and j runs to MyGame.year
                // - 1989, the seasons both share.
                int tueak = MyGame.NBATeams[comboBox_team.SelectedIndex].establish - MyGame.NBATeams[tmp_team1].establish;
                if (tueak <= 0)
                    dt1 = -tueak;
                else dt2 = tueak;
                for (int j = 0; j <= MyGame.year - MyGame.NBATeams[tmp_team1].establish - dt2; j++)
                {
                    int ss = MyGame.NBATeams[tmp_team1].team_stats[j + dt2].year;
                    // Only the shared season matching the selected year is scanned; the break
                    // after it ends the search.
                    if (ss.ToString() == comboBox_year.Text.Remove(comboBox_year.Text.Length - 3))
                    {
                        for (int d = 1; d < 181; d++)
                        {
                            for (int s = 0; s < 41; s++)
                            {
                                // Takes entries from the selected team's schedule whose away team
                                // is the opponent, shown with the selected team first. It then
                                // takes entries from the opponent's schedule whose away team is
                                // the selected team, shown with the opponent first. The day loop
                                // keeps the list in date order.
                                if (MyGame.NBATeams[comboBox_team.SelectedIndex].team_stats[j + dt1].shedule[s].day == d)
                                {
                                    if (MyGame.NBATeams[comboBox_team.SelectedIndex].team_stats[j + dt1].shedule[s].away_team == tmp_team1)
                                    {
                                        string pt1, pt2;
                                        pt1 = "";
                                        pt2 = "";
                                        if (MyGame.NBATeams[comboBox_team.SelectedIndex].team_stats[j + dt1].shedule[s].home_points > 0)
                                        {
                                            pt1 =
                                            Convert.ToString(
                                            MyGame.NBATeams[comboBox_team.SelectedIndex].team_stats[j + dt1].shedule[s].home_points);
                                            pt2 =
                                            Convert.ToString(
                                            MyGame.NBATeams[comboBox_team.SelectedIndex].team_stats[j + dt1].shedule[s].away_points);
                                        }
                                        else
                                            if (MyGame.NBATeams[comboBox_team.SelectedIndex].team_stats[j + dt1].shedule[s].home_tec_win)
                                            {
                                                pt1 = "(wins)";
                                                pt2 = "";
                                            }
                                            else
                                                if (MyGame.NBATeams[comboBox_team.SelectedIndex].team_stats[j + dt1].shedule[s].away_tec_win)
                                                {
                                                    pt1 = "";
                                                    pt2 = "(wins)";
                                                }
                                        listBox3.Items.Add(MyGame.NBATeams[comboBox_team.SelectedIndex].name + " "
                                            + pt1 + " - " + pt2 + " " + MyGame.NBATeams[tmp_team1].name);
                                        games3[count] = MyGame.NBATeams[comboBox_team.SelectedIndex].team_stats[j + dt1].shedule[s];
                                        count++;
                                    }
                                }
                                if (MyGame.NBATeams[tmp_team1].team_stats[j + dt2].shedule[s].day == d)
                                {
                                    if (MyGame.NBATeams[tmp_team1].team_stats[j + dt2].shedule[s].away_team == comboBox_team.SelectedIndex)
                                    {
                                        string pt1, pt2;
                                        pt1 = "";
                                        pt2 = "";
                                        if (MyGame.NBATeams[tmp_team1].team_stats[j + dt2].shedule[s].home_points > 0)
                                        {
                                            pt1 =
                                            Convert.ToString(MyGame.NBATeams[tmp_team1].team_stats[j + dt2].shedule[s].home_points);
                                            pt2 =
                                            Convert.ToString(MyGame.NBATeams[tmp_team1].team_stats[j + dt2].shedule[s].away_points);
                                        }
                                        else
                                            if (MyGame.NBATeams[tmp_team1].team_stats[j + dt2].shedule[s].home_tec_win)
                                            {
                                                pt1 = "(wins)";
                                                pt2 = "";
                                            }
                                            else
                                                if (MyGame.NBATeams[tmp_team1].team_stats[j + dt2].shedule[s].away_tec_win)
                                                {
                                                    pt1 = "";
                                                    pt2 = "(wins)";
                                                }
                                        listBox3.Items.Add(MyGame.NBATeams[tmp_team1].name + " "
                                            + pt1 + " - " + pt2 + " " + MyGame.NBATeams[comboBox_team.SelectedIndex].name);
                                        games3[count] = MyGame.NBATeams[tmp_team1].team_stats[j + dt2].shedule[s];
                                        count++;
                                    }
                                }
                            }
                        }
                        break;
                    }
                    else continue;
                }
                string st2;
                if (!eng) st2 = "Итог по встречам сезона";
                else st2 = "Season summary";
                label1.Text = st2;
            }
            else
            {
                if (games3 != null) games3 = null;
                // All seasons: games3 starts with one slot. Each find writes into the last slot
                // and then grows the array by one, so it always ends with one null slot, which the
                // tally skips.
                games3 = new CMatch[1];
                int dt1 = 0, dt2 = 0;
                int tueak = MyGame.NBATeams[comboBox_team.SelectedIndex].establish - MyGame.NBATeams[tmp_team1].establish;
                if (tueak <= 0)
                    dt1 = -tueak;
                else dt2 = tueak;
                progressBar1.Value = 0;
                // One step per shared season, shown on the form's own bar.
                progressBar1.Maximum = MyGame.year - MyGame.NBATeams[tmp_team1].establish - dt2 + 1;
                for (int j = 0; j <= MyGame.year - MyGame.NBATeams[tmp_team1].establish - dt2; j++)
                {
                    {
                        for (int d = 1; d < 181; d++)
                        {
                            for (int s = 0; s < 41; s++)
                            {
                                if (MyGame.NBATeams[comboBox_team.SelectedIndex].team_stats[j + dt1].shedule[s].day == d)
                                {
                                    if (MyGame.NBATeams[comboBox_team.SelectedIndex].team_stats[j + dt1].shedule[s].away_team == tmp_team1)
                                    {
                                        string pt1, pt2;
                                        pt1 = "";
                                        pt2 = "";
                                        if (MyGame.NBATeams[comboBox_team.SelectedIndex].team_stats[j + dt1].shedule[s].home_points > 0)
                                        {
                                            pt1 =
                                            Convert.ToString(
                                            MyGame.NBATeams[comboBox_team.SelectedIndex].team_stats[j + dt1].shedule[s].home_points);
                                            pt2 =
                                            Convert.ToString(
                                            MyGame.NBATeams[comboBox_team.SelectedIndex].team_stats[j + dt1].shedule[s].away_points);
                                        }
                                        else
                                            if (MyGame.NBATeams[comboBox_team.SelectedIndex].team_stats[j + dt1].shedule[s].home_tec_win)
                                            {
                                                pt1 = "(wins)";
                                                pt2 = "";
                                            }
                                            else
                                                if (MyGame.NBATeams[comboBox_team.SelectedIndex].team_stats[j + dt1].shedule[s].away_tec_win)
                                                {
                                                    pt1 = "";
                                                    pt2 = "(wins)";
                                                }
                                        listBox3.Items.Add(MyGame.NBATeams[comboBox_team.SelectedIndex].name + " "
                                            + pt1 + " - " + pt2 + " " + MyGame.NBATeams[tmp_team1].name);
                                        games3[games3.Length - 1] = MyGame.NBATeams[comboBox_team.SelectedIndex].team_stats[j + dt1].shedule[s];
                                        Array.Resize(ref games3, games3.Length + 1);
                                    }
                                }
                                if (MyGame.NBATeams[tmp_team1].team_stats[j + dt2].shedule[s].day == d)
                                {
                                    if (MyGame.NBATeams[tmp_team1].team_stats[j + dt2].shedule[s].away_team == comboBox_team.SelectedIndex)
                                    {
                                        string pt1, pt2;
                                        pt1 = "";
                                        pt2 = "";
                                        if (MyGame.NBATeams[tmp_team1].team_stats[j + dt2].shedule[s].home_points > 0)
                                        {
                                            pt1 =
                                            Convert.ToString(MyGame.NBATeams[tmp_team1].team_stats[j + dt2].shedule[s].home_points);
                                            pt2 =
                                            Convert.ToString(MyGame.NBATeams[tmp_team1].team_stats[j + dt2].shedule[s].away_points);
                                        }
                                        else
                                            if (MyGame.NBATeams[tmp_team1].team_stats[j + dt2].shedule[s].home_tec_win)
                                            {
                                                pt1 = "(wins)";
                                                pt2 = "";
                                            }
                                            else
                                                if (MyGame.NBATeams[tmp_team1].team_stats[j + dt2].shedule[s].away_tec_win)
                                                {
                                                    pt1 = "";
                                                    pt2 = "(wins)";
                                                }
                                        listBox3.Items.Add(MyGame.NBATeams[tmp_team1].name + " "
                                            + pt1 + " - " + pt2 + " " + MyGame.NBATeams[comboBox_team.SelectedIndex].name);
                                        games3[games3.Length - 1] = MyGame.NBATeams[tmp_team1].team_stats[j + dt2].shedule[s];
                                        Array.Resize(ref games3, games3.Length + 1);
                                    }
                                }
                            }
                        }
                        progressBar1.Value++;
                    }
                }
            }

            // m1 counts the opponent's wins, as home or away winner by score or by technical win,
            // and m2 counts its losses, which are the selected team's wins. Null slots are
            // skipped, and a game with no higher score and no technical win counts for neither
            // side. An opponent hosting and winning 101-99 adds 1 to m1.
            int m2 = 0;
            int m1 = 0;
            for (int i = 0; i < games3.Length; i++)
            {
                if (games3[i] != null && games3[i].home_team == tmp_team1)
                    if (games3[i].home_points > games3[i].away_points || games3[i].home_tec_win)
                        m1++;
                if (games3[i] != null && games3[i].home_team == tmp_team1)
                    if (games3[i].home_points < games3[i].away_points || games3[i].away_tec_win)
                        m2++;
                if (games3[i] != null && games3[i].away_team == tmp_team1)
                    if (games3[i].home_points < games3[i].away_points || games3[i].away_tec_win)
                        m1++;
                if (games3[i] != null && games3[i].away_team == tmp_team1)
                    if (games3[i].home_points > games3[i].away_points || games3[i].home_tec_win)
                        m2++;
            }
            // The opponent's wins go beside label_team2, which names the opponent, and the
            // selected team's wins go beside label_team1.
            label_score2.Text = Convert.ToString(m1);
            label_score1.Text = Convert.ToString(m2);
            label_team1.Text = MyGame.NBATeams[comboBox_team.SelectedIndex].name;
            label_team2.Text = MyGame.NBATeams[tmp_team1].name;
        }
    }
}
