/*
 * Picks the next action of the player holding the ball in a simulated basketball game, and ends by
 * handing control to Pass, Shot, FreeThr, obygr_na_ved, continue_attack or Next_quat, or by
 * setting action and returning. Forced modes come first: team three-point orders, fouls, stalling,
 * late-game chasing and set combinations. Otherwise a shot weight tp and a dribble weight stra are
 * built from ratings, season stats and the last passer, then a single roll picks among pass, shot
 * and dribble bands. It reads and writes shared game state: NBATeams, the mt clock, passPost,
 * action, play_schema, and the ekran form buttons when a screen is present.
 */
using System.Windows.Forms;

namespace TBM2010
{
	public partial class CMyDoc
	{
		/// <summary>
		/// at is the ball handler and def the defender facing him; each player's myTeam indexes
		/// NBATeams to reach his team.
		/// </summary>
		public void what_do(CPlayer at, CPlayer def)
		{
			int st = 0;
			int amp = 0;
			int stra = 0;
			string rar = "";
			CPlayer p_p = null;
			bool sf = true;
		
			// Clears aft_reb for roster slots 0 to 11 on both teams, skipping at and def by full
			// name, so only these two can keep a putback flag into the inside-shot rules below.
			for (st = 0; st < 12; st++)
			{
				if (NBATeams[at.myTeam].roster[st] != null && NBATeams[at.myTeam].roster[st].fullName() != at.fullName()) NBATeams[at.myTeam].roster[st].aft_reb = false;
				if (NBATeams[def.myTeam].roster[st] != null && NBATeams[def.myTeam].roster[st].fullName() != def.fullName()) NBATeams[def.myTeam].roster[st].aft_reb = false;
			}
			// Action 5 with a screen present empties the ekran list and resets action to 0.
			if (action == 5 && ekran != null)
			{
				ekran.Items.Clear();
				action = 0;
			}
				
			// Under the team's three-point order, a handler at cur_pos 1, 4 or 5 with n3pts above
			// 39 shoots at once.
			if (NBATeams[at.myTeam].shot3 == sf && (at.cur_pos == 1 || at.cur_pos == 4 || at.cur_pos == 5) && at.n3pts > 39)
			{
				Shot(at, def); return;
			}
			// Otherwise the order checks C, PF, SF, SG, PG in that sequence for the first player
			// passing the same test and passes to him; if none qualifies, p_p stays null and Pass
			// gets null.
			if (NBATeams[at.myTeam].shot3 == sf)
			{
				if ((NBATeams[at.myTeam].C.cur_pos == 1 || NBATeams[at.myTeam].C.cur_pos == 5 || NBATeams[at.myTeam].C.cur_pos == 4) && NBATeams[at.myTeam].C.n3pts > 39) p_p = NBATeams[at.myTeam].C;
				else if ((NBATeams[at.myTeam].PF.cur_pos == 1 || NBATeams[at.myTeam].PF.cur_pos == 5 || NBATeams[at.myTeam].PF.cur_pos == 4) && NBATeams[at.myTeam].PF.n3pts > 39) p_p = NBATeams[at.myTeam].PF;
				else if ((NBATeams[at.myTeam].SF.cur_pos == 1 || NBATeams[at.myTeam].SF.cur_pos == 5 || NBATeams[at.myTeam].SF.cur_pos == 4) && NBATeams[at.myTeam].SF.n3pts > 39) p_p = NBATeams[at.myTeam].SF;
				else if ((NBATeams[at.myTeam].SG.cur_pos == 1 || NBATeams[at.myTeam].SG.cur_pos == 5 || NBATeams[at.myTeam].SG.cur_pos == 4) && NBATeams[at.myTeam].SG.n3pts > 39) p_p = NBATeams[at.myTeam].SG;
				else if ((NBATeams[at.myTeam].PG.cur_pos == 1 || NBATeams[at.myTeam].PG.cur_pos == 5 || NBATeams[at.myTeam].PG.cur_pos == 4) && NBATeams[at.myTeam].PG.n3pts > 39) p_p = NBATeams[at.myTeam].PG;
				Pass(at, p_p);
				return;
			}

			// With under 5 on the shot clock, or in the final 5 seconds of a period, a roll from 0
			// to 499 above def.defAw forces an immediate shot.
			int r_aw = rand.Next(500);
			if (mt.shot < 5 || (mt.minute == 0 && mt.second < 5))
				if (r_aw > def.defAw) { Shot(at, def); return; }
			CTeam t;
			t =  NBATeams[at.myTeam];
			// stra is the foul chance out of 10000. def_per 3 cancels the defAw and posit terms,
			// and each step above 3 adds defAw and subtracts posit. Example: aggr 50, agil 60,
			// lead 40, def_per 3, flove 75 gives 50 + 60 - 40 + 50 = 120, a 1.2% chance. With
			// exactly 5 fouls the chance drops to aggr alone.
			stra = def.aggr + def.agil - def.lead + 50 + (NBATeams[def.myTeam].def_per - 3) * def.defAw + (-NBATeams[def.myTeam].def_per + 3) * def.posit + (75 - def.flove) * 4;
			if (def.st_fouls == 5)
				stra = def.aggr;
			// A foul happens on a random hit while the defender's fouls stay at or below quat and
			// ne_foli is off. It also happens when the team's folit flag is set, or when a
			// computer-run defending team is behind by 1 to 9 points in the last minute of quarter
			// 4 or later.
			if ((rand.Next(10000) < stra && def.st_fouls <= quat && !def.ne_foli) || NBATeams[def.myTeam].folit || (!NBATeams[def.myTeam].headCoach && quat > 3 && mt.minute == 0 && NBATeams[at.myTeam].g_points - NBATeams[def.myTeam].g_points < 10 && NBATeams[at.myTeam].g_points - NBATeams[def.myTeam].g_points > 0))
			{
				// stra is reused here only to pick one of three commentary lines.
				stra = rand.Next(3);
				switch (stra)
				{ 
					case 0:
						S(def.fullName() + (eng ? " fouls in field on " : " нарушает правила на ") + at.fullName());
						break;
					case 1:
						S(def.fullName() + (eng ? " fouls on " : " фолит на ") + at.fullName());
						break;
					case 2:
						S((eng ? "The personal foul is drawn by " : "Судья фиксирует нарушение у ") + def.fullName() + (eng ? " on " : " на ") + at.fullName());
						break;

				}
				
				// A flagrant foul happens with chance aggr/5000. It adds 15 to 20 to tr_aggr, sets
				// in_aggr and extends min_in_aggr by 1 up to aggr/10. It counts as both a
				// technical and a personal foul and ends in one free throw.
				if (rand.Next(5000) < def.aggr)
				{
					S(eng ? "The referee defines the flagrant foul" : "Судья фиксирует неспортивный фол");
					def.tr_aggr += rand.Next(6) + 15;
					def.in_aggr = true;
					def.min_in_aggr += rand.Next(def.aggr / 10) + 1;

					def.st_tec_foul++;
					def.st_fouls++;
					NBATeams[def.myTeam].g_fouls++;
					NBATeams[def.myTeam].quat_fouls++;


					prov_pers_foul(def);

					FreeThr(at, 1, true);

					return;
				}
				
				// An ordinary foul raises tr_aggr by (7 - amplua)/2, so amplua 1 adds 3 and amplua
				// 5 adds 1.
				def.tr_aggr += (7 - def.amplua) / 2;

				def.st_fouls++;
				NBATeams[def.myTeam].g_fouls++;
				prov_pers_foul(def);
				NBATeams[def.myTeam].quat_fouls++;
				// quat_fouls is increased before this check, so the fifth team foul in a quarter
				// and each one after it give two free throws.
				if (NBATeams[def.myTeam].quat_fouls > 4)
				{
					FreeThr(at, 2, false);
					return;
				}
				
				// Below the bonus, the foul is a stoppage: computer-run teams substitute, and with
				// a screen the substitution button is enabled.
				if (!home_t.headCoach)
				{
					Substitude(home_t);
				}
				if (!away_t.headCoach)
				{
					Substitude(away_t);
				}
				if (ekran != null)
				{
					but_subs.Enabled = true;
				}

				// With a screen, the shot clock is raised to at least 14. Action 3 is set when the
				// attacker is the away team and 4 otherwise, and control returns to the form; the
				// timeout button is enabled only for a human coach with timeouts left.
				if (NBATeams[at.myTeam].headCoach == sf && NBATeams[at.myTeam].g_timeouts > 0)
				{
					if (ekran != null)
					{
						but_timeout.Enabled = true;
						if (NBATeams[at.myTeam] == away_t)
						{
							if (mt.shot < 14) mt.shot = 14;
							action = 3;
						}
						else
						{
							if (mt.shot < 14) mt.shot = 14;
							action = 4;
						}
						return;
					}
				}
				else
				{
					if (ekran != null && NBATeams[at.myTeam] == away_t)
					{
						if (mt.shot < 14) mt.shot = 14;
						action = 3;
						return;
					}
					else if (ekran != null)
					{
						if (mt.shot < 14) mt.shot = 14;
						action = 4;
						return;
					}
				}
				// Without a screen, play resumes directly through continue_attack after the same
				// shot-clock reset.
				if (ekran == null)
				{
					if (mt.shot < 14) mt.shot = 14;
					continue_attack(NBATeams[at.myTeam], NBATeams[def.myTeam]);
					return;
				}
			}
			
			// A stalling team passes on one roll in three. Otherwise mt.validate gets a value from
			// 2 to shot/4 + 2 (for shot 20, 2 to 7), and 200 is added to passPost. That weight
			// strongly favours the pass band later and turns off the passer bonus at 299.
			if (NBATeams[at.myTeam].time_tyan)
			{
				stra = rand.Next(3);
				if (stra == 0)
				{
					Pass(at, null);
					return;
				}
				else if (stra == 1)
				{
					mt.validate(rand.Next(mt.shot / 4 + 1) + 2);
					S(at.fullName() + (eng ? " dribbles in backcourt" : " не спешит расставаться с мячом"));
					passPost += 200;
				}
				else if (stra == 2)
				{
					mt.validate(rand.Next(mt.shot / 4 + 1) + 2);
					S(at.fullName() + (eng ? " doesn't hurry to attack" : " водится с мячом на месте, не начинаая атаку"));
					passPost += 200;
				}
			}

			// The chase condition is a computer-run attacker trailing by 3 to 5 points in the last
			// 30 seconds of quarter 4 or later. A shooter at position 1, 4 or 5 with n3pts above
			// 49 shoots; otherwise the next block passes.
			if (NBATeams[at.myTeam].shot3 == sf || (!NBATeams[at.myTeam].headCoach && quat > 3 && NBATeams[def.myTeam].g_points - NBATeams[at.myTeam].g_points < 6 && NBATeams[def.myTeam].g_points - NBATeams[at.myTeam].g_points > 2 && mt.minute == 0 && mt.second < 30))
			{
				if ((at.cur_pos == 1 || at.cur_pos == 5 || at.cur_pos == 4) && at.n3pts > 49)
				{
					Shot(at, def);
					return;
				}
			}

			if (NBATeams[at.myTeam].shot3 == sf || (!NBATeams[at.myTeam].headCoach && quat > 3 && NBATeams[def.myTeam].g_points - NBATeams[at.myTeam].g_points < 6 && NBATeams[def.myTeam].g_points - NBATeams[at.myTeam].g_points > 2 && mt.minute == 0 && mt.second < 30))
			{ 
				Pass(at, null);
				return;
			}

			int tp = 0;
			int sh_type = 0;
			// For a human coach running a set play, the combination breaks when stra_rep[tactic]
			// beats a roll under 140 - (index + 5 - count) * 10. Example: index 1 of count 4 gives
			// a roll under 120. A break prints a random message, clears play_schema and falls
			// through to the normal decision.
			if (play_schema && NBATeams[at.myTeam].headCoach)
			{
				if (to.index + 1 != to.count && to.index < 255 && stra_rep[tactic] > rand.Next(140 - (to.index + 5 - to.count) * 10))
				{
					int ukr = rand.Next(6);
					if (ukr == 0) rar = def.fullName() + (eng ? " perfectly defends against " : " плотно закрывает ") + at.fullName() + (eng ? " not allowing him to make a pass" : ", не позволяя выполнить передачу.");
					else if (ukr == 1) rar = at.fullName() + (eng ? " doesn't find a teammate for combination continuation" : " не находит партнёра для продолжения комбинации.");
					else if (ukr == 2) rar = (eng ? "The opponent defends closely to " : "Соперник плотно играет а обороне, не позволяя ") + at.fullName() + (eng ? " not allowing to play the combination" : " играть намеченную комбинацию.");
					else if (ukr == 3) rar = (eng ? "The defenders doesn't allow to anybody to get a pass from " : "Соперники не позволяют никому из партнёров принять пас от ") + at.fullName();
					else if (ukr == 4) rar = at.fullName() + (eng ? " cannot find a teammate for next pass" : " не может найти продолжения комбинации");
					else if (ukr == 5) rar = def.fullName() + (eng ? " has solved the planned combination and doesn't allow to " : " разгадал намеченную комбинацию и не позволил ") + at.fullName() + (eng ? " to make a pass" : " выполнить передачу.");
					S(rar);
					play_schema = false;
				}
				else
				{
					// The last step of the combination, or 3 or fewer seconds on the shot clock,
					// ends in a shot, with freq reset from 5 to 0. Earlier steps pass.
					if (to.index + 1 == to.count || mt.shot <= 3)
					{
						if (freq == 5)
							freq = 0;
						Shot(at, def);
						return;
					}
					Pass(at, null);
					return;
				}
			}
			// cur_pos picks the shot: 1, 4 and 5 give threes (sh_type 3) from n3pts, and 2, 8 and
			// 9 give mid-range shots (2) from fg. 3, 6 and 7 give inside shots (0) from inside.
			// shot_long 3 is neutral; each step moves threes by 10 and inside shots by 10 the
			// other way. Any other cur_pos leaves tp 0 and sh_type 0.
			switch (at.cur_pos)
			{ 
				case 1:
					tp = at.n3pts + (t.shot_long * 10 - 30);
					sh_type = 3;
					break;
				case 2:
					tp = at.fg;
					sh_type = 2;
					break;
				case 3:
					tp = at.inside + (30 - t.shot_long * 10);
					sh_type = 0;
					break;
				case 4:
					tp = at.n3pts + (t.shot_long * 10 - 30);
					sh_type = 3;
					break;
				case 5:
					tp = at.n3pts + (t.shot_long * 10 - 30);
					sh_type = 3;
					break;
				case 6:
					tp = at.inside + (30 - t.shot_long * 10);
					sh_type = 0;
					break;
				case 7:
					tp = at.inside + (30 - t.shot_long * 10);
					sh_type = 0;
					break;
				case 8:
					tp = at.fg;
					sh_type = 2;
					break;
				case 9:
					tp = at.fg;
					sh_type = 2;
					break;
			}
			// sh_3_koef is a percentage bonus: tp 60 with koef 10 becomes 66.
			if (sh_type == 3)
				tp = tp + tp * at.sh_3_koef / 100;
			// v5 shifts weight by listed position. Centres move weight from dribble and speed
			// toward hard moves, and guards do the reverse.
			int v5;
			if (at.pos1 == "C") v5 = 30;
			else if (at.pos1 == "PF") v5 = 15;
			else if (at.pos1 == "SF") v5 = 0;
			else if (at.pos1 == "SG") v5 = -15;
			else v5 = -30;
			// The weighted roll picks the dribble style that seeds stra. Example for a C with drib
			// 50, hard 70, speed 40: the weights are 20, 100 and 10 out of 130. avoid_tec 3 is
			// neutral; higher values favour the drib branch and lower the others.
			amp = rand.Next(at.drib - v5 + at.hard + v5 + at.speed - v5);
			if (amp < at.drib - v5) stra = at.drib + t.avoid_tec * 10 - 30;
			else if (amp < at.hard + v5 + at.drib - v5) stra = at.hard + 30 - t.avoid_tec * 10;
			else stra = at.speed + 30 - t.avoid_tec * 10;
			// A shooter below his scoring share gets twice the passer's pass rating when the
			// passer is not the PG and is also below his assist share. The share is a quarter of
			// (avoid + fg + inside)/3 - 60 in quarter 2, half in quarter 3 and all of it later.
			// With all three ratings at 80, the targets are 5, 10 and 20 points.
			if (at.last_pass != null && quat == 2 && at.st_points < ((at.avoid + at.fg + at.inside) / 3 - 60) / 4 && at.last_pass != NBATeams[at.myTeam].PG && at.last_pass.st_assist < at.last_pass.pass / 40 + 1)
				tp = tp + at.last_pass.pass * 2;
			else if (at.last_pass != null && quat == 3 && at.st_points < ((at.avoid + at.fg + at.inside) / 3 - 60) / 2 && at.last_pass != NBATeams[at.myTeam].PG && at.last_pass.st_assist < at.last_pass.pass / 20 + 1)
				tp = tp + at.last_pass.pass * 2;
			else if (at.last_pass != null && quat > 3 && at.st_points < (at.avoid + at.fg + at.inside) / 3 - 60 && at.last_pass != NBATeams[at.myTeam].PG && at.last_pass.st_assist < at.last_pass.pass / 10 + 1)
				tp = tp + at.last_pass.pass * 2;
			// Unless last_pass is both raz and the PG, the passer's full pass rating is added. In
			// that one case, half of it is added only when tp already exceeds 49.
			if (at.last_pass != null && (at.last_pass != raz || at.last_pass != NBATeams[at.myTeam].PG))
				tp = tp + at.last_pass.pass;
			else if (at.last_pass != null && tp > 49)
				tp = tp + at.last_pass.pass / 2;
			// These are the baselines. Threes lose 35, and the two-point types become (tp - 50) *
			// 2, so fg 70 gives 40.
			if (sh_type == 3)
				tp = tp - 35;
			if (sh_type == 2)
			{ 
				tp = tp - 50;
				tp = tp * 2;
			}
			if (sh_type == 0)
			{
				tp = tp - 50;
				tp = tp * 2;
			}
			if (at.in_aggr) { tp = tp + at.aggr; stra = stra + at.aggr; }
			// Every shot except a PG's three gets fg and inside relative to 50, in both tp and
			// stra.
			if (!((NBATeams[at.myTeam].PG == at) && (sh_type == 3)))
			{
				tp = tp + (at.fg - 50 + at.inside - 50);
				stra = stra + (at.fg - 50 + at.inside - 50);
			}
			// The random passer bonus applies only while passPost is under 200, so it is off after
			// stalling.
			if (at.last_pass != null && passPost < 200 && at.last_pass != raz) tp = tp + rand.Next(at.last_pass.pass);
			if (sh_type == 3 && at.n3pts > 49 && at != raz && at.lead < 80)
			{
				if (at == NBATeams[at.myTeam].SF || at == NBATeams[at.myTeam].PF || at == NBATeams[at.myTeam].C) tp = tp + ((at.n3pts - 35) * 2 + at.n3pts - at.inside);
			}
			// A PG's non-three uses avoid + fg + inside - 219 instead of avoid - 80, tripled.
			if (sh_type != 3 && at != NBATeams[at.myTeam].PG)
			{
				tp = tp + (at.avoid - 80) * 3;
				stra = stra + (at.avoid - 80) * 3;
			}
			else if (sh_type != 3)
			{
				tp = tp + (at.avoid - 99 - 120 + at.fg + at.inside) * 3;
				stra = stra + (at.avoid - 99 - 120 + at.fg + at.inside) * 3;
			}
			// An assisted shot, with neither shooter nor passer being the PG and the passer not
			// raz, multiplies tp by 4 for twos and by 2 for threes.
			if (at.last_pass != null && sh_type != 3 && at.last_pass != raz && at.last_pass != NBATeams[at.myTeam].PG && at != NBATeams[at.myTeam].PG)
				tp = tp * 4 + at.last_pass.pass * 2;
			if (at.last_pass != null && sh_type == 3 && at.last_pass != raz && at.last_pass != NBATeams[at.myTeam].PG && at != NBATeams[at.myTeam].PG)
				tp = tp * 2 + at.last_pass.pass * 2;
			// 99 / n3pts is integer division before the conversion. n3pts 50 gives v2 = 2 and
			// halves tp, and n3pts 30 gives 6. For anyone but raz, tp then grows by (90 - lead)%,
			// so lead 70 adds 20%.
			if (sh_type == 3)
			{
				if (at.n3pts < 10) tp = tp / 25;
				else
				{ 
					double v2 = 99 / at.n3pts * 2;
					tp = (int)((double)tp / v2);
					if (at.fullName() != raz.fullName()) tp = tp + tp * (90 - at.lead) / 100;
				}
				// For an assisted three by a non-PG, tp gains n3pts when the team's best playmaker
				// (or a missing one) outrates the passer by more than 30 in drib + speed + pass.
				// Starters gain n3pts - lead + 50 instead.
				if (at.last_pass != null && at.fullName() != NBATeams[at.myTeam].PG.fullName())
				{
					if (BestPlayM(NBATeams[at.myTeam]) == null || BestPlayM(NBATeams[at.myTeam]).drib + BestPlayM(NBATeams[at.myTeam]).speed + BestPlayM(NBATeams[at.myTeam]).pass > at.last_pass.speed + at.last_pass.drib + at.last_pass.pass + 30 && BestPlayM(NBATeams[at.myTeam]).fullName() != at.fullName())
					{
						if (!(at.st_startedC || at.st_startedPF || at.st_startedSF || at.st_startedSG || at.st_startedPG))
							tp = tp + at.n3pts;
						else tp = tp + (at.n3pts - at.lead + 50);
					}
				}
			}
			// Non-starters taking assisted inside or mid-range shots gain inside or fg, unless the
			// passer is the best playmaker.
			if (sh_type == 0 && at.last_pass != null)
			{
				if (BestPlayM(NBATeams[at.myTeam]) == null || at.last_pass.fullName() != BestPlayM(NBATeams[at.myTeam]).fullName())
				{
					if (!(at.st_startedC || at.st_startedPF || at.st_startedSF || at.st_startedSG || at.st_startedPG))
						tp = tp + at.inside;
				}
			}
			if (sh_type == 2 && at.last_pass != null)
			{
				if (BestPlayM(NBATeams[at.myTeam]) == null || at.last_pass.fullName() != BestPlayM(NBATeams[at.myTeam]).fullName())
				{
					if (!(at.st_startedC || at.st_startedPF || at.st_startedSF || at.st_startedSG || at.st_startedPG))
						tp = tp + at.fg;
				}
			}

			// koeft doubles the pass band in the final roll when a weak-passing (below 80) best
			// playmaker made the last pass.
			int koeft = 1;
			if (at.inside + at.avoid + at.fg > 199 && at.pass < 90 && sh_type != 3 && BestPlayM(NBATeams[at.myTeam]) != null && at == BestPlayM(NBATeams[at.myTeam]))
				tp = tp + (at.fg + at.inside + at.avoid);
			if (at.last_pass != null && at.last_pass.pass < 80 && sh_type != 3 && BestPlayM(NBATeams[at.myTeam]) != null && at.last_pass == BestPlayM(NBATeams[at.myTeam]))
			{
				passPost += 50;
				koeft = 2;
			}

			// End_game result 3 is a stoppage. Both computer-run teams substitute with hrenvam
			// set, and possession goes to the defending team: through action 2 or 1 with a screen,
			// or home_attack without one. Any other positive result moves to the next period.
			int cond = End_game(at);
			if (cond == 3)
			{
				hrenvam = true;
				if (!NBATeams[at.myTeam].headCoach)
				{
					Substitude(NBATeams[at.myTeam]);
				}
				if (!NBATeams[def.myTeam].headCoach)
				{
					Substitude(NBATeams[def.myTeam]);
				}
				if (ekran != null)
				{
					but_subs.Enabled = true;
					hrenvam = false;
					if (NBATeams[def.myTeam].headCoach == sf && NBATeams[def.myTeam].g_timeouts > 0)
					{
						but_timeout.Enabled = true;
					}
					else but_timeout.Enabled = false;
					if (NBATeams[def.myTeam] == home_t) action = 2; else action = 1;
				}
				else
				{
					hrenvam = false;
					if (NBATeams[def.myTeam] == home_t) home_attack = true; else home_attack = false;
				}
				return;
			}
			if (cond > 0 && cond != 3)
			{
				Next_quat();
				return;
			}

			// Inside shots not following an offensive rebound lower passPost by 50.
			if (sh_type == 0 && at.aft_reb == false)
				passPost -= 50;
			// k4f is set only when def.posit is under 30, and then the division is skipped. The
			// divisor def.posit / 30 is therefore at least 1 whenever it is used.
			int k4f = 0;
			if (def.posit < 30)
				k4f = 1;
			else if (sh_type == 0 && at.aft_reb == true && at.offReb > 49 && at.inside > 59)
				tp = tp / (def.posit / 30 + k4f);
			// Specialists lose on their weaker type. An inside shot by a player whose inside beats
			// fg by 30 or more loses 100 - fg, and the mid-range case mirrors it.
			if (sh_type == 0 && at.inside - at.fg > 29)
				tp = tp - (100 - at.fg);
			else if (sh_type == 2 && at.fg - at.inside > 29)
				tp = tp - (100 - at.inside);
			if (sh_type != 3)
			{
				if (at == NBATeams[at.myTeam].SF || at.amplua == 3)
				{
					tp = tp - (at.n3pts - at.pass);
				}
			}
			if (sh_type == 3 && at.n3pts > 59)
			{
				if (at == NBATeams[at.myTeam].PF || at == NBATeams[at.myTeam].C)
					tp = tp * 2;
			}
			if (sh_type != 3 && at.amplua == 5)
			{
				tp = tp - (80 - (at.fg + at.inside) / 2);
			}
			if (sh_type == 3 && at.n3pts < 60)
			{
				if (at == NBATeams[at.myTeam].PG || at == NBATeams[at.myTeam].SG || at == NBATeams[at.myTeam].SF)
					tp = tp - (80 - at.n3pts) / 10;
			}
			if (NBATeams[at.myTeam].PG == at && sh_type != 3 && at.pass < 70)
				tp = tp + (100 - at.pass);
			if (sh_type == 3 && at == BestPlayM(NBATeams[at.myTeam], at))
			{ 
				tp = tp + (at.n3pts - at.lead) / 4;
			}
			if (sh_type == 3 && at.n3pts < 40 && at.amplua < 4)
				tp = tp / (4 - at.amplua);
			if (sh_type == 3 && at.n3pts < 80 && at.n3pts > 59 && at.amplua < 4)
				tp = tp + (at.n3pts - (at.fg + at.inside + at.avoid) / 3);
			// n3pts above 39 keeps n3pts / 20 at least 2, so raz loses at most half of tp here.
			if (sh_type == 3 && at == raz && at.n3pts > 39)
				tp = tp - tp / (at.n3pts / 20);
			if (sh_type == 3 && at == raz && at.n3pts > 59 && at.n3pts < 80)
				tp = tp - (at.n3pts * 2 - at.fg - at.inside);
			if (sh_type == 3 && at.n3pts > 84)
				tp = tp + at.n3pts / 2;
			if (sh_type == 3 && at.last_pass == null && at == raz)
				tp = tp - tp / ((at.inside + at.avoid + at.fg) / 30);
			if (sh_type == 3 && at.last_pass == null && NBATeams[at.myTeam].PG != at && at == raz)
				tp = tp - tp / ((at.inside + at.avoid + at.fg) / 30);
			// quat under 14 keeps 14 - quat positive. With pass 70 in quarter 4, tp is multiplied
			// by 70 / 10 = 7.
			if (at.last_pass != null && at.last_pass != raz && at.last_pass.pass > 39 && at.last_pass.st_assist < at.last_pass.pass / 10 && quat < 14)
			{
				tp = tp * (at.last_pass.pass / (14 - quat));
			}
			if (sh_type == 3 && NBATeams[at.myTeam].PG == at && at.last_pass != null)
				tp = tp + at.n3pts / 4;
			if (at.pass > 90)
				tp = tp - (at.pass - 90) * 3;
			// A passer below a tenth of his pass rating in assists adds the gap to the team's top
			// playmaker, less 10 per assist already made.
			if (sh_type != 3 && at.last_pass != null && at.last_pass != raz && at.last_pass.pass / 10 > at.last_pass.st_assist)
				tp = tp + (NBATeams[at.myTeam].Raznitsa_with_top_playmaker(at.last_pass) - at.last_pass.st_assist * 10);
			if (sh_type != 3 && BestPlayM(NBATeams[at.myTeam]) != null && at.last_pass != null && at.last_pass.pass > 29 && at.last_pass != raz && at.last_pass.pass < 60)
				tp = tp + at.last_pass.pass;
			if (sh_type != 3 && at.inside > 69 && at.avoid + at.fg + at.inside > 229)
				tp = tp + (at.fg + at.inside + at.avoid - 199);
			if (sh_type != 3 && at.pass < 75 && at == BestPlayM(NBATeams[at.myTeam], at))
				if (at.last_pass == null)
					stra = stra + (99 - at.pass);
				else tp = tp + (99 - at.pass);
			if (sh_type != 3 && at.amplua > 3 && at.pass > 35 && at.fg + at.inside + at.avoid > 179) 
			{ 
				tp = tp - at.pass; 
				passPost += 50; 
				stra -= at.pass;
			}
			// Elite three-point raz shooters are damped, halving tp when Bester_3_pointer(at)
			// exceeds 19, or dividing by 1.5 when n3pts is above 89.
			if (sh_type == 3 && at == raz && at.n3pts > 84 && NBATeams[at.myTeam].Bester_3_pointer(at) > 19) tp = tp / 2;
			else if (sh_type == 3 && at == raz && at.n3pts > 89) tp = (int)((double)tp / 1.5);
			// Weak non-three scorers with low passing double both tp and stra and lose lead from
			// passPost, pushing the roll away from passing.
			if (sh_type != 3 && at.amplua > 2 && at.fg + at.inside + at.avoid < 180 && at.pass < 40)
			{
				tp = tp * 2;
				passPost -= at.lead;
				stra *= 2;
			}
			if (sh_type == 0 && at.inside > 89)
				tp = tp * 2;
			if (sh_type == 3 && at != raz && at != NBATeams[at.myTeam].SG && at != NBATeams[at.myTeam].PG && at.n3pts * 3 > at.fg + at.inside + at.avoid)
				tp = tp + (at.fg + at.inside + at.avoid);
			if (sh_type == 3 && at == raz && at == NBATeams[at.myTeam].SG && at.n3pts > 89)
				tp = tp - (at.n3pts - (at.fg + at.inside + at.avoid) / 3);
			// pp is season assists per game after more than 10 games, else 1. player_stats is
			// indexed by year - first_year.
			double pp;
			pp = (double)1;
			if (at.player_stats[year - at.first_year].games > 10)
				pp = (double)at.player_stats[year - at.first_year].s_assist / (double)at.player_stats[year - at.first_year].games;
			// A shooter already averaging more than pass/10 + 1 assists (7 for pass 60) doubles tp
			// and stra when passPost is below 100.
			if (sh_type != 3 && passPost < 100 && pp > at.pass / 10d + 1d)
			{
				tp = tp * 2;
				stra = stra * 2;
			}
			// The same test on the last passer halves tp while passPost is positive.
			if (at.last_pass != null)
			{
				pp = 1;
				if (at.last_pass.player_stats[year - at.last_pass.first_year].games > 10)
					pp = (double)at.last_pass.player_stats[year - at.last_pass.first_year].s_assist / (double)at.last_pass.player_stats[year - at.last_pass.first_year].games;
				if (sh_type != 3 && passPost > 0 && pp > at.last_pass.pass / 10d + 1d)
					tp = tp / 2;
			}
			if (at.fg + at.avoid > 179)
				tp = tp - (at.inside + 110 - at.fg - at.avoid);
			if (sh_type == 0 && at.amplua > 3 && at.fg < at.inside)
				tp = tp + (at.fg - at.inside - 70 + at.dunk);

			// High-total scorers (fg + inside + avoid above 229) lose a sixth of that total on
			// mid-range threes. On twos they gain a third of it and double stra.
			if (at.fg + at.inside + at.avoid > 229)
			{
				if (sh_type == 3 && at.n3pts > 39 && at.n3pts < 75)
					tp = tp - (at.fg + at.inside + at.avoid) / 6;
				else if (sh_type != 3)
				{
					tp = tp + (at.fg + at.inside + at.avoid) / 3;
					stra = stra * 2;
				}
			}
			if (sh_type == 3 && at.n3pts > 49 && at.n3pts < 60 && at.fg + at.inside + at.avoid > 229)
				tp = tp * 3;
			// A starting PG with n3pts above 49 doubles tp while his season threes made trail
			// cur_day * n3pts / 100, provided the SG or SF passes above 34.
			if (sh_type == 3 && at.started == true && at.n3pts > 49 && at == NBATeams[at.myTeam].PG)
			{
				if (NBATeams[at.myTeam].SG.pass > 34 || NBATeams[at.myTeam].SF.pass > 34)
				{
					if (at.player_stats[year - at.first_year].s_n3p_made < cur_day * at.n3pts / 100) tp *= 2;
				}
			}
			if (sh_type == 3 && at.n3pts > 39 && at.amplua == 5)
				 tp = tp * 2;
			// A C with amplua under 4 or rost2 under 203 divides tp by 10 and multiplies stra by
			// 10. A PF with amplua under 3 or weight under 220 uses 5.
			if (sh_type != 3 && at == NBATeams[at.myTeam].C)
			{
				if (at.amplua < 4 || at.rost2() < 203)
				{
					tp = tp / 10;
					stra = stra * 10;
				}
			}
			if (sh_type != 3 && at == NBATeams[at.myTeam].PF)
			{
				if (at.amplua < 3 || at.weight < 220)
				{
					tp = tp / 5;
					stra = stra * 5;
				}
			}
			// A strong inside PF who is already above his three-point pace usually cuts three
			// attempts to a tenth, unless the roll under 100 falls at or below n3pts - 50.
			if (sh_type == 3 && at.n3pts < 75 && at.fg > 69 && at == NBATeams[at.myTeam].PF && at.inside + at.fg > 139)
				if (at.player_stats[year - at.first_year].s_n3p_made > cur_day * at.n3pts / 100 && rand.Next(100) > at.n3pts - 50) tp = tp / 10;

			// A PF's expected points are (fg + inside + avoid - 100 + max(fg, inside)) * minutes /
			// 360. Example: fg 70, inside 80, avoid 70 at 36 minutes gives 200 * 36 / 360 = 20.
			// Scoring below that scales tp by the ratio, and inside above 69 multiplies by (inside
			// - 60)/5, which is 4 for inside 80.
			if (sh_type != 3 && at == NBATeams[at.myTeam].PF && at.player_stats[year - at.first_year].games > 1)
			{
				string wr = at.player_stats[year - at.first_year].minutes_per_game_season();
				string r_p = at.player_stats[year - at.first_year].points_per_game_season();
				// The season strings of "0.0" are mapped to "0" before double.Parse.
				if (wr == "0.0") wr = "0";
				if (r_p == "0.0") r_p = "0";
				double w1 = double.Parse(wr);
				double w2 = double.Parse(r_p);
				double w4 = (at.fg + at.inside + at.avoid - 100 + (at.fg < at.inside ? at.inside : at.fg)) * w1 / 360d;
				if (w2 > 0 && w2 < w4)
				{
					// w2 is above 0 here, so the ratio w4 / w2 stays finite before the int
					// cast.
					tp = (int)((double)tp * (w4 / w2));
					if (at.inside > 69)
						tp = tp * ((at.inside - 60) / 5);
				}
			}
			else if (sh_type != 3 && at == NBATeams[at.myTeam].SF && at.player_stats[year - at.first_year].games > 1)
			{
				string wr = at.player_stats[year - at.first_year].minutes_per_game_season();
				string r_p = at.player_stats[year - at.first_year].points_per_game_season();
				if (wr == "0.0") wr = "0";
				if (r_p == "0.0") r_p = "0";
				double w1 = double.Parse(wr);
				double w2 = double.Parse(r_p);
				// An SF's expected points are twice the sum of fg, inside and avoid above 40,
				// times minutes / 360. The same ratings give 20. Beating it halves tp.
				double w4 = ((at.fg - 40) * 2 + (at.inside - 40) * 2 + (at.avoid - 40) * 2) * w1 / 360d;
				if (w2 > w4) tp = tp / 2;
			}

			// In the regular season, three attempts above n3pts * 5 * games / 82 halve tp. n3pts
			// 80 after 41 games allows 200 attempts.
			if (!playOff_game && sh_type == 3 && at.player_stats[year - at.first_year].games > 1)
			{
				int kol = at.player_stats[year - at.first_year].games;
				int nm_try = at.player_stats[year - at.first_year].s_n3p_attem;
				if (nm_try > at.n3pts * 5 * kol / 82) tp = tp / 2;
			}
			pp = 1;
			if (at.player_stats[year - at.first_year].games > 10)
			{
				string wr = at.player_stats[year - at.first_year].points_per_game_season();
				if (wr == "0.0") wr = "0";
				pp = double.Parse(wr);
			}
			// An amplua 1 scorer who is over his quarter-scaled points share while passPost
			// exceeds 100 divides tp and stra by (210 - height)/6. Height is capped at 204 so the
			// divisor stays at least 1; height 192 gives 3.
			if ((at.amplua == 1 && quat == 2 && passPost > 100 && pp / 4.0 > ((at.avoid + at.fg + at.inside) / 3 - 60) / 4)
				|| (at.amplua == 1 && quat == 3 && passPost > 100 && pp / 2.0 > ((at.avoid + at.fg + at.inside) / 3 - 60) / 2)
				|| (at.amplua == 1 && quat > 3 && passPost > 100 && pp > (at.avoid + at.fg + at.inside) / 3 - 60))
			{
				short f1 = (short)at.rost2(); if (f1 > 204) f1 = 204;
				tp = tp / ((210 - f1) / 6); stra = stra / ((210 - f1) / 6);
			}
			else
			{
				if (sh_type < 3 && at.amplua > 3 && at.fg > 50 && at.fg + at.inside + at.avoid < 220 && at.fg + at.inside + at.avoid > 160)
					tp = tp - def.defAw;

				if (sh_type < 3 && at.amplua > 3 && at.fg + at.inside + at.avoid <= 160) tp *= 2;

				// k2 measures how far the passer's assists per game fall short of pass/10, plus
				// any pass or tecOvr above 97. k3 is his expected assists so far by minutes.
				// Example: pass 80, 6 apg, 18 minutes and 2 assists give k2 2 and k3 4. If the
				// shooter is under his points share, tp grows by 1 + 4 - 2 + 2 = 5.
				if (at.last_pass != null && at.last_pass.pass > 59 && at.last_pass.player_stats[year - at.last_pass.first_year].games != 0)
				{
					string wr = at.last_pass.player_stats[year - at.last_pass.first_year].assist_per_game_season();
					if (wr == "0.0") wr = "0";
					pp = double.Parse(wr);
					double k1 = at.last_pass.st_assist, k2;
					k2 = (double)at.last_pass.pass / 10.0 - pp;
					if (at.last_pass.pass > 97)
						k2 = k2 + (at.last_pass.pass - 97);
					if (at.last_pass.tecOvr() > 97)
						k2 = k2 + (at.last_pass.tecOvr() - 97);
					if (k2 > 0.0)
					{
						if (at.last_pass.pass + at.last_pass.passCre > 180)
							k2 = k2 + (double)(at.last_pass.pass + at.last_pass.passCre - 180) / 10;
						double k3 = (double)at.last_pass.pass / 10.0 * (double)at.last_pass.st_minutes / 36.0;
						if (at.last_pass.pass > 97)
							k3 = k3 + (at.last_pass.pass - 97);
						if (at.last_pass.tecOvr() > 97)
							k3 = k3 + (at.last_pass.tecOvr() - 97);
						if (((double)(at.avoid + at.fg + at.inside) / 3 - 60) * at.st_minutes / 36 > at.st_points && k3 > k1)
							tp = (int)((double)tp * (1.0 + k3 - k1 + k2));
					}
				}
				// The mirror test on the shooter's own passing divides tp when he is already over
				// his points share and below his assist pace, with more than 4 seconds on the shot
				// clock.
				if (sh_type != 3 && at.pass > 59 && at.player_stats[year - at.first_year].games != 0 && mt.shot > 4)
				{
					string wr = at.player_stats[year - at.first_year].assist_per_game_season();
					if (wr == "0.0") wr = "0";
					pp = double.Parse(wr);
					double k1 = at.st_assist, k2 = 0;
					k2 = (double)at.pass / 10.0 - pp;
					if (at.pass > 97)
						k2 = k2 + (at.pass - 97);
					if (at.tecOvr() > 97)
						k2 = k2 + (at.tecOvr() - 97);
					if (k2 > 0.0)
					{
						if (at.pass + at.passCre > 180)
							k2 = k2 + (double)(at.pass + at.passCre - 180) / 10;
						double k3 = (double)at.pass / 10.0 * (double)at.st_minutes / 36.0;
						if (at.pass > 97)
							k3 = k3 + (at.pass - 97);
						if (at.tecOvr() > 97)
							k3 = k3 + (at.tecOvr() - 97);
						if (((double)(at.avoid + at.fg + at.inside) / 3 - 60) * at.st_minutes / 36 < at.st_points && k3 > k1)
							tp = (int)((double)tp / (1 + k3 - k1 + k2));

					}
				}
			}
			// passPost is clamped at 0 so the pass band cannot shrink below the pass rating plus
			// the fast_at term.
			if (passPost < 0) passPost = 0;
			// wd stacks three bands: pass (pass * koeft + 30 - fast_at * 10 + passPost), shot (tp
			// + fast_at * 10 - 30) and dribble (stra). fast_at 3 is neutral. Example: pass band
			// 60, shot band 40, stra 50 gives 150. Rolls 0 to 59 pass, 60 to 99 shoot, and 100 to
			// 149 go to obygr_na_ved.
			int wd = at.pass * koeft + 30 - t.fast_at * 10 + passPost + (tp + t.fast_at * 10 - 30) + stra;
			// When the total is below 1, the shot band is dropped. A negative stra is replaced by
			// 10, and the roll chooses only between passing and dribbling.
			if (wd < 1)
			{
				if (stra < 0) stra = 10;
				wd = rand.Next(at.pass + passPost + stra);
				if (wd < at.pass + passPost)
				{
					Pass(at, null);
					return;
				}
				else
				{
					obygr_na_ved(at, def);
					return;
				}
			}
			wd = rand.Next(wd);
			if (wd < at.pass * koeft + 30 - t.fast_at * 10 + passPost)
			{
				Pass(at, null);
				return;
			}
			// A roll in the shot band shoots only when cur_pos is not 0; otherwise it falls to the
			// dribble action.
			if (wd < tp + t.fast_at * 10 - 30 + (at.pass * koeft + 30 - t.fast_at * 10 + passPost) && at.cur_pos != 0)
			{
				Shot(at, def);
				return;
			}
			else
			{
				obygr_na_ved(at, def);
			}
		}
	}
}
