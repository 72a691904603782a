/*
 * A modal-style wait window that runs season-setup work on the shared game document held in MyGame
 * while a marquee bar is shown. New_Game and New_Game2 each create a 10 ms Windows Forms timer.
 * Its ticks (Tickaet1, Tickaet2) handle one team or one rookie per call on the UI thread, so the
 * window keeps repainting between items, and the form closes once the counter i reaches its
 * target. GenShadule and Calc_leaders instead run one long call and then close. New_Game3 runs
 * without the timer: it opens the new season's stat records and reverses injury effects. MyGame
 * must be assigned before any of these run.
 */
namespace TBM2010
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	public class FormWait : System.Windows.Forms.Form
	{
		public System.Windows.Forms.PictureBox pictureBox1;
		public System.Windows.Forms.Label label1;
		public System.Windows.Forms.ProgressBar progressBar1;
		
		/// <summary>
		/// Game document that every handler reads and changes. It is never created here, so a
		/// caller has to set it first.
		/// </summary>
		public TBM2010.CMyDoc MyGame;
		/// <summary>
		/// Replaced with a new timer by each New_Game and New_Game2 call, and stopped by the tick
		/// handler that reaches the end.
		/// </summary>
		public System.Windows.Forms.Timer tmr;
		/// <summary>
		/// Shared progress counter. It is a team index in Tickaet1 and a rookie index in Tickaet2,
		/// and it is reset to 0 before each timer starts.
		/// </summary>
		public System.Int16 i;
		/// <summary>
		/// Number of rookie slots that Tickaet2 fills, computed in New_Game2.
		/// </summary>
		public System.Int16 f;
		/// <summary>
		/// Next rookie index to write in Tickaet1. New_Game moves it onto the first empty slot of
		/// the pool.
		/// </summary>
		public System.Int16 gl_rok;

		private System.ComponentModel.Container components = null;

		public FormWait()
		{
			try
			{
				// If building the controls throws, the half-built form is disposed and the
				// exception goes on to the caller.
				InitializeComponent();
				this.ShowInTaskbar=false;
			}
			catch
			{
				base.Dispose(true);
				throw;
			}
		}

		/// <summary>
		/// Releases the designer container when disposing is true, then lets the base Form release
		/// its window handle.
		/// </summary>
		protected override void Dispose(bool disposing)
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.label1 = new System.Windows.Forms.Label();
			
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Top;
			this.pictureBox1.Location = new System.Drawing.Point(0, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(240, 180);
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			// 
			// progressBar1
			// 
			this.progressBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.progressBar1.Location = new System.Drawing.Point(0, 198);
			this.progressBar1.Maximum = 1000;
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(240, 18);
			this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
			this.progressBar1.TabIndex = 1;
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Dock = System.Windows.Forms.DockStyle.Top;
			this.label1.Font = new System.Drawing.Font("Palatino Linotype", 9.75F, System.Drawing.FontStyle.Regular,
				System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label1.ForeColor = System.Drawing.Color.DarkGreen;
			this.label1.Location = new System.Drawing.Point(0, 180);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(240, 18);
			this.label1.TabIndex = 2;
			this.label1.Text = "Подача заявок на драфт 2064 ...";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// FormWait
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(240, 216);
			this.ControlBox = false;
			this.MaximizeBox = false;
			this.Controls.Add(this.progressBar1);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.pictureBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "FormWait";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
		
		/// <summary>
		/// Starts per-team staff generation. Update paints the window before the timer begins,
		/// because the work that follows runs in small ticks.
		/// </summary>
		public void New_Game(System.Object sender, System.EventArgs e)
		{
			progressBar1.Value=0;
			this.Update();
			tmr=new System.Windows.Forms.Timer();
			tmr.Tick+=new EventHandler(this.Tickaet1);
			while (MyGame.rookies[gl_rok++]!=null) ;
			gl_rok--;
			// The 10 ms interval gives one team per tick, with the message loop running between
			// teams.
			i=0;tmr.Interval=10;
			tmr.Start();
		}
		
		/// <summary>
		/// Rebuilds the rookie pool and fills it one player per tick through Tickaet2.
		/// </summary>
		public void New_Game2(System.Object sender, System.EventArgs e)
		{
			this.Update();
			// Three rookies per team, plus three more for each of the 13 rash entries equal to
			// next year, added only while kolvo_teams is below 42. For example, 30 teams and two
			// matching entries give 90 + 6 = 96 slots.
			f=(System.Int16)(MyGame.kolvo_teams*3);
			for (int k=0;k<13;k++)
				if (MyGame.rash[k]==MyGame.year+1 && MyGame.kolvo_teams<42) f+=3;
			// The old pool is dropped and replaced by an empty array of exactly f slots, which
			// Tickaet2 fills in index order.
			MyGame.rookies=null;
			MyGame.rookies=new TBM2010.CPlayer[f];

			tmr=new System.Windows.Forms.Timer();
			this.tmr.Tick+=new EventHandler(this.Tickaet2);
			i=0;tmr.Interval=10;
			tmr.Start();
		}

		/// <summary>
		/// Runs synchronously. Team-season stats are indexed by years since the team was
		/// established, and player stats by years since the player's first season, so both fields
		/// must be set before this is called.
		/// </summary>
		public void New_Game3()
		{			
			for (int j=0;j<MyGame.kolvo_teams;j++)
			{
				// For each of the first kolvo_teams teams, the current year is written into the
				// team's season row.
				MyGame.NBATeams[j].team_stats[MyGame.year-MyGame.NBATeams[j].establish].year=MyGame.year;
				// Each roster has 15 slots; empty slots are skipped.
				for (int k=0;k<15;k++)
					if (MyGame.NBATeams[j].roster[k]!=null) 
					{
						// A fresh CStats record for this season, tagged with the year and the team
						// name, with shedule cleared.
						MyGame.NBATeams[j].roster[k].player_stats[MyGame.year-MyGame.NBATeams[j].roster[k].first_year]=new CStats();
						MyGame.NBATeams[j].roster[k].player_stats[MyGame.year-MyGame.NBATeams[j].roster[k].first_year].year=MyGame.year;
						MyGame.NBATeams[j].roster[k].player_stats[MyGame.year-MyGame.NBATeams[j].roster[k].first_year].team=MyGame.NBATeams[j].name;
						MyGame.NBATeams[j].roster[k].player_stats[MyGame.year-MyGame.NBATeams[j].roster[k].first_year].shedule=null;

						// Only players who are still injured get their injury reversed. Both
						// reability and inj_days count as injured.
						if (MyGame.NBATeams[j].roster[k].reability>0 || MyGame.NBATeams[j].roster[k].inj_days>0) 
						{							
							// Clears the injury state before the ratings are restored.
							MyGame.NBATeams[j].roster[k].injured=false;
							MyGame.NBATeams[j].roster[k].injury=null;
							MyGame.NBATeams[j].roster[k].reability=0;
							MyGame.NBATeams[j].roster[k].inj_days=0;

							// Each rating gets back half of its stored injury loss, the same half
							// is taken from its group's potential, and the loss is zeroed. The
							// groups are offpot for the offensive ratings, defpot for the
							// defensive ones, tecpot for the technical ones and phipot for the
							// physical ones. For example, inj_fg = 8 gives fg + 4 and offpot − 4.
							MyGame.NBATeams[j].roster[k].inside+=(MyGame.NBATeams[j].roster[k].inj_inside/2);
							MyGame.NBATeams[j].roster[k].offpot-=(MyGame.NBATeams[j].roster[k].inj_inside/2);
							MyGame.NBATeams[j].roster[k].inj_inside=0;

							MyGame.NBATeams[j].roster[k].fg+=(MyGame.NBATeams[j].roster[k].inj_fg/2);
							MyGame.NBATeams[j].roster[k].offpot-=(MyGame.NBATeams[j].roster[k].inj_fg/2);
							MyGame.NBATeams[j].roster[k].inj_fg=0;

							MyGame.NBATeams[j].roster[k].n3pts+=(MyGame.NBATeams[j].roster[k].inj_n3pts/2);
							MyGame.NBATeams[j].roster[k].offpot-=(MyGame.NBATeams[j].roster[k].inj_n3pts/2);
							MyGame.NBATeams[j].roster[k].inj_n3pts=0;

							MyGame.NBATeams[j].roster[k].ft+=(MyGame.NBATeams[j].roster[k].inj_ft/2);
							MyGame.NBATeams[j].roster[k].offpot-=(MyGame.NBATeams[j].roster[k].inj_ft/2);
							MyGame.NBATeams[j].roster[k].inj_ft=0;

							MyGame.NBATeams[j].roster[k].dunk+=(MyGame.NBATeams[j].roster[k].inj_dunk/2);
							MyGame.NBATeams[j].roster[k].offpot-=(MyGame.NBATeams[j].roster[k].inj_dunk/2);
							MyGame.NBATeams[j].roster[k].inj_dunk=0;

							MyGame.NBATeams[j].roster[k].offReb+=(MyGame.NBATeams[j].roster[k].inj_offReb/2);
							MyGame.NBATeams[j].roster[k].offpot-=(MyGame.NBATeams[j].roster[k].inj_offReb/2);
							MyGame.NBATeams[j].roster[k].inj_offReb=0;

							MyGame.NBATeams[j].roster[k].defReb+=(MyGame.NBATeams[j].roster[k].inj_defReb/2);
							MyGame.NBATeams[j].roster[k].defpot-=(MyGame.NBATeams[j].roster[k].inj_defReb/2);
							MyGame.NBATeams[j].roster[k].inj_defReb=0;

							MyGame.NBATeams[j].roster[k].posit+=(MyGame.NBATeams[j].roster[k].inj_posit/2);
							MyGame.NBATeams[j].roster[k].defpot-=(MyGame.NBATeams[j].roster[k].inj_posit/2);
							MyGame.NBATeams[j].roster[k].inj_posit=0;

							MyGame.NBATeams[j].roster[k].block+=(MyGame.NBATeams[j].roster[k].inj_block/2);
							MyGame.NBATeams[j].roster[k].defpot-=(MyGame.NBATeams[j].roster[k].inj_block/2);
							MyGame.NBATeams[j].roster[k].inj_block=0;

							MyGame.NBATeams[j].roster[k].steal+=(MyGame.NBATeams[j].roster[k].inj_steal/2);
							MyGame.NBATeams[j].roster[k].defpot-=(MyGame.NBATeams[j].roster[k].inj_steal/2);
							MyGame.NBATeams[j].roster[k].inj_steal=0;

							MyGame.NBATeams[j].roster[k].defAw+=(MyGame.NBATeams[j].roster[k].inj_defAw/2);
							MyGame.NBATeams[j].roster[k].defpot-=(MyGame.NBATeams[j].roster[k].inj_defAw/2);
							MyGame.NBATeams[j].roster[k].inj_defAw=0;

							MyGame.NBATeams[j].roster[k].drib+=(MyGame.NBATeams[j].roster[k].inj_drib/2);
							MyGame.NBATeams[j].roster[k].tecpot-=(MyGame.NBATeams[j].roster[k].inj_drib/2);
							MyGame.NBATeams[j].roster[k].inj_drib=0;

							MyGame.NBATeams[j].roster[k].pass+=(MyGame.NBATeams[j].roster[k].inj_pass/2);
							MyGame.NBATeams[j].roster[k].tecpot-=(MyGame.NBATeams[j].roster[k].inj_pass/2);
							MyGame.NBATeams[j].roster[k].inj_pass=0;

							MyGame.NBATeams[j].roster[k].passCre+=(MyGame.NBATeams[j].roster[k].inj_passCre/2);
							MyGame.NBATeams[j].roster[k].tecpot-=(MyGame.NBATeams[j].roster[k].inj_passCre/2);
							MyGame.NBATeams[j].roster[k].inj_passCre=0;

							MyGame.NBATeams[j].roster[k].dunkCre+=(MyGame.NBATeams[j].roster[k].inj_dunkCre/2);
							MyGame.NBATeams[j].roster[k].tecpot-=(MyGame.NBATeams[j].roster[k].inj_dunkCre/2);
							MyGame.NBATeams[j].roster[k].inj_dunkCre=0;

							MyGame.NBATeams[j].roster[k].avoid+=(MyGame.NBATeams[j].roster[k].inj_avoid/2);
							MyGame.NBATeams[j].roster[k].tecpot-=(MyGame.NBATeams[j].roster[k].inj_avoid/2);
							MyGame.NBATeams[j].roster[k].inj_avoid=0;

							MyGame.NBATeams[j].roster[k].speed+=(MyGame.NBATeams[j].roster[k].inj_speed/2);
							MyGame.NBATeams[j].roster[k].phipot-=(MyGame.NBATeams[j].roster[k].inj_speed/2);
							MyGame.NBATeams[j].roster[k].inj_speed=0;

							MyGame.NBATeams[j].roster[k].jump+=(MyGame.NBATeams[j].roster[k].inj_jump/2);
							MyGame.NBATeams[j].roster[k].phipot-=(MyGame.NBATeams[j].roster[k].inj_jump/2);
							MyGame.NBATeams[j].roster[k].inj_jump=0;

							MyGame.NBATeams[j].roster[k].hard+=(MyGame.NBATeams[j].roster[k].inj_hard/2);
							MyGame.NBATeams[j].roster[k].phipot-=(MyGame.NBATeams[j].roster[k].inj_hard/2);
							MyGame.NBATeams[j].roster[k].inj_hard=0;

							MyGame.NBATeams[j].roster[k].fat+=(MyGame.NBATeams[j].roster[k].inj_fat/2);
							MyGame.NBATeams[j].roster[k].phipot-=(MyGame.NBATeams[j].roster[k].inj_fat/2);
							MyGame.NBATeams[j].roster[k].inj_fat=0;

							MyGame.NBATeams[j].roster[k].agil+=(MyGame.NBATeams[j].roster[k].inj_agil/2);
							MyGame.NBATeams[j].roster[k].phipot-=(MyGame.NBATeams[j].roster[k].inj_agil/2);
							MyGame.NBATeams[j].roster[k].inj_agil=0;

							// Called after all twenty ratings and potentials have changed.
							MyGame.NBATeams[j].roster[k].Prover_Rat();
						}
					}
			}
			// Free agents are packed from index 0; the loop stops at the first null slot or at the
			// end of the array.
			for (int j=0;j<MyGame.freeAgents.Length && MyGame.freeAgents[j]!=null;j++)
			{
				// Free agents get a season record with only the year set, since they have no team
				// to write.
				MyGame.freeAgents[j].player_stats[MyGame.year-MyGame.freeAgents[j].first_year]=new CStats();
				MyGame.freeAgents[j].player_stats[MyGame.year-MyGame.freeAgents[j].first_year].year=MyGame.year;

				// Same half-restore of ratings and potentials as for rostered players.
				if (MyGame.freeAgents[j].reability>0 || MyGame.freeAgents[j].inj_days>0)
				{
					MyGame.freeAgents[j].injured=false;
					MyGame.freeAgents[j].injury=null;
					MyGame.freeAgents[j].reability=0;
					MyGame.freeAgents[j].inj_days=0;
						
					MyGame.freeAgents[j].inside+=(MyGame.freeAgents[j].inj_inside/2);
					MyGame.freeAgents[j].offpot-=(MyGame.freeAgents[j].inj_inside/2);
					MyGame.freeAgents[j].inj_inside=0;

					MyGame.freeAgents[j].fg+=(MyGame.freeAgents[j].inj_fg/2);
					MyGame.freeAgents[j].offpot-=(MyGame.freeAgents[j].inj_fg/2);
					MyGame.freeAgents[j].inj_fg=0;

					MyGame.freeAgents[j].n3pts+=(MyGame.freeAgents[j].inj_n3pts/2);
					MyGame.freeAgents[j].offpot-=(MyGame.freeAgents[j].inj_n3pts/2);
					MyGame.freeAgents[j].inj_n3pts=0;

					MyGame.freeAgents[j].ft+=(MyGame.freeAgents[j].inj_ft/2);
					MyGame.freeAgents[j].offpot-=(MyGame.freeAgents[j].inj_ft/2);
					MyGame.freeAgents[j].inj_ft=0;

					MyGame.freeAgents[j].dunk+=(MyGame.freeAgents[j].inj_dunk/2);
					MyGame.freeAgents[j].offpot-=(MyGame.freeAgents[j].inj_dunk/2);
					MyGame.freeAgents[j].inj_dunk=0;

					MyGame.freeAgents[j].offReb+=(MyGame.freeAgents[j].inj_offReb/2);
					MyGame.freeAgents[j].offpot-=(MyGame.freeAgents[j].inj_offReb/2);
					MyGame.freeAgents[j].inj_offReb=0;

					MyGame.freeAgents[j].defReb+=(MyGame.freeAgents[j].inj_defReb/2);
					MyGame.freeAgents[j].defpot-=(MyGame.freeAgents[j].inj_defReb/2);
					MyGame.freeAgents[j].inj_defReb=0;

					MyGame.freeAgents[j].posit+=(MyGame.freeAgents[j].inj_posit/2);
					MyGame.freeAgents[j].defpot-=(MyGame.freeAgents[j].inj_posit/2);
					MyGame.freeAgents[j].inj_posit=0;

					MyGame.freeAgents[j].block+=(MyGame.freeAgents[j].inj_block/2);
					MyGame.freeAgents[j].defpot-=(MyGame.freeAgents[j].inj_block/2);
					MyGame.freeAgents[j].inj_block=0;

					MyGame.freeAgents[j].steal+=(MyGame.freeAgents[j].inj_steal/2);
					MyGame.freeAgents[j].defpot-=(MyGame.freeAgents[j].inj_steal/2);
					MyGame.freeAgents[j].inj_steal=0;

					MyGame.freeAgents[j].defAw+=(MyGame.freeAgents[j].inj_defAw/2);
					MyGame.freeAgents[j].defpot-=(MyGame.freeAgents[j].inj_defAw/2);
					MyGame.freeAgents[j].inj_defAw=0;

					MyGame.freeAgents[j].drib+=(MyGame.freeAgents[j].inj_drib/2);
					MyGame.freeAgents[j].tecpot-=(MyGame.freeAgents[j].inj_drib/2);
					MyGame.freeAgents[j].inj_drib=0;

					MyGame.freeAgents[j].pass+=(MyGame.freeAgents[j].inj_pass/2);
					MyGame.freeAgents[j].tecpot-=(MyGame.freeAgents[j].inj_pass/2);
					MyGame.freeAgents[j].inj_pass=0;

					MyGame.freeAgents[j].passCre+=(MyGame.freeAgents[j].inj_passCre/2);
					MyGame.freeAgents[j].tecpot-=(MyGame.freeAgents[j].inj_passCre/2);
					MyGame.freeAgents[j].inj_passCre=0;

					MyGame.freeAgents[j].dunkCre+=(MyGame.freeAgents[j].inj_dunkCre/2);
					MyGame.freeAgents[j].tecpot-=(MyGame.freeAgents[j].inj_dunkCre/2);
					MyGame.freeAgents[j].inj_dunkCre=0;

					MyGame.freeAgents[j].avoid+=(MyGame.freeAgents[j].inj_avoid/2);
					MyGame.freeAgents[j].tecpot-=(MyGame.freeAgents[j].inj_avoid/2);
					MyGame.freeAgents[j].inj_avoid=0;

					MyGame.freeAgents[j].speed+=(MyGame.freeAgents[j].inj_speed/2);
					MyGame.freeAgents[j].phipot-=(MyGame.freeAgents[j].inj_speed/2);
					MyGame.freeAgents[j].inj_speed=0;

					MyGame.freeAgents[j].jump+=(MyGame.freeAgents[j].inj_jump/2);
					MyGame.freeAgents[j].phipot-=(MyGame.freeAgents[j].inj_jump/2);
					MyGame.freeAgents[j].inj_jump=0;

					MyGame.freeAgents[j].hard+=(MyGame.freeAgents[j].inj_hard/2);
					MyGame.freeAgents[j].phipot-=(MyGame.freeAgents[j].inj_hard/2);
					MyGame.freeAgents[j].inj_hard=0;

					MyGame.freeAgents[j].fat+=(MyGame.freeAgents[j].inj_fat/2);
					MyGame.freeAgents[j].phipot-=(MyGame.freeAgents[j].inj_fat/2);
					MyGame.freeAgents[j].inj_fat=0;

					MyGame.freeAgents[j].agil+=(MyGame.freeAgents[j].inj_agil/2);
					MyGame.freeAgents[j].phipot-=(MyGame.freeAgents[j].inj_agil/2);
					MyGame.freeAgents[j].inj_agil=0;

					MyGame.freeAgents[j].Prover_Rat();
				}
			}
		}
	
		/// <summary>
		/// Update paints the form before the blocking schedule generation, which receives the
		/// progress bar so it can report to it. The form closes only after that call returns.
		/// </summary>
		public void GenShadule(System.Object sender, System.EventArgs e)
		{
			this.Update();
			MyGame.GenerateShedule(progressBar1);
			this.Close();
		}
		/// <summary>
		/// Season leaders are computed into the awards entry indexed by years since the first
		/// season, which is the same offset scheme used for stats.
		/// </summary>
		public void Calc_leaders(System.Object sender, System.EventArgs e)
		{
			this.Update();
			MyGame.Calc_Leaders(MyGame.awards[MyGame.year-MyGame.first], progressBar1);
			this.Close();
		}

		/// <summary>
		/// Handles team i on each tick. The guard at the top stops and disposes the timer if a tick
		/// arrives after every team is done.
		/// </summary>
		public void Tickaet1(System.Object sender, System.EventArgs e)
		{
			if (i>=MyGame.kolvo_teams)
			{
				tmr.Stop();
				tmr.Dispose();
				this.Close();
				return;
			}
			// One generator per tick, used for contract lengths.
			System.Random n=new System.Random();
			// The bot president is created only in the first season and only if the team has none,
			// which keeps existing staff across reruns.
			if (MyGame.year==MyGame.first && MyGame.NBATeams[i].bot_president==null)
			{
				MyGame.NBATeams[i].bot_president=new CPersonal();
				MyGame.NBATeams[i].bot_president.gen_vse(true,false,false);
				MyGame.NBATeams[i].bot_president.myTeam=i;
			}

			// Ten staff slots per team. Rookies are created at k 1, 3 and 7, which gives three per
			// team, and never past the end of the pool.
			for (int k=0;k<10;k++)
			{
				if (k==1 || k==3 || k==7)
				{
					// The bound check keeps gl_rok inside the rookie array, whatever size
					// New_Game2 gave it.
					if (gl_rok<MyGame.rookies.Length) 
					{
						MyGame.rookies[gl_rok]=new CPlayer();
						MyGame.rookies[gl_rok].genBio(1);
						MyGame.rookies[gl_rok].genRat(1);
						gl_rok++;
					}
				}
				// The first-season head coach is made at k == 5 with a 1–3 year contract and its
				// wage from wageWant.
				if (MyGame.year==MyGame.first && k==5 && MyGame.NBATeams[i].bot_headCoach==null)
				{
					MyGame.NBATeams[i].bot_headCoach=new CPersonal();
					MyGame.NBATeams[i].bot_headCoach.gen_vse(false,false,true);
					MyGame.NBATeams[i].bot_headCoach.years=n.Next(3)+1;
					MyGame.NBATeams[i].bot_headCoach.wage=MyGame.NBATeams[i].bot_headCoach.wageWant();
					MyGame.NBATeams[i].bot_headCoach.myTeam=i;
				}
				// Staff slot k is drawn again while it has the same Specialnost as slot k−1. A
				// draw flagged as manager, head coach or president is cleared to null; since the
				// condition needs both slots to be non-null, the loop then ends and that slot
				// stays empty.
				do
				{
					MyGame.NBATeams[i].personal[k]=new TBM2010.CPersonal();
					MyGame.NBATeams[i].personal[k].gen_vse(0);
					MyGame.NBATeams[i].personal[k].wage=MyGame.NBATeams[i].personal[k].wageWant();
					// Regular staff contracts last 1 to 4 years.
					MyGame.NBATeams[i].personal[k].years=n.Next(4)+1;
					if (MyGame.NBATeams[i].personal[k].manager==true || MyGame.NBATeams[i].personal[k].headCoach==true || MyGame.NBATeams[i].personal[k].president==true) 
						Array.Clear(MyGame.NBATeams[i].personal,k,1);
					else MyGame.NBATeams[i].personal[k].myTeam=i;
				}
				while (k>0 && MyGame.NBATeams[i].personal[k-1]!=null && MyGame.NBATeams[i].personal[k]!=null && MyGame.NBATeams[i].personal[k-1].Specialnost()==MyGame.NBATeams[i].personal[k].Specialnost());

			}
			// The bot manager is created after the staff loop, under the same first-season and
			// missing checks, with a 1–3 year contract.
			if (MyGame.year==MyGame.first && MyGame.NBATeams[i].bot_manager==null)
			{
				MyGame.NBATeams[i].bot_manager=new CPersonal();
				MyGame.NBATeams[i].bot_manager.gen_vse(false,true,false);
				MyGame.NBATeams[i].bot_manager.years=n.Next(3)+1;
				MyGame.NBATeams[i].bot_manager.wage=MyGame.NBATeams[i].bot_manager.wageWant();
				MyGame.NBATeams[i].bot_manager.myTeam=i;
			}
			MyGame.NBATeams[i].uporyadochit_perc();

			progressBar1.Value++;
			
			progressBar1.Value=0;
			i++;
			// The window closes as soon as the last team is done, after the pool is ranked as
			// Tickaet2 ranks it. The check at the top covers a tick already queued.
			if (i==MyGame.kolvo_teams)
			{
				tmr.Stop();
				MyGame.Prognoz(false);
				this.Close();
			}
		}

		/// <summary>
		/// Fills rookie slot i on each tick until f slots are done. The guard at the top handles a
		/// tick that was already queued after the last slot.
		/// </summary>
		public void Tickaet2(Object sender, EventArgs e)
		{
			if (i>=f)
			{
				tmr.Stop();
				tmr.Dispose();
				this.Close();
				return;
			}
			MyGame.rookies[i]=new CPlayer();			
			MyGame.rookies[i].genBio(1);
			MyGame.rookies[i].genRat(1);
			
			// One extra staff candidate is generated per rookie and added through add_to_FPerc
			// unless it is flagged as president.
			CPersonal n=new CPersonal();
			n.gen_vse(1);
			if (n.president==false)
				MyGame.add_to_FPerc(n);

			progressBar1.Value++;
			progressBar1.Value=0;
			i++;
			// After the last slot, the timer stops and Prognoz runs once on the full pool before
			// the window closes.
			if (i==f)
			{
				tmr.Stop();
				MyGame.Prognoz(false);
				this.Update();
				this.Close();
			}

		}

		/// <summary>
		/// Takes the window icon from the game document and invalidates the form so it repaints
		/// with it.
		/// </summary>
		public void Loaddd(object sender, System.EventArgs e)
		{
			this.Icon=MyGame.icon;
			this.Invalidate();
		}


	}
}
