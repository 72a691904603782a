/*
 * FormTactics
 *
 * Окно тактики: комбинация (tactic), частота её розыгрыша (freq), установки команды
 * (fast_at, def_per, shot_long, avoid_tec) и, во время матча, указания (folit, shot3, time_tyan).
*/

using System;
using System.Drawing;
using System.Windows.Forms;

namespace TBM2010
{
	/// <summary>
	/// Settings are read from and written straight to the user's club object,
	/// MyGame.NBATeams[MyGame.MyTeam]. The chosen play and how often to run it stay in the public
	/// fields tactic and freq.
	/// </summary>
	public class FormTactics : System.Windows.Forms.Form
	{
		public bool eng;
		public CMyDoc MyGame;
		/// <summary>
		/// Player names indexed by the position codes used in shema (0=C … 4=PG), so
		/// team[shema[t][i]] is the player who makes step i.
		/// </summary>
		public string[] team;
		/// <summary>
		/// freq is the index into comboBox_freq (0..4) or 5 for a one-off run. tactic is 0..4 and
		/// indexes both shema and MyGame.stra_rep.
		/// </summary>
		public short freq, tactic, otobr;

		// Порядок розыгрыша каждой комбинации, как в TacticsOrder.Update: 0=C, 1=PF, 2=SF, 3=SG, 4=PG.
		static int[][] shema = { new int[] { 4, 3, 1 }, new int[] { 4, 2, 4, 0 }, new int[] { 4, 0, 4, 3 }, new int[] { 4, 3, 1, 0, 2 }, new int[] { 4, 3, 1, 0, 4 } };
		static string[] pos = { "C", "PF", "SF", "SG", "PG" };

		private System.Windows.Forms.ListBox listBox_tactic;
		private System.Windows.Forms.Label label_shema;
		private System.Windows.Forms.Label label_freq;
		private System.Windows.Forms.ComboBox comboBox_freq;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label_fast;
		private System.Windows.Forms.TrackBar trackBar_fast;
		private System.Windows.Forms.Label label_def;
		private System.Windows.Forms.TrackBar trackBar_def;
		private System.Windows.Forms.Label label_long;
		private System.Windows.Forms.TrackBar trackBar_long;
		private System.Windows.Forms.Label label_tec;
		private System.Windows.Forms.TrackBar trackBar_tec;
		private System.Windows.Forms.GroupBox groupBox_game;
		private System.Windows.Forms.CheckBox checkBox_folit;
		private System.Windows.Forms.CheckBox checkBox_shot3;
		private System.Windows.Forms.CheckBox checkBox_time;
		private System.Windows.Forms.Button button1;
		public System.Windows.Forms.Button button2;
		private System.Windows.Forms.Button button3;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// eng has to be set before InitializeComponent, because every caption there is chosen by
		/// it.
		/// </summary>
		public FormTactics(bool engl)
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

