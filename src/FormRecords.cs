/*
 * Shows a window listing up to twenty record holders taken from the game document and, for records
 * tied to a game, that game's score and team logos. Four drop-down lists pick the category, player
 * or team, season or playoff, and statistic. OnChang and the language button rebuild the lists
 * through Opredelit_yazyk, whose reset of the statistic list raises OnChangingPremiumIndex; that
 * handler points cur_array at one of MyGame's record arrays and calls Zapolnitel to fill the grid.
 * Clicking a row runs ShowMatch, which opens the score panel and stores the row in last, and the
 * link opens FormGameStats for that game. The handlers share cur_array, last and the comb
 * snapshot, and MyGame must be assigned before the form loads.
 */
namespace TBM2010 {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Management;
    using Microsoft.VisualC;
    
    
    /// <summary>
    /// Every table shown is an array owned by MyGame, held here by reference and only read. Apart
    /// from the controls, the form's own state is the language flags, the current array, the
    /// highlighted row and the four-index snapshot of the drop-down lists.
    /// </summary>
    public class FormRecords : System.Windows.Forms.Form {
        
        /// <summary>
        /// Game document this form reads: icon, language flag, league name, team logos, the
        /// ShowRecord formatter and every record array. The constructor does not set it, so the
        /// creator has to assign it before the form is shown, because Loading dereferences it
        /// first.
        /// </summary>
        public TBM2010.CMyDoc MyGame;
        
        /// <summary>
        /// Chooses the language Opredelit_yazyk writes into the side labels, panel captions and
        /// drop-down lists. Loading sets it to true when MyGame.russian is set, and
        /// button_lang_Click flips it. The column headers and window title follow eng, not this
        /// flag.
        /// </summary>
        public bool russian;
        
        /// <summary>
        /// Fixed by the constructor and read while InitializeComponent builds the controls. It
        /// picks the column headers, the Back button and link text and the window title, and hides
        /// the language button when true. It is also passed on to FormGameStats.
        /// </summary>
        public bool eng;
        
        /// <summary>
        /// Array shown in the grid; each value stored here is one of MyGame's record fields.
        /// Zapolnitel reads slots 0 to 19, and ShowMatch and the link handler index it by grid row,
        /// so every array placed here needs at least twenty slots. Null slots are shown as blank
        /// rows.
        /// </summary>
        public TBM2010.CRecord[] cur_array;
        
        /// <summary>
        /// Snapshot of the player/team list index. ShowMatch and OnChangingPremiumIndex write it,
        /// OnChangingPremiumIndex compares it with the live index to decide whether to reset last,
        /// and Return_Prev reads it back.
        /// </summary>
        public int combPl;
        
        /// <summary>
        /// Snapshot of the category list index, kept with the other three comb fields. Loading sets
        /// it to 0 so that the first fill does not count as a change of filters.
        /// </summary>
        public int combPG;
        
        /// <summary>
        /// Snapshot of the statistic list index. It differs from the live index after every rebuild
        /// that moves the list back to its first entry, which is why button_lang_Click saves last
        /// itself.
        /// </summary>
        public int combType;
        
        /// <summary>
        /// Snapshot of the season/playoff list index, written and compared together with the other
        /// three comb fields.
        /// </summary>
        public int combSeas;
        
        /// <summary>
        /// Grid row of the match whose score panel is open, which button_lang_Click uses to repaint
        /// the row's highlight after a language switch. Values 0 to 19 come from ShowMatch. Loading
        /// sets 50 and a change of filters sets -1, and button_lang_Click skips the repaint for
        /// both.
        /// </summary>
        public int last;
        
        /// <summary>
        /// Home team logo, placed inside groupBox_home and filled by ShowMatch from
        /// MyGame.NBATeams.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBoxHome;
        
        /// <summary>
        /// Away team logo, placed inside groupBox_away and filled by ShowMatch from
        /// MyGame.NBATeams.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBox1;
        
        private System.Windows.Forms.Button button1;
        
        private System.Windows.Forms.ComboBox comboBoxType;
        
        private System.Windows.Forms.ComboBox comboBoxSeason;
        
        private System.Windows.Forms.ComboBox comboBoxPlayer;
        
        private System.Windows.Forms.ComboBox comboBoxPerGame;
        
        private System.Windows.Forms.LinkLabel linkLabel1;
        
        /// <summary>
        /// Decorative text between the two panels. Its visibility is toggled together with the rest
        /// of the score panel, and button_lang_Click reads it to tell whether the panel is open.
        /// </summary>
        private System.Windows.Forms.Label labelVS;
        
        /// <summary>
        /// Flips the language of the lists and labels. It is hidden from construction on when eng
        /// is true.
        /// </summary>
        private System.Windows.Forms.Button button_lang;
        
        private System.Windows.Forms.Label label_type;
        
        private System.Windows.Forms.Label label_season;
        
        private System.Windows.Forms.Label label_player_team;
        
        private System.Windows.Forms.Label label_per_game;
        
        /// <summary>
        /// Label inside groupBox_away that ShowMatch sets to the away team's points.
        /// </summary>
        private System.Windows.Forms.Label groupBox_away_score;
        
        /// <summary>
        /// Label inside groupBox_home that ShowMatch sets to the home team's points.
        /// </summary>
        private System.Windows.Forms.Label groupBox_home_score;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnRecord;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnPlayer;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnTeam;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnOp;
        
        /// <summary>
        /// Warning label. Loading and OnChangingPremiumIndex hide it, and Return_Prev shows it.
        /// </summary>
        private System.Windows.Forms.Label label1;
        
        private System.Windows.Forms.GroupBox groupBox_away;
        
        private System.Windows.Forms.GroupBox groupBox_home;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnDate;
        
        /// <summary>
        /// Read-only grid of five fixed-width, unsortable columns, with row headers hidden and one
        /// row selectable at a time. Its CellClick event runs ShowMatch.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridView1;
        
        /// <summary>
        /// Container disposed by ff. InitializeComponent does not create it, so ff checks it for
        /// null.
        /// </summary>
        private System.ComponentModel.Container components;
        
        /// <summary>
        /// Builds the controls with eng already set, because InitializeComponent reads eng to
        /// choose header and button texts. Data is loaded later by Loading, after the caller has
        /// assigned MyGame.
        /// </summary>
        public FormRecords(bool engl) {
            // Turns true only after every step below succeeds. If InitializeComponent throws, it
            // stays false and the finally block releases the half-built form before the exception
            // propagates.
            bool has_ctor_exc = false;
            try {
                this.eng = engl;
                this.InitializeComponent();
                // Keeps this window off the taskbar.
                this.ShowInTaskbar = false;
                has_ctor_exc = true;
            }
            finally {
                // Reached with false only on the exception path, since the last statement of the
                // try block sets the flag.
                if ((has_ctor_exc == false)) {
                    base.Dispose(true);
                }
            }
        }
        
        /// <summary>
        /// Disposes the component container when one exists. Dispose calls it only on the disposing
        /// path, before the base class releases the form itself.
        /// </summary>
        private void ff() {
            if ((components != null)) {
                this.components.Dispose();
            }
        }
        
