/*
 * Runs the three All-Star weekend contests in sequence on the shared document state: the
 * three-point shootout and the skills challenge here, then the slam dunk contest through
 * SimulateSlamDunk at the end. Entrants come from the n3pointShoot (six), skills (four) and
 * slamDunk (four) arrays, which must be filled before the call, and their per-player round fields,
 * avaliable and spornyy are zeroed at each contest's start and then used as scratch. Each contest
 * scores rounds with rand, narrows the field to finalists and a champion, then writes season flags
 * into player_stats, award strings into awards[year - first], records through AddRecord,
 * AddRecordReverse and AddRecordCareer, and a message via MessageAdd in the language chosen by
 * eng. A new champion gains flove, while last year's champion, found by name on the rosters, loses
 * one point if someone else won, and a champion on MyTeam adds 3 award points.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TBM2010
{
    partial class CMyDoc
    {
        /// <summary>
        /// Finishes the shootout and the skills challenge itself and ends by calling
        /// SimulateSlamDunk, so one call runs all three contests. All six n3pointShoot and four
        /// skills entries are dereferenced and need a player_stats row for the current season.
        /// </summary>
        public void Simulate3PointShootout()
        {
            // i starts at 0 and is reused as the chosen index by several selection loops; a loop
            // that finds no strictly higher score leaves it at whatever value it held before.
            int i = new int(), j, num, max = 0, num2;
            int roundpoints;
            CPlayer[] half3p;
            int gorod, tochnosty;
            int zvuk;
            double time, mytime, stolbets;
            double k;

            // Zero every shootout entrant's round scores and make all of them selectable, so
            // nothing from an earlier season carries into this year's rounds.
            for(int g=0; g<6; g++)
            {
                n3pointShoot[g].spornyy = 0;
                n3pointShoot[g].round2 = 0;
                n3pointShoot[g].round1 = 0;
                n3pointShoot[g].avaliable = true;
                // player_stats is indexed by seasons since the player's first_year and awards by
                // seasons since first; the award line has the form "Name (POS ABC)", which the
                // previous-champion lookup below depends on.
                n3pointShoot[g].player_stats[year - n3pointShoot[g].first_year].n3_shootout = true;
                awards[year - first].n3pointShoot[g] = n3pointShoot[g].fullName() + " (" + n3pointShoot[g].position() + " " + NBATeams[n3pointShoot[g].myTeam].abbr + ")";
            }

            for (int ch = 0; ch < 4; ch++)
            {
                // Both skills times start at 0; the 0.01 tie nudges further down compare new times
                // against these stored values.
                skills[ch].skillsRound2 = 0;
                skills[ch].skillsRound1 = 0;
                skills[ch].avaliable = true;
                skills[ch].player_stats[year - skills[ch].first_year].skills_challenge = true;
                awards[year - first].skills[ch] = skills[ch].fullName() + " (" + skills[ch].position() + " " + NBATeams[skills[ch].myTeam].abbr + ")";
            }

            // First round: each entrant shoots until 25 attempts are taken or the 60-second clock
            // in stolbets runs out. A make needs a draw from 0..139 below n3pts, so n3pts 70 makes
            // about half the shots; a make on every fifth attempt (5th, 10th, ...) scores 2, so a
            // round tops out at 30.
            for (int x = 0; x < 6; x++)
            {
                gorod = 0;
                stolbets = 60;
                do
                {
                    zvuk = rand.Next(140);
                    if (zvuk < n3pointShoot[x].n3pts)
                    {
                        n3pointShoot[x].round1 += 1;
                        gorod += 1;
                        if (gorod % 5 == 0) n3pointShoot[x].round1 += 1;
                    }
                    else gorod += 1;

                    // Each attempt costs 1 or 2 seconds plus time / 10. With speed 80 the second
                    // draw is rand.Next(11), so time is 0..19 and one attempt costs 1.0 to 3.9
                    // seconds; higher speed narrows the spread. The bound 19 - speed / 10 stays
                    // non-negative only for speed below 200, since Random.Next throws on a
                    // negative argument.
                    mytime = rand.Next(2) + 1;

                    // The pause does not feed the simulated clock, which comes only from the
                    // random draws.
                    System.Threading.Thread.Sleep(3);
                    time = rand.Next(10) + rand.Next(19 - n3pointShoot[x].speed / 10);
                    stolbets -= mytime + time / 10;
                } while (!(stolbets <= 0 || gorod >= 25));
            }

            // Pairwise tie nudge: whenever two different entrants share a round1 score, the one
            // reached by i2 loses a point. Three entrants at 15, 15, 15 end as 15, 14, 13: the
            // first pass lowers both others to 14, then the second lowers the third to 13.
            for (int i1 = 0; i1 < 6; i1++)
            {
                for (int i2 = 0; i2 < 6; i2++)
                {
                    if ((n3pointShoot[i1].round1 == n3pointShoot[i2].round1) && (n3pointShoot[i1] != n3pointShoot[i2]))
                    {
                        n3pointShoot[i2].round1 -= 1;
                    }
                }
            }
            
            // Round-one scores are logged after the nudge, so the record table sees the reduced
            // values.
            for (int i6 = 0; i6 < 6; i6++)
            {
                AddRecord(Rec3pSO, n3pointShoot[i6].round1, n3pointShoot[i6].fullName(), NBATeams[n3pointShoot[i6].myTeam].fullName(), null);
            }

            // Takes the top available score with a strict comparison, so the earlier entry wins an
            // equal score, then marks that entrant unavailable so the next pass finds the
            // runner-up.
            num = 0;
            for (int i3 = 0; i3 < 6; i3++)
            {
                if (n3pointShoot[i3].avaliable && (n3pointShoot[i3].round1 > num))
                {
                    num = n3pointShoot[i3].round1;
                    i = i3;
                }
            }
            n3pointShoot[i].avaliable = false;
            num = 0;
            for (int i3 = 0; i3 < 6; i3++)
            {
                if (n3pointShoot[i3].avaliable && (n3pointShoot[i3].round1 > num))
                {
                    num = n3pointShoot[i3].round1;
                    i = i3;
                }
            }
            n3pointShoot[i].avaliable = false;
            num = 0;
            // This pass only sets the cut line: num ends as the best score among the four entrants
            // still available, the third-highest of the round.
            for (int i4 = 0; i4 < 6; i4++)
            {
                if (n3pointShoot[i4].avaliable && (n3pointShoot[i4].round1 > num)) num = n3pointShoot[i4].round1;
            }

            // half3p holds the three finalists, and i is reset to count filled slots.
            half3p = new CPlayer[3];
            i = 0;
            // This takes the two entrants taken out above first, then fills the last place, in
            // array order, from the rest whose score reaches the cut line.
            for (int i5 = 0; i5 < 12; i5++)
            {
                // Values 0..5 and 6..11 of i5 both map back to the same six entrants through i5 %
                // 6; the break at three stops a second entrant tied at the cut line from going
                // past the end of half3p.
                if (i5 < 6 ? !n3pointShoot[i5].avaliable : (n3pointShoot[i5 - 6].avaliable && n3pointShoot[i5 - 6].round1 >= num))
                {
                    half3p[i] = n3pointShoot[i5 % 6];
                    ++i;
                }
                if (i == 3) break;
            }

            // Final round under the same rules as round one, scored into round2, which was zeroed
            // for all six entrants at the start.
            for (int k3 = 0; k3 < 3; k3++)
            {
                gorod = 0;
                stolbets = 60;
                do
                {
                    zvuk = rand.Next(140);
                    if (zvuk < half3p[k3].n3pts)
                    {
                        half3p[k3].round2 += 1;
                        gorod += 1;
                        if (gorod % 5 == 0) half3p[k3].round2 += 1;
                    }
                    else gorod += 1;

                    mytime = rand.Next(2) + 1;

                    System.Threading.Thread.Sleep(3);
                    time = rand.Next(10) + rand.Next(19 - half3p[k3].speed / 10);
                    stolbets -= mytime + time / 10;
                } while (!(stolbets <= 0 || gorod >= 25));
            }

            // Same pairwise nudge for the three finalists; 18, 18, 18 becomes 18, 17, 16.
            for (int i7 = 0; i7 < 3; i7++)
            {
                for (int i8 = 0; i8 < 3; i8++)
                {
                    if ((half3p[i7].round2 == half3p[i8].round2) && (half3p[i7] != half3p[i8]))
                    {
                        half3p[i8].round2 -= 1;
                    }
                }
            }

            // Final-round scores are logged after the nudge, like round one's.
            for (int i9 = 0; i9 < 3; i9++)
            {
                AddRecord(Rec3pSO, half3p[i9].round2, half3p[i9].fullName(), NBATeams[half3p[i9].myTeam].fullName(), null);
            }

            // Champion is the highest final-round score, taken with a strict comparison, so among
            // equals the first in half3p order wins.
            num = 0;
            for (int k4 = 0; k4 < 3; k4++)
            {
                if (half3p[k4].round2 > num)
                {
                    num = half3p[k4].round2;
                    i = k4;
                }
            }

            // Marks the champion's season and stores the award line in the same "Name (POS ABC)"
            // form used for entrants.
            half3p[i].player_stats[year - half3p[i].first_year].n3_shootout_ch = true;
            awards[year - first].n3pChamp = half3p[i].fullName() + " (" + half3p[i].position() + " " + NBATeams[half3p[i].myTeam].abbr + ")";

            // Records the champion's career count of shootout titles as returned by
            // n3point_shootout_career.
            AddRecordCareer(plRecCareerSeasonTotal3PSOCh, half3p[i].n3point_shootout_career(), half3p[i]);

            // Chooses the noun that follows the score in the message. English uses "point" only
            // for numbers ending in 1 other than 11; the Russian branch follows Russian plural
            // rules: ending 1 but not 11, ending 2–4 but not 12–14, and everything else. A final
            // of 21 gives "point"/"очко", 23 gives "очка", 13 gives "очков".
            string pts;
            if (half3p[i].round2 != 11 && half3p[i].round2 % 10 == 1)
                if (eng) pts = " point";
                else pts = " очко";
            else if (half3p[i].round2 != 12 && half3p[i].round2 % 10 == 2)
                if (eng) pts = " points";
                else pts = " очка";
            else if (half3p[i].round2 != 13 && half3p[i].round2 % 10 == 3)
                if (eng) pts = " points";
                else pts = " очка";
            else if (half3p[i].round2 != 14 && half3p[i].round2 % 10 == 4)
                if (eng) pts = " points";
                else pts = " очка";
            else
                if (eng) pts = " points";
                else pts = " очков";

            // The title adds 2 to flove, and Prover_Rat is called only once the value passes 99.
            half3p[i].flove += 2;
            if (half3p[i].flove > 99) half3p[i].Prover_Rat();

            // Runs only from the second season on and only when last year's shootout has a stored
            // champion. Removing the last five characters strips " ABC)" from "Name (SG ABC)",
            // leaving "Name (SG", the same form rebuilt for the new champion and for every roster
            // player below; this match holds when the team abbreviation is three characters long.
            if (year > first && awards[year - first - 1].n3pChamp != null)
            {
                string n3pChamp_rod = awards[year - first - 1].n3pChamp.Remove(awards[year - first - 1].n3pChamp.Length - 5);
                if (n3pChamp_rod != half3p[i].fullName() + " (" + half3p[i].position())
                {
                    // When someone else won, last year's champion loses one flove: the scan walks
                    // each team's 15 roster slots, skips empty ones, and stops at the first
                    // name-and-position match, so a player now listed at another position is not
                    // found.
                    bool flove_reduced = false;
                    for (int h = 0; h < kolvo_teams; h++)
                    {
                        for (int p = 0; p < 15; p++)
                        {
                            if (NBATeams[h].roster[p] != null && NBATeams[h].roster[p].fullName() + " (" + NBATeams[h].roster[p].position() == n3pChamp_rod)
                            {
                                NBATeams[h].roster[p].flove -= 1;
                                flove_reduced = true;
                                break;
                            }
                        }
                        if (flove_reduced) break;
                    }
                }
            }

            // The message shows the champion's final-round score, which includes any tie nudge.
            MessageAdd(eng ? "Awards" : "Награды", eng ? "All-Star Weekend" : "Организаторы Матча Всех Звёзд", (eng ? "The All-Star Three-Point Shootout has been won by " : "В конкурсе трёхочковых снайперов победил ")
                        + half3p[i].fullName() + (eng ? " from the " : " из ") + NBATeams[half3p[i].myTeam].fullName() + (eng ? " who has scored " : ", набрав ") + half3p[i].round2 + pts + (eng ? " in the final round" : " в финальном раунде"));
            // Award points are added only when the champion plays for the user's team.
            if (half3p[i].myTeam == MyTeam) this.AddAwardPoints(3);

            // Each skills entrant's time is the sum of seven segments: an opening run, a dribble
            // to the shooting spot, a pass, the shot, a second pass, a dribble back and a finish.
            // Each segment is a base draw plus a rating-dependent spread, and a failed skill check
            // stretches it by a random factor.
            for (int s = 0; s < 4; s++)
            {
                time = 0;
                
                // With speed 70 the spread is rand.Next(3) / 10, so this segment is 2.0 to 3.2
                // seconds; the bound needs speed below 110. A draw from 0..99 below the mean of
                // fg, inside and avoid keeps the time, otherwise it is multiplied by 1 +
                // rand.Next(100 - avoid) / 100, e.g. 1.00 to 1.39 for avoid 60.
                mytime = rand.Next(2) + 2 + rand.Next(10 - skills[s].speed / 10) / 10D; //добежал до дриблинга
                if (rand.Next(100) < (((skills[s].fg + skills[s].inside + skills[s].avoid) / 3D)))
                {
                }
                else mytime *= 1 + rand.Next(100 - skills[s].avoid) / 100D;
                time += mytime;

                System.Threading.Thread.Sleep(1);

                // Here a higher drib widens the spread instead of narrowing it: speed 70 and drib
                // 80 give rand.Next(21), adding 0 to 2.0 seconds to the 4- or 5-second base. The
                // check passes with chance drib / 120, and a failure stretches the time by up to
                // (99 - drib)%.
                mytime = rand.Next(2) + 4 + rand.Next(20 - skills[s].speed / 10 + skills[s].drib / 10) / 10D; //пробежка с дриблингом до точки для броска
                if (rand.Next(120) < skills[s].drib)
                {
                }
                else mytime *= 1 + rand.Next(100 - skills[s].drib) / 100D;
                time += mytime;

                System.Threading.Thread.Sleep(1);

                // The pass check passes with chance passCre / 200; on failure the stretch depends
                // on pass instead, e.g. up to 39% extra for pass 60.
                mytime = rand.Next(2) + 3 + rand.Next(20 - skills[s].pass / 10 + skills[s].passCre / 10) / 10D; //пас
                if (rand.Next(200) < skills[s].passCre)
                {
                }
                else mytime *= 1 + rand.Next(100 - skills[s].pass) / 100D;
                time += mytime;

                System.Threading.Thread.Sleep(1);

                // The shot starts at 2.5 or 3.5 seconds plus spread, and each attempt adds 1.0 to
                // 1.9 more, less with higher fg. An attempt scores with chance fg / 400 (0.2 for
                // fg 80) and ends the loop; continue jumps to the always-true condition and
                // retries, and after the fifth miss the loop ends anyway, so there are at most
                // five attempts.
                mytime = rand.Next(2) + 2.5 + rand.Next(10 - skills[s].fg / 10) / 10D; //бросок попал
                num2 = 0;
                do
                {
                    mytime += 1 + rand.Next(10 - skills[s].fg / 10) / 10D;
                    ++num2;
                    if (rand.Next(400) < skills[s].fg)
                        break;
                    else
                    {
                        if (num2 < 5)
                            continue;
                        System.Threading.Thread.Sleep(1);
                    }
                    break;
                } while (true);
                time += mytime;

                System.Threading.Thread.Sleep(1);

                // Second pass, drawn with the same formula and check as the first.
                mytime = rand.Next(2) + 3 + rand.Next(20 - skills[s].pass / 10  + skills[s].passCre / 10) / 10D; //пас
                if (rand.Next(200) < skills[s].passCre)
                {
                }
                else mytime *= 1 + rand.Next(100 - skills[s].pass) / 100D;
                time += mytime;

                System.Threading.Thread.Sleep(1);

                // Dribble back, drawn exactly like the dribble to the shooting spot.
                mytime = rand.Next(2) + 4 + rand.Next(20 - skills[s].speed / 10 + skills[s].drib / 10) / 10D; //возврат с дриблингом
                if (rand.Next(120) < skills[s].drib)
                {
                }
                else mytime *= 1 + rand.Next(100 - skills[s].drib) / 100D;
                time += mytime;

                System.Threading.Thread.Sleep(1);

                // Finish, drawn exactly like the opening run.
                mytime = rand.Next(2) + 2 + rand.Next(10 - skills[s].speed / 10) / 10D; //финиширование
                if (rand.Next(100) < (((skills[s].fg + skills[s].inside + skills[s].avoid) / 3D)))
                {
                }
                else mytime *= 1 + rand.Next(100 - skills[s].avoid) / 100D;
                time += mytime;

                System.Threading.Thread.Sleep(1);

                // Before storing, the total gets 0.01 added for each entrant whose stored
                // skillsRound1 equals it exactly, so two equal doubles do not tie; entrants not
                // yet run still hold 0 from the reset.
                for (int s1 = 0; s1 < 4; ++s1)
                {
                    if (skills[s1].skillsRound1 == time) time += 0.01;
                }

                skills[s].skillsRound1 = time;
                // Times go through AddRecordReverse rather than AddRecord.
                AddRecordReverse(RecSkills, time, skills[s].fullName(), NBATeams[skills[s].myTeam].fullName(), null);
            }

            // Two passes find the fastest and second-fastest first-round times; 1000 is the
            // starting bound, and the fastest is marked unavailable so the second pass skips it.
            double sklls = 1000;
            CPlayer[] halfSkills = new CPlayer[2];
            for (i = 0; i < 4; i++)
            {
                if (skills[i].skillsRound1 < sklls)
                {
                    sklls = skills[i].skillsRound1;
                    max = i;
                }
            }
            halfSkills[0] = skills[max];
            halfSkills[0].avaliable = false;

            sklls = 1000;
            for (i = 0; i < 4; i++)
            {
                if (skills[i].avaliable && skills[i].skillsRound1 < sklls)
                {
                    sklls = skills[i].skillsRound1;
                    max = i;
                }
            }
            halfSkills[1] = skills[max];

            // Finalists are copied into skills[0] and skills[1], overwriting the shared array in
            // place, and made available again. If entrants 2 and 3 qualify, the array becomes
            // entrants 2, 3, 2, 3, and the final below works only on slots 0 and 1.
            for (i = 0; i < 2; i++)
            {
                skills[i] = halfSkills[i];
                halfSkills[i].avaliable = true;
            }

            // Final: the same seven segments for the two finalists, summed into k and stored in
            // skillsRound2.
            for (int ii = 0; ii < 2; ii++)
            {
                k = 0;
                mytime = rand.Next(2) + 2 + rand.Next(10 - skills[ii].speed / 10) / 10D; //добежал до дриблинга
                // Unlike round one, this average uses integer division: fg 70, inside 66 and avoid
                // 60 give 65 instead of 65.33, so a draw of 65 now leads to the stretch.
                if (rand.Next(100) < (((skills[ii].fg + skills[ii].inside + skills[ii].avoid) / 3)))
                {
                }
                else mytime *= 1 + rand.Next(100 - skills[ii].avoid) / 100D;
                k += mytime;

                System.Threading.Thread.Sleep(1);

                // The doubled plus is a unary plus, so the spread matches round one's dribble
                // segment.
                mytime = rand.Next(2) + 4 + rand.Next(20 - skills[ii].speed / 10 +  + skills[ii].drib / 10) / 10D; //пробежка с дриблингом до точки для броска
                if (rand.Next(120) < skills[ii].drib)
                {
                }
                else mytime *= 1 + rand.Next(100 - skills[ii].drib) / 100D;
                k += mytime;

                System.Threading.Thread.Sleep(1);

                mytime = rand.Next(2) + 3 + rand.Next(20 - skills[ii].pass / 10 +  + skills[ii].passCre / 10) / 10D; //пас
                if (rand.Next(200) < skills[ii].passCre)
                {
                }
                else mytime *= 1 + rand.Next(100 - skills[ii].pass) / 100D;
                k += mytime;

                System.Threading.Thread.Sleep(1);

                // Same shot loop as round one: at most five attempts, each scoring with chance fg
                // / 400.
                mytime = rand.Next(2) + 2.5 + rand.Next(10 - skills[ii].fg / 10) / 10D; //бросок попал
                num2 = 0;
                do
                {
                    mytime += 1 + rand.Next(10 - skills[ii].fg / 10) / 10D;
                    ++num2;
                    if (rand.Next(400) < skills[ii].fg)
                        break;
                    else
                    {
                        if (num2 < 5)
                            continue;
                        System.Threading.Thread.Sleep(1);
                    }
                    break;
                } while (true);
                k += mytime;

                System.Threading.Thread.Sleep(1);

                mytime = rand.Next(2) + 3 + rand.Next(20 - skills[ii].pass / 10 + skills[ii].passCre / 10) / 10D; //пас
                if (rand.Next(200) < skills[ii].passCre)
                {
                }
                else mytime *= 1 + rand.Next(100 - skills[ii].pass) / 100D;
                k += mytime;

                System.Threading.Thread.Sleep(1);

                mytime = rand.Next(2) + 4 + rand.Next(20 - skills[ii].speed / 10 + skills[ii].drib / 10) / 10D; //возврат с дриблингом
                if (rand.Next(120) < skills[ii].drib)
                {
                }
                else mytime *= 1 + rand.Next(100 - skills[ii].drib) / 100D;
                k += mytime;

                System.Threading.Thread.Sleep(1);

                mytime = rand.Next(2) + 2 + rand.Next(10 - skills[ii].speed / 10) / 10D; //финиширование
                // The finish check uses the same integer-division average as the opening run of
                // this round.
                if (rand.Next(100) < (((skills[ii].fg + skills[ii].inside + skills[ii].avoid) / 3)))
                {
                }
                else mytime *= 1 + rand.Next(100 - skills[ii].avoid) / 100D;
                k += mytime;

                System.Threading.Thread.Sleep(1);

                // Same 0.01 nudge, checked against both finalists' stored round-two times, which
                // start at 0 from the reset.
                for (int k2 = 0; k2 < 2; k2++)
                {
                    if (skills[k2].skillsRound2 == k) k += 0.01;
                }
                skills[ii].skillsRound2 = k;
                AddRecordReverse(RecSkills, k, skills[ii].fullName(), NBATeams[skills[ii].myTeam].fullName(), null);
            }

            // Lowest final time wins; max ends as 0 or 1.
            sklls = 1000;
            for (i = 0; i < 2; i++)
            {
                if (skills[i].skillsRound2 < sklls)
                {
                    sklls = skills[i].skillsRound2;
                    max = i;
                }
            }

            // Marks the skills title for the season and records the career count from
            // skills_challenge_career.
            skills[max].player_stats[year - skills[max].first_year].skills_challenge_ch = true;
            AddRecordCareer(plRecCareerSeasonTotalSkillsCh, skills[max].skills_challenge_career(), skills[max]);

            // The winning time is shown rounded to two decimals through decimal, e.g. 27.456
            // becomes 27.46.
            decimal sklls_rnd = new decimal(skills[max].skillsRound2);
            sklls_rnd = Decimal.Round(sklls_rnd, 2);

            // rnd_max is the other finalist; the shown margin is their time minus the champion's,
            // not negative since the champion has the lower time, rounded the same way.
            int rnd_max = max == 0 ? 1 : 0;
            decimal sklls_rnd2 = new decimal(skills[rnd_max].skillsRound2 - skills[max].skillsRound2);
            sklls_rnd2 = Decimal.Round(sklls_rnd2, 2);

            awards[year - first].skillsChamp = skills[max].fullName() + " (" + skills[max].position() + " " + NBATeams[skills[max].myTeam].abbr + ")";
            // The skills title adds 1 to flove.
            skills[max].flove += 1;
            // Same previous-champion lookup as the shootout, applied to skillsChamp.
            if (year > first && awards[year - first - 1].skillsChamp != null)
            {
                string skillsChamp_rod = awards[year - first - 1].skillsChamp.Remove(awards[year - first - 1].skillsChamp.Length - 5);
                if (skillsChamp_rod != skills[max].fullName() + " (" + skills[max].position())
                {
                    bool flove_reduced = false;
                    for (int h = 0; h < kolvo_teams; h++)
                    {
                        for (int p = 0; p < 15; p++)
                        {
                            if (NBATeams[h].roster[p] != null && NBATeams[h].roster[p].fullName() + " (" + NBATeams[h].roster[p].position() == skillsChamp_rod)
                            {
                                NBATeams[h].roster[p].flove -= 1;
                                flove_reduced = true;
                                break;
                            }
                        }
                        if (flove_reduced) break;
                    }
                }
            }

            MessageAdd(eng ? "Awards" : "Награды", eng ? "All-Star Weekend" : "Организаторы Матча Всех Звёзд", (eng ? "The All-Star Skills Challenge has been won by " : "В конкурсе технических навыков победил ")
                        + skills[max].fullName() + (eng ? " from the " : " из ") + NBATeams[skills[max].myTeam].fullName() + 
                        (eng ? ". He has finished in " : ". Он прошёл дистанцию за ") + sklls_rnd + (eng ? " seconds, it faster than " : " сек., опередив ")
                        + skills[rnd_max].fullName() + " (" + NBATeams[skills[rnd_max].myTeam].abbr + ")" + (eng ? " by " : " на ") + sklls_rnd2 + (eng ? " seconds in the final round of the competition" : " сек. во втором раунде соревнования."));
            // Award points again only for a champion on the user's team.
            if (skills[max].myTeam == MyTeam) this.AddAwardPoints(3);

            // Chains into the slam dunk contest, so callers of this method get all three contests.
            SimulateSlamDunk();
        }

        /// <summary>
        /// The slam dunk contest of the All-Star weekend: four dunkers, two rounds, the final and
        /// the winner's awards.
        /// </summary>
        public void SimulateSlamDunk()
        {
            int i = new int(), j, num;
            int roundpoints;
            int tochnosty;

            //Конкурс бросков в прыжке
            for (int a6 = 0; a6 < 4; a6++)
            {
                // round1 and round2 hold the two preliminary dunks and spornyy adds up the final's
                // points, so all three are zeroed before scoring.
                slamDunk[a6].spornyy = 0;
                slamDunk[a6].round2 = 0;
                slamDunk[a6].round1 = 0;
                slamDunk[a6].avaliable = true;
                slamDunk[a6].player_stats[year - slamDunk[a6].first_year].slam_dunk = true;
                awards[year - first].slamDunk[a6] = slamDunk[a6].fullName() + " (" + slamDunk[a6].position() + " " + NBATeams[slamDunk[a6].myTeam].abbr + ")";
            }

            // Eight dunks: b6 % 4 picks the dunker and b6 / 4 the round, so dunks 0–3 fill round1
            // and 4–7 fill round2. Each starts at 35 plus rand.Next(dunkCre / 20), e.g. 35..38 for
            // dunkCre 80.
            for (int b6 = 0; b6 < 8; b6++)
            {
                j = 0;
                int dif = 1;
                bool SMAH = false, PERESHAG = false, HAM = false, PUSH = false, RIGHT = false, BACK = false, BEZ_VRASH = false, HEIGHT = false, BIG_DIST = false;
                j = rand.Next(slamDunk[b6 % 4].dunkCre / 20) + 35;
                // A draw from 0..16 picks one dunk type by setting flags: four values give
                // PERESHAG; two each give HAM, plain PUSH, RIGHT (with +3), BACK with SMAH, and
                // BEZ_VRASH (one of them with +3); one each give PUSH with SMAH, plain BACK and
                // HEIGHT.
                tochnosty = rand.Next(17);
                dif = rand.Next(6) + 5;

                if (tochnosty == 0) PERESHAG = true;
                if (tochnosty == 1) PERESHAG = true;
                if (tochnosty == 2) HAM = true;
                if (tochnosty == 3) PUSH = true;
                if (tochnosty == 4) { RIGHT = true; j += 3; }
                if (tochnosty == 5) { PUSH = true; SMAH = true; }
                if (tochnosty == 6) BACK = true;
                if (tochnosty == 7) { BACK = true; SMAH = true; }
                if (tochnosty == 8) { BACK = true; SMAH = true; }
                if (tochnosty == 9) BEZ_VRASH = true;
                if (tochnosty == 10) { BEZ_VRASH = true; j += 3; }
                if (tochnosty == 11) PERESHAG = true;
                if (tochnosty == 12) PERESHAG = true;
                if (tochnosty == 13) HAM = true;
                if (tochnosty == 14) PUSH = true;
                if (tochnosty == 15) { RIGHT = true; j += 3; }
                if (tochnosty == 16) HEIGHT = true;

                // Exactly one branch below matches each type and adds its bonus, from 6 to 12
                // before extras and up to 17 for HEIGHT; some branches also set BIG_DIST, which is
                // worth +3 further down.
                if (PERESHAG)//перешаг
                {
                    tochnosty = rand.Next(5);
                    j += rand.Next(3) + 8;
                    if (tochnosty == 0) BIG_DIST = true;
                    if (tochnosty == 3) BIG_DIST = true;
                    if (tochnosty == 4) BIG_DIST = true;
                }
                else if (BACK && !SMAH)//заспинная
                {
                    tochnosty = rand.Next(6);
                    j += rand.Next(3) + 6;
                    if (tochnosty == 0) { j += 5; BIG_DIST = true; }
                    if (tochnosty == 1) BIG_DIST = true;
                    if (tochnosty == 2) BIG_DIST = true;
                }
                else if (HEIGHT)//из за спины на высоту 2,1
                {
                    tochnosty = rand.Next(3);
                    j += rand.Next(3) + 10;
                    if (tochnosty == 0) j += 5;
                    if (tochnosty == 1) j += 3;
                    if (tochnosty == 2) j += 5;
                }
                else if (BACK && SMAH)//заспинная крестом
                {
                    j += rand.Next(3) + 7;
                }
                else if (HAM)//у хама между ног
                {
                    tochnosty = rand.Next(5);
                    j += rand.Next(3) + 6;
                    if (tochnosty == 0) BIG_DIST = true;
                    if (tochnosty == 2) BIG_DIST = true;
                    if (tochnosty == 3) BIG_DIST = true;
                    if (tochnosty == 4) { BIG_DIST = true; j += 1; }
                }
                else if (PUSH && !SMAH)//толкая мяч - обычная
                {
                    tochnosty = rand.Next(4);
                    j += rand.Next(3) + 7;
                    if (tochnosty == 0) BIG_DIST = true;
                    if (tochnosty == 2) BIG_DIST = true;
                    if (tochnosty == 3) BIG_DIST = true;
                }
                else if (PUSH && SMAH)//толкая мяч - крестом
                {
                    j += rand.Next(3) + 8;
                }
                else if (RIGHT && !SMAH)//правой - обычная
                {
                    tochnosty = rand.Next(4);
                    j += rand.Next(3) + 8;
                    if (tochnosty == 1) BIG_DIST = true;
                    if (tochnosty == 3) BIG_DIST = true;
                }
                else if (RIGHT && SMAH)//правой - крестом
                {
                    tochnosty = rand.Next(4);
                    j += rand.Next(3) + 9;
                }
                else if (BEZ_VRASH)///без вращения
                {
                    j += rand.Next(3) + 8;
                }
                // This value matters only through the checks just below: 2, 3 and 4 add 5, and 5
                // adds nothing. Only a PERESHAG dunk without BIG_DIST can produce them, via
                // rand.Next(6), so half of those dunks gain 5; the other branches give 6 to 12,
                // which no later check reads before the value is redrawn.
                if (PERESHAG && !BIG_DIST)
                {
                    tochnosty = rand.Next(6);
                }
                else if (BIG_DIST && !SMAH)//крестом
                {
                    tochnosty = rand.Next(2) + 6;
                }
                else if (SMAH && !BIG_DIST)//заспинная обычная
                {
                    tochnosty = rand.Next(3) + 7;
                }
                else if (BEZ_VRASH)// без вращения
                {
                    tochnosty = rand.Next(2) + 10;
                }
                else if (HEIGHT)// из-за спины на высоту
                {
                    tochnosty = 11;
                }
                else tochnosty = 12;// 14 - без разворота

                // BIG_DIST is only ever set by branches of types without SMAH.
                if (BIG_DIST)//крестом
                {
                    j += 3;
                }
                if (tochnosty == 2)
                {
                    j += 5;
                }
                if (tochnosty == 3)
                {
                    j += 5;
                }
                if (tochnosty == 4)
                {
                    j += 5;
                }
                if (tochnosty == 5)//под углом
                {
                    j += 0;
                }
                // The final modifier: over 0..30 there are two +3 values, eleven -5, eight +5 and
                // ten 0. BEZ_VRASH shifts the draw to 3..33, which drops both +3 and the -5 at 1
                // and brings in the +5 values at 31–33, leaving eleven +5, ten -5 and ten 0.
                tochnosty = rand.Next(31);
                if (BEZ_VRASH) tochnosty += 3;
                if (tochnosty == 0) j += 3;
                if (tochnosty == 1) j -= 5;
                if (tochnosty == 2) j += 3;
                if (tochnosty == 3) j -= 5;
                if (tochnosty == 4) j += 0;
                if (tochnosty == 5) j -= 5;
                if (tochnosty == 6) j += 5;
                if (tochnosty == 7) j += 5;
                if (tochnosty == 8) j -= 5;
                if (tochnosty == 9) j += 0;
                if (tochnosty == 10) j += 5;
                if (tochnosty == 11) j -= 5;
                if (tochnosty == 12) j += 0;
                if (tochnosty == 13) j += 5;
                if (tochnosty == 14) j += 5;
                if (tochnosty == 15) j += 5;
                if (tochnosty == 16) j -= 5;
                if (tochnosty == 17) j -= 5;
                if (tochnosty == 18) j -= 5;
                if (tochnosty == 19) j += 0;
                if (tochnosty == 20) j += 5;
                if (tochnosty == 21) j += 0;
                if (tochnosty == 22) j -= 5;
                if (tochnosty == 23) j += 0;
                if (tochnosty == 24) j += 0;
                if (tochnosty == 25) j -= 5;
                if (tochnosty == 26) j += 5;
                if (tochnosty == 27) j -= 5;
                if (tochnosty == 28) j += 0;
                if (tochnosty == 29) j += 0;
                if (tochnosty == 30) j += 0;
                if (tochnosty == 31) j += 5;
                if (tochnosty == 32) j += 5;
                if (tochnosty == 33) j += 5;
                // Capped at 50. Every type has a bonus of at least 6 and the worst modifier is -5,
                // so a dunk scores between 36 and 50.
                if (j > 50) j = 50;


                // The first four dunks fill round1 and the next four round2, one of each per
                // dunker.
                if (b6 / 4 == 0) slamDunk[b6 % 4].round1 = j;
                else slamDunk[b6 % 4].round2 = j;
            }



            // Two passes take the best and second-best preliminary totals (round1 + round2) with a
            // strict comparison, so final3p[0] holds the top total and an equal total goes to the
            // earlier entrant.
            CPlayer[] final3p = new CPlayer[2];
            for (int b8 = 0; b8 < 2; b8++)
            {
                num = 0;
                for (int b9 = 0; b9 < 4; b9++)
                {
                    if (slamDunk[b9].avaliable && (slamDunk[b9].round1 + slamDunk[b9].round2) > num)
                    {
                        num = slamDunk[b9].round1 + slamDunk[b9].round2;
                        i = b9;
                    }
                }
                final3p[b8] = slamDunk[i];
                slamDunk[i].avaliable = false;
            }


            // Only final3p[0] is made available again; final3p[1] stays unavailable while both
            // eliminated dunkers stay available, and this method reads the flag no further.
            final3p[0].avaliable = true;
            // Final: four dunks alternate between the two finalists via b7 % 2, scored exactly
            // like the preliminary dunks and summed into spornyy, so each finalist ends with 72 to
            // 100.
            for (int b7 = 0; b7 < 4; b7++)
            {
                roundpoints = 0;
                int dif = 1;
                bool SMAH = false, PERESHAG = false, HAM = false, PUSH = false, RIGHT = false, BACK = false, BEZ_VRASH = false, HEIGHT = false, BIG_DIST = false;
                roundpoints = rand.Next(final3p[b7 % 2].dunkCre / 20) + 35;
                tochnosty = rand.Next(17);
                dif = rand.Next(6) + 5;

                if (tochnosty == 0) PERESHAG = true;
                if (tochnosty == 1) PERESHAG = true;
                if (tochnosty == 2) HAM = true;
                if (tochnosty == 3) PUSH = true;
                if (tochnosty == 4) { RIGHT = true; roundpoints += 3; }
                if (tochnosty == 5) { PUSH = true; SMAH = true; }
                if (tochnosty == 6) BACK = true;
                if (tochnosty == 7) { BACK = true; SMAH = true; }
                if (tochnosty == 8) { BACK = true; SMAH = true; }
                if (tochnosty == 9) BEZ_VRASH = true;
                if (tochnosty == 10) { BEZ_VRASH = true; roundpoints += 3; }
                if (tochnosty == 11) PERESHAG = true;
                if (tochnosty == 12) PERESHAG = true;
                if (tochnosty == 13) HAM = true;
                if (tochnosty == 14) PUSH = true;
                if (tochnosty == 15) { RIGHT = true; roundpoints += 3; }
                if (tochnosty == 16) HEIGHT = true;

                if (PERESHAG)//перешаг
                {
                    tochnosty = rand.Next(5);
                    roundpoints += rand.Next(3) + 8;
                    if (tochnosty == 0) BIG_DIST = true;
                    if (tochnosty == 3) BIG_DIST = true;
                    if (tochnosty == 4) BIG_DIST = true;
                }
                else if (BACK && !SMAH)//заспинная
                {
                    tochnosty = rand.Next(6);
                    roundpoints += rand.Next(3) + 6;
                    if (tochnosty == 0) { roundpoints += 5; BIG_DIST = true; }
                    if (tochnosty == 1) BIG_DIST = true;
                    if (tochnosty == 2) BIG_DIST = true;
                }
                else if (HEIGHT)//из за спины на высоту 2,1
                {
                    tochnosty = rand.Next(3);
                    roundpoints += rand.Next(3) + 10;
                    if (tochnosty == 0) roundpoints += 5;
                    if (tochnosty == 1) roundpoints += 3;
                    if (tochnosty == 2) roundpoints += 5;
                }
                else if (BACK && SMAH)//заспинная крестом
                {
                    roundpoints += rand.Next(3) + 7;
                }
                else if (HAM)//у хама между ног
                {
                    tochnosty = rand.Next(5);
                    roundpoints += rand.Next(3) + 6;
                    if (tochnosty == 0) BIG_DIST = true;
                    if (tochnosty == 2) BIG_DIST = true;
                    if (tochnosty == 3) BIG_DIST = true;
                    if (tochnosty == 4) { BIG_DIST = true; roundpoints += 1; }
                }
                else if (PUSH && !SMAH)//толкая мяч - обычная
                {
                    tochnosty = rand.Next(4);
                    roundpoints += rand.Next(3) + 7;
                    if (tochnosty == 0) BIG_DIST = true;
                    if (tochnosty == 2) BIG_DIST = true;
                    if (tochnosty == 3) BIG_DIST = true;
                }
                else if (PUSH && SMAH)//толкая мяч - крестом
                {
                    roundpoints += rand.Next(3) + 8;
                }
                else if (RIGHT && !SMAH)//правой - обычная
                {
                    tochnosty = rand.Next(4);
                    roundpoints += rand.Next(3) + 8;
                    if (tochnosty == 1) BIG_DIST = true;
                    if (tochnosty == 3) BIG_DIST = true;
                }
                else if (RIGHT && SMAH)//правой - крестом
                {
                    tochnosty = rand.Next(4);
                    roundpoints += rand.Next(3) + 9;
                }
                else if (BEZ_VRASH)///без вращения
                {
                    roundpoints += rand.Next(3) + 8;
                }
                if (PERESHAG && !BIG_DIST)
                {
                    tochnosty = rand.Next(6);
                }
                else if (BIG_DIST && !SMAH)//крестом
                {
                    tochnosty = rand.Next(2) + 6;
                }
                else if (SMAH && !BIG_DIST)//заспинная обычная
                {
                    tochnosty = rand.Next(3) + 7;
                }
                else if (BEZ_VRASH)// без вращения
                {
                    tochnosty = rand.Next(2) + 10;
                }
                else if (HEIGHT)// из-за спины на высоту
                {
                    tochnosty = 11;
                }
                else tochnosty = 12;// 14 - без разворота

                if (BIG_DIST)//крестом
                {
                    roundpoints += 3;
                }
                if (tochnosty == 2)
                {
                    roundpoints += 5;
                }
                if (tochnosty == 3)
                {
                    roundpoints += 5;
                }
                if (tochnosty == 4)
                {
                    roundpoints += 5;
                }
                if (tochnosty == 5)//под углом
                {
                    roundpoints += 0;
                }
                tochnosty = rand.Next(31);
                if (BEZ_VRASH) tochnosty += 3;
                if (tochnosty == 0) roundpoints += 3;
                if (tochnosty == 1) roundpoints -= 5;
                if (tochnosty == 2) roundpoints += 3;
                if (tochnosty == 3) roundpoints -= 5;
                if (tochnosty == 4) roundpoints += 0;
                if (tochnosty == 5) roundpoints -= 5;
                if (tochnosty == 6) roundpoints += 5;
                if (tochnosty == 7) roundpoints += 5;
                if (tochnosty == 8) roundpoints -= 5;
                if (tochnosty == 9) roundpoints += 0;
                if (tochnosty == 10) roundpoints += 5;
                if (tochnosty == 11) roundpoints -= 5;
                if (tochnosty == 12) roundpoints += 0;
                if (tochnosty == 13) roundpoints += 5;
                if (tochnosty == 14) roundpoints += 5;
                if (tochnosty == 15) roundpoints += 5;
                if (tochnosty == 16) roundpoints -= 5;
                if (tochnosty == 17) roundpoints -= 5;
                if (tochnosty == 18) roundpoints -= 5;
                if (tochnosty == 19) roundpoints += 0;
                if (tochnosty == 20) roundpoints += 5;
                if (tochnosty == 21) roundpoints += 0;
                if (tochnosty == 22) roundpoints -= 5;
                if (tochnosty == 23) roundpoints += 0;
                if (tochnosty == 24) roundpoints += 0;
                if (tochnosty == 25) roundpoints -= 5;
                if (tochnosty == 26) roundpoints += 5;
                if (tochnosty == 27) roundpoints -= 5;
                if (tochnosty == 28) roundpoints += 0;
                if (tochnosty == 29) roundpoints += 0;
                if (tochnosty == 30) roundpoints += 0;
                if (tochnosty == 31) roundpoints += 5;
                if (tochnosty == 32) roundpoints += 5;
                if (tochnosty == 33) roundpoints += 5;
                if (roundpoints > 50) roundpoints = 50;

                final3p[b7 % 2].spornyy += roundpoints;
            }

            int slam_winner, slam_loser;

            // slam_winner is final3p[0]'s vote share and slam_loser final3p[1]'s, whichever turns
            // out larger. The base share is the integer percent of the final points: 90 vs 80
            // gives 9000 / 170 = 52 and 48. With both totals at least 72, the base share stays
            // within 41..58.
            slam_winner = (final3p[0].spornyy * 100) / (final3p[0].spornyy + final3p[1].spornyy);
            slam_loser = 100 - slam_winner;
            // An exact 50/50 is broken toward final3p[0], the better preliminary scorer.
            if (slam_winner == slam_loser)
            {
                slam_winner = 51;
                slam_loser = 49;
            }

            // Up to four boosts of flove / 10 go to whoever currently leads the share: one each
            // for a final-points margin above 4 and above 9, then one each for a preliminary-total
            // margin above 4 and above 9, the other share being recomputed as the complement.
            // Finals of 95 vs 85 give 52; with flove 50 the margin of 10 adds 5 twice, reaching 62
            // before the preliminary checks.
            if (slam_winner > slam_loser && final3p[0].spornyy - final3p[1].spornyy > 4)
            {
                slam_winner += final3p[0].flove / 10;
                slam_loser = 100 - slam_winner;
            }

            if (slam_loser > slam_winner && final3p[1].spornyy - final3p[0].spornyy > 4)
            {
                slam_loser += final3p[1].flove / 10;
                slam_winner = 100 - slam_loser;
            }

            if (slam_winner > slam_loser && final3p[0].spornyy - final3p[1].spornyy > 9)
            {
                slam_winner += final3p[0].flove / 10;
                slam_loser = 100 - slam_winner;
            }

            if (slam_loser > slam_winner && final3p[1].spornyy - final3p[0].spornyy > 9)
            {
                slam_loser += final3p[1].flove / 10;
                slam_winner = 100 - slam_loser;
            }

            if (slam_winner > slam_loser && final3p[0].round1 + final3p[0].round2 - final3p[1].round1 - final3p[1].round2 > 4)
            {
                slam_winner += final3p[0].flove / 10;
                slam_loser = 100 - slam_winner;
            }

            if (slam_loser > slam_winner && final3p[1].round1 + final3p[1].round2 - final3p[0].round1 - final3p[0].round2 > 4)
            {
                slam_loser += final3p[1].flove / 10;
                slam_winner = 100 - slam_loser;
            }

            if (slam_winner > slam_loser && final3p[0].round1 + final3p[0].round2 - final3p[1].round1 - final3p[1].round2 > 9)
            {
                slam_winner += final3p[0].flove / 10;
                slam_loser = 100 - slam_winner;
            }

            if (slam_loser > slam_winner && final3p[1].round1 + final3p[1].round2 - final3p[0].round1 - final3p[0].round2 > 9)
            {
                slam_loser += final3p[1].flove / 10;
                slam_winner = 100 - slam_loser;
            }

            // Keeps both shares within 1..99; a share pushed past 99 shows up here as the other
            // one falling below 1.
            if (slam_winner < 1) { slam_winner = 1; slam_loser = 99; }
            else if (slam_loser < 1) { slam_loser = 1; slam_winner = 99; }

            // slam ends as the finalist with the larger share; the two branches differ only in
            // which finalist is named first in the message, flagged for the season and written
            // into awards.
            CPlayer slam;
            if (slam_winner > slam_loser)
            {
                if (!eng)MessageAdd("Награды", "Организаторы Матча Всех Звёзд", "Чемпионом конкурса по броскам сверху " + (year + 1) + " становится " + final3p[0].fullName() + " из " + NBATeams[final3p[0].myTeam].fullName() + ". В финале он набрал " + slam_winner + " % зрительских голосов, а его оппонент " + final3p[1].fullName() + " из " + NBATeams[final3p[1].myTeam].fullName() + " - только " + slam_loser + " %");
                else MessageAdd("Awards", "All-Star Weekend", final3p[0].fullName() + " from the " + NBATeams[final3p[0].myTeam].fullName() + " becomes the All-Star Slamdunk Contest Champion " + (year + 1) + " ! In the final round he has received " + slam_winner + " % of viewers votes, more than " + final3p[1].fullName() + " (" + NBATeams[final3p[1].myTeam].abbr + ") who had only " + slam_loser + " %");

                final3p[0].player_stats[year - final3p[0].first_year].slam_dunk_ch = true;
                AddRecordCareer(plRecCareerSeasonTotalSDCCh, final3p[0].slam_dunk_career(), final3p[0]);
                awards[year - first].slamChamp = final3p[0].fullName() + " (" + final3p[0].position() + " " + NBATeams[final3p[0].myTeam].abbr + ")";
                slam = final3p[0];
            }
            else
            {
                if (!eng)MessageAdd("Награды", "Организаторы Матча Всех Звёзд", "Чемпионом конкурса по броскам сверху " + (year + 1) + " становится " + final3p[1].fullName() + " из " + NBATeams[final3p[1].myTeam].fullName() + ". В финале он набрал " + slam_loser + " % зрительских голосов, а его оппонент " + final3p[0].fullName() + " из " + NBATeams[final3p[0].myTeam].fullName() + " - только " + slam_winner + " %");
                else MessageAdd("Awards", "All-Star Weekend", final3p[1].fullName() + " from the " + NBATeams[final3p[1].myTeam].fullName() + " becomes the All-Star Slamdunk Contest Champion " + (year + 1) + " ! In the final round he has received " + slam_loser + " % of viewers votes, more than " + final3p[0].fullName() + " (" + NBATeams[final3p[0].myTeam].abbr + ") who had only " + slam_winner + " %");

                final3p[1].player_stats[year - final3p[1].first_year].slam_dunk_ch = true;
                AddRecordCareer(plRecCareerSeasonTotalSDCCh, final3p[1].slam_dunk_career(), final3p[1]);
                awards[year - first].slamChamp = final3p[1].fullName() + " (" + final3p[1].position() + " " + NBATeams[final3p[1].myTeam].abbr + ")";
                slam = final3p[1];
            }

            // The dunk title adds 3 to flove, and Prover_Rat is called only once it passes 99.
            slam.flove += 3;
            if (slam.flove > 99) slam.Prover_Rat();

            // Award points again only for a champion on the user's team.
            if (slam.myTeam == MyTeam)
            {
                this.AddAwardPoints(3);
            }

            // Same previous-champion lookup as the other contests, applied to slamChamp.
            if (year > first && awards[year - first - 1].slamChamp != null)
            {
                string slamChamp_rod = awards[year - first - 1].slamChamp.Remove(awards[year - first - 1].slamChamp.Length - 5);
                if (slamChamp_rod != slam.fullName() + " (" + slam.position())
                {
                    bool flove_reduced = false;
                    for (int h = 0; h < kolvo_teams; h++)
                    {
                        for (int p = 0; p < 15; p++)
                        {
                            if (NBATeams[h].roster[p] != null && NBATeams[h].roster[p].fullName() + " (" + NBATeams[h].roster[p].position() == slamChamp_rod)
                            {
                                NBATeams[h].roster[p].flove -= 1;
                                flove_reduced = true;
                                break;
                            }
                        }
                        if (flove_reduced) break;
                    }
                }
            }
        }
    }
}
