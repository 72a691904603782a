/*
 * Updates the running playoff record lists after a season's playoffs, for team records,
 * single-season player averages, and career playoff player records. CalcRecordAfterPlayOff first
 * walks every team, keeping only those listed in either conference's first-round bracket. For each
 * of them it submits team playoff stats, then the stats of each rostered player. A second pass
 * does the same player work for everyone in freeAgents, so players without a roster spot are still
 * considered. All submissions go through AddRecord, AddRecordReverse or AddRecordCareer, and each
 * record list keeps its own ordering and capacity.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
namespace TBM2010
{
    public partial class CMyDoc : IDisposable
    {
        /// <summary>
        /// Reads the season through the shared year field, and needs awards[year - first] to
        /// already hold both first-round brackets and the NBAChamp index. It also needs each stats
        /// array to have an entry for that season, or the indexing throws. Example: a team with
        /// establish 1990 in year 2005 reads team_stats[15]. A player with first_year 2001 reads
        /// player_stats[4].
        /// </summary>
        public void CalcRecordAfterPlayOff()
        {
            // Scratch value reused by every submission below. Each parse or division overwrites it
            // before the next AddRecord call, so nothing carries over between stats. When
            // double.TryParse fails, it sets the out value to 0, so an unparsable string is
            // submitted as 0.
            double percent_fg;

            // Walks the first kolvo_teams entries of NBATeams, and i is also used as the team
            // index that NBAChamp is compared against.
            for (int i = 0; i < kolvo_teams; i++)
            {
                //здесь ищем все команды, которые попали в плей-офф
                bool trans_play_off_east = false, trans_play_off_west = false;
                // Each conference's first round has 8 slots, and the team qualifies if it matches
                // any slot in either list. The == comparison is between team objects, not names.
                for (int j = 0; j < 8; j++)
                {
                    if (awards[year - first].PlayOffRound1East[j] == NBATeams[i]) trans_play_off_east = true;
                    if (awards[year - first].PlayOffRound1West[j] == NBATeams[i]) trans_play_off_west = true;
                }
                // Teams outside both brackets are skipped whole. Their rostered players then get
                // no season or career playoff submissions from this method.
                if (trans_play_off_east == false && trans_play_off_west == false) continue;

                // The team per-game getters return strings, which are parsed back to double before
                // ranking. Points allowed per game goes to AddRecordReverse instead of AddRecord,
                // so its ordering follows that method's rule.
                double.TryParse(NBATeams[i].team_stats[year - NBATeams[i].establish].against_per_game_playoff(), out percent_fg);
                // Team records pass null for the player name and the team's full name as the
                // holder.
                AddRecordReverse(RecPlayOffPGPointsAgainst, percent_fg, null, NBATeams[i].fullName(), null);
                double.TryParse(NBATeams[i].team_stats[year - NBATeams[i].establish].points_per_game_playoff(), out percent_fg);
                AddRecord(RecPlayOffPGPoints, percent_fg, null, NBATeams[i].fullName(), null);
                double.TryParse(NBATeams[i].team_stats[year - NBATeams[i].establish].rebounds_per_game_playoff(), out percent_fg);
                AddRecord(RecPlayOffPGRebounds, percent_fg, null, NBATeams[i].fullName(), null);
                double.TryParse(NBATeams[i].team_stats[year - NBATeams[i].establish].assist_per_game_playoff(), out percent_fg);
                AddRecord(RecPlayOffPGAssists, percent_fg, null, NBATeams[i].fullName(), null);
                double.TryParse(NBATeams[i].team_stats[year - NBATeams[i].establish].steals_per_game_playoff(), out percent_fg);
                AddRecord(RecPlayOffPGSteals, percent_fg, null, NBATeams[i].fullName(), null);
                double.TryParse(NBATeams[i].team_stats[year - NBATeams[i].establish].blocks_per_game_playoff(), out percent_fg);
                AddRecord(RecPlayOffPGBlocks, percent_fg, null, NBATeams[i].fullName(), null);
                double.TryParse(NBATeams[i].team_stats[year - NBATeams[i].establish].off_rebounds_per_game_playoff(), out percent_fg);
                AddRecord(RecPlayOffPGOffRebs, percent_fg, null, NBATeams[i].fullName(), null);
                double.TryParse(NBATeams[i].team_stats[year - NBATeams[i].establish].def_rebounds_per_game_playoff(), out percent_fg);
                AddRecord(RecPlayOffPGDefRebs, percent_fg, null, NBATeams[i].fullName(), null);
                double.TryParse(NBATeams[i].team_stats[year - NBATeams[i].establish].turnov_per_game_playoff(), out percent_fg);
                AddRecord(RecPlayOffPGTurnovs, percent_fg, null, NBATeams[i].fullName(), null);
                // Team shooting percentages are made times 100.0 over attempted, with no
                // minimum-attempt threshold, unlike the player percentages below. For example, 90
                // of 250 three-pointers gives 36.0.
                percent_fg = NBATeams[i].team_stats[year - NBATeams[i].establish].p_n3p_made * 100.0 / NBATeams[i].team_stats[year - NBATeams[i].establish].p_n3p_attem;
                AddRecord(RecPlayOffPG3Pperc, percent_fg, null, NBATeams[i].fullName(), null);
                percent_fg = NBATeams[i].team_stats[year - NBATeams[i].establish].p_fg_made * 100.0 / NBATeams[i].team_stats[year - NBATeams[i].establish].p_fg_attem;
                AddRecord(RecPlayOffPGFGperc, percent_fg, null, NBATeams[i].fullName(), null);
                percent_fg = NBATeams[i].team_stats[year - NBATeams[i].establish].p_ft_made * 100.0 / NBATeams[i].team_stats[year - NBATeams[i].establish].p_ft_attem;
                AddRecord(RecPlayOffPGFTperc, percent_fg, null, NBATeams[i].fullName(), null);
                // NBAChamp holds an index into NBATeams, so only the champion reaches these two
                // submissions.
                if (awards[year - first].NBAChamp == i)
                {
                    // The champion's playoff loss count is submitted through AddRecordReverse,
                    // like points allowed, rather than AddRecord.
                    AddRecordReverse(RecPlayOffTotalLoses, NBATeams[i].team_stats[year - NBATeams[i].establish].p_loses, null, NBATeams[i].fullName(), null);
                    // The team's career championship count is submitted as a team record. It is
                    // only offered when that team has just won, so the count is re-offered each
                    // time it grows.
                    AddRecord(RecPlayOffChampionship, NBATeams[i].champion_career(), null, NBATeams[i].fullName(), null);
                }
                // A roster has 15 slots, and empty slots are null.
                for (int j = 0; j < 15; j++)
                {
                    // The null check must come first, because every line below dereferences the
                    // roster slot.
                    if (NBATeams[i].roster[j] == null) continue;
                    //плей-офф, выборка больше 3 матчей(здесь рекорды по показателям только)
                    if (NBATeams[i].roster[j].player_stats[year - NBATeams[i].roster[j].first_year].p_games > 3)
                    {
                        // Single-season player averages need more than 3 playoff games, so at
                        // least 4. The row is the player's name, the current team's full name and
                        // the value.
                        double.TryParse(NBATeams[i].roster[j].player_stats[year - NBATeams[i].roster[j].first_year].points_per_game_playoff(), out percent_fg);
                        AddRecord(plRecPlayOffPGPoints, percent_fg, NBATeams[i].roster[j].fullName(), NBATeams[i].fullName(), null);
                        double.TryParse(NBATeams[i].roster[j].player_stats[year - NBATeams[i].roster[j].first_year].rebounds_per_game_playoff(), out percent_fg);
                        AddRecord(plRecPlayOffPGRebounds, percent_fg, NBATeams[i].roster[j].fullName(), NBATeams[i].fullName(), null);
                        double.TryParse(NBATeams[i].roster[j].player_stats[year - NBATeams[i].roster[j].first_year].assist_per_game_playoff(), out percent_fg);
                        AddRecord(plRecPlayOffPGAssists, percent_fg, NBATeams[i].roster[j].fullName(), NBATeams[i].fullName(), null);
                        double.TryParse(NBATeams[i].roster[j].player_stats[year - NBATeams[i].roster[j].first_year].steals_per_game_playoff(), out percent_fg);
                        AddRecord(plRecPlayOffPGSteals, percent_fg, NBATeams[i].roster[j].fullName(), NBATeams[i].fullName(), null);
                        double.TryParse(NBATeams[i].roster[j].player_stats[year - NBATeams[i].roster[j].first_year].blocks_per_game_playoff(), out percent_fg);
                        AddRecord(plRecPlayOffPGBlocks, percent_fg, NBATeams[i].roster[j].fullName(), NBATeams[i].fullName(), null);
                        double.TryParse(NBATeams[i].roster[j].player_stats[year - NBATeams[i].roster[j].first_year].off_rebounds_per_game_playoff(), out percent_fg);
                        AddRecord(plRecPlayOffPGOffRebs, percent_fg, NBATeams[i].roster[j].fullName(), NBATeams[i].fullName(), null);
                        double.TryParse(NBATeams[i].roster[j].player_stats[year - NBATeams[i].roster[j].first_year].def_rebounds_per_game_playoff(), out percent_fg);
                        AddRecord(plRecPlayOffPGDefRebs, percent_fg, NBATeams[i].roster[j].fullName(), NBATeams[i].fullName(), null);
                        double.TryParse(NBATeams[i].roster[j].player_stats[year - NBATeams[i].roster[j].first_year].turnov_per_game_playoff(), out percent_fg);
                        AddRecord(plRecPlayOffPGTurnovs, percent_fg, NBATeams[i].roster[j].fullName(), NBATeams[i].fullName(), null);
                       // The percentage is computed before its qualifying check, so it may be
                       // calculated and then discarded. Three-point percentage needs more than two
                       // attempts per game. With 5 games the player needs at least 11 attempts,
                       // and 5 of 12 gives 41.67.
                       percent_fg = NBATeams[i].roster[j].player_stats[year - NBATeams[i].roster[j].first_year].p_n3p_made * 100.0 / NBATeams[i].roster[j].player_stats[year - NBATeams[i].roster[j].first_year].p_n3p_attem;
                        // Because p_games is above 3 here, passing this test means attempts exceed
                        // 6. The division above therefore had a nonzero denominator whenever the
                        // record is submitted.
                        if (NBATeams[i].roster[j].player_stats[year - NBATeams[i].roster[j].first_year].p_n3p_attem > NBATeams[i].roster[j].player_stats[year - NBATeams[i].roster[j].first_year].p_games * 2)//выборка 2 трёхочковых в среднем
                            AddRecord(plRecPlayOffPG3Pperc, percent_fg, NBATeams[i].roster[j].fullName(), NBATeams[i].fullName(), null);
                        // Field-goal percentage uses the same made-times-100-over-attempted
                        // formula. Its qualifying rule counts makes, not attempts.
                        percent_fg = NBATeams[i].roster[j].player_stats[year - NBATeams[i].roster[j].first_year].p_fg_made * 100.0 / NBATeams[i].roster[j].player_stats[year - NBATeams[i].roster[j].first_year].p_fg_attem;
                        // It needs more than 4 made field goals per game. With 5 games that means
                        // at least 21 makes, and 21 of 45 gives 46.67. Attempts are at least the
                        // makes, so they are nonzero when this passes.
                        if (NBATeams[i].roster[j].player_stats[year - NBATeams[i].roster[j].first_year].p_fg_made > NBATeams[i].roster[j].player_stats[year - NBATeams[i].roster[j].first_year].p_games * 4)//выборка 4 попадания с игры в среднем
                            AddRecord(plRecPlayOffPGFGperc, percent_fg, NBATeams[i].roster[j].fullName(), NBATeams[i].fullName(), null);
                        // Free-throw percentage is computed the same way. It also qualifies on
                        // makes per game rather than attempts.
                        percent_fg = NBATeams[i].roster[j].player_stats[year - NBATeams[i].roster[j].first_year].p_ft_made * 100.0 / NBATeams[i].roster[j].player_stats[year - NBATeams[i].roster[j].first_year].p_ft_attem;
                        // It needs more than 4 made free throws per game. With 6 games that means
                        // at least 25 makes, and 25 of 30 gives 83.33.
                        if (NBATeams[i].roster[j].player_stats[year - NBATeams[i].roster[j].first_year].p_ft_made > NBATeams[i].roster[j].player_stats[year - NBATeams[i].roster[j].first_year].p_games * 4)//выборка 4 попадания штрафных в среднем
                            AddRecord(plRecPlayOffPGFTperc, percent_fg, NBATeams[i].roster[j].fullName(), NBATeams[i].fullName(), null);

                    }

                    // Career playoff averages need more than 15 career playoff games. The same
                    // games count is the denominator of each average, so it is never zero here.
                    // Multiplying by 1.0 makes the division floating-point. For example, 410
                    // points over 20 games gives 20.5.
                    if (NBATeams[i].roster[j].games_playoff_career() > 15)
                    {
                        //выборка больше 15 матчей карьера, статистика за карьеру.
                        AddRecordCareer(plRecCareerPlayOffPGPoints, NBATeams[i].roster[j].points_playoff_career() * 1.0 / NBATeams[i].roster[j].games_playoff_career(), NBATeams[i].roster[j]);
                        // Career rows take the player object rather than name strings, so
                        // AddRecordCareer decides what to display and how to identify the holder.
                        AddRecordCareer(plRecCareerPlayOffPGRebounds, NBATeams[i].roster[j].rebounds_playoff_career() * 1.0 / NBATeams[i].roster[j].games_playoff_career(), NBATeams[i].roster[j]);
                        AddRecordCareer(plRecCareerPlayOffPGAssists, NBATeams[i].roster[j].assist_playoff_career() * 1.0 / NBATeams[i].roster[j].games_playoff_career(), NBATeams[i].roster[j]);
                        AddRecordCareer(plRecCareerPlayOffPGSteals, NBATeams[i].roster[j].steals_playoff_career() * 1.0 / NBATeams[i].roster[j].games_playoff_career(), NBATeams[i].roster[j]);
                        AddRecordCareer(plRecCareerPlayOffPGBlocks, NBATeams[i].roster[j].block_playoff_career() * 1.0 / NBATeams[i].roster[j].games_playoff_career(), NBATeams[i].roster[j]);
                        AddRecordCareer(plRecCareerPlayOffPGTurnovs, NBATeams[i].roster[j].turnov_playoff_career() * 1.0 / NBATeams[i].roster[j].games_playoff_career(), NBATeams[i].roster[j]);
                        AddRecordCareer(plRecCareerPlayOffPGOffRebs, NBATeams[i].roster[j].offReb_playoff_career() * 1.0 / NBATeams[i].roster[j].games_playoff_career(), NBATeams[i].roster[j]);
                        AddRecordCareer(plRecCareerPlayOffPGDefRebs, NBATeams[i].roster[j].defReb_playoff_career() * 1.0 / NBATeams[i].roster[j].games_playoff_career(), NBATeams[i].roster[j]);
                        // Career three-point percentage needs more than 20 career attempts, which
                        // also keeps the denominator nonzero. For example, 30 of 75 gives 40.0.
                        if (NBATeams[i].roster[j].n3_attem_playoff_career() > 20)
                            AddRecordCareer(plRecCareerPlayOffPG3Pperc, NBATeams[i].roster[j].n3_playoff_career() * 100.0 / NBATeams[i].roster[j].n3_attem_playoff_career(), NBATeams[i].roster[j]);
                        // Career free-throw percentage needs more than 40 career attempts.
                        if (NBATeams[i].roster[j].ft_attem_playoff_career() > 40)
                            AddRecordCareer(plRecCareerPlayOffPGFTperc, NBATeams[i].roster[j].ft_playoff_career() * 100.0 / NBATeams[i].roster[j].ft_attem_playoff_career(), NBATeams[i].roster[j]);
                        // Career field-goal percentage needs the highest bar, more than 60 career
                        // attempts.
                        if (NBATeams[i].roster[j].fg_attem_playoff_career() > 60)
                            AddRecordCareer(plRecCareerPlayOffPGFGperc, NBATeams[i].roster[j].fg_playoff_career() * 100.0 / NBATeams[i].roster[j].fg_attem_playoff_career(), NBATeams[i].roster[j]);

                    }

                    //статистика карьерная
                    AddRecordCareer(plRecCareerPlayOffTotalPoints, NBATeams[i].roster[j].points_playoff_career(), NBATeams[i].roster[j]);
                    // Career totals have no games threshold. Every non-null player on a qualifying
                    // team is offered for each total, including players with zero playoff games.
                    // AddRecordCareer therefore sees the same player again each season and has to
                    // cope with repeat submissions.
                    AddRecordCareer(plRecCareerPlayOffTotalRebounds, NBATeams[i].roster[j].rebounds_playoff_career(), NBATeams[i].roster[j]);
                    AddRecordCareer(plRecCareerPlayOffTotalAssists, NBATeams[i].roster[j].assist_playoff_career(), NBATeams[i].roster[j]);
                    AddRecordCareer(plRecCareerPlayOffTotalSteals, NBATeams[i].roster[j].steals_playoff_career(), NBATeams[i].roster[j]);
                    AddRecordCareer(plRecCareerPlayOffTotalBlocks, NBATeams[i].roster[j].block_playoff_career(), NBATeams[i].roster[j]);
                    AddRecordCareer(plRecCareerPlayOffTotalTurnovs, NBATeams[i].roster[j].turnov_playoff_career(), NBATeams[i].roster[j]);
                    AddRecordCareer(plRecCareerPlayOffTotalOffRebs, NBATeams[i].roster[j].offReb_playoff_career(), NBATeams[i].roster[j]);
                    AddRecordCareer(plRecCareerPlayOffTotalDefRebs, NBATeams[i].roster[j].defReb_playoff_career(), NBATeams[i].roster[j]);
                    AddRecordCareer(plRecCareerPlayOffTotalFGm, NBATeams[i].roster[j].fg_playoff_career(), NBATeams[i].roster[j]);
                    AddRecordCareer(plRecCareerPlayOffTotal3Pm, NBATeams[i].roster[j].n3_playoff_career(), NBATeams[i].roster[j]);
                    AddRecordCareer(plRecCareerPlayOffTotalFTm, NBATeams[i].roster[j].ft_playoff_career(), NBATeams[i].roster[j]);
                    AddRecordCareer(plRecCareerPlayOffTotalDD, NBATeams[i].roster[j].double_double_playoff_career(), NBATeams[i].roster[j]);
                    AddRecordCareer(plRecCareerPlayOffTotalTD, NBATeams[i].roster[j].triple_double_playoff_career(), NBATeams[i].roster[j]);
                    AddRecordCareer(plRecCareerPlayOffTotalQD, NBATeams[i].roster[j].quadruple_playoff_career(), NBATeams[i].roster[j]);
                    // Games played is submitted as a total record as well as serving as the
                    // threshold for the career averages above.
                    AddRecordCareer(plRecCareerPlayOffTotalGames, NBATeams[i].roster[j].games_playoff_career(), NBATeams[i].roster[j]);
                    AddRecordCareer(plRecCareerPlayOffTotalPotG, NBATeams[i].roster[j].pl_match_playoff_career(), NBATeams[i].roster[j]);
                    // Championships and Finals MVP counts are career tallies of awards, offered
                    // alongside the stat totals with the same call.
                    AddRecordCareer(plRecCareerPlayOffTotalChamp, NBATeams[i].roster[j].champion_career(), NBATeams[i].roster[j]);
                    AddRecordCareer(plRecCareerPlayOffTotalFmvp, NBATeams[i].roster[j].finals_mvp_career(), NBATeams[i].roster[j]);
                }

            }

            // A second pass covers freeAgents, with no bracket check. Any player in the array
            // whose season row shows more than 3 playoff games, or who has enough career playoff
            // games, is considered.
            for (int i = 0; i < freeAgents.Length; i++)
            {
                // freeAgents is a fixed-length array that can have empty slots, so it is walked by
                // Length and nulls are skipped.
                if (freeAgents[i] == null) continue;
                //плей-офф, выборка больше 3 матчей(здесь рекорды по показателям только)
                if (freeAgents[i].player_stats[year - freeAgents[i].first_year].p_games > 3)
                {
                    double.TryParse(freeAgents[i].player_stats[year - freeAgents[i].first_year].points_per_game_playoff(), out percent_fg);
                    // A free agent has no roster team, so the team label comes from the team
                    // stored on that season's stats row, where a rostered player would use the
                    // team's full name.
                    AddRecord(plRecPlayOffPGPoints, percent_fg, freeAgents[i].fullName(), freeAgents[i].player_stats[year - freeAgents[i].first_year].team, null);
                    double.TryParse(freeAgents[i].player_stats[year - freeAgents[i].first_year].rebounds_per_game_playoff(), out percent_fg);
                    AddRecord(plRecPlayOffPGRebounds, percent_fg, freeAgents[i].fullName(), freeAgents[i].player_stats[year - freeAgents[i].first_year].team, null);
                    double.TryParse(freeAgents[i].player_stats[year - freeAgents[i].first_year].assist_per_game_playoff(), out percent_fg);
                    AddRecord(plRecPlayOffPGAssists, percent_fg, freeAgents[i].fullName(), freeAgents[i].player_stats[year - freeAgents[i].first_year].team, null);
                    double.TryParse(freeAgents[i].player_stats[year - freeAgents[i].first_year].steals_per_game_playoff(), out percent_fg);
                    AddRecord(plRecPlayOffPGSteals, percent_fg, freeAgents[i].fullName(), freeAgents[i].player_stats[year - freeAgents[i].first_year].team, null);
                    double.TryParse(freeAgents[i].player_stats[year - freeAgents[i].first_year].blocks_per_game_playoff(), out percent_fg);
                    AddRecord(plRecPlayOffPGBlocks, percent_fg, freeAgents[i].fullName(), freeAgents[i].player_stats[year - freeAgents[i].first_year].team, null);
                    double.TryParse(freeAgents[i].player_stats[year - freeAgents[i].first_year].off_rebounds_per_game_playoff(), out percent_fg);
                    AddRecord(plRecPlayOffPGOffRebs, percent_fg, freeAgents[i].fullName(), freeAgents[i].player_stats[year - freeAgents[i].first_year].team, null);
                    double.TryParse(freeAgents[i].player_stats[year - freeAgents[i].first_year].def_rebounds_per_game_playoff(), out percent_fg);
                    AddRecord(plRecPlayOffPGDefRebs, percent_fg, freeAgents[i].fullName(), freeAgents[i].player_stats[year - freeAgents[i].first_year].team, null);
                    double.TryParse(freeAgents[i].player_stats[year - freeAgents[i].first_year].turnov_per_game_playoff(), out percent_fg);
                    AddRecord(plRecPlayOffPGTurnovs, percent_fg, freeAgents[i].fullName(), freeAgents[i].player_stats[year - freeAgents[i].first_year].team, null);
                    // This is the same three-point formula and two-attempts-per-game rule as the
                    // roster pass, just reached through freeAgents[i].
                    percent_fg = freeAgents[i].player_stats[year - freeAgents[i].first_year].p_n3p_made * 100.0 / freeAgents[i].player_stats[year - freeAgents[i].first_year].p_n3p_attem;
                    if (freeAgents[i].player_stats[year - freeAgents[i].first_year].p_n3p_attem > freeAgents[i].player_stats[year - freeAgents[i].first_year].p_games * 2)//выборка 2 трёхочковых в среднем
                        AddRecord(plRecPlayOffPG3Pperc, percent_fg, freeAgents[i].fullName(), freeAgents[i].player_stats[year - freeAgents[i].first_year].team, null);
                    // The same field-goal rule as the roster pass applies, more than 4 makes per
                    // game.
                    percent_fg = freeAgents[i].player_stats[year - freeAgents[i].first_year].p_fg_made * 100.0 / freeAgents[i].player_stats[year - freeAgents[i].first_year].p_fg_attem;
                    if (freeAgents[i].player_stats[year - freeAgents[i].first_year].p_fg_made > freeAgents[i].player_stats[year - freeAgents[i].first_year].p_games * 4)//выборка 4 попадания с игры в среднем
                        AddRecord(plRecPlayOffPGFGperc, percent_fg, freeAgents[i].fullName(), freeAgents[i].player_stats[year - freeAgents[i].first_year].team, null);
                    // The same free-throw rule applies, more than 4 makes per game.
                    percent_fg = freeAgents[i].player_stats[year - freeAgents[i].first_year].p_ft_made * 100.0 / freeAgents[i].player_stats[year - freeAgents[i].first_year].p_ft_attem;
                    if (freeAgents[i].player_stats[year - freeAgents[i].first_year].p_ft_made > freeAgents[i].player_stats[year - freeAgents[i].first_year].p_games * 4)//выборка 4 попадания штрафных в среднем
                        AddRecord(plRecPlayOffPGFTperc, percent_fg, freeAgents[i].fullName(), freeAgents[i].player_stats[year - freeAgents[i].first_year].team, null);
                }

                // Career averages for free agents use the same thresholds as for rostered players:
                // more than 15 games, and more than 20, 40 and 60 attempts for the three
                // percentages.
                if (freeAgents[i].games_playoff_career() > 15)
                {
                    //выборка больше 15 матчей карьера, статистика за карьеру.
                    AddRecordCareer(plRecCareerPlayOffPGPoints, freeAgents[i].points_playoff_career() * 1.0 / freeAgents[i].games_playoff_career(), freeAgents[i]);
                    AddRecordCareer(plRecCareerPlayOffPGRebounds, freeAgents[i].rebounds_playoff_career() * 1.0 / freeAgents[i].games_playoff_career(), freeAgents[i]);
                    AddRecordCareer(plRecCareerPlayOffPGAssists, freeAgents[i].assist_playoff_career() * 1.0 / freeAgents[i].games_playoff_career(), freeAgents[i]);
                    AddRecordCareer(plRecCareerPlayOffPGSteals, freeAgents[i].steals_playoff_career() * 1.0 / freeAgents[i].games_playoff_career(), freeAgents[i]);
                    AddRecordCareer(plRecCareerPlayOffPGBlocks, freeAgents[i].block_playoff_career() * 1.0 / freeAgents[i].games_playoff_career(), freeAgents[i]);
                    AddRecordCareer(plRecCareerPlayOffPGTurnovs, freeAgents[i].turnov_playoff_career() * 1.0 / freeAgents[i].games_playoff_career(), freeAgents[i]);
                    AddRecordCareer(plRecCareerPlayOffPGOffRebs, freeAgents[i].offReb_playoff_career() * 1.0 / freeAgents[i].games_playoff_career(), freeAgents[i]);
                    AddRecordCareer(plRecCareerPlayOffPGDefRebs, freeAgents[i].defReb_playoff_career() * 1.0 / freeAgents[i].games_playoff_career(), freeAgents[i]);
                    if (freeAgents[i].n3_attem_playoff_career() > 20)
                        AddRecordCareer(plRecCareerPlayOffPG3Pperc, freeAgents[i].n3_playoff_career() * 100.0 / freeAgents[i].n3_attem_playoff_career(), freeAgents[i]);
                    if (freeAgents[i].ft_attem_playoff_career() > 40)
                        AddRecordCareer(plRecCareerPlayOffPGFTperc, freeAgents[i].ft_playoff_career() * 100.0 / freeAgents[i].ft_attem_playoff_career(), freeAgents[i]);
                    if (freeAgents[i].fg_attem_playoff_career() > 60)
                        AddRecordCareer(plRecCareerPlayOffPGFGperc, freeAgents[i].fg_playoff_career() * 100.0 / freeAgents[i].fg_attem_playoff_career(), freeAgents[i]);

                }

                //статистика карьерная
                AddRecordCareer(plRecCareerPlayOffTotalPoints, freeAgents[i].points_playoff_career(), freeAgents[i]);
                // Career totals are offered for every non-null free agent without any threshold,
                // matching the roster pass, so both passes feed the same career lists the same
                // way.
                AddRecordCareer(plRecCareerPlayOffTotalRebounds, freeAgents[i].rebounds_playoff_career(), freeAgents[i]);
                AddRecordCareer(plRecCareerPlayOffTotalAssists, freeAgents[i].assist_playoff_career(), freeAgents[i]);
                AddRecordCareer(plRecCareerPlayOffTotalSteals, freeAgents[i].steals_playoff_career(), freeAgents[i]);
                AddRecordCareer(plRecCareerPlayOffTotalBlocks, freeAgents[i].block_playoff_career(), freeAgents[i]);
                AddRecordCareer(plRecCareerPlayOffTotalTurnovs, freeAgents[i].turnov_playoff_career(), freeAgents[i]);
                AddRecordCareer(plRecCareerPlayOffTotalOffRebs, freeAgents[i].offReb_playoff_career(), freeAgents[i]);
                AddRecordCareer(plRecCareerPlayOffTotalDefRebs, freeAgents[i].defReb_playoff_career(), freeAgents[i]);
                AddRecordCareer(plRecCareerPlayOffTotalFGm, freeAgents[i].fg_playoff_career(), freeAgents[i]);
                AddRecordCareer(plRecCareerPlayOffTotal3Pm, freeAgents[i].n3_playoff_career(), freeAgents[i]);
                AddRecordCareer(plRecCareerPlayOffTotalFTm, freeAgents[i].ft_playoff_career(), freeAgents[i]);
                AddRecordCareer(plRecCareerPlayOffTotalDD, freeAgents[i].double_double_playoff_career(), freeAgents[i]);
                AddRecordCareer(plRecCareerPlayOffTotalTD, freeAgents[i].triple_double_playoff_career(), freeAgents[i]);
                AddRecordCareer(plRecCareerPlayOffTotalQD, freeAgents[i].quadruple_playoff_career(), freeAgents[i]);
                AddRecordCareer(plRecCareerPlayOffTotalGames, freeAgents[i].games_playoff_career(), freeAgents[i]);
                AddRecordCareer(plRecCareerPlayOffTotalPotG, freeAgents[i].pl_match_playoff_career(), freeAgents[i]);
                AddRecordCareer(plRecCareerPlayOffTotalChamp, freeAgents[i].champion_career(), freeAgents[i]);
                AddRecordCareer(plRecCareerPlayOffTotalFmvp, freeAgents[i].finals_mvp_career(), freeAgents[i]);
            }


        }

    }
}