		/// <summary>
		/// The five list entries line up with the five rows of shema. Every track bar covers 1..5
		/// and starts at 3 until Load puts in the club's values.
		/// </summary>
		private void InitializeComponent()
		{
			this.listBox_tactic = new System.Windows.Forms.ListBox();
			this.label_shema = new System.Windows.Forms.Label();
			this.label_freq = new System.Windows.Forms.Label();
			this.comboBox_freq = new System.Windows.Forms.ComboBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label_fast = new System.Windows.Forms.Label();
			this.trackBar_fast = new System.Windows.Forms.TrackBar();
			this.label_def = new System.Windows.Forms.Label();
			this.trackBar_def = new System.Windows.Forms.TrackBar();
			this.label_long = new System.Windows.Forms.Label();
			this.trackBar_long = new System.Windows.Forms.TrackBar();
			this.label_tec = new System.Windows.Forms.Label();
			this.trackBar_tec = new System.Windows.Forms.TrackBar();
			this.groupBox_game = new System.Windows.Forms.GroupBox();
			this.checkBox_folit = new System.Windows.Forms.CheckBox();
			this.checkBox_shot3 = new System.Windows.Forms.CheckBox();
			this.checkBox_time = new System.Windows.Forms.CheckBox();
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.button3 = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.groupBox_game.SuspendLayout();
			this.SuspendLayout();
			//
			// listBox_tactic
			//
			this.listBox_tactic.Location = new System.Drawing.Point(12, 12);
			this.listBox_tactic.Name = "listBox_tactic";
			this.listBox_tactic.Size = new System.Drawing.Size(150, 82);
			for (int i = 1; i <= 5; i++)
				this.listBox_tactic.Items.Add((eng ? "Play " : "Комбинация ") + i.ToString());
			this.listBox_tactic.SelectedIndexChanged += new System.EventHandler(this.listBox_tactic_SelectedIndexChanged);
			//
			// label_shema
			//
			this.label_shema.Location = new System.Drawing.Point(175, 12);
			this.label_shema.Name = "label_shema";
			this.label_shema.Size = new System.Drawing.Size(300, 100);
			//
			// label_freq
			//
			this.label_freq.Location = new System.Drawing.Point(12, 120);
			this.label_freq.Name = "label_freq";
			this.label_freq.Size = new System.Drawing.Size(150, 20);
			if (!eng) this.label_freq.Text = "Частота розыгрыша:"; else this.label_freq.Text = "How often to run it:";
			//
			// comboBox_freq
			//
			this.comboBox_freq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_freq.Location = new System.Drawing.Point(175, 117);
			this.comboBox_freq.Name = "comboBox_freq";
			this.comboBox_freq.Size = new System.Drawing.Size(150, 21);
			if (!eng) this.comboBox_freq.Items.AddRange(new object[] { "никогда", "5% атак", "10% атак", "30% атак", "всегда" });
			else this.comboBox_freq.Items.AddRange(new object[] { "never", "5% of attacks", "10% of attacks", "30% of attacks", "always" });
			//
			// groupBox1
			//
			this.groupBox1.Controls.Add(this.label_fast);
			this.groupBox1.Controls.Add(this.trackBar_fast);
			this.groupBox1.Controls.Add(this.label_def);
			this.groupBox1.Controls.Add(this.trackBar_def);
			this.groupBox1.Controls.Add(this.label_long);
			this.groupBox1.Controls.Add(this.trackBar_long);
			this.groupBox1.Controls.Add(this.label_tec);
			this.groupBox1.Controls.Add(this.trackBar_tec);
			this.groupBox1.Location = new System.Drawing.Point(12, 150);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(463, 130);
			if (!eng) this.groupBox1.Text = "Установки команды"; else this.groupBox1.Text = "Team settings";
			this.label_fast.Location = new System.Drawing.Point(10, 22);
			this.label_fast.Size = new System.Drawing.Size(210, 20);
			if (!eng) this.label_fast.Text = "Передачи - быстрый бросок"; else this.label_fast.Text = "Passing - quick shots";
			this.trackBar_fast.Location = new System.Drawing.Point(10, 42);
			this.label_def.Location = new System.Drawing.Point(240, 22);
			this.label_def.Size = new System.Drawing.Size(210, 20);
			if (!eng) this.label_def.Text = "Зонная защита - прессинг"; else this.label_def.Text = "Zone defense - pressing";
			this.trackBar_def.Location = new System.Drawing.Point(240, 42);
			this.label_long.Location = new System.Drawing.Point(10, 76);
			this.label_long.Size = new System.Drawing.Size(210, 20);
			if (!eng) this.label_long.Text = "Игра под кольцом - броски издали"; else this.label_long.Text = "Inside game - long shots";
			this.trackBar_long.Location = new System.Drawing.Point(10, 96);
			this.label_tec.Location = new System.Drawing.Point(240, 76);
			this.label_tec.Size = new System.Drawing.Size(210, 20);
			if (!eng) this.label_tec.Text = "Проход силой - дриблинг"; else this.label_tec.Text = "Power drives - dribbling";
			this.trackBar_tec.Location = new System.Drawing.Point(240, 96);
			foreach (System.Windows.Forms.TrackBar tb in new System.Windows.Forms.TrackBar[] { this.trackBar_fast, this.trackBar_def, this.trackBar_long, this.trackBar_tec })
			{
				tb.AutoSize = false;
				tb.Size = new System.Drawing.Size(210, 28);
				tb.Minimum = 1;
				tb.Maximum = 5;
				tb.Value = 3;
			}
			//
			// groupBox_game
			//
			this.groupBox_game.Controls.Add(this.checkBox_folit);
			this.groupBox_game.Controls.Add(this.checkBox_shot3);
			this.groupBox_game.Controls.Add(this.checkBox_time);
			this.groupBox_game.Location = new System.Drawing.Point(12, 286);
			this.groupBox_game.Name = "groupBox_game";
			this.groupBox_game.Size = new System.Drawing.Size(463, 50);
			if (!eng) this.groupBox_game.Text = "Указания на матч"; else this.groupBox_game.Text = "Game orders";
			this.checkBox_folit.Location = new System.Drawing.Point(10, 20);
			this.checkBox_folit.Size = new System.Drawing.Size(140, 22);
			if (!eng) this.checkBox_folit.Text = "Фолить"; else this.checkBox_folit.Text = "Foul on purpose";
			this.checkBox_shot3.Location = new System.Drawing.Point(160, 20);
			this.checkBox_shot3.Size = new System.Drawing.Size(140, 22);
			if (!eng) this.checkBox_shot3.Text = "Бросать трёхочковые"; else this.checkBox_shot3.Text = "Hurry threes";
			this.checkBox_time.Location = new System.Drawing.Point(310, 20);
			this.checkBox_time.Size = new System.Drawing.Size(140, 22);
			if (!eng) this.checkBox_time.Text = "Тянуть время"; else this.checkBox_time.Text = "Run the clock";
			//
			// button1, button2, button3
			//
			this.button1.Location = new System.Drawing.Point(12, 346);
			this.button1.Size = new System.Drawing.Size(140, 26);
			this.button1.Name = "button1";
			if (!eng) this.button1.Text = "сохранить и выйти"; else this.button1.Text = "save and exit";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			this.button2.Location = new System.Drawing.Point(174, 346);
			this.button2.Size = new System.Drawing.Size(140, 26);
			this.button2.Name = "button2";
			if (!eng) this.button2.Text = "разыграть сейчас"; else this.button2.Text = "run it now";
			this.button2.Click += new System.EventHandler(this.button2_Click);
			this.button3.Location = new System.Drawing.Point(335, 346);
			this.button3.Size = new System.Drawing.Size(140, 26);
			this.button3.Name = "button3";
			if (!eng) this.button3.Text = "отменить и выйти"; else this.button3.Text = "cancel and exit";
			this.button3.Click += new System.EventHandler(this.button3_Click);
			//
			// FormTactics
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Honeydew;
			this.ClientSize = new System.Drawing.Size(487, 384);
			this.Controls.Add(this.listBox_tactic);
			this.Controls.Add(this.label_shema);
			this.Controls.Add(this.label_freq);
			this.Controls.Add(this.comboBox_freq);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.groupBox_game);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.button3);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormTactics";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			if (!eng) this.Text = "Тактика"; else this.Text = "Tactics";
			this.Load += new System.EventHandler(this.FormTactics_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox_game.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		public void SetIcon(Icon icon)
		{
			this.Icon = icon;
		}

		/// <summary>
		/// MyGame, team, tactic and freq must be set before the form is shown. Setting
		/// listBox_tactic.SelectedIndex raises SelectedIndexChanged, which fills label_shema.
		/// </summary>
		private void FormTactics_Load(object sender, EventArgs e)
		{
			CTeam t = MyGame.NBATeams[MyGame.MyTeam];
			listBox_tactic.SelectedIndex = tactic;
			// freq 5 (разыграть один раз) после розыгрыша станет 0, поэтому в списке это "никогда".
			comboBox_freq.SelectedIndex = freq % 5;
			// A TrackBar throws if Value is outside 1..5, so the club's settings have to be in
			// that range.
			trackBar_fast.Value = t.fast_at;
			trackBar_def.Value = t.def_per;
			trackBar_long.Value = t.shot_long;
			trackBar_tec.Value = t.avoid_tec;
			checkBox_folit.Checked = t.folit;
			checkBox_shot3.Checked = t.shot3;
			checkBox_time.Checked = t.time_tyan;
			// Указания сбрасываются при начале матча, поэтому они видны только во время игры.
			groupBox_game.Visible = MyGame.game_st;
		}

		/// <summary>
		/// Lists the steps of the play, marks the last step as the shot and adds the familiarity
		/// figure. Example for play 0: "1. PG team[4]", "2. SG team[3]", "3. PF team[1] - shot". A
		/// negative stra_rep is shown as 0.
		/// </summary>
		private void listBox_tactic_SelectedIndexChanged(object sender, EventArgs e)
		{
			int t = listBox_tactic.SelectedIndex;
			string s = "";
			for (int i = 0; i < shema[t].Length; i++)
				s += (i + 1).ToString() + ". " + pos[shema[t][i]] + "  " + team[shema[t][i]] + (i + 1 == shema[t].Length ? (eng ? "  - shot" : "  - бросок") : "") + "\n";
			if (!eng) s += "\nСыгранность: "; else s += "\nFamiliarity: ";
			label_shema.Text = s + Math.Max(0, MyGame.stra_rep[t]).ToString();
		}

		private void button1_Click(object sender, EventArgs e)
		{
			// Keeps the old freq unless the user changed the list. With freq 5 the list shows 0,
			// so leaving it alone keeps the pending run of 5. With freq 3, picking index 1 saves
			// 1.
			Sohranit(comboBox_freq.SelectedIndex != freq % 5 ? (short)comboBox_freq.SelectedIndex : freq);
		}

		private void button2_Click(object sender, EventArgs e)
		{
			// freq 5: комбинация разыгрывается в каждой атаке, пока не закончится броском, затем freq = 0.
			Sohranit(5);
		}

		private void button3_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// tactic is stored before MyGame.to.Create(tactic), so the order is built for the newly
		/// chosen play.
		/// </summary>
		void Sohranit(short f)
		{
			CTeam t = MyGame.NBATeams[MyGame.MyTeam];
			freq = f;
			tactic = (short)listBox_tactic.SelectedIndex;
			t.fast_at = trackBar_fast.Value;
			t.def_per = trackBar_def.Value;
			t.shot_long = trackBar_long.Value;
			t.avoid_tec = trackBar_tec.Value;
			t.folit = checkBox_folit.Checked;
			t.shot3 = checkBox_shot3.Checked;
			t.time_tyan = checkBox_time.Checked;
			// Движок при freq != 0 читает MyGame.to, а создаётся он только при загрузке сохранения.
			if (freq != 0)
			{
				if (MyGame.to == null)
					MyGame.to = new TacticsOrder();
				MyGame.to.Create(tactic);
				// Create заводит пустой порядок; в матче его заполняет Update, как при начале игры.
				if (MyGame.game_st && MyGame.home_t.headCoach)
					MyGame.to.Update(MyGame.home_t);
				if (MyGame.game_st && MyGame.away_t.headCoach)
					MyGame.to.Update(MyGame.away_t);
			}
			this.Close();
		}
	}
}
