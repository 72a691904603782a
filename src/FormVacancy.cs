/*
 * Shows up to three club offers after the user's contract has run out, and lets the user sign one
 * of them. The caller sets MyGame and t1–t3 before the form loads. FormVacancy_Load then builds
 * each offer's text from the seats the club has free, a wage scaled by the club's prestige_place
 * and a random term, and keeps that wage and term in wage1–3 and year1–3. Clicking a logo opens
 * that club in a FormTeam dialog with team selection locked. A sign button moves the user to the
 * club on the stored wage and term, then closes the form.
 */
using System;
using System.Windows.Forms;
using System.Drawing;


namespace TBM2010
{
    public class FormVacancy : System.Windows.Forms.Form
    {
        /// <summary>
        /// Language switch read by InitializeComponent and Load; true picks English texts, false
        /// Russian.
        /// </summary>
        public bool eng;
        /// <summary>
        /// Offered clubs, which must be assigned before the form loads; a null t2 or t3 hides that
        /// column in Load.
        /// </summary>
        public CTeam t1;
        public CTeam t2;
        public CTeam t3;
        public CMyDoc MyGame;
        /// <summary>
        /// Filled in Load and copied to the user by the matching sign button, so each button relies
        /// on Load having computed its slot.
        /// </summary>
        public double wage1, wage2, wage3;
        public short year1, year2, year3;
        private System.Windows.Forms.Label label_text;
        public System.Windows.Forms.PictureBox pictureBox1;
        public System.Windows.Forms.PictureBox pictureBox2;
        public System.Windows.Forms.PictureBox pictureBox3;
        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.Label label2;
        public System.Windows.Forms.Label label3;
        public System.Windows.Forms.Button button1;
        public System.Windows.Forms.Button button2;
        public System.Windows.Forms.Button button3;
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// eng is assigned before InitializeComponent because that method picks the button and
        /// caption texts from it.
        /// </summary>
        public FormVacancy(bool engl)
        {
            eng = engl;
            InitializeComponent();
            this.ShowInTaskbar = false;
        }
        /// <summary>
        /// Releases the component container when it exists; reached through Dispose(true).
        /// </summary>
        private void drop() 
        {
            if (components != null) 
            {
                components.Dispose();
            }
        }
        

