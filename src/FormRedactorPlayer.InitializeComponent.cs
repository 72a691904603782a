/*
 * Edits one player taken either from a league editor row (dr) or from a draft prospect (rookie),
 * which the caller sets before showing the form. On Load, FromRow or FromPlayer copies the source
 * into the controls. Save writes the controls back with ToRow or ToPlayer, sets created and
 * closes; dr takes precedence both times. The 31 rating and potential controls sit in rats in the
 * order of rat_columns, so row columns and the prospect's fields are matched by index.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace TBM2010
{
	/// <summary>
	/// Edits one player: a Players row of the league editor (ds, dr) or, in game, a draft prospect
	/// (rookie). Save writes the fields back and sets created.
	/// </summary>
	public partial class FormRedactorPlayer
	{
		public Boolean eng;
		public DataSet ds;
		public DataRow dr;
		public String[] files;
		public byte[] image_buf;
		public CPlayer rookie;
		/// <summary>
		/// Set only by Save in this class; closing through cancel leaves it as it was.
		/// </summary>
		public bool created;
		/// <summary>
		/// Find form; DestroyComponents disposes it and clears the reference.
		/// </summary>
		private FormRedactorFind frf;

		public System.Windows.Forms.TextBox textBox_name;
		public System.Windows.Forms.TextBox textBox_last_name;
		private System.Windows.Forms.TextBox textBox_country;
		private System.Windows.Forms.TextBox textBox_drafted;
		private System.Windows.Forms.ComboBox comboBox_pos1;
		private System.Windows.Forms.ComboBox comboBox_pos2;
		private System.Windows.Forms.CheckBox checkBox_sixth;
		private System.Windows.Forms.NumericUpDown numericUpDown_foot, numericUpDown_inch, numericUpDown_weight, numericUpDown_age,
			numericUpDown_exp, numericUpDown_wage, numericUpDown_years, numericUpDown_percent, numericUpDown_role;
		private System.Windows.Forms.NumericUpDown numericUpDown_variation;
		private System.Windows.Forms.Button button_find;
		private System.Windows.Forms.Button button_save;
		private System.Windows.Forms.Button button_cancel;
		private System.Windows.Forms.NumericUpDown numericUpDown_inside, numericUpDown_fg, numericUpDown_3p, numericUpDown_ft,
			numericUpDown_dunk, numericUpDown_offReb, numericUpDown_defReb, numericUpDown_posit, numericUpDown_block,
			numericUpDown_steal, numericUpDown_defAw, numericUpDown_drib, numericUpDown_avoid, numericUpDown_pass,
			numericUpDown_passCre, numericUpDown_dunkCre, numericUpDown_speed, numericUpDown_jump, numericUpDown_agil,
			numericUpDown_hard, numericUpDown_fat, numericUpDown_lead, numericUpDown_aggr, numericUpDown_flair,
			numericUpDown_greed, numericUpDown_flove, numericUpDown_potOff, numericUpDown_potDef, numericUpDown_potTec,
			numericUpDown_potFit, numericUpDown_potPer;
		// Ticked, a rating is a criterion of the find-similar search.
		private System.Windows.Forms.CheckBox linkLabel_inside, linkLabel_fg, linkLabel_3p, linkLabel_ft, linkLabel_dunk,
			linkLabel_offReb, linkLabel_defReb, linkLabel_posit, linkLabel_block, linkLabel_steal, linkLabel_defAw,
			linkLabel_drib, linkLabel_avoid, linkLabel_pass, linkLabel_passCre, linkLabel_dunkCre, linkLabel_speed,
			linkLabel_jump, linkLabel_agil, linkLabel_hard, linkLabel_fat, linkLabel_lead, linkLabel_aggr, linkLabel_flair,
			linkLabel_greed, linkLabel_flove, linkLabel_potOff, linkLabel_potDef, linkLabel_potTec, linkLabel_potFit,
			linkLabel_potPer;
		/// <summary>
		/// Built in InitializeComponent. Index i pairs with rat_columns[i], the i-th tick box and
		/// caption, and the i-th value in FromPlayer.
		/// </summary>
		private System.Windows.Forms.NumericUpDown[] rats;

		// Players columns of the ratings and potentials, in the order of rats.
		internal static readonly String[] rat_columns = { "rating_inside", "rating_fg", "rating_3p", "rating_ft", "rating_dunk",
			"rating_offReb", "rating_defReb", "rating_posit", "rating_block", "rating_steal", "rating_defAw", "rating_drib",
			"rating_avoid", "rating_pass", "rating_passCre", "rating_dunkCre", "rating_speed", "rating_jump", "rating_agil",
			"rating_hard", "rating_fat", "rating_lead", "rating_aggr", "rating_flair", "rating_greed", "rating_flove",
			"pot_off", "pot_def", "pot_tec", "pot_fit", "pot_per" };

		/// <summary>
		/// eng must be given here: InitializeComponent reads it to pick every caption, and changing
		/// it later changes no text.
		/// </summary>
		public FormRedactorPlayer(Boolean engl)
		{
			eng = engl;
			InitializeComponent();
			this.ShowInTaskbar = false;
		}

		/// <summary>
		/// Personal fields go in two columns of eight: field i sits in column i / 8 and row i % 8,
		/// so i = 9 (role) lands at (395, 38). numericUpDown_inch is not in that list; it is placed
		/// by hand beside the foot field, which as i = 4 sits at (105, 116). The 31 rating pairs
		/// follow in columns of eleven, so i = 26 puts its tick at (402, 334) and its value at
		/// (540, 334).
		/// </summary>
		private void InitializeComponent()
		{
			this.textBox_name = new System.Windows.Forms.TextBox();
			this.textBox_last_name = new System.Windows.Forms.TextBox();
			this.comboBox_pos1 = new System.Windows.Forms.ComboBox();
			this.comboBox_pos2 = new System.Windows.Forms.ComboBox();
			this.numericUpDown_foot = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_inch = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_weight = new System.Windows.Forms.NumericUpDown();
			this.textBox_country = new System.Windows.Forms.TextBox();
			this.numericUpDown_age = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_exp = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_role = new System.Windows.Forms.NumericUpDown();
			this.checkBox_sixth = new System.Windows.Forms.CheckBox();
			this.numericUpDown_wage = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_years = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_percent = new System.Windows.Forms.NumericUpDown();
			this.textBox_drafted = new System.Windows.Forms.TextBox();
			this.numericUpDown_variation = new System.Windows.Forms.NumericUpDown();
			this.button_find = new System.Windows.Forms.Button();
			this.button_save = new System.Windows.Forms.Button();
			this.button_cancel = new System.Windows.Forms.Button();
			this.linkLabel_inside = new CheckBox(); this.numericUpDown_inside = new NumericUpDown();
			this.linkLabel_fg = new CheckBox(); this.numericUpDown_fg = new NumericUpDown();
			this.linkLabel_3p = new CheckBox(); this.numericUpDown_3p = new NumericUpDown();
			this.linkLabel_ft = new CheckBox(); this.numericUpDown_ft = new NumericUpDown();
			this.linkLabel_dunk = new CheckBox(); this.numericUpDown_dunk = new NumericUpDown();
			this.linkLabel_offReb = new CheckBox(); this.numericUpDown_offReb = new NumericUpDown();
			this.linkLabel_defReb = new CheckBox(); this.numericUpDown_defReb = new NumericUpDown();
			this.linkLabel_posit = new CheckBox(); this.numericUpDown_posit = new NumericUpDown();
			this.linkLabel_block = new CheckBox(); this.numericUpDown_block = new NumericUpDown();
			this.linkLabel_steal = new CheckBox(); this.numericUpDown_steal = new NumericUpDown();
			this.linkLabel_defAw = new CheckBox(); this.numericUpDown_defAw = new NumericUpDown();
			this.linkLabel_drib = new CheckBox(); this.numericUpDown_drib = new NumericUpDown();
			this.linkLabel_avoid = new CheckBox(); this.numericUpDown_avoid = new NumericUpDown();
			this.linkLabel_pass = new CheckBox(); this.numericUpDown_pass = new NumericUpDown();
			this.linkLabel_passCre = new CheckBox(); this.numericUpDown_passCre = new NumericUpDown();
			this.linkLabel_dunkCre = new CheckBox(); this.numericUpDown_dunkCre = new NumericUpDown();
			this.linkLabel_speed = new CheckBox(); this.numericUpDown_speed = new NumericUpDown();
			this.linkLabel_jump = new CheckBox(); this.numericUpDown_jump = new NumericUpDown();
			this.linkLabel_agil = new CheckBox(); this.numericUpDown_agil = new NumericUpDown();
			this.linkLabel_hard = new CheckBox(); this.numericUpDown_hard = new NumericUpDown();
			this.linkLabel_fat = new CheckBox(); this.numericUpDown_fat = new NumericUpDown();
			this.linkLabel_lead = new CheckBox(); this.numericUpDown_lead = new NumericUpDown();
			this.linkLabel_aggr = new CheckBox(); this.numericUpDown_aggr = new NumericUpDown();
			this.linkLabel_flair = new CheckBox(); this.numericUpDown_flair = new NumericUpDown();
			this.linkLabel_greed = new CheckBox(); this.numericUpDown_greed = new NumericUpDown();
			this.linkLabel_flove = new CheckBox(); this.numericUpDown_flove = new NumericUpDown();
			this.linkLabel_potOff = new CheckBox(); this.numericUpDown_potOff = new NumericUpDown();
			this.linkLabel_potDef = new CheckBox(); this.numericUpDown_potDef = new NumericUpDown();
			this.linkLabel_potTec = new CheckBox(); this.numericUpDown_potTec = new NumericUpDown();
			this.linkLabel_potFit = new CheckBox(); this.numericUpDown_potFit = new NumericUpDown();
			this.linkLabel_potPer = new CheckBox(); this.numericUpDown_potPer = new NumericUpDown();
			this.SuspendLayout();
			// 
			// personal data: two columns of caption and field
			// 
			this.comboBox_pos1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_pos1.Items.AddRange(new object[] { "C", "PF", "SF", "SG", "PG" });
			this.comboBox_pos2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_pos2.Items.AddRange(new object[] { "", "C", "PF", "SF", "SG", "PG" });
			this.numericUpDown_role.Maximum = new decimal(4);
			this.numericUpDown_foot.Maximum = new decimal(9);
			this.numericUpDown_inch.Maximum = new decimal(11);
			this.numericUpDown_weight.Maximum = new decimal(500);
			this.numericUpDown_age.Maximum = new decimal(60);
			this.numericUpDown_exp.Maximum = new decimal(30);
			this.numericUpDown_wage.DecimalPlaces = 3;
			this.numericUpDown_wage.Maximum = new decimal(100);
			this.numericUpDown_years.Maximum = new decimal(10);
			this.checkBox_sixth.Text = "";
			this.numericUpDown_inch.Location = new System.Drawing.Point(180, 116);
			this.numericUpDown_inch.Width = 70;
			this.Controls.Add(this.numericUpDown_inch);
			String[] captions;
			if (!eng)
				captions = new String[] { "Имя", "Фамилия", "Позиция", "Позиция 2", "Рост (фт, д)", "Вес", "Страна",
					"Возраст", "Опыт", "Роль (0 - старт)", "6-й игрок", "Зарплата, $M", "Лет", "Процент", "Драфт" };
			else
				captions = new String[] { "First name", "Last name", "Position", "Position 2", "Height (ft, in)", "Weight", "Country",
					"Age", "Experience", "Role (0 - start)", "Sixth man", "Wage, $M", "Years", "Percent", "Drafted" };
			Control[] fields = { this.textBox_name, this.textBox_last_name, this.comboBox_pos1, this.comboBox_pos2,
				this.numericUpDown_foot, this.numericUpDown_weight, this.textBox_country, this.numericUpDown_age,
				this.numericUpDown_exp, this.numericUpDown_role, this.checkBox_sixth, this.numericUpDown_wage,
				this.numericUpDown_years, this.numericUpDown_percent, this.textBox_drafted };
			for (int i = 0; i < fields.Length; i++)
			{
				Label caption = new Label();
				caption.AutoSize = true;
				caption.Location = new System.Drawing.Point(12 + (i / 8) * 290, 15 + (i % 8) * 26);
				caption.Text = captions[i];
				fields[i].Location = new System.Drawing.Point(105 + (i / 8) * 290, 12 + (i % 8) * 26);
				if (fields[i] is TextBox) fields[i].Width = 150;
				if (fields[i] is ComboBox) fields[i].Width = 60;
				if (fields[i] is NumericUpDown) fields[i].Width = 70;
				this.Controls.Add(caption);
				this.Controls.Add(fields[i]);
			}
			// 
			// ratings and potentials: three columns of tick box and value
			// 
			String[] names;
			if (!eng)
				names = new String[] { "Игра в зоне", "Средний бросок", "Трёхочковые", "Штрафные", "Данк", "Подбор в нап.",
					"Подбор в защ.", "Позиция", "Блок", "Перехват", "Защита", "Дриблинг", "Обыгрыш", "Пас", "Креатив паса",
					"Разнообр. данков", "Скорость", "Прыжок", "Ловкость", "Сила", "Выносливость", "Лидерство", "Агрессия",
					"Чутьё", "Жадность", "Популярность", "Потенц. нап.", "Потенц. защ.", "Потенц. техн.", "Потенц. физ.", "Потенц. псих." };
			else
				names = new String[] { "Inside Scoring", "Field Goal", "3-Point Shot", "Free Throw", "Dunk", "Offensive Rebound",
					"Defensive Rebound", "Positioning", "Block", "Steal", "Defensive Awareness", "Dribble", "Defender Avoiding",
					"Passing", "Pass Creativity", "Dunk Variety", "Speed", "Jump", "Agility", "Power", "Fatigue", "Leadership",
					"Aggression", "Flair", "Greed", "Popularity", "Offense pot.", "Defense pot.", "Technique pot.", "Physical pot.", "Mental pot." };
			CheckBox[] ticks = { linkLabel_inside, linkLabel_fg, linkLabel_3p, linkLabel_ft, linkLabel_dunk, linkLabel_offReb,
				linkLabel_defReb, linkLabel_posit, linkLabel_block, linkLabel_steal, linkLabel_defAw, linkLabel_drib, linkLabel_avoid,
				linkLabel_pass, linkLabel_passCre, linkLabel_dunkCre, linkLabel_speed, linkLabel_jump, linkLabel_agil, linkLabel_hard,
				linkLabel_fat, linkLabel_lead, linkLabel_aggr, linkLabel_flair, linkLabel_greed, linkLabel_flove, linkLabel_potOff,
				linkLabel_potDef, linkLabel_potTec, linkLabel_potFit, linkLabel_potPer };
			this.rats = new NumericUpDown[] { numericUpDown_inside, numericUpDown_fg, numericUpDown_3p, numericUpDown_ft,
				numericUpDown_dunk, numericUpDown_offReb, numericUpDown_defReb, numericUpDown_posit, numericUpDown_block,
				numericUpDown_steal, numericUpDown_defAw, numericUpDown_drib, numericUpDown_avoid, numericUpDown_pass,
				numericUpDown_passCre, numericUpDown_dunkCre, numericUpDown_speed, numericUpDown_jump, numericUpDown_agil,
				numericUpDown_hard, numericUpDown_fat, numericUpDown_lead, numericUpDown_aggr, numericUpDown_flair,
				numericUpDown_greed, numericUpDown_flove, numericUpDown_potOff, numericUpDown_potDef, numericUpDown_potTec,
				numericUpDown_potFit, numericUpDown_potPer };
			for (int i = 0; i < ticks.Length; i++)
			{
				ticks[i].Location = new System.Drawing.Point(12 + (i / 11) * 195, 230 + (i % 11) * 26);
				ticks[i].Size = new System.Drawing.Size(135, 20);
				ticks[i].Text = names[i];
				rats[i].Location = new System.Drawing.Point(150 + (i / 11) * 195, 230 + (i % 11) * 26);
				rats[i].Width = 45;
				rats[i].Maximum = new decimal(99);
				this.Controls.Add(ticks[i]);
				this.Controls.Add(rats[i]);
			}
			// 
			// numericUpDown_variation, button_find
			// 
			this.numericUpDown_variation.Location = new System.Drawing.Point(400, 492);
			this.numericUpDown_variation.Width = 45;
			this.numericUpDown_variation.Value = new decimal(5);
			this.button_find.Location = new System.Drawing.Point(450, 490);
			this.button_find.Size = new System.Drawing.Size(135, 23);
			if (!eng)
				this.button_find.Text = "найти похожих (±)";
			else
				this.button_find.Text = "find similar (±)";
			this.button_find.Click += new System.EventHandler(this.button_find_Click);
			// 
			// button_save, button_cancel
			// 
			this.button_save.Location = new System.Drawing.Point(12, 525);
			this.button_save.Size = new System.Drawing.Size(100, 23);
			this.button_save.Click += new System.EventHandler(this.button_save_Click);
			this.button_cancel.Location = new System.Drawing.Point(118, 525);
			this.button_cancel.Size = new System.Drawing.Size(100, 23);
			this.button_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			if (!eng)
			{
				this.button_save.Text = "сохранить";
				this.button_cancel.Text = "отмена";
			}
			else
			{
				this.button_save.Text = "save";
				this.button_cancel.Text = "cancel";
			}
			// 
			// FormRedactorPlayer
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.MistyRose;
			this.ClientSize = new System.Drawing.Size(600, 560);
			this.Controls.Add(this.numericUpDown_variation);
			this.Controls.Add(this.button_find);
			this.Controls.Add(this.button_save);
			this.Controls.Add(this.button_cancel);
			this.CancelButton = this.button_cancel;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormRedactorPlayer";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			if (!eng)
				this.Text = "Игрок";
			else
				this.Text = "Player";
			this.Load += new System.EventHandler(this.FormRedactorPlayer_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private void DestroyComponents()
		{
			if (frf != null && !frf.IsDisposed)
				frf.Dispose();
			frf = null;
		}

		/// <summary>
		/// Shows the player given by the caller. The search needs a row of the league, so a
		/// rookie is edited without it.
		/// </summary>
		private void FormRedactorPlayer_Load(object sender, EventArgs e)
		{
			// dr wins when both are set; with neither, the controls keep their defaults.
			if (dr != null)
				FromRow();
			else if (rookie != null)
				FromPlayer();
			button_find.Visible = numericUpDown_variation.Visible = dr != null;
		}

		private void button_save_Click(object sender, EventArgs e)
		{
			// Same precedence as on load; created is set and the form closes even when neither
			// source is set.
			if (dr != null)
				ToRow();
			else if (rookie != null)
				ToPlayer();
			created = true;
			this.Close();
		}

		private void FromRow()
		{
			// Each cast must match the column's stored type exactly (String, Byte, Int16, Double,
			// bool), and a DBNull in any of these columns makes the cast throw.
			textBox_name.Text = (String)dr["first_name"];
			textBox_last_name.Text = (String)dr["last_name"];
			comboBox_pos1.SelectedItem = (String)dr["pos1"];
			comboBox_pos2.SelectedItem = (String)dr["pos2"];
			// Assigning Value outside a control's Minimum..Maximum throws, so stored values must
			// fit the ranges set in InitializeComponent, such as age up to 60 or a rating up to
			// 99.
			numericUpDown_foot.Value = (Byte)dr["height_foot"];
			numericUpDown_inch.Value = (Byte)dr["height_inch"];
			numericUpDown_weight.Value = (Int16)dr["weight"];
			textBox_country.Text = (String)dr["country"];
			numericUpDown_age.Value = (Byte)dr["age"];
			numericUpDown_exp.Value = (Byte)dr["experience"];
			numericUpDown_role.Value = (Byte)dr["role_in_team"];
			checkBox_sixth.Checked = (bool)dr["sixth_man"];
			// The value goes through decimal because the wage control keeps three decimal places.
			numericUpDown_wage.Value = (decimal)(Double)dr["contract_wage"];
			numericUpDown_years.Value = (Byte)dr["contract_length"];
			numericUpDown_percent.Value = (Byte)dr["contract_percent"];
			// drafted is not kept for draft prospects
			textBox_drafted.Text = dr["drafted"] as String;
			// Convert.ToDecimal accepts whatever numeric type each rating column holds, unlike the
			// fixed casts above.
			for (int i = 0; i < rats.Length; i++)
				rats[i].Value = Convert.ToDecimal(dr[rat_columns[i]]);
		}

		/// <summary>
		/// The row's columns convert the values to their own types.
		/// </summary>
		private void ToRow()
		{
			dr["first_name"] = textBox_name.Text;
			dr["last_name"] = textBox_last_name.Text;
			dr["pos1"] = comboBox_pos1.Text;
			// The empty first item of comboBox_pos2 writes an empty string when there is no second
			// position.
			dr["pos2"] = comboBox_pos2.Text;
			dr["height_foot"] = numericUpDown_foot.Value;
			dr["height_inch"] = numericUpDown_inch.Value;
			dr["weight"] = numericUpDown_weight.Value;
			dr["country"] = textBox_country.Text;
			dr["age"] = numericUpDown_age.Value;
			dr["experience"] = numericUpDown_exp.Value;
			dr["role_in_team"] = numericUpDown_role.Value;
			dr["sixth_man"] = checkBox_sixth.Checked;
			dr["contract_wage"] = numericUpDown_wage.Value;
			dr["contract_length"] = numericUpDown_years.Value;
			dr["contract_percent"] = numericUpDown_percent.Value;
			// An empty drafted box writes an empty string, not DBNull.
			dr["drafted"] = textBox_drafted.Text;
			for (int i = 0; i < rats.Length; i++)
				dr[rat_columns[i]] = rats[i].Value;
		}

		private void FromPlayer()
		{
			// Copies the same fields as FromRow, but from the prospect's own fields.
			textBox_name.Text = rookie.name;
			textBox_last_name.Text = rookie.surname;
			comboBox_pos1.SelectedItem = rookie.pos1;
			comboBox_pos2.SelectedItem = rookie.pos2;
			numericUpDown_foot.Value = rookie.foot;
			numericUpDown_inch.Value = rookie.duym;
			numericUpDown_weight.Value = rookie.weight;
			textBox_country.Text = rookie.nation;
			numericUpDown_age.Value = rookie.age;
			numericUpDown_exp.Value = rookie.expir;
			numericUpDown_role.Value = rookie.role_in_team;
			checkBox_sixth.Checked = rookie.sixth;
			numericUpDown_wage.Value = (decimal)rookie.wage;
			numericUpDown_years.Value = rookie.years;
			numericUpDown_percent.Value = rookie.percent;
			textBox_drafted.Text = rookie.drafted;
			// Must list the prospect's ratings in the order of rats, since the loop below copies
			// them by index.
			int[] values = { rookie.inside, rookie.fg, rookie.n3pts, rookie.ft, rookie.dunk, rookie.offReb, rookie.defReb,
				rookie.posit, rookie.block, rookie.steal, rookie.defAw, rookie.drib, rookie.avoid, rookie.pass, rookie.passCre,
				rookie.dunkCre, rookie.speed, rookie.jump, rookie.agil, rookie.hard, rookie.fat, rookie.lead, rookie.aggr,
				rookie.flair, rookie.greed, rookie.flove, rookie.offpot, rookie.defpot, rookie.tecpot, rookie.phipot, rookie.menpot };
			for (int i = 0; i < rats.Length; i++)
				rats[i].Value = values[i];
		}

		private void ToPlayer()
		{
			// Writes each rating through its named control rather than through rats, so a new
			// rating needs a line here as well as a place in rats and rat_columns.
			rookie.name = textBox_name.Text;
			rookie.surname = textBox_last_name.Text;
			rookie.pos1 = comboBox_pos1.Text;
			rookie.pos2 = comboBox_pos2.Text;
			// C=5 ... PG=1, as ReadXML sets it
			rookie.amplua = 5 - comboBox_pos1.SelectedIndex;
			rookie.foot = (int)numericUpDown_foot.Value;
			rookie.duym = (int)numericUpDown_inch.Value;
			rookie.weight = (int)numericUpDown_weight.Value;
			rookie.nation = textBox_country.Text;
			rookie.age = (int)numericUpDown_age.Value;
			rookie.expir = (int)numericUpDown_exp.Value;
			rookie.role_in_team = (int)numericUpDown_role.Value;
			rookie.sixth = checkBox_sixth.Checked;
			// Converts back to double from the three-place decimal control.
			rookie.wage = (double)numericUpDown_wage.Value;
			rookie.years = (int)numericUpDown_years.Value;
			rookie.percent = (int)numericUpDown_percent.Value;
			rookie.drafted = textBox_drafted.Text;
			rookie.inside = (int)numericUpDown_inside.Value;
			rookie.fg = (int)numericUpDown_fg.Value;
			rookie.n3pts = (int)numericUpDown_3p.Value;
			rookie.ft = (int)numericUpDown_ft.Value;
			rookie.dunk = (int)numericUpDown_dunk.Value;
			rookie.offReb = (int)numericUpDown_offReb.Value;
			rookie.defReb = (int)numericUpDown_defReb.Value;
			rookie.posit = (int)numericUpDown_posit.Value;
			rookie.block = (int)numericUpDown_block.Value;
			rookie.steal = (int)numericUpDown_steal.Value;
			rookie.defAw = (int)numericUpDown_defAw.Value;
			rookie.drib = (int)numericUpDown_drib.Value;
			rookie.avoid = (int)numericUpDown_avoid.Value;
			rookie.pass = (int)numericUpDown_pass.Value;
			rookie.passCre = (int)numericUpDown_passCre.Value;
			rookie.dunkCre = (int)numericUpDown_dunkCre.Value;
			rookie.speed = (int)numericUpDown_speed.Value;
			rookie.jump = (int)numericUpDown_jump.Value;
			rookie.agil = (int)numericUpDown_agil.Value;
			rookie.hard = (int)numericUpDown_hard.Value;
			rookie.fat = (int)numericUpDown_fat.Value;
			rookie.lead = (int)numericUpDown_lead.Value;
			rookie.aggr = (int)numericUpDown_aggr.Value;
			rookie.flair = (int)numericUpDown_flair.Value;
			rookie.greed = (int)numericUpDown_greed.Value;
			rookie.flove = (int)numericUpDown_flove.Value;
			rookie.offpot = (int)numericUpDown_potOff.Value;
			rookie.defpot = (int)numericUpDown_potDef.Value;
			rookie.tecpot = (int)numericUpDown_potTec.Value;
			rookie.phipot = (int)numericUpDown_potFit.Value;
			rookie.menpot = (int)numericUpDown_potPer.Value;
		}
	}
}
