/*
 * Shows a read-only box score for one CMatch in a fixed-size dialog. The dialog has a 13-row grid
 * (twelve player rows and a team-totals row) and a title line with the date, score, overtimes and,
 * in some cases, attendance. The caller sets match before the form loads. Loading builds the
 * title, then Zapolnit_obschee lays out the rows and picks which side to fill. Zapolnit_home and
 * Zapolnit_away write the same columns from the home_ or away_ fields, and the link label's text
 * records which side is on screen, so each click on the link swaps sides.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
 
namespace TBM2010
{
	public class FormGameStats : System.Windows.Forms.Form
	{
		/// <summary>
		/// Must be assigned before the form is shown, because Loading and the fill methods read it
		/// with no null check; the player arrays it holds are read at indexes 0 to 11.
		/// </summary>
		public CMatch match;
		/// <summary>
		/// Chooses English over Russian for headers, the close button, the home/away suffix and the
		/// attendance caption; InitializeComponent reads it, so it must be set before that runs.
		/// </summary>
		protected bool eng;

		private System.Windows.Forms.DataGridView dataGridView1;
		private System.Windows.Forms.DataGridViewTextBoxColumn role;
		private System.Windows.Forms.DataGridViewTextBoxColumn name;
		private System.Windows.Forms.DataGridViewTextBoxColumn pos;
		private System.Windows.Forms.DataGridViewTextBoxColumn min;
		private System.Windows.Forms.DataGridViewTextBoxColumn points;
		private System.Windows.Forms.DataGridViewTextBoxColumn rebs;
		private System.Windows.Forms.DataGridViewTextBoxColumn ass;
		private System.Windows.Forms.DataGridViewTextBoxColumn steals;
		private System.Windows.Forms.DataGridViewTextBoxColumn blocks;
		private System.Windows.Forms.DataGridViewTextBoxColumn turn;
		private System.Windows.Forms.DataGridViewTextBoxColumn fouls;
		private System.Windows.Forms.DataGridViewTextBoxColumn offR;
		private System.Windows.Forms.DataGridViewTextBoxColumn defR;
		private System.Windows.Forms.DataGridViewTextBoxColumn fg;
		private System.Windows.Forms.DataGridViewTextBoxColumn n3p;
		private System.Windows.Forms.DataGridViewTextBoxColumn ft;
		private System.Windows.Forms.Button button_exit;
		private System.Windows.Forms.LinkLabel linkLabel1;
		private System.Windows.Forms.Label label_mvp;
		private System.ComponentModel.Container components = null;
		
		public FormGameStats(bool engl)
		{
			// Set before InitializeComponent because column headers and button text are picked
			// from eng while the controls are built.
			eng = engl;
			InitializeComponent();
			ShowInTaskbar = false;
		}
	
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// The column Name values set here are the keys the fill methods use to address cells, as
		/// in dataGridView1["fg", j], so renaming a column means changing those strings too. The
		/// link label and MVP label texts set here are replaced in Loading and Zapolnit_obschee.
		/// </summary>
		private void InitializeComponent()
		{
			this.dataGridView1 = new System.Windows.Forms.DataGridView();
			this.role = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.name = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.pos = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.min = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.points = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.rebs = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ass = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.steals = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.blocks = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.turn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.fouls = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.offR = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.defR = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.fg = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.n3p = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ft = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.button_exit = new System.Windows.Forms.Button();
			this.linkLabel1 = new System.Windows.Forms.LinkLabel();
			this.label_mvp = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
			this.SuspendLayout();
			// 
			// dataGridView1
			// 
			this.dataGridView1.AllowUserToAddRows = false;
			this.dataGridView1.AllowUserToDeleteRows = false;
			this.dataGridView1.AllowUserToResizeColumns = false;
			this.dataGridView1.AllowUserToResizeRows = false;
			this.dataGridView1.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Sunken;
			this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.role,
			this.name,
			this.pos,
			this.min,
			this.points,
			this.rebs,
			this.ass,
			this.steals,
			this.blocks,
			this.turn,
			this.fouls,
			this.offR,
			this.defR,
			this.fg,
			this.n3p,
			this.ft});
			this.dataGridView1.Location = new System.Drawing.Point(0, 0);
			this.dataGridView1.MultiSelect = false;
			this.dataGridView1.Name = "dataGridView1";
			this.dataGridView1.ReadOnly = true;
			this.dataGridView1.RowHeadersVisible = false;
			this.dataGridView1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.dataGridView1.RowsDefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle()
			{
				SelectionBackColor = System.Drawing.Color.Snow,
				SelectionForeColor = System.Drawing.Color.Black
			};
			this.dataGridView1.RowTemplate.Height = 20;
			this.dataGridView1.Size = new System.Drawing.Size(800, 283);
			this.dataGridView1.TabIndex = 0;
			// 
			// role
			// 
			this.role.HeaderText = (!eng ? "Роль" : "role");
			this.role.Name = "role";
			this.role.ReadOnly = true;
			this.role.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.role.Width = 40;
			// 
			// name
			// 
			this.name.HeaderText = (!eng ? "Имя" : "name");
			this.name.Name = "name";
			this.name.ReadOnly = true;
			this.name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// pos
			// 
			this.pos.HeaderText = (!eng ? "Позиц" : "pos");
			this.pos.Name = "pos";
			this.pos.ReadOnly = true;
			this.pos.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.pos.Width = 50;
			// 
			// min
			// 
			this.min.HeaderText = (!eng ? "Минут" : "min");
			this.min.Name = "min";
			this.min.ReadOnly = true;
			this.min.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.min.Width = 40;
			// 
			// points
			// 
			this.points.HeaderText = (!eng ? "Очки" : "pts");
			this.points.Name = "points";
			this.points.ReadOnly = true;
			this.points.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.points.Width = 40;
			// 
			// rebs
			// 
			this.rebs.HeaderText = (!eng ? "Подб" : "rbs");
			this.rebs.Name = "rebs";
			this.rebs.ReadOnly = true;
			this.rebs.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.rebs.Width = 40;
			// 
			// ass
			// 
			this.ass.HeaderText = (!eng ? "Перед" : "ast");
			this.ass.Name = "ass";
			this.ass.ReadOnly = true;
			this.ass.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.ass.Width = 40;
			// 
			// steals
			// 
			this.steals.HeaderText = (!eng ? "Перех" : "stl");
			this.steals.Name = "steals";
			this.steals.ReadOnly = true;
			this.steals.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.steals.Width = 40;
			// 
			// blocks
			// 
			this.blocks.HeaderText = (!eng ? "Блоки" : "blk");
			this.blocks.Name = "blocks";
			this.blocks.ReadOnly = true;
			this.blocks.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.blocks.Width = 40;
			// 
			// turn
			// 
			this.turn.HeaderText = (!eng ? "Потер" : "tnv");
			this.turn.Name = "turn";
			this.turn.ReadOnly = true;
			this.turn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.turn.Width = 40;
			// 
			// fouls
			// 
			this.fouls.HeaderText = (!eng ? "Фолы" : "fls");
			this.fouls.Name = "fouls";
			this.fouls.ReadOnly = true;
			this.fouls.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.fouls.Width = 40;
			// 
			// offR
			// 
			this.offR.HeaderText = (!eng ? "ПодбН" : "off r");
			this.offR.Name = "offR";
			this.offR.ReadOnly = true;
			this.offR.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.offR.Width = 45;
			// 
			// defR
			// 
			this.defR.HeaderText = (!eng ? "ПодбЗ" : "def r");
			this.defR.Name = "defR";
			this.defR.ReadOnly = true;
			this.defR.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.defR.Width = 45;
			// 
			// fg
			// 
			this.fg.HeaderText = (!eng ? "Броски" : "fg m/a");
			this.fg.Name = "fg";
			this.fg.ReadOnly = true;
			this.fg.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.fg.Width = 65;
			// 
			// n3p
			// 
			this.n3p.HeaderText = (!eng ? "3-очков" : "3p m/a");
			this.n3p.Name = "n3p";
			this.n3p.ReadOnly = true;
			this.n3p.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.n3p.Width = 65;
			// 
			// ft
			// 
			this.ft.HeaderText = (!eng ? "Штрафные" : "ft m/a");
			this.ft.Name = "ft";
			this.ft.ReadOnly = true;
			this.ft.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.ft.Width = 65;
			// 
			// button_exit
			// 
			this.button_exit.Location = new System.Drawing.Point(710, 289);
			this.button_exit.Name = "button_exit";
			this.button_exit.Size = new System.Drawing.Size(75, 23);
			this.button_exit.TabIndex = 1;
			this.button_exit.Text = (!eng ? "Закрыть" : "Close");
			this.button_exit.UseVisualStyleBackColor = true;
			this.button_exit.Click += new System.EventHandler(this.button_exit_Click);
			// 
			// linkLabel1
			// 
			this.linkLabel1.AutoSize = true;
			this.linkLabel1.Font = new System.Drawing.Font("Trebuchet MS", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.linkLabel1.Location = new System.Drawing.Point(12, 286);
			this.linkLabel1.Name = "linkLabel1";
			this.linkLabel1.Size = new System.Drawing.Size(217, 24);
			this.linkLabel1.TabIndex = 2;
			this.linkLabel1.TabStop = true;
			this.linkLabel1.Text = "Timberwolves (хозяева)";
			this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
			// 
			// label_mvp
			// 
			this.label_mvp.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label_mvp.ForeColor = System.Drawing.Color.DarkGreen;
			this.label_mvp.Location = new System.Drawing.Point(250, 285);
			this.label_mvp.Name = "label_mvp";
			this.label_mvp.Size = new System.Drawing.Size(455, 30);
			this.label_mvp.TabIndex = 3;
			this.label_mvp.Text = "Kareem Abdul-Jabbar (                      )\r\n- игрок матча" +
	"";
			this.label_mvp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// FormGameStats
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(797, 316);
			this.ControlBox = false;
			this.Controls.Add(this.label_mvp);
			this.Controls.Add(this.linkLabel1);
			this.Controls.Add(this.button_exit);
			this.Controls.Add(this.dataGridView1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "FormGameStats";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "FormGameStats";
			this.Load += new System.EventHandler(this.Loading);
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
		
		/// <summary>
		/// Runs on the form's Load event. One overtime appends " (OT)" and more append the count,
		/// so 2 gives " (2 OT)"; posch_perc is shown as attendance only when home_team is below 42.
		/// </summary>
		void Loading(object sender, System.EventArgs e)
		{
			Text = match.date + " - " + match.home_points + " : " + match.away_points;
			if (match.overtimes == 1)
				Text += " (OT)";
			if (match.overtimes > 1)
				Text += " (" + match.overtimes + " OT)";
			if (match.home_team < 42) {
				int av = match.posch_perc;
				Text += (!eng ? ", посещаемость " : ", attendance ") + av + "%";
			}
			// Clearing the link text makes the comparison in Zapolnit_obschee fail, so the first
			// fill is always the home side.
			linkLabel1.Text = string.Empty;
			Zapolnit_obschee();
		}
		/// <summary>
		/// Sets the grid to 13 rows on each call and colours rows 0–4, 5–11 and the totals row 12
		/// differently. It labels roles for rows 0–11 only, then fills the side that the link label
		/// does not currently name.
		/// </summary>
		void Zapolnit_obschee()
		{
			dataGridView1.RowCount = 13;
			
			for(int j=0; j<5; j++)
				dataGridView1.Rows[j].DefaultCellStyle.BackColor = Color.Snow;
			for(int j=5; j<12; j++)
				dataGridView1.Rows[j].DefaultCellStyle.BackColor = Color.LightYellow;
			dataGridView1.Rows[12].DefaultCellStyle.BackColor = Color.LightSkyBlue;

			dataGridView1["role",0].Value = "C";
			dataGridView1["role",1].Value = "PF";
			dataGridView1["role",2].Value = "SF";
			dataGridView1["role",3].Value = "SG";
			dataGridView1["role",4].Value = "PG";
			dataGridView1["role",5].Value = "sub1";
			dataGridView1["role",6].Value = "sub2";
			dataGridView1["role",7].Value = "sub3";
			dataGridView1["role",8].Value = "sub4";
			dataGridView1["role",9].Value = "sub5";
			dataGridView1["role",10].Value = "sub6";
			dataGridView1["role",11].Value = "sub7";

			label_mvp.Text = match.mvp;
			
			// The link text is compared with exactly the string Zapolnit_home writes, so changing
			// that suffix in one place and not the other breaks the home/away toggle.
			if (linkLabel1.Text == match.home_name + (!eng ? " (хозяева)" : " (home)"))
				Zapolnit_away();
			else
				Zapolnit_home();
		}

		/// <summary>
		/// Writes the home side into the grid and names it in the link label. Each home player
		/// array must hold at least 12 entries. Row 12 gets team totals; its pos and min cells are
		/// never written.
		/// </summary>
		void Zapolnit_home()
		{
			linkLabel1.Text = match.home_name + (!eng ? " (хозяева)" : " (home)");

			for(int j=0; j<12; j++)
			{
				// When home_pl_name is null, rows 0–11 are not written at all; only the totals row
				// changes.
				if (match.home_pl_name != null) {
					dataGridView1["name", j].Value = match.home_pl_name[j];
					dataGridView1["pos", j].Value = match.home_pl_pos[j];
					dataGridView1["min", j].Value = match.home_pl_minutes[j].ToString();
					dataGridView1["points", j].Value = match.home_pl_points[j].ToString();
					dataGridView1["rebs", j].Value = match.home_pl_rebs[j].ToString();
					dataGridView1["ass", j].Value = match.home_pl_assists[j].ToString();
					dataGridView1["steals", j].Value = match.home_pl_steals[j].ToString();
					dataGridView1["blocks", j].Value = match.home_pl_blocks[j].ToString();
					dataGridView1["turn", j].Value = match.home_pl_turnov[j].ToString();
					dataGridView1["fouls", j].Value = match.home_pl_fouls[j].ToString();
					dataGridView1["offR", j].Value = match.home_pl_off_r[j].ToString();
					dataGridView1["defR", j].Value = match.home_pl_def_r[j].ToString();
					// Shooting cells show made/attempted and an integer percentage that truncates:
					// 7 made of 9 gives 700/9 = 77, shown as "7/9 77 %". Zero attempts is handled
					// separately to avoid dividing by zero and shows "0/0 0 %".
					if (match.home_pl_fg_a[j] == 0)
						dataGridView1["fg", j].Value = "0/0 0 %";
					else 
						dataGridView1["fg", j].Value = match.home_pl_fg_m[j].ToString() + "/" + match.home_pl_fg_a[j].ToString() + " " + match.home_pl_fg_m[j]*100/match.home_pl_fg_a[j] + " %";
					if (match.home_pl_n3p_a[j] == 0)
						dataGridView1["n3p", j].Value = "0/0 0 %";
					else 
						dataGridView1["n3p", j].Value = match.home_pl_n3p_m[j].ToString() + "/" + match.home_pl_n3p_a[j].ToString() + " " + match.home_pl_n3p_m[j]*100/match.home_pl_n3p_a[j] + " %";
					if (match.home_pl_ft_a[j] == 0)
						dataGridView1["ft", j].Value = "0/0 0 %";
					else 
						dataGridView1["ft", j].Value = match.home_pl_ft_m[j].ToString() + "/" + match.home_pl_ft_a[j].ToString() + " " + match.home_pl_ft_m[j]*100/match.home_pl_ft_a[j] + " %";
				}
			}
			dataGridView1["name", 12].Value = match.home_name;
			dataGridView1["points", 12].Value = match.home_points.ToString();
			dataGridView1["rebs", 12].Value = match.home_rebs.ToString();
			dataGridView1["ass", 12].Value = match.home_assists.ToString();
			dataGridView1["steals", 12].Value = match.home_steals.ToString();
			dataGridView1["blocks", 12].Value = match.home_blocks.ToString();
			dataGridView1["turn", 12].Value = match.home_turnov.ToString();
			dataGridView1["fouls", 12].Value = match.home_fouls.ToString();
			dataGridView1["offR", 12].Value = match.home_off_r.ToString();
			dataGridView1["defR", 12].Value = match.home_def_r.ToString();
			if (match.home_fg_a == 0)
				dataGridView1["fg", 12].Value = "0/0 0 %";
			else 
				dataGridView1["fg", 12].Value = match.home_fg_m.ToString() + "/" + match.home_fg_a.ToString() + " " + match.home_fg_m*100/match.home_fg_a + " %";
			if (match.home_n3p_a == 0)
				dataGridView1["n3p", 12].Value = "0/0 0 %";
			else 
				dataGridView1["n3p", 12].Value = match.home_n3p_m.ToString() + "/" + match.home_n3p_a.ToString() + " " + match.home_n3p_m*100/match.home_n3p_a + " %";
			if (match.home_ft_a == 0)
				dataGridView1["ft", 12].Value = "0/0 0 %";
			else 
				dataGridView1["ft", 12].Value = match.home_ft_m.ToString() + "/" + match.home_ft_a.ToString() + " " + match.home_ft_m*100/match.home_ft_a + " %";
		}
		/// <summary>
		/// Same layout as Zapolnit_home but reading the away_ fields. Its " (гости)"/" (away)"
		/// suffix never equals the home string, so the next call to Zapolnit_obschee goes back to
		/// home.
		/// </summary>
		void Zapolnit_away()
		{
			linkLabel1.Text = match.away_name + (!eng ? " (гости)" : " (away)");

			for(int j=0; j<12; j++)
			{
				// When away_pl_name is null, rows 0–11 are not written; only the totals row
				// changes.
				if (match.away_pl_name != null) {
					dataGridView1["name", j].Value = match.away_pl_name[j];
					dataGridView1["pos", j].Value = match.away_pl_pos[j];
					dataGridView1["min", j].Value = match.away_pl_minutes[j].ToString();
					dataGridView1["points", j].Value = match.away_pl_points[j].ToString();
					dataGridView1["rebs", j].Value = match.away_pl_rebs[j].ToString();
					dataGridView1["ass", j].Value = match.away_pl_assists[j].ToString();
					dataGridView1["steals", j].Value = match.away_pl_steals[j].ToString();
					dataGridView1["blocks", j].Value = match.away_pl_blocks[j].ToString();
					dataGridView1["turn", j].Value = match.away_pl_turnov[j].ToString();
					dataGridView1["fouls", j].Value = match.away_pl_fouls[j].ToString();
					dataGridView1["offR", j].Value = match.away_pl_off_r[j].ToString();
					dataGridView1["defR", j].Value = match.away_pl_def_r[j].ToString();
					if (match.away_pl_fg_a[j] == 0)
						dataGridView1["fg", j].Value = "0/0 0 %";
					else 
						dataGridView1["fg", j].Value = match.away_pl_fg_m[j].ToString() + "/" + match.away_pl_fg_a[j].ToString() + " " + match.away_pl_fg_m[j]*100/match.away_pl_fg_a[j] + " %";
					if (match.away_pl_n3p_a[j] == 0)
						dataGridView1["n3p", j].Value = "0/0 0 %";
					else 
						dataGridView1["n3p", j].Value = match.away_pl_n3p_m[j].ToString() + "/" + match.away_pl_n3p_a[j].ToString() + " " + match.away_pl_n3p_m[j]*100/match.away_pl_n3p_a[j] + " %";
					if (match.away_pl_ft_a[j] == 0)
						dataGridView1["ft", j].Value = "0/0 0 %";
					else 
						dataGridView1["ft", j].Value = match.away_pl_ft_m[j].ToString() + "/" + match.away_pl_ft_a[j].ToString() + " " + match.away_pl_ft_m[j]*100/match.away_pl_ft_a[j] + " %";
				}
			}
			dataGridView1["name", 12].Value = match.away_name;
			dataGridView1["points", 12].Value = match.away_points.ToString();
			dataGridView1["rebs", 12].Value = match.away_rebs.ToString();
			dataGridView1["ass", 12].Value = match.away_assists.ToString();
			dataGridView1["steals", 12].Value = match.away_steals.ToString();
			dataGridView1["blocks", 12].Value = match.away_blocks.ToString();
			dataGridView1["turn", 12].Value = match.away_turnov.ToString();
			dataGridView1["fouls", 12].Value = match.away_fouls.ToString();
			dataGridView1["offR", 12].Value = match.away_off_r.ToString();
			dataGridView1["defR", 12].Value = match.away_def_r.ToString();
			if (match.away_fg_a == 0)
				dataGridView1["fg", 12].Value = "0/0 0 %";
			else 
				dataGridView1["fg", 12].Value = match.away_fg_m.ToString() + "/" + match.away_fg_a.ToString() + " " + match.away_fg_m*100/match.away_fg_a + " %";
			if (match.away_n3p_a == 0)
				dataGridView1["n3p", 12].Value = "0/0 0 %";
			else 
				dataGridView1["n3p", 12].Value = match.away_n3p_m.ToString() + "/" + match.away_n3p_a.ToString() + " " + match.away_n3p_m*100/match.away_n3p_a + " %";
			if (match.away_ft_a == 0)
				dataGridView1["ft", 12].Value = "0/0 0 %";
			else 
				dataGridView1["ft", 12].Value = match.away_ft_m.ToString() + "/" + match.away_ft_a.ToString() + " " + match.away_ft_m*100/match.away_ft_a + " %";
		}
		/// <summary>
		/// Each click re-runs the full layout, which swaps the grid between home and away.
		/// </summary>
		void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			Zapolnit_obschee();
		}
		/// <summary>
		/// The form has no control box, so this button is its only visible close action.
		/// </summary>
		void button_exit_Click(object sender, System.EventArgs e)
		{
			Close();
		}
		/// <summary>
		/// Lets the caller set the window icon after construction.
		/// </summary>
		public void SetIcon(Icon icon)
		{
			this.Icon = icon;
		}
	}
}
