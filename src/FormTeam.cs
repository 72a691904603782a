using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace TBM2010
{
	public partial class FormTeam : System.Windows.Forms.Form
	{
		
		//Required by the Windows Form Designer
		private System.ComponentModel.Container components = null;
		
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.
		//Do not modify it using the code editor.
		private void  InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
			dataGridView1 = new System.Windows.Forms.DataGridView();
			role = new System.Windows.Forms.DataGridViewTextBoxColumn();
			name = new System.Windows.Forms.DataGridViewTextBoxColumn();
			pos = new System.Windows.Forms.DataGridViewTextBoxColumn();
			overall = new System.Windows.Forms.DataGridViewTextBoxColumn();
			stam = new System.Windows.Forms.DataGridViewTextBoxColumn();
			info = new System.Windows.Forms.DataGridViewButtonColumn();
			contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(components);
			strip_cancel = new System.Windows.Forms.ToolStripMenuItem();
			st_C = new System.Windows.Forms.ToolStripMenuItem();
			st_PF = new System.Windows.Forms.ToolStripMenuItem();
			st_SF = new System.Windows.Forms.ToolStripMenuItem();
			st_SG = new System.Windows.Forms.ToolStripMenuItem();
			st_PG = new System.Windows.Forms.ToolStripMenuItem();
			bench = new System.Windows.Forms.ToolStripMenuItem();
			strip_sub1 = new System.Windows.Forms.ToolStripMenuItem();
			strip_sub2 = new System.Windows.Forms.ToolStripMenuItem();
			strip_sub3 = new System.Windows.Forms.ToolStripMenuItem();
			strip_sub4 = new System.Windows.Forms.ToolStripMenuItem();
			strip_sub5 = new System.Windows.Forms.ToolStripMenuItem();
			strip_sub6 = new System.Windows.Forms.ToolStripMenuItem();
			strip_sub7 = new System.Windows.Forms.ToolStripMenuItem();
			reserv = new System.Windows.Forms.ToolStripMenuItem();
			strip_res1 = new System.Windows.Forms.ToolStripMenuItem();
			strip_res2 = new System.Windows.Forms.ToolStripMenuItem();
			strip_res3 = new System.Windows.Forms.ToolStripMenuItem();
			sixth_man = new System.Windows.Forms.ToolStripMenuItem();
			recommend = new System.Windows.Forms.ToolStripMenuItem();
			strip_better = new System.Windows.Forms.ToolStripMenuItem();
			contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(components);
			strip_cancel_2 = new System.Windows.Forms.ToolStripMenuItem();
			strip_sold = new System.Windows.Forms.ToolStripMenuItem();
			strip_release = new System.Windows.Forms.ToolStripMenuItem();
			tabControl1 = new System.Windows.Forms.TabControl();
			tabPage1 = new System.Windows.Forms.TabPage();
			label_salary = new System.Windows.Forms.Label();
			label17 = new System.Windows.Forms.Label();
			label_loses = new System.Windows.Forms.Label();
			label_wins = new System.Windows.Forms.Label();
			label16 = new System.Windows.Forms.Label();
			label15 = new System.Windows.Forms.Label();
			label_div = new System.Windows.Forms.Label();
			label_confer = new System.Windows.Forms.Label();
			label12 = new System.Windows.Forms.Label();
			label11 = new System.Windows.Forms.Label();
			label9 = new System.Windows.Forms.Label();
			combo_so = new System.Windows.Forms.ComboBox();
			combo_cap = new System.Windows.Forms.ComboBox();
			label10 = new System.Windows.Forms.Label();
			label8 = new System.Windows.Forms.Label();
			label7 = new System.Windows.Forms.Label();
			label5 = new System.Windows.Forms.Label();
			label_prestize = new System.Windows.Forms.Label();
			label_rat_av = new System.Windows.Forms.Label();
			label_rat_perconal = new System.Windows.Forms.Label();
			label3 = new System.Windows.Forms.Label();
			label2 = new System.Windows.Forms.Label();
			label1 = new System.Windows.Forms.Label();
			pictureBox1 = new System.Windows.Forms.PictureBox();
			label_city = new System.Windows.Forms.Label();
			label_name = new System.Windows.Forms.Label();
			label_president = new System.Windows.Forms.Label();
			label_manager = new System.Windows.Forms.Label();
			label_headCoach = new System.Windows.Forms.Label();
			linkLabel1 = new System.Windows.Forms.LinkLabel();
			tabPage2 = new System.Windows.Forms.TabPage();
			dataGridView2 = new System.Windows.Forms.DataGridView();
			positi = new System.Windows.Forms.DataGridViewTextBoxColumn();
			names = new System.Windows.Forms.DataGridViewTextBoxColumn();
			games = new System.Windows.Forms.DataGridViewTextBoxColumn();
			points = new System.Windows.Forms.DataGridViewTextBoxColumn();
			rebounds = new System.Windows.Forms.DataGridViewTextBoxColumn();
			assist = new System.Windows.Forms.DataGridViewTextBoxColumn();
			steals = new System.Windows.Forms.DataGridViewTextBoxColumn();
			Blocks = new System.Windows.Forms.DataGridViewTextBoxColumn();
			fg = new System.Windows.Forms.DataGridViewTextBoxColumn();
			n3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			ft = new System.Windows.Forms.DataGridViewTextBoxColumn();
			tabPage3 = new System.Windows.Forms.TabPage();
			groupBox6 = new System.Windows.Forms.GroupBox();
			scl = new System.Windows.Forms.Label();
			scdefReb = new System.Windows.Forms.Label();
			listBox3 = new System.Windows.Forms.ListBox();
			scf = new System.Windows.Forms.Label();
			scpotg = new System.Windows.Forms.Label();
			scgp = new System.Windows.Forms.Label();
			scp = new System.Windows.Forms.Label();
			scw = new System.Windows.Forms.Label();
			scr = new System.Windows.Forms.Label();
			sca = new System.Windows.Forms.Label();
			scb = new System.Windows.Forms.Label();
			scsteals = new System.Windows.Forms.Label();
			scoffReb = new System.Windows.Forms.Label();
			sct = new System.Windows.Forms.Label();
			scfg_ma = new System.Windows.Forms.Label();
			sc3_ma = new System.Windows.Forms.Label();
			scft_ma = new System.Windows.Forms.Label();
			groupBox4 = new System.Windows.Forms.GroupBox();
			sconf = new System.Windows.Forms.Label();
			sdiv = new System.Windows.Forms.Label();
			sdefReb = new System.Windows.Forms.Label();
			listBox1 = new System.Windows.Forms.ListBox();
			sfpg = new System.Windows.Forms.Label();
			sgp = new System.Windows.Forms.Label();
			sppg = new System.Windows.Forms.Label();
			sl = new System.Windows.Forms.Label();
			sw = new System.Windows.Forms.Label();
			srpg = new System.Windows.Forms.Label();
			sapg = new System.Windows.Forms.Label();
			sbpg = new System.Windows.Forms.Label();
			sspg = new System.Windows.Forms.Label();
			soffReb_pg = new System.Windows.Forms.Label();
			stpg = new System.Windows.Forms.Label();
			sfg_ma = new System.Windows.Forms.Label();
			s3p_ma = new System.Windows.Forms.Label();
			sft_ma = new System.Windows.Forms.Label();
			tabPage4 = new System.Windows.Forms.TabPage();
			groupBox1 = new System.Windows.Forms.GroupBox();
			pms = new System.Windows.Forms.Label();
			pma = new System.Windows.Forms.Label();
			listBox2 = new System.Windows.Forms.ListBox();
			pm3a = new System.Windows.Forms.Label();
			pmb = new System.Windows.Forms.Label();
			pmr = new System.Windows.Forms.Label();
			pmp = new System.Windows.Forms.Label();
			pmt = new System.Windows.Forms.Label();
			pmf = new System.Windows.Forms.Label();
			pmfga = new System.Windows.Forms.Label();
			pmfgm = new System.Windows.Forms.Label();
			pmdefReb = new System.Windows.Forms.Label();
			pm3m = new System.Windows.Forms.Label();
			pmftm = new System.Windows.Forms.Label();
			pmfta = new System.Windows.Forms.Label();
			pmoffReb = new System.Windows.Forms.Label();
			groupBox2 = new System.Windows.Forms.GroupBox();
			magainst = new System.Windows.Forms.Label();
			ms = new System.Windows.Forms.Label();
			ma = new System.Windows.Forms.Label();
			listBox4 = new System.Windows.Forms.ListBox();
			m3a = new System.Windows.Forms.Label();
			mb = new System.Windows.Forms.Label();
			mr = new System.Windows.Forms.Label();
			mp = new System.Windows.Forms.Label();
			mt = new System.Windows.Forms.Label();
			mf = new System.Windows.Forms.Label();
			mfga = new System.Windows.Forms.Label();
			mfgm = new System.Windows.Forms.Label();
			mdefReb = new System.Windows.Forms.Label();
			m3m = new System.Windows.Forms.Label();
			mftm = new System.Windows.Forms.Label();
			mfta = new System.Windows.Forms.Label();
			moffReb = new System.Windows.Forms.Label();
			tabPage5 = new System.Windows.Forms.TabPage();
			pictureBox_polzo = new System.Windows.Forms.PictureBox();
			label_years = new System.Windows.Forms.ListBox();
			label_pers_awards = new System.Windows.Forms.Label();
			label_rat7 = new System.Windows.Forms.Label();
			label_rat6 = new System.Windows.Forms.Label();
			label_rat5 = new System.Windows.Forms.Label();
			label_rat4 = new System.Windows.Forms.Label();
			label_rat3 = new System.Windows.Forms.Label();
			label_rat2 = new System.Windows.Forms.Label();
			label_rat1 = new System.Windows.Forms.Label();
			label14 = new System.Windows.Forms.Label();
			label_pers_contr = new System.Windows.Forms.Label();
			label_pers_age = new System.Windows.Forms.Label();
			label_pers_role = new System.Windows.Forms.Label();
			label_pers_name = new System.Windows.Forms.Label();
			dataGridView3 = new System.Windows.Forms.DataGridView();
			pers_role = new System.Windows.Forms.DataGridViewTextBoxColumn();
			pers_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
			pers_rat = new System.Windows.Forms.DataGridViewTextBoxColumn();
			pers_info = new System.Windows.Forms.DataGridViewButtonColumn();
			button_uvoln = new System.Windows.Forms.Button();
			button_tran = new System.Windows.Forms.Button();
			comboBox_team = new System.Windows.Forms.ComboBox();
			label6 = new System.Windows.Forms.Label();
			label4 = new System.Windows.Forms.Label();
			comboBox_year = new System.Windows.Forms.ComboBox();
			button_exit = new System.Windows.Forms.Button();
			linkLabel2 = new System.Windows.Forms.LinkLabel();
			label13 = new System.Windows.Forms.Label();
			contextMenuStrip3 = new System.Windows.Forms.ContextMenuStrip(components);
			strip_cancel3 = new System.Windows.Forms.ToolStripMenuItem();
			strip_action = new System.Windows.Forms.ToolStripMenuItem();
			strip_uvol = new System.Windows.Forms.ToolStripMenuItem();
			((System.ComponentModel.ISupportInitialize) (dataGridView1)).BeginInit();
			contextMenuStrip1.SuspendLayout();
			contextMenuStrip2.SuspendLayout();
			tabControl1.SuspendLayout();
			tabPage1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) (pictureBox1)).BeginInit();
			tabPage2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) (dataGridView2)).BeginInit();
			tabPage3.SuspendLayout();
			groupBox6.SuspendLayout();
			groupBox4.SuspendLayout();
			tabPage4.SuspendLayout();
			groupBox1.SuspendLayout();
			groupBox2.SuspendLayout();
			tabPage5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) (pictureBox_polzo)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (dataGridView3)).BeginInit();
			contextMenuStrip3.SuspendLayout();
			SuspendLayout();
			//
			//dataGridView1
			//
			dataGridView1.AllowUserToAddRows = false;
			dataGridView1.AllowUserToDeleteRows = false;
			dataGridView1.AllowUserToResizeColumns = false;
			dataGridView1.AllowUserToResizeRows = false;
			dataGridView1.BackgroundColor = Color.DimGray;
			DataGridViewCellStyle12.Alignment = DataGridViewContentAlignment.MiddleLeft;
			DataGridViewCellStyle12.BackColor = SystemColors.Control;
			DataGridViewCellStyle12.Font = new Font("Tahoma", 8.0f);
			DataGridViewCellStyle12.ForeColor = SystemColors.WindowText;
			DataGridViewCellStyle12.SelectionBackColor = SystemColors.Highlight;
			DataGridViewCellStyle12.SelectionForeColor = SystemColors.HighlightText;
			DataGridViewCellStyle12.WrapMode = DataGridViewTriState.True;
			dataGridView1.ColumnHeadersDefaultCellStyle = DataGridViewCellStyle12;
			dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dataGridView1.Columns.AddRange(new DataGridViewColumn[] {role, name, pos, overall, stam, info});
			DataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleLeft;
			DataGridViewCellStyle8.BackColor = Color.White;
			DataGridViewCellStyle8.Font = new Font("Tahoma", 8.0f);
			DataGridViewCellStyle8.ForeColor = SystemColors.ControlText;
			DataGridViewCellStyle8.SelectionBackColor = SystemColors.Highlight;
			DataGridViewCellStyle8.SelectionForeColor = SystemColors.HighlightText;
			DataGridViewCellStyle8.WrapMode = DataGridViewTriState.False;
			dataGridView1.DefaultCellStyle = DataGridViewCellStyle8;
			dataGridView1.GridColor = Color.DimGray;
			dataGridView1.Location = new System.Drawing.Point(222, 0);
			dataGridView1.MultiSelect = false;
			dataGridView1.Name = "dataGridView1";
			dataGridView1.ReadOnly = true;
			DataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.MiddleLeft;
			DataGridViewCellStyle9.BackColor = SystemColors.Control;
			DataGridViewCellStyle9.Font = new Font("Tahoma", 8.0f);
			DataGridViewCellStyle9.ForeColor = SystemColors.WindowText;
			DataGridViewCellStyle9.SelectionBackColor = SystemColors.Highlight;
			DataGridViewCellStyle9.SelectionForeColor = SystemColors.HighlightText;
			DataGridViewCellStyle9.WrapMode = DataGridViewTriState.True;
			dataGridView1.RowHeadersDefaultCellStyle = DataGridViewCellStyle9;
			dataGridView1.RowHeadersVisible = false;
			dataGridView1.RowTemplate.DefaultCellStyle.BackColor = Color.White;
			dataGridView1.RowTemplate.Height = 20;
			dataGridView1.RowTemplate.ReadOnly = true;
			dataGridView1.RowTemplate.Resizable = DataGridViewTriState.False;
			dataGridView1.ScrollBars = ScrollBars.None;
			dataGridView1.ShowEditingIcon = false;
			dataGridView1.ShowRowErrors = false;
			dataGridView1.Size = new System.Drawing.Size(359, 323);
			dataGridView1.TabIndex = 0;
			dataGridView1.MouseClick += Substitute_show;
			dataGridView1.MouseClick += Manager_menu;
			dataGridView1.CellClick += Info_clicked;
			//
			//role
			//
			DataGridViewCellStyle10.Font = new Font("Georgia", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			role.DefaultCellStyle = DataGridViewCellStyle10;
            if (!eng) { role.HeaderText = "Роль"; }
            else role.HeaderText = "Role";
			role.MinimumWidth = 40;
			role.Name = "role";
			role.ReadOnly = true;
			role.Resizable = DataGridViewTriState.False;
			role.SortMode = DataGridViewColumnSortMode.NotSortable;
			role.Width = 40;
			//
			//name
			//
            if (!eng) { name.HeaderText = "Имя"; }
            else name.HeaderText = "Name";
			name.MinimumWidth = 100;
			name.Name = "name";
			name.ReadOnly = true;
			name.Resizable = DataGridViewTriState.False;
			name.SortMode = DataGridViewColumnSortMode.NotSortable;
			//
			//pos
			//
            if (!eng) { pos.HeaderText = "Позиция"; }
            else pos.HeaderText = "Position";
			pos.MinimumWidth = 55;
			pos.Name = "pos";
			pos.ReadOnly = true;
			pos.Resizable = DataGridViewTriState.False;
			pos.SortMode = DataGridViewColumnSortMode.NotSortable;
			pos.Width = 55;
			//
			//overall
			//
            if (!eng) { overall.HeaderText = "Рейтинг"; }
            else overall.HeaderText = "Overall";
			overall.MinimumWidth = 55;
			overall.Name = "overall";
			overall.ReadOnly = true;
			overall.Resizable = DataGridViewTriState.False;
			overall.SortMode = DataGridViewColumnSortMode.NotSortable;
			overall.Width = 55;
			//
			//stam
			//
            if (!eng) { stam.HeaderText = "Энергия"; }
            else stam.HeaderText = "Stamina";
			stam.MinimumWidth = 55;
			stam.Name = "stam";
			stam.ReadOnly = true;
			stam.Resizable = DataGridViewTriState.False;
			stam.SortMode = DataGridViewColumnSortMode.NotSortable;
			stam.Width = 55;
			//
			//info
			//
            if (!eng) { info.HeaderText = "Инфо..."; }
            else info.HeaderText = "Info...";
			info.MinimumWidth = 50;
			info.Name = "info";
			info.ReadOnly = true;
			info.Resizable = DataGridViewTriState.False;
			info.Width = 50;
			//
			//contextMenuStrip1
			//
			contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {strip_cancel, st_C, st_PF, st_SF, st_SG, st_PG, bench, reserv, sixth_man, recommend});
			contextMenuStrip1.Name = "contextMenuStrip1";
			contextMenuStrip1.Size = new System.Drawing.Size(173, 224);
			//
			//strip_cancel
			//
			strip_cancel.Name = "strip_cancel";
			strip_cancel.Size = new System.Drawing.Size(172, 22);
            if (!eng) { strip_cancel.Text = "Отмена"; }
            else strip_cancel.Text = "Cancel";
			strip_cancel.Click += Cancel_click;
			//
			//st_C
			//
			st_C.Name = "st_C";
			st_C.Size = new System.Drawing.Size(172, 22);
            if (!eng) { st_C.Text = "Стартовый C"; }
            else st_C.Text = "Starting C";
			st_C.Click += Substitute_C;
			//
			//st_PF
			//
			st_PF.Name = "st_PF";
			st_PF.Size = new System.Drawing.Size(172, 22);
            if (!eng) { st_PF.Text = "Стартовый PF"; }
            else st_PF.Text = "Starting PF";
			st_PF.Click += Substitute_PF;
			//
			//st_SF
			//
			st_SF.Name = "st_SF";
			st_SF.Size = new System.Drawing.Size(172, 22);
            if (!eng) { st_SF.Text = "Стартовый SF"; }
            else st_SF.Text = "Starting SF";
			st_SF.Click += Substitute_SF;
			//
			//st_SG
			//
			st_SG.Name = "st_SG";
			st_SG.Size = new System.Drawing.Size(172, 22);
            if (!eng) { st_SG.Text = "Стартовый SG"; }
            else st_SG.Text = "Starting SG";
			st_SG.Click += Substitute_SG;
			//
			//st_PG
			//
			st_PG.Name = "st_PG";
			st_PG.Size = new System.Drawing.Size(172, 22);
            if (!eng) { st_PG.Text = "Стартовый PG"; }
            else st_PG.Text = "Starting PG";
			st_PG.Click += Substitute_PG;
			//
			//bench
			//
			bench.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {strip_sub1, strip_sub2, strip_sub3, strip_sub4, strip_sub5, strip_sub6, strip_sub7});
			bench.Name = "bench";
			bench.Size = new System.Drawing.Size(172, 22);
            if (!eng) { bench.Text = "Запасной"; }
            else bench.Text = "Bench";
			//
			//strip_sub1
			//
			strip_sub1.Name = "strip_sub1";
			strip_sub1.Size = new System.Drawing.Size(154, 22);
            if (!eng) { strip_sub1.Text = "Запасной №1"; }
            else strip_sub1.Text = "Bench #1";
			strip_sub1.Click += Substitute_1;
			//
			//strip_sub2
			//
			strip_sub2.Name = "strip_sub2";
			strip_sub2.Size = new System.Drawing.Size(154, 22);
            if (!eng) { strip_sub2.Text = "Запасной №2"; }
            else strip_sub2.Text = "Bench #2";
			strip_sub2.Click += Substitute_2;
			//
			//strip_sub3
			//
			strip_sub3.Name = "strip_sub3";
			strip_sub3.Size = new System.Drawing.Size(154, 22);
            if (!eng) { strip_sub3.Text = "Запасной №3"; }
            else strip_sub3.Text = "Bench #3";
			strip_sub3.Click += Substitute_3;

			//
			//strip_sub4
			//
			strip_sub4.Name = "strip_sub4";
			strip_sub4.Size = new System.Drawing.Size(154, 22);
            if (!eng) { strip_sub4.Text = "Запасной №4"; }
            else strip_sub4.Text = "Bench #4";
			strip_sub4.Click += Substitute_4;
			//
			//strip_sub5
			//
			strip_sub5.Name = "strip_sub5";
			strip_sub5.Size = new System.Drawing.Size(154, 22);
            if (!eng) { strip_sub5.Text = "Запасной №5"; }
            else strip_sub5.Text = "Bench #5";
			strip_sub5.Click += Substitute_5;
			//
			//strip_sub6
			//
			strip_sub6.Name = "strip_sub6";
			strip_sub6.Size = new System.Drawing.Size(154, 22);
            if (!eng) { strip_sub6.Text = "Запасной №6"; }
            else strip_sub6.Text = "Bench #6";
			strip_sub6.Click += Substitute_6;
			//
			//strip_sub7
			//
			strip_sub7.Name = "strip_sub7";
			strip_sub7.Size = new System.Drawing.Size(154, 22);
            if (!eng) { strip_sub7.Text = "Запасной №7"; }
            else strip_sub7.Text = "Bench #7";
			strip_sub7.Click += Substitute_7;

			//
			//reserv
			//
			reserv.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
															  strip_res1, strip_res2, strip_res3});
			reserv.Name = "reserv";
			reserv.Size = new System.Drawing.Size(172, 22);
            if (!eng) { reserv.Text = "Резервный"; }
            else reserv.Text = "Reserve";
			//
			//strip_res1
			//
			strip_res1.Name = "strip_res1";
			strip_res1.Size = new System.Drawing.Size(162, 22);
            if (!eng) { strip_res1.Text = "Резервный №1"; }
            else strip_res1.Text = "Reserve #1";
			strip_res1.Click += Reserv_1;
			//
			//strip_res2
			//
			strip_res2.Name = "strip_res2";
			strip_res2.Size = new System.Drawing.Size(162, 22);
            if (!eng) { strip_res2.Text = "Резервный №2"; }
            else strip_res2.Text = "Reserve #2";
			strip_res2.Click += Reserv_2;
			//
			//strip_res3
			//
			strip_res3.Name = "strip_res3";
			strip_res3.Size = new System.Drawing.Size(162, 22);
            if (!eng) { strip_res3.Text = "Резервный №3"; }
            else strip_res3.Text = "Reserve #3";
			strip_res3.Click += Reserv_3;
			//
			//sixth_man
			//
			sixth_man.CheckOnClick = true;
			sixth_man.Name = "sixth_man";
			sixth_man.Size = new System.Drawing.Size(172, 22);
            if (!eng) { sixth_man.Text = "Шестой игрок"; }
            else sixth_man.Text = "Sixth man";
			sixth_man.Click += SixthChanged;
			//
			//recommend
			//
			recommend.Font = new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte) (204)));
			recommend.Name = "recommend";
			recommend.Size = new System.Drawing.Size(172, 22);
            if (!eng) { recommend.Text = "Рекомендация"; }
            else recommend.Text = "Recommendation";
			recommend.Click += linkLabel1_LinkClicked;
			//
			//strip_better
			//
			strip_better.Name = "strip_better";
			strip_better.Size = new System.Drawing.Size(158, 22);
            if (!eng) { strip_better.Text = "Повысить квалификацию ..."; }
            else strip_better.Text = "Improve a professional skill ...";
			strip_better.Click += Better_click;
			//
			//contextMenuStrip2
			//
			contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {strip_cancel_2, strip_sold, strip_release});
			contextMenuStrip2.Name = "contextMenuStrip2";
			contextMenuStrip2.Size = new System.Drawing.Size(199, 70);
			//
			//strip_cancel_2
			//
			strip_cancel_2.Name = "strip_cancel_2";
			strip_cancel_2.Size = new System.Drawing.Size(198, 22);
            if (!eng) { strip_cancel_2.Text = "Отмена"; }
            else strip_cancel_2.Text = "Cancel";
			strip_cancel_2.Click += Cancel_click;
			//
			//strip_sold
			//
			strip_sold.CheckOnClick = true;
			strip_sold.Name = "strip_sold";
			strip_sold.Size = new System.Drawing.Size(198, 22);
            if (!eng) { strip_sold.Text = "В трансферном списке"; }
            else strip_sold.Text = "In transfer list";
			strip_sold.Click += Sold;
			//
			//strip_release
			//
			strip_release.Name = "strip_release";
			strip_release.Size = new System.Drawing.Size(198, 22);
            if (!eng) { strip_release.Text = "Уволить ..."; }
            else strip_release.Text = "Dismiss ...";
			strip_release.Click += Realese;
			//
			//tabControl1
			//
			tabControl1.Controls.Add(tabPage1);
			tabControl1.Controls.Add(tabPage2);
			tabControl1.Controls.Add(tabPage3);
			tabControl1.Controls.Add(tabPage4);
			tabControl1.Controls.Add(tabPage5);
			tabControl1.Dock = DockStyle.Top;
			tabControl1.Location = new System.Drawing.Point(0, 0);
			tabControl1.Name = "tabControl1";
			tabControl1.SelectedIndex = 0;
			tabControl1.Size = new System.Drawing.Size(589, 349);
			tabControl1.TabIndex = 1;
			//
			//tabPage1
			//
			tabPage1.BackColor = Color.White;
			tabPage1.Controls.Add(label_salary);
			tabPage1.Controls.Add(label17);
			tabPage1.Controls.Add(label_loses);
			tabPage1.Controls.Add(label_wins);
			tabPage1.Controls.Add(label16);
			tabPage1.Controls.Add(label15);
			tabPage1.Controls.Add(label_div);
			tabPage1.Controls.Add(label_confer);
			tabPage1.Controls.Add(label12);
			tabPage1.Controls.Add(label11);
			tabPage1.Controls.Add(label9);
			tabPage1.Controls.Add(combo_so);
			tabPage1.Controls.Add(combo_cap);
			tabPage1.Controls.Add(label10);
			tabPage1.Controls.Add(label8);
			tabPage1.Controls.Add(label7);
			tabPage1.Controls.Add(label5);
			tabPage1.Controls.Add(label_prestize);
			tabPage1.Controls.Add(label_rat_av);
			tabPage1.Controls.Add(label_rat_perconal);
			tabPage1.Controls.Add(label3);
			tabPage1.Controls.Add(label2);
			tabPage1.Controls.Add(label1);
			tabPage1.Controls.Add(pictureBox1);
			tabPage1.Controls.Add(dataGridView1);
			tabPage1.Controls.Add(label_city);
			tabPage1.Controls.Add(label_name);
			tabPage1.Controls.Add(label_president);
			tabPage1.Controls.Add(label_manager);
			tabPage1.Controls.Add(label_headCoach);
			tabPage1.Controls.Add(linkLabel1);
			tabPage1.Location = new System.Drawing.Point(4, 22);
			tabPage1.Name = "tabPage1";
			tabPage1.Padding = new Padding(3);
			tabPage1.Size = new System.Drawing.Size(581, 323);
			tabPage1.TabIndex = 0;
            if (!eng) { tabPage1.Text = "Состав"; }
            else tabPage1.Text = "Roster";
			//
			//label_salary
			//
			label_salary.AutoSize = true;
			label_salary.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			label_salary.Location = new System.Drawing.Point(130, 132);
			label_salary.Name = "label_salary";
			label_salary.Size = new System.Drawing.Size(59, 16);
			label_salary.TabIndex = 37;
			label_salary.Text = "-22.7 M$";
			//
			//label17
			//
			label17.AutoSize = true;
			label17.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			label17.Location = new System.Drawing.Point(5, 132);
			label17.Name = "label17";
			label17.Size = new System.Drawing.Size(107, 16);
			label17.TabIndex = 36;
            if (!eng) { label17.Text = "Корзина зарплат"; }
            else label17.Text = "Cap room";
			//
			//label_loses
			//
			label_loses.AutoSize = true;
			label_loses.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			label_loses.ForeColor = Color.DarkRed;
			label_loses.Location = new System.Drawing.Point(191, 187);
			label_loses.Name = "label_loses";
			label_loses.Size = new System.Drawing.Size(22, 16);
			label_loses.TabIndex = 35;
			label_loses.Text = "65";
			//
			//label_wins
			//
			label_wins.AutoSize = true;
			label_wins.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			label_wins.ForeColor = Color.DarkGreen;
			label_wins.Location = new System.Drawing.Point(73, 187);
			label_wins.Name = "label_wins";
			label_wins.Size = new System.Drawing.Size(22, 16);
			label_wins.TabIndex = 34;
			label_wins.Text = "33";
			//
			//label16
			//
			label16.AutoSize = true;
			label16.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			label16.ForeColor = Color.DarkRed;
			label16.Location = new System.Drawing.Point(101, 187);
			label16.Name = "label16";
			label16.Size = new System.Drawing.Size(84, 16);
			label16.TabIndex = 33;
            if (!eng) { label16.Text = "Поражения :"; }
            else label16.Text = "Losses :";
			//
			//label15
			//
			label15.AutoSize = true;
			label15.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			label15.ForeColor = Color.DarkGreen;
			label15.Location = new System.Drawing.Point(5, 187);
			label15.Name = "label15";
			label15.Size = new System.Drawing.Size(62, 16);
			label15.TabIndex = 32;
            if (!eng) { label15.Text = "Победы :"; }
            else label15.Text = "Wins :";
			//
			//label_div
			//
			label_div.AutoSize = true;
			label_div.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			label_div.Location = new System.Drawing.Point(122, 95);
			label_div.Name = "label_div";
			label_div.Size = new System.Drawing.Size(66, 16);
			label_div.TabIndex = 31;
			label_div.Text = "Northwest";
			//
			//label_confer
			//
			label_confer.AutoSize = true;
			label_confer.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			label_confer.Location = new System.Drawing.Point(122, 79);
			label_confer.Name = "label_confer";
			label_confer.Size = new System.Drawing.Size(56, 16);
			label_confer.TabIndex = 30;
			label_confer.Text = "Western";
			//
			//label12
			//
			label12.AutoSize = true;
			label12.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			label12.Location = new System.Drawing.Point(5, 95);
			label12.Name = "label12";
			label12.Size = new System.Drawing.Size(74, 16);
			label12.TabIndex = 29;
            if (!eng) { label12.Text = "Дивизион :"; }
            else label12.Text = "Division :";
			//
			//label11
			//
			label11.AutoSize = true;
			label11.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			label11.Location = new System.Drawing.Point(5, 79);
			label11.Name = "label11";
			label11.Size = new System.Drawing.Size(97, 16);
			label11.TabIndex = 28;
            if (!eng) { label11.Text = "Конференция :"; }
            else label11.Text = "Conference :";
			//
			//label9
			//
			label9.AutoSize = true;
			label9.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			label9.Location = new System.Drawing.Point(5, 296);
			label9.Name = "label9";
			label9.Size = new System.Drawing.Size(79, 16);
			label9.TabIndex = 26;
            if (!eng) { label9.Text = "Сокапитан :"; }
            else label9.Text = "2nd captain";
			//
			//combo_so
			//
			combo_so.BackColor = Color.White;
			combo_so.DropDownStyle = ComboBoxStyle.DropDownList;
			combo_so.FormattingEnabled = true;
			combo_so.Location = new System.Drawing.Point(125, 295);
			combo_so.Name = "combo_so";
			combo_so.Size = new System.Drawing.Size(91, 21);
			combo_so.TabIndex = 25;
			combo_so.SelectedIndexChanged += combo_so_SelectedIndexChanged;
			//
			//combo_cap
			//
			combo_cap.BackColor = Color.White;
			combo_cap.DropDownStyle = ComboBoxStyle.DropDownList;
			combo_cap.FormattingEnabled = true;
			combo_cap.Location = new System.Drawing.Point(125, 269);
			combo_cap.Name = "combo_cap";
			combo_cap.Size = new System.Drawing.Size(91, 21);
			combo_cap.TabIndex = 24;
			combo_cap.SelectedIndexChanged += combo_cap_SelectedIndexChanged;
			//
			//label10
			//
			label10.AutoSize = true;
			label10.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			label10.Location = new System.Drawing.Point(5, 270);
			label10.Name = "label10";
			label10.Size = new System.Drawing.Size(120, 16);
			label10.TabIndex = 23;
            if (!eng) { label10.Text = "Капитан команды :"; }
            else label10.Text = "Team captain";
			//
			//label8
			//
			label8.AutoSize = true;
			label8.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			label8.Location = new System.Drawing.Point(5, 244);
			label8.Name = "label8";
			label8.Size = new System.Drawing.Size(113, 16);
			label8.TabIndex = 18;
            if (!eng) { label8.Text = "Главный тренер :"; }
            else label8.Text = "Head coach";
			//
			//label7
			//
			label7.AutoSize = true;
			label7.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			label7.Location = new System.Drawing.Point(5, 227);
			label7.Name = "label7";
			label7.Size = new System.Drawing.Size(79, 16);
			label7.TabIndex = 17;
            if (!eng) { label7.Text = "Менеджер :"; }
            else label7.Text = "Main manager";
			//
			//label5
			//
			label5.AutoSize = true;
			label5.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			label5.Location = new System.Drawing.Point(5, 210);
			label5.Name = "label5";
			label5.Size = new System.Drawing.Size(79, 16);
			label5.TabIndex = 16;
            if (!eng) { label5.Text = "Президент :"; }
            else label5.Text = "Team president";
			//
			//label_prestize
			//
			label_prestize.AutoSize = true;
			label_prestize.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			label_prestize.Location = new System.Drawing.Point(130, 116);
			label_prestize.Name = "label_prestize";
			label_prestize.Size = new System.Drawing.Size(60, 16);
			label_prestize.TabIndex = 15;
			label_prestize.Text = "22 место";
			//
			//label_rat_av
			//
			label_rat_av.AutoSize = true;
			label_rat_av.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			label_rat_av.Location = new System.Drawing.Point(130, 148);
			label_rat_av.Name = "label_rat_av";
			label_rat_av.Size = new System.Drawing.Size(33, 16);
			label_rat_av.TabIndex = 14;
			label_rat_av.Text = "55,6";
			//
			//label_rat_perconal
			//
			label_rat_perconal.AutoSize = true;
			label_rat_perconal.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			label_rat_perconal.Location = new System.Drawing.Point(130, 164);
			label_rat_perconal.Name = "label_rat_perconal";
			label_rat_perconal.Size = new System.Drawing.Size(33, 16);
			label_rat_perconal.TabIndex = 13;
			label_rat_perconal.Text = "36,6";
			//
			//label3
			//
			label3.AutoSize = true;
			label3.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			label3.Location = new System.Drawing.Point(5, 164);
			label3.Name = "label3";
			label3.Size = new System.Drawing.Size(120, 16);
			label3.TabIndex = 12;
            if (!eng) { label3.Text = "Рейтинг персонала"; }
            else label3.Text = "Staff average";
			//
			//label2
			//
			label2.AutoSize = true;
			label2.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			label2.Location = new System.Drawing.Point(5, 148);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(108, 16);
			label2.TabIndex = 11;
            if (!eng) { label2.Text = "Рейтинг игроков"; }
            else label2.Text = "Players average";
			//
			//label1
			//
			label1.AutoSize = true;
			label1.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			label1.Location = new System.Drawing.Point(5, 116);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(96, 16);
			label1.TabIndex = 10;
            if (!eng) { label1.Text = "Престиж клуба"; }
            else label1.Text = "Club prestige";
			//
			//pictureBox1
			//
			pictureBox1.BackgroundImageLayout = ImageLayout.Stretch;
			pictureBox1.Location = new System.Drawing.Point(8, 6);
			pictureBox1.Name = "pictureBox1";
			pictureBox1.Size = new System.Drawing.Size(70, 70);
			pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
			pictureBox1.TabIndex = 1;
			pictureBox1.TabStop = false;
			//
			//label_city
			//
			label_city.AutoSize = true;
			label_city.Font = new Font("Sylfaen", 18.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			label_city.Location = new System.Drawing.Point(79, 14);
			label_city.Name = "label_city";
			label_city.Size = new System.Drawing.Size(200, 31);
			label_city.TabIndex = 2;
			label_city.Text = "Portland Huevatos";
			//
			//label_name
			//
			label_name.AutoSize = true;
			label_name.Font = new Font("Sylfaen", 18.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			label_name.Location = new System.Drawing.Point(79, 45);
			label_name.Name = "label_name";
			label_name.Size = new System.Drawing.Size(187, 31);
			label_name.TabIndex = 3;
			label_name.Text = "Trail Blazers Blad";
			//
			//label_president
			//
			label_president.AutoSize = true;
			label_president.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			label_president.Location = new System.Drawing.Point(122, 210);
			label_president.Name = "label_president";
			label_president.Size = new System.Drawing.Size(122, 16);
			label_president.TabIndex = 21;
			label_president.Text = "R. Adelmanskyyyyyy";
			//
			//label_manager
			//
			label_manager.AutoSize = true;
			label_manager.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			label_manager.Location = new System.Drawing.Point(122, 227);
			label_manager.Name = "label_manager";
			label_manager.Size = new System.Drawing.Size(74, 16);
			label_manager.TabIndex = 20;
			label_manager.Text = "R. Adelman";
			//
			//label_headCoach
			//
			label_headCoach.AutoSize = true;
			label_headCoach.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			label_headCoach.Location = new System.Drawing.Point(122, 244);
			label_headCoach.Name = "label_headCoach";
			label_headCoach.Size = new System.Drawing.Size(109, 16);
			label_headCoach.TabIndex = 19;
			label_headCoach.Text = "R. Adelman00000";
			//
			//linkLabel1
			//
			linkLabel1.AutoSize = true;
			linkLabel1.Location = new System.Drawing.Point(84, 6);
			linkLabel1.Name = "linkLabel1";
			linkLabel1.Size = new System.Drawing.Size(212, 13);
			linkLabel1.TabIndex = 27;
			linkLabel1.TabStop = true;
			linkLabel1.Text = "Рекомендованное распределение ролей";
			linkLabel1.Visible = false;
			//
			//tabPage2
			//
			tabPage2.Controls.Add(dataGridView2);
			tabPage2.Location = new System.Drawing.Point(4, 22);
			tabPage2.Name = "tabPage2";
			tabPage2.Padding = new Padding(3);
			tabPage2.Size = new System.Drawing.Size(581, 323);
			tabPage2.TabIndex = 1;
            if (!eng) { tabPage2.Text = "Статистика игроков"; }
            else tabPage2.Text = "Players stats";
			tabPage2.UseVisualStyleBackColor = true;
			//
			//dataGridView2
			//
			dataGridView2.AllowUserToAddRows = false;
			dataGridView2.AllowUserToDeleteRows = false;
			dataGridView2.AllowUserToResizeColumns = false;
			dataGridView2.AllowUserToResizeRows = false;
			DataGridViewCellStyle5.BackColor = Color.White;
			DataGridViewCellStyle5.SelectionBackColor = Color.Transparent;
			DataGridViewCellStyle5.SelectionForeColor = SystemColors.ControlText;
			dataGridView2.AlternatingRowsDefaultCellStyle = DataGridViewCellStyle5;
			dataGridView2.BackgroundColor = Color.White;
			dataGridView2.CellBorderStyle = DataGridViewCellBorderStyle.Sunken;
			DataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleLeft;
			DataGridViewCellStyle6.BackColor = SystemColors.Control;
			DataGridViewCellStyle6.Font = new Font("Tahoma", 8.0f);
			DataGridViewCellStyle6.ForeColor = SystemColors.WindowText;
			DataGridViewCellStyle6.SelectionBackColor = SystemColors.Highlight;
			DataGridViewCellStyle6.SelectionForeColor = SystemColors.HighlightText;
			DataGridViewCellStyle6.WrapMode = DataGridViewTriState.True;
			dataGridView2.ColumnHeadersDefaultCellStyle = DataGridViewCellStyle6;
			dataGridView2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dataGridView2.Columns.AddRange(new DataGridViewColumn[] {positi, names, games, points, rebounds, assist, steals, Blocks, fg, n3, ft});
			DataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleLeft;
			DataGridViewCellStyle7.BackColor = SystemColors.Window;
			DataGridViewCellStyle7.Font = new Font("Tahoma", 8.0f);
			DataGridViewCellStyle7.ForeColor = SystemColors.ControlText;
			DataGridViewCellStyle7.SelectionBackColor = SystemColors.Highlight;
			DataGridViewCellStyle7.SelectionForeColor = SystemColors.HighlightText;
			DataGridViewCellStyle7.WrapMode = DataGridViewTriState.False;
			dataGridView2.DefaultCellStyle = DataGridViewCellStyle7;
			dataGridView2.GridColor = Color.MediumPurple;
			dataGridView2.Location = new System.Drawing.Point(0, 0);
			dataGridView2.Name = "dataGridView2";
			dataGridView2.ReadOnly = true;
			DataGridViewCellStyle11.Alignment = DataGridViewContentAlignment.MiddleLeft;
			DataGridViewCellStyle11.BackColor = SystemColors.Control;
			DataGridViewCellStyle11.Font = new Font("Tahoma", 8.0f);
			DataGridViewCellStyle11.ForeColor = SystemColors.WindowText;
			DataGridViewCellStyle11.SelectionBackColor = SystemColors.Highlight;
			DataGridViewCellStyle11.SelectionForeColor = SystemColors.HighlightText;
			DataGridViewCellStyle11.WrapMode = DataGridViewTriState.True;
			dataGridView2.RowHeadersDefaultCellStyle = DataGridViewCellStyle11;
			dataGridView2.RowHeadersVisible = false;
			dataGridView2.RowTemplate.Height = 20;
			dataGridView2.ScrollBars = ScrollBars.None;
			dataGridView2.ShowEditingIcon = false;
			dataGridView2.Size = new System.Drawing.Size(585, 323);
			dataGridView2.TabIndex = 0;
			//
			//positi
			//
            if (!eng) { positi.HeaderText = "Позиц"; }
            else positi.HeaderText = "posit";
			positi.Name = "positi";
			positi.ReadOnly = true;
			positi.Resizable = DataGridViewTriState.False;
			positi.SortMode = DataGridViewColumnSortMode.NotSortable;
			positi.Width = 40;
            if (!eng) { positi.ToolTipText = "Позиция"; }
            else positi.ToolTipText = "position";
			//
			//names
			//
            if (!eng) { names.HeaderText = "Имя"; }
            else names.HeaderText = "name";
			names.Name = "names";
			names.ReadOnly = true;
			names.Resizable = DataGridViewTriState.False;
			names.SortMode = DataGridViewColumnSortMode.NotSortable;
			//
			//games
			//
            if (!eng) { games.HeaderText = "Игры"; }
            else games.HeaderText = "games";
			games.Name = "games";
			games.ReadOnly = true;
			games.Resizable = DataGridViewTriState.False;
			games.SortMode = DataGridViewColumnSortMode.NotSortable;
			games.Width = 40;
			//
			//points
			//
            if (!eng) { points.HeaderText = "Очки"; }
            else points.HeaderText = "ppg";
			points.Name = "points";
			points.ReadOnly = true;
			points.Resizable = DataGridViewTriState.False;
			points.SortMode = DataGridViewColumnSortMode.NotSortable;
			points.Width = 40;
            if (!eng) { points.ToolTipText = "Результативность за игру"; }
            else points.ToolTipText = "points per game";
			//
			//rebounds
			//
            if (!eng) { rebounds.HeaderText = "Подборы"; }
            else rebounds.HeaderText = "rpg";
			rebounds.Name = "rebounds";
			rebounds.ReadOnly = true;
			rebounds.Resizable = DataGridViewTriState.False;
			rebounds.SortMode = DataGridViewColumnSortMode.NotSortable;
			rebounds.Width = 40;
            if (!eng) { rebounds.ToolTipText = "Подборов за игру"; }
            else rebounds.ToolTipText = "rebounds per game";
			//
			//assist
			//
            if (!eng) { assist.HeaderText = "Передачи"; }
            else assist.HeaderText = "apg";
			assist.Name = "assist";
			assist.ReadOnly = true;
			assist.Resizable = DataGridViewTriState.False;
			assist.SortMode = DataGridViewColumnSortMode.NotSortable;
			assist.Width = 40;
            if (!eng) { assist.ToolTipText = "Передач за игру"; }
            else assist.ToolTipText = "assists per game";
			//
			//steals
			//
            if (!eng) { steals.HeaderText = "Перехваты"; }
            else steals.HeaderText = "spg";
			steals.Name = "steals";
			steals.ReadOnly = true;
			steals.Resizable = DataGridViewTriState.False;
			steals.SortMode = DataGridViewColumnSortMode.NotSortable;
			steals.Width = 40;
            if (!eng) { steals.ToolTipText = "Перехватов за игру"; }
            else steals.ToolTipText = "steals per game";
			//
			//Blocks
			//
            if (!eng) { Blocks.HeaderText = "Блоки"; }
            else Blocks.HeaderText = "bpg";
			Blocks.Name = "Blocks";
			Blocks.ReadOnly = true;
			Blocks.Resizable = DataGridViewTriState.False;
			Blocks.SortMode = DataGridViewColumnSortMode.NotSortable;
			Blocks.Width = 40;
            if (!eng) { Blocks.ToolTipText = "Блоков за игру"; }
            else Blocks.ToolTipText = "blocks per game";
			//
			//fg
			//
            if (!eng) { fg.HeaderText = "Броски"; }
            else fg.HeaderText = "fg m/a";
			fg.Name = "fg";
			fg.ReadOnly = true;
			fg.Resizable = DataGridViewTriState.False;
			fg.SortMode = DataGridViewColumnSortMode.NotSortable;
			fg.Width = 67;
            if (!eng) { fg.ToolTipText = "Броски : точно/всего"; }
            else fg.ToolTipText = "field goals made/attempt";
			//
			//n3
			//
            if (!eng) { n3.HeaderText = "3-очковые"; }
            else n3.HeaderText = "3pts m/a";
			n3.Name = "n3";
			n3.ReadOnly = true;
			n3.Resizable = DataGridViewTriState.False;
			n3.SortMode = DataGridViewColumnSortMode.NotSortable;
			n3.Width = 67;
            if (!eng) { n3.ToolTipText = "3-очковые : точно/всего"; }
            else n3.ToolTipText = "3pts made/attempt";
			//
			//ft
			//
            if (!eng) { ft.HeaderText = "Штрафные"; }
            else ft.HeaderText = "ft m/a";
			ft.Name = "ft";
			ft.ReadOnly = true;
			ft.Resizable = DataGridViewTriState.False;
			ft.SortMode = DataGridViewColumnSortMode.NotSortable;
			ft.Width = 67;
            if (!eng) { ft.ToolTipText = "Штрафные : точно/всего"; }
            else ft.ToolTipText = "free throw made/attempt";
			//
			//tabPage3
			//
			tabPage3.BackColor = Color.White;
			tabPage3.Controls.Add(groupBox6);
			tabPage3.Controls.Add(groupBox4);
			tabPage3.Location = new System.Drawing.Point(4, 22);
			tabPage3.Name = "tabPage3";
			tabPage3.Padding = new Padding(3);
			tabPage3.Size = new System.Drawing.Size(581, 323);
			tabPage3.TabIndex = 2;
            if (!eng) { tabPage3.Text = "Статистика команды"; }
            else tabPage3.Text = "Team stats";
			//
			//groupBox6
			//
			groupBox6.BackColor = Color.Snow;
			groupBox6.Controls.Add(scl);
			groupBox6.Controls.Add(scdefReb);
			groupBox6.Controls.Add(listBox3);
			groupBox6.Controls.Add(scf);
			groupBox6.Controls.Add(scpotg);
			groupBox6.Controls.Add(scgp);
			groupBox6.Controls.Add(scp);
			groupBox6.Controls.Add(scw);
			groupBox6.Controls.Add(scr);
			groupBox6.Controls.Add(sca);
			groupBox6.Controls.Add(scb);
			groupBox6.Controls.Add(scsteals);
			groupBox6.Controls.Add(scoffReb);
			groupBox6.Controls.Add(sct);
			groupBox6.Controls.Add(scfg_ma);
			groupBox6.Controls.Add(sc3_ma);
			groupBox6.Controls.Add(scft_ma);
			groupBox6.Location = new System.Drawing.Point(276, 12);
			groupBox6.Name = "groupBox6";
			groupBox6.Size = new System.Drawing.Size(297, 293);
			groupBox6.TabIndex = 23;
			groupBox6.TabStop = false;
			groupBox6.Text = "History Season";
			//
			//scl
			//
			scl.AutoSize = true;
			scl.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			scl.Location = new System.Drawing.Point(142, 92);
			scl.Name = "scl";
			scl.Size = new System.Drawing.Size(71, 16);
			scl.TabIndex = 24;
			scl.Text = "22.5 (5360)";
			//
			//scdefReb
			//
			scdefReb.AutoSize = true;
			scdefReb.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			scdefReb.Location = new System.Drawing.Point(142, 268);
			scdefReb.Name = "scdefReb";
			scdefReb.Size = new System.Drawing.Size(22, 16);
			scdefReb.TabIndex = 44;
			scdefReb.Text = "56";
			//
			//listBox3
			//
			listBox3.BackColor = Color.Snow;
			listBox3.BorderStyle = BorderStyle.None;
			listBox3.Font = new Font("Georgia", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			listBox3.ForeColor = Color.DimGray;
			listBox3.FormattingEnabled = true;
			listBox3.ItemHeight = 16;
			listBox3.Items.AddRange(new object[] {"Games . . . . . . . . . . . . . . .", "Wins . . . . . . . . . . . . . . .", "Loses . . . . . . . . . . . . . . .", "Round . . . . . . . . . . . . . . .", ". . . . . . . . . . . . . . . . . . . . . .   ", "Points . . . . . . . . . . . . . . .", "Rebounds . . . . . . . . . . . . . . .", "Assists . . . . . . . . . . . . . . .", "Steals . . . . . . . . . . . . . . .", "Blocks . . . . . . . . . . . . . . .", "Turnovers . . . . . . . . . . . . . . .", "Fouls . . . . . . . . . . . . . . .", "FG made/attempt . . . . . . . . . . . . . . .", "Зp made/attempt . . . . . . . . . . . . . . .", "FT made/attempt . . . . . . . . . . . . . . .", "Off Rebounds . . . . . . . . . . . . . . .", "Def Rebounds . . . . . . . . . . . . . . ."});
			listBox3.Location = new System.Drawing.Point(6, 12);
			listBox3.Name = "listBox3";
			listBox3.SelectionMode = SelectionMode.None;
			listBox3.Size = new System.Drawing.Size(130, 272);
			listBox3.TabIndex = 19;
			//
			//scf
			//
			scf.AutoSize = true;
			scf.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			scf.Location = new System.Drawing.Point(142, 188);
			scf.Name = "scf";
			scf.Size = new System.Drawing.Size(15, 16);
			scf.TabIndex = 43;
			scf.Text = "8";
			//
			//scpotg
			//
			scpotg.AutoSize = true;
			scpotg.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			scpotg.Location = new System.Drawing.Point(142, 316);
			scpotg.Name = "scpotg";
			scpotg.Size = new System.Drawing.Size(15, 16);
			scpotg.TabIndex = 40;
			scpotg.Text = "6";
			//
			//scgp
			//
			scgp.AutoSize = true;
			scgp.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			scgp.Location = new System.Drawing.Point(142, 12);
			scgp.Name = "scgp";
			scgp.Size = new System.Drawing.Size(22, 16);
			scgp.TabIndex = 23;
			scgp.Text = "82";
			//
			//scp
			//
			scp.AutoSize = true;
			scp.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			scp.Location = new System.Drawing.Point(142, 76);
			scp.Name = "scp";
			scp.Size = new System.Drawing.Size(64, 16);
			scp.TabIndex = 21;
			scp.Text = "10.9 (651)";
			//
			//scw
			//
			scw.AutoSize = true;
			scw.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			scw.Location = new System.Drawing.Point(142, 28);
			scw.Name = "scw";
			scw.Size = new System.Drawing.Size(22, 16);
			scw.TabIndex = 24;
			scw.Text = "65";
			//
			//scr
			//
			scr.AutoSize = true;
			scr.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			scr.Location = new System.Drawing.Point(142, 108);
			scr.Name = "scr";
			scr.Size = new System.Drawing.Size(57, 16);
			scr.TabIndex = 25;
			scr.Text = "8.2 (881)";
			//
			//sca
			//
			sca.AutoSize = true;
			sca.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			sca.Location = new System.Drawing.Point(142, 124);
			sca.Name = "sca";
			sca.Size = new System.Drawing.Size(64, 16);
			sca.TabIndex = 26;
			sca.Text = "2.25 (256)";
			//
			//scb
			//
			scb.AutoSize = true;
			scb.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			scb.Location = new System.Drawing.Point(142, 156);
			scb.Name = "scb";
			scb.Size = new System.Drawing.Size(64, 16);
			scb.TabIndex = 29;
			scb.Text = "2.50 (698)";
			//
			//scsteals
			//
			scsteals.AutoSize = true;
			scsteals.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			scsteals.Location = new System.Drawing.Point(142, 140);
			scsteals.Name = "scsteals";
			scsteals.Size = new System.Drawing.Size(64, 16);
			scsteals.TabIndex = 27;
			scsteals.Text = "1.53 (332)";
			//
			//scoffReb
			//
			scoffReb.AutoSize = true;
			scoffReb.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			scoffReb.Location = new System.Drawing.Point(142, 252);
			scoffReb.Name = "scoffReb";
			scoffReb.Size = new System.Drawing.Size(22, 16);
			scoffReb.TabIndex = 36;
			scoffReb.Text = "56";
			//
			//sct
			//
			sct.AutoSize = true;
			sct.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			sct.Location = new System.Drawing.Point(142, 172);
			sct.Name = "sct";
			sct.Size = new System.Drawing.Size(64, 16);
			sct.TabIndex = 28;
			sct.Text = "3.53 (667)";
			//
			//scfg_ma
			//
			scfg_ma.AutoSize = true;
			scfg_ma.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			scfg_ma.Location = new System.Drawing.Point(142, 204);
			scfg_ma.Name = "scfg_ma";
			scfg_ma.Size = new System.Drawing.Size(125, 16);
			scfg_ma.TabIndex = 35;
			scfg_ma.Text = "266000/000697 32%";
			//
			//sc3_ma
			//
			sc3_ma.AutoSize = true;
			sc3_ma.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			sc3_ma.Location = new System.Drawing.Point(142, 220);
			sc3_ma.Name = "sc3_ma";
			sc3_ma.Size = new System.Drawing.Size(83, 16);
			sc3_ma.TabIndex = 33;
			sc3_ma.Text = "652/897 76%";
			//
			//scft_ma
			//
			scft_ma.AutoSize = true;
			scft_ma.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			scft_ma.Location = new System.Drawing.Point(142, 236);
			scft_ma.Name = "scft_ma";
			scft_ma.Size = new System.Drawing.Size(57, 16);
			scft_ma.TabIndex = 32;
			scft_ma.Text = "5.1 (956)";
			//
			//groupBox4
			//
			groupBox4.BackColor = Color.Snow;
			groupBox4.Controls.Add(sconf);
			groupBox4.Controls.Add(sdiv);
			groupBox4.Controls.Add(sdefReb);
			groupBox4.Controls.Add(listBox1);
			groupBox4.Controls.Add(sfpg);
			groupBox4.Controls.Add(sgp);
			groupBox4.Controls.Add(sppg);
			groupBox4.Controls.Add(sl);
			groupBox4.Controls.Add(sw);
			groupBox4.Controls.Add(srpg);
			groupBox4.Controls.Add(sapg);
			groupBox4.Controls.Add(sbpg);
			groupBox4.Controls.Add(sspg);
			groupBox4.Controls.Add(soffReb_pg);
			groupBox4.Controls.Add(stpg);
			groupBox4.Controls.Add(sfg_ma);
			groupBox4.Controls.Add(s3p_ma);
			groupBox4.Controls.Add(sft_ma);
			groupBox4.Location = new System.Drawing.Point(6, 12);
			groupBox4.Name = "groupBox4";
			groupBox4.Size = new System.Drawing.Size(264, 293);
			groupBox4.TabIndex = 21;
			groupBox4.TabStop = false;
			groupBox4.Text = "Regular Season";
			//
			//sconf
			//
			sconf.AutoSize = true;
			sconf.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			sconf.Location = new System.Drawing.Point(142, 60);
			sconf.Name = "sconf";
			sconf.Size = new System.Drawing.Size(71, 16);
			sconf.TabIndex = 46;
			sconf.Text = "22.5 (5360)";
			//
			//sdiv
			//
			sdiv.AutoSize = true;
			sdiv.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			sdiv.Location = new System.Drawing.Point(142, 44);
			sdiv.Name = "sdiv";
			sdiv.Size = new System.Drawing.Size(71, 16);
			sdiv.TabIndex = 25;
			sdiv.Text = "22.5 (5360)";
			//
			//sdefReb
			//
			sdefReb.AutoSize = true;
			sdefReb.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			sdefReb.Location = new System.Drawing.Point(142, 268);
			sdefReb.Name = "sdefReb";
			sdefReb.Size = new System.Drawing.Size(22, 16);
			sdefReb.TabIndex = 45;
			sdefReb.Text = "56";
			//
			//listBox1
			//
			listBox1.BackColor = Color.Snow;
			listBox1.BorderStyle = BorderStyle.None;
			listBox1.Font = new Font("Georgia", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			listBox1.ForeColor = Color.DimGray;
			listBox1.FormattingEnabled = true;
			listBox1.ItemHeight = 16;
			listBox1.Items.AddRange(new object[] {"Games . . . . . . . . . . . . . . .", "Wins . . . . . . . . . . . . . . .", "Division stand . . . . . . . . . . . . . . .", "Conference stand . . . . . . . . . . . . . . . ", "Points . . . . . . . . . . . . . . .", "Against . . . . . . . . . . . . . . .", "Rebounds . . . . . . . . . . . . . . .", "Assists . . . . . . . . . . . . . . .", "Steals . . . . . . . . . . . . . . .", "Blocks . . . . . . . . . . . . . . .", "Turnovers . . . . . . . . . . . . . . .", "Fouls . . . . . . . . . . . . . . .", "FG made/attempt . . . . . . . . . . . . . . .", "Зp made/attempt . . . . . . . . . . . . . . .", "FT made/attempt . . . . . . . . . . . . . . .", "Off Rebounds . . . . . . . . . . . . . . .", "Def Rebounds . . . . . . . . . . . . . . ."});
			listBox1.Location = new System.Drawing.Point(6, 12);
			listBox1.Name = "listBox1";
			listBox1.SelectionMode = SelectionMode.None;
			listBox1.Size = new System.Drawing.Size(130, 272);
			listBox1.TabIndex = 19;
			//
			//sfpg
			//
			sfpg.AutoSize = true;
			sfpg.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			sfpg.Location = new System.Drawing.Point(142, 188);
			sfpg.Name = "sfpg";
			sfpg.Size = new System.Drawing.Size(15, 16);
			sfpg.TabIndex = 43;
			sfpg.Text = "8";
			//
			//sgp
			//
			sgp.AutoSize = true;
			sgp.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			sgp.Location = new System.Drawing.Point(142, 12);
			sgp.Name = "sgp";
			sgp.Size = new System.Drawing.Size(22, 16);
			sgp.TabIndex = 23;
			sgp.Text = "82";
			//
			//sppg
			//
			sppg.AutoSize = true;
			sppg.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			sppg.Location = new System.Drawing.Point(142, 76);
			sppg.Name = "sppg";
			sppg.Size = new System.Drawing.Size(64, 16);
			sppg.TabIndex = 21;
			sppg.Text = "10.9 (651)";
			//
			//sl
			//
			sl.AutoSize = true;
			sl.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			sl.Location = new System.Drawing.Point(142, 92);
			sl.Name = "sl";
			sl.Size = new System.Drawing.Size(71, 16);
			sl.TabIndex = 22;
			sl.Text = "22.5 (5360)";
			//
			//sw
			//
			sw.AutoSize = true;
			sw.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			sw.Location = new System.Drawing.Point(142, 28);
			sw.Name = "sw";
			sw.Size = new System.Drawing.Size(22, 16);
			sw.TabIndex = 24;
			sw.Text = "65";
			//
			//srpg
			//
			srpg.AutoSize = true;
			srpg.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			srpg.Location = new System.Drawing.Point(142, 108);
			srpg.Name = "srpg";
			srpg.Size = new System.Drawing.Size(57, 16);
			srpg.TabIndex = 25;
			srpg.Text = "8.2 (881)";
			//
			//sapg
			//
			sapg.AutoSize = true;
			sapg.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			sapg.Location = new System.Drawing.Point(142, 124);
			sapg.Name = "sapg";
			sapg.Size = new System.Drawing.Size(64, 16);
			sapg.TabIndex = 26;
			sapg.Text = "2.25 (256)";
			//
			//sbpg
			//
			sbpg.AutoSize = true;
			sbpg.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			sbpg.Location = new System.Drawing.Point(142, 156);
			sbpg.Name = "sbpg";
			sbpg.Size = new System.Drawing.Size(64, 16);
			sbpg.TabIndex = 29;
			sbpg.Text = "2.50 (698)";
			//
			//sspg
			//
			sspg.AutoSize = true;
			sspg.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			sspg.Location = new System.Drawing.Point(142, 140);
			sspg.Name = "sspg";
			sspg.Size = new System.Drawing.Size(64, 16);
			sspg.TabIndex = 27;
			sspg.Text = "1.53 (332)";
			//
			//soffReb_pg
			//
			soffReb_pg.AutoSize = true;
			soffReb_pg.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			soffReb_pg.Location = new System.Drawing.Point(142, 252);
			soffReb_pg.Name = "soffReb_pg";
			soffReb_pg.Size = new System.Drawing.Size(22, 16);
			soffReb_pg.TabIndex = 36;
			soffReb_pg.Text = "56";
			//
			//stpg
			//
			stpg.AutoSize = true;
			stpg.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			stpg.Location = new System.Drawing.Point(142, 172);
			stpg.Name = "stpg";
			stpg.Size = new System.Drawing.Size(64, 16);
			stpg.TabIndex = 28;
			stpg.Text = "3.53 (667)";
			//
			//sfg_ma
			//
			sfg_ma.AutoSize = true;
			sfg_ma.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			sfg_ma.Location = new System.Drawing.Point(142, 204);
			sfg_ma.Name = "sfg_ma";
			sfg_ma.Size = new System.Drawing.Size(111, 16);
			sfg_ma.TabIndex = 35;
			sfg_ma.Text = "16600/20097 32%";
			//
			//s3p_ma
			//
			s3p_ma.AutoSize = true;
			s3p_ma.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			s3p_ma.Location = new System.Drawing.Point(142, 220);
			s3p_ma.Name = "s3p_ma";
			s3p_ma.Size = new System.Drawing.Size(83, 16);
			s3p_ma.TabIndex = 33;
			s3p_ma.Text = "652/897 76%";
			//
			//sft_ma
			//
			sft_ma.AutoSize = true;
			sft_ma.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			sft_ma.Location = new System.Drawing.Point(142, 236);
			sft_ma.Name = "sft_ma";
			sft_ma.Size = new System.Drawing.Size(57, 16);
			sft_ma.TabIndex = 32;
			sft_ma.Text = "5.1 (956)";
			//
			//tabPage4
			//
			tabPage4.BackColor = Color.White;
			tabPage4.Controls.Add(groupBox1);
			tabPage4.Controls.Add(groupBox2);
			tabPage4.Location = new System.Drawing.Point(4, 22);
			tabPage4.Name = "tabPage4";
			tabPage4.Padding = new Padding(3);
			tabPage4.Size = new System.Drawing.Size(581, 323);
			tabPage4.TabIndex = 3;
            if (!eng) { tabPage4.Text = "Рекорды"; }
            else tabPage4.Text = "Records";
			//
			//groupBox1
			//
			groupBox1.BackColor = Color.Snow;
			groupBox1.Controls.Add(pms);
			groupBox1.Controls.Add(pma);
			groupBox1.Controls.Add(listBox2);
			groupBox1.Controls.Add(pm3a);
			groupBox1.Controls.Add(pmb);
			groupBox1.Controls.Add(pmr);
			groupBox1.Controls.Add(pmp);
			groupBox1.Controls.Add(pmt);
			groupBox1.Controls.Add(pmf);
			groupBox1.Controls.Add(pmfga);
			groupBox1.Controls.Add(pmfgm);
			groupBox1.Controls.Add(pmdefReb);
			groupBox1.Controls.Add(pm3m);
			groupBox1.Controls.Add(pmftm);
			groupBox1.Controls.Add(pmfta);
			groupBox1.Controls.Add(pmoffReb);
			groupBox1.Location = new System.Drawing.Point(201, 12);
			groupBox1.Name = "groupBox1";
			groupBox1.Size = new System.Drawing.Size(372, 293);
			groupBox1.TabIndex = 25;
			groupBox1.TabStop = false;
			groupBox1.Text = "Player Match Season";
			//
			//pms
			//
			pms.AutoSize = true;
			pms.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			pms.Location = new System.Drawing.Point(117, 84);
			pms.Name = "pms";
			pms.Size = new System.Drawing.Size(71, 16);
			pms.TabIndex = 46;
			pms.Text = "22.5 (5360)";
			//
			//pma
			//
			pma.AutoSize = true;
			pma.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			pma.Location = new System.Drawing.Point(117, 68);
			pma.Name = "pma";
			pma.Size = new System.Drawing.Size(71, 16);
			pma.TabIndex = 25;
			pma.Text = "22.5 (5360)";
			//
			//listBox2
			//
			listBox2.BackColor = Color.Snow;
			listBox2.BorderStyle = BorderStyle.None;
			listBox2.Font = new Font("Georgia", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			listBox2.ForeColor = Color.DimGray;
			listBox2.FormattingEnabled = true;
			listBox2.ItemHeight = 16;
			listBox2.Items.AddRange(new object[] {"Points . . . . . . . . . . . . . . .", "", "Rebounds . . . . . . . . . . . . . . .", "Assists . . . . . . . . . . . . . . .", "Steals . . . . . . . . . . . . . . .", "Blocks . . . . . . . . . . . . . . .", "Turnovers . . . . . . . . . . . . . . .", "Fouls . . . . . . . . . . . . . . .", "FG made . . . . . . . . . . . . . . .", "FG attempt . . . . . . . . . . . . .", "Зp made . . . . . . . . . . . . . . .", "Зp attempt . . . . . . . . . . . . . . . ", "FT made . . . . . . . . . . . . . . . . .", "FT attempt . . . . . . . . . . . . . . .", "Off Rebounds . . . . . . . . . . . . . . .", "Def Rebounds . . . . . . . . . . . . . . ."});
			listBox2.Location = new System.Drawing.Point(6, 20);
			listBox2.Name = "listBox2";
			listBox2.SelectionMode = SelectionMode.None;
			listBox2.Size = new System.Drawing.Size(105, 272);
			listBox2.TabIndex = 19;
			//
			//pm3a
			//
			pm3a.AutoSize = true;
			pm3a.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			pm3a.Location = new System.Drawing.Point(117, 196);
			pm3a.Name = "pm3a";
			pm3a.Size = new System.Drawing.Size(15, 16);
			pm3a.TabIndex = 43;
			pm3a.Text = "8";
			//
			//pmb
			//
			pmb.AutoSize = true;
			pmb.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			pmb.Location = new System.Drawing.Point(117, 100);
			pmb.Name = "pmb";
			pmb.Size = new System.Drawing.Size(64, 16);
			pmb.TabIndex = 21;
			pmb.Text = "10.9 (651)";
			//
			//pmr
			//
			pmr.AutoSize = true;
			pmr.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			pmr.Location = new System.Drawing.Point(117, 52);
			pmr.Name = "pmr";
			pmr.Size = new System.Drawing.Size(71, 16);
			pmr.TabIndex = 22;
			pmr.Text = "22.5 (5360)";
			//
			//pmp
			//
			pmp.AutoSize = true;
			pmp.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			pmp.Location = new System.Drawing.Point(117, 20);
			pmp.Name = "pmp";
			pmp.Size = new System.Drawing.Size(22, 16);
			pmp.TabIndex = 24;
			pmp.Text = "65";
			//
			//pmt
			//
			pmt.AutoSize = true;
			pmt.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			pmt.Location = new System.Drawing.Point(117, 116);
			pmt.Name = "pmt";
			pmt.Size = new System.Drawing.Size(57, 16);
			pmt.TabIndex = 25;
			pmt.Text = "8.2 (881)";
			//
			//pmf
			//
			pmf.AutoSize = true;
			pmf.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			pmf.Location = new System.Drawing.Point(117, 132);
			pmf.Name = "pmf";
			pmf.Size = new System.Drawing.Size(64, 16);
			pmf.TabIndex = 26;
			pmf.Text = "2.25 (256)";
			//
			//pmfga
			//
			pmfga.AutoSize = true;
			pmfga.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			pmfga.Location = new System.Drawing.Point(117, 164);
			pmfga.Name = "pmfga";
			pmfga.Size = new System.Drawing.Size(64, 16);
			pmfga.TabIndex = 29;
			pmfga.Text = "2.50 (698)";
			//
			//pmfgm
			//
			pmfgm.AutoSize = true;
			pmfgm.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			pmfgm.Location = new System.Drawing.Point(117, 148);
			pmfgm.Name = "pmfgm";
			pmfgm.Size = new System.Drawing.Size(64, 16);
			pmfgm.TabIndex = 27;
			pmfgm.Text = "1.53 (332)";
			//
			//pmdefReb
			//
			pmdefReb.AutoSize = true;
			pmdefReb.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			pmdefReb.Location = new System.Drawing.Point(117, 260);
			pmdefReb.Name = "pmdefReb";
			pmdefReb.Size = new System.Drawing.Size(22, 16);
			pmdefReb.TabIndex = 36;
			pmdefReb.Text = "56";
			//
			//pm3m
			//
			pm3m.AutoSize = true;
			pm3m.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			pm3m.Location = new System.Drawing.Point(117, 180);
			pm3m.Name = "pm3m";
			pm3m.Size = new System.Drawing.Size(64, 16);
			pm3m.TabIndex = 28;
			pm3m.Text = "3.53 (667)";
			//
			//pmftm
			//
			pmftm.AutoSize = true;
			pmftm.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			pmftm.Location = new System.Drawing.Point(117, 212);
			pmftm.Name = "pmftm";
			pmftm.Size = new System.Drawing.Size(204, 16);
			pmftm.TabIndex = 35;
			pmftm.Text = "26 (Larry Johnson in 2016 vs LAL)";
			//
			//pmfta
			//
			pmfta.AutoSize = true;
			pmfta.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			pmfta.Location = new System.Drawing.Point(117, 228);
			pmfta.Name = "pmfta";
			pmfta.Size = new System.Drawing.Size(83, 16);
			pmfta.TabIndex = 33;
			pmfta.Text = "652/897 76%";
			//
			//pmoffReb
			//
			pmoffReb.AutoSize = true;
			pmoffReb.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			pmoffReb.Location = new System.Drawing.Point(117, 244);
			pmoffReb.Name = "pmoffReb";
			pmoffReb.Size = new System.Drawing.Size(57, 16);
			pmoffReb.TabIndex = 32;
			pmoffReb.Text = "5.1 (956)";
			//
			//groupBox2
			//
			groupBox2.BackColor = Color.Snow;
			groupBox2.Controls.Add(magainst);
			groupBox2.Controls.Add(ms);
			groupBox2.Controls.Add(ma);
			groupBox2.Controls.Add(listBox4);
			groupBox2.Controls.Add(m3a);
			groupBox2.Controls.Add(mb);
			groupBox2.Controls.Add(mr);
			groupBox2.Controls.Add(mp);
			groupBox2.Controls.Add(mt);
			groupBox2.Controls.Add(mf);
			groupBox2.Controls.Add(mfga);
			groupBox2.Controls.Add(mfgm);
			groupBox2.Controls.Add(mdefReb);
			groupBox2.Controls.Add(m3m);
			groupBox2.Controls.Add(mftm);
			groupBox2.Controls.Add(mfta);
			groupBox2.Controls.Add(moffReb);
			groupBox2.Location = new System.Drawing.Point(6, 12);
			groupBox2.Name = "groupBox2";
			groupBox2.Size = new System.Drawing.Size(189, 293);
			groupBox2.TabIndex = 24;
			groupBox2.TabStop = false;
			groupBox2.Text = "Match Season";
			//
			//magainst
			//
			magainst.AutoSize = true;
			magainst.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			magainst.Location = new System.Drawing.Point(142, 36);
			magainst.Name = "magainst";
			magainst.Size = new System.Drawing.Size(29, 16);
			magainst.TabIndex = 26;
			magainst.Text = "156";
			//
			//ms
			//
			ms.AutoSize = true;
			ms.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			ms.Location = new System.Drawing.Point(142, 84);
			ms.Name = "ms";
			ms.Size = new System.Drawing.Size(0, 16);
			ms.TabIndex = 46;
			//
			//ma
			//
			ma.AutoSize = true;
			ma.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			ma.Location = new System.Drawing.Point(142, 68);
			ma.Name = "ma";
			ma.Size = new System.Drawing.Size(0, 16);
			ma.TabIndex = 25;
			//
			//listBox4
			//
			listBox4.BackColor = Color.Snow;
			listBox4.BorderStyle = BorderStyle.None;
			listBox4.Font = new Font("Georgia", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			listBox4.ForeColor = Color.DimGray;
			listBox4.FormattingEnabled = true;
			listBox4.ItemHeight = 16;
			listBox4.Items.AddRange(new object[] {"Points . . . . . . . . . . . . . . .", "Against . . . . . . . . . . . . . . .", "Rebounds . . . . . . . . . . . . . . .", "Assists . . . . . . . . . . . . . . .", "Steals . . . . . . . . . . . . . . .", "Blocks . . . . . . . . . . . . . . .", "Turnovers . . . . . . . . . . . . . . .", "Fouls . . . . . . . . . . . . . . .", "FG made . . . . . . . . . . . . . . .", "FG attempt . . . . . . . . . . . . .", "Зp made . . . . . . . . . . . . . . .", "Зp attempt . . . . . . . . . . . . . . . ", "FT made . . . . . . . . . . . . . . . . .", "FT attempt . . . . . . . . . . . . . . .", "Off Rebounds . . . . . . . . . . . . . . .", "Def Rebounds . . . . . . . . . . . . . . ."});
			listBox4.Location = new System.Drawing.Point(6, 20);
			listBox4.Name = "listBox4";
			listBox4.SelectionMode = SelectionMode.None;
			listBox4.Size = new System.Drawing.Size(130, 272);
			listBox4.TabIndex = 19;
			//
			//m3a
			//
			m3a.AutoSize = true;
			m3a.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			m3a.Location = new System.Drawing.Point(142, 196);
			m3a.Name = "m3a";
			m3a.Size = new System.Drawing.Size(15, 16);
			m3a.TabIndex = 43;
			m3a.Text = "8";
			//
			//mb
			//
			mb.AutoSize = true;
			mb.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			mb.Location = new System.Drawing.Point(142, 100);
			mb.Name = "mb";
			mb.Size = new System.Drawing.Size(0, 16);
			mb.TabIndex = 21;
			//
			//mr
			//
			mr.AutoSize = true;
			mr.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			mr.Location = new System.Drawing.Point(142, 52);
			mr.Name = "mr";
			mr.Size = new System.Drawing.Size(0, 16);
			mr.TabIndex = 22;
			//
			//mp
			//
			mp.AutoSize = true;
			mp.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			mp.Location = new System.Drawing.Point(142, 20);
			mp.Name = "mp";
			mp.Size = new System.Drawing.Size(29, 16);
			mp.TabIndex = 24;
			mp.Text = "156";
			//
			//mt
			//
			mt.AutoSize = true;
			mt.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			mt.Location = new System.Drawing.Point(142, 116);
			mt.Name = "mt";
			mt.Size = new System.Drawing.Size(0, 16);
			mt.TabIndex = 25;
			//
			//mf
			//
			mf.AutoSize = true;
			mf.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			mf.Location = new System.Drawing.Point(142, 132);
			mf.Name = "mf";
			mf.Size = new System.Drawing.Size(0, 16);
			mf.TabIndex = 26;
			//
			//mfga
			//
			mfga.AutoSize = true;
			mfga.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			mfga.Location = new System.Drawing.Point(142, 164);
			mfga.Name = "mfga";
			mfga.Size = new System.Drawing.Size(0, 16);
			mfga.TabIndex = 29;
			//
			//mfgm
			//
			mfgm.AutoSize = true;
			mfgm.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			mfgm.Location = new System.Drawing.Point(142, 148);
			mfgm.Name = "mfgm";
			mfgm.Size = new System.Drawing.Size(0, 16);
			mfgm.TabIndex = 27;
			//
			//mdefReb
			//
			mdefReb.AutoSize = true;
			mdefReb.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			mdefReb.Location = new System.Drawing.Point(142, 260);
			mdefReb.Name = "mdefReb";
			mdefReb.Size = new System.Drawing.Size(22, 16);
			mdefReb.TabIndex = 36;
			mdefReb.Text = "56";
			//
			//m3m
			//
			m3m.AutoSize = true;
			m3m.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			m3m.Location = new System.Drawing.Point(142, 180);
			m3m.Name = "m3m";
			m3m.Size = new System.Drawing.Size(0, 16);
			m3m.TabIndex = 28;
			//
			//mftm
			//
			mftm.AutoSize = true;
			mftm.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			mftm.Location = new System.Drawing.Point(142, 212);
			mftm.Name = "mftm";
			mftm.Size = new System.Drawing.Size(22, 16);
			mftm.TabIndex = 35;
			mftm.Text = "68";
			//
			//mfta
			//
			mfta.AutoSize = true;
			mfta.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			mfta.Location = new System.Drawing.Point(142, 228);
			mfta.Name = "mfta";
			mfta.Size = new System.Drawing.Size(0, 16);
			mfta.TabIndex = 33;
			//
			//moffReb
			//
			moffReb.AutoSize = true;
			moffReb.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			moffReb.Location = new System.Drawing.Point(142, 244);
			moffReb.Name = "moffReb";
			moffReb.Size = new System.Drawing.Size(0, 16);
			moffReb.TabIndex = 32;
			//
			//tabPage5
			//
			tabPage5.BackColor = Color.WhiteSmoke;
			tabPage5.Controls.Add(pictureBox_polzo);
			tabPage5.Controls.Add(label_years);
			tabPage5.Controls.Add(label_pers_awards);
			tabPage5.Controls.Add(label_rat7);
			tabPage5.Controls.Add(label_rat6);
			tabPage5.Controls.Add(label_rat5);
			tabPage5.Controls.Add(label_rat4);
			tabPage5.Controls.Add(label_rat3);
			tabPage5.Controls.Add(label_rat2);
			tabPage5.Controls.Add(label_rat1);
			tabPage5.Controls.Add(label14);
			tabPage5.Controls.Add(label_pers_contr);
			tabPage5.Controls.Add(label_pers_age);
			tabPage5.Controls.Add(label_pers_role);
			tabPage5.Controls.Add(label_pers_name);
			tabPage5.Controls.Add(dataGridView3);
			tabPage5.Location = new System.Drawing.Point(4, 22);
			tabPage5.Name = "tabPage5";
			tabPage5.Padding = new Padding(3);
			tabPage5.Size = new System.Drawing.Size(581, 323);
			tabPage5.TabIndex = 4;
            if (!eng) { tabPage5.Text = "Персонал"; }
            else tabPage5.Text = "Staff";
			//
			//pictureBox_polzo
			//
			pictureBox_polzo.BackgroundImageLayout = ImageLayout.Stretch;
			pictureBox_polzo.Location = new System.Drawing.Point(410, 60);
			pictureBox_polzo.Name = "pictureBox_polzo";
			pictureBox_polzo.Size = new System.Drawing.Size(160, 180);
			pictureBox_polzo.SizeMode = PictureBoxSizeMode.StretchImage;
			pictureBox_polzo.TabIndex = 15;
			pictureBox_polzo.TabStop = false;
			//
			//label_years
			//
			label_years.BackColor = Color.WhiteSmoke;
			label_years.BorderStyle = BorderStyle.None;
			label_years.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			label_years.ItemHeight = 16;
			label_years.Items.AddRange(new object[] {"1", "2", "3", "4", "5", "6"});
			label_years.Location = new System.Drawing.Point(320, 240);
			label_years.Name = "label_years";
			label_years.SelectionMode = SelectionMode.None;
			label_years.Size = new System.Drawing.Size(261, 80);
			label_years.TabIndex = 14;
			//
			//label_pers_awards
			//
			label_pers_awards.AutoSize = true;
			label_pers_awards.Font = new Font("Trebuchet MS", 12.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			label_pers_awards.Location = new System.Drawing.Point(320, 220);
			label_pers_awards.Name = "label_pers_awards";
			label_pers_awards.Size = new System.Drawing.Size(138, 22);
			label_pers_awards.TabIndex = 13;
            if (!eng) { label_pers_awards.Text = "Навыки :"; }
            else label_pers_awards.Text = "ratings";
			//
			//label_rat7
			//
			label_rat7.AutoSize = true;
			label_rat7.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			label_rat7.Location = new System.Drawing.Point(321, 204);
			label_rat7.Name = "label_rat7";
			label_rat7.Size = new System.Drawing.Size(98, 16);
			label_rat7.TabIndex = 12;
			label_rat7.Text = "Dunk Variety 65";
			//
			//label_rat6
			//
			label_rat6.AutoSize = true;
			label_rat6.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			label_rat6.Location = new System.Drawing.Point(321, 188);
			label_rat6.Name = "label_rat6";
			label_rat6.Size = new System.Drawing.Size(98, 16);
			label_rat6.TabIndex = 11;
			label_rat6.Text = "Dunk Variety 65";
			//
			//label_rat5
			//
			label_rat5.AutoSize = true;
			label_rat5.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			label_rat5.Location = new System.Drawing.Point(321, 172);
			label_rat5.Name = "label_rat5";
			label_rat5.Size = new System.Drawing.Size(98, 16);
			label_rat5.TabIndex = 10;
			label_rat5.Text = "Dunk Variety 65";
			//
			//label_rat4
			//
			label_rat4.AutoSize = true;
			label_rat4.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			label_rat4.Location = new System.Drawing.Point(321, 156);
			label_rat4.Name = "label_rat4";
			label_rat4.Size = new System.Drawing.Size(130, 16);
			label_rat4.TabIndex = 9;
			label_rat4.Text = "Defender Avoiding 65";
			//
			//label_rat3
			//
			label_rat3.AutoSize = true;
			label_rat3.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			label_rat3.Location = new System.Drawing.Point(321, 140);
			label_rat3.Name = "label_rat3";
			label_rat3.Size = new System.Drawing.Size(109, 16);
			label_rat3.TabIndex = 8;
			label_rat3.Text = "Pass Creativity 67";
			//
			//label_rat2
			//
			label_rat2.AutoSize = true;
			label_rat2.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			label_rat2.Location = new System.Drawing.Point(321, 124);
			label_rat2.Name = "label_rat2";
			label_rat2.Size = new System.Drawing.Size(148, 16);
			label_rat2.TabIndex = 7;
			label_rat2.Text = "Defensive Awareness 56";
			//
			//label_rat1
			//
			label_rat1.AutoSize = true;
			label_rat1.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			label_rat1.Location = new System.Drawing.Point(321, 108);
			label_rat1.Name = "label_rat1";
			label_rat1.Size = new System.Drawing.Size(133, 16);
			label_rat1.TabIndex = 6;
			label_rat1.Text = "Offensive Rebound 56";
			//
			//label14
			//
			label14.AutoSize = true;
			label14.Font = new Font("Trebuchet MS", 12.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			label14.Location = new System.Drawing.Point(320, 84);
			label14.Name = "label14";
			label14.Size = new System.Drawing.Size(138, 22);
			label14.TabIndex = 5;
            if (!eng) { label14.Text = "Характеристики :"; }
            else label14.Text = "Ratings :";
			//
			//label_pers_contr
			//
			label_pers_contr.AutoSize = true;
			label_pers_contr.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			label_pers_contr.Location = new System.Drawing.Point(321, 68);
			label_pers_contr.Name = "label_pers_contr";
			label_pers_contr.Size = new System.Drawing.Size(135, 16);
			label_pers_contr.TabIndex = 4;
			label_pers_contr.Text = "Контракт 5,69*3 года";
			//
			//label_pers_age
			//
			label_pers_age.AutoSize = true;
			label_pers_age.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			label_pers_age.Location = new System.Drawing.Point(321, 52);
			label_pers_age.Name = "label_pers_age";
			label_pers_age.Size = new System.Drawing.Size(72, 16);
			label_pers_age.TabIndex = 3;
            if (!eng) { label_pers_age.Text = "Возраст 56"; }
            else label_pers_age.Text = "Age 56";
			//
			//label_pers_role
			//
			label_pers_role.AutoSize = true;
			label_pers_role.Font = new Font("Trebuchet MS", 12.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			label_pers_role.Location = new System.Drawing.Point(320, 3);
			label_pers_role.Name = "label_pers_role";
			label_pers_role.Size = new System.Drawing.Size(127, 22);
			label_pers_role.TabIndex = 2;
            if (!eng) { label_pers_role.Text = "Главный тренер"; }
            else label_pers_role.Text = "Head coach";
			//
			//label_pers_name
			//
			label_pers_name.AutoSize = true;
			label_pers_name.Font = new Font("Trebuchet MS", 15.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			label_pers_name.Location = new System.Drawing.Point(319, 25);
			label_pers_name.Name = "label_pers_name";
			label_pers_name.Size = new System.Drawing.Size(126, 27);
			label_pers_name.TabIndex = 1;
			label_pers_name.Text = "Phil Jackson";
			//
			//dataGridView3
			//
			dataGridView3.AllowUserToAddRows = false;
			dataGridView3.AllowUserToDeleteRows = false;
			dataGridView3.AllowUserToResizeColumns = false;
			dataGridView3.AllowUserToResizeRows = false;
			dataGridView3.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dataGridView3.Columns.AddRange(new DataGridViewColumn[] {pers_role, pers_name, pers_rat, pers_info});
			dataGridView3.Location = new System.Drawing.Point(0, 0);
			dataGridView3.MultiSelect = false;
			dataGridView3.Name = "dataGridView3";
			dataGridView3.ReadOnly = true;
			dataGridView3.RowHeadersVisible = false;
			dataGridView3.RowTemplate.Height = 23;
			dataGridView3.ShowEditingIcon = false;
			dataGridView3.Size = new System.Drawing.Size(314, 323);
			dataGridView3.TabIndex = 0;
			dataGridView3.MouseClick += Personal_menu;
			dataGridView3.CellClick += Info_clicked_pers;
			//
			//pers_role
			//
            if (!eng) { pers_role.HeaderText = "Роль"; }
            else pers_role.HeaderText = "Role";
			pers_role.MinimumWidth = 100;
			pers_role.Name = "pers_role";
			pers_role.ReadOnly = true;
			pers_role.Resizable = DataGridViewTriState.False;
			pers_role.SortMode = DataGridViewColumnSortMode.NotSortable;
			//
			//pers_name
			//
            if (!eng) { pers_name.HeaderText = "Имя"; }
            else pers_name.HeaderText = "Name";
			pers_name.MinimumWidth = 100;
			pers_name.Name = "pers_name";
			pers_name.ReadOnly = true;
			pers_name.Resizable = DataGridViewTriState.False;
			pers_name.SortMode = DataGridViewColumnSortMode.NotSortable;
			//
			//pers_rat
			//
            if (!eng) { pers_rat.HeaderText = "Рейтинг"; }
            else pers_rat.HeaderText = "Overall";
			pers_rat.MinimumWidth = 53;
			pers_rat.Name = "pers_rat";
			pers_rat.ReadOnly = true;
			pers_rat.Resizable = DataGridViewTriState.False;
			pers_rat.SortMode = DataGridViewColumnSortMode.NotSortable;
			pers_rat.Width = 53;
			//
			//pers_info
			//
            if (!eng) { pers_info.HeaderText = "Профиль"; }
            else pers_info.HeaderText = "Profile";
			pers_info.MinimumWidth = 57;
			pers_info.Name = "pers_info";
			pers_info.ReadOnly = true;
			pers_info.Resizable = DataGridViewTriState.False;
			pers_info.Width = 57;
			//
			//button_uvoln
			//
			button_uvoln.Location = new System.Drawing.Point(493, 201);
			button_uvoln.Name = "button_uvoln";
			button_uvoln.Size = new System.Drawing.Size(80, 23);
			button_uvoln.TabIndex = 16;
            if (!eng) { button_uvoln.Text = "Уволить ..."; }
            else button_uvoln.Text = "Dismiss ...";
			button_uvoln.UseVisualStyleBackColor = true;
			//
			//button_tran
			//
			button_tran.Location = new System.Drawing.Point(493, 172);
			button_tran.Name = "button_tran";
			button_tran.Size = new System.Drawing.Size(80, 23);
			button_tran.TabIndex = 15;
            if (!eng) { button_tran.Text = "Действия ..."; }
            else button_tran.Text = "Actions ...";
			button_tran.UseVisualStyleBackColor = true;
			//
			//comboBox_team
			//
			comboBox_team.BackColor = Color.White;
			comboBox_team.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBox_team.FlatStyle = FlatStyle.Flat;
			comboBox_team.FormattingEnabled = true;
			comboBox_team.Location = new System.Drawing.Point(90, 351);
			comboBox_team.Name = "comboBox_team";
			comboBox_team.Size = new System.Drawing.Size(121, 21);
			comboBox_team.TabIndex = 2;
			comboBox_team.SelectedIndexChanged += comboBox_team_SelectedIndexChanged;
			//
			//label6
			//
			label6.AutoSize = true;
			label6.Font = new Font("Trebuchet MS", 12.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			label6.Location = new System.Drawing.Point(0, 350);
			label6.Name = "label6";
			label6.Size = new System.Drawing.Size(84, 22);
			label6.TabIndex = 9;
            if (!eng) { label6.Text = "Команда :"; }
            else label6.Text = "Team :";
			//
			//label4
			//
			label4.AutoSize = true;
			label4.Font = new Font("Trebuchet MS", 12.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (204)));
			label4.Location = new System.Drawing.Point(217, 350);
			label4.Name = "label4";
			label4.Size = new System.Drawing.Size(47, 22);
			label4.TabIndex = 10;
            if (!eng) { label4.Text = "Год :"; }
            else label4.Text = "Year :";
			//
			//comboBox_year
			//
			comboBox_year.BackColor = Color.White;
			comboBox_year.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBox_year.FlatStyle = FlatStyle.Flat;
			comboBox_year.FormattingEnabled = true;
			comboBox_year.Location = new System.Drawing.Point(270, 351);
			comboBox_year.Name = "comboBox_year";
			comboBox_year.Size = new System.Drawing.Size(121, 21);
			comboBox_year.TabIndex = 4;
			comboBox_year.SelectedIndexChanged += comboBox_year_SelectedIndexChanged;
			//
			//button_exit
			//
			button_exit.Location = new System.Drawing.Point(510, 351);
			button_exit.Name = "button_exit";
			button_exit.Size = new System.Drawing.Size(75, 23);
			button_exit.TabIndex = 11;
            if (!eng) { button_exit.Text = "Выход"; }
            else button_exit.Text = "Back";
			button_exit.UseVisualStyleBackColor = true;
			button_exit.Click += OnExit;
			//
			//linkLabel2
			//
			linkLabel2.AutoSize = true;
			linkLabel2.Location = new System.Drawing.Point(447, 356);
			linkLabel2.Name = "linkLabel2";
			linkLabel2.Size = new System.Drawing.Size(37, 13);
			linkLabel2.TabIndex = 12;
			linkLabel2.TabStop = true;
            if (!eng) { linkLabel2.Text = "Сезон"; }
            else linkLabel2.Text = "Season";
			linkLabel2.LinkClicked += linkLabel2_LinkClicked;
			//
			//label13
			//
			label13.AutoSize = true;
			label13.Location = new System.Drawing.Point(397, 356);
			label13.Name = "label13";
			label13.Size = new System.Drawing.Size(50, 13);
			label13.TabIndex = 13;
            if (!eng) { label13.Text = "Стат. за"; }
            else label13.Text = "Stats for";
			//
			//contextMenuStrip3
			//
			contextMenuStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
															  strip_cancel3,
															  strip_action,
															  strip_uvol});
			contextMenuStrip3.Name = "contextMenuStrip3";
			contextMenuStrip3.Size = new System.Drawing.Size(202, 70);
			//
			//strip_cancel3
			//
			strip_cancel3.Name = "strip_cancel3";
			strip_cancel3.Size = new System.Drawing.Size(201, 22);
            if (!eng) { strip_cancel3.Text = "Отмена"; }
            else strip_cancel3.Text = "Cancel";
			//
			//strip_action
			//
			strip_action.Name = "strip_action";
			strip_action.Size = new System.Drawing.Size(201, 22);
            if (!eng) { strip_action.Text = "Продлить контракт ..."; }
            else strip_action.Text = "Contract extension ...";
			strip_action.Click += ProdlitPers;
			//
			//strip_uvol
			//
			strip_uvol.Name = "strip_uvol";
			strip_uvol.Size = new System.Drawing.Size(201, 22);
            if (!eng) { strip_uvol.Text = "Уволить ..."; }
            else strip_uvol.Text = "Dismiss ...";
			strip_uvol.Click += UvolitPers;
			//
			//FormTeam
			//
			AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = Color.SeaShell;
			ClientSize = new System.Drawing.Size(589, 379);
			ControlBox = false;
			MaximizeBox = false;
			MaximizeBox = false;
			Controls.Add(label13);
			Controls.Add(button_exit);
			Controls.Add(comboBox_year);
			Controls.Add(label4);
			Controls.Add(label6);
			Controls.Add(linkLabel2);
			Controls.Add(comboBox_team);
			Controls.Add(tabControl1);
			FormBorderStyle = FormBorderStyle.FixedSingle;
			Name = "FormTeam";
			StartPosition = FormStartPosition.CenterScreen;
            if (!eng) { Text = "Информация о команде"; }
            else Text = "Team info";
			Load += trueLoading;
			((System.ComponentModel.ISupportInitialize) (dataGridView1)).EndInit();
			contextMenuStrip1.ResumeLayout(false);
			contextMenuStrip2.ResumeLayout(false);
			tabControl1.ResumeLayout(false);
			tabPage1.ResumeLayout(false);
			tabPage1.PerformLayout();
			((System.ComponentModel.ISupportInitialize) (pictureBox1)).EndInit();
			tabPage2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize) (dataGridView2)).EndInit();
			tabPage3.ResumeLayout(false);
			groupBox6.ResumeLayout(false);
			groupBox6.PerformLayout();
			groupBox4.ResumeLayout(false);
			groupBox4.PerformLayout();
			tabPage4.ResumeLayout(false);
			groupBox1.ResumeLayout(false);
			groupBox1.PerformLayout();
			groupBox2.ResumeLayout(false);
			groupBox2.PerformLayout();
			tabPage5.ResumeLayout(false);
			tabPage5.PerformLayout();
			((System.ComponentModel.ISupportInitialize) (pictureBox_polzo)).EndInit();
			((System.ComponentModel.ISupportInitialize) (dataGridView3)).EndInit();
			contextMenuStrip3.ResumeLayout(false);
			ResumeLayout(false);
			PerformLayout();
		}
	}
	
}
