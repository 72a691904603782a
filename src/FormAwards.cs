using System;
using System.Drawing;
using System.Windows.Forms;

namespace TBM2010
{
	/// <summary>
	/// A season's awards as Season_Awards, the All-Star weekend and Add_week_pl/Add_month_pl
	/// left them in awards[season]. The stat lines come from the indiv* arrays: slots 0-14
	/// All-League 1st-3rd, 15-24 All-Defence 1st-2nd, 25-34 All-Rookie 1st-2nd, 35-40 the
	/// individual awards.
	/// </summary>
	public class FormAwards : System.Windows.Forms.Form
	{
		/// <summary>
		/// year is the latest season shown and first the earliest. awards[i] belongs to season
		/// first + i.
		/// </summary>
		public int year;
		public int first;
		public CAwards[] awards;
		public CTeam[] NBATeams;
		protected bool eng;

		private System.Windows.Forms.ComboBox comboBox_year;
		private System.Windows.Forms.ComboBox comboBox_part;
		private System.Windows.Forms.DataGridView dataGridView1;
		private System.Windows.Forms.Button button_exit;
		private System.ComponentModel.Container components = null;

		public FormAwards(string league_name, bool engl)
		{
			eng = engl;
			InitializeComponent();
			this.ShowInTaskbar = false;
			this.Text = (!eng ? "Награды " : "Awards ") + league_name;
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
			this.comboBox_part = new System.Windows.Forms.ComboBox();
			this.dataGridView1 = new System.Windows.Forms.DataGridView();
			this.button_exit = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
			this.SuspendLayout();
			// 
			// comboBox_year
			// 
			this.comboBox_year.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_year.Location = new System.Drawing.Point(12, 12);
			this.comboBox_year.Size = new System.Drawing.Size(100, 21);
			this.comboBox_year.SelectedIndexChanged += new System.EventHandler(this.Zapolnit);
			// 
			// comboBox_part
			// 
			this.comboBox_part.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_part.Location = new System.Drawing.Point(120, 12);
			this.comboBox_part.Size = new System.Drawing.Size(200, 21);
			if (!eng)
				this.comboBox_part.Items.AddRange(new object[] { "Награды сезона", "Символические сборные", "Уикенд Всех Звёзд", "Игроки недели", "Игроки месяца" });
			else
				this.comboBox_part.Items.AddRange(new object[] { "Season awards", "All-League teams", "All-Star weekend", "Players of the week", "Players of the month" });
			this.comboBox_part.SelectedIndexChanged += new System.EventHandler(this.Zapolnit);
			// 
			// dataGridView1
			// 
			this.dataGridView1.AllowUserToAddRows = false;
			this.dataGridView1.AllowUserToDeleteRows = false;
			this.dataGridView1.AllowUserToResizeRows = false;
			this.dataGridView1.ReadOnly = true;
			this.dataGridView1.RowHeadersVisible = false;
			this.dataGridView1.RowTemplate.Height = 18;
			this.dataGridView1.Location = new System.Drawing.Point(12, 40);
			this.dataGridView1.Size = new System.Drawing.Size(860, 480);
			// 
			// button_exit
			// 
			this.button_exit.Location = new System.Drawing.Point(776, 528);
			this.button_exit.Size = new System.Drawing.Size(96, 23);
			this.button_exit.Text = (!eng ? "выход" : "exit");
			this.button_exit.Click += new System.EventHandler(this.button_exit_Click);
			// 
			// FormAwards
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.SeaGreen;
			this.ClientSize = new System.Drawing.Size(884, 560);
			this.Controls.Add(this.comboBox_year);
			this.Controls.Add(this.comboBox_part);
			this.Controls.Add(this.dataGridView1);
			this.Controls.Add(this.button_exit);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormAwards";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Load += new System.EventHandler(this.Loading);
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		public void SetIcon(Icon icon)
		{
			this.Icon = icon;
		}

		void Loading(object sender, System.EventArgs e)
		{
			for (int i = first; i <= year; i++)
				comboBox_year.Items.Add(i + "/" + Convert.ToString(i + 1).Substring(2));
			// Setting the part fires Zapolnit while no year is chosen, so it returns early.
			// Setting the year then fills the grid once.
			comboBox_part.SelectedIndex = 0;
			// awards must hold at least year - first + 1 entries.
			comboBox_year.SelectedIndex = year - first;
		}

		void Kolonki(params string[] h)
		{
			// Clears the rows as well as the columns, since every part sets its own columns.
			dataGridView1.Rows.Clear();
			dataGridView1.Columns.Clear();
			dataGridView1.ColumnCount = h.Length;
			for (int c = 0; c < h.Length; c++)
			{
				dataGridView1.Columns[c].HeaderText = h[c];
				// Sorting would break up the header rows and the teams listed under them.
				dataGridView1.Columns[c].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			}
		}

		void Zagolovok(string title)
		{
			int r = dataGridView1.Rows.Add(title);
			dataGridView1.Rows[r].DefaultCellStyle.BackColor = Color.LightSkyBlue;
		}

		/// <summary>
		/// One award row; the stat line of slot k is added when k is a slot (k &lt; 0: none).
		/// </summary>
		void Stroka(CAwards aw, string award, string name, int k)
		{
			// A null name leaves out the row, so awards not yet given do not show.
			if (name == null) return;
			// With k < 0, aw is never read, so it may be null.
			if (k < 0)
				dataGridView1.Rows.Add(award, name);
			else
				dataGridView1.Rows.Add(award, name, aw.indivGames[k], aw.indivMinutes[k], aw.indivPoints[k], aw.indivRebs[k], aw.indivAssists[k],
					aw.indivSteals[k], aw.indivBlocks[k], aw.indivTurnovs[k], aw.indivFouls[k], aw.indivFG[k], aw.indiv3P[k], aw.indivFT[k]);
		}

		void Zapolnit(object sender, System.EventArgs e)
		{
			if (comboBox_year.SelectedIndex < 0 || comboBox_part.SelectedIndex < 0) return;
			CAwards aw = awards[comboBox_year.SelectedIndex];
			int part = comboBox_part.SelectedIndex;
			// Season awards and All-League teams share the 14 stat columns.
			if (part < 2)
			{
				if (!eng) Kolonki("Награда", "Игрок", "Ст/Игр", "Мин", "Очки", "Подб", "Перед", "Перех", "Блоки", "Потер", "Фолы", "С игры", "3-очк", "Штраф");
				else Kolonki("Award", "Player", "GS/G", "Min", "Pts", "Reb", "Ast", "Stl", "Blk", "TO", "PF", "FG", "3P", "FT");
			}
			if (part == 0)
			{
				string[] names = { aw.mvp, aw.bdp, aw.mip, aw.sixth, aw.roy, aw.spa };
				string[] titles = (!eng ? new string[] { "Самый ценный игрок", "Лучший в защите", "Лучший прогресс", "Шестой игрок", "Новичок года", "Спортивное поведение" }
					: new string[] { "Most valuable player", "Defensive player", "Most improved player", "Sixth man", "Rookie of the year", "Sportsmanship" });
				for (int i = 0; i < 6; i++)
					Stroka(aw, titles[i], names[i], 35 + i);
				Stroka(aw, (!eng ? "MVP финала" : "Finals MVP"), aw.fmvp, -1);
				Stroka(aw, (!eng ? "Тренер года" : "Coach of the year"), aw.coach, -1);
				Stroka(aw, (!eng ? "Менеджер года" : "Manager of the year"), aw.manager, -1);
				Stroka(aw, (!eng ? "Президент года" : "President of the year"), aw.president, -1);
				// 50 means no champion yet
				if (aw.NBAChamp != 50)
					Stroka(aw, (!eng ? "Чемпион" : "Champion"), NBATeams[aw.NBAChamp].fullName(), -1);
			}
			else if (part == 1)
			{
				string[][] teams = { aw.allNBA1st, aw.allNBA2nd, aw.allNBA3rd, aw.alldef1st, aw.alldef2nd, aw.allrok1st, aw.allrok2nd };
				string[] titles = (!eng ? new string[] { "1-я сборная", "2-я сборная", "3-я сборная", "1-я сборная защиты", "2-я сборная защиты", "1-я сборная новичков", "2-я сборная новичков" }
					: new string[] { "All-League 1st team", "All-League 2nd team", "All-League 3rd team", "All-Defence 1st team", "All-Defence 2nd team", "All-Rookie 1st team", "All-Rookie 2nd team" });
				for (int t = 0; t < 7; t++)
				{
					Zagolovok(titles[t]);
					for (int j = 0; j < 5; j++)
						Stroka(aw, "", teams[t][j], t * 5 + j);
				}
			}
			else if (part == 2)
			{
				if (!eng) Kolonki("Событие", "Итог");
				else Kolonki("Event", "Result");
				Stroka(aw, (!eng ? "Город" : "City"), aw.city, -1);
				Stroka(aw, (!eng ? "Матч новичков" : "Rookie game"), Schet(aw.rookies_game), -1);
				Stroka(aw, (!eng ? "MVP матча новичков" : "Rookie game MVP"), aw.ROKmvp, -1);
				Stroka(aw, (!eng ? "Матч Всех Звёзд" : "All-Star game"), Schet(aw.all_star_game), -1);
				Stroka(aw, (!eng ? "MVP Матча Всех Звёзд" : "All-Star game MVP"), aw.ASGmvp, -1);
				Konkurs(aw.n3pointShoot, aw.n3pChamp, "Three-Point ShootOut");
				Konkurs(aw.skills, aw.skillsChamp, "Skills Challenge");
				Konkurs(aw.slamDunk, aw.slamChamp, "Slamdunk Contest");
			}
			else
			{
				if (!eng) Kolonki("", "Восток", "Очки", "Подб", "Перед", "Перех", "Блоки", "Запад", "Очки", "Подб", "Перед", "Перех", "Блоки");
				else Kolonki("", "East", "Pts", "Reb", "Ast", "Stl", "Blk", "West", "Pts", "Reb", "Ast", "Stl", "Blk");
				string[] month = (!eng ? new string[] { "Ноябрь", "Декабрь", "Январь", "Февраль", "Март", "Апрель" }
					: new string[] { "November", "December", "January", "February", "March", "April" });
				bool week = part == 3;
				string[] east = week ? aw.east_weeks : aw.east_months;
				string[] west = week ? aw.west_weeks : aw.west_months;
				// The west arrays must be at least as long as east. For months, there are at most
				// six entries, one per name.
				for (int i = 0; i < east.Length; i++)
				{
					// A week or month with no winner on either side gets no row.
					if (east[i] == null && west[i] == null) continue;
					if (week)
						dataGridView1.Rows.Add((!eng ? "Неделя " : "Week ") + (i + 1), east[i], aw.east_weeks_pts[i], aw.east_weeks_rebs[i], aw.east_weeks_ass[i], aw.east_weeks_steals[i], aw.east_weeks_bl[i],
							west[i], aw.west_weeks_pts[i], aw.west_weeks_rebs[i], aw.west_weeks_ass[i], aw.west_weeks_steals[i], aw.west_weeks_bl[i]);
					else
						dataGridView1.Rows.Add(month[i], east[i], aw.east_months_pts[i], aw.east_months_rebs[i], aw.east_months_ass[i], aw.east_months_steals[i], aw.east_months_bl[i],
							west[i], aw.west_months_pts[i], aw.west_months_rebs[i], aw.west_months_ass[i], aw.west_months_steals[i], aw.west_months_bl[i]);
				}
			}
			dataGridView1.AutoResizeColumns();
		}

		/// <summary>"home 120 - 115 away" for a played game, else null.</summary>
		string Schet(CMatch m)
		{
			// A home score of 0 is taken as not played.
			if (m == null || m.home_points == 0) return null;
			return m.home_name + " " + m.home_points + " - " + m.away_points + " " + m.away_name;
		}

		void Konkurs(string[] entrants, string champ, string title)
		{
			// A contest whose first entrant is null is left out, header and all.
			if (entrants[0] == null) return;
			Zagolovok(title);
			for (int i = 0; i < entrants.Length; i++)
				Stroka(null, "", entrants[i], -1);
			Stroka(null, (!eng ? "Победитель" : "Winner"), champ, -1);
		}

		void button_exit_Click(object sender, System.EventArgs e)
		{
			Close();
		}
	}
}
