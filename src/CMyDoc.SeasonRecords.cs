/*
 * Feeds end-of-season statistics into the record lists held by CMyDoc. CalcRecordAfterSeason first
 * walks the first kolvo_teams entries of NBATeams and offers each team's season totals, per-game
 * figures and shooting percentages. It then offers each non-null roster player's season and career
 * numbers, and finally repeats the player part for every non-null entry of freeAgents. Each
 * candidate goes to AddRecord, AddRecordReverse or AddRecordCareer together with a target list, so
 * ranking and storage happen in those helpers; here values are only computed and eligibility
 * thresholds applied. The season is chosen by the shared year field, offset by each team's
 * establish or each player's first_year to index the stats arrays.
 */
using System;
using System.Xml.Serialization;
using System.Management;
using System.Security.Cryptography;
using System.Net.NetworkInformation;

namespace TBM2010 {
    public partial class CMyDoc : IDisposable {
        /// <summary>
        /// Call this once the season held in year has its statistics filled in, because every stats
        /// lookup indexes by year minus the team's establish or the player's first_year. A year
        /// earlier than either start gives a negative index and an IndexOutOfRangeException.
        /// Calling it twice for the same season offers every candidate a second time.
        /// </summary>
        public void CalcRecordAfterSeason() {
            // The loop is bounded by kolvo_teams rather than NBATeams.Length, so only the first
            // kolvo_teams slots are visited. Each of those slots must hold a team, because the
            // slot is dereferenced without a null check.
            for (int i = 0; i < kolvo_teams; i++) {
                // One variable is reused for every team-level per-game figure and percentage. Each
                // TryParse or assignment overwrites it before the next AddRecord reads it, so no
                // value from a previous team or statistic carries over.
                double val;
                // The per-game methods return text, so the value is parsed back into a double.
                // When parsing fails, TryParse leaves val at 0 and that 0 is still offered as a
                // candidate. Parsing uses the current culture, so the text must use that culture's
                // decimal separator.
                double.TryParse(NBATeams[i].team_stats[year - NBATeams[i].establish].against_per_game_season(), out val);
                // Points allowed per game is the only per-game team list sent to AddRecordReverse;
                // every other per-game list uses AddRecord. The player argument is null for team
                // records, the holder is the team's fullName and the last argument is null
                // throughout this method.
                AddRecordReverse(RecSeasonPGPointsAgainst, val, null, NBATeams[i].fullName(), null);
                double.TryParse(NBATeams[i].team_stats[year - NBATeams[i].establish].points_per_game_season(), out val);
                // The remaining per-game team lists (points, rebounds, assists, steals, blocks,
                // offensive and defensive rebounds, turnovers) follow the same
                // parse-then-AddRecord pattern in sequence.
                AddRecord(RecSeasonPGPoints, val, null, NBATeams[i].fullName(), null);
                double.TryParse(NBATeams[i].team_stats[year - NBATeams[i].establish].rebounds_per_game_season(), out val);
                AddRecord(RecSeasonPGRebounds, val, null, NBATeams[i].fullName(), null);
                double.TryParse(NBATeams[i].team_stats[year - NBATeams[i].establish].assist_per_game_season(), out val);
                AddRecord(RecSeasonPGAssists, val, null, NBATeams[i].fullName(), null);
                double.TryParse(NBATeams[i].team_stats[year - NBATeams[i].establish].steals_per_game_season(), out val);
                AddRecord(RecSeasonPGSteals, val, null, NBATeams[i].fullName(), null);
                double.TryParse(NBATeams[i].team_stats[year - NBATeams[i].establish].blocks_per_game_season(), out val);
                AddRecord(RecSeasonPGBlocks, val, null, NBATeams[i].fullName(), null);
                double.TryParse(NBATeams[i].team_stats[year - NBATeams[i].establish].off_rebounds_per_game_season(), out val);
                AddRecord(RecSeasonPGOffRebs, val, null, NBATeams[i].fullName(), null);
                double.TryParse(NBATeams[i].team_stats[year - NBATeams[i].establish].def_rebounds_per_game_season(), out val);
                AddRecord(RecSeasonPGDefRebs, val, null, NBATeams[i].fullName(), null);
                double.TryParse(NBATeams[i].team_stats[year - NBATeams[i].establish].turnov_per_game_season(), out val);
                AddRecord(RecSeasonPGTurnovs, val, null, NBATeams[i].fullName(), null);
                // Shooting percentages are computed directly from made and attempted counts
                // instead of being parsed. Multiplying by 100.0 forces floating-point division:
                // for example, 820 made of 2300 attempts gives about 35.65. Team percentages have
                // no minimum-attempt gate, and with zero attempts the double division yields NaN
                // or infinity rather than throwing.
                val = (NBATeams[i].team_stats[year - NBATeams[i].establish].s_n3p_made * 100.0) / NBATeams[i].team_stats[year - NBATeams[i].establish].s_n3p_attem;
                AddRecord(RecSeasonPG3Pperc, val, null, NBATeams[i].fullName(), null);
                // Field-goal percentage is built the same way from s_fg_made and s_fg_attem of the
                // same season entry.
                val = (NBATeams[i].team_stats[year - NBATeams[i].establish].s_fg_made * 100.0) / NBATeams[i].team_stats[year - NBATeams[i].establish].s_fg_attem;
                AddRecord(RecSeasonPGFGperc, val, null, NBATeams[i].fullName(), null);
                // Free-throw percentage is built from s_ft_made and s_ft_attem and is likewise
                // offered without any threshold.
                val = (NBATeams[i].team_stats[year - NBATeams[i].establish].s_ft_made * 100.0) / NBATeams[i].team_stats[year - NBATeams[i].establish].s_ft_attem;
                AddRecord(RecSeasonPGFTperc, val, null, NBATeams[i].fullName(), null);

                // The win streak is read from the team object itself rather than from the season's
                // team_stats entry, so it reflects whatever the team currently holds in
                // win_streak.
                AddRecord(RecSeasonTotalWinStreak, NBATeams[i].win_streak, null, NBATeams[i].fullName(), null);
                // Season points allowed also goes through AddRecordReverse, matching the per-game
                // points-allowed list above, and takes the raw s_points_ag field.
                AddRecordReverse(RecSeasonTotalPointsAgainst, NBATeams[i].team_stats[year - NBATeams[i].establish].s_points_ag, null, NBATeams[i].fullName(), null);
                // Points and rebounds totals come from computed methods of the season entry, while
                // the other team totals are read straight from its s_ fields.
                AddRecord(RecSeasonTotalPoints, NBATeams[i].team_stats[year - NBATeams[i].establish].points_season(), null, NBATeams[i].fullName(), null);
                AddRecord(RecSeasonTotalRebounds, NBATeams[i].team_stats[year - NBATeams[i].establish].rebounds_season(), null, NBATeams[i].fullName(), null);
                AddRecord(RecSeasonTotalAssists, NBATeams[i].team_stats[year - NBATeams[i].establish].s_assist, null, NBATeams[i].fullName(), null);
                AddRecord(RecSeasonTotalSteals, NBATeams[i].team_stats[year - NBATeams[i].establish].s_steal, null, NBATeams[i].fullName(), null);
                AddRecord(RecSeasonTotalBlocks, NBATeams[i].team_stats[year - NBATeams[i].establish].s_block, null, NBATeams[i].fullName(), null);
                AddRecord(RecSeasonTotalTurnovs, NBATeams[i].team_stats[year - NBATeams[i].establish].s_turnover, null, NBATeams[i].fullName(), null);
                AddRecord(RecSeasonTotalOffRebs, NBATeams[i].team_stats[year - NBATeams[i].establish].s_off_reb, null, NBATeams[i].fullName(), null);
                AddRecord(RecSeasonTotalDefRebs, NBATeams[i].team_stats[year - NBATeams[i].establish].s_def_reb, null, NBATeams[i].fullName(), null);
                AddRecord(RecSeasonTotalFGm, NBATeams[i].team_stats[year - NBATeams[i].establish].s_fg_made, null, NBATeams[i].fullName(), null);
                AddRecord(RecSeasonTotalFTm, NBATeams[i].team_stats[year - NBATeams[i].establish].s_ft_made, null, NBATeams[i].fullName(), null);
                AddRecord(RecSeasonTotal3Pm, NBATeams[i].team_stats[year - NBATeams[i].establish].s_n3p_made, null, NBATeams[i].fullName(), null);
                // The wins count is read from the same season entry and closes the team-level
                // records before the roster pass.
                AddRecord(RecSeasonTotalWins, NBATeams[i].team_stats[year - NBATeams[i].establish].wins, null, NBATeams[i].fullName(), null);

                // Every roster slot is visited up to roster.Length. Empty slots are null and
                // skipped, so roster can be a fixed-size array with gaps.
                for (int j = 0; j < NBATeams[i].roster.Length; j++) {
                    if (NBATeams[i].roster[j] != null) {
                        // Season per-game and percentage records need strictly more than 40 games,
                        // so a player with exactly 40 games is left out of these lists. That
                        // player still reaches the career and season-total records further down,
                        // which sit outside this block.
                        if (NBATeams[i].roster[j].player_stats[year - NBATeams[i].roster[j].first_year].games > 40) {
                            // This uses the same parse-to-double pattern as the team figures, and
                            // a failed parse offers 0. The holder is the player's fullName paired
                            // with the current team's fullName.
                            double.TryParse(NBATeams[i].roster[j].player_stats[year - NBATeams[i].roster[j].first_year].points_per_game_season(), out val);
                            AddRecord(plRecSeasonPGPoints, val, NBATeams[i].roster[j].fullName(), NBATeams[i].fullName(), null);
                            double.TryParse(NBATeams[i].roster[j].player_stats[year - NBATeams[i].roster[j].first_year].rebounds_per_game_season(), out val);
                            AddRecord(plRecSeasonPGRebounds, val, NBATeams[i].roster[j].fullName(), NBATeams[i].fullName(), null);
                            double.TryParse(NBATeams[i].roster[j].player_stats[year - NBATeams[i].roster[j].first_year].assist_per_game_season(), out val);
                            AddRecord(plRecSeasonPGAssists, val, NBATeams[i].roster[j].fullName(), NBATeams[i].fullName(), null);
                            double.TryParse(NBATeams[i].roster[j].player_stats[year - NBATeams[i].roster[j].first_year].steals_per_game_season(), out val);
                            AddRecord(plRecSeasonPGSteals, val, NBATeams[i].roster[j].fullName(), NBATeams[i].fullName(), null);
                            double.TryParse(NBATeams[i].roster[j].player_stats[year - NBATeams[i].roster[j].first_year].blocks_per_game_season(), out val);
                            AddRecord(plRecSeasonPGBlocks, val, NBATeams[i].roster[j].fullName(), NBATeams[i].fullName(), null);
                            double.TryParse(NBATeams[i].roster[j].player_stats[year - NBATeams[i].roster[j].first_year].off_rebounds_per_game_season(), out val);
                            AddRecord(plRecSeasonPGOffRebs, val, NBATeams[i].roster[j].fullName(), NBATeams[i].fullName(), null);
                            double.TryParse(NBATeams[i].roster[j].player_stats[year - NBATeams[i].roster[j].first_year].def_rebounds_per_game_season(), out val);
                            AddRecord(plRecSeasonPGDefRebs, val, NBATeams[i].roster[j].fullName(), NBATeams[i].fullName(), null);
                            double.TryParse(NBATeams[i].roster[j].player_stats[year - NBATeams[i].roster[j].first_year].turnov_per_game_season(), out val);
                            AddRecord(plRecSeasonPGTurnovs, val, NBATeams[i].roster[j].fullName(), NBATeams[i].fullName(), null);
                            // The percentage is computed before the eligibility test. The test
                            // compares makes with games played: a player with 60 games needs at
                            // least 61 three-pointers made before the three-point percentage is
                            // offered. Because the gate also requires at least one make, the
                            // offered value is never 0 divided by 0.
                            val = (NBATeams[i].roster[j].player_stats[year - NBATeams[i].roster[j].first_year].s_n3p_made * 100.0) / NBATeams[i].roster[j].player_stats[year - NBATeams[i].roster[j].first_year].s_n3p_attem;
                            if (NBATeams[i].roster[j].player_stats[year - NBATeams[i].roster[j].first_year].s_n3p_made > NBATeams[i].roster[j].player_stats[year - NBATeams[i].roster[j].first_year].games) {
                                AddRecord(plRecSeasonPG3Pperc, val, NBATeams[i].roster[j].fullName(), NBATeams[i].fullName(), null);
                            }
                            // Field-goal percentage uses the same makes-above-games gate. With 50
                            // games, 51 or more field goals made are required.
                            val = (NBATeams[i].roster[j].player_stats[year - NBATeams[i].roster[j].first_year].s_fg_made * 100.0) / NBATeams[i].roster[j].player_stats[year - NBATeams[i].roster[j].first_year].s_fg_attem;
                            if (NBATeams[i].roster[j].player_stats[year - NBATeams[i].roster[j].first_year].s_fg_made > NBATeams[i].roster[j].player_stats[year - NBATeams[i].roster[j].first_year].games) {
                                AddRecord(plRecSeasonPGFGperc, val, NBATeams[i].roster[j].fullName(), NBATeams[i].fullName(), null);
                            }
                            // Free-throw percentage is gated likewise: with 45 games, 45 free
                            // throws made fails the test and 46 passes.
                            val = (NBATeams[i].roster[j].player_stats[year - NBATeams[i].roster[j].first_year].s_ft_made * 100.0) / NBATeams[i].roster[j].player_stats[year - NBATeams[i].roster[j].first_year].s_ft_attem;
                            if (NBATeams[i].roster[j].player_stats[year - NBATeams[i].roster[j].first_year].s_ft_made > NBATeams[i].roster[j].player_stats[year - NBATeams[i].roster[j].first_year].games) {
                                AddRecord(plRecSeasonPGFTperc, val, NBATeams[i].roster[j].fullName(), NBATeams[i].fullName(), null);
                            }
                        }
                        // The career per-game threshold is 70 games for each season counted from
                        // first through year inclusive, capped at 700. With 3 seasons it is 210,
                        // so a career needs 211 games to qualify. From the tenth season on it
                        // stays at 700.
                        int min_games_per_career_in_pergame = 700;
                        // year - first + 1 is the count of seasons from first through year. Below
                        // 10 the threshold scales with that count; at 10 or more the default of
                        // 700 stands.
                        if (year - first + 1 < 10) {
                            min_games_per_career_in_pergame = (year - first + 1) * 70;
                        }
                        // The comparison is strict. As long as year is not before first, the
                        // threshold is at least 70, so passing this check keeps
                        // games_season_career() positive before it is used as a divisor in the
                        // averages below.
                        if (NBATeams[i].roster[j].games_season_career() > min_games_per_career_in_pergame) {
                            // Career averages multiply by 1.0 so the integer totals divide as
                            // doubles: for example, 15000 points over 800 games gives 18.75.
                            // AddRecordCareer receives the player object itself instead of name
                            // strings.
                            AddRecordCareer(plRecCareerSeasonPGPoints, NBATeams[i].roster[j].points_season_career() * 1.0 / NBATeams[i].roster[j].games_season_career(), NBATeams[i].roster[j]);
                            AddRecordCareer(plRecCareerSeasonPGRebounds, NBATeams[i].roster[j].rebounds_season_career() * 1.0 / NBATeams[i].roster[j].games_season_career(), NBATeams[i].roster[j]);
                            AddRecordCareer(plRecCareerSeasonPGAssists, NBATeams[i].roster[j].assist_season_career() * 1.0 / NBATeams[i].roster[j].games_season_career(), NBATeams[i].roster[j]);
                            AddRecordCareer(plRecCareerSeasonPGSteals, NBATeams[i].roster[j].steals_season_career() * 1.0 / NBATeams[i].roster[j].games_season_career(), NBATeams[i].roster[j]);
                            AddRecordCareer(plRecCareerSeasonPGBlocks, NBATeams[i].roster[j].block_season_career() * 1.0 / NBATeams[i].roster[j].games_season_career(), NBATeams[i].roster[j]);
                            AddRecordCareer(plRecCareerSeasonPGTurnovs, NBATeams[i].roster[j].turnov_season_career() * 1.0 / NBATeams[i].roster[j].games_season_career(), NBATeams[i].roster[j]);
                            AddRecordCareer(plRecCareerSeasonPGOffRebs, NBATeams[i].roster[j].offReb_season_career() * 1.0 / NBATeams[i].roster[j].games_season_career(), NBATeams[i].roster[j]);
                            AddRecordCareer(plRecCareerSeasonPGDefRebs, NBATeams[i].roster[j].defReb_season_career() * 1.0 / NBATeams[i].roster[j].games_season_career(), NBATeams[i].roster[j]);
                            // Career three-point percentage needs more than 100 attempts on top of
                            // the games threshold. This also keeps its divisor nonzero; for
                            // example, 420 made of 1100 attempted gives about 38.18.
                            if (NBATeams[i].roster[j].n3_attem_season_career() > 100) {
                                AddRecordCareer(plRecCareerSeasonPG3Pperc, NBATeams[i].roster[j].n3_season_career() * 100.0 / NBATeams[i].roster[j].n3_attem_season_career(), NBATeams[i].roster[j]);
                            }
                            // Career free-throw percentage needs more than 200 free-throw
                            // attempts.
                            if (NBATeams[i].roster[j].ft_attem_season_career() > 200) {
                                AddRecordCareer(plRecCareerSeasonPGFTperc, NBATeams[i].roster[j].ft_season_career() * 100.0 / NBATeams[i].roster[j].ft_attem_season_career(), NBATeams[i].roster[j]);
                            }
                            // Career field-goal percentage needs more than 300 field-goal
                            // attempts, the highest of the three attempt minimums.
                            if (NBATeams[i].roster[j].fg_attem_season_career() > 300) {
                                AddRecordCareer(plRecCareerSeasonPGFGperc, NBATeams[i].roster[j].fg_season_career() * 100.0 / NBATeams[i].roster[j].fg_attem_season_career(), NBATeams[i].roster[j]);
                            }
                        }
                        // Career totals and award counts are offered for every non-null rostered
                        // player with no games threshold. Players with small totals therefore
                        // still reach AddRecordCareer, and any filtering of them happens there.
                        AddRecordCareer(plRecCareerSeasonTotalPoints, NBATeams[i].roster[j].points_season_career(), NBATeams[i].roster[j]);
                        AddRecordCareer(plRecCareerSeasonTotalRebounds, NBATeams[i].roster[j].rebounds_season_career(), NBATeams[i].roster[j]);
                        AddRecordCareer(plRecCareerSeasonTotalAssists, NBATeams[i].roster[j].assist_season_career(), NBATeams[i].roster[j]);
                        AddRecordCareer(plRecCareerSeasonTotalSteals, NBATeams[i].roster[j].steals_season_career(), NBATeams[i].roster[j]);
                        AddRecordCareer(plRecCareerSeasonTotalBlocks, NBATeams[i].roster[j].block_season_career(), NBATeams[i].roster[j]);
                        AddRecordCareer(plRecCareerSeasonTotalTurnovs, NBATeams[i].roster[j].turnov_season_career(), NBATeams[i].roster[j]);
                        AddRecordCareer(plRecCareerSeasonTotalOffRebs, NBATeams[i].roster[j].offReb_season_career(), NBATeams[i].roster[j]);
                        AddRecordCareer(plRecCareerSeasonTotalDefRebs, NBATeams[i].roster[j].defReb_season_career(), NBATeams[i].roster[j]);
                        AddRecordCareer(plRecCareerSeasonTotalFGm, NBATeams[i].roster[j].fg_season_career(), NBATeams[i].roster[j]);
                        AddRecordCareer(plRecCareerSeasonTotal3Pm, NBATeams[i].roster[j].n3_season_career(), NBATeams[i].roster[j]);
                        AddRecordCareer(plRecCareerSeasonTotalFTm, NBATeams[i].roster[j].ft_season_career(), NBATeams[i].roster[j]);
                        // Double, triple and quadruple counts, career games and the award tallies
                        // that follow use the same unconditional AddRecordCareer call, each with
                        // its own target list.
                        AddRecordCareer(plRecCareerSeasonTotalDD, NBATeams[i].roster[j].double_double_season_career(), NBATeams[i].roster[j]);
                        AddRecordCareer(plRecCareerSeasonTotalTD, NBATeams[i].roster[j].triple_double_season_career(), NBATeams[i].roster[j]);
                        AddRecordCareer(plRecCareerSeasonTotalQD, NBATeams[i].roster[j].quadruple_season_career(), NBATeams[i].roster[j]);
                        AddRecordCareer(plRecCareerSeasonTotalGames, NBATeams[i].roster[j].games_season_career(), NBATeams[i].roster[j]);
                        AddRecordCareer(plRecCareerSeasonTotalAll1, NBATeams[i].roster[j].all_nba_1st_career(), NBATeams[i].roster[j]);
                        AddRecordCareer(plRecCareerSeasonTotalAll2, NBATeams[i].roster[j].all_nba_2nd_career(), NBATeams[i].roster[j]);
                        AddRecordCareer(plRecCareerSeasonTotalAll3, NBATeams[i].roster[j].all_nba_3rd_career(), NBATeams[i].roster[j]);
                        AddRecordCareer(plRecCareerSeasonTotalDef1, NBATeams[i].roster[j].all_defensive_1st_career(), NBATeams[i].roster[j]);
                        AddRecordCareer(plRecCareerSeasonTotalDef2, NBATeams[i].roster[j].all_defensive_2nd_career(), NBATeams[i].roster[j]);
                        AddRecordCareer(plRecCareerSeasonTotalBDP, NBATeams[i].roster[j].defPlayer_career(), NBATeams[i].roster[j]);
                        AddRecordCareer(plRecCareerSeasonTotalSmvp, NBATeams[i].roster[j].season_mvp_career(), NBATeams[i].roster[j]);
                        AddRecordCareer(plRecCareerSeasonTotalSixth, NBATeams[i].roster[j].sixth_man_career(), NBATeams[i].roster[j]);
                        AddRecordCareer(plRecCareerSeasonTotalPotG, NBATeams[i].roster[j].pl_match_season_career(), NBATeams[i].roster[j]);
                        AddRecordCareer(plRecCareerSeasonTotalPotW, NBATeams[i].roster[j].pl_week_season_career(), NBATeams[i].roster[j]);
                        AddRecordCareer(plRecCareerSeasonTotalPotM, NBATeams[i].roster[j].pl_month_season_career(), NBATeams[i].roster[j]);
                        // Season totals come last and also have no games threshold. They index the
                        // player's current season with year minus first_year, so every player on a
                        // roster must have a stats entry for year.
                        AddRecord(plRecSeasonTotalPoints, NBATeams[i].roster[j].player_stats[year - NBATeams[i].roster[j].first_year].points_season(), NBATeams[i].roster[j].fullName(), NBATeams[i].fullName(), null);
                        AddRecord(plRecSeasonTotalRebounds, NBATeams[i].roster[j].player_stats[year - NBATeams[i].roster[j].first_year].rebounds_season(), NBATeams[i].roster[j].fullName(), NBATeams[i].fullName(), null);
                        AddRecord(plRecSeasonTotalAssists, NBATeams[i].roster[j].player_stats[year - NBATeams[i].roster[j].first_year].s_assist, NBATeams[i].roster[j].fullName(), NBATeams[i].fullName(), null);
                        AddRecord(plRecSeasonTotalSteals, NBATeams[i].roster[j].player_stats[year - NBATeams[i].roster[j].first_year].s_steal, NBATeams[i].roster[j].fullName(), NBATeams[i].fullName(), null);
                        AddRecord(plRecSeasonTotalBlocks, NBATeams[i].roster[j].player_stats[year - NBATeams[i].roster[j].first_year].s_block, NBATeams[i].roster[j].fullName(), NBATeams[i].fullName(), null);
                        AddRecord(plRecSeasonTotalTurnovs, NBATeams[i].roster[j].player_stats[year - NBATeams[i].roster[j].first_year].s_turnover, NBATeams[i].roster[j].fullName(), NBATeams[i].fullName(), null);
                        AddRecord(plRecSeasonTotalOffRebs, NBATeams[i].roster[j].player_stats[year - NBATeams[i].roster[j].first_year].s_off_reb, NBATeams[i].roster[j].fullName(), NBATeams[i].fullName(), null);
                        AddRecord(plRecSeasonTotalDefRebs, NBATeams[i].roster[j].player_stats[year - NBATeams[i].roster[j].first_year].s_def_reb, NBATeams[i].roster[j].fullName(), NBATeams[i].fullName(), null);
                        AddRecord(plRecSeasonTotalFGm, NBATeams[i].roster[j].player_stats[year - NBATeams[i].roster[j].first_year].s_fg_made, NBATeams[i].roster[j].fullName(), NBATeams[i].fullName(), null);
                        AddRecord(plRecSeasonTotalFTm, NBATeams[i].roster[j].player_stats[year - NBATeams[i].roster[j].first_year].s_ft_made, NBATeams[i].roster[j].fullName(), NBATeams[i].fullName(), null);
                        AddRecord(plRecSeasonTotal3Pm, NBATeams[i].roster[j].player_stats[year - NBATeams[i].roster[j].first_year].s_n3p_made, NBATeams[i].roster[j].fullName(), NBATeams[i].fullName(), null);
                        // Season double-double, triple-double and s_pl_match counts are read from
                        // the same season entry and close the work for this roster slot.
                        AddRecord(plRecSeasonTotalDD, NBATeams[i].roster[j].player_stats[year - NBATeams[i].roster[j].first_year].s_doubl, NBATeams[i].roster[j].fullName(), NBATeams[i].fullName(), null);
                        AddRecord(plRecSeasonTotalTD, NBATeams[i].roster[j].player_stats[year - NBATeams[i].roster[j].first_year].s_triple, NBATeams[i].roster[j].fullName(), NBATeams[i].fullName(), null);
                        AddRecord(plRecSeasonTotalPotG, NBATeams[i].roster[j].player_stats[year - NBATeams[i].roster[j].first_year].s_pl_match, NBATeams[i].roster[j].fullName(), NBATeams[i].fullName(), null);
                    }
                }
            }
            // The free-agent pass repeats the roster logic for players without a team. It visits
            // the whole freeAgents array and skips null slots.
            for (int j = 0; j < freeAgents.Length; j++) {
                if (freeAgents[j] != null) {
                    // This applies the same strict 40-game threshold as for rostered players
                    // before any season per-game record is offered.
                    if (freeAgents[j].player_stats[year - freeAgents[j].first_year].games > 40) {
                        // val is declared inside the threshold block, so it exists only for the
                        // season per-game part of each free agent.
                        double val;
                        double.TryParse(freeAgents[j].player_stats[year - freeAgents[j].first_year].points_per_game_season(), out val);
                        // With no roster team to name, the team string comes from the team field
                        // of the free agent's own season entry in player_stats.
                        AddRecord(plRecSeasonPGPoints, val, freeAgents[j].fullName(), freeAgents[j].player_stats[year - freeAgents[j].first_year].team, null);
                        double.TryParse(freeAgents[j].player_stats[year - freeAgents[j].first_year].rebounds_per_game_season(), out val);
                        AddRecord(plRecSeasonPGRebounds, val, freeAgents[j].fullName(), freeAgents[j].player_stats[year - freeAgents[j].first_year].team, null);
                        double.TryParse(freeAgents[j].player_stats[year - freeAgents[j].first_year].assist_per_game_season(), out val);
                        AddRecord(plRecSeasonPGAssists, val, freeAgents[j].fullName(), freeAgents[j].player_stats[year - freeAgents[j].first_year].team, null);
                        double.TryParse(freeAgents[j].player_stats[year - freeAgents[j].first_year].steals_per_game_season(), out val);
                        AddRecord(plRecSeasonPGSteals, val, freeAgents[j].fullName(), freeAgents[j].player_stats[year - freeAgents[j].first_year].team, null);
                        double.TryParse(freeAgents[j].player_stats[year - freeAgents[j].first_year].blocks_per_game_season(), out val);
                        AddRecord(plRecSeasonPGBlocks, val, freeAgents[j].fullName(), freeAgents[j].player_stats[year - freeAgents[j].first_year].team, null);
                        double.TryParse(freeAgents[j].player_stats[year - freeAgents[j].first_year].off_rebounds_per_game_season(), out val);
                        AddRecord(plRecSeasonPGOffRebs, val, freeAgents[j].fullName(), freeAgents[j].player_stats[year - freeAgents[j].first_year].team, null);
                        double.TryParse(freeAgents[j].player_stats[year - freeAgents[j].first_year].def_rebounds_per_game_season(), out val);
                        AddRecord(plRecSeasonPGDefRebs, val, freeAgents[j].fullName(), freeAgents[j].player_stats[year - freeAgents[j].first_year].team, null);
                        double.TryParse(freeAgents[j].player_stats[year - freeAgents[j].first_year].turnov_per_game_season(), out val);
                        AddRecord(plRecSeasonPGTurnovs, val, freeAgents[j].fullName(), freeAgents[j].player_stats[year - freeAgents[j].first_year].team, null);
                        // The three percentages use the same makes-above-games gates as for
                        // rostered players. Each value is computed first and offered only when
                        // makes exceed games.
                        val = (freeAgents[j].player_stats[year - freeAgents[j].first_year].s_n3p_made * 100.0) / freeAgents[j].player_stats[year - freeAgents[j].first_year].s_n3p_attem;
                        if (freeAgents[j].player_stats[year - freeAgents[j].first_year].s_n3p_made > freeAgents[j].player_stats[year - freeAgents[j].first_year].games) {
                            AddRecord(plRecSeasonPG3Pperc, val, freeAgents[j].fullName(), freeAgents[j].player_stats[year - freeAgents[j].first_year].team, null);
                        }
                        val = (freeAgents[j].player_stats[year - freeAgents[j].first_year].s_fg_made * 100.0) / freeAgents[j].player_stats[year - freeAgents[j].first_year].s_fg_attem;
                        if (freeAgents[j].player_stats[year - freeAgents[j].first_year].s_fg_made > freeAgents[j].player_stats[year - freeAgents[j].first_year].games) {
                            AddRecord(plRecSeasonPGFGperc, val, freeAgents[j].fullName(), freeAgents[j].player_stats[year - freeAgents[j].first_year].team, null);
                        }
                        val = (freeAgents[j].player_stats[year - freeAgents[j].first_year].s_ft_made * 100.0) / freeAgents[j].player_stats[year - freeAgents[j].first_year].s_ft_attem;
                        if (freeAgents[j].player_stats[year - freeAgents[j].first_year].s_ft_made > freeAgents[j].player_stats[year - freeAgents[j].first_year].games) {
                            AddRecord(plRecSeasonPGFTperc, val, freeAgents[j].fullName(), freeAgents[j].player_stats[year - freeAgents[j].first_year].team, null);
                        }
                    }
                    // The threshold is recomputed for each free agent with the same formula. It
                    // depends only on year and first, so it is the same for every player in both
                    // loops.
                    int min_games_per_career_in_pergame = 700;
                    if (year - first + 1 < 10) {
                        min_games_per_career_in_pergame = (year - first + 1) * 70;
                    }
                    // The career per-game records use the same eligibility test and the same
                    // divisor guard as the roster branch.
                    if (freeAgents[j].games_season_career() > min_games_per_career_in_pergame) {
                        AddRecordCareer(plRecCareerSeasonPGPoints, freeAgents[j].points_season_career() * 1.0 / freeAgents[j].games_season_career(), freeAgents[j]);
                        AddRecordCareer(plRecCareerSeasonPGRebounds, freeAgents[j].rebounds_season_career() * 1.0 / freeAgents[j].games_season_career(), freeAgents[j]);
                        AddRecordCareer(plRecCareerSeasonPGAssists, freeAgents[j].assist_season_career() * 1.0 / freeAgents[j].games_season_career(), freeAgents[j]);
                        AddRecordCareer(plRecCareerSeasonPGSteals, freeAgents[j].steals_season_career() * 1.0 / freeAgents[j].games_season_career(), freeAgents[j]);
                        AddRecordCareer(plRecCareerSeasonPGBlocks, freeAgents[j].block_season_career() * 1.0 / freeAgents[j].games_season_career(), freeAgents[j]);
                        AddRecordCareer(plRecCareerSeasonPGTurnovs, freeAgents[j].turnov_season_career() * 1.0 / freeAgents[j].games_season_career(), freeAgents[j]);
                        AddRecordCareer(plRecCareerSeasonPGOffRebs, freeAgents[j].offReb_season_career() * 1.0 / freeAgents[j].games_season_career(), freeAgents[j]);
                        AddRecordCareer(plRecCareerSeasonPGDefRebs, freeAgents[j].defReb_season_career() * 1.0 / freeAgents[j].games_season_career(), freeAgents[j]);
                        // The attempt minimums of 100, 200 and 300 for three-point, free-throw and
                        // field-goal percentages match the roster branch.
                        if (freeAgents[j].n3_attem_season_career() > 100) {
                            AddRecordCareer(plRecCareerSeasonPG3Pperc, freeAgents[j].n3_season_career() * 100.0 / freeAgents[j].n3_attem_season_career(), freeAgents[j]);
                        }
                        if (freeAgents[j].ft_attem_season_career() > 200) {
                            AddRecordCareer(plRecCareerSeasonPGFTperc, freeAgents[j].ft_season_career() * 100.0 / freeAgents[j].ft_attem_season_career(), freeAgents[j]);
                        }
                        if (freeAgents[j].fg_attem_season_career() > 300) {
                            AddRecordCareer(plRecCareerSeasonPGFGperc, freeAgents[j].fg_season_career() * 100.0 / freeAgents[j].fg_attem_season_career(), freeAgents[j]);
                        }
                    }
                    // Career totals and awards again go unconditionally to AddRecordCareer for
                    // each non-null free agent, whether or not the games threshold above was met.
                    AddRecordCareer(plRecCareerSeasonTotalPoints, freeAgents[j].points_season_career(), freeAgents[j]);
                    AddRecordCareer(plRecCareerSeasonTotalRebounds, freeAgents[j].rebounds_season_career(), freeAgents[j]);
                    AddRecordCareer(plRecCareerSeasonTotalAssists, freeAgents[j].assist_season_career(), freeAgents[j]);
                    AddRecordCareer(plRecCareerSeasonTotalSteals, freeAgents[j].steals_season_career(), freeAgents[j]);
                    AddRecordCareer(plRecCareerSeasonTotalBlocks, freeAgents[j].block_season_career(), freeAgents[j]);
                    AddRecordCareer(plRecCareerSeasonTotalTurnovs, freeAgents[j].turnov_season_career(), freeAgents[j]);
                    AddRecordCareer(plRecCareerSeasonTotalOffRebs, freeAgents[j].offReb_season_career(), freeAgents[j]);
                    AddRecordCareer(plRecCareerSeasonTotalDefRebs, freeAgents[j].defReb_season_career(), freeAgents[j]);
                    AddRecordCareer(plRecCareerSeasonTotalFGm, freeAgents[j].fg_season_career(), freeAgents[j]);
                    AddRecordCareer(plRecCareerSeasonTotal3Pm, freeAgents[j].n3_season_career(), freeAgents[j]);
                    AddRecordCareer(plRecCareerSeasonTotalFTm, freeAgents[j].ft_season_career(), freeAgents[j]);
                    AddRecordCareer(plRecCareerSeasonTotalDD, freeAgents[j].double_double_season_career(), freeAgents[j]);
                    AddRecordCareer(plRecCareerSeasonTotalTD, freeAgents[j].triple_double_season_career(), freeAgents[j]);
                    AddRecordCareer(plRecCareerSeasonTotalQD, freeAgents[j].quadruple_season_career(), freeAgents[j]);
                    AddRecordCareer(plRecCareerSeasonTotalGames, freeAgents[j].games_season_career(), freeAgents[j]);
                    AddRecordCareer(plRecCareerSeasonTotalAll1, freeAgents[j].all_nba_1st_career(), freeAgents[j]);
                    AddRecordCareer(plRecCareerSeasonTotalAll2, freeAgents[j].all_nba_2nd_career(), freeAgents[j]);
                    AddRecordCareer(plRecCareerSeasonTotalAll3, freeAgents[j].all_nba_3rd_career(), freeAgents[j]);
                    AddRecordCareer(plRecCareerSeasonTotalDef1, freeAgents[j].all_defensive_1st_career(), freeAgents[j]);
                    AddRecordCareer(plRecCareerSeasonTotalDef2, freeAgents[j].all_defensive_2nd_career(), freeAgents[j]);
                    AddRecordCareer(plRecCareerSeasonTotalBDP, freeAgents[j].defPlayer_career(), freeAgents[j]);
                    AddRecordCareer(plRecCareerSeasonTotalSmvp, freeAgents[j].season_mvp_career(), freeAgents[j]);
                    AddRecordCareer(plRecCareerSeasonTotalSixth, freeAgents[j].sixth_man_career(), freeAgents[j]);
                    AddRecordCareer(plRecCareerSeasonTotalPotG, freeAgents[j].pl_match_season_career(), freeAgents[j]);
                    AddRecordCareer(plRecCareerSeasonTotalPotW, freeAgents[j].pl_week_season_career(), freeAgents[j]);
                    AddRecordCareer(plRecCareerSeasonTotalPotM, freeAgents[j].pl_month_season_career(), freeAgents[j]);
                    // Free-agent season totals carry the team name taken from player_stats, like
                    // the per-game records above, and use no threshold.
                    AddRecord(plRecSeasonTotalPoints, freeAgents[j].player_stats[year - freeAgents[j].first_year].points_season(), freeAgents[j].fullName(), freeAgents[j].player_stats[year - freeAgents[j].first_year].team, null);
                    AddRecord(plRecSeasonTotalRebounds, freeAgents[j].player_stats[year - freeAgents[j].first_year].rebounds_season(), freeAgents[j].fullName(), freeAgents[j].player_stats[year - freeAgents[j].first_year].team, null);
                    AddRecord(plRecSeasonTotalAssists, freeAgents[j].player_stats[year - freeAgents[j].first_year].s_assist, freeAgents[j].fullName(), freeAgents[j].player_stats[year - freeAgents[j].first_year].team, null);
                    AddRecord(plRecSeasonTotalSteals, freeAgents[j].player_stats[year - freeAgents[j].first_year].s_steal, freeAgents[j].fullName(), freeAgents[j].player_stats[year - freeAgents[j].first_year].team, null);
                    AddRecord(plRecSeasonTotalBlocks, freeAgents[j].player_stats[year - freeAgents[j].first_year].s_block, freeAgents[j].fullName(), freeAgents[j].player_stats[year - freeAgents[j].first_year].team, null);
                    AddRecord(plRecSeasonTotalTurnovs, freeAgents[j].player_stats[year - freeAgents[j].first_year].s_turnover, freeAgents[j].fullName(), freeAgents[j].player_stats[year - freeAgents[j].first_year].team, null);
                    AddRecord(plRecSeasonTotalOffRebs, freeAgents[j].player_stats[year - freeAgents[j].first_year].s_off_reb, freeAgents[j].fullName(), freeAgents[j].player_stats[year - freeAgents[j].first_year].team, null);
                    AddRecord(plRecSeasonTotalDefRebs, freeAgents[j].player_stats[year - freeAgents[j].first_year].s_def_reb, freeAgents[j].fullName(), freeAgents[j].player_stats[year - freeAgents[j].first_year].team, null);
                    AddRecord(plRecSeasonTotalFGm, freeAgents[j].player_stats[year - freeAgents[j].first_year].s_fg_made, freeAgents[j].fullName(), freeAgents[j].player_stats[year - freeAgents[j].first_year].team, null);
                    AddRecord(plRecSeasonTotalFTm, freeAgents[j].player_stats[year - freeAgents[j].first_year].s_ft_made, freeAgents[j].fullName(), freeAgents[j].player_stats[year - freeAgents[j].first_year].team, null);
                    AddRecord(plRecSeasonTotal3Pm, freeAgents[j].player_stats[year - freeAgents[j].first_year].s_n3p_made, freeAgents[j].fullName(), freeAgents[j].player_stats[year - freeAgents[j].first_year].team, null);
                    AddRecord(plRecSeasonTotalDD, freeAgents[j].player_stats[year - freeAgents[j].first_year].s_doubl, freeAgents[j].fullName(), freeAgents[j].player_stats[year - freeAgents[j].first_year].team, null);
                    AddRecord(plRecSeasonTotalTD, freeAgents[j].player_stats[year - freeAgents[j].first_year].s_triple, freeAgents[j].fullName(), freeAgents[j].player_stats[year - freeAgents[j].first_year].team, null);
                    // The s_pl_match season count is the last candidate offered for each free
                    // agent, ending the method.
                    AddRecord(plRecSeasonTotalPotG, freeAgents[j].player_stats[year - freeAgents[j].first_year].s_pl_match, freeAgents[j].fullName(), freeAgents[j].player_stats[year - freeAgents[j].first_year].team, null);
                }
            }
        }
    }
}
