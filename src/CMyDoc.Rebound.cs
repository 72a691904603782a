/*
 * Simulates the rebound after a missed shot and decides who continues the play. A random spot is
 * chosen from the shot spot. Each side's weakest perimeter rebounder may be sent to that spot. One
 * of the ten players is then drawn, weighted by rebounding and by whether he stands at the spot. A
 * defensive board can start a fast break or hand over possession. An offensive board can be a
 * put-back dunk, a tip-in or a reset of the attack. Each path updates stats, narrates through S,
 * consults End_game, and then sets action for the UI or continues the simulation directly.
 */
using System;
using System.Windows.Forms;

namespace TBM2010
{
	public partial class CMyDoc : IDisposable
	{
		/// <summary>
		/// at_t is the shooting team and pos its shot spot code; home_t and away_t must already
		/// hold the two teams in play, and each player's pers_def must point at his matched
		/// opponent.
		/// </summary>
		public void Rebound(CTeam at_t, int pos)
		{
			CPlayer gach = null;
			CPlayer star = null;
			// rand.Next(2) + 2 passes either 2 or 3.
			mt.validate(rand.Next(2) + 2);
			CPlayer pl;
			// ri picks one of three landing spots per known shot spot; e.g. pos 4 with ri 1
			// becomes 6. Spots 1 to 9 always land on 2, 3, 6, 7, 8 or 9; any other pos is left
			// unchanged.
			int ri = rand.Next(3);
			int i;
			if(pos == 4 && ri == 0)
			{
				pos = 9;
			}
			else if(pos == 4 && ri == 1)
			{
				pos = 6;
			}
			else if(pos == 4 && ri == 2)
			{
				pos = 3;
			}
			else if(pos == 5 && ri == 0)
			{
				pos = 8;
			}
			else if(pos == 5 && ri == 1)
			{
				pos = 7;
			}
			else if(pos == 5 && ri == 2)
			{
				pos = 3;
			}
			else if(pos == 1 && ri == 0)
			{
				pos = 2;
			}
			else if(pos == 1 && ri == 1)
			{
				pos = 6;
			}
			else if(pos == 1 && ri == 2)
			{
				pos = 7;
			}
			else if(pos == 2 && ri == 0)
			{
				pos = 3;
			}
			else if(pos == 2 && ri == 1)
			{
				pos = 7;
			}
			else if(pos == 2 && ri == 2)
			{
				pos = 6;
			}
			else if(pos == 9 && ri == 0)
			{
				pos = 3;
			}
			else if(pos == 9 && ri == 1)
			{
				pos = 6;
			}
			else if(pos == 9 && ri == 2)
			{
				pos = 7;
			}
			else if(pos == 8 && ri == 0)
			{
				pos = 3;
			}
			else if(pos == 8 && ri == 1)
			{
				pos = 7;
			}
			else if(pos == 8 && ri == 2)
			{
				pos = 6;
			}
			else if(pos == 3 && ri == 0)
			{
				pos = 7;
			}
			else if(pos == 3 && ri == 1)
			{
				pos = 6;
			}
			else if(pos == 3 && ri == 2)
			{
				pos = 3;
			}
			else if(pos == 6 && ri == 0)
			{
				pos = 3;
			}
			else if(pos == 6 && ri == 1)
			{
				pos = 6;
			}
			else if(pos == 6 && ri == 2)
			{
				pos = 7;
			}
			else if(pos == 7 && ri == 0)
			{
				pos = 3;
			}
			else if(pos == 7 && ri == 1)
			{
				pos = 6;
			}
			else if(pos == 7 && ri == 2)
			{
				pos = 7;
			}
			// If at_t is neither home_t nor away_t, the else branch makes home_t the defending
			// side.
			CTeam def_t;
			if(at_t == home_t)
			{
				def_t = away_t;
			}
			else
			{
				def_t = home_t;
			}
			// Keeps the guard or small forward with the lowest st_off_reb + st_def_reb total; on a
			// tie the earlier candidate (SG, then PG) stays.
			pl = at_t.SG;
			if(at_t.PG.st_off_reb + at_t.PG.st_def_reb < pl.st_off_reb + pl.st_def_reb)
			{
				pl = at_t.PG;
			}
			if(at_t.SF.st_off_reb + at_t.SF.st_def_reb < pl.st_off_reb + pl.st_def_reb)
			{
				pl = at_t.SF;
			}
			// hh becomes the larger of the C and PF totals, e.g. C 8 and PF 5 give 8.
			short hh = (short)(at_t.C.st_off_reb + at_t.C.st_def_reb);
			if(hh < at_t.PF.st_off_reb + at_t.PF.st_def_reb)
			{
				hh = (short)(at_t.PF.st_off_reb + at_t.PF.st_def_reb);
			}
			// With hh 8, a perimeter total of 3 is below 8 / 2 = 4, so that player moves to the
			// rebound spot and gets the doubled weight below.
			if(pl.st_off_reb + pl.st_def_reb < hh / 2)
			{
				pl.cur_pos = pos;
			}
			// Same selection and move for the defending team, against its own big men.
			pl = def_t.SG;
			if(def_t.PG.st_off_reb + def_t.PG.st_def_reb < pl.st_off_reb + pl.st_def_reb)
			{
				pl = def_t.PG;
			}
			if(def_t.SF.st_off_reb + def_t.SF.st_def_reb < pl.st_off_reb + pl.st_def_reb)
			{
				pl = def_t.SF;
			}
			hh = (short)(def_t.C.st_off_reb + def_t.C.st_def_reb);
			if(hh < def_t.PF.st_off_reb + def_t.PF.st_def_reb)
			{
				hh = (short)(def_t.PF.st_off_reb + def_t.PF.st_def_reb);
			}
			if(pl.st_off_reb + pl.st_def_reb < hh / 2)
			{
				pl.cur_pos = pos;
			}
			// Attackers weigh half their offReb (integer division), doubled back if they stand at
			// the spot, so an attacker at the spot counts his full offReb.
			int av_pos = at_t.C.offReb / 2;
			if(at_t.C.cur_pos == pos)
			{
				av_pos *= 2;
			}
			int apl = at_t.PF.offReb / 2;
			if(at_t.PF.cur_pos == pos)
			{
				apl *= 2;
			}
			int val = at_t.SF.offReb / 2;
			if(at_t.SF.cur_pos == pos)
			{
				val *= 2;
			}
			int vpl = at_t.SG.offReb / 2;
			if(at_t.SG.cur_pos == pos)
			{
				vpl *= 2;
			}
			int pl2 = at_t.PG.offReb / 2;
			if(at_t.PG.cur_pos == pos)
			{
				pl2 *= 2;
			}
			// Defenders weigh their full defReb, doubled at the spot, so the defence is favoured
			// at equal ratings.
			int a_pos = def_t.C.defReb;
			if(def_t.C.cur_pos == pos)
			{
				a_pos *= 2;
			}
			int a_pl = def_t.PF.defReb;
			if(def_t.PF.cur_pos == pos)
			{
				a_pl *= 2;
			}
			int a_al = def_t.SF.defReb;
			if(def_t.SF.cur_pos == pos)
			{
				a_al *= 2;
			}
			int v_pl = def_t.SG.defReb;
			if(def_t.SG.cur_pos == pos)
			{
				v_pl *= 2;
			}
			int pl_2 = def_t.PG.defReb;
			if(def_t.PG.cur_pos == pos)
			{
				pl_2 *= 2;
			}
			// A single draw over all ten weights, with defenders first in the cumulative order.
			// E.g. defenders summing 300 and attackers 150 give the defence a two-in-three chance.
			// If every weight is 0, rand.Next(0) returns 0, no test passes, and the final else
			// gives the board to the attacking PG.
			ri = rand.Next(av_pos + apl + val + vpl + pl2 + a_pos + a_pl + a_al + v_pl + pl_2);
			if(ri < a_pos)
			{
				pl = def_t.C;
			}
			else if(ri < a_pos + a_pl)
			{
				pl = def_t.PF;
			}
			else if(ri < a_pos + a_pl + a_al)
			{
				pl = def_t.SF;
			}
			else if(ri < a_pos + a_pl + a_al + v_pl)
			{
				pl = def_t.SG;
			}
			else if(ri < a_pos + a_pl + a_al + v_pl + pl_2)
			{
				pl = def_t.PG;
			}
			else if(ri < a_pos + a_pl + a_al + v_pl + pl_2 + av_pos)
			{
				pl = at_t.C;
			}
			else if(ri < a_pos + a_pl + a_al + v_pl + pl_2 + av_pos + apl)
			{
				pl = at_t.PF;
			}
			else if(ri < a_pos + a_pl + a_al + v_pl + pl_2 + av_pos + apl + val)
			{
				pl = at_t.SF;
			}
			else if(ri < a_pos + a_pl + a_al + v_pl + pl_2 + av_pos + apl + val + vpl)
			{
				pl = at_t.SG;
			}
			else
			{
				pl = at_t.PG;
			}
			// myTeam is an index into NBATeams; matching the defending centre's index means a
			// defensive rebound.
			if(pl.myTeam == def_t.C.myTeam)
			{
				pl.st_def_reb++;
				NBATeams[pl.myTeam].g_defReb++;
				pl.tr_defReb++;
				// Ten narration variants, each in English or Russian depending on eng.
				ri = rand.Next(10);
				if(ri == 0)
				{
					S(pl.fullName() + (eng ? " grabs the board" : " подбирает отскочивший мяч"));
				}
				if(ri == 1)
				{
					S(pl.fullName() + (eng ? " grabs the ball bounced off the board" : " ловит мяч, отскочивший от кольца"));
				}
				if(ri == 2)
				{
					S(pl.fullName() + (eng ? " collects the board" : " подбирает мяч"));
				}
				if(ri == 3)
				{
					S(pl.fullName() + (eng ? " with the rebound" : " делает подбор"));
				}
				if(ri == 4)
				{
					S(pl.fullName() + (eng ? " gets the defensive board" : " подбирает мяч в защите"));
				}
				if(ri == 5)
				{
					S(pl.fullName() + (eng ? " collects the defensive board" : " делает подбор в защите"));
				}
				if(ri == 6)
				{
					S((eng ? "The board is grabbed by " : "Подбор на счету ") + pl.fullName());
				}
				if(ri == 7)
				{
					S(pl.fullName() + (eng ? " comes up with the defensive rebound" : " в прыжке забирает мяч, отскочивший от кольца"));
				}
				if(ri == 8)
				{
					S((eng ? "The ball bounces to " : "Мяч отскакивает к ") + pl.fullName());
				}
				if(ri == 9)
				{
					S((eng ? "Defensive board controlled by " : "Отскок на счету ") + pl.fullName());
				}
				// mt.shot is set to 24 on every rebound, defensive or offensive.
				i = 24;
				mt.shot = i;
				// End_game result 3 defers to the substitution block at the end; any other
				// positive value ends the quarter through Next_quat; otherwise play continues.
				i = End_game(pl);
				if(i == 3)
				{
					hrenvam = true;
				}
				else if(i > 0 && i != 3)
				{
					this.Next_quat();
					return;
				} 
				else
				{
					ri = rand.Next(2);
					if(ri == 2 && pl.speed > 59 && pl.agil > 69)
					{
						gach = pl;
					}
					// Each teammate except the rebounder may break away if a draw below (149 -
					// speed) * 8 falls under speed * ustal / 1000. E.g. speed 90 and ustal 100
					// give 9 against 472, about 2 percent. The first hit becomes gach, and any
					// later hit overwrites star.
					if(rand.Next((149 - NBATeams[pl.myTeam].PG.speed) * 8) < NBATeams[pl.myTeam].PG.speed * NBATeams[pl.myTeam].PG.ustal / 1000 && NBATeams[pl.myTeam].PG != pl)
					{
						if(gach == null)
						{
							gach = NBATeams[pl.myTeam].PG;
						}
						else
						{
							star = NBATeams[pl.myTeam].PG;
						}
					}
					if(rand.Next((149 - NBATeams[pl.myTeam].SG.speed) * 8) < NBATeams[pl.myTeam].SG.speed * NBATeams[pl.myTeam].SG.ustal / 1000 && NBATeams[pl.myTeam].SG != pl)
					{
						if(gach == null)
						{
							gach = NBATeams[pl.myTeam].SG;
						}
						else
						{
							star = NBATeams[pl.myTeam].SG;
						}
					}
					if(rand.Next((149 - NBATeams[pl.myTeam].SF.speed) * 8) < NBATeams[pl.myTeam].SF.speed * NBATeams[pl.myTeam].SF.ustal / 1000 && NBATeams[pl.myTeam].SF != pl)
					{
						if(gach == null)
						{
							gach = NBATeams[pl.myTeam].SF;
						}
						else
						{
							star = NBATeams[pl.myTeam].SF;
						}
					}
					if(rand.Next((149 - NBATeams[pl.myTeam].PF.speed) * 8) < NBATeams[pl.myTeam].PF.speed * NBATeams[pl.myTeam].PF.ustal / 1000 && NBATeams[pl.myTeam].PF != pl)
					{
						if(gach == null)
						{
							gach = NBATeams[pl.myTeam].PF;
						}
						else
						{
							star = NBATeams[pl.myTeam].PF;
						}
					}
					if(rand.Next((149 - NBATeams[pl.myTeam].C.speed) * 8) < NBATeams[pl.myTeam].C.speed * NBATeams[pl.myTeam].C.ustal / 1000 && NBATeams[pl.myTeam].C != pl)
					{
						if(gach == null)
						{
							gach = NBATeams[pl.myTeam].C;
						}
						else
						{
							star = NBATeams[pl.myTeam].C;
						}
					}
					// A runner is cancelled when rand.Next(100) falls under a draw up to his
					// marker's defAw, so a higher defAw cancels more often.
					if(gach != null && rand.Next(100) < rand.Next(gach.pers_def.defAw))
					{
						gach = null;
					}
					if(star != null && rand.Next(100) < rand.Next(star.pers_def.defAw))
					{
						star = null;
					}
					// With only star left he is narrated as the runner; gach is narrated only when
					// his name differs from the rebounder's. Fastbreak then receives both, either
					// of which may be null.
					if(gach != null || star != null)
					{
						if(gach == null)
						{
							ri = rand.Next(3);
							if(ri == 0)
							{
								S(pl.fullName() + (eng ? " makes a long pass to running the fastbreak " : " делает длинный пас, убегающему в отрыв ") + star.fullName());
							}
							if(ri == 1)
							{
								S(pl.fullName() + (eng ? " throws the ball to running the fastbreak " : " отдаёт передачу убегающему в отрыв ") + star.fullName());
							}
							if(ri == 2)
							{
								S(star.fullName() + (eng ? " on the fastbreak and " : " убегает в отрыв, и ") + pl.fullName() + (eng ? " throws the ball to him" : " даёт ему пас на ход"));
							}
						}
						else if(gach.fullName() != pl.fullName())
						{
							ri = rand.Next(3);
							if(ri == 0)
							{
								S(pl.fullName() + (eng ? " throws the ball for the fastbreak to " : " делает пас набравшему скорость ") + gach.fullName());
							}
							if(ri == 1)
							{
								S(pl.fullName() + (eng ? " makes a long pass through the halfcourt to running the fastbreak " : " отдаёт передачу на половину соперника убегающему в отрыв ") + gach.fullName());
							}
							if(ri == 2)
							{
								S(gach.fullName() + (eng ? " runs the fastbreak and " : " убегает в отрыв, и ") + pl.fullName() + (eng ? " throws the ball to him" : " даёт ему пас на ход"));
							}
						}
						Fastbreak(gach, star);
						return;
					}
					else
					{
						// ekran non-null means an interactive screen: enable timeout for a coached
						// team with timeouts left, and set action 2 when the rebounder's team is
						// home, otherwise 1.
						if(ekran != null)
						{
							if(NBATeams[pl.myTeam].headCoach == true && NBATeams[pl.myTeam].g_timeouts > 0)
							{
								but_timeout.Enabled = true;
							}
							else
							{
								but_timeout.Enabled = false;
							}
							if(NBATeams[pl.myTeam] == home_t)
							{
								action = 2;
							}
							else
							{
								action = 1;
							}
						}
						else
						{
							// Without a screen, the rebounder's team attacks next: home_attack is
							// true when pl's opponent is not the home team.
							if(NBATeams[pl.pers_def.myTeam] != home_t)
							{
								home_attack = true;
							}
							else
							{
								home_attack = false;
							}
							return;
						}
					}
				}
			}
			else
			{
				// Every in_da_zone is cleared for both lineups before the offensive board is
				// resolved.
				home_t.C.in_da_zone = 0;
				away_t.C.in_da_zone = 0;
				home_t.PF.in_da_zone = 0;
				away_t.PF.in_da_zone = 0;
				home_t.SF.in_da_zone = 0;
				away_t.SF.in_da_zone = 0;
				home_t.SG.in_da_zone = 0;
				away_t.SG.in_da_zone = 0;
				home_t.PG.in_da_zone = 0;
				away_t.PG.in_da_zone = 0;
				pl.aft_reb = true;
				bool goal = false;
				pl.st_off_reb++;
				NBATeams[pl.myTeam].g_offReb++;
				// tr_offReb grows by 2 per offensive board, and tr_posit grows only for amplua
				// below 4.
				pl.tr_offReb += 2;
				if(pl.amplua < 4)
				{
					pl.tr_posit++;
				}
				// ri (0 to 149) is the bar the dunk rating must exceed.
				ri = rand.Next(150);
				i = 24;
				mt.shot = i;
				// A put-back dunk needs spot 3, 6 or 7, dunkCre above 59, posit minus a draw up to
				// the marker's posit beating rand.Next(500), and dunk above ri.
				if((pl.cur_pos == 3 || pl.cur_pos == 6 || pl.cur_pos == 7) && pl.dunkCre > 59 && pl.posit - rand.Next(pl.pers_def.posit) > rand.Next(500) && pl.dunk > ri)
				{
					ri = rand.Next(3);
					if(ri == 0)
					{
						S(pl.fullName() + (eng ? " jumps for a board and jams the ball into the basket" : " выпрыгивает на подбор и в одном прыжке забивает мяч сверху"));
					}
					if(ri == 1)
					{
						S(pl.fullName() + (eng ? " catches the ball and dunks it into the basket in one jump" : " ловит мяч, вылетающий из кольца, и в одном прыжке забивает его сверху"));
					}
					if(ri == 2)
					{
						S(pl.fullName() + (eng ? " in the high jump adds the ball into the basket" : " добивает мяч в кольцо"));
					}
					pl.tr_dunk += 3;
					pl.tr_dunkCre++;
					goal = true;
				}
				else if((pl.cur_pos == 3 || pl.cur_pos == 6 || pl.cur_pos == 7) && pl.posit - rand.Next(pl.pers_def.posit) > rand.Next(500))
				{
					// Tip-in: same spot and posit test with fresh draws, reached when the dunk
					// test fails.
					ri = rand.Next(3);
					if(ri == 0)
					{
						S(pl.fullName() + (eng ? " jumps for a rebound, catches the ball and adds it in" : " выпрыгивает на подбор и в одном прыжке подправляет мяч в кольцо"));
					}
					if(ri == 1)
					{
						S(pl.fullName() + (eng ? " in the jump tips the ball into the basket" : " ловит мяч, вылетающий из кольца, и в одном прыжке добавляет его в кольцо"));
					}
					if(ri == 2)
					{
						S(pl.fullName() + (eng ? " adds the ball into the basket" : " подправляет мяч в кольцо"));
					}
					// tr_inside grows by ((6 - amplua) / 2 + 1) * 2; e.g. amplua 1 gives 6, amplua
					// 4 gives 4, amplua 5 gives 2.
					pl.tr_inside += ((6 - pl.amplua) / 2 + 1) * 2;
					goal = true;
				}
				if(goal)
				{
					// The put-back counts as a made two-point field goal, and the marker's
					// propustil grows by 2.
					NBATeams[pl.myTeam].g_points += 2;
					NBATeams[pl.myTeam].g_fga++;
					NBATeams[pl.myTeam].g_fgm++;
					pl.st_fg_attem++;
					pl.st_fg_made++;
					pl.st_points += 2;
					pl.pers_def.propustil += 2;
					CTeam opp_t = NBATeams[pl.pers_def.myTeam];
					// The conceding team's fastbreak count is checked against its season best in
					// regular games, or its playoff best in playoff games. All-star and all-rookie
					// games record nothing. The count is reset to 0 either way.
					if(opp_t.fastbreak > 0)
					{
						if(!playOff_game && !all_rookie_game && !all_star_game)
						{
							if(opp_t.s_fastb < opp_t.fastbreak)
							{
								opp_t.s_fastb = opp_t.fastbreak;
								AddRecord(RecSeasonGameFastbreak, opp_t.fastbreak, null, opp_t.fullName(), thisGame);
							}
						}
						else if(!all_rookie_game && !all_star_game && opp_t.p_fastb < opp_t.fastbreak)
						{
							opp_t.p_fastb = opp_t.fastbreak;
							AddRecord(RecPlayOffGameFastbreak, opp_t.fastbreak, null, opp_t.fullName(), thisGame);
						}
						opp_t.fastbreak = 0;
					}
					// The scorer's team adds 2 to its own fastbreak count.
					NBATeams[pl.myTeam].fastbreak += 2;
					// After a score, possession passes to opp_t: through action with a screen, or
					// through home_attack and an early return without one.
					i = End_game(pl);
					if(i == 3)
					{
						hrenvam = true;
					}
					else if(i > 0 && i != 3)
					{
						this.Next_quat();
						return;
					}
					else if(ekran != null)
					{
						if(opp_t.headCoach == true && opp_t.g_timeouts > 0)
						{
							but_timeout.Enabled = true;
						}
						else
						{
							but_timeout.Enabled = false;
						}
						if(opp_t == home_t)
						{
							action = 2;
						}
						else
						{
							action = 1;
						}
					}
					else
					{
						if(opp_t == home_t)
						{
							home_attack = true;
						}
						else
						{
							home_attack = false;
						}
						return;
					}
				}
				else
				{
					// No score: the attacker keeps the ball, with one of ten narration lines.
					ri = rand.Next(10);
					if(ri == 0)
					{
						S(pl.fullName() + (eng ? " recovers the loose ball" : " подбирает отскакивающий мяч и продолжает атаку"));
					}
					if(ri == 1)
					{
						S(pl.fullName() + (eng ? " catches the ball bouncing off the rim" : " ловит мяч, вылетающий из кольца"));
					}
					if(ri == 2)
					{
						S(pl.fullName() + (eng ? " grabs the board" : " подбирает мяч"));
					}
					if(ri == 3)
					{
						S(pl.fullName() + (eng ? " gets the board" : " делает подбор"));
					}
					if(ri == 4)
					{
						S(pl.fullName() + (eng ? " gets the offensive rebound" : " подбирает мяч в нападении"));
					}
					if(ri == 5)
					{
						S(pl.fullName() + (eng ? " continues the attack, rebounding the loose ball" : " продолжает атаку, подобрав мяч в нападении"));
					}
					if(ri == 6)
					{
						S((eng ? "The offensive board controlled by " : "Подбор на счету ") + pl.fullName());
					}
					if(ri == 7)
					{
						S(pl.fullName() + (eng ? " with the offensive board" : " в прыжке забирает мяч, отскочивший от кольца"));
					}
					if(ri == 8)
					{
						S((eng ? "The offensive board collected by " : "Мяч отскакивает к ") + pl.fullName());
					}
					if(ri == 9)
					{
						S((eng ? "The ball is recovered by " : "Отскок на счету ") + pl.fullName());
					}
					i = 24;
					mt.shot = i;
					i = End_game(pl);
					// goal is always false on this path, so result 3 alone sets hrenvam.
					if(i == 3 && goal == false)
					{
						hrenvam = true;
					}
					else if(i > 0 && i != 3)
					{
						this.Next_quat();
						return;
					} 
					else
					{
						if(NBATeams[pl.myTeam].headCoach == true && freq != 0)
						{
							// For a coached team, freq sets the chance of running a set play: 1
							// gives 5 percent, 2 gives 10, 3 gives 30, and 4 or more always.
							if(freq == 1 && rand.Next(100) < 5 || freq == 2 && rand.Next(100) < 10 || (freq == 3 && rand.Next(100) < 30 || freq >= 4))
							{
								to.index = 255;
								play_schema = true;
								// The chosen tactic's stra_rep rises to at most 14, while the
								// other four (indices 0 to 4) fall to no lower than -1.
								if(stra_rep[tactic] < 14 )
								{
									stra_rep[tactic]++;
								}
								for(i = 0; i < 5; i++)
								{
									if(i != tactic && stra_rep[i] > -1)
									{
										stra_rep[i]--;
									}
								}
							}
							else
							{
								play_schema = false;
							}
						}
						else
						{
							play_schema = false;
						}
						if(ekran != null)
						{
							if(NBATeams[pl.myTeam].headCoach == true && NBATeams[pl.myTeam].g_timeouts > 0)
							{
								but_timeout.Enabled = true;
							}
							else
							{
								but_timeout.Enabled = false;
							}
							// action 5 with cur_pl hands the rebounder to the screen; otherwise
							// what_do resumes the attack against his marker.
							action = 5;
							cur_pl = pl;
						}
						else
						{
							what_do(pl, pl.pers_def);
							return;
						}
					}
				}
			}
			// hrenvam is a field; this block handles End_game result 3 and resets it on both
			// paths. Teams without headCoach get automatic substitutions.
			if(hrenvam == true)
			{
				if(NBATeams[pl.myTeam].headCoach == false)
				{
					Substitude(NBATeams[pl.myTeam]);
				}
				if(NBATeams[pl.pers_def.myTeam].headCoach == false)
				{
					Substitude(NBATeams[pl.pers_def.myTeam]);
				}
				if(ekran != null)
				{
					but_subs.Enabled = true;
					hrenvam = false;
					// Possession goes to the team of pl's marker, with the timeout button
					// following that team's coach and timeout count.
					if(NBATeams[pl.pers_def.myTeam].headCoach == true && NBATeams[pl.pers_def.myTeam].g_timeouts > 0)
					{
						but_timeout.Enabled = true;
					}
					else
					{
						but_timeout.Enabled = false;
					}
					if(NBATeams[pl.pers_def.myTeam] == home_t)
					{
						action = 2;
					}
					else
					{
						action = 1;
					}
				}
				else
				{
					hrenvam = false;
					// The non-interactive path sets home_attack from the marker's team instead of
					// setting action.
					if(NBATeams[pl.pers_def.myTeam] == home_t)
					{
						home_attack = true;
					}
					else
					{
						home_attack = false;
					}
				}
			}
		}
	}
}
