/*
 * Simulates one fast-break possession for the team in possession, moving stats and training
 * counters on the CPlayer objects and on the NBATeams entries. Fastbreak picks an opening message
 * and speed gain, then asks End_game whether the clock stops the play. If play continues, the
 * attacker's pers_def may catch up and block, foul on the layup or foul on the run. Otherwise play
 * passes on to Pass or obygr_na_ved. Some endings set action, sporn or home_attack instead of
 * going on, depending on whether ekran is non-null, so the next step is left to other code.
 */
using System;
using System.Drawing ;
using System.Windows.Forms ;
using System.Xml.Serialization;
using System.Management;

namespace TBM2010 {
    public partial class  CMyDoc: IDisposable {

        //***********************************************************************************
        public void Fastbreak(CPlayer pl1,CPlayer pl2)
        {
            // Set true only on the rare flagrant or injury path of a shooting foul; later passed
            // as FreeThr's third argument.
            bool pric = false;
            // Becomes true once a block or a counted foul has decided the possession, which keeps
            // the pass and the drive at the end from also running.
            bool done = false;
  				        if (freq != 0) to.index = 255;
            mt.shot=24 ;
            // The argument is either 3 or 4.
            mt.validate(rand.Next(2)+3);
            // A lone runner may arrive in either slot; after the swap pl1 is never null, while pl2
            // may be.
            if (pl1 == null) { pl1 = pl2; pl2 = null; }
            pl1.last_pass = null; if (pl2 != null) { pl2.last_pass = null; }
            // Picks one of three message variants; the speed gain is the same in every branch.
            int i = rand.Next(3);
            if (i == 0 && pl2 == null)
            {
                // Integer division: amplua 1 gives 5/2+1 = 3 and amplua 5 gives 1/2+1 = 1, so a
                // lower amplua earns more speed training.
                pl1.tr_speed+= (6 - pl1.amplua)/2+1;
                if(eng)S(pl1.fullName()+" gets the ball and directs to the basket of the opponents");
                else  S(pl1.fullName() + " получает мяч и устремляется к кольцу соперника");
            }
            if (i == 1 && pl2 == null)
            {
                pl1.tr_speed= pl1.tr_speed + (6 - pl1.amplua) / 2 + 1;
                if (eng) S(pl1.fullName() + " directs to the fastbreak after having taken hold of the ball");
                else S(pl1.fullName() + ", завладев мячом, устремляется в быстрый отрыв");
            }
            if (i == 2 && pl2 == null)
            {
                pl1.tr_speed = pl1.tr_speed + (6 - pl1.amplua) / 2 + 1;
                if (eng) S("Arter getting the ball " + pl1.fullName() + " runs to the fastbreak");
                else S("Получив мяч, " + pl1.fullName() + " убегает в отрыв");
            }
            if (i == 0 && pl2 != null)
            {
                pl1.tr_speed = pl1.tr_speed + (6 - pl1.amplua) / 2 + 1;
                if (eng) S(pl1.fullName() + " and " + pl2.fullName() + " begin a counterattack");
                else S(pl1.fullName() + " и " + pl2.fullName() + " начинают контратаку");
            }
            if (i == 1 && pl2 != null)
            {
                pl1.tr_speed = pl1.tr_speed + (6 - pl1.amplua) / 2 + 1;
                if (eng) S(pl1.fullName() + " and " + pl2.fullName() + " run the fastbreak");
                else     S(pl1.fullName() + " и подключившийся к контратаке " + pl2.fullName() + " убегают в отрыв");
            }
            if (i == 2 && pl2 != null)
            {
                pl1.tr_speed = pl1.tr_speed + (6 - pl1.amplua) / 2 + 1;
                if (eng) S(pl1.fullName() + " on the fastbreak and " + pl2.fullName()+" supports him");
                else     S( pl1.fullName() + " убегает в отрыв, и его поддерживает " + pl2.fullName());
            }
            // i is reused for End_game's result. The value 3 takes the hrenvam branch below. Any
            // other positive value calls Next_quat. Zero or less lets the fast break go on.
            i = End_game(pl1); if (i==3) hrenvam = true;
            if      (i >0 && i!=3) Next_quat();
            else if (i != 3)
            {
                // The defender has a chance only if his speed plus 20 exceeds the attacker's. The
                // chance is then (avoid + aggr) out of 400; for example, avoid 30 and aggr 50 give
                // 80/400 = 20%.
                if (pl1.pers_def.speed + 20 > pl1.speed && rand.Next(400) < pl1.avoid + pl1.pers_def.aggr)
                {                                                   // обороняющий догоняет ведущего атаку
                    // Only a defender whose st_fouls is below quat, or who is not marked started,
                    // takes part in this contest at all.
                    if (pl1.pers_def.st_fouls < quat || !pl1.pers_def.started)
                    {
                        bool foul = false;
                        // The foul variant is drawn before the block roll, so i still selects the
                        // foul branch when no block happens.
                        i = rand.Next(6);
                        // The block roll comes first and wins over every foul variant. The chance
                        // is block percent; a block of 12, for example, gives 12%.
                        if (rand.Next(100) < pl1.pers_def.block)
                        {
                            done = true;
                            // The blocked shot still counts as a field goal attempt for the
                            // attacker and his team.
                            NBATeams[pl1.myTeam].g_fga++;
                            pl1.st_fg_attem++;
                            pl1.pers_def.tr_aggr+= (7-pl1.pers_def.amplua) / 2;
                            pl1.pers_def.st_block++;
                            NBATeams[pl1.pers_def.myTeam].g_blocks++;
                            pl1.pers_def.tr_block+= 4;
                            pl1.pers_def.tr_defAw+= 2;
                            pl1.pers_def.tr_posit++;
                            pl1.pers_def.tr_speed++;
                            if (eng) S(pl1.pers_def.fullName() + " catches up with the attacking " + pl1.fullName() + " and blocks his shot from behind");
                            else S(pl1.pers_def.fullName() + " догоняет атакующего " + pl1.fullName() + " и сзади накрывает его бросок");
                            // The defender's cur_pos is passed with the attacking team's entry,
                            // and Block takes over the rest of the possession.
                            Block(NBATeams[pl1.myTeam], pl1.pers_def.cur_pos); //блокированный удар
                        }
                        else if (i == 0 && !pl1.pers_def.ne_foli)
                        {
                          // The same gate repeats in every foul branch. When it fails, no foul is
                          // called, done stays false, and the play falls through to the pass or
                          // drive at the end.
                          if (pl1.pers_def.st_fouls < quat || !pl1.pers_def.started || rand.Next(1000) < pl1.pers_def.aggr + pl1.avoid)
                          {
                            pl1.pers_def.tr_speed++;
                            if (eng) S(pl1.pers_def.fullName() + " directs to " + pl1.fullName() + " and fouls him on the layup");
                            else S(pl1.pers_def.fullName() + " устремляется к " + pl1.fullName() + " и фолит при выполнении тем двух шагов");
                            foul = true;
                          }
                        }
                        else if (i == 1 && !pl1.pers_def.ne_foli)
                        {
                          if (pl1.pers_def.st_fouls < quat || !pl1.pers_def.started || rand.Next(1000) < pl1.pers_def.aggr + pl1.avoid)
                          {
                            pl1.pers_def.tr_speed++;
                            if (eng) S(pl1.pers_def.fullName() + " has a bad chance to defend cleanly against " + pl1.fullName() + " and fouls");
                            else S(pl1.pers_def.fullName() + " не успевает догнать " + pl1.fullName() + ", чтобы чисто отзащищаться, и фолит");
                            foul = true;
                          }
                        }
                        else if (i == 2 && !pl1.pers_def.ne_foli)
                        {
                          if (pl1.pers_def.st_fouls < quat || !pl1.pers_def.started || rand.Next(1000) < pl1.pers_def.aggr + pl1.avoid)
                          {
                            pl1.pers_def.tr_speed++;
                            if (eng) S(pl1.pers_def.fullName() + " catches up with " + pl1.fullName() + " and fouls him on the layup");
                            else S(pl1.pers_def.fullName() + " догоняет " + pl1.fullName() + " и фолит при выполнении тем двух шагов");
                            foul = true;
                          }
                        }
                        else if (i == 3 && !pl1.pers_def.ne_foli)
                        {
                          if (pl1.pers_def.st_fouls < quat || !pl1.pers_def.started || rand.Next(1000) < pl1.pers_def.aggr + pl1.avoid)
                          {
                            pl1.pers_def.tr_speed++;
                            if (eng) S(pl1.pers_def.fullName() + " catches up with the attacking " + pl1.fullName() + " and hits him on hands. Foul !");
                            else S(pl1.pers_def.fullName() + " догоняет атакующего " + pl1.fullName() + " и цепляет его за руку");
                            foul = true;
                          }
                        }
                        else if (i == 4 && !pl1.pers_def.ne_foli)
                        {
                          if (pl1.pers_def.st_fouls < quat || !pl1.pers_def.started || rand.Next(1000) < pl1.pers_def.aggr + pl1.avoid)
                          {
                            pl1.pers_def.tr_speed++;
                            if (eng) S(pl1.fullName() + " attempts a layup, but it's fouled by appeared under the basket " + pl1.pers_def.fullName());
                            else S(pl1.fullName() + " начинает выполнять два шага, но на нём фолит подоспевший " + pl1.pers_def.fullName());
                            foul = true;
                          }
                        }
                        else if (i == 5 && !pl1.pers_def.ne_foli)
                        {
                          // This is the only non-shooting foul. It counts the foul itself instead
                          // of setting foul, so the free-throw logic under if (foul) is skipped.
                          if (pl1.pers_def.st_fouls < quat || !pl1.pers_def.started || rand.Next(1000) < pl1.pers_def.aggr + pl1.avoid)
                          {
                            done = true;
                            pl1.pers_def.tr_speed++;
                            if (eng) S(pl1.pers_def.fullName() + " has time to foul only on running the fastbreak " + pl1.fullName());
                            else S(pl1.pers_def.fullName() + " успевает только сфолить на убегающем " + pl1.fullName());
                            NBATeams[pl1.pers_def.myTeam].g_fouls++;
                            NBATeams[pl1.pers_def.myTeam].quat_fouls++;
                            pl1.pers_def.st_fouls++;
                            prov_pers_foul(pl1.pers_def); //выбил если много фолов чел или тренер
                            // quat_fouls has already been raised, so the fifth team foul in the
                            // period and any later one give two free throws.
                            if      (NBATeams[pl1.pers_def.myTeam].quat_fouls > 4)
                            {
                                FreeThr(pl1, 2, false);
                            }
                            else
                            {
                                // Below the team-foul limit the ball is inbounded. Teams without
                                // headCoach set are substituted automatically first.
                                if (!home_t.headCoach) Substitude(home_t);
                                if (!away_t.headCoach) Substitude(away_t);
                                // With ekran present, the restart is left to the action code (3
                                // when the fouling team is home_t, else 4) and the buttons enabled
                                // for the user. Without it, continue_attack resumes play at once.
                                if (ekran != null)
                                {
                                    but_subs.Enabled = true;
                                    if (NBATeams[pl1.myTeam].headCoach) but_timeout.Enabled = true;
                                    else but_timeout.Enabled = false;
                                    if (home_t == NBATeams[pl1.pers_def.myTeam])
                                    {
                                        // The shot clock is raised to 14 if it is lower and never
                                        // lowered; a value of 18 stays 18.
                                        if (mt.shot < 14) mt.shot = 14;
                                        action = 3;
                                    }
                                    else
                                    {
                                        action = 4;
                                        if (mt.shot < 14) mt.shot = 14;
                                    }
                                }
                                else
                                {
                                    if (mt.shot < 14) mt.shot = 14;
                                    continue_attack(NBATeams[pl1.myTeam], NBATeams[pl1.pers_def.myTeam]);
                                }
                            }
                          }
                        }
                        // This also runs when i is 5 but the defender has ne_foli set or fails the
                        // foul gate. After a block, done is already true, so it is skipped.
                        if (i == 5 && !done)
                        {
                            pl1.pers_def.tr_speed++;
                            if (eng) S(pl1.pers_def.fullName() + " can't to defend cleanly against " + pl1.fullName() + " but doesn't foul");
                            else S(pl1.pers_def.fullName() + " не успевает за " + pl1.fullName() + ", но не фолит");
                        }
                        // This block handles the shooting fouls from the five variants above: it
                        // counts the foul, then picks between the rare flagrant path, an and-one
                        // and plain free throws.
                        if (foul)
                        {
                            done = true;
                            NBATeams[pl1.pers_def.myTeam].g_fouls++;
                            NBATeams[pl1.pers_def.myTeam].quat_fouls++;
                            pl1.pers_def.st_fouls++;
                            prov_pers_foul(pl1.pers_def);
                            // Values 9501 to 9999 pass, so about 5% of shooting fouls reach the
                            // injury and flagrant checks.
                            if (rand.Next(10000) > 9500)
                            {
                                if (rand.Next(2) == 0)
                                {
                                    // The injury roll is a further one in two, about 2.5% of
                                    // shooting fouls.
                                    Injury(pl1);
                                    if (eng) S(pl1.fullName() + " is injured : " + pl1.injury);
                                    else S("Травма у " + pl1.fullName() + " : " + pl1.injury);
                                }
                                // An injured attacker (inj_days above zero) always makes the foul
                                // flagrant; otherwise the chance is the defender's aggr percent.
                                if (rand.Next(100) < pl1.pers_def.aggr || pl1.inj_days > 0)
                                {
                                    if (eng) S("The judge sets the flagrant foul");
                                    else S("Судья фиксирует неспортивный фол");
                                    pl1.pers_def.st_tec_foul++;
                                    // prov_pers_foul is called again after the technical foul
                                    // count rises, so that count is also checked.
                                    prov_pers_foul(pl1.pers_def);
                                    pric = true;
                                }
                                else if (pl1.injured) pric = true;
                                else pric = false;
                            }
                            // When ekran is present, the free throws are left to action 9, with
                            // the fouled player kept in sporn. Without it, FreeThr is called with
                            // pric true.
                            if (pric)
                            {
                                if (pl1.injured == true && !NBATeams[pl1.myTeam].headCoach) Substitude(NBATeams[pl1.myTeam]);
                                if (ekran != null)
                                {
                                    but_subs.Enabled = true;
                                    sporn = pl1;
                                    action = 9;
                                }
                                else FreeThr(pl1, 2, pric);
                            }
                            else if (rand.Next(100) < pl1.avoid / 3)
                            {
                                i = rand.Next(3);
                                if (i == 0) if (eng) S ("The ball in the basket"); else S ("Мяч в кольце");
                                if (i == 1) if (eng) S(pl1.fullName() + " manages to bring the ball into the basket"); else S(pl1.fullName() + " умудряется занести мяч в корзину");
                                if (i == 2) if (eng) S("However, the ball falls into the basket"); else S("Мяч всё же залетает в кольцо");
                                NBATeams[pl1.myTeam].g_points += 2;
                                NBATeams[pl1.myTeam].g_fga++;
                                NBATeams[pl1.myTeam].g_fgm++;
                                pl1.st_fg_attem++;
                                pl1.st_fg_made++;
                                pl1.st_points += 2;
                                // The basket is also charged to the defender's propustil.
                                pl1.pers_def.propustil += 2;
                                // Scoring here ends the defending team's running fastbreak total.
                                // Before it is zeroed, that total is compared with the season
                                // record, or with the play-off record in play-off games;
                                // all-rookie and all-star games never set a record.
                                if (NBATeams[pl1.pers_def.myTeam].fastbreak > 0)
                                {
                                    if (!playOff_game && !all_rookie_game && !all_star_game)
                                    {
                                        // For example, a fastbreak of 8 against an s_fastb of 6
                                        // stores 8 and adds a season record entry; a tie adds
                                        // nothing.
                                        if (NBATeams[pl1.pers_def.myTeam].s_fastb < NBATeams[pl1.pers_def.myTeam].fastbreak)
                                        {
                                            NBATeams[pl1.pers_def.myTeam].s_fastb = NBATeams[pl1.pers_def.myTeam].fastbreak;
                                            AddRecord(RecSeasonGameFastbreak, NBATeams[pl1.pers_def.myTeam].fastbreak, null, NBATeams[pl1.pers_def.myTeam].fullName(), thisGame);
                                        }
                                    }
                                    else if (!all_rookie_game && !all_star_game)
                                    {
                                        if (NBATeams[pl1.pers_def.myTeam].p_fastb < NBATeams[pl1.pers_def.myTeam].fastbreak)
                                        {
                                            NBATeams[pl1.pers_def.myTeam].p_fastb = NBATeams[pl1.pers_def.myTeam].fastbreak;
                                            AddRecord(RecPlayOffGameFastbreak, NBATeams[pl1.pers_def.myTeam].fastbreak, null, NBATeams[pl1.pers_def.myTeam].fullName(), thisGame);
                                        }
                                    }
                                    NBATeams[pl1.pers_def.myTeam].fastbreak = 0;
                                }
                                // The attacking team starts or extends its own running total with
                                // these 2 points.
                                NBATeams[pl1.myTeam].fastbreak += 2;
                                // After an and-one only one free throw is awarded.
                                FreeThr(pl1, 1, false);
                            }
                            else FreeThr(pl1, 2, false);
                        }
                    }
                }
                // Reached when the defender never caught up, when a foul gate failed, or when the
                // defender stayed clean. A trailing partner gets speed training whether or not he
                // receives the ball.
                if (!done && pl2 != null)
                {
                    pl2.tr_speed = pl2.tr_speed + 3;
                    i = rand.Next(3);
                    // One time in three it becomes an alley-oop pass to pl2; otherwise the lead
                    // runner drives on his own against pers_def with fastbr set.
                    if (i == 0)//передача на добивание
                    {
                        alley_oop = true;
                        Pass(pl1, pl2);
                    }
                    else
                    {
                        fastbr = true;
                        obygr_na_ved(pl1, pl1.pers_def);
                    }
                }
                else if (!done)
                {
                    fastbr = true;
                    obygr_na_ved(pl1, pl1.pers_def);
                }
            }
            else if (hrenvam == true)
            {
                // Reached when End_game returned 3. Both teams without headCoach set are
                // substituted before the restart.
                if (!NBATeams[pl1.myTeam].headCoach)                   Substitude(NBATeams[pl1.myTeam]);
                if (!NBATeams[pl1.pers_def.myTeam].headCoach)          Substitude(NBATeams[pl1.pers_def.myTeam]);
                if (ekran != null)
                {
                    but_subs.Enabled = true;
                    hrenvam = false;
                    // The timeout button is offered only if the defending team has headCoach set
                    // and still has g_timeouts left.
                    if (NBATeams[pl1.pers_def.myTeam].headCoach && NBATeams[pl1.pers_def.myTeam].g_timeouts > 0)
                        but_timeout.Enabled = true;
                    else but_timeout.Enabled = false;

                    // Action 2 is used when the defending team is home_t, 1 otherwise; hrenvam is
                    // cleared so later calls do not take this branch again.
                    if (NBATeams[pl1.pers_def.myTeam] == home_t) action = 2; else action = 1;
                }
                else
                {
                    // Without ekran, possession goes straight to the defending team: home_attack
                    // becomes true exactly when the attacker's team is not home_t.
                    if (NBATeams[pl1.myTeam] == home_t) home_attack = false; else home_attack = true;
                    hrenvam = false;
                }
            }
        }
        //***********************************************************************************
    }
}
