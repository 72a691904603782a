/*
 * Plays out a trip to the foul line. It announces the shooter, rolls each attempt against the
 * player's ft rating, and updates team and player stats and the per-team fastbreak run counters.
 * Only the last attempt and the tec_foul flag decide what comes next: the ball goes to the other
 * side, the shooting side keeps it with a fresh 24-second clock, or a rebound is set up. When
 * ekran is null it sets home_attack or calls continue_attack itself; otherwise it enables the
 * substitution and timeout buttons and stores a code in action for the screen to handle.
 */
using System.Windows.Forms;
using System;

namespace TBM2010
{
    public partial class CMyDoc : IDisposable
    {
        public void FreeThr(CPlayer pl, int kol, bool tec_foul)
        {
            // stop records whether the most recent attempt went in, and each attempt overwrites
            // it, so only the last throw steers the branches below. With kol of 0 the loop never
            // runs and stop stays false.
            bool stop = false;
            // my_b is never changed, so comparing with it below is just a test for true.
            bool my_b = true;

            // playersIndex is the team of the shooter's defender, the fouling side. The message
            // below appears once its quat_fouls exceeds 4, so from the fifth foul on.
            int fouls_new = 4, playersIndex = pl.pers_def.myTeam;
            if (NBATeams[playersIndex].quat_fouls > fouls_new)
            {
                S(!eng ? "Перебор командных фолов у " + NBATeams[playersIndex].fullName() : "Team fouls limit at the " + NBATeams[playersIndex].fullName());
            }

            // r in 0..3 picks the intro phrase. With r == 1 and kol outside 1..3, the chain falls
            // through to the final generic line.
            int r = rand.Next(4);
            if (!eng)
            {
                if (r == 0)
                    S("На линию штрафного броска становится " + pl.fullName());
                else if (r == 1 && kol == 1)
                    S(pl.fullName() + " готовится пробить штрафной бросок");
                else if (r == 1 && kol == 2)
                    S(pl.fullName() + " готовится пробить два штрафных броска");
                else if (r == 1 && kol == 3)
                    S(pl.fullName() + " готовится пробить три штрафных броска");
                else if (r == 2)
                    S(pl.fullName() + " на линии штрафного броска");
                else
                    S(pl.fullName() + " выходит на штрафную линию, чтобы пробить фолы");
            }
            else if (r == 0)
                S(pl.fullName() + " comes to the foul line");
            else if (r == 1 && kol == 1)
                S(pl.fullName() + " prepares to shoot one free throw");
            else if (r == 1 && kol == 2)
                S(pl.fullName() + " prepares to shoot two free throws");
            else if (r == 1 && kol == 3)
                S(pl.fullName() + " goes to shoot three free throws");
            else if (r == 2)
                S(pl.fullName() + " goes to the free throw line");
            else
                S(pl.fullName() + " comes to the foul line to shoot free throws");
            // One roll here fixes the wording family for every attempt in this trip, so the
            // commentary for all throws matches.
            r = rand.Next(3);

            for (int i = 1; i < kol + 1; i++)
            {
                // Attempts are counted before the roll, so misses are counted too.
                NBATeams[pl.myTeam].g_fta++;
                pl.st_ft_attem++;
                // Next(101) yields 0..100, so ft works as a percentage. With ft 75, the values
                // 0..74 score, which is 75 of 101 outcomes, about 74%. ft 0 never scores, and ft
                // above 100 always does.
                if (rand.Next(101) < pl.ft)
                {
                    if (!eng)
                    {
                        if (r == 0 && kol != 1)
                            S(i.ToString() + "-й штрафной точен");
                        else if (r == 0)
                            S("Штрафной точен");
                        else if (r == 1 && i == 1)
                            S("Бросок точен");
                        else if (r == 1 && i == 2)
                            S("Второй бросок - точно");
                        else if (r == 1 && i == 3)
                            S("Третий бросок летит в цель. Точно");
                        else if (r == 2 && kol != 1)
                            S(i.ToString() + "-й штрафной точен");
                        else
                            S("Точное попадание");
                    }
                    else
                        if (r == 0 && i == 2)
                            S("The 2nd throw is in");
                        else if (r == 0 && i == 3)
                            S("The 3rd throw is good");
                        else if (r == 0)
                            S("The throw goes to the target");
                        else if (r == 1 && i == 1)
                            S("The first attempt is good");
                        else if (r == 1 && i == 2)
                            S("The second attempt is good");
                        else if (r == 1 && i == 3)
                            S("The third attempt is good");
                        else if (r == 2 && i == 1)
                            S("The 1st throw goes through the net");
                        else if (r == 2 && i == 2)
                            S("The 2nd throw is in");
                        else if (r == 2 && i == 3)
                            S("The 3rd throw is good");
                        else
                            S("Accurate throw !");

                    stop = true;
                    pl.tr_ft++;
                    NBATeams[pl.myTeam].g_points++;
                    pl.st_points++;
                    // The made point is also charged to the defender's propustil counter,
                    // alongside the shooter's own totals.
                    pl.pers_def.propustil++;
                    NBATeams[pl.myTeam].g_ftm++;
                    pl.st_ft_made++;

                    // fastbreak
                    if (NBATeams[pl.pers_def.myTeam].fastbreak > 0)
                    {
                        if (!playOff_game && !all_rookie_game && !all_star_game)
                        {
                            // The strict < means that equalling the best does not count as a new
                            // record.
                            if (NBATeams[pl.pers_def.myTeam].s_fastb < NBATeams[pl.pers_def.myTeam].fastbreak)
                            {
                                NBATeams[pl.pers_def.myTeam].s_fastb = NBATeams[pl.pers_def.myTeam].fastbreak;
                                AddRecord(RecSeasonGameFastbreak, NBATeams[pl.pers_def.myTeam].fastbreak, null, NBATeams[pl.pers_def.myTeam].fullName(), thisGame);
                            }
                        }
                        else if (!all_rookie_game && !all_star_game)			  // playoff
                        {
                            if (NBATeams[pl.pers_def.myTeam].p_fastb < NBATeams[pl.pers_def.myTeam].fastbreak)
                            {
                                NBATeams[pl.pers_def.myTeam].p_fastb = NBATeams[pl.pers_def.myTeam].fastbreak;
                                AddRecord(RecPlayOffGameFastbreak, NBATeams[pl.pers_def.myTeam].fastbreak, null, NBATeams[pl.pers_def.myTeam].fullName(), thisGame);
                            }
                        }
                        // The reset happens whether or not a record check was made.
                        NBATeams[pl.pers_def.myTeam].fastbreak = 0;
                    }
                    // The shooter's side extends its own run by one per made throw, so two makes
                    // add 2.
                    NBATeams[pl.myTeam].fastbreak++;
                }
                else
                {
                    if (!eng)
                    {
                        if (r == 0 && kol != 1)
                            S(i.ToString() + "-й штрафной не точен");
                        else if (r == 0)
                            S("Штрафной не точен");
                        else if (r == 1 && i == 1)
                            S("Первый бросок промахнулся");
                        else if (r == 1 && i == 2)
                            S("Второй бросок летит мимо цели");
                        else if (r == 1 && i == 3)
                            S("Третий бросок мимо");
                        else if (r == 2 && kol != 1)
                            S(i.ToString() + "-й штрафной не точен");
                        else
                            S("Штрафной не попал");
                    }
                    else
                        if (r == 0 && i == 2)
                            S("The 2nd free throw is missed");
                        else if (r == 0 && i == 3)
                            S("The 3rd throw is missed");
                        else if (r == 0)
                            S("The free throw is not good");
                        else if (r == 1 && i == 1)
                            S("The first throw is not accurate");
                        else if (r == 1 && i == 2)
                            S("The second throw is not accurate");
                        else if (r == 1 && i == 3)
                            S("The third throw is not accurate");
                        else if (r == 2 && i == 1)
                            S("The 1st attempt is missed");
                        else if (r == 2 && i == 2)
                            S("The 2nd attempt is missed");
                        else if (r == 2 && i == 3)
                            S("The 3rd attempt is not good");
                        else
                            S("The free throw is missed");
                    stop = false;
                }
            }


            // Last throw made on an ordinary foul, so the ball goes to the other team. First, each
            // side whose headCoach is false gets an automatic substitution.
            if ((stop == my_b) && (tec_foul == false))
            {
                if (!home_t.headCoach) Substitude(home_t);
                if (!away_t.headCoach) Substitude(away_t);

                // Without a screen, home_attack is set to the side opposite the shooter, so the
                // defenders attack next.
                if (ekran == null)
                {
                    if (NBATeams[pl.myTeam] == home_t)
                        home_attack = false;
                    else
                        home_attack = true;
                }
                else
                {
                    // With a screen, the timeout button is offered only if the team about to get
                    // the ball (the defenders) is human-coached and has timeouts left. action
                    // becomes 1 when the shooter is home and 2 when away.
                    but_subs.Enabled = true;

                    if (NBATeams[pl.pers_def.myTeam].headCoach == true && NBATeams[pl.pers_def.myTeam].g_timeouts > 0)
                        but_timeout.Enabled = true;
                    else
                        but_timeout.Enabled = false;

                    if (NBATeams[pl.myTeam] == home_t)
                    {
                        action = 1;
                    }
                    else
                    {
                        action = 2;
                    }
                }
            }
            else if ((stop == my_b) && (tec_foul == my_b))
            {
                // Technical foul with the last throw made: the shooting team keeps the ball
                // instead of giving it up.
                if (!home_t.headCoach) Substitude(home_t);
                if (!away_t.headCoach) Substitude(away_t);

                S(!eng ? "Из-за технического нарушения мячом продолжают владеть " + NBATeams[pl.myTeam].name : "Because of the technical foul the ball remains with " + NBATeams[pl.myTeam].name);

                if (ekran == null)
                {
                    // The shot clock is reset to 24 before continue_attack, so the kept possession
                    // starts with a full clock.
                    mt.shot = 24;
                    continue_attack(NBATeams[pl.myTeam], NBATeams[pl.pers_def.myTeam]);
                }
                else
                {
                    but_subs.Enabled = true;

                    if (NBATeams[pl.pers_def.myTeam].headCoach == true && NBATeams[pl.pers_def.myTeam].g_timeouts > 0)
                        but_timeout.Enabled = true;
                    else
                        but_timeout.Enabled = false;

                    // action is 4 for a home shooter and 3 for an away shooter, and the shot clock
                    // is reset in both cases.
                    if (NBATeams[pl.myTeam] == home_t)
                    {
                        action = 4;
                        mt.shot = 24;
                    }
                    else
                    {
                        action = 3;
                        mt.shot = 24;
                    }
                }
            }
            else if ((stop == false) && (tec_foul == my_b))
            {
                // Technical foul with the last throw missed: there is no rebound, and the shooting
                // side keeps the ball just as in the branch above.
                if (!home_t.headCoach) Substitude(home_t);
                if (!away_t.headCoach) Substitude(away_t);

                S(!eng ? "Из-за технического нарушения мячом продолжают владеть " + NBATeams[pl.myTeam].name : "Because of the technical foul the ball remains with " + NBATeams[pl.myTeam].name);

                if (ekran == null)
                {
                    mt.shot = 24;
                    continue_attack(NBATeams[pl.myTeam], NBATeams[pl.pers_def.myTeam]);
                }
                else
                {
                    but_subs.Enabled = true;

                    // Unlike the previous branch, the timeout check looks at the shooting team.
                    // When it passes, the defending team is also sent through Substitude.
                    if (NBATeams[pl.myTeam].headCoach == true && NBATeams[pl.myTeam].g_timeouts > 0)
                    {
                        but_timeout.Enabled = true;

                        Substitude(NBATeams[pl.pers_def.myTeam]);
                    }
                    else
                        but_timeout.Enabled = false;


                    if (NBATeams[pl.myTeam] == home_t)
                    {
                        action = 4;
                        mt.shot = 24;
                    }
                    else
                    {
                        action = 3;
                        mt.shot = 24;
                    }
                }
            }
            else
            {
                // Last throw missed on an ordinary foul, or kol was 0: both sides are lined up for
                // a rebound. Each shooting-side starter gets a fixed cur_pos, except the shooter,
                // who gets 0. The shooter is matched by fullName, not by reference.
                if (NBATeams[pl.myTeam].C.fullName() != pl.fullName())
                    NBATeams[pl.myTeam].C.cur_pos = 9;
                else
                    NBATeams[pl.myTeam].C.cur_pos = 0;
                if (NBATeams[pl.myTeam].PF.fullName() != pl.fullName())
                    NBATeams[pl.myTeam].PF.cur_pos = 8;
                else
                    NBATeams[pl.myTeam].PF.cur_pos = 0;
                if (NBATeams[pl.myTeam].SF.fullName() != pl.fullName())
                    NBATeams[pl.myTeam].SF.cur_pos = 5;
                else
                    NBATeams[pl.myTeam].SF.cur_pos = 0;
                if (NBATeams[pl.myTeam].SG.fullName() != pl.fullName())
                    NBATeams[pl.myTeam].SG.cur_pos = 1;
                else
                    NBATeams[pl.myTeam].SG.cur_pos = 0;
                if (NBATeams[pl.myTeam].PG.fullName() != pl.fullName())
                    NBATeams[pl.myTeam].PG.cur_pos = 1;
                else
                    NBATeams[pl.myTeam].PG.cur_pos = 0;

                // Defenders get fixed cur_pos values regardless of who shot.
                NBATeams[pl.pers_def.myTeam].C.cur_pos = 7;
                NBATeams[pl.pers_def.myTeam].PF.cur_pos = 6;
                NBATeams[pl.pers_def.myTeam].SF.cur_pos = 2;
                NBATeams[pl.pers_def.myTeam].SG.cur_pos = 1;
                NBATeams[pl.pers_def.myTeam].PG.cur_pos = 1;

                // The roll maps 0 to 7, 1 to 6 and 2 to 3. None of the new values is 1 or 2, so no
                // later test in the chain fires again. For example, a roll of 1 becomes 6, and the
                // r == 2 test then fails.
                r = rand.Next(3);
                if (r == 0)
                {
                    r = 7;
                }
                if (r == 1)
                {
                    r = 6;
                }
                if (r == 2)
                {
                    r = 3;
                }

                // Rebound receives the shooting team and the mapped value. It is called whether or
                // not ekran is set.
                Rebound(NBATeams[pl.myTeam], r);
            }
        }
    }
}
