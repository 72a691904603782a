/*
 * Simulates one day of the AI clubs on the free market, first for staff and then for players, and
 * then refreshes this form. In the first pass, each team that lacks the president flag bids for a
 * free head coach, a free manager and lower staff, but only until day 184. The winning bid is
 * written into the candidate's bestPr_team, bestPr_wage, days_left and years, and news is posted
 * to MyGame's message list. The second pass runs only up to day 117: it works out each team's
 * positional needs from its roster plus pending offers (predC to predPG) and bids for free agents.
 * Both passes read MyGame.freePerconal and MyGame.freeAgents up to the first null entry, so a bid
 * placed by an earlier team sets the bar that later teams must beat. When season is set only the
 * team held in team is processed, and the form refresh at the end runs only when season is false.
 */
namespace TBM2010 {

  public partial class FormFA : System.Windows.Forms.Form {

	/// <summary>
	/// The exit flag only suppresses the grid, link label and day label updates at the end; After()
	/// and the days decrement still run whenever season is false and the day is at most 117.
	/// </summary>
	public void SimulateDay(bool exit) {
		// ИИ клубов на рынке агентов
		var random = new System.Random();

		// nd uses 1000 as a marker for "no free agent picked by the first scan"; the other
		// counters are reused across both passes.
		int i, j, kp, p, n, o, nd;
		string k_eng, h_eng;

		for (int t = 0; t < MyGame.kolvo_teams; t++) {
			// In season only the team whose index is in team is handled; off-season every club is
			// simulated.
			if (season && team != t) continue;
			// тренера
			if (MyGame.NBATeams[t].president || MyGame.cur_day > 184) continue;
			// t_hc and t_man record whether this team already holds the top bid on some free head
			// coach or manager, so it does not open a second bid for the same post.
			bool t_hc = false;
			bool t_man = false;
			int e_ai = 0;
			// freePerconal is scanned until its first null entry; the array must contain a null
			// after its last person or the index runs past the end.
			while (MyGame.freePerconal[e_ai] != null) {
				if (MyGame.freePerconal[e_ai].headCoach && MyGame.freePerconal[e_ai].bestPr_team == t) {
					t_hc = true;
				}
				if (MyGame.freePerconal[e_ai].manager && MyGame.freePerconal[e_ai].bestPr_team == t) {
					t_man = true;
				}
				++e_ai;
			}

			///////////////////////////
			// ищем главного тренера //
			//////////////////////////

			if (MyGame.freePerconal[0] != null && ((MyGame.NBATeams[t].bot_headCoach == null && !t_hc) || (season && !t_hc && MyGame.NBATeams[t].bot_headCoach != MyGame.user))) {
				// средний контракт по лиге главных тренеров
				double t_vse_contrD = 0;
				// The mean of Vse_ContrD over all teams is the league baseline; what this team's
				// Budget exceeds it by becomes the room for a premium.
				int t_free_budget = 0;
				double fc1 = 0;

				for (int t_i = 0; t_i < MyGame.kolvo_teams; t_i++) {
					t_vse_contrD += MyGame.NBATeams[t_i].Vse_ContrD();
				}
				t_vse_contrD /= MyGame.kolvo_teams;

				// свободный бюджет //
				/////////////////////
				t_free_budget = (int)(MyGame.NBATeams[t].Budget() - t_vse_contrD);
				// The budget is truncated to int and raised to at least 1 because it is passed to
				// random.Next, which throws on a negative bound; with 1 the draw is always 0.
				if (t_free_budget < 1) t_free_budget = 1;

				////////////////////////////
				// доказываем свои правда //
				///////////////////////////
				p = 0;
				// Only the leading run of head-coach entries is examined: the loop stops at the
				// first entry that is not a head coach, so head coaches must sit at the front of
				// freePerconal to be reached.
				while (MyGame.freePerconal[p] != null && MyGame.freePerconal[p].headCoach == true) {
					// Off-season, if the candidate already has a bid, the offer is wageWant times
					// (1 + Next(budget)/100 + Next(43 - prestige_place)/100). For example,
					// wageWant 2.0 with draws 5 and 20 gives 2.0 + 0.1 + 0.4 = 2.5. prestige_place
					// must not exceed 43, or Next gets a negative bound.
					if (!season && MyGame.freePerconal[p].avaliable && MyGame.freePerconal[p].headCoach && MyGame.freePerconal[p].bestPr_wage > 0) {
						fc1 = MyGame.freePerconal[p].wageWant() + MyGame.freePerconal[p].wageWant() * random.Next(t_free_budget) / 100d + MyGame.freePerconal[p].wageWant() * random.Next(43 - MyGame.NBATeams[t].prestige_place) / 100d;
					} else if (!season && MyGame.freePerconal[p].avaliable && MyGame.freePerconal[p].headCoach) {
						// A candidate with no bid yet (bestPr_wage not above 0) is offered exactly
						// his asking wage.
						fc1 = MyGame.freePerconal[p].wageWant();
					} else if (season && MyGame.freePerconal[p].headCoach && (MyGame.NBATeams[t].bot_headCoach == null || (MyGame.NBATeams[t].bot_headCoach.years < 3 && (MyGame.NBATeams[t].bot_headCoach.Overall() + 20) < MyGame.freePerconal[p].Overall())) && MyGame.freePerconal[p].bestPr_wage > 0) {
						fc1 = MyGame.freePerconal[p].wageWant() + MyGame.freePerconal[p].wageWant() * random.Next(t_free_budget) / 100d + MyGame.freePerconal[p].wageWant() * random.Next(43 - MyGame.NBATeams[t].prestige_place) / 100d;
					} else if (season && MyGame.freePerconal[p].headCoach && (MyGame.NBATeams[t].bot_headCoach == null || (MyGame.NBATeams[t].bot_headCoach.years < 3 && (MyGame.NBATeams[t].bot_headCoach.Overall() + 20) < MyGame.freePerconal[p].Overall()))) {
						fc1 = MyGame.freePerconal[p].wageWant();
					} else {
						// Entries that fit none of the branches (unavailable off-season, or not an
						// upgrade in season) are skipped.
						++p;
						continue;
					}
					// The bid replaces the stored one only when strictly higher; an equal offer
					// leaves the earlier team in front.
					if (MyGame.freePerconal[p].bestPr_wage < fc1) {

						// новость //
						////////////
						string t_s3, t_s2;

						// t_s2 (negotiation) and t_s3 (better offer) are built only to match
						// against existing messages; the news actually posted is composed again
						// below.
						if (!eng) {
							t_s3 = MyGame.NBATeams[t].fullName() + " представили более выгодное предложение для " + MyGame.freePerconal[p].fullName() + " о назначении его на пост главного тренера";
							t_s2 = MyGame.NBATeams[t].fullName() + " ведут переговоры с " + MyGame.freePerconal[p].fullName() + " о назначении его на пост главного тренера.";
						} else {
							t_s3 = "The " + MyGame.NBATeams[t].fullName() + " have presented more favourable offer for " + MyGame.freePerconal[p].fullName() + " about his assignment to the post of the head coach";
							t_s2 = "The " + MyGame.NBATeams[t].fullName() + " negotiate with " + MyGame.freePerconal[p].fullName() + " about his assignment to the head coach post";
						}

						// After MessageShowLast, the do-while checks the message at cur_message
						// and steps back with MessagePrev until that returns false or a match is
						// found.
						MyGame.MessageShowLast();
						bool t_new = false;
						if (MyGame.mail_text[MyGame.cur_message] != null) {
							do {
								// Only the final 60 characters are compared, and both texts must
								// be longer than 60. A same-day match of either wording is
								// deleted, so at most one such news item per candidate remains for
								// the date.
								if (((MyGame.mail_text[MyGame.cur_message].Length - 60) > 0 && (t_s2.Length - 60) > 0) && ((MyGame.mail_text[MyGame.cur_message].Substring(MyGame.mail_text[MyGame.cur_message].Length - 60) == t_s2.Substring((t_s2.Length - 60))) && MyGame.ReturnDate() == MyGame.mail_date[MyGame.cur_message])) {
									MyGame.MessageDelete();
									break;
								} else if (((MyGame.mail_text[MyGame.cur_message].Length - 60) > 0 && (t_s3.Length - 60) > 0) && ((MyGame.mail_text[MyGame.cur_message].Substring(MyGame.mail_text[MyGame.cur_message].Length - 60) == t_s3.Substring((t_s3.Length - 60))) && MyGame.ReturnDate() == MyGame.mail_date[MyGame.cur_message])) {
									MyGame.MessageDelete();
									break;
								} else if (((MyGame.mail_text[MyGame.cur_message].Length - 60) > 0 && (t_s2.Length - 60) > 0) && (MyGame.mail_text[MyGame.cur_message].Substring(MyGame.mail_text[MyGame.cur_message].Length - 60) == t_s2.Substring((t_s2.Length - 60)))) {
									t_new = true;
									break;
								}
							} while (MyGame.MessagePrev());
						}

						if (!eng) {
							// News is posted only for candidates with Overall above 59; weaker
							// hires update the bid silently.
							if (!t_new && MyGame.freePerconal[p].Overall() > 59) MyGame.MessageAdd("Контракты", "Новости", MyGame.NBATeams[t].fullName() + " ведут переговоры с " + MyGame.freePerconal[p].fullName() + " о назначении его на пост главного тренера.");
							else if (t_new && MyGame.freePerconal[p].Overall() > 59) MyGame.MessageAdd("Контракты", "Новости", MyGame.NBATeams[t].fullName() + " представили более выгодное предложение для " + MyGame.freePerconal[p].fullName() + " о назначении его на пост главного тренера.");
						} else {
							if (!t_new && MyGame.freePerconal[p].Overall() > 59) MyGame.MessageAdd("Contracts", "News", "The " + MyGame.NBATeams[t].fullName() + " negotiate with " + MyGame.freePerconal[p].fullName() + " about his assignment to the head coach post");
							else if (t_new && MyGame.freePerconal[p].Overall() > 59) MyGame.MessageAdd("Contracts", "News", "The " + MyGame.NBATeams[t].fullName() + " have presented more favourable offer for " + MyGame.freePerconal[p].fullName() + " about his assignment to the post of the head coach");
						}

						MyGame.freePerconal[p].bestPr_team = t;
						MyGame.freePerconal[p].bestPr_wage = fc1;
						// days_left starts at 4 with every new top bid, and years is drawn
						// uniformly from 1 to want_years.
						MyGame.freePerconal[p].days_left = 4;
						MyGame.freePerconal[p].years = random.Next(MyGame.freePerconal[p].want_years()) + 1;
						// The break limits a team to one head-coach bid per day.
						break;
					} else {
						++p;
						continue;
					}
				}
			}

			////////////////////////////
			// ищем главного менеджера//
			////////////////////////////

			if (MyGame.NBATeams[t].bot_manager == null && !t_man || season && !t_man && MyGame.NBATeams[t].bot_manager != MyGame.user) {

				// средний контракт по лиге главных тренеров
				double t_vse_contrM = 0;
				// Unlike the coach block, there is no check that freePerconal[0] exists; the while
				// below simply does not run on an empty list. The condition above reads as (no
				// manager and no bid) or (season, no bid, and manager not the user), since &&
				// binds before ||.
				int t_free_budgetM = 0;
				double fc2 = 0;

				for (int t_i = 0; t_i < MyGame.kolvo_teams; t_i++) {
					t_vse_contrM += MyGame.NBATeams[t_i].Vse_ContrD();
				}
				t_vse_contrM /= MyGame.kolvo_teams;

				// свободный бюджет //
				/////////////////////
				t_free_budgetM = (int)(MyGame.NBATeams[t].Budget() - t_vse_contrM);
				if (t_free_budgetM < 1) t_free_budgetM = 1;

				////////////////////////////
				// доказываем свои правда //
				///////////////////////////
				n = 0;
				// The scan covers head coaches and managers; the first entry that is neither
				// reaches the final break and ends the loop. Head coaches fall through to the else
				// branch and are skipped.
				while (MyGame.freePerconal[n] != null) {
					if ((MyGame.freePerconal[n].headCoach || MyGame.freePerconal[n].manager)) {
						if (!season && MyGame.freePerconal[n].avaliable && MyGame.freePerconal[n].manager && MyGame.freePerconal[n].bestPr_wage > 0) {
							// Here the budget premium is not random: wageWant * t_free_budgetM /
							// 100 is added in full. For example, wageWant 1.5, budget 20 and a
							// prestige draw of 10 give 1.5 + 0.3 + 0.15 = 1.95.
							fc2 = MyGame.freePerconal[n].wageWant() + MyGame.freePerconal[n].wageWant() * t_free_budgetM / 100d + MyGame.freePerconal[n].wageWant() * random.Next(43 - MyGame.NBATeams[t].prestige_place) / 100d;
						} else if (!season && MyGame.freePerconal[n].avaliable && MyGame.freePerconal[n].manager) {
							fc2 = MyGame.freePerconal[n].wageWant();
						} else if (season && MyGame.freePerconal[n].manager && (MyGame.NBATeams[t].bot_manager == null || (MyGame.NBATeams[t].bot_manager.years < 3 && (MyGame.NBATeams[t].bot_manager.Overall() + 20) < MyGame.freePerconal[n].Overall())) && MyGame.freePerconal[n].bestPr_wage > 0) {
							fc2 = MyGame.freePerconal[n].wageWant() + MyGame.freePerconal[n].wageWant() * t_free_budgetM / 100d + MyGame.freePerconal[n].wageWant() * random.Next(43 - MyGame.NBATeams[t].prestige_place) / 100d;
						} else if (season && MyGame.freePerconal[n].manager && (MyGame.NBATeams[t].bot_manager == null || (MyGame.NBATeams[t].bot_manager.years < 3 && (MyGame.NBATeams[t].bot_manager.Overall() + 20) < MyGame.freePerconal[n].Overall()))) {
							fc2 = MyGame.freePerconal[n].wageWant();
						} else {
							n++;
							continue;
						}
						// A successful bid falls out of this if to the break after it, so at most
						// one manager bid per team per day.
						if (MyGame.freePerconal[n].bestPr_wage < fc2) {

							// новость //
							////////////
							string t_s2, t_s3;

							if (!eng) {
								t_s3 = MyGame.NBATeams[t].fullName() + " представили более выгодное предложение для " + MyGame.freePerconal[n].fullName() + " о назначении его на пост главного менеджера.";
								t_s2 = MyGame.NBATeams[t].fullName() + " ведут переговоры с " + MyGame.freePerconal[n].fullName() + " о назначении его на пост главного менеджера.";
							} else {
								t_s3 = "The " + MyGame.NBATeams[t].fullName() + " have presented more favourable offer for " + MyGame.freePerconal[n].fullName() + " about his assignment to the post of the general manager";
								t_s2 = "The " + MyGame.NBATeams[t].fullName() + " negotiate with " + MyGame.freePerconal[n].fullName() + " about his assignment to the manager post";
							}

							MyGame.MessageShowLast();
							bool t_new = false;
							// This version checks for a null message before comparing and leaves
							// the loop itself when MessagePrev returns false.
							while (MyGame.mail_text[MyGame.cur_message] != null) {
								if (((MyGame.mail_text[MyGame.cur_message].Length - 60) > 0 && (t_s2.Length - 60) > 0) && ((MyGame.mail_text[MyGame.cur_message].Substring(MyGame.mail_text[MyGame.cur_message].Length - 60) == t_s2.Substring((t_s2.Length - 60))) && MyGame.ReturnDate() == MyGame.mail_date[MyGame.cur_message])) {
									MyGame.MessageDelete();
									break;
								} else if (((MyGame.mail_text[MyGame.cur_message].Length - 60) > 0 && (t_s3.Length - 60) > 0) && ((MyGame.mail_text[MyGame.cur_message].Substring(MyGame.mail_text[MyGame.cur_message].Length - 60) == t_s3.Substring((t_s3.Length - 60))) && MyGame.ReturnDate() == MyGame.mail_date[MyGame.cur_message])) {
									MyGame.MessageDelete();
									break;
								} else if (((MyGame.mail_text[MyGame.cur_message].Length - 60) > 0 && (t_s2.Length - 60) > 0) && (MyGame.mail_text[MyGame.cur_message].Substring(MyGame.mail_text[MyGame.cur_message].Length - 60) == t_s2.Substring((t_s2.Length - 60)))) {
									t_new = true;
									break;
								} else if (!MyGame.MessagePrev()) break;
							};

							if (!eng) {
								if (!t_new && MyGame.freePerconal[n].Overall() > 59) MyGame.MessageAdd("Контракты", "Новости", MyGame.NBATeams[t].fullName() + " ведут переговоры с " + MyGame.freePerconal[n].fullName() + " о назначении его на пост главного менеджера.");
								else if (t_new && MyGame.freePerconal[n].Overall() > 59) MyGame.MessageAdd("Контракты", "Новости", MyGame.NBATeams[t].fullName() + " представили более выгодное предложение для " + MyGame.freePerconal[n].fullName() + " о назначении его на пост главного менеджера.");
							} else {
								if (!t_new && MyGame.freePerconal[n].Overall() > 59) MyGame.MessageAdd("Contracts", "News", "The " + MyGame.NBATeams[t].fullName() + " negotiate with " + MyGame.freePerconal[n].fullName() + " about his assignment to the manager post");
								else if (t_new && MyGame.freePerconal[n].Overall() > 59) MyGame.MessageAdd("Contracts", "News", "The " + MyGame.NBATeams[t].fullName() + " have presented more favourable offer for " + MyGame.freePerconal[n].fullName() + " about his assignment to the post of the general manager");
							}

							MyGame.freePerconal[n].bestPr_team = t;
							MyGame.freePerconal[n].bestPr_wage = fc2;
							MyGame.freePerconal[n].days_left = 4;
							// The manager bid is recorded the same way as a coach bid: 4 days to
							// decide and a random term of 1 to want_years.
							MyGame.freePerconal[n].years = random.Next(MyGame.freePerconal[n].want_years()) + 1;
						} else {
							n++;
							continue;
						}
					}
					break;
				}
			}

			// With no free staff slot the team also skips the lower-staff bidding.
			if (MyGame.NBATeams[t].FreeSpacePers() < 1) continue;

			// штатники клубов
			////////////////
			int t_perc = 0;
			// t_perc counts the lower staff (neither manager nor head coach) on whom this team
			// already holds the top bid.
			o = 0;
			while (MyGame.freePerconal[o] != null) {
				if (!MyGame.freePerconal[o].manager && !MyGame.freePerconal[o].headCoach && MyGame.freePerconal[o].bestPr_team == t) {
					t_perc++;
				}
				o++;
			}
			// The occupied slots are the hired staff (10 - FreeSpacePers) plus pending bids. For
			// example, 3 free slots and 2 pending bids give 7 + 2 = 9, which is below 10, so one
			// more bid is allowed.
			if (((t_perc) + (10 - MyGame.NBATeams[t].FreeSpacePers())) < 10) { // еще есть вакантные места в работе с штатниками

				// узнаем проблемы в команде
				///////////////////////////
				short teamProbl_off = 0; // навыки главного тренера по атакеs
				// Each teamProbl value sums the Overall of staff in that role, hired or bid on; a
				// low sum marks a need, judged against the thresholds in the bidding loop.
				short teamProbl_def = 0; // по защите
				short teamProbl_tec = 0; // тренера по игровым схемам
				short teamProbl_fit = 0; // физ подготовке
				short teamProbl_psyh = 0; // психологов
				short teamProbl_scout = 0; // скаутов
				short teamProbl_doctor = 0; // врачей

				// свои тренера и прочие штатники //
				/////////////////////////////////
				for (o = 0; o < 10; o++) { // тренера
					if (MyGame.NBATeams[t].personal[o] != null && MyGame.NBATeams[t].personal[o].off_tren) {
						teamProbl_off += (short)MyGame.NBATeams[t].personal[o].Overall();
						continue;
					}
					if (MyGame.NBATeams[t].personal[o] != null && MyGame.NBATeams[t].personal[o].def_tren) {
						teamProbl_def += (short)MyGame.NBATeams[t].personal[o].Overall();
						continue;
					}
					if (MyGame.NBATeams[t].personal[o] != null && MyGame.NBATeams[t].personal[o].tec_tren) {
						teamProbl_tec += (short)MyGame.NBATeams[t].personal[o].Overall();
						continue;
					}
					if (MyGame.NBATeams[t].personal[o] != null && MyGame.NBATeams[t].personal[o].fit_tren) {
						teamProbl_fit += (short)MyGame.NBATeams[t].personal[o].Overall();
						continue;
					}
					if (MyGame.NBATeams[t].personal[o] != null && MyGame.NBATeams[t].personal[o].psyholog) {
						teamProbl_psyh += (short)MyGame.NBATeams[t].personal[o].Overall();
						continue;
					}
					if (MyGame.NBATeams[t].personal[o] != null && MyGame.NBATeams[t].personal[o].scout) {
						teamProbl_scout += (short)MyGame.NBATeams[t].personal[o].Overall();
						continue;
					}
					if (MyGame.NBATeams[t].personal[o] != null && MyGame.NBATeams[t].personal[o].doctor) {
						teamProbl_doctor += (short)MyGame.NBATeams[t].personal[o].Overall();
					}
				}
				int l = 0;
				// Pending bids add to every role flag the free person has, unlike the hired staff
				// above.
				while (MyGame.freePerconal[l] != null) {
					if (MyGame.freePerconal[l].bestPr_team == t && MyGame.freePerconal[l].off_tren) {
						teamProbl_off += (short)MyGame.freePerconal[l].Overall();
					}
					if (MyGame.freePerconal[l].bestPr_team == t && MyGame.freePerconal[l].def_tren) {
						teamProbl_def += (short)MyGame.freePerconal[l].Overall();
					}
					if (MyGame.freePerconal[l].bestPr_team == t && MyGame.freePerconal[l].tec_tren) {
						teamProbl_tec += (short)MyGame.freePerconal[l].Overall();
					}
					if (MyGame.freePerconal[l].bestPr_team == t && MyGame.freePerconal[l].fit_tren) {
						teamProbl_fit += (short)MyGame.freePerconal[l].Overall();
					}
					if (MyGame.freePerconal[l].bestPr_team == t && MyGame.freePerconal[l].psyholog) {
						teamProbl_psyh += (short)MyGame.freePerconal[l].Overall();
					}
					if (MyGame.freePerconal[l].bestPr_team == t && MyGame.freePerconal[l].scout) {
						teamProbl_scout += (short)MyGame.freePerconal[l].Overall();
					}
					if (MyGame.freePerconal[l].bestPr_team == t && MyGame.freePerconal[l].doctor) {
						teamProbl_doctor += (short)MyGame.freePerconal[l].Overall();
					}
					l++;
				}


				// средний контракт по лиге штатников
				double t_vse_contr = 0;
				int t_free_budget = 0;
				double fc2 = 0;

				// The same league-mean baseline as for coaches gives the room for the staff
				// premium.
				for (int t_i = 0; t_i < MyGame.kolvo_teams; t_i++) {
					t_vse_contr += MyGame.NBATeams[t_i].Vse_ContrD();
				}
				t_vse_contr /= MyGame.kolvo_teams;

				// свободный бюджет //
				/////////////////////
				t_free_budget = (int)(MyGame.NBATeams[t].Budget() - t_vse_contr);
				if (t_free_budget < 1) t_free_budget = 1;

				////////////////////////////
				// доказываем свои правда //
				///////////////////////////

				kp = 0;
				// t_perc2 is recounted for every candidate because bids made in this loop raise
				// it; once the slots are full the loop ends.
				while (MyGame.freePerconal[kp] != null) {
					short t_perc2 = 0;
					int e = 0;
					while (MyGame.freePerconal[e] != null) {
						if (!MyGame.freePerconal[e].manager && !MyGame.freePerconal[e].headCoach && MyGame.freePerconal[e].bestPr_team == t) {
							t_perc2++;
						}
						e++;
					}
					if (((t_perc2) + (10 - MyGame.NBATeams[t].FreeSpacePers())) >= 10) break; // нет вакантных мест в работе с штатниками

					// если нужен то доказываем свое превосходство
					if (!MyGame.freePerconal[kp].avaliable || MyGame.freePerconal[kp].bestPr_team == t) {
						kp++;
						continue; //стр. занят
					}
					// A candidate is wanted if his role's sum is under its threshold: 95 for
					// attack, defence and fitness coaches, 90 for the tactics coach, 50 for
					// psychologist and doctor, and 30 for scout.
					if (((teamProbl_off < 95 && MyGame.freePerconal[kp].off_tren) || (teamProbl_def < 95 && MyGame.freePerconal[kp].def_tren) || (teamProbl_tec < 90 && MyGame.freePerconal[kp].tec_tren) || (teamProbl_fit < 95 && MyGame.freePerconal[kp].fit_tren) || (teamProbl_psyh < 50 && MyGame.freePerconal[kp].psyholog) || (teamProbl_scout < 30 && MyGame.freePerconal[kp].scout) || ((teamProbl_doctor < 50 && MyGame.freePerconal[kp].doctor)))) { // нужен
						// With a rival bid present the offer is wageWant times (1 +
						// Next(budget)/100 + Next(3)/10), so at most 20% above the budget part.
						// For example, wageWant 1.0 with draws 3 and 2 gives 1.0 + 0.03 + 0.2 =
						// 1.23.
						if (MyGame.freePerconal[kp].bestPr_wage > 0) fc2 = MyGame.freePerconal[kp].wageWant() + MyGame.freePerconal[kp].wageWant() * random.Next(t_free_budget) / 100d + MyGame.freePerconal[kp].wageWant() * random.Next(3) / 10d;
						else fc2 = MyGame.freePerconal[kp].wageWant();

						if (MyGame.freePerconal[kp].bestPr_wage < fc2) {
							MyGame.freePerconal[kp].bestPr_team = t;
							MyGame.freePerconal[kp].bestPr_wage = fc2;
							MyGame.freePerconal[kp].days_left = 4;
							MyGame.freePerconal[kp].years = random.Next(MyGame.freePerconal[kp].want_years()) + 1;
							// The new hire's Overall is added to his role's sum, so further
							// candidates for a role that is now covered fail the threshold test.
							if (MyGame.freePerconal[kp].off_tren) teamProbl_off = (short)(teamProbl_off + MyGame.freePerconal[kp].Overall());
							if (MyGame.freePerconal[kp].def_tren) teamProbl_def = (short)(teamProbl_def + MyGame.freePerconal[kp].Overall());
							if (MyGame.freePerconal[kp].tec_tren) teamProbl_tec = (short)(teamProbl_tec + MyGame.freePerconal[kp].Overall());
							if (MyGame.freePerconal[kp].fit_tren) teamProbl_fit = (short)(teamProbl_fit + MyGame.freePerconal[kp].Overall());
							if (MyGame.freePerconal[kp].psyholog) teamProbl_psyh = (short)(teamProbl_psyh + MyGame.freePerconal[kp].Overall());
							if (MyGame.freePerconal[kp].scout) teamProbl_scout = (short)(teamProbl_scout + MyGame.freePerconal[kp].Overall());
							if (MyGame.freePerconal[kp].doctor) teamProbl_doctor = (short)(teamProbl_doctor + MyGame.freePerconal[kp].Overall());
							kp++;
							continue;
						} else {
							kp++;
							continue;
						}
					} else {
						kp++;
						continue;
					}
				}
			}
		} // end ai perconal

		// The nado counters are declared outside the team loop and reset only in the counting
		// block further down; a team that skips that block keeps the values left from earlier
		// work.
		int nadoC = 0;
		int nadoPF = 0;
		int nadoSF = 0;
		int nadoSG = 0;
		int nadoPG = 0;
		// t_chanse is set per candidate in the filtering stage. The pre-picked path skips that
		// stage and uses whatever value t_chanse holds at that point.
		int t_chanse = 0;

		/////////////////////
		// положение клуба //
		///////////////////
		if (MyGame.cur_day <= 117) {
			for (int t = 0; t < MyGame.kolvo_teams; t++) {
				if (season && team != t) continue;
				// nd = 1000 means no agent has been picked yet by the first scan below.
				nd = 1000;
				// Once set, retry_search makes the filter at the top of the bidding loop skip
				// every remaining agent.
				bool retry_search = false;
				// The team is left out when it has the manager flag, when it has 13 free places
				// and is not MyTeam, or when players plus player_plus plus pending points/3 exceed
				// 14. For example, 12 + 1 + 7/3 = 15. Off-season it still goes on to the need
				// count.
				if (MyGame.NBATeams[t].manager || (MyGame.NBATeams[t].FreeSpace() == 13 && t != MyGame.MyTeam) || (MyGame.NBATeams[t].kolvo_players() + MyGame.NBATeams[t].player_plus + ((MyGame.NBATeams[t].predC + MyGame.NBATeams[t].predPF + MyGame.NBATeams[t].predSF + MyGame.NBATeams[t].predSG + MyGame.NBATeams[t].predPG) / 3) > 14)) {
					if (season) continue;
				} else {
					// ищем нужды из свободных //
					////////////////////////
					for (i = 0; MyGame.freeAgents[i] != null; i++) {
						bool t_nado = false;
						if (!MyGame.freeAgents[i].avaliable) continue;
						//обмен на свободный пик если она ниже чем та, которая уже есть
						if (MyGame.NBATeams[t].roster[0] == null || (!MyGame.NBATeams[t].roster[0].position().Contains("C") || (MyGame.freeAgents[i].position().Contains("C") && MyGame.NBATeams[t].roster[0].polezn() < MyGame.freeAgents[i].polezn()))) t_nado = true;
						if (MyGame.NBATeams[t].roster[1] == null || (!MyGame.NBATeams[t].roster[1].position().Contains("PF") || (MyGame.freeAgents[i].position().Contains("PF") && MyGame.NBATeams[t].roster[1].polezn() < MyGame.freeAgents[i].polezn()))) t_nado = true;
						if (MyGame.NBATeams[t].roster[2] == null || (!MyGame.NBATeams[t].roster[2].position().Contains("SF") || (MyGame.freeAgents[i].position().Contains("SF") && MyGame.NBATeams[t].roster[2].polezn() < MyGame.freeAgents[i].polezn()))) t_nado = true;
						if (MyGame.NBATeams[t].roster[3] == null || (!MyGame.NBATeams[t].roster[3].position().Contains("SG") || (MyGame.freeAgents[i].position().Contains("SG") && MyGame.NBATeams[t].roster[3].polezn() < MyGame.freeAgents[i].polezn()))) t_nado = true;
						if (MyGame.NBATeams[t].roster[4] == null || (!MyGame.NBATeams[t].roster[4].position().Contains("PG") || (MyGame.freeAgents[i].position().Contains("PG") && MyGame.NBATeams[t].roster[4].polezn() < MyGame.freeAgents[i].polezn()))) t_nado = true;

						if (t_nado && MyGame.freeAgents[i].bestPr_team != t) {
							// корректируем максимум конктракта если ранее было предлож. 0 и не подписан контракт
							if (MyGame.freeAgents[i].want_wage <= MyGame.NBATeams[t].free_budget() || MyGame.freeAgents[i].want_wage < 1) {
								//желания игрока только в сезон
								if (season) MyGame.freeAgents[i].Player_want(true, MyGame.NBATeams[t].prestige_place, eng);

								// After day 0, an asking wage above 1 is cut to 0.99 and the agent
								// is marked valuable. His term then drops to 1 year if Overall is
								// above 69, otherwise by one year down to a minimum of 1.
								if (MyGame.cur_day > 0 && MyGame.freeAgents[i].want_wage > 1) {
									MyGame.freeAgents[i].want_wage = 0.99;
									MyGame.freeAgents[i].valuable = true;
									if (MyGame.freeAgents[i].Overall() > 69) MyGame.freeAgents[i].want_years = 1;
									else if (MyGame.freeAgents[i].want_years > 1) MyGame.freeAgents[i].want_years--;
								}

								// The first agent whose position has fewer than 3 pending points
								// for this team is picked into nd, and the scan stops.
								if ((MyGame.NBATeams[t].predC < 3 && MyGame.freeAgents[i].position().Contains("C")) || (MyGame.NBATeams[t].predPF < 3 && MyGame.freeAgents[i].position().Contains("PF")) || (MyGame.NBATeams[t].predSF < 3 && MyGame.freeAgents[i].position().Contains("SF")) || (MyGame.NBATeams[t].predSG < 3 && MyGame.freeAgents[i].position().Contains("SG")) || (MyGame.NBATeams[t].predPG < 3 && MyGame.freeAgents[i].position().Contains("PG"))) {
									nd = i;
									break;
								}
							}
						}
					}
				}

				////////////////////////
				/////////////////////
				if (nd == 1000) {
					if (!MyGame.NBATeams[t].zamochili) {
						// Unless zamochili is set, a team with the manager flag, or with 14 or
						// more players counting player_plus, makes no offer.
						if (MyGame.NBATeams[t].manager || (MyGame.NBATeams[t].kolvo_players() + MyGame.NBATeams[t].player_plus) >= 14) continue; // нечего сделать

						// ищем сколько нужно
						nadoC = 0;
						nadoPF = 0;
						nadoSF = 0;
						nadoSG = 0;
						nadoPG = 0;
						// Need points: 2 for each roster player whose pos1 matches and 1 for each
						// whose pos2 matches, plus pending points. For example, two primary
						// centres and one secondary give 2 + 2 + 1 = 5, which covers the position.
						for (o = 0; o < 15; o++) {
							if (MyGame.NBATeams[t].roster[o] != null) {
								if (MyGame.NBATeams[t].roster[o].pos1 == "C") nadoC += 2;
								if (MyGame.NBATeams[t].roster[o].pos2 == "C") nadoC += 1;

								if (MyGame.NBATeams[t].roster[o].pos1 == "PF") nadoPF += 2;
								if (MyGame.NBATeams[t].roster[o].pos2 == "PF") nadoPF += 1;

								if (MyGame.NBATeams[t].roster[o].pos1 == "SF") nadoSF += 2;
								if (MyGame.NBATeams[t].roster[o].pos2 == "SF") nadoSF += 1;

								if (MyGame.NBATeams[t].roster[o].pos1 == "SG") nadoSG += 2;
								if (MyGame.NBATeams[t].roster[o].pos2 == "SG") nadoSG += 1;

								if (MyGame.NBATeams[t].roster[o].pos1 == "PG") nadoPG += 2;
								if (MyGame.NBATeams[t].roster[o].pos2 == "PG") nadoPG += 1;
							}
						}
						nadoC += MyGame.NBATeams[t].predC;
						nadoPF += MyGame.NBATeams[t].predPF;
						nadoSF += MyGame.NBATeams[t].predSF;
						nadoSG += MyGame.NBATeams[t].predSG;
						nadoPG += MyGame.NBATeams[t].predPG;

						// If every position has at least 5 points and the roster has fewer than 13
						// free places, the team stops here.
						if (nadoC >= 5 && nadoPF >= 5 && nadoSF >= 5 && nadoSG >= 5 && nadoPG >= 5 && MyGame.NBATeams[t].FreeSpace() < 13) continue;
					}
				}

				// ищем нужды из свободных //
				////////////////////////
				bool jump = nd != 1000;
				for (i = 0; MyGame.freeAgents[i] != null; i++) {
					if (!jump) {
						// Agents are skipped if unavailable or already led by this team. In season
						// they are also skipped when they miss the select_roookie position while
						// the roster count passes 11.
						if (retry_search || !MyGame.freeAgents[i].avaliable || MyGame.freeAgents[i].bestPr_team == t || (season && (!MyGame.freeAgents[i].position().Contains(MyGame.NBATeams[t].select_roookie()) && MyGame.NBATeams[t].kolvo_players() + ((MyGame.NBATeams[t].predC + MyGame.NBATeams[t].predPF + MyGame.NBATeams[t].predSF + MyGame.NBATeams[t].predSG + MyGame.NBATeams[t].predPG) / 3) + MyGame.NBATeams[t].player_plus > 11))) continue;

						bool t_nado = false; // полезный или нет
						// t_chanse starts at 10 and loses the need points of each needed position
						// the agent covers. For example, a PG with nadoPG 2 gives 8; a larger
						// shortage leaves a larger random premium.
						t_chanse = 10; // обзая полезность нового //вычитаем полезность старого
						bool t_show = false;
						bool force_add = false;

						// приоритет на выбор рук-ва и доп целей
						if (nadoC >= 5 && nadoPF >= 5 && nadoSF >= 5 && nadoSG >= 5 && nadoPG >= 5 && MyGame.NBATeams[t].player_plus + MyGame.NBATeams[t].kolvo_players() > 8) t_show = true;
						string st_2 = MyGame.NBATeams[t].select_roookie();

						// With more than 2 open places after player_plus, an agent matching the
						// target position, or any agent when the target is "any", is added
						// regardless of need.
						if (t_show && MyGame.NBATeams[t].FreeSpace() - MyGame.NBATeams[t].player_plus > 2) {
							if (MyGame.freeAgents[i].position().Contains(st_2) || st_2 == "any") {
								force_add = true;
							}
						}

						// With 2 or fewer open places and no specific target, the team stops
						// bidding for the day.
						if (t_show && MyGame.NBATeams[t].FreeSpace() - MyGame.NBATeams[t].player_plus <= 2 && st_2 == "any") break;

						////////////////////////

						if (MyGame.NBATeams[t].kolvo_players() + ((MyGame.NBATeams[t].predC + MyGame.NBATeams[t].predPF + MyGame.NBATeams[t].predSF + MyGame.NBATeams[t].predSG + MyGame.NBATeams[t].predPG) / 3) + MyGame.NBATeams[t].player_plus < 12) force_add = true;

						// если нагадо и есть подходящие по силе нужды берем такого FA
						if (nadoPG < 5 && MyGame.freeAgents[i].position().Contains("PG")) {
							t_nado = true;
							t_chanse -= nadoPG;
						}

						if (nadoSG < 5 && MyGame.freeAgents[i].position().Contains("SG")) {
							t_nado = true;
							t_chanse -= nadoSG;
						}

						if (nadoSF < 5 && MyGame.freeAgents[i].position().Contains("SF")) {
							t_nado = true;
							t_chanse -= nadoSF;
						}

						if (nadoPF < 5 && MyGame.freeAgents[i].position().Contains("PF")) {
							t_nado = true;
							t_chanse -= nadoPF;
						}

						if (nadoC < 5 && MyGame.freeAgents[i].position().Contains("C")) {
							t_nado = true;
							t_chanse -= nadoC;
						}

						if (force_add) t_nado = true;

						// если подходящего не найдено ищем дальше
						if (!t_nado) continue;

						// ищем на своей позе еще более подходящих //
						////////////////////////////////////////
						for (j = i + 1; MyGame.freeAgents[j] != null; j++) {
							if (!MyGame.freeAgents[j].avaliable || MyGame.freeAgents[j].bestPr_team == t || (season && (!MyGame.freeAgents[j].position().Contains(MyGame.NBATeams[t].select_roookie()) || (season && MyGame.freeAgents[j].polezn() <= MyGame.freeAgents[i].polezn())))) continue;
							// желания игрока только в сезон
							if (season) MyGame.freeAgents[j].Player_want(true, MyGame.NBATeams[t].prestige_place, eng);

							if (MyGame.cur_day > 0 && MyGame.freeAgents[j].want_wage > 1) {
								MyGame.freeAgents[j].want_wage = 0.99;
								MyGame.freeAgents[j].valuable = true;
								if (MyGame.freeAgents[j].Overall() > 69) MyGame.freeAgents[j].want_years = 1;
								else if (MyGame.freeAgents[j].want_years > 1) MyGame.freeAgents[j].want_years--;
							}

							// предварительная доплата на руководство //
							///////////////////////////////////////
							double men_wage = 0;

							// The manager surcharge is want_wage * contr / 1000. For example,
							// want_wage 2 with contr 50 adds 0.1.
							if (MyGame.NBATeams[t].bot_manager != null) men_wage = MyGame.freeAgents[j].want_wage * MyGame.NBATeams[t].bot_manager.contr / 1000;

							// The budget share adds budget_pl in millions times want_wage / 1000.
							// For example, budget_pl 5,000,000 with want_wage 2 adds 0.01, giving
							// 2.11 with the surcharge.
							double t_wage = men_wage + MyGame.freeAgents[j].want_wage + ((MyGame.NBATeams[t].budget_pl / 1000000d) * MyGame.freeAgents[j].want_wage) / 1000;

							// A t_chanse below 1 is raised to 3 so Next gets a positive bound.
							// This also changes the t_chanse later used in the offer for agent i.
							if (t_chanse < 1) t_chanse = 3;

							// The random premium ranges from 0 up to (t_chanse - 1) * 10% of the
							// estimate.
							t_wage += t_wage * (random.Next(t_chanse) / 10d); // случайная какая-то часть от возможного аппетита

							// t_rand is 0 or 1, meaning a match of the existing best bid or 10%
							// above it.
							float t_rand = random.Next(2); // добавленное от текущего бюджета

							// The team matches or tops a higher existing bid only when Overall/10
							// - 5 is at least t_chanse and the resulting sum fits the free budget.
							if (MyGame.freeAgents[j].bestPr_wage > t_wage && (MyGame.freeAgents[j].Overall() / 10) - 5 >= t_chanse && MyGame.freeAgents[j].bestPr_wage + MyGame.freeAgents[j].bestPr_wage * t_rand / 10 <= MyGame.NBATeams[t].free_budget()) t_wage = MyGame.freeAgents[j].bestPr_wage + MyGame.freeAgents[j].bestPr_wage * t_rand / 10; // перебор по контракту иначер может забрать другой

							/* вычислим полезность предлагаемой кадидатуры в сравнении с та котрая уже занята и, при этом, дороже, но не подходит под запрос о поиске
					и разница не столь значительна чтобы отменять существующее*/
							if (nadoC < 5 && MyGame.freeAgents[j].position().Contains("C") && MyGame.freeAgents[i].position().Contains("C") && MyGame.freeAgents[i].polezn() < MyGame.freeAgents[j].polezn()) {
								if (MyGame.freeAgents[j].want_wage < 1 || MyGame.NBATeams[t].free_budget() > MyGame.freeAgents[j].want_wage) {
									if (t_wage > MyGame.freeAgents[j].bestPr_wage) {
										t_nado = false;
										break;
									}
								}
							}

							if (nadoPF < 5 && MyGame.freeAgents[j].position().Contains("PF") && MyGame.freeAgents[i].position().Contains("PF") && MyGame.freeAgents[i].polezn() < MyGame.freeAgents[j].polezn()) {
								if (MyGame.freeAgents[j].want_wage < 1 || MyGame.NBATeams[t].free_budget() > MyGame.freeAgents[j].want_wage) {
									if (t_wage > MyGame.freeAgents[j].bestPr_wage) {
										t_nado = false;
										break;
									}
								}
							}

							if (nadoSF < 5 && MyGame.freeAgents[j].position().Contains("SF") && MyGame.freeAgents[i].position().Contains("SF") && MyGame.freeAgents[i].polezn() < MyGame.freeAgents[j].polezn())
								if (MyGame.freeAgents[j].want_wage < 1 || MyGame.NBATeams[t].free_budget() > MyGame.freeAgents[j].want_wage) {
									if (t_wage > MyGame.freeAgents[j].bestPr_wage) {
										t_nado = false;
										break;
									}
								}

							if (nadoSG < 5 && MyGame.freeAgents[j].position().Contains("SG") && MyGame.freeAgents[i].position().Contains("SG") && MyGame.freeAgents[i].polezn() < MyGame.freeAgents[j].polezn())
								if (MyGame.freeAgents[j].want_wage < 1 || MyGame.NBATeams[t].free_budget() > MyGame.freeAgents[j].want_wage) {
									if (t_wage > MyGame.freeAgents[j].bestPr_wage) {
										t_nado = false;
										break;
									}
								}

							if (nadoPG < 5 && MyGame.freeAgents[j].position().Contains("PG") && MyGame.freeAgents[i].position().Contains("PG") && MyGame.freeAgents[i].polezn() < MyGame.freeAgents[j].polezn())
								if (MyGame.freeAgents[j].want_wage < 1 || MyGame.NBATeams[t].free_budget() > MyGame.freeAgents[j].want_wage) {
									if (t_wage > MyGame.freeAgents[j].bestPr_wage) {
										t_nado = false;
										break;
									}
								}

							if (MyGame.freeAgents[j + 1] == null) t_nado = true;

							// In season the scan stops at the first later agent that passes the
							// filter, and i is dropped. That filter admits only agents more useful
							// than i at the target position.
							if (season) {
								t_nado = false;
								break;
							}
						}
						if (!t_nado) continue;
					}
					// jump is cleared so the filtering stage applies from the next agent on.
					jump = false;
					////////////////////////////////////////

					if (nd != 1000) i = nd;
					// если игрок недостижим для клуба
					if (MyGame.freeAgents[i].want_wage >= 1 && MyGame.NBATeams[t].free_budget() < MyGame.freeAgents[i].want_wage) continue;

					// предлагаем контракт игроку
					////////////////////////
					// доплата на руководство
					double t_wage2 = 0;

					if (MyGame.NBATeams[t].bot_manager != null) t_wage2 = MyGame.freeAgents[i].want_wage * MyGame.NBATeams[t].bot_manager.contr / 1000;

					// The offer is surcharge + want_wage + budget share + want_wage * t_chanse /
					// 100. For example, with no manager, want_wage 1.0, budget_pl 2,000,000 and
					// t_chanse 8 it is 1.0 + 0.002 + 0.08 = 1.082.
					double t_wage3 = t_wage2 + MyGame.freeAgents[i].want_wage + ((MyGame.NBATeams[t].budget_pl / 1000000d) * MyGame.freeAgents[i].want_wage) / 1000 + MyGame.freeAgents[i].want_wage * t_chanse / 100; // случайная какая-то часть от возможнового аппетита

					// As with staff, only a strictly higher offer takes the agent.
					if (t_wage3 > MyGame.freeAgents[i].bestPr_wage) {

						// если у игрока был другой проект, отменяем его
						if (MyGame.freeAgents[i].bestPr_team != 50) {
							int d = MyGame.freeAgents[i].bestPr_team;
							if (MyGame.NBATeams[d].manager && d == MyGame.user.myTeam) MyGame.NBATeams[d].budget_plus -= MyGame.freeAgents[i].bestPr_wage;
							if (MyGame.freeAgents[i].pos1 == "C" && MyGame.NBATeams[d].predC > 0) MyGame.NBATeams[d].predC -= 2;
							if (MyGame.freeAgents[i].pos2 == "C" && MyGame.NBATeams[d].predC > 0) MyGame.NBATeams[d].predC -= 1;
							if (MyGame.freeAgents[i].pos1 == "PF" && MyGame.NBATeams[d].predPF > 0) MyGame.NBATeams[d].predPF -= 2;
							if (MyGame.freeAgents[i].pos2 == "PF" && MyGame.NBATeams[d].predPF > 0) MyGame.NBATeams[d].predPF -= 1;
							if (MyGame.freeAgents[i].pos1 == "SF" && MyGame.NBATeams[d].predSF > 0) MyGame.NBATeams[d].predSF -= 2;
							if (MyGame.freeAgents[i].pos2 == "SF" && MyGame.NBATeams[d].predSF > 0) MyGame.NBATeams[d].predSF -= 1;
							if (MyGame.freeAgents[i].pos1 == "SG" && MyGame.NBATeams[d].predSG > 0) MyGame.NBATeams[d].predSG -= 2;
							if (MyGame.freeAgents[i].pos2 == "SG" && MyGame.NBATeams[d].predSG > 0) MyGame.NBATeams[d].predSG -= 1;
							if (MyGame.freeAgents[i].pos1 == "PG" && MyGame.NBATeams[d].predPG > 0) MyGame.NBATeams[d].predPG -= 2;
							if (MyGame.freeAgents[i].pos2 == "PG" && MyGame.NBATeams[d].predPG > 0) MyGame.NBATeams[d].predPG -= 1;
						}

						// The stored bid equals t_wage3.
						MyGame.freeAgents[i].bestPr_wage = t_wage2 + MyGame.freeAgents[i].want_wage + ((MyGame.NBATeams[t].budget_pl / 1000000d) * MyGame.freeAgents[i].want_wage) / 1000 + MyGame.freeAgents[i].want_wage * t_chanse / 100; // случайная какая-то часть от возможнового аппетита
						MyGame.freeAgents[i].bestPr_team = t;
						MyGame.freeAgents[i].days_left = 4;

						// тысячный контракт игрока //
						/////////////////////////
						double t_want_wage3 = MyGame.freeAgents[i].want_wage;

						// The -1 values reset the offer details (experience, role, years) before
						// Player_want runs.
						MyGame.freeAgents[i].predl_perc = -1; // опыт
						MyGame.freeAgents[i].predl_role = -1; // роль
						MyGame.freeAgents[i].predl_years = -1; // лет

						MyGame.freeAgents[i].Player_want(true, MyGame.NBATeams[t].prestige_place, eng);

						MyGame.freeAgents[i].want_wage = t_want_wage3;

						// Valuable agents get their term shortened again after Player_want, by the
						// same rule as before: 1 year above Overall 69, otherwise one year less
						// down to 1.
						if (MyGame.freeAgents[i].valuable) {
							if (MyGame.freeAgents[i].Overall() > 69) MyGame.freeAgents[i].want_years = 1;
							else if (MyGame.freeAgents[i].want_years > 1) MyGame.freeAgents[i].want_years--;
						}

						//корректируем потребности
						if (MyGame.freeAgents[i].pos1 == "C") {
							// Pending points are added to both the team's stored pred counts and
							// the local nado counts, 2 for pos1 and 1 for pos2, so later agents
							// this day see the need as reduced.
							MyGame.NBATeams[t].predC += 2;
							nadoC += 2;
						}

						if (MyGame.freeAgents[i].pos2 == "C") {
							MyGame.NBATeams[t].predC += 1;
							nadoC += 1;
						}

						if (MyGame.freeAgents[i].pos1 == "PF") {
							MyGame.NBATeams[t].predPF += 2;
							nadoPF += 2;
						}

						if (MyGame.freeAgents[i].pos2 == "PF") {
							MyGame.NBATeams[t].predPF += 1;
							nadoPF += 1;
						}

						if (MyGame.freeAgents[i].pos1 == "SF") {
							MyGame.NBATeams[t].predSF += 2;
							nadoSF += 2;
						}

						if (MyGame.freeAgents[i].pos2 == "SF") {
							MyGame.NBATeams[t].predSF += 1;
							nadoSF += 1;
						}

						if (MyGame.freeAgents[i].pos1 == "SG") {
							MyGame.NBATeams[t].predSG += 2;
							nadoSG += 2;
						}

						if (MyGame.freeAgents[i].pos2 == "SG") {
							MyGame.NBATeams[t].predSG += 1;
							nadoSG += 1;
						}

						if (MyGame.freeAgents[i].pos1 == "PG") {
							MyGame.NBATeams[t].predPG += 2;
							nadoPG += 2;
						}

						if (MyGame.freeAgents[i].pos2 == "PG") {
							MyGame.NBATeams[t].predPG += 1;
							nadoPG += 1;
						}

						// новость //
						////////////
						if (!eng) {
							// The Russian unit follows the number: "год" for 1, "года." for 2 to
							// 4, and "лет" above 4.
							k_eng = " года.";
							if (MyGame.freeAgents[i].want_years == 1) k_eng = " год";
							else if (MyGame.freeAgents[i].want_years > 4) k_eng = " лет";
							// News is posted only in season and for agents with Overall above 64.
							if (season && MyGame.freeAgents[i].Overall() > 64) MyGame.MessageAdd("Контракты", "Новости", MyGame.NBATeams[t].fullName() + " ведут переговоры со свободным агентом " + MyGame.freeAgents[i].fullName() + " (" + MyGame.freeAgents[i].position() + ") о подписании с ним контракта на " + MyGame.freeAgents[i].want_years + k_eng);
						} else {
							if (MyGame.freeAgents[i].want_years == 1) h_eng = " year";
							else h_eng = " years";
							if (season && MyGame.freeAgents[i].Overall() > 64) MyGame.MessageAdd("Contracts", "News", "The " + MyGame.NBATeams[t].fullName() + " negotiate with free agent " + MyGame.freeAgents[i].fullName() + " (" + MyGame.freeAgents[i].position() + ") for signing the contract with him for " + MyGame.freeAgents[i].want_years + h_eng);
						}

						// Once every position reaches 5 points the team makes no further offers
						// this day.
						if (nadoC >= 5 && nadoPF >= 5 && nadoSF >= 5 && nadoSG >= 5 && nadoPG >= 5) break;
					}

					// After the pre-picked agent is handled, nd is reset and retry_search set, so
					// no other agent gets an offer. The loop also breaks outright when fewer than
					// 3 places remain after pending signings.
					if (nd != 1000) {
						nd = 1000;
						retry_search = true;
						if (MyGame.NBATeams[t].FreeSpace() - MyGame.NBATeams[t].player_plus - ((MyGame.NBATeams[t].predC + MyGame.NBATeams[t].predPF + MyGame.NBATeams[t].predSF + MyGame.NBATeams[t].predSG + MyGame.NBATeams[t].predPG) / 3) < 3) break;
					}
				}
			}

			// Заполняем инфу по игроку на рынке
			if (!season) {
				// The form refresh below runs only off-season, after all teams have acted.
				After();

				if (!exit && radioButton1.Checked) {
					Zapolnit_FA();
					if (dataGridView1.CurrentCell.ColumnIndex > 0 && dataGridView1.CurrentCell.RowIndex >= 0) {
						// The current grid row index is used directly as an index into freeAgents,
						// so the grid rows must follow that array's order.
						if (MyGame.freeAgents[dataGridView1.CurrentRow.Index].avaliable && MyGame.freeAgents[dataGridView1.CurrentRow.Index].bestPr_team == MyGame.user.myTeam) {
							if (!eng) {
								// The link offers "dismiss" in red when the user's team holds the
								// top bid on the selected agent, and "offer" in blue otherwise.
								linkLabel1.Text = "отказать";
							} else {
								linkLabel1.Text = "dismiss";
							}
							linkLabel1.LinkColor = System.Drawing.Color.Red;
						} else {
							if (!eng) {
								linkLabel1.Text = "предложить";
							} else {
								linkLabel1.Text = "offer";
							}
							linkLabel1.LinkColor = System.Drawing.Color.Blue;
						}
					}
				} else if (!exit && radioButton2.Checked) {
					Zapolnit_Perc();
					if (dataGridView1.CurrentCell.ColumnIndex > 0 && dataGridView1.CurrentCell.RowIndex >= 0) {
						// In staff mode the same row index selects from freePerconal instead.
						if (MyGame.freePerconal[dataGridView1.CurrentRow.Index].avaliable && MyGame.freePerconal[dataGridView1.CurrentRow.Index].bestPr_team == MyGame.user.myTeam) {
							if (!eng) {
								linkLabel1.Text = "отказать";
							} else {
								linkLabel1.Text = "dismiss";
							}
							linkLabel1.LinkColor = System.Drawing.Color.Red;
						} else {
							if (!eng) {
								linkLabel1.Text = "предложить";
							} else {
								linkLabel1.Text = "offer";
							}
							linkLabel1.LinkColor = System.Drawing.Color.Blue;
						}
					}
				}
				// days is decremented on every off-season call up to day 117, even when exit skips
				// the label update.
				days--;
				if (!exit) {
					short vr1_day = days;
					if (!eng) {
						label_day.Text = "день " + vr1_day;
					} else {
						label_day.Text = "day " + vr1_day;
					}
				}
			}
		}
	}

  }
}
