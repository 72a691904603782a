/*
 * Runs a timed three-point shootout among the six players in MyGame.n3pointShoot and shows it in a
 * fixed-size dialog. A 100 ms timer drives Tickaet for the current shooter. Tickaet counts the
 * clock down, decides each of up to 25 shots by chance and redraws the racks through Real_show.
 * When time or balls run out, AfterBrosil stores the score, updates the score to beat and, after
 * the last shooter of a group, decides who advances. The field round selects the group: round 1 is
 * all six, round 2 the finalists in rnd2, and rounds 3 and 4 are tiebreak groups in sporyat. Every
 * turn starts with a click on button1, and the form can close only after a winner is set and the
 * Exit button is pressed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using System.Linq;
using System.Drawing;
using System.Resources;

namespace TBM2010
{
    /// <summary>
    /// The event handlers share their state through the public fields below. The caller must assign
    /// MyGame before the form loads, because Form3Point_Load and every later step read players,
    /// images, records and award tables from it.
    /// </summary>
    public class Form3Point : Form
    {
        public CMyDoc MyGame;
        /// <summary>
        /// sporyat holds the players in the current tiebreak. rnd2 has three finalist slots, filled
        /// from index 2 downward, so the best qualifier sits in slot 2; slots stay null until
        /// someone is placed in them.
        /// </summary>
        public CPlayer[] sporyat, rnd2;
        /// <summary>
        /// GlobalIndex is the current shooter's position in the active array. round is 1 for the
        /// first round, 2 for the final, 3 for a tiebreak over final spots and 4 for a tiebreak
        /// over the title.
        /// </summary>
        public int GlobalIndex, round;
        public bool eng;
        public Timer tmr;
        /// <summary>
        /// Seconds left for the current shooter, lowered by 0.1 on each 100 ms tick.
        /// </summary>
        public double clock;
        /// <summary>
        /// Balls taken by the current shooter, from 0 to 24. Several loops declare their own local
        /// i, which hides this field inside them.
        /// </summary>
        public int i;
        public readonly Random rand = new Random();
        /// <summary>
        /// time is the clock reading at the last shot and wait is the delay before the next one;
        /// the next shot is taken once clock falls to time - wait.
        /// </summary>
        public double wait, time;
        /// <summary>
        /// score is the current shooter's points. tobeat is the figure shown as the score to beat,
        /// recomputed after each turn.
        /// </summary>
        public int score,tobeat;

        /// <summary>
        /// Closing cancels every close request while this is false. Both this flag and exit become
        /// true only through the winner path and the Exit click that follows it.
        /// </summary>
        public bool allowToExit = false;
        public bool exit;

        private DataGridViewImageColumn ColumnImage;
        private DataGridViewTextBoxColumn ColumnPlayer;
        private DataGridViewTextBoxColumn Column1round;
        private DataGridViewTextBoxColumn Column2round;
        private DataGridViewTextBoxColumn ColumnName;
        private DataGridViewImageColumn Shot1;
        private DataGridViewImageColumn Shot2;
        private DataGridViewImageColumn Shot3;
        private DataGridViewImageColumn Shot4;
        private DataGridViewImageColumn Shot5;
        private DataGridView dataGridView1;
        private DataGridView dataGridView2;
        private ListBox listBox1;
        private ListBox listBox_scores;
        private Button button1;
        private Label label1;
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// eng is stored before InitializeComponent because the column headers, list labels and
        /// button caption are chosen from it there.
        /// </summary>
        public Form3Point(bool engl)
        {
            eng = engl;
            InitializeComponent();
            ShowInTaskbar = false;
        }

        /// <summary>
        /// Disposes the designer container together with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. dataGridView1 lists the six participants with team logo, name and
        /// both round scores, and clicking a row calls Show_Scores. dataGridView2 shows five racks
        /// of five balls for one player. listBox_scores sits beside the labels for record, score to
        /// beat and current score, and label1 shows the countdown.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle alternatingStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle cellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle alternatingStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle cellStyle2 = new DataGridViewCellStyle();
            this.dataGridView1 = new DataGridView();
            this.ColumnImage = new DataGridViewImageColumn();
            this.ColumnPlayer = new DataGridViewTextBoxColumn();
            this.Column1round = new DataGridViewTextBoxColumn();
            this.Column2round = new DataGridViewTextBoxColumn();
            this.dataGridView2 = new DataGridView();
            this.ColumnName = new DataGridViewTextBoxColumn();
            this.Shot1 = new DataGridViewImageColumn();
            this.Shot2 = new DataGridViewImageColumn();
            this.Shot3 = new DataGridViewImageColumn();
            this.Shot4 = new DataGridViewImageColumn();
            this.Shot5 = new DataGridViewImageColumn();
            this.listBox1 = new ListBox();
            this.listBox_scores = new ListBox();
            this.button1 = new Button();
            this.label1 = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            alternatingStyle1.BackColor = Color.White;
            alternatingStyle1.ForeColor = Color.Black;
            alternatingStyle1.SelectionBackColor = Color.PaleTurquoise;
            alternatingStyle1.SelectionForeColor = Color.Black;
            this.dataGridView1.AlternatingRowsDefaultCellStyle = alternatingStyle1;
            this.dataGridView1.ColumnHeadersHeight = 21;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
                this.ColumnImage,
                this.ColumnPlayer,
                this.Column1round,
                this.Column2round});
            cellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            cellStyle1.BackColor = Color.White;
            cellStyle1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            cellStyle1.ForeColor = Color.Black;
            cellStyle1.SelectionBackColor = Color.PaleTurquoise;
            cellStyle1.SelectionForeColor = Color.Black;
            cellStyle1.WrapMode = DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = cellStyle1;
            this.dataGridView1.Location = new Point(12, 11);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 24;
            this.dataGridView1.RowTemplate.Resizable = DataGridViewTriState.False;
            this.dataGridView1.ScrollBars = ScrollBars.None;
            this.dataGridView1.Size = new Size(303, 167);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellClick += new DataGridViewCellEventHandler(this.Show_Scores);
            // 
            // ColumnImage
            // 
            this.ColumnImage.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            string team_text; if (!eng) team_text = "Команда"; else team_text = "Team";
            this.ColumnImage.HeaderText = team_text;
            this.ColumnImage.MinimumWidth = 70;
            this.ColumnImage.Name = "ColumnImage";
            this.ColumnImage.ReadOnly = true;
            this.ColumnImage.Resizable = DataGridViewTriState.False;
            this.ColumnImage.Width = 70;
            // 
            // ColumnPlayer
            // 
            string player_text; if (!eng) player_text = "Игрок"; else player_text = "Player";
            this.ColumnPlayer.HeaderText = player_text;
            this.ColumnPlayer.MinimumWidth = 150;
            this.ColumnPlayer.Name = "ColumnPlayer";
            this.ColumnPlayer.ReadOnly = true;
            this.ColumnPlayer.Resizable = DataGridViewTriState.False;
            this.ColumnPlayer.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.ColumnPlayer.Width = 150;
            // 
            // Column1round
            // 
            string round1_text; if (!eng) round1_text = "1 рнд"; else round1_text = "1st";
            this.Column1round.HeaderText = round1_text;
            this.Column1round.MinimumWidth = 40;
            this.Column1round.Name = "Column1round";
            this.Column1round.ReadOnly = true;
            this.Column1round.Resizable = DataGridViewTriState.False;
            this.Column1round.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column1round.Width = 40;
            // 
            // Column2round
            // 
            string round2_text; if (!eng) round2_text = "2 рнд"; else round2_text = "2nd";
            this.Column2round.HeaderText = round2_text;
            this.Column2round.MinimumWidth = 40;
            this.Column2round.Name = "Column2round";
            this.Column2round.ReadOnly = true;
            this.Column2round.Resizable = DataGridViewTriState.False;
            this.Column2round.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column2round.Width = 40;
            // 
            // dataGridView2
            // 
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.AllowUserToDeleteRows = false;
            this.dataGridView2.AllowUserToResizeColumns = false;
            this.dataGridView2.AllowUserToResizeRows = false;
            alternatingStyle2.BackColor = Color.White;
            alternatingStyle2.ForeColor = Color.Black;
            alternatingStyle2.SelectionBackColor = Color.White;
            alternatingStyle2.SelectionForeColor = Color.Black;
            this.dataGridView2.AlternatingRowsDefaultCellStyle = alternatingStyle2;
            this.dataGridView2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.Columns.AddRange(new DataGridViewColumn[] {
                this.ColumnName,
                this.Shot1,
                this.Shot2,
                this.Shot3,
                this.Shot4,
                this.Shot5});
            cellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            cellStyle2.BackColor = Color.White;
            cellStyle2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            cellStyle2.ForeColor = Color.Black;
            cellStyle2.SelectionBackColor = Color.White;
            cellStyle2.SelectionForeColor = Color.Black;
            cellStyle2.WrapMode = DataGridViewTriState.False;
            this.dataGridView2.DefaultCellStyle = cellStyle2;
            this.dataGridView2.Location = new Point(12, 229);
            this.dataGridView2.MultiSelect = false;
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.RowHeadersVisible = false;
            this.dataGridView2.RowTemplate.Resizable = DataGridViewTriState.False;
            this.dataGridView2.ScrollBars = ScrollBars.None;
            this.dataGridView2.Size = new Size(303, 133);
            this.dataGridView2.TabIndex = 1;
            // 
            // ColumnName
            // 
            this.ColumnName.HeaderText = "M. Dickerson";
            this.ColumnName.MinimumWidth = 100;
            this.ColumnName.Name = "ColumnName";
            this.ColumnName.ReadOnly = true;
            this.ColumnName.Resizable = DataGridViewTriState.False;
            this.ColumnName.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // Shot1
            // 
            this.Shot1.HeaderText = "1";
            this.Shot1.MinimumWidth = 40;
            this.Shot1.Name = "Shot1";
            this.Shot1.ReadOnly = true;
            this.Shot1.Resizable = DataGridViewTriState.False;
            this.Shot1.Width = 40;
            // 
            // Shot2
            // 
            this.Shot2.HeaderText = "2";
            this.Shot2.MinimumWidth = 40;
            this.Shot2.Name = "Shot2";
            this.Shot2.ReadOnly = true;
            this.Shot2.Resizable = DataGridViewTriState.False;
            this.Shot2.Width = 40;
            // 
            // Shot3
            // 
            this.Shot3.HeaderText = "3";
            this.Shot3.MinimumWidth = 40;
            this.Shot3.Name = "Shot3";
            this.Shot3.ReadOnly = true;
            this.Shot3.Resizable = DataGridViewTriState.False;
            this.Shot3.Width = 40;
            // 
            // Shot4
            // 
            this.Shot4.HeaderText = "4";
            this.Shot4.MinimumWidth = 40;
            this.Shot4.Name = "Shot4";
            this.Shot4.ReadOnly = true;
            this.Shot4.Resizable = DataGridViewTriState.False;
            this.Shot4.Width = 40;
            // 
            // Shot5
            // 
            this.Shot5.HeaderText = "5";
            this.Shot5.MinimumWidth = 40;
            this.Shot5.Name = "Shot5";
            this.Shot5.ReadOnly = true;
            this.Shot5.Resizable = DataGridViewTriState.False;
            this.Shot5.Width = 40;
            // 
            // listBox1
            // 
            this.listBox1.BackColor = SystemColors.Control;
            this.listBox1.BorderStyle = BorderStyle.None;
            this.listBox1.ForeColor = Color.DarkGreen;
            this.listBox1.FormattingEnabled = true;
            if (!eng)
                this.listBox1.Items.AddRange(new object[] {
                    "Абсолютный рекорд :",
                    "Набрать не менее :",
                    "Результат :"});
            else
                this.listBox1.Items.AddRange(new object[] {
                    "Absolute record :",
                    "Score to beat :",
                    "Current score :"});
            this.listBox1.Location = new Point(12, 184);
            this.listBox1.Name = "listBox1";
            this.listBox1.RightToLeft = RightToLeft.Yes;
            this.listBox1.Size = new Size(111, 39);
            this.listBox1.TabIndex = 2;
            // 
            // listBox_scores
            // 
            this.listBox_scores.BackColor = SystemColors.Control;
            this.listBox_scores.BorderStyle = BorderStyle.None;
            this.listBox_scores.ForeColor = Color.DarkGreen;
            this.listBox_scores.FormattingEnabled = true;
            this.listBox_scores.Items.AddRange(new object[] {
                "25",
                "20",
                "16"});
            this.listBox_scores.Location = new Point(125, 184);
            this.listBox_scores.Name = "listBox_scores";
            this.listBox_scores.RightToLeft = RightToLeft.No;
            this.listBox_scores.Size = new Size(15, 39);
            this.listBox_scores.TabIndex = 3;
            // 
            // button1
            // 
            this.button1.BackColor = Color.Moccasin;
            this.button1.FlatStyle = FlatStyle.Popup;
            this.button1.Font = new Font("Impact", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.button1.ForeColor = Color.RoyalBlue;
            this.button1.Location = new Point(222, 184);
            this.button1.Name = "button1";
            this.button1.Size = new Size(93, 39);
            this.button1.TabIndex = 4;
            string next_text; if (!eng) next_text = "Следующий участник"; else next_text = "Next participant";
            this.button1.Text = next_text;
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // label1
            // 
            this.label1.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.label1.Location = new Point(146, 178);
            this.label1.Name = "label1";
            this.label1.Size = new Size(75, 50);
            this.label1.TabIndex = 5;
            this.label1.Text = "60.0";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // Form3Point
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(327, 373);
            this.ControlBox = false;
            this.MaximizeBox = false;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.listBox_scores);
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.dataGridView2);
            this.Controls.Add(this.dataGridView1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Name = "Form3Point";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Three-Point Shootout";
            this.Load += new EventHandler(this.Form3Point_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Hooked to FormClosing in Form3Point_Load. It cancels the close until button1_Click sets
        /// allowToExit on the Exit path.
        /// </summary>
        void Closing(object sender, FormClosingEventArgs e)
        {
            if (!allowToExit) e.Cancel = true;
        }

        /// <summary>
        /// Prepares a fresh contest: the size is locked, all round and tiebreak scores are zeroed,
        /// the season's award entry lists the six participants, the timer and closing guard are set
        /// up, and the first player's empty racks are shown.
        /// </summary>
        void Form3Point_Load(object sender, EventArgs e)
        {
            MaximumSize = Bounds.Size;
            Icon = MyGame.icon;
            sporyat = null;
            // These loops assume exactly six entries in n3pointShoot. MyGame.awards is indexed by
            // the season offset year - first.
            for (int i = 0; i < 6; ++i)
            {
                MyGame.n3pointShoot[i].spornyy = 0;
                MyGame.n3pointShoot[i].round2 = 0;
                MyGame.n3pointShoot[i].round1 = 0;
            }
            for (int i = 0; i < 6; ++i)
                MyGame.awards[MyGame.year - MyGame.first].n3pointShoot[i] = MyGame.n3pointShoot[i].fullName() + " (" + MyGame.n3pointShoot[i].position() + " " + MyGame.NBATeams[MyGame.n3pointShoot[i].myTeam].abbr + ")";
            dataGridView1.RowCount = 6; dataGridView2.RowCount = 5;
            // The timer is created but not started; button1_Click starts it for each turn and
            // Tickaet stops it.
            tmr = new Timer(); tmr.Interval = 100; tmr.Tick += new EventHandler(On_Tick);
            round = 1;
            this.FormClosing +=new FormClosingEventHandler(Closing);
            for (int j = 0; j < 6; ++j) 
            {
                // Clears every rack flag so no made shots from an earlier contest are drawn.
                MyGame.n3pointShoot[j].avaliable = true; for (int i = 0; i < 5; ++i)
                { MyGame.n3pointShoot[j].Rack1[i] = false; MyGame.n3pointShoot[j].Rack2[i] = false; MyGame.n3pointShoot[j].Rack3[i] = false; MyGame.n3pointShoot[j].Rack4[i] = false; MyGame.n3pointShoot[j].Rack5[i] = false; }
            }
            string start_text; if (!eng) start_text = "Начать соревнование"; else start_text = "Start shootout";
            button1.Text = start_text;
            // tobeat and score are still 0 here, so the score list shows zeros for both.
            Real_show(MyGame.n3pointShoot, 0);
        }
        /// <summary>
        /// Redraws the rack grid and the score list for ar[ind]. It then refreshes all six rows of
        /// dataGridView1 from n3pointShoot, whichever array ar is; rnd2 and sporyat are filled with
        /// elements taken from n3pointShoot.
        /// </summary>
        void Real_show(CPlayer[] ar, int ind)
        {
            // Clearing and resetting RowCount gives five empty rows before the cells are written.
            dataGridView2.Rows.Clear(); dataGridView2.RowCount = 5;
            CPlayer obj = ar[ind];
            string pos1; if (!eng) pos1 = "Позиция 1"; else pos1 = "1st point";
            string pos2; if (!eng) pos2 = "Позиция 2"; else pos2 = "2nd point";
            string pos3; if (!eng) pos3 = "Позиция 3"; else pos3 = "3rd point";
            string pos4; if (!eng) pos4 = "Позиция 4"; else pos4 = "4th point";
            string pos5; if (!eng) pos5 = "Позиция 5"; else pos5 = "5th point";

            // The first column header carries the shown player's short name, and each row is
            // labelled with its rack position.
            dataGridView2.Columns[0].HeaderText = obj.shortName();
            dataGridView2[0, 0].Value = pos1;
            dataGridView2[0, 1].Value = pos2;
            dataGridView2[0, 2].Value = pos3;
            dataGridView2[0, 3].Value = pos4;
            dataGridView2[0, 4].Value = pos5;

            // Column i+1 of row r shows ball i of rack r+1. A made ball at positions 0–3 shows
            // ball, a made ball at position 4 shows money_ball, and a miss or untaken ball shows
            // logo_empty.
            for (int i = 0; i < 5; ++i)
            {
                if (obj.Rack1[i] && i != 4) dataGridView2[i + 1, 0].Value = MyGame.ball; else if (i != 4) dataGridView2[i + 1, 0].Value = MyGame.logo_empty;
                if (obj.Rack1[i] && i == 4) dataGridView2[i + 1, 0].Value = MyGame.money_ball; else if (i == 4) dataGridView2[i + 1, 0].Value = MyGame.logo_empty;

                if (obj.Rack2[i] && i != 4) dataGridView2[i + 1, 1].Value = MyGame.ball; else if (i != 4) dataGridView2[i + 1, 1].Value = MyGame.logo_empty;
                if (obj.Rack2[i] && i == 4) dataGridView2[i + 1, 1].Value = MyGame.money_ball; else if (i == 4) dataGridView2[i + 1, 1].Value = MyGame.logo_empty;

                if (obj.Rack3[i] && i != 4) dataGridView2[i + 1, 2].Value = MyGame.ball; else if (i != 4) dataGridView2[i + 1, 2].Value = MyGame.logo_empty;
                if (obj.Rack3[i] && i == 4) dataGridView2[i + 1, 2].Value = MyGame.money_ball; else if (i == 4) dataGridView2[i + 1, 2].Value = MyGame.logo_empty;

                if (obj.Rack4[i] && i != 4) dataGridView2[i + 1, 3].Value = MyGame.ball; else if (i != 4) dataGridView2[i + 1, 3].Value = MyGame.logo_empty;
                if (obj.Rack4[i] && i == 4) dataGridView2[i + 1, 3].Value = MyGame.money_ball; else if (i == 4) dataGridView2[i + 1, 3].Value = MyGame.logo_empty;

                if (obj.Rack5[i] && i != 4) dataGridView2[i + 1, 4].Value = MyGame.ball; else if (i != 4) dataGridView2[i + 1, 4].Value = MyGame.logo_empty;
                if (obj.Rack5[i] && i == 4) dataGridView2[i + 1, 4].Value = MyGame.money_ball; else if (i == 4) dataGridView2[i + 1, 4].Value = MyGame.logo_empty;
            }

            listBox_scores.Items.Clear();
            // The record line shows the first entry of Rec3pSO through ShowRecord, or "0" when
            // that entry is null.
            if (MyGame.Rec3pSO[0] != null) listBox_scores.Items.Add(MyGame.ShowRecord(MyGame.Rec3pSO, 0, 0));
            else listBox_scores.Items.Add("0");
            listBox_scores.Items.Add(tobeat.ToString());
            listBox_scores.Items.Add(score.ToString());

            for (int j = 0; j < 6; ++j)
            {
                dataGridView1[0, j].Value = MyGame.NBATeams[MyGame.n3pointShoot[j].myTeam].logo;
                dataGridView1[1, j].Value = MyGame.n3pointShoot[j].fullName();
                int r2, r1;
                r1 = MyGame.n3pointShoot[j].round1; dataGridView1[2, j].Value = r1.ToString();
                // A zero score is shown as an empty cell, so unplayed rounds and the scores
                // AfterBrosil zeroes appear blank.
                if (MyGame.n3pointShoot[j].round1 == 0) dataGridView1[2, j].Value = "";
                r2 = MyGame.n3pointShoot[j].round2; dataGridView1[3, j].Value = r2.ToString();
                if (MyGame.n3pointShoot[j].round2 == 0) dataGridView1[3, j].Value = "";
            }

        }
        void Show_Scores(object sender, DataGridViewCellEventArgs e)
        {

            // Indexes n3pointShoot by the clicked grid row, so it shows that player's current rack
            // flags. Those flags are cleared whenever the round changes.
            Real_show(MyGame.n3pointShoot, dataGridView1.CurrentRow.Index);
        }
        void On_Tick(object sender, EventArgs e)
        {
            // Routes the tick to the array of the current round: n3pointShoot in round 1, rnd2 in
            // round 2, and sporyat in both tiebreak rounds.
            if (round == 1) Tickaet(MyGame.n3pointShoot, GlobalIndex);
            else if (round == 2) Tickaet(rnd2, GlobalIndex);
            else if (round == 3 || round == 4) Tickaet(sporyat, GlobalIndex);
        }
        /// <summary>
        /// Runs on every tick for shooter ar[ind]. It shows the clock, then either ends the turn
        /// or, once the delay since the last shot has passed, takes the next shot.
        /// </summary>
        void Tickaet(CPlayer[] ar, int ind)
        {
            // The clock is rounded to one decimal for display and then lowered by 0.1, so a
            // 60-second turn lasts about 600 ticks.
            Decimal prnt = (Decimal)clock;
            prnt = Decimal.Round(prnt, 1);
            label1.Text = prnt.ToString(); clock -= 0.1;

            // The turn ends when the clock reaches zero or after the 25th ball (i = 25). The clock
            // is zeroed and the timer stopped before AfterBrosil runs, so no later tick acts on
            // this shooter.
            if (clock <= 0 || i > 24)
            {
                prnt = (Decimal)clock;
                prnt = Decimal.Round(prnt, 1);
                label1.Text = prnt.ToString(); clock -= 0.1;

                clock = 0;
                tmr.Stop();
                AfterBrosil(ar, ind);
            }
            else if (clock <= time - wait)
            {

                // A make has a chance of n3pts in 140, because Next(140) returns 0–139. With n3pts
                // 70 about half the balls go in, and with 140 or more every ball does.
                if (rand.Next(140) < ar[ind].n3pts)
                {
                    double delta1, delta2;
                    // delta1 is 1 or 2 whole seconds; delta2 counts tenths, from rand.Next(10)
                    // plus rand.Next(19 - speed/10) with integer division. For speed 80 the second
                    // bound is 11, so delta2 runs 0–19 and wait runs 1.0–3.9 seconds. speed/10
                    // must not exceed 19, since Random.Next rejects a negative bound.
                    delta1 = rand.Next(2) + 1;
                    delta2 = rand.Next(10) + rand.Next(19 - ar[ind].speed / 10);
                    wait = delta1 + delta2 / 10;
                    time = clock;
                    // Ball i lands in rack i/5 + 1 at position i % 5: balls 0–4 go to Rack1, 5–9
                    // to Rack2, and 20–24 to Rack5.
                    if (i > 19) ar[ind].Rack5[i % 5] = true;
                    else if (i > 14) ar[ind].Rack4[i % 5] = true;
                    else if (i > 9) ar[ind].Rack3[i % 5] = true;
                    else if (i > 4) ar[ind].Rack2[i % 5] = true;
                    else ar[ind].Rack1[i % 5] = true;
                    // The last ball of each rack is worth 2 and the others 1. A perfect turn
                    // therefore scores 5 × (4 + 2) = 30, the top value the round 3 scan in
                    // AfterBrosil starts from.
                    if (i % 5 == 4) score = score + 2; else score++;
                    i++;
                    Real_show(ar, ind);
                }
                else
                {
                    // A miss draws the same kind of delay and still uses up ball i.
                    double delta1, delta2;
                    delta1 = rand.Next(2) + 1;
                    delta2 = rand.Next(10) + rand.Next(19 - ar[ind].speed / 10);
                    wait = delta1 + delta2 / 10;
                    time = clock;
                    i++;
                    Real_show(ar, ind);
                }
            }
        }
        /// <summary>
        /// Closes the form once a winner exists; otherwise it starts the next turn for the shooter
        /// chosen by round and GlobalIndex.
        /// </summary>
        void button1_Click(object sender, EventArgs e)
        {
            if (exit)
            {

                // allowToExit is set just before Close so the Closing handler lets this close
                // through.
                tmr.Dispose();
                rnd2 = null;
                if (sporyat != null) sporyat = null;
                allowToExit = true;
                this.Close();
            }
            else
            {
                string message; if (!eng) message = "Спорные броски"; else message = "Additional round";
                string message2; if (!eng) message2 = "Второй раунд"; else message2 = "Second round";
                string message3; if (!eng) message3 = "Начать соревнование"; else message3 = "Start shootout";
                // The start, second-round and tiebreak captions change to the next-participant
                // caption once that turn begins; other captions are left as they are.
                if (button1.Text == message || button1.Text == message2 || button1.Text == message3) { string message4; if (!eng) message4 = "Следующий участник"; else message4 = "Next participant"; button1.Text = message4; }
                // Resets the turn: 60 seconds, the first ball, half a second before the first shot
                // (clock 59.5) and zero points. A round 3 tiebreak gets 24 seconds instead, while
                // round 4 keeps 60.
                clock = 60.000000000001; i = 0; wait = 0.5; score = 0; time = clock; if (round == 3) { clock = 24.000000000001; time = clock; }
                // The button stays disabled until AfterBrosil enables it again, so a second turn
                // cannot start while the timer runs.
                tmr.Start(); button1.Enabled = false;
            }
        }


        /// <summary>
        /// Runs once per finished turn. It stores the score and updates tobeat. It then either
        /// advances GlobalIndex or, after the group's last shooter, decides who advances and sets
        /// round, the button caption and the array used by the next turns.
        /// </summary>
        void AfterBrosil(CPlayer[] ar, int ind)
        {
            // When the turn ended on time, the label is set to zero and repainted at once.
            if (clock < 0.1) { label1.Text = "0,0"; label1.Refresh(); }
            // Every turn, tiebreaks included, is offered to the shootout record table.
            MyGame.AddRecord(MyGame.Rec3pSO, score, ar[ind].fullName(), MyGame.NBATeams[ar[ind].myTeam].fullName(), null);
            // A tiebreak score goes to spornyy and is also copied into round1 (round 3) or round2
            // (round 4), so the table shows it in the column it decides.
            if (round == 1) ar[ind].round1 = score;
            else if (round == 2) ar[ind].round2 = score;
            else if (round == 3) { ar[ind].spornyy = score; ar[ind].round1 = ar[ind].spornyy; }
            else if (round == 4) { ar[ind].spornyy = score; ar[ind].round2 = ar[ind].spornyy; }

            // Round 1: the best and second-best round1 scores are found by strict comparison and
            // marked unavailable, with the first index winning ties. tobeat becomes the best of
            // the rest, the third-best score. With 20, 18, 15 and 12 so far, tobeat is 15; with
            // fewer than three positive scores, tobeat keeps its old value.
            if (round == 1)
            {
                for (int j = 0; j < MyGame.n3pointShoot.Length; ++j) MyGame.n3pointShoot[j].avaliable = true;
                int x = 0, x1 = 0;
                for (int j = 0; j < 6; ++j)
                    if (MyGame.n3pointShoot[j].avaliable && MyGame.n3pointShoot[j].round1 > x)
                    { x = MyGame.n3pointShoot[j].round1; x1 = j; }
                x = 0; MyGame.n3pointShoot[x1].avaliable = false;
                for (int j = 0; j < 6; ++j)
                    if (MyGame.n3pointShoot[j].avaliable && MyGame.n3pointShoot[j].round1 > x)
                    { x = MyGame.n3pointShoot[j].round1; x1 = j; }
                x = 0; MyGame.n3pointShoot[x1].avaliable = false;
                for (int j = 0; j < 6; ++j)
                    if (MyGame.n3pointShoot[j].avaliable && MyGame.n3pointShoot[j].round1 > x) { x = MyGame.n3pointShoot[j].round1; tobeat = x; }
            }
            else if (round == 3)
            {
                // Round 3: kolvo counts the empty slots in rnd2. The top kolvo - 1 tiebreak scores
                // are excluded, and the next best becomes tobeat, the score needed to take the
                // last open slot. With one open slot nobody is excluded.
                for (int i = 0; i < MyGame.n3pointShoot.Length; ++i) MyGame.n3pointShoot[i].avaliable = true;
                int kolvo = 0;
                for (int i = 0; i < rnd2.Length; ++i) { if (rnd2[i] == null) ++kolvo; }
                int temp = 0;
                int num = 0;
                for (int ggg = 0; ggg < kolvo - 1; ++ggg)
                {
                    for (int j = 0; j < ar.Length; ++j)
                        if (ar[j].avaliable && ar[j].spornyy > temp)
                        { temp = ar[j].spornyy; num = j; }
                    temp = 0; ar[num].avaliable = false;
                }
                for (int j = 0; j < ar.Length; ++j)
                    if (ar[j].avaliable && ar[j].spornyy > temp)
                    { temp = ar[j].spornyy; tobeat = temp; num = j; }
            }
            else if (round == 2)
            {
                // Round 2: tobeat is the best final score so far.
                int temp = 0; for (int i = 0; i < ar.Length; ++i) { if (ar[i].avaliable && ar[i].round2 > temp) { temp = ar[i].round2; tobeat = temp; } }
            }
            else if (round == 4)
            {
                // Round 4: tobeat is the best title-tiebreak score so far.
                int temp = 0; for (int i = 0; i < ar.Length; ++i) { if (ar[i].avaliable && ar[i].spornyy > temp) { temp = ar[i].spornyy; tobeat = temp; } }
            }

            // Enabled again so the next turn, or the next round, can be started.
            button1.Enabled = true;

            // The last shooter of the active array ends the group; otherwise GlobalIndex simply
            // moves on.
            if (GlobalIndex + 1 >= ar.Length)
            {
                // Both counters restart for the next group.
                GlobalIndex = 0; tobeat = 0;
                // End of round 1. The code finds the top round1 score (index top) and the
                // second-best, marks both unavailable, and takes razn as the third-best score
                // among the rest.
                if (round == 1)
                {
                    for (int i = 0; i < ar.Length; ++i) ar[i].avaliable = true;
                    int razn = 0; int top = 0; int t = 0;
                    for (int i = 0; i < ar.Length; ++i)
                    {
                        if (ar[i].avaliable && ar[i].round1 > razn)
                        { razn = ar[i].round1; top = i; t = top; }
                    }
                    razn = 0; ar[t].avaliable = false;
                    for (int i = 0; i < ar.Length; ++i)
                        if (ar[i].avaliable && ar[i].round1 > razn)
                        { razn = ar[i].round1; t = i; }
                    razn = 0; ar[t].avaliable = false;

                    for (int i = 0; i < ar.Length; ++i)
                    {
                        if (ar[i].avaliable && ar[i].round1 > razn)
                            razn = ar[i].round1;
                    }
                    // outin1 counts players sharing the top score, outin counts those sharing
                    // razn, and outin3 counts those below razn.
                    int outin = 0, outin1 = 0; for (int i = 0; i < ar.Length; ++i)
                    {
                        if (ar[i].round1 == ar[top].round1) ++outin1;
                    }
                    for (int i = 0; i < ar.Length; ++i)
                    {
                        if (ar[i].round1 == razn) ++outin;
                    }
                    int outin3 = 0; for (int i = 0; i < ar.Length; ++i)
                    {
                        if (ar[i].round1 < razn) ++outin3;
                    }
                    // When exactly three share the top score, or exactly three are below razn, the
                    // top three are already settled and the tie is ignored. For example, 20, 18,
                    // 18, 10, 9, 8 gives razn 18 with outin 2, but outin3 is 3. A settled cut
                    // lowers razn by one so the strict test below admits the player at the cut.
                    if (outin1 == 3) outin = 1; if (outin3 == 3) outin = 1;
                    if (outin <= 1)
                    {
                        razn = razn - 1;
                    }
                    // rnd2 is filled from slot 2 downward with the best remaining players scoring
                    // above razn; max = 38 means nobody was found. Scores 20, 18, 15, 12, 10, 9
                    // give razn 14 and rnd2 = {15, 18, 20}. Scores 20, 18, 15, 15, 10, 9 keep razn
                    // at 15, so only 20 and 18 are placed and slot 0 stays null.
                    rnd2 = new CPlayer[3]; int abc = 2;
                    for (int i = 0; i < ar.Length; ++i) ar[i].avaliable = true;
                    for (int i = 0; i < 3; ++i)
                    {
                        int max = 38, val = razn; for (int j = 0; j < ar.Length; ++j) { if (ar[j].avaliable && ar[j].round1 > val && rnd2[abc] == null) { val = ar[j].round1; max = j; } }
                        if (max != 38)
                        {
                            rnd2[abc] = ar[max]; --abc; ar[max].avaliable = false;
                        }
                    }
                    // A tie at the cut: the players scoring exactly razn form the tiebreak group,
                    // and round becomes 3. Players below razn are shaded pink. round1 is zeroed
                    // for everyone at or below razn, so the tied players' cells stay blank until
                    // their tiebreak score is copied in.
                    if (outin > 1)
                    {//спорняк
                        sporyat = new CPlayer[outin];
                        outin = 0;
                        for (int i = 0; i < ar.Length; ++i)
                            if (ar[i].round1 == razn)
                            { sporyat[outin] = ar[i]; ++outin; }
                        round = 3; string message4; if (!eng) message4 = "Спорные броски"; else message4 = "Additional round"; button1.Text = message4;
                        for (int i = 0; i < 6; ++i)
                        {
                            MyGame.n3pointShoot[i].spornyy = 0;
                            if (MyGame.n3pointShoot[i].round1 < razn)
                            {
                                Color pink = Color.Pink;
                                dataGridView1.Rows[i].DefaultCellStyle.BackColor = pink;
                            }
                            if (MyGame.n3pointShoot[i].round1 <= razn) MyGame.n3pointShoot[i].round1 = 0;
                        }
                        // Rack flags are cleared so the tiebreak starts with empty racks.
                        for (int j = 0; j < 6; ++j)
                        {
                            MyGame.n3pointShoot[j].avaliable = true; for (int i = 0; i < 5; ++i)
                            { MyGame.n3pointShoot[j].Rack1[i] = false; MyGame.n3pointShoot[j].Rack2[i] = false; MyGame.n3pointShoot[j].Rack3[i] = false; MyGame.n3pointShoot[j].Rack4[i] = false; MyGame.n3pointShoot[j].Rack5[i] = false; }
                        }
                        Real_show(sporyat, 0);

                    }
                    else
                    {
                        // No tie at the cut: every player not in rnd2 is shaded pink and loses
                        // round1. The final starts with rnd2[0], the third qualifier.
                        round = 2;
                        string message2; if (!eng) message2 = "Второй раунд"; else message2 = "Second round";
                        button1.Text = message2;
                        for (int j = 0; j < 6; ++j)
                        {
                            MyGame.n3pointShoot[j].avaliable = true; for (int i = 0; i < 5; ++i)
                            { MyGame.n3pointShoot[j].Rack1[i] = false; MyGame.n3pointShoot[j].Rack2[i] = false; MyGame.n3pointShoot[j].Rack3[i] = false; MyGame.n3pointShoot[j].Rack4[i] = false; MyGame.n3pointShoot[j].Rack5[i] = false; }
                        }
                        for (int j = 0; j < 6; ++j)
                        {
                            bool outin2 = false;
                            for (int i = 0; i < 3; ++i) if (MyGame.n3pointShoot[j] == rnd2[i]) outin2 = true;
                            if (!outin2)
                            {
                                MyGame.n3pointShoot[j].round1 = 0;
                                Color shtorm = Color.Pink;
                                dataGridView1.Rows[j].DefaultCellStyle.BackColor = shtorm;
                            }
                            if (MyGame.n3pointShoot[j].round1 <= razn) MyGame.n3pointShoot[j].round1 = 0;
                        }

                        Real_show(rnd2, 0);

                    }
                }

                else if (round == 3)
                {
                    // End of round 3. The open rnd2 slots are handed out by tiebreak score,
                    // scanning from 30, the highest possible, down to 0. If all howM players at a
                    // score fit into the otgon empty slots, each goes into the highest empty slot.
                    // If several share a score and there are fewer slots than players, they start
                    // a new tiebreak. For one open slot, tiebreak scores 7 and 5 place the 7,
                    // while 6 and 6 send both players to another tiebreak.
                    for (int can = 30; can >= 0; --can)
                    {
                        int howM = 0; int otgon = 0;
                        for (int i = 0; i < ar.Length; ++i)
                        {
                            if (ar[i].spornyy == can) ++howM;
                        }
                        for (int i = 0; i < rnd2.Length; ++i)
                        {
                            if (rnd2[i] == null) ++otgon;
                        }
                        if (howM > 0 && otgon >= howM)
                        {

                            for (int i = 0; i < ar.Length; ++i)
                            {
                                if (ar[i].spornyy == can)
                                {
                                    for (int ggg = 2; ggg >= 0; --ggg)
                                        if (rnd2[ggg] == null)
                                        {
                                            rnd2[ggg] = ar[i];
                                            --otgon;
                                            break;
                                        }
                                        else continue;
                                }

                            }
                        }
                        else if (howM > 1 && otgon > 0)
                        {
                            CPlayer[] temp2 = new CPlayer[ar.Length];
                            for (int i = 0; i < ar.Length; ++i) temp2[i] = ar[i];

                            // The new tiebreak group holds exactly the howM players with score
                            // can, and round stays 3.
                            sporyat = new CPlayer[howM]; int abc = 0;
                            for (int i = 0; i < temp2.Length; ++i)
                            {
                                if (temp2[i].spornyy == can)
                                {
                                    sporyat[abc] = temp2[i]; ++abc;
                                }
                            }
                            round = 3; string message4; if (!eng) message4 = "Спорные броски"; else message4 = "Additional round"; button1.Text = message4;

                            // Racks are cleared. Players in neither rnd2 nor the new group are
                            // shaded pink and lose round1. The new group's round1 and every
                            // spornyy are zeroed before the replay.
                            for (int j = 0; j < 6; ++j)
                            {
                                MyGame.n3pointShoot[j].avaliable = true; for (int i = 0; i < 5; ++i)
                                { MyGame.n3pointShoot[j].Rack1[i] = false; MyGame.n3pointShoot[j].Rack2[i] = false; MyGame.n3pointShoot[j].Rack3[i] = false; MyGame.n3pointShoot[j].Rack4[i] = false; MyGame.n3pointShoot[j].Rack5[i] = false; }
                            }
                            for (int j = 0; j < 6; ++j)
                            {
                                bool outin2 = false;
                                for (int i = 0; i < 3; ++i) if (MyGame.n3pointShoot[j] == rnd2[i]) outin2 = true;
                                for (int i = 0; i < sporyat.Length; ++i)
                                {
                                    sporyat[i].round1 = 0;
                                    if (MyGame.n3pointShoot[j] == sporyat[i]) outin2 = true;
                                }
                                if (!outin2)
                                {
                                    MyGame.n3pointShoot[j].round1 = 0;
                                    Color shtorm = Color.Pink;
                                    dataGridView1.Rows[j].DefaultCellStyle.BackColor = shtorm;
                                }
                                MyGame.n3pointShoot[j].spornyy = 0;
                            }

                            Real_show(sporyat, 0);
                            break;
                        }
                        // Once every slot is filled, the final begins with rnd2[0]. While slots
                        // remain open, the scan continues with the next lower score.
                        if (otgon == 0)
                        {
                            round = 2;
                            string message2; if (!eng) message2 = "Второй раунд"; else message2 = "Second round";
                            button1.Text = message2;
                            for (int j = 0; j < 6; ++j)
                            {
                                MyGame.n3pointShoot[j].avaliable = true; for (int i = 0; i < 5; ++i)
                                { MyGame.n3pointShoot[j].Rack1[i] = false; MyGame.n3pointShoot[j].Rack2[i] = false; MyGame.n3pointShoot[j].Rack3[i] = false; MyGame.n3pointShoot[j].Rack4[i] = false; MyGame.n3pointShoot[j].Rack5[i] = false; }
                            }
                            for (int j = 0; j < 6; ++j)
                            {
                                bool outin2 = false;
                                for (int i = 0; i < 3; ++i) if (MyGame.n3pointShoot[j] == rnd2[i]) outin2 = true;
                                if (!outin2)
                                {
                                    MyGame.n3pointShoot[j].round1 = 0;
                                    Color shtorm = Color.Pink;
                                    dataGridView1.Rows[j].DefaultCellStyle.BackColor = shtorm;
                                }
                                MyGame.n3pointShoot[j].spornyy = 0;
                            }

                            Real_show(rnd2, 0);
                        }
                        else continue;
                        // Stops the scan after the final has been set up.
                        break;
                    }
                }

                else if (round == 4)
                {
                    // End of round 4. razn is the best tiebreak score, max is the first player
                    // holding it, and outin counts how many share it.
                    for (int j = 0; j < ar.Length; ++j) ar[j].avaliable = true;
                    int razn = 0, max = 0;
                    for (int i = 0; i < ar.Length; ++i)
                        if (ar[i].spornyy > razn)
                        { razn = ar[i].spornyy; max = i; }
                    int outin = 0; for (int i = 0; i < ar.Length; ++i)
                        if (ar[i].spornyy == razn) ++outin;
                    if (outin <= 1)
                    {
                        razn = razn - 1;
                    }
                    // Another tie for the title replays only the tied players in round 4. Players
                    // whose spornyy is below razn are shaded pink and lose round1. round2 and
                    // spornyy are zeroed for all six.
                    if (outin > 1)
                    {
                        sporyat = new CPlayer[outin]; outin = 0;
                        for (int i = 0; i < ar.Length; ++i)
                            if (ar[i].spornyy == razn)
                            { sporyat[outin] = ar[i]; ++outin; }
                        round = 4; string message4; if (!eng) message4 = "Спорные броски"; else message4 = "Additional round"; button1.Text = message4;
                        for (int j = 0; j < 6; ++j)
                        {
                            MyGame.n3pointShoot[j].avaliable = true; for (int i = 0; i < 5; ++i)
                            { MyGame.n3pointShoot[j].Rack1[i] = false; MyGame.n3pointShoot[j].Rack2[i] = false; MyGame.n3pointShoot[j].Rack3[i] = false; MyGame.n3pointShoot[j].Rack4[i] = false; MyGame.n3pointShoot[j].Rack5[i] = false; }
                        }
                        for (int i = 0; i < 6; ++i)
                        {
                            if (MyGame.n3pointShoot[i].spornyy < razn)
                            {
                                Color shtorm = Color.Pink;
                                dataGridView1.Rows[i].DefaultCellStyle.BackColor = shtorm;
                                MyGame.n3pointShoot[i].round1 = 0;
                            }
                            MyGame.n3pointShoot[i].round2 = 0;
                            MyGame.n3pointShoot[i].spornyy = 0;
                        }

                        Real_show(sporyat, 0);
                    }
                    else
                    {
                        // A single winner: max is found the same way, players with a lower round2
                        // are shaded pink, and the winner's racks are shown.
                        razn = 0; max = 0;
                        for (int i = 0; i < ar.Length; ++i)
                            if (ar[i].spornyy > razn)
                            { razn = ar[i].spornyy; max = i; }
                        for (int i = 0; i < 6; ++i)
                        {
                            if (MyGame.n3pointShoot[i].round2 < razn)
                            {
                                Color shtorm = Color.Pink;
                                dataGridView1.Rows[i].DefaultCellStyle.BackColor = shtorm;
                                MyGame.n3pointShoot[i].round1 = 0;
                            }
                        }
                        Real_show(ar, max);
                        // The winner gets this season's champion flag and flove raised by 2;
                        // Prover_Rat is called once flove passes 99. Three award points are added
                        // when the winner's myTeam equals MyGame.MyTeam.
                        ar[max].player_stats[MyGame.year - ar[max].first_year].n3_shootout_ch = true;
                        ar[max].flove = ar[max].flove + 2; if (ar[max].flove > 99) ar[max].Prover_Rat();
                        if (ar[max].myTeam == MyGame.MyTeam) MyGame.AddAwardPoints(3);
                        // For any season after the first, last year's champion entry loses its
                        // last five characters. With a three-letter team code this turns "Name (PG
                        // XYZ)" into "Name (PG". If that differs from the new winner, the first
                        // rostered player in kolvo_teams teams who matches it loses one flove.
                        if (MyGame.year > MyGame.first) if (MyGame.awards[MyGame.year - MyGame.first - 1].n3pChamp != null)
                            {
                                string fff = MyGame.awards[MyGame.year - MyGame.first - 1].n3pChamp.Remove(MyGame.awards[MyGame.year - MyGame.first - 1].n3pChamp.Length - 5);
                                if (fff != ar[max].fullName() + " (" + ar[max].position())
                                {
                                    bool found = false;
                                    for (int i = 0; i < MyGame.kolvo_teams; ++i)
                                    {
                                        for (int j = 0; j < 15; ++j)
                                        {
                                            if (MyGame.NBATeams[i].roster[j] != null) if (MyGame.NBATeams[i].roster[j].fullName() + " (" + MyGame.NBATeams[i].roster[j].position() == fff)
                                                {
                                                    MyGame.NBATeams[i].roster[j].flove = MyGame.NBATeams[i].roster[j].flove - 1; found = true;
                                                    break;
                                                }
                                                else continue;
                                        }
                                        if (found) break;
                                    }

                                }
                            }
                        // A smaller font lets the winner's name fit in the clock label.
                        label1.Font = new Font("Microsoft Sans Serif", Convert.ToSingle(8.25), FontStyle.Regular, GraphicsUnit.Point, 204);
                        string winner_text; if (!eng) winner_text = "Чемпион "; else winner_text = "Winner is ";
                        label1.Text = winner_text + ar[max].surname + " (" + MyGame.NBATeams[ar[max].myTeam].abbr + ")";
                        // Stores the champion in this season's award record and rewrites the six
                        // participant entries.
                        MyGame.awards[MyGame.year - MyGame.first].n3pChamp = ar[max].fullName() + " (" + ar[max].position() + " " + MyGame.NBATeams[ar[max].myTeam].abbr + ")";
                        for (int i = 0; i < 6; ++i)
                        {
                            MyGame.awards[MyGame.year - MyGame.first].n3pointShoot[i] = MyGame.n3pointShoot[i].fullName() + " (" + MyGame.n3pointShoot[i].position() + " " + MyGame.NBATeams[MyGame.n3pointShoot[i].myTeam].abbr + ")";
                            MyGame.n3pointShoot[i].player_stats[MyGame.year - MyGame.n3pointShoot[i].first_year].n3_shootout = true;
                        }
                        string exxit; if (!eng) exxit = "Выход"; else exxit = "Exit";
                        // exit makes the next click close the form. The next line marks all
                        // participants available again.
                        button1.Text = exxit; exit = true;
                        for (int i = 0; i < MyGame.n3pointShoot.Length; ++i) MyGame.n3pointShoot[i].avaliable = true;
                    }
                }

                else if (round == 2)
                {
                    // End of round 2, handled like round 4 but on round2 scores. If several share
                    // the best final score, they replay as a round 4 tiebreak. Players below razn
                    // are shaded pink and lose round1, and round2 is cleared for everyone at or
                    // below razn, the tied players included.
                    for (int i = 0; i < ar.Length; ++i) ar[i].avaliable = true;
                    int razn = 0; int j = 0;
                    for (int i = 0; i < ar.Length; ++i)
                    {
                        if (ar[i].round2 > razn)
                        { razn = ar[i].round2; j = i; }
                    }
                    int outin = 0;
                    for (int i = 0; i < ar.Length; ++i)
                        if (ar[i].round2 == razn) ++outin;
                    if (outin <= 1)
                    {
                        razn = razn - 1;
                    }

                    if (outin > 1)
                    {
                        sporyat = new CPlayer[outin]; outin = 0;
                        for (int i = 0; i < ar.Length; ++i)
                            if (ar[i].round2 == razn)
                            { sporyat[outin] = ar[i]; ++outin; }
                        round = 4; string message4; if (!eng) message4 = "Спорные броски"; else message4 = "Additional round"; button1.Text = message4;

                        for (int i = 0; i < 6; ++i)
                        {
                            if (MyGame.n3pointShoot[i].round2 < razn)
                            {
                                Color shtorm = Color.Pink;
                                dataGridView1.Rows[i].DefaultCellStyle.BackColor = shtorm;
                                MyGame.n3pointShoot[i].round1 = 0;
                            }
                            if (MyGame.n3pointShoot[i].round2 <= razn) MyGame.n3pointShoot[i].round2 = 0;
                        }

                        for (int k = 0; k < 6; ++k)
                        {
                            MyGame.n3pointShoot[k].avaliable = true; for (int i = 0; i < 5; ++i)
                            { MyGame.n3pointShoot[k].Rack1[i] = false; MyGame.n3pointShoot[k].Rack2[i] = false; MyGame.n3pointShoot[k].Rack3[i] = false; MyGame.n3pointShoot[k].Rack4[i] = false; MyGame.n3pointShoot[k].Rack5[i] = false; }
                        }
                        Real_show(sporyat, 0);

                    }
                    else
                    {
                        // Single winner, handled as in round 4, except that the six participant
                        // award entries written at load are not rewritten here.
                        razn = 0; j = 0;
                        for (int i = 0; i < ar.Length; ++i)
                        {
                            if (ar[i].round2 > razn)
                            { razn = ar[i].round2; j = i; }
                        }

                        for (int i = 0; i < 6; ++i)
                        {
                            if (MyGame.n3pointShoot[i].round2 < razn)
                            {
                                Color shtorm = Color.Pink;
                                dataGridView1.Rows[i].DefaultCellStyle.BackColor = shtorm;
                                MyGame.n3pointShoot[i].round1 = 0;
                            }
                        }
                        Real_show(ar, j);
                        ar[j].player_stats[MyGame.year - ar[j].first_year].n3_shootout_ch = true;
                        ar[j].flove = ar[j].flove + 2; if (ar[j].flove > 99) ar[j].Prover_Rat();
                        if (ar[j].myTeam == MyGame.MyTeam) MyGame.AddAwardPoints(3);
                        if (MyGame.year > MyGame.first) if (MyGame.awards[MyGame.year - MyGame.first - 1].n3pChamp != null)
                            {
                                string fff = MyGame.awards[MyGame.year - MyGame.first - 1].n3pChamp.Remove(MyGame.awards[MyGame.year - MyGame.first - 1].n3pChamp.Length - 5);
                                if (fff != ar[j].fullName() + " (" + ar[j].position())
                                {
                                    bool found = false;
                                    for (int i = 0; i < MyGame.kolvo_teams; ++i)
                                    {
                                        for (int dd = 0; dd < 15; ++dd)
                                        {
                                            if (MyGame.NBATeams[i].roster[dd] != null) if (MyGame.NBATeams[i].roster[dd].fullName() + " (" + MyGame.NBATeams[i].roster[dd].position() == fff)
                                                {
                                                    MyGame.NBATeams[i].roster[dd].flove = MyGame.NBATeams[i].roster[dd].flove - 1; found = true;
                                                    break;
                                                }
                                                else continue;
                                        }
                                        if (found) break;
                                    }

                                }
                            }
                        label1.Font = new Font("Microsoft Sans Serif", Convert.ToSingle(8.25), FontStyle.Regular, GraphicsUnit.Point, 204);
                        string winner_text; if (!eng) winner_text = "Чемпион "; else winner_text = "Winner is ";
                        label1.Text = winner_text + ar[j].surname + " (" + MyGame.NBATeams[ar[j].myTeam].abbr + ")";
                        MyGame.awards[MyGame.year - MyGame.first].n3pChamp = ar[j].fullName() + " (" + ar[j].position() + " " + MyGame.NBATeams[ar[j].myTeam].abbr + ")";
                        for (int i = 0; i < 6; ++i)
                        {
                            MyGame.n3pointShoot[i].player_stats[MyGame.year - MyGame.n3pointShoot[i].first_year].n3_shootout = true;
                        }
                        string exxit; if (!eng) exxit = "Выход"; else exxit = "Exit";
                        button1.Text = exxit; exit = true;
                        for (int i = 0; i < MyGame.n3pointShoot.Length; ++i) MyGame.n3pointShoot[i].avaliable = true;
                    }
                }
            }
            else
            {
                // The next shooter in the same group waits for a click on the button enabled
                // above.
                GlobalIndex = GlobalIndex + 1;
            }
        }
    }
}
