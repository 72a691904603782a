/*
 * Simulates the opening of one possession for at_t against def_t. It prints the period and score,
 * then takes one of two paths. In the first, the defence is set to foul on purpose: toFinish is
 * set and the per-possession setup is skipped. In the second, it clears pass and zone state, may
 * let an AI coach call a timeout and substitutions, picks a ball handler and runs the backcourt
 * clock. After that the possession ends in a foul, an 8-second violation or pressure, or it is
 * passed on to what_do, obygr_na_ved, Pass, FreeThr or continue_attack. With ekran present, most
 * exits set action and enable buttons, then return so the UI can resume; without ekran the method
 * sets home_attack or continues directly.
 */
#pragma warning restore 1591

namespace TBM2010
{
	/// <summary>
	/// Основной класс дока. Содержит всю информацию об игре.
	/// </summary>
	public partial class CMyDoc : global::System.IDisposable
	{
		/// <summary>
		/// Полная атака
		/// </summary>
		/// <param name="at_t">Атакующая команда</param>
		/// <param name="def_t">Защищающаяся команда</param>
		public void full_attack(global::TBM2010.CTeam at_t, global::TBM2010.CTeam def_t)
		{
			int i;
			int j;
			int y;
			int shotTime = 0;
			int temp_exch;
			int temp_iq;
			int p1_iq;
			int p2_iq;
			int op;
			int tolko_trojka;
			int wert1;
			string quatText;
			string eng_suf;
			bool go;
			bool outOfBounds = false;
			// Resets mt.valid, the backcourt count that the 8-second checks below compare with 8
			// and advance through mt.validate.
			mt.valid = 0;
			showEkran = false;
			S(" ");

			if (!eng)
			{
				if (quat <= 4)
					quatText = quat + "-я четверть. Осталось ";
				else
					quatText = (quat - 4) + "-й овертайм. Осталось ";
			}
			else
			{
				// Overtimes reuse the quarter suffix logic on quat - 4, so quat 5 gives "1st
				// overtime" and quat 6 gives "2nd overtime".
				switch (quat > 4 ? quat - 4 : quat)
				{
					case 1: eng_suf = "st"; break;
					case 2: eng_suf = "nd"; break;
					case 3: eng_suf = "rd"; break;
					default: eng_suf = "th"; break;
				}

				if (quat <= 4)
					quatText = quat + eng_suf + " quarter. Time ";
				else
					quatText = (quat - 4) + eng_suf + " overtime. Time ";
			}

			showEkran = false;
			S(quatText + mt.show() + ". " + home_t.name + " " + home_t.g_points + " - " +
				away_t.g_points + " " + away_t.name);
			var toFinish = false;
			aft_zaslon = false;

			if (freq != 0)
				to.index = 0;

			// Deliberate-foul test: either def_t.folit is set, or an AI-coached defence trails by
			// 1 to 9 points with mt.minute at 0 from quarter 4 on; for example 100 to 95 gives a
			// lead of 5, so it fires, while a tie or a 10-point lead does not.
			if (def_t.folit == true || ((!def_t.headCoach) &&
				  quat > 3 && mt.minute == 0 && at_t.g_points -
				def_t.g_points < 10 && at_t.g_points - def_t.g_points > 0))
			{
				toFinish = true;
				if (ekran != null)
					ekran.Items.Clear();
			}
			else
			{
				passPost = 250;

				// Clears last_pass on seven bench slots per side, so home_subs and away_subs must
				// each hold at least seven entries.
				for (i = 0; i < 7; i++)
				{
					if (home_subs[i] != null && home_subs[i].last_pass != null)
						home_subs[i].last_pass = null;

					if (away_subs[i] != null && away_subs[i].last_pass != null)
						away_subs[i].last_pass = null;
				}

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
				at_t.C.last_pass = null;
				at_t.PF.last_pass = null;
				at_t.SF.last_pass = null;
				at_t.SG.last_pass = null;
				at_t.PG.last_pass = null;

				// Buttons stay disabled while the possession runs; only the branches that pause
				// for the UI enable them again.
				if (ekran != null)
				{
					but_subs.Enabled = false;
					but_timeout.Enabled = false;
					but_strat.Enabled = false;
				}

				//вначале атаки ищем лидера и проверяем, нужно ли до этого делать замену.
				if ((!at_t.headCoach) && at_t.g_timeouts > 0)
				{
					// && binds tighter than ||, so the test is: any starter with ustal below 500
					// and need unset, or foul trouble (st_fouls above quat, need unset) only while
					// quat < 4, or any injury; for example an SF with 3 fouls in quarter 2
					// triggers it, but not in quarter 4.
					if ((at_t.C.ustal < 500 && !at_t.C.need) || (
						 at_t.PF.ustal < 500 && !at_t.PF.need) ||
						  (at_t.SF.ustal < 500 && !at_t.SF.need) ||
						  (at_t.SG.ustal < 500 && !at_t.SG.need) ||
						  (at_t.PG.ustal < 500 && !at_t.PG.need) ||
						  ((at_t.C.st_fouls > quat && !at_t.C.need) ||
						  (at_t.PF.st_fouls > quat && !at_t.PF.need) ||
						  (at_t.SF.st_fouls > quat && !at_t.SF.need) ||
						  (at_t.SG.st_fouls > quat && !at_t.SG.need) ||
						   at_t.PG.st_fouls > quat && !at_t.PG.need)
						  && quat <
						   4 || at_t.C.injured == true ||
						   at_t.PF.injured == true ||
						   at_t.SF.injured == true ||
						   at_t.SG.injured == true ||
						   at_t.PG.injured == true)
					{
						// With ekran, the method stops after the timeout and substitution and
						// waits for the UI via action; without ekran the same call goes on with
						// the new lineup.
						Timeout(at_t);
						Substitude(at_t);

						if (ekran != null)
						{
							if (at_t == home_t)
								action = 2;
							else
								action = 1;
							but_subs.Enabled = true;
							return;
						}
					}
				}

				if (ekran != null)
					ekran.Items.Clear();

				/*сначала надо выбрать, кто будет с мячом: ставим разыгрывающего
				* если соотношение длины пасовки, срывов, а также * скорости
				* превышает соотношение других игроков.
				* Т.е. кидаем рандом и сравниваем с величинами
				* у конкретного игрока, чтобы понять,
				* кто с мячом */

				op = 0;
				// When the PG bonus applies, op is 40, so rand.Next(41 - op) is rand.Next(1),
				// always 0, and op / 4 takes off 10: the PG scores pass+drib+speed-10 with no
				// random part, instead of adding 0 to 40.
				if (at_t.PG.fg + at_t.PG.avoid + at_t.PG.inside > 179 && at_t.PG.pass < 80 && at_t.PG.pass > 49 && at_t.PG.started)
					op = 40;

				temp_exch = at_t.PG.pass + at_t.PG.drib + at_t.PG.speed + rand.Next(41 - op) - op / 4;
				temp_iq = at_t.SG.pass + at_t.SG.drib + at_t.SG.speed + rand.Next(50);
				p1_iq = at_t.SF.pass + at_t.SF.drib + at_t.SF.speed + rand.Next(60);
				p2_iq = at_t.PF.pass + at_t.PF.drib + at_t.PF.speed + rand.Next(70);

				// Ties go to PG, then SG, then SF; the C is never chosen as handler here.
				if (temp_exch >= temp_iq && temp_exch >= p1_iq && temp_exch >= p2_iq)
					raz = at_t.PG;
				else if (temp_iq >= temp_exch && temp_iq >= p1_iq && temp_iq >= p2_iq)
					raz = at_t.SG;
				else if (p1_iq >= temp_iq && p1_iq >= temp_exch && p1_iq >= p2_iq)
					raz = at_t.SF;
				else raz = at_t.PF;

				// Only in quarter 1 or an overtime is a handler equal to at_t.vbras swapped for
				// the PG; in other quarters the choice stands.
				if (raz == at_t.vbras) //мухлюем, чтобы случайно не получилось,
					                   //что он первый с мячом кидал три сек., а не
									   //последний.
					if (quat == 1 || quat > 4)
						raz = at_t.PG;

				// The advance takes 2 to 4 seconds, spent after the shot clock is reset to 24;
				// shotTime is reused in the 8-second messages.
				shotTime = rand.Next(3) + 2;
				mt.shot = 24;
				mt.validate(shotTime);
				// End_game result 3 leads to the hrenvam handoff at the end; any other positive
				// result ends the period through Next_quat.
				y = End_game(raz);

				if (y == 3)
				{
					hrenvam = true; //с мячом был позорный вратькам, надо менять местами команды и все равно делать
									//аут мяча.
					outOfBounds = true;
				}
				else if (y > 0 && y != 3)
				{
					Next_quat();
					return;
				}
			}

			// An End_game result of 3 above skips the whole possession and goes straight to the
			// hrenvam block.
			if (!outOfBounds)
			{
				// The foul target is the starter with the highest ft, checked PG, C, PF, SF, SG
				// with strict >, so a tie keeps the earlier player.
				if (toFinish == true)
				{
					raz = at_t.PG;

					if (at_t.C.ft > raz.ft)
						raz = at_t.C;

					if (at_t.PF.ft > raz.ft)
						raz = at_t.PF;

					if (at_t.SF.ft > raz.ft)
						raz = at_t.SF;

					if (at_t.SG.ft > raz.ft)
						raz = at_t.SG;
				}

				rasstanovka(at_t);
				play_schema = false;

				// A set play runs with chance 5% for freq 1, 10% for freq 2, 30% for freq 3 and
				// always for freq 4 or more; on a hit stra_rep[tactic] rises to at most 14 and the
				// other four entries of 0..4 fall, but not below -1.
				if (at_t.headCoach == true && freq != 0)
				{
					if (freq == 1 && rand.Next(100) < 5 || (freq == 2 &&
					rand.Next(100) < 10) || (freq == 3 && rand.Next(100) < 30) ||
					freq >= 4)
					{
						raz = at_t.PG;
						raz.cur_pos = to.positions[0];
						play_schema = true;

						if (stra_rep[tactic] < 14)
							stra_rep[tactic] = stra_rep[tactic] + 1;

						for (i = 0; i < 5; i++)
						{
							if (i != tactic && stra_rep[i] > -1)
								stra_rep[i] = stra_rep[i] - 1;
						}
					}
				}

				j = rand.Next(5);

				switch (j)
				{
					case 0: S(raz.fullName() + (!eng ? " получает мяч от партнёра и начинает атаку" : " gives the ball from the teammate and begins an attack")); break;
					case 1: S((!eng ? "С мячом " : "The ball in ") + raz.fullName() + (!eng ? ", и он уверенно направляет команду на половину соперника" : "'s hands and he directs the team to the opponents' half")); break;
					case 2: S((!eng ? "Мяч у " : "The attack begins by ") + raz.fullName() + (!eng ? ", и он направляется к кольцу соперника" : " on the halfcourt of his team")); break;
					case 3: if (raz.pos1 != "PG") S(raz.fullName() + (!eng ? " берёт на себя функцию разыгрывающего и начинает атаку" : " takes the playmaker role and begins an attack")); else S((!eng ? "С мячом " : "") + raz.fullName() + (!eng ? ". Атака " : " with the ball. ") + at_t.name + (!eng ? "" : " in offense")); break;
					default: S(raz.fullName() + (!eng ? " начинает атаку со своей половины площадки" : " begins an attack from under own basket")); break;
				}

				// With under four seconds left in the period the handler shoots from deep at once
				// and 5 seconds run off, before End_game checks the period again.
				if (mt.minute == 0 && mt.second < 4) //если час настал
				{
					Shot_fr_deep(raz);
					mt.validate(5);
				}

				y = End_game(raz);

				if (y == 3)
					hrenvam = true; //с мячом был позорный вратькам, надо менять местами команды и все равно
									//делать аут мяча.
				else if (y > 0 && y != 3)
				{
					Next_quat();
					return;
				}
				else
				{
					// The deliberate-foul test from the start is checked again here, after the
					// clock has moved.
					if (def_t.folit == true || ((!def_t.headCoach) && quat > 3 && mt.minute == 0 && at_t.g_points - def_t.g_points < 10 && at_t.g_points - def_t.g_points > 0))
					{
						y = rand.Next(3);

						switch (y)
						{
							case 0: S(raz.pers_def.fullName() + (!eng ? " тактически фолит на " : " tactically fouls on ") + raz.fullName()); break;
							case 1: S(raz.fullName() + (!eng ? " не успевает разыграть мяч, как на нём фолит " : " is fouled on the play by ") + raz.pers_def.fullName()); break;
							case 2: S((!eng ? "Судья фиксирует нарушение правил у " : "The referee whistles the foul to ") + raz.pers_def.fullName() + (!eng ? " на " : " on ") + raz.fullName()); break;
						}

						// The chance of a flagrant foul is aggr in 10000, so aggr 150 gives 1.5%;
						// tr_aggr rises by 15 to 20 and two free throws with the true flag end the
						// possession.
						if (rand.Next(10000) < raz.pers_def.aggr)
						{
							S(!eng ? "Судья фиксирует неспортивный фол" :
								"The referee defines the flagrant foul");
							raz.pers_def.tr_aggr += rand.Next(6) + 15;
							raz.pers_def.in_aggr = true;
							raz.pers_def.min_in_aggr +=
							rand.Next(raz.pers_def.aggr / 10) + 1;
							raz.pers_def.st_tec_foul++;
							raz.pers_def.st_fouls++;
							def_t.g_fouls++;
							def_t.quat_fouls++;
							prov_pers_foul(raz.pers_def);
							FreeThr(raz, 2, true);
							return;
						}
						else
						{
							// Integer division: amplua 1 adds 3 to tr_aggr, amplua 5 adds 1.
							raz.pers_def.tr_aggr += (7 - raz.pers_def.amplua) / 2;
							raz.pers_def.st_fouls++;
							def_t.g_fouls++;
							prov_pers_foul(raz.pers_def);
							def_t.quat_fouls++;

							// quat_fouls has already been incremented, so the fifth team foul of
							// the quarter and every later one give two free throws.
							if (def_t.quat_fouls > 4)
							{
								FreeThr(raz, 2, false);
								return;
							}

							if (!home_t.headCoach)
								Substitude(home_t);

							if (!away_t.headCoach)
								Substitude(away_t);

							if (ekran != null)
								but_subs.Enabled = true;

							/* разрешаем сделать тайм-аут, если имеются в запасе и
							 * атакующая команда под управлением пользователя */
							if (at_t.headCoach == true && at_t.g_timeouts > 0)
							{
								/* если имеются тайм-ауты, разрешаем сделать тайм-аут,
								 * возможность сделать замену уже есть.*/
								if (ekran != null)
								{
									but_timeout.Enabled = true;

									if (at_t == away_t)
									{
										// After a non-shooting foul the shot clock is raised to at
										// least 14: 9 becomes 14, while 20 stays.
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
							else if (ekran != null)
							{
								/* если в запасе нет таймаутов, просто ждем треп комментатора и продолжение игры,
								 * но к тому же позволяем сделать замену игроков. */
								if (at_t == away_t)
								{
									action = 3;
									if (mt.shot < 14) mt.shot = 14;
								}
								else
								{
									action = 4;
									if (mt.shot < 14) mt.shot = 14;
								}

								return;
							}

							// Without ekran there is no pause, so play resumes at once through
							// continue_attack.
							if (ekran == null)
							{
								if (mt.shot < 14) mt.shot = 14;
								continue_attack(at_t, def_t);
								return;
							}
						}
					}

					// An AI defence switches def_per to 4 only when rand.Next(lead) exceeds 5,
					// which needs a lead of at least 7; with a lead of 10, values 6 to 9 out of 0
					// to 9 give 40%.
					if (!def_t.headCoach)
					{
						y = at_t.g_points - def_t.g_points;

						if (y < 1)
							y = 1;

						if (rand.Next(y) > 5)
							def_t.def_per = 4;
					}

					/* потеря мяча */
					tolko_trojka = 1;

					// Multiplier for the violation roll: 1 normally, 2 once raz.st_turnover
					// reaches quat, 4 if toManyPotters also holds; a larger range lowers the
					// chance.
					if (raz.st_turnover >= quat)
					{
						tolko_trojka = 2;

						if (raz.toManyPotters())
							tolko_trojka = 4;
					}

					// For example def_per 4 and defAw 80 give 120, about 0.4% against 30000, or
					// about 0.1% with multiplier 4.
					y = rand.Next(tolko_trojka * 30000);

					if (def_t.def_per * 10 + raz.pers_def.defAw >= y)
					{
						y = rand.Next(2);

						// mt.valid is first filled up to 8, and each message case then runs off
						// another 8 - shotTime seconds.
						if (mt.valid < 8)
							mt.validate(8 - mt.valid);

						switch (y)
						{
							case 0: mt.validate(8 - shotTime); S(raz.fullName() + (!eng ? " замешкался на ведении и нарушил правило 8 секунд" : " is charged with the 8 seconds violation")); break;
							case 1: mt.validate(8 - shotTime); S(raz.fullName() + (!eng ? " задержался на своей половине, и судья фиксирует нарушение 8 секунд" : " is late on his own half and the referee whistles the 8 seconds violation")); break;
						}

						// Possession goes to def_t: with ekran through action and the buttons
						// (timeout only for a user-coached defence), otherwise through
						// home_attack.
						at_t.g_turnov++;
						raz.st_turnover++;

						if (!home_t.headCoach)
							Substitude(home_t);

						if (!away_t.headCoach)
							Substitude(away_t);

						if (ekran != null)
						{
							but_subs.Enabled = true; //запускаем процесс замены.

							if (def_t.headCoach == true)
								but_timeout.Enabled = true;

							if (def_t == home_t)
								action = 2;
							else
								action = 1;

							return;
						}

						if (def_t == home_t)
							home_attack = true;
						else
							home_attack = false;

						return;
					}
					else
					{
						/*переход в защиту */
						go = false;

						// Pressure needs def_per above 3 and a defender defAw above 69; an AI
						// defence always presses and falls back to def_per 3, while a user defence
						// presses only when rand.Next(def_per) > 1, which is 50% at def_per 4.
						if (def_t.def_per > 3 && raz.pers_def.defAw > 69)
						{
							if (def_t.headCoach != true || rand.Next(def_t.def_per) > 1)
							{
								if (def_t.headCoach != true)
									def_t.def_per = 3;

								// Backcourt time of 3 to 5 seconds is clipped so mt.valid plus
								// wert1 stays below 8; for example valid 4 with wert1 5 becomes 3.
								wert1 = rand.Next(3) + 3;

								if (mt.valid + wert1 >= 8)
									wert1 = 7 - mt.valid;

								mt.validate(wert1);
								y = rand.Next(10);
								go = true;
								switch (y)
								{
									case 0: S(raz.fullName() + (!eng ? " пересекает центральную линию, его прессингует " : " crosses the central line under ") + raz.pers_def.fullName() + (!eng ? "" : "'s pressure")); break;
									case 1: S((!eng ? "При пересечении центральной линии игрока встречает " : "Crossing the central line the player meets by ") + raz.pers_def.fullName()); break;
									// Cases 2 and 3 (when raz.defAw is above 69) hand the ball to
									// obygr_na_ved or Pass and return, so the End_game check below
									// is not reached.
									case 2:
										S((!eng ? "На половине соперника " : "On the opponents' half ") + raz.fullName() + (!eng ? " встречает жёсткий прессинг" : " has been met by hard pressure"));
										obygr_na_ved(raz, raz.pers_def);
										return;
									case 3:
										if (raz.defAw > 69)
										{
											S(raz.pers_def.fullName() + (!eng ? " встречает соперника жёстким прессингом" : " meets the opponent by pressure"));
											S(raz.fullName() + (!eng ? " вынужден отдать передачу" : " is forced to give a pass"));
											Pass(raz, null);
											return;
										}
										else
										{
											S((!eng ? "Против " : "") + raz.fullName() + (!eng ? " играет " : " plays against ") + raz.pers_def.fullName());
											S((!eng ? "Однако позволяет сопернику пересечь центральную линию" : "and hardly crosses the central line under defender's pressure"));
										}
										break;

									case 4: S(raz.fullName() + (!eng ? " переходит на половину " : " goes to the ") + NBATeams[raz.pers_def.myTeam].name + (!eng ? ", которые встречают его жёстким прессингом" : "' half who meet him by pressure")); break;
									case 5: S(raz.fullName() + (!eng ? " пересекает центральную линию" : " crosses the central line")); break;
									default: S(raz.fullName() + (!eng ? " переводит игру на половину соперника" : " comes on the opponent's half")); break;
								}
							}
						}

						y = End_game(raz);

						if (y == 3)
							hrenvam = true; //с мячом был позорный вратькам, надо менять местами команды и все равно делать аут мяча.
						else if (y > 0 && y != 3)
						{
							Next_quat();
							return;
						}
						else
						{
							// Without pressure the crossing takes 3 or 4 seconds, clipped in the
							// same way.
							if (go == false)
							{
								wert1 = rand.Next(2) + 3;

								if (mt.valid + wert1 >= 8)
									wert1 = 7 - mt.valid;

								mt.validate(wert1);
								y = rand.Next(10);
								switch (y)
								{
									// The team named is the one opposite raz's team, found by
									// comparing home_t with NBATeams[raz.myTeam].
									case 0: S((!eng ? "Игра перешла на половину " : "Game goes on the halfcourt of the ") + ((home_t == NBATeams[raz.myTeam]) ? away_t.name : home_t.name)); break;
									case 1: S((!eng ? "Атака продолжается на половине " : "The attack proceeds on the ") + ((home_t == NBATeams[raz.myTeam]) ? away_t.name : home_t.name) + (!eng ? "" : "' halfcourt")); break;
									case 2: S(((home_t == NBATeams[raz.myTeam]) ? away_t.name : home_t.name) + (!eng ? " встречают соперника на своей половине" : " meet the opponents on ") + (!eng ? "" : ((home_t == NBATeams[raz.myTeam]) ? "their halfcourt" : "the halfcourt"))); break;
									case 3: S((!eng ? "Продолжается атака, ведомая, " : "The attack led by ") + raz.fullName() + (!eng ? "" : " goes on the opponent's half")); break;
									case 4: S(at_t.name + (!eng ? " продолжают атаку" : " continue the attack")); break;
									case 5: S(raz.fullName() + (!eng ? " пересекает центральную линию" : " crosses the central line")); break;
									case 6: S(raz.fullName() + (!eng ? " переводит игру на половину соперника" : " comes on the opponents' half")); break;
									default: S(raz.fullName() + (!eng ? " переводит атаку на половину соперника" : " lead the attack through the central line")); break;
								}
							}

							// The half-court possession goes on in what_do.
							what_do(raz, raz.pers_def);
							return;
						}
					}
				}
			}

			// hrenvam can be set by any of the three End_game checks; it is cleared here and
			// possession passes to def_t, with the timeout button enabled only for a user-coached
			// defence that has timeouts left.
			if (hrenvam == true)
			{
				if (!at_t.headCoach)
					Substitude(at_t);
				if (!def_t.headCoach)
					Substitude(def_t);
				if (ekran != null)
				{
					but_subs.Enabled = true;
					hrenvam = false;

					if (def_t.headCoach == true && def_t.g_timeouts > 0)
						but_timeout.Enabled = true;
					else but_timeout.Enabled = false;

					if (def_t == home_t)
						action = 2;
					else
						action = 1;
				}
				else
				{
					hrenvam = false;
					if (def_t == home_t) home_attack = true; else home_attack = false;
				}
			}
		}
	}
}
