/*
 * Advances a basketball match one step per button press and prints commentary lines. OnButton
 * first checks the five position players of both teams when the list display exists, and shows a
 * roster error if any is injured. Otherwise it acts on the pending action code: attacks, continued
 * attacks, a player decision, a quarter change, a jump ball, a pass or free throws. S can pause on
 * the clock label's monitor, then refreshes the list, clock, shot clock and scores, and appends
 * the line to the game file when saving.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Threading;

namespace TBM2010
{
	public partial class CMyDoc : IDisposable
	{
		public void OnButton(object sender, EventArgs e)
		{
			// Each position is compared against this flag, so with several injured players the
			// last one checked (the away PG) is the one reported.
			bool injured = true;
			if(ekran != null)
			{
				string name = null, info = null;
				if(home_t.C.injured == injured )
				{name = home_t.C.shortName();info = home_t.C.injury;}
				if(home_t.PF.injured == injured )
				{name = home_t.PF.shortName();info = home_t.PF.injury;}
				if(home_t.SF.injured == injured )
				{name = home_t.SF.shortName();info = home_t.SF.injury;}
				if(home_t.SG.injured == injured )
				{name = home_t.SG.shortName();info = home_t.SG.injury;}
				if(home_t.PG.injured == injured )
				{name = home_t.PG.shortName();info = home_t.PG.injury;}
				if(away_t.C.injured == injured )
				{name = away_t.C.shortName();info = away_t.C.injury;}
				if(away_t.PF.injured == injured )
				{name = away_t.PF.shortName();info = away_t.PF.injury;}
				if(away_t.SF.injured == injured )
				{name = away_t.SF.shortName();info = away_t.SF.injury;}
				if(away_t.SG.injured == injured )
				{name = away_t.SG.shortName();info = away_t.SG.injury;}
				if(away_t.PG.injured == injured )
				{name = away_t.PG.shortName();info = away_t.PG.injury;}
				if(name != null)
				{
					// Substitutions are enabled so the player can be benched; no action runs until
					// the roster is corrected.
					but_subs.Enabled = true;						
					if(!eng)
					MessageBox.Show(name+" не может находиться на площадке\r\n"+
						"Причина : "+info,"Ошибка состава");
					else
					{
						MessageBox.Show(name+" should be substitute\r\n"+
							"because of : "+info,"Roster error");
					}
				}
				else
				if(action == 1)
				{
					full_attack(away_t,home_t);
				}
				else
				if(action == 2)
				{
					full_attack(home_t,away_t);
				}
				else
				if(action == 3)
				{
					continue_attack(away_t,home_t);
				}
				else
				if(action == 4)
				{
					continue_attack(home_t,away_t);
				}
				else
				if(action == 5)
				{
					what_do(cur_pl,cur_pl.pers_def);
				}
				else
				if(action == 6)
				{
					// Next_quat is called only before the fourth quarter or on a tie, so after the
					// fourth with unequal scores the press does nothing.
					if(quat < 4 || home_t.g_points == away_t.g_points)
					{
						Next_quat();
					}
				}
				else
				if(action == 7)
				{
					int sp = Sporny(home_t.vbras,away_t.vbras);
					// A result of 0 gives the home team the first attack, and any other value
					// gives it to the away team.
					if(sp==0)
					{
						full_attack(home_t,away_t);
					}
					else
					{
						full_attack(away_t,home_t);
					}
				}
				else
				if(action == 8)
				{
					Pass(sporn,null);
					but_subs.Enabled = false;
				}
				else
				if(action == 9)
				{
					FreeThr(sporn,2,true);
				}
			}
			else
			{
				// Without the list display, the same dispatch runs with no injury check.
				if(action == 1)
				{
					full_attack(away_t,home_t);
				}
				else
				if(action == 2)
				{
					full_attack(home_t,away_t);
				}
				else
				if(action == 3)
				{
					continue_attack(away_t,home_t);
				}
				else
				if(action == 4)
				{
					continue_attack(home_t,away_t);
				}
				else
				if(action == 5)
				{
					what_do(cur_pl,cur_pl.pers_def);
				}
				else
				if(action == 6)
				{
					if(quat < 4 || home_t.g_points == away_t.g_points)
					{
						Next_quat();
					}
				}
				else
				if(action == 7)
				{
					int sp = Sporny(home_t.vbras,away_t.vbras);
					if(sp==0)
					{
						full_attack(home_t,away_t);
					}
					else
					{
						full_attack(away_t,home_t);
					}
				}
				else
				if(action == 8)
				{
					Pass(sporn,null);
					but_subs.Enabled = false;
				}
				else
				if(action == 9)
				{
					FreeThr(sporn,2,true);
				}
			}
		}

		public void S(string str)
		{
			if(lbl != null && showEkran)
			{
				lock(lbl)
				{
					// Wait releases the lock and resumes when pulsed or after wait elapses, pacing
					// the commentary.
					Monitor.Wait(lbl,wait);
				}
			}
			if(ekran != null && showEkran)
			{
				ekran.Items.Add(str);
				ekran.Update();
				lbl.Text = mt.show();
				lbl.Update();
				lbl_shot.Text = ""+mt.shot;
				lbl_shot.Update();
				lbl_away_sch.Text = ""+away_t.g_points;
				lbl_away_sch.Update();
				lbl_home_sch.Text = ""+home_t.g_points;
				lbl_home_sch.Update();
			}
			// Failures writing the game file are swallowed, so the display keeps updating.
			try
			{
				if(saveGames)
				Tfile.WriteLine(str);
			}
			catch(Exception){}
			// Display is turned back on, so clearing showEkran before a call hides and skips the
			// pause for that one line only.
			showEkran = true;
		}
	}
}
