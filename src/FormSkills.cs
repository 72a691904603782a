/*
 * Runs a simulated, timed skills contest in a fixed-size dialog. Four players from MyGame.skills
 * each run a seven-stage course in round one, and the two fastest run again in round two. A 10 ms
 * timer adds 0.01 to score on each tick as a simulated clock. Whenever score passes last, Tickaet
 * plays the stage held in etap, drawing its duration and commentary from the runner's ratings. The
 * button starts each run and, once the final is decided, writes participation flags and closes the
 * form; until then the closing handler cancels any close. MyGame must be set before the form
 * loads, since OnLoading and every later step read it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TBM2010
{
	public class FormSkills : System.Windows.Forms.Form
	{
		private System.Windows.Forms.DataGridView dataGridView1;
		private System.Windows.Forms.DataGridViewImageColumn ColumnImage;
		private System.Windows.Forms.DataGridViewTextBoxColumn ColumnPlayer;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column1round;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column2round;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label_time;
		private System.Windows.Forms.Label label3;
		public System.Windows.Forms.Label label_record;

		/// <summary>
		/// Game state shared with the caller; it must be assigned before Load, because OnLoading
		/// reads its icon, entrants, awards and teams.
		/// </summary>
		public CMyDoc MyGame;
		/// <summary>
		/// Created in OnLoading with a 10 ms interval; each tick counts as one hundredth of a
		/// simulated second.
		/// </summary>
		public System.Windows.Forms.Timer tmr;
		/// <summary>
		/// Closing lets the form close only when this is true; it is set by the final button click.
		/// </summary>
		public bool allowToExit;
		/// <summary>
		/// Set once the round-two winner is known, switching the button from starting runs to
		/// closing the form.
		/// </summary>
		public bool exit;
		/// <summary>
		/// Simulated seconds of the current run, reset to zero on each start; at stage 7 it becomes
		/// the runner's time.
		/// </summary>
		public double score;
		/// <summary>
		/// Stage Tickaet plays next: 0 to 6 are course stages and 7 finishes the run.
		/// </summary>
		public int etap;
		public int round;
		/// <summary>
		/// Position of the current runner in MyGame.skills during round one and in rnd2 during
		/// round two; reset to 0 when round two begins.
		/// </summary>
		public int GlobalIndex;
		/// <summary>
		/// Value of score at which the next stage fires; because it starts at 0, stage 0 runs on
		/// the first tick.
		/// </summary>
		public double last;
		/// <summary>
		/// The two finalists; after selection rnd2[0] holds the second-fastest round-one time and
		/// rnd2[1] the fastest, so the faster one runs last.
		/// </summary>
		public CPlayer[] rnd2;
		public readonly System.Random rand;
		public bool eng;
	/// <summary> 
	/// Требуется переменная конструктора.
	/// </summary>
		private System.ComponentModel.Container components = null;

		public FormSkills(bool engl)
		{
			//
			// Требуется для поддержки конструктора форм Windows
			//
			rand = new System.Random();
			// eng is stored before InitializeComponent because the designer code picks header,
			// button and label texts from it; set afterwards, the controls would always get the
			// Russian texts.
			eng = engl;
			InitializeComponent();
			ShowInTaskbar = false;
			allowToExit = false;
		}

		/// <summary> 
		/// Очистить все используемые ресурсы.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Код, автоматически созданный конструктором форм Windows
		/// <summary> 
		/// Обязательный метод для поддержки конструктора - не изменяйте 
		/// содержимое данного метода при помощи редактора кода.
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			this.dataGridView1 = new System.Windows.Forms.DataGridView();
			this.ColumnImage = new System.Windows.Forms.DataGridViewImageColumn();
			this.ColumnPlayer = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column1round = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column2round = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.button1 = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.label_time = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label_record = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
			this.SuspendLayout();
			// 
			// dataGridView1
			// 
			this.dataGridView1.AllowUserToAddRows = false;
			this.dataGridView1.AllowUserToDeleteRows = false;
			this.dataGridView1.AllowUserToResizeColumns = false;
			this.dataGridView1.AllowUserToResizeRows = false;
			dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.White;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
			this.dataGridView1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
			this.dataGridView1.ColumnHeadersHeight = 21;
			this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
																								  this.ColumnImage,
																								  this.ColumnPlayer,
																								  this.Column1round,
																								  this.Column2round});
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.White;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle1;
			this.dataGridView1.Location = new System.Drawing.Point(12, 10);
			this.dataGridView1.MultiSelect = false;
			this.dataGridView1.Name = "dataGridView1";
			this.dataGridView1.RowHeadersVisible = false;
			this.dataGridView1.RowTemplate.Height = 24;
			this.dataGridView1.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.dataGridView1.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.dataGridView1.Size = new System.Drawing.Size(283, 119);
			this.dataGridView1.TabIndex = 1;
			// 
			// ColumnImage
			// 
			this.ColumnImage.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.ColumnImage.HeaderText = (eng == false)? "Команда" : "Team";
			this.ColumnImage.MinimumWidth = 70;
			this.ColumnImage.Name = "ColumnImage";
			this.ColumnImage.ReadOnly = true;
			this.ColumnImage.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.ColumnImage.Width = 70;
			// 
			// ColumnPlayer
			// 
			this.ColumnPlayer.HeaderText = (eng == false)? "Игрок" : "Player";
			this.ColumnPlayer.MinimumWidth = 130;
			this.ColumnPlayer.Name = "ColumnPlayer";
			this.ColumnPlayer.ReadOnly = true;
			this.ColumnPlayer.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.ColumnPlayer.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.ColumnPlayer.Width = 130;
			// 
			// Column1round
			// 
			this.Column1round.HeaderText = (eng == false)? "1 рнд" : "1st";
			this.Column1round.MinimumWidth = 40;
			this.Column1round.Name = "Column1round";
			this.Column1round.ReadOnly = true;
			this.Column1round.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.Column1round.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.Column1round.Width = 40;
			// 
			// Column2round
			// 
			this.Column2round.HeaderText = (eng == false)? "2 рнд" : "2nd";
			this.Column2round.MinimumWidth = 40;
			this.Column2round.Name = "Column2round";
			this.Column2round.ReadOnly = true;
			this.Column2round.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.Column2round.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.Column2round.Width = 40;
			// 
			// button1
			// 
			this.button1.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.button1.Location = new System.Drawing.Point(215, 158);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(80, 23);
			this.button1.TabIndex = 2;
			this.button1.Text = (eng == false)? "Следующий" : "Next";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(9, 131);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(286, 27);
			this.label1.TabIndex = 3;
			// 
			// label_time
			// 
			this.label_time.Font = new System.Drawing.Font("Comic Sans MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label_time.Location = new System.Drawing.Point(8, 158);
			this.label_time.Name = "label_time";
			this.label_time.Size = new System.Drawing.Size(55, 23);
			this.label_time.TabIndex = 4;
			this.label_time.Text = "0.00";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.ForeColor = System.Drawing.Color.Maroon;
			this.label3.Location = new System.Drawing.Point(120, 165);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(43, 13);
			this.label3.TabIndex = 6;
			this.label3.Text = (eng == false)? "рекорд" : "record";
			// 
			// label_record
			// 
			this.label_record.BackColor = System.Drawing.Color.Transparent;
			this.label_record.Font = new System.Drawing.Font("Comic Sans MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label_record.ForeColor = System.Drawing.Color.Maroon;
			this.label_record.Location = new System.Drawing.Point(160, 158);
			this.label_record.Name = "label_record";
			this.label_record.Size = new System.Drawing.Size(55, 23);
			this.label_record.TabIndex = 5;
			this.label_record.Text = "36.68";
			// 
			// FormSkills
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(307, 188);
			this.ControlBox = false;
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label_record);
			this.Controls.Add(this.label_time);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.dataGridView1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "FormSkills";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Skills Challenge";
			this.Load += new System.EventHandler(this.OnLoading);
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		void Closing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Cancels any close request while allowToExit is false, so the dialog stays up until
			// the exit click.
			if(allowToExit == false)e.Cancel = true;
		}

		void OnLoading(object sender, System.EventArgs e)
		{
			Icon = MyGame.icon;
			FormClosing += new System.Windows.Forms.FormClosingEventHandler(Closing);

			tmr = new System.Windows.Forms.Timer();
			tmr.Interval = 10;
			button1.Text = (eng == false)? "1-й раунд" : "1st round";
			tmr.Tick += new System.EventHandler(this.OnTick);
			round = 1;
			rnd2 = new CPlayer[2];
			// Records each entrant in this season's awards entry as "full name (position team
			// abbreviation)", the format later trimmed to find the previous champion. It also
			// clears both round times so reztat shows blanks and marks every entrant available for
			// finalist selection.
			for(int i = 0; i < 4; i++)
			{
				MyGame.awards[MyGame.year - MyGame.first].skills[i] = MyGame.skills[i].fullName() + " (" +
					MyGame.skills[i].position() + " " + MyGame.NBATeams[MyGame.skills[i].myTeam].abbr + ")";
				MyGame.skills[i].skillsRound2 = 0;
				MyGame.skills[i].skillsRound1 = 0;
				MyGame.skills[i].avaliable = true;
			}
			ShowAll();
		}
		/// <summary>
		/// Stages fire only when score passes last, so a stage of XTime seconds lasts about
		/// XTime*100 ticks; for example, last = 2.1 after stage 0 means stage 1 fires on the first
		/// tick where score exceeds 2.1.
		/// </summary>
		void OnTick(object sender, System.EventArgs e)
		{
			score += 0.01;
			label_time.Text = reztat(score);
			if(round == 1)
			{
				if(score > last)
				{
					Tickaet(MyGame.skills);
					etap++;
				}
			}
			else
			{
				if(score > last)
				{
					Tickaet(rnd2);
					etap++;
				}
			}
		}

		void button1_Click(object sender, System.EventArgs e)
		{
			if(exit == true)
			{
				for(int i = 0; i < 4; i++)
				{
                    // Marks all four entrants as participants for this season in their own
                    // player_stats, indexed by years since each player's first year.
                    MyGame.skills[i].player_stats[MyGame.year - MyGame.skills[i].first_year].skills_challenge = true;
				}
				allowToExit = true;
                Close();
			}
			else
			{
				// Clearing score, last and etap makes the first tick play stage 0 at once.
				score = 0;
				last = 0;
				etap = 0;
				tmr.Start();
				// Stays disabled until stage 7 re-enables it, so a run cannot be restarted
				// mid-course.
				button1.Enabled = false;
				if(button1.Text == ((eng == false)? "2-й раунд" : "2nd round") ||
					button1.Text == ((eng == false)? "1-й раунд" : "1st round"))
					button1.Text = (eng == false)? "Следующий" : "Next";
			}
		}

		/// <summary>
		/// Plays stage etap for ar[GlobalIndex]. Each stage draws a duration XTime, picks one of
		/// two messages by a rating roll, and sets last = score + XTime; OnTick then advances etap.
		/// Ratings divided by ten are subtracted inside bounds passed to rand.Next, which throws on
		/// a negative bound, so those ratings must keep the bounds non-negative.
		/// </summary>
		void Tickaet(CPlayer[] ar)
		{
			string rez;
			if(etap == 0)
			{
				// Example: with speed 80, rand.Next(2) gives 0 or 1 and rand.Next(2)/10.0 gives 0
				// or 0.1, so XTime is 2.0, 2.1, 3.0 or 3.1. A speed from 100 to 109 makes the last
				// term always 0.
				double XTime = rand.Next(2) + 2 + rand.Next(10 - ar[GlobalIndex].speed / 10) / 10.0;
				// Succeeds with a percentage chance equal to the average of fg, inside and avoid;
				// for example, 90, 60 and 75 average 75, so 75 of the 100 possible draws succeed.
				if(rand.Next(100) < (ar[GlobalIndex].fg + ar[GlobalIndex].inside + ar[GlobalIndex].avoid) / 3)
				{
					if(rand.Next(2) == 0)
						label1.Text = ar[GlobalIndex].fullName() + ((eng == false)? " уверенно начинает соревнование, забрасывая мяч из-под кольца" : " confidently begins competition, throwing the ball from under the basket");
					else
						label1.Text = ar[GlobalIndex].fullName() + ((eng == false)? " украшает свой выход эффектным попаданием из-под кольца" : " decorates the entrance by effective hit from under the basket");
				}
				else
				{
					if(rand.Next(2) == 0)
						label1.Text = ar[GlobalIndex].fullName() +  ((eng == false)? " ошибается на самом старте и попадает из-под кольца только со второй попытки" : " is mistaken on the start and gets the basket from the second attempt only");
					else
						label1.Text = ar[GlobalIndex].fullName() +  ((eng == false)? " не попал в кольцо с первого раза и был вынужден задержаться на старте" : " don't get the basket with the layup and loses seconds on the start");
					XTime *= 1.0;
					rand.Next(100 - ar[GlobalIndex].avoid);
				}
				last = score + XTime;
			}
			if(etap == 1)
			{
				// Higher drib widens the random extra and higher speed narrows it; with speed 80
				// and drib 70 the bound is 19, adding 0 to 1.8 seconds.
				double XTime = rand.Next(2) + 4 + rand.Next(20 - ar[GlobalIndex].speed / 10 + ar[GlobalIndex].drib / 10) / 10.0;
				// The chance of clean dribbling is drib/120, so even drib 99 fails on 21 of the
				// 120 draws.
				if(rand.Next(120) < ar[GlobalIndex].drib)
				{
					if(rand.Next(2) == 0)
						label1.Text = ar[GlobalIndex].fullName() + ((eng == false)? " обходит все препятствия, демонстрируя первоклассный дриблинг" : " avoids all obstacles, showing the first class dribbling");
					else
						label1.Text = ar[GlobalIndex].fullName() + ((eng == false)? " без особого труда обходит все препятствия" : " gets through all obstacles on the dribble course without visible effort");
				}
				else
				{
					if(rand.Next(2) == 0)
						label1.Text = ar[GlobalIndex].fullName() + ((eng == false)? " теряет мяч на ведении и ... теряет время" : " loses the ball on the dribble and loses seconds");
					else
						label1.Text = ar[GlobalIndex].fullName() + ((eng == false)? " неуверенно обходит препятствия и теряет время" : " unconfidently avoids obstacles, wasting time");
					XTime *= 1.0;
					rand.Next(100 - ar[GlobalIndex].drib);
				}
				last = score + XTime;
			}
			if(etap == 2)
			{
				// Succeeds with a chance of passCre/200; the duration range grows with passCre and
				// shrinks with pass.
				double XTime = rand.Next(2) + 3 + rand.Next(20 - ar[GlobalIndex].pass / 10 + ar[GlobalIndex].passCre / 10) / 10.0;
				if(rand.Next(200) < ar[GlobalIndex].passCre)
				{
					if(rand.Next(2) == 0)
						label1.Text = ar[GlobalIndex].fullName() + ((eng == false)? " делает точный пас в цель и точную передачу от пола" : " makes an accurate pass to the target and a pass off the floor");
					else
						label1.Text = ar[GlobalIndex].fullName() + ((eng == false)? " поражает цели двумя точными пасами" : " strikes the targets with two accurate passes");
				}
				else
				{
					if(rand.Next(2) == 0)
						label1.Text = ar[GlobalIndex].fullName() + ((eng == false)? " точным пасом попадает в первую мишень, но промахивается от пола по второй цели" : " strikes the first target by the accurate pass, but misses the second");
					else
						label1.Text = ar[GlobalIndex].fullName() + ((eng == false)? " не удаётся поразить обе цели с первого раза и ему приходится задержаться" : " couldn't strike both targets and loses seconds");
					XTime *= 1.0;
					rand.Next(100 - ar[GlobalIndex].pass);
				}
				last = score + XTime;
			}
			if(etap == 3)
			{
				// Mid-range shooting: each attempt adds 1.0 second plus a random extra, and hits
				// with a chance of fg/400. The loop ends on a hit or after the fifth miss, so at
				// most five attempts are timed. Each attempt overwrites label1, so only the last
				// message is shown.
				double XTime = rand.Next(2) + 2.5 + rand.Next(10 - ar[GlobalIndex].fg / 10) / 10.0;
				for(int i = 0; true; i++)
				{
					XTime += 1.0 + rand.Next(10 - ar[GlobalIndex].fg / 10) / 10.0;
					// English ordinal suffix for attempt i+1; only the English texts use it.
					if(i == 0)	rez = "st";
					else if(i == 1)	rez = "nd";
					else if(i == 2)	rez = "rd";
					else rez = "th";

					if(rand.Next(400) < ar[GlobalIndex].fg)
					{
						if(rand.Next(2) == 0)
							label1.Text = ar[GlobalIndex].fullName() + ((eng == false)? " бросает свой " + (i + 1) + "-й мяч со средней дистанции и ... Точно!" : " makes his " + (i + 1) + rez + " shot ... and it's good !");
						else
							label1.Text = ar[GlobalIndex].fullName() + ((eng == false)? " уверенно попадает со средней дистанции c " + (i + 1) + "-го раза" : " gets the basket with his " + (i + 1) + rez + " shot");
						break;
					}
					else
					{
						if(rand.Next(2) == 0)
							label1.Text = ar[GlobalIndex].fullName() + ((eng == false)? " не получается попасть в кольцо со средней дистанции" : " can't get the basket from the mid-range");
						else
							label1.Text = ((eng == false)? (i + 1) + "-й бросок " : "") + ar[GlobalIndex].fullName() + ((eng == false)? " со средней дистанции не достигает цели" : "'s " + (i + 1) + rez + " mid-range shot doesn't get the basket");
						// The fifth miss (i = 4) ends the stage without a hit.
						if(i >= 4)break;
					}
				}
				last = score + XTime;
			}
			if(etap == 4)
			{
				// Same timing and success rule as stage 2, with single-target messages.
				double XTime = rand.Next(2) + 3 + rand.Next(20 - ar[GlobalIndex].pass / 10 + ar[GlobalIndex].passCre / 10) / 10.0;
				if(rand.Next(200) < ar[GlobalIndex].passCre)
				{
					if(rand.Next(2) == 0)
						label1.Text = ar[GlobalIndex].fullName() + ((eng == false)? " делает точный пас в цель" : " makes a good pass to the target");
					else
						label1.Text = ar[GlobalIndex].fullName() + ((eng == false)? " поражает цель точным пассом" : " strikes the target with a direct pass");
				}
				else
				{
					if(rand.Next(2) == 0)
						label1.Text = ar[GlobalIndex].fullName() + ((eng == false)? " задерживается на испытании точности пасса, не попав в цель с первого раза" : " loses seconds on pass accuracy section");
					else
						label1.Text = ((eng == false)? "Испытание точности пасса вызывает у " : "The pass accuracy test causes a problem and ") + ar[GlobalIndex].fullName() + ((eng == false)? " проблемы и провоцирует потерю времени" : " loses seconds");
					XTime *= 1.0;
					rand.Next(100 - ar[GlobalIndex].pass);
				}
				last = score + XTime;
			}
			if(etap == 5)
			{
				// Same timing and success rule as stage 1.
				double XTime = rand.Next(2) + 4 + rand.Next(20 - ar[GlobalIndex].speed / 10 + ar[GlobalIndex].drib / 10) / 10.0;
				if(rand.Next(120) < ar[GlobalIndex].drib)
				{
					if(rand.Next(2) == 0)
						label1.Text = ar[GlobalIndex].fullName() + ((eng == false)? " выходит на финишную кривую и без видимых усилий обходит все препятствия" : " goes to the finish dribble course and without visible problems avoids all obstacles");
					else
						label1.Text = ar[GlobalIndex].fullName() + ((eng == false)? " оставляет не у дел все препятствия и выходит на финальный бросок" : " perfectly dribbles, avoids all obstacles and goes to the final shot");
				}
				else
				{
					if(rand.Next(2) == 0)
						label1.Text = ar[GlobalIndex].fullName() + ((eng == false)? " теряет мяч на предпоследнем испытании, споткнувшись о преграду" : " loses the ball on the last dribble course, stumbling over the obstacle");
					else
						label1.Text = ar[GlobalIndex].fullName() + ((eng == false)? " медленно обходит препятствия и теряет драгоценные секунды" : " slowly dribbles between obstacles, losing seconds");
					XTime *= 1.0;
					rand.Next(100 - ar[GlobalIndex].drib);
				}
				last = score + XTime;
			}
			if(etap == 6)
			{
				// Same timing and success rule as stage 0.
				double XTime = rand.Next(2) + 2 + rand.Next(10 - ar[GlobalIndex].speed / 10) / 10.0;
				if(rand.Next(100) < (ar[GlobalIndex].fg + ar[GlobalIndex].inside + ar[GlobalIndex].avoid) / 3)
				{
					if(rand.Next(2) == 0)
						label1.Text = ar[GlobalIndex].fullName() + ((eng == false)? " уверенно заканчивает соревнование, забрасывая мяч из-под кольца" : " confidently finishes his performance, scoring the last inside shot");
					else
						label1.Text = ar[GlobalIndex].fullName() + ((eng == false)? " украшает своё выступление эффектным попаданием из-под кольца" : " decorates the performance by effective layup from under the basket");
				}
				else
				{
					if(rand.Next(2) == 0)
						label1.Text = ar[GlobalIndex].fullName() + ((eng == false)? " ошибается на финише и не попадает из-под кольца с первой попытки" : " is mistaken on the finish and doesn't get the basket with the first attempt");
					else
						label1.Text = ar[GlobalIndex].fullName() + ((eng == false)? " не попал в кольцо с первого раза и был вынужден задержаться на финише" : " doesn't score with the first attempt and loses seconds on the finish");
					XTime *= 1.0;
					rand.Next(100 - ar[GlobalIndex].avoid);
				}
				last = score + XTime;
			}
			if(etap == 7)
			{
				// Stage 7 ends the run: the timer stops and the current score is this runner's
				// time.
				tmr.Stop();
				MyGame.AddRecordReverse(MyGame.RecSkills, score, ar[GlobalIndex].fullName(), MyGame.NBATeams[ar[GlobalIndex].myTeam].fullName(), null);
				if(round == 1)
				{
					// Tie break: each round-one entry already equal to score adds 0.01, in a
					// single pass in index order. The current runner's own entry is still 0, which
					// a positive score never equals.
					for(int i = 0; i < 4; i++)
						if(MyGame.skills[i].skillsRound1 == score) score += 0.01;

					label_time.Text = reztat(score);
					ar[GlobalIndex].skillsRound1 = score;

					// Moves on to the next runner; the button is re-enabled so that runner starts
					// only on a click.
					GlobalIndex ++;
					ShowAll();
					button1.Enabled = true;
					if(round == 1 && GlobalIndex > 3)
					{
						button1.Text = (eng == false)? "2-й раунд" : "2nd round";
						round = 2;
						// 1000 acts as a ceiling above the round-one times. The first loop puts
						// the lowest time into index1, and the strict comparison keeps the lower
						// index on ties.
						double a = 1000;
						int index1 = 0, index2 = 0;
						GlobalIndex = 0;
						for(int i = 0; i < 4; i++)
						{
							if(MyGame.skills[i].skillsRound1 < a)
							{
								a = MyGame.skills[i].skillsRound1;
								index1 = i;
							}
						}
						rnd2[0] = MyGame.skills[index1];
						// The fastest runner is flagged unavailable so the second loop finds the
						// second-lowest time among the others; the flag is restored afterwards.
						MyGame.skills[index1].avaliable = false;

						a = 1000;
						for(int i = 0; i < 4; i++)
						{
							if(MyGame.skills[i].avaliable == true && MyGame.skills[i].skillsRound1 < a)
							{
								a = MyGame.skills[i].skillsRound1;
								index2 = i;
							}
						}
						rnd2[1] = MyGame.skills[index2];
						MyGame.skills[index1].avaliable = true;
						// The swap makes the fastest round-one runner go second in the final.
						CPlayer f = rnd2[1];
						rnd2[1] = rnd2[0];
						rnd2[0] = f;
					}
				}
				else
				{
					// For the first finalist, rnd2[0]'s round-two time is still 0 and never
					// matches. For the second, a time equal to the first finalist's gains 0.01.
					if(rnd2[0].skillsRound2 == score) score += 0.01;

					label_time.Text = reztat(score);
					ar[GlobalIndex].skillsRound2 = score;
					GlobalIndex ++;
					ShowAll();
					button1.Enabled = true;
					if(GlobalIndex > 1)
					{
						button1.Text = (eng == false)? "Выход" : "Exit";
						exit = true;
						CPlayer player;
						// rnd2[1] wins only with a strictly lower time; otherwise rnd2[0] wins.
						if(rnd2[1].skillsRound2 < rnd2[0].skillsRound2)
						{
							player = rnd2[1];
							rnd2[1].player_stats[MyGame.year - rnd2[1].first_year].skills_challenge_ch = true;
							label1.Text = rnd2[1].fullName() +
								((eng == false)? " показал лучшее время и становится чемпионом соревнования по техническим навыкам" : " has shown the best time and becomes the Skills Challenge Champion !");
							MyGame.awards[MyGame.year - MyGame.first].skillsChamp = rnd2[1].fullName() + " (" +
								rnd2[1].position() + " " + MyGame.NBATeams[rnd2[1].myTeam].abbr + ")";
						}
						else
						{
							player = rnd2[0];
							rnd2[0].player_stats[MyGame.year - rnd2[0].first_year].skills_challenge_ch = true;
							label1.Text = rnd2[0].fullName() +
								((eng == false)? " показал лучшее время и становится чемпионом соревнования по техническим навыкам" : " has shown the best time and becomes the Skills Challenge Champion !");
							MyGame.awards[MyGame.year - MyGame.first].skillsChamp = rnd2[0].fullName() + " (" +
								rnd2[0].position() + " " + MyGame.NBATeams[rnd2[0].myTeam].abbr + ")";
						}
						// The winner gains 3 flove. Prover_Rat is called only once flove exceeds
						// 99, and award points are added only when the winner plays for
						// MyGame.MyTeam.
						player.flove += 3;
						if(player.flove > 99) player.Prover_Rat();
						if(player.myTeam == MyGame.MyTeam) MyGame.AddAwardPoints(3);
						// For the previous season's champion string, removing the last five
						// characters (with a three-character abbreviation, the space, the
						// abbreviation and ")") leaves "name (position", which is compared with
						// the new champion's prefix.
						if(MyGame.year > MyGame.first && MyGame.awards[MyGame.year - MyGame.first - 1].skillsChamp != null)
						{
							string skill = MyGame.awards[MyGame.year - MyGame.first - 1].skillsChamp.Remove
								(MyGame.awards[MyGame.year - MyGame.first - 1].skillsChamp.Length - 5);
							if(skill != player.fullName() + " (" + player.position())
							{
								bool flag = false;
								// Searches each team's 15 roster slots for the former champion by
								// that prefix and takes 1 flove from the first match only; flag
								// stops the outer loop as well.
								for(int j = 0; j < MyGame.kolvo_teams; j ++)
								{
									for(int i = 0; i < 15; i ++)
										if(MyGame.NBATeams[j].roster[i] != null && MyGame.NBATeams[j].roster[i].fullName()
											+ " (" + MyGame.NBATeams[j].roster[i].position() == skill)
										{
											MyGame.NBATeams[j].roster[i].flove -= 1;
											flag = true;
											break;
										}
									if(flag) break;
								}
							}
						}
					}
				}
			}
		}
		void ShowAll()
		{
			// Always lists the four entrants from MyGame.skills in entry order, not rnd2, so the
			// round-two cells of non-finalists stay blank through reztat's zero rule.
			dataGridView1.RowCount = 4;
			for(int i = 0; i < 4; i++)
			{
				dataGridView1[0, i].Value = MyGame.NBATeams[MyGame.skills[i].myTeam].logo;
				dataGridView1[1, i].Value = MyGame.skills[i].fullName();
				dataGridView1[2, i].Value = reztat(MyGame.skills[i].skillsRound1);
				dataGridView1[3, i].Value = reztat(MyGame.skills[i].skillsRound2);
			}
			label_record.Text = MyGame.ShowRecord(MyGame.RecSkills, 2, 0);
		}
		/// <summary>
		/// A zero time means no run yet and yields an empty cell. Otherwise the double is rounded
		/// through decimal to two places, hiding the drift from repeated 0.01 additions, so
		/// 23.4699999 shows as 23.47. ToString uses the current culture's decimal separator.
		/// </summary>
		string reztat(double rez)
		{
			string a;
			if(rez == 0)
				a = "";
			else
			{
				decimal b = (decimal)rez;
				b = decimal.Round(b, 2);
				a = b.ToString();
			}
			return a;
		}
	}
}
