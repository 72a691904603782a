/*
 * Shows, for one season, a ranked leader list read by reflection from a CAwards field whose name
 * is built from four combo boxes. Changing the year, players/teams, season/playoffs or
 * per-game/total box runs Kategorii, which rebuilds the category box and the parallel polya list
 * of field names; changing the category runs Zapolnit, which reads that field from MyGame.awards
 * at the year's index. MyGame must be set before the form loads.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TBM2010
{
	/// <summary>
	/// The leader lists that Calc_Leaders keeps in a season's CAwards. A list is the field
	/// lead_ (regular season) or leadp_ (playoffs), then t_ (teams) or p_ (players), then total_
	/// for totals, then the category; combinations CAwards does not have are not offered.
	/// </summary>
	public class FormLeaders : System.Windows.Forms.Form
	{
		public CMyDoc MyGame;
		protected bool eng;

		// categories as named in the CAwards fields, and their captions
		static readonly string[] kat = { "points", "rebounds", "defreb", "offreb", "assist", "steals", "blocks", "turnovers", "fouls",
			"fgmade", "fgatt", "fgperc", "3pmade", "3patt", "3pperc", "ftmade", "ftatt", "ftperc",
			"overall", "attack", "defense", "technic", "physic", "person" };
		/// <summary>
		/// kat_eng and kat_rus are matched to kat by index, so an entry added to one needs one at
		/// the same place in the others.
		/// </summary>
		static readonly string[] kat_eng = { "Points", "Rebounds", "Defensive rebounds", "Offensive rebounds", "Assists", "Steals", "Blocks", "Turnovers", "Fouls",
			"FG made", "FG attempted", "FG %", "3P made", "3P attempted", "3P %", "FT made", "FT attempted", "FT %",
			"Overall rating", "Attack", "Defence", "Technique", "Physique", "Personality" };
		static readonly string[] kat_rus = { "Очки", "Подборы", "Подборы в защите", "Подборы в нападении", "Передачи", "Перехваты", "Блок-шоты", "Потери", "Фолы",
			"Попадания с игры", "Броски с игры", "% с игры", "Попадания 3-очк.", "Броски 3-очк.", "% 3-очк.", "Попадания штрафных", "Штрафные", "% штрафных",
			"Общий рейтинг", "Атака", "Защита", "Техника", "Физика", "Характер" };
		// the field names behind the items of comboBox_kat
		System.Collections.Generic.List<string> polya = new System.Collections.Generic.List<string>();

		private System.Windows.Forms.ComboBox comboBox_year;
		private System.Windows.Forms.ComboBox comboBox_who;
		private System.Windows.Forms.ComboBox comboBox_part;
		private System.Windows.Forms.ComboBox comboBox_total;
		private System.Windows.Forms.ComboBox comboBox_kat;
		private System.Windows.Forms.ListBox listBox1;
		private System.Windows.Forms.Button button_exit;
		private System.ComponentModel.Container components = null;

		public FormLeaders(bool engl)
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
			this.comboBox_who = new System.Windows.Forms.ComboBox();
			this.comboBox_part = new System.Windows.Forms.ComboBox();
			this.comboBox_total = new System.Windows.Forms.ComboBox();
			this.comboBox_kat = new System.Windows.Forms.ComboBox();
			this.listBox1 = new System.Windows.Forms.ListBox();
			this.button_exit = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// combo boxes
			// 
			System.Windows.Forms.ComboBox[] boxes = { this.comboBox_year, this.comboBox_who, this.comboBox_part, this.comboBox_total, this.comboBox_kat };
			for (int i = 0; i < 5; i++)
			{
				boxes[i].DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
				boxes[i].Location = new System.Drawing.Point(12, 12 + i * 28);
				boxes[i].Size = new System.Drawing.Size(160, 21);
				boxes[i].SelectedIndexChanged += (i < 4 ? new System.EventHandler(this.Kategorii) : new System.EventHandler(this.Zapolnit));
			}
			this.comboBox_who.Items.AddRange(!eng ? new object[] { "Игроки", "Команды" } : new object[] { "Players", "Teams" });
			this.comboBox_part.Items.AddRange(!eng ? new object[] { "Сезон", "Плэй-офф" } : new object[] { "Season", "Playoffs" });
			this.comboBox_total.Items.AddRange(!eng ? new object[] { "В среднем за игру", "Всего" } : new object[] { "Per game", "Total" });
			// 
			// listBox1
			// 
			this.listBox1.BackColor = System.Drawing.Color.Honeydew;
			this.listBox1.Location = new System.Drawing.Point(184, 12);
			this.listBox1.Size = new System.Drawing.Size(360, 420);
			// 
			// button_exit
			// 
			this.button_exit.Location = new System.Drawing.Point(12, 408);
			this.button_exit.Size = new System.Drawing.Size(96, 23);
			this.button_exit.Text = (!eng ? "выход" : "exit");
			this.button_exit.Click += new System.EventHandler(this.button_exit_Click);
			// 
			// FormLeaders
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.SeaGreen;
			this.ClientSize = new System.Drawing.Size(556, 444);
			this.Controls.AddRange(boxes);
			this.Controls.Add(this.listBox1);
			this.Controls.Add(this.button_exit);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormLeaders";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = (!eng ? "Лидеры" : "Leaders");
			this.Load += new System.EventHandler(this.Loading);
			this.ResumeLayout(false);
		}
		#endregion

		void Loading(object sender, System.EventArgs e)
		{
			this.Icon = MyGame.icon;
			// Each item joins season i with the last two digits of i + 1; item 0 is season first,
			// and that index is used directly into MyGame.awards.
			for (int i = MyGame.first; i <= MyGame.year; i++)
				comboBox_year.Items.Add(i + "/" + Convert.ToString(i + 1).Substring(2));
			comboBox_who.SelectedIndex = 0;
			comboBox_part.SelectedIndex = 0;
			comboBox_total.SelectedIndex = 0;
			// The year is chosen last: the earlier selections already ran Kategorii, which
			// returned at once while no year was selected, so the lists fill only once all four
			// boxes are set.
			comboBox_year.SelectedIndex = MyGame.year - MyGame.first;
		}

		/// <summary>
		/// Offers the categories CAwards keeps for the chosen players/teams, part and kind.
		/// </summary>
		void Kategorii(object sender, System.EventArgs e)
		{
			if (comboBox_year.SelectedIndex < 0 || comboBox_who.SelectedIndex < 0 || comboBox_part.SelectedIndex < 0 || comboBox_total.SelectedIndex < 0) return;
			int old = comboBox_kat.SelectedIndex;
			// For Playoffs, Teams and Total the prefix is leadp_t_total_, so points is offered
			// only if CAwards has a public field named leadp_t_total_points.
			string pref = (comboBox_part.SelectedIndex == 0 ? "lead_" : "leadp_") + (comboBox_who.SelectedIndex == 0 ? "p_" : "t_")
				+ (comboBox_total.SelectedIndex == 1 ? "total_" : "");
			polya.Clear();
			comboBox_kat.Items.Clear();
			for (int i = 0; i < kat.Length; i++)
				if (typeof(CAwards).GetField(pref + kat[i]) != null)
				{
					polya.Add(pref + kat[i]);
					comboBox_kat.Items.Add(!eng ? kat_rus[i] : kat_eng[i]);
				}
			// The previous position is kept when it still fits, which can name a different
			// category once the set of fields has changed.
			comboBox_kat.SelectedIndex = (old >= 0 && old < polya.Count ? old : 0);
			Zapolnit(sender, e);
		}

		void Zapolnit(object sender, System.EventArgs e)
		{
			if (comboBox_kat.SelectedIndex < 0 || comboBox_year.SelectedIndex < 0) return;
			listBox1.Items.Clear();
			string[] list = (string[])typeof(CAwards).GetField(polya[comboBox_kat.SelectedIndex]).GetValue(MyGame.awards[comboBox_year.SelectedIndex]);
			for (int i = 0; i < list.Length; i++)
				if (list[i] != null)
					listBox1.Items.Add((i + 1) + ". " + list[i]);
		}

		void button_exit_Click(object sender, System.EventArgs e)
		{
			Close();
		}
	}
}
