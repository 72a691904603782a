using System;
using System.Windows.Forms;

namespace TBM2010
{
    partial class FormLottery
    {
        public bool eng;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Button button_OK;
        public CMyDoc MyGame;
        public System.Windows.Forms.Button button1;
        public int waiting = 1000, globalInd;
        public int staticPost;
        public System.Windows.Forms.Timer tmr;
        private System.Windows.Forms.Label label3;
        public string[] tempX;
        public System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.ListBox listBox2;
        public System.Windows.Forms.ListBox listBox_numb1;
        public System.Windows.Forms.Button button_start;
        public System.Windows.Forms.ListBox listBox_first;
        public System.Windows.Forms.ListBox listBox_numb2;
        public System.Windows.Forms.ListBox listBox_second;
        private System.Windows.Forms.Label label2;

        /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.listBox2 = new System.Windows.Forms.ListBox();
            this.listBox_numb1 = new System.Windows.Forms.ListBox();
            this.button_start = new System.Windows.Forms.Button();
            this.listBox_first = new System.Windows.Forms.ListBox();
            this.listBox_numb2 = new System.Windows.Forms.ListBox();
            this.listBox_second = new System.Windows.Forms.ListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.button_OK = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // listBox1
            // 
            this.listBox1.BackColor = System.Drawing.Color.DarkSlateGray;
            this.listBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listBox1.ForeColor = System.Drawing.Color.White;
            this.listBox1.FormattingEnabled = true;
            this.listBox1.Location = new System.Drawing.Point(12, 25);
            this.listBox1.Name = "listBox1";
            this.listBox1.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.listBox1.Size = new System.Drawing.Size(160, 338);
            this.listBox1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Lime;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "abyrval";
            this.label1.Text = this.eng ? "chances to choose first" : "шанс на выбор первыми";
            // 
            // listBox2
            // 
            this.listBox2.BackColor = System.Drawing.Color.DarkSlateGray;
            this.listBox2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listBox2.ForeColor = System.Drawing.Color.White;
            this.listBox2.FormattingEnabled = true;
            this.listBox2.Location = new System.Drawing.Point(175, 25);
            this.listBox2.Name = "listBox2";
            this.listBox2.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.listBox2.Size = new System.Drawing.Size(25, 338);
            this.listBox2.TabIndex = 2;
            // 
            // listBox_numb1
            // 
            this.listBox_numb1.BackColor = System.Drawing.Color.DarkSlateGray;
            this.listBox_numb1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listBox_numb1.ForeColor = System.Drawing.Color.White;
            this.listBox_numb1.FormattingEnabled = true;
            this.listBox_numb1.Location = new System.Drawing.Point(225, 25);
            this.listBox_numb1.Name = "listBox_numb1";
            this.listBox_numb1.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.listBox_numb1.Size = new System.Drawing.Size(20, 338);
            this.listBox_numb1.TabIndex = 3;
            // 
            // button_start
            // 
            this.button_start.BackColor = System.Drawing.Color.LightGreen;
            this.button_start.Location = new System.Drawing.Point(401, 241);
            this.button_start.Name = "button_start";
            this.button_start.Size = new System.Drawing.Size(77, 23);
            this.button_start.TabIndex = 4;
            this.button_start.Text = this.eng ? "Start" : "Старт";
            this.button_start.UseVisualStyleBackColor = false;
            this.button_start.Click += new System.EventHandler(this.button_start_Click);
            // 
            // listBox_first
            // 
            this.listBox_first.BackColor = System.Drawing.Color.DarkSlateGray;
            this.listBox_first.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listBox_first.ForeColor = System.Drawing.Color.White;
            this.listBox_first.FormattingEnabled = true;
            this.listBox_first.Location = new System.Drawing.Point(245, 25);
            this.listBox_first.Name = "listBox_first";
            this.listBox_first.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.listBox_first.Size = new System.Drawing.Size(130, 338);
            this.listBox_first.TabIndex = 5;
            // 
            // listBox_numb2
            // 
            this.listBox_numb2.BackColor = System.Drawing.Color.DarkSlateGray;
            this.listBox_numb2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listBox_numb2.ForeColor = System.Drawing.Color.White;
            this.listBox_numb2.FormattingEnabled = true;
            this.listBox_numb2.Location = new System.Drawing.Point(381, 25);
            this.listBox_numb2.Name = "listBox_numb2";
            this.listBox_numb2.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.listBox_numb2.Size = new System.Drawing.Size(20, 325);
            this.listBox_numb2.TabIndex = 6;
            // 
            // listBox_second
            // 
            this.listBox_second.BackColor = System.Drawing.Color.DarkSlateGray;
            this.listBox_second.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listBox_second.ForeColor = System.Drawing.Color.White;
            this.listBox_second.FormattingEnabled = true;
            this.listBox_second.Location = new System.Drawing.Point(401, 25);
            this.listBox_second.Name = "listBox_second";
            this.listBox_second.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.listBox_second.Size = new System.Drawing.Size(165, 208);
            this.listBox_second.TabIndex = 7;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Lime;
            this.label2.Location = new System.Drawing.Point(222, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(0, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = this.eng ? "sequence of the draft" : "последовательность выбора новичков на драфте";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(516, 311);
            this.progressBar1.Maximum = 1000;
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(43, 15);
            this.progressBar1.TabIndex = 11;
            this.progressBar1.Visible = false;
            // 
            // button_OK
            // 
            this.button_OK.BackColor = System.Drawing.Color.Red;
            this.button_OK.Enabled = false;
            this.button_OK.ForeColor = System.Drawing.Color.White;
            this.button_OK.Location = new System.Drawing.Point(484, 241);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(77, 23);
            this.button_OK.TabIndex = 12;
            this.button_OK.Text = this.eng ? "Draft" : "Драфт";
            this.button_OK.UseVisualStyleBackColor = false;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // button1
            // 
            this.button1.Enabled = false;
            this.button1.Location = new System.Drawing.Point(484, 270);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 35);
            this.button1.TabIndex = 13;
            this.button1.Text = "Генерация\r\nновичков";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Lime;
            this.label3.Location = new System.Drawing.Point(164, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(36, 13);
            this.label3.TabIndex = 14;
            this.label3.Text = "/1000";
            // 
            // FormLottery
            // 
            this.AcceptButton = this.button_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkSlateGray;
            this.ClientSize = new System.Drawing.Size(572, 371);
            this.ControlBox = false;
            this.MaximizeBox = false;
            this.Controls.Add(this.label3);
            this.Controls.Add(this.listBox2);
            this.Controls.Add(this.listBox_numb2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.listBox_second);
            this.Controls.Add(this.listBox_first);
            this.Controls.Add(this.button_start);
            this.Controls.Add(this.listBox_numb1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.listBox1);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(580, 410);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(580, 310);
            this.Name = "FormLottery";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormLottery";
            this.Load += new System.EventHandler(this.FormLottery_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private void Painting(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            Update();
        }

        private void AllFocus(object sender, EventArgs e)
        {
            Update();
            Refresh();
        }

        private void button_start_Click(object sender, EventArgs e)
        {
            if (this.eng == false)
            {
                if (button_start.Text == "Быстро !")
                {
                    button_start.Enabled = false;
                    button_start.BackColor = System.Drawing.Color.Red;
                    tmr.Interval = 100;
                    staticPost = 10;
                    return;
                }
                else { button_start.Text = "Быстро !"; }
            }
            else
            {
                if (button_start.Text == "Fast !")
                {
                    button_start.Enabled = false;
                    button_start.BackColor = System.Drawing.Color.Red;
                    tmr.Interval = 100;
                    staticPost = 10;
                    return;
                }
                else { button_start.Text = "Fast !"; }
            }

            button_start.BackColor = System.Drawing.Color.Lime;

            Random rand;
            double[] oldOdds = null;

            {
                rand = new Random();
                if (MyGame.kolvo_teams == 42)
                {
                    oldOdds = new double[26] { (double)7.5, 5.34, 5.31, (double)4.0, 3.57, (double)3.0, 2.64, (double)2, 1.89, 1.75, 1.5, 1.33, 1.25, 1.08, 1.05, (double)1, .87, .75, .57, .42, .42, .35, .24, .21, .18, .15 };
                }
                if (MyGame.kolvo_teams == 41)
                {
                    oldOdds = new double[25] { (double)7.5, 5.34, 5.31, (double)4.0, 3.57, (double)3.0, 2.64, (double)2, 1.89, 1.75, 1.5, 1.33, 1.25, 1.08, 1.05, (double)1, .75, .57, .42, .42, .35, .24, .21, .18, .15 };
                }
                if (MyGame.kolvo_teams == 40)
                {
                    oldOdds = new double[24] { (double)7.5, 5.34, 5.31, 3.57, (double)3.0, 2.64, (double)2, 1.89, 1.75, 1.5, 1.33, 1.25, 1.08, 1.05, (double)1, .75, .57, .42, .42, .35, .24, .21, .18, .15 };
                }
                if (MyGame.kolvo_teams == 39)
                {
                    oldOdds = new double[23] { (double)7.5, 5.34, 5.31, 3.57, 2.64, (double)2, 1.89, 1.75, 1.5, 1.33, 1.25, 1.08, 1.05, (double)1, .75, .57, .42, .42, .35, .24, .21, .18, .15 };
                }
                if (MyGame.kolvo_teams == 38)
                {
                    oldOdds = new double[22] { (double)7.5, 5.34, 5.31, 3.57, 2.64, 1.89, 1.75, 1.5, 1.33, 1.25, 1.08, 1.05, (double)1, .75, .57, .42, .42, .35, .24, .21, .18, .15 };
                }
                if (MyGame.kolvo_teams == 37)
                {
                    oldOdds = new double[21] { (double)7.5, 5.34, 5.31, 3.57, 2.64, 1.89, 1.5, 1.33, 1.25, 1.08, 1.05, (double)1, .75, .57, .42, .42, .35, .24, .21, .18, .15 };
                }
                if (MyGame.kolvo_teams == 36)
                {
                    oldOdds = new double[20] { (double)7.5, 5.34, 5.31, 3.57, 2.64, 1.89, 1.33, 1.25, 1.08, 1.05, (double)1, .75, .57, .42, .42, .35, .24, .21, .18, .15 };
                }
                if (MyGame.kolvo_teams == 35)
                {
                    oldOdds = new double[19] { (double)7.5, 5.34, 5.31, 3.57, 2.64, 1.89, 1.25, 1.08, 1.05, (double)1, .75, .57, .42, .42, .35, .24, .21, .18, .15 };
                }
                if (MyGame.kolvo_teams == 34)
                {
                    oldOdds = new double[18] { (double)7.5, 5.34, 5.31, 3.57, 2.64, 1.89, 1.08, 1.05, (double)1, .75, .57, .42, .42, .35, .24, .21, .18, .15 };
                }
                if (MyGame.kolvo_teams == 33)
                {
                    oldOdds = new double[17] { (double)7.5, 5.34, 5.31, 3.57, 2.64, 1.89, 1.08, 1.05, .75, .57, .42, .42, .35, .24, .21, .18, .15 };
                }
                if (MyGame.kolvo_teams == 32)
                {
                    oldOdds = new double[16] { (double)7.5, 5.34, 5.31, 3.57, 2.64, 1.89, 1.08, 1.05, .57, .42, .42, .35, .24, .21, .18, .15 };
                }
                if (MyGame.kolvo_teams == 31)
                {
                    oldOdds = new double[15] { (double)7.5, 5.34, 5.31, 3.57, 2.64, 1.89, 1.08, 1.05, .42, .42, .35, .24, .21, .18, .15 };
                }
                if (MyGame.kolvo_teams == 30)
                {
                    oldOdds = new double[14] { (double)7.5, 5.34, 5.31, 3.57, 2.64, 1.89, 1.08, 1.05, .42, .42, .24, .21, .18, .15 };
                }
            }
            globalInd = 17;
            int Ind1 = MyGame.kolvo_teams - 16;
			CTeam[] MyTeam;
			
			{
                MyTeam = new CTeam[MyGame.kolvo_teams - 16];
                for (int i = 0; i < MyGame.kolvo_teams - 16; i++)
                {
                    bool top = false;
                    for (int j = 0; j < MyGame.kolvo_teams; j++)
                    {
                        if (MyGame.NBATeams[j].place == globalInd)
                        {
                            Ind1--; MyTeam[Ind1] = MyGame.NBATeams[j]; globalInd++;
                            MyTeam[Ind1].avaliable = true;
                            top = true;
                            break;
                        }
                        else
                        {
                            if (top == true) { break; }
                        }
                    }
                }
            }

            {
                Ind1 = 1;
                for (int I = 0; I < MyGame.kolvo_teams - 16; I++)
                {

                    while (true)
                    {
                        System.Threading.Thread.Sleep(1);
                        int RandOdds = rand.Next(1000);
                        bool genIt = false;
                        int Win = 1000;
                        int ind;
                        for (ind = 0; ind < MyTeam.Length; ind++)
                        {
                            Win = (int)(Win - oldOdds[ind] * 1000.0 / (double)MyGame.kolvo_teams);
                            if (ind == MyTeam.Length - 1 && RandOdds <= Win)
                            {
                                for (int ii = 0; ii < MyTeam.Length; ii++)
                                {
                                    if (MyTeam[ii].avaliable == true)
                                    {
                                        RandOdds = Win + 1;
                                        ind = ii;
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                if (!MyTeam[ind].avaliable)
                                {
                                    continue;
                                }
                            }
                            if (RandOdds >= Win)
                            {
                                MyTeam[ind].avaliable = false;
                                for (int j = 0; j < MyGame.kolvo_teams; j++)
                                {
                                    for (int ii = 0; ii < MyGame.NBATeams[j].draftPicks.Length; ii++)
                                    {
                                        if (MyGame.NBATeams[j].draftPicks[ii] != null)
                                        {
                                            if (MyGame.NBATeams[j].draftPicks[ii].year == MyGame.year && MyGame.NBATeams[j].draftPicks[ii].round == 1 && MyGame.NBATeams[j].draftPicks[ii].team == MyTeam[ind].unic_num)
                                            {
                                                MyGame.draftOrder[Ind1] = (short)j;
                                                Ind1++;
                                                I++;
                                                genIt = true;
                                                break;
                                            }
                                        }
                                    }
                                    if (genIt == true)
                                    {
                                        break;
                                    }
                                }
                            }
                            if (genIt == true)
                            {
                                break;
                            }
                        }
                        if (I >= MyGame.kolvo_teams - 16)
                        {
                            break;
                        }
                    }
                }


                for (int i = 0; i < MyTeam.Length; i++)
                {
                    MyTeam[i].avaliable = true;
                }
                MyTeam = null;
                globalInd = MyGame.kolvo_teams - 16;

                if (MyGame.kolvo_teams == 42)
                {
                    tempX = new String[26] { "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "" };
                }
                if (MyGame.kolvo_teams == 41)
                {
                    tempX = new String[25] { "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "" };
                }
                if (MyGame.kolvo_teams == 40)
                {
                    tempX = new String[24] { "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "" };
                }
                if (MyGame.kolvo_teams == 39)
                {
                    tempX = new String[23] { "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "" };
                }
                if (MyGame.kolvo_teams == 38)
                {
                    tempX = new String[22] { "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "" };
                }
                if (MyGame.kolvo_teams == 37)
                {
                    tempX = new String[21] { "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "" };
                }
                if (MyGame.kolvo_teams == 36)
                {
                    tempX = new String[20] { "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "" };
                }
                if (MyGame.kolvo_teams == 35)
                {
                    tempX = new String[19] { "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "" };
                }
                if (MyGame.kolvo_teams == 34)
                {
                    tempX = new String[18] { "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "" };
                }
                if (MyGame.kolvo_teams == 33)
                {
                    tempX = new String[17] { "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "" };
                }
                if (MyGame.kolvo_teams == 32)
                {
                    tempX = new String[16] { "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "" };
                }
                if (MyGame.kolvo_teams == 31)
                {
                    tempX = new String[15] { "", "", "", "", "", "", "", "", "", "", "", "", "", "", "" };
                }
                if (MyGame.kolvo_teams == 30)
                {
                    tempX = new String[14] { "", "", "", "", "", "", "", "", "", "", "", "", "", "" };
                }

                tmr = new System.Windows.Forms.Timer();
                tmr.Tick += new EventHandler(TicTacToe);
                tmr.Interval = 1000;
                tmr.Start();
            }
        }

        private void TicTacToe(object sender, EventArgs e)
        {
            tempX[globalInd - 1] = MyGame.NBATeams[MyGame.draftOrder[globalInd]].fullName();

            listBox_first.Items.Clear();
            listBox_first.Items.AddRange(tempX);
            globalInd--;
            listBox_first.Update();
            tmr.Interval += staticPost;
            if (globalInd < 1)
            {
                tmr.Stop();
                button_start.Enabled = false;
                button_start.BackColor = System.Drawing.Color.Red;
                button_OK.BackColor = System.Drawing.Color.Lime;
                button_OK.ForeColor = System.Drawing.Color.Black;
                button_OK.Enabled = true;
            }
        }

        private void FormLottery_Load(object sender, System.EventArgs e)
        {
            this.Icon = MyGame.icon;
            staticPost = 100;
            if (MyGame.year > MyGame.first) button1.Visible = false;
            if (MyGame.kolvo_teams < 35)
            {
                this.Size = this.MinimumSize;
            }
            else
            {
                this.Size = new System.Drawing.Size(580, (MyGame.kolvo_teams - 36) * 8 + 360 - (42 - MyGame.kolvo_teams) * 5);
            }
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < MyGame.kolvo_teams; i++)
            {
                MyGame.NBATeams[i].avaliable = true;
            }
            this.Close();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            button1.Enabled = false;
            button1.Update();
            button1.Refresh();
            MyGame.rookies = new CPlayer[MyGame.kolvo_teams * 3];
            tmr = new System.Windows.Forms.Timer();
            tmr.Tick += new EventHandler(TicTacToe2);
            tmr.Interval = 10;
            globalInd = 0;
            tmr.Start();
        }

        private void TicTacToe2(object sender, EventArgs e)
        {
            double x = MyGame.kolvo_teams * 3;

            MyGame.rookies[globalInd] = new CPlayer();
            MyGame.rookies[globalInd].genBio(1);
            MyGame.rookies[globalInd].genRat(1);
            progressBar1.Value += (int)(1000.0 / x);
            globalInd += 1;

            if (globalInd == MyGame.kolvo_teams * 3)
            {
                tmr.Stop();
                MyGame.Prognoz(true);
                button1.Enabled = false;
                button_start.Enabled = true;
                progressBar1.Value = 0;
            }

        }

    }
}