        /// <summary>
        /// Creates and lays out every control without data: a 20-row-ready grid of five read-only
        /// columns, the home and away score panels, four drop-down lists with labels, the warning
        /// label and two buttons. The headers, Back button, link text and title are chosen by eng.
        /// It wires CellClick to ShowMatch, the statistic list to OnChangingPremiumIndex, the other
        /// three lists to OnChang, the link to linkLabel1_LinkClicked and Load to Loading. The
        /// Russian texts given to the side labels and panel captions here are replaced by
        /// Opredelit_yazyk on the first load.
        /// </summary>
        private void InitializeComponent() {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.ColumnRecord = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnPlayer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnTeam = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnOp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pictureBoxHome = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.button1 = new System.Windows.Forms.Button();
            this.comboBoxType = new System.Windows.Forms.ComboBox();
            this.comboBoxSeason = new System.Windows.Forms.ComboBox();
            this.comboBoxPlayer = new System.Windows.Forms.ComboBox();
            this.comboBoxPerGame = new System.Windows.Forms.ComboBox();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.labelVS = new System.Windows.Forms.Label();
            this.button_lang = new System.Windows.Forms.Button();
            this.label_type = new System.Windows.Forms.Label();
            this.label_season = new System.Windows.Forms.Label();
            this.label_player_team = new System.Windows.Forms.Label();
            this.label_per_game = new System.Windows.Forms.Label();
            this.groupBox_away_score = new System.Windows.Forms.Label();
            this.groupBox_home_score = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox_away = new System.Windows.Forms.GroupBox();
            this.groupBox_home = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHome)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox_away.SuspendLayout();
            this.groupBox_home.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.PaleGreen;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridView1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView1.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Sunken;
            this.dataGridView1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Sunken;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.PaleGreen;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                        this.ColumnRecord,
                        this.ColumnPlayer,
                        this.ColumnTeam,
                        this.ColumnOp,
                        this.ColumnDate});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.PaleGreen;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView1.GridColor = System.Drawing.Color.White;
            this.dataGridView1.Location = new System.Drawing.Point(0, 0);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.PaleGreen;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.PaleGreen;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridView1.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridView1.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            this.dataGridView1.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            this.dataGridView1.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.White;
            this.dataGridView1.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridView1.ShowCellErrors = false;
            this.dataGridView1.ShowEditingIcon = false;
            this.dataGridView1.ShowRowErrors = false;
            this.dataGridView1.Size = new System.Drawing.Size(508, 463);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ShowMatch);
            // 
            // ColumnRecord
            // 
            this.ColumnRecord.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.Black;
            this.ColumnRecord.DefaultCellStyle = dataGridViewCellStyle6;
            this.ColumnRecord.HeaderText = (this.eng ? "Record" : "Рекорд");
            this.ColumnRecord.MinimumWidth = 50;
            this.ColumnRecord.Name = "ColumnRecord";
            this.ColumnRecord.ReadOnly = true;
            this.ColumnRecord.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColumnRecord.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnRecord.Width = 50;
            // 
            // ColumnPlayer
            // 
            this.ColumnPlayer.HeaderText = (this.eng ? "Player" : "Игрок");
            this.ColumnPlayer.MinimumWidth = 130;
            this.ColumnPlayer.Name = "ColumnPlayer";
            this.ColumnPlayer.ReadOnly = true;
            this.ColumnPlayer.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColumnPlayer.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnPlayer.Width = 130;
            // 
            // ColumnTeam
            // 
            this.ColumnTeam.HeaderText = (this.eng ? "Team" : "Команда");
            this.ColumnTeam.MinimumWidth = 130;
            this.ColumnTeam.Name = "ColumnTeam";
            this.ColumnTeam.ReadOnly = true;
            this.ColumnTeam.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColumnTeam.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnTeam.Width = 130;
            // 
            // ColumnOp
            // 
            this.ColumnOp.HeaderText = (this.eng ? "Opponent" : "Оппонент");
            this.ColumnOp.MinimumWidth = 130;
            this.ColumnOp.Name = "ColumnOp";
            this.ColumnOp.ReadOnly = true;
            this.ColumnOp.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColumnOp.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnOp.Width = 130;
            // 
            // ColumnDate
            // 
            this.ColumnDate.HeaderText = (this.eng ? "Date" : "Дата");
            this.ColumnDate.MinimumWidth = 65;
            this.ColumnDate.Name = "ColumnDate";
            this.ColumnDate.ReadOnly = true;
            this.ColumnDate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColumnDate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnDate.Width = 65;
            // 
            // pictureBoxHome
            // 
            this.pictureBoxHome.Location = new System.Drawing.Point(6, 8);
            this.pictureBoxHome.Name = "pictureBoxHome";
            this.pictureBoxHome.Size = new System.Drawing.Size(70, 70);
            this.pictureBoxHome.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxHome.TabIndex = 1;
            this.pictureBoxHome.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(54, 8);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(70, 70);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.button1.Location = new System.Drawing.Point(514, 428);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(121, 23);
            this.button1.TabIndex = 3;
            this.button1.Text = (this.eng ? "Back" : "Закрыть");
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // comboBoxType
            // 
            this.comboBoxType.BackColor = System.Drawing.Color.White;
            this.comboBoxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxType.ForeColor = System.Drawing.Color.Black;
            this.comboBoxType.FormattingEnabled = true;
            this.comboBoxType.Location = new System.Drawing.Point(514, 209);
            this.comboBoxType.Name = "comboBoxType";
            this.comboBoxType.Size = new System.Drawing.Size(121, 21);
            this.comboBoxType.TabIndex = 4;
            this.comboBoxType.SelectedIndexChanged += new System.EventHandler(this.OnChangingPremiumIndex);
            // 
            // comboBoxSeason
            // 
            this.comboBoxSeason.BackColor = System.Drawing.Color.White;
            this.comboBoxSeason.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSeason.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxSeason.ForeColor = System.Drawing.Color.Black;
            this.comboBoxSeason.FormattingEnabled = true;
            this.comboBoxSeason.Location = new System.Drawing.Point(514, 259);
            this.comboBoxSeason.Name = "comboBoxSeason";
            this.comboBoxSeason.Size = new System.Drawing.Size(121, 21);
            this.comboBoxSeason.TabIndex = 5;
            this.comboBoxSeason.SelectedIndexChanged += new System.EventHandler(this.OnChang);
            // 
            // comboBoxPlayer
            // 
            this.comboBoxPlayer.BackColor = System.Drawing.Color.White;
            this.comboBoxPlayer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPlayer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxPlayer.ForeColor = System.Drawing.Color.Black;
            this.comboBoxPlayer.FormattingEnabled = true;
            this.comboBoxPlayer.Location = new System.Drawing.Point(514, 309);
            this.comboBoxPlayer.Name = "comboBoxPlayer";
            this.comboBoxPlayer.Size = new System.Drawing.Size(121, 21);
            this.comboBoxPlayer.TabIndex = 6;
            this.comboBoxPlayer.SelectedIndexChanged += new System.EventHandler(this.OnChang);
            // 
            // comboBoxPerGame
            // 
            this.comboBoxPerGame.BackColor = System.Drawing.Color.White;
            this.comboBoxPerGame.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPerGame.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxPerGame.ForeColor = System.Drawing.Color.Black;
            this.comboBoxPerGame.FormattingEnabled = true;
            this.comboBoxPerGame.Location = new System.Drawing.Point(514, 359);
            this.comboBoxPerGame.Name = "comboBoxPerGame";
            this.comboBoxPerGame.Size = new System.Drawing.Size(121, 21);
            this.comboBoxPerGame.TabIndex = 7;
            this.comboBoxPerGame.SelectedIndexChanged += new System.EventHandler(this.OnChang);
            // 
            // linkLabel1
            // 
            this.linkLabel1.ActiveLinkColor = System.Drawing.Color.LawnGreen;
            this.linkLabel1.Location = new System.Drawing.Point(6, 45);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(42, 26);
            this.linkLabel1.TabIndex = 8;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = (this.eng ? "show stats" : "отчёт матча");
            this.linkLabel1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // labelVS
            // 
            this.labelVS.AutoSize = true;
            this.labelVS.BackColor = System.Drawing.Color.Transparent;
            this.labelVS.Font = new System.Drawing.Font("Dutch801 XBd BT", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelVS.ForeColor = System.Drawing.Color.MediumVioletRed;
            this.labelVS.Location = new System.Drawing.Point(65, 60);
            this.labelVS.Name = "labelVS";
            this.labelVS.Size = new System.Drawing.Size(45, 25);
            this.labelVS.TabIndex = 11;
            this.labelVS.Text = "VS.";
            // 
            // button_lang
            // 
            this.button_lang.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.button_lang.Location = new System.Drawing.Point(514, 399);
            this.button_lang.Name = "button_lang";
            this.button_lang.Size = new System.Drawing.Size(121, 23);
            this.button_lang.TabIndex = 12;
            this.button_lang.Text = "Язык";
            this.button_lang.UseVisualStyleBackColor = true;
            this.button_lang.Click += new System.EventHandler(this.button_lang_Click);
            if (this.eng) {
                this.button_lang.Visible = false;
            }
            // 
            // label_type
            // 
            this.label_type.AutoSize = true;
            this.label_type.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label_type.ForeColor = System.Drawing.Color.Navy;
            this.label_type.Location = new System.Drawing.Point(511, 190);
            this.label_type.Name = "label_type";
            this.label_type.Size = new System.Drawing.Size(96, 16);
            this.label_type.TabIndex = 13;
            this.label_type.Text = "вид рекорда :";
            // 
            // label_season
            // 
            this.label_season.AutoSize = true;
            this.label_season.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label_season.ForeColor = System.Drawing.Color.Navy;
            this.label_season.Location = new System.Drawing.Point(511, 240);
            this.label_season.Name = "label_season";
            this.label_season.Size = new System.Drawing.Size(129, 16);
            this.label_season.TabIndex = 14;
            this.label_season.Text = "сезон / плэй-офф :";
            // 
            // label_player_team
            // 
            this.label_player_team.AutoSize = true;
            this.label_player_team.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label_player_team.ForeColor = System.Drawing.Color.Navy;
            this.label_player_team.Location = new System.Drawing.Point(511, 290);
            this.label_player_team.Name = "label_player_team";
            this.label_player_team.Size = new System.Drawing.Size(111, 16);
            this.label_player_team.TabIndex = 15;
            this.label_player_team.Text = "игрок / команда";
            // 
            // label_per_game
            // 
            this.label_per_game.AutoSize = true;
            this.label_per_game.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label_per_game.ForeColor = System.Drawing.Color.Navy;
            this.label_per_game.Location = new System.Drawing.Point(511, 340);
            this.label_per_game.Name = "label_per_game";
            this.label_per_game.Size = new System.Drawing.Size(128, 16);
            this.label_per_game.TabIndex = 16;
            this.label_per_game.Text = "в среднем / всего :";
            // 
            // groupBox_away_score
            // 
            this.groupBox_away_score.AutoSize = true;
            this.groupBox_away_score.Font = new System.Drawing.Font("Comic Sans MS", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBox_away_score.Location = new System.Drawing.Point(4, 16);
            this.groupBox_away_score.Name = "groupBox_away_score";
            this.groupBox_away_score.Size = new System.Drawing.Size(48, 29);
            this.groupBox_away_score.TabIndex = 17;
            this.groupBox_away_score.Text = "120";
            // 
            // groupBox_home_score
            // 
            this.groupBox_home_score.AutoSize = true;
            this.groupBox_home_score.Font = new System.Drawing.Font("Comic Sans MS", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBox_home_score.Location = new System.Drawing.Point(81, 16);
            this.groupBox_home_score.Name = "groupBox_home_score";
            this.groupBox_home_score.Size = new System.Drawing.Size(48, 29);
            this.groupBox_home_score.TabIndex = 18;
            this.groupBox_home_score.Text = "120";
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(514, 121);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(121, 61);
            this.label1.TabIndex = 19;
            this.label1.Text = "Статистика такого типа не ведётся !";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox_away
            // 
            this.groupBox_away.Controls.Add(this.linkLabel1);
            this.groupBox_away.Controls.Add(this.groupBox_away_score);
            this.groupBox_away.Controls.Add(this.pictureBox1);
            this.groupBox_away.Location = new System.Drawing.Point(510, 80);
            this.groupBox_away.Name = "groupBox_away";
            this.groupBox_away.Size = new System.Drawing.Size(130, 80);
            this.groupBox_away.TabIndex = 20;
            this.groupBox_away.TabStop = false;
            this.groupBox_away.Text = "away";
            // 
            // groupBox_home
            // 
            this.groupBox_home.Controls.Add(this.labelVS);
            this.groupBox_home.Controls.Add(this.pictureBoxHome);
            this.groupBox_home.Controls.Add(this.groupBox_home_score);
            this.groupBox_home.Location = new System.Drawing.Point(510, 0);
            this.groupBox_home.Name = "groupBox_home";
            this.groupBox_home.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.groupBox_home.Size = new System.Drawing.Size(130, 80);
            this.groupBox_home.TabIndex = 21;
            this.groupBox_home.TabStop = false;
            this.groupBox_home.Text = "home";
            // 
            // FormRecords
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(642, 463);
            this.ControlBox = false;
            this.MaximizeBox = false;
            this.Controls.Add(this.groupBox_home);
            this.Controls.Add(this.groupBox_away);
            this.Controls.Add(this.label_per_game);
            this.Controls.Add(this.label_player_team);
            this.Controls.Add(this.label_season);
            this.Controls.Add(this.label_type);
            this.Controls.Add(this.button_lang);
            this.Controls.Add(this.comboBoxPerGame);
            this.Controls.Add(this.comboBoxPlayer);
            this.Controls.Add(this.comboBoxSeason);
            this.Controls.Add(this.comboBoxType);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FormRecords";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = (this.eng ? "Records" : "Рекорды");
            this.Load += new System.EventHandler(this.Loading);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHome)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox_away.ResumeLayout(false);
            this.groupBox_away.PerformLayout();
            this.groupBox_home.ResumeLayout(false);
            this.groupBox_home.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        
        /// <summary>
        /// Runs when the form first loads. It copies the icon and language from MyGame, hides the
        /// score panel and warning, and seeds each list with a blank entry so that index 0 exists.
        /// It then starts on single-game player points and calls Opredelit_yazyk, which builds the
        /// real lists and, through the statistic list, fills the grid.
        /// </summary>
        private void Loading(object sender, System.EventArgs e) {
            this.Icon = this.MyGame.icon;
            // 50 lies outside the grid rows 0 to 19 and is skipped by button_lang_Click, so no row
            // is repainted until ShowMatch stores a real row.
            this.last = 50;
            // Creates twenty rows before any data arrives, matching the twenty slots Zapolnitel
            // reads.
            this.dataGridView1.RowCount = 20;
            // russian starts false, so the form opens in English unless the document is set to
            // Russian.
            if (this.MyGame.russian) {
                this.russian = true;
            }
            // The panel and warning start hidden; ShowMatch and Return_Prev are the handlers that
            // show them.
            this.label1.Visible = false;
            this.linkLabel1.Visible = false;
            this.groupBox_away.Visible = false;
            this.groupBox_away_score.Visible = false;
            this.groupBox_home.Visible = false;
            this.groupBox_home_score.Visible = false;
            this.labelVS.Visible = false;
            this.pictureBox1.Visible = false;
            this.pictureBoxHome.Visible = false;
            // One blank placeholder per list, so that index 0 can be selected below.
            // Opredelit_yazyk clears them.
            this.comboBoxType.Items.Add(" ");
            this.comboBoxPerGame.Items.Add(" ");
            this.comboBoxPlayer.Items.Add(" ");
            this.comboBoxSeason.Items.Add(" ");
            // Index 0 in all four lists maps to this array in OnChangingPremiumIndex, so the
            // starting table and the first fill agree.
            this.cur_array = this.MyGame.plRecSeasonGamePoints;
            // OnChang is detached while each placeholder is selected. OnChang rebuilds every list,
            // so it must not run before setup is finished.
            this.comboBoxPerGame.SelectedIndexChanged -= new System.EventHandler(this.OnChang);
            this.comboBoxPerGame.SelectedIndex = 0;
            this.comboBoxPerGame.SelectedIndexChanged += new System.EventHandler(this.OnChang);
            this.comboBoxPlayer.SelectedIndexChanged -= new System.EventHandler(this.OnChang);
            this.comboBoxPlayer.SelectedIndex = 0;
            this.comboBoxPlayer.SelectedIndexChanged += new System.EventHandler(this.OnChang);
            this.comboBoxSeason.SelectedIndexChanged -= new System.EventHandler(this.OnChang);
            this.comboBoxSeason.SelectedIndex = 0;
            this.comboBoxSeason.SelectedIndexChanged += new System.EventHandler(this.OnChang);
            // The comb fields all start at 0, so when the first fill compares the indices
            // (0,0,0,0) with the snapshot, they match and last stays at 50.
            this.combPG = 0;
            this.comboBoxPerGame.SelectedIndex = 0;
            // Builds the lists in the chosen language. Resetting the statistic list to 0 inside it
            // triggers the first fill of the grid.
            this.Opredelit_yazyk();
        }
        
        /// <summary>
        /// The form has no title-bar close box (ControlBox is false), so this button is its
        /// on-screen way to close.
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e) {
            this.Close();
        }
        
        /// <summary>
        /// Switches language while keeping the user's place. It saves the four list indices, last
        /// and whether the score panel is open, rebuilds through Opredelit_yazyk, then puts all of
        /// them back and repaints the highlighted row.
        /// </summary>
        private void button_lang_Click(object sender, System.EventArgs e) {
            if (this.russian) {
                this.russian = false;
            }
            else {
                this.russian = true;
            }
            // Saved because the rebuild moves the statistic list to 0, and OnChangingPremiumIndex
            // sets last to -1 whenever the indices differ from the snapshot.
            int v = this.last;
            // Read before the rebuild, which hides the whole panel. labelVS is always toggled with
            // the rest of the panel, so it stands for all of it.
            bool visible = false;
            if (this.labelVS.Visible) {
                visible = true;
            }
            // Indices are read before the rebuild clears the lists. Opredelit_yazyk restores the
            // category, player/team and season itself, but moves the statistic list to its first
            // entry.
            int combPerGame = this.comboBoxPerGame.SelectedIndex;
            int combPlayer = this.comboBoxPlayer.SelectedIndex;
            int combSeason = this.comboBoxSeason.SelectedIndex;
            int combType2 = this.comboBoxType.SelectedIndex;
            this.Opredelit_yazyk();
            // Restoring unchanged category, player/team and season indices raises nothing. A
            // non-zero statistic index differs from the 0 the rebuild set, so restoring it raises
            // OnChangingPremiumIndex, which reloads that table and refills the grid.
            this.comboBoxPerGame.SelectedIndex = combPerGame;
            this.comboBoxPlayer.SelectedIndex = combPlayer;
            this.comboBoxSeason.SelectedIndex = combSeason;
            this.comboBoxType.SelectedIndex = combType2;
            // The logos and scores were only hidden, never cleared, so showing the controls again
            // brings back the same match.
            if (visible) {
                this.linkLabel1.Visible = true;
                this.groupBox_away.Visible = true;
                this.groupBox_away_score.Visible = true;
                this.groupBox_home.Visible = true;
                this.groupBox_home_score.Visible = true;
                this.labelVS.Visible = true;
                this.pictureBox1.Visible = true;
                this.pictureBoxHome.Visible = true;
            }
            // Example: row 5 is open on statistic 3. The rebuild moves the list to 0 (last becomes
            // -1), the restore moves it back to 3 (last -1 again), and each fill removes the
            // green. Assigning v puts 5 back, and the row is repainted below.
            this.last = v;
            // -1 (filters changed) and 50 (set by Loading) mean there is no row to repaint. Any
            // other value is a row from 0 to 19 stored by ShowMatch.
            if (((v >= 0) 
                        && (v != 50))) {
                // Both colors are set so that the row stays green whether or not it is the
                // selected row, matching what ShowMatch does.
                this.dataGridView1.Rows[v].DefaultCellStyle.BackColor = System.Drawing.Color.PaleGreen;
                this.dataGridView1.Rows[v].DefaultCellStyle.SelectionBackColor = System.Drawing.Color.PaleGreen;
            }
        }
        
        /// <summary>
        /// Rebuilds the four drop-down lists, the side labels and the panel captions in the
        /// language chosen by russian. The lists are shaped by the current category (p),
        /// player/team (pl) and season (s) indices. It then restores those indices and moves the
        /// statistic list to its first entry, which raises OnChangingPremiumIndex to load and show
        /// the matching table. OnChangingPremiumIndex maps list positions, not texts, to arrays, so
        /// an entry added or moved here must be matched there.
        /// </summary>
        private void Opredelit_yazyk() {
            // Read before Clear because clearing drops the selection. These indices decide which
            // entries are built and are put back at the end. On the first call from Loading each
            // list holds one blank entry at index 0, so p, pl and s are all 0.
            int p = this.comboBoxPerGame.SelectedIndex;
            int pl = this.comboBoxPlayer.SelectedIndex;
            int s = this.comboBoxSeason.SelectedIndex;
            this.comboBoxPerGame.Items.Clear();
            this.comboBoxPlayer.Items.Clear();
            this.comboBoxSeason.Items.Clear();
            // The statistic index is not saved. It is set back to the first entry at the end when
            // the new list has any entries.
            this.comboBoxType.Items.Clear();
            // Russian branch. The English branch below follows the same structure, condition for
            // condition.
            if (this.russian) {
                this.label_per_game.Text = "тип рекордов :";
                this.label_player_team.Text = "игрок / команда";
                this.label_season.Text = "сезон / плэй-офф";
                this.label_type.Text = "категория :";
                this.groupBox_away.Text = "выезд";
                this.groupBox_home.Text = "дом";
                // Nine categories, indices 0 to 8: one game, per game, total, career per game,
                // career total, rookie game, all-star game, three-point shootout and skills
                // challenge. Positions 7 and 8 get no statistic entries; OnChang handles them
                // directly.
                this.comboBoxPerGame.Items.Add("Одна игра");
                this.comboBoxPerGame.Items.Add("В среднем");
                this.comboBoxPerGame.Items.Add("Всего");
                this.comboBoxPerGame.Items.Add("За карьеру в среднем");
                this.comboBoxPerGame.Items.Add("За карьеру всего");
                this.comboBoxPerGame.Items.Add("Матч Новичков");
                this.comboBoxPerGame.Items.Add("Матч Всех Звёзд");
                this.comboBoxPerGame.Items.Add("Three-Point ShootOut");
                this.comboBoxPerGame.Items.Add("Skills Challenge");
                this.comboBoxPlayer.Items.Add("Игрок");
                // Team is offered for every category except 3 and 4, the career ones. There the
                // list has one entry, and the restore step falls back to index 0, so a saved Team
                // choice becomes Player.
                switch (p) {
                    case 3:
                        break;
                    case 4:
                        break;
                    default:
                        this.comboBoxPlayer.Items.Add("Команда");
                        break;
                }
                this.comboBoxSeason.Items.Add("Сезон");
                // Playoff is offered for categories 0 to 4, except category 2 (season totals) when
                // pl is 0; category 2 for teams gets it. Example: p=2 and pl=0 gives only Season,
                // so a saved s of 1 is reset to 0 at the end.
                if (((p != 2) 
                            || (pl == 1))) {
                    if ((p < 5)) {
                        this.comboBoxSeason.Items.Add("Плэй-офф");
                    }
                }
                // Single-game player records (p=0, pl=0): 14 entries, from 0 points to 13
                // defensive rebounds. OnChangingPremiumIndex maps them to the plRecSeasonGame or
                // plRecPlayOffGame arrays according to the season index.
                if (((p == 0) 
                            && (pl == 0))) {
                    this.comboBoxType.Items.AddRange(new object[] {
                                "Очки",
                                "Подборы",
                                "Передачи",
                                "Перехваты",
                                "Блоки",
                                "Потери",
                                "Броски в цель",
                                "Броски всего",
                                "3-очковые в цель",
                                "3-очковые всего",
                                "Штрафные в цель",
                                "Штрафные всего",
                                "Подборы в нападении",
                                "Подборы в защите"});
                }
                // Single-game team records: the same 14 entries plus 14 points against and 15
                // biggest run, which OnChangingPremiumIndex maps to the PointsAgainst and
                // Fastbreak arrays.
                if (((p == 0) 
                            && (pl == 1))) {
                    this.comboBoxType.Items.AddRange(new object[] {
                                "Очки",
                                "Подборы",
                                "Передачи",
                                "Перехваты",
                                "Блоки",
                                "Потери",
                                "Броски в цель",
                                "Броски всего",
                                "3-очковые в цель",
                                "3-очковые всего",
                                "Штрафные в цель",
                                "Штрафные всего",
                                "Подборы в нападении",
                                "Подборы в защите",
                                "Пропущенные очки",
                                "Наибольший рывок"});
                }
                // Per-game player records: 11 entries. Positions 6 to 8 are shooting percentages
                // here, so index 6 means FG made for p=0 but FG percentage for p=1.
                if (((p == 1) 
                            && (pl == 0))) {
                    this.comboBoxType.Items.AddRange(new object[] {
                                "Очки",
                                "Подборы",
                                "Передачи",
                                "Перехваты",
                                "Блоки",
                                "Потери",
                                "Бросковый %",
                                "3-очковый %",
                                "Штрафной %",
                                "Подборы в нападении",
                                "Подборы в защите"});
                }
                // Per-game team records: the 11 per-game entries plus 11 points against.
                if (((p == 1) 
                            && (pl == 1))) {
                    this.comboBoxType.Items.AddRange(new object[] {
                                "Очки",
                                "Подборы",
                                "Передачи",
                                "Перехваты",
                                "Блоки",
                                "Потери",
                                "Бросковый %",
                                "3-очковый %",
                                "Штрафной %",
                                "Подборы в нападении",
                                "Подборы в защите",
                                "Пропущенные очки"});
                }
                // Season totals for players: 14 entries, with 11 double-doubles, 12 triple-doubles
                // and 13 player of the game. The season list has no Playoff here, so these always
                // map to the season-total arrays.
                if (((p == 2) 
                            && (pl == 0))) {
                    this.comboBoxType.Items.AddRange(new object[] {
                                "Очки",
                                "Подборы",
                                "Передачи",
                                "Перехваты",
                                "Блоки",
                                "Потери",
                                "Броски в цель",
                                "3-очковые в цель",
                                "Штрафные в цель",
                                "Подборы в нападении",
                                "Подборы в защите",
                                "Double-Doubles",
                                "Triples-Doubles",
                                "Игрок матча"});
                }
                // Team season totals for the regular season (s=0): 14 entries ending with 12 wins
                // and 13 longest win streak.
                if (((p == 2) 
                            && ((pl == 1) 
                            && (s == 0)))) {
                    this.comboBoxType.Items.AddRange(new object[] {
                                "Очки",
                                "Подборы",
                                "Передачи",
                                "Перехваты",
                                "Блоки",
                                "Потери",
                                "Броски в цель",
                                "3-очковые в цель",
                                "Штрафные в цель",
                                "Подборы в нападении",
                                "Подборы в защите",
                                "Пропущенные очки",
                                "Победы",
                                "Наибольшая выйгрышная серия"});
                }
                if (((p == 2) 
                            && ((pl == 1) 
                            && (s == 1)))) {
                    this.comboBoxType.Items.Add("Наименьшее число поражений");
                }
                // Career per-game records: the same 11 entries for season and playoff. The player
                // index is not consulted, because the player list has only Player for this
                // category.
                if ((p == 3)) {
                    this.comboBoxType.Items.AddRange(new object[] {
                                "Очки",
                                "Подборы",
                                "Передачи",
                                "Перехваты",
                                "Блоки",
                                "Потери",
                                "Бросковый %",
                                "3-очковый %",
                                "Штрафной %",
                                "Подборы в нападении",
                                "Подборы в защите"});
                }
                // Career regular-season totals: 31 entries, 0 to 30, mapped one to one onto the
                // plRecCareerSeasonTotal arrays. The three All-team entries read
                // MyGame.league_name on every rebuild.
                if (((p == 4) 
                            && (s == 0))) {
                    this.comboBoxType.Items.AddRange(new object[] {
                                "Очки",
                                "Подборы",
                                "Передачи",
                                "Перехваты",
                                "Блоки",
                                "Потери",
                                "Броски в цель",
                                "3-очковые в цель",
                                "Штрафные в цель",
                                "Подборы в нападении",
                                "Подборы в защите",
                                "Сыграно матчей",
                                "Double-Doubles",
                                "Triple-Doubles",
                                "Quadruple-Doubles",
                                "Игрок матча",
                                "Игрок недели",
                                "Игрок месяца",
                                ("All " 
                                        + (this.MyGame.league_name + " 1st Team")),
                                ("All " 
                                        + (this.MyGame.league_name + " 2nd Team")),
                                ("All " 
                                        + (this.MyGame.league_name + " 3rd Team")),
                                "All Defensive 1st Team",
                                "All Devensive 2nd Team",
                                "Season MVP",
                                "Defensive Player of the Year",
                                "Sixth Man",
                                "All-Star Game Participant",
                                "All-Star Game MVP",
                                "Skills Champion",
                                "Three-Point Champion",
                                "Slamdunk Champion"});
                }
                // Career playoff totals: 18 entries, with 16 finals MVP and 17 champion mapped to
                // the Fmvp and Champ arrays.
                if (((p == 4) 
                            && (s == 1))) {
                    this.comboBoxType.Items.AddRange(new object[] {
                                "Очки",
                                "Подборы",
                                "Передачи",
                                "Перехваты",
                                "Блоки",
                                "Потери",
                                "Броски в цель",
                                "3-очковые в цель",
                                "Штрафные в цель",
                                "Подборы в нападении",
                                "Подборы в защите",
                                "Сыграно матчей",
                                "Double-Doubles",
                                "Triple-Doubles",
                                "Quadruple-Doubles",
                                "Игрок матча",
                                "Finals MVP",
                                (this.MyGame.league_name + " Champion")});
                }
                // Rookie and all-star player records (p 5 or 6): the same 14 entries as
                // single-game player records. The season index is not checked, because the season
                // list holds only Season for these categories.
                if (((p == 5) 
                            || (p == 6))) {
                    if ((pl == 0)) {
                        this.comboBoxType.Items.AddRange(new object[] {
                                    "Очки",
                                    "Подборы",
                                    "Передачи",
                                    "Перехваты",
                                    "Блоки",
                                    "Потери",
                                    "Броски в цель",
                                    "Броски всего",
                                    "3-очковые в цель",
                                    "3-очковые всего",
                                    "Штрафные в цель",
                                    "Штрафные всего",
                                    "Подборы в нападении",
                                    "Подборы в защите"});
                    }
                }
                // Rookie and all-star team records: the 14 entries plus 14 points against.
                if (((p == 5) 
                            || (p == 6))) {
                    if ((pl == 1)) {
                        this.comboBoxType.Items.AddRange(new object[] {
                                    "Очки",
                                    "Подборы",
                                    "Передачи",
                                    "Перехваты",
                                    "Блоки",
                                    "Потери",
                                    "Броски в цель",
                                    "Броски всего",
                                    "3-очковые в цель",
                                    "3-очковые всего",
                                    "Штрафные в цель",
                                    "Штрафные всего",
                                    "Подборы в нападении",
                                    "Подборы в защите",
                                    "Пропущенные очки"});
                    }
                }
            }
            else {
                // English branch. It rewrites the same labels and captions, so the texts set in
                // InitializeComponent last only until the first call from Loading.
                this.label_per_game.Text = "type of records :";
                this.label_player_team.Text = "player / team";
                this.label_season.Text = "season / playoff";
                this.label_type.Text = "category :";
                this.groupBox_away.Text = "away";
                this.groupBox_home.Text = "home";
                this.comboBoxPerGame.Items.Add("One game");
                this.comboBoxPerGame.Items.Add("Per game");
                this.comboBoxPerGame.Items.Add("Total");
                this.comboBoxPerGame.Items.Add("Career per game");
                this.comboBoxPerGame.Items.Add("Career total");
                this.comboBoxPerGame.Items.Add("Rookie Challenge");
                this.comboBoxPerGame.Items.Add("All-Star Game");
                this.comboBoxPerGame.Items.Add("Three-Point ShootOut");
                this.comboBoxPerGame.Items.Add("Skills Challenge");
                this.comboBoxPlayer.Items.Add("Player");
                // Same rule as the Russian branch: no Team entry for the career categories 3 and
                // 4.
                switch (p) {
                    case 3:
                        break;
                    case 4:
                        break;
                    default:
                        this.comboBoxPlayer.Items.Add("Team");
                        break;
                }
                this.comboBoxSeason.Items.Add("Season");
                // Same Playoff rule as the Russian branch: categories 0 to 4, and category 2 only
                // when pl is 1.
                if (((p != 2) 
                            || (pl == 1))) {
                    if ((p < 5)) {
                        this.comboBoxSeason.Items.Add("Playoff");
                    }
                }
                if (((p == 0) 
                            && (pl == 0))) {
                    this.comboBoxType.Items.AddRange(new object[] {
                                "Points",
                                "Rebounds",
                                "Assists",
                                "Steals",
                                "Blocks",
                                "Turnovers",
                                "FG made",
                                "FG attempt",
                                "3P made",
                                "3P attempt",
                                "FT made",
                                "FT attempt",
                                "Off Rebounds",
                                "Def Rebounds"});
                }
                if (((p == 0) 
                            && (pl == 1))) {
                    this.comboBoxType.Items.AddRange(new object[] {
                                "Points",
                                "Rebounds",
                                "Assists",
                                "Steals",
                                "Blocks",
                                "Turnovers",
                                "FG made",
                                "FG attempt",
                                "3P made",
                                "3P attempt",
                                "FT made",
                                "FT attempt",
                                "Off Rebounds",
                                "Def Rebounds",
                                "Points Against",
                                "Biggest Run"});
                }
                if (((p == 1) 
                            && (pl == 0))) {
                    this.comboBoxType.Items.AddRange(new object[] {
                                "Points",
                                "Rebounds",
                                "Assists",
                                "Steals",
                                "Blocks",
                                "Turnovers",
                                "FG %",
                                "3P %",
                                "FT %",
                                "Off Rebounds",
                                "Def Rebounds"});
                }
                if (((p == 1) 
                            && (pl == 1))) {
                    this.comboBoxType.Items.AddRange(new object[] {
                                "Points",
                                "Rebounds",
                                "Assists",
                                "Steals",
                                "Blocks",
                                "Turnovers",
                                "FG %",
                                "3P %",
                                "FT %",
                                "Off Rebounds",
                                "Def Rebounds",
                                "Points Against"});
                }
                if (((p == 2) 
                            && (pl == 0))) {
                    this.comboBoxType.Items.AddRange(new object[] {
                                "Points",
                                "Rebounds",
                                "Assists",
                                "Steals",
                                "Blocks",
                                "Turnovers",
                                "FG made",
                                "3P made",
                                "FT made",
                                "Off Rebounds",
                                "Def Rebounds",
                                "Double-Doubles",
                                "Triples-Doubles",
                                "Player of the Game"});
                }
                if (((p == 2) 
                            && ((pl == 1) 
                            && (s == 0)))) {
                    this.comboBoxType.Items.AddRange(new object[] {
                                "Points",
                                "Rebounds",
                                "Assists",
                                "Steals",
                                "Blocks",
                                "Turnovers",
                                "FG made",
                                "3P made",
                                "FT made",
                                "Off Rebounds",
                                "Def Rebounds",
                                "Points Against",
                                "Wins",
                                "Longest Win Streak"});
                }
                // Team playoff totals in English: two entries, which OnChangingPremiumIndex maps
                // as 0 championships and 1 minimum losses.
                if (((p == 2) 
                            && ((pl == 1) 
                            && (s == 1)))) {
                    this.comboBoxType.Items.Add("Championships");
                    this.comboBoxType.Items.Add("Minimum Loses");
                }
                if ((p == 3)) {
                    this.comboBoxType.Items.AddRange(new object[] {
                                "Points",
                                "Rebounds",
                                "Assists",
                                "Steals",
                                "Blocks",
                                "Turnovers",
                                "FG %",
                                "3P %",
                                "FT %",
                                "Off Rebounds",
                                "Def Rebounds"});
                }
                // Career regular-season totals in English, in the same 31 positions that
                // OnChangingPremiumIndex maps to the plRecCareerSeasonTotal arrays.
                if (((p == 4) 
                            && (s == 0))) {
                    this.comboBoxType.Items.AddRange(new object[] {
                                "Points",
                                "Rebounds",
                                "Assists",
                                "Steals",
                                "Blocks",
                                "Turnovers",
                                "FG made",
                                "3P made",
                                "FT made",
                                "Off Rebounds",
                                "Def Rebounds",
                                "Games",
                                "Double-Doubles",
                                "Triple-Doubles",
                                "Quadruple-Doubles",
                                "Player of the Game",
                                "Player of the Week",
                                "Player of the Month",
                                ("All " 
                                        + (this.MyGame.league_name + " 1st Team")),
                                ("All " 
                                        + (this.MyGame.league_name + " 2nd Team")),
                                ("All " 
                                        + (this.MyGame.league_name + " 3rd Team")),
                                "All Defensive 1st Team",
                                "All Devensive 2nd Team",
                                "Season MVP",
                                "Defensive Player of the Year",
                                "Sixth Man",
                                "All-Star Game Participant",
                                "All-Star Game MVP",
                                "Skills Champion",
                                "Three-Point Champion",
                                "Slamdunk Champion"});
                }
                if (((p == 4) 
                            && (s == 1))) {
                    this.comboBoxType.Items.AddRange(new object[] {
                                "Points",
                                "Rebounds",
                                "Assists",
                                "Steals",
                                "Blocks",
                                "Turnovers",
                                "FG made",
                                "3P made",
                                "FT made",
                                "Off Rebounds",
                                "Def Rebounds",
                                "Games",
                                "Double-Doubles",
                                "Triple-Doubles",
                                "Quadruple-Doubles",
                                "Player of the Game",
                                "Finals MVP",
                                (this.MyGame.league_name + " Champion")});
                }
                if (((p == 5) 
                            || (p == 6))) {
                    if ((pl == 0)) {
                        this.comboBoxType.Items.AddRange(new object[] {
                                    "Points",
                                    "Rebounds",
                                    "Assists",
                                    "Steals",
                                    "Blocks",
                                    "Turnovers",
                                    "FG made",
                                    "FG attempt",
                                    "3P made",
                                    "3P attempt",
                                    "FT made",
                                    "FT attempt",
                                    "Off Rebounds",
                                    "Def Rebounds"});
                    }
                }
                if (((p == 5) 
                            || (p == 6))) {
                    if ((pl == 1)) {
                        this.comboBoxType.Items.AddRange(new object[] {
                                    "Points",
                                    "Rebounds",
                                    "Assists",
                                    "Steals",
                                    "Blocks",
                                    "Turnovers",
                                    "FG made",
                                    "FG attempt",
                                    "3P made",
                                    "3P attempt",
                                    "FT made",
                                    "FT attempt",
                                    "Off Rebounds",
                                    "Def Rebounds",
                                    "Points Against"});
                    }
                }
            }
            // Restores the category with OnChang detached. OnChang calls this method, so leaving
            // it attached would recurse. The -= works because delegates built from the same method
            // and target compare equal.
            this.comboBoxPerGame.SelectedIndexChanged -= new System.EventHandler(this.OnChang);
            this.comboBoxPerGame.SelectedIndex = p;
            this.comboBoxPerGame.SelectedIndexChanged += new System.EventHandler(this.OnChang);
            this.comboBoxPlayer.SelectedIndexChanged -= new System.EventHandler(this.OnChang);
            // A one-entry list (categories 3 and 4) can only take index 0. Otherwise the list is
            // always Player/Team, so the saved index is valid.
            if ((this.comboBoxPlayer.Items.Count == 1)) {
                this.comboBoxPlayer.SelectedIndex = 0;
            }
            else {
                this.comboBoxPlayer.SelectedIndex = pl;
            }
            this.comboBoxPlayer.SelectedIndexChanged += new System.EventHandler(this.OnChang);
            this.comboBoxSeason.SelectedIndexChanged -= new System.EventHandler(this.OnChang);
            // The season list has one entry for categories 5 to 8 and for player season totals.
            // Otherwise it has Season and Playoff, and the saved index fits.
            if ((this.comboBoxSeason.Items.Count == 1)) {
                this.comboBoxSeason.SelectedIndex = 0;
            }
            else {
                this.comboBoxSeason.SelectedIndex = s;
            }
            this.comboBoxSeason.SelectedIndexChanged += new System.EventHandler(this.OnChang);
            // After Clear the statistic list no longer sits at 0, so this assignment raises
            // OnChangingPremiumIndex, which fills the grid. Categories 7 and 8 build no entries,
            // so nothing is raised there, and OnChang fills the grid itself.
            if ((this.comboBoxType.Items.Count > 0)) {
                this.comboBoxType.SelectedIndex = 0;
            }
            // The panel is hidden last, which also covers the paths where no fill ran. A caller
            // that wants it back, like button_lang_Click, must show it again afterwards.
            this.linkLabel1.Visible = false;
            this.groupBox_away.Visible = false;
            this.groupBox_away_score.Visible = false;
            this.groupBox_home.Visible = false;
            this.groupBox_home_score.Visible = false;
            this.labelVS.Visible = false;
            this.pictureBox1.Visible = false;
            this.pictureBoxHome.Visible = false;
        }
        
        /// <summary>
        /// Opens the report of the current row's game in a FormGameStats dialog, passing eng and
        /// this form's icon. The link is made visible by ShowMatch, and by button_lang_Click only
        /// when the panel was already open.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
            // Uses the grid's current row rather than last, and repeats ShowMatch's checks so that
            // a blank slot or a record without a game opens nothing.
            if (((this.cur_array[this.dataGridView1.CurrentRow.Index] != null) 
                        && (this.cur_array[this.dataGridView1.CurrentRow.Index].game != null))) {
                // ShowDialog blocks until the report closes, and the using block then disposes the
                // dialog.
                using (TBM2010.FormGameStats Formularceks = new TBM2010.FormGameStats(this.eng)) {
                    Formularceks.SetIcon(this.Icon);
                    Formularceks.match = this.cur_array[this.dataGridView1.CurrentRow.Index].game;
                    Formularceks.ShowDialog();
                }
            }
        }
        
        /// <summary>
        /// Puts the four lists back to the snapshot and shows the warning label. The category goes
        /// first because OnChang rebuilds the other lists for it; only after that are the
        /// player/team, season and statistic indices valid.
        /// </summary>
        private void Return_Prev() {
            this.comboBoxPerGame.SelectedIndex = this.combPG;
            this.comboBoxPlayer.SelectedIndex = this.combPl;
            this.comboBoxSeason.SelectedIndex = this.combSeas;
            this.comboBoxType.SelectedIndex = this.combType;
            // Every assignment above can raise OnChang or OnChangingPremiumIndex, and
            // OnChangingPremiumIndex hides label1, so label1 is shown last to stay visible.
            this.label1.Visible = true;
        }
        
        /// <summary>
        /// Fills the twenty grid rows from cur_array. It first clears any match highlight, then
        /// picks a format code for MyGame.ShowRecord, and then writes the record value, player,
        /// team, opponent and date for each non-null slot and blanks the others.
        /// </summary>
        private void Zapolnitel() {
            // Re-asserts twenty rows, so that the row indexer used below is in range for 0 to 19.
            this.dataGridView1.RowCount = 20;
            int my_count = 0;
            // Any row painted PaleGreen by ShowMatch or button_lang_Click goes back to White, so a
            // new table never inherits the old highlight.
            for (my_count = 0; (my_count < 20); my_count = (my_count + 1)) {
                if (((this.dataGridView1.Rows[my_count].DefaultCellStyle.BackColor == System.Drawing.Color.PaleGreen) 
                            || (this.dataGridView1.Rows[my_count].DefaultCellStyle.SelectionBackColor == System.Drawing.Color.PaleGreen))) {
                    this.dataGridView1.Rows[my_count].DefaultCellStyle.BackColor = System.Drawing.Color.White;
                    this.dataGridView1.Rows[my_count].DefaultCellStyle.SelectionBackColor = System.Drawing.Color.White;
                }
            }
            // Format code passed to ShowRecord: 2 by default, 1 for the arrays listed below. The
            // checks compare array references, not contents.
            int type = 2;
            // Career playoff per-game arrays for points, both rebound kinds, rebounds, assists and
            // the three percentages get code 1. Steals, blocks and turnovers are not listed and
            // keep 2.
            if ((this.cur_array == this.MyGame.plRecCareerPlayOffPGPoints) 
                        || (this.cur_array == this.MyGame.plRecCareerPlayOffPGOffRebs) 
                        || (this.cur_array == this.MyGame.plRecCareerPlayOffPGDefRebs) 
                        || (this.cur_array == this.MyGame.plRecCareerPlayOffPGRebounds) 
                        || (this.cur_array == this.MyGame.plRecCareerPlayOffPGAssists) 
                        || (this.cur_array == this.MyGame.plRecCareerPlayOffPGFGperc) 
                        || (this.cur_array == this.MyGame.plRecCareerPlayOffPG3Pperc) 
                        || (this.cur_array == this.MyGame.plRecCareerPlayOffPGFTperc)) {
                type = 1;
            }
            // The same eight career regular-season per-game arrays get code 1. Example: career per
            // game, season, statistic 0 selects plRecCareerSeasonPGPoints, so type becomes 1.
            if ((this.cur_array == this.MyGame.plRecCareerSeasonPGPoints) 
                        || (this.cur_array == this.MyGame.plRecCareerSeasonPGOffRebs) 
                        || (this.cur_array == this.MyGame.plRecCareerSeasonPGDefRebs) 
                        || (this.cur_array == this.MyGame.plRecCareerSeasonPGRebounds) 
                        || (this.cur_array == this.MyGame.plRecCareerSeasonPGAssists) 
                        || (this.cur_array == this.MyGame.plRecCareerSeasonPGFGperc) 
                        || (this.cur_array == this.MyGame.plRecCareerSeasonPG3Pperc) 
                        || (this.cur_array == this.MyGame.plRecCareerSeasonPGFTperc)) {
                type = 1;
            }
            // The single-season per-game percentage arrays, for players and teams in season and
            // playoff, get code 1. Example: per-game player points (plRecSeasonPGPoints) is not
            // listed and stays 2, while its FG percentage sibling becomes 1.
            if ((this.cur_array == this.MyGame.plRecSeasonPGFGperc) 
                        || (this.cur_array == this.MyGame.plRecSeasonPG3Pperc) 
                        || (this.cur_array == this.MyGame.plRecSeasonPGFTperc) 
                        || (this.cur_array == this.MyGame.plRecPlayOffPGFGperc) 
                        || (this.cur_array == this.MyGame.plRecPlayOffPG3Pperc) 
                        || (this.cur_array == this.MyGame.plRecPlayOffPGFTperc) 
                        || (this.cur_array == this.MyGame.RecSeasonPGFGperc) 
                        || (this.cur_array == this.MyGame.RecSeasonPG3Pperc) 
                        || (this.cur_array == this.MyGame.RecSeasonPGFTperc) 
                        || (this.cur_array == this.MyGame.RecPlayOffPGFGperc) 
                        || (this.cur_array == this.MyGame.RecPlayOffPG3Pperc) 
                        || (this.cur_array == this.MyGame.RecPlayOffPGFTperc)) {
                type = 1;
            }
            // All five cells are blanked first, so nothing from the previous table remains in a
            // slot that is null or whose names are null.
            for (my_count = 0; (my_count < 20); my_count = (my_count + 1)) {
                this.dataGridView1[0, my_count].Value = "";
                this.dataGridView1[1, my_count].Value = "";
                this.dataGridView1[2, my_count].Value = "";
                this.dataGridView1[3, my_count].Value = "";
                this.dataGridView1[4, my_count].Value = "";
                if ((this.cur_array[my_count] != null)) {
                    // ShowRecord receives the whole array, the format code and the slot index, and
                    // its result becomes the Record cell.
                    this.dataGridView1[0, my_count].Value = this.MyGame.ShowRecord(this.cur_array, type, my_count);
                    // Player, team and opponent are copied only when set, so a missing name leaves
                    // the blank written above.
                    if ((this.cur_array[my_count].who != null)) {
                        this.dataGridView1[1, my_count].Value = this.cur_array[my_count].who;
                    }
                    if ((this.cur_array[my_count].team != null)) {
                        this.dataGridView1[2, my_count].Value = this.cur_array[my_count].team;
                    }
                    if ((this.cur_array[my_count].opponent != null)) {
                        this.dataGridView1[3, my_count].Value = this.cur_array[my_count].opponent;
                    }
                    // The date is copied for every non-null record without a check of its own.
                    this.dataGridView1[4, my_count].Value = this.cur_array[my_count].date;
                }
            }
        }
        
        /// <summary>
        /// Handles a click on a grid cell. For a row whose record has a game, it stores the row and
        /// the current filters, shows the panel with both logos and scores, and moves the green
        /// highlight to that row. A click on a blank row or a record without a game changes
        /// nothing.
        /// </summary>
        private void ShowMatch(object sender, System.Windows.Forms.DataGridViewCellEventArgs e) {
            // A click on a header gives row index -1. The && short-circuits, so cur_array is never
            // indexed with -1.
            if (((e.RowIndex >= 0) 
                        && ((this.cur_array[e.RowIndex] != null) 
                        && (this.cur_array[e.RowIndex].game != null)))) {
                // Stored so that button_lang_Click can repaint this row after a language switch.
                this.last = e.RowIndex;
                // Records the filters this panel belongs to. OnChangingPremiumIndex resets last
                // only when the lists differ from this snapshot, and Return_Prev restores it.
                this.combPG = this.comboBoxPerGame.SelectedIndex;
                this.combPl = this.comboBoxPlayer.SelectedIndex;
                this.combSeas = this.comboBoxSeason.SelectedIndex;
                this.combType = this.comboBoxType.SelectedIndex;
                this.groupBox_away.Visible = true;
                this.groupBox_away_score.Visible = true;
                this.groupBox_home.Visible = true;
                this.groupBox_home_score.Visible = true;
                this.labelVS.Visible = true;
                this.linkLabel1.Visible = true;
                this.pictureBox1.Visible = true;
                this.pictureBoxHome.Visible = true;
                // Logos come from MyGame.NBATeams, indexed by the game's away_team and home_team
                // values, and are stretched into 70 by 70 boxes.
                this.pictureBox1.Image = this.MyGame.NBATeams[this.cur_array[e.RowIndex].game.away_team].logo;
                this.pictureBoxHome.Image = this.MyGame.NBATeams[this.cur_array[e.RowIndex].game.home_team].logo;
                // Points are bytes, shown as plain decimal text, for example 104 becomes "104".
                byte badd = this.cur_array[e.RowIndex].game.away_points;
                this.groupBox_away_score.Text = badd.ToString();
                byte hadd = this.cur_array[e.RowIndex].game.home_points;
                this.groupBox_home_score.Text = hadd.ToString();
                int my_count = 0;
                // The loop walks all twenty rows so that only the current row ends up green.
                for (my_count = 0; (my_count < 20); my_count = (my_count + 1)) {
                    // The grid's current row gets both colors set to PaleGreen, so it stays green
                    // selected or not.
                    if ((this.dataGridView1.CurrentRow.Index == my_count)) {
                        this.dataGridView1.Rows[my_count].DefaultCellStyle.BackColor = System.Drawing.Color.PaleGreen;
                        this.dataGridView1.Rows[my_count].DefaultCellStyle.SelectionBackColor = System.Drawing.Color.PaleGreen;
                    }
                    else {
                        // Any other row still painted from an earlier click goes back to White,
                        // leaving one highlighted row at most.
                        if (((this.dataGridView1.Rows[my_count].DefaultCellStyle.BackColor == System.Drawing.Color.PaleGreen) 
                                    || (this.dataGridView1.Rows[my_count].DefaultCellStyle.SelectionBackColor == System.Drawing.Color.PaleGreen))) {
                            this.dataGridView1.Rows[my_count].DefaultCellStyle.BackColor = System.Drawing.Color.White;
                            this.dataGridView1.Rows[my_count].DefaultCellStyle.SelectionBackColor = System.Drawing.Color.White;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Runs when the statistic list changes, by the user or by a rebuild. It re-enables the
        /// lists, hides the warning and score panel, and points cur_array at the array for the four
        /// current indices. It then resets last if the indices differ from the snapshot, updates
        /// the snapshot and refills the grid.
        /// </summary>
        private void OnChangingPremiumIndex(object sender, System.EventArgs e) {
            // Undoes the disabling that OnChang applies for categories 7 and 8. Changing the
            // category away from them rebuilds the lists and arrives here.
            this.comboBoxPerGame.Enabled = true;
            this.comboBoxPlayer.Enabled = true;
            this.comboBoxSeason.Enabled = true;
            this.comboBoxType.Enabled = true;
            // The table is about to change, so any open score panel would no longer match a
            // visible row.
            this.label1.Visible = false;
            this.linkLabel1.Visible = false;
            this.groupBox_away.Visible = false;
            this.groupBox_away_score.Visible = false;
            this.groupBox_home.Visible = false;
            this.groupBox_home_score.Visible = false;
            this.labelVS.Visible = false;
            this.pictureBox1.Visible = false;
            this.pictureBoxHome.Visible = false;
            // Each group below is an independent if. A given index combination matches one group
            // at most, and when none match (statistic -1, or an index outside the group) cur_array
            // keeps the previous array.
            if (((this.comboBoxPerGame.SelectedIndex == 0) 
                        && ((this.comboBoxPlayer.SelectedIndex == 0) 
                        && (this.comboBoxSeason.SelectedIndex == 0)))) {
                if ((this.comboBoxType.SelectedIndex == 0)) {
                    this.cur_array = this.MyGame.plRecSeasonGamePoints;
                }
                if ((this.comboBoxType.SelectedIndex == 1)) {
                    this.cur_array = this.MyGame.plRecSeasonGameRebounds;
                }
                if ((this.comboBoxType.SelectedIndex == 2)) {
                    this.cur_array = this.MyGame.plRecSeasonGameAssists;
                }
                if ((this.comboBoxType.SelectedIndex == 3)) {
                    this.cur_array = this.MyGame.plRecSeasonGameSteals;
                }
                if ((this.comboBoxType.SelectedIndex == 4)) {
                    this.cur_array = this.MyGame.plRecSeasonGameBlocks;
                }
                if ((this.comboBoxType.SelectedIndex == 5)) {
                    this.cur_array = this.MyGame.plRecSeasonGameTurnovs;
                }
                if ((this.comboBoxType.SelectedIndex == 6)) {
                    this.cur_array = this.MyGame.plRecSeasonGameFGm;
                }
                if ((this.comboBoxType.SelectedIndex == 7)) {
                    this.cur_array = this.MyGame.plRecSeasonGameFGa;
                }
                if ((this.comboBoxType.SelectedIndex == 8)) {
                    this.cur_array = this.MyGame.plRecSeasonGame3Pm;
                }
                if ((this.comboBoxType.SelectedIndex == 9)) {
                    this.cur_array = this.MyGame.plRecSeasonGame3Pa;
                }
                if ((this.comboBoxType.SelectedIndex == 10)) {
                    this.cur_array = this.MyGame.plRecSeasonGameFTm;
                }
                if ((this.comboBoxType.SelectedIndex == 11)) {
                    this.cur_array = this.MyGame.plRecSeasonGameFTa;
                }
                if ((this.comboBoxType.SelectedIndex == 12)) {
                    this.cur_array = this.MyGame.plRecSeasonGameOffRebs;
                }
                if ((this.comboBoxType.SelectedIndex == 13)) {
                    this.cur_array = this.MyGame.plRecSeasonGameDefRebs;
                }
            }
            // Team single-game, regular season. Example: indices (0,1,0,15) select
            // RecSeasonGameFastbreak, the array shown as biggest run.
            if (((this.comboBoxPerGame.SelectedIndex == 0) 
                        && ((this.comboBoxPlayer.SelectedIndex == 1) 
                        && (this.comboBoxSeason.SelectedIndex == 0)))) {
                if ((this.comboBoxType.SelectedIndex == 0)) {
                    this.cur_array = this.MyGame.RecSeasonGamePoints;
                }
                if ((this.comboBoxType.SelectedIndex == 1)) {
                    this.cur_array = this.MyGame.RecSeasonGameRebounds;
                }
                if ((this.comboBoxType.SelectedIndex == 2)) {
                    this.cur_array = this.MyGame.RecSeasonGameAssists;
                }
                if ((this.comboBoxType.SelectedIndex == 3)) {
                    this.cur_array = this.MyGame.RecSeasonGameSteals;
                }
                if ((this.comboBoxType.SelectedIndex == 4)) {
                    this.cur_array = this.MyGame.RecSeasonGameBlocks;
                }
                if ((this.comboBoxType.SelectedIndex == 5)) {
                    this.cur_array = this.MyGame.RecSeasonGameTurnovs;
                }
                if ((this.comboBoxType.SelectedIndex == 6)) {
                    this.cur_array = this.MyGame.RecSeasonGameFGm;
                }
                if ((this.comboBoxType.SelectedIndex == 7)) {
                    this.cur_array = this.MyGame.RecSeasonGameFGa;
                }
                if ((this.comboBoxType.SelectedIndex == 8)) {
                    this.cur_array = this.MyGame.RecSeasonGame3Pm;
                }
                if ((this.comboBoxType.SelectedIndex == 9)) {
                    this.cur_array = this.MyGame.RecSeasonGame3Pa;
                }
                if ((this.comboBoxType.SelectedIndex == 10)) {
                    this.cur_array = this.MyGame.RecSeasonGameFTm;
                }
                if ((this.comboBoxType.SelectedIndex == 11)) {
                    this.cur_array = this.MyGame.RecSeasonGameFTa;
                }
                if ((this.comboBoxType.SelectedIndex == 12)) {
                    this.cur_array = this.MyGame.RecSeasonGameOffRebs;
                }
                if ((this.comboBoxType.SelectedIndex == 13)) {
                    this.cur_array = this.MyGame.RecSeasonGameDefRebs;
                }
                if ((this.comboBoxType.SelectedIndex == 14)) {
                    this.cur_array = this.MyGame.RecSeasonGamePointsAgainst;
                }
                if ((this.comboBoxType.SelectedIndex == 15)) {
                    this.cur_array = this.MyGame.RecSeasonGameFastbreak;
                }
            }
            // Player single-game, playoff. Category 0 always offers Playoff, so the season index
            // can be 1 here.
            if (((this.comboBoxPerGame.SelectedIndex == 0) 
                        && ((this.comboBoxPlayer.SelectedIndex == 0) 
                        && (this.comboBoxSeason.SelectedIndex == 1)))) {
                if ((this.comboBoxType.SelectedIndex == 0)) {
                    this.cur_array = this.MyGame.plRecPlayOffGamePoints;
                }
                if ((this.comboBoxType.SelectedIndex == 1)) {
                    this.cur_array = this.MyGame.plRecPlayOffGameRebounds;
                }
                if ((this.comboBoxType.SelectedIndex == 2)) {
                    this.cur_array = this.MyGame.plRecPlayOffGameAssists;
                }
                if ((this.comboBoxType.SelectedIndex == 3)) {
                    this.cur_array = this.MyGame.plRecPlayOffGameSteals;
                }
                if ((this.comboBoxType.SelectedIndex == 4)) {
                    this.cur_array = this.MyGame.plRecPlayOffGameBlocks;
                }
                if ((this.comboBoxType.SelectedIndex == 5)) {
                    this.cur_array = this.MyGame.plRecPlayOffGameTurnovs;
                }
                if ((this.comboBoxType.SelectedIndex == 6)) {
                    this.cur_array = this.MyGame.plRecPlayOffGameFGm;
                }
                if ((this.comboBoxType.SelectedIndex == 7)) {
                    this.cur_array = this.MyGame.plRecPlayOffGameFGa;
                }
                if ((this.comboBoxType.SelectedIndex == 8)) {
                    this.cur_array = this.MyGame.plRecPlayOffGame3Pm;
                }
                if ((this.comboBoxType.SelectedIndex == 9)) {
                    this.cur_array = this.MyGame.plRecPlayOffGame3Pa;
                }
                if ((this.comboBoxType.SelectedIndex == 10)) {
                    this.cur_array = this.MyGame.plRecPlayOffGameFTm;
                }
                if ((this.comboBoxType.SelectedIndex == 11)) {
                    this.cur_array = this.MyGame.plRecPlayOffGameFTa;
                }
                if ((this.comboBoxType.SelectedIndex == 12)) {
                    this.cur_array = this.MyGame.plRecPlayOffGameOffRebs;
                }
                if ((this.comboBoxType.SelectedIndex == 13)) {
                    this.cur_array = this.MyGame.plRecPlayOffGameDefRebs;
                }
            }
            // Team single-game, playoff: the same 16 positions as the regular-season team group,
            // using the playoff arrays.
            if (((this.comboBoxPerGame.SelectedIndex == 0) 
                        && ((this.comboBoxPlayer.SelectedIndex == 1) 
                        && (this.comboBoxSeason.SelectedIndex == 1)))) {
                if ((this.comboBoxType.SelectedIndex == 0)) {
                    this.cur_array = this.MyGame.RecPlayOffGamePoints;
                }
                if ((this.comboBoxType.SelectedIndex == 1)) {
                    this.cur_array = this.MyGame.RecPlayOffGameRebounds;
                }
                if ((this.comboBoxType.SelectedIndex == 2)) {
                    this.cur_array = this.MyGame.RecPlayOffGameAssists;
                }
                if ((this.comboBoxType.SelectedIndex == 3)) {
                    this.cur_array = this.MyGame.RecPlayOffGameSteals;
                }
                if ((this.comboBoxType.SelectedIndex == 4)) {
                    this.cur_array = this.MyGame.RecPlayOffGameBlocks;
                }
                if ((this.comboBoxType.SelectedIndex == 5)) {
                    this.cur_array = this.MyGame.RecPlayOffGameTurnovs;
                }
                if ((this.comboBoxType.SelectedIndex == 6)) {
                    this.cur_array = this.MyGame.RecPlayOffGameFGm;
                }
                if ((this.comboBoxType.SelectedIndex == 7)) {
                    this.cur_array = this.MyGame.RecPlayOffGameFGa;
                }
                if ((this.comboBoxType.SelectedIndex == 8)) {
                    this.cur_array = this.MyGame.RecPlayOffGame3Pm;
                }
                if ((this.comboBoxType.SelectedIndex == 9)) {
                    this.cur_array = this.MyGame.RecPlayOffGame3Pa;
                }
                if ((this.comboBoxType.SelectedIndex == 10)) {
                    this.cur_array = this.MyGame.RecPlayOffGameFTm;
                }
                if ((this.comboBoxType.SelectedIndex == 11)) {
                    this.cur_array = this.MyGame.RecPlayOffGameFTa;
                }
                if ((this.comboBoxType.SelectedIndex == 12)) {
                    this.cur_array = this.MyGame.RecPlayOffGameOffRebs;
                }
                if ((this.comboBoxType.SelectedIndex == 13)) {
                    this.cur_array = this.MyGame.RecPlayOffGameDefRebs;
                }
                if ((this.comboBoxType.SelectedIndex == 14)) {
                    this.cur_array = this.MyGame.RecPlayOffGamePointsAgainst;
                }
                if ((this.comboBoxType.SelectedIndex == 15)) {
                    this.cur_array = this.MyGame.RecPlayOffGameFastbreak;
                }
            }
            // Player per game, regular season. Positions 6 to 8 are percentage arrays, which
            // Zapolnitel formats with code 1.
            if (((this.comboBoxPerGame.SelectedIndex == 1) 
                        && ((this.comboBoxPlayer.SelectedIndex == 0) 
                        && (this.comboBoxSeason.SelectedIndex == 0)))) {
                if ((this.comboBoxType.SelectedIndex == 0)) {
                    this.cur_array = this.MyGame.plRecSeasonPGPoints;
                }
                if ((this.comboBoxType.SelectedIndex == 1)) {
                    this.cur_array = this.MyGame.plRecSeasonPGRebounds;
                }
                if ((this.comboBoxType.SelectedIndex == 2)) {
                    this.cur_array = this.MyGame.plRecSeasonPGAssists;
                }
                if ((this.comboBoxType.SelectedIndex == 3)) {
                    this.cur_array = this.MyGame.plRecSeasonPGSteals;
                }
                if ((this.comboBoxType.SelectedIndex == 4)) {
                    this.cur_array = this.MyGame.plRecSeasonPGBlocks;
                }
                if ((this.comboBoxType.SelectedIndex == 5)) {
                    this.cur_array = this.MyGame.plRecSeasonPGTurnovs;
                }
                if ((this.comboBoxType.SelectedIndex == 6)) {
                    this.cur_array = this.MyGame.plRecSeasonPGFGperc;
                }
                if ((this.comboBoxType.SelectedIndex == 7)) {
                    this.cur_array = this.MyGame.plRecSeasonPG3Pperc;
                }
                if ((this.comboBoxType.SelectedIndex == 8)) {
                    this.cur_array = this.MyGame.plRecSeasonPGFTperc;
                }
                if ((this.comboBoxType.SelectedIndex == 9)) {
                    this.cur_array = this.MyGame.plRecSeasonPGOffRebs;
                }
                if ((this.comboBoxType.SelectedIndex == 10)) {
                    this.cur_array = this.MyGame.plRecSeasonPGDefRebs;
                }
            }
            // Team per game, regular season. Index 11 selects RecSeasonPGPointsAgainst.
            if (((this.comboBoxPerGame.SelectedIndex == 1) 
                        && ((this.comboBoxPlayer.SelectedIndex == 1) 
                        && (this.comboBoxSeason.SelectedIndex == 0)))) {
                if ((this.comboBoxType.SelectedIndex == 0)) {
                    this.cur_array = this.MyGame.RecSeasonPGPoints;
                }
                if ((this.comboBoxType.SelectedIndex == 1)) {
                    this.cur_array = this.MyGame.RecSeasonPGRebounds;
                }
                if ((this.comboBoxType.SelectedIndex == 2)) {
                    this.cur_array = this.MyGame.RecSeasonPGAssists;
                }
                if ((this.comboBoxType.SelectedIndex == 3)) {
                    this.cur_array = this.MyGame.RecSeasonPGSteals;
                }
                if ((this.comboBoxType.SelectedIndex == 4)) {
                    this.cur_array = this.MyGame.RecSeasonPGBlocks;
                }
                if ((this.comboBoxType.SelectedIndex == 5)) {
                    this.cur_array = this.MyGame.RecSeasonPGTurnovs;
                }
                if ((this.comboBoxType.SelectedIndex == 6)) {
                    this.cur_array = this.MyGame.RecSeasonPGFGperc;
                }
                if ((this.comboBoxType.SelectedIndex == 7)) {
                    this.cur_array = this.MyGame.RecSeasonPG3Pperc;
                }
                if ((this.comboBoxType.SelectedIndex == 8)) {
                    this.cur_array = this.MyGame.RecSeasonPGFTperc;
                }
                if ((this.comboBoxType.SelectedIndex == 9)) {
                    this.cur_array = this.MyGame.RecSeasonPGOffRebs;
                }
                if ((this.comboBoxType.SelectedIndex == 10)) {
                    this.cur_array = this.MyGame.RecSeasonPGDefRebs;
                }
                if ((this.comboBoxType.SelectedIndex == 11)) {
                    this.cur_array = this.MyGame.RecSeasonPGPointsAgainst;
                }
            }
            // Player per game, playoff: the same 11 positions using plRecPlayOffPG arrays.
            if (((this.comboBoxPerGame.SelectedIndex == 1) 
                        && ((this.comboBoxPlayer.SelectedIndex == 0) 
                        && (this.comboBoxSeason.SelectedIndex == 1)))) {
                if ((this.comboBoxType.SelectedIndex == 0)) {
                    this.cur_array = this.MyGame.plRecPlayOffPGPoints;
                }
                if ((this.comboBoxType.SelectedIndex == 1)) {
                    this.cur_array = this.MyGame.plRecPlayOffPGRebounds;
                }
                if ((this.comboBoxType.SelectedIndex == 2)) {
                    this.cur_array = this.MyGame.plRecPlayOffPGAssists;
                }
                if ((this.comboBoxType.SelectedIndex == 3)) {
                    this.cur_array = this.MyGame.plRecPlayOffPGSteals;
                }
                if ((this.comboBoxType.SelectedIndex == 4)) {
                    this.cur_array = this.MyGame.plRecPlayOffPGBlocks;
                }
                if ((this.comboBoxType.SelectedIndex == 5)) {
                    this.cur_array = this.MyGame.plRecPlayOffPGTurnovs;
                }
                if ((this.comboBoxType.SelectedIndex == 6)) {
                    this.cur_array = this.MyGame.plRecPlayOffPGFGperc;
                }
                if ((this.comboBoxType.SelectedIndex == 7)) {
                    this.cur_array = this.MyGame.plRecPlayOffPG3Pperc;
                }
                if ((this.comboBoxType.SelectedIndex == 8)) {
                    this.cur_array = this.MyGame.plRecPlayOffPGFTperc;
                }
                if ((this.comboBoxType.SelectedIndex == 9)) {
                    this.cur_array = this.MyGame.plRecPlayOffPGOffRebs;
                }
                if ((this.comboBoxType.SelectedIndex == 10)) {
                    this.cur_array = this.MyGame.plRecPlayOffPGDefRebs;
                }
            }
            // Team per game, playoff: 12 positions, with points against at 11.
            if (((this.comboBoxPerGame.SelectedIndex == 1) 
                        && ((this.comboBoxPlayer.SelectedIndex == 1) 
                        && (this.comboBoxSeason.SelectedIndex == 1)))) {
                if ((this.comboBoxType.SelectedIndex == 0)) {
                    this.cur_array = this.MyGame.RecPlayOffPGPoints;
                }
                if ((this.comboBoxType.SelectedIndex == 1)) {
                    this.cur_array = this.MyGame.RecPlayOffPGRebounds;
                }
                if ((this.comboBoxType.SelectedIndex == 2)) {
                    this.cur_array = this.MyGame.RecPlayOffPGAssists;
                }
                if ((this.comboBoxType.SelectedIndex == 3)) {
                    this.cur_array = this.MyGame.RecPlayOffPGSteals;
                }
                if ((this.comboBoxType.SelectedIndex == 4)) {
                    this.cur_array = this.MyGame.RecPlayOffPGBlocks;
                }
                if ((this.comboBoxType.SelectedIndex == 5)) {
                    this.cur_array = this.MyGame.RecPlayOffPGTurnovs;
                }
                if ((this.comboBoxType.SelectedIndex == 6)) {
                    this.cur_array = this.MyGame.RecPlayOffPGFGperc;
                }
                if ((this.comboBoxType.SelectedIndex == 7)) {
                    this.cur_array = this.MyGame.RecPlayOffPG3Pperc;
                }
                if ((this.comboBoxType.SelectedIndex == 8)) {
                    this.cur_array = this.MyGame.RecPlayOffPGFTperc;
                }
                if ((this.comboBoxType.SelectedIndex == 9)) {
                    this.cur_array = this.MyGame.RecPlayOffPGOffRebs;
                }
                if ((this.comboBoxType.SelectedIndex == 10)) {
                    this.cur_array = this.MyGame.RecPlayOffPGDefRebs;
                }
                if ((this.comboBoxType.SelectedIndex == 11)) {
                    this.cur_array = this.MyGame.RecPlayOffPGPointsAgainst;
                }
            }
            // Player season totals. The season list offers no Playoff for player totals, so this
            // is the only player-total group. Index 13 selects player of the game.
            if (((this.comboBoxPerGame.SelectedIndex == 2) 
                        && ((this.comboBoxPlayer.SelectedIndex == 0) 
                        && (this.comboBoxSeason.SelectedIndex == 0)))) {
                if ((this.comboBoxType.SelectedIndex == 0)) {
                    this.cur_array = this.MyGame.plRecSeasonTotalPoints;
                }
                if ((this.comboBoxType.SelectedIndex == 1)) {
                    this.cur_array = this.MyGame.plRecSeasonTotalRebounds;
                }
                if ((this.comboBoxType.SelectedIndex == 2)) {
                    this.cur_array = this.MyGame.plRecSeasonTotalAssists;
                }
                if ((this.comboBoxType.SelectedIndex == 3)) {
                    this.cur_array = this.MyGame.plRecSeasonTotalSteals;
                }
                if ((this.comboBoxType.SelectedIndex == 4)) {
                    this.cur_array = this.MyGame.plRecSeasonTotalBlocks;
                }
                if ((this.comboBoxType.SelectedIndex == 5)) {
                    this.cur_array = this.MyGame.plRecSeasonTotalTurnovs;
                }
                if ((this.comboBoxType.SelectedIndex == 6)) {
                    this.cur_array = this.MyGame.plRecSeasonTotalFGm;
                }
                if ((this.comboBoxType.SelectedIndex == 7)) {
                    this.cur_array = this.MyGame.plRecSeasonTotal3Pm;
                }
                if ((this.comboBoxType.SelectedIndex == 8)) {
                    this.cur_array = this.MyGame.plRecSeasonTotalFTm;
                }
                if ((this.comboBoxType.SelectedIndex == 9)) {
                    this.cur_array = this.MyGame.plRecSeasonTotalOffRebs;
                }
                if ((this.comboBoxType.SelectedIndex == 10)) {
                    this.cur_array = this.MyGame.plRecSeasonTotalDefRebs;
                }
                if ((this.comboBoxType.SelectedIndex == 11)) {
                    this.cur_array = this.MyGame.plRecSeasonTotalDD;
                }
                if ((this.comboBoxType.SelectedIndex == 12)) {
                    this.cur_array = this.MyGame.plRecSeasonTotalTD;
                }
                if ((this.comboBoxType.SelectedIndex == 13)) {
                    this.cur_array = this.MyGame.plRecSeasonTotalPotG;
                }
            }
            // Team season totals for the regular season. Index 12 selects wins and 13 the longest
            // win streak.
            if (((this.comboBoxPerGame.SelectedIndex == 2) 
                        && ((this.comboBoxPlayer.SelectedIndex == 1) 
                        && (this.comboBoxSeason.SelectedIndex == 0)))) {
                if ((this.comboBoxType.SelectedIndex == 0)) {
                    this.cur_array = this.MyGame.RecSeasonTotalPoints;
                }
                if ((this.comboBoxType.SelectedIndex == 1)) {
                    this.cur_array = this.MyGame.RecSeasonTotalRebounds;
                }
                if ((this.comboBoxType.SelectedIndex == 2)) {
                    this.cur_array = this.MyGame.RecSeasonTotalAssists;
                }
                if ((this.comboBoxType.SelectedIndex == 3)) {
                    this.cur_array = this.MyGame.RecSeasonTotalSteals;
                }
                if ((this.comboBoxType.SelectedIndex == 4)) {
                    this.cur_array = this.MyGame.RecSeasonTotalBlocks;
                }
                if ((this.comboBoxType.SelectedIndex == 5)) {
                    this.cur_array = this.MyGame.RecSeasonTotalTurnovs;
                }
                if ((this.comboBoxType.SelectedIndex == 6)) {
                    this.cur_array = this.MyGame.RecSeasonTotalFGm;
                }
                if ((this.comboBoxType.SelectedIndex == 7)) {
                    this.cur_array = this.MyGame.RecSeasonTotal3Pm;
                }
                if ((this.comboBoxType.SelectedIndex == 8)) {
                    this.cur_array = this.MyGame.RecSeasonTotalFTm;
                }
                if ((this.comboBoxType.SelectedIndex == 9)) {
                    this.cur_array = this.MyGame.RecSeasonTotalOffRebs;
                }
                if ((this.comboBoxType.SelectedIndex == 10)) {
                    this.cur_array = this.MyGame.RecSeasonTotalDefRebs;
                }
                if ((this.comboBoxType.SelectedIndex == 11)) {
                    this.cur_array = this.MyGame.RecSeasonTotalPointsAgainst;
                }
                if ((this.comboBoxType.SelectedIndex == 12)) {
                    this.cur_array = this.MyGame.RecSeasonTotalWins;
                }
                if ((this.comboBoxType.SelectedIndex == 13)) {
                    this.cur_array = this.MyGame.RecSeasonTotalWinStreak;
                }
            }
            // Team playoff totals: 1 selects losses and 0 championships. The checked order does
            // not matter because only one can match.
            if (((this.comboBoxPerGame.SelectedIndex == 2) 
                        && ((this.comboBoxPlayer.SelectedIndex == 1) 
                        && (this.comboBoxSeason.SelectedIndex == 1)))) {
                if ((this.comboBoxType.SelectedIndex == 1)) {
                    this.cur_array = this.MyGame.RecPlayOffTotalLoses;
                }
                if ((this.comboBoxType.SelectedIndex == 0)) {
                    this.cur_array = this.MyGame.RecPlayOffChampionship;
                }
            }
            // Career per game. The player index is not checked, since the list only offers Player
            // in categories 3 and 4.
            if (((this.comboBoxPerGame.SelectedIndex == 3) 
                        && (this.comboBoxSeason.SelectedIndex == 0))) {
                if ((this.comboBoxType.SelectedIndex == 0)) {
                    this.cur_array = this.MyGame.plRecCareerSeasonPGPoints;
                }
                if ((this.comboBoxType.SelectedIndex == 1)) {
                    this.cur_array = this.MyGame.plRecCareerSeasonPGRebounds;
                }
                if ((this.comboBoxType.SelectedIndex == 2)) {
                    this.cur_array = this.MyGame.plRecCareerSeasonPGAssists;
                }
                if ((this.comboBoxType.SelectedIndex == 3)) {
                    this.cur_array = this.MyGame.plRecCareerSeasonPGSteals;
                }
                if ((this.comboBoxType.SelectedIndex == 4)) {
                    this.cur_array = this.MyGame.plRecCareerSeasonPGBlocks;
                }
                if ((this.comboBoxType.SelectedIndex == 5)) {
                    this.cur_array = this.MyGame.plRecCareerSeasonPGTurnovs;
                }
                if ((this.comboBoxType.SelectedIndex == 6)) {
                    this.cur_array = this.MyGame.plRecCareerSeasonPGFGperc;
                }
                if ((this.comboBoxType.SelectedIndex == 7)) {
                    this.cur_array = this.MyGame.plRecCareerSeasonPG3Pperc;
                }
                if ((this.comboBoxType.SelectedIndex == 8)) {
                    this.cur_array = this.MyGame.plRecCareerSeasonPGFTperc;
                }
                if ((this.comboBoxType.SelectedIndex == 9)) {
                    this.cur_array = this.MyGame.plRecCareerSeasonPGOffRebs;
                }
                if ((this.comboBoxType.SelectedIndex == 10)) {
                    this.cur_array = this.MyGame.plRecCareerSeasonPGDefRebs;
                }
            }
            // Career per game, playoff. Its arrays are among those Zapolnitel gives code 1, except
            // steals, blocks and turnovers.
            if (((this.comboBoxPerGame.SelectedIndex == 3) 
                        && (this.comboBoxSeason.SelectedIndex == 1))) {
                if ((this.comboBoxType.SelectedIndex == 0)) {
                    this.cur_array = this.MyGame.plRecCareerPlayOffPGPoints;
                }
                if ((this.comboBoxType.SelectedIndex == 1)) {
                    this.cur_array = this.MyGame.plRecCareerPlayOffPGRebounds;
                }
                if ((this.comboBoxType.SelectedIndex == 2)) {
                    this.cur_array = this.MyGame.plRecCareerPlayOffPGAssists;
                }
                if ((this.comboBoxType.SelectedIndex == 3)) {
                    this.cur_array = this.MyGame.plRecCareerPlayOffPGSteals;
                }
                if ((this.comboBoxType.SelectedIndex == 4)) {
                    this.cur_array = this.MyGame.plRecCareerPlayOffPGBlocks;
                }
                if ((this.comboBoxType.SelectedIndex == 5)) {
                    this.cur_array = this.MyGame.plRecCareerPlayOffPGTurnovs;
                }
                if ((this.comboBoxType.SelectedIndex == 6)) {
                    this.cur_array = this.MyGame.plRecCareerPlayOffPGFGperc;
                }
                if ((this.comboBoxType.SelectedIndex == 7)) {
                    this.cur_array = this.MyGame.plRecCareerPlayOffPG3Pperc;
                }
                if ((this.comboBoxType.SelectedIndex == 8)) {
                    this.cur_array = this.MyGame.plRecCareerPlayOffPGFTperc;
                }
                if ((this.comboBoxType.SelectedIndex == 9)) {
                    this.cur_array = this.MyGame.plRecCareerPlayOffPGOffRebs;
                }
                if ((this.comboBoxType.SelectedIndex == 10)) {
                    this.cur_array = this.MyGame.plRecCareerPlayOffPGDefRebs;
                }
            }
            // Career regular-season totals: indices 0 to 30 follow the 31 entries built by
            // Opredelit_yazyk. Example: 18 selects plRecCareerSeasonTotalAll1 and 30
            // plRecCareerSeasonTotalSDCCh.
            if (((this.comboBoxPerGame.SelectedIndex == 4) 
                        && (this.comboBoxSeason.SelectedIndex == 0))) {
                if ((this.comboBoxType.SelectedIndex == 0)) {
                    this.cur_array = this.MyGame.plRecCareerSeasonTotalPoints;
                }
                if ((this.comboBoxType.SelectedIndex == 1)) {
                    this.cur_array = this.MyGame.plRecCareerSeasonTotalRebounds;
                }
                if ((this.comboBoxType.SelectedIndex == 2)) {
                    this.cur_array = this.MyGame.plRecCareerSeasonTotalAssists;
                }
                if ((this.comboBoxType.SelectedIndex == 3)) {
                    this.cur_array = this.MyGame.plRecCareerSeasonTotalSteals;
                }
                if ((this.comboBoxType.SelectedIndex == 4)) {
                    this.cur_array = this.MyGame.plRecCareerSeasonTotalBlocks;
                }
                if ((this.comboBoxType.SelectedIndex == 5)) {
                    this.cur_array = this.MyGame.plRecCareerSeasonTotalTurnovs;
                }
                if ((this.comboBoxType.SelectedIndex == 6)) {
                    this.cur_array = this.MyGame.plRecCareerSeasonTotalFGm;
                }
                if ((this.comboBoxType.SelectedIndex == 7)) {
                    this.cur_array = this.MyGame.plRecCareerSeasonTotal3Pm;
                }
                if ((this.comboBoxType.SelectedIndex == 8)) {
                    this.cur_array = this.MyGame.plRecCareerSeasonTotalFTm;
                }
                if ((this.comboBoxType.SelectedIndex == 9)) {
                    this.cur_array = this.MyGame.plRecCareerSeasonTotalOffRebs;
                }
                if ((this.comboBoxType.SelectedIndex == 10)) {
                    this.cur_array = this.MyGame.plRecCareerSeasonTotalDefRebs;
                }
                if ((this.comboBoxType.SelectedIndex == 11)) {
                    this.cur_array = this.MyGame.plRecCareerSeasonTotalGames;
                }
                if ((this.comboBoxType.SelectedIndex == 12)) {
                    this.cur_array = this.MyGame.plRecCareerSeasonTotalDD;
                }
                if ((this.comboBoxType.SelectedIndex == 13)) {
                    this.cur_array = this.MyGame.plRecCareerSeasonTotalTD;
                }
                if ((this.comboBoxType.SelectedIndex == 14)) {
                    this.cur_array = this.MyGame.plRecCareerSeasonTotalQD;
                }
                if ((this.comboBoxType.SelectedIndex == 15)) {
                    this.cur_array = this.MyGame.plRecCareerSeasonTotalPotG;
                }
                if ((this.comboBoxType.SelectedIndex == 16)) {
                    this.cur_array = this.MyGame.plRecCareerSeasonTotalPotW;
                }
                if ((this.comboBoxType.SelectedIndex == 17)) {
                    this.cur_array = this.MyGame.plRecCareerSeasonTotalPotM;
                }
                if ((this.comboBoxType.SelectedIndex == 18)) {
                    this.cur_array = this.MyGame.plRecCareerSeasonTotalAll1;
                }
                if ((this.comboBoxType.SelectedIndex == 19)) {
                    this.cur_array = this.MyGame.plRecCareerSeasonTotalAll2;
                }
                if ((this.comboBoxType.SelectedIndex == 20)) {
                    this.cur_array = this.MyGame.plRecCareerSeasonTotalAll3;
                }
                if ((this.comboBoxType.SelectedIndex == 21)) {
                    this.cur_array = this.MyGame.plRecCareerSeasonTotalDef1;
                }
                if ((this.comboBoxType.SelectedIndex == 22)) {
                    this.cur_array = this.MyGame.plRecCareerSeasonTotalDef2;
                }
                if ((this.comboBoxType.SelectedIndex == 23)) {
                    this.cur_array = this.MyGame.plRecCareerSeasonTotalSmvp;
                }
                if ((this.comboBoxType.SelectedIndex == 24)) {
                    this.cur_array = this.MyGame.plRecCareerSeasonTotalBDP;
                }
                if ((this.comboBoxType.SelectedIndex == 25)) {
                    this.cur_array = this.MyGame.plRecCareerSeasonTotalSixth;
                }
                if ((this.comboBoxType.SelectedIndex == 26)) {
                    this.cur_array = this.MyGame.plRecCareerSeasonTotalASGpart;
                }
                if ((this.comboBoxType.SelectedIndex == 27)) {
                    this.cur_array = this.MyGame.plRecCareerSeasonTotalASGmvp;
                }
                if ((this.comboBoxType.SelectedIndex == 28)) {
                    this.cur_array = this.MyGame.plRecCareerSeasonTotalSkillsCh;
                }
                if ((this.comboBoxType.SelectedIndex == 29)) {
                    this.cur_array = this.MyGame.plRecCareerSeasonTotal3PSOCh;
                }
                if ((this.comboBoxType.SelectedIndex == 30)) {
                    this.cur_array = this.MyGame.plRecCareerSeasonTotalSDCCh;
                }
            }
            // Career playoff totals: indices 0 to 17, with 16 finals MVP and 17 champion.
            if (((this.comboBoxPerGame.SelectedIndex == 4) 
                        && (this.comboBoxSeason.SelectedIndex == 1))) {
                if ((this.comboBoxType.SelectedIndex == 0)) {
                    this.cur_array = this.MyGame.plRecCareerPlayOffTotalPoints;
                }
                if ((this.comboBoxType.SelectedIndex == 1)) {
                    this.cur_array = this.MyGame.plRecCareerPlayOffTotalRebounds;
                }
                if ((this.comboBoxType.SelectedIndex == 2)) {
                    this.cur_array = this.MyGame.plRecCareerPlayOffTotalAssists;
                }
                if ((this.comboBoxType.SelectedIndex == 3)) {
                    this.cur_array = this.MyGame.plRecCareerPlayOffTotalSteals;
                }
                if ((this.comboBoxType.SelectedIndex == 4)) {
                    this.cur_array = this.MyGame.plRecCareerPlayOffTotalBlocks;
                }
                if ((this.comboBoxType.SelectedIndex == 5)) {
                    this.cur_array = this.MyGame.plRecCareerPlayOffTotalTurnovs;
                }
                if ((this.comboBoxType.SelectedIndex == 6)) {
                    this.cur_array = this.MyGame.plRecCareerPlayOffTotalFGm;
                }
                if ((this.comboBoxType.SelectedIndex == 7)) {
                    this.cur_array = this.MyGame.plRecCareerPlayOffTotal3Pm;
                }
                if ((this.comboBoxType.SelectedIndex == 8)) {
                    this.cur_array = this.MyGame.plRecCareerPlayOffTotalFTm;
                }
                if ((this.comboBoxType.SelectedIndex == 9)) {
                    this.cur_array = this.MyGame.plRecCareerPlayOffTotalOffRebs;
                }
                if ((this.comboBoxType.SelectedIndex == 10)) {
                    this.cur_array = this.MyGame.plRecCareerPlayOffTotalDefRebs;
                }
                if ((this.comboBoxType.SelectedIndex == 11)) {
                    this.cur_array = this.MyGame.plRecCareerPlayOffTotalGames;
                }
                if ((this.comboBoxType.SelectedIndex == 12)) {
                    this.cur_array = this.MyGame.plRecCareerPlayOffTotalDD;
                }
                if ((this.comboBoxType.SelectedIndex == 13)) {
                    this.cur_array = this.MyGame.plRecCareerPlayOffTotalTD;
                }
                if ((this.comboBoxType.SelectedIndex == 14)) {
                    this.cur_array = this.MyGame.plRecCareerPlayOffTotalQD;
                }
                if ((this.comboBoxType.SelectedIndex == 15)) {
                    this.cur_array = this.MyGame.plRecCareerPlayOffTotalPotG;
                }
                if ((this.comboBoxType.SelectedIndex == 16)) {
                    this.cur_array = this.MyGame.plRecCareerPlayOffTotalFmvp;
                }
                if ((this.comboBoxType.SelectedIndex == 17)) {
                    this.cur_array = this.MyGame.plRecCareerPlayOffTotalChamp;
                }
            }
            // Rookie game, player. The season index is not checked, since the season list only
            // offers Season here.
            if (((this.comboBoxPerGame.SelectedIndex == 5) 
                        && (this.comboBoxPlayer.SelectedIndex == 0))) {
                if ((this.comboBoxType.SelectedIndex == 0)) {
                    this.cur_array = this.MyGame.plRecRookieGamePoints;
                }
                if ((this.comboBoxType.SelectedIndex == 1)) {
                    this.cur_array = this.MyGame.plRecRookieGameRebounds;
                }
                if ((this.comboBoxType.SelectedIndex == 2)) {
                    this.cur_array = this.MyGame.plRecRookieGameAssists;
                }
                if ((this.comboBoxType.SelectedIndex == 3)) {
                    this.cur_array = this.MyGame.plRecRookieGameSteals;
                }
                if ((this.comboBoxType.SelectedIndex == 4)) {
                    this.cur_array = this.MyGame.plRecRookieGameBlocks;
                }
                if ((this.comboBoxType.SelectedIndex == 5)) {
                    this.cur_array = this.MyGame.plRecRookieGameTurnovs;
                }
                if ((this.comboBoxType.SelectedIndex == 6)) {
                    this.cur_array = this.MyGame.plRecRookieGameFGm;
                }
                if ((this.comboBoxType.SelectedIndex == 7)) {
                    this.cur_array = this.MyGame.plRecRookieGameFGa;
                }
                if ((this.comboBoxType.SelectedIndex == 8)) {
                    this.cur_array = this.MyGame.plRecRookieGame3Pm;
                }
                if ((this.comboBoxType.SelectedIndex == 9)) {
                    this.cur_array = this.MyGame.plRecRookieGame3Pa;
                }
                if ((this.comboBoxType.SelectedIndex == 10)) {
                    this.cur_array = this.MyGame.plRecRookieGameFTm;
                }
                if ((this.comboBoxType.SelectedIndex == 11)) {
                    this.cur_array = this.MyGame.plRecRookieGameFTa;
                }
                if ((this.comboBoxType.SelectedIndex == 12)) {
                    this.cur_array = this.MyGame.plRecRookieGameOffRebs;
                }
                if ((this.comboBoxType.SelectedIndex == 13)) {
                    this.cur_array = this.MyGame.plRecRookieGameDefRebs;
                }
            }
            // Rookie game, team. Index 14 selects points against.
            if (((this.comboBoxPerGame.SelectedIndex == 5) 
                        && (this.comboBoxPlayer.SelectedIndex == 1))) {
                if ((this.comboBoxType.SelectedIndex == 0)) {
                    this.cur_array = this.MyGame.RecRookieGamePoints;
                }
                if ((this.comboBoxType.SelectedIndex == 1)) {
                    this.cur_array = this.MyGame.RecRookieGameRebounds;
                }
                if ((this.comboBoxType.SelectedIndex == 2)) {
                    this.cur_array = this.MyGame.RecRookieGameAssists;
                }
                if ((this.comboBoxType.SelectedIndex == 3)) {
                    this.cur_array = this.MyGame.RecRookieGameSteals;
                }
                if ((this.comboBoxType.SelectedIndex == 4)) {
                    this.cur_array = this.MyGame.RecRookieGameBlocks;
                }
                if ((this.comboBoxType.SelectedIndex == 5)) {
                    this.cur_array = this.MyGame.RecRookieGameTurnovs;
                }
                if ((this.comboBoxType.SelectedIndex == 6)) {
                    this.cur_array = this.MyGame.RecRookieGameFGm;
                }
                if ((this.comboBoxType.SelectedIndex == 7)) {
                    this.cur_array = this.MyGame.RecRookieGameFGa;
                }
                if ((this.comboBoxType.SelectedIndex == 8)) {
                    this.cur_array = this.MyGame.RecRookieGame3Pm;
                }
                if ((this.comboBoxType.SelectedIndex == 9)) {
                    this.cur_array = this.MyGame.RecRookieGame3Pa;
                }
                if ((this.comboBoxType.SelectedIndex == 10)) {
                    this.cur_array = this.MyGame.RecRookieGameFTm;
                }
                if ((this.comboBoxType.SelectedIndex == 11)) {
                    this.cur_array = this.MyGame.RecRookieGameFTa;
                }
                if ((this.comboBoxType.SelectedIndex == 12)) {
                    this.cur_array = this.MyGame.RecRookieGameOffRebs;
                }
                if ((this.comboBoxType.SelectedIndex == 13)) {
                    this.cur_array = this.MyGame.RecRookieGameDefRebs;
                }
                if ((this.comboBoxType.SelectedIndex == 14)) {
                    this.cur_array = this.MyGame.RecRookieGamePointsAgainst;
                }
            }
            // All-star game, player: the same 14 positions as the rookie group, using the all-star
            // arrays.
            if (((this.comboBoxPerGame.SelectedIndex == 6) 
                        && (this.comboBoxPlayer.SelectedIndex == 0))) {
                if ((this.comboBoxType.SelectedIndex == 0)) {
                    this.cur_array = this.MyGame.plRecAllStarGamePoints;
                }
                if ((this.comboBoxType.SelectedIndex == 1)) {
                    this.cur_array = this.MyGame.plRecAllStarGameRebounds;
                }
                if ((this.comboBoxType.SelectedIndex == 2)) {
                    this.cur_array = this.MyGame.plRecAllStarGameAssists;
                }
                if ((this.comboBoxType.SelectedIndex == 3)) {
                    this.cur_array = this.MyGame.plRecAllStarGameSteals;
                }
                if ((this.comboBoxType.SelectedIndex == 4)) {
                    this.cur_array = this.MyGame.plRecAllStarGameBlocks;
                }
                if ((this.comboBoxType.SelectedIndex == 5)) {
                    this.cur_array = this.MyGame.plRecAllStarGameTurnovs;
                }
                if ((this.comboBoxType.SelectedIndex == 6)) {
                    this.cur_array = this.MyGame.plRecAllStarGameFGm;
                }
                if ((this.comboBoxType.SelectedIndex == 7)) {
                    this.cur_array = this.MyGame.plRecAllStarGameFGa;
                }
                if ((this.comboBoxType.SelectedIndex == 8)) {
                    this.cur_array = this.MyGame.plRecAllStarGame3Pm;
                }
                if ((this.comboBoxType.SelectedIndex == 9)) {
                    this.cur_array = this.MyGame.plRecAllStarGame3Pa;
                }
                if ((this.comboBoxType.SelectedIndex == 10)) {
                    this.cur_array = this.MyGame.plRecAllStarGameFTm;
                }
                if ((this.comboBoxType.SelectedIndex == 11)) {
                    this.cur_array = this.MyGame.plRecAllStarGameFTa;
                }
                if ((this.comboBoxType.SelectedIndex == 12)) {
                    this.cur_array = this.MyGame.plRecAllStarGameOffRebs;
                }
                if ((this.comboBoxType.SelectedIndex == 13)) {
                    this.cur_array = this.MyGame.plRecAllStarGameDefRebs;
                }
            }
            // All-star game, team. Index 14 selects RecAllStarGamePointsAgainst.
            if (((this.comboBoxPerGame.SelectedIndex == 6) 
                        && (this.comboBoxPlayer.SelectedIndex == 1))) {
                if ((this.comboBoxType.SelectedIndex == 0)) {
                    this.cur_array = this.MyGame.RecAllStarGamePoints;
                }
                if ((this.comboBoxType.SelectedIndex == 1)) {
                    this.cur_array = this.MyGame.RecAllStarGameRebounds;
                }
                if ((this.comboBoxType.SelectedIndex == 2)) {
                    this.cur_array = this.MyGame.RecAllStarGameAssists;
                }
                if ((this.comboBoxType.SelectedIndex == 3)) {
                    this.cur_array = this.MyGame.RecAllStarGameSteals;
                }
                if ((this.comboBoxType.SelectedIndex == 4)) {
                    this.cur_array = this.MyGame.RecAllStarGameBlocks;
                }
                if ((this.comboBoxType.SelectedIndex == 5)) {
                    this.cur_array = this.MyGame.RecAllStarGameTurnovs;
                }
                if ((this.comboBoxType.SelectedIndex == 6)) {
                    this.cur_array = this.MyGame.RecAllStarGameFGm;
                }
                if ((this.comboBoxType.SelectedIndex == 7)) {
                    this.cur_array = this.MyGame.RecAllStarGameFGa;
                }
                if ((this.comboBoxType.SelectedIndex == 8)) {
                    this.cur_array = this.MyGame.RecAllStarGame3Pm;
                }
                if ((this.comboBoxType.SelectedIndex == 9)) {
                    this.cur_array = this.MyGame.RecAllStarGame3Pa;
                }
                if ((this.comboBoxType.SelectedIndex == 10)) {
                    this.cur_array = this.MyGame.RecAllStarGameFTm;
                }
                if ((this.comboBoxType.SelectedIndex == 11)) {
                    this.cur_array = this.MyGame.RecAllStarGameFTa;
                }
                if ((this.comboBoxType.SelectedIndex == 12)) {
                    this.cur_array = this.MyGame.RecAllStarGameOffRebs;
                }
                if ((this.comboBoxType.SelectedIndex == 13)) {
                    this.cur_array = this.MyGame.RecAllStarGameDefRebs;
                }
                if ((this.comboBoxType.SelectedIndex == 14)) {
                    this.cur_array = this.MyGame.RecAllStarGamePointsAgainst;
                }
            }
            // Any difference from the snapshot means the open match belongs to another table.
            // Example: at load the snapshot is (0,0,0,0); picking statistic 1 gives (0,0,0,1), so
            // last becomes -1.
            if (((this.combPG != this.comboBoxPerGame.SelectedIndex) 
                        || ((this.combPl != this.comboBoxPlayer.SelectedIndex) 
                        || ((this.combSeas != this.comboBoxSeason.SelectedIndex) 
                        || (this.combType != this.comboBoxType.SelectedIndex))))) {
                this.last = -1;
            }
            // The snapshot is updated on every run, so the next comparison is against this
            // selection.
            this.combPG = this.comboBoxPerGame.SelectedIndex;
            this.combPl = this.comboBoxPlayer.SelectedIndex;
            this.combSeas = this.comboBoxSeason.SelectedIndex;
            this.combType = this.comboBoxType.SelectedIndex;
            // Refills the grid even when the array did not change, which also clears any green
            // row.
            this.Zapolnitel();
        }
        
        /// <summary>
        /// Runs when the category, player/team or season list changes. It rebuilds the lists for
        /// the new choice; for categories 0 to 6 the rebuild's statistic reset does the fill.
        /// Categories 7 and 8 have no statistics, so they are handled here.
        /// </summary>
        private void OnChang(object sender, System.EventArgs e) {
            // For categories 0 to 6, this call fills the grid through OnChangingPremiumIndex
            // before returning.
            this.Opredelit_yazyk();
            // Category 7 has an empty statistic list, so no fill was raised. The handler loads the
            // array directly and disables the other three lists; picking another category rebuilds
            // the lists and OnChangingPremiumIndex enables them again.
            if ((this.comboBoxPerGame.SelectedIndex == 7)) {
                this.last = -1;
                this.comboBoxType.Enabled = false;
                this.comboBoxPlayer.Enabled = false;
                this.comboBoxSeason.Enabled = false;
                // last is set to -1 because a table picked here bypasses the snapshot comparison
                // in OnChangingPremiumIndex.
                this.cur_array = this.MyGame.Rec3pSO;
                this.Zapolnitel();
            }
            // Category 8 follows the same path as 7, with MyGame.RecSkills.
            if ((this.comboBoxPerGame.SelectedIndex == 8)) {
                this.last = -1;
                this.comboBoxType.Enabled = false;
                this.comboBoxPlayer.Enabled = false;
                this.comboBoxSeason.Enabled = false;
                this.cur_array = this.MyGame.RecSkills;
                this.Zapolnitel();
            }
        }
        /// <summary>
        /// On the disposing path it releases the component container through ff and then the form.
        /// On the finalizer path it leaves managed objects alone and only calls the base class.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                // The try/finally makes the base cleanup run even if disposing the container
                // throws.
                try {
                    this.ff();
                }
                finally {
                    base.Dispose(true);
                }
            }
            else {
                // Finalizer path: managed members such as the component container are not touched
                // here.
                base.Dispose(false);
            }
        }
    }
}
