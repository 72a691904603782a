/*
 * A dialog that takes the user through one team's players whose contracts have expired, one at a
 * time, and lets them offer each an extension or release him. Before the form is shown, the caller
 * sets MyGame, x, cur_pl, max and z. Zapolnitel_prodl_pl then fills every label from
 * NBATeams[x].roster[index], and the next/previous links move z through cur_pl. The offer and
 * release handlers act on roster[cur_pl[z]], shrink cur_pl and max, and close the form when no
 * player is left. A player's state is tested by comparing Player_want_str with localized literals,
 * so eng must match the language those strings were written in.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace TBM2010
{
	public class FormContract : Form
	{
		/// <summary>
		/// Chooses English over Russian for every caption and message. InitializeComponent reads
		/// it, so it must be set first.
		/// </summary>
		public bool eng;

		/// <summary>
		/// Each entry indexes NBATeams[x].roster. After an offer is accepted or a player is
		/// released, the array is rebuilt with length max.
		/// </summary>
		public int[] cur_pl;//игроки с истёкшими контрактами

		/// <summary>
		/// Index into MyGame.NBATeams of the team whose contracts are being handled. Every handler
		/// reads it.
		/// </summary>
		public int x;
		/// <summary>
		/// Position in cur_pl of the player on screen. It is reset to 0 after each accepted offer
		/// or release.
		/// </summary>
		public int z;
		/// <summary>
		/// Drops by one per settled player. At zero the form closes.
		/// </summary>
		public int max;//их количество

		/// <summary>
		/// Shared game state. It must be assigned before the form loads, because Loading reads
		/// MyGame.icon.
		/// </summary>
		public CMyDoc MyGame;

		public PictureBox pictureBox1;
		public Label label_name;
		public Label label_prestizh;
		public Label label2;
		public Label label_sled_tek;
		public Label label_finance;
		public Label label_vse_contr;
		public Label label_istek_contr;
		public Label label_otn_k_klubu;
		public GroupBox groupBox1;
		public GroupBox groupBox2;
		public Label label_pl_want;
		public GroupBox groupBox3;
		/// <summary>
		/// Offered wage per year in millions, with two decimals, capped at 30.
		/// </summary>
		public NumericUpDown numeric_wage;
		public Label label4;
		public Button button_info;
		public Label label5;
		/// <summary>
		/// Offered contract length, 1 to 7 years. ReadOnly blocks typing, but the arrows still
		/// change it.
		/// </summary>
		public NumericUpDown numeric_years;
		public Button button_predlozh;
		public Button button_otkaz;
		public LinkLabel linkLabel_previsius;
		public LinkLabel linkLabel_next;
		public Button button_exit;
		public Button button_roster;
		private Label label1;
		/// <summary>
		/// Offered yearly raise in whole percent, 0 to 10.
		/// </summary>
		public NumericUpDown numeric_perc;
		public Label label_role;
		/// <summary>
		/// Offered role. Indices 0, 1 and 2 line up with the want_role codes start, bench and
		/// reserve.
		/// </summary>
		public ComboBox comboBox1;
		private System.ComponentModel.Container components;

		/// <summary>
		/// engl is stored before InitializeComponent because the designer code branches on eng for
		/// captions and positions.
		/// </summary>
		public FormContract(bool engl)
		{
			// If InitializeComponent throws, done stays false and the finally block disposes the
			// half-built form.
			bool done = false;
			try
			{
				eng = engl;

				InitializeComponent();
				ShowInTaskbar = false;
				done = true;
			}
			finally
			{
				if (!done)
					base.Dispose(true);
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.label_name = new System.Windows.Forms.Label();
			this.label_prestizh = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label_sled_tek = new System.Windows.Forms.Label();
			this.label_finance = new System.Windows.Forms.Label();
			this.label_vse_contr = new System.Windows.Forms.Label();
			this.label_istek_contr = new System.Windows.Forms.Label();
			this.label_otn_k_klubu = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.button_roster = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label_role = new System.Windows.Forms.Label();
			this.label_pl_want = new System.Windows.Forms.Label();
			this.button_info = new System.Windows.Forms.Button();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.numeric_perc = new System.Windows.Forms.NumericUpDown();
			this.linkLabel_previsius = new System.Windows.Forms.LinkLabel();
			this.linkLabel_next = new System.Windows.Forms.LinkLabel();
			this.button_exit = new System.Windows.Forms.Button();
			this.button_predlozh = new System.Windows.Forms.Button();
			this.button_otkaz = new System.Windows.Forms.Button();
			this.label5 = new System.Windows.Forms.Label();
			this.numeric_years = new System.Windows.Forms.NumericUpDown();
			this.label4 = new System.Windows.Forms.Label();
			this.numeric_wage = new System.Windows.Forms.NumericUpDown();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numeric_perc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numeric_years)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numeric_wage)).BeginInit();
			this.SuspendLayout();
			// 
			// pictureBox1
			// 
			this.pictureBox1.Location = new System.Drawing.Point(6, 19);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(70, 70);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			// 
			// label_name
			// 
			this.label_name.AutoSize = true;
			this.label_name.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label_name.Location = new System.Drawing.Point(6, 16);
			this.label_name.Name = "label_name";
			this.label_name.Size = new System.Drawing.Size(210, 23);
			this.label_name.TabIndex = 1;
			this.label_name.Text = "Amare Stoudamire C/PF";
			// 
			// label_prestizh
			// 
			this.label_prestizh.AutoSize = true;
			this.label_prestizh.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label_prestizh.Location = new System.Drawing.Point(82, 75);
			this.label_prestizh.Name = "label_prestizh";
			this.label_prestizh.Size = new System.Drawing.Size(115, 14);
			this.label_prestizh.TabIndex = 2;
			this.label_prestizh.Text = "Престиж : 3 место";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label2.Location = new System.Drawing.Point(82, 19);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(202, 14);
			this.label2.TabIndex = 3;
			if (!eng) { this.label2.Text = "Бюджет игроков на сезон (млн $)"; } else { this.label2.Text = "Players salary cap (m $)"; };
			// 
			// label_sled_tek
			// 
			this.label_sled_tek.AutoSize = true;
			this.label_sled_tek.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label_sled_tek.Location = new System.Drawing.Point(82, 47);
			this.label_sled_tek.Name = "label_sled_tek";
			this.label_sled_tek.Size = new System.Drawing.Size(219, 14);
			this.label_sled_tek.TabIndex = 4;
			if (!eng) { this.label_sled_tek.Text = "Сумма всех контрактов (млн $ в год)"; } else { this.label_sled_tek.Text = "Team salary (m $)"; };
			// 
			// label_finance
			// 
			this.label_finance.AutoSize = true;
			this.label_finance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label_finance.Location = new System.Drawing.Point(82, 33);
			this.label_finance.Name = "label_finance";
			this.label_finance.Size = new System.Drawing.Size(32, 14);
			this.label_finance.TabIndex = 5;
			this.label_finance.Text = "42,8";
			// 
			// label_vse_contr
			// 
			this.label_vse_contr.AutoSize = true;
			this.label_vse_contr.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label_vse_contr.Location = new System.Drawing.Point(82, 61);
			this.label_vse_contr.Name = "label_vse_contr";
			this.label_vse_contr.Size = new System.Drawing.Size(32, 14);
			this.label_vse_contr.TabIndex = 6;
			this.label_vse_contr.Text = "33,5";
			// 
			// label_istek_contr
			// 
			this.label_istek_contr.AutoSize = true;
			this.label_istek_contr.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label_istek_contr.Location = new System.Drawing.Point(7, 39);
			this.label_istek_contr.Name = "label_istek_contr";
			this.label_istek_contr.Size = new System.Drawing.Size(193, 14);
			this.label_istek_contr.TabIndex = 9;
			this.label_istek_contr.Text = "Истёкший контракт  0,77*3 года";
			// 
			// label_otn_k_klubu
			// 
			this.label_otn_k_klubu.AutoSize = true;
			this.label_otn_k_klubu.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label_otn_k_klubu.Location = new System.Drawing.Point(7, 53);
			this.label_otn_k_klubu.Name = "label_otn_k_klubu";
			this.label_otn_k_klubu.Size = new System.Drawing.Size(166, 14);
			this.label_otn_k_klubu.TabIndex = 10;
			this.label_otn_k_klubu.Text = "Отношение к клубу  85/100";
			// 
			// groupBox1
			// 
			this.groupBox1.BackColor = System.Drawing.Color.White;
			this.groupBox1.Controls.Add(this.button_roster);
			this.groupBox1.Controls.Add(this.pictureBox1);
			this.groupBox1.Controls.Add(this.label_prestizh);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.label_finance);
			this.groupBox1.Controls.Add(this.label_sled_tek);
			this.groupBox1.Controls.Add(this.label_vse_contr);
			this.groupBox1.Location = new System.Drawing.Point(12, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(310, 100);
			this.groupBox1.TabIndex = 11;
			this.groupBox1.TabStop = false;
			if (!eng) { this.groupBox1.Text = "Клуб"; } else { this.groupBox1.Text = "Team"; };
			// 
			// button_roster
			// 
			this.button_roster.Location = new System.Drawing.Point(226, 71);
			this.button_roster.Name = "button_roster";
			this.button_roster.Size = new System.Drawing.Size(75, 23);
			this.button_roster.TabIndex = 7;
			if (!eng) { this.button_roster.Text = "Состав ..."; } else { this.button_roster.Text = "Roster ..."; };
			this.button_roster.UseVisualStyleBackColor = true;
			this.button_roster.Click += new System.EventHandler(this.button_roster_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.BackColor = System.Drawing.Color.White;
			this.groupBox2.Controls.Add(this.label_role);
			this.groupBox2.Controls.Add(this.label_pl_want);
			this.groupBox2.Controls.Add(this.button_info);
			this.groupBox2.Controls.Add(this.label_name);
			this.groupBox2.Controls.Add(this.label_istek_contr);
			this.groupBox2.Controls.Add(this.label_otn_k_klubu);
			this.groupBox2.Location = new System.Drawing.Point(12, 118);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(310, 115);
			this.groupBox2.TabIndex = 12;
			this.groupBox2.TabStop = false;
			if (!eng) { this.groupBox2.Text = "Игрок"; } else { this.groupBox2.Text = "Player"; };
			// 
			// label_role
			// 
			this.label_role.AutoSize = true;
			this.label_role.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label_role.Location = new System.Drawing.Point(8, 81);
			this.label_role.Name = "label_role";
			this.label_role.Size = new System.Drawing.Size(167, 14);
			this.label_role.TabIndex = 14;
			this.label_role.Text = "Роль в команде : стартовый";
			// 
			// label_pl_want
			// 
			this.label_pl_want.AutoSize = true;
			this.label_pl_want.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label_pl_want.Location = new System.Drawing.Point(7, 67);
			this.label_pl_want.Name = "label_pl_want";
			this.label_pl_want.Size = new System.Drawing.Size(271, 14);
			this.label_pl_want.TabIndex = 13;
			this.label_pl_want.Text = "Требование игрока : 12,23*4 года (5% в год)";
			// 
			// button_info
			// 
			this.button_info.Location = new System.Drawing.Point(226, 84);
			this.button_info.Name = "button_info";
			this.button_info.Size = new System.Drawing.Size(75, 23);
			this.button_info.TabIndex = 2;
			if (!eng) { this.button_info.Text = "Инфо ..."; } else { this.button_info.Text = "Info ..."; };
			this.button_info.UseVisualStyleBackColor = true;
			this.button_info.Click += new System.EventHandler(this.button_info_Click);
			// 
			// groupBox3
			// 
			this.groupBox3.BackColor = System.Drawing.Color.White;
			this.groupBox3.Controls.Add(this.comboBox1);
			this.groupBox3.Controls.Add(this.label1);
			this.groupBox3.Controls.Add(this.numeric_perc);
			this.groupBox3.Controls.Add(this.linkLabel_previsius);
			this.groupBox3.Controls.Add(this.linkLabel_next);
			this.groupBox3.Controls.Add(this.button_exit);
			this.groupBox3.Controls.Add(this.button_predlozh);
			this.groupBox3.Controls.Add(this.button_otkaz);
			this.groupBox3.Controls.Add(this.label5);
			this.groupBox3.Controls.Add(this.numeric_years);
			this.groupBox3.Controls.Add(this.label4);
			this.groupBox3.Controls.Add(this.numeric_wage);
			this.groupBox3.Location = new System.Drawing.Point(12, 239);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(310, 100);
			this.groupBox3.TabIndex = 13;
			this.groupBox3.TabStop = false;
			if (!eng) { this.groupBox3.Text = "Предложение менеджера"; } else { this.groupBox3.Text = "Your proposal"; };
			// 
			// comboBox1
			// 
			this.comboBox1.BackColor = System.Drawing.Color.Snow;
			this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox1.FormattingEnabled = true;
			this.comboBox1.Items.AddRange(new object[] {
            (eng?"start":"стртовый"),
            (eng?"bench":"запасной"),
            (eng?"reserve":"резервный")});
			this.comboBox1.Location = new System.Drawing.Point(6, 45);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new System.Drawing.Size(83, 21);
			this.comboBox1.TabIndex = 23;
			this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.role_change);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label1.Location = new System.Drawing.Point((eng ? 235 : 251), 20);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(52, 14);
			this.label1.TabIndex = 22;
			if (!eng) { this.label1.Text = "% в год"; } else { this.label1.Text = "% per year"; };
			// 
			// numeric_perc
			// 
			this.numeric_perc.BackColor = System.Drawing.Color.White;
			this.numeric_perc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.numeric_perc.Location = new System.Drawing.Point((eng ? 196 : 211), 19);
			this.numeric_perc.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.numeric_perc.Name = "numeric_perc";
			this.numeric_perc.ReadOnly = true;
			this.numeric_perc.Size = new System.Drawing.Size(35, 20);
			this.numeric_perc.TabIndex = 21;
			this.numeric_perc.ThousandsSeparator = true;
			this.numeric_perc.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// linkLabel_previsius
			// 
			this.linkLabel_previsius.AutoSize = true;
			this.linkLabel_previsius.Location = new System.Drawing.Point(10, 75);
			this.linkLabel_previsius.Name = "linkLabel_previsius";
			this.linkLabel_previsius.Size = new System.Drawing.Size(73, 13);
			this.linkLabel_previsius.TabIndex = 20;
			this.linkLabel_previsius.TabStop = true;
			if (!eng) { this.linkLabel_previsius.Text = "Предыдущий"; } else { this.linkLabel_previsius.Text = "Previous player"; };
			this.linkLabel_previsius.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_previsius_LinkClicked);
			// 
			// linkLabel_next
			// 
			this.linkLabel_next.AutoSize = true;
			this.linkLabel_next.Location = new System.Drawing.Point((eng ? 110 : 91), 75);
			this.linkLabel_next.Name = "linkLabel_next";
			this.linkLabel_next.Size = new System.Drawing.Size(66, 13);
			this.linkLabel_next.TabIndex = 19;
			this.linkLabel_next.TabStop = true;
			if (!eng) { this.linkLabel_next.Text = "Следующий"; } else { this.linkLabel_next.Text = "Next player"; };
			this.linkLabel_next.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_next_LinkClicked);
			// 
			// button_exit
			// 
			this.button_exit.Location = new System.Drawing.Point(226, 70);
			this.button_exit.Name = "button_exit";
			this.button_exit.Size = new System.Drawing.Size(75, 23);
			this.button_exit.TabIndex = 18;
			if (!eng) { this.button_exit.Text = "Выход"; } else { this.button_exit.Text = "Exit"; };
			this.button_exit.UseVisualStyleBackColor = true;
			this.button_exit.Click += new System.EventHandler(this.button_exit_Click);
			// 
			// button_predlozh
			// 
			this.button_predlozh.BackColor = System.Drawing.Color.PaleGreen;
			this.button_predlozh.Location = new System.Drawing.Point(201, 44);
			this.button_predlozh.Name = "button_predlozh";
			this.button_predlozh.Size = new System.Drawing.Size(100, 23);
			this.button_predlozh.TabIndex = 17;
			if (!eng) { this.button_predlozh.Text = "Предложить"; } else { this.button_predlozh.Text = "Offer"; };
			this.button_predlozh.UseVisualStyleBackColor = false;
			this.button_predlozh.Click += new System.EventHandler(this.button_predlozh_Click);
			// 
			// button_otkaz
			// 
			this.button_otkaz.BackColor = System.Drawing.Color.Pink;
			this.button_otkaz.Location = new System.Drawing.Point(95, 44);
			this.button_otkaz.Name = "button_otkaz";
			this.button_otkaz.Size = new System.Drawing.Size(100, 23);
			this.button_otkaz.TabIndex = 16;
			if (!eng) { this.button_otkaz.Text = "Не продлевать"; } else { this.button_otkaz.Text = "Release"; };
			this.button_otkaz.UseVisualStyleBackColor = false;
			this.button_otkaz.Click += new System.EventHandler(this.button_otkaz_Click);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label5.Location = new System.Drawing.Point((eng ? 161 : 180), 20);
			this.label5.Name = (!eng ? "label5" : "");
			this.label5.Size = new System.Drawing.Size(27, 14);
			this.label5.TabIndex = 15;
			if (!eng) { this.label5.Text = "лет"; } else { this.label5.Text = "years"; };
			// 
			// numeric_years
			// 
			this.numeric_years.BackColor = System.Drawing.Color.White;
			this.numeric_years.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.numeric_years.Location = new System.Drawing.Point((eng ? 128 : 145), 19);
			this.numeric_years.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
			this.numeric_years.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numeric_years.Name = "numeric_years";
			this.numeric_years.ReadOnly = true;
			this.numeric_years.Size = new System.Drawing.Size(30, 20);
			this.numeric_years.TabIndex = 14;
			this.numeric_years.ThousandsSeparator = true;
			this.numeric_years.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label4.Location = new System.Drawing.Point((eng ? 68 : 71), 20);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(68, 14);
			this.label4.TabIndex = 3;
			if (!eng) { this.label4.Text = "млн $ * на"; } else { this.label4.Text = "m $ * for"; };
			// 
			// numeric_wage
			// 
			this.numeric_wage.BackColor = System.Drawing.Color.White;
			this.numeric_wage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.numeric_wage.DecimalPlaces = 2;
			this.numeric_wage.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.numeric_wage.Location = new System.Drawing.Point(6, 19);
			this.numeric_wage.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
			this.numeric_wage.Minimum = new decimal(new int[] {
            301,
            0,
            0,
            196608});
			this.numeric_wage.Name = "numeric_wage";
			this.numeric_wage.Size = new System.Drawing.Size(59, 20);
			this.numeric_wage.TabIndex = 1;
			this.numeric_wage.ThousandsSeparator = true;
			this.numeric_wage.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// FormContract
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Snow;
			this.ClientSize = new System.Drawing.Size(337, 356);
			this.ControlBox = false;
			this.MaximizeBox = false;
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "FormContract";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			if (!eng) { this.Text = "Контракт"; } else { this.Text = "Contract"; };
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.Load += new System.EventHandler(this.Loading);
			((System.ComponentModel.ISupportInitialize)(this.numeric_perc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numeric_years)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numeric_wage)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		//##############################################################################
		public void Zapolnitel_prodl_pl(int play)
		{
			// Picks an English ordinal suffix from the last digit, treating 11 to 13 as "th". For
			// example, 21 gives "st", 12 gives "th" and 3 gives "rd".
			int place = MyGame.NBATeams[x].prestige_place;
			string mesto = "th position";
			if ((place)%10 == 1 && place != 11) mesto = "st position";
			else
			if ((place)%10 == 2 && place != 12) mesto = "nd position";
			else
			if ((place)%10 == 3 && place != 13) mesto = "rd position";
			
			// Re-enabled on every call because the previous player shown may have disabled them
			// further down.
			numeric_wage.Enabled = true;
			numeric_perc.Enabled = true;
			numeric_years.Enabled = true;
			
			pictureBox1.Image = MyGame.NBATeams[x].logo;
			
			Text = MyGame.NBATeams[x].fullName();
			// Budget_pl is rounded to two decimals for display.
			decimal fin = new decimal( MyGame.NBATeams[x].Budget_pl() );
			fin = decimal.Round(fin,2);
			label_finance.Text = fin.ToString();
			label_vse_contr.Text = MyGame.NBATeams[x].Vse_Contr();
			string pp;
			if (!eng) pp = "Престиж : "; else pp = "Prestige : ";
			string mst;
			if (!eng) mst = " место"; else mst = mesto;
			label_prestizh.Text = pp + MyGame.NBATeams[x].prestige_place + mst;
			
			
			//--------------------------------------
			label_name.Text = MyGame.NBATeams[x].roster[play].fullName() + " " + MyGame.NBATeams[x].roster[play].position();
			
			
			// Builds "<previous label> wage*years years (percent)" from the player's last
			// contract, with the wage rounded to two places.
			decimal wage = new decimal(MyGame.NBATeams[x].roster[play].prev_wage);
			string[] text = new string[7];
			
			{if (!eng) text[0] = "Предыдущий контракт ";
			else text[0] = "Previous ";}
			
			wage = decimal.Round(wage,2);
			text[1] = wage.ToString();
			
			{text[2] = "*"; }
			
			{text[3] = MyGame.NBATeams[x].roster[play].prev_years.ToString(); }
			
			{if (!eng) text[4] = " года (";
			else text[4] = " years (";}
			
			{text[5] = MyGame.NBATeams[x].roster[play].prev_percent.ToString(); }
			
			{text[6] = ")"; }
			
			label_istek_contr.Text = text[0] + text[1] + text[2] + text[3] + text[4] + text[5] + text[6];
			//---------
			
			label_pl_want.Text = MyGame.NBATeams[x].roster[play].Player_want_str;
			
			//--------Апдейт Истекшего контракта
			string notint;
			if (!eng) notint = "Игрок не заинтересован в продлении контракта";
				else notint = "The player is not interested in contract extension";
			string until;
			if (!eng) until = "Игрок завершил карьеру";
				else until = "The player has retired";
			
			// Offer is disabled for a player who is not interested, has retired or is no longer
			// avaliable. Release stays enabled so such a player can still be let go.
			if ((MyGame.NBATeams[x].roster[play].Player_want_str == notint ||
			MyGame.NBATeams[x].roster[play].Player_want_str == until || 
				MyGame.NBATeams[x].roster[play].avaliable == false) )
			{
				button_predlozh.Enabled = false;
				button_otkaz.Enabled = true;
			}
			else
			{
				button_predlozh.Enabled = true;
				button_otkaz.Enabled = true;
			}
			
			
			//--------Апдейт Отношения к клубу
			{
				string otn;
				if (!eng) otn = "Отношение к клубу ";
				else otn = "Relation to the club ";
				// Relation to the club is displayed out of 99.
				label_otn_k_klubu.Text = otn + MyGame.NBATeams[x].roster[play].team_love + "/99";
			}
			
			//-------Апдейт Роли в команде
			{
				string who="";
				if (!eng)
				switch (MyGame.NBATeams[x].roster[play].want_role)
				{
					case 0: who = "стартовый"; break;
					case 1: who = "запасной"; break;
					case 2: who = "резервный"; break;
				}
				else
				switch (MyGame.NBATeams[x].roster[play].want_role)
				{
					case 0: who = "start"; break;
					case 1: who = "bench"; break;
					case 2: who = "reserve"; break;
				}
				string asd;
				if (!eng) asd = "Роль в команде : ";
				else asd = "Role in the team : ";
				label_role.Text = asd + who;
				// Setting SelectedIndex can fire role_change, which writes a role-adjusted wage
				// into numeric_wage. The assignments below run afterwards, so the player's own
				// demand is what the box finally shows.
				comboBox1.SelectedIndex = MyGame.NBATeams[x].roster[play].want_role;
			}
			
			if ( MyGame.NBATeams[x].roster[play].Player_want_str != notint &&
				MyGame.NBATeams[x].roster[play].Player_want_str != until )
			{
				decimal wth = (decimal)MyGame.NBATeams[x].roster[play].want_wage;
				// want_wage, want_percent and want_years must lie within the NumericUpDown ranges,
				// or setting Value throws ArgumentOutOfRangeException.
				numeric_wage.Value = wth;//требуемая сумма контракта
			
				decimal pth = (decimal)MyGame.NBATeams[x].roster[play].want_percent;
				numeric_perc.Value = pth;//требуемый % в год
			
				decimal yth = (decimal)MyGame.NBATeams[x].roster[play].want_years;
				numeric_years.Value = yth;//требую длину контракта
			}
			else
			{
				// Players who will not sign get no editable terms.
				numeric_wage.Enabled = false;
				numeric_perc.Enabled = false;
				numeric_years.Enabled = false;
			}
		}
		//#################################################################
		private void linkLabel_next_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Moving forward always makes a step back possible when there is more than one player.
			if (max > 1 && !linkLabel_previsius.Enabled)
			{
				linkLabel_previsius.Enabled = true;
			}

			// The last valid index is max-1, so next is disabled when the new z will be max-1.
			// With max 4: z 1 stays enabled and moves to 2, then z 2 disables it and moves to 3.
			if (z+3 > max)
			{
				linkLabel_next.Enabled = false;
			}
			
			z++;
			Zapolnitel_prodl_pl(cur_pl[z]);
		}

		private void linkLabel_previsius_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			if (max > 1 && !linkLabel_next.Enabled)
			{
				linkLabel_next.Enabled = true;
			}

			// When z is 1 or less, the step lands on index 0, so previous is disabled.
			if (z-2 < 0)
			{
				linkLabel_previsius.Enabled = false;
			}

			z--;
			Zapolnitel_prodl_pl(cur_pl[z]);
		}
		//###########################################################################
		private void button_exit_Click(object sender, EventArgs e)
		{
			int counter;
			string until;
			if (!eng) until = "Выход";
				else until = "Exit";
				
			string sg;
			if (!eng) sg = "Непродлённые контракты аннулируются\r\n\t      Вы уверены ?";
				else sg = "All unextended contracts will be cancelled\r\n\t   Are you sure ?";
			// Answering No leaves the form open with nothing changed.
			DialogResult s = MessageBox.Show(sg, until, MessageBoxButtons.YesNo);
			
			if (s == DialogResult.No)
			{
			}
			else
			{
				// Each player still listed goes to retirement (add_to_HF) if his string says he
				// retired, and to free agency (add_to_FA) otherwise.
				for (counter = 0; counter < max; counter++)
				{
					string se;
					if (!eng) se = "Игрок завершил карьеру";
						else se = "The player has retired";
					if (MyGame.NBATeams[x].roster[cur_pl[counter]].Player_want_str == se)
						MyGame.add_to_HF(x,cur_pl[counter]);
					else
						MyGame.add_to_FA(x,cur_pl[counter]);
				}
				
				Close();
			}
		}
		
		private void button_otkaz_Click(object sender, EventArgs e)
		{
			int counter;
			DialogResult s;
			
			string king_of_games;
			if (!eng) king_of_games = "Игрок завершил карьеру";
				else king_of_games = "The player has retired";
				
			string str;
			if (!eng) str = "Игрок не заинтересован в продлении контракта";
				else str = "The player is not interested in contract extension";
				
			string coach;
			if (!eng) coach = " станет свободным агентом - Вы уверены ?";
				else coach = " will become a free agent. Confirm ?";
				
			// Confirmation is asked only for players still willing to extend. Retired or
			// uninterested players are released without a prompt.
			if (MyGame.NBATeams[x].roster[cur_pl[z]].Player_want_str != king_of_games &&
				MyGame.NBATeams[x].roster[cur_pl[z]].Player_want_str != str)
			{
				s = MessageBox.Show(MyGame.NBATeams[x].roster[cur_pl[z]].fullName() + coach, MyGame.user.name + " " + MyGame.user.surname, MessageBoxButtons.YesNo);
				if (s != DialogResult.Yes)
					return;
			}
				
			// zadolbali is reset to 0 before the player leaves the team.
			MyGame.NBATeams[x].roster[cur_pl[z]].zadolbali = 0;
			
			if (MyGame.NBATeams[x].roster[cur_pl[z]].Player_want_str == king_of_games)
				MyGame.add_to_HF(x,cur_pl[z]);
			else
				MyGame.add_to_FA(x,cur_pl[z]);

			button_otkaz.Enabled = false;
			button_predlozh.Enabled = false;
			
			// Rebuilds cur_pl: the first max+1 old entries are copied to t, and those whose roster
			// slot is non-null are kept in a new array sized max.
			max =  max - 1;
			if (max <= 0)
			{
				Close();
			}
			else
			{
				int[] t = new int[max+1];
				for (counter = 0; counter < max+1; counter++)
					t[counter] = cur_pl[counter];
				
				cur_pl = new int[max];
				int counter_2 = 0;
				for (counter = 0; counter < max + 1; counter++)
				{
					if (MyGame.NBATeams[x].roster[t[counter]] == null)
						continue;
					cur_pl[counter_2] = t[counter];
					counter_2++;
				}
				
				// The view restarts at the first remaining player, and next is enabled only if
				// more than one remains.
				z = 0;
				linkLabel_previsius.Enabled = false;
				if (max > 1)
				{
					linkLabel_next.Enabled = true;
				}
				else
				{
					linkLabel_next.Enabled = false;
				}
				Zapolnitel_prodl_pl(cur_pl[0]);
			}
		}
		//#######################################################################
		private void button_predlozh_Click(object sender, EventArgs e)
		{
			//..........................
			if ((MyGame.NBATeams[x].budget_pl/1000000d - MyGame.NBATeams[x].Vse_ContrD()) < (double)numeric_wage.Value )
			{
				// This block is reached only when the offered wage exceeds the free cap room
				// (budget_pl converted from dollars to millions, minus Vse_ContrD). Offers below 1
				// skip every budget check.
				if (numeric_wage.Value >= 1)
				{
					// A president user is stopped outright if real_free_budgetB minus the offer
					// falls below -limit/2. Otherwise he confirms past a penalty warning. For
					// example, limit 60 sets the threshold at -30 and the message quotes 90.0.
					if (MyGame.user.president)
					{
						if (MyGame.NBATeams[x].real_free_budgetB() - (double)numeric_wage.Value < -MyGame.limit/2d)
						{
							decimal lim = new decimal(MyGame.limit*3d/2d);
							lim = decimal.Round(lim, 1);
							string title;
							if (!eng) title = "Превышение бюджета"; else title = "Salaries overflow";
							
							string sg;
							if (!eng) sg = "Корзина зарплат не должна превышать верхнего предела в "; else sg = "Your team salary should not exceed the top limit of ";
							MessageBox.Show(sg + lim.ToString() + " m $.", title);
							
							return;
						}
						else
						{
							decimal lim = new decimal(MyGame.limit);
							lim = decimal.Round(lim, 1);
							DialogResult answer;
		
							string sr;
							if (!eng) sr = "Предложенная Вами сумма не укладывается в рамки бюджета, но как\r\nпрезидент Вы можете самостоятельно решать подобные проблемы.\r\n" +
									"Помните, что клубы, чья корзина зарплат превышает рубеж в\r\n"
									+ lim.ToString() + " M$, будут выплачивать штрафы в конце чемпионата." +
									"\r\n\t\t\tПродолжить?";
								else sr = "Your offer does not keep within salaries cap, but as the\r\nclub president you can independently solve similar problems.\r\n" +
									"Remember that clubs whose salaries exceed a cap in\r\n"
									+ lim.ToString() + " m $ will pay penalties at the season end." +
									"\r\n\t\t         Confirm ?";
							string ezd;
							if (!eng) ezd = "Превышение бюджета"; else ezd = "Salaries overflow";
							answer = MessageBox.Show(sr, ezd, MessageBoxButtons.YesNo);
							
							if (answer == DialogResult.No)
							{
								return;
							}
						}
					}
					else
					if ((MyGame.NBATeams[x].budget_pl/1000000d - MyGame.NBATeams[x].Vse_ContrD()) +
						(MyGame.NBATeams[x].budget/10000000d) < (double)numeric_wage.Value
						|| MyGame.NBATeams[x].real_free_budgetB() - (double)numeric_wage.Value < -MyGame.limit/2d)
					{
						// A non-president is refused by the team's bot president when the offer
						// exceeds cap room plus budget/10,000,000, or when it breaks the same
						// -limit/2 floor.
						string mc;
						if (!eng) mc = "Предложенный Вами контракт значительно превышает рамки бюджета";
						else mc = "The contract offered by you considerably exceeds the salary cap";
						MessageBox.Show(mc,
							MyGame.NBATeams[x].bot_president.fullName());
						
						return;
					}
					else
					{
						// Within those bounds, the bot president asks the user to confirm the
						// overage.
						DialogResult answer;
						string sh;
						if (!eng) sh = "Предложенный Вами контракт превышает нижнюю границу корзины зарплат,\r\nно наш клуб обладает достаточными средствами, чтобы оплатить штраф.\r\n\t\t\t     Продолжить ?";
						else sh = "The contract offered by you exceeds our cap room, but\r\nthe club possesses sufficient means to pay off penalties.\r\n\t\t    Confirm ?";
						answer = MessageBox.Show(sh,
							MyGame.NBATeams[x].bot_president.fullName(), MessageBoxButtons.YesNo);
						
						if (answer == DialogResult.No)
						{
							return;
						}
					}
				}
			}
			//---------------------------
		
			double step1 = 0;
			
			// step1 totals what the player asks: want_wage summed over want_years, with
			// want_percent compounded each year. For example, 10 for 3 years at 5% gives 10 + 10.5
			// + 11.025 = 31.525. A one-year demand is just want_wage.
			double i, tem = MyGame.NBATeams[x].roster[cur_pl[z]].want_wage;
			
			
			if (MyGame.NBATeams[x].roster[cur_pl[z]].want_years > 1)
			{
				for (int f = 0; f <  MyGame.NBATeams[x].roster[cur_pl[z]].want_years; f++)
				{
					step1 = step1 + tem;
					
					tem = tem + (tem * MyGame.NBATeams[x].roster[cur_pl[z]].want_percent)/100;
				}
			}
			else
			{
				step1 = tem;
			}
			
			// The demand drops by user.contr per mille and rises by 25% of the total for each role
			// index the offer sits below the wanted role. With 31.525, contr 50 and bench offered
			// to a player who wants to start: 31.525 - 1.576 + 7.881.
			step1 = step1 - (step1 * MyGame.user.contr)/1000 +
				(((double)comboBox1.SelectedIndex - (double)MyGame.NBATeams[x].roster[cur_pl[z]].want_role) * ((double)step1 * 0.25f));
			
			double t;
			t = 0;
			// t totals the offer the same way, using the integer percent and N years from the
			// inputs. temp keeps the first-year wage.
			double step2_I = decimal.ToDouble(numeric_wage.Value);
			int step2_P = decimal.ToInt32(numeric_perc.Value);
			int N = decimal.ToInt32(numeric_years.Value);
			double temp = decimal.ToDouble(numeric_wage.Value);
			if (numeric_years.Value > 1)
			{
				for (int f = 0; f < N; f++)
				{
					t = t + step2_I;
					
					step2_I = step2_I + (step2_I * step2_P)/100;
				}
			}
			else
				t = temp;
				
				// step3 counts years offered beyond what the player wants. Only a positive value
				// adds a bonus of step3*step1/10, for example 2 extra years on 30 gives 6.
				int step3 = decimal.ToInt32(numeric_years.Value)
					- MyGame.NBATeams[x].roster[cur_pl[z]].want_years;
			
			string[] text = new string[8];
			
			{text[0] = MyGame.NBATeams[x].Rounding(temp);}
			
			{text[1] = "*"; }
			
			{text[2] = N.ToString(); }
			
			{text[3] = " ("; }
			
			{text[4] = step2_P.ToString(); }
			
			{if (!eng) text[5] = "% в год) для ";
			else text[5] = "% per year) for ";}
			
			{text[6] = MyGame.NBATeams[x].roster[cur_pl[z]].fullName(); }
			
			{if (!eng) text[7] = " - Вы уверны ?";
			else text[7] = " - Are you sure ?"; }
			
			// The confirmation shows the rounded first-year wage, the years and the raise.
			// Answering No ends the offer with nothing changed.
			DialogResult s = MessageBox.Show(text[0] + text[1] + text[2] + text[3] + text[4] + text[5] + text[6] + text[7],
				MyGame.user.fullName(), MessageBoxButtons.YesNo);
			
			if (s == DialogResult.No)
				return;
			
			
			string dr;
			if (!eng) dr = " принимает Ваше предложение";
			else dr = " accepts your offer";
			
			// Multi-year offers are refused when age exceeds 42 minus years. A 4-year deal is
			// refused by anyone older than 38, while one-year deals never hit this check.
			if ( (42 - numeric_years.Value) < (decimal)MyGame.NBATeams[x].roster[cur_pl[z]].age
				 && numeric_years.Value > 1)
			{
				string sb;
				if (!eng) sb = "Игрок подумывает о завершении карьеры и не примет такой долгосрочный контракт";
				else sb = "The player thinks about the career ending and will not accept such long-term contract";
				MessageBox.Show(sb);
				Zapolnitel_prodl_pl(cur_pl[z]);
				return;
			}
			
			
			// A player with team_love under 30 is switched to "not interested" instead of being
			// evaluated.
			if (MyGame.NBATeams[x].roster[cur_pl[z]].team_love < 30)
			{
				string sc;
				if (!eng) sc = "Игрок не заинтересован в продлении контракта";
				else sc = "The player is not interested in contract extension";
				MyGame.NBATeams[x].roster[cur_pl[z]].Player_want_str = sc;
				Zapolnitel_prodl_pl(cur_pl[z]);
				return;
			}
			
			
			double bonus = 0;
		
			// The offer is accepted when the demanded total plus bonus, divided by want_years, is
			// no more than the offered total divided by N, so yearly averages are compared.
			if (step3 > 0)
			{
				bonus = (((double)step3 * step1)  / 10);
			}
			
			//-----Решаем, примет ли игрок предложение
			if ((step1 / (double) MyGame.NBATeams[x].roster[cur_pl[z]].want_years)
				+  ((double)bonus / (double) MyGame.NBATeams[x].roster[cur_pl[z]].want_years)
				<= (t/ (double)N) )
			{
				string hk;
				if (!eng) hk = dr;
				else hk = " accepts your offer";
				MessageBox.Show(MyGame.NBATeams[x].roster[cur_pl[z]].fullName() + hk);
				
				// On acceptance, the current and prev_ wage, percent and years all take the
				// offered terms.
				MyGame.NBATeams[x].roster[cur_pl[z]].wage = temp;
				MyGame.NBATeams[x].roster[cur_pl[z]].prev_wage = temp;
				
				// greed is (1 - want_wage/Overall)*100 minus m minus 2N, where m is 20 when expir
				// is under 4 and 10 otherwise. For example, want_wage 5, Overall 50, expir 5 and N
				// 3 give 90 - 10 - 6 = 74.
				int m = 10;
				if (MyGame.NBATeams[x].roster[cur_pl[z]].expir < 4) m = 20;
				
				MyGame.NBATeams[x].roster[cur_pl[z]].greed = (int)((1 - ((double)MyGame.NBATeams[x].roster[cur_pl[z]].want_wage / (double)MyGame.NBATeams[x].roster[cur_pl[z]].Overall()) )*100 - (m) - (N*2));
				MyGame.NBATeams[x].roster[cur_pl[z]].percent = step2_P;
				MyGame.NBATeams[x].roster[cur_pl[z]].prev_percent = step2_P;
				
				MyGame.NBATeams[x].roster[cur_pl[z]].years = N;
				MyGame.NBATeams[x].roster[cur_pl[z]].prev_years = N;
				
				// The role picked in the combo becomes both prev_role and role_in_team.
				MyGame.NBATeams[x].roster[cur_pl[z]].prev_role = comboBox1.SelectedIndex;
				MyGame.NBATeams[x].roster[cur_pl[z]].role_in_team = MyGame.NBATeams[x].roster[cur_pl[z]].prev_role;
			}
			else
			{
				// On rejection, i is the demanded yearly average and tem the offered one. With i =
				// 10: tem below 5 shocks him (-25 love), below 7.5 he feels unappreciated (-20),
				// below about 8.33 he wants more (-15), below 8.75 he wants a bit more (-10), and
				// anything closer costs 5. Whenever love falls under 30 he becomes not interested,
				// and the view is refreshed.
				i = (step1 / (double) MyGame.NBATeams[x].roster[cur_pl[z]].want_years)
				+  ((double)bonus / (double) MyGame.NBATeams[x].roster[cur_pl[z]].want_years);
				
				tem = (t / (double)N);
				
				if (i - tem > (i / 2))
				{
					string ep;
					if (!eng) ep = " в шоке от Вашего предложения";
					else ep = " is shocked by your offer";
					MessageBox.Show(MyGame.NBATeams[x].roster[cur_pl[z]].fullName()
						+ ep);
					MyGame.NBATeams[x].roster[cur_pl[z]].team_love = MyGame.NBATeams[x].roster[cur_pl[z]].team_love - 25;
					
					if (MyGame.NBATeams[x].roster[cur_pl[z]].team_love < 30)
					{
						string sc;
						if (!eng) sc = "Игрок не заинтересован в продлении контракта";
						else sc = "The player is not interested in contract extension";
						MyGame.NBATeams[x].roster[cur_pl[z]].Player_want_str = sc;
					}
					
					Zapolnitel_prodl_pl(cur_pl[z]);
					return;
				}
				
				
				if (i - tem > (i / 4) )
				{
					string sl;
					if (!eng) sl = " считает что Вы его не цените";
					else sl = " considers that you don't appreciate him";
					MessageBox.Show(MyGame.NBATeams[x].roster[cur_pl[z]].fullName()
						+ sl);
					MyGame.NBATeams[x].roster[cur_pl[z]].team_love = MyGame.NBATeams[x].roster[cur_pl[z]].team_love - 20;
					
					if (MyGame.NBATeams[x].roster[cur_pl[z]].team_love < 30)
					{
						string sc;
						if (!eng) sc = "Игрок не заинтересован в продлении контракта";
						else sc = "The player is not interested in contract extension";
						MyGame.NBATeams[x].roster[cur_pl[z]].Player_want_str = sc;
					}
					
					Zapolnitel_prodl_pl(cur_pl[z]);
					return;
				}
				
				
				if (i - tem > (i / 6) )
				{
					string sm;
					if (!eng) sm = " считает что достоин большего";
					else sm = " considers that he costs more";
					MessageBox.Show(MyGame.NBATeams[x].roster[cur_pl[z]].fullName()
						+ sm);
					MyGame.NBATeams[x].roster[cur_pl[z]].team_love = MyGame.NBATeams[x].roster[cur_pl[z]].team_love - 15;
					
					if (MyGame.NBATeams[x].roster[cur_pl[z]].team_love < 30)
					{
						string sc;
						if (!eng) sc = "Игрок не заинтересован в продлении контракта";
						else sc = "The player is not interested in contract extension";
						MyGame.NBATeams[x].roster[cur_pl[z]].Player_want_str = sc;
					}
					
					Zapolnitel_prodl_pl(cur_pl[z]);
					return;
				}
				
				
				if (i - tem > (i / 8) )
				{
					string su;
					if (!eng) su = " хотел бы несколько улучшенное предложение";
					else su = " would like a little bit improved offer";
					MessageBox.Show(MyGame.NBATeams[x].roster[cur_pl[z]].fullName()
						+ su);
					MyGame.NBATeams[x].roster[cur_pl[z]].team_love = MyGame.NBATeams[x].roster[cur_pl[z]].team_love - 10;
					
					if (MyGame.NBATeams[x].roster[cur_pl[z]].team_love < 30)
					{
						string sc;
						if (!eng) sc = "Игрок не заинтересован в продлении контракта";
						else sc = "The player is not interested in contract extension";
						MyGame.NBATeams[x].roster[cur_pl[z]].Player_want_str = sc;
					}
					
					Zapolnitel_prodl_pl(cur_pl[z]);
					return;
				}
				
				string will;
				if (!eng) will = " его примет";
				else will = " will accept it";
				
				string improve;
				if (!eng) improve = "Немного улучшите предложение и ";
				else improve = "A little improve the offer and ";
				MessageBox.Show(improve + MyGame.NBATeams[x].roster[cur_pl[z]].fullName() + will);
				MyGame.NBATeams[x].roster[cur_pl[z]].team_love = MyGame.NBATeams[x].roster[cur_pl[z]].team_love - 5;
				
				if (MyGame.NBATeams[x].roster[cur_pl[z]].team_love < 30)
				{
					string sc;
					if (!eng) sc = "Игрок не заинтересован в продлении контракта";
					else sc = "The player is not interested in contract extension";
					MyGame.NBATeams[x].roster[cur_pl[z]].Player_want_str = sc;
				}
				
				Zapolnitel_prodl_pl(cur_pl[z]);
				return;
			}
			//--------------------------------------------
			
			MyGame.NBATeams[x].roster[cur_pl[z]].avaliable = false;
			
			// Signing sets avaliable to false, which is what the rebuild below filters on to drop
			// him from cur_pl.
			button_otkaz.Enabled = false;
			button_predlozh.Enabled = false;
			
			max = max - 1;
			if (max <= 0)
			{
				Close();
				return;
			}
			
			int[] o;
			o = new int[max+1];
			int gt;
			for (gt = 0; gt < max+1; gt++)
				o[gt] = cur_pl[gt];
				
			cur_pl = new int[max];
			int gh = 0;
			for (gt = 0; gt < max+1; gt++)
			{
				if (!MyGame.NBATeams[x].roster[o[gt]].avaliable)
					continue;
				cur_pl[gh] = o[gt];
				gh++;
			}
				
			z = 0;
			linkLabel_previsius.Enabled = false;
			if (max > 1)
			{
				linkLabel_next.Enabled = true;
			}
			else
			{
				linkLabel_next.Enabled = false;
			}
			Zapolnitel_prodl_pl(cur_pl[0]);
		}
		//##############################
		private void button_info_Click(object sender, EventArgs e)
		{
			// Nothing opens while NBATeams[x].FreeSpace() is above 14.
			if (MyGame.NBATeams[x].FreeSpace() > 14)
			{
				return;
			}
			
			// Opens FormPlayer modally for the current player, with the team and player combos
			// locked. FormPlayer_Load runs before FormPlayer_Load_lang.
			FormPlayer dlg = new FormPlayer(MyGame, eng);
			using (dlg)
			{
				dlg.SetIcon(this.Icon);
				
				dlg.pla = MyGame.NBATeams[x].roster[cur_pl[z]];
				dlg.FormPlayer_Load();
				dlg.FormPlayer_Load_lang();
				
				dlg.comboBox_team.Text = MyGame.NBATeams[x].fullName();
				dlg.comboBox_player.Text = MyGame.NBATeams[x].roster[cur_pl[z]].position() + " " + MyGame.NBATeams[x].roster[cur_pl[z]].shortName();
				
				dlg.comboBox_player.Enabled = false;
				dlg.comboBox_team.Enabled = false;
				dlg.ShowDialog();
			}
		}
		//##############################
		private void role_change(object sender, EventArgs e)
		{
			// Suggests a wage for the chosen role: want_wage plus 25% of it per step the role
			// index moves from want_role. For example, 8 with want start and reserve chosen gives
			// 8 + 2*2 = 12. Results of 0.3 or less leave the box unchanged.
			double minimum = 0.3;
			int temp_role = MyGame.NBATeams[x].roster[cur_pl[z]].want_role;
			
			double step1 = (double) MyGame.NBATeams[x].roster[cur_pl[z]].want_wage;
			
			step1 = step1 + (((double)comboBox1.SelectedIndex - (double)temp_role) * ((double)MyGame.NBATeams[x].roster[cur_pl[z]].want_wage * 0.25f));
			
			decimal temp = new decimal(step1);
			
			temp = decimal.Round(temp, 2);
			
			decimal temporary_minimum = new decimal(minimum);
			if (temp > temporary_minimum)
				numeric_wage.Value = temp;
		}
		//##############################
		private void button_roster_Click(object sender, EventArgs e)
		{
			// Shows the roster of MyGame.MyTeam rather than team x, for season year-1/year, with
			// the team combo locked.
			FormTeam dlg = new FormTeam(eng);
			using (dlg)
			{
				dlg.MyGame = MyGame;
				dlg.team = MyGame.MyTeam;
				dlg.Loading();
				
				dlg.team = MyGame.MyTeam;
				
				dlg.comboBox_year.Text = (MyGame.year - 1).ToString() + "/" + (MyGame.year).ToString();
				
				dlg.comboBox_team.Text = MyGame.NBATeams[MyGame.MyTeam].fullName();
				
				dlg.comboBox_team.Enabled = false;
				dlg.ShowDialog();
			}
		}
		//##########
		private void Loading(object sender, EventArgs e)
		{
			// The icon is taken from game state at Load, so MyGame must already be set.
			Icon = MyGame.icon;
		}
		/// <summary>
		/// The finally block makes sure the base form is disposed even if disposing components
		/// throws.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
   			if( disposing )
			{
				try
				{
					if( components != null )
					{
						components.Dispose();
					}
				}
				finally
				{
					base.Dispose( true );
				}
			}
			else
			{
				base.Dispose( false );
			}
			
		}
	}
}
