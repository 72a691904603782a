/*
 * Ranks and labels the season's rookies, works out team standings, and adds players to the
 * free-agent pool, all on state shared across the partial CMyDoc class. Prognoz sorts the rookies
 * array in place by rookie_w(), breaking ties with polezn(). It then gives each rookie a text band
 * for where it is expected to be drafted, in English when eng is set and in Russian otherwise.
 * Standings ranks every team best-first by its record for the current year. It writes a division
 * place and a conference seed into each team's season stats, then reads those same values back to
 * rebuild the season's tables in awards, so the ranking pass must run before the table pass.
 * add_to_FA keeps freeAgents as a null-terminated array, resizing it by one slot when needed, and
 * clears the player's team, contract and leadership fields.
 */
using System;

namespace TBM2010
{
    public partial class CMyDoc : IDisposable
    {
        /// <summary>
        /// Sorts the first `variants` rookies by rating and stores a predicted draft band in each
        /// one's prognoz. The rookies array must hold at least that many entries. When lot is true,
        /// the draft is sized at exactly three rookies per team.
        /// </summary>
        public void Prognoz(bool lot)
        {
            // The availability flag is compared against pop, which stays true for the whole
            // method.
            bool pop = true;
            // The pool has three rookies per team, so 30 teams give 90 variants.
            int variants = kolvo_teams * 3;

            if (lot == false)
            {
                // Each of the 13 rash entries that equals next year adds three more rookies, but
                // only while the league has fewer than 42 teams. For example, 30 teams with two
                // matching entries give 90 + 6 = 96 variants, and the round size variants/3
                // becomes 32.
                for (int i = 0; i < 13; i++)
                {
                    if (rash[i] == year + 1 && kolvo_teams < 42)
                    {
                        variants += 3;
                    }
                }
            }
            // abc receives references to the same rookie objects in ranked order. They are copied
            // back into rookies at the end.
            CPlayer[] abc = new CPlayer[variants];
            // Every candidate is marked available, because the selection below clears the flag on
            // each rookie it places.
            for (int i = 0; i < variants; ++i)
            {
                rookies[i].avaliable = true;
            }
            // Selection sort: each pass scans all still-available rookies and places the best one
            // in the next slot, abc[i1]. The cost is quadratic in variants.
            for (int i1 = 0; i1 < variants; ++i1)
            {
                // max starts at 0, so a rookie can win on the first test only with rookie_w()
                // above 0. max_id 150 means no pick was made in this pass.
                int max = 0;
                int max1 = 0;
                int max_id = 150;

                for (int i = 0; i < variants; ++i)
                {
                    if (rookies[i].avaliable == pop)
                    {
                        // The strict comparison means that, among rookies with equal scores, the
                        // lowest index is kept unless a later one wins on polezn.
                        if (rookies[i].rookie_w() > max)
                        {
                            max_id = i;
                            max = rookies[i].rookie_w();
                            max1 = (int)rookies[i].polezn();
                        }
                        // The tie-break applies to rookies with the same rookie_w() as the current
                        // best and a higher polezn() than max1. max1 holds polezn() truncated to
                        // an int.
                        if ((rookies[i].avaliable == pop) && (rookies[i].rookie_w() == max) && (rookies[i].polezn() > max1))
                        {
                            max_id = i;
                            max = rookies[i].rookie_w();
                            max1 = (int)rookies[i].polezn();
                        }
                    }
                }

                // If no rookie qualified in this pass, abc[i1] is left unassigned.
                if (max_id != 150)
                {
                    abc[i1] = rookies[max_id];
                    // Clearing the flag removes the placed rookie from every later pass.
                    rookies[max_id].avaliable = false;
                }
            }
            // The two branches assign identical rank bands and differ only in label language,
            // which eng selects.
            if (eng == false)
            {
                // The first 20 ranks are split into fixed groups of five, regardless of league
                // size.
                for (int i = 0; i < 5; ++i)
                {
                    abc[i].prognoz = "5-ка первых";
                }
                for (int i = 5; i < 10; ++i)
                {
                    abc[i].prognoz = "10-ка первых";
                }
                for (int i = 10; i < 15; ++i)
                {
                    abc[i].prognoz = "15-ть первых";
                }

                for (int i = 15; i < 20; ++i)
                {
                    abc[i].prognoz = "20-ка первых";
                }
                // variants/3 is the length of one round. A round longer than 35 picks gets an
                // extra band for ranks 20–29 before the end-of-first-round band.
                if (variants / 3 > 35)
                {
                    for (int i = 20; i < 30; ++i)
                    {
                        abc[i].prognoz = "30-ка первых";
                    }
                    // Ranks from 30 up to the end of round one, for large rounds.
                    for (int i = 30; i < variants / 3; ++i)
                    {
                        abc[i].prognoz = "Конец 1-го раунда";
                    }
                }
                else
                {
                    // With 30 teams, variants/3 is 30, so ranks 20–29 get the end-of-first-round
                    // label.
                    for (int i = 20; i < variants / 3; ++i)
                    {
                        abc[i].prognoz = "Конец 1-го раунда";
                    }
                }
                // Round two is split into its first ten picks, the next ten, and the rest. With 30
                // teams these are ranks 30–39, 40–49 and 50–59.
                for (int i = (variants / 3); i < (variants / 3 + 10); ++i)
                {
                    abc[i].prognoz = "Начало 2-го раунда";
                }
                for (int i = (variants / 3 + 10); i < (variants / 3 + 20); ++i)
                {
                    abc[i].prognoz = "Середина 2-го раунда";
                }

                for (int i = (variants / 3 + 20); i < (variants / 3 * 2); ++i)
                {
                    abc[i].prognoz = "Конец 2-го раунда";
                }

                // Everything past two rounds, ranks 60–89 with 30 teams, is labelled as not
                // expected to be drafted.
                for (int i = (variants / 3 * 2); i < variants; ++i)
                {
                    abc[i].prognoz = "Не будет выбран";
                }

                // Writes the sorted order back into rookies and restores availability for later
                // use.
                for (int i = 0; i < variants; ++i)
                {
                    rookies[i] = abc[i];
                    rookies[i].avaliable = true;
                }
            }
            else
            {
                // English labels for the same bands as the branch above.
                for (int i = 0; i < 5; ++i)
                {
                    abc[i].prognoz = "top 5";
                }
                for (int i = 5; i < 10; ++i)
                {
                    abc[i].prognoz = "top 10";
                }
                for (int i = 10; i < 15; ++i)
                {
                    abc[i].prognoz = "top 15";
                }
                for (int i = 15; i < 20; ++i)
                {
                    abc[i].prognoz = "top 20";
                }
                // Same large-round threshold as the Russian branch, so both languages always band
                // identically.
                if (variants / 3 > 35)
                {
                    for (int i = 20; i < 30; ++i)
                    {
                        abc[i].prognoz = "top 30";
                    }
                    for (int i = 30; i < variants / 3; ++i)
                    {
                        abc[i].prognoz = "end of the 1st round";
                    }
                }
                else
                {
                    for (int i = 20; i < variants / 3; ++i)
                    {
                        abc[i].prognoz = "end of the 1st round";
                    }
                }


                // Second-round bands start at the round length variants/3.
                for (int i = (variants / 3); i < (variants / 3 + 10); ++i)
                {
                    abc[i].prognoz = "start of the 2nd round";
                }
                for (int i = (variants / 3 + 10); i < (variants / 3 + 20); ++i)
                {
                    abc[i].prognoz = "middle of the 2nd round";
                }

                for (int i = (variants / 3 + 20); i < (variants / 3 * 2); ++i)
                {
                    abc[i].prognoz = "end of the 2nd round";
                }

                // The remaining ranks up to variants get the not-drafted label.
                for (int i = (variants / 3 * 2); i < variants; ++i)
                {
                    abc[i].prognoz = "will not be chosen";
                }

                // Same write-back as above: rookies ends up sorted and all available again.
                for (int i = 0; i < variants; ++i)
                {
                    rookies[i] = abc[i];
                    rookies[i].avaliable = true;
                }
            }
        }
        /// <summary>
        /// Ranks all teams by this season's record, then derives division places and conference
        /// seeds and refills the season's standings tables in awards. It reads and writes
        /// team_stats at index year − establish, so every team needs a stats row for the current
        /// year.
        /// </summary>
        public void Standings()
        {
            // Six counters give the next division place and count up from 1: southeast, atlantic,
            // minus1 (Central), max (Pacific), max1 (Southwest) and northwest_div (Northwest).
            // Four counters give conference seeds: southwest and central for the Atlantic, Central
            // and Southeast side, pacific and northwest for the Pacific, Southwest and Northwest
            // side.
            int southeast, atlantic, central, pacific, northwest, southwest, minus, minus1, max, max1, max2, max3;
            int max4 = 0;
            int max5 = 0;
            int max6 = 0;
            int max_id = 0;
            int northwest_div = 1;
            // Every team becomes selectable. Each pass of the ranking loop removes the team it
            // places.
            for (int k = 0; k < kolvo_teams; ++k)
            {
                NBATeams[k].avaliable = true;
            }

            // Division leaders take seeds 1–3 from southwest or pacific. All other teams take
            // seeds from 4 upward, from central or northwest.
            southeast = 1;
            atlantic = 1;
            central = 4;
            pacific = 1;

            southwest = 1;
            northwest = 4;
            // minus, max2 and max3 get their starting values here, but each ranking pass resets
            // them before use.
            minus = 1;
            minus1 = 1;
            max = 1;
            max1 = 1;
            max2 = 1;
            max3 = 1;



            // Each pass picks the best remaining team, so teams are placed in descending order of
            // record, one per pass, kolvo_teams passes in total.
            for (int k = 0; k < kolvo_teams; ++k)
            {
                // Per-pass reset. A team needs a wins − losses above −100 to be picked on the
                // first test. The remaining variables hold the current best team's figures for the
                // tie tests.
                max_id = -1;
                max_id = -1;
                max4 = 100;
                max5 = 0;
                max6 = 0;
                int bb = 0;
                max2 = 0;
                max3 = 0;
                minus = -100;

                for (int i = 0; i < kolvo_teams; ++i)
                {
                    if (NBATeams[i].avaliable == true)
                    {
                        // year − establish is the team's season index, e.g. a team established 5
                        // years before year reads row 5. The primary key is the wins − losses
                        // differential.
                        if ((NBATeams[i].team_stats[(year - NBATeams[i].establish)].wins - NBATeams[i].team_stats[(year - NBATeams[i].establish)].loses) > minus)
                        {
                            max_id = i;
                            minus = (NBATeams[i].team_stats[(year - NBATeams[i].establish)].wins - NBATeams[i].team_stats[(year - NBATeams[i].establish)].loses);
                            max4 = NBATeams[i].team_stats[(year - NBATeams[i].establish)].loses;
                            max5 = NBATeams[i].team_stats[(year - NBATeams[i].establish)].wins;
                            max6 = NBATeams[i].team_stats[(year - NBATeams[i].establish)].points_season() - NBATeams[i].team_stats[(year - NBATeams[i].establish)].s_points_ag;
                            max2 = NBATeams[i].team_stats[(year - NBATeams[i].establish)].rebounds_season();
                            max3 = NBATeams[i].team_stats[(year - NBATeams[i].establish)].s_assist;
                            bb = NBATeams[i].team_stats[(year - NBATeams[i].establish)].points_season();
                            // Once a team becomes the current best, continue skips the remaining
                            // tie tests for that team.
                            continue;
                        }
                        // When differentials are equal, the team with more wins is preferred.
                        if (((NBATeams[i].team_stats[(year - NBATeams[i].establish)].wins - NBATeams[i].team_stats[(year - NBATeams[i].establish)].loses) == minus) && (NBATeams[i].team_stats[(year - NBATeams[i].establish)].wins > max5))
                        {
                            max_id = i;
                            minus = (NBATeams[i].team_stats[(year - NBATeams[i].establish)].wins - NBATeams[i].team_stats[(year - NBATeams[i].establish)].loses);
                            max4 = NBATeams[i].team_stats[(year - NBATeams[i].establish)].loses;
                            max5 = NBATeams[i].team_stats[(year - NBATeams[i].establish)].wins;
                            max6 = NBATeams[i].team_stats[(year - NBATeams[i].establish)].points_season() - NBATeams[i].team_stats[(year - NBATeams[i].establish)].s_points_ag;
                            max2 = NBATeams[i].team_stats[(year - NBATeams[i].establish)].rebounds_season();
                            max3 = NBATeams[i].team_stats[(year - NBATeams[i].establish)].s_assist;
                            bb = NBATeams[i].team_stats[(year - NBATeams[i].establish)].points_season();
                            continue;
                        }
                        // Further tie tests compare losses, points margin, season points, rebounds
                        // and assists against the stored figures of the current best team.
                        if (((NBATeams[i].team_stats[(year - NBATeams[i].establish)].wins - NBATeams[i].team_stats[(year - NBATeams[i].establish)].loses) == minus) && (NBATeams[i].team_stats[(year - NBATeams[i].establish)].wins == max5) && (NBATeams[i].team_stats[(year - NBATeams[i].establish)].loses < max4))
                        {
                            max_id = i;
                            minus = (NBATeams[i].team_stats[(year - NBATeams[i].establish)].wins - NBATeams[i].team_stats[(year - NBATeams[i].establish)].loses);
                            max4 = NBATeams[i].team_stats[(year - NBATeams[i].establish)].loses;
                            max5 = NBATeams[i].team_stats[(year - NBATeams[i].establish)].wins;
                            max6 = NBATeams[i].team_stats[(year - NBATeams[i].establish)].points_season() - NBATeams[i].team_stats[(year - NBATeams[i].establish)].s_points_ag;
                            max2 = NBATeams[i].team_stats[(year - NBATeams[i].establish)].rebounds_season();
                            max3 = NBATeams[i].team_stats[(year - NBATeams[i].establish)].s_assist;
                            bb = NBATeams[i].team_stats[(year - NBATeams[i].establish)].points_season();
                            continue;
                        }

                        if (((NBATeams[i].team_stats[(year - NBATeams[i].establish)].wins - NBATeams[i].team_stats[(year - NBATeams[i].establish)].loses) == minus) && (NBATeams[i].team_stats[(year - NBATeams[i].establish)].wins == max5) && (NBATeams[i].team_stats[(year - NBATeams[i].establish)].loses < max4) && ((NBATeams[i].team_stats[(year - NBATeams[i].establish)].points_season() - NBATeams[i].team_stats[(year - NBATeams[i].establish)].s_points_ag) > max6))
                        {
                            max_id = i;
                            minus = (NBATeams[i].team_stats[(year - NBATeams[i].establish)].wins - NBATeams[i].team_stats[(year - NBATeams[i].establish)].loses);
                            max4 = NBATeams[i].team_stats[(year - NBATeams[i].establish)].loses;
                            max5 = NBATeams[i].team_stats[(year - NBATeams[i].establish)].wins;
                            max6 = NBATeams[i].team_stats[(year - NBATeams[i].establish)].points_season() - NBATeams[i].team_stats[(year - NBATeams[i].establish)].s_points_ag;
                            max2 = NBATeams[i].team_stats[(year - NBATeams[i].establish)].rebounds_season();
                            max3 = NBATeams[i].team_stats[(year - NBATeams[i].establish)].s_assist;
                            bb = NBATeams[i].team_stats[(year - NBATeams[i].establish)].points_season();
                            continue;
                        }
                        if (((NBATeams[i].team_stats[(year - NBATeams[i].establish)].wins - NBATeams[i].team_stats[(year - NBATeams[i].establish)].loses) == minus) && (NBATeams[i].team_stats[(year - NBATeams[i].establish)].wins == max5) && (NBATeams[i].team_stats[(year - NBATeams[i].establish)].loses < max4) && ((NBATeams[i].team_stats[(year - NBATeams[i].establish)].points_season() - NBATeams[i].team_stats[(year - NBATeams[i].establish)].s_points_ag) == max6) && (NBATeams[i].team_stats[(year - NBATeams[i].establish)].points_season() > bb))
                        {
                            max_id = i;
                            minus = (NBATeams[i].team_stats[(year - NBATeams[i].establish)].wins - NBATeams[i].team_stats[(year - NBATeams[i].establish)].loses);
                            max4 = NBATeams[i].team_stats[(year - NBATeams[i].establish)].loses;
                            max5 = NBATeams[i].team_stats[(year - NBATeams[i].establish)].wins;
                            max6 = NBATeams[i].team_stats[(year - NBATeams[i].establish)].points_season() - NBATeams[i].team_stats[(year - NBATeams[i].establish)].s_points_ag;
                            max2 = NBATeams[i].team_stats[(year - NBATeams[i].establish)].rebounds_season();
                            max3 = NBATeams[i].team_stats[(year - NBATeams[i].establish)].s_assist;
                            bb = NBATeams[i].team_stats[(year - NBATeams[i].establish)].points_season();
                            continue;
                        }

                        if (((NBATeams[i].team_stats[(year - NBATeams[i].establish)].wins - NBATeams[i].team_stats[(year - NBATeams[i].establish)].loses) == minus) && (NBATeams[i].team_stats[(year - NBATeams[i].establish)].wins == max5) && (NBATeams[i].team_stats[(year - NBATeams[i].establish)].loses < max4) && ((NBATeams[i].team_stats[(year - NBATeams[i].establish)].points_season() - NBATeams[i].team_stats[(year - NBATeams[i].establish)].s_points_ag) == max6) && (NBATeams[i].team_stats[(year - NBATeams[i].establish)].points_season() == bb) && (NBATeams[i].team_stats[(year - NBATeams[i].establish)].rebounds_season() > max2))
                        {
                            max_id = i;
                            minus = (NBATeams[i].team_stats[(year - NBATeams[i].establish)].wins - NBATeams[i].team_stats[(year - NBATeams[i].establish)].loses);
                            max4 = NBATeams[i].team_stats[(year - NBATeams[i].establish)].loses;
                            max5 = NBATeams[i].team_stats[(year - NBATeams[i].establish)].wins;
                            max6 = NBATeams[i].team_stats[(year - NBATeams[i].establish)].points_season() - NBATeams[i].team_stats[(year - NBATeams[i].establish)].s_points_ag;
                            max2 = NBATeams[i].team_stats[(year - NBATeams[i].establish)].rebounds_season();
                            max3 = NBATeams[i].team_stats[(year - NBATeams[i].establish)].s_assist;
                            bb = NBATeams[i].team_stats[(year - NBATeams[i].establish)].points_season();
                            continue;
                        }

                        if (((NBATeams[i].team_stats[(year - NBATeams[i].establish)].wins - NBATeams[i].team_stats[(year - NBATeams[i].establish)].loses) == minus) && (NBATeams[i].team_stats[(year - NBATeams[i].establish)].wins == max5) && (NBATeams[i].team_stats[(year - NBATeams[i].establish)].loses < max4) && ((NBATeams[i].team_stats[(year - NBATeams[i].establish)].points_season() - NBATeams[i].team_stats[(year - NBATeams[i].establish)].s_points_ag) == max6) && (NBATeams[i].team_stats[(year - NBATeams[i].establish)].points_season() == bb) && (NBATeams[i].team_stats[(year - NBATeams[i].establish)].rebounds_season() == max2) && (NBATeams[i].team_stats[(year - NBATeams[i].establish)].s_assist > max3))
                        {
                            max_id = i;
                            minus = (NBATeams[i].team_stats[(year - NBATeams[i].establish)].wins - NBATeams[i].team_stats[(year - NBATeams[i].establish)].loses);
                            max4 = NBATeams[i].team_stats[(year - NBATeams[i].establish)].loses;
                            max5 = NBATeams[i].team_stats[(year - NBATeams[i].establish)].wins;
                            max6 = NBATeams[i].team_stats[(year - NBATeams[i].establish)].points_season() - NBATeams[i].team_stats[(year - NBATeams[i].establish)].s_points_ag;
                            max2 = NBATeams[i].team_stats[(year - NBATeams[i].establish)].rebounds_season();
                            max3 = NBATeams[i].team_stats[(year - NBATeams[i].establish)].s_assist;
                            bb = NBATeams[i].team_stats[(year - NBATeams[i].establish)].points_season();
                            continue;
                        }

                        // Teams that beat the current best on none of the tests are passed over.
                        continue;
                    }
                }
                // The chosen team is dispatched on its division string. Because teams arrive
                // best-first, the first team reached in a division is its leader.
                if (NBATeams[max_id].division == "Southeast")
                {
                    // For the first team of Southeast, the division place is 1 and the leader seed
                    // comes from southwest, which is 1, 2 or 3 depending on how many other leaders
                    // on this side came earlier.
                    if (southeast == 1)
                    {
                        NBATeams[max_id].team_stats[(year - NBATeams[max_id].establish)].div_stand = southeast;
                        southeast++;
                        NBATeams[max_id].team_stats[(year - NBATeams[max_id].establish)].confer_stand = southwest;
                        southwest++;
                        NBATeams[max_id].avaliable = false;
                    }
                    else
                    {
                        // Later Southeast teams take the next place and an ordinary seed from
                        // central, which starts at 4.
                        NBATeams[max_id].team_stats[(year - NBATeams[max_id].establish)].div_stand = southeast;
                        southeast++;
                        NBATeams[max_id].team_stats[(year - NBATeams[max_id].establish)].confer_stand = central;
                        central++;
                        NBATeams[max_id].avaliable = false;
                    }
                }
                // Atlantic shares the same two seed counters, so its leader competes with the
                // other two division leaders for seeds 1–3.
                if (NBATeams[max_id].division == "Atlantic")
                {
                    if (atlantic == 1)
                    {
                        NBATeams[max_id].team_stats[(year - NBATeams[max_id].establish)].div_stand = atlantic;
                        atlantic++;
                        NBATeams[max_id].team_stats[(year - NBATeams[max_id].establish)].confer_stand = southwest;
                        southwest++;
                        NBATeams[max_id].avaliable = false;
                    }
                    else
                    {
                        NBATeams[max_id].team_stats[(year - NBATeams[max_id].establish)].div_stand = atlantic;
                        atlantic++;
                        NBATeams[max_id].team_stats[(year - NBATeams[max_id].establish)].confer_stand = central;
                        central++;
                        NBATeams[max_id].avaliable = false;
                    }
                }
                // Central uses minus1 as its place counter and the same conference seed counters
                // as Atlantic and Southeast.
                if (NBATeams[max_id].division == "Central")
                {
                    if (minus1 == 1)
                    {
                        NBATeams[max_id].team_stats[(year - NBATeams[max_id].establish)].div_stand = minus1;
                        minus1++;
                        NBATeams[max_id].team_stats[(year - NBATeams[max_id].establish)].confer_stand = southwest;
                        southwest++;
                        NBATeams[max_id].avaliable = false;
                    }
                    else
                    {
                        NBATeams[max_id].team_stats[(year - NBATeams[max_id].establish)].div_stand = minus1;
                        minus1++;
                        NBATeams[max_id].team_stats[(year - NBATeams[max_id].establish)].confer_stand = central;
                        central++;
                        NBATeams[max_id].avaliable = false;
                    }
                }
                // Pacific uses max for places. Its leader takes a seed from pacific, and the other
                // teams take seeds from northwest, starting at 4.
                if (NBATeams[max_id].division == "Pacific")
                {
                    if (max == 1)
                    {
                        NBATeams[max_id].team_stats[(year - NBATeams[max_id].establish)].div_stand = max;
                        max++;
                        NBATeams[max_id].team_stats[(year - NBATeams[max_id].establish)].confer_stand = pacific;
                        pacific++;
                        NBATeams[max_id].avaliable = false;
                    }
                    else
                    {
                        NBATeams[max_id].team_stats[(year - NBATeams[max_id].establish)].div_stand = max;
                        max++;
                        NBATeams[max_id].team_stats[(year - NBATeams[max_id].establish)].confer_stand = northwest;
                        northwest++;
                        NBATeams[max_id].avaliable = false;
                    }
                }
                // Southwest uses max1 for places and the pacific and northwest seed counters.
                if (NBATeams[max_id].division == "Southwest")
                {
                    if (max1 == 1)
                    {
                        NBATeams[max_id].team_stats[(year - NBATeams[max_id].establish)].div_stand = max1;
                        max1++;
                        NBATeams[max_id].team_stats[(year - NBATeams[max_id].establish)].confer_stand = pacific;
                        pacific++;
                        NBATeams[max_id].avaliable = false;
                    }
                    else
                    {
                        NBATeams[max_id].team_stats[(year - NBATeams[max_id].establish)].div_stand = max1;
                        max1++;
                        NBATeams[max_id].team_stats[(year - NBATeams[max_id].establish)].confer_stand = northwest;
                        northwest++;
                        NBATeams[max_id].avaliable = false;
                    }
                }
                // Northwest uses northwest_div for places, which keeps its place counter apart
                // from the seed counter named northwest.
                if (NBATeams[max_id].division == "Northwest")
                {
                    if (northwest_div == 1)
                    {
                        NBATeams[max_id].team_stats[(year - NBATeams[max_id].establish)].div_stand = northwest_div;
                        northwest_div++;
                        NBATeams[max_id].team_stats[(year - NBATeams[max_id].establish)].confer_stand = pacific;
                        pacific++;
                        NBATeams[max_id].avaliable = false;
                    }
                    else
                    {
                        NBATeams[max_id].team_stats[(year - NBATeams[max_id].establish)].div_stand = northwest_div;
                        northwest_div++;
                        NBATeams[max_id].team_stats[(year - NBATeams[max_id].establish)].confer_stand = northwest;
                        northwest++;
                        NBATeams[max_id].avaliable = false;
                    }
                }

                continue;
            }

            //настройка awards
            System.Array.Clear(awards[(year - first)].east_confer, 0, 21);
            // Clears this season's awards tables before they are refilled: 21 slots for each
            // conference list and 7 for each division list. Records, streaks and home/away columns
            // are all cleared.
            System.Array.Clear(awards[(year - first)].west_confer, 0, 21);
            System.Array.Clear(awards[(year - first)].east_confer_wins, 0, 21);
            System.Array.Clear(awards[(year - first)].west_confer_wins, 0, 21);
            System.Array.Clear(awards[(year - first)].div_atlantic, 0, 7);
            System.Array.Clear(awards[(year - first)].div_central, 0, 7);
            System.Array.Clear(awards[(year - first)].div_southeast, 0, 7);
            System.Array.Clear(awards[(year - first)].div_pacific, 0, 7);
            System.Array.Clear(awards[(year - first)].div_northwest, 0, 7);
            System.Array.Clear(awards[(year - first)].div_southwest, 0, 7);
            System.Array.Clear(awards[(year - first)].div_atlantic_wins, 0, 7);
            System.Array.Clear(awards[(year - first)].div_central_wins, 0, 7);
            System.Array.Clear(awards[(year - first)].div_southeast_wins, 0, 7);
            System.Array.Clear(awards[(year - first)].div_pacific_wins, 0, 7);
            System.Array.Clear(awards[(year - first)].div_northwest_wins, 0, 7);
            System.Array.Clear(awards[(year - first)].div_southwest_wins, 0, 7);
            System.Array.Clear(awards[(year - first)].west_confer_streak, 0, 21);
            System.Array.Clear(awards[(year - first)].east_confer_streak, 0, 21);
            //дома
            System.Array.Clear(awards[(year - first)].west_confer_away_wl, 0, 21);
            // Clears the home and away record columns for both conferences.
            System.Array.Clear(awards[(year - first)].west_confer_home_wl, 0, 21);

            System.Array.Clear(awards[(year - first)].east_confer_away_wl, 0, 21);
            System.Array.Clear(awards[(year - first)].east_confer_home_wl, 0, 21);

            // s and m hold the streak text for the current west and east team respectively.
            string s, m;

            // Walks seeds 1 to 21 in order, so each conference's Add calls run in seed order. Each
            // seed value can match one team per conference, because both sides number from 1.
            for (int confer = 1; confer < 22; ++confer)
            {
                for (int p = 0; p < kolvo_teams; ++p)
                {
                    if (NBATeams[p].team_stats[(year - NBATeams[p].establish)].confer_stand == confer)
                    {
                        // Teams in Atlantic, Central or Southeast go to the east list.
                        if ((NBATeams[p].division == "Atlantic") || (NBATeams[p].division == "Central") || (NBATeams[p].division == "Southeast"))
                        {
                            // The streak is shown as W or L followed by the longer streak, e.g.
                            // "W3". When the two streaks are equal, a single space is shown.
                            if (NBATeams[p].win_streak > NBATeams[p].lose_streak)
                            {
                                m = "W" + NBATeams[p].win_streak;
                            }
                            else if (NBATeams[p].lose_streak > NBATeams[p].win_streak)
                            {
                                m = "L" + NBATeams[p].lose_streak;
                            }
                            else
                            {
                                m = " ";
                            }
                            //HOME AND AWAY WINS/LOSES
                            int ah11_1 = NBATeams[p].away_lose;
                            // The home and away win and loss counts are formatted as "wins-losses"
                            // for the two extra columns.
                            int ah11_2 = NBATeams[p].away_win;
                            int ah1_1 = NBATeams[p].home_lose;
                            int ah1_2 = NBATeams[p].home_win;
                            int m1 = NBATeams[p].team_stats[(year - NBATeams[p].establish)].loses;
                            int m2 = NBATeams[p].team_stats[(year - NBATeams[p].establish)].wins;
                            // The arguments are the team name, the season record as "wins-losses",
                            // the streak, the home record and the away record.
                            awards[(year - first)].Add_east_conf(NBATeams[p].fullName(), (m2 + "-" + m1),
                                m, ah1_2 + "-" + ah1_1, ah11_2 + "-" + ah11_1);
                            // continue keeps an east team from also being added to the west list
                            // below.
                            continue;
                        }
                    }
                    // Any team at this seed that was not sent to the east list lands here and is
                    // added to the west list.
                    if (NBATeams[p].team_stats[(year - NBATeams[p].establish)].confer_stand == confer)
                    {
                        if (NBATeams[p].win_streak > NBATeams[p].lose_streak)
                        {
                            s = "W" + NBATeams[p].win_streak;
                        }
                        else if (NBATeams[p].lose_streak > NBATeams[p].win_streak)
                        {
                            s = "L" + NBATeams[p].lose_streak;
                        }
                        else
                        {
                            s = " ";
                        }
                        //HOME AND AWAY WINS/LOSES 2
                        int ah2_1 = NBATeams[p].away_lose;
                        int ah2_2 = NBATeams[p].away_win;
                        int ah_1 = NBATeams[p].home_lose;
                        int ah_2 = NBATeams[p].home_win;
                        int n1 = NBATeams[p].team_stats[(year - NBATeams[p].establish)].loses;
                        int n2 = NBATeams[p].team_stats[(year - NBATeams[p].establish)].wins;
                        // Same argument order as the east call: name, record, streak, home record,
                        // away record.
                        awards[(year - first)].Add_west_conf(NBATeams[p].fullName(), (n2 + "-" + n1),
                                s, ah_2 + "-" + ah_1, ah2_2 + "-" + ah2_1);
                    }
                }
                continue;
            }

            // Division places run from 1 to 7, so each division list is filled in place order.
            for (int division = 1; division < 8; ++division)
            {
                for (int p = 0; p < kolvo_teams; ++p)
                {
                    // Each block matches the current place and one division name, then adds the
                    // team's "wins-losses" record to that division's list.
                    if ((NBATeams[p].team_stats[(year - NBATeams[p].establish)].div_stand == division) && (NBATeams[p].division == "Atlantic"))
                    {
                        int n1 = NBATeams[p].team_stats[(year - NBATeams[p].establish)].loses;

                        int n2 = NBATeams[p].team_stats[(year - NBATeams[p].establish)].wins;
                        awards[(year - first)].Add_atlantic(NBATeams[p].fullName(), (n2 + "-" + n1));
                        continue;
                    }
                    if ((NBATeams[p].team_stats[(year - NBATeams[p].establish)].div_stand == division) && (NBATeams[p].division == "Central"))
                    {
                        int n1 = NBATeams[p].team_stats[(year - NBATeams[p].establish)].loses;

                        int n2 = NBATeams[p].team_stats[(year - NBATeams[p].establish)].wins;
                        awards[(year - first)].Add_central(NBATeams[p].fullName(), (n2 + "-" + n1));
                        continue;
                    }
                    if ((NBATeams[p].team_stats[(year - NBATeams[p].establish)].div_stand == division) && (NBATeams[p].division == "Southeast"))
                    {
                        int n1 = NBATeams[p].team_stats[(year - NBATeams[p].establish)].loses;

                        int n2 = NBATeams[p].team_stats[(year - NBATeams[p].establish)].wins;
                        awards[(year - first)].Add_southeast(NBATeams[p].fullName(), (n2 + "-" + n1));
                        continue;
                    }
                    if ((NBATeams[p].team_stats[(year - NBATeams[p].establish)].div_stand == division) && (NBATeams[p].division == "Pacific"))
                    {
                        int n1 = NBATeams[p].team_stats[(year - NBATeams[p].establish)].loses;

                        int n2 = NBATeams[p].team_stats[(year - NBATeams[p].establish)].wins;
                        awards[(year - first)].Add_pacific(NBATeams[p].fullName(), (n2 + "-" + n1));
                        continue;
                    }
                    if ((NBATeams[p].team_stats[(year - NBATeams[p].establish)].div_stand == division) && (NBATeams[p].division == "Southwest"))
                    {
                        int n1 = NBATeams[p].team_stats[(year - NBATeams[p].establish)].loses;

                        int n2 = NBATeams[p].team_stats[(year - NBATeams[p].establish)].wins;
                        awards[(year - first)].Add_southwest(NBATeams[p].fullName(), (n2 + "-" + n1));
                        continue;
                    }
                    // Catch-all: any team at this place whose division is none of the five names
                    // checked above goes to Add_northwest.
                    if ((NBATeams[p].team_stats[(year - NBATeams[p].establish)].div_stand == division))
                    {
                        int n1 = NBATeams[p].team_stats[(year - NBATeams[p].establish)].loses;

                        int n2 = NBATeams[p].team_stats[(year - NBATeams[p].establish)].wins;
                        awards[(year - first)].Add_northwest(NBATeams[p].fullName(), (n2 + "-" + n1));
                        continue;
                    }

                }
                continue;
            }
            return;
        }

