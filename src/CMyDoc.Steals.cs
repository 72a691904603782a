/*
 * Simulates defensive steals and long-range last-second shots for a basketball match, using the
 * match state shared on CMyDoc. Perehv rolls whether a defender takes the ball from an attacker,
 * either off a pass or off the dribble. On a steal it writes commentary through S, updates game
 * and training counters, and asks End_game what follows. It then ends the period, starts a fast
 * break through Fastbreak, or hands possession to the defending team by setting home_attack or
 * action. Shot_fr_deep resolves one long shot, records attempts and makes, and updates each team's
 * fastbreak tally and the record tables. Both methods read and change NBATeams, rand, eng and
 * player stat fields, so the teams and lineups must already be set for the current game.
 */
namespace TBM2010
{
    using System;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using System.Xml.Serialization;

    public partial class CMyDoc : IDisposable
    {
        /// <summary>
        /// Returns 1 once a steal has been made and possession handled, or 0 when the roll fails
        /// and the attacker keeps the ball. aft_pass picks the pass model, which compares chance
        /// against a roll of 0 to 224, or the dribble model, which compares a direct steal value
        /// against a roll of 0 to 124 widened by factor. After a steal both branches call End_game
        /// and then stop the period, start a fast break or give the ball to def's team. Only
        /// End_game's result 3 falls through to the substitution block at the end.
        /// </summary>
        public int Perehv(CPlayer at, CPlayer def, [MarshalAs(UnmanagedType.U1)] bool aft_pass)
        {
            // Fast-break candidates: runner is the first teammate picked and trailer the last one
            // picked after it; either or both may stay null.
            CPlayer runner = null;
            // Used only in the dribble model: the teammate of def standing on the target spot, who
            // knocks the ball loose; it stays null in the pass model.
            CPlayer helper = null;
            CPlayer trailer = null;
            int chance = 0;
            // Drawn once up front and used only by the pass model; the dribble model draws its own
            // roll further down.
            int roll = this.rand.Next(0xe1);
            if (aft_pass)
            {
                // Starts at zero; when at is raz it stays zero, so the steal then rests only on
                // the terms added below.
                chance = Math.Abs(0);
                if (((object) at) != ((object) this.raz))
                {
                    // For example, steal 60 and posit 80 give 120 - 38 + 40 = 122.
                    chance = ((def.steal * 2) + ((def.posit - 0x63) * 2)) + ((def.steal - 40) * 2);
                }
                // Continuing the example: 122 - 60 - 80 + 130 = 112. When at is raz, the same
                // defender gets 0 - 140 + 130 = -10, which no roll can beat without a tactic
                // bonus.
                chance = (chance + (-def.steal - def.posit)) + 130;
                // A defender with steal under 30 has the running total halved, using integer
                // division.
                if (def.steal < 30)
                {
                    chance = chance / 2;
                }
                // The PF case adds a random part from 0 to steal/2, plus steal, minus 50 to the
                // running total. The SF, SG and PG cases below replace the total with their own
                // value. A defender matching none of these slots, such as C, keeps the total from
                // above.
                if (((object) def) == ((object) this.NBATeams[def.myTeam].PF))
                {
                    // With steal 60 the PF case adds 10 to 40 to the total.
                    chance = (chance + (this.rand.Next((def.steal / 2) + 1) + def.steal)) - 50;
                }
                if (((object) def) == ((object) this.NBATeams[def.myTeam].SF))
                {
                    // With steal 60 the bound is (int)(60 / 1.4 + 1) = 43, so chance becomes 10 to
                    // 52.
                    chance = (this.rand.Next(((int) ((((double) def.steal) / 1.4) + 1.0))) + def.steal) - 50;
                }
                if (((object) def) == ((object) this.NBATeams[def.myTeam].SG))
                {
                    chance = (this.rand.Next(((int) ((((double) def.steal) / 1.4) + 1.0))) + def.steal) - 50;
                }
                if (((object) def) == ((object) this.NBATeams[def.myTeam].PG))
                {
                    // With steal 60 this gives chance 10 to 40.
                    chance = (this.rand.Next((def.steal / 2) + 1) + def.steal) - 50;
                }
                // Agility above 69 lowers chance by the excess divided by 3 - amplua/2, in integer
                // division; for agil 75 and amplua 2 that is 6 / 2 = 3.
                if (def.agil > 0x45)
                {
                    chance -= (def.agil - 0x45) / (3 - (def.amplua / 2));
                }
                // Extra chance is earned when the attacking team's headCoach flag and play_schema
                // are both set and tactic indexes one of the first three stra_rep entries.
                int tacticBonus = 0;
                if ((this.NBATeams[at.myTeam].headCoach && this.play_schema) && (this.tactic < 3))
                {
                    // The stra_rep count is capped at 6, so the bonus is min(count, 6) * (freq +
                    // 1); count 4 with freq 2 gives 12, and count 9 with freq 2 gives 18.
                    if (this.stra_rep[this.tactic] < 6)
                    {
                        tacticBonus = this.stra_rep[this.tactic] * (this.freq + 1);
                    }
                    else
                    {
                        tacticBonus = (this.freq + 1) * 6;
                    }
                }
                // When at is raz and already has at least quat turnovers, the roll is multiplied
                // by 2, or by 4 when raz.toManyPotters() is true, which divides the steal odds by
                // that factor.
                int factor = 1;
                if (((object) at) == ((object) this.raz) && (at.st_turnover >= this.quat))
                {
                    factor = 2;
                    if (this.raz.toManyPotters())
                    {
                        factor = 4;
                    }
                }
                // The pass is stolen when the scaled roll is below chance plus bonus; with chance
                // 109, no bonus and factor 1, that is 109 of the 225 possible rolls.
                if ((roll * factor) < (chance + tacticBonus))
                {
                    this.mt.validate(this.rand.Next(2) + 1);
                    // One of three commentary lines is picked at random; eng selects the English
                    // or Russian text.
                    int choice = this.rand.Next(3);
                    if (choice == 0)
                    {
                        this.S(def.fullName() + (this.eng ? " steals the pass made by " : " перехватывает передачу ") + at.fullName());
                    }
                    if (choice == 1)
                    {
                        this.S((def.fullName() + (this.eng ? " attemps to steal " : " выходит на пас ")) + at.fullName() + (this.eng ? "'s pass and makes it" : " и перехватывает мяч"));
                    }
                    if (choice == 2)
                    {
                        this.S((at.fullName() + (this.eng ? " makes not accurate pass and it is stolen by " : " делает неточный пас, и его перехватывает ")) + def.fullName());
                    }
                    // The turnover is charged to at and his team, the steal to def and his team;
                    // the tr_ fields add growth points to def's posit, steal and defAw.
                    at.st_turnover++;
                    this.NBATeams[at.myTeam].g_turnov++;
                    this.NBATeams[def.myTeam].g_steals++;
                    def.st_steal++;
                    def.tr_posit++;
                    def.tr_steal += 5;
                    def.tr_defAw += 3;
                    // mt.shot is set to 24 after every steal, in both models.
                    this.mt.shot = 0x18;
                    // End_game's result decides what follows. 3 sets hrenvam, which is handled at
                    // the end of the method. Any other positive value ends the quarter, or sets
                    // action 6 when a screen is shown (the end of the match, 2, is posted at once).
                    // 0 lets the fast-break logic run.
                    choice = this.End_game(def);
                    if (choice == 3)
                    {
                        this.hrenvam = true;
                    }
                    else
                    {
                        if ((choice > 0) && (choice != 3))
                        {
                            if (this.ekran == null || choice == 2)
                            {
                                this.Next_quat();
                                return 1;
                            }
                            this.action = 6;
                            return 1;
                        }
                        choice = this.rand.Next(2);
                        if (((choice == 2) && (def.speed > 0x3b)) && (def.agil > 0x45))
                        {
                            runner = def;
                        }
                        // Each of the five lineup slots gets a fast-break roll: Next((149 - speed)
                        // * 6) must fall below speed * ustal / 1000. For speed 80 and ustal 90
                        // that is 7 of 414 values, about 1.7 percent. def himself is skipped by
                        // comparing full names.
                        if ((this.rand.Next((0x95 - this.NBATeams[def.myTeam].PG.speed) * 6) < ((this.NBATeams[def.myTeam].PG.speed * this.NBATeams[def.myTeam].PG.ustal) / 0x3e8)) && (this.NBATeams[def.myTeam].PG.fullName() != def.fullName()))
                        {
                            // The first slot to pass becomes runner; any later slot that passes
                            // overwrites trailer, so trailer ends as the last passing slot in PG,
                            // SG, SF, PF, C order.
                            if (runner == null)
                            {
                                runner = this.NBATeams[def.myTeam].PG;
                            }
                            else
                            {
                                trailer = this.NBATeams[def.myTeam].PG;
                            }
                        }
                        if ((this.rand.Next((0x95 - this.NBATeams[def.myTeam].SG.speed) * 6) < ((this.NBATeams[def.myTeam].SG.speed * this.NBATeams[def.myTeam].SG.ustal) / 0x3e8)) && (this.NBATeams[def.myTeam].SG.fullName() != def.fullName()))
                        {
                            if (runner == null)
                            {
                                runner = this.NBATeams[def.myTeam].SG;
                            }
                            else
                            {
                                trailer = this.NBATeams[def.myTeam].SG;
                            }
                        }
                        if ((this.rand.Next((0x95 - this.NBATeams[def.myTeam].SF.speed) * 6) < ((this.NBATeams[def.myTeam].SF.speed * this.NBATeams[def.myTeam].SF.ustal) / 0x3e8)) && (this.NBATeams[def.myTeam].SF.fullName() != def.fullName()))
                        {
                            if (runner == null)
                            {
                                runner = this.NBATeams[def.myTeam].SF;
                            }
                            else
                            {
                                trailer = this.NBATeams[def.myTeam].SF;
                            }
                        }
                        if ((this.rand.Next((0x95 - this.NBATeams[def.myTeam].PF.speed) * 6) < ((this.NBATeams[def.myTeam].PF.speed * this.NBATeams[def.myTeam].PF.ustal) / 0x3e8)) && (this.NBATeams[def.myTeam].PF.fullName() != def.fullName()))
                        {
                            if (runner == null)
                            {
                                runner = this.NBATeams[def.myTeam].PF;
                            }
                            else
                            {
                                trailer = this.NBATeams[def.myTeam].PF;
                            }
                        }
                        if ((this.rand.Next((0x95 - this.NBATeams[def.myTeam].C.speed) * 6) < ((this.NBATeams[def.myTeam].C.speed * this.NBATeams[def.myTeam].C.ustal) / 0x3e8)) && (this.NBATeams[def.myTeam].C.fullName() != def.fullName()))
                        {
                            if (runner == null)
                            {
                                runner = this.NBATeams[def.myTeam].C;
                            }
                            else
                            {
                                trailer = this.NBATeams[def.myTeam].C;
                            }
                        }
                        // Each candidate is then dropped when Next(100) falls below a draw from 0
                        // up to the defAw of that candidate's pers_def, so a higher defAw there
                        // makes the break less likely.
                        if ((runner == null) || (this.rand.Next(100) < this.rand.Next(runner.pers_def.defAw)))
                        {
                            runner = null;
                        }
                        if ((trailer == null) || (this.rand.Next(100) < this.rand.Next(trailer.pers_def.defAw)))
                        {
                            trailer = null;
                        }
                        // If either candidate is left, the break is narrated and handed to
                        // Fastbreak, which can receive a null runner or a null trailer.
                        if ((runner != null) || (trailer != null))
                        {
                            // A null runner here means only trailer is left, so the commentary
                            // names trailer as the pass target.
                            if (runner == null)
                            {
                                choice = this.rand.Next(3);
                                if (choice == 0)
                                {
                                    this.S((def.fullName() + (this.eng ? " makes a long pass to " : " делает пас в отрыв на ")) + trailer.fullName() + (this.eng ? " on the fastbreak" : ""));
                                }
                                if (choice == 1)
                                {
                                    this.S((def.fullName() + (this.eng ? " makes a pass on the fastbreak to " : " отдаёт передачу убегающему в отрыв ")) + trailer.fullName());
                                }
                                if (choice == 2)
                                {
                                    this.S((trailer.fullName() + (this.eng ? " runs on the fastbreak and receives a long pass from " : " убегает в отрыв, и ")) + def.fullName() + (this.eng ? "" : " даёт ему пас на ход"));
                                }
                            }
                            else if (runner.fullName() != def.fullName())
                            {
                                choice = this.rand.Next(3);
                                if (choice == 0)
                                {
                                    this.S((def.fullName() + (this.eng ? " passes the ball to running the fastbreak " : " делает пас набравшему скорость ")) + runner.fullName());
                                }
                                if (choice == 1)
                                {
                                    this.S(def.fullName() + (this.eng ? " throws the ball through the court for " : " отдаёт передачу на половину соперника убегающему в отрыв ") + runner.fullName());
                                }
                                if (choice == 2)
                                {
                                    this.S((runner.fullName() + (this.eng ? " directs to the fasrbeak and " : " убегает в отрыв, и ")) + def.fullName() + (this.eng ? " gives him a long pass" : " даёт ему пас на ход"));
                                }
                            }
                            // Fastbreak takes over the rest of the possession, and Perehv returns
                            // 1 right after it.
                            this.Fastbreak(runner, trailer);
                            return 1;
                        }
                        // With no break and ekran null, possession passes at once: home_attack
                        // becomes true when def's team is home_t and false otherwise.
                        if (this.ekran == null)
                        {
                            if (((object) this.NBATeams[def.myTeam]) == ((object) this.home_t))
                            {
                                this.home_attack = true;
                            }
                            else
                            {
                                this.home_attack = false;
                            }
                            return 1;
                        }
                        // When ekran is set, the timeout button is enabled only for a def team
                        // with the headCoach flag and timeouts left. action becomes 2 when def's
                        // team is home_t, else 1.
                        if (this.NBATeams[def.myTeam].headCoach && (this.NBATeams[def.myTeam].g_timeouts > 0))
                        {
                            this.but_timeout.Enabled = true;
                        }
                        else
                        {
                            this.but_timeout.Enabled = false;
                        }
                        if (((object) this.NBATeams[def.myTeam]) == ((object) this.home_t))
                        {
                            this.action = 2;
                        }
                        else
                        {
                            this.action = 1;
                        }
                        return 1;
                    }
                }
                else
                {
                    // No steal off the pass: at keeps the ball and no counter is touched.
                    return 0;
                }
            }
            else
            {
                // Same penalty as in the pass model, but here it widens the roll range instead of
                // scaling the roll: factor 2 draws from 0 to 249.
                int factor = 1;
                if (((object) at) == ((object) this.raz) && (at.st_turnover >= this.quat))
                {
                    factor = 2;
                    if (this.raz.toManyPotters())
                    {
                        factor = 4;
                    }
                }
                roll = this.rand.Next(factor * 0x7d);
                // For example, def steal 50 and agil 70 against at drib 80 and agil 60 give 50 +
                // 35 - 20 - 15 = 50.
                int stealChance = ((def.steal + (def.agil / 2)) - (at.drib / 4)) - (at.agil / 4);
                // When at is raz, both players' ratings are ignored and only the steal/5 term
                // below counts.
                if (((object) at) == ((object) this.raz))
                {
                    stealChance = 0;
                }
                // Continuing the example: 50 + 10 = 60, a steal on 60 of 125 rolls. Against raz
                // with factor 2 it would be 10 of 250.
                stealChance += def.steal / 5;
                if (roll < stealChance)
                {
                    this.mt.validate(this.rand.Next(2) + 1);
                    int target;
                    // at's cur_pos is mapped to a target spot: 5 to 8, 4 to 9, 1 to 2, 9 to 6, 8
                    // to 7, 2 to 3, 6 to 9, 3 to 2, and any other value to 8.
                    if (at.cur_pos == 5)
                    {
                        target = 8;
                    }
                    else if (at.cur_pos == 4)
                    {
                        target = 9;
                    }
                    else if (at.cur_pos == 1)
                    {
                        target = 2;
                    }
                    else if (at.cur_pos == 9)
                    {
                        target = 6;
                    }
                    else if (at.cur_pos == 8)
                    {
                        target = 7;
                    }
                    else if (at.cur_pos == 2)
                    {
                        target = 3;
                    }
                    else if (at.cur_pos == 6)
                    {
                        target = 9;
                    }
                    else if (at.cur_pos == 3)
                    {
                        target = 2;
                    }
                    else
                    {
                        target = 8;
                    }
                    // helper is the first of PG, SG, SF, PF, C on def's team whose cur_pos equals
                    // the target and who is not def. If none matches, helper stays null and def
                    // steals alone.
                    if ((this.NBATeams[def.myTeam].PG.cur_pos == target) && (this.NBATeams[def.myTeam].PG.fullName() != def.fullName()))
                    {
                        helper = this.NBATeams[def.myTeam].PG;
                    }
                    else if ((this.NBATeams[def.myTeam].SG.cur_pos == target) && (this.NBATeams[def.myTeam].SG.fullName() != def.fullName()))
                    {
                        helper = this.NBATeams[def.myTeam].SG;
                    }
                    else if ((this.NBATeams[def.myTeam].SF.cur_pos == target) && (this.NBATeams[def.myTeam].SF.fullName() != def.fullName()))
                    {
                        helper = this.NBATeams[def.myTeam].SF;
                    }
                    else if ((this.NBATeams[def.myTeam].PF.cur_pos == target) && (this.NBATeams[def.myTeam].PF.fullName() != def.fullName()))
                    {
                        helper = this.NBATeams[def.myTeam].PF;
                    }
                    else if ((this.NBATeams[def.myTeam].C.cur_pos == target) && (this.NBATeams[def.myTeam].C.fullName() != def.fullName()))
                    {
                        helper = this.NBATeams[def.myTeam].C;
                    }
                    int choice;
                    // With a helper, the commentary credits helper with knocking the ball loose
                    // and def with collecting it, and End_game is passed helper rather than def.
                    if (helper != null)
                    {
                        choice = this.rand.Next(3);
                        if (choice == 0)
                        {
                            this.S((((((helper.fullName() + (this.eng ? " pulls the ball out from " : " выбивает мяч у зазевавшегося ")) + at.fullName()) + (this.eng ? "'s hands and it's stolen by " : ", и его забирает ")) + def.fullName())));
                        }
                        if (choice == 1)
                        {
                            this.S((((((helper.fullName() + (this.eng ? " takes the ball out from " : " задевает мяч кончиками пальцев, и из рук ")) + at.fullName()) + (this.eng ? "'s grasp and it's skips out to " : " он отскакивает к ")) + def.fullName())));
                        }
                        if (choice == 2)
                        {
                            this.S((((((helper.fullName() + (this.eng ? " provokes " : " провоцирует потерю у ")) + at.fullName()) + (this.eng ? " to drop the ball and it's stolen by " : ", и мяч отскакивает к ")) + def.fullName())));
                        }
                        at.st_turnover++;
                        this.NBATeams[at.myTeam].g_turnov++;
                        this.NBATeams[def.myTeam].g_steals++;
                        def.st_steal++;
                        // Agility growth is (11 - amplua) + Next(7 - amplua) * 7 + Next(amplua).
                        // Amplua 3 gives 8 + (0 to 21) + (0 to 2), so 8 to 31, less 5 when agil is
                        // above 89.
                        def.tr_agil += ((11 - def.amplua) + (this.rand.Next(7 - def.amplua) * 7)) + this.rand.Next(def.amplua);
                        if (def.agil > 0x59)
                        {
                            def.tr_agil -= 5;
                        }
                        // In this case helper, not def, gets the tr_steal share, and def's
                        // tr_steal is unchanged.
                        helper.tr_steal += 3;
                        def.tr_defAw += 3;
                        helper.tr_defAw++;
                        this.mt.shot = 0x18;
                        // choice now holds End_game's result; it is read after the agility
                        // adjustment below.
                        choice = this.End_game(helper);
                    }
                    else
                    {
                        // With no helper, the steal is def's own: the same counters as above, with
                        // tr_steal 5 going to def.
                        choice = this.rand.Next(3);
                        if (choice == 1)
                        {
                            this.S((def.fullName() + (this.eng ? " steals the ball when " : " выбивает мяч из рук у ")) + at.fullName() + (this.eng ? " is mistaken on the dribble" : ""));
                        }
                        if (choice == 0)
                        {
                            this.S((def.fullName() + (this.eng ? " steals the ball from " : " крадёт мяч на ведении у ")) + at.fullName() + (this.eng ? "'s hands" : ""));
                        }
                        if (choice == 2)
                        {
                            this.S((def.fullName() + (this.eng ? " steals " : " совершает перехват мяча у ")) + at.fullName() + (this.eng ? "'s ball" : ""));
                        }
                        at.st_turnover++;
                        this.NBATeams[at.myTeam].g_turnov++;
                        this.NBATeams[def.myTeam].g_steals++;
                        def.st_steal++;
                        def.tr_agil += ((11 - def.amplua) + (this.rand.Next(7 - def.amplua) * 7)) + this.rand.Next(def.amplua);
                        if (def.agil > 0x59)
                        {
                            def.tr_agil -= 5;
                        }
                        def.tr_steal += 5;
                        def.tr_defAw += 3;
                        this.mt.shot = 0x18;
                        choice = this.End_game(def);
                    }
                    // Comparing full names, def gets one more agility point unless he is raz's
                    // pers_def, who loses 15 instead.
                    if (def.fullName() != this.raz.pers_def.fullName())
                    {
                        def.tr_agil++;
                    }
                    else
                    {
                        def.tr_agil -= 15;
                    }
                    // End_game's result is handled the same way as in the pass model.
                    if (choice == 3)
                    {
                        this.hrenvam = true;
                    }
                    else
                    {
                        if ((choice > 0) && (choice != 3))
                        {
                            if (this.ekran == null || choice == 2)
                            {
                                this.Next_quat();
                                return 1;
                            }
                            this.action = 6;
                            return 1;
                        }
                        choice = this.rand.Next(2);
                        if ((((choice == 2) && (helper != null)) && (helper.speed > 0x3b)) && (helper.agil > 0x45))
                        {
                            runner = helper;
                        }
                        // Here the break candidates are tested only when helper exists and are
                        // compared with helper, not def, so a steal with no helper never leads to
                        // a fast break.
                        if (((helper != null) && (this.rand.Next((0x95 - this.NBATeams[def.myTeam].PG.speed) * 6) < ((this.NBATeams[def.myTeam].PG.speed * this.NBATeams[def.myTeam].PG.ustal) / 0x3e8))) && (this.NBATeams[def.myTeam].PG.fullName() != helper.fullName()))
                        {
                            if (runner == null)
                            {
                                runner = this.NBATeams[def.myTeam].PG;
                            }
                            else
                            {
                                trailer = this.NBATeams[def.myTeam].PG;
                            }
                        }
                        if (((helper != null) && (this.rand.Next((0x95 - this.NBATeams[def.myTeam].SG.speed) * 6) < ((this.NBATeams[def.myTeam].SG.speed * this.NBATeams[def.myTeam].SG.ustal) / 0x3e8))) && (this.NBATeams[def.myTeam].SG.fullName() != helper.fullName()))
                        {
                            if (runner == null)
                            {
                                runner = this.NBATeams[def.myTeam].SG;
                            }
                            else
                            {
                                trailer = this.NBATeams[def.myTeam].SG;
                            }
                        }
                        if (((helper != null) && (this.rand.Next((0x95 - this.NBATeams[def.myTeam].SF.speed) * 6) < ((this.NBATeams[def.myTeam].SF.speed * this.NBATeams[def.myTeam].SF.ustal) / 0x3e8))) && (this.NBATeams[def.myTeam].SF.fullName() != helper.fullName()))
                        {
                            if (runner == null)
                            {
                                runner = this.NBATeams[def.myTeam].SF;
                            }
                            else
                            {
                                trailer = this.NBATeams[def.myTeam].SF;
                            }
                        }
                        if (((helper != null) && (this.rand.Next((0x95 - this.NBATeams[def.myTeam].PF.speed) * 6) < ((this.NBATeams[def.myTeam].PF.speed * this.NBATeams[def.myTeam].PF.ustal) / 0x3e8))) && (this.NBATeams[def.myTeam].PF.fullName() != helper.fullName()))
                        {
                            if (runner == null)
                            {
                                runner = this.NBATeams[def.myTeam].PF;
                            }
                            else
                            {
                                trailer = this.NBATeams[def.myTeam].PF;
                            }
                        }
                        if (((helper != null) && (this.rand.Next((0x95 - this.NBATeams[def.myTeam].C.speed) * 6) < ((this.NBATeams[def.myTeam].C.speed * this.NBATeams[def.myTeam].C.ustal) / 0x3e8))) && (this.NBATeams[def.myTeam].C.fullName() != helper.fullName()))
                        {
                            if (runner == null)
                            {
                                runner = this.NBATeams[def.myTeam].C;
                            }
                            else
                            {
                                trailer = this.NBATeams[def.myTeam].C;
                            }
                        }
                        if ((runner == null) || (this.rand.Next(100) < this.rand.Next(runner.pers_def.defAw)))
                        {
                            runner = null;
                        }
                        if ((trailer == null) || (this.rand.Next(100) < this.rand.Next(trailer.pers_def.defAw)))
                        {
                            trailer = null;
                        }
                        // The commentary names helper as the passer, and Fastbreak then takes over
                        // as in the pass model.
                        if ((runner != null) || (trailer != null))
                        {
                            if (runner == null)
                            {
                                choice = this.rand.Next(3);
                                if (choice == 0)
                                {
                                    this.S((helper.fullName() + (this.eng ? " makes a fastbreak pass to " : " делает пас в отрыв на ")) + trailer.fullName());
                                }
                                if (choice == 1)
                                {
                                    this.S((helper.fullName() + (this.eng ? " makes a long pass to the running forward " : " отдаёт передачу убегающему в отрыв ")) + trailer.fullName());
                                }
                                if (choice == 2)
                                {
                                    this.S((trailer.fullName() + (this.eng ? " on the fastbreak and " : " убегает в отрыв, и ")) + helper.fullName() + (this.eng ? " gives him a long pass" : " даёт ему пас на ход"));
                                }
                            }
                            else if (((object) runner) != ((object) helper))
                            {
                                choice = this.rand.Next(3);
                                if (choice == 0)
                                {
                                    this.S((helper.fullName() + (this.eng ? " makes a long pass forward to " : " делает пас набравшему скорость ")) + runner.fullName());
                                }
                                if (choice == 1)
                                {
                                    this.S(helper.fullName() + (this.eng ? " passes the ball through the halfcourt to " : " отдаёт передачу на половину соперника убегающему в отрыв ") + runner.fullName());
                                }
                                if (choice == 2)
                                {
                                    this.S((runner.fullName() + (this.eng ? " on the fastbreak and " : " убегает в отрыв, и ")) + helper.fullName() + (this.eng ? " passes the ball to him" : " даёт ему пас на ход"));
                                }
                            }
                            this.Fastbreak(runner, trailer);
                            return 1;
                        }
                        // Possession is handed over the same way as in the pass model.
                        if (this.ekran == null)
                        {
                            if (((object) this.NBATeams[def.myTeam]) == ((object) this.home_t))
                            {
                                this.home_attack = true;
                            }
                            else
                            {
                                this.home_attack = false;
                            }
                            return 1;
                        }
                        if (this.NBATeams[def.myTeam].headCoach && (this.NBATeams[def.myTeam].g_timeouts > 0))
                        {
                            this.but_timeout.Enabled = true;
                        }
                        else
                        {
                            this.but_timeout.Enabled = false;
                        }
                        if (((object) this.NBATeams[def.myTeam]) == ((object) this.home_t))
                        {
                            this.action = 2;
                        }
                        else
                        {
                            this.action = 1;
                        }
                        return 1;
                    }
                }
                else
                {
                    // No steal off the dribble: at keeps the ball and no counter is touched.
                    return 0;
                }
            }
            // Reached only when End_game returned 3. Each team whose headCoach flag is clear gets
            // Substitude run for it before possession passes to def's team.
            if (this.hrenvam == true)
            {
                if (!this.NBATeams[at.myTeam].headCoach)
                {
                    this.Substitude(this.NBATeams[at.myTeam]);
                }
                if (!this.NBATeams[def.myTeam].headCoach)
                {
                    this.Substitude(this.NBATeams[def.myTeam]);
                }
                // When ekran is null, the flag is cleared and home_attack is set directly.
                // Otherwise the substitution button is enabled, the timeout button is set as
                // above, and action becomes 2 or 1.
                if (this.ekran == null)
                {
                    this.hrenvam = false;
                    if (((object) this.NBATeams[def.myTeam]) == ((object) this.home_t))
                    {
                        this.home_attack = true;
                    }
                    else
                    {
                        this.home_attack = false;
                    }
                    return 1;
                }
                this.but_subs.Enabled = true;
                this.hrenvam = false;
                if (this.NBATeams[def.myTeam].headCoach && (this.NBATeams[def.myTeam].g_timeouts > 0))
                {
                    this.but_timeout.Enabled = true;
                }
                else
                {
                    this.but_timeout.Enabled = false;
                }
                if (((object) this.NBATeams[def.myTeam]) == ((object) this.home_t))
                {
                    this.action = 2;
                }
                else
                {
                    this.action = 1;
                }
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Resolves one long shot by pl and returns nothing. The shot is made with probability
        /// (hard + n3pts) in 10000. It counts as both a three-point and a field-goal attempt
        /// whether or not it falls.
        /// </summary>
        public void Shot_fr_deep(CPlayer pl)
        {
            // Next(3) gives 0, 1 or 2, so exactly one lead-in line is written.
            int num = this.rand.Next(3);
            if (num == 0)
            {
                this.S(pl.fullName() + (this.eng ? " shoots a three-pointer from own half..." : " бросает трёхочковый со своей половины..."));
            }
            if (num == 1)
            {
                this.S(pl.fullName() + (this.eng ? " shoots a deep three at the last second..." : " бросает мяч с середины площадки..."));
            }
            if (num == 2)
            {
                this.S(pl.fullName() + (this.eng ? " throws the ball within the buzzer..." : " бросает мяч вместе с сиреной..."));
            }
            // num is reused as the success threshold; hard 30 and n3pts 80 give 110, a 1.1 percent
            // make.
            num = pl.hard + pl.n3pts;
            pl.st_n3p_attem++;
            this.NBATeams[pl.myTeam].g_3pa++;
            pl.st_fg_attem++;
            this.NBATeams[pl.myTeam].g_fga++;
            // Next(10000) yields 0 to 9999, so a threshold of 10000 or more makes every shot and
            // one of 0 or less makes none.
            if (this.rand.Next(0x2710) < num)
            {
                pl.st_n3p_made++;
                this.NBATeams[pl.myTeam].g_3pm++;
                pl.st_fg_made++;
                this.NBATeams[pl.myTeam].g_fgm++;
                num = this.rand.Next(3);
                if (num == 0)
                {
                    this.S(this.eng ? "Unbelievably, but the ball is in !" : "Невероятно, но мяч залетает в кольцо");
                }
                if (num == 1)
                {
                    this.S(this.eng ? "Off the glass and in. 3 points !" : "Мяч отскакивает от кольца вертикально вверх, но после проваливается в него. 3 очка");
                }
                if (num == 2)
                {
                    this.S(this.eng ? "Faultless hit !" : "Точное попадание");
                }
                // A make adds 30 to 50 to tr_n3pts and 1 to tr_hard, 3 points to the team and the
                // player, and 3 to propustil of pl's pers_def.
                pl.tr_n3pts += this.rand.Next(0x15) + 30;
                pl.tr_hard++;
                this.NBATeams[pl.myTeam].g_points = this.NBATeams[pl.myTeam].g_points + 3;
                pl.st_points = pl.st_points + 3;
                pl.pers_def.propustil = pl.pers_def.propustil + 3;
                // pl.pers_def's team is treated as the opponent. If its fastbreak tally is above
                // zero, the tally is checked against the best so far and then reset.
                if (this.NBATeams[pl.pers_def.myTeam].fastbreak > 0)
                {
                    // Outside playoff, all-rookie and all-star games, the tally is compared with
                    // s_fastb. In a playoff game that is neither all-rookie nor all-star, it is
                    // compared with p_fastb. A higher tally becomes the new best and is passed to
                    // AddRecord with the team's full name and thisGame.
                    if (!this.playOff_game && !this.all_rookie_game && !this.all_star_game)
                    {
                        if (this.NBATeams[pl.pers_def.myTeam].s_fastb < this.NBATeams[pl.pers_def.myTeam].fastbreak)
                        {
                            this.NBATeams[pl.pers_def.myTeam].s_fastb = this.NBATeams[pl.pers_def.myTeam].fastbreak;
                            this.AddRecord(this.RecSeasonGameFastbreak, this.NBATeams[pl.pers_def.myTeam].fastbreak, null, this.NBATeams[pl.pers_def.myTeam].fullName(), this.thisGame);
                        }
                    }
                    else if (!this.all_rookie_game && !this.all_star_game && (this.NBATeams[pl.pers_def.myTeam].p_fastb < this.NBATeams[pl.pers_def.myTeam].fastbreak))
                    {
                        this.NBATeams[pl.pers_def.myTeam].p_fastb = this.NBATeams[pl.pers_def.myTeam].fastbreak;
                        this.AddRecord(this.RecPlayOffGameFastbreak, this.NBATeams[pl.pers_def.myTeam].fastbreak, null, this.NBATeams[pl.pers_def.myTeam].fullName(), this.thisGame);
                    }
                    // The reset happens in every game type, including all-rookie and all-star
                    // games, where no record is checked.
                    this.NBATeams[pl.pers_def.myTeam].fastbreak = 0;
                }
                // The shooter's team adds these 3 points to its own fastbreak tally.
                this.NBATeams[pl.myTeam].fastbreak = this.NBATeams[pl.myTeam].fastbreak + 3;
            }
            else
            {
                // A miss only writes one of three commentary lines; no counter beyond the attempts
                // above is changed.
                num = this.rand.Next(3);
                if (num == 0)
                {
                    this.S(this.eng ? "Air ball" : "Мяч даже не задевает кольца");
                }
                if (num == 1)
                {
                    this.S(this.eng ? "The ball bounces off the glass and just out" : "Сквозняк. Мимо");
                }
                if (num == 2)
                {
                    this.S(this.eng ? "Only in dreams" : "Мяч ударяется в щит, но не попадает в кольцо");
                }
            }
        }
    }
}
