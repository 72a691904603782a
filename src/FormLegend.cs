/*
 * Shows a dialog for spending game points on legendary players. The grid lists
 * MyGame.arcade_players, a group box shows points earned from wins, records and awards alongside
 * the balance left to spend, and two spinners control buying points and choosing a signing age.
 * The caller must set MyGame before the form loads; the Load handler fills the grid and selects
 * row 0, whose SelectionChanged handler sets cur_pl and refreshes the cost label. Signing deducts
 * MyGame.points and adds a copy of the selected player to the user's team, while buying spends the
 * team budget to add points. Captions are chosen between English and Russian by eng.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TBM2010
{
    public class FormLegend : Form
    {
        /// <summary>
        /// Game state the form reads and changes: points, team budget, roster, current day and the
        /// arcade_players list. It is dereferenced in FormLegend_Load, so it must be assigned
        /// before the form is shown.
        /// </summary>
        public CMyDoc MyGame;
        /// <summary>
        /// Legend currently selected in the grid; set only by ChangePlayer and used both for the
        /// cost preview and for signing.
        /// </summary>
        public CPlayer cur_pl;
        /// <summary>
        /// True for English captions, false for Russian; read throughout InitializeComponent, so it
        /// must be set before that runs.
        /// </summary>
        public bool eng;
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn name;
        private DataGridViewTextBoxColumn pos;
        private DataGridViewTextBoxColumn cost;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label_wins_points;
        private Label label_records_points;
        private Label label_awards_points;
        private Label label_points;
        private Label label5;
        private Label label_totals;
        private Label label6;
        /// <summary>
        /// Points to buy, 10 to 990 in steps of 10; each point costs 10000 of team budget.
        /// </summary>
        private NumericUpDown numericUpDown1;
        private LinkLabel linkLabel_buy;
        private Label label4;
        /// <summary>
        /// Signing age, 18 to 42, starting at 42; each year below 42 adds a growing step to the
        /// cost.
        /// </summary>
        private NumericUpDown numericUpDown2;
        private Label label_cost;
        private Button button_exit;
        private Button button1;
        private GroupBox groupBox1;
        private Label label_buy;
        private Container components;

        public FormLegend(bool engl)
        {
            // eng is assigned first because InitializeComponent picks every caption and several
            // control positions from it.
            eng = engl;
            InitializeComponent();
            ShowInTaskbar = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires the event handlers; positions of the buy link, the
        /// spinners and label_buy shift with eng to fit the caption length. FormLegend_Load
        /// replaces the initial texts of the numeric labels. label4 and label_cost use
        /// CMyDoc.pfc.Families[2], so that font collection must hold at least three families before
        /// the form is created.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            this.dataGridView1 = new DataGridView();
            this.name = new DataGridViewTextBoxColumn();
            this.pos = new DataGridViewTextBoxColumn();
            this.cost = new DataGridViewTextBoxColumn();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label_wins_points = new Label();
            this.label_records_points = new Label();
            this.label_awards_points = new Label();
            this.label_points = new Label();
            this.label5 = new Label();
            this.label_totals = new Label();
            this.label6 = new Label();
            this.numericUpDown1 = new NumericUpDown();
            this.linkLabel_buy = new LinkLabel();
            this.label4 = new Label();
            this.numericUpDown2 = new NumericUpDown();
            this.label_cost = new Label();
            this.button_exit = new Button();
            this.button1 = new Button();
            this.groupBox1 = new GroupBox();
            this.label_buy = new Label();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((ISupportInitialize)(this.numericUpDown1)).BeginInit();
            ((ISupportInitialize)(this.numericUpDown2)).BeginInit();
            this.groupBox1.SuspendLayout();
            base.SuspendLayout();
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = Color.Gold;
            dataGridViewCellStyle1.ForeColor = Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = Color.MediumAquamarine;
            dataGridViewCellStyle1.SelectionForeColor = Color.Black;
            this.dataGridView1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] { this.name, this.pos, this.cost });
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = Color.Gold;
            dataGridViewCellStyle2.Font = new Font("Tahoma", 8F);
            dataGridViewCellStyle2.ForeColor = Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = Color.MediumAquamarine;
            dataGridViewCellStyle2.SelectionForeColor = Color.Black;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.Location = new Point(0, 110);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new Size(270, 133);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.SelectionChanged += new EventHandler(this.dataGridView1_SelectionChanged);
            this.name.HeaderText = this.eng ? "name" : "имя";
            this.name.MinimumWidth = 150;
            this.name.Name = "name";
            this.name.ReadOnly = true;
            this.name.Resizable = DataGridViewTriState.False;
            this.name.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.name.Width = 150;
            this.pos.HeaderText = this.eng ? "position" : "позиция";
            this.pos.MinimumWidth = 50;
            this.pos.Name = "pos";
            this.pos.ReadOnly = true;
            this.pos.Resizable = DataGridViewTriState.False;
            this.pos.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.pos.Width = 50;
            this.cost.HeaderText = this.eng ? "cost" : "цена";
            this.cost.MinimumWidth = 50;
            this.cost.Name = "cost";
            this.cost.ReadOnly = true;
            this.cost.Resizable = DataGridViewTriState.False;
            this.cost.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.cost.Width = 50;
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Georgia", 9.75F, FontStyle.Bold);
            this.label1.ForeColor = Color.MediumBlue;
            this.label1.Location = new Point(12, 47);
            this.label1.Name = "label1";
            this.label1.Size = new Size(132, 16);
            this.label1.TabIndex = 1;
            this.label1.Text = this.eng ? "Awards points" : "Очки за награды";
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Georgia", 9.75F, FontStyle.Bold);
            this.label2.ForeColor = Color.MediumBlue;
            this.label2.Location = new Point(12, 30);
            this.label2.Name = "label2";
            this.label2.Size = new Size(134, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = this.eng ? "Records points" : "Очки за рекорды";
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Georgia", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0xcc);
            this.label3.ForeColor = Color.MediumBlue;
            this.label3.Location = new Point(12, 13);
            this.label3.Name = "label3";
            this.label3.Size = new Size(126, 16);
            this.label3.TabIndex = 3;
            this.label3.Text = this.eng ? "Wins points" : "Очки за победы";
            this.label_wins_points.AutoSize = true;
            this.label_wins_points.Font = new Font("Comic Sans MS", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0xcc);
            this.label_wins_points.ForeColor = Color.Brown;
            this.label_wins_points.Location = new Point(180, 11);
            this.label_wins_points.Name = "label_wins_points";
            this.label_wins_points.Size = new Size(33, 19);
            this.label_wins_points.TabIndex = 4;
            this.label_wins_points.Text = "240";
            this.label_records_points.AutoSize = true;
            this.label_records_points.Font = new Font("Comic Sans MS", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0xcc);
            this.label_records_points.ForeColor = Color.Brown;
            this.label_records_points.Location = new Point(180, 28);
            this.label_records_points.Name = "label_records_points";
            this.label_records_points.Size = new Size(33, 19);
            this.label_records_points.TabIndex = 5;
            this.label_records_points.Text = "240";
            this.label_awards_points.AutoSize = true;
            this.label_awards_points.Font = new Font("Comic Sans MS", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0xcc);
            this.label_awards_points.ForeColor = Color.Brown;
            this.label_awards_points.Location = new Point(180, 45);
            this.label_awards_points.Name = "label_awards_points";
            this.label_awards_points.Size = new Size(33, 19);
            this.label_awards_points.TabIndex = 6;
            this.label_awards_points.Text = "240";
            this.label_points.AutoSize = true;
            this.label_points.Font = new Font("Comic Sans MS", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0xcc);
            this.label_points.ForeColor = Color.DarkGreen;
            this.label_points.Location = new Point(180, 79);
            this.label_points.Name = "label_points";
            this.label_points.Size = new Size(33, 19);
            this.label_points.TabIndex = 8;
            this.label_points.Text = "240";
            this.label5.AutoSize = true;
            this.label5.Font = new Font("Georgia", 9.75F, FontStyle.Bold);
            this.label5.ForeColor = Color.DarkBlue;
            this.label5.Location = new Point(12, 81);
            this.label5.Name = "label5";
            this.label5.Size = new Size(142, 16);
            this.label5.TabIndex = 7;
            this.label5.Text = this.eng ? "Current rest" : "Текущий остаток";
            this.label_totals.AutoSize = true;
            this.label_totals.Font = new Font("Comic Sans MS", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0xcc);
            this.label_totals.ForeColor = Color.DarkRed;
            this.label_totals.Location = new Point(180, 62);
            this.label_totals.Name = "label_totals";
            this.label_totals.Size = new Size(33, 19);
            this.label_totals.TabIndex = 10;
            this.label_totals.Text = "240";
            this.label6.AutoSize = true;
            this.label6.Font = new Font("Georgia", 9.75F, FontStyle.Bold);
            this.label6.ForeColor = Color.MidnightBlue;
            this.label6.Location = new Point(12, 64);
            this.label6.Name = "label6";
            this.label6.Size = new Size(158, 16);
            this.label6.TabIndex = 9;
            this.label6.Text = this.eng ? "Total points scored" : "Всего было набрано";
            this.numericUpDown1.BackColor = Color.White;
            this.numericUpDown1.Increment = 10M;
            this.numericUpDown1.Location = new Point(eng ? 80 : 90, 252);
            this.numericUpDown1.Maximum = 990M;
            this.numericUpDown1.Minimum = 10M;
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new Size(40, 20);
            this.numericUpDown1.TabIndex = 12;
            this.numericUpDown1.TextAlign = HorizontalAlignment.Right;
            this.numericUpDown1.Value = 10M;
            this.numericUpDown1.ValueChanged += new EventHandler(this.numericUpDown1_ValueChanged);
            this.linkLabel_buy.AutoSize = true;
            this.linkLabel_buy.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0xcc);
            this.linkLabel_buy.ForeColor = Color.Black;
            this.linkLabel_buy.LinkColor = Color.Blue;
            this.linkLabel_buy.Location = new Point(eng ? 50 : 40, 252);
            this.linkLabel_buy.Name = "linkLabel_buy";
            this.linkLabel_buy.Size = new Size(48, 16);
            this.linkLabel_buy.TabIndex = 13;
            this.linkLabel_buy.TabStop = true;
            this.linkLabel_buy.Text = this.eng ? "Buy" : "Купить";
            this.linkLabel_buy.VisitedLinkColor = Color.Blue;
            this.linkLabel_buy.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel_buy_LinkClicked);
            this.label4.AutoSize = true;
            this.label4.Font = new Font(CMyDoc.pfc.Families[2], 9F, FontStyle.Regular, GraphicsUnit.Point, 0xcc);
            this.label4.ForeColor = Color.Green;
            this.label4.Location = new Point(5, 277);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0xe3, 14);
            this.label4.TabIndex = 14;
            if (this.eng)
            {
                this.label4.Location = new Point(0x1b, 280);
                this.label4.Text = "The selected legend aged              -year-old";
            }
            else
            {
                this.label4.Text = "Подписать выбранную легенду с возрастом ";
            }
            this.numericUpDown2.BackColor = Color.White;
            this.numericUpDown2.Location = eng ? new Point(0x9b, 0x113) : new Point(0xe5, 0x114);
            this.numericUpDown2.Maximum = 42M;
            this.numericUpDown2.Minimum = 18M;
            this.numericUpDown2.Name = "numericUpDown2";
            this.numericUpDown2.Size = new Size(0x22, 20);
            this.numericUpDown2.TabIndex = 15;
            this.numericUpDown2.Value = 42M;
            this.numericUpDown2.ValueChanged += new EventHandler(this.numericUpDown2_ValueChanged);
            this.label_cost.Font = new Font(CMyDoc.pfc.Families[2], 9F, FontStyle.Regular, GraphicsUnit.Point, 0xcc);
            this.label_cost.ForeColor = Color.Green;
            this.label_cost.Location = new Point(15, 0x126);
            this.label_cost.Name = "label_cost";
            this.label_cost.Size = new Size(0xf3, 15);
            this.label_cost.TabIndex = 0x10;
            this.label_cost.Text = "будет стоить Вам 690 очков";
            this.label_cost.TextAlign = ContentAlignment.MiddleCenter;
            this.button_exit.BackColor = Color.LavenderBlush;
            this.button_exit.ForeColor = Color.Black;
            this.button_exit.Location = new Point(140, 315);
            this.button_exit.Name = "button_exit";
            this.button_exit.Size = new Size(0x76, 0x17);
            this.button_exit.TabIndex = 0x11;
            this.button_exit.Text = this.eng ? "close" : "выход";
            this.button_exit.UseVisualStyleBackColor = false;
            this.button_exit.Click += new EventHandler(this.button_exit_Click);
            this.button1.BackColor = Color.MintCream;
            this.button1.Location = new Point(12, 315);
            this.button1.Name = "button1";
            this.button1.Size = new Size(0x76, 0x17);
            this.button1.TabIndex = 0x12;
            this.button1.Text = this.eng ? "sign !" : "подписать";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new EventHandler(this.button1_Click);
            this.groupBox1.BackColor = Color.FromArgb(0xa4, 200, 0xff);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label_wins_points);
            this.groupBox1.Controls.Add(this.label_records_points);
            this.groupBox1.Controls.Add(this.label_totals);
            this.groupBox1.Controls.Add(this.label_awards_points);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label_points);
            this.groupBox1.Location = new Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(0x107, 0x66);
            this.groupBox1.TabIndex = 0x13;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = this.eng ? "scored points" : "заработанные очки";
            this.label_buy.AutoSize = true;
            this.label_buy.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0xcc);
            this.label_buy.ForeColor = Color.Blue;
            this.label_buy.Location = eng ? new Point(0x7c, 0xfc) : new Point(0x86, 0xfc);
            this.label_buy.Name = "label_buy";
            this.label_buy.Size = new Size(0x66, 0x10);
            this.label_buy.TabIndex = 0x14;
            this.label_buy.Text = this.eng ? "points for 0.1 M$" : "очков за 0.1 M$";
            base.AutoScaleDimensions = new SizeF(6F, 13F);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.LightSteelBlue;
            base.ClientSize = new Size(270, 0x15b);
            base.ControlBox = false;
            base.MaximizeBox = false;
            base.Controls.Add(this.label_buy);
            base.Controls.Add(this.groupBox1);
            base.Controls.Add(this.button1);
            base.Controls.Add(this.button_exit);
            base.Controls.Add(this.numericUpDown2);
            base.Controls.Add(this.linkLabel_buy);
            base.Controls.Add(this.dataGridView1);
            base.Controls.Add(this.label_cost);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.numericUpDown1);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Name = "FormLegend";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = this.eng ? "Live legends" : "Живые Легенды";
            base.Load += new EventHandler(this.FormLegend_Load);
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            ((ISupportInitialize)(this.numericUpDown1)).EndInit();
            ((ISupportInitialize)(this.numericUpDown2)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void button_exit_Click(object sender, EventArgs e)
        {
            // Closing only dismisses the dialog; purchases and signings were already applied to
            // MyGame when the user confirmed them.
            Close();
        }

        private void FormLegend_Load(object sender, EventArgs e)
        {
            base.Icon = MyGame.icon;
            Zapolnit();
            int points = MyGame.awardPoints;
            this.label_awards_points.Text = points.ToString();
            int recordPoints = MyGame.recordPoints;
            this.label_records_points.Text = recordPoints.ToString();
            int winPoints = MyGame.winPoints;
            this.label_wins_points.Text = winPoints.ToString();
            // Total earned is the sum of the three categories, e.g. 100 + 40 + 60 = 200. It is
            // shown separately from MyGame.points, the balance still available to spend.
            int num4 = (MyGame.awardPoints + MyGame.recordPoints) + MyGame.winPoints;
            this.label_totals.Text = num4.ToString();
            int num5 = MyGame.points;
            this.label_points.Text = num5.ToString();
            // Selecting the first row raises dataGridView1_SelectionChanged, which sets cur_pl;
            // both the cost preview and signing depend on it.
            this.dataGridView1.Rows[0].Selected = true;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // The checks run in order: cur_day above 117, then a full roster, then too few points.
            // No state changes until the user confirms.
            if (MyGame.cur_day > 0x75)
            {
                MessageBox.Show(this.eng ? "You can't sign new players after trade deadline (25th feb)" : "Период дозаявок игроков (до 25-го февраля) завершён.");
            }
            else if (MyGame.NBATeams[MyGame.MyTeam].FreeSpace() == 0)
            {
                MessageBox.Show(this.eng ? "You have maximum quantity of players (15)" : "В Вашей команде максимальное количество игроков (15).");
            }
            else
            {
                decimal num4 = this.numericUpDown2.Value;
                // index is the number of years below 42. The cost is Overall()*10 plus
                // 10+20+...+10*index, i.e. 5*index*(index+1); for example, Overall 80 at age 39
                // gives index 3 and 800+10+20+30 = 860 points. This loop must match
                // numericUpDown2_ValueChanged so the preview and the charge agree.
                int index = 0x2a - decimal.ToInt32(num4);
                int num2 = this.cur_pl.Overall() * 10;
                int num3 = 10;
                int num = 0;
                while (num < index)
                {
                    num2 += num3;
                    num3 += 10;
                    num++;
                }
                if (MyGame.points < num2)
                {
                    MessageBox.Show(this.eng ? "You haven't enough points" : "У Вас недостаточно очков.");
                }
                else
                {
                    DialogResult result;
                    string str3;
                    string str2;
                    // Recovers the spinner's age value from index.
                    int age = 0x2a - index;
                    string str = "-ти летнего ";
                    // Picks the Russian adjective ending from the last digit of age; the English
                    // branch below overrides it with a fixed suffix.
                    if ((age % 10) == 1)
                    {
                        str = "-го летнего ";
                    }
                    else if (((age % 10) == 2) || ((age % 10) == 3) || ((age % 10) == 4))
                    {
                        str = "-х летнего ";
                    }
                    else if (((age % 10) == 7) || ((age % 10) == 8))
                    {
                        str = "-ми летнего ";
                    }
                    if (this.eng)
                    {
                        str = "-year ";
                    }
                    if (this.eng)
                    {
                        str3 = "";
                    }
                    else
                    {
                        str3 = "Подтверждение";
                    }
                    if (this.eng)
                    {
                        str2 = " points ?";
                    }
                    else
                    {
                        str2 = " очков ?";
                    }
                    if (this.eng)
                    {
                        result = MessageBox.Show("Do you want to sign " + age.ToString() + str + this.cur_pl.fullName() + " for " + num2.ToString() + str2, str3, MessageBoxButtons.YesNo);
                    }
                    else
                    {
                        result = MessageBox.Show("Вы хотите подписать " + age.ToString() + str + this.cur_pl.fullName() + " за " + num2.ToString() + str2, str3, MessageBoxButtons.YesNo);
                    }
                    // With YesNo buttons any result other than No is Yes, so this block runs only
                    // on confirmation.
                    if (result != DialogResult.No)
                    {
                        // Points are deducted and the balance label refreshed before the new
                        // player is built.
                        MyGame.points -= num2;
                        int pointsLeft = MyGame.points;
                        this.label_points.Text = pointsLeft.ToString();
                        // The signed player is a new CPlayer filled by CopyToPlayer from the
                        // legend, not the legend object itself.
                        CPlayer player = new CPlayer();
                        this.cur_pl.CopyToPlayer(player, false);
                        // Stats slot 0 is replaced with fresh CStats tagged with the current year.
                        // Age, a one-year contract at wage 1.0, and zeroed s_top_ and p_top_
                        // fields are then set, so none of the legend's values for these carry
                        // over.
                        player.player_stats[0] = new CStats();
                        player.first_year = MyGame.year;
                        player.player_stats[0].year = player.first_year;
                        player.age = age;
                        player.years = 1;
                        player.wage = 1.0;
                        player.percent = 0;
                        player.s_top_points = 0;
                        player.s_top_rebounds = 0;
                        player.s_top_offReb = 0;
                        player.s_top_defReb = 0;
                        player.s_top_assists = 0;
                        player.s_top_fouls = 0;
                        player.s_top_steals = 0;
                        player.s_top_blocks = 0;
                        player.s_top_fgMade = 0;
                        player.s_top_fgAttempt = 0;
                        player.s_top_3made = 0;
                        player.s_top_3attempt = 0;
                        player.s_top_ftMade = 0;
                        player.s_top_ftAttempt = 0;
                        player.s_top_minutes = 0;
                        player.s_top_turnover = 0;
                        player.p_top_points = 0;
                        player.p_top_rebounds = 0;
                        player.p_top_offReb = 0;
                        player.p_top_defReb = 0;
                        player.p_top_assists = 0;
                        player.p_top_fouls = 0;
                        player.p_top_steals = 0;
                        player.p_top_blocks = 0;
                        player.p_top_fgMade = 0;
                        player.p_top_fgAttempt = 0;
                        player.p_top_3made = 0;
                        player.p_top_3attempt = 0;
                        player.p_top_ftMade = 0;
                        player.p_top_ftAttempt = 0;
                        player.p_top_minutes = 0;
                        player.p_top_turnover = 0;
                        // add_player receives the current day; roster space was already checked
                        // through FreeSpace() above.
                        MyGame.NBATeams[MyGame.MyTeam].add_player(player, MyGame.cur_day);
                    }
                }
            }
        }

        private void linkLabel_buy_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Only a user flagged as president may buy; the budget check comes after this one.
            if (!MyGame.user.president)
            {
                MessageBox.Show(this.eng ? "Only the president can buy points" : "Только президент может покупать очки.");
            }
            else
            {
                // The price in dollars is points times 10000, e.g. 10 points cost 100000 $,
                // matching the 0.1 M$ shown by label_buy.
                int num2 = decimal.ToInt32(this.numericUpDown1.Value) * 0x2710;
                // A budget exactly equal to the cost is accepted.
                if (MyGame.NBATeams[MyGame.MyTeam].budget < num2)
                {
                    MessageBox.Show(this.eng ? "You haven't means" : "У Вашего клуба нет такой суммы.");
                }
                else
                {
                    string str3;
                    string str2;
                    if (this.eng)
                    {
                        str2 = "";
                    }
                    else
                    {
                        str2 = "Подтверждение";
                    }
                    if (this.eng)
                    {
                        str3 = " points for ";
                    }
                    else
                    {
                        str3 = " очков за ";
                    }
                    if (MessageBox.Show((this.eng ? "Do you want to buy " : "Вы готовы приобрести ") + this.numericUpDown1.Value.ToString() + str3 + num2.ToString() + " $", str2, MessageBoxButtons.YesNo) != DialogResult.No)
                    {
                        // Budget and points change together, and only after confirmation.
                        MyGame.NBATeams[MyGame.MyTeam].budget -= num2;
                        MyGame.points += decimal.ToInt32(this.numericUpDown1.Value);
                        int num = MyGame.points;
                        this.label_points.Text = num.ToString();
                    }
                }
            }
        }

        private void Zapolnit()
        {
            // Rows are filled in arcade_players order, so a grid row index is also the list index
            // used by dataGridView1_SelectionChanged. The cost column shows Overall()*10, which is
            // the price at age 42 with no extra steps.
            int count = MyGame.arcade_players.Count;
            this.dataGridView1.RowCount = count;
            for (int i = 0; i < count; i++)
            {
                this.dataGridView1[0, i].Value = ((CPlayer) MyGame.arcade_players[i]).fullName();
                this.dataGridView1[1, i].Value = ((CPlayer) MyGame.arcade_players[i]).position();
                int num3 = ((CPlayer) MyGame.arcade_players[i]).Overall() * 10;
                this.dataGridView1[2, i].Value = num3.ToString();
            }
        }

        private void numericUpDown1_ValueChanged(object sender, EventArgs e)
        {
            string str;
            int num = decimal.ToInt32(this.numericUpDown1.Value);
            // Converts points to millions at 10000 $ each, e.g. 250 points gives 2.5 M$.
            double num3 = ((double) num) / 100.0;
            if (this.eng)
            {
                str = "points for ";
            }
            else
            {
                str = "очков за ";
            }
            this.label_buy.Text = str + num3.ToString() + " M$";
        }

        private void numericUpDown2_ValueChanged(object sender, EventArgs e)
        {
            decimal num5 = this.numericUpDown2.Value;
            // Uses the same cost formula as button1_Click; at age 42 the loop runs zero times and
            // the preview equals the grid's cost column.
            int num = 0x2a - decimal.ToInt32(num5);
            int num2 = this.cur_pl.Overall() * 10;
            int num4 = 10;
            for (int i = 0; i < num; i++)
            {
                num2 += num4;
                num4 += 10;
            }
            string str;
            int num3 = num2;
            if (this.eng)
            {
                str = " points";
            }
            else
            {
                str = " очков";
            }
            if (this.eng)
            {
                this.label_cost.Text = "will cost to you " + num3.ToString() + str;
            }
            else
            {
                this.label_cost.Text = "будет стоить Вам " + num3.ToString() + str;
            }
        }

        private void ChangePlayer(CPlayer pl)
        {
            // NumericUpDown raises ValueChanged only when the value actually changes, so the value
            // is stepped by one and then restored, which forces label_cost to be recalculated for
            // the new cur_pl. Stepping down unless the value is at the minimum of 18 keeps the
            // temporary value within 18 to 42.
            int num = 0x12;
            this.cur_pl = pl;
            decimal num4 = this.numericUpDown2.Value;
            decimal num2 = num;
            if (num4 > num2)
            {
                decimal num5 = this.numericUpDown2.Value;
                num5 -= 1M;
                this.numericUpDown2.Value = num5;
            }
            else
            {
                decimal num7 = this.numericUpDown2.Value;
                num7 += 1M;
                this.numericUpDown2.Value = num7;
            }
            this.numericUpDown2.Value = num4;
        }

        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            // CurrentRow.Index maps straight into arcade_players because Zapolnit filled the rows
            // in list order.
            this.ChangePlayer((CPlayer) MyGame.arcade_players[this.dataGridView1.CurrentRow.Index]);
        }
    }
}
