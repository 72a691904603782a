/*
 * Finance dialog for the user's team in a basketball management game, with every text chosen in
 * Russian or English by the eng flag. It edits the shared game object MyGame directly: the
 * players' contract budget, ticket prices, arena seat extensions, and one signed bank balance
 * get_loan that both the credit and the investment operations change. That balance is positive
 * when the bank owes the club and negative when the club owes the bank. Value-changed handlers
 * clamp the spinners by setting them back to the last accepted value kept in the prev_ fields, and
 * Renew redraws the totals and the budget slider after each operation. MyGame must be assigned
 * before the form loads, because the Load handler reads it at once.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
namespace TBM2010
{
	/// <summary>
	/// Description résumée de FormFinance.
	/// </summary>
	public class FormFinance : System.Windows.Forms.Form
	{
		/// <summary>
		/// Game state shared with the rest of the program; the form reaches the user's team through
		/// NBATeams[user.myTeam] and writes budget, budget_pl, ticket prices, get_loan and
		/// get_loan_year back into it.
		/// </summary>
		public CMyDoc MyGame;
		/// <summary>
		/// True selects English texts, false Russian; InitializeComponent reads it to pick every
		/// fixed text.
		/// </summary>
		public bool eng;
		private System.Windows.Forms.Label label8;
		/// <summary>
		/// Last accepted values of the budget, credit and investment spinners. A change handler
		/// sets its spinner back to one of these when a new value breaks the limit, and that
		/// reassignment runs the handler again with a value that passes.
		/// </summary>
		public int prev_val, prev_get, prev_loan;
		
		private System.Windows.Forms.GroupBox groupBox1;
		/// <summary>
		/// Credit term in years, from 1 to 7; the yearly credit rate is this term plus one percent.
		/// </summary>
		private System.Windows.Forms.NumericUpDown numericUpDown_get_years;
		private System.Windows.Forms.Label label9;
		/// <summary>
		/// Credit amount, from 1,000,000 to 999,999,999 in steps of 100,000.
		/// </summary>
		private System.Windows.Forms.NumericUpDown numericUpDown_get;
		private System.Windows.Forms.Label label_get;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.LinkLabel linkLabel_get;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.LinkLabel linkLabel_loan;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label_loan;
		private System.Windows.Forms.Label label18;
		/// <summary>
		/// Investment term in years, from 1 to 7; the yearly rate equals the term in percent. Renew
		/// disables it while the balance is negative.
		/// </summary>
		private System.Windows.Forms.NumericUpDown numericUpDown_loan_year;
		/// <summary>
		/// Investment amount, with the same range and step as the credit amount.
		/// </summary>
		private System.Windows.Forms.NumericUpDown numericUpDown_loan;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.Label label_balance;
		private System.Windows.Forms.Label label_balance2;
		private System.Windows.Forms.Button button3;
		private System.Windows.Forms.GroupBox groupBox3;
		/// <summary>
		/// Seats to add to the arena, from 1 to 9999; each seat costs 10,000.
		/// </summary>
		private System.Windows.Forms.NumericUpDown numericUpDown2;
		private System.Windows.Forms.LinkLabel linkLabel1;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.Label label21;
		/// <summary>
		/// This spinner and the three below set ticket prices from 0 to 999, and each change is
		/// copied into MyGame at once.
		/// </summary>
		private System.Windows.Forms.NumericUpDown numericUpDown_finals;
		private System.Windows.Forms.NumericUpDown numericUpDown_playoff;
		private System.Windows.Forms.NumericUpDown numericUpDown_important;
		private System.Windows.Forms.NumericUpDown numericUpDown_season;
		private System.Windows.Forms.Label label24;
		public int min_spin;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label_all_money;
		private System.Windows.Forms.Label label_all_players;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label_all_perc;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		/// <summary>
		/// Budget slider from 0 to 100, showing what percent of the threshold limit*1,500,000 the
		/// players' budget takes.
		/// </summary>
		private System.Windows.Forms.TrackBar trackBar1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Button button1;
		/// <summary>
		/// Players' contract budget in dollars, from 0 to 999,999,999 in steps of 1,000,000; only
		/// button1_Click stores it in budget_pl.
		/// </summary>
		private System.Windows.Forms.NumericUpDown numericUpDown1;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// eng is assigned before InitializeComponent because that method chooses the language of
		/// every label by it.
		/// </summary>
		public FormFinance(bool engl)
		{
			eng = engl;
			InitializeComponent();
			ShowInTaskbar = false;
		}
		/// <summary> 
		/// Nettoyage des ressources utilisées.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Code généré par le Concepteur Windows Form
		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormFinance));
			this.label1 = new System.Windows.Forms.Label();
			this.label_all_money = new System.Windows.Forms.Label();
			this.label_all_players = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label_all_perc = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.trackBar1 = new System.Windows.Forms.TrackBar();
			this.label2 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.button1 = new System.Windows.Forms.Button();
			this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
			this.label8 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.linkLabel_get = new System.Windows.Forms.LinkLabel();
			this.label14 = new System.Windows.Forms.Label();
			this.label_get = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.numericUpDown_get_years = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_get = new System.Windows.Forms.NumericUpDown();
			this.label9 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.linkLabel_loan = new System.Windows.Forms.LinkLabel();
			this.label15 = new System.Windows.Forms.Label();
			this.label_loan = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.numericUpDown_loan_year = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_loan = new System.Windows.Forms.NumericUpDown();
			this.label20 = new System.Windows.Forms.Label();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.label_balance = new System.Windows.Forms.Label();
			this.label_balance2 = new System.Windows.Forms.Label();
			this.button3 = new System.Windows.Forms.Button();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.label24 = new System.Windows.Forms.Label();
			this.numericUpDown_finals = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_playoff = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_important = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_season = new System.Windows.Forms.NumericUpDown();
			this.label23 = new System.Windows.Forms.Label();
			this.label22 = new System.Windows.Forms.Label();
			this.label21 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.linkLabel1 = new System.Windows.Forms.LinkLabel();
			this.numericUpDown2 = new System.Windows.Forms.NumericUpDown();
			System.Windows.Forms.Label lblIncreaseCapacity;
			
			// lblIncreaseCapacity
			// 
			lblIncreaseCapacity = new System.Windows.Forms.Label();
			lblIncreaseCapacity.AutoSize = true;
			lblIncreaseCapacity.BackColor = System.Drawing.Color.Transparent;
			lblIncreaseCapacity.Font = new System.Drawing.Font(CMyDoc.pfc.Families[2], 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			lblIncreaseCapacity.ForeColor = System.Drawing.Color.White;
			lblIncreaseCapacity.Location = new System.Drawing.Point(6, 36);
			lblIncreaseCapacity.Name = "label12";
			lblIncreaseCapacity.Size = new System.Drawing.Size(139, 14);
			lblIncreaseCapacity.TabIndex = 24;
			if (!eng) lblIncreaseCapacity.Text = "Увеличить вместимость на";
			else lblIncreaseCapacity.Text = "To increase capacity by";
			int intUIX = 9;
			((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_get_years)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_get)).BeginInit();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_loan_year)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_loan)).BeginInit();
			this.groupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_finals)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_playoff)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_important)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_season)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label1.ForeColor = System.Drawing.Color.Aqua;
			this.label1.Location = new System.Drawing.Point(intUIX, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(93, 16);
			this.label1.TabIndex = 0;
			if (!eng) this.label1.Text = "Всего денег :";
			else this.label1.Text = "Total funds :";
			// 
			// label_all_money
			// 
			this.label_all_money.AutoSize = true;
			this.label_all_money.BackColor = System.Drawing.Color.Transparent;
			this.label_all_money.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label_all_money.ForeColor = System.Drawing.Color.Aqua;
			this.label_all_money.Location = new System.Drawing.Point(108, 9);
			this.label_all_money.Name = "label_all_money";
			this.label_all_money.Size = new System.Drawing.Size(80, 16);
			this.label_all_money.TabIndex = 1;
			this.label_all_money.Text = "56,000,000 $";
			// 
			// label_all_players
			// 
			this.label_all_players.AutoSize = true;
			this.label_all_players.BackColor = System.Drawing.Color.Transparent;
			this.label_all_players.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label_all_players.ForeColor = System.Drawing.Color.White;
			this.label_all_players.Location = new System.Drawing.Point(316, 51);
			this.label_all_players.Name = "label_all_players";
			this.label_all_players.Size = new System.Drawing.Size(87, 16);
			this.label_all_players.TabIndex = 3;
			this.label_all_players.Text = "156,000,000 $";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label3.ForeColor = System.Drawing.Color.White;
			this.label3.Location = new System.Drawing.Point(intUIX, 51);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(301, 16);
			this.label3.TabIndex = 2;
			if (!eng) this.label3.Text = "Сумма контрактов всех игроков на этот год :";
			else this.label3.Text = "Total sum of contracts of all players this year . . . . . . .";
			// 
			// label_all_perc
			// 
			this.label_all_perc.AutoSize = true;
			this.label_all_perc.BackColor = System.Drawing.Color.Transparent;
			this.label_all_perc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label_all_perc.ForeColor = System.Drawing.Color.White;
			this.label_all_perc.Location = new System.Drawing.Point(342, 30);
			this.label_all_perc.Name = "label_all_perc";
			this.label_all_perc.Size = new System.Drawing.Size(80, 16);
			this.label_all_perc.TabIndex = 5;
			this.label_all_perc.Text = "56,000,000 $";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.BackColor = System.Drawing.Color.Transparent;
			this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label4.ForeColor = System.Drawing.Color.White;
			this.label4.Location = new System.Drawing.Point(9, 30);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(327, 16);
			this.label4.TabIndex = 4;
			if (!eng) this.label4.Text = "Сумма контрактов всего персонала на этот год :";
			else this.label4.Text = "Total sum of contracts of staffs this year . . . . . . . . . . . . . . . . .";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.BackColor = System.Drawing.Color.Transparent;
			this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label5.ForeColor = System.Drawing.Color.White;
			this.label5.Location = new System.Drawing.Point(intUIX, 72);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(309, 16);
			this.label5.TabIndex = 6;
			if (!eng) this.label5.Text = "Бюджет контрактов всех игроков на этот год :";
			else this.label5.Text = "The budget of contracts for players this year . . . . . . . .";
			// 
			// trackBar1
			// 
			this.trackBar1.BackColor = System.Drawing.Color.Honeydew;
			this.trackBar1.Location = new System.Drawing.Point(12, 97);
			this.trackBar1.Maximum = 100;
			this.trackBar1.Name = "trackBar1";
			this.trackBar1.Size = new System.Drawing.Size(198 + 198 + 12, 45);
			this.trackBar1.TabIndex = 8;
			this.trackBar1.Scroll += new System.EventHandler(this.Scrolling);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.BackColor = System.Drawing.Color.Honeydew;
			this.label2.Location = new System.Drawing.Point(19, 129);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(13, 13);
			this.label2.TabIndex = 9;
			this.label2.Text = "0";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.BackColor = System.Drawing.Color.Honeydew;
			this.label6.Location = new System.Drawing.Point(395, 129);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(25, 13);
			this.label6.TabIndex = 10;
			this.label6.Text = "100";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.BackColor = System.Drawing.Color.Honeydew;
			this.label7.Location = new System.Drawing.Point(206, 129);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(19, 13);
			this.label7.TabIndex = 11;
			this.label7.Text = "50";
			// 
			// button1
			// 
			this.button1.BackColor = System.Drawing.Color.Green;
			this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button1.Font = new System.Drawing.Font("Arial Black", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.button1.ForeColor = System.Drawing.Color.IndianRed;
			this.button1.Location = new System.Drawing.Point(224, 334);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(198, 23);
			this.button1.TabIndex = 13;
			if (!eng) this.button1.Text = "Выход";
			else this.button1.Text = "Back";
			this.button1.UseVisualStyleBackColor = false;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// numericUpDown1
			// 
			this.numericUpDown1.BackColor = System.Drawing.Color.White;
			this.numericUpDown1.Increment = new decimal(new int[] {
			1000000,
			0,
			0,
			0});
			this.numericUpDown1.Location = new System.Drawing.Point(324, 72);
			this.numericUpDown1.Maximum = new decimal(new int[] {
			999999999,
			0,
			0,
			0});
			this.numericUpDown1.Name = "numericUpDown1";
			this.numericUpDown1.Size = new System.Drawing.Size(197 - 100, 20);
			this.numericUpDown1.TabIndex = 15;
			this.numericUpDown1.ThousandsSeparator = true;
			this.numericUpDown1.ValueChanged += new System.EventHandler(this.Val_change);
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.BackColor = System.Drawing.Color.Honeydew;
			this.label8.ForeColor = System.Drawing.Color.Gray;
			this.label8.Location = new System.Drawing.Point(300, 129);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(27, 13);
			this.label8.TabIndex = 16;
			this.label8.Text = "77%";
			// 
			// groupBox1
			// 
			this.groupBox1.BackColor = System.Drawing.Color.Transparent;
			this.groupBox1.Controls.Add(this.linkLabel_get);
			this.groupBox1.Controls.Add(this.label14);
			this.groupBox1.Controls.Add(this.label_get);
			this.groupBox1.Controls.Add(this.label11);
			this.groupBox1.Controls.Add(this.label10);
			this.groupBox1.Controls.Add(this.numericUpDown_get_years);
			this.groupBox1.Controls.Add(this.numericUpDown_get);
			this.groupBox1.Controls.Add(this.label9);
			this.groupBox1.ForeColor = System.Drawing.Color.LawnGreen;
			this.groupBox1.Location = new System.Drawing.Point(12, 148);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(200, 88);
			this.groupBox1.TabIndex = 17;
			this.groupBox1.TabStop = false;
			if (!eng) this.groupBox1.Text = "Кредит";
			else this.groupBox1.Text = "Credit";
			// 
			// linkLabel_get
			// 
			this.linkLabel_get.LinkColor = System.Drawing.Color.Lime;
			this.linkLabel_get.Location = new System.Drawing.Point(66, 65);
			this.linkLabel_get.Name = "linkLabel_get";
			this.linkLabel_get.Size = new System.Drawing.Size(132, 16);
			this.linkLabel_get.TabIndex = 24;
			this.linkLabel_get.TabStop = true;
			this.linkLabel_get.Text = "linkLabel1";
			this.linkLabel_get.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			string tip;
			if (!eng) tip = "Кредит и Инвестиции - это операции с одним счётом в банке, поэтому\r\nесли Вы вкладывали инвестиции, то за их счёт можно брать кредит.";
			else tip = "Credit and Investment are operations with one bank account, therefore\r\nif you took the credit, you can pay off it by investment operations";
			this.toolTip1.SetToolTip(this.linkLabel_get, tip);
			this.linkLabel_get.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_get_LinkClicked);
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label14.ForeColor = System.Drawing.Color.White;
			this.label14.Location = new System.Drawing.Point(7, 65);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(61, 16);
			this.label14.TabIndex = 22;
			if (!eng) this.label14.Text = "годовых";
			else this.label14.Text = "per year";
			// 
			// label_get
			// 
			this.label_get.AutoSize = true;
			this.label_get.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label_get.ForeColor = System.Drawing.Color.White;
			this.label_get.Location = new System.Drawing.Point(70, 43);
			this.label_get.Name = "label_get";
			this.label_get.Size = new System.Drawing.Size(65, 16);
			this.label_get.TabIndex = 21;
			if (!eng) this.label_get.Text = "года под";
			else this.label_get.Text = "";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label11.ForeColor = System.Drawing.Color.White;
			this.label11.Location = new System.Drawing.Point(7, 43);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(24, 16);
			this.label11.TabIndex = 20;
			if (!eng) this.label11.Text = "на";
			else this.label11.Text = "for";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.BackColor = System.Drawing.Color.Transparent;
			this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label10.ForeColor = System.Drawing.Color.White;
			this.label10.Location = new System.Drawing.Point(166, 17);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(15, 16);
			this.label10.TabIndex = 19;
			this.label10.Text = "$";
			// 
			// numericUpDown_get_years
			// 
			this.numericUpDown_get_years.BackColor = System.Drawing.Color.White;
			this.numericUpDown_get_years.Location = new System.Drawing.Point(37, 43);
			this.numericUpDown_get_years.Maximum = new decimal(new int[] {
			7,
			0,
			0,
			0});
			this.numericUpDown_get_years.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.numericUpDown_get_years.Name = "numericUpDown_get_years";
			this.numericUpDown_get_years.Size = new System.Drawing.Size(27, 20);
			this.numericUpDown_get_years.TabIndex = 16;
			this.numericUpDown_get_years.ThousandsSeparator = true;
			this.numericUpDown_get_years.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.numericUpDown_get_years.ValueChanged += new System.EventHandler(this.Year_get);
			// 
			// numericUpDown_get
			// 
			this.numericUpDown_get.BackColor = System.Drawing.Color.White;
			this.numericUpDown_get.Increment = new decimal(new int[] {
			100000,
			0,
			0,
			0});
			this.numericUpDown_get.Location = new System.Drawing.Point(63, 17);
			this.numericUpDown_get.Maximum = new decimal(new int[] {
			999999999,
			0,
			0,
			0});
			this.numericUpDown_get.Minimum = new decimal(new int[] {
			1000000,
			0,
			0,
			0});
			this.numericUpDown_get.Name = "numericUpDown_get";
			this.numericUpDown_get.Size = new System.Drawing.Size(97, 20);
			this.numericUpDown_get.TabIndex = 19;
			this.numericUpDown_get.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numericUpDown_get.ThousandsSeparator = true;
			this.numericUpDown_get.Value = new decimal(new int[] {
			1000000,
			0,
			0,
			0});
			this.numericUpDown_get.ValueChanged += new System.EventHandler(this.Get_value);
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label9.ForeColor = System.Drawing.Color.White;
			this.label9.Location = new System.Drawing.Point(7, 17);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(50, 16);
			this.label9.TabIndex = 0;
			if (!eng) this.label9.Text = "я беру";
			else this.label9.Text = "I get";
			// 
			// groupBox2
			// 
			this.groupBox2.BackColor = System.Drawing.Color.Transparent;
			this.groupBox2.Controls.Add(this.linkLabel_loan);
			this.groupBox2.Controls.Add(this.label15);
			this.groupBox2.Controls.Add(this.label_loan);
			this.groupBox2.Controls.Add(this.label18);
			this.groupBox2.Controls.Add(this.label19);
			this.groupBox2.Controls.Add(this.numericUpDown_loan_year);
			this.groupBox2.Controls.Add(this.numericUpDown_loan);
			this.groupBox2.Controls.Add(this.label20);
			this.groupBox2.ForeColor = System.Drawing.Color.LawnGreen;
			this.groupBox2.Location = new System.Drawing.Point(12, 268);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(200, 88);
			this.groupBox2.TabIndex = 18;
			this.groupBox2.TabStop = false;
			if (!eng) this.groupBox2.Text = "Инвестиции";
			else this.groupBox2.Text = "Investment";
			// 
			// linkLabel_loan
			// 
			this.linkLabel_loan.LinkColor = System.Drawing.Color.Lime;
			this.linkLabel_loan.Location = new System.Drawing.Point(66, 65);
			this.linkLabel_loan.Name = "linkLabel_loan";
			this.linkLabel_loan.Size = new System.Drawing.Size(132, 16);
			this.linkLabel_loan.TabIndex = 24;
			this.linkLabel_loan.TabStop = true;
			this.linkLabel_loan.Text = "linkLabel1";
			this.linkLabel_loan.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			if (!eng) tip = "Кредит и Инвестиции - это операции с одним счётом в банке, поэтому\r\nесли Вы вкладывали инвестиции, то за их счёт можно брать кредит.";
			else tip = "Credit and Investment are operations with one bank account, therefore\r\nif you took the credit, you can pay off it by investment operations";
			this.toolTip1.SetToolTip(this.linkLabel_loan, tip);
			this.linkLabel_loan.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_loan_LinkClicked);
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label15.ForeColor = System.Drawing.Color.White;
			this.label15.Location = new System.Drawing.Point(6, 65);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(61, 16);
			this.label15.TabIndex = 22;
			if (!eng) this.label15.Text = "годовых";
			else this.label15.Text = "per year";
			// 
			// label_loan
			// 
			this.label_loan.AutoSize = true;
			this.label_loan.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label_loan.ForeColor = System.Drawing.Color.White;
			this.label_loan.Location = new System.Drawing.Point(70, 43);
			this.label_loan.Name = "label_loan";
			this.label_loan.Size = new System.Drawing.Size(65, 16);
			this.label_loan.TabIndex = 21;
			if (!eng) this.label_loan.Text = "года под";
			else this.label_loan.Text = "";
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label18.ForeColor = System.Drawing.Color.White;
			this.label18.Location = new System.Drawing.Point(7, 43);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(24, 16);
			this.label18.TabIndex = 20;
			if (!eng) this.label18.Text = "на";
			else this.label18.Text = "for";
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.BackColor = System.Drawing.Color.Transparent;
			this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label19.ForeColor = System.Drawing.Color.White;
			this.label19.Location = new System.Drawing.Point(166, 17);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(15, 16);
			this.label19.TabIndex = 19;
			this.label19.Text = "$";
			// 
			// numericUpDown_loan_year
			// 
			this.numericUpDown_loan_year.BackColor = System.Drawing.Color.White;
			this.numericUpDown_loan_year.Location = new System.Drawing.Point(37, 43);
			this.numericUpDown_loan_year.Maximum = new decimal(new int[] {
			7,
			0,
			0,
			0});
			this.numericUpDown_loan_year.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.numericUpDown_loan_year.Name = "numericUpDown_loan_year";
			this.numericUpDown_loan_year.Size = new System.Drawing.Size(27, 20);
			this.numericUpDown_loan_year.TabIndex = 16;
			this.numericUpDown_loan_year.ThousandsSeparator = true;
			this.numericUpDown_loan_year.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.numericUpDown_loan_year.ValueChanged += new System.EventHandler(this.Year_loan);
			// 
			// numericUpDown_loan
			// 
			this.numericUpDown_loan.BackColor = System.Drawing.Color.White;
			this.numericUpDown_loan.Increment = new decimal(new int[] {
			100000,
			0,
			0,
			0});
			this.numericUpDown_loan.Location = new System.Drawing.Point(63, 17);
			this.numericUpDown_loan.Maximum = new decimal(new int[] {
			999999999,
			0,
			0,
			0});
			this.numericUpDown_loan.Minimum = new decimal(new int[] {
			1000000,
			0,
			0,
			0});
			this.numericUpDown_loan.Name = "numericUpDown_loan";
			this.numericUpDown_loan.Size = new System.Drawing.Size(97, 20);
			this.numericUpDown_loan.TabIndex = 19;
			this.numericUpDown_loan.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numericUpDown_loan.ThousandsSeparator = true;
			this.numericUpDown_loan.Value = new decimal(new int[] {
			1000000,
			0,
			0,
			0});
			this.numericUpDown_loan.ValueChanged += new System.EventHandler(this.Loan_value);
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label20.ForeColor = System.Drawing.Color.White;
			this.label20.Location = new System.Drawing.Point(7, 17);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(44, 16);
			this.label20.TabIndex = 0;
			if (!eng) this.label20.Text = "я даю";
			else this.label20.Text = "I give";
			// 
			// toolTip1
			// 
			this.toolTip1.AutoPopDelay = 5000;
			this.toolTip1.InitialDelay = 1500;
			this.toolTip1.ReshowDelay = 200;
			// 
			// label_balance
			// 
			this.label_balance.AutoSize = true;
			this.label_balance.BackColor = System.Drawing.Color.Transparent;
			this.label_balance.Font = new System.Drawing.Font(CMyDoc.pfc.Families[2], 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label_balance.ForeColor = System.Drawing.Color.White;
			this.label_balance.Location = new System.Drawing.Point(intUIX, 238);
			this.label_balance.Name = "label_balance";
			this.label_balance.Size = new System.Drawing.Size(161, 16);
			this.label_balance.TabIndex = 20;
			this.label_balance.Text = "Банковский баланс : 2000000";
			// 
			// label_balance2
			// 
			this.label_balance2.AutoSize = true;
			this.label_balance2.BackColor = System.Drawing.Color.Transparent;
			this.label_balance2.Font = new System.Drawing.Font(CMyDoc.pfc.Families[2], 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label_balance2.ForeColor = System.Drawing.Color.White;
			this.label_balance2.Location = new System.Drawing.Point(intUIX, 253);
			this.label_balance2.Name = "label_balance2";
			this.label_balance2.Size = new System.Drawing.Size(178, 16);
			this.label_balance2.TabIndex = 21;
			this.label_balance2.Text = "должен быть выплачен в 2188 г";
			// 
			// button3
			// 
			this.button3.BackColor = System.Drawing.Color.Gainsboro;
			this.button3.Location = new System.Drawing.Point(401, 49);
			this.button3.Name = "button3";
			this.button3.Size = new System.Drawing.Size(20, 20);
			this.button3.TabIndex = 22;
			this.button3.Text = "?";
			this.button3.UseVisualStyleBackColor = false;
			this.button3.Click += new System.EventHandler(this.button3_Click);
			// 
			// groupBox3
			// 
			this.groupBox3.BackColor = System.Drawing.Color.Transparent;
			this.groupBox3.Controls.Add(this.label24);
			this.groupBox3.Controls.Add(this.numericUpDown_finals);
			this.groupBox3.Controls.Add(this.numericUpDown_playoff);
			this.groupBox3.Controls.Add(this.numericUpDown_important);
			this.groupBox3.Controls.Add(this.numericUpDown_season);
			this.groupBox3.Controls.Add(this.label23);
			this.groupBox3.Controls.Add(this.label22);
			this.groupBox3.Controls.Add(this.label21);
			this.groupBox3.Controls.Add(this.label17);
			this.groupBox3.Controls.Add(this.label16);
			this.groupBox3.Controls.Add(this.label13);
			this.groupBox3.Controls.Add(this.linkLabel1);
			this.groupBox3.Controls.Add(this.numericUpDown2);
			this.groupBox3.Controls.Add(lblIncreaseCapacity);
			this.groupBox3.ForeColor = System.Drawing.Color.LawnGreen;
			this.groupBox3.Location = new System.Drawing.Point(224, 148);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(196, 179);
			this.groupBox3.TabIndex = 24;
			this.groupBox3.TabStop = false;
			if (!eng) this.groupBox3.Text = "Стадион";
			else this.groupBox3.Text = "Arena";
			// 
			// label24
			// 
			this.label24.AutoSize = true;
			this.label24.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label24.ForeColor = System.Drawing.Color.Cyan;
			this.label24.Location = new System.Drawing.Point(6, 16);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(52, 16);
			this.label24.TabIndex = 38;
			this.label24.Text = "label24";
			// 
			// numericUpDown_finals
			// 
			this.numericUpDown_finals.BackColor = System.Drawing.Color.White;
			this.numericUpDown_finals.Location = new System.Drawing.Point(150, 153);
			this.numericUpDown_finals.Maximum = new decimal(new int[] {
			999,
			0,
			0,
			0});
			this.numericUpDown_finals.Name = "numericUpDown_finals";
			this.numericUpDown_finals.Size = new System.Drawing.Size(40, 20);
			this.numericUpDown_finals.TabIndex = 36;
			this.numericUpDown_finals.ThousandsSeparator = true;
			this.numericUpDown_finals.Value = new decimal(new int[] {
			200,
			0,
			0,
			0});
			this.numericUpDown_finals.ValueChanged += new System.EventHandler(this.finals_tick);
			// 
			// numericUpDown_playoff
			// 
			this.numericUpDown_playoff.BackColor = System.Drawing.Color.White;
			this.numericUpDown_playoff.Location = new System.Drawing.Point(150, 133);
			this.numericUpDown_playoff.Maximum = new decimal(new int[] {
			999,
			0,
			0,
			0});
			this.numericUpDown_playoff.Name = "numericUpDown_playoff";
			this.numericUpDown_playoff.Size = new System.Drawing.Size(40, 20);
			this.numericUpDown_playoff.TabIndex = 35;
			this.numericUpDown_playoff.ThousandsSeparator = true;
			this.numericUpDown_playoff.Value = new decimal(new int[] {
			200,
			0,
			0,
			0});
			this.numericUpDown_playoff.ValueChanged += new System.EventHandler(this.playoff_tick);
			// 
			// numericUpDown_important
			// 
			this.numericUpDown_important.BackColor = System.Drawing.Color.White;
			this.numericUpDown_important.Location = new System.Drawing.Point(150, 113);
			this.numericUpDown_important.Maximum = new decimal(new int[] {
			999,
			0,
			0,
			0});
			this.numericUpDown_important.Name = "numericUpDown_important";
			this.numericUpDown_important.Size = new System.Drawing.Size(40, 20);
			this.numericUpDown_important.TabIndex = 34;
			this.numericUpDown_important.ThousandsSeparator = true;
			this.numericUpDown_important.Value = new decimal(new int[] {
			200,
			0,
			0,
			0});
			this.numericUpDown_important.ValueChanged += new System.EventHandler(this.imp_tick);
			// 
			// numericUpDown_season
			// 
			this.numericUpDown_season.BackColor = System.Drawing.Color.White;
			this.numericUpDown_season.Location = new System.Drawing.Point(150, 93);
			this.numericUpDown_season.Maximum = new decimal(new int[] {
			999,
			0,
			0,
			0});
			this.numericUpDown_season.Name = "numericUpDown_season";
			this.numericUpDown_season.Size = new System.Drawing.Size(40, 20);
			this.numericUpDown_season.TabIndex = 33;
			this.numericUpDown_season.ThousandsSeparator = true;
			this.numericUpDown_season.Value = new decimal(new int[] {
			200,
			0,
			0,
			0});
			this.numericUpDown_season.ValueChanged += new System.EventHandler(this.season_tick);
			// 
			// label23
			// 
			this.label23.AutoSize = true;
			this.label23.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label23.ForeColor = System.Drawing.Color.White;
			this.label23.Location = new System.Drawing.Point(6, 153);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(132, 16);
			this.label23.TabIndex = 32;
			if (!eng) this.label23.Text = "финальные матчи :";
			else this.label23.Text = "finals games :";
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label22.ForeColor = System.Drawing.Color.White;
			this.label22.Location = new System.Drawing.Point(6, 133);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(119, 16);
			this.label22.TabIndex = 31;
			if (!eng) this.label22.Text = "матчи плэй-офф :";
			else this.label22.Text = "playoffs games :";
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label21.ForeColor = System.Drawing.Color.White;
			this.label21.Location = new System.Drawing.Point(6, 113);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(136, 16);
			this.label21.TabIndex = 30;
			if (!eng) this.label21.Text = "важные сез. матчи :";
			else this.label21.Text = "important games :";
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label17.ForeColor = System.Drawing.Color.White;
			this.label17.Location = new System.Drawing.Point(6, 93);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(121, 16);
			this.label17.TabIndex = 29;
			if (!eng) this.label17.Text = "сезонные матчи :";
			else this.label17.Text = "season games :";
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.ForeColor = System.Drawing.Color.LawnGreen;
			this.label16.Location = new System.Drawing.Point(6, 75);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(114, 13);
			this.label16.TabIndex = 28;
			if (!eng) this.label16.Text = "Цены на билеты в $ :";
			else this.label16.Text = "Tickets prices";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.BackColor = System.Drawing.Color.Transparent;
			this.label13.Font = new System.Drawing.Font(CMyDoc.pfc.Families[2], 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label13.ForeColor = System.Drawing.Color.White;
			this.label13.Location = new System.Drawing.Point(6, 49);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(119, 14);
			this.label13.TabIndex = 25;
			if (!eng) this.label13.Text = "будет стоить 10 000 $";
			else this.label13.Text = "will cost 10 000 $";
			// 
			// linkLabel1
			// 
			this.linkLabel1.AutoSize = true;
			this.linkLabel1.Font = new System.Drawing.Font(CMyDoc.pfc.Families[2], 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.linkLabel1.LinkColor = System.Drawing.Color.LawnGreen;
			this.linkLabel1.Location = new System.Drawing.Point(143, 58);
			this.linkLabel1.Name = "linkLabel1";
			this.linkLabel1.Size = new System.Drawing.Size(55, 13);
			this.linkLabel1.TabIndex = 27;
			this.linkLabel1.TabStop = true;
			if (!eng) this.linkLabel1.Text = "увеличить!";
			else this.linkLabel1.Text = "extend !";
			this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
			// 
			// numericUpDown2
			// 
			this.numericUpDown2.BackColor = System.Drawing.Color.White;
			this.numericUpDown2.Location = new System.Drawing.Point(146, 35);
			this.numericUpDown2.Maximum = new decimal(new int[] {
			9999,
			0,
			0,
			0});
			this.numericUpDown2.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.numericUpDown2.Name = "numericUpDown2";
			this.numericUpDown2.Size = new System.Drawing.Size(47, 20);
			this.numericUpDown2.TabIndex = 25;
			this.numericUpDown2.ThousandsSeparator = true;
			this.numericUpDown2.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.numericUpDown2.ValueChanged += new System.EventHandler(this.Mest_uvel);
			// 
			// FormFinance
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6, 13);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.ClientSize = new System.Drawing.Size(432, 368);
			this.ControlBox = false;
			this.MaximizeBox = false;
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.button3);
			this.Controls.Add(this.label_balance2);
			this.Controls.Add(this.label_balance);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.numericUpDown1);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.trackBar1);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label_all_perc);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label_all_players);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label_all_money);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "FormFinance";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			if (!eng) this.Text = "Финансы";
			else this.Text = "Finances";
			this.Load += new System.EventHandler(this.FormFinance_Load);
			((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_get_years)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_get)).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_loan_year)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_loan)).EndInit();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_finals)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_playoff)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_important)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_season)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		/// <summary>
		/// Stores the edited players' budget in the team's budget_pl and closes; this is the only
		/// place in the form that writes budget_pl.
		/// </summary>
		void button1_Click(object sender, System.EventArgs e)
		{
			int val;
			val = (int)numericUpDown1.Value;
			MyGame.NBATeams[MyGame.user.myTeam].budget_pl = val;
			Close();
		}
		/// <summary>
		/// Redraws the club's funds, the yearly player and staff contract totals, and the slider
		/// and percent label for the current budget; each money operation calls it afterwards.
		/// </summary>
		private void Renew()
		{
			double y;
			decimal a, b, q, z, asd;
			int k;
			long i;
			i = MyGame.NBATeams[MyGame.user.myTeam].budget;
			label_all_money.Text = F(i.ToString());
			// The contract totals come in millions, so they are scaled by 1,000,000 and rounded to
			// whole dollars before formatting.
			y = MyGame.NBATeams[MyGame.user.myTeam].Vse_ContrD();
			y *= 1000000;
			z = new decimal(y);
			asd = decimal.Round(z, 0);
			label_all_players.Text = F(asd.ToString());
			y = MyGame.NBATeams[MyGame.user.myTeam].Vse_ContrPerc();
			y *= 1000000;
			q = new decimal(y);
			a = Decimal.Round(q, 0);
			label_all_perc.Text = F(a.ToString());
			
			a = numericUpDown1.Value;
			// The threshold limit*1,500,000 is 150% of limit counted in millions; a budget at or
			// above it pins the slider at 100.
			if (MyGame.limit*1500000 <= (double)a)
			{
				trackBar1.Value = 100;
				label8.Text = "100%";
			}
			else
			{
				z = numericUpDown1.Value;
				// Percent of that threshold. For limit 50 and a budget of 30,000,000 the result is
				// 30,000,000*100/75/1,000,000 = 40, so the slider sits at 40 and the label shows
				// 40%.
				b = new decimal((int) z * 100.0 / (MyGame.limit * 3 / 2) / 1000000);
				k = Decimal.ToInt32(Decimal.Round(b));
				trackBar1.Value = k;
				z = k;
				label8.Text = z.ToString() + "%";
			}
			
			// With a debt the investment term is locked, because an investment then only pays the
			// debt back.
			if (MyGame.get_loan < 0)
				numericUpDown_loan_year.Enabled = false;
			else numericUpDown_loan_year.Enabled = true;
		}
		/// <summary>
		/// Fills the controls from MyGame. Setting a spinner's Value here raises its change
		/// handler, so the handlers also run during loading.
		/// </summary>
		private void FormFinance_Load(object sender, System.EventArgs e)
		{
			Icon = MyGame.icon;
			// A larger next_stad_places means an extension is already paid for and pending, so a
			// second one is blocked.
			if (MyGame.NBATeams[MyGame.user.myTeam].next_stad_places > MyGame.NBATeams[MyGame.user.myTeam].Stad_places)
				linkLabel1.Enabled = false;
			
			// A budget of zero or less is shown as 0, the spinner's minimum; prev_val follows, so
			// a later revert goes to the value on screen.
			if (MyGame.NBATeams[MyGame.user.myTeam].budget_pl > 0)
			{
				decimal Val;
				prev_val = MyGame.NBATeams[MyGame.user.myTeam].budget_pl;
				Val = new decimal(prev_val);
				numericUpDown1.Value = Val;
			}
			else
			{
				int k = 0;
				decimal Val;
				prev_val = 0;
				Val = new decimal(k);
				numericUpDown1.Value = Val;
			}
			Renew();

			int k1 = MyGame.NBATeams[MyGame.user.myTeam].Stad_places;
			if (!eng) label24.Text = "Вместимость : " + k1.ToString() + " мест";
			else label24.Text = "Capacity :" + k1.ToString() + " places";
			
			// Both amount spinners start at 1,000,000, their minimum, so their revert values start
			// there too.
			prev_loan = 1000000;
			prev_get = 1000000;
			decimal asd;
			// Ticket prices in MyGame must lie between 0 and 999, the spinners' range, because
			// setting Value outside it throws.
			asd = new decimal(MyGame.tickets_season);
			numericUpDown_season.Value = asd;
			asd = new decimal(MyGame.tickets_important);
			numericUpDown_important.Value = asd;
			asd = new decimal(MyGame.tickets_playoff);
			numericUpDown_playoff.Value = asd;
			asd = new decimal(MyGame.tickets_finals);
			numericUpDown_finals.Value = asd;
			
			if (!eng) label_get.Text = "год под 2 %";
			else label_get.Text = "year and 2 %";
			if (!eng) label_loan.Text = "год под 1 %";
			else label_loan.Text = "year and 1 %";
			if (!eng) linkLabel_get.Text = "подпись " + MyGame.user.shortName();
			else linkLabel_get.Text = "signature " + MyGame.user.shortName();
			if (!eng) linkLabel_loan.Text = "подпись " + MyGame.user.shortName();
			else linkLabel_loan.Text = "signature " + MyGame.user.shortName();
			
			// Only one direction stays open. A positive balance blocks a new investment, a
			// negative one blocks a new credit, and zero leaves both open.
			if (MyGame.get_loan > 0)
				linkLabel_loan.Enabled = false;
			else if (MyGame.get_loan < 0)
				linkLabel_get.Enabled = false;
				
			int b = MyGame.get_loan;
			if (!eng) label_balance.Text = "Банковский баланс : " + F(b.ToString());
			else label_balance.Text = "Bank balance : " + F(b.ToString());
			// get_loan_year holds the date text for when the balance falls due.
			if (MyGame.get_loan > 0)
			{
				if (!eng) label_balance2.Text = "будет выплачен " + MyGame.get_loan_year;
				else label_balance2.Text = "will be paid " + MyGame.get_loan_year;
			}
			else if (MyGame.get_loan < 0)
			{
				if (!eng) label_balance2.Text = "должен быть выплачен " + MyGame.get_loan_year;
				else label_balance2.Text = "must be paid " + MyGame.get_loan_year;
			}
			else
			{
				if (!eng) label_balance2.Text = "ваш счёт пуст";
				else label_balance2.Text = "account is empty";
			}
			
			// Renew runs a second time, after the ticket and loan controls are set.
			Renew();
		}
		/// <summary>
		/// Groups the digits of an integer string by threes from the right with spaces and appends
		/// " $". For example, "1234567" becomes "1234 567", then "1 234 567", and the result is "1
		/// 234 567 $". At most four spaces are inserted.
		/// </summary>
		private string F(string str)
		{
			string s = str;
			
			if (s.Length > 3)
				s = s.Insert(s.Length - 3, " ");
			if (s.Length > 7)
				s = s.Insert(s.Length - 7, " ");
			if (s.Length > 11)
				s = s.Insert(s.Length - 11, " ");
			if (s.Length > 15)
				s = s.Insert(s.Length - 15, " ");
			
			s += " $";
			return s;
		}
		/// <summary>
		/// Handles edits to the budget spinner; nothing is checked or redrawn while the club's
		/// funds are zero or negative.
		/// </summary>
		void Val_change(object sender, System.EventArgs e)
		{
			if (MyGame.NBATeams[MyGame.user.myTeam].budget <= 0) return;
			// A value above the threshold is replaced by prev_val, and that reassignment calls
			// this handler again with the old value.
			if (Decimal.ToDouble(numericUpDown1.Value) > MyGame.limit*1500000)
			{
				decimal Val = (decimal) prev_val;
				numericUpDown1.Value = Val;
			}
			else
			{
				int k;
				decimal b;
				decimal Val = numericUpDown1.Value;
				prev_val = (int) Val;
				// Same percent as in Renew. For limit 40 and 45,000,000 it gives
				// 45,000,000*100/60/1,000,000 = 75%.
				b = new decimal((double)(int) Val * 100 / (MyGame.limit * 3 / 2) / 1000000);
				k = Decimal.ToInt32(Decimal.Round(b));
				trackBar1.Value = k;
				Val = k;
				label8.Text = Val.ToString() + "%";
			}
		}
		
		/// <summary>
		/// The change handler is detached while the slider writes the spinner, so the spinner value
		/// is not turned back into a rounded percent that would move the slider.
		/// </summary>
		void Scrolling(object sender, System.EventArgs e)
		{
			numericUpDown1.ValueChanged -= new System.EventHandler(Val_change);
			int k;
			decimal Val;
			double i;
			
			i = trackBar1.Value * 1.0;
			// Dollar budget for the slider position. For limit 50 at position 40 it is
			// 50*1,500,000*40/100 = 30,000,000.
			k = (int)(MyGame.limit * 1500000 * i / 100);
			// Values outside the spinner's range of 0 to 999,999,999 are skipped; the spinner
			// keeps its value while the label still follows the slider.
			if ((k >= 0) &&	(k <= 999999999))
			{
				prev_val = k;
				Val = new decimal(k);
				numericUpDown1.Value = Val;
			}
			Val = trackBar1.Value;
			label8.Text = Val.ToString() + "%";
			// Reattaching the handler brings back the threshold check for typed values.
			numericUpDown1.ValueChanged += new System.EventHandler(Val_change);
		}

		/// <summary>
		/// Credit operation. The bank lends at most the summed minimal value of the players, less
		/// any current debt. On confirmation the club receives the payout, the balance drops by the
		/// full repayment, and the due year is set.
		/// </summary>
		void linkLabel_get_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			int k = 0;
			decimal l = numericUpDown_get.Value;
			// The collateral is the Value_min of each filled slot among the first 15 roster
			// entries.
			for (int j = 0; j < 15; j++)
				if (MyGame.NBATeams[MyGame.user.myTeam].roster[j] != null)
					k += MyGame.NBATeams[MyGame.user.myTeam].roster[j].Value_min();
			string str = "";
			// get_loan is negative here, so adding it subtracts the debt from the collateral.
			if (MyGame.get_loan < 0)
			{
				k = k + MyGame.get_loan;
				if (!eng) str = ",\r\n\t\t\tуменьшенной на сумму текущей задолженности";
				else str = "\t\t\r\ndecreased by the sum of your current debt";
			}
			if (k < (int)l)
			{
				if (!eng)
				    MessageBox.Show("Банк не может дать кредит больше минимальной стоимости всех игроков Вашего клуба"+str,"Действие невыполнимо");
			    else
					MessageBox.Show("The bank cannot give the credit more than the minimal cost of all your players"+str,"Operation is impossible");
			}
		    else
		    {
		        int i = (int) numericUpDown_get.Value;
		        // q is a penalty in percentage points for borrowing while an investment of at
		        // least 1,000,000 is held. It adds balance/amount + 7 when the investment exceeds
		        // the amount, and amount/balance*10 when the amount exceeds a tenth of the
		        // investment. An investment of 5,000,000 and a credit of 2,000,000 give 2.5 + 7 +
		        // 4, so q = 13.5.
		        decimal q = 0;
		        // $ investments
		        if (MyGame.get_loan > 999999 && MyGame.get_loan > (int)numericUpDown_get.Value) q += ((decimal)MyGame.get_loan / numericUpDown_get.Value) + 7;
				// % investments
		        if (MyGame.get_loan > 999999 && numericUpDown_get.Value > (decimal)MyGame.get_loan / 10) q += (numericUpDown_get.Value / (decimal)MyGame.get_loan) * 10;
		        // Compounds once per year at (years + 1 + q) percent with integer division. For
		        // 1,000,000 over 2 years with q = 0 the rate is 3%, giving 1,030,000 and then
		        // 1,060,900.
		        for (k = 0; (decimal)k < numericUpDown_get_years.Value; k++)
		            i += i * ((int)numericUpDown_get_years.Value + 1 + (int)q) / 100;
		        string m;
		        if (!eng) m = "1 год"; else m = "a year";
		        if (numericUpDown_get_years.Value == 2)
		        if (!eng) m = "2 года"; else m = "2 years";
		        if (numericUpDown_get_years.Value == 3)
		        if (!eng) m = "3 года"; else m = "3 years";
		        if (numericUpDown_get_years.Value == 4)
		        if (!eng) m = "4 года"; else m = "4 years";
		        if (numericUpDown_get_years.Value == 5)
		        if (!eng) m = "5 лет"; else m = "5 years";
		        if (numericUpDown_get_years.Value == 6)
		        if (!eng) m = "6 лет"; else m = "6 years";
		        if (numericUpDown_get_years.Value == 7)
		        if (!eng) m = "7 лет"; else m = "7 years";
		        string nafig = ""; int n = (int) numericUpDown_get.Value;
		        if (q > 0)
		        {
		            // warn is the raised rate shown to the user, the same integer percent the loop
		            // used.
		            int warn = 1 + (int) numericUpDown_get_years.Value + (int) q;
		            if (!eng)
		            nafig = "Ввиду досрочного использования инвестиций, " + Decimal.Round(q, 0).ToString() + "% взимаемой" +
		                    "\r\nсуммы будет удержано банком, а процентная ставка возрастёт до " + warn.ToString() + "%.";
		            else
		            nafig = "Because of premature use of investment, " + Decimal.Round(q, 0).ToString() + "% of the sum will be" +
		                    "\r\ndeducted by bank and the interest rate will increase up to " + warn.ToString() + "%.";
		            // The penalty also withholds (int)q percent of the payout. For 2,000,000 with
		            // q = 13.5, the club receives 1,740,000.
		            n -= n * (int) q / 100;
		        }
		        // The repayment is never less than the reduced payout plus q percent of it.
		        if (n + n * (int) q / 100 > i) i = n + n * (int) q / 100;
		        if (!eng)
		            str = nafig + "\r\nПодтвердив соглашение, Вы немедленно получите "
		            + F(n.ToString()) + ", однако через\r\n" + m + " с учётом процентной ставки "+
		            "Вам придётся выплатить " + F(i.ToString()) + 
				    ".\r\nВ случае неспособности погасить долг по истечении срока, будут распроданы\r\n" +
					"по минимальной цене игроки Вашей команды на сумму остатка задолженности." +
					"\r\n\t\t        Подтверждаете соглашение ?";
		        else
		            str = nafig + "\r\nHaving confirmed the agreement, you immediately receive " + F(n.ToString()) + ",\r\n" +
		                  "however in " + m + " with allowance for the interest rate you should be " +
						  "paid\r\n" + F(i.ToString()) +
					". In case of inability to liquidate a debt on the expiry of the" +
					"\r\n          term some players of your team will be sold for floor " +
					"price.\r\n\t\t\t   Confirm ?";
		        DialogResult dialogResult;
		        if (!eng)
		    		dialogResult = MessageBox.Show(str, "Займ", MessageBoxButtons.YesNo);
		    	else
		    		dialogResult = MessageBox.Show(str, "Credit", MessageBoxButtons.YesNo);
		        if (dialogResult == DialogResult.No) return;
		        // The payout is added to funds while the whole repayment i is subtracted from the
		        // balance, so a held investment is used up first and any rest becomes debt.
		        MyGame.NBATeams[MyGame.user.myTeam].budget = MyGame.NBATeams[MyGame.user.myTeam].budget + n;
		        MyGame.get_loan = MyGame.get_loan - i;
		        int summ;
		        // The last four characters of ReturnDate are read as the year, and summ stays 0 if
		        // that parse fails. The due text keeps the date prefix and adds the term to the
		        // year, and it is set only when the balance ends at zero or below.
		        int.TryParse(MyGame.ReturnDate().Substring(MyGame.ReturnDate().Length - 4), out summ);
		        if (MyGame.get_loan <= 0) MyGame.get_loan_year = MyGame.ReturnDate().Remove(MyGame.ReturnDate().Length - 4) + (summ + (int) numericUpDown_get_years.Value);
		        // Reopens or blocks the two operations by the new sign of the balance, as in Load.
		        if (MyGame.get_loan > 0) { linkLabel_loan.Enabled = false; linkLabel_get.Enabled = true; }
		        else if (MyGame.get_loan < 0) { linkLabel_get.Enabled = false; linkLabel_loan.Enabled = true; }
		        else { linkLabel_get.Enabled = true; linkLabel_loan.Enabled = true; }

		        int t = MyGame.get_loan;
		        if (!eng) label_balance.Text = "Банковский баланс : " + F(t.ToString());
		        else label_balance.Text = "Bank balance : " + F(t.ToString());
		        if (MyGame.get_loan > 0) if (!eng) label_balance2.Text = "будет выплачен " + MyGame.get_loan_year;
		            else label_balance2.Text = "will be paid " + MyGame.get_loan_year;

		        else if (MyGame.get_loan < 0) if (!eng) label_balance2.Text = "должен быть выплачен " + MyGame.get_loan_year;
		            else label_balance2.Text = "must be paid " + MyGame.get_loan_year;
		        else
		        if (!eng) label_balance2.Text = "ваш счёт пуст"; else label_balance2.Text = "your account is empty";


		        // After the redraw, the four loan spinners go back to their start values; each
		        // assignment that changes a value runs its handler, which resets prev_get,
		        // prev_loan and the rate labels.
		        Renew();
		        decimal asd;
		        asd = 1000000;
		        numericUpDown_get.Value = asd;
		        asd = 1;
		        numericUpDown_get_years.Value = asd;
		        asd = 1000000;
		        numericUpDown_loan.Value = asd;
		        asd = 1;
		        numericUpDown_loan_year.Value = asd;
		    }
		}
		/// <summary>
		/// Investment operation. With a debt, the amount pays the debt back and is limited to it.
		/// Otherwise the club pays the amount now, and the balance grows by the amount with
		/// interest.
		/// </summary>
		void linkLabel_loan_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			/*
			На год - 1 %
			2 года - 2 %
			3 года - 3 %
			4 года - 4 %
			5 лет - 5 %
			6 лет - 6 %
			7 лет - 7 %
			*/

		    int t;
		    decimal asd;
		    int n;
		    // k is what goes into the balance; in the debt branch it is capped at the debt, so a
		    // debt of 700,000 and a request of 1,000,000 move 700,000.
		    int k = (int) numericUpDown_loan.Value;
		    if (MyGame.get_loan < 0)
		    {
		        if (k > -MyGame.get_loan) k = -MyGame.get_loan;
		        string prebugalt=""; if (!eng) prebugalt = "Займ"; else prebugalt = "";
		        string prebugalt2=""; if (!eng) prebugalt2=" в счёт погашения задолженности ?"; else prebugalt2 = " on account of credit ?";
		        DialogResult dialogResult;
		        if (!eng) dialogResult = MessageBox.Show("Прежде, чем делать инвестиции, необходимо погасить задолженность перед банком."+
		                                                              "\r\n\tВы готовы внести " + F(k.ToString()) + prebugalt2, prebugalt,
		                                                              MessageBoxButtons.YesNo);
		        else  dialogResult = MessageBox.Show("Before to make investments, it is necessary to pay debts to the bank.\r\nAre you ready to deposit " + F(k.ToString()) + prebugalt2, prebugalt, MessageBoxButtons.YesNo);
		        if (dialogResult == DialogResult.No) return;
		        MyGame.NBATeams[MyGame.user.myTeam].budget = MyGame.NBATeams[MyGame.user.myTeam].budget - k;
		    }
		    else
		    {
		        // Funds plus the current non-negative balance must cover the amount.
		        if (MyGame.NBATeams[MyGame.user.myTeam].budget + MyGame.get_loan < (int) numericUpDown_loan.Value)
		        {
		            MessageBox.Show("У клуба не достаточно средств для инвестиции", "Действие невыполнимо");
		            return;
		        }
		        // Compounds once per year at the term in percent with integer division. For
		        // 1,000,000 over 2 years this gives 1,020,000 and then 1,040,400.
		        for (n = 0; (decimal) n < numericUpDown_loan_year.Value; n++)
		            k = k + (k * (int) numericUpDown_loan_year.Value / 100);
		        string nafig;
		        if (!eng) nafig = "1 год"; else nafig = "a year";
		        if (numericUpDown_loan_year.Value == 2)
		        if (!eng) nafig = "2 года"; else nafig = "2 years";
		        if (numericUpDown_loan_year.Value == 3)
		        if (!eng) nafig = "3 года"; else nafig = "3 years";
		        if (numericUpDown_loan_year.Value == 4)
		        if (!eng) nafig = "4 года"; else nafig = "4 years";
		        if (numericUpDown_loan_year.Value == 5)
		        if (!eng) nafig = "5 лет"; else nafig = "5 years";
		        if (numericUpDown_loan_year.Value == 6)
		        if (!eng) nafig = "6 лет"; else nafig = "6 years";
		        if (numericUpDown_loan_year.Value == 7)
		        if (!eng) nafig = "7 лет"; else nafig = "7 years";
		        string prebugalt;
		        if (!eng) prebugalt = "Вложение"; else prebugalt = "Investment";
		        string str;
		        if (!eng)
		            str = "Подтвердив соглашение, Вы немедленно потеряете "
		                  + F(numericUpDown_loan.Value.ToString()) + ", однако\r\nчерез " + nafig +
		                  " с учётом процентной ставки Вы получите " + F(k.ToString()) + ".\r\n\t\t"+
						  "     Подтверждаете соглашение ?";
		            else
				    	str = "Having confirmed the agreement, you immediately lose "
		                  + F(numericUpDown_loan.Value.ToString()) + ", however\r\nin " + nafig +
		                  " with allowance  of the interest rate you will receive " + F(k.ToString()) + "\r\n\t\t\t"+
						  "      Confirm ?";
		        DialogResult dialogResult = MessageBox.Show(str, prebugalt, MessageBoxButtons.YesNo);
		        if (dialogResult == DialogResult.No) return;
		        asd = numericUpDown_loan.Value;
		        // Only the entered amount leaves the funds; k, with interest, is added to the
		        // balance below.
		        MyGame.NBATeams[MyGame.user.myTeam].budget = MyGame.NBATeams[MyGame.user.myTeam].budget - (int) asd;
		    }
		    // Both branches meet here. Paying a debt moves a negative balance toward zero, and an
		    // investment makes the balance positive.
		    MyGame.get_loan = MyGame.get_loan + k;
		    int summ;
		    int.TryParse(MyGame.ReturnDate().Substring(MyGame.ReturnDate().Length - 4), out summ);
		    // The due text is set when the balance is zero or above, from the year in ReturnDate
		    // plus the investment term.
		    if (MyGame.get_loan >= 0) MyGame.get_loan_year = MyGame.ReturnDate().Remove(MyGame.ReturnDate().Length - 4) + ((int) (summ + numericUpDown_loan_year.Value));
		    if (MyGame.get_loan > 0) { linkLabel_loan.Enabled = false; linkLabel_get.Enabled = true; }
		    else if (MyGame.get_loan < 0) { linkLabel_get.Enabled = false; linkLabel_loan.Enabled = true; }
		    else { linkLabel_get.Enabled = true; linkLabel_loan.Enabled = true; }

		    t = MyGame.get_loan;
		    if (!eng) label_balance.Text = "Банковский баланс : " + F(t.ToString());
		    else label_balance.Text = "Bank balance : " + F(t.ToString());
		    if (MyGame.get_loan > 0) if (!eng) label_balance2.Text = "будет выплачен " + MyGame.get_loan_year;
		        else label_balance2.Text = "will be paid " + MyGame.get_loan_year;

		    else if (MyGame.get_loan < 0) if (!eng) label_balance2.Text = "должен быть выплачен " + MyGame.get_loan_year;
		    else label_balance2.Text = "must be paid " + MyGame.get_loan_year;
		    else
		    if (!eng) label_balance2.Text = "ваш счёт пуст"; else label_balance2.Text = "your account is empty";

		    // Redraw and spinner reset, in the same way as after a credit.
		    Renew();
		    asd = 1000000;
		    numericUpDown_loan.Value = asd;
		    asd = 1;
		    numericUpDown_loan_year.Value = asd;
		    asd = 1000000;
		    numericUpDown_get.Value = asd;
		    asd = 1;
		    numericUpDown_get_years.Value = asd;
		}
		private void button2_Click(object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// 1,000,000, the minimum, is always accepted. A credit larger than the player plus staff
		/// contract totals, which come in millions, reverts to prev_get.
		/// </summary>
		private void Get_value(object sender, System.EventArgs e)
		{
			decimal asd;
			if ((int) numericUpDown_get.Value == 1000000)
			{
				asd = numericUpDown_get.Value;
				prev_get = (int)asd;
			}
			else if ((int)numericUpDown_get.Value > (MyGame.NBATeams[MyGame.user.myTeam].Vse_ContrD() + MyGame.NBATeams[MyGame.user.myTeam].Vse_ContrPerc()) * 1000000)
			{
				asd = (decimal) prev_get;
				numericUpDown_get.Value = asd;
			}
			else
			{
				asd = numericUpDown_get.Value;
				prev_get = (int) asd;
			}
		}
		/// <summary>
		/// 1,000,000 is always accepted. With a debt, the amount may exceed the debt by at most
		/// 100,000, one step. Otherwise it may not exceed funds minus all contracts. Rejected
		/// values revert to prev_loan.
		/// </summary>
		private void Loan_value(object sender, System.EventArgs e)
		{
			decimal asd;
			if ((int)numericUpDown_loan.Value == 1000000)
			{
				asd = numericUpDown_loan.Value;
				prev_loan = (int)asd;
			}
			else if (MyGame.get_loan < 0 && (int)numericUpDown_loan.Value-100000 > -MyGame.get_loan)
			{
				asd = (decimal) prev_loan;
				numericUpDown_loan.Value = asd;
			}
			else if (MyGame.get_loan >= 0 && (int)numericUpDown_loan.Value > MyGame.NBATeams[MyGame.user.myTeam].budget - (MyGame.NBATeams[MyGame.user.myTeam].Vse_ContrD() + MyGame.NBATeams[MyGame.user.myTeam].Vse_ContrPerc()) * 1000000)
			{
				asd = (decimal) prev_loan;
				numericUpDown_loan.Value = asd;
			}
			else
			{
				asd = numericUpDown_loan.Value;
				prev_loan = (int) asd;
			}
		}
		/// <summary>
		/// Shows the credit rate as term plus one percent, the same rate the credit loop uses when
		/// q is zero.
		/// </summary>
		private void Year_get(object sender, System.EventArgs e)
		{
			if (numericUpDown_get_years.Value == 1)
			{
				if (!eng) label_get.Text = "год под 2 %";
				else label_get.Text = "year and 2 %";
			}
			if (numericUpDown_get_years.Value == 2)
			{
				if (!eng) label_get.Text = "года под 3 %";
				else label_get.Text = "years and 3 %";
			}
			if (numericUpDown_get_years.Value == 3)
			{
				if (!eng) label_get.Text = "года под 4 %";
				else label_get.Text = "years and 4 %";
			}
			if (numericUpDown_get_years.Value == 4)
			{
				if (!eng) label_get.Text = "года под 5 %";
				else label_get.Text = "years and 5 %";
			}
			if (numericUpDown_get_years.Value == 5)
			{
				if (!eng) label_get.Text = "лет под 6 %";
				else label_get.Text = "years and 6 %";
			}
			if (numericUpDown_get_years.Value == 6)
			{
				if (!eng) label_get.Text = "лет под 7 %";
				else label_get.Text = "years and 7 %";
			}
			if (numericUpDown_get_years.Value == 7)
			{
				if (!eng) label_get.Text = "лет под 8 %";
				else label_get.Text = "years and 8 %";
			}
		}
		/// <summary>
		/// Shows the investment rate as equal to the term, the same rate the investment loop uses.
		/// </summary>
		private void Year_loan(object sender, System.EventArgs e)
		{
			if (numericUpDown_loan_year.Value == 1)
			{
				if (!eng) label_loan.Text = "год под 1 %";
				else label_loan.Text = "year and 1 %";
			}
			if (numericUpDown_loan_year.Value == 2)
			{
				if (!eng) label_loan.Text = "года под 2 %";
				else label_loan.Text = "years and 2 %";
			}
			if (numericUpDown_loan_year.Value == 3)
			{
				if (!eng) label_loan.Text = "года под 3 %";
				else label_loan.Text = "years and 3 %";
			}
			if (numericUpDown_loan_year.Value == 4)
			{
				if (!eng) label_loan.Text = "года под 4 %";
				else label_loan.Text = "years and 4 %";
			}
			if (numericUpDown_loan_year.Value == 5)
			{
				if (!eng) label_loan.Text = "лет под 5 %";
				else label_loan.Text = "years and 5 %";
			}
			if (numericUpDown_loan_year.Value == 6)
			{
				if (!eng) label_loan.Text = "лет под 6 %";
				else label_loan.Text = "years and 6 %";
			}
			if (numericUpDown_loan_year.Value == 7)
			{
				if (!eng) label_loan.Text = "лет под 7 %";
				else label_loan.Text = "years and 7 %";
			}
		}
		/// <summary>
		/// Shows an explanation of the budget as a tooltip at label5, worded differently depending
		/// on whether user.manager is set. limit is rounded to one decimal and shown as the penalty
		/// threshold in millions.
		/// </summary>
		private void button3_Click(object sender, System.EventArgs e)
		{
			decimal s = new decimal(MyGame.limit);
			s = Decimal.Round(s, 1);
			if (!MyGame.user.manager)
			    if (!eng)
    			    toolTip1.Show("Назначать бюджет необходимо для действий менеджера Вашего клуба. Именно в рамках\r\n" +
						"бюджета он сможет определять количество и качество необходимых команде игроков. Клубы,\r\n" +
						"в которых сумма контрактов игроков превышает " + s.ToString() +
						" млн.$, будут выплачивать штрафы.", label5, 0, 0);
				else
					toolTip1.Show("Budget appointment is necessary for actions of the manager of your\r\n" +
						"club. Within the limits of the budget he can define quantity and quality\r\n" +
						"of players necessary for the team. Clubs in which the sum of contracts\r\n" +
						"of players exceeds " + s.ToString() +
						" m $ will pay penalties at the season end", label5, 0, 0);
			else
			    if (!eng)
				    toolTip1.Show("Назначать бюджет необходимо для действий менеджеров других клубов лиги. Опираясь\r\n" +
						"на эти данные, они смогут делать Вам предложения по обмену или покупке игроков. Клубы,\r\n" +
						"в которых сумма контрактов игроков превышает " + s.ToString() +
						" млн.$, будут выплачивать штрафы.", label5, 0, 0);
				else
					toolTip1.Show("Budget appointment is necessary for actions of managers of other\r\n" +
						"clubs. Using this data, they can make proposals to you about an\r\n" +
						"exchange or purchase of players. Clubs in which the sum of contracts\r\n" +
						"of players exceeds " + s.ToString() +
						" m $ will pay penalties at the season end", label5, 0, 0);
		}
		/// <summary>
		/// Cost is 10,000 per seat, so 25 seats show "250 000 $".
		/// </summary>
		private void Mest_uvel(object sender, System.EventArgs e)
		{
			int a = (int) numericUpDown2.Value * 10000;
			if (!eng) label13.Text = "будет стоить " + F(a.ToString());
			else label13.Text = "will cost " + F(a.ToString());
		}
		/// <summary>
		/// The cost may not exceed funds minus the player contracts; staff contracts are not
		/// subtracted here.
		/// </summary>
		private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			if ((int)numericUpDown2.Value * 10000 > MyGame.NBATeams[MyGame.user.myTeam].budget - (MyGame.NBATeams[MyGame.user.myTeam].Vse_ContrD() * 1000000))
			{
			    if (!eng)
			        MessageBox.Show("Сумма должна быть меньше общего количества\r\n" +
								"финансов клуба за вычетом контрактов игроков",
			                        "Недостаточно денег");
			    else
			        MessageBox.Show("The value should be less than your total\r\nfunds minus contracts of all players", "No money ...");
				return;
			}
			
			string[] message;
			decimal ss;
			int n;
			string str;
			string nafig;
			if (!eng) nafig = "Расширение стадиона";
			else nafig = "Arena extension";
			// The five parts are joined in order into the confirmation text.
			message = new string[] { "", "", "", "", "" };
			if (!eng)
			    message[0] = "Строительство начнётся по окончании розыгрыша плэй-офф,\r\n" +
						 "и к началу следующего сезона стадион будет готов.\r\n" +
						 "Однако деньги будут сняты со счёта клуба немедленно.\r\n" +
						 "Увеличить вместимость на ";
			else
				message[0] = "Building will begin after the playoffs ending and the arena will be ready to the beginning\r\n" +
						 "of the next season. However, money will be removed from the club account immediately.\r\n" +
						 "\tDo you want to increase capacity by ";
			message[1] = numericUpDown2.Value.ToString();
			if (!eng)
			    message[2] = " мест за ";
			else
				message[2] = " places for ";
			n = (int) numericUpDown2.Value * 10000;
			message[3] = F(n.ToString());
			if (!eng)
			    message[4] = "\r\n\t          Подтверждаете расширение ?";
			else
				message[4] = " ?";
			str = message[0] + message[1] + message[2] + message[3] + message[4];
			DialogResult dialogResult = MessageBox.Show(str, nafig, MessageBoxButtons.YesNo);
			if (dialogResult == DialogResult.No) return;
			ss = numericUpDown2.Value;
			// The money is taken now, and the new seat total goes into next_stad_places while
			// Stad_places stays unchanged. The link is disabled, as Load does while an extension
			// is pending.
			MyGame.NBATeams[MyGame.user.myTeam].budget = MyGame.NBATeams[MyGame.user.myTeam].budget - (int)(ss * 10000);
			ss = numericUpDown2.Value;
			MyGame.NBATeams[MyGame.user.myTeam].next_stad_places = MyGame.NBATeams[MyGame.user.myTeam].Stad_places + (int) ss;
			linkLabel1.Enabled = false;
			Renew();
		}
		/// <summary>
		/// Each ticket handler writes its spinner's price into MyGame immediately, with no
		/// confirmation step.
		/// </summary>
		void season_tick(object sender, System.EventArgs e)
		{
			decimal val;
			val = numericUpDown_season.Value;
			MyGame.tickets_season = (int)val;
		}
		void imp_tick(object sender, System.EventArgs e)
		{
			decimal val;
			val = numericUpDown_important.Value;
			MyGame.tickets_important = (int)val;
		}
		void playoff_tick(object sender, System.EventArgs e)
		{
			decimal val;
			val = numericUpDown_playoff.Value;
			MyGame.tickets_playoff = (int)val;
		}
		void finals_tick(object sender, System.EventArgs e)
		{
			decimal val;
			val = numericUpDown_finals.Value;
			MyGame.tickets_finals = (int)val;
		}
	}
}
