/*
 * FormPlayer
 *
 * Карточка игрока: биография, контракт, рейтинги, статистика, травмы и индивидуальная
 * тренировка (тренер клуба, упражнение cur_traning и срок training_days).
*/

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace TBM2010
{
	/// <summary>
	/// Shows one player, held in pla, and lets a drill be assigned to him. It is filled either
	/// through FormPlayer_Load, which needs MyGame and a chosen pla, or through ShowFromRow with
	/// MyGame null. Both paths end in Zapolnitel. Picking a team and then a player in the combo
	/// boxes replaces pla and refills the card.
	/// </summary>
	public class FormPlayer : System.Windows.Forms.Form
	{
		public bool eng;
		public CMyDoc MyGame;
		public CPlayer pla;
		public string playerNeedToSelect;
		/// <summary>
		/// Players behind the comboBox_player items, in the same order, so an item index is also an
		/// index here. Both are rebuilt together, and null roster slots are left out of both.
		/// </summary>
		List<CPlayer> igroki = new List<CPlayer>();
		/// <summary>
		/// Staff behind the comboBox_trener items, index for index; rebuilt on each Trenirovka_show
		/// call.
		/// </summary>
		List<CPersonal> trenery = new List<CPersonal>();

		// Упражнения по специальности тренера (Specialnost() 6..10), названия как в One_Training_Day.
		static string[][] uprazhneniya = {
			new string[] { "Leadership", "Aggression" },
			new string[] { "Speed", "Jump", "Agility", "Power", "Fatigue" },
			new string[] { "Dribble", "Passing", "Pass Creativity", "Dunk Variety", "Defender Avoiding" },
			new string[] { "Defensive Rebound", "Defensive Awareness", "Positioning", "Steal", "Block" },
			new string[] { "Inside Scoring", "Field Goal", "3-Point Shot", "Free Throw", "Dunk", "Offensive Rebound" } };

		public System.Windows.Forms.ComboBox comboBox_team;
		public System.Windows.Forms.ComboBox comboBox_player;
		public System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label label_name;
		private System.Windows.Forms.Label label_team;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label_pos;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label_height;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label_nation;
		public System.Windows.Forms.Label label5;
		public System.Windows.Forms.Label label_age;
		public System.Windows.Forms.Label label8;
		public System.Windows.Forms.Label label_expir;
		public System.Windows.Forms.Label label_drafted;
		public System.Windows.Forms.Label label_contr;
		public System.Windows.Forms.Label label_role;
		private System.Windows.Forms.Label label_cond;
		private System.Windows.Forms.Label label_ovr;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage2;
		// Группы рейтингов (атака, защита, техника, фитнесс, психология): названия и значения.
		private System.Windows.Forms.Label[] gruppy = new System.Windows.Forms.Label[10];
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.DataGridView dataGridView1;
		private System.Windows.Forms.TabPage tabPage4;
		private System.Windows.Forms.ListBox listBox1;
		public System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.Label label_tren;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.ComboBox comboBox_trener;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.ComboBox comboBox_drill;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.ComboBox comboBox_weeks;
		public System.Windows.Forms.Button button_traning;
		private System.Windows.Forms.Button button_exit;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// game may be null when the card is opened through ShowFromRow; Zapolnitel then skips the
		/// logo and the training tab.
		/// </summary>
		public FormPlayer(CMyDoc game, bool engl)
		{
			eng = engl;
			MyGame = game;
			InitializeComponent();
			this.ShowInTaskbar = false;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Places controls by formula. The ten gruppy labels pair up: even indices hold a group's
		/// captions (150 wide) and odd ones its values (45 wide), three pairs to a row. So i = 7
		/// gives x = 8 + 0*205 + 150 = 158 and y = 8 + 110 = 118, the values of group 3 at the
		/// start of the second row. The grid gets 12 columns, the count that FormPlayer_Load_lang
		/// names and each Rows.Add in Zapolnitel fills.
		/// </summary>
		private void InitializeComponent()
		{
			this.comboBox_team = new System.Windows.Forms.ComboBox();
			this.comboBox_player = new System.Windows.Forms.ComboBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.label_name = new System.Windows.Forms.Label();
			this.label_team = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label_pos = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label_height = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label_nation = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label_age = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label_expir = new System.Windows.Forms.Label();
			this.label_drafted = new System.Windows.Forms.Label();
			this.label_contr = new System.Windows.Forms.Label();
			this.label_role = new System.Windows.Forms.Label();
			this.label_cond = new System.Windows.Forms.Label();
			this.label_ovr = new System.Windows.Forms.Label();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.dataGridView1 = new System.Windows.Forms.DataGridView();
			this.tabPage4 = new System.Windows.Forms.TabPage();
			this.listBox1 = new System.Windows.Forms.ListBox();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.label_tren = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.comboBox_trener = new System.Windows.Forms.ComboBox();
			this.label7 = new System.Windows.Forms.Label();
			this.comboBox_drill = new System.Windows.Forms.ComboBox();
			this.label9 = new System.Windows.Forms.Label();
			this.comboBox_weeks = new System.Windows.Forms.ComboBox();
			this.button_traning = new System.Windows.Forms.Button();
			this.button_exit = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
			this.tabControl1.SuspendLayout();
			this.SuspendLayout();
			//
			// comboBox_team, comboBox_player
			//
			this.comboBox_team.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_team.Location = new System.Drawing.Point(12, 12);
			this.comboBox_team.Name = "comboBox_team";
			this.comboBox_team.Size = new System.Drawing.Size(230, 21);
			this.comboBox_team.SelectedIndexChanged += new System.EventHandler(this.comboBox_team_SelectedIndexChanged);
			this.comboBox_player.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_player.Location = new System.Drawing.Point(252, 12);
			this.comboBox_player.Name = "comboBox_player";
			this.comboBox_player.Size = new System.Drawing.Size(230, 21);
			this.comboBox_player.SelectedIndexChanged += new System.EventHandler(this.comboBox_player_SelectedIndexChanged);
			//
			// pictureBox1
			//
			this.pictureBox1.Location = new System.Drawing.Point(12, 45);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(100, 100);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			//
			// label_name, label_team
			//
			this.label_name.AutoSize = true;
			this.label_name.Font = new System.Drawing.Font("Sylfaen", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label_name.Location = new System.Drawing.Point(120, 40);
			this.label_name.Name = "label_name";
			this.label_team.AutoSize = true;
			this.label_team.Location = new System.Drawing.Point(122, 72);
			this.label_team.Name = "label_team";
			//
			// caption and value labels
			//
			System.Windows.Forms.Label[] podpisi = { this.label1, this.label2, this.label3, this.label5, this.label8 };
			System.Windows.Forms.Label[] znach = { this.label_pos, this.label_height, this.label_nation, this.label_age, this.label_expir };
			for (int i = 0; i < 5; i++)
			{
				podpisi[i].Location = new System.Drawing.Point(122, 92 + i * 18);
				podpisi[i].Size = new System.Drawing.Size(90, 16);
				znach[i].Location = new System.Drawing.Point(212, 92 + i * 18);
				znach[i].Size = new System.Drawing.Size(270, 16);
			}
			System.Windows.Forms.Label[] stroki = { this.label_drafted, this.label_contr, this.label_role, this.label_cond, this.label_ovr };
			for (int i = 0; i < 5; i++)
			{
				stroki[i].Location = new System.Drawing.Point(122, 182 + i * 18);
				stroki[i].Size = new System.Drawing.Size(480, 16);
			}
			//
			// tabControl1
			//
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Controls.Add(this.tabPage4);
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Location = new System.Drawing.Point(12, 275);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(640, 250);
			//
			// tabPage2: ratings
			//
			for (int i = 0; i < 10; i++)
			{
				this.gruppy[i] = new System.Windows.Forms.Label();
				this.gruppy[i].Location = new System.Drawing.Point(8 + (i / 2 % 3) * 205 + (i % 2) * 150, 8 + (i / 6) * 110);
				this.gruppy[i].Size = new System.Drawing.Size(i % 2 == 0 ? 150 : 45, 105);
				this.tabPage2.Controls.Add(this.gruppy[i]);
			}
			this.tabPage2.Name = "tabPage2";
			//
			// tabPage3: statistics
			//
			this.dataGridView1.AllowUserToAddRows = false;
			this.dataGridView1.AllowUserToDeleteRows = false;
			this.dataGridView1.BackgroundColor = System.Drawing.Color.Honeydew;
			this.dataGridView1.ColumnCount = 12;
			this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGridView1.Name = "dataGridView1";
			this.dataGridView1.ReadOnly = true;
			this.dataGridView1.RowHeadersVisible = false;
			this.tabPage3.Controls.Add(this.dataGridView1);
			this.tabPage3.Name = "tabPage3";
			//
			// tabPage4: injuries
			//
			this.listBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listBox1.Name = "listBox1";
			this.tabPage4.Controls.Add(this.listBox1);
			this.tabPage4.Name = "tabPage4";
			//
			// tabPage1: training
			//
			this.label_tren.Location = new System.Drawing.Point(8, 8);
			this.label_tren.Size = new System.Drawing.Size(610, 40);
			this.label6.Location = new System.Drawing.Point(8, 58);
			this.label6.Size = new System.Drawing.Size(100, 16);
			this.comboBox_trener.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_trener.Location = new System.Drawing.Point(110, 55);
			this.comboBox_trener.Size = new System.Drawing.Size(300, 21);
			this.comboBox_trener.SelectedIndexChanged += new System.EventHandler(this.comboBox_trener_SelectedIndexChanged);
			this.label7.Location = new System.Drawing.Point(8, 88);
			this.label7.Size = new System.Drawing.Size(100, 16);
			this.comboBox_drill.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_drill.Location = new System.Drawing.Point(110, 85);
			this.comboBox_drill.Size = new System.Drawing.Size(200, 21);
			this.label9.Location = new System.Drawing.Point(8, 118);
			this.label9.Size = new System.Drawing.Size(100, 16);
			this.comboBox_weeks.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_weeks.Items.AddRange(new object[] { "1", "2", "3", "4" });
			this.comboBox_weeks.Location = new System.Drawing.Point(110, 115);
			this.comboBox_weeks.Size = new System.Drawing.Size(60, 21);
			this.comboBox_weeks.SelectedIndex = 0;
			this.button_traning.Location = new System.Drawing.Point(110, 150);
			this.button_traning.Name = "button_traning";
			this.button_traning.Size = new System.Drawing.Size(200, 26);
			this.button_traning.Click += new System.EventHandler(this.button_traning_Click);
			this.tabPage1.Controls.Add(this.label_tren);
			this.tabPage1.Controls.Add(this.label6);
			this.tabPage1.Controls.Add(this.comboBox_trener);
			this.tabPage1.Controls.Add(this.label7);
			this.tabPage1.Controls.Add(this.comboBox_drill);
			this.tabPage1.Controls.Add(this.label9);
			this.tabPage1.Controls.Add(this.comboBox_weeks);
			this.tabPage1.Controls.Add(this.button_traning);
			this.tabPage1.Name = "tabPage1";
			//
			// button_exit
			//
			this.button_exit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button_exit.Location = new System.Drawing.Point(532, 535);
			this.button_exit.Name = "button_exit";
			this.button_exit.Size = new System.Drawing.Size(120, 26);
			//
			// FormPlayer
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Honeydew;
			this.CancelButton = this.button_exit;
			this.ClientSize = new System.Drawing.Size(664, 570);
			this.Controls.Add(this.comboBox_team);
			this.Controls.Add(this.comboBox_player);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.label_name);
			this.Controls.Add(this.label_team);
			this.Controls.AddRange(podpisi);
			this.Controls.AddRange(znach);
			this.Controls.AddRange(stroki);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.button_exit);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormPlayer";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Load += new System.EventHandler(this.FormPlayer_Shown);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
			this.tabControl1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		public void SetIcon(Icon icon)
		{
			this.Icon = icon;
		}

		/*
		 * FormPlayer_Load()
		 *
		 * Заполняет список команд (последний пункт - свободные агенты) и карточку игрока pla.
		*/
		public void FormPlayer_Load()
		{
			// The team list is built only once, so a repeat call does not double the items.
			// Indices 0 to kolvo_teams - 1 are clubs and index kolvo_teams is the free agent pool,
			// which comboBox_team_SelectedIndexChanged relies on.
			if (comboBox_team.Items.Count == 0)
			{
				for (int i = 0; i < MyGame.kolvo_teams; i++)
					comboBox_team.Items.Add(MyGame.NBATeams[i].fullName());
				if (!eng) comboBox_team.Items.Add("Свободные Агенты"); else comboBox_team.Items.Add("Free Agents");
			}
			// Reads pla directly, so pla must be set before this call; this call selects no team.
			Zapolnitel();
		}

		/*
		 * FormPlayer_Load_lang()
		 *
		 * Подписи на выбранном языке.
		*/
		public void FormPlayer_Load_lang()
		{
			if (!eng)
			{
				this.Text = "Игрок";
				label1.Text = "Позиция:"; label2.Text = "Рост / вес:"; label3.Text = "Страна:"; label5.Text = "Возраст:"; label8.Text = "Опыт (лет):";
				tabPage2.Text = "Рейтинги"; tabPage3.Text = "Статистика"; tabPage4.Text = "Травмы"; tabPage1.Text = "Тренировка";
				label6.Text = "Тренер:"; label7.Text = "Упражнение:"; label9.Text = "Недель:";
				button_traning.Text = "Назначить тренировку"; button_exit.Text = "Выход";
			}
			else
			{
				this.Text = "Player";
				label1.Text = "Position:"; label2.Text = "Height / weight:"; label3.Text = "Nation:"; label5.Text = "Age:"; label8.Text = "Experience:";
				tabPage2.Text = "Ratings"; tabPage3.Text = "Statistics"; tabPage4.Text = "Injuries"; tabPage1.Text = "Training";
				label6.Text = "Trainer:"; label7.Text = "Drill:"; label9.Text = "Weeks:";
				button_traning.Text = "Assign training"; button_exit.Text = "Exit";
			}
			// Header order matches the values in each Rows.Add of Zapolnitel: season, team, games,
			// then per-game figures and the three made/attempt columns.
			string[] zag = !eng ? new string[] { "Сезон", "Команда", "И", "Мин", "Очки", "Подб", "Пер", "Перех", "Блок", "С игры", "3-очк", "Штраф" }
				: new string[] { "Season", "Team", "G", "Min", "Pts", "Reb", "Ast", "Stl", "Blk", "FG", "3P", "FT" };
			for (int i = 0; i < 12; i++)
				dataGridView1.Columns[i].HeaderText = zag[i];
		}

		/*
		 * ShowFromRow()
		 *
		 * Показывает игрока из базы редактора (без игры MyGame): команда приходит строкой.
		*/
		public void ShowFromRow(string teamAbbr, string teamTitle, CPlayer cp)
		{
			// Zapolnitel never sets label_team, so it is filled here from the arguments. An empty
			// abbreviation gives just the title; otherwise ("ABC", "Title") gives "Title (ABC)".
			// The combo boxes are hidden because, without a game, there are no team lists to fill
			// them from.
			pla = cp;
			comboBox_team.Visible = false;
			comboBox_player.Visible = false;
			label_team.Text = teamAbbr == "" ? teamTitle : teamTitle + " (" + teamAbbr + ")";
			FormPlayer_Load_lang();
			Zapolnitel();
		}

		/// <summary>
		/// Bound to the Load event. On a DropDownList combo, setting Text selects the item with the
		/// same text, which fires comboBox_player_SelectedIndexChanged and loads that player. The
		/// string must therefore match the position-and-short-name format built in
		/// comboBox_team_SelectedIndexChanged.
		/// </summary>
		private void FormPlayer_Shown(object sender, EventArgs e)
		{
			// FormTeam задаёт строку игрока до показа окна и сбрасывает выбор в comboBox_player.
			if (playerNeedToSelect != null)
				comboBox_player.Text = playerNeedToSelect;
		}

		private void comboBox_team_SelectedIndexChanged(object sender, EventArgs e)
		{
			int t = comboBox_team.SelectedIndex;
			// An index past the clubs is the last item, the free agent pool: with kolvo_teams =
			// 30, index 30 reads MyGame.freeAgents.
			CPlayer[] spisok = t < MyGame.kolvo_teams ? MyGame.NBATeams[t].roster : MyGame.freeAgents;
			igroki.Clear();
			comboBox_player.Items.Clear();
			for (int i = 0; i < spisok.Length; i++)
				if (spisok[i] != null)
				{
					igroki.Add(spisok[i]);
					comboBox_player.Items.Add(spisok[i].position() + " " + spisok[i].shortName());
				}
		}

		private void comboBox_player_SelectedIndexChanged(object sender, EventArgs e)
		{
			// SelectedIndex is -1 after the items are cleared or when nothing is chosen; returning
			// here keeps igroki from being read at -1.
			if (comboBox_player.SelectedIndex < 0)
				return;
			pla = igroki[comboBox_player.SelectedIndex];
			Zapolnitel();
		}

		/// <summary>
		/// Group g owns the label pair 2g and 2g + 1, so g = 3 writes gruppy[6] and gruppy[7]. Each
		/// label's first line pairs the title with the overall rating, then comes one line per
		/// attribute. names and vals must therefore match in length and order.
		/// </summary>
		void Gruppa(int g, string title, int ovr, string[] names, int[] vals)
		{
			gruppy[2 * g].Text = title + "\n" + string.Join("\n", names);
			gruppy[2 * g + 1].Text = ovr.ToString() + "\n" + string.Join("\n", Array.ConvertAll(vals, v => v.ToString()));
		}

		/*
		 * Zapolnitel()
		 *
		 * Показывает игрока pla.
		*/
		void Zapolnitel()
		{
			// Refills the card from pla in turn: header labels, rating groups, statistics and
			// injuries, and last the game-only logo and training, which are skipped when MyGame is
			// null.
			label_name.Text = pla.fullName();
			label_pos.Text = pla.position();
			label_height.Text = pla.height() + " (" + pla.rost() + (eng ? " cm), " : " см), ") + pla.weight.ToString() + (eng ? " lb (" : " фунтов (") + pla.ves() + (eng ? " kg)" : " кг)");
			label_nation.Text = pla.nation;
			label_age.Text = pla.age.ToString();
			label_expir.Text = pla.expir.ToString();
			label_drafted.Text = pla.drafted;
			if (!eng)
			{
				label_contr.Text = "Контракт: " + pla.RoundWage().ToString() + " млн $ в год на " + pla.years.ToString() + " г., +" + pla.percent.ToString() + "% в год";
				// role_in_team 4 - без контракта (свободный агент).
				label_role.Text = "Роль: " + (pla.role_in_team < 3 ? new string[] { "стартовый", "запасной", "резервный" }[pla.role_in_team] : "-");
				// Stamina is shown divided by ten as a percent, so 900, the level Trenirovka_show
				// requires for training, shows as 90%.
				label_cond.Text = "Форма: " + (pla.stamina / 10).ToString() + "%, " + (pla.injured ? "травма: " + pla.injury + " (" + pla.inj_days.ToString() + " дн.)" : "здоров");
				label_ovr.Text = "Общий рейтинг: " + pla.Overall().ToString() + ", потенциал: " + (pla.sc_potenc ?? "?");
			}
			else
			{
				label_contr.Text = "Contract: " + pla.RoundWage().ToString() + " M$ a year for " + pla.years.ToString() + " years, +" + pla.percent.ToString() + "% a year";
				label_role.Text = "Role: " + (pla.role_in_team < 3 ? new string[] { "start", "bench", "reserve" }[pla.role_in_team] : "-");
				label_cond.Text = "Condition: " + (pla.stamina / 10).ToString() + "%, " + (pla.injured ? "injury: " + pla.injury + " (" + pla.inj_days.ToString() + " days)" : "healthy");
				label_ovr.Text = "Overall: " + pla.Overall().ToString() + ", potential: " + (pla.sc_potenc ?? "?");
			}
			// Groups 0 to 3 take their captions from uprazhneniya rows 4, 3, 2 and 1, so each
			// values array must follow the drill order of its row. The mental group has its own
			// list because row 0 holds only two drills.
			Gruppa(0, eng ? "Offense" : "Атака", pla.offOvr(), uprazhneniya[4], new int[] { pla.inside, pla.fg, pla.n3pts, pla.ft, pla.dunk, pla.offReb });
			Gruppa(1, eng ? "Defense" : "Защита", pla.defOvr(), uprazhneniya[3], new int[] { pla.defReb, pla.defAw, pla.posit, pla.steal, pla.block });
			Gruppa(2, eng ? "Technique" : "Техника", pla.tecOvr(), uprazhneniya[2], new int[] { pla.drib, pla.pass, pla.passCre, pla.dunkCre, pla.avoid });
			Gruppa(3, eng ? "Fitness" : "Фитнесс", pla.phiOvr(), uprazhneniya[1], new int[] { pla.speed, pla.jump, pla.agil, pla.hard, pla.fat });
			Gruppa(4, eng ? "Mental" : "Психология", pla.menOvr(), new string[] { "Leadership", "Aggression", "Flair", "Greed", "Love of the game" }, new int[] { pla.lead, pla.aggr, pla.flair, pla.greed, pla.flove });

			// Cleared first because Zapolnitel runs on every player change and Rows.Add only
			// appends.
			dataGridView1.Rows.Clear();
			foreach (CStats st in pla.player_stats)
			{
				if (st == null)
					continue;
				dataGridView1.Rows.Add(st.year.ToString(), st.team, st.games.ToString(), st.minutes_per_game_season(), st.points_per_game_season(), st.rebounds_per_game_season(),
					st.assist_per_game_season(), st.steals_per_game_season(), st.blocks_per_game_season(), st.fg_made_attempt_season(), st.n3_made_attempt_season(), st.ft_made_attempt_season());
				// A playoff row, tagged PO after the year, is added only for a season with p_games
				// above 0.
				if (st.p_games > 0)
					dataGridView1.Rows.Add(st.year.ToString() + (eng ? " PO" : " ПО"), st.team, st.p_games.ToString(), st.minutes_per_game_playoff(), st.points_per_game_playoff(), st.rebounds_per_game_playoff(),
						st.assist_per_game_playoff(), st.steals_per_game_playoff(), st.blocks_per_game_playoff(), st.fg_made_attempt_playoff(), st.n3_made_attempt_playoff(), st.ft_made_attempt_playoff());
			}
			// The career row is always added, even with no seasons; the playoff career row follows
			// only when there are playoff games.
			dataGridView1.Rows.Add(eng ? "Career" : "Карьера", "", pla.games_season_career().ToString(), pla.pg_minutes_season_career(), pla.pg_points_season_career(), pla.pg_rebounds_season_career(),
				pla.pg_assist_season_career(), pla.pg_steals_season_career(), pla.pg_block_season_career(), pla.fg_ma_season_career(), pla.n3_ma_season_career(), pla.ft_ma_season_career());
			if (pla.games_playoff_career() > 0)
				dataGridView1.Rows.Add(eng ? "Career PO" : "Карьера ПО", "", pla.games_playoff_career().ToString(), pla.pg_minutes_playoff_career(), pla.pg_points_playoff_career(), pla.pg_rebounds_playoff_career(),
					pla.pg_assist_playoff_career(), pla.pg_steals_playoff_career(), pla.pg_block_playoff_career(), pla.fg_ma_playoff_career(), pla.n3_ma_playoff_career(), pla.ft_ma_playoff_career());
			dataGridView1.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);

			listBox1.Items.Clear();
			foreach (string s in pla.injuries)
				if (s != null)
					listBox1.Items.Add(s);

			// Без игры (редактор) логотип задаёт вызывающий, а тренировки нет.
			if (MyGame == null)
			{
				tabPage1.Enabled = false;
				return;
			}
			// myTeam 50 и выше - свободный агент.
			pictureBox1.Image = pla.myTeam < MyGame.kolvo_teams ? MyGame.NBATeams[pla.myTeam].logo : null;
			Trenirovka_show();
		}

		/*
		 * Trenirovka_show()
		 *
		 * Текущая тренировка игрока и свободные тренеры клуба. Назначает тренировки сам пользователь,
		 * если он главный тренер клуба (для остальных клубов это делает CTeam.ProvestiTrenerovki),
		 * с теми же условиями: игрок не тренируется, здоров и stamina не ниже 900.
		*/
		void Trenirovka_show()
		{
			// A trainer is shown only while training_days is above zero; a trainer still set with
			// zero days left counts as no training.
			if (pla.trener != null && pla.training_days > 0)
				label_tren.Text = (eng ? "Trainer: " : "Тренер: ") + pla.trener.fullName() + " (" + pla.trener.Specialnost(eng) + "), '" + pla.cur_traning + "', "
					+ (eng ? "days left: " : "осталось дней: ") + pla.training_days.ToString();
			else
				label_tren.Text = eng ? "No training" : "Нет тренировки";
			// Rebuilt on every call, including right after an assignment. The player then has
			// training days, so no trainer is offered and the button turns off.
			trenery.Clear();
			comboBox_trener.Items.Clear();
			comboBox_drill.Items.Clear();
			CTeam t = pla.myTeam < MyGame.kolvo_teams ? MyGame.NBATeams[pla.myTeam] : null;
			// Trainers are offered only when the player is on a club whose headCoach flag is set,
			// has no running drill, is not injured and has stamina of at least 900. Only free
			// staff with Specialnost() of 6 or more are listed, because drills exist only for
			// specialities 6 to 10.
			if (t != null && t.headCoach && pla.training_days < 1 && !pla.injured && pla.stamina >= 900)
			{
				foreach (CPersonal p in t.personal)
					if (p != null && p.tr_avaliable && p.Specialnost() >= 6)
					{
						trenery.Add(p);
						comboBox_trener.Items.Add(p.fullName() + " (" + p.Specialnost(eng) + ")");
					}
			}
			// With no trainer listed the button stays off, so button_traning_Click always finds a
			// trainer at the selected index. Selecting index 0 fires
			// comboBox_trener_SelectedIndexChanged, which fills the drills.
			button_traning.Enabled = trenery.Count > 0;
			if (trenery.Count > 0)
				comboBox_trener.SelectedIndex = 0;
		}

		private void comboBox_trener_SelectedIndexChanged(object sender, EventArgs e)
		{
			comboBox_drill.Items.Clear();
			// Speciality 6 maps to uprazhneniya row 0, so a trainer with Specialnost() 7 offers
			// Speed, Jump, Agility, Power and Fatigue. The first drill is preselected, so
			// comboBox_drill.Text is not empty when the button is pressed.
			comboBox_drill.Items.AddRange(uprazhneniya[trenery[comboBox_trener.SelectedIndex].Specialnost() - 6]);
			comboBox_drill.SelectedIndex = 0;
		}

		private void button_traning_Click(object sender, EventArgs e)
		{
			// Как в ProvestiTrenerovki: срок в целых неделях, тренер занят до конца тренировки.
			CPersonal p = trenery[comboBox_trener.SelectedIndex];
			pla.trener = p;
			pla.trener_ID = (int)p.ID;
			pla.cur_traning = comboBox_drill.Text;
			// Weeks become days: SelectedIndex 2 means 3 weeks, so training_days = 21.
			pla.training_days = (comboBox_weeks.SelectedIndex + 1) * 7;
			// Marking the trainer busy keeps him out of the list that Trenirovka_show rebuilds
			// next.
			p.tr_avaliable = false;
			Trenirovka_show();
		}
	}
}
