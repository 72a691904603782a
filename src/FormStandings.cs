/*
 * Shows one season's conference or division standings in two read-only grids, East on the left and
 * West on the right. Loading fills the season list and selects the current season and the
 * conference view. Each selection change re-runs Zapolnit, which clears both grids and uses
 * Dobavit to add each table from the CAwards entry at the selected season index.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TBM2010
{
	/// <summary>
	/// Conference and division tables of a season, as Standings() left them in awards[season]:
	/// East on the left, West on the right.
	/// </summary>
	public class FormStandings : System.Windows.Forms.Form
	{
		public CMyDoc MyGame;
		protected bool eng;

		private System.Windows.Forms.ComboBox comboBox_year;
		private System.Windows.Forms.ComboBox comboBox_table;
		private System.Windows.Forms.DataGridView dataGridView_east;
		private System.Windows.Forms.DataGridView dataGridView_west;
		private System.Windows.Forms.Button button_exit;
		private System.ComponentModel.Container components = null;

		public FormStandings(bool engl)
		{
			eng = engl;
			InitializeComponent();
			this.ShowInTaskbar = false;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.comboBox_year = new System.Windows.Forms.ComboBox();
			this.comboBox_table = new System.Windows.Forms.ComboBox();
			this.dataGridView_east = new System.Windows.Forms.DataGridView();
			this.dataGridView_west = new System.Windows.Forms.DataGridView();
			this.button_exit = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView_east)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView_west)).BeginInit();
			this.SuspendLayout();
			// 
			// comboBox_year
			// 
			this.comboBox_year.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_year.Location = new System.Drawing.Point(12, 12);
			this.comboBox_year.Size = new System.Drawing.Size(100, 21);
			this.comboBox_year.SelectedIndexChanged += new System.EventHandler(this.Zapolnit);
			// 
			// comboBox_table
			// 
			this.comboBox_table.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_table.Location = new System.Drawing.Point(120, 12);
			this.comboBox_table.Size = new System.Drawing.Size(140, 21);
			this.comboBox_table.Items.AddRange(!eng ? new object[] { "Конференции", "Дивизионы" } : new object[] { "Conferences", "Divisions" });
			this.comboBox_table.SelectedIndexChanged += new System.EventHandler(this.Zapolnit);
			// 
			// dataGridView_east, dataGridView_west
			// 
			this.dataGridView_east.Location = new System.Drawing.Point(12, 40);
			this.dataGridView_west.Location = new System.Drawing.Point(436, 40);
			foreach (System.Windows.Forms.DataGridView g in new System.Windows.Forms.DataGridView[] { this.dataGridView_east, this.dataGridView_west })
			{
				g.AllowUserToAddRows = false;
				g.AllowUserToDeleteRows = false;
				g.AllowUserToResizeRows = false;
				g.ReadOnly = true;
				g.RowHeadersVisible = false;
				g.RowTemplate.Height = 18;
				g.Size = new System.Drawing.Size(418, 480);
				g.ColumnCount = 6;
				g.Columns[0].HeaderText = "#";
				g.Columns[0].Width = 30;
				g.Columns[1].HeaderText = (!eng ? "Команда" : "Team");
				g.Columns[1].Width = 160;
				g.Columns[2].HeaderText = (!eng ? "В-П" : "W-L");
				g.Columns[3].HeaderText = (!eng ? "Серия" : "Streak");
				g.Columns[4].HeaderText = (!eng ? "Дома" : "Home");
				g.Columns[5].HeaderText = (!eng ? "В гостях" : "Away");
				for (int c = 2; c < 6; c++)
					g.Columns[c].Width = 55;
				foreach (System.Windows.Forms.DataGridViewColumn c in g.Columns)
					c.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			}
			// 
			// button_exit
			// 
			this.button_exit.Location = new System.Drawing.Point(758, 528);
			this.button_exit.Size = new System.Drawing.Size(96, 23);
			this.button_exit.Text = (!eng ? "выход" : "exit");
			this.button_exit.Click += new System.EventHandler(this.button_exit_Click);
			// 
			// FormStandings
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.SeaGreen;
			this.ClientSize = new System.Drawing.Size(866, 560);
			this.Controls.Add(this.comboBox_year);
			this.Controls.Add(this.comboBox_table);
			this.Controls.Add(this.dataGridView_east);
			this.Controls.Add(this.dataGridView_west);
			this.Controls.Add(this.button_exit);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormStandings";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = (!eng ? "Турнирная таблица" : "Standings");
			this.Load += new System.EventHandler(this.Loading);
			((System.ComponentModel.ISupportInitialize)(this.dataGridView_east)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView_west)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		void Loading(object sender, System.EventArgs e)
		{
			this.Icon = MyGame.icon;
			for (int i = MyGame.first; i <= MyGame.year; i++)
				comboBox_year.Items.Add(i + "/" + Convert.ToString(i + 1).Substring(2));
			// Index 0 is the season MyGame.first, and Zapolnit uses the same index into awards;
			// with first 2009 and year 2011 this selects index 2.
			comboBox_year.SelectedIndex = MyGame.year - MyGame.first;
			comboBox_table.SelectedIndex = 0;
		}

		void Zapolnit(object sender, System.EventArgs e)
		{
			// Setting the year in Loading fires this before any table is chosen, so the early
			// return skips that first call; the table selection that follows fills the grids.
			if (comboBox_year.SelectedIndex < 0 || comboBox_table.SelectedIndex < 0) return;
			CAwards aw = MyGame.awards[comboBox_year.SelectedIndex];
			dataGridView_east.Rows.Clear();
			dataGridView_west.Rows.Clear();
			if (comboBox_table.SelectedIndex == 0)
			{
				Dobavit(dataGridView_east, (!eng ? "Восточная конференция" : "Eastern conference"), aw.east_confer, aw.east_confer_wins, aw.east_confer_streak, aw.east_confer_home_wl, aw.east_confer_away_wl);
				Dobavit(dataGridView_west, (!eng ? "Западная конференция" : "Western conference"), aw.west_confer, aw.west_confer_wins, aw.west_confer_streak, aw.west_confer_home_wl, aw.west_confer_away_wl);
			}
			else
			{
				// Division tables pass null for streak, home and away, so Dobavit leaves those
				// cells empty.
				Dobavit(dataGridView_east, (!eng ? "Атлантический" : "Atlantic"), aw.div_atlantic, aw.div_atlantic_wins, null, null, null);
				Dobavit(dataGridView_east, (!eng ? "Центральный" : "Central"), aw.div_central, aw.div_central_wins, null, null, null);
				Dobavit(dataGridView_east, (!eng ? "Юго-Восточный" : "Southeast"), aw.div_southeast, aw.div_southeast_wins, null, null, null);
				Dobavit(dataGridView_west, (!eng ? "Тихоокеанский" : "Pacific"), aw.div_pacific, aw.div_pacific_wins, null, null, null);
				Dobavit(dataGridView_west, (!eng ? "Юго-Западный" : "Southwest"), aw.div_southwest, aw.div_southwest_wins, null, null, null);
				Dobavit(dataGridView_west, (!eng ? "Северо-Западный" : "Northwest"), aw.div_northwest, aw.div_northwest_wins, null, null, null);
			}
		}

		/// <summary>
		/// A title row, then one row per filled place of the table (a null team ends it).
		/// </summary>
		void Dobavit(DataGridView g, string title, string[] teams, string[] wins, string[] streak, string[] home, string[] away)
		{
			int r = g.Rows.Add("", title);
			g.Rows[r].DefaultCellStyle.BackColor = Color.LightSkyBlue;
			// Rows stop at the first null team, and wins, streak, home and away are read at the
			// same index.
			for (int i = 0; i < teams.Length && teams[i] != null; i++)
				g.Rows.Add((i + 1).ToString(), teams[i], wins[i], streak == null ? "" : streak[i], home == null ? "" : home[i], away == null ? "" : away[i]);
		}

		void button_exit_Click(object sender, System.EventArgs e)
		{
			Close();
		}
	}
}
