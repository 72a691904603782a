/*
 * Rolls the league over from a finished season to the next one. It empties the free staff pool,
 * filters the free-agent pool, moves players whose mustBeIn names another team, and settles each
 * team's budget. It then ages players and staff, retires or releases staff, and posts finance
 * messages. Final places are assigned by wins, the free agents collected in alfree are written
 * back, match days are rebuilt, and prestige places are recomputed. The avaliable flag on teams
 * serves as a "not yet picked" marker in each ranking pass, so it is reset before and after those
 * passes.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace TBM2010
{
    public partial class CMyDoc : IDisposable
	{
        public void GenerateNewSeason()
		{
			playOff_game = false;
            // Leaders are calculated into the finished season's awards entry before any per-season
            // player or team data below is reset.
            Calc_Leaders(awards[year - first], null);
			cur_day = 0;
			season_points_record = 0;
            NBATeams[42].headCoach = false;
            NBATeams[43].headCoach = false;
            NBATeams[44].headCoach = false;
            NBATeams[45].headCoach = false;

			// Every non-null free staff entry is disposed before the array is cleared, so the
			// staff pool starts the season empty.
			MessageDeleteAll();
            for (int i = 0; i < freePerconal.Length; i++)
            {
                if (freePerconal[i] != null)
                {
                    IDisposable disposable = freePerconal[i];
                    if (disposable != null) disposable.Dispose();
                }
            }
			System.Array.Clear(freePerconal, 0, freePerconal.Length);

			// Collects the players who will form the new free-agent pool; it is only written back
			// to freeAgents after that array is cleared near the end.
			ArrayList alfree = new ArrayList();

			for (int i = 0; i < freeAgents.Length; i++)
				if (freeAgents[i] != null)
				{
					// Free agents with Overall below 80 are passed to add_to_HF and dropped from
					// the pool; the rest are kept.
					if (freeAgents[i].Overall() < 80)
						add_to_HF(freeAgents[i]);
					else
					{
						freeAgents[i].Season_popr(year);
						// For an injured free agent, each inj_ amount has half of it added back to
						// its skill and the same half taken from its potential group (offpot,
						// defpot, tecpot or phipot), and is then zeroed; e.g. inj_fg 6 gives fg +3
						// and offpot -3. Prover_Rat runs only after all fields are adjusted.
						if (freeAgents[i].reability > 0)
						{
							CPlayer pl = freeAgents[i];
							pl.injured = false;
							pl.injury = null;
							pl.inj_days = 0;
							pl.reability = 0;
							pl.inside += pl.inj_inside / 2;
							pl.offpot -= pl.inj_inside / 2;
							pl.inj_inside = 0;
							pl.fg += pl.inj_fg / 2;
							pl.offpot -= pl.inj_fg / 2;
							pl.inj_fg = 0;
							pl.n3pts += pl.inj_n3pts / 2;
							pl.offpot -= pl.inj_n3pts / 2;
							pl.inj_n3pts = 0;
							pl.ft += pl.inj_ft / 2;
							pl.offpot -= pl.inj_ft / 2;
							pl.inj_ft = 0;
							pl.dunk += pl.inj_dunk / 2;
							pl.offpot -= pl.inj_dunk / 2;
							pl.inj_dunk = 0;
							pl.offReb += pl.inj_offReb / 2;
							pl.offpot -= pl.inj_offReb / 2;
							pl.inj_offReb = 0;
							pl.defReb += pl.inj_defReb / 2;
							pl.defpot -= pl.inj_defReb / 2;
							pl.inj_defReb = 0;
							pl.posit += pl.inj_posit / 2;
							pl.defpot -= pl.inj_posit / 2;
							pl.inj_posit = 0;
							pl.block += pl.inj_block / 2;
							pl.defpot -= pl.inj_block / 2;
							pl.inj_block = 0;
							pl.steal += pl.inj_steal / 2;
							pl.defpot -= pl.inj_steal / 2;
							pl.inj_steal = 0;
							pl.defAw += pl.inj_defAw / 2;
							pl.defpot -= pl.inj_defAw / 2;
							pl.inj_defAw = 0;
							pl.drib += pl.inj_drib / 2;
							pl.tecpot -= pl.inj_drib / 2;
							pl.inj_drib = 0;
							pl.pass += pl.inj_pass / 2;
							pl.tecpot -= pl.inj_pass / 2;
							pl.inj_pass = 0;
							pl.passCre += pl.inj_passCre / 2;
							pl.tecpot -= pl.inj_passCre / 2;
							pl.inj_passCre = 0;
							pl.dunkCre += pl.inj_dunkCre / 2;
							pl.tecpot -= pl.inj_dunkCre / 2;
							pl.inj_dunkCre = 0;
							pl.avoid += pl.inj_avoid / 2;
							pl.tecpot -= pl.inj_avoid / 2;
							pl.inj_avoid = 0;
							pl.speed += pl.inj_speed / 2;
							pl.phipot -= pl.inj_speed / 2;
							pl.inj_speed = 0;
							pl.jump += pl.inj_jump / 2;
							pl.phipot -= pl.inj_jump / 2;
							pl.inj_jump = 0;
							pl.hard += pl.inj_hard / 2;
							pl.phipot -= pl.inj_hard / 2;
							pl.inj_hard = 0;
							pl.fat += pl.inj_fat / 2;
							pl.phipot -= pl.inj_fat / 2;
							pl.inj_fat = 0;
							pl.agil += pl.inj_agil / 2;
							pl.phipot -= pl.inj_agil / 2;
							pl.inj_agil = 0;
							pl.Prover_Rat();
						}
						alfree.Add(freeAgents[i]);
					}
				}
			// Average Overall over every filled slot of the 15-slot rosters; at least one rostered
			// player is needed because teams_num is a divisor.
			int teams_num = 0;
			int teams_summ = 0;
			for (int i = 0; i < kolvo_teams; i++)
				for (int j = 0; j < 15; j++)
					if (NBATeams[i].roster[j] != null)
					{
						teams_num++;
						teams_summ += NBATeams[i].roster[j].Overall();
					}

			// Integer division truncates the average; e.g. average 45 gives dob = 45,000,000 -
			// 30,000,000 = 15,000,000, added to every budget, and my_dob = 15 in millions for the
			// message.
			int dob = (int)(teams_summ / teams_num * 1000000) - 30000000;
			decimal my_dob = (decimal)(double)dob / 1000000;
			// Read before staff contracts change, so the message reports the staff cost of the
			// season just played.
			decimal haloffame_perc = (decimal)NBATeams[user.myTeam].Vse_ContrPerc();
			for (int i = 0; i < kolvo_teams; i++)
				for (int j = 0; j < 15; j++)
					if (NBATeams[i].roster[j] != null && NBATeams[i].roster[j].mustBeIn != -1 && NBATeams[i].roster[j].mustBeIn != i)
					{
						// A return of 0 from add_player leads to a search for a player in the
						// target roster to replace.
						if (MyGame.NBATeams[(int)NBATeams[i].roster[j].mustBeIn].add_player(NBATeams[i].roster[j], 0) == 0)
						{
							CTeam team = MyGame.NBATeams[(int)NBATeams[i].roster[j].mustBeIn];

							CPlayer pl = null;
							// A candidate must share pos1 or pos2 with the incoming player and
							// either be in his last year with team_love below 30, or have polezn +
							// 2 * years below the incoming player's polezn (first pick) or below
							// the current pick's weighted value (later picks).
							for (int k = 0; k < 15; k++)
							{
								if (pl == null)
								{
									if (team.roster[k] != null && (team.roster[k].position().Contains(NBATeams[i].roster[j].pos1) || (team.roster[k] != null && team.roster[k].position().Contains(NBATeams[i].roster[j].pos2)))  && ((team.roster[k].years == 1 && team.roster[k].team_love < 30)  || team.roster[k].polezn() + team.roster[k].years * 2 < NBATeams[i].roster[j].polezn())) 
										pl = team.roster[k];
								}
								else if ((team.roster[k].position().Contains(NBATeams[i].roster[j].pos1) || (team.roster[k] != null && team.roster[k].position().Contains(NBATeams[i].roster[j].pos2))) && ((team.roster[k].years == 1 && team.roster[k].team_love < 30) || team.roster[k].polezn() + team.roster[k].years * 2 < pl.polezn() + pl.years * 2))
									pl = team.roster[k];

							}
							if (pl != null)
							{
								// The replaced player joins the free agents, and the target budget
								// is credited with the incoming wage in dollars (wage 2.5 gives
								// 2,500,000); a one-year deal is extended to two.
								alfree.Add(pl);
								team.CutPlayer(pl);
								team.add_player(NBATeams[i].roster[j], 0);
								team.budget += (long)(NBATeams[i].roster[j].wage * 1000000);
								if (NBATeams[i].roster[j].years == 1) NBATeams[i].roster[j].years = 2;
							}
							else if (team.roster[team.worst_pl()].years == 1)
							{
								alfree.Add(team.roster[team.worst_pl()]);
								team.CutPlayer(team.roster[team.worst_pl()]);
								team.add_player(NBATeams[i].roster[j], 0);
								team.budget += (long)(NBATeams[i].roster[j].wage * 1000000);
								if (NBATeams[i].roster[j].years == 1) NBATeams[i].roster[j].years = 2;
							}
							else alfree.Add(NBATeams[i].roster[j]);
						}
						else
						{
							MyGame.NBATeams[(int)NBATeams[i].roster[j].mustBeIn].budget += (long)(NBATeams[i].roster[j].wage * 1000000);
							if (NBATeams[i].roster[j].years == 1) NBATeams[i].roster[j].years = 2;
						}
						// In every branch the player is cut from his current team after being
						// placed elsewhere.
						NBATeams[i].CutPlayer(NBATeams[i].roster[j]);
					}


			// gd keeps the MyTeam budget before this season's deductions, divided by 10,000,000;
			// it is shown later in the league board message.
			double gd = 0;
			for (int i = 0; i < kolvo_teams; i++)
			{
				NBATeams[i].SeasonBonuses(year);
				NBATeams[i].win_streak = 0;
				NBATeams[i].lose_streak = 0;
				NBATeams[i].max_win_streak = 0;
				NBATeams[i].max_lose_streak = 0;
				NBATeams[i].home_lose = 0;
				NBATeams[i].away_lose = 0;
				NBATeams[i].home_win = 0;
				NBATeams[i].away_win = 0;
				NBATeams[i].tradeUpdate = 0;
				NBATeams[i].big_trade = false;

				if (i == MyTeam) gd = (double)NBATeams[i].budget / 10000000;
				// A positive budget loses a tenth, then all player contracts are paid. Overages
				// stack: with limit 60 and contracts 100 the team pays 100M, plus (100 - 90) *
				// 1.5M = 15M, plus (100 - 60) * 1M = 40M, before dob is added back.
				if (NBATeams[i].budget > 0) NBATeams[i].budget -= NBATeams[i].budget / 10;
				NBATeams[i].budget -= (long)(NBATeams[i].Vse_ContrD() * 1000000);
				if (NBATeams[i].Vse_ContrD() > limit * 1.5)
					NBATeams[i].budget -= (long)((NBATeams[i].Vse_ContrD() - limit * 1.5) * 1500000);
				if (NBATeams[i].Vse_ContrD() > limit)
					NBATeams[i].budget -= (long)((NBATeams[i].Vse_ContrD() - limit) * 1000000);
				NBATeams[i].budget += dob;
				// Teams without the president flag get a fresh player budget, raised by a tenth of
				// the budget when there is no manager; president teams keep theirs but are capped
				// at 1.5 times the limit.
				if (!NBATeams[i].president)
				{
					if (!NBATeams[i].manager)
						NBATeams[i].budget_pl = (int)(limit * 1000000 + NBATeams[i].budget / 10);
					else
						NBATeams[i].budget_pl = (int)(limit * 1000000);
				}
				else
					if (NBATeams[i].budget_pl > limit * 1500000)
						NBATeams[i].budget_pl = (int)(limit * 1500000);

				// Staff contracts are paid after budget_pl is set, so they do not affect it.
				NBATeams[i].budget -= (long)(NBATeams[i].Vse_ContrPerc() * 1000000);
				// Stadium capacity can only grow here.
				if (NBATeams[i].next_stad_places > NBATeams[i].Stad_places)
					NBATeams[i].Stad_places = NBATeams[i].next_stad_places;
				for (int j = 0; j < 15; j++)
					if (NBATeams[i].roster[j] != null)
					{
						// UpdateMaximum runs before Season_popr, and the aging and contract
						// countdown follow it.
						NBATeams[i].roster[j].UpdateMaximum();
						NBATeams[i].roster[j].expir++;
						NBATeams[i].roster[j].Season_popr(year);
						NBATeams[i].roster[j].fa_want_years = 0;
						NBATeams[i].roster[j].tradeWithUser = false;
						NBATeams[i].roster[j].sc_potenc = null;
						NBATeams[i].roster[j].sixth_man = 0;
						NBATeams[i].roster[j].stamina = 999;
						NBATeams[i].roster[j].final_score = 0;
						NBATeams[i].roster[j].age++;
						NBATeams[i].roster[j].years--;
						NBATeams[i].roster[j].propustil = 0;
						NBATeams[i].roster[j].round1 = 0;
						NBATeams[i].roster[j].round2 = 0;
						NBATeams[i].roster[j].spornyy = 0;
						NBATeams[i].roster[j].skillsRound1 = 0;
						NBATeams[i].roster[j].skillsRound2 = 0;
						// zadolbali starts from 15 minus a tenth of aggr; e.g. aggr 50 gives 10.
						NBATeams[i].roster[j].zadolbali = 15 - NBATeams[i].roster[j].aggr / 10;
						// Wage grows by percent; e.g. wage 2.0 with percent 10 becomes 2.2.
						NBATeams[i].roster[j].wage = NBATeams[i].roster[j].wage + NBATeams[i].roster[j].wage * (double)NBATeams[i].roster[j].percent / 100;
						for (int k = 0; k < 5; k++)
						{
							NBATeams[i].roster[j].otsenki1[k] = 0;
							NBATeams[i].roster[j].otsenki2[k] = 0;
							NBATeams[i].roster[j].Rack1[k] = false;
							NBATeams[i].roster[j].Rack2[k] = false;
							NBATeams[i].roster[j].Rack3[k] = false;
							NBATeams[i].roster[j].Rack4[k] = false;
							NBATeams[i].roster[j].Rack5[k] = false;
						}
					}
				NBATeams[i].bot_president.age++;
				// rand.Next(17) yields 0 to 16, so the retirement age threshold is random between
				// 54 and 70; the user's own record never retires here.
				if ((NBATeams[i].bot_president.age > 70 - rand.Next(17)) && (NBATeams[i].bot_president != user))
				{
					if (user.myTeam == i)
					{
						string n2 = (eng == false) ? "Я устал и решил выйти на пенсию" : "I have got tired and have decided to retire";
						MessageAdd((eng == false) ? "Контракты" : "Contracts", NBATeams[i].bot_president.fullName() + " (" + NBATeams[i].bot_president.Specialnost() + ")", n2);
					}
					else
					{
						if (NBATeams[i].bot_president.GetNumAwards() > 1)
						{
							string n1 = (eng == false) ? ") решил завершить карьеру руководителя и вышел на пенсию" : " club president) has decided to finish career of the head and has retired";
							string n2 = (eng == false) ? " (президент клуба " : " (the ";
							MessageAdd((eng == false) ? "Контракты" : "Contracts", (eng == false) ? "Новости" : "News", NBATeams[i].bot_president.fullName() + n2 + NBATeams[i].fullName() + n1);

						}

					}

					// The retiring president is cleared from the coach and manager slots when he
					// holds them too, then replaced by a newly generated president bound to team
					// i.
					if (NBATeams[i].bot_president == NBATeams[i].bot_headCoach)
						NBATeams[i].bot_headCoach = null;
					if (NBATeams[i].bot_president == NBATeams[i].bot_manager)
						NBATeams[i].bot_manager = null;
					NBATeams[i].bot_president = null;
					NBATeams[i].bot_president = new CPersonal();
					NBATeams[i].bot_president.gen_vse(true, false, false);
					NBATeams[i].bot_president.myTeam = i;
				}

				// Only the j == 11 and j == 10 iterations act: the coach is rated on this season's
				// wins and the manager on team Overall per million of contracts.
				for (int j = 0; j < 12; j++)
					if (j == 11 && NBATeams[i].bot_headCoach != null)
						NBATeams[i].bot_headCoach.Ratings(NBATeams[i].team_stats[year - NBATeams[i].establish].wins);
					else if (j == 10 && NBATeams[i].bot_manager != null)
						NBATeams[i].bot_manager.Ratings(NBATeams[i].Overall() / NBATeams[i].Vse_ContrD());

				// Slots 0 to 9 are personal, 10 the head coach and 11 the manager; the user is
				// aged and has his years counted down but skips all contract handling.
				for (int j = 0; j < 12; j++)
				{
					CPersonal pr;
					if (j == 10) pr = NBATeams[i].bot_headCoach;
					else if (j == 11) pr = NBATeams[i].bot_manager;
					else pr = NBATeams[i].personal[j];
					if (pr == null)
						continue;
					pr.years--;
					pr.age++;
					if (user == pr)
						continue;
					if (pr.years < 1)
					{
						// Staff with expired contracts retire when past the same random age
						// threshold or when ne_prodlit is set. The user's team gets a first-person
						// message for its coach or manager; other teams get news only for highly
						// rated, decorated coaches (more than 3 awards) or managers (more than 1).
						if (pr.age > 70 - rand.Next(17) || pr.ne_prodlit)
						{
							if (user.myTeam == i && (j == 11 || j == 10))
							{
								string n2 = (eng == false) ? "Я устал и решил выйти на пенсию" : "I have got tired and have decided to retire";
								MessageAdd((eng == false) ? "Контракты" : "Contracts", pr.fullName() + " (" + pr.Specialnost() + ")", n2);

							}
							else
								if (pr.GetNumAwards() > 3 && pr.Overall() > 79 && j == 10)
								{
									string n1 = (eng == false) ? ") решил завершить карьеру и вышел на пенсию" : " head coach)  has decided to finish career and has retired";
									string n2 = (eng == false) ? " (главный тренер " : " (the ";
									MessageAdd((eng == false) ? "Контракты" : "Contracts", (eng == false) ? "Новости" : "News", pr.fullName() + n2 + NBATeams[i].fullName() + n1);
								}
								else
									if (pr.GetNumAwards() > 1 && pr.Overall() > 79 && j == 11)
									{
										string n1 = (eng == false) ? ") решил завершить карьеру и вышел на пенсию" : " main manager)  has decided to finish career and has retired";
										string n2 = (eng == false) ? " (главный менеджер " : " (the ";
										MessageAdd((eng == false) ? "Контракты" : "Contracts", (eng == false) ? "Новости" : "News", pr.fullName() + n2 + NBATeams[i].fullName() + n1);
									}



							for (int k = 0; k < 12; k++)
							{
								if (pr == NBATeams[i].bot_headCoach)
								{
									NBATeams[i].bot_headCoach = null;
									pr = null;
								}
								else if (pr == NBATeams[i].bot_manager)
								{
									NBATeams[i].bot_manager = null;
									pr = null;
								}
								else if (k < 10 && NBATeams[i].personal[k] == (CPersonal)pr)
								{
									NBATeams[i].personal[k] = null;
									pr = null;
								}
							}
						}
					}
					if (pr == null) continue;
					if (pr.years < 1)
					{
						// When contract becomes true the staff member goes to add_to_FPerc and
						// leaves the team; otherwise he is re-signed on his wanted years and wage.
						// Teams with the president flag release every expired staff member.
						// rand.Next(10) < 3 releases ordinary staff in 3 of 10 cases even when
						// above the team's average rating.
						bool contract = false;
						if (NBATeams[i].president) contract = true;
						else
							if (pr.headCoach && pr.last_wins > NBATeams[i].team_stats[year - NBATeams[i].establish].wins + 10)
								contract = true;
							else
								if (pr.manager && NBATeams[i].All_ContrD() > NBATeams[i].Budget_pl())
									contract = true;
								else
									if (!pr.headCoach && !pr.manager)
									{
										decimal my_dob2 = NBATeams[i].av_rat_pers();
										if ((decimal)(int)pr.Overall() < my_dob2 || rand.Next(10) < 3)
											contract = true;
									}
						if (contract)
						{
							add_to_FPerc(pr);
							for (int k = 0; k < 12; k++)
							{
								if (pr == NBATeams[i].bot_headCoach)
									NBATeams[i].bot_headCoach = null;
								if (pr == NBATeams[i].bot_manager)
									NBATeams[i].bot_manager = null;
								else if (k < 10 && NBATeams[i].personal[k] == (CPersonal)pr)
									NBATeams[i].personal[k] = null;
							}
						}
						else
						{
							pr.years = pr.want_years();
							pr.wage = pr.wageWant();
						}
					}
				}




			}

			// A president user fills his team's empty head coach and manager slots himself.
			if (user.president)
			{
				if (NBATeams[user.myTeam].bot_headCoach == null)
				{
					NBATeams[user.myTeam].headCoach = true;
					user.headCoach = true;
					NBATeams[user.myTeam].bot_headCoach = user;
				}
				if (NBATeams[user.myTeam].bot_manager == null)
				{
					NBATeams[user.myTeam].manager = true;
					user.manager = true;
					NBATeams[user.myTeam].bot_manager = user;
				}
			}

			// A negative gd is shown as 0.001.
			if (gd < 0)
				gd = 0.001;
			decimal my_dob1 = (decimal)gd;
			// Player salary total measured after aging, wage growth and re-signings.
			decimal money_expend = (decimal)NBATeams[user.myTeam].All_ContrD();
			if (user.president)
			{
				MessageAdd((eng == false) ? "Финансы" : "Finances", (eng == false) ? "Главный бухгалтер" : "Chief accountant",
					(eng == false) ? "По итогам прошлого сезона клуб выплатил своим игрокам сумму в размере " + Decimal.Round(money_expend, 2).ToString() + " млн.$, а также " + Decimal.Round(haloffame_perc, 2).ToString() + " млн.$ - персоналу клуба" : "According to the results of the last season our club has paid " + Decimal.Round(money_expend, 2).ToString() + " m $ to the players and " + Decimal.Round(haloffame_perc, 2).ToString() + " m $ to the staff");
			}
			if (user.president) MessageAdd((eng == false) ? "Финансы" : "Finances", (eng == false) ? "Комиссионер лиги" : "League board",
				(eng == false) ? "Был завершён подсчёт суммы, полученной со всех трансляций матчей лиги и продажи атрибутики за прошлый сезон. Доля Вашего клуба составила " + Decimal.Round(my_dob, 2).ToString() + " млн.$, а общая сумма всех налогов и отчислений - " + Decimal.Round(my_dob1, 2).ToString() : "Calculation of the sum received from all TV translations and brand attributes sales for last season has been finished. Share of your club is " + Decimal.Round(my_dob, 2).ToString() + " m $. Total sum of all taxes and deductions - " + Decimal.Round(my_dob1, 2).ToString());
			// Places 1 to 16 go to the 16 first-round playoff teams by wins, strictly greater, so
			// on ties east is preferred and then the lower index.
			AllAvaliable();
			CTeam playoffTeam = null;
			for (int i = 1; i < 17; i++)
			{
				int best = 0;
				for (int j = 0; j < 8; j++)
				{
					if (awards[year - first].PlayOffRound1East[j].avaliable &&
					    awards[year - first].PlayOffRound1East[j].team_stats[year - awards[year - first].PlayOffRound1East[j].establish].wins > best)
					{
						best = awards[year - first].PlayOffRound1East[j].team_stats[year - awards[year - first].PlayOffRound1East[j].establish].wins;
						playoffTeam = awards[year - first].PlayOffRound1East[j];
					}


					if (awards[year - first].PlayOffRound1West[j].avaliable &&
						awards[year - first].PlayOffRound1West[j].team_stats[year - awards[year - first].PlayOffRound1West[j].establish].wins > best)
					{
						best = awards[year - first].PlayOffRound1West[j].team_stats[year - awards[year - first].PlayOffRound1West[j].establish].wins;
						playoffTeam = awards[year - first].PlayOffRound1West[j];
					}

				}
				playoffTeam.place = (short)i;
				playoffTeam.avaliable = false;
			}

			// The remaining places go to all still-available teams by wins; >= lets a later index
			// win a tie and lets a team with zero wins be picked.
			for (int i = 17; i < kolvo_teams + 1; i++)
			{
				CTeam best = null;
				int bob = 0;
				for (int j = 0; j < kolvo_teams; j++)
				{
					if (NBATeams[j].avaliable && NBATeams[j].team_stats[year - NBATeams[j].establish].wins >= bob)
					{
						bob = NBATeams[j].team_stats[year - NBATeams[j].establish].wins;
						best = NBATeams[j];
					}
				}
				best.place = (short)i;
				best.avaliable = false;
			}


			

			AllAvaliable();

			// The new free-agent pool is rebuilt in the order players were collected.
			System.Array.Clear(freeAgents, 0, freeAgents.Length);
			for (int i = 0; i < alfree.Count; i++)
				add_to_FA((CPlayer)alfree[i]);



			System.Array.Clear(match_days, 0, match_days.Length);

			System.Array.Clear(skills, 0, skills.Length);

			System.Array.Clear(n3pointShoot, 0, n3pointShoot.Length);

			System.Array.Clear(slamDunk, 0, slamDunk.Length);



			// Match days 1 to 181 are recreated; index 0 stays null.
			for (int i = 1; i < 182; i++)
			{
				match_days[i] = new CMatchDay();
				match_days[i].day = i;
			}

			for (int i = 0; i < kolvo_teams; i++)
			{
				NBATeams[i].prestige_pts = 0;
				NBATeams[i].avaliable = true;
				// Prestige points are this season's wins plus playoff wins plus (kolvo_teams minus
				// last prestige_place); e.g. 30 teams, 50 wins, 8 playoff wins and place 3 give
				// 85.
				NBATeams[i].prestige_pts = NBATeams[i].team_stats[year - NBATeams[i].establish].wins + NBATeams[i].team_stats[year - NBATeams[i].establish].p_wins + (kolvo_teams - NBATeams[i].prestige_place);
			}

			// Ranking uses strictly greater points, so a team with 0 points is never picked and
			// keeps its old prestige_place.
			for (int i = 0; i < kolvo_teams; i++)
			{
				int best = 0;
				CTeam my_tem = null;
				for (int j = 0; j < kolvo_teams; j++)
				{
					if (NBATeams[j].avaliable && NBATeams[j].prestige_pts > best)
					{
						best = NBATeams[j].prestige_pts;
						my_tem = NBATeams[j];
					}
				}
				if (my_tem != null)
				{
					my_tem.prestige_place = i + 1;
					my_tem.avaliable = false;
				}
			}
            
            // Flags are reset so later code sees every team as available.
            for(int i=0;i<kolvo_teams;i++)
                NBATeams[i].avaliable = true;
		}

	}

}
