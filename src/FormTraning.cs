/*
 * Lets the user split a training load among offense, defense, technique and fitness. Each part has
 * a 0–20 track bar where one step is 5 percent. On load the form reads the four percentages from
 * MyGame. One shared Scroll handler keeps the bars' sum at or under 20 (100 percent) by undoing
 * any move that goes past it, and saving writes the steps times five back to MyGame. MyGame must
 * be set before the form loads, and the caller reads ok after it closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TBM2010
{
    public class FormTraning : System.Windows.Forms.Form
    {
        public CMyDoc MyGame;
        /// <summary>
        /// Last accepted step (0–20) of each bar, put back when a scroll would push the total past
        /// 20.
        /// </summary>
        public int def,off,tec,fit;
        /// <summary>
        /// True only after a successful save; cancel leaves it false.
        /// </summary>
        public bool ok;
        public bool eng;
        public FormTraning(bool engl)
        {
            // Must be set before InitializeComponent, which picks the Russian or English texts
            // from it.
            eng=engl;
            InitializeComponent();
            this.ShowInTaskbar = false;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Every bar gets Maximum 20 with the default minimum 0, and all four share
        /// trackBar_off_Scroll. Button fonts take CMyDoc.pfc.Families[1], so that collection needs
        /// at least two families before the form is built.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.trackBar_off = new System.Windows.Forms.TrackBar();
            this.trackBar_def = new System.Windows.Forms.TrackBar();
            this.label_off = new System.Windows.Forms.Label();
            this.label_def = new System.Windows.Forms.Label();
            this.label_phi = new System.Windows.Forms.Label();
            this.label_tec = new System.Windows.Forms.Label();
            this.trackBar_phi = new System.Windows.Forms.TrackBar();
            this.trackBar_tec = new System.Windows.Forms.TrackBar();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_off)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_def)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_phi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_tec)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.ForeColor = System.Drawing.Color.Aqua;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(319, 26);
            this.label1.TabIndex = 0;
            if (eng==false)
                this.label1.Text = "Данная тренировка назначается в меню \"Календарь/Сезон\". Здесь Вы можете распределить нагрузку";
            else
                this.label1.Text = "The training may be assigned in the \"Schedule -> Season\" menu. Here you can distribute loading";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // trackBar_off
            // 
            this.trackBar_off.LargeChange = 1;
            this.trackBar_off.Location = new System.Drawing.Point(12, 48);
            this.trackBar_off.Maximum = 20;
            this.trackBar_off.Name = "trackBar_off";
            this.trackBar_off.Size = new System.Drawing.Size(150, 45);
            this.trackBar_off.TabIndex = 1;
            this.trackBar_off.Scroll += new System.EventHandler(this.trackBar_off_Scroll);
            // 
            // trackBar_def
            // 
            this.trackBar_def.LargeChange = 1;
            this.trackBar_def.Location = new System.Drawing.Point(181, 48);
            this.trackBar_def.Maximum = 20;
            this.trackBar_def.Name = "trackBar_def";
            this.trackBar_def.Size = new System.Drawing.Size(150, 45);
            this.trackBar_def.TabIndex = 2;
            this.trackBar_def.Scroll += new System.EventHandler(this.trackBar_off_Scroll);
            // 
            // label_off
            // 
            this.label_off.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label_off.ForeColor = System.Drawing.Color.Blue;
            this.label_off.Location = new System.Drawing.Point(15, 76);
            this.label_off.Name = "label_off";
            this.label_off.Size = new System.Drawing.Size(147, 23);
            this.label_off.TabIndex = 3;
            if (eng==false)
                this.label_off.Text = "Атака / Offense";
            else
                this.label_off.Text = "Offense loading";
            this.label_off.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_def
            // 
            this.label_def.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label_def.ForeColor = System.Drawing.Color.Blue;
            this.label_def.Location = new System.Drawing.Point(178, 76);
            this.label_def.Name = "label_def";
            this.label_def.Size = new System.Drawing.Size(153, 23);
            this.label_def.TabIndex = 4;
            if (eng == false)
                this.label_def.Text = "Защита / Defense";
            else
                this.label_def.Text = "Defense loading";
            this.label_def.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_phi
            // 
            this.label_phi.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label_phi.ForeColor = System.Drawing.Color.Blue;
            this.label_phi.Location = new System.Drawing.Point(178, 130);
            this.label_phi.Name = "label_phi";
            this.label_phi.Size = new System.Drawing.Size(153, 23);
            this.label_phi.TabIndex = 8;
            if (eng == false)
                this.label_phi.Text = "Фитнесс / Fitness";
            else
                this.label_phi.Text = "Fitness loading";
            this.label_phi.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_tec
            // 
            this.label_tec.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label_tec.ForeColor = System.Drawing.Color.Blue;
            this.label_tec.Location = new System.Drawing.Point(15, 130);
            this.label_tec.Name = "label_tec";
            this.label_tec.Size = new System.Drawing.Size(147, 23);
            this.label_tec.TabIndex = 7;
            if (eng == false)
                this.label_tec.Text = "Техника / Technic";
            else
                this.label_tec.Text = "Technic loading";
            this.label_tec.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // trackBar_phi
            // 
            this.trackBar_phi.LargeChange = 1;
            this.trackBar_phi.Location = new System.Drawing.Point(181, 102);
            this.trackBar_phi.Maximum = 20;
            this.trackBar_phi.Name = "trackBar_phi";
            this.trackBar_phi.Size = new System.Drawing.Size(150, 45);
            this.trackBar_phi.TabIndex = 6;
            this.trackBar_phi.Scroll += new System.EventHandler(this.trackBar_off_Scroll);
            // 
            // trackBar_tec
            // 
            this.trackBar_tec.LargeChange = 1;
            this.trackBar_tec.Location = new System.Drawing.Point(12, 102);
            this.trackBar_tec.Maximum = 20;
            this.trackBar_tec.Name = "trackBar_tec";
            this.trackBar_tec.Size = new System.Drawing.Size(150, 45);
            this.trackBar_tec.TabIndex = 5;
            this.trackBar_tec.Scroll += new System.EventHandler(this.trackBar_off_Scroll);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.LightSalmon;
            this.button1.FlatAppearance.BorderColor = System.Drawing.Color.Salmon;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Font = new System.Drawing.Font(CMyDoc.pfc.Families[1], 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.button1.Location = new System.Drawing.Point(12, 157);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(150, 23);
            this.button1.TabIndex = 9;
            if (eng == false)
                this.button1.Text = "сохранить и выйти";
            else
                this.button1.Text = "save and exit";
            this.button1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.Color.PeachPuff;
            this.button2.FlatAppearance.BorderColor = System.Drawing.Color.Salmon;
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button2.Font = new System.Drawing.Font(CMyDoc.pfc.Families[1], 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.button2.Location = new System.Drawing.Point(181, 157);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(150, 23);
            this.button2.TabIndex = 10;
            if (eng == false)
                this.button2.Text = "отменить и выйти";
            else
                this.button2.Text = "cancel and exit";
            this.button2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // FormTraning
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.IndianRed;
            this.ClientSize = new System.Drawing.Size(342, 191);
            this.ControlBox = false;
            this.MaximizeBox = false;
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label_phi);
            this.Controls.Add(this.label_tec);
            this.Controls.Add(this.trackBar_phi);
            this.Controls.Add(this.trackBar_tec);
            this.Controls.Add(this.label_def);
            this.Controls.Add(this.label_off);
            this.Controls.Add(this.trackBar_def);
            this.Controls.Add(this.trackBar_off);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FormTraning";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            if (eng == false)
                this.Text = "Тренировки";
            else
                this.Text = "Training loading";
            this.Load += new System.EventHandler(this.FormTraning_Load);
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_off)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_def)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_phi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_tec)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private void trackBar_off_Scroll(object sender, EventArgs e)
        {
            // The sum already includes the moved bar's new value. Example: def 5, off 10, tec 5,
            // fit 0, and offense dragged to 11 gives 21, so trackBar_off goes back to 10 and its
            // label still shows 50 %.
            int all = trackBar_def.Value + trackBar_off.Value + trackBar_tec.Value + trackBar_phi.Value;
            if (((TrackBar)sender) == trackBar_def)
            {
                if (all > 20) trackBar_def.Value = def; else def = trackBar_def.Value;
                int per = trackBar_def.Value * 5;
                if (eng==false)
                    label_def.Text = "Защита / Defense : " + per.ToString() + " %";
                else
                    label_def.Text = "Defense loading : " + per.ToString() + " %";
            }
            if (((TrackBar)sender) == trackBar_off)
            {
                if (all > 20) trackBar_off.Value = off; else off = trackBar_off.Value;
                int per = trackBar_off.Value * 5;
                if (eng == false)
                    label_off.Text = "Атака / Offense : " + per.ToString() + " %";
                else
                    label_off.Text = "Offense loading : " + per.ToString() + " %";
            }
            if (((TrackBar)sender) == trackBar_tec)
            {
                if (all > 20) trackBar_tec.Value = tec; else tec = trackBar_tec.Value;
                int per = trackBar_tec.Value * 5;
                if (eng == false)
                    label_tec.Text = "Техника / Technic : " + per.ToString() + " %";
                else
                    label_tec.Text = "Technic loading : " + per.ToString() + " %";
            }
            if (((TrackBar)sender) == trackBar_phi)
            {
                if (all > 20) trackBar_phi.Value = fit; else fit = trackBar_phi.Value;
                int per = trackBar_phi.Value * 5;
                if (eng == false)
                    label_phi.Text = "Фитнесс / Fitness : " + per.ToString() + " %";
                else
                    label_phi.Text = "Fitness loading : " + per.ToString() + " %";
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            int all = trackBar_def.Value + trackBar_off.Value + trackBar_tec.Value + trackBar_phi.Value;
            // A total of zero is refused. Any total from 1 to 20 is saved as it is, so the shares
            // need not reach 100 percent.
            if (all == 0)
            {
                if (eng == false)
                    MessageBox.Show("Данная тренировка не может быть назначена", "");
                else
                    MessageBox.Show("This training cannot be assigned", "");
            }
            else
            {
                // Steps become percentages again, e.g. 7 steps are saved as 35.
                MyGame.off_tran_percent = (short)(trackBar_off.Value * 5);
                MyGame.def_tran_percent = (short)(trackBar_def.Value * 5);
                MyGame.tec_tran_percent = (short)(trackBar_tec.Value * 5);
                MyGame.fit_tran_percent = (short)(trackBar_phi.Value * 5);
                this.ok = true;
                this.Close();
            }
        }

        private void FormTraning_Load(object sender, EventArgs e)
        {
            this.Icon = this.MyGame.icon;
            // Integer division drops remainders, e.g. a stored 37 shows as 7 steps (35 %). Stored
            // values must lie between 0 and 100, since the TrackBar Value setter throws for a step
            // outside 0–20.
            off = MyGame.off_tran_percent / 5;
            this.trackBar_off.Value = off;
            def = MyGame.def_tran_percent / 5;
            this.trackBar_def.Value = def;
            tec = MyGame.tec_tran_percent / 5;
            this.trackBar_tec.Value = tec;
            fit = MyGame.fit_tran_percent / 5;
            this.trackBar_phi.Value = fit;
            // The labels are written here directly because setting Value from code does not raise
            // Scroll.
            int per = def * 5;
            if (eng == false)
                label_def.Text = "Защита / Defense : " + per.ToString() + " %";
            else
                label_def.Text = "Defense loading : " + per.ToString() + " %";
            per = off * 5;
            if (eng == false)
                label_off.Text = "Атака / Offense : " + per.ToString() + " %";
            else
                label_off.Text = "Offense loading : " + per.ToString() + " %";
            per = tec * 5;
            if (eng == false)
                label_tec.Text = "Техника / Technic : " + per.ToString() + " %";
            else
                label_tec.Text = "Technic loading : " + per.ToString() + " %";
            per = fit * 5;
            if (eng == false)
                label_phi.Text = "Фитнесс / Fitness : " + per.ToString() + " %";
            else
                label_phi.Text = "Fitness loading : " + per.ToString() + " %";
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Closes without touching MyGame, so the caller sees ok as false.
            this.ok = false;
            this.Close();
        }
        public System.Windows.Forms.Button button2;
        public System.Windows.Forms.Label label1;
        private System.Windows.Forms.TrackBar trackBar_off;
        private System.Windows.Forms.TrackBar trackBar_def;
        private System.Windows.Forms.Label label_off;
        private System.Windows.Forms.Label label_def;
        private System.Windows.Forms.Label label_phi;
        private System.Windows.Forms.Label label_tec;
        private System.Windows.Forms.TrackBar trackBar_phi;
        private System.Windows.Forms.TrackBar trackBar_tec;
        private System.ComponentModel.Container components = null;
        public System.Windows.Forms.Button button1;
    }
}