        /// <summary>
        /// Lays out three columns at x = 12, 88 and 164, each with a label, a 70×70 clickable logo
        /// and a sign button; the label texts set here are overwritten in Load. The fonts index
        /// CMyDoc.pfc.Families[1] and [2], so that shared collection must already hold at least
        /// three families when the form is constructed.
        /// </summary>
        private void InitializeComponent()
        {
            this.label_text = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.SuspendLayout();
            // 
            // label_text
            // 
            this.label_text.ForeColor = System.Drawing.Color.Navy;
            this.label_text.Location = new System.Drawing.Point(12, 9);
            this.label_text.Name = "label_text";
            this.label_text.Size = new System.Drawing.Size(222, 41);
            this.label_text.TabIndex = 0;
            this.label_text.Text = "Ваш контракт с Los Angeles Lakers"+
" истёк, и следующие клубы предлагают Вам сотрудничество :\r\n";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox1.Location = new System.Drawing.Point(12, 106);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(70, 70);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox2.Location = new System.Drawing.Point(88, 106);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(70, 70);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 2;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Click += new System.EventHandler(this.pictureBox2_Click);
            // 
            // pictureBox3
            // 
            this.pictureBox3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox3.Location = new System.Drawing.Point(164, 106);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(70, 70);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox3.TabIndex = 3;
            this.pictureBox3.TabStop = false;
            this.pictureBox3.Click += new System.EventHandler(this.pictureBox3_Click);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font(CMyDoc.pfc.Families[1], 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label1.ForeColor = System.Drawing.Color.DarkGreen;
            this.label1.Location = new System.Drawing.Point(12, 48);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 64);
            this.label1.TabIndex = 4;
            this.label1.Text = "гл. тренер\r\nменеджер\r\n10,00млн$\r\n* 4 года";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font(CMyDoc.pfc.Families[1], 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label2.ForeColor = System.Drawing.Color.DarkGreen;
            this.label2.Location = new System.Drawing.Point(88, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 64);
            this.label2.TabIndex = 5;
            this.label2.Text = "президент\r\nменеджер\r\n10,00млн$\r\n* 4 года";
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font(CMyDoc.pfc.Families[1], 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label3.ForeColor = System.Drawing.Color.DarkGreen;
            this.label3.Location = new System.Drawing.Point(164, 48);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(70, 64);
            this.label3.TabIndex = 6;
            this.label3.Text = "президент\r\nменеджер\r\n10,00млн$\r\n* 4 года";
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font(CMyDoc.pfc.Families[2], 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.button1.Location = new System.Drawing.Point(12, 176);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(70, 23);
            this.button1.TabIndex = 7;
            if (!eng) this.button1.Text = "подписать!"; else this.button1.Text = "sign !";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Font = new System.Drawing.Font(CMyDoc.pfc.Families[2], 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.button2.Location = new System.Drawing.Point(88, 176);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(70, 23);
            this.button2.TabIndex = 8;
            if (!eng) this.button2.Text = "подписать!"; else this.button2.Text = "sign !";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button3
            // 
            this.button3.Font = new System.Drawing.Font(CMyDoc.pfc.Families[2], 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.button3.Location = new System.Drawing.Point(164, 176);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(70, 23);
            this.button3.TabIndex = 9;
            if (!eng) this.button3.Text = "подписать!"; else this.button3.Text = "sign !";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // FormVacancy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(246, 208);
            this.ControlBox = false;
            this.MaximizeBox = false;
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label_text);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FormVacancy";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            if (!eng) this.Text = "Предложение вакансий"; else this.Text = "Vacancies";
            this.Load += new System.EventHandler(this.FormVacancy_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Fills each offer column from its club, hiding columns 2 and 3 when their club is null;
        /// one Random instance serves all three terms.
        /// </summary>
        private void FormVacancy_Load(object sender, System.EventArgs e)
        {
            this.Icon = MyGame.icon;
            String st1 = null, st2 = null, st3 = null;
            String[] stx1;
            String[] stx2;
            String[] stx3;
            decimal q,q2,q3;
            Random rnd = new Random();
            String sr3, sr2, sr1, sr4, sr5,sr6,sr7,sr0,sr9;
            if (!eng) sr0 = " истёк, и следующие клубы предлагают Вам сотрудничество"; else sr0 = " has expired. Following clubs offers cooperation to you";
            if (!eng) sr9 = "Ваш контракт с "; else sr9 = "Your contract with the ";
            // The expiring contract is named after the user's current club, looked up through
            // user.myTeam.
            label_text.Text = sr9+MyGame.NBATeams[MyGame.user.myTeam].fullName()+sr0;
            if (t1 != null) 
            {
                // The else here belongs to the inner if (!eng). The role text starts as 'h. coach'
                // when no bot head coach exists. ' manager' is appended when the manager seat is
                // also free, or 'manager' stands alone when only that seat is free. With both
                // seats taken st1 stays null, string.Concat treats it as empty, and the label
                // starts with a space.
                if (t1.bot_headCoach == null) if (!eng) st1 = "гл. тренер"; else st1 = "h. coach";
                if ((t1.bot_manager == null)&&(st1 !=null)) { if (!eng) sr1 = " менеджер"; else sr1 = " manager"; st1 += sr1; }
                else if (t1.bot_manager == null) { if (!eng) sr2 = "менеджер"; else sr2 = "manager"; st1 += sr2; }
                // Wage rises by prestige_place percent over wageWant(); e.g. wageWant 1.5 and
                // prestige_place 20 give 1.5 + 1.5 × 20 / 100 = 1.8.
                wage1 =  MyGame.user.wageWant() + MyGame.user.wageWant() * t1.prestige_place / 100d;
                // Term is 3 plus a random 0..prestige_place/10 (integer division); e.g.
                // prestige_place 25 gives Next(3), so 3 to 5 years. The argument prestige_place/10
                // + 1 must not be negative or Next throws.
                year1 = (short)(rnd.Next(t1.prestige_place/10+1)+3);
                // The wage is multiplied by 10 and rounded to two decimals, and wage1 keeps this
                // scaled figure rather than the formula result: 1.8 becomes 18.00, the same number
                // shown before the currency text.
                q = (decimal)(wage1 * 10);
                q = decimal.Round(q,2);
                wage1 = decimal.ToDouble(q);
                if (!eng) sr3 = " года"; else sr3 = " years";
                sr4 = sr3;
                // Russian uses ' лет' above four years and ' года' for three or four; English uses
                // ' years' for both.
                if (year1 > 4) { if (!eng) sr5 = " лет"; else sr5 = " years";  sr4 = sr5; }
                // Label text is role, space, scaled wage, currency text, term and unit word.
                stx1 = new string[] { st1, " ", q.ToString(), (!eng ? "млн$ * " : "m $ *"), year1.ToString(), sr4 };
                st1 = string.Concat(stx1);
                label1.Text = st1;
                pictureBox1.Image = t1.logo;
            }
            // Same steps as the first column, applied to t2 and wage2/year2.
            if (t2 != null)
            {
                if (t2.bot_headCoach == null) if (!eng) st2 = "гл. тренер"; else st2 = "h. coach";
                if ((t2.bot_manager == null) && (st2 != null)) { if (!eng) sr1 = " менеджер"; else sr1 = " manager"; st2 += sr1; }
                else if (t2.bot_manager == null) { if (!eng) sr2 = "менеджер"; else sr2 = "manager"; st2 += sr2; }
                wage2 = MyGame.user.wageWant() + MyGame.user.wageWant() * t2.prestige_place / 100d;
                year2 = (short)(rnd.Next(t2.prestige_place / 10 + 1) + 3);
                q2 = (decimal)(wage2 * 10);
                q2 = decimal.Round(q2, 2);
                wage2 = decimal.ToDouble(q2);
                if (!eng) sr3 = " года"; else sr3 = " years";
                sr4 = sr3;
                if (year2 > 4) { if (!eng) sr5 = " лет"; else sr5 = " years"; sr4 = sr5; }
                stx2 = new string[] { st2, " ", q2.ToString(), (!eng ? "млн$ * " : "m $ *"), year2.ToString(), sr4 };
                st2 = string.Concat(stx2);
                label2.Text = st2;
                pictureBox2.Image = t2.logo;
            }
            else
            {
                // Without a second club the whole column is hidden, so its button can't be
                // pressed.
                label2.Visible = false;
                button2.Visible = false;
                pictureBox2.Visible = false;
            }
            // Same steps again for t3, with the column hidden when it is null.
            if (t3 != null)
            {
                if (t3.bot_headCoach == null) if (!eng) st3 = "гл. тренер"; else st3 = "h. coach";
                if ((t3.bot_manager == null) && (st3 != null)) { if (!eng) sr1 = " менеджер"; else sr1 = " manager"; st3 += sr1; }
                else if (t3.bot_manager == null) { if (!eng) sr2 = "менеджер"; else sr2 = "manager"; st3 += sr2; }
                wage3 = MyGame.user.wageWant() + MyGame.user.wageWant() * t3.prestige_place / 100d;
                year3 = (short)(rnd.Next(t3.prestige_place / 10 + 1) + 3);
                q3 = (decimal)(wage3 * 10);
                q3 = decimal.Round(q3, 2);
                wage3 = decimal.ToDouble(q3);
                if (!eng) sr3 = " года"; else sr3 = " years";
                sr4 = sr3;
                if (year3 > 4) { if (!eng) sr5 = " лет"; else sr5 = " years"; sr4 = sr5; }
                stx3 = new string[] { st3, " ", q3.ToString(), (!eng ? "млн$ * " : "m $ *"), year3.ToString(), sr4 };
                st3 = string.Concat(stx3);
                label3.Text = st3;
                pictureBox3.Image = t3.logo;
            }
            else
            {
                label3.Visible = false;
                button3.Visible = false;
                pictureBox3.Visible = false;
            }
        }
        /// <summary>
        /// Opens the offered club in a modal FormTeam for the current season, with the team combo
        /// disabled so the view can't switch clubs; the using block disposes the dialog once it
        /// closes.
        /// </summary>
        private void pictureBox1_Click(object sender, System.EventArgs e)
        {
            using (FormTeam personalForm = new FormTeam(eng))
            {
                personalForm.MyGame = MyGame;
                personalForm.team = t1.unic_num;
                personalForm.Loading();
                personalForm.team = t1.unic_num;     
                // Season text pairs the game year with the following one, e.g. year N shows
                // "N/N+1".
                personalForm.comboBox_year.Text = MyGame.year.ToString() +"/" +(MyGame.year+1).ToString();
                personalForm.comboBox_team.Text = MyGame.NBATeams[t1.unic_num].fullName();
                personalForm.comboBox_team.Enabled = false;
                personalForm.ShowDialog();
            }
        }
        /// <summary>
        /// Same as pictureBox1_Click, for t2.
        /// </summary>
        private void pictureBox2_Click(object sender, System.EventArgs e)
        {
            using (FormTeam personalForm = new FormTeam(eng))
            {
                personalForm.MyGame = MyGame;
                personalForm.team = t2.unic_num;
                personalForm.Loading();
                personalForm.team = t2.unic_num;
                personalForm.comboBox_year.Text = MyGame.year.ToString() +"/" +(MyGame.year+1).ToString();
                personalForm.comboBox_team.Text = MyGame.NBATeams[t2.unic_num].fullName();
                personalForm.comboBox_team.Enabled = false;
                personalForm.ShowDialog();
            }
        }
        /// <summary>
        /// Same as pictureBox1_Click, for t3.
        /// </summary>
        private void pictureBox3_Click(object sender, System.EventArgs e)
        {
            using (FormTeam personalForm = new FormTeam(eng))
            {
                personalForm.MyGame = MyGame;
                personalForm.team = t3.unic_num;
                personalForm.Loading();
                personalForm.team = t3.unic_num;
                personalForm.comboBox_year.Text = MyGame.year.ToString() +"/" +(MyGame.year+1).ToString();
                personalForm.comboBox_team.Text = MyGame.NBATeams[t3.unic_num].fullName();
                personalForm.comboBox_team.Enabled = false;
                personalForm.ShowDialog();
            }
        }
        /// <summary>
        /// Signs the first offer. Both role flags of the user are cleared first, then set again
        /// only for seats the club has free, where the user also becomes the club's bot for that
        /// seat.
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e)
        {
            MyGame.user.manager = false;
            MyGame.user.headCoach = false;
            if (t1.bot_manager == null) { t1.bot_manager = MyGame.user; t1.manager = true; MyGame.user.manager = true; }
            if (t1.bot_headCoach == null) { t1.bot_headCoach = MyGame.user; t1.headCoach = true; MyGame.user.headCoach = true; }
            // This check runs before myTeam is reassigned, so the reset below applies to the club
            // being left. It is skipped only when the user stays with the same club and that
            // club's headCoach flag is true.
            if (MyGame.NBATeams[MyGame.user.myTeam].unic_num != t1.unic_num || t1.headCoach == false)
            {
                // The four tactic settings go back to 3 and the stored strategy state is cleared:
                // to is disposed when it implements IDisposable, freq is zeroed and all five
                // stra_rep entries are set to -1.
                MyGame.NBATeams[MyGame.user.myTeam].def_per = 3;
                MyGame.NBATeams[MyGame.user.myTeam].shot_long = 3;
                MyGame.NBATeams[MyGame.user.myTeam].fast_at = 3;
                MyGame.NBATeams[MyGame.user.myTeam].avoid_tec = 3;
                if (MyGame.to != null) { if (MyGame.to is IDisposable) (MyGame.to as IDisposable).Dispose(); }
                MyGame.to = null;
                MyGame.freq = 0;
                MyGame.stra_rep[0] = -1;
                MyGame.stra_rep[1] = -1;
                MyGame.stra_rep[2] = -1;
                MyGame.stra_rep[3] = -1;
                MyGame.stra_rep[4] = -1;
            }
            // MyGame.MyTeam is kept equal to user.myTeam; wage and term are the values Load
            // computed for this column.
            MyGame.user.myTeam = t1.unic_num;
            MyGame.MyTeam = MyGame.user.myTeam;
            MyGame.user.wage = wage1;
            MyGame.user.years = year1;
            this.Close();
        }
        /// <summary>
        /// Same as button1_Click, using t2, wage2 and year2.
        /// </summary>
        private void button2_Click(object sender, System.EventArgs e)
        {
            MyGame.user.manager = false;
            MyGame.user.headCoach = false;
            if (t2.bot_manager == null) { t2.bot_manager = MyGame.user; t2.manager = true; MyGame.user.manager = true; }
            if (t2.bot_headCoach == null) { t2.bot_headCoach = MyGame.user; t2.headCoach = true; MyGame.user.headCoach = true; }
            if (MyGame.NBATeams[MyGame.user.myTeam].unic_num != t2.unic_num || t2.headCoach == false)
            {
                MyGame.NBATeams[MyGame.user.myTeam].def_per = 3;
                MyGame.NBATeams[MyGame.user.myTeam].shot_long = 3;
                MyGame.NBATeams[MyGame.user.myTeam].fast_at = 3;
                MyGame.NBATeams[MyGame.user.myTeam].avoid_tec = 3;
                if (MyGame.to != null) { if (MyGame.to is IDisposable) (MyGame.to as IDisposable).Dispose(); }
                MyGame.to = null;
                MyGame.freq = 0;
                MyGame.stra_rep[0] = -1;
                MyGame.stra_rep[1] = -1;
                MyGame.stra_rep[2] = -1;
                MyGame.stra_rep[3] = -1;
                MyGame.stra_rep[4] = -1;
            }
            MyGame.user.myTeam = t2.unic_num;
            MyGame.MyTeam = MyGame.user.myTeam;
            MyGame.user.wage = wage2;
            MyGame.user.years = year2;
            this.Close();
        }
        /// <summary>
        /// Same as button1_Click, using t3, wage3 and year3.
        /// </summary>
        private void button3_Click(object sender, System.EventArgs e)
        {
            MyGame.user.manager = false;
            MyGame.user.headCoach = false;
            if (t3.bot_manager == null) { t3.bot_manager = MyGame.user; t3.manager = true; MyGame.user.manager = true; }
            if (t3.bot_headCoach == null) { t3.bot_headCoach = MyGame.user; t3.headCoach = true; MyGame.user.headCoach = true; }
            if (MyGame.NBATeams[MyGame.user.myTeam].unic_num != t3.unic_num || t3.headCoach == false)
            {
                MyGame.NBATeams[MyGame.user.myTeam].def_per = 3;
                MyGame.NBATeams[MyGame.user.myTeam].shot_long = 3;
                MyGame.NBATeams[MyGame.user.myTeam].fast_at = 3;
                MyGame.NBATeams[MyGame.user.myTeam].avoid_tec = 3;
                if (MyGame.to != null) { if (MyGame.to is IDisposable) (MyGame.to as IDisposable).Dispose(); }
                MyGame.to = null;
                MyGame.freq = 0;
                MyGame.stra_rep[0] = -1;
                MyGame.stra_rep[1] = -1;
                MyGame.stra_rep[2] = -1;
                MyGame.stra_rep[3] = -1;
                MyGame.stra_rep[4] = -1;
            }
            MyGame.user.myTeam = t3.unic_num;
            MyGame.MyTeam = MyGame.user.myTeam;
            MyGame.user.wage = wage3;
            MyGame.user.years = year3;
            this.Close();
        }

        /// <summary>
        /// When disposing, drop() runs first and base.Dispose still runs from finally if it throws;
        /// on the finalizer path only the base class cleanup runs.
        /// </summary>
        protected override void Dispose(bool d) 
        {
            if (d) 
            {
                try 
                {
                    drop();
                }
                finally 
                {
                    base.Dispose(d);
                }
            }
            else 
            {
                base.Dispose(d);
            }
        }
    }
}