        /// <summary>
        /// Puts pla into the first empty slot of freeAgents and strips its team, contract and
        /// leadership state. freeAgents must contain a null slot for the counting loop to stop.
        /// </summary>
        public void add_to_FA(CPlayer pla)
        {
            int n = 0;
            int k;
            // Counts entries up to the first null. Entries after a gap are not counted.
            for (k = 0; freeAgents[k] != null; k++)
            {
                n++;
            }
            // When only one spare slot is left, the array grows by one, so a spare null still
            // remains after the insert. For example, with x_freeAgents 10 and n 9, the array is
            // rebuilt with 11 slots and pla goes to index 9.
            if (n + 1 == x_freeAgents)
            {
                CPlayer[] tmp = new CPlayer[n];
                for (k = 0; k < n; k++)
                {
                    tmp[k] = freeAgents[k];
                }
                // The array is rebuilt with length x_freeAgents, so the counter and the array
                // length agree after a resize. Code that still holds the old array reference does
                // not see the new one.
                x_freeAgents++;
                freeAgents = new CPlayer[x_freeAgents];
                for (k = 0; k < n; k++)
                    freeAgents[k] = tmp[k];
            }
            else if (n + 2 < x_freeAgents)
            {
                // With more than two spare slots, the array shrinks by one slot per call. For
                // example, with 10 slots and 5 players it shrinks to 9, and pla goes to index 5.
                CPlayer[] tmp = new CPlayer[n];
                for (k = 0; k < n; ++k)
                {
                    tmp[k] = freeAgents[k];
                }
                x_freeAgents--;
                freeAgents = new CPlayer[x_freeAgents];
                for (k = 0; k < n; ++k)
                    freeAgents[k] = tmp[k];
            }
            // Finds the first null, which is index n after the copying above. The player is placed
            // there.
            for (k = 0; freeAgents[k] != null; k++)
            {
            }
            freeAgents[k] = pla;
            // Leaving a team costs a captain 10 lead and a so_capt 5, and removes the role.
            if (pla.captain == true)
            {
                pla.lead -= 10;
                pla.captain = false;
            }
            else if (pla.so_capt == true)
            {
                pla.lead -= 5;
                pla.so_capt = false;
            }
            // Releases the player's trainer for other players and resets the training progress.
            if (pla.trener != null)
            {
                pla.trener.tr_avaliable = true;
                pla.training_days = 0;
                pla.trener = null;
                pla.trener_ID = 0;
            }
            // Clears the team link, offer fields, transfer flag, wage, contract years, percent and
            // role. myTeam and bestPr_team are set to 50, and role_in_team to 4.
            pla.myTeam = 50;
            pla.bestPr_team = 50;
            pla.team_love = 0;
            pla.predl_perc = -1;
            pla.predl_years = -1;
            pla.predl_role = -1;
            pla.transfer_list = false;
            pla.wage = 0;
            pla.years = 0;
            pla.percent = 0;
            pla.role_in_team = 4;
            pla.sixth = false;
            pla.compare_ID = 0;
            // fa_update is set to 3 after every addition.
            fa_update = 3;
        }
    }
}
