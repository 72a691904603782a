/*
 * Lays out the free-agency window, with every caption picked by eng, and hooks its controls to
 * their handlers; Loading, Load_FA and Load_Perc then prepare it for one of its two lists. Both
 * Load methods run Loading first and end by checking a radio button, so any CheckedChanged handler
 * sees the logo, day counter and enabled state already set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TBM2010
{
    public partial class FormFA : Form
    {
        // season: in-season market (one club per SimulateDay, signings at once);
        // pres: the pre-season signing window, stepped day by day with button_next.
        public bool season;
        public bool pres;
        public int team;
        public short days;
        private LinkLabel linkLabel1;
        private NumericUpDown numericUpDown1;
        private NumericUpDown numericUpDown2;
        private NumericUpDown numericUpDown3;
        private ComboBox comboBox1;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label_bud;
        private Label label_day;
        private Button button1;
        private Button button_next;
        private PictureBox pictureBox1;
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// eng is stored before InitializeComponent, since every caption there reads it.
        /// </summary>
        public FormFA(bool engl)
        {
            eng = engl;
            InitializeComponent();
            this.ShowInTaskbar = false;
        }

        private void ez()
        {
            if (components != null)
            {
                components.Dispose();
            }
        }

        /// <summary>
        /// The amount spinner steps by 0.01 up to 50, the years spinner runs 1 to 7 and the percent
        /// spinner 0 to 20; the last two are ReadOnly, so only their arrows change them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tt = new System.Windows.Forms.ToolTip(this.components);
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown3 = new System.Windows.Forms.NumericUpDown();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label_bud = new System.Windows.Forms.Label();
            this.label_day = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.button_next = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(12, 12);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.TabIndex = 1;
            if (!eng) this.radioButton1.Text = "свободные агенты"; else this.radioButton1.Text = "free agents";
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(160, 12);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.TabIndex = 2;
            if (!eng) this.radioButton2.Text = "свободный персонал"; else this.radioButton2.Text = "free staff";
            this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
            // 
            // label_day
            // 
            this.label_day.AutoSize = true;
            this.label_day.ForeColor = System.Drawing.Color.Navy;
            this.label_day.Location = new System.Drawing.Point(340, 14);
            this.label_day.Name = "label_day";
            // 
            // button_next
            // 
            this.button_next.Location = new System.Drawing.Point(420, 9);
            this.button_next.Name = "button_next";
            this.button_next.Size = new System.Drawing.Size(120, 23);
            this.button_next.TabIndex = 3;
            if (!eng) this.button_next.Text = "следующий день"; else this.button_next.Text = "next day";
            this.button_next.UseVisualStyleBackColor = true;
            this.button_next.Click += new System.EventHandler(this.button_next_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox1.Location = new System.Drawing.Point(650, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(40, 40);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView1.Columns.Add(new System.Windows.Forms.DataGridViewLinkColumn());
            this.dataGridView1.Columns.Add("c1", (!eng ? "амплуа" : "position"));
            this.dataGridView1.Columns.Add("c2", (!eng ? "имя (рейтинг)" : "name (overall)"));
            this.dataGridView1.Columns.Add("c3", (!eng ? "требования" : "demands"));
            this.dataGridView1.Columns.Add("c4", (!eng ? "лучшее предл." : "best offer"));
            this.dataGridView1.Columns.Add("c5", (!eng ? "подписан" : "signed"));
            this.dataGridView1.Columns[0].Width = 60;
            this.dataGridView1.Columns[1].Width = 110;
            this.dataGridView1.Columns[2].Width = 150;
            this.dataGridView1.Columns[3].Width = 230;
            this.dataGridView1.Columns[4].Width = 60;
            this.dataGridView1.Columns[5].Width = 50;
            this.dataGridView1.Location = new System.Drawing.Point(12, 48);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(678, 300);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Cell_Click);
            this.dataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.info_Click);
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.DecimalPlaces = 2;
            this.numericUpDown1.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numericUpDown1.Location = new System.Drawing.Point(12, 360);
            this.numericUpDown1.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(60, 20);
            this.numericUpDown1.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(76, 362);
            this.label1.Name = "label1";
            if (!eng) this.label1.Text = "млн $ * на"; else this.label1.Text = "m $ * for";
            // 
            // numericUpDown2
            // 
            this.numericUpDown2.Location = new System.Drawing.Point(140, 360);
            this.numericUpDown2.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown2.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown2.Name = "numericUpDown2";
            this.numericUpDown2.ReadOnly = true;
            this.numericUpDown2.Size = new System.Drawing.Size(35, 20);
            this.numericUpDown2.TabIndex = 5;
            this.numericUpDown2.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown2.ValueChanged += new System.EventHandler(this.numericUpDown2_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(178, 362);
            this.label2.Name = "label2";
            if (!eng) this.label2.Text = "год,"; else this.label2.Text = "year,";
            // 
            // numericUpDown3
            // 
            this.numericUpDown3.Location = new System.Drawing.Point(222, 360);
            this.numericUpDown3.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            this.numericUpDown3.Name = "numericUpDown3";
            this.numericUpDown3.ReadOnly = true;
            this.numericUpDown3.Size = new System.Drawing.Size(35, 20);
            this.numericUpDown3.TabIndex = 6;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(260, 362);
            this.label3.Name = "label3";
            if (!eng) this.label3.Text = "% в год, роль"; else this.label3.Text = "% per year, role";
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            if (!eng) this.comboBox1.Items.AddRange(new object[] { "стартовый", "запасной", "резервный" });
            else this.comboBox1.Items.AddRange(new object[] { "start", "bench", "reserve" });
            this.comboBox1.Location = new System.Drawing.Point(352, 359);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(90, 21);
            this.comboBox1.TabIndex = 7;
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(460, 362);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.TabIndex = 8;
            this.linkLabel1.TabStop = true;
            if (!eng) this.linkLabel1.Text = "предложить"; else this.linkLabel1.Text = "offer";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 392);
            this.label4.Name = "label4";
            // 
            // label_bud
            // 
            this.label_bud.AutoSize = true;
            this.label_bud.Location = new System.Drawing.Point(120, 392);
            this.label_bud.Name = "label_bud";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(615, 387);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 9;
            if (!eng) this.button1.Text = "выход"; else this.button1.Text = "exit";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // FormFA
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(702, 420);
            this.ControlBox = false;
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.radioButton1);
            this.Controls.Add(this.radioButton2);
            this.Controls.Add(this.label_day);
            this.Controls.Add(this.button_next);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.numericUpDown1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.numericUpDown2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.numericUpDown3);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label_bud);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FormFA";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            if (!eng) this.Text = "Рынок свободных агентов"; else this.Text = "Free agency";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Set-up that needs no list: icon, club logo and the day counter, which only the
        /// pre-season window (pres) steps.
        /// </summary>
        public void Loading()
        {
            this.Icon = MyGame.icon;
            pictureBox1.Image = MyGame.NBATeams[MyGame.user.myTeam].logo;
            if (!eng) label_day.Text = "день " + days; else label_day.Text = "day " + days;
            // Outside pres the day counter and the next-day button stay hidden.
            label_day.Visible = pres;
            button_next.Visible = pres;
        }

        // Players for a manager; the staff list stays open to a president.
        public void Load_FA()
        {
            Loading();
            radioButton2.Enabled = MyGame.user.president;
            // Checked is set last; it raises radioButton1_CheckedChanged only if the button was
            // not already checked.
            radioButton1.Checked = true;
        }

        // Staff for a president; the players list only for a manager (see pictureBox1_Click).
        // The pre-season window sets the free agents' asks where their list is filled, as the
        // other branches do; the staff offers stay open to the president.
        public void Load_Perc()
        {
            Loading();
            if (pres)
            {
                Zapolnit_FA();
                linkLabel1.Enabled = true;
            }
            radioButton1.Enabled = MyGame.user.manager;
            radioButton2.Checked = true;
        }
    }
}
