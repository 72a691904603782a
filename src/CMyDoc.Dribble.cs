/*
 * Resolves one attacking move of player at against defender def in a basketball game simulation,
 * choosing each outcome from at.cur_pos and random rolls against player ratings. After an End_game
 * check, positions 0, 1, 4 and 5 may use a teammate's screen and then run a dribble or speed duel.
 * Positions 2, 8 and 9 run a drive that can end in a help-defender block, a shooting foul, a dunk
 * or a layup, and any other position runs a post push. Results go into player st_ and tr_ counters
 * and team g_ and fastbreak counters, and control then passes to Pass, what_do, Shot, FreeThr,
 * Rebound, Perehv, Block, continue_attack or a recursive call. The fields aft_zaslon, fastbr and
 * hrenvam carry state between calls and between labels. When ekran is set, the method stores an
 * action code and enables buttons instead of setting home_attack.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace TBM2010
{
	public partial class CMyDoc : IDisposable
	{
		/// <summary>
		/// Expects at and def to be set, with myTeam indexing NBATeams, and the five lineup slots
		/// (PG, SG, SF, PF, C) of both teams filled. Control moves between labelled sections with
		/// goto, and every section ends by jumping to End, jumping to zdespas, or handing the
		/// possession to another method. The screen branch can call this method again on the same
		/// attacker.
		/// </summary>
		public void obygr_na_ved(CPlayer at, CPlayer def)
		{
			// Teammate chosen to set the screen; stays null when no lineup slot qualifies, and
			// then the screen block is skipped.
			CPlayer zasl = null;
			// d and p are scratch values reused for End_game's result, random rolls and
			// thresholds. mp_pos is the position the attacker moves to after a screen. k
			// multiplies roll ranges to lower the odds of turnovers and fouls for raz.
			int mp_pos = 0, d = 0, p = 0, k = 1;
			// Always true, so each comparison "x == ob_obv" below is the same as testing x for
			// true.
			bool ob_obv = true;
			// Set to true just before each jump to probezhka, and that section acts only when it
			// is true.
			bool probezh = false;
			string[] e = null, f = null;

			at.last_pass = null;

			// rand.Next(2) returns 0 or 1, so mt.validate receives 2 or 3.
			mt.validate(rand.Next(2) + 2);

			// An End_game result of 3 only sets hrenvam, which skips the whole play and lands on
			// zdespas. Any other positive result ends the quarter, and zero or below runs the
			// play.
			if ((d = End_game(at)) == 3)
			{
				hrenvam = true;
			}
			else if (d > 0 && d != 3)
			{
				// Next_quat runs and every play section is skipped.
				Next_quat();
				goto End;
			}
			else
			{
				// Пропускает ход, если after screen
				if (aft_zaslon == ob_obv)
				{
					aft_zaslon = false;
					// Goes straight to the dribble-or-speed choice with no second screen.
					goto aftpereh;
				}
				// Принудительный бросок
				if (fastbr == ob_obv)
				{
					// fastbr forces the finish at naper, and naper clears it once it has chosen
					// the text, so the forced finish happens once.
					goto naper;
				}
				// Не рассматривает центровых
				if (at.cur_pos == 0 || at.cur_pos == 1 || at.cur_pos == 4 || at.cur_pos == 5)
				{
					// Second square a screener may stand on: 1 gives 2, 4 gives 9, 5 gives 8. For
					// position 0 mp_pos stays 0, so only the attacker's own square counts.
					if (at.cur_pos == 1) mp_pos = 2;
					if (at.cur_pos == 4) mp_pos = 9;
					if (at.cur_pos == 5) mp_pos = 8;

					// Slots are checked in the order C, PF, SF, SG, PG and the first teammate on
					// the attacker's square or on mp_pos wins. The fullName comparison keeps the
					// attacker from screening for himself.
					if (at.fullName() != NBATeams[at.myTeam].C.fullName() && (NBATeams[at.myTeam].C.cur_pos == at.cur_pos|| NBATeams[at.myTeam].C.cur_pos == mp_pos))
					{
						zasl = NBATeams[at.myTeam].C;
					}
					else if (at.fullName() != NBATeams[at.myTeam].PF.fullName() && (NBATeams[at.myTeam].PF.cur_pos == at.cur_pos || NBATeams[at.myTeam].PF.cur_pos == mp_pos))
					{
						zasl = NBATeams[at.myTeam].PF;
					}
					else if (at.fullName() != NBATeams[at.myTeam].SF.fullName() && (NBATeams[at.myTeam].SF.cur_pos == at.cur_pos || NBATeams[at.myTeam].SF.cur_pos == mp_pos))
					{
						zasl = NBATeams[at.myTeam].SF;
					}
					else if (at.fullName() != NBATeams[at.myTeam].SG.fullName() && (NBATeams[at.myTeam].SG.cur_pos == at.cur_pos || NBATeams[at.myTeam].SG.cur_pos == mp_pos))
					{
						zasl = NBATeams[at.myTeam].SG;
					}
					else if (at.fullName() != NBATeams[at.myTeam].PG.fullName() && (NBATeams[at.myTeam].PG.cur_pos == at.cur_pos || NBATeams[at.myTeam].PG.cur_pos == mp_pos))
					{
						zasl = NBATeams[at.myTeam].PG;
					}


					// The screen is used with probability zasl.posit out of 100, so posit 100 or
					// more always uses it. When no screen is used, control falls out of this block
					// into aftpereh.
					if (zasl != null && rand.Next(100) < zasl.posit)
					{
						d = 1;
						// The multiplier is 2 for raz once his turnovers reach the quarter number
						// (st_turnover - quat + 1 > 0), and 4 if toManyPotters also holds.
						// Example: quat 2 and st_turnover 2 give 1 > 0, so d = 2.
						if (zasl == raz && zasl.st_turnover - quat + 1 > 0) { d = 2; if (raz.toManyPotters()) d = 4; }

						// The charging-foul chance is (aggr - posit) / (d * 300). Example: aggr
						// 80, posit 50, d 1 gives 30/300 = 10%. When aggr is not above posit the
						// roll can never pass.
						if (rand.Next(d * 3 * 100) < zasl.aggr - zasl.posit)
						{
							if (!eng) S("Судья наказывает " + zasl.fullName() + " фолом в нападении за неправильную постановку заслона");
							else S("The judge punishes " + zasl.fullName() + " by the charging foul for the bad screen setting");
							zasl.st_fouls++;
							zasl.st_turnover++;
							NBATeams[zasl.myTeam].g_turnov++;
							prov_pers_foul(zasl);
							// hrenvam makes zdespas run substitutions and hand the ball to the
							// defending team.
							hrenvam = true;
							goto zdespas;
						}
						else if (rand.Next(def.aggr) > rand.Next(zasl.posit) && rand.Next(100) < 10)
						{
							// Фол защиты
							d = rand.Next(3);
							// d now picks one of three texts for the same foul.
							if (d == 0)
							{
								if (!eng) S(def.fullName() + " на скорости врезается в стоящего на месте " + zasl.fullName() + ", и судья фиксирует ему фол");
								else S(def.fullName() + " on the speed pushes " + zasl.fullName() + " and the judge sets the defensive foul");
							}
							if (d == 1)
							{
								if (!eng) S("Судья фиксирует фол у " + def.fullName() + " на игроке без мяча " + zasl.fullName());
								else
								{
									S("The judge sets the personal notice for " + def.fullName());
									S("for the foul on the man without a ball " + zasl.fullName());
								}
							}
							if (d == 2)
							{
								if (!eng) S(zasl.fullName() + " ставит заслон для " + at.fullName() + ", но на нём нарушает правила " + def.fullName());
								else S(zasl.fullName() + " makes the screen for " + at.fullName() + ", but he is fouled by " + def.fullName());
							}
							def.st_fouls++;
							NBATeams[def.myTeam].g_fouls++;
							NBATeams[def.myTeam].quat_fouls++;
							// Увеличивает время ростека ставящего заслон
							zasl.tr_posit += 2;
							// Integer division: amplua 3 gives (7 - 3) / 2 = 2, and amplua 6 gives
							// 0.
							def.tr_aggr += (7 - def.amplua) / 2;
							prov_pers_foul(def);
							// The count was raised just above, so the fifth team foul of the
							// quarter and every later one sends the screener zasl, not the ball
							// handler, to two free throws.
							if (NBATeams[def.myTeam].quat_fouls > 4)
							{
								FreeThr(zasl, 2, false);
								goto End;
							}
							// Automatic substitutions only run for teams whose headCoach flag is
							// false.
							if (!NBATeams[at.myTeam].headCoach) Substitude(NBATeams[at.myTeam]);
							if (!NBATeams[def.myTeam].headCoach) Substitude(NBATeams[def.myTeam]);
							// With ekran set, the method stores action 4 when the attacking team
							// is home_t and 3 otherwise, and stops there. Both branches first
							// raise mt.shot to at least 14.
							if (ekran != null)
							{
								but_subs.Enabled = true;
								if (NBATeams[at.myTeam] == home_t)
								{
									action = 4;
									if (mt.shot < 14) mt.shot = 14;
									goto End;
								}
								action = 3;
								if (mt.shot < 14) mt.shot = 14;
								goto End;
							}
							if (mt.shot < 14) mt.shot = 14;
							// Without ekran the same attack resumes at once through
							// continue_attack, with mt.shot also raised to at least 14.
							continue_attack(NBATeams[at.myTeam], NBATeams[def.myTeam]);
							goto End;
						}
						else
						{
							d = rand.Next(5);
							if (at.cur_pos == 1) mp_pos = 2;
							if (at.cur_pos == 4) mp_pos = 9;
							if (at.cur_pos == 5) mp_pos = 8;
							// Увеличивает время ростека ставящего заслон
							zasl.tr_posit++;
							// Set before any follow-up call, so the next entry into this method,
							// such as the recursive call below, skips the screen search once.
							aft_zaslon = true;

							if (d == 0)
							{
								if (!eng) S(at.fullName() + " пользуется заслоном от " + zasl.fullName() + " и прорывается к кольцу");
								else S(at.fullName() + ", using " + zasl.fullName() + "'s screen, drives to the basket");
								// The attacker moves to the mapped square and from here on faces
								// the screener's personal defender, zasl.pers_def, instead of def.
								at.cur_pos = mp_pos;
								// With aft_zaslon set, the recursive call jumps to aftpereh,
								// unless End_game or fastbr sends it elsewhere first.
								obygr_na_ved(at, zasl.pers_def);
								goto End;
							}
							if (d == 1)
							{
								if (!eng) S(at.fullName() + " получает заслон от " + zasl.fullName() + " и ...");
								else S(at.fullName() + " uses the screen of " + zasl.fullName() + " and...");
								at.cur_pos = mp_pos;
								what_do(at, zasl.pers_def);
								goto End;
							}
							if (d == 2)
							{
								if (!eng) S(at.fullName() + " получает заслон от " + zasl.fullName());
								else S(at.fullName() + " gets the screen from " + zasl.fullName());
								at.cur_pos = mp_pos;
								what_do(at, zasl.pers_def);
								goto End;
							}
							if (d == 3)
							{
								if (!eng) S(zasl.fullName() + " становится на пути " + def.fullName() + ", позволяя " + at.fullName() + " пройти к кольцу");
								else S(zasl.fullName() + " stands on " + def.fullName() + "'s way, allowing " + at.fullName() + " to drive to the basket");
								at.cur_pos = mp_pos;
								// This outcome goes straight to Shot and skips the what_do
								// decision.
								Shot(at, zasl.pers_def);
								goto End;
							}
							if (d == 4)
							{
								if (!eng) S(at.fullName() + " проходит к кольцу, пользуясь заслоном от " + zasl.fullName());
								else S(at.fullName() + " drives to the basket, using the screen of " + zasl.fullName());
								at.cur_pos = mp_pos;
								what_do(at, zasl.pers_def);
								goto End;
							}
						}
					}
				}
				else goto v_zone;


			// Reached by falling out of the screen block when no screen was used, or by the
			// aft_zaslon jump.
			aftpereh:

				d = rand.Next(at.drib + at.speed);

				// A dribble is chosen with probability drib / (drib + speed). Example: drib 70 and
				// speed 30 give a 70% chance of dribbling and 30% of bez_ved.
				if (d >= at.drib) goto bez_ved;

				// Ведение мяча
				d = rand.Next(2);
				// A handler with drib below 60 never dribbles here and passes instead.
				if (at.drib < 60)
				{
					Pass(at, null);
					goto End;
				}

				// d only picks between two texts for the current position.
				if (at.cur_pos == 0 && d == 0) { if (!eng) S(at.fullName() + " пытается обыграть своего оппонента на ведении"); else S(at.fullName() + " tries to avoid the personal defender on the dribble"); }
				if (at.cur_pos == 0 && d == 1) { if (!eng) S(at.fullName() + " выводя мяч из зоны, старается обыграть " + def.fullName()); else S(at.fullName() + " dribbles in backcourt against " + def.fullName()); }
				if (at.cur_pos == 4 && d == 0) { if (!eng) S(at.fullName() + " проходит слева вдоль лицевой"); else S(at.fullName() + " drives to the left wing"); }
				if (at.cur_pos == 4 && d == 1) { if (!eng) S(at.fullName() + " начинает движение из-за трёхочковой, обыгрывая " + def.fullName()); else S(at.fullName() + " drives to the top of the key" + def.fullName()); }
				if (at.cur_pos == 5 && d == 0) { if (!eng) S(at.fullName() + " проход справа"); else S(at.fullName() + " drives to the right wing"); }
				if (at.cur_pos == 5 && d == 1) { if (!eng) S(at.fullName() + " проходит из-за дуги"); else S(at.fullName() + " drives from the 3-point arc to the key"); }
				if (at.cur_pos == 1 && d == 0) { if (!eng) S(at.fullName() + " старается обыграть " + def.fullName() + " на дриблинге"); else S(at.fullName() + " tries to avoid defending " + def.fullName() + " on the dribble"); }
				if (at.cur_pos == 1 && d == 1) { if (!eng) S(at.fullName() + " серией обманных движений начинает проход из-за дуги"); else S(at.fullName() + " feints on the dribble, trying to drive to the key"); }

				at.tr_drib++;

				k = 1;
				if (at == raz && at.st_turnover - quat + 1 > 0) { k = 2; if (raz.toManyPotters()) k = 4; }

				// The traveling chance is (110 - drib) / (drib * 30 * k). Example: drib 70 and k 1
				// give 40 in 2100, about 1.9%. drib 110 or more never travels.
				if (rand.Next(at.drib * 30 * k) < 110 - at.drib)
				{
					probezh = true;
					goto probezhka;
				}

				// The threshold is def.defAw minus a roll below at.drib, and p is 0 to 99.
				// Example: defAw 60 and a roll of 25 give d = 35, so the attacker is stopped when
				// p is 35 or less, 36 chances in 100.
				d = def.defAw - rand.Next(at.drib); p = rand.Next(100);
			// Shared with bez_ved, which jumps here after computing d from speed instead of
			// dribbling.
			l1:
				// Обыграл
				if (p > d) goto l2;

				// Не обыграл
				if (def.agil / 4 > p)
				{
					// Перехват
					if (Perehv(at, def, false) == 0)
					{
						// A zero result from Perehv lets the drive continue at l2; any other
						// result ends the move.
						goto l2;
					}
					else goto End;
				}

				// Если защитник не даёт себя обыграть
				d = rand.Next(3);
				// Three texts for a stopped attacker, who then gives up the ball through Pass.
				if (d == 0) { if (!eng) S(def.fullName() + " не позволяет себя обыграть"); else S(def.fullName() + " doesn't allow to avoid himself"); }
				if (d == 1) { if (!eng) S(def.fullName() + " не даёт себя обыграть"); else S(def.fullName() + " confidently defends, not allowing to avoid himself"); }
				if (d == 2) { if (!eng) S(def.fullName() + " уверенно защищается, не позволяя себя обыграть"); else S(def.fullName() + " confidently defends without leaving chances to avoid himself"); }
				// Увеличивает ростек защитника
				def.tr_defAw++;
				Pass(at, null);
				goto End;

			l2:
				// Гонит мяч к кольцу
				if (at.cur_pos == 0) at.cur_pos = 1;
				// These checks run in sequence, so position 0 becomes 1 and then 2 within the same
				// pass, while 1 becomes 2, 4 becomes 9 and 5 becomes 8.
				if (at.cur_pos == 1) at.cur_pos = 2;
				if (at.cur_pos == 4) at.cur_pos = 9;
				if (at.cur_pos == 5) at.cur_pos = 8;

				// what_do decides the next action from the new position.
				what_do(at, def);
				goto End;

			bez_ved:
				// Нет ведения мяча
				d = rand.Next(2);
				// A defender who is strictly faster forces a pass before any speed duel.
				if (def.speed > at.speed)
				{
					Pass(at, null);
					goto End;
				}

				if (at.cur_pos == 0 && d == 1) { if (!eng) S(at.fullName() + " начинает атаку в высоком темпе"); else S(at.fullName() + " begins an attack in high tempo"); }
				if (at.cur_pos == 1 && d == 1) { if (!eng) S(at.fullName() + " быстрый проход по центру площадки"); else S(at.fullName() + " quickly drives to the key"); }
				if (at.cur_pos == 4 && d == 1) { if (!eng) S(at.fullName() + " на скорости проходит слева вдоль лицевой "); else S(at.fullName() + " tries to run from the 3-point arc to the key"); }
				if (at.cur_pos == 5 && d == 1) { if (!eng) S(at.fullName() + " начинает активные движения из-за трёхочковой, обыгрывая " + def.fullName()); else S(at.fullName() + " tries to run to the key, avoiding " + def.fullName()); }

				if (at.cur_pos == 0 && d == 0) { if (!eng) S(at.fullName() + " на скорости обыгрывает " + def.fullName()); else S(at.fullName() + " on the speed tries to avoid " + def.fullName()); }
				if (at.cur_pos == 1 && d == 0) { if (!eng) S(at.fullName() + " старается обыграть " + def.fullName() + " на скорости"); else S(at.fullName() + " tries to avoid " + def.fullName() + " on the speed"); }
				if (at.cur_pos == 4 && d == 0) { if (!eng) S(at.fullName() + " быстрым рывком начинает движение с левого фланга"); else S(at.fullName() + " tries to run to the left wing"); }
				if (at.cur_pos == 5 && d == 0) { if (!eng) S(at.fullName() + " прорывается слева вдоль лицевой"); else S(at.fullName() + " runs near the sideline to the right wing"); }

				k = 1;
				if (at == raz && at.st_turnover - quat + 1 > 0) { k = 2; if (raz.toManyPotters()) k = 4; }

				// Same traveling check as the dribble branch, still based on at.drib.
				if (rand.Next(at.drib * 30 * k) < 110 - at.drib) { probezh = true; goto probezhka; }
				// Speed duel: the defender's defAw minus a speed roll sets the threshold, then the
				// shared outcome at l1 decides.
				d = def.defAw - rand.Next(at.speed); p = rand.Next(100);
				goto l1;

			// Reached only from positions other than 0, 1, 4 and 5. Anything other than 2, 8 or 9
			// goes to the post section.
			v_zone:
				if (at.cur_pos != 2 && at.cur_pos != 8 && at.cur_pos != 9) goto pod_kolcom;

				k = 1;
				if (at == raz && at.st_turnover - quat + 1 > 0) { k = 2; if (raz.toManyPotters()) k = 4; }

				// The offensive-foul chance is (def.posit + at.aggr) / (2000 * k). Example: 60 +
				// 70 = 130 gives 6.5% when k is 1.
				if (rand.Next(k * 2000) < def.posit + at.aggr)
				{
					// Фол в нападении
					d = rand.Next(3);
					if (d == 0)
					{
						if (!eng) S(at.fullName() + " врезается в стоящего на месте " + def.fullName() + ", и судья фиксирует фол в нападении");
						else S(at.fullName() + " on the speed pushes off " + def.fullName() + " and gets the offensive foul for that");
					}
					if (d == 1)
					{
						if (!eng) S(def.fullName() + " успевает занять позицию, и в него врезается " + at.fullName() + ". Фол нападению");
						else S(def.fullName() + " takes position and he is fouled by " + at.fullName() + ". Offensive foul");
					}
					if (d == 2)
					{
						if (!eng) S(def.fullName() + " умело подставляется под бегущего " + at.fullName() + ", и судья определяет фол нападению");
						else
						{
							S(def.fullName() + " takes position and he is brought down by " + at.fullName());
							S("The judge determines the offensive foul");
						}
					}
					// The crowd reaction only appears when the fouling attacker plays for home_t,
					// with probability flove out of 150.
					if (NBATeams[at.myTeam] == home_t && rand.Next(150) < at.flove)
					{
						d = rand.Next(3);
						if (d == 0) { if (!eng) S("Публика негодует"); else S("The crowd is indignant"); }
						if (d == 1) { if (!eng) S("По залу проносится неодобрительный гул"); else S("The disapproving hum arises over the arena"); }
						if (d == 2) { if (!eng) S("Зрители освистывают судейство"); else S("The crowd catcalls refereeing"); }
					}
					at.tr_aggr += (7 - def.amplua) / 2;
					def.tr_posit += 2;
					at.st_fouls++;
					at.st_turnover++;
					NBATeams[at.myTeam].g_turnov++;
					prov_pers_foul(at);
					hrenvam = true;
					goto zdespas;
				}

				d = rand.Next(at.drib + at.speed);
				f = new string[9];
				if (d >= at.drib) goto v_zone_bez_ved;

				// Ведение мяча
				if (at.drib < 60)
				{
					// As on the perimeter, drib below 60 means a pass.
					Pass(at, null);
					goto End;
				}
				if (!eng)
				{
					f[5] = at.fullName() + " делает серию обманных движений, пытаясь, раскачать " + def.fullName();
					f[4] = at.fullName() + " на дриблинге пробрасывает мяч между ног " + def.fullName();
					f[3] = at.fullName() + " делает серию выпадов, пытаясь обыграть " + def.fullName();
					f[2] = at.fullName() + " делает обкатку";
					f[1] = "Серия кроссоверов от " + at.fullName();
					f[0] = at.fullName() + ", обыгрывая " + def.fullName() + " прокидывает мяч за спиной";
				}
				else
				{
					f[5] = at.fullName() + " makes a series of fake movements, trying to swing " + def.fullName();
					f[4] = at.fullName() + " moves the ball between legs to avoid " + def.fullName();
					f[3] = at.fullName() + " dribbles, trying to avoid " + def.fullName();
					f[2] = at.fullName() + " makes a spin on the dribble";
					f[1] = "A series of crossovers from " + at.fullName();
					f[0] = at.fullName() + " makes a crossover";
				}
				// Handlers below 80 drib only get the first three moves, f[0] to f[2]; better ones
				// can get any of f[0] to f[5].
				if (at.drib < 80) S(f[rand.Next(3)]);
				else S(f[rand.Next(6)]);

				k = 1;
				if (at == raz && at.st_turnover - quat + 1 > 0) { k = 2; if (raz.toManyPotters()) k = 4; }

				if (rand.Next(at.drib * 30 * k) < 110 - at.drib)
				{
					probezh = true;
					goto probezhka;
				}

				d = def.defAw - rand.Next(at.drib); p = rand.Next(100);
			// Shared with v_zone_bez_ved. Here p <= d means the defender held, the opposite test
			// to l1's p > d for a win.
			l6:
				if (p <= d) goto ne_obygral;

				// Обыграл
				at.tr_drib++;
				// A roll below 2 * lead continues to the finish, and anything higher goes to pas.
				// Example: lead 60, pass 40 give a range of 120 + 40 + 50 = 210, so 120 in 210
				// rolls finish.
				d = at.lead * 2 + at.pass + (at.lead + at.pass) / 2;
				d = rand.Next(d);
				if (d >= at.lead * 2) goto pas;

				// A help defender is picked in proportion to block ratings. Example: blocks C 50,
				// PF 30, SF 10, SG 5, PG 5 give a range of 100, where rolls 0 to 49 pick C and 50
				// to 79 pick PF.
				d = NBATeams[def.myTeam].PG.block + NBATeams[def.myTeam].SG.block + NBATeams[def.myTeam].SF.block
					+ NBATeams[def.myTeam].PF.block + NBATeams[def.myTeam].C.block;
				d = rand.Next(d);
				if (d < NBATeams[def.myTeam].C.block) { def = NBATeams[def.myTeam].C; }
				else if (d < NBATeams[def.myTeam].C.block + NBATeams[def.myTeam].PF.block) { def = NBATeams[def.myTeam].PF; }
				else if (d < NBATeams[def.myTeam].C.block + NBATeams[def.myTeam].PF.block + NBATeams[def.myTeam].SF.block) { def = NBATeams[def.myTeam].SF; }
				else if (d < NBATeams[def.myTeam].C.block + NBATeams[def.myTeam].PF.block + NBATeams[def.myTeam].SF.block + NBATeams[def.myTeam].SG.block) { def = NBATeams[def.myTeam].SG; }
				else { def = NBATeams[def.myTeam].PG; }


				// This rule, when it fires, replaces the weighted pick. SF, then PF, then C is
				// taken if standing on 6, 7 or 3, or if he is the only one of the three with block
				// above 39.
				if (NBATeams[def.myTeam].SF.cur_pos == 6 || NBATeams[def.myTeam].SF.cur_pos == 7 || NBATeams[def.myTeam].SF.cur_pos == 3
					|| (NBATeams[def.myTeam].SF.block > 39 && NBATeams[def.myTeam].PF.block < 40 && NBATeams[def.myTeam].C.block < 40))
				{
					def = NBATeams[def.myTeam].SF;
				}
				else if (NBATeams[def.myTeam].PF.cur_pos == 6 || NBATeams[def.myTeam].PF.cur_pos == 7 || NBATeams[def.myTeam].PF.cur_pos == 3
					|| (NBATeams[def.myTeam].PF.block > 39 && NBATeams[def.myTeam].SF.block < 40 && NBATeams[def.myTeam].C.block < 40))
				{
					def = NBATeams[def.myTeam].PF;
				}
				else if (NBATeams[def.myTeam].C.cur_pos == 6 || NBATeams[def.myTeam].C.cur_pos == 7 || NBATeams[def.myTeam].C.cur_pos == 3
					|| (NBATeams[def.myTeam].C.block > 39 && NBATeams[def.myTeam].PF.block < 40 && NBATeams[def.myTeam].SF.block < 40))
				{
					def = NBATeams[def.myTeam].C;
				}


				// Integer arithmetic runs left to right: avoid 80 and ustal 1000 give 80 / 2 *
				// 1000 / 1000 = 40, so the roll is below 40 and d is posit minus up to 39.
				d = def.posit - rand.Next(at.avoid / 2 * at.ustal / 1000);
				// A defender whose started flag is false gets avoid * 3 / 4 added, less 3 per
				// personal foul.
				if (!def.started) d += at.avoid * 3 / 4 - def.st_fouls * 3;
				// d works as a percentage: a roll of d or above leaves the rim uncontested and
				// goes to naper.
				if (rand.Next(100) >= d) goto naper;

				// Блок
				d = rand.Next(def.aggr);
				// A defender with in_aggr set adds a fifth of his aggr to the foul roll.
				if (def.in_aggr == ob_obv) d += def.aggr / 5;

				// Lower p favours a block; a defender with block above 80 cuts p by the excess,
				// less his fouls.
				p = rand.Next(at.inside + at.avoid);
				if (def.block > 80) p -= (def.block - 80 - def.st_fouls);
				// Season stats are indexed by year - def.first_year. Per-game blocks and minutes
				// fall back to 0 when games is 0.
				double mp_games = def.player_stats[year - def.first_year].games;
				double locks = (mp_games != 0) ? def.player_stats[year - def.first_year].s_block / mp_games : 0;
				double time = (mp_games != 0) ? def.player_stats[year - def.first_year].s_minutes / mp_games : 0;
				if (def.block > 29 && def.duym > 8 && def.block < 90 && def.block + def.jump > 119)
				{
					if (def.jump + def.block > 159 || def.jump - def.block > 19)
					{
						if (def.st_fouls != 5)
						{
							p *= 2;
						}
					}
				}
				// A defender already averaging more blocks per game than block / 40 also has p
				// doubled.
				if (locks > (def.block / 40.0))
				{
					p *= 2;
				}
				// Blocks per 36 minutes under block / 30 halve p. With no games, 0 * 36 / 0 is NaN
				// in double arithmetic, so the test is false and p is kept.
				if ((locks * 36.0 / time) < def.block / 30.0)
				{
					p /= 2;
				}

				// The block threshold is block + 20 - jump / 10. Example: block 70 and jump 60
				// give 84, so any p below 84 is blocked.
				if (p < def.block + 20 - def.jump / 10)
				{
					if (!eng)
					{
						f[2] = at.fullName() + " обыгрывает защитника и проходит под кольцо, но там получает блок-шот от " + def.fullName();
						f[1] = "Отрываясь от защитника, " + at.fullName() + " выходит на кольцо, но получает блок-шот от " + def.fullName();
						f[0] = def.fullName() + " встречает выходящего на него " + at.fullName() + " и накрывает его бросок";
					}
					else
					{
						f[2] = at.fullName() + " moves through the defender to the hoop, but he's blocked there by " + def.fullName();
						f[1] = at.fullName() + " gets to the basket, but is blocked there by " + def.fullName();
						f[0] = def.fullName() + " meets " + at.fullName() + ", who jumps up to the basket, and blocks his attempt";
					}
					S(f[rand.Next(3)]);
					NBATeams[def.myTeam].g_blocks++;
					def.st_block++;
					def.tr_block += 3;
					def.tr_defAw += 2;
					at.st_fg_attem++;
					NBATeams[at.myTeam].g_fga++;
					// Увеличивает ростек защитника
					def.tr_posit++;
					// A block counts as a field-goal attempt for the attacker, and Block continues
					// the play from the attacker's position.
					Block(NBATeams[at.myTeam], at.cur_pos);
					goto End;
				}

				// A foul needs p above 100 minus the aggr roll, and then one of three conditions:
				// fewer personal fouls than the quarter number, a false started flag, or an aggr
				// roll out of 1000.
				if (p > 100 - d)
				{
					// Был ли фол в обороне в этом квартале
					if (def.st_fouls < quat || !def.started || rand.Next(1000) < def.aggr)
					{
						// Фол в обороне
						if (rand.Next(200) < at.dunk)
						{
							// The foul comes on a dunk attempt with probability at.dunk out of
							// 200; otherwise it is the layup-style foul further down.
							if (!eng)
							{
								f[2] = at.fullName() + " выходит на кольцо и готовится к атаке сверху, но " + def.fullName() + " нарушает правила";
								f[1] = at.fullName() + " уходя от защитника, взлетает над кольцом, но на нём фолит " + def.fullName();
								f[0] = at.fullName() + " делает два шага со штрафной и выносит мяч для броска сверху,";
							}
							else
							{
								f[2] = at.fullName() + " gets to the basket and attempts a dunk, but " + def.fullName() + " fouls on him";
								f[1] = at.fullName() + " escapes the defender and prepares to the dunk, but he is fouled by " + def.fullName();
								f[0] = at.fullName() + " drives to the basket to a dunk attempt,";
							}
							d = rand.Next(3);
							S(f[d]);
							// The text f[0] ends in a comma, so this line completes it only when d
							// is 0.
							if (d == 0)
							{
								if (!eng) S("однако на нём фолит " + def.fullName());
								else S("but it is fouled above the rim by " + def.fullName());
							}

							// And-one chance in percent: dunk * ustal / 1000 / 2. Example: dunk 80
							// and ustal 1000 give 40%.
							if (rand.Next(100) < at.dunk * at.ustal / 1000 / 2)
							{
								if (!eng) S("Мяч в кольце");
								else S("The basket is good !");
								at.tr_dunk += 4;
								at.tr_dunkCre++;
								NBATeams[at.myTeam].g_fga++;
								NBATeams[at.myTeam].g_fgm++;
								NBATeams[def.myTeam].g_fouls++;
								NBATeams[def.myTeam].quat_fouls++;
								at.st_fg_attem++;
								at.st_fg_made++;
								def.st_fouls++;
								at.st_points += 2;
								at.pers_def.propustil += 2;
								NBATeams[at.myTeam].g_points += 2;
								// The defending team's fastbreak count is checked against its
								// season (s_fastb) or playoff (p_fastb) best and recorded if
								// higher. All-star and all-rookie games record nothing. The count
								// then resets, and the scoring team's count grows by 2.
								if (NBATeams[def.myTeam].fastbreak > 0)
								{
									// fastbreak
									if (!playOff_game && !all_rookie_game && !all_star_game)
									{
										if (NBATeams[def.myTeam].s_fastb < NBATeams[def.myTeam].fastbreak)
										{
											NBATeams[def.myTeam].s_fastb = NBATeams[def.myTeam].fastbreak;
											AddRecord(RecSeasonGameFastbreak, NBATeams[def.myTeam].fastbreak, null, NBATeams[def.myTeam].fullName(), thisGame);
										}

									}
									else if (!all_rookie_game && !all_star_game)
									{
										if (NBATeams[def.myTeam].p_fastb < NBATeams[def.myTeam].fastbreak)
										{
											NBATeams[def.myTeam].p_fastb = NBATeams[def.myTeam].fastbreak;
											AddRecord(RecPlayOffGameFastbreak, NBATeams[def.myTeam].fastbreak, null, NBATeams[def.myTeam].fullName(), thisGame);
										}
									}
									NBATeams[def.myTeam].fastbreak = 0;
								}
								NBATeams[at.myTeam].fastbreak += 2;

								prov_pers_foul(def);
								// A made basket with a foul gives one free throw.
								FreeThr(at, 1, false);
								goto End;
							}
							else
							{
								NBATeams[def.myTeam].g_fouls++;
								NBATeams[def.myTeam].quat_fouls++;
								def.st_fouls++;
								at.tr_inside += ((6 - at.amplua) / 2 + 1) * 2;

								prov_pers_foul(def);
								// A missed shot with a foul gives two free throws and no
								// field-goal attempt.
								FreeThr(at, 2, false);
								goto End;
							}
						}
						else
						{
							if (!eng)
							{
								f[4] = def.fullName() + " грубо фолит на врывающемся под кольцо " + at.fullName();
								f[3] = def.fullName() + " жёстким фолом встречает выходящего на кольцо " + at.fullName();
								f[2] = at.fullName() + " обыгрывает защитника и выпрыгивает на кольцо, но на нём фолит " + def.fullName();
								f[1] = at.fullName() + " проходит под кольцо и делает два шага. Фол " + def.fullName();
								f[0] = def.fullName() + " фолит на " + at.fullName() + ", прорывающемся под кольцо";
							}
							else
							{
								f[4] = def.fullName() + " fouls hard on the attacking " + at.fullName();
								f[3] = def.fullName() + " gruffly fouls on the jumping to the basket " + at.fullName();
								f[2] = at.fullName() + " avoids the defender, jumps up to the rim, but he's fouled by " + def.fullName();
								f[1] = at.fullName() + " goes to the basket and attempts a layup, but it's fouled by " + def.fullName();
								f[0] = def.fullName() + " fouls on " + at.fullName() + " who jumped up for the layup";
							}

							// rand.Next(10000) > 9500 passes 499 times in 10000, about 5%, and
							// picks one of the rough-foul texts f[3] or f[4].
							if (rand.Next(10000) > 9500)
							{
								S(f[rand.Next(2) + 3]);
								// The rough foul injures the attacker half the time.
								if (rand.Next(2) == 0)
								{
									Injury(at);
									if (!eng) S("Травма у " + at.fullName() + " : " + at.injury);
									else S(at.fullName() + " is injured : " + at.injury);
								}
								// A flagrant is called on an aggr roll out of 100 or whenever the
								// attacker has injury days. Without a flagrant, an uninjured
								// attacker goes to the ordinary foul handling at l7.
								if (rand.Next(100) < def.aggr || at.inj_days > 0)
								{
									if (!eng) S("Судья фиксирует неспортивный фол");
									else S("The judge sets the flagrant foul");
									def.st_tec_foul++;
									prov_pers_foul(def);
									def.tr_aggr += rand.Next(6) + 15;
								}
								else if (!at.injured) goto l7;
								if (at.injured == ob_obv && !NBATeams[at.myTeam].headCoach) Substitude(NBATeams[at.myTeam]);
								if (ekran != null)
								{
									but_subs.Enabled = true;
									sporn = at;

									// With ekran set, the fouled player is stored in sporn and
									// action 9 is set instead of shooting here.
									action = 9;
									goto End;
								}
								else
								{
									// Without ekran, two free throws are taken at once, with the
									// third argument true.
									FreeThr(at, 2, true);
									goto End;
								}
							}
						// Ordinary shooting foul, also reached from a rough foul that had no
						// flagrant call and no injury.
						l7:
							S(f[rand.Next(3)]);

							if (rand.Next(100) < at.inside * at.ustal / 1000 / 2)
							{
								if (!eng) S("Мяч залетает в кольцо");
								else S("The basket is good !");
								at.tr_inside += ((6 - at.amplua) / 2 + 1) * 2;
								NBATeams[at.myTeam].g_fga++;
								NBATeams[at.myTeam].g_fgm++;
								NBATeams[def.myTeam].g_fouls++;
								NBATeams[def.myTeam].quat_fouls++;
								at.st_fg_attem++;
								at.st_fg_made++;
								def.st_fouls++;
								at.st_points += 2;
								at.pers_def.propustil += 2;
								NBATeams[at.myTeam].g_points += 2;
								if (NBATeams[def.myTeam].fastbreak > 0)
								{
									// fastbreak
									if (!playOff_game && !all_rookie_game && !all_star_game)
									{
										if (NBATeams[def.myTeam].s_fastb < NBATeams[def.myTeam].fastbreak)
										{
											NBATeams[def.myTeam].s_fastb = NBATeams[def.myTeam].fastbreak;
											AddRecord(RecSeasonGameFastbreak, NBATeams[def.myTeam].fastbreak, null, NBATeams[def.myTeam].fullName(), thisGame);
										}

									}
									else if (!all_rookie_game && !all_star_game)
									{
										if (NBATeams[def.myTeam].p_fastb < NBATeams[def.myTeam].fastbreak)
										{
											NBATeams[def.myTeam].p_fastb = NBATeams[def.myTeam].fastbreak;
											AddRecord(RecPlayOffGameFastbreak, NBATeams[def.myTeam].fastbreak, null, NBATeams[def.myTeam].fullName(), thisGame);
										}
									}
									NBATeams[def.myTeam].fastbreak = 0;
								}
								NBATeams[at.myTeam].fastbreak += 2;

								prov_pers_foul(def);
								FreeThr(at, 1, false);
								goto End;
							}
							else
							{
								NBATeams[def.myTeam].g_fouls++;
								NBATeams[def.myTeam].quat_fouls++;
								def.st_fouls++;
								at.tr_inside += 1;

								prov_pers_foul(def);
								FreeThr(at, 2, false);
								goto End;
							}
						}
					}
				}

				// Reached when neither a block nor a foul happened. The dunk is tried with
				// probability at.dunk out of 200, otherwise a layup.
				if (rand.Next(200) < at.dunk)
				{
					if (!eng)
					{
						f[5] = at.fullName() + " выходит на кольцо и забивает мяч сверху через " + def.fullName();
						f[4] = at.fullName() + " уходя от защитника, взлетает над " + def.fullName() + " и забивает сверху";
						f[3] = at.fullName() + " делает два шага со штрафной и заколачивает сверху через " + def.fullName();
						f[2] = at.fullName() + " уходит от защитника и забивает мяч сверху с двух шагов";
						f[1] = "Отрываясь от защитника, " + at.fullName() + " забивает мяч сверху";
						f[0] = def.fullName() + " не успевает среагировать на прорвавшегося " + at.fullName() + ", и тот забивает сверху";
					}
					else
					{
						f[5] = at.fullName() + " jumps up to the hoop and slams it down over " + def.fullName();
						f[4] = at.fullName() + " drives to the basket, jumps up over " + def.fullName() + " and dunks it home";
						f[3] = at.fullName() + " jumps up on the second step and dunks over " + def.fullName();
						f[2] = at.fullName() + " escapes the defender and jumps up for the dunk";
						f[1] = "Escaping the defender, " + at.fullName() + " jumps up and dunks to the hoop";
						f[0] = def.fullName() + " can't react to " + at.fullName() + "'s jump to the hoop and he dunks";
					}
					S(f[rand.Next(6)]);

					// Success percent is dunk * ustal / 1000 / 2 + 60 minus a roll below
					// def.block. Example: dunk 80, ustal 1000, block 50 give 100 minus 0 to 49, so
					// 51 to 100.
					if (rand.Next(100) < at.dunk * at.ustal / 1000 / 2 + 60 - rand.Next(def.block))
					{
						at.tr_dunk += 4;
						at.tr_dunkCre++;

						goto l9;
					}
					else
					{
						if (!eng) S("Мяч вылетает из кольца");
						else S("The ball jumps off the hoop");
						NBATeams[at.myTeam].g_fga++;
						at.st_fg_attem++;
						at.tr_dunk++;
						// A miss counts as an attempt and Rebound continues from the shooter's
						// position.
						Rebound(NBATeams[at.myTeam], at.cur_pos);
						goto End;
					}
				}
				else
				{
					if (!eng)
					{
						f[2] = at.fullName() + " обыгрывает защитника и проходит под кольцо";
						f[1] = "Отрываясь от защитника, " + at.fullName() + " выполняет два шага";
						f[0] = def.fullName() + " не успевает занять позицию, и " + at.fullName() + " атакует с двух шагов";
					}
					else
					{
						f[2] = at.fullName() + " avoids the defender and attacks with a layup";
						f[1] = "Escaping from the defender " + at.fullName() + ", jumps to the basket with a layup";
						f[0] = def.fullName() + " can't react to take position and " + at.fullName() + " attempts with a layup";
					}
					S(f[rand.Next(3)]);

					// Same form as the dunk with a base of 50 instead of 60. On success, control
					// falls through to l9 after this if-else.
					if (rand.Next(100) < at.inside * at.ustal / 1000 / 2 + 50 - rand.Next(def.block))
					{
						d = rand.Next(3);
						if (d == 0)
						{
							if (!eng) S("Два очка");
							else S("Through the net !");
						}
						else if (d == 1)
						{
							if (!eng) S("Мяч в сетке");
							else S("It's good !");
						}
						else
						{
							if (!eng) S("Попал");
							else S("The ball skips on the hoop, but it falls !");
						}
					}
					else
					{
						if (!eng) S("Мяч не залетает в кольцо");
						else S("The attempt is no good");
						NBATeams[at.myTeam].g_fga++;
						at.st_fg_attem++;
						Rebound(NBATeams[at.myTeam], at.cur_pos);
						goto End;
					}
				}
			// Shared bookkeeping for every made two-pointer in this method, reached from the dunks
			// and layups above and from naper.
			l9:
				NBATeams[at.myTeam].g_points += 2;
				NBATeams[at.myTeam].g_fga++;
				NBATeams[at.myTeam].g_fgm++;
				at.st_fg_attem++;
				at.st_fg_made++;
				at.st_points += 2;
				at.pers_def.propustil += 2;
				if (NBATeams[def.myTeam].fastbreak > 0)
				{
					// fastbreak
					if (!playOff_game && !all_rookie_game && !all_star_game)
					{
						if (NBATeams[def.myTeam].s_fastb < NBATeams[def.myTeam].fastbreak)
						{
							NBATeams[def.myTeam].s_fastb = NBATeams[def.myTeam].fastbreak;
							AddRecord(RecSeasonGameFastbreak, NBATeams[def.myTeam].fastbreak, null, NBATeams[def.myTeam].fullName(), thisGame);
						}


					}
					else if (!all_rookie_game && !all_star_game)
					{
						if (NBATeams[def.myTeam].p_fastb < NBATeams[def.myTeam].fastbreak)
						{
							NBATeams[def.myTeam].p_fastb = NBATeams[def.myTeam].fastbreak;
							AddRecord(RecPlayOffGameFastbreak, NBATeams[def.myTeam].fastbreak, null, NBATeams[def.myTeam].fullName(), thisGame);
						}

					}
					NBATeams[def.myTeam].fastbreak = 0;
				}
				NBATeams[at.myTeam].fastbreak += 2;
				// With ekran set, the timeout button is enabled only when the defending team has
				// its headCoach flag and timeouts left. action is 2 when that team is home_t, else
				// 1. Without ekran, home_attack gives the next possession to the defending team.
				if (ekran != null)
				{
					if (NBATeams[def.myTeam].headCoach == ob_obv && NBATeams[def.myTeam].g_timeouts > 0)
					{
						but_timeout.Enabled = true;
					}
					else but_timeout.Enabled = false;
					if (NBATeams[def.myTeam] == home_t) action = 2; else action = 1;
					goto zdespas;
				}
				else
				{
					if (NBATeams[def.myTeam] == home_t) home_attack = true; else home_attack = false;
					goto End;
				}

			naper:
				// Атака на корзину
				e = new string[18];
				if (rand.Next(150) < at.dunk)
				{
					if (!eng)
					{
						e[17] = at.fullName() + " выходит на кольцо и, сделав два шага, забивает мяч сверху одной рукой";
						e[16] = at.fullName() + " заканчивает проход двумя шагами и заносит мяч сверху";
						e[15] = at.fullName() + " завершает атаку выходом на пустое кольцо и броском сверху";
						e[14] = at.fullName() + " взлетает со штрафной линии и завершает прыжок броском сверху";
						e[13] = at.fullName() + " выходит на пустое кольцо и на прямых локтях делает мельницу двумя руками";
						e[12] = "Поджав ноги и занеся мяч за голову, " + at.fullName() + " атакует кольцо сверху";
						e[11] = at.fullName() + ", выпрыгивая с двух ног, забивает мяч сверху, широко раскинув ноги";
						e[10] = at.fullName() + " прыгает спиной к кольцу и забивает мяч сверху";
						e[9] = at.fullName() + " выходит на пустое кольцо и, занося мяч за голову, забивает сверху";
						e[8] = at.fullName() + " выходит на кольцо и, сделав два шага, забивает мяч сверху одной рукой";
						e[7] = at.fullName() + " заканчивает проход двумя шагами и заносит мяч сверху";
						e[6] = at.fullName() + " завершает атаку выходом на пустое кольцо и броском сверху";
						e[5] = at.fullName() + " обыграв защитника, взлетает со штрафной линии и завершает прыжок броском сверху";
						e[4] = at.fullName() + " обыграв защитника, проходит к кольцу и на прямых локтях делает мельницу двумя руками";
						e[3] = at.fullName() + ", поджав ноги и занося мяч за голову, через мгновение забивает его сверху";
						e[2] = at.fullName() + " уходит от защитника и, выпрыгивая с двух ног, забивает мяч сверху, широко раскинув ноги";
						e[1] = "Отрываясь от защитника, " + at.fullName() + " прыгает спиной к кольцу и забивает мяч сверху";
						e[0] = at.fullName() + " выходит на пустое кольцо и, занося мяч за голову, забивает сверху";
					}
					else
					{
						e[17] = at.fullName() + " enters to the key and dunks the ball by one hand";
						e[16] = at.fullName() + " jumps on the second step and brings the ball to the basket";
						e[15] = at.fullName() + " ends his attack by the dunk from the key";
						e[14] = at.fullName() + " flies from the foul line and dunks";
						e[13] = at.fullName() + " runs in the empty key and makes a two-hands-windmill dunk";
						e[12] = "Bringing the ball behind the head, " + at.fullName() + " dunks it home in the jump";
						e[11] = at.fullName() + " jumps up from two legs and dunks from the inside, rushing forth feet";
						e[10] = at.fullName() + " jumps up from the inside and dunks by the back to the basket";
						e[9] = at.fullName() + " goes in the empty key and, bringing the ball behind the head, dunks it home";
						e[8] = at.fullName() + " moves to the basket, jumps up and dunks the ball";
						e[7] = at.fullName() + " ends his drive by a dunk from the key";
						e[6] = at.fullName() + " goes to the basket and dunks from the jump";
						e[5] = at.fullName() + ", escaping the defender, jumps near the foul line and dunks in a hign fly";
						e[4] = at.fullName() + ", escaping the defender, drives to the basket and attacks it with a two-hands-windmill jam";
						e[3] = at.fullName() + " drives to the inside and dunks, having hang on the hoop";
						e[2] = at.fullName() + " jumps from the inside and dunks by two hands, leaving the defender behind";
						e[1] = "Leaving the defender, " + at.fullName() + " jumps by the back to the hoop and dunks the ball";
						e[0] = at.fullName() + " leaves defenders behind and jumps to the dunk from the paint";
					}

					// e[0] to e[8] hold half-court dunk texts and e[9] to e[17] fast-break texts.
					// Both branches add the same tr_jump gain.
					if (!fastbr)
					{
						// The tr_jump gain divides jump * 10 by at.rost2(), except when foot is 7,
						// where only the amplua part is added.
						if (at.foot != 7) at.tr_jump += (at.jump * 10 / at.rost2() + (7 - at.amplua) / 2);
						else at.tr_jump += (7 - at.amplua) / 2;
						// The text index is dunkCre / 10 - 6 plus a roll. Example: jump 95 and
						// dunkCre 85 give 2 + 0..2, so e[2] to e[4]. dunkCre 65 gives e[0] or
						// e[1], and lower ratings fall back to e[6] to e[8].
						if (at.jump > 89 && at.dunkCre > 79) S(e[rand.Next(3) + at.dunkCre / 10 - 6]);
						else if (at.dunkCre > 59) S(e[rand.Next(2) + at.dunkCre / 10 - 6]);
						else S(e[rand.Next(3) + 6]);
					}
					else
					{
						if (at.foot != 7)
							at.tr_jump += (at.jump * 10 / at.rost2() + (7 - at.amplua) / 2);
						else
							at.tr_jump += (7 - at.amplua) / 2;

						// Cleared here so that the forced finish applies once.
						fastbr = false;

						// The same index rule shifted by 9 into the fast-break texts, with e[15]
						// to e[17] as the fallback.
						if (at.jump > 89 && at.dunkCre > 79)
							S(e[rand.Next(3) + at.dunkCre / 10 - 6 + 9]);
						else if (at.dunkCre > 59)
							S(e[rand.Next(2) + at.dunkCre / 10 - 6 + 9]);
						else
							S(e[rand.Next(3) + 15]);
					}

					// Uncontested dunk success percent is dunk * ustal / 1000 / 2 + 60, with no
					// block roll.
					if (rand.Next(100) < at.dunk * at.ustal / 1000 / 2 + 60)
					{
						at.tr_dunk += (7 - at.amplua) / 2;
						at.tr_dunkCre += at.dunkCre / 20;
						goto l9;
					}
					else
					{
						if (!eng) S("Мяч вылетает из кольца");
						else S("But the ball jumps out of the hoop");
						NBATeams[at.myTeam].g_fga++;
						at.st_fg_attem++;
						at.tr_dunk++;
						at.tr_dunkCre++;

						Rebound(NBATeams[at.myTeam], at.cur_pos);
						goto End;
					}
				}

				// e is refilled with layup texts. Entries 3 to 5 name the personal defenders of
				// the SF, SG and PG slots.
				if (!eng)
				{
					e[9] = at.fullName() + ", набрав хорошую скорость, делает два шага и бросает мяч в корзину";
					e[8] = at.fullName() + " проходит под щит и нехитрым броском атакует кольцо";
					e[7] = at.fullName() + ", делая два шага, подкручивает мяч кончиками пальцев в кольцо";
					e[6] = at.fullName() + " выходит на пустое кольцо и делает классические два шага";
					e[5] = at.fullName() + " не позволяет догоняющему его " + NBATeams[at.myTeam].SF.pers_def.fullName() + " дотянуться до мяча и атакует из-под щита";
					e[4] = at.fullName() + " проскальзывает мимо догоняющего его " + NBATeams[at.myTeam].SG.pers_def.fullName() + " и атакует из-под кольца";
					e[3] = at.fullName() + " опережает догоняющего его " + NBATeams[at.myTeam].PG.pers_def.fullName() + " и бросает из-под кольца";
					e[2] = at.fullName() + " обыгрывает защитника и проходит под кольцо";
					e[1] = "Отрываясь от защитника, " + at.fullName() + " выполняет два шага";
					e[0] = at.fullName() + " атакует с двух шагов";
				}
				else
				{
					e[9] = at.fullName() + ", having gained good speed, moves to the paint and makes a layup";
					e[8] = at.fullName() + " goes to the inside and shoots from it";
					e[7] = at.fullName() + " moves to the low post and attacks with a fingerroll";
					e[6] = at.fullName() + " drive to the low post and attempts a layup from it";
					e[5] = at.fullName() + " doesn't allow to " + NBATeams[at.myTeam].SF.pers_def.fullName() + " to catch him up in the paint and attempts from there";
					e[4] = at.fullName() + " slides through " + NBATeams[at.myTeam].SG.pers_def.fullName() + " and attacks from under the basket";
					e[3] = at.fullName() + " advances " + NBATeams[at.myTeam].PG.pers_def.fullName() + "'s defense and attempts a fingerroll from the paint";
					e[2] = at.fullName() + " avoids the defender and attemtps a layup from the inside";
					e[1] = "Leaving the defender, " + at.fullName() + " goes to the paint and makes a fingerroll shot";
					e[0] = at.fullName() + " attacks with a layup";
				}

				// A half-court layup uses e[0] to e[2]; a fast break uses e[3] to e[9] and clears
				// fastbr.
				if (!fastbr)
				{
					S(e[rand.Next(3)]);
				}
				else
				{
					fastbr = false;
					S(e[rand.Next(7) + 3]);
				}

				// Success percent is inside * ustal / 1000 / 2 + 50. Example: inside 70 and ustal
				// 1000 give 85.
				if (rand.Next(100) < at.inside * at.ustal / 1000 / 2 + 50)
				{
					d = rand.Next(3);
					if (d == 0)
					{
						if (!eng) S("Два очка");
						else S("It's good, baby !");
					}
					else if (d == 1)
					{
						if (!eng) S("Мяч в сетке");
						else S("The ball in the net !");
					}
					else
					{
						if (!eng) S("Попал");
						else S("Successful !");
					}
					goto l9;
				}

				if (!eng) S("Мяч не залетает в кольцо");
				else S("The ball rolls around the hoop and just out");
				NBATeams[at.myTeam].g_fga++;
				at.st_fg_attem++;
				Rebound(NBATeams[at.myTeam], at.cur_pos);
				goto End;

			// Reached with d at or above 2 * lead, so a pass happens only when lead + pass is
			// larger than d, which needs pass above lead. Example: lead 30, pass 80 pass on rolls
			// 60 to 109.
			pas:
				// Пас
				if (d < at.lead + at.pass)
				{
					Pass(at, null);
					goto End;
				}
			// Also the target of ne_obygral when Perehv returns 0. Positions move 2 to 3, 9 to 6
			// and 8 to 7, and what_do continues.
			naper1:
				// Гонит мяч к кольцу
				if (at.cur_pos == 2) at.cur_pos = 3;
				if (at.cur_pos == 9) at.cur_pos = 6;
				if (at.cur_pos == 8) at.cur_pos = 7;

				what_do(at, def);
				goto End;

			ne_obygral:
				// Не обыграл
				if (def.agil / 4 > p)
				{
					// Перехват
					if (Perehv(at, def, false) == 0)
					{
						goto naper1;
					}
					else goto End;
				}

				// Если защитник не даёт себя обыграть
				d = rand.Next(4);
				// Four texts for a stopped attacker in this zone.
				if (d == 0) { if (!eng) S(def.fullName() + " не позволяет себя обыграть"); else S("Excellent defense by " + def.fullName()); }
				if (d == 1) { if (!eng) S(def.fullName() + " не даёт себя обыграть"); else S(def.fullName() + " shows a nice defense"); }
				if (d == 2) { if (!eng) S(def.fullName() + " уверенно защищается, не позволяя себя обыграть"); else S(def.fullName() + " confidently defends not allowing to avoid himself"); }
				if (d == 3) { if (!eng) S(def.fullName() + " уверенно защищается"); else S(def.fullName() + " confidently guards"); }
				// Увеличивает ростек защитника
				def.tr_defAw++;
				Pass(at, null);
				goto End;

			v_zone_bez_ved:
				// Нет ведения мяча
				d = rand.Next(2);
				if (def.speed > at.speed)
				{
					Pass(at, null);
					goto End;
				}

				if (at.cur_pos == 0 && d == 1) { if (!eng) S(at.fullName() + " начинает атаку в высоком темпе"); else S(at.fullName() + " continues the attack in high tempo"); }
				if (at.cur_pos == 1 && d == 1) { if (!eng) S(at.fullName() + " быстрый проход по центру площадки"); else S(at.fullName() + " quickly moves to the key"); }
				if (at.cur_pos == 4 && d == 1) { if (!eng) S(at.fullName() + " на скорости проходит слева вдоль лицевой "); else S(at.fullName() + " runs near the left sideline"); }
				if (at.cur_pos == 5 && d == 1) { if (!eng) S(at.fullName() + " начинает активные движения из-за трёхочковой, обыгрывая " + def.fullName()); else S(at.fullName() + " tries to drive inside from the arc against defending " + def.fullName()); }

				if (at.cur_pos == 0 && d == 0) { if (!eng) S(at.fullName() + " на скорости обыгрывает " + def.fullName()); else S(at.fullName() + " tries to run away from defending " + def.fullName()); }
				if (at.cur_pos == 1 && d == 0) { if (!eng) S(at.fullName() + " старается обыграть " + def.fullName() + " на скорости"); else S(at.fullName() + " tries to break " + def.fullName() + "'s defense by the speed"); }
				if (at.cur_pos == 4 && d == 0) { if (!eng) S(at.fullName() + " быстрым рывком начинает движение с левого фланга"); else S(at.fullName() + " relies on the fast drive to the baseline"); }
				if (at.cur_pos == 5 && d == 0) { if (!eng) S(at.fullName() + " прорывается слева вдоль лицевой"); else S(at.fullName() + " breaks to the paint"); }

				k = 1;
				if (at == raz && at.st_turnover - quat + 1 > 0) { k = 2; if (raz.toManyPotters()) k = 4; }

				// This traveling chance depends on flove, not drib: (100 - flove) / (1000 * k).
				// Example: flove 60 and k 1 give 4%.
				if (rand.Next(k * 1000) < 100 - at.flove) { probezh = true; goto probezhka; }
				// Speed duel, decided at l6.
				d = def.defAw - rand.Next(at.speed); p = rand.Next(100);
				goto l6;

			// Reached for positions outside 0, 1, 2, 4, 5, 8 and 9. A defender with hard more than
			// 5 above the attacker's forces a pass.
			pod_kolcom:
				// Борьба под кольцом
				d = rand.Next(2);
				if (def.hard - 5 > at.hard)
				{
					Pass(at, null);
					goto End;
				}

				if (at.cur_pos == 6 && d == 1) { if (!eng) S(at.fullName() + ", пытаясь вытеснить " + def.fullName() + " из зоны, двигается приставным шагом"); else S(at.fullName() + " drives out " + def.fullName() + " from under the basket"); }
				if (at.cur_pos == 3 && d == 1) { if (!eng) S(at.fullName() + " упирается в " + def.fullName() + " и пытается вытеснить его из зоны"); else S(at.fullName() + " tries to push out " + def.fullName() + " from the paint"); }
				if (at.cur_pos == 7 && d == 1) { if (!eng) S(at.fullName() + " пытется вытеснить корпусом " + def.fullName()); else S(at.fullName() + " tries to drive out " + def.fullName() + " defending the key"); }
				if (at.cur_pos == 6 && d == 0) { if (!eng) S(at.fullName() + " старается вытеснить " + def.fullName() + " из зоны силой"); else S(at.fullName() + " drives out " + def.fullName() + " from his position in the key"); }
				if (at.cur_pos == 3 && d == 0) { if (!eng) S(at.fullName() + " старается продавить обороняющего трёхсекундную зону " + def.fullName()); else S(at.fullName() + " uses the strength to push out " + def.fullName() + " from the post"); }
				if (at.cur_pos == 7 && d == 0) { if (!eng) S(at.fullName() + " продавливает " + def.fullName() + " корпусом"); else S(at.fullName() + " tries to drive out " + def.fullName() + " from the post, using the body strength"); }

				k = 1;
				if (at == raz && at.st_turnover - quat + 1 > 0) { k = 2; if (raz.toManyPotters()) k = 4; }

				if (rand.Next(k * 1000) < 100 - at.flove)
				{
					probezh = true;
					goto probezhka;
				}

				d = def.hard + def.posit / 10 - rand.Next(at.posit / 10 + at.hard);
				p = rand.Next(k * 100);
				// Offensive-foul chance is def.posit / 10 out of k * 100. Example: posit 70 and k
				// 1 give 7%.
				if (p < def.posit / 10)
				{
					// Фол в нападении
					at.tr_hard += 5 / (at.amplua / 2 + 1);
					int vid = rand.Next(3);
					if (vid == 0) { if (!eng) S(def.fullName() + " падает на паркет, и судья фиксирует фол в нападении " + at.fullName()); else S(def.fullName() + " falls on the ground and the referee sets the offensive foul for " + at.fullName()); }
					if (vid == 1) { if (!eng) S(at.fullName() + " сталкивает " + def.fullName() + " с ног, и судья фиксирует фол в нападении"); else S(at.fullName() + " forces " + def.fullName() + " down and the referee whistles the offensive foul"); }
					if (vid == 2) { if (!eng) S("Свисток судьи. " + at.fullName() + " зарабатывает фол в нападении против " + def.fullName()); else S("The referee whistles. " + at.fullName() + " is punished by the offensive foul against " + def.fullName()); }
					at.st_fouls++;
					at.st_turnover++;
					NBATeams[at.myTeam].g_turnov++;
					def.tr_posit += 2;
					prov_pers_foul(at);
					// Both home_t and away_t are offered substitutions here, each only when its
					// headCoach flag is false.
					if (!home_t.headCoach) Substitude(home_t);
					if (!away_t.headCoach) Substitude(away_t);
					if (ekran != null)
					{
						but_subs.Enabled = true;
						if (NBATeams[def.myTeam].headCoach == ob_obv && NBATeams[def.myTeam].g_timeouts > 0)
						{
							but_timeout.Enabled = true;
						}
						else but_timeout.Enabled = false;
						if (NBATeams[def.myTeam] == home_t) action = 2; else action = 1;
						goto zdespas;
					}
					else
					{
						if (NBATeams[def.myTeam] == home_t) home_attack = true; else home_attack = false;
						goto End;
					}
				}
				else
				{
					at.tr_hard += 5 / (at.amplua / 2 + 1);
					CPlayer perehvat;
					// The possible stealer is picked among PG, SG and SF in proportion to steal
					// ratings.
					d = NBATeams[def.myTeam].PG.steal + NBATeams[def.myTeam].SG.steal + NBATeams[def.myTeam].SF.steal;
					p = rand.Next(d);
					if (p < NBATeams[def.myTeam].PG.steal) perehvat = NBATeams[def.myTeam].PG;
					else if (p < NBATeams[def.myTeam].PG.steal + NBATeams[def.myTeam].SG.steal) perehvat = NBATeams[def.myTeam].SG;
					else perehvat = NBATeams[def.myTeam].SF;

					p = rand.Next(100);
					// The dunk needs p above def.hard minus a roll below at.hard, and at.dunk out
					// of 200. slam_dunk is set before handing the shot to Shot.
					if (p > def.hard - rand.Next(at.hard) && rand.Next(200) < at.dunk)
					{
						slam_dunk = true;
						Shot(at, def);
						goto End;
					}
					// A nonzero Perehv result ends the move; a zero result and a failed steal roll
					// both end in Pass, and the failed roll also raises def.tr_defAw.
					if (p < perehvat.agil / 4)
					{
						// Перехват
						if (Perehv(at, perehvat, false) != 0) goto End;
					}
					else def.tr_defAw++;
					Pass(at, null);
					goto End;
				}

			// Reached only by the traveling jumps, each of which sets probezh first.
			probezhka:
				// Пробежка
				if (probezh == ob_obv)
				{
					d = rand.Next(5);
					if (d == 0) { if (!eng) S("Судья фиксирует пробежку у " + at.fullName()); else S("Traveling is called by " + at.fullName()); }
					if (d == 1) { if (!eng) S("Лишние шаги на ведении у " + at.fullName()); else S("The referee calls traveling for " + at.fullName()); }
					if (d == 2) { if (!eng) S("Судья жестом показывает пробежку у " + at.fullName()); else S("Too many steps. Traveling of " + at.fullName()); }
					if (d == 3) { if (!eng) S("Двойное ведение у " + at.fullName() + ". Мяч переходит к сопернику"); else S("Traveling is called by " + at.fullName() + ". The ball goes to the opponent team"); }
					if (d == 4) { if (!eng) S("Судья останавливает игру. Пробежка у " + at.fullName()); else S("The referee stops the game because of " + at.fullName() + "'s traveling"); }
					// The turnover gives the ball to the defending team. With ekran set, the code
					// falls through to zdespas, which acts only if hrenvam is already set.
					at.st_turnover++;
					NBATeams[at.myTeam].g_turnov++;
					if (!NBATeams[at.myTeam].headCoach) Substitude(NBATeams[at.myTeam]);
					if (!NBATeams[def.myTeam].headCoach) Substitude(NBATeams[def.myTeam]);
					if (ekran != null)
					{
						but_subs.Enabled = true;
						if (NBATeams[def.myTeam].headCoach == ob_obv && NBATeams[def.myTeam].g_timeouts > 0)
						{
							but_timeout.Enabled = true;
							but_subs.Enabled = true;
						}
						else but_timeout.Enabled = false;
						if (NBATeams[def.myTeam] == home_t) action = 2; else action = 1;
					}
					else
					{
						if (NBATeams[def.myTeam] == home_t) home_attack = true; else home_attack = false;
						goto End;
					}
				}
			}

		// Handles turnovers flagged with hrenvam: it runs substitutions for teams without the
		// headCoach flag and clears the flag. It then either sets action 2 or 1 with the buttons
		// or sets home_attack, so the defending team gets the ball.
		zdespas:
			if (hrenvam == ob_obv)
			{
				if (!NBATeams[at.myTeam].headCoach) Substitude(NBATeams[at.myTeam]);
				if (!NBATeams[def.myTeam].headCoach) Substitude(NBATeams[def.myTeam]);
				if (ekran != null)
				{
					but_subs.Enabled = true;
					hrenvam = false;
					if (NBATeams[def.myTeam].headCoach == ob_obv && NBATeams[def.myTeam].g_timeouts > 0)
					{
						but_timeout.Enabled = true;
						but_subs.Enabled = true;
					}
					else but_timeout.Enabled = false;
					if (NBATeams[def.myTeam] == home_t) action = 2; else action = 1;
				}
				else
				{
					hrenvam = false;
					if (NBATeams[def.myTeam] == home_t) home_attack = true; else home_attack = false;
				}
			}
		// Single exit point; the empty statement gives the label something to mark.
		End:
			;
		}
	}
}
