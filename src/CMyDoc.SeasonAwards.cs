/*
 * Chooses every end-of-season award for the current year, stores each winner's name, stat line and
 * team index in awards[year-first], and rewards winners through flove, flair, season flags and
 * AddAwardPoints. Each positional team runs two passes over all rosters: a pos1 search whose picks
 * are kept in mc, then a pos2 search that can displace each pick. The avaliable flag is the shared
 * state that keeps one player out of two slots, so the order of AllAvaliable calls and tiers
 * matters. Single-player awards follow, then coach, president and manager awards judged against
 * last_* baselines, which the closing loop rewrites for every team.
 */
using System;
using System.Windows.Forms;
using System.Management;



namespace TBM2010 {
	public partial class CMyDoc: IDisposable {
         /// <summary>
         /// Needs this season's team_stats[year-establish] and each player's
         /// player_stats[year-first_year] to be filled, because every score reads them, and
         /// awards[year-first] must already hold an object, since its fields are assigned directly.
         /// From the second season on it also reads last season's award strings in
         /// awards[year-first-1] and, for the improvement award, last season's player_stats entry.
         /// </summary>
         public void Season_Awards() {
		    // Team with the highest win total in later seasons; its head coach can take the coach
		    // award on winning margin alone.
		    CTeam ttt = null;
			// Reused for the coach winner, then the president winner, then the manager winner, and
			// finally as a cursor in the closing baseline loop.
			CPersonal best_coach = null;
			// Set only when a team's wins exceed RecSeasonTotalWins[0].record; that team's coach
			// then overrides every other coach choice.
			CTeam best_team_to_c = null;
			// Position code compared against pos1 or pos2; poz serves the three league teams and
			// poz1 the defensive and expir-zero teams.
			string poz = null, poz1 = null;
			// Current pick for the league teams; it is not cleared between positions or tiers,
			// only overwritten.
			CPlayer high_pts = null;
			CPlayer high_def = null;
			CPlayer rok = null;
			// Reused as the winner of every single-player award from MVP on, and set back to null
			// before each later search.
			CPlayer mvp = null;
			// Integer best score shared by the single awards and the coach and president awards;
			// fractional scores lose their fraction when stored here.
			int best_rok;


            // Row x (0 = C through 4 = PG) holds the team index [x,0] and roster slot [x,1] of
            // that position's pos1 pick, handed from the first pass to the second. All seven
            // positional teams reuse it, and a row is written only when a strictly better
            // candidate is found.
            short[,] mc = new short[5,2];


				// The three league tiers below run without another call, so the avaliable flags
				// left by one tier carry into the next and a first-team winner is skipped when the
				// second and third teams are chosen.
				AllAvaliable();

				// First pass for the first league team. Index jjk maps to C, PF, SF, SG, PG in
				// that order, and every positional tier uses the same mapping so mc rows, award
				// entries and stat offsets line up.
				for (int jjk = 0; jjk<5;jjk++) {
					// Starting at 0 means a candidate needs a positive score; the comparison is
					// strict, so on a tie the earliest team and slot in scan order keeps the spot.
					int best_tot = 0;
					int jd4 = 0;
					// The switch covers all five values of jjk, so poz is always set before the
					// scan.
					switch (jjk) {
					case 0:
						poz  = "C";
						break;
						case 1:
						poz  = "PF";
						break;

						case 2:
						poz  = "SF";
						break;
						case 3:
						poz  = "SG";
						break;
						case 4:
						poz  = "PG";
						break;
					}
						
					// Counters start at 0 and are incremented before use, so the body indexes with
					// jd4-1 and covers teams 0 through kolvo_teams-1.
					while (jd4<kolvo_teams) {
						jd4++;
						// Ten points per team win this season, with team_stats indexed by years
						// since establish. Example: a 900-total player on a 50-win team scores 900
						// + 500 = 1400 and beats a 1300-total player on a 5-win team, who scores
						// 1350.
						int temp_aw = NBATeams[jd4-1].team_stats[year-NBATeams[jd4-1].establish].wins*10;
						int jd3 = 0;
						// Each roster is scanned as exactly 15 slots; empty slots are null and
						// fail the first test.
						while (jd3<15) {
							jd3++;
							// Only available players whose primary position matches are weighed;
							// && short-circuits, so the null test guards the member reads after
							// it.
							if ((NBATeams[jd4-1].roster[jd3-1]!= null)&&(NBATeams[jd4-1].roster[jd3-1].pos1== poz) && NBATeams[jd4-1].roster[jd3-1].avaliable&&(NBATeams[jd4-1].roster[jd3-1].Total_stats(year)+ temp_aw>best_tot)) {
								high_pts = NBATeams[jd4-1].roster[jd3-1];
								best_tot = NBATeams[jd4-1].roster[jd3-1].Total_stats(year)+ temp_aw;
                                // Remembers where the pick sits so the second pass can read it
                                // back without searching again.
                                mc[jjk,0]= (short)(jd4-1);
                                mc[jjk,1]= (short)(jd3-1);
							}
						}
					}
					// Taking the pick out of the pool keeps it from being matched again through
					// pos2 in the second pass, including at its own position, where it is the
					// score to beat.
					if (high_pts != null) high_pts.avaliable = false;

				}



				// Second pass: for each position, start from the pos1 pick and let any available
				// player whose pos2 matches replace it on a strictly higher score. Every pos1 pick
				// was marked unavailable above, so none of them can win here through pos2 unless
				// it was put back earlier in this loop.
				for (int jjk = 0; jjk<5;jjk++) {
					switch (jjk) {
					case 0:
						poz  = "C";
						break;
						case 1:
						poz  = "PF";
						break;

						case 2:
						poz  = "SF";
						break;
						case 3:
						poz  = "SG";
						break;
						case 4:
						poz  = "PG";
						break;
					}
                    // Rebuilds the baseline with the same formula as the first pass, taking the
                    // team bonus from the pick's own myTeam.
                    high_pts = NBATeams[mc[jjk,0]].roster[mc[jjk,1]];
                    // Held in a double but built from integer parts; it rises each time a better
                    // pos2 candidate appears.
                    double loh1 = high_pts.Total_stats(year) + NBATeams[high_pts.myTeam].team_stats[year-NBATeams[high_pts.myTeam].establish].wins*10;
					int kj2 = 0;
					while (kj2<kolvo_teams) {
						kj2++;
						int temp = NBATeams[kj2-1].team_stats[year-NBATeams[kj2-1].establish].wins*10;
						int kj = 0;
						while (kj<15) {
							kj++;
							// Challengers are matched on the secondary position only; a player
							// whose pos1 equals this position was already weighed in the first
							// pass.
							if ((NBATeams[kj2-1].roster[kj-1]!= null)&&(NBATeams[kj2-1].roster[kj-1].pos2 == poz)&& NBATeams[kj2-1].roster[kj-1].avaliable && (NBATeams[kj2-1].roster[kj-1].Total_stats(year)+ temp>loh1)) {
								high_pts = NBATeams[kj2-1].roster[kj-1];
								// Same sum as the condition, in the other order, so the next
								// challenger must beat this exact value.
								loh1 = temp + NBATeams[kj2-1].roster[kj-1].Total_stats(year);
						
							}
						}
					}
                    // Puts the pos1 pick back before the real winner is marked. If a pos2 player
                    // won, the displaced pick stays available and may be chosen at a later
                    // position in this loop or on the next tier; if the pick itself won, its flag
                    // is cleared again a few steps below.
                    NBATeams[mc[jjk,0]].roster[mc[jjk,1]].avaliable = true;
					// Stored as full name, a space and the abbreviation in parentheses. Later
					// seasons strip the last six characters to get the name back, which matches
					// exactly when abbr has three characters, e.g. "Name (ABC)" loses " (ABC)".
					awards[year-first].allNBA1st[jjk] = high_pts.fullName() +" (" + NBATeams[high_pts.myTeam].abbr +")";

					// Stat entries 0-4 belong to the first team, 5-9 the second, 10-14 the third,
					// 15-19 and 20-24 the defensive teams, 25-29 and 30-34 the expir-zero teams,
					// and 35 to 40 the single awards.
					awards[year-first].indivFG[jjk] = high_pts.player_stats[year-high_pts.first_year].fg_made_attempt_season();
					awards[year-first].indiv3P[jjk] = high_pts.player_stats[year-high_pts.first_year].n3_made_attempt_season();
					awards[year-first].indivFT[jjk] = high_pts.player_stats[year-high_pts.first_year].ft_made_attempt_season();
					awards[year-first].indivPoints[jjk] = high_pts.player_stats[year-high_pts.first_year].points_per_game_season();
					awards[year-first].indivRebs[jjk] = high_pts.player_stats[year-high_pts.first_year].rebounds_per_game_season();
					awards[year-first].indivAssists[jjk] = high_pts.player_stats[year-high_pts.first_year].assist_per_game_season();
					awards[year-first].indivSteals[jjk] = high_pts.player_stats[year-high_pts.first_year].steals_per_game_season();
					awards[year-first].indivBlocks[jjk] = high_pts.player_stats[year-high_pts.first_year].blocks_per_game_season();
					awards[year-first].indivTurnovs[jjk] = high_pts.player_stats[year-high_pts.first_year].turnov_per_game_season();
					awards[year-first].indivFouls[jjk] = high_pts.player_stats[year-high_pts.first_year].fouls_per_game_season();
					// Games column is starts and games joined by a slash, e.g. "60/78".
					awards[year-first].indivGames[jjk] = high_pts.player_stats[year-high_pts.first_year].s_started.ToString() + '/'+high_pts.player_stats[year-high_pts.first_year].games.ToString();
					awards[year-first].indivMinutes[jjk] = high_pts.player_stats[year-high_pts.first_year].minutes_per_game_season();
					// Keeps the team index, not the abbreviation.
					awards[year-first].indivLogos[jjk] = high_pts.myTeam;

					// Marks the honour on this season's stat record of the player.
					high_pts.player_stats[year-high_pts.first_year].leag_1st = true;
					high_pts.avaliable = false;
					// flove rises by 4 and is clamped afterwards, so 97 ends at 99, not 101.
					high_pts.flove=high_pts.flove+4;
					if (high_pts.flove>99) high_pts.flove = 99;
					// Points go to the team index MyTeam only when the winner plays there; the
					// first team is worth 8, the second 7, the third 6.
					if (high_pts.myTeam == MyTeam) AddAwardPoints(8);
					// Only players with expir below 2 gain flair, and the gain shrinks as expir
					// grows: expir 0 gives +4, expir 1 gives +3.
					if (high_pts.expir<2) {
						high_pts.flair=high_pts.flair + (4-high_pts.expir);
						// Flair is clamped at 99 in the same way as flove.
						if (high_pts.flair>99) high_pts.flair = 99;
					}

					// From the second season on, last year's holder of the same position slot
					// loses flove if someone else took it; in the first season there is no entry
					// at year-first-1 to read.
					if (year>first) {
						// Drops the trailing six characters of last year's entry to get the bare
						// name for comparison with fullName().
						string rrr = awards[year -first-1].allNBA1st[jjk].Remove(awards[year-first-1].allNBA1st[jjk].Length-6);
						// Holders are matched by name string, so two players sharing a full name
						// count as the same holder.
						if (rrr != high_pts.fullName()) {

								bool fff = false;
								// Scans every roster for the first player with that name; a former
								// holder who is on no roster is simply not found and nothing
								// changes.
								for (int tttt = 0; tttt<kolvo_teams;tttt++) {
									for (int ttttt = 0; ttttt<15;ttttt++) {
										if (NBATeams[tttt].roster[ttttt]!= null&&NBATeams[tttt].roster[ttttt].fullName() == rrr) {
											// Takes 3 only above 52, so this step never pushes
											// flove below 50: 53 becomes 50, while 52 is left
											// alone.
											if (NBATeams[tttt].roster[ttttt].flove>52) NBATeams[tttt].roster[ttttt].flove=NBATeams[tttt].roster[ttttt].flove-3;
											fff=true;
											// The break ends the slot loop and fff then ends the
											// team loop, so only the first name match is reduced.
											break;
										}
									}
									if (fff) break;
								}															
							}
					}
				}

				// Second league team reuses the same two-pass search; first-team winners are still
				// marked unavailable, so this tier chooses from the rest.
				for (int jjk = 0; jjk<5;jjk++) {

					int best_tot = 0;
					int jd4 = 0;
					switch (jjk) {
					case 0:
						poz  = "C";
						break;
						case 1:
						poz  = "PF";
						break;

						case 2:
						poz  = "SF";
						break;
						case 3:
						poz  = "SG";
						break;
						case 4:
						poz  = "PG";
						break;
					}
						
					while (jd4<kolvo_teams) {
						jd4++;
						int temp_aw = NBATeams[jd4-1].team_stats[year-NBATeams[jd4-1].establish].wins*10;
						int jd3 = 0;
						while (jd3<15) {
							jd3++;
							if ((NBATeams[jd4-1].roster[jd3-1]!= null)&&(NBATeams[jd4-1].roster[jd3-1].pos1== poz) && NBATeams[jd4-1].roster[jd3-1].avaliable&&(NBATeams[jd4-1].roster[jd3-1].Total_stats(year)+ temp_aw>best_tot)) {
								high_pts = NBATeams[jd4-1].roster[jd3-1];
								best_tot = temp_aw + NBATeams[jd4-1].roster[jd3-1].Total_stats(year);
                                mc[jjk,0]= (short)(jd4-1);
                                mc[jjk,1]= (short)(jd3-1);
							}
						}
					}
					if (high_pts != null) high_pts.avaliable = false;

				}

				// Second pass for the second team; only the award array, the stat offset jjk+5 and
				// the rewards differ from the first team.
				for (int jjk = 0; jjk<5;jjk++) {
					switch (jjk) {
					case 0:
						poz  = "C";
						break;
						case 1:
						poz  = "PF";
						break;

						case 2:
						poz  = "SF";
						break;
						case 3:
						poz  = "SG";
						break;
						case 4:
						poz  = "PG";
						break;
					}
                    high_pts = NBATeams[mc[jjk,0]].roster[mc[jjk,1]];
					// Baseline again includes ten points per win of the pick's own team.
					double preh1 = high_pts.Total_stats(year)+ NBATeams[high_pts.myTeam].team_stats[year-NBATeams[high_pts.myTeam].establish].wins*10;
					int kj2 = 0;
					while (kj2<kolvo_teams) {
						kj2++;
						int temp = NBATeams[kj2-1].team_stats[year-NBATeams[kj2-1].establish].wins*10;
						int kj = 0;
						while (kj<15) {
							kj++;
							if ((NBATeams[kj2-1].roster[kj-1]!= null)&&(NBATeams[kj2-1].roster[kj-1].pos2 == poz)&& NBATeams[kj2-1].roster[kj-1].avaliable && (NBATeams[kj2-1].roster[kj-1].Total_stats(year) + temp >preh1)) {
								high_pts = NBATeams[kj2-1].roster[kj-1];
								preh1 = temp +NBATeams[kj2-1].roster[kj-1].Total_stats(year);
							}
						}
					}
                // Puts the pos1 pick back before the actual winner is marked, exactly as on the
                // first team.
                NBATeams[mc[jjk,0]].roster[mc[jjk,1]].avaliable = true;

					awards[year-first].allNBA2nd[jjk] = high_pts.fullName() +" (" + NBATeams[high_pts.myTeam].abbr +")";
					awards[year-first].indivFG[jjk+5] = high_pts.player_stats[year-high_pts.first_year].fg_made_attempt_season();
					awards[year-first].indiv3P[jjk+5] = high_pts.player_stats[year-high_pts.first_year].n3_made_attempt_season();
					awards[year-first].indivFT[jjk+5] = high_pts.player_stats[year-high_pts.first_year].ft_made_attempt_season();
					awards[year-first].indivPoints[jjk+5] = high_pts.player_stats[year-high_pts.first_year].points_per_game_season();
					awards[year-first].indivRebs[jjk+5] = high_pts.player_stats[year-high_pts.first_year].rebounds_per_game_season();
					awards[year-first].indivAssists[jjk+5] = high_pts.player_stats[year-high_pts.first_year].assist_per_game_season();
					awards[year-first].indivSteals[jjk+5] = high_pts.player_stats[year-high_pts.first_year].steals_per_game_season();
					awards[year-first].indivBlocks[jjk+5] = high_pts.player_stats[year-high_pts.first_year].blocks_per_game_season();
					awards[year-first].indivTurnovs[jjk+5] = high_pts.player_stats[year-high_pts.first_year].turnov_per_game_season();
					awards[year-first].indivFouls[jjk+5] = high_pts.player_stats[year-high_pts.first_year].fouls_per_game_season();
					awards[year-first].indivGames[jjk+5] = high_pts.player_stats[year-high_pts.first_year].s_started.ToString() + '/'+high_pts.player_stats[year-high_pts.first_year].games.ToString();
					awards[year-first].indivMinutes[jjk+5] = high_pts.player_stats[year-high_pts.first_year].minutes_per_game_season();
	

					
					awards[year-first].indivLogos[jjk+5] = high_pts.myTeam;

					// Second-team rewards: +3 flove, 7 points and, for expir 0 or 1, flair of
					// 3-expir (+3 or +2).
					high_pts.player_stats[year-high_pts.first_year].leag_2nd = true;
					high_pts.avaliable = false;
					high_pts.flove=high_pts.flove+3;
					if (high_pts.flove>99) high_pts.flove = 99;
					if (high_pts.myTeam == MyTeam) AddAwardPoints(7);
					if (high_pts.expir<2) {
						high_pts.flair=high_pts.flair + (3-high_pts.expir);
						if (high_pts.flair>99) high_pts.flair = 99;
					}

					if (year>first) {
						// Compares against last year's allNBA2nd entry at the same position.
						string rrr = awards[year -first-1].allNBA2nd[jjk].Remove(awards[year-first-1].allNBA2nd[jjk].Length-6);
						if (rrr != high_pts.fullName()) {
								bool fff = false;
								for (int tttt = 0; tttt<kolvo_teams;tttt++) {
									for (int ttttt = 0; ttttt<15;ttttt++) {
										if (NBATeams[tttt].roster[ttttt]!= null&&NBATeams[tttt].roster[ttttt].fullName() == rrr) {
											// Takes 2 only above 51, keeping the same floor of 50:
											// 52 becomes 50.
											if (NBATeams[tttt].roster[ttttt].flove>51) NBATeams[tttt].roster[ttttt].flove=NBATeams[tttt].roster[ttttt].flove-2;
											fff=true;
											break;
										}
									}
									if (fff) break;
								}
							
						}
					}
				}

				// Third league team: same search again, with first- and second-team winners both
				// still excluded.
				for (int jjk = 0; jjk<5;jjk++) {

					int best_tot = 0;
					int jd4 = 0;
					switch (jjk) {
					case 0:
						poz  = "C";
						break;
						case 1:
						poz  = "PF";
						break;

						case 2:
						poz  = "SF";
						break;
						case 3:
						poz  = "SG";
						break;
						case 4:
						poz  = "PG";
						break;
					}
						
					while (jd4<kolvo_teams) {
						jd4++;
						int temp_aw = NBATeams[jd4-1].team_stats[year-NBATeams[jd4-1].establish].wins*10;
						int jd3 = 0;
						while (jd3<15) {
							jd3++;
							if ((NBATeams[jd4-1].roster[jd3-1]!= null)&&(NBATeams[jd4-1].roster[jd3-1].pos1== poz) && NBATeams[jd4-1].roster[jd3-1].avaliable&&(NBATeams[jd4-1].roster[jd3-1].Total_stats(year)+ temp_aw>best_tot)) {
								high_pts = NBATeams[jd4-1].roster[jd3-1];
								best_tot = NBATeams[jd4-1].roster[jd3-1].Total_stats(year)+ temp_aw;
                                mc[jjk,0]= (short)(jd4-1);
                                mc[jjk,1]= (short)(jd3-1);
							}
						}
					}
					if (high_pts != null) high_pts.avaliable = false;

				}



				// Second pass for the third team, with stat offset jjk+10.
				for (int jjk = 0; jjk<5;jjk++) {
					switch (jjk) {
					case 0:
						poz  = "C";
						break;
						case 1:
						poz  = "PF";
						break;

						case 2:
						poz  = "SF";
						break;
						case 3:
						poz  = "SG";
						break;
						case 4:
						poz  = "PG";
						break;
					}
                    high_pts = NBATeams[mc[jjk,0]].roster[mc[jjk,1]];
					// Same baseline formula as the other league tiers.
					double mdb1 = high_pts.Total_stats(year)+NBATeams[high_pts.myTeam].team_stats[year-NBATeams[high_pts.myTeam].establish].wins*10;						
					int kj2 = 0;
					while (kj2<kolvo_teams) {
						kj2++;
						int temp = NBATeams[kj2-1].team_stats[year-NBATeams[kj2-1].establish].wins*10;
						int kj = 0;
						while (kj<15) {
							kj++;
							if ((NBATeams[kj2-1].roster[kj-1]!= null)&&(NBATeams[kj2-1].roster[kj-1].pos2 == poz)&& NBATeams[kj2-1].roster[kj-1].avaliable && (NBATeams[kj2-1].roster[kj-1].Total_stats(year)+ temp>mdb1)) {
								high_pts = NBATeams[kj2-1].roster[kj-1];
								mdb1 = NBATeams[kj2-1].roster[kj-1].Total_stats(year)+ temp;
							}
						}
					}
                // Restores the pos1 pick before marking the actual winner.
                NBATeams[mc[jjk,0]].roster[mc[jjk,1]].avaliable = true;


					awards[year-first].allNBA3rd[jjk] = high_pts.fullName() +" (" + NBATeams[high_pts.myTeam].abbr +")";
					awards[year-first].indivFG[jjk+10] = high_pts.player_stats[year-high_pts.first_year].fg_made_attempt_season();
					awards[year-first].indiv3P[jjk+10] = high_pts.player_stats[year-high_pts.first_year].n3_made_attempt_season();
					awards[year-first].indivFT[jjk+10] = high_pts.player_stats[year-high_pts.first_year].ft_made_attempt_season();
					awards[year-first].indivPoints[jjk+10] = high_pts.player_stats[year-high_pts.first_year].points_per_game_season();
					awards[year-first].indivRebs[jjk+10] = high_pts.player_stats[year-high_pts.first_year].rebounds_per_game_season();
					awards[year-first].indivAssists[jjk+10] = high_pts.player_stats[year-high_pts.first_year].assist_per_game_season();
					awards[year-first].indivSteals[jjk+10] = high_pts.player_stats[year-high_pts.first_year].steals_per_game_season();
					awards[year-first].indivBlocks[jjk+10] = high_pts.player_stats[year-high_pts.first_year].blocks_per_game_season();
					awards[year-first].indivTurnovs[jjk+10] = high_pts.player_stats[year-high_pts.first_year].turnov_per_game_season();
					awards[year-first].indivFouls[jjk+10] = high_pts.player_stats[year-high_pts.first_year].fouls_per_game_season();
					awards[year-first].indivGames[jjk+10] = high_pts.player_stats[year-high_pts.first_year].s_started.ToString() + '/'+high_pts.player_stats[year-high_pts.first_year].games.ToString();
					awards[year-first].indivMinutes[jjk+10] = high_pts.player_stats[year-high_pts.first_year].minutes_per_game_season();
					awards[year-first].indivLogos[jjk+10] = high_pts.myTeam;

					// Third-team rewards: +2 flove, 6 points and flair of 2-expir for expir 0 or
					// 1.
					high_pts.player_stats[year-high_pts.first_year].leag_3rd = true;
					high_pts.avaliable = false;
					high_pts.flove=high_pts.flove+2;
					if (high_pts.flove>99) high_pts.flove = 99;
					if (high_pts.myTeam == MyTeam) AddAwardPoints(6);
					if (high_pts.expir<2) {
						high_pts.flair=high_pts.flair + (2-high_pts.expir);
						if (high_pts.flair>99) high_pts.flair = 99;
					}

					if (year>first) {
						string rrr = awards[year -first-1].allNBA3rd[jjk].Remove(awards[year-first-1].allNBA3rd[jjk].Length-6);
						if (rrr != high_pts.fullName()) {

								bool fff = false;
								for (int tttt = 0; tttt<kolvo_teams;tttt++) {
									for (int ttttt = 0; ttttt<15;ttttt++) {
										if (NBATeams[tttt].roster[ttttt]!= null&&NBATeams[tttt].roster[ttttt].fullName() == rrr) {
											// Takes 1 only above 50, so 51 becomes 50.
											if (NBATeams[tttt].roster[ttttt].flove>50) NBATeams[tttt].roster[ttttt].flove=NBATeams[tttt].roster[ttttt].flove-1;
											fff=true;
											break;
										}
									}
									if (fff) break;
								}														
							}
					}
				}

				// The defensive teams start from this call rather than from the flags left by the
				// league tiers.
				AllAvaliable();

				// First defensive team: the score is DefenseTotals(year) alone, with no team-win
				// bonus.
				for (int jjk = 0; jjk<5;jjk++) {
					// Starts far below zero so players whose defensive total is negative can still
					// be chosen.
					int best_d = -999999;
					switch (jjk) {
					case 0:
						poz1 = "C";
						break;
						case 1:
						poz1 = "PF";
						break;

						case 2:
						poz1 = "SF";
						break;
						case 3:
						poz1 = "SG";
						break;
						case 4:
						poz1 = "PG";
						break;
					}
						
					int kj = 0;
					while (kj<kolvo_teams) {
						kj++;
						int gjh = 0;
						while (gjh<15) {
							gjh++;
							// Besides the position and availability tests, a player needs more
							// than 1999 season minutes this year: 2000 qualifies, 1999 does not.
							if ((NBATeams[kj-1].roster[gjh-1] != null)&&(NBATeams[kj-1].roster[gjh-1].pos1 == poz1)&& NBATeams[kj-1].roster[gjh-1].avaliable&& NBATeams[kj-1].roster[gjh-1].player_stats[year-NBATeams[kj-1].roster[gjh-1].first_year].s_minutes>1999 &&(NBATeams[kj-1].roster[gjh-1].DefenseTotals(year)> best_d)) {
								high_def = NBATeams[kj-1].roster[gjh-1];
								best_d = NBATeams[kj-1].roster[gjh-1].DefenseTotals(year);
                                mc[jjk,0]= (short)(kj-1);
                                mc[jjk,1]= (short)(gjh-1);
							}
						}
					}
					if (high_def != null) high_def.avaliable = false;

				}

				for (int jjk = 0; jjk<5;jjk++) {
					switch (jjk) {
					case 0:
						poz1 = "C";
						break;
						case 1:
						poz1 = "PF";
						break;

						case 2:
						poz1 = "SF";
						break;
						case 3:
						poz1 = "SG";
						break;
						case 4:
						poz1 = "PG";
						break;
					}
						
					
                    high_def = NBATeams[mc[jjk,0]].roster[mc[jjk,1]];
					// Baseline for pos2 challengers is the pos1 pick's defensive total; the
					// minutes floor applies in this pass as well.
					double focb = high_def.DefenseTotals(year);
					int kj2 = 0;
					while (kj2<kolvo_teams) {
						kj2++;
						int gjh = 0;
						while (gjh<15) {
							gjh++;
							if ((NBATeams[kj2-1].roster[gjh-1] != null)&&(NBATeams[kj2-1].roster[gjh-1].pos2 == poz1)&& NBATeams[kj2-1].roster[gjh-1].avaliable&& NBATeams[kj2-1].roster[gjh-1].player_stats[year-NBATeams[kj2-1].roster[gjh-1].first_year].s_minutes>1999 &&(NBATeams[kj2-1].roster[gjh-1].DefenseTotals(year)> focb)) {
								high_def = NBATeams[kj2-1].roster[gjh-1];
								focb = NBATeams[kj2-1].roster[gjh-1].DefenseTotals(year);
							}
						}
					}
                    // Restores the pos1 pick before marking the actual winner.
                    NBATeams[mc[jjk,0]].roster[mc[jjk,1]].avaliable = true;

					awards[year-first].alldef1st[jjk] = high_def.fullName() +" (" + NBATeams[high_def.myTeam].abbr +")";
					awards[year-first].indivFG[jjk+15] = high_def.player_stats[year-high_def.first_year].fg_made_attempt_season();
					awards[year-first].indiv3P[jjk+15] = high_def.player_stats[year-high_def.first_year].n3_made_attempt_season();
					awards[year-first].indivFT[jjk+15] = high_def.player_stats[year-high_def.first_year].ft_made_attempt_season();
					awards[year-first].indivPoints[jjk+15] = high_def.player_stats[year-high_def.first_year].points_per_game_season();
					awards[year-first].indivRebs[jjk+15] = high_def.player_stats[year-high_def.first_year].rebounds_per_game_season();
					awards[year-first].indivAssists[jjk+15] = high_def.player_stats[year-high_def.first_year].assist_per_game_season();
					awards[year-first].indivSteals[jjk+15] = high_def.player_stats[year-high_def.first_year].steals_per_game_season();
					awards[year-first].indivBlocks[jjk+15] = high_def.player_stats[year-high_def.first_year].blocks_per_game_season();
					awards[year-first].indivTurnovs[jjk+15] = high_def.player_stats[year-high_def.first_year].turnov_per_game_season();
					awards[year-first].indivFouls[jjk+15] = high_def.player_stats[year-high_def.first_year].fouls_per_game_season();
					awards[year-first].indivGames[jjk+15] = high_def.player_stats[year-high_def.first_year].s_started.ToString() + '/'+high_def.player_stats[year-high_def.first_year].games.ToString();
					awards[year-first].indivMinutes[jjk+15] = high_def.player_stats[year-high_def.first_year].minutes_per_game_season();
					awards[year-first].indivLogos[jjk+15] = high_def.myTeam;

					// First defensive rewards: +2 flove, 5 points and flair of 2-expir for expir 0
					// or 1.
					high_def.player_stats[year-high_def.first_year].def_1st = true;
					high_def.avaliable = false;
					high_def.flove=high_def.flove+2;
					if (high_def.flove>99) high_def.flove = 99;
					if (high_def.myTeam == MyTeam) AddAwardPoints(5);
					if (high_def.expir<2) {
						high_def.flair=high_def.flair + (2-high_def.expir);
						if (high_def.flair>99) high_def.flair = 99;
					}

					if (year>first) {
						string rrr = awards[year -first-1].alldef1st[jjk].Remove(awards[year-first-1].alldef1st[jjk].Length-6);
						if (rrr != high_def.fullName()) {

								bool fff = false;
								for (int tttt = 0; tttt<kolvo_teams;tttt++) {
									for (int ttttt = 0; ttttt<15;ttttt++) {
										if (NBATeams[tttt].roster[ttttt]!= null&&NBATeams[tttt].roster[ttttt].fullName() == rrr) {
											// Last year's holder loses 1 only above 50.
											if (NBATeams[tttt].roster[ttttt].flove>50) NBATeams[tttt].roster[ttttt].flove=NBATeams[tttt].roster[ttttt].flove-1;
											fff=true;
											break;
										}
									}
									if (fff) break;
								}												
							}
					}
				}

				// Second defensive team; no availability reset happens between the two defensive
				// tiers, so first-defensive winners stay out.
				for (int jjk = 0; jjk<5;jjk++) {
					int best_d = -999999;
					switch (jjk) {
					case 0:
						poz1 = "C";
						break;
						case 1:
						poz1 = "PF";
						break;

						case 2:
						poz1 = "SF";
						break;
						case 3:
						poz1 = "SG";
						break;
						case 4:
						poz1 = "PG";
						break;
					}
						
					int kj = 0;
					while (kj<kolvo_teams) {
						kj++;
						int gjh = 0;
						while (gjh<15) {
							gjh++;
							if ((NBATeams[kj-1].roster[gjh-1] != null)&&NBATeams[kj-1].roster[gjh-1].avaliable&&(NBATeams[kj-1].roster[gjh-1].pos1 == poz1)&& NBATeams[kj-1].roster[gjh-1].player_stats[year-NBATeams[kj-1].roster[gjh-1].first_year].s_minutes>1999 &&(NBATeams[kj-1].roster[gjh-1].DefenseTotals(year)> best_d)) {
								high_def = NBATeams[kj-1].roster[gjh-1];
								best_d = NBATeams[kj-1].roster[gjh-1].DefenseTotals(year);
                                mc[jjk,0]= (short)(kj-1);
                                mc[jjk,1]= (short)(gjh-1);
							}
						}
					}
					if (high_def != null) high_def.avaliable = false;

				}

				for (int jjk = 0; jjk<5;jjk++) {
					switch (jjk) {
					case 0:
						poz1 = "C";
						break;
						case 1:
						poz1 = "PF";
						break;

						case 2:
						poz1 = "SF";
						break;
						case 3:
						poz1 = "SG";
						break;
						case 4:
						poz1 = "PG";
						break;
					}
					
                    high_def = NBATeams[mc[jjk,0]].roster[mc[jjk,1]];
					// Same baseline rule as the first defensive team, with stat offset jjk+20.
					double focb = high_def.DefenseTotals(year);
					int kj2 = 0;
					while (kj2<kolvo_teams) {
						kj2++;
						int gjh = 0;
						while (gjh<15) {
							gjh++;
							if ((NBATeams[kj2-1].roster[gjh-1] != null)&&(NBATeams[kj2-1].roster[gjh-1].pos2 == poz1)&& NBATeams[kj2-1].roster[gjh-1].avaliable&& NBATeams[kj2-1].roster[gjh-1].player_stats[year-NBATeams[kj2-1].roster[gjh-1].first_year].s_minutes>1999 &&(NBATeams[kj2-1].roster[gjh-1].DefenseTotals(year)> focb)) {
								high_def = NBATeams[kj2-1].roster[gjh-1];
								focb = NBATeams[kj2-1].roster[gjh-1].DefenseTotals(year);
							}
						}
					}
                NBATeams[mc[jjk,0]].roster[mc[jjk,1]].avaliable = true;

					awards[year-first].alldef2nd[jjk] = high_def.fullName() +" (" + NBATeams[high_def.myTeam].abbr +")";
					awards[year-first].indivFG[jjk+20] = high_def.player_stats[year-high_def.first_year].fg_made_attempt_season();
					awards[year-first].indiv3P[jjk+20] = high_def.player_stats[year-high_def.first_year].n3_made_attempt_season();
					awards[year-first].indivFT[jjk+20] = high_def.player_stats[year-high_def.first_year].ft_made_attempt_season();
					awards[year-first].indivPoints[jjk+20] = high_def.player_stats[year-high_def.first_year].points_per_game_season();
					awards[year-first].indivRebs[jjk+20] = high_def.player_stats[year-high_def.first_year].rebounds_per_game_season();
					awards[year-first].indivAssists[jjk+20] = high_def.player_stats[year-high_def.first_year].assist_per_game_season();
					awards[year-first].indivSteals[jjk+20] = high_def.player_stats[year-high_def.first_year].steals_per_game_season();
					awards[year-first].indivBlocks[jjk+20] = high_def.player_stats[year-high_def.first_year].blocks_per_game_season();
					awards[year-first].indivTurnovs[jjk+20] = high_def.player_stats[year-high_def.first_year].turnov_per_game_season();
					awards[year-first].indivFouls[jjk+20] = high_def.player_stats[year-high_def.first_year].fouls_per_game_season();
					awards[year-first].indivGames[jjk+20] = high_def.player_stats[year-high_def.first_year].s_started.ToString() + '/'+high_def.player_stats[year-high_def.first_year].games.ToString();
					awards[year-first].indivMinutes[jjk+20] = high_def.player_stats[year-high_def.first_year].minutes_per_game_season();
					awards[year-first].indivLogos[jjk+20] = high_def.myTeam;

					// Second defensive rewards are the smallest: +1 flove, 3 points, and +1 flair
					// only when expir is below 1.
					high_def.player_stats[year-high_def.first_year].def_2nd = true;
					high_def.avaliable = false;
					high_def.flove=high_def.flove+1;
					if (high_def.flove>99) high_def.flove = 99;
					if (high_def.myTeam == MyTeam) AddAwardPoints(3);
					if (high_def.expir<1) {
						high_def.flair=high_def.flair +1;
						if (high_def.flair>99) high_def.flair = 99;
					}

					if (year>first) {
						string rrr = awards[year -first-1].alldef2nd[jjk].Remove(awards[year-first-1].alldef2nd[jjk].Length-6);
						if (rrr != high_def.fullName()) {

								bool fff = false;
								for (int tttt = 0; tttt<kolvo_teams;tttt++) {
									for (int ttttt = 0; ttttt<15;ttttt++) {
										if (NBATeams[tttt].roster[ttttt]!= null&&NBATeams[tttt].roster[ttttt].fullName() == rrr) {
											if (NBATeams[tttt].roster[ttttt].flove>50) NBATeams[tttt].roster[ttttt].flove=NBATeams[tttt].roster[ttttt].flove-1;
											fff=true;
											break;
										}
									}
									if (fff) break;
								}									
							}
					}
				}


				// The two expir-zero teams start after another AllAvaliable call.
				AllAvaliable();
				// First expir-zero team: only players with expir exactly 0, ranked by raw
				// Total_stats(year) with no team bonus; a start of 0 means a positive total is
				// needed.
				for (int jjk = 0; jjk<5;jjk++) {
					int best_tot = 0;
					switch (jjk) {
					case 0:
						poz1 = "C";
						break;
						case 1:
						poz1 = "PF";
						break;

						case 2:
						poz1 = "SF";
						break;
						case 3:
						poz1 = "SG";
						break;
						case 4:
						poz1 = "PG";
						break;
					}
						
					int jlk = 0;
					while (jlk<kolvo_teams) {
						jlk++;
						int lkl = 0;
						while (lkl<15) {
							lkl++;
							// The expir test comes before the position test, but all conditions
							// must hold, so order only matters for the null guard first.
							if ((NBATeams[jlk-1].roster[lkl-1] != null)&&(NBATeams[jlk-1].roster[lkl-1].expir == 0)&&(NBATeams[jlk-1].roster[lkl-1].pos1 == poz1)&& NBATeams[jlk-1].roster[lkl-1].avaliable&& (NBATeams[jlk-1].roster[lkl-1].Total_stats(year)> best_tot)) {
								rok = NBATeams[jlk-1].roster[lkl-1];
								best_tot = NBATeams[jlk-1].roster[lkl-1].Total_stats(year);
                                mc[jjk,0]= (short)(jlk-1);
                                mc[jjk,1]= (short)(lkl-1);
							}
						}
					}
					if (rok != null) rok.avaliable = false;

				}

				for (int jjk = 0; jjk<5;jjk++) {
					switch (jjk) {
					case 0:
						poz1 = "C";
						break;
						case 1:
						poz1 = "PF";
						break;

						case 2:
						poz1 = "SF";
						break;
						case 3:
						poz1 = "SG";
						break;
						case 4:
						poz1 = "PG";
						break;
					}
						
                   // Reads the pos1 pick back through mc as in the other tiers.
                   rok = NBATeams[mc[jjk,0]].roster[mc[jjk,1]];
					// Baseline is the pick's raw total; challengers also need expir 0 and a
					// matching pos2.
					double jbh = rok.Total_stats(year);
					int kj2 = 0;
					while (kj2<kolvo_teams) {
						kj2++;
						int gjh = 0;
						while (gjh<15) {
							gjh++;
							if ((NBATeams[kj2-1].roster[gjh-1] != null)&&(NBATeams[kj2-1].roster[gjh-1].expir == 0)&&(NBATeams[kj2-1].roster[gjh-1].pos2 == poz1)&& NBATeams[kj2-1].roster[gjh-1].avaliable&& (NBATeams[kj2-1].roster[gjh-1].Total_stats(year)> jbh)) {
								rok = NBATeams[kj2-1].roster[gjh-1];
								jbh = NBATeams[kj2-1].roster[gjh-1].Total_stats(year);
							}
						}
					}
                // Restores the pos1 pick before marking the actual winner.
                NBATeams[mc[jjk,0]].roster[mc[jjk,1]].avaliable = true;

					awards[year-first].allrok1st[jjk] = rok.fullName() +" (" + NBATeams[rok.myTeam].abbr +")";
					awards[year-first].indivFG[jjk + 25] = rok.player_stats[year-rok.first_year].fg_made_attempt_season();
					awards[year-first].indiv3P[jjk + 25] = rok.player_stats[year-rok.first_year].n3_made_attempt_season();
					awards[year-first].indivFT[jjk + 25] = rok.player_stats[year-rok.first_year].ft_made_attempt_season();
					awards[year-first].indivPoints[jjk + 25] = rok.player_stats[year-rok.first_year].points_per_game_season();
					awards[year-first].indivRebs[jjk + 25] = rok.player_stats[year-rok.first_year].rebounds_per_game_season();
					awards[year-first].indivAssists[jjk + 25] = rok.player_stats[year-rok.first_year].assist_per_game_season();
					awards[year-first].indivSteals[jjk + 25] = rok.player_stats[year-rok.first_year].steals_per_game_season();
					awards[year-first].indivBlocks[jjk + 25] = rok.player_stats[year-rok.first_year].blocks_per_game_season();
					awards[year-first].indivTurnovs[jjk + 25] = rok.player_stats[year-rok.first_year].turnov_per_game_season();
					awards[year-first].indivFouls[jjk + 25] = rok.player_stats[year-rok.first_year].fouls_per_game_season();
					awards[year-first].indivGames[jjk + 25] = rok.player_stats[year-rok.first_year].s_started.ToString() + '/'+rok.player_stats[year-rok.first_year].games.ToString();
					awards[year-first].indivMinutes[jjk + 25] = rok.player_stats[year-rok.first_year].minutes_per_game_season();
					awards[year-first].indivLogos[jjk + 25] = rok.myTeam;
					

					// Rewards: +2 flair and +2 flove, each clamped at 99, and 2 points; every
					// winner here has expir 0, so no expir condition is needed, and last year's
					// holder is not reduced.
					rok.player_stats[year-rok.first_year].rok_1st = true;
					rok.avaliable = false;
					rok.flair = rok.flair + 2;
					if (rok.flair>99) rok.flair = 99;
					rok.flove = rok.flove + 2;
					if (rok.flove>99) rok.flove = 99;
					if (rok.myTeam == MyTeam) AddAwardPoints(2);
				}

				// Second expir-zero team; first-team members stay unavailable because no reset
				// happens between these tiers.
				for (int jjk = 0; jjk<5;jjk++) {

					switch (jjk) {
					case 0:
						poz1 = "C";
						break;
						case 1:
						poz1 = "PF";
						break;

						case 2:
						poz1 = "SF";
						break;
						case 3:
						poz1 = "SG";
						break;
						case 4:
						poz1 = "PG";
						break;
					}
                    // Declared after the switch but still reset to 0 for each position, as in the
                    // other tiers.
                    int best_tot = 0;
						
					int jlk = 0;
					while (jlk<kolvo_teams) {
						jlk++;
						int lkl = 0;
						while (lkl<15) {
							lkl++;
							if ((NBATeams[jlk-1].roster[lkl-1] != null)&&(NBATeams[jlk-1].roster[lkl-1].expir == 0)&&(NBATeams[jlk-1].roster[lkl-1].pos1 == poz1)&& NBATeams[jlk-1].roster[lkl-1].avaliable&& (NBATeams[jlk-1].roster[lkl-1].Total_stats(year)> best_tot)) {
								rok = NBATeams[jlk-1].roster[lkl-1];
								best_tot = NBATeams[jlk-1].roster[lkl-1].Total_stats(year);
                                mc[jjk,0]= (short)(jlk-1);
                                mc[jjk,1]= (short)(lkl-1);
							}
						}
					}
					if (rok != null) rok.avaliable = false;

				}


				for (int jjk = 0; jjk<5;jjk++) {
					switch (jjk) {
					case 0:
						poz1 = "C";
						break;
						case 1:
						poz1 = "PF";
						break;

						case 2:
						poz1 = "SF";
						break;
						case 3:
						poz1 = "SG";
						break;
						case 4:
						poz1 = "PG";
						break;
					}

                    rok = NBATeams[mc[jjk,0]].roster[mc[jjk,1]];
					double jbh = rok.Total_stats(year);
					int kj2 = 0;
					while (kj2<kolvo_teams) {
						kj2++;
						int gjh = 0;
						while (gjh<15) {
							gjh++;
							if ((NBATeams[kj2-1].roster[gjh-1] != null)&&(NBATeams[kj2-1].roster[gjh-1].expir == 0)&&(NBATeams[kj2-1].roster[gjh-1].pos2 == poz1)&& NBATeams[kj2-1].roster[gjh-1].avaliable&& (NBATeams[kj2-1].roster[gjh-1].Total_stats(year)> jbh)) {
								rok = NBATeams[kj2-1].roster[gjh-1];
								jbh = NBATeams[kj2-1].roster[gjh-1].Total_stats(year);
							}
						}
					}
                NBATeams[mc[jjk,0]].roster[mc[jjk,1]].avaliable = true;

					awards[year-first].allrok2nd[jjk] = rok.fullName() +" (" + NBATeams[rok.myTeam].abbr +")";
					awards[year-first].indivFG[jjk + 30] = rok.player_stats[year-rok.first_year].fg_made_attempt_season();
					awards[year-first].indiv3P[jjk + 30] = rok.player_stats[year-rok.first_year].n3_made_attempt_season();
					awards[year-first].indivFT[jjk + 30] = rok.player_stats[year-rok.first_year].ft_made_attempt_season();
					awards[year-first].indivPoints[jjk + 30] = rok.player_stats[year-rok.first_year].points_per_game_season();
					awards[year-first].indivRebs[jjk + 30] = rok.player_stats[year-rok.first_year].rebounds_per_game_season();
					awards[year-first].indivAssists[jjk + 30] = rok.player_stats[year-rok.first_year].assist_per_game_season();
					awards[year-first].indivSteals[jjk + 30] = rok.player_stats[year-rok.first_year].steals_per_game_season();
					awards[year-first].indivBlocks[jjk + 30] = rok.player_stats[year-rok.first_year].blocks_per_game_season();
					awards[year-first].indivTurnovs[jjk + 30] = rok.player_stats[year-rok.first_year].turnov_per_game_season();
					awards[year-first].indivFouls[jjk + 30] = rok.player_stats[year-rok.first_year].fouls_per_game_season();
					awards[year-first].indivGames[jjk + 30] = rok.player_stats[year-rok.first_year].s_started.ToString() + '/'+rok.player_stats[year-rok.first_year].games.ToString();
					awards[year-first].indivMinutes[jjk + 30] = rok.player_stats[year-rok.first_year].minutes_per_game_season();
					awards[year-first].indivLogos[jjk + 30] = rok.myTeam;
				

					// Second expir-zero rewards: +1 flair, +1 flove and 1 point.
					rok.player_stats[year-rok.first_year].rok_2nd = true;
					rok.avaliable = false;
					rok.flair = rok.flair + 1;
					if (rok.flair>99) rok.flair = 99;
					rok.flove = rok.flove + 1;
					if (rok.flove>99) rok.flove = 99;
					if (rok.myTeam == MyTeam) AddAwardPoints(1);
				}


				// Another AllAvaliable call precedes the MVP, though the MVP search below never
				// reads avaliable and weighs every rostered player.
				AllAvaliable();
				// The loop body runs once, for jjk 0 only.
				for (int jjk = 0; jjk<1;jjk++) {
					// Floor of -100, so a candidate needs a score above -100 to be chosen.
					best_rok = -100;
					int lkl = 0;
					while (lkl<kolvo_teams) {
						lkl++;
						int oit = 0;
						while (oit<15) {
							oit++;
							if (NBATeams[lkl-1].roster[oit-1] == null) continue;
							// Games played this season, reused below both as the divisor and as a
							// bonus term.
							int games_n = NBATeams[lkl-1].roster[oit-1].player_stats[year-NBATeams[lkl-1].roster[oit-1].first_year].games;
							// Zero games is treated as one so the per-game term never divides by
							// zero.
							if (games_n == 0) games_n =1;
							// Score is the integer per-game total plus wins minus losses plus
							// games minus 82. Example: total 2000 over 80 games gives 25, a 60-22
							// team adds 38, 80 games adds -2, for 61. Missed games and a losing
							// record both pull the score down.
							if ((NBATeams[lkl-1].roster[oit-1].Total_stats(year)/games_n +
								NBATeams[lkl-1].team_stats[year-NBATeams[lkl-1].establish].wins-
								NBATeams[lkl-1].team_stats[year-NBATeams[lkl-1].establish].loses+
								NBATeams[lkl-1].roster[oit-1].player_stats[year-NBATeams[lkl-1].roster[oit-1].first_year].games -82)>best_rok) {
								
								// Strict comparison keeps the earliest player in scan order on a
								// tie.
								mvp = NBATeams[lkl-1].roster[oit-1];
								best_rok = NBATeams[lkl-1].roster[oit-1].Total_stats(year)/games_n +NBATeams[lkl-1].team_stats[year-NBATeams[lkl-1].establish].wins-NBATeams[lkl-1].team_stats[year-NBATeams[lkl-1].establish].loses+NBATeams[lkl-1].roster[oit-1].player_stats[year-NBATeams[lkl-1].roster[oit-1].first_year].games -82;
							}
						}
					}
					// MVP stats go to entry 35.
					awards[year-first].mvp = mvp.fullName() +" (" + NBATeams[mvp.myTeam].abbr +")";

					awards[year-first].indivFG[35] = mvp.player_stats[year-mvp.first_year].fg_made_attempt_season();
					awards[year-first].indiv3P[35] = mvp.player_stats[year-mvp.first_year].n3_made_attempt_season();
					awards[year-first].indivFT[35] = mvp.player_stats[year-mvp.first_year].ft_made_attempt_season();
					awards[year-first].indivPoints[35] = mvp.player_stats[year-mvp.first_year].points_per_game_season();
					awards[year-first].indivRebs[35] = mvp.player_stats[year-mvp.first_year].rebounds_per_game_season();
					awards[year-first].indivAssists[35] = mvp.player_stats[year-mvp.first_year].assist_per_game_season();
					awards[year-first].indivSteals[35] = mvp.player_stats[year-mvp.first_year].steals_per_game_season();
					awards[year-first].indivBlocks[35] = mvp.player_stats[year-mvp.first_year].blocks_per_game_season();
					awards[year-first].indivTurnovs[35] = mvp.player_stats[year-mvp.first_year].turnov_per_game_season();
					awards[year-first].indivFouls[35] = mvp.player_stats[year-mvp.first_year].fouls_per_game_season();
					awards[year-first].indivGames[35] = mvp.player_stats[year-mvp.first_year].s_started.ToString() + '/'+mvp.player_stats[year-mvp.first_year].games.ToString();
					awards[year-first].indivMinutes[35] = mvp.player_stats[year-mvp.first_year].minutes_per_game_season();
					awards[year-first].indivLogos[35] = mvp.myTeam;

					// MVP rewards: +5 flove, 9 points and, for expir 0 or 1, flair of 5-expir (+5
					// or +4).
					mvp.player_stats[year-mvp.first_year].mvp = true;
					mvp.flove=mvp.flove +5;
					if (mvp.flove>99) mvp.flove = 99;
					if (mvp.myTeam == MyTeam) AddAwardPoints(9);
					if (mvp.expir<2) {
						mvp.flair=mvp.flair + (5-mvp.expir);
						if (mvp.flair>99) mvp.flair = 99;
					}

					// Compares against last year's mvp string.
					if (year>first) {
						string rrr = awards[year -first-1].mvp.Remove(awards[year-first-1].mvp.Length-6);
						if (rrr != mvp.fullName()) {

								bool fff = false;
								for (int tttt = 0; tttt<kolvo_teams;tttt++) {
									for (int ttttt = 0; ttttt<15;ttttt++) {
										if (NBATeams[tttt].roster[ttttt]!= null&&NBATeams[tttt].roster[ttttt].fullName() == rrr) {
											// Takes 4 only above 53, so 54 becomes 50.
											if (NBATeams[tttt].roster[ttttt].flove>53) NBATeams[tttt].roster[ttttt].flove=NBATeams[tttt].roster[ttttt].flove-4;
											fff=true;
											break;
										}
									}
									if (fff) break;
								}
							}
					}
				}

				// Defensive award: the highest DefenseTotals(year) of any rostered player, with no
				// position, minutes or availability test, starting from -10000.
				mvp = null;
				best_rok = -10000;
				for (int iii = 0; iii<kolvo_teams; iii++) {
					for (int iij = 0; iij<15; iij++) {
						// Strict comparison, so ties go to the earliest team and slot.
						if (NBATeams[iii].roster[iij]!= null &&NBATeams[iii].roster[iij].DefenseTotals(year)>best_rok) {
						mvp = NBATeams[iii].roster[iij];
						best_rok = NBATeams[iii].roster[iij].DefenseTotals(year);
						}
					}
				}
				// Stored in bdp, with stats in entry 36.
				awards[year-first].bdp = mvp.fullName() +" (" + NBATeams[mvp.myTeam].abbr +")";

				awards[year-first].indivFG[36] = mvp.player_stats[year-mvp.first_year].fg_made_attempt_season();
				awards[year-first].indiv3P[36] = mvp.player_stats[year-mvp.first_year].n3_made_attempt_season();
				awards[year-first].indivFT[36] = mvp.player_stats[year-mvp.first_year].ft_made_attempt_season();
				awards[year-first].indivPoints[36] = mvp.player_stats[year-mvp.first_year].points_per_game_season();
				awards[year-first].indivRebs[36] = mvp.player_stats[year-mvp.first_year].rebounds_per_game_season();
				awards[year-first].indivAssists[36] = mvp.player_stats[year-mvp.first_year].assist_per_game_season();
				awards[year-first].indivSteals[36] = mvp.player_stats[year-mvp.first_year].steals_per_game_season();
				awards[year-first].indivBlocks[36] = mvp.player_stats[year-mvp.first_year].blocks_per_game_season();
				awards[year-first].indivTurnovs[36] = mvp.player_stats[year-mvp.first_year].turnov_per_game_season();
				awards[year-first].indivFouls[36] = mvp.player_stats[year-mvp.first_year].fouls_per_game_season();
				awards[year-first].indivGames[36] = mvp.player_stats[year-mvp.first_year].s_started.ToString() + '/'+mvp.player_stats[year-mvp.first_year].games.ToString();
				awards[year-first].indivMinutes[36] = mvp.player_stats[year-mvp.first_year].minutes_per_game_season();
				awards[year-first].indivLogos[36] = mvp.myTeam;

				// Rewards: +4 flove, 7 points and flair of 4-expir for expir 0 or 1.
				mvp.player_stats[year-mvp.first_year].big_dp = true;
				mvp.flove=mvp.flove +4;
				if (mvp.flove>99) mvp.flove = 99;
				if (mvp.myTeam == MyTeam) AddAwardPoints(7);
				if (mvp.expir<2) {
					mvp.flair=mvp.flair + (4-mvp.expir);
					if (mvp.flair>99) mvp.flair = 99;
				}

				if (year>first) {
					string rrr = awards[year -first-1].bdp.Remove(awards[year-first-1].bdp.Length-6);
					if (rrr != mvp.fullName()) {

							bool fff = false;
							for (int tttt = 0; tttt<kolvo_teams;tttt++) {
								for (int ttttt = 0; ttttt<15;ttttt++) {
									if (NBATeams[tttt].roster[ttttt]!= null&&NBATeams[tttt].roster[ttttt].fullName() == rrr) {
										// Takes 3 only above 52, floor 50.
										if (NBATeams[tttt].roster[ttttt].flove>52) NBATeams[tttt].roster[ttttt].flove=NBATeams[tttt].roster[ttttt].flove-3;
										fff=true;
										break;
									}
								}
								if (fff) break;
							}
							
						}
				}

				// Improvement award, stored in mip; a start of 0 means the score must exceed 0.
				mvp = null;
				best_rok = 0;
				int ddk =0; 
				while (ddk<kolvo_teams){
					ddk++;
					int iii = 0;
					while (iii<15){
						iii ++;
						// Skips empty slots, players with expir 0 and anyone flagged legend.
						if (NBATeams[ddk-1].roster[iii-1]== null || NBATeams[ddk-1].roster[iii-1].expir ==0 || NBATeams[ddk-1].roster[iii-1].legend) continue;
						
						// Needs at least 41 games this season and expir at most 5, so after the
						// earlier test expir runs from 1 to 5.
						if (NBATeams[ddk-1].roster[iii-1].player_stats[year-NBATeams[ddk-1].roster[iii-1].first_year].games<41 || NBATeams[ddk-1].roster[iii-1].expir>5) continue;

						double dip;
						// In the first season there is no earlier line to compare, so the score is
						// the total divided by expir+1, done in integers before becoming a double.
						// Example: total 900 with expir 2 gives 300.
						if (year == first) {
							dip = NBATeams[ddk-1].roster[iii-1].Total_stats(year)/(NBATeams[ddk-1].roster[iii-1].expir+1);
						}

						else {
							// Later seasons skip anyone whose games rose by more than 20 over last
							// season: 31 last year and 51 now passes, 50 and 71 is skipped. This
							// reads last season's entry, so the player needs one.
							if (NBATeams[ddk-1].roster[iii-1].player_stats[year-NBATeams[ddk-1].roster[iii-1].first_year-1].games+20<NBATeams[ddk-1].roster[iii-1].player_stats[year-NBATeams[ddk-1].roster[iii-1].first_year].games) continue;
							double ppgs, ppgsl,mpgs, mpgsl, rpgs, rpgsl, spgs, spgsl, bpgs, bpgsl, apgs, apgsl;
							// Per-game values come back as strings and are parsed with
							// double.TryParse under the current culture; a string that does not
							// parse leaves 0 for that value.
							double.TryParse(NBATeams[ddk-1].roster[iii-1].player_stats[year-NBATeams[ddk-1].roster[iii-1].first_year].points_per_game_season(), out ppgs);
							double.TryParse(NBATeams[ddk-1].roster[iii-1].player_stats[year-NBATeams[ddk-1].roster[iii-1].first_year-1].points_per_game_season(), out ppgsl);

							double.TryParse(NBATeams[ddk-1].roster[iii-1].player_stats[year-NBATeams[ddk-1].roster[iii-1].first_year].minutes_per_game_season(), out mpgs);
							double.TryParse(NBATeams[ddk-1].roster[iii-1].player_stats[year-NBATeams[ddk-1].roster[iii-1].first_year-1].minutes_per_game_season(), out mpgsl);
					
							double.TryParse(NBATeams[ddk-1].roster[iii-1].player_stats[year-NBATeams[ddk-1].roster[iii-1].first_year].rebounds_per_game_season(), out rpgs);
							double.TryParse(NBATeams[ddk-1].roster[iii-1].player_stats[year-NBATeams[ddk-1].roster[iii-1].first_year-1].rebounds_per_game_season(), out rpgsl);

							double.TryParse(NBATeams[ddk-1].roster[iii-1].player_stats[year-NBATeams[ddk-1].roster[iii-1].first_year].steals_per_game_season(), out spgs);
							double.TryParse(NBATeams[ddk-1].roster[iii-1].player_stats[year-NBATeams[ddk-1].roster[iii-1].first_year-1].steals_per_game_season(), out spgsl);

							double.TryParse(NBATeams[ddk-1].roster[iii-1].player_stats[year-NBATeams[ddk-1].roster[iii-1].first_year].blocks_per_game_season(), out bpgs);
							double.TryParse(NBATeams[ddk-1].roster[iii-1].player_stats[year-NBATeams[ddk-1].roster[iii-1].first_year-1].blocks_per_game_season(), out bpgsl);

							double.TryParse(NBATeams[ddk-1].roster[iii-1].player_stats[year-NBATeams[ddk-1].roster[iii-1].first_year].assist_per_game_season(), out apgs);
							double.TryParse(NBATeams[ddk-1].roster[iii-1].player_stats[year-NBATeams[ddk-1].roster[iii-1].first_year-1].assist_per_game_season(), out apgsl);
							
							// Sum of this-season minus last-season per-game points, minutes,
							// rebounds, steals, blocks and assists. Example: +4 points, +6 minutes
							// and +1 rebound with the rest unchanged give 11.
							dip = ppgs - ppgsl + mpgs - mpgsl + rpgs - rpgsl + spgs - spgsl + bpgs - bpgsl + apgs - apgsl;
						}

						// First-season candidates also need expir below 3, which after the earlier
						// filters means 1 or 2.
						if (NBATeams[ddk-1].roster[iii-1].expir<3 && year == first && dip>best_rok) {
							mvp = NBATeams[ddk-1].roster[iii-1];
							// Only the integer part is kept, so a score of 3.7 sets 3 and a later
							// 3.2 still beats it.
							best_rok = (int)dip;

						}
					
						else if ( year>first  && dip>best_rok) {
							mvp = NBATeams[ddk-1].roster[iii-1];
							best_rok = (int)dip;
						}
					}
				}
				
				// Stats for this award go to entry 37.
				awards[year-first].mip = mvp.fullName() +" (" + NBATeams[mvp.myTeam].abbr +")";
				awards[year-first].indivFG[37] = mvp.player_stats[year-mvp.first_year].fg_made_attempt_season();
				awards[year-first].indiv3P[37] = mvp.player_stats[year-mvp.first_year].n3_made_attempt_season();
				awards[year-first].indivFT[37] = mvp.player_stats[year-mvp.first_year].ft_made_attempt_season();
				awards[year-first].indivPoints[37] = mvp.player_stats[year-mvp.first_year].points_per_game_season();
				awards[year-first].indivRebs[37] = mvp.player_stats[year-mvp.first_year].rebounds_per_game_season();
				awards[year-first].indivAssists[37] = mvp.player_stats[year-mvp.first_year].assist_per_game_season();
				awards[year-first].indivSteals[37] = mvp.player_stats[year-mvp.first_year].steals_per_game_season();
				awards[year-first].indivBlocks[37] = mvp.player_stats[year-mvp.first_year].blocks_per_game_season();
				awards[year-first].indivTurnovs[37] = mvp.player_stats[year-mvp.first_year].turnov_per_game_season();
				awards[year-first].indivFouls[37] = mvp.player_stats[year-mvp.first_year].fouls_per_game_season();
				awards[year-first].indivGames[37] = mvp.player_stats[year-mvp.first_year].s_started.ToString() + '/'+mvp.player_stats[year-mvp.first_year].games.ToString();
				awards[year-first].indivMinutes[37] = mvp.player_stats[year-mvp.first_year].minutes_per_game_season();
				awards[year-first].indivLogos[37] = mvp.myTeam;

				// Rewards: +3 flove, 3 points and flair of 3-expir for expir 0 or 1.
				mvp.player_stats[year-mvp.first_year].improvd = true;
				mvp.flove=mvp.flove +3;
				if (mvp.flove>99) mvp.flove = 99;
				if (mvp.myTeam == MyTeam) AddAwardPoints(3);
				if (mvp.expir<2) {
					mvp.flair=mvp.flair + (3-mvp.expir);
					if (mvp.flair>99) mvp.flair = 99;
				}

				if (year>first) {
					string rrr = awards[year -first-1].mip.Remove(awards[year-first-1].mip.Length-6);
					if (rrr != mvp.fullName()) {

							bool fff = false;
							for (int tttt = 0; tttt<kolvo_teams;tttt++) {
								for (int ttttt = 0; ttttt<15;ttttt++) {
									if (NBATeams[tttt].roster[ttttt]!= null&&NBATeams[tttt].roster[ttttt].fullName() == rrr) {
										// Takes 2 only above 51, floor 50.
										if (NBATeams[tttt].roster[ttttt].flove>51) NBATeams[tttt].roster[ttttt].flove=NBATeams[tttt].roster[ttttt].flove-2;
										fff=true;
										break;
									}
								}
								if (fff) break;
							}
							
						}
				}



				mvp = null;

				best_rok = 0;
				// Sixth-man award: the highest sixth_man value above 0 among all rostered players,
				// ties going to the earliest in scan order.
				for (int iii = 0; iii<kolvo_teams; iii++) {
					for (int iij = 0; iij<15; iij++) {
						// sixth_man is read as a stored value on the player, not computed from
						// this season's stats here.
						if (NBATeams[iii].roster[iij]!= null &&NBATeams[iii].roster[iij].sixth_man>best_rok) {
						mvp = NBATeams[iii].roster[iij];
						best_rok = NBATeams[iii].roster[iij].sixth_man;
						}
					}
				}
				awards[year-first].sixth = mvp.fullName() +" (" + NBATeams[mvp.myTeam].abbr +")";

				awards[year-first].indivFG[38] = mvp.player_stats[year-mvp.first_year].fg_made_attempt_season();
				awards[year-first].indiv3P[38] = mvp.player_stats[year-mvp.first_year].n3_made_attempt_season();
				awards[year-first].indivFT[38] = mvp.player_stats[year-mvp.first_year].ft_made_attempt_season();
				awards[year-first].indivPoints[38] = mvp.player_stats[year-mvp.first_year].points_per_game_season();
				awards[year-first].indivRebs[38] = mvp.player_stats[year-mvp.first_year].rebounds_per_game_season();
				awards[year-first].indivAssists[38] = mvp.player_stats[year-mvp.first_year].assist_per_game_season();
				awards[year-first].indivSteals[38] = mvp.player_stats[year-mvp.first_year].steals_per_game_season();
				awards[year-first].indivBlocks[38] = mvp.player_stats[year-mvp.first_year].blocks_per_game_season();
				awards[year-first].indivTurnovs[38] = mvp.player_stats[year-mvp.first_year].turnov_per_game_season();
				awards[year-first].indivFouls[38] = mvp.player_stats[year-mvp.first_year].fouls_per_game_season();
				awards[year-first].indivGames[38] = mvp.player_stats[year-mvp.first_year].s_started.ToString() + '/'+mvp.player_stats[year-mvp.first_year].games.ToString();
				awards[year-first].indivMinutes[38] = mvp.player_stats[year-mvp.first_year].minutes_per_game_season();
				awards[year-first].indivLogos[38] = mvp.myTeam;

				// Rewards: +2 flove, 3 points and flair of 2-expir for expir 0 or 1.
				mvp.player_stats[year-mvp.first_year].bench = true;
				mvp.flove=mvp.flove +2;
				if (mvp.flove>99) mvp.flove = 99;
				if (mvp.myTeam == MyTeam) AddAwardPoints(3);
				if (mvp.expir<2) {
					mvp.flair=mvp.flair + (2-mvp.expir);
					if (mvp.flair>99) mvp.flair = 99;
				}

				if (year>first) {
					string rrr = awards[year -first-1].sixth.Remove(awards[year-first-1].sixth.Length-6);
					if (rrr != mvp.fullName()) {

							bool fff = false;
							for (int tttt = 0; tttt<kolvo_teams;tttt++) {
								for (int ttttt = 0; ttttt<15;ttttt++) {
									if (NBATeams[tttt].roster[ttttt]!= null&&NBATeams[tttt].roster[ttttt].fullName() == rrr) {
										// Takes 1 only above 50.
										if (NBATeams[tttt].roster[ttttt].flove>50) NBATeams[tttt].roster[ttttt].flove=NBATeams[tttt].roster[ttttt].flove-1;
										fff=true;
										break;
									}
								}
								if (fff) break;
							}
							
						}
				}

				// Award stored as roy: players with expir 0 and the highest positive
				// Total_stats(year), with no position or availability test.
				mvp = null;
				best_rok = 0;
				for (int iii = 0; iii<kolvo_teams; iii++) {
					for (int iij = 0; iij<15; iij++) {
						if (NBATeams[iii].roster[iij]!= null &&NBATeams[iii].roster[iij].expir == 0 &&NBATeams[iii].roster[iij].Total_stats(year)>best_rok) {
						mvp = NBATeams[iii].roster[iij];
						best_rok = NBATeams[iii].roster[iij].Total_stats(year);
						}
					}
				}
				// Stats go to entry 39.
				awards[year-first].roy = mvp.fullName() +" (" + NBATeams[mvp.myTeam].abbr +")";

				awards[year-first].indivFG[39] = mvp.player_stats[year-mvp.first_year].fg_made_attempt_season();
				awards[year-first].indiv3P[39] = mvp.player_stats[year-mvp.first_year].n3_made_attempt_season();
				awards[year-first].indivFT[39] = mvp.player_stats[year-mvp.first_year].ft_made_attempt_season();
				awards[year-first].indivPoints[39] = mvp.player_stats[year-mvp.first_year].points_per_game_season();
				awards[year-first].indivRebs[39] = mvp.player_stats[year-mvp.first_year].rebounds_per_game_season();
				awards[year-first].indivAssists[39] = mvp.player_stats[year-mvp.first_year].assist_per_game_season();
				awards[year-first].indivSteals[39] = mvp.player_stats[year-mvp.first_year].steals_per_game_season();
				awards[year-first].indivBlocks[39] = mvp.player_stats[year-mvp.first_year].blocks_per_game_season();
				awards[year-first].indivTurnovs[39] = mvp.player_stats[year-mvp.first_year].turnov_per_game_season();
				awards[year-first].indivFouls[39] = mvp.player_stats[year-mvp.first_year].fouls_per_game_season();
				awards[year-first].indivGames[39] = mvp.player_stats[year-mvp.first_year].s_started.ToString() + '/'+mvp.player_stats[year-mvp.first_year].games.ToString();
				awards[year-first].indivMinutes[39] = mvp.player_stats[year-mvp.first_year].minutes_per_game_season();
				awards[year-first].indivLogos[39] = mvp.myTeam;

				// Rewards: +4 flove, +1 flair regardless of expir and 4 points; last year's holder
				// is not reduced.
				mvp.player_stats[year-mvp.first_year].rookie = true;
				mvp.flove=mvp.flove +4;
				if (mvp.flove>99) mvp.flove = 99;
				mvp.flair=mvp.flair +1;
				if (mvp.flair>99) mvp.flair = 99;
				if (mvp.myTeam == MyTeam) AddAwardPoints(4);




				// Award stored as spa, open only to players whose age is above 29.
				mvp = null;
				best_rok = 0;
				for (int iii = 0; iii<kolvo_teams; iii++) {
					for (int iij = 0; iij<15; iij++) {
						// Score is season minutes minus 10 per foul plus 10 per lead point.
						// Example: 2500 minutes, 200 fouls and lead 70 give 2500 - 2000 + 700 =
						// 1200.
						if (NBATeams[iii].roster[iij]!= null && NBATeams[iii].roster[iij].age>29 && ((NBATeams[iii].roster[iij].player_stats[year-NBATeams[iii].roster[iij].first_year].s_minutes-NBATeams[iii].roster[iij].player_stats[year-NBATeams[iii].roster[iij].first_year].s_fouls*10+NBATeams[iii].roster[iij].lead*10)>best_rok)) {
						mvp = NBATeams[iii].roster[iij];
						best_rok = NBATeams[iii].roster[iij].player_stats[year-NBATeams[iii].roster[iij].first_year].s_minutes-NBATeams[iii].roster[iij].player_stats[year-NBATeams[iii].roster[iij].first_year].s_fouls*10+NBATeams[iii].roster[iij].lead*10;
						}
					}
				}

				// Stats go to entry 40.
				awards[year-first].spa = mvp.fullName() +" (" + NBATeams[mvp.myTeam].abbr +")";

				awards[year-first].indivFG[40] = mvp.player_stats[year-mvp.first_year].fg_made_attempt_season();
				awards[year-first].indiv3P[40] = mvp.player_stats[year-mvp.first_year].n3_made_attempt_season();
				awards[year-first].indivFT[40] = mvp.player_stats[year-mvp.first_year].ft_made_attempt_season();
				awards[year-first].indivPoints[40] = mvp.player_stats[year-mvp.first_year].points_per_game_season();
				awards[year-first].indivRebs[40] = mvp.player_stats[year-mvp.first_year].rebounds_per_game_season();
				awards[year-first].indivAssists[40] = mvp.player_stats[year-mvp.first_year].assist_per_game_season();
				awards[year-first].indivSteals[40] = mvp.player_stats[year-mvp.first_year].steals_per_game_season();
				awards[year-first].indivBlocks[40] = mvp.player_stats[year-mvp.first_year].blocks_per_game_season();
				awards[year-first].indivTurnovs[40] = mvp.player_stats[year-mvp.first_year].turnov_per_game_season();
				awards[year-first].indivFouls[40] = mvp.player_stats[year-mvp.first_year].fouls_per_game_season();
				awards[year-first].indivGames[40] = mvp.player_stats[year-mvp.first_year].s_started.ToString() + '/'+mvp.player_stats[year-mvp.first_year].games.ToString();
				awards[year-first].indivMinutes[40] = mvp.player_stats[year-mvp.first_year].minutes_per_game_season();
				awards[year-first].indivLogos[40] = mvp.myTeam;

				// Rewards: +1 flove and 2 points, with no flair change and no reduction for last
				// year's holder.
				mvp.player_stats[year-mvp.first_year].sportsmanship = true;
				mvp.flove=mvp.flove +1;
				if (mvp.flove>99) mvp.flove = 99;
				if (mvp.myTeam == MyTeam) AddAwardPoints(2);

				// Coach award. best_rok holds wins in the first season and win improvement later;
				// ekxa and ekxb track the highest and second-highest win totals.
				best_rok = 0;
				int ekxa =0;
				int ekxb = 0;
				for (int iii = 0; iii<kolvo_teams; iii++) {
					// First season: coach of the team with the most wins, the first team in index
					// order on ties.
					if (year == first && (NBATeams[iii].team_stats[year-NBATeams[iii].establish].wins > best_rok)) {
						best_coach = NBATeams[iii].bot_headCoach;
						best_rok = NBATeams[iii].team_stats[year-NBATeams[iii].establish].wins;
					}

					// Later seasons: only head coaches whose last_team equals this team's index
					// are compared, so a coach whose last_team does not match is left out; the
					// score is wins minus last_wins. Example: 48 wins after 35 gives 13.
					if (year>first && NBATeams[iii].bot_headCoach.last_team == iii&& ((NBATeams[iii].team_stats[year-NBATeams[iii].establish].wins - NBATeams[iii].bot_headCoach.last_wins) >best_rok)) {
						best_coach = NBATeams[iii].bot_headCoach;
						best_rok = (NBATeams[iii].team_stats[year-NBATeams[iii].establish].wins - NBATeams[iii].bot_headCoach.last_wins);
					}
					// A new top total pushes the old top into second place and remembers the
					// leading team.
					if (year>first && NBATeams[iii].team_stats[year-NBATeams[iii].establish].wins>ekxa) {
						ekxb = ekxa;
						ekxa = NBATeams[iii].team_stats[year-NBATeams[iii].establish].wins;
						ttt = NBATeams[iii];
					}
					// Totals strictly between second and top replace the second; a team tied with
					// the top leaves ekxb unchanged, so the margin is measured to the next lower
					// total.
					if (year>first &&NBATeams[iii].team_stats[year-NBATeams[iii].establish].wins>ekxb && NBATeams[iii].team_stats[year-NBATeams[iii].establish].wins <ekxa) {
						ekxb = NBATeams[iii].team_stats[year-NBATeams[iii].establish].wins;
					}
					// Remembers any team above the season wins record in RecSeasonTotalWins[0];
					// with several, the last in index order is kept.
					if (year>first && NBATeams[iii].team_stats[year-NBATeams[iii].establish].wins>RecSeasonTotalWins[0].record) {
						best_team_to_c = NBATeams[iii];
					}
				}
				// If the top team's lead over the runner-up exceeds the best improvement, its
				// coach wins instead. Example: 66 against 59 is a margin of 7 and beats a best
				// improvement of 5. In the first season ekxa and ekxb stay 0, so this never
				// applies.
				if (ekxa-ekxb>best_rok) best_coach = ttt.bot_headCoach;
				// A record-breaking team's coach overrides both earlier choices.
				if (best_team_to_c != null) best_coach = best_team_to_c.bot_headCoach;
				if (best_coach != null) {
					// The abbreviation comes from the winner's current myTeam.
					awards[year-first].coach = best_coach.fullName()  +" (" + NBATeams[best_coach.myTeam].abbr +")";
					best_coach.last_team = best_coach.myTeam;
					// Baseline for next season's improvement test; the closing loop writes the
					// same fields for every head coach.
					best_coach.last_wins = NBATeams[best_coach.myTeam].team_stats[year-NBATeams[best_coach.myTeam].establish].wins;
					// Award label in Russian or English depending on eng, naming year+1.
					if (!eng) best_coach.Add_award("Тренер года " + (year+1));
					else best_coach.Add_award("Coach of the year " + (year+1));
				}
				// The user object itself earns 8 points; otherwise a coach working for team MyTeam
				// earns 7.
				if (best_coach == user) AddAwardPoints(8);
				else if (best_coach != null && best_coach.myTeam == MyTeam) AddAwardPoints(7);

				// President award, reusing best_coach and best_rok, now scored on budget.
				best_coach = null;
				best_rok = 0;
				for (int iii = 0; iii<kolvo_teams; iii++) {
					// First season: highest budget. Later seasons: largest budget gain over
					// last_budget among presidents whose last_team equals the team index. Budgets
					// are cast to int, dropping any fraction.
					if (year == first && (NBATeams[iii].budget > best_rok)) {
						best_coach = NBATeams[iii].bot_president;
						best_rok = (int)NBATeams[iii].budget;
					}

					if (year>first && NBATeams[iii].bot_president.last_team == iii&& ((NBATeams[iii].budget - NBATeams[iii].bot_president.last_budget) >best_rok)) {
						best_coach = NBATeams[iii].bot_president;
						best_rok = (int)(NBATeams[iii].budget - NBATeams[iii].bot_president.last_budget);
					}
				}
				if (best_coach != null) {
					awards[year-first].president = best_coach.fullName()  +" (" + NBATeams[best_coach.myTeam].abbr +")";
					best_coach.last_team = best_coach.myTeam;
					// Baseline for next season, again rewritten for every president by the closing
					// loop.
					best_coach.last_budget = (int)NBATeams[best_coach.myTeam].budget;
					if (!eng) best_coach.Add_award("Президент года " + (year+1));
					else best_coach.Add_award("President of the year " + (year+1));
				}
				// 4 points for the user object, otherwise 3 when the winner works for team MyTeam.
				if (best_coach == user) AddAwardPoints(4);
				else if (best_coach != null && best_coach.myTeam == MyTeam) AddAwardPoints(3);

				// Manager award: scores are ratios, so a separate double best1_rok is used instead
				// of the integer best_rok.
				best_coach = null;
				double best1_rok = 0;
				for (int iii = 0; iii<kolvo_teams; iii++) {

					double osass = 0;
					// Vse_Contr() is returned as text and parsed; a value that does not parse
					// leaves 0.
					double.TryParse(NBATeams[iii].Vse_Contr(), out osass);
					// Skipping a zero osass, and in later seasons a zero last_vse_contr, keeps
					// both divisions below from dividing by zero.
					if (osass == 0 || (NBATeams[iii].bot_manager.last_vse_contr == 0 && year>first)) continue;

					// First season: highest Overall() per unit of Vse_Contr(). Example: overall 60
					// over 120 gives 0.5.
					if (year == first && (NBATeams[iii].Overall()/osass > best1_rok)) {
						best_coach = NBATeams[iii].bot_manager;
						best1_rok = NBATeams[iii].Overall()/osass;
					}

					// Later seasons: largest rise of that ratio over last_overall/last_vse_contr,
					// among managers whose last_team equals the team index. Example: 0.55 now
					// against 0.5 last time scores 0.05.
					if (year>first && NBATeams[iii].bot_manager.last_team == iii&& ((NBATeams[iii].Overall()/osass  - NBATeams[iii].bot_manager.last_overall/NBATeams[iii].bot_manager.last_vse_contr) >best1_rok)) {
						best_coach = NBATeams[iii].bot_manager;
						best1_rok = (NBATeams[iii].Overall()/osass  - NBATeams[iii].bot_manager.last_overall/NBATeams[iii].bot_manager.last_vse_contr);
					}
				}
				if (best_coach != null) {
					awards[year-first].manager = best_coach.fullName()  +" (" + NBATeams[best_coach.myTeam].abbr +")";
					best_coach.last_team = best_coach.myTeam;
					double ass = 0;
					double.TryParse(NBATeams[best_coach.myTeam].Vse_Contr(), out ass);
					best_coach.last_vse_contr = ass;
					// Stores the two parts of the ratio rather than the ratio itself, so next
					// season divides them again.
					best_coach.last_overall = NBATeams[best_coach.myTeam].Overall();
					if (!eng) best_coach.Add_award("Менеджер года " + (year+1));
					else best_coach.Add_award("Manager of the year " + (year+1));
				}
				// 6 points for the user object, otherwise 5 when the winner works for team MyTeam.
				if (best_coach == user) AddAwardPoints(6);
				else if (best_coach != null && best_coach.myTeam == MyTeam) AddAwardPoints(5);



				
				// Writes every team's president, manager and head coach baselines, winners
				// included, so next season each improvement is measured from this season's
				// figures.
				int kek = 0;
				while (kek <kolvo_teams) {
					kek++;
					best_coach = NBATeams[kek-1].bot_president;
					// last_team takes the current myTeam, so next season's last_team == index test
					// leaves out anyone whose last_team no longer matches the team they serve.
					best_coach.last_team = best_coach.myTeam;
					best_coach.last_budget = (int)NBATeams[kek-1].budget;
					best_coach = NBATeams[kek-1].bot_manager;
					best_coach.last_team = best_coach.myTeam;
					double contr = 0;
					// Parsed the same way as in the manager award; a value that does not parse
					// stores 0, and that manager is then skipped next season.
					double.TryParse(NBATeams[kek-1].Vse_Contr(),out contr);
					best_coach.last_vse_contr = contr;
					best_coach.last_overall = NBATeams[kek-1].Overall();
					best_coach = NBATeams[kek-1].bot_headCoach;
					best_coach.last_team = best_coach.myTeam;
					// Stores this season's wins as the starting point for next season's win
					// improvement.
					best_coach.last_wins = NBATeams[kek-1].team_stats[year-NBATeams[kek-1].establish].wins;
				}
		 }
	}
}
