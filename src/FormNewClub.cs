/*
 * Builds a dialog for starting a new club: city, team name, a three-letter abbreviation, an
 * optional 70x70 bitmap logo, a division and several game options, all held in public controls so
 * code outside the form can read them. Every caption and message is chosen by eng, which the
 * constructor stores before building the controls. OK validates the text fields and the post
 * choice before closing with DialogResult.OK. The CheckedChanged handlers keep the
 * president/sacking pair and the manager/Live Legends pair consistent.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace TBM2010
{
	public class FormNewClub : System.Windows.Forms.Form
	{
		public System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Button button_choose_logo;
		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.TextBox textBox_city;
		public System.Windows.Forms.TextBox textBox_abbr;
		public System.Windows.Forms.TextBox textBox_team;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		public System.Windows.Forms.CheckBox checkBox_president;
		public System.Windows.Forms.CheckBox checkBox_manager;
		public System.Windows.Forms.CheckBox checkBox_headCoach;
		public System.Windows.Forms.CheckBox check_arcade;
		public System.Windows.Forms.CheckBox checkBox_uvoln;
		public System.Windows.Forms.CheckBox checkBox_rassir;
		private System.Windows.Forms.Button button_OK;
		private System.Windows.Forms.Button button_cancel;
		public System.Windows.Forms.RadioButton radio_pacif;
		public System.Windows.Forms.RadioButton radio_nw;
		public System.Windows.Forms.RadioButton radio_sw;
		public System.Windows.Forms.RadioButton radio_se;
		public System.Windows.Forms.RadioButton radio_central;
		public System.Windows.Forms.RadioButton radio_atlantic;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// True selects English text, false Russian; read both while laying out controls and when
		/// showing messages.
		/// </summary>
		public bool eng;

		public FormNewClub(bool engl)
		{
			// Must precede InitializeComponent, which picks every caption from eng; in the other
			// order eng would still be false and all captions would be Russian.
			eng = engl;
			InitializeComponent();

			this.ShowInTaskbar = false;
		}

		/// <summary>
		/// Clean up any resources being used.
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.button_choose_logo = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.textBox_city = new System.Windows.Forms.TextBox();
			this.textBox_abbr = new System.Windows.Forms.TextBox();
			this.textBox_team = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.checkBox_president = new System.Windows.Forms.CheckBox();
			this.checkBox_manager = new System.Windows.Forms.CheckBox();
			this.checkBox_headCoach = new System.Windows.Forms.CheckBox();
			this.check_arcade = new System.Windows.Forms.CheckBox();
			this.checkBox_uvoln = new System.Windows.Forms.CheckBox();
			this.checkBox_rassir = new System.Windows.Forms.CheckBox();
			this.button_OK = new System.Windows.Forms.Button();
			this.button_cancel = new System.Windows.Forms.Button();
			this.radio_pacif = new System.Windows.Forms.RadioButton();
			this.radio_nw = new System.Windows.Forms.RadioButton();
			this.radio_sw = new System.Windows.Forms.RadioButton();
			this.radio_se = new System.Windows.Forms.RadioButton();
			this.radio_central = new System.Windows.Forms.RadioButton();
			this.radio_atlantic = new System.Windows.Forms.RadioButton();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// pictureBox1
			// 
			this.pictureBox1.Location = new System.Drawing.Point(12, 12);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(70, 70);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			// 
			// button_choose_logo
			// 
			this.button_choose_logo.Location = new System.Drawing.Point(12, 226);
			this.button_choose_logo.Name = "button_choose_logo";
			this.button_choose_logo.Size = new System.Drawing.Size(70, 23);
			this.button_choose_logo.TabIndex = 1;
			this.button_choose_logo.Text = eng ? "logo ..." : "логотип...";
			this.button_choose_logo.UseVisualStyleBackColor = true;
			this.button_choose_logo.Click += new System.EventHandler(this.button_choose_logo_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.ForeColor = System.Drawing.Color.White;
			this.label1.Location = new System.Drawing.Point(174, 15);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(95, 13);
			this.label1.TabIndex = 2;
			this.label1.Text = eng ? "City name" : "Название города";
			// 
			// textBox_city
			// 
			this.textBox_city.BackColor = System.Drawing.Color.White;
			this.textBox_city.Location = new System.Drawing.Point(88, 12);
			this.textBox_city.MaxLength = 15;
			this.textBox_city.Name = "textBox_city";
			this.textBox_city.Size = new System.Drawing.Size(80, 20);
			this.textBox_city.TabIndex = 3;
			// 
			// textBox_abbr
			// 
			this.textBox_abbr.BackColor = System.Drawing.Color.White;
			this.textBox_abbr.Location = new System.Drawing.Point(88, 62);
			this.textBox_abbr.MaxLength = 3;
			this.textBox_abbr.Name = "textBox_abbr";
			this.textBox_abbr.Size = new System.Drawing.Size(80, 20);
			this.textBox_abbr.TabIndex = 4;
			// 
			// textBox_team
			// 
			this.textBox_team.BackColor = System.Drawing.Color.White;
			this.textBox_team.Location = new System.Drawing.Point(88, 37);
			this.textBox_team.MaxLength = 15;
			this.textBox_team.Name = "textBox_team";
			this.textBox_team.Size = new System.Drawing.Size(80, 20);
			this.textBox_team.TabIndex = 5;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.ForeColor = System.Drawing.Color.White;
			this.label2.Location = new System.Drawing.Point(174, 40);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(106, 13);
			this.label2.TabIndex = 6;
			this.label2.Text = eng ? "Team name" : "Название команды";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.ForeColor = System.Drawing.Color.White;
			this.label3.Location = new System.Drawing.Point(174, 65);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(78, 13);
			this.label3.TabIndex = 7;
			this.label3.Text = eng ? "Abbreviation" : "Аббревиатура";
			// 
			// checkBox_president
			// 
			this.checkBox_president.AutoSize = true;
			this.checkBox_president.Checked = true;
			this.checkBox_president.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox_president.ForeColor = System.Drawing.Color.White;
			this.checkBox_president.Location = new System.Drawing.Point(12, 157);
			this.checkBox_president.Name = "checkBox_president";
			this.checkBox_president.Size = new System.Drawing.Size(81, 17);
			this.checkBox_president.TabIndex = 8;
			this.checkBox_president.Text = eng ? "President" : "Президент";
			this.checkBox_president.UseVisualStyleBackColor = true;
			this.checkBox_president.CheckedChanged += new System.EventHandler(this.checkBox_president_CheckedChanged);
			// 
			// checkBox_manager
			// 
			this.checkBox_manager.AutoSize = true;
			this.checkBox_manager.Checked = true;
			this.checkBox_manager.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox_manager.ForeColor = System.Drawing.Color.White;
			this.checkBox_manager.Location = new System.Drawing.Point(12, 180);
			this.checkBox_manager.Name = "checkBox_manager";
			this.checkBox_manager.Size = new System.Drawing.Size(79, 17);
			this.checkBox_manager.TabIndex = 9;
			this.checkBox_manager.Text = eng ? "Manager" : "Менеджер";
			this.checkBox_manager.UseVisualStyleBackColor = true;
			this.checkBox_manager.CheckedChanged += new System.EventHandler(this.check_manager_CheckedChanged);
			// 
			// checkBox_headCoach
			// 
			this.checkBox_headCoach.AutoSize = true;
			this.checkBox_headCoach.Checked = true;
			this.checkBox_headCoach.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox_headCoach.ForeColor = System.Drawing.Color.White;
			this.checkBox_headCoach.Location = new System.Drawing.Point(12, 203);
			this.checkBox_headCoach.Name = "checkBox_headCoach";
			this.checkBox_headCoach.Size = new System.Drawing.Size(108, 17);
			this.checkBox_headCoach.TabIndex = 10;
			this.checkBox_headCoach.Text = eng ? "Head coach" : "Главный тренер";
			this.checkBox_headCoach.UseVisualStyleBackColor = true;
			// 
			// check_arcade
			// 
			this.check_arcade.AutoSize = true;
			this.check_arcade.ForeColor = System.Drawing.Color.White;
			this.check_arcade.Location = new System.Drawing.Point(141, 203);
			this.check_arcade.Name = "check_arcade";
			this.check_arcade.Size = new System.Drawing.Size(114, 17);
			this.check_arcade.TabIndex = 11;
			this.check_arcade.Text = eng ? "Live Legends" : "Живые Легенды";
			this.check_arcade.UseVisualStyleBackColor = true;
			this.check_arcade.CheckedChanged += new System.EventHandler(this.check_legend_CheckedChanged);
			// 
			// checkBox_uvoln
			// 
			this.checkBox_uvoln.AutoSize = true;
			this.checkBox_uvoln.ForeColor = System.Drawing.Color.White;
			this.checkBox_uvoln.Location = new System.Drawing.Point(141, 157);
			this.checkBox_uvoln.Name = "checkBox_uvoln";
			this.checkBox_uvoln.Size = new System.Drawing.Size(141, 17);
			this.checkBox_uvoln.TabIndex = 12;
			this.checkBox_uvoln.Text = eng ? "Play with sacking" : "Играть с увольнением";
			this.checkBox_uvoln.UseVisualStyleBackColor = true;
			this.checkBox_uvoln.CheckedChanged += new System.EventHandler(this.checkBox_uvoln_CheckedChanged);
			this.checkBox_uvoln.Enabled = false;
			// 
			// checkBox_rassir
			// 
			this.checkBox_rassir.AutoSize = true;
			this.checkBox_rassir.Checked = true;
			this.checkBox_rassir.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox_rassir.ForeColor = System.Drawing.Color.White;
			this.checkBox_rassir.Location = new System.Drawing.Point(141, 180);
			this.checkBox_rassir.Name = "checkBox_rassir";
			this.checkBox_rassir.Size = new System.Drawing.Size(115, 17);
			this.checkBox_rassir.TabIndex = 13;
			this.checkBox_rassir.Text = eng ? "Extending league" : "Расширение лиги";
			this.checkBox_rassir.UseVisualStyleBackColor = true;
			// 
			// button_OK
			// 
			this.button_OK.Location = new System.Drawing.Point(200, 226);
			this.button_OK.Name = "button_OK";
			this.button_OK.Size = new System.Drawing.Size(75, 23);
			this.button_OK.TabIndex = 14;
			this.button_OK.Text = eng ? "Start" : "Начать";
			this.button_OK.UseVisualStyleBackColor = true;
			this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
			// 
			// button_cancel
			// 
			this.button_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button_cancel.Location = new System.Drawing.Point(119, 226);
			this.button_cancel.Name = "button_cancel";
			this.button_cancel.Size = new System.Drawing.Size(75, 23);
			this.button_cancel.TabIndex = 15;
			this.button_cancel.Text = eng ? "Back" : "Отмена";
			this.button_cancel.UseVisualStyleBackColor = true;
			this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
			// 
			// radio_pacif
			// 
			this.radio_pacif.AutoSize = true;
			this.radio_pacif.ForeColor = System.Drawing.Color.White;
			this.radio_pacif.Location = new System.Drawing.Point(12, 93);
			this.radio_pacif.Name = "radio_pacif";
			this.radio_pacif.Size = new System.Drawing.Size(97, 17);
			this.radio_pacif.TabIndex = 16;
			this.radio_pacif.Text = "Pacific Division";
			this.radio_pacif.UseVisualStyleBackColor = true;
			// 
			// radio_nw
			// 
			this.radio_nw.AutoSize = true;
			this.radio_nw.ForeColor = System.Drawing.Color.White;
			this.radio_nw.Location = new System.Drawing.Point(12, 112);
			this.radio_nw.Name = "radio_nw";
			this.radio_nw.Size = new System.Drawing.Size(113, 17);
			this.radio_nw.TabIndex = 17;
			this.radio_nw.Text = "Northwest Division";
			this.radio_nw.UseVisualStyleBackColor = true;
			// 
			// radio_sw
			// 
			this.radio_sw.AutoSize = true;
			this.radio_sw.ForeColor = System.Drawing.Color.White;
			this.radio_sw.Location = new System.Drawing.Point(12, 131);
			this.radio_sw.Name = "radio_sw";
			this.radio_sw.Size = new System.Drawing.Size(115, 17);
			this.radio_sw.TabIndex = 18;
			this.radio_sw.Text = "Southwest Division";
			this.radio_sw.UseVisualStyleBackColor = true;
			// 
			// radio_se
			// 
			this.radio_se.AutoSize = true;
			this.radio_se.ForeColor = System.Drawing.Color.White;
			this.radio_se.Location = new System.Drawing.Point(141, 131);
			this.radio_se.Name = "radio_se";
			this.radio_se.Size = new System.Drawing.Size(113, 17);
			this.radio_se.TabIndex = 21;
			this.radio_se.Text = "Southeast Division";
			this.radio_se.UseVisualStyleBackColor = true;
			// 
			// radio_central
			// 
			this.radio_central.AutoSize = true;
			this.radio_central.ForeColor = System.Drawing.Color.White;
			this.radio_central.Location = new System.Drawing.Point(141, 112);
			this.radio_central.Name = "radio_central";
			this.radio_central.Size = new System.Drawing.Size(98, 17);
			this.radio_central.TabIndex = 20;
			this.radio_central.Text = "Central Division";
			this.radio_central.UseVisualStyleBackColor = true;
			// 
			// radio_atlantic
			// 
			this.radio_atlantic.AutoSize = true;
			this.radio_atlantic.Checked = true;
			this.radio_atlantic.ForeColor = System.Drawing.Color.White;
			this.radio_atlantic.Location = new System.Drawing.Point(141, 93);
			this.radio_atlantic.Name = "radio_atlantic";
			this.radio_atlantic.Size = new System.Drawing.Size(100, 17);
			this.radio_atlantic.TabIndex = 19;
			this.radio_atlantic.TabStop = true;
			this.radio_atlantic.Text = "Atlantic Division";
			this.radio_atlantic.UseVisualStyleBackColor = true;
			// 
			// FormNewClub
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.RoyalBlue;
			this.ClientSize = new System.Drawing.Size(287, 261);
			this.ControlBox = false;
			this.Controls.Add(this.radio_se);
			this.Controls.Add(this.radio_central);
			this.Controls.Add(this.radio_atlantic);
			this.Controls.Add(this.radio_sw);
			this.Controls.Add(this.radio_nw);
			this.Controls.Add(this.radio_pacif);
			this.Controls.Add(this.button_cancel);
			this.Controls.Add(this.button_OK);
			this.Controls.Add(this.checkBox_rassir);
			this.Controls.Add(this.checkBox_uvoln);
			this.Controls.Add(this.check_arcade);
			this.Controls.Add(this.checkBox_headCoach);
			this.Controls.Add(this.checkBox_manager);
			this.Controls.Add(this.checkBox_president);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.textBox_team);
			this.Controls.Add(this.textBox_abbr);
			this.Controls.Add(this.textBox_city);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.button_choose_logo);
			this.Controls.Add(this.pictureBox1);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormNewClub";
			this.Load += new System.EventHandler(this.FormFA_Load);
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = eng ? "Create new team" : "Создание нового клуба";
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion




		private void FormFA_Load(object sender, System.EventArgs e)
		{
			
		}

		private void button_OK_Click(object sender, System.EventArgs e)
		{
			if(this.textBox_city.Text == "")
			{
				if(!eng) MessageBox.Show("Введите название города");
				else MessageBox.Show("Enter a city name");
				return;
			}
			if(this.textBox_team.Text == "")
			{
				if(!eng) MessageBox.Show("Введите название команды");
				else MessageBox.Show("Enter a team name");
				return;
			}
			if(this.textBox_abbr.Text == "")
			{
				if(!eng) MessageBox.Show("Введите аббревиатуру");
				else MessageBox.Show("Enter an abbreviation");
				return;
			}
			// MaxLength is 3 on this box, so after this check only exactly three characters pass,
			// e.g. "NYK" passes and "NY" is rejected.
			if(this.textBox_abbr.Text.Length < 3)
			{
				if(!eng) MessageBox.Show("Аббревиатура должна быть не менее 3-х знаков");
				else MessageBox.Show("Abbreviation should be not less than 3 characters");
				return;
			}
			// At least one post is required; with all three cleared the message shows and the
			// dialog stays open.
			if(!this.checkBox_president.Checked && !this.checkBox_manager.Checked && !this.checkBox_headCoach.Checked)
			{
				if(!eng) MessageBox.Show("Вы не выбрали специальность");
				else MessageBox.Show("You haven't chosen a post");
				return;
			}
			// On a form shown with ShowDialog, setting DialogResult closes it; each failed check
			// above returns first, so the form stays open.
			this.DialogResult = DialogResult.OK;

		}

		private void button_choose_logo_Click(object sender, System.EventArgs e)
		{
			using(OpenFileDialog openFileDialog1 = new OpenFileDialog())
			{
				openFileDialog1.Filter = "Windows Bitmap (*.bmp)|*.bmp";
				if(openFileDialog1.ShowDialog() == DialogResult.OK)
				{
					try
					{
						Image image = Image.FromFile(openFileDialog1.FileName);
						// Created up front so the size check can throw a localized message; load
						// errors from FromFile reach the same catch with their own message.
						Exception ex = eng ? new Exception("Only 70x70 pixels pictures are admissible !") : 
							new Exception("Допустимы только картинки 70х70 пикселей !");
						if(image.Width != 70 || image.Height != 70)
						{
							// The rejected image never reaches the picture box, so it is released
							// here before throwing.
							image.Dispose();
							throw(ex);
						}
						pictureBox1.Image = image;
					}
					catch(Exception ex)
					{
						if(!eng) MessageBox.Show(ex.Message, "Действие невыполнимо !");
						else MessageBox.Show(ex.Message, "Action is impossible !");
						return;
					}
					
				}
			}
		}

		private void button_cancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// Sacking is offered only while president is unchecked; checking president clears and
		/// disables it.
		/// </summary>
		private void checkBox_president_CheckedChanged(object sender, System.EventArgs e)
		{
			if(this.checkBox_president.Checked)
			{
				this.checkBox_uvoln.Checked = false;
				this.checkBox_uvoln.Enabled = false;
			}
			else
			{
				this.checkBox_uvoln.Enabled = true;
			}
		}

		private void checkBox_uvoln_CheckedChanged(object sender, System.EventArgs e)
		{
			if(this.checkBox_uvoln.Checked)
			{
				// Unchecking president fires checkBox_president_CheckedChanged, whose else branch
				// leaves sacking enabled, so the two options stay mutually exclusive.
				this.checkBox_president.Checked = false;
			}
		}

		private void check_legend_CheckedChanged(object sender, System.EventArgs e)
		{
			// Live Legends requires manager; forcing it on here runs check_manager_CheckedChanged,
			// which keeps this box enabled.
			if(check_arcade.Checked)
			{
				checkBox_manager.Checked = true;
			}
		}

		private void check_manager_CheckedChanged(object sender, System.EventArgs e)
		{
			// Clearing manager also clears and disables Live Legends, so that option can only be
			// on together with manager.
			if(!checkBox_manager.Checked)
			{
				check_arcade.Checked = false;
				check_arcade.Enabled = false;
			}
			else
			{
				check_arcade.Enabled = true;
			}
		}

		public void SetIcon(Icon icon)
		{
			this.Icon = icon;
		}
	}
}
