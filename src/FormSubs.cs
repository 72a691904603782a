/*
 * FormSubs
 * 
 * В данном окне производятся замены и можно увидеть подробную статистику
 * происходящего на поле боя и всего матча.
*/

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace TBM2010
{
    public partial class FormSubs : Form
    {
        /// <summary>
        /// Language switch fixed at construction; InitializeComponent reads it for every header and
        /// button caption, and Zapolnitel and Info read it for the cell text and the player window.
        /// </summary>
        public bool eng;

        private DataGridView dataGridView1;
        /// <summary>
        /// team is the side currently shown in the grid; the link label flips it between
        /// MyGame.home_t and MyGame.away_t, and every substitution writes into it.
        /// </summary>
        public CTeam team, bot_team, user_team;
        /// <summary>
        /// Shared match state: this form reads rosters and statistics from it and writes lineups,
        /// bench arrays, matchups and sporn back into it.
        /// </summary>
        public CMyDoc MyGame;
        /// <summary>
        /// Rebuilt by Zapolnitel as 12 slots: 0..4 hold the starters in the order C, PF, SF, SG, PG
        /// and 5..11 hold the bench, so a grid row index is also a slot index for Info, Subss and
        /// SubTo.
        /// </summary>
        public CPlayer[] subs;

        private System.Windows.Forms.Button button_exit;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_C;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_PF;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_SF;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_SG;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_PG;
        private System.Windows.Forms.DataGridViewTextBoxColumn role;
        private System.Windows.Forms.DataGridViewTextBoxColumn name;
        private System.Windows.Forms.DataGridViewTextBoxColumn pos;
        private System.Windows.Forms.DataGridViewTextBoxColumn fat;
        private System.Windows.Forms.DataGridViewTextBoxColumn min;
        private System.Windows.Forms.DataGridViewTextBoxColumn points;
        private System.Windows.Forms.DataGridViewTextBoxColumn rebs;
        private System.Windows.Forms.DataGridViewTextBoxColumn ass;
        private System.Windows.Forms.DataGridViewTextBoxColumn steals;
        private System.Windows.Forms.DataGridViewTextBoxColumn blocks;
        private System.Windows.Forms.DataGridViewTextBoxColumn turn;
        private System.Windows.Forms.DataGridViewTextBoxColumn fouls;
        private System.Windows.Forms.DataGridViewTextBoxColumn fg;
        private System.Windows.Forms.DataGridViewTextBoxColumn n3p;
        private System.Windows.Forms.DataGridViewTextBoxColumn ft;
        private System.Windows.Forms.DataGridViewButtonColumn inf;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The flag must be stored before InitializeComponent runs, because that method builds its
        /// captions from it.
        /// </summary>
        public FormSubs(bool engl)
        {
            eng = engl;
            InitializeComponent();
            this.ShowInTaskbar = false;
        }

        /*
         * el()
         * 
         * Вызывается при закрытии формы. Очищает ресурсы.
        */
        void el()
        {
            // Called only from Dispose(true); components owns the context menu, which is not in
            // the Controls collection and so would not be disposed with the form's controls.
            if (components != null)
            {
                components.Dispose();
            }
        }

        /*
         * InitializeComponent()
         * 
         * Инициализация формы FormSubs.
        */
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.role = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pos = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.min = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.points = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rebs = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ass = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.steals = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.blocks = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.turn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fouls = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.n3p = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ft = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.inf = new System.Windows.Forms.DataGridViewButtonColumn();
            this.button_exit = new System.Windows.Forms.Button();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_C = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_PF = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_SF = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_SG = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_PG = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridView1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Sunken;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.role,
            this.name,
            this.pos,
            this.fat,
            this.min,
            this.points,
            this.rebs,
            this.ass,
            this.steals,
            this.blocks,
            this.turn,
            this.fouls,
            this.fg,
            this.n3p,
            this.ft,
            this.inf});
            dataGridViewCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle.Font = new System.Drawing.Font("Tahoma", 8F);
            dataGridViewCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Top;
            this.dataGridView1.GridColor = System.Drawing.Color.CadetBlue;
            this.dataGridView1.Location = new System.Drawing.Point(0, 0);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dataGridView1.Size = new System.Drawing.Size(800, 309);
            this.dataGridView1.TabIndex = 1;
            this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Info);
            this.dataGridView1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Subss);
            // 
            // role
            // 
            this.role.HeaderText = (eng ? "role" : "Роль");
            this.role.Name = "role";
            this.role.ReadOnly = true;
            this.role.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.role.Width = 40;
            // 
            // name
            // 
            this.name.HeaderText = (eng ? "name" : "Имя");
            this.name.Name = "name";
            this.name.ReadOnly = true;
            this.name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // pos
            // 
            this.pos.HeaderText = (eng ? "position" : "Позиция");
            this.pos.Name = "pos";
            this.pos.ReadOnly = true;
            this.pos.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.pos.Width = 50;

            this.fat.HeaderText = (eng ? "nrg" : "Устал");
            this.fat.Name = "fat";
            this.fat.ReadOnly = true;
            this.fat.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.fat.Width = 40;
            // 
            // min
            // 
            this.min.HeaderText = (eng ? "min" : "Минут");
            this.min.Name = "min";
            this.min.ReadOnly = true;
            this.min.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.min.Width = 40;
            // 
            // points
            // 
            this.points.HeaderText = (eng ? "pts" : "Очки");
            this.points.Name = "points";
            this.points.ReadOnly = true;
            this.points.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.points.Width = 40;
            // 
            // rebs
            // 
            this.rebs.HeaderText = (eng ? "rbs" : "Подб");
            this.rebs.Name = "rebs";
            this.rebs.ReadOnly = true;
            this.rebs.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.rebs.Width = 40;
            // 
            // ass
            // 
            this.ass.HeaderText = (eng ? "ast" : "Перед");
            this.ass.Name = "ass";
            this.ass.ReadOnly = true;
            this.ass.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ass.Width = 40;
            // 
            // steals
            // 
            this.steals.HeaderText = (eng ? "stl" : "Перех");
            this.steals.Name = "steals";
            this.steals.ReadOnly = true;
            this.steals.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.steals.Width = 40;
            // 
            // blocks
            // 
            this.blocks.HeaderText = (eng ? "blk" : "Блоки");
            this.blocks.Name = "blocks";
            this.blocks.ReadOnly = true;
            this.blocks.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.blocks.Width = 40;
            // 
            // turn
            // 
            this.turn.HeaderText = (eng ? "tnv" : "Потери");
            this.turn.Name = "turn";
            this.turn.ReadOnly = true;
            this.turn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.turn.Width = 45;
            // 
            // fouls
            // 
            this.fouls.HeaderText = (eng ? "fls" : "Фолы");
            this.fouls.Name = "fouls";
            this.fouls.ReadOnly = true;
            this.fouls.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.fouls.Width = 40;
            // 
            // fg
            // 
            this.fg.HeaderText = (eng ? "fg m/a" : "Броски");
            this.fg.Name = "fg";
            this.fg.ReadOnly = true;
            this.fg.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.fg.Width = 65;
            // 
            // n3p
            // 
            this.n3p.HeaderText = (eng ? "3p m/a" : "3х Очк");
            this.n3p.Name = "n3p";
            this.n3p.ReadOnly = true;
            this.n3p.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.n3p.Width = 65;
            // 
            // ft
            // 
            this.ft.HeaderText = (eng ? "ft m/a" : "Штрафные");
            this.ft.Name = "ft";
            this.ft.ReadOnly = true;
            this.ft.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ft.Width = 65;
            // 
            // inf
            // 
            this.inf.HeaderText = (eng ? "Info..." : "Инфо...");
            this.inf.Name = "inf";
            this.inf.ReadOnly = true;
            this.inf.Width = 50;
            // 
            // button_exit
            // 
            this.button_exit.Location = new System.Drawing.Point(713, 316);
            this.button_exit.Name = "button_exit";
            this.button_exit.Size = new System.Drawing.Size(75, 23);
            this.button_exit.TabIndex = 2;
            this.button_exit.Text = (eng ? "Back" : "Выход");
            this.button_exit.UseVisualStyleBackColor = true;
            this.button_exit.Click += new System.EventHandler(this.button_exit_Click);
            // 
            // linkLabel1
            // 
            this.linkLabel1.ActiveLinkColor = System.Drawing.Color.Blue;
            this.linkLabel1.Font = new System.Drawing.Font("Times New Roman", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.linkLabel1.LinkColor = System.Drawing.Color.RoyalBlue;
            this.linkLabel1.Location = new System.Drawing.Point(12, 315);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(321, 23);
            this.linkLabel1.TabIndex = 3;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "Los Angeles Lakers";
            this.linkLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_C,
            this.toolStripMenuItem_PF,
            this.toolStripMenuItem_SF,
            this.toolStripMenuItem_SG,
            this.toolStripMenuItem_PG});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(160, 114);
            // 
            // toolStripMenuItem_C
            // 
            this.toolStripMenuItem_C.Name = "toolStripMenuItem_C";
            this.toolStripMenuItem_C.Size = new System.Drawing.Size(159, 22);
            this.toolStripMenuItem_C.Text = "Center";
            this.toolStripMenuItem_C.Click += new System.EventHandler(sub_C);
            // 
            // toolStripMenuItem_PF
            // 
            this.toolStripMenuItem_PF.Name = "toolStripMenuItem_PF";
            this.toolStripMenuItem_PF.Size = new System.Drawing.Size(159, 22);
            this.toolStripMenuItem_PF.Text = "Power Forward";
            this.toolStripMenuItem_PF.Click += new System.EventHandler(sub_PF);
            // 
            // toolStripMenuItem_SF
            // 
            this.toolStripMenuItem_SF.Name = "toolStripMenuItem_SF";
            this.toolStripMenuItem_SF.Size = new System.Drawing.Size(159, 22);
            this.toolStripMenuItem_SF.Text = "Small Forward";
            this.toolStripMenuItem_SF.Click += new System.EventHandler(sub_SF);
            // 
            // toolStripMenuItem_SG
            // 
            this.toolStripMenuItem_SG.Name = "toolStripMenuItem_SG";
            this.toolStripMenuItem_SG.Size = new System.Drawing.Size(159, 22);
            this.toolStripMenuItem_SG.Text = "Shooting Guard";
            this.toolStripMenuItem_SG.Click += new System.EventHandler(sub_SG);
            // 
            // toolStripMenuItem_PG
            // 
            this.toolStripMenuItem_PG.Name = "toolStripMenuItem_PG";
            this.toolStripMenuItem_PG.Size = new System.Drawing.Size(159, 22);
            this.toolStripMenuItem_PG.Text = "Point Guard";
            this.toolStripMenuItem_PG.Click += new System.EventHandler(sub_PG);
            // 
            // FormSubs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Honeydew;
            this.ClientSize = new System.Drawing.Size(800, 345);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.ControlBox = false;
            this.MaximizeBox = false;
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.button_exit);
            this.Name = "FormSubs";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = (eng ? "Substitutions" : "Замены");
            this.Load += new System.EventHandler(this.FormFA_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /*
         * FormFA_Load()
         * 
         * Событие вызывается при загрузке формы FormSubs.
        */
        private void FormFA_Load(object sender, EventArgs e)
        {
        }

        /*
         * button_exit_Click()
         * 
         * Закрывает форму.
        */
        private void button_exit_Click(object sender, System.EventArgs e)
        {

            // When the home side has headCoach set, the away side's defensive matchups are rebuilt
            // against the home side's current lineup, and each away position copies the matching
            // home def field into pers_def; otherwise the roles are mirrored. This runs on exit so
            // the engine continues with assignments that fit the lineup left after substitutions.
            if (MyGame.home_t.headCoach == true)
            {
                MyGame.away_t.Def_matchUp(MyGame.home_t);
                MyGame.away_t.C.pers_def = MyGame.home_t.defC;
                MyGame.away_t.PF.pers_def = MyGame.home_t.defPF;
                MyGame.away_t.SF.pers_def = MyGame.home_t.defSF;
                MyGame.away_t.SG.pers_def = MyGame.home_t.defSG;
                MyGame.away_t.PG.pers_def = MyGame.home_t.defPG;

                // MyGame.to is refreshed with the headCoach side only when freq is positive.
                if (MyGame.freq > 0)
                    MyGame.to.Update(MyGame.home_t);
            }
            else
            {
                // Mirror of the branch above: the home side's matchups are rebuilt against the
                // away side's lineup.
                MyGame.home_t.Def_matchUp(MyGame.away_t);
                MyGame.home_t.C.pers_def = MyGame.away_t.defC;
                MyGame.home_t.PF.pers_def = MyGame.away_t.defPF;
                MyGame.home_t.SF.pers_def = MyGame.away_t.defSF;
                MyGame.home_t.SG.pers_def = MyGame.away_t.defSG;
                MyGame.home_t.PG.pers_def = MyGame.away_t.defPG;

                if (MyGame.freq > 0)
                    MyGame.to.Update(MyGame.away_t);
            }

            // If sporn is already set, it is moved to whichever of the headCoach side's five
            // players has the highest ft. The comparisons are strict, so a tie keeps the earlier
            // pick, except between C and PF, where a tie goes to PF. Example: C 70, PF 70, SF 70,
            // SG 80, PG 75 gives PF, then SG.
            if (MyGame.sporn != null)
            {
                if (MyGame.home_t.headCoach == true)
                {
                    if (MyGame.home_t.C.ft > MyGame.home_t.PF.ft)
                        MyGame.sporn = MyGame.home_t.C;
                    else
                        MyGame.sporn = MyGame.home_t.PF;

                    if (MyGame.home_t.SF.ft > MyGame.sporn.ft)
                        MyGame.sporn = MyGame.home_t.SF;

                    if (MyGame.home_t.SG.ft > MyGame.sporn.ft)
                        MyGame.sporn = MyGame.home_t.SG;

                    if (MyGame.home_t.PG.ft > MyGame.sporn.ft)
                        MyGame.sporn = MyGame.home_t.PG;
                }
                else
                {
                    if (MyGame.away_t.C.ft > MyGame.away_t.PF.ft)
                        MyGame.sporn = MyGame.away_t.C;
                    else
                        MyGame.sporn = MyGame.away_t.PF;

                    if (MyGame.away_t.SF.ft > MyGame.sporn.ft)
                        MyGame.sporn = MyGame.away_t.SF;

                    if (MyGame.away_t.SG.ft > MyGame.sporn.ft)
                        MyGame.sporn = MyGame.away_t.SG;

                    if (MyGame.away_t.PG.ft > MyGame.sporn.ft)
                        MyGame.sporn = MyGame.away_t.PG;
                }
            }

            // Closing happens only after matchups and sporn are updated, so the caller sees the
            // final state.
            this.Close();
        }

        /*
         *  Zapolnitel()
         * 
         * Заполняет таблицу статистикой игроков и всей команды team.
        */
        public void Zapolnitel()
        {
            /*  Номер строки */
            int i;
            /*  Процент попаданий */
            double pro;

        /*  Заполняем матрицу 
        * Массив subs содержит в 0..4 основной состав, а в остальных запасной
        */


            subs = new CPlayer[12];

            // The bench source is picked by comparing full names; the seven bench players fill
            // slots 5..11, and h-5 maps them to indices 0..6 of the match's bench array.
            if (team.fullName() == MyGame.away_t.fullName())
            {
                for (int h = 5; h < 12; h ++)
                {
                    subs[h] = MyGame.away_subs[h-5];
                }
            }
            else
            {
                for (int h = 5; h < 12; h++)
                {
                    subs[h] = MyGame.home_subs[h-5];
                }
            }
  
            subs[0] = team.C;
            subs[1] = team.PF;
            subs[2] = team.SF;
            subs[3] = team.SG;
            subs[4] = team.PG;
            // The caption shows the bot_headCoach's name followed by the team name in brackets;
            // clicking it switches teams.
            this.linkLabel1.Text = team.bot_headCoach.fullName() + " (" + team.fullName() + ")";

            dataGridView1.Rows.Clear();
            // Thirteen rows: twelve player rows plus row 12, which holds the team totals.
            dataGridView1.RowCount = 13;

            // Empty slots leave their row blank apart from the role label and the row colour set
            // later.
            for (i = 0; i < 12; i++)
            {
                if (subs[i] != null)
                {
                    dataGridView1[1, i].Value = subs[i].shortName();	            //Имя
                    dataGridView1[2, i].Value = subs[i].position();	                //Позиция игрока
                    // The ustal value is shown divided by 10; the colour below tests the raw
                    // value.
                    dataGridView1[3, i].Value = (subs[i].ustal / 10).ToString();	//Уставший
                    string s;
                    if (!eng)
                        s = "Инфо..";
                    else
                        s = "Info..";
                    // Column 15 is the inf button column; Info reacts to clicks there.
                    dataGridView1[15, i].Value = s;	                                //Поле для окна с информацией
                    dataGridView1[5, i].Value = subs[i].st_points.ToString();	    //Очки
                    dataGridView1[6, i].Value = (subs[i].st_off_reb +
                                                subs[i].st_def_reb).ToString();	    //Суммарное число подборов
                    dataGridView1[7, i].Value = subs[i].st_assist.ToString();	    //Передачи
                    dataGridView1[8, i].Value = subs[i].st_steal.ToString();	    //Перехваты
                    dataGridView1[9, i].Value = subs[i].st_block.ToString();	    //Блок Шоты
                    dataGridView1[10, i].Value = subs[i].st_turnover.ToString();	//Количество потерь
                    dataGridView1[11, i].Value = subs[i].st_fouls.ToString();	    //Количество фолов
                    dataGridView1[4, i].Value = subs[i].st_minutes.ToString();	    //Проиграно минут


                    // Percentages guard against zero attempts and show 0 %. Example: 3 made of 4
                    // gives 75, displayed as "3/4 75 %".
                    if (subs[i].st_n3p_attem == 0)
                        pro = 0;
                    else
                        pro = (subs[i].st_n3p_made) * 100 / (subs[i].st_n3p_attem);

                    dataGridView1[13, i].Value = subs[i].st_n3p_made.ToString() + "/" + subs[i].st_n3p_attem.ToString() + " " + Round(pro) + " %";

                    if (subs[i].st_fg_attem == 0)
                        pro = 0;
                    else
                        pro = (subs[i].st_fg_made) * 100 / (subs[i].st_fg_attem);

                    dataGridView1[12, i].Value = subs[i].st_fg_made.ToString() + "/" + subs[i].st_fg_attem.ToString() + " " + Round(pro) + " %";

                    if (subs[i].st_ft_attem == 0)
                        pro = 0;
                    else
                        pro = (subs[i].st_ft_made) * 100 / (subs[i].st_ft_attem);

                    dataGridView1[14, i].Value = subs[i].st_ft_made.ToString() + "/" + subs[i].st_ft_attem.ToString() + " " + Round(pro) + " %";

                    // The foul count turns red once it is greater than MyGame.quat.
                    if (subs[i].st_fouls > this.MyGame.quat)
                        this.dataGridView1[11, i].Style.ForeColor = System.Drawing.Color.Red;

                    // Colour bands on raw ustal: below 300 red, 300 to 599 goldenrod, 600 and
                    // above green.
                    if (subs[i].ustal < 300)
                        this.dataGridView1[3, i].Style.ForeColor = System.Drawing.Color.Red;
                    else if (subs[i].ustal < 600)
                        this.dataGridView1[3, i].Style.ForeColor = System.Drawing.Color.Goldenrod;
                    else
                        this.dataGridView1[3, i].Style.ForeColor = System.Drawing.Color.Green;

                    this.dataGridView1[4, i].Style.ForeColor = System.Drawing.Color.Blue;

                    // This pink is overwritten by the row colours assigned after the loop and is
                    // set again by the second loop further down.
                    if (subs[i].injured == true)
                        this.dataGridView1.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.LightPink;
                }
            }

            /*	Строка команды	*/
            dataGridView1[1, 12].Value = team.name;	                  //пишем название команды
            // The team row has no position, energy or minutes, so dashes fill those columns.
            dataGridView1[2, 12].Value = "-";	                      //пишем позицию игрока
            dataGridView1[3, 12].Value = "-";	                      //пишем уровень фатига
            dataGridView1[15, 12].Value = " ";	                      //пишем строку-окно для информации
            dataGridView1[5, 12].Value = team.g_points.ToString();	  //пишем очки
            dataGridView1[6, 12].Value = (team.g_offReb +
                                         team.g_defReb).ToString();	  //пишем суммарные подборы
            dataGridView1[7, 12].Value = team.g_assists.ToString();	  //пишем передачи
            dataGridView1[8, 12].Value = team.g_steals.ToString();	  //пишем перехваты
            dataGridView1[9, 12].Value = team.g_blocks.ToString();	  //пишем блоки
            dataGridView1[10, 12].Value = team.g_turnov.ToString();	  //пишем потери
            dataGridView1[11, 12].Value = team.g_fouls.ToString();	  //пишем фолы
            dataGridView1[4, 12].Value = "-";	                      //пишем время

            if (team.g_3pa == 0)
                pro = 0;
            else
                pro = (team.g_3pm) * 100 / (team.g_3pa);	
            dataGridView1[13, 12].Value = team.g_3pm.ToString() + "/" +
                                          team.g_3pa.ToString() + " " + Round(pro) + " %";

            if (team.g_fga == 0)
                pro = 0;
            else
                pro = (team.g_fgm) * 100 / (team.g_fga);	

            dataGridView1[12, 12].Value = team.g_fgm.ToString() + "/" +
                                          team.g_fga.ToString() + " " + Round(pro) + " %";

            if (team.g_fta == 0)
                pro = 0;
            else
                pro = (team.g_ftm) * 100 / (team.g_fta);	

            dataGridView1[14, 12].Value = team.g_ftm.ToString() + "/" +
                                          team.g_fta.ToString() + " " + Round(pro) + " %";

            // Starters get Snow, bench rows WhiteSmoke and the totals row Gold. These assignments
            // replace any colour set earlier, which is why the injury pink is applied again next.
            this.dataGridView1.Rows[0].DefaultCellStyle.BackColor = System.Drawing.Color.Snow;
            this.dataGridView1.Rows[1].DefaultCellStyle.BackColor = System.Drawing.Color.Snow;
            this.dataGridView1.Rows[2].DefaultCellStyle.BackColor = System.Drawing.Color.Snow;
            this.dataGridView1.Rows[3].DefaultCellStyle.BackColor = System.Drawing.Color.Snow;
            this.dataGridView1.Rows[4].DefaultCellStyle.BackColor = System.Drawing.Color.Snow;
            this.dataGridView1.Rows[5].DefaultCellStyle.BackColor = System.Drawing.Color.WhiteSmoke;
            this.dataGridView1.Rows[6].DefaultCellStyle.BackColor = System.Drawing.Color.WhiteSmoke;
            this.dataGridView1.Rows[7].DefaultCellStyle.BackColor = System.Drawing.Color.WhiteSmoke;
            this.dataGridView1.Rows[8].DefaultCellStyle.BackColor = System.Drawing.Color.WhiteSmoke;
            this.dataGridView1.Rows[9].DefaultCellStyle.BackColor = System.Drawing.Color.WhiteSmoke;
            this.dataGridView1.Rows[10].DefaultCellStyle.BackColor = System.Drawing.Color.WhiteSmoke;
            this.dataGridView1.Rows[11].DefaultCellStyle.BackColor = System.Drawing.Color.WhiteSmoke;
            this.dataGridView1.Rows[12].DefaultCellStyle.BackColor = System.Drawing.Color.Gold;

            // Injured players' rows are repainted pink so the injury mark survives the colouring
            // above.
            for (i = 0; i < 12; i++)
                if (subs[i] != null && subs[i].injured == true)
                    this.dataGridView1.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.LightPink;

            // Role labels fill column 0. Subss opens the substitution menu only for clicks in this
            // column, and these labels match the slot order used by SubTo.
            dataGridView1[0, 0].Value = "C";
            dataGridView1[0, 1].Value = "PF";
            dataGridView1[0, 2].Value = "SF";
            dataGridView1[0, 3].Value = "SG";
            dataGridView1[0, 4].Value = "PG";
            dataGridView1[0, 5].Value = "sub1";
            dataGridView1[0, 6].Value = "sub2";
            dataGridView1[0, 7].Value = "sub3";
            dataGridView1[0, 8].Value = "sub4";
            dataGridView1[0, 9].Value = "sub5";
            dataGridView1[0, 10].Value = "sub6";
            dataGridView1[0, 11].Value = "sub7";
            dataGridView1[0, 12].Value = "team";          
        }

        /*
         * Round();
         * 
         * Округление значений, используется для подсчета процентов попадания в
         * таблицах статистики.
         * 
         * d - округляемое значение
        */
        public static string Round(double d)
        {
            // The double is converted to decimal and rounded to a whole number with
            // decimal.Round's default midpoint rule, which rounds halves to the even neighbour:
            // 62.5 becomes "62" and 63.5 becomes "64".
            decimal d1 = new decimal(d);
            d1 = decimal.Round(d1, 0);
            string s = d1.ToString();
            return s;
        }

        /*
         *   Info()
         * 
         * Показывает информационное окно о игроке.
        */
        public void Info(object sender, DataGridViewCellEventArgs e)
        {
            // The handler reads the grid's current cell instead of the event arguments and reacts
            // only in the inf column (15).
            if (dataGridView1.CurrentCell.ColumnIndex == 15)
            {
                // The team totals row has no player, and the player window opens only while
                // MyGame.game_st is true.
                if (dataGridView1.CurrentRow.Index != 12 && MyGame.game_st == true)
                {
                    if (subs[dataGridView1.CurrentRow.Index] != null)
                    {
                                // The player window is filled from the clicked slot. Its team and
                                // player boxes are set to match, and training, the first tab and
                                // team choice are hidden or locked below.
                                FormPlayer formPlayer1 = new FormPlayer(this.MyGame, eng);
                                formPlayer1.SetIcon(this.Icon);
                                formPlayer1.pla = subs[dataGridView1.CurrentRow.Index];
                                formPlayer1.FormPlayer_Load();
                                formPlayer1.comboBox_team.Text = team.fullName();
                                formPlayer1.comboBox_player.Text = subs[dataGridView1.CurrentRow.Index].position() + " " + subs[dataGridView1.CurrentRow.Index].shortName();

                                // In all-rookie and all-star games, every player on every roster
                                // has myTeam set to the index of its team in NBATeams. A player
                                // listed on several rosters keeps the last index, and myTeam then
                                // selects the team name shown.
                                if (MyGame.all_rookie_game == true || MyGame.all_star_game == true)
                                {
                                    formPlayer1.comboBox_player.Enabled = false;
                                    formPlayer1.pla = subs[dataGridView1.CurrentRow.Index];

                                    for (int t = 0; t < MyGame.kolvo_teams; t ++)
                                    {
                                        for (int player_order = 0; player_order < 15; player_order++)
                                            if (MyGame.NBATeams[t].roster[player_order] != null)
                                                MyGame.NBATeams[t].roster[player_order].myTeam = t;
                                    }
                                        formPlayer1.comboBox_player.Enabled = false;
                                    formPlayer1.comboBox_team.Text = MyGame.NBATeams[subs[dataGridView1.CurrentRow.Index].myTeam].fullName();
                                    formPlayer1.comboBox_player.Text = subs[dataGridView1.CurrentRow.Index].position() + " " + subs[dataGridView1.CurrentRow.Index].shortName();
                                }

                            // The language pass runs after the boxes are filled and before the
                            // window is shown modally and disposed.
                            formPlayer1.FormPlayer_Load_lang();
                            formPlayer1.button_traning.Visible = false;
                            formPlayer1.tabPage1.Visible = false;
                            formPlayer1.comboBox_team.Enabled = false;

                            formPlayer1.ShowDialog();
                            formPlayer1.Dispose();
                    }

                    // After the window closes, players on the special rosters (indices 44 and 45
                    // for rookies, 42 and 43 for all-stars) get myTeam set back to those indices,
                    // overriding the values written before the window opened.
                    if (MyGame.all_rookie_game == true)
                    {
                        for (int team_order = 44; team_order < 46; team_order++)
                        {
                            for (int player_order = 0; player_order < 15; player_order++)
                                if (MyGame.NBATeams[team_order].roster[player_order] != null)
                                    MyGame.NBATeams[team_order].roster[player_order].myTeam = team_order;
                        }
                    }
                    else if (MyGame.all_star_game == true)
                    {
                        for (int team_order = 42; team_order < 44; team_order++)
                        {
                            for (int player_order = 0; player_order < 15; player_order++)
                                if (MyGame.NBATeams[team_order].roster[player_order] != null)
                                    MyGame.NBATeams[team_order].roster[player_order].myTeam = team_order;
                        }
                    }
                }
            }
        }

        /*
         * Subss
         * 
         * Открывает меню подмены.
         */
        public void Subss(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // The menu opens 10 pixels to the right of the click point.
            Point point1 = new Point(e.X + 10, e.Y);

            // The substitution menu appears only for a role-column click on a filled, uninjured
            // player row, and only when the shown team has headCoach set.
            if (dataGridView1.CurrentCell.ColumnIndex == dataGridView1.Columns["role"].Index)
            {
                if (dataGridView1.CurrentRow.Index != 12 && subs[dataGridView1.CurrentRow.Index] != null)
                {
                    if (subs[dataGridView1.CurrentRow.Index].injured == false)
                    {
                        if (team.headCoach == true)
                            contextMenuStrip1.Show(dataGridView1, point1);
                    }
                }
            }
        }

        /*
         * sub_C .. sub_PG
         *
         * Ставят выбранного игрока на позицию, как замена в движке (CMyDoc.Substitutions.cs).
         */
        private void sub_C(object sender, EventArgs e) { SubTo(0); }
        /// <summary>
        /// Each menu item passes its starter slot index, which follows the order of subs 0..4.
        /// </summary>
        private void sub_PF(object sender, EventArgs e) { SubTo(1); }
        private void sub_SF(object sender, EventArgs e) { SubTo(2); }
        private void sub_SG(object sender, EventArgs e) { SubTo(3); }
        private void sub_PG(object sender, EventArgs e) { SubTo(4); }

        /// <summary>
        /// Puts the player in the selected row into starter slot pos and moves the player who held
        /// pos into the row's old place, then redraws the grid.
        /// </summary>
        public void SubTo(int pos)
        {
            // r is the selected row; pl is the incoming player and old is the player currently at
            // pos.
            int r = dataGridView1.CurrentRow.Index;
            CPlayer pl = subs[r];
            CPlayer old = subs[pos];
            // Choosing the player's own slot or an empty row changes nothing.
            if (r == pos || pl == null)
                return;
            // The side is identified by name so that the matching fields in MyGame and MyGame.mt
            // are written.
            bool away = team.fullName() == MyGame.away_t.fullName();
            // The outgoing player's defensive assignment is saved before any swap, because pl
            // takes it over at the end.
            CPlayer def = old.pers_def;
            SetPos(pos, pl, away);
            // Two starters swap places. old takes pl's assignment here, before pl's assignment is
            // overwritten below. Example: moving the SF (r=2) to C (pos=0) sends the C to SF,
            // where he takes the SF's assignment, while the SF takes the C's.
            if (r < 5)
            {
                SetPos(r, old, away);
                old.pers_def = pl.pers_def;
            }
            else if (away)
            {
                // A bench player comes in: the outgoing starter takes his bench index in both the
                // match's bench array and the mt copy, so the next Zapolnitel shows him there.
                MyGame.away_subs[r - 5] = old;
                MyGame.mt.aw_subs[r - 5] = old;
            }
            else
            {
                MyGame.home_subs[r - 5] = old;
                MyGame.mt.ho_subs[r - 5] = old;
            }
            pl.pers_def = def;
            // Redraw; Zapolnitel rebuilds subs from team and the bench arrays, so it reflects the
            // swap just made.
            Zapolnitel();
        }

        /// <summary>
        /// Writes one starter slot into both team and the matching home or away field of MyGame.mt,
        /// keeping the two in step; a pos outside 0..4 changes nothing.
        /// </summary>
        private void SetPos(int pos, CPlayer pl, bool away)
        {
            switch (pos)
            {
                case 0: team.C = pl; if (away) MyGame.mt.awC = pl; else MyGame.mt.hoC = pl; break;
                case 1: team.PF = pl; if (away) MyGame.mt.awPF = pl; else MyGame.mt.hoPF = pl; break;
                case 2: team.SF = pl; if (away) MyGame.mt.awSF = pl; else MyGame.mt.hoSF = pl; break;
                case 3: team.SG = pl; if (away) MyGame.mt.awSG = pl; else MyGame.mt.hoSG = pl; break;
                case 4: team.PG = pl; if (away) MyGame.mt.awPG = pl; else MyGame.mt.hoPG = pl; break;
            }
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Switches the display to the other side; the substitution menu stays limited to a
            // side with headCoach set.
            if (team.fullName() == MyGame.away_t.fullName())
                team = MyGame.home_t;
            else
                team = MyGame.away_t;

            Zapolnitel();
        }

        public void SetIcon(System.Drawing.Icon icon)
        {
            this.Icon = icon;
        }  

        /// <summary>
        /// Releases the components container through el when disposing explicitly, then lets the
        /// base form release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                el();
            }
            base.Dispose(disposing);
        }
    }
}
