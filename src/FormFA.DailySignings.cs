/*
 * Settles due free-agency offers in one call by changing the shared game state in Program.MyGame,
 * then refreshes the form's budget label. Staff in freePerconal are settled first: a due offer
 * ends in a refusal, a wage-only commitment outside the season, or, in season, a call to
 * PerstoTeam that may displace a sitting coach or manager. Players in freeAgents are handled only
 * while cur_day is at most 117. Each player must pass a roster cap of 15, a budget gate, an
 * off-season position-balancing pass and a check against rival offers; they are then passed to
 * FAtoTeam or sent down the rollback path that clears the offer. The team counters player_plus,
 * budget_plus and the pred position tallies carry pending commitments between calls, so they must
 * move in step with every signing, release and rollback.
 */
using System;
using System.Windows.Forms;

namespace TBM2010
{
    public partial class FormFA : Form
    {
        /// <summary>
        /// Runs one day of signings: first staff in freePerconal, then players in freeAgents, then
        /// it refreshes the budget label. Each loop runs to its array's length; null entries are skipped.
        /// </summary>
        public void After()
        {
            // Walks freePerconal by index. Several branches step k back by one so that the same
            // slot is examined again on the next pass instead of being skipped.
            for (int k = 0; k < Program.MyGame.freePerconal.Length; k++)
            {
                if (Program.MyGame.freePerconal[k] != null)
                {
                    // Counts the staff member's decision delay down by one per call and never
                    // below zero. An entry with days_left 2 reaches 0 after two calls and is then
                    // due for resolution.
                    if (Program.MyGame.freePerconal[k].days_left > 0)
                        Program.MyGame.freePerconal[k].days_left--;

                    // Entries already marked unavailable get only the countdown above; no offer
                    // handling runs for them.
                    if (Program.MyGame.freePerconal[k].avaliable)
                    {
                        // An offer is resolved when its own countdown has run out, when the form's
                        // days field equals 1, or on cur_day 184. Day 184 forces every outstanding
                        // staff offer to settle that day whatever days_left says.
                        if (Program.MyGame.freePerconal[k].days_left == 0 || days == 1 || Program.MyGame.cur_day == 184)
                        {
                            // bestPr_team is set to 50 wherever an offer is cleared, and 50 is
                            // also the value that skips resolution, so it means no pending offer.
                            // This check keeps 50 from being used as an NBATeams index further
                            // down.
                            if (Program.MyGame.freePerconal[k].bestPr_team != 50)
                            {
                                // The Russian and English blocks apply the same rules and differ
                                // only in message text, so any change to the logic has to be made
                                // in both.
                                if (!eng)
                                {//Руский перевод функции
                                    // ne_prodlit marks a staff member who turns the offer down.
                                    // Outside the season the refusal is shown at once in a modal
                                    // box; in season it goes into the game's message log instead.
                                    if (Program.MyGame.freePerconal[k].ne_prodlit && !season)
                                    {
                                        MessageBox.Show(Program.MyGame.freePerconal[k].fullName() + " отказывается от Вашего предложения", "Отказ");

                                        // Clearing the flag, the team and the wage together puts
                                        // the entry back into the no-offer state.
                                        Program.MyGame.freePerconal[k].ne_prodlit = false;

                                        Program.MyGame.freePerconal[k].bestPr_team = 50;
                                        Program.MyGame.freePerconal[k].bestPr_wage = 0;

                                        // Stepping k back and continuing revisits this slot.
                                        // Because bestPr_team is now 50, that pass only repeats
                                        // the countdown, which lowers a positive days_left one
                                        // more time.
                                        k--;
                                        continue;
                                    }
                                    // In-season refusal: it is reported through MessageAdd, with
                                    // the person's name as the second argument, and the offer is
                                    // reset the same way as in the modal case.
                                    if (Program.MyGame.freePerconal[k].ne_prodlit && season)
                                    {
                                        Program.MyGame.MessageAdd("Контракты", Program.MyGame.freePerconal[k].fullName(), Program.MyGame.freePerconal[k].fullName() + " отказывается от Вашего предложения");

                                        Program.MyGame.freePerconal[k].ne_prodlit = false;

                                        Program.MyGame.freePerconal[k].bestPr_team = 50;
                                        Program.MyGame.freePerconal[k].bestPr_wage = 0;

                                        k--;
                                        continue;
                                    }
                                }
                                // English counterpart of the block above. Here the two refusal
                                // cases are joined with else-if, but they behave the same as the
                                // Russian ones because each ends in continue.
                                if (eng)
                                {//Англ перевод функции
                                    if (Program.MyGame.freePerconal[k].ne_prodlit && !season)
                                    {
                                        MessageBox.Show(Program.MyGame.freePerconal[k].fullName() + " has refused your offer", "Refusal");

                                        Program.MyGame.freePerconal[k].ne_prodlit = false;

                                        Program.MyGame.freePerconal[k].bestPr_team = 50;
                                        Program.MyGame.freePerconal[k].bestPr_wage = 0;

                                        k--;
                                        continue;
                                    }
                                    else if (Program.MyGame.freePerconal[k].ne_prodlit && season)
                                    {
                                        Program.MyGame.MessageAdd("Contracts", Program.MyGame.freePerconal[k].fullName(), Program.MyGame.freePerconal[k].fullName() + " has refused your offer");

                                        Program.MyGame.freePerconal[k].ne_prodlit = false;

                                        Program.MyGame.freePerconal[k].bestPr_team = 50;
                                        Program.MyGame.freePerconal[k].bestPr_wage = 0;

                                        k--;
                                        continue;
                                    }
                                }
                                // From here on the offer is accepted. The offered wage becomes the
                                // contract wage before either branch below runs.
                                Program.MyGame.freePerconal[k].wage = Program.MyGame.freePerconal[k].bestPr_wage;

                                // Outside the season the staff member is only marked unavailable
                                // with the new wage. PerstoTeam is not called for them in this
                                // method, so the entry stays in freePerconal.
                                if (!season)
                                {
                                    Program.MyGame.freePerconal[k].avaliable = false;
                                    continue;
                                }

                                bool fa = true;

                                if (!eng)
                                {//Руский перевод функции
                                    // When the target team's head coach is the user, the incoming
                                    // coach takes the role and the user's headCoach flag is
                                    // cleared. No budget charge and no add_to_FPerc call is made
                                    // for the user.
                                    if (Program.MyGame.freePerconal[k].headCoach && Program.MyGame.NBATeams[Program.MyGame.freePerconal[k].bestPr_team].bot_headCoach == Program.MyGame.user)
                                    {
                                        Program.MyGame.user.headCoach = false;
                                    }
                                    else if (Program.MyGame.freePerconal[k].headCoach && Program.MyGame.NBATeams[Program.MyGame.freePerconal[k].bestPr_team].bot_headCoach != null)
                                    {
                                        // A computer-controlled incumbent is bought out: years
                                        // times wage, scaled by 1,000,000, is taken from the team
                                        // budget and cast to long. For example, 2 years at a wage
                                        // of 1.5 removes 3,000,000.
                                        Program.MyGame.NBATeams[Program.MyGame.freePerconal[k].bestPr_team].budget = (long)(Program.MyGame.NBATeams[Program.MyGame.freePerconal[k].bestPr_team].budget - Program.MyGame.NBATeams[Program.MyGame.freePerconal[k].bestPr_team].bot_headCoach.years * Program.MyGame.NBATeams[Program.MyGame.freePerconal[k].bestPr_team].bot_headCoach.wage * 1000000);
                                        // The charge is computed before add_to_FPerc receives the
                                        // displaced coach, so the budget uses that coach's years
                                        // and wage as they were before the hand-off.
                                        Program.MyGame.add_to_FPerc(Program.MyGame.NBATeams[Program.MyGame.freePerconal[k].bestPr_team].bot_headCoach);

                                        fa = false;
                                    }
                                    else if (Program.MyGame.freePerconal[k].manager && Program.MyGame.NBATeams[Program.MyGame.freePerconal[k].bestPr_team].bot_manager == Program.MyGame.user)
                                    {
                                        // The manager case mirrors the head-coach case. When it
                                        // replaces the user, it also recomputes fa_update from
                                        // FreeSpace() of the team at MyTeam, narrowed to short.
                                        Program.MyGame.user.manager = false;

                                        Program.MyGame.fa_update = (short)Program.MyGame.NBATeams[Program.MyGame.MyTeam].FreeSpace();
                                    }
                                    else if (Program.MyGame.freePerconal[k].manager && Program.MyGame.NBATeams[Program.MyGame.freePerconal[k].bestPr_team].bot_manager != null)
                                    {
                                        // Same buy-out formula as for a head coach, applied to the
                                        // team's bot_manager before that person is passed to
                                        // add_to_FPerc.
                                        Program.MyGame.NBATeams[Program.MyGame.freePerconal[k].bestPr_team].budget = (long)(Program.MyGame.NBATeams[Program.MyGame.freePerconal[k].bestPr_team].budget - Program.MyGame.NBATeams[Program.MyGame.freePerconal[k].bestPr_team].bot_manager.years * Program.MyGame.NBATeams[Program.MyGame.freePerconal[k].bestPr_team].bot_manager.wage * 1000000);
                                        Program.MyGame.add_to_FPerc(Program.MyGame.NBATeams[Program.MyGame.freePerconal[k].bestPr_team].bot_manager);

                                        fa = false;
                                    }
                                    // Only staff with Overall() above 59 produce a news item;
                                    // weaker hires are signed without one. A member flagged as
                                    // both head coach and manager is announced only as head coach.
                                    if (Program.MyGame.freePerconal[k].headCoach && Program.MyGame.freePerconal[k].Overall() > 59)
                                    {
                                        Program.MyGame.MessageAdd("Контракты", "Новости", Program.MyGame.freePerconal[k].fullName() + " становится главным тренером " + Program.MyGame.NBATeams[Program.MyGame.freePerconal[k].bestPr_team].fullName());
                                    }
                                    else if (Program.MyGame.freePerconal[k].manager && Program.MyGame.freePerconal[k].Overall() > 59)
                                    {
                                        Program.MyGame.MessageAdd("Контракты", "Новости", Program.MyGame.freePerconal[k].fullName() + " становится главным менеджером " + Program.MyGame.NBATeams[Program.MyGame.freePerconal[k].bestPr_team].fullName());
                                    }
                                }
                                // English version of the same replacement, buy-out and news rules.
                                // It is kept as a separate if, so exactly one language block runs.
                                if (eng)
                                {
                                    if (Program.MyGame.freePerconal[k].headCoach && Program.MyGame.NBATeams[Program.MyGame.freePerconal[k].bestPr_team].bot_headCoach == Program.MyGame.user)
                                    {
                                        Program.MyGame.user.headCoach = false;
                                    }
                                    else if (Program.MyGame.freePerconal[k].headCoach && Program.MyGame.NBATeams[Program.MyGame.freePerconal[k].bestPr_team].bot_headCoach != null)
                                    {
                                        Program.MyGame.NBATeams[Program.MyGame.freePerconal[k].bestPr_team].budget = (long)(Program.MyGame.NBATeams[Program.MyGame.freePerconal[k].bestPr_team].budget - Program.MyGame.NBATeams[Program.MyGame.freePerconal[k].bestPr_team].bot_headCoach.years * Program.MyGame.NBATeams[Program.MyGame.freePerconal[k].bestPr_team].bot_headCoach.wage * 1000000);
                                        Program.MyGame.add_to_FPerc(Program.MyGame.NBATeams[Program.MyGame.freePerconal[k].bestPr_team].bot_headCoach);

                                        fa = false;
                                    }
                                    else if (Program.MyGame.freePerconal[k].manager && Program.MyGame.NBATeams[Program.MyGame.freePerconal[k].bestPr_team].bot_manager == Program.MyGame.user)
                                    {
                                        Program.MyGame.user.manager = false;

                                        Program.MyGame.fa_update = (short)Program.MyGame.NBATeams[Program.MyGame.MyTeam].FreeSpace();
                                    }
                                    else if (Program.MyGame.freePerconal[k].manager && Program.MyGame.NBATeams[Program.MyGame.freePerconal[k].bestPr_team].bot_manager != null)
                                    {
                                        Program.MyGame.NBATeams[Program.MyGame.freePerconal[k].bestPr_team].budget = (long)(Program.MyGame.NBATeams[Program.MyGame.freePerconal[k].bestPr_team].budget - Program.MyGame.NBATeams[Program.MyGame.freePerconal[k].bestPr_team].bot_manager.years * Program.MyGame.NBATeams[Program.MyGame.freePerconal[k].bestPr_team].bot_manager.wage * 1000000);
                                        Program.MyGame.add_to_FPerc(Program.MyGame.NBATeams[Program.MyGame.freePerconal[k].bestPr_team].bot_manager);

                                        fa = false;
                                    }
                                    if (Program.MyGame.freePerconal[k].headCoach && Program.MyGame.freePerconal[k].Overall() > 59)
                                    {
                                        Program.MyGame.MessageAdd("Contraacts", "News", Program.MyGame.freePerconal[k].fullName() + " becomes the head coach of the " + Program.MyGame.NBATeams[Program.MyGame.freePerconal[k].bestPr_team].fullName());
                                    }
                                    else if (Program.MyGame.freePerconal[k].manager && Program.MyGame.freePerconal[k].Overall() > 59)
                                    {
                                        Program.MyGame.MessageAdd("Contracts", "News", Program.MyGame.freePerconal[k].fullName() + " becomes the general manager of the " + Program.MyGame.NBATeams[Program.MyGame.freePerconal[k].bestPr_team].fullName());
                                    }
                                }
                                // PerstoTeam receives the person and the target team index. This
                                // runs in season for every accepted staff offer, whether or not an
                                // incumbent was replaced above.
                                Program.MyGame.PerstoTeam(Program.MyGame.freePerconal[k], Program.MyGame.freePerconal[k].bestPr_team);

                                // Stepping k back makes the next pass look at slot k again, so
                                // whatever occupies that slot after PerstoTeam is also checked in
                                // this same call.
                                k--;

                                // After each in-season hire, the user's manager and head-coach
                                // flags are cleared when the user's team no longer reports that
                                // role. The user therefore keeps a role only while the team's own
                                // flag is still set.
                                if (!Program.MyGame.NBATeams[Program.MyGame.user.myTeam].manager)
                                    Program.MyGame.user.manager = false;

                                if (!Program.MyGame.NBATeams[Program.MyGame.user.myTeam].headCoach)
                                    Program.MyGame.user.headCoach = false;
                            }
                        }
                    }
                    continue;
                }
            }
            // Player offers are processed only up to day 117. Calls after that return here, which
            // also skips the budget label refresh at the end of the method.
            if (Program.MyGame.cur_day > 117)
                return;
            // Uses the same slot-revisit pattern as the staff loop: d is stepped back after
            // refusals and after in-season signings.
            for (int d = 0; d < Program.MyGame.freeAgents.Length; d++)
            {
                if (Program.MyGame.freeAgents[d] != null)
                {
                    // Player decision countdown, handled exactly like the staff one: one step per
                    // call, never below zero.
                    if (Program.MyGame.freeAgents[d].days_left > 0)
                        Program.MyGame.freeAgents[d].days_left--;

                    if (Program.MyGame.freeAgents[d].avaliable)
                    {
                        // Day 117 is the forced deadline for player offers, matching the early
                        // return above. The form's days field equal to 1 also forces resolution.
                        if (Program.MyGame.freeAgents[d].days_left == 0 || days == 1 || Program.MyGame.cur_day == 117)
                        {
                            if (Program.MyGame.freeAgents[d].bestPr_team != 50)
                            {
                                // Refusals are checked only for offers from the team at MyTeam.
                                // Offers from other teams never pass through ne_primet handling.
                                if (Program.MyGame.freeAgents[d].bestPr_team == Program.MyGame.MyTeam)
                                {
                                    if (!eng)
                                    {//Руский перевод функции
                                        // A refused offer from the user's team also takes its
                                        // bestPr_wage off that team's budget_plus before the wage
                                        // is zeroed.
                                        if (Program.MyGame.freeAgents[d].ne_primet && !season)
                                        {
                                            MessageBox.Show(Program.MyGame.freeAgents[d].fullName() + " отказывается от Вашего предложения", "Отказ");

                                            Program.MyGame.freeAgents[d].ne_primet = false;

                                            Program.MyGame.freeAgents[d].bestPr_team = 50;
                                            // This subtraction has to come before bestPr_wage is
                                            // set to 0; in the other order nothing would be taken
                                            // off budget_plus.
                                            Program.MyGame.NBATeams[Program.MyGame.user.myTeam].budget_plus -= Program.MyGame.freeAgents[d].bestPr_wage;
                                            Program.MyGame.freeAgents[d].bestPr_wage = 0;

                                            // As in the staff loop, the revisit only re-runs the
                                            // countdown, because bestPr_team is now 50.
                                            d--;
                                            continue;

                                        }
                                        else if (Program.MyGame.freeAgents[d].ne_primet && season)
                                        {
                                            // In-season refusal from the user's team: it is logged
                                            // through MessageAdd and gets the same budget_plus
                                            // release and reset as the modal case.
                                            Program.MyGame.MessageAdd("Контракты", Program.MyGame.freeAgents[d].fullName(), Program.MyGame.freeAgents[d].fullName() + " отказывается от Вашего предложения");

                                            Program.MyGame.freeAgents[d].ne_primet = false;

                                            Program.MyGame.freeAgents[d].bestPr_team = 50;
                                            Program.MyGame.NBATeams[Program.MyGame.user.myTeam].budget_plus -= Program.MyGame.freeAgents[d].bestPr_wage;
                                            Program.MyGame.freeAgents[d].bestPr_wage = 0;

                                            d--;
                                            continue;
                                        }
                                    }
                                    else
                                    {//Англ перевод функции
                                        // English version with the same budget_plus release, reset
                                        // and revisit steps.
                                        if (Program.MyGame.freeAgents[d].ne_primet && !season)
                                        {
                                            MessageBox.Show(Program.MyGame.freeAgents[d].fullName() + " has refused your offer", "Refusal");

                                            Program.MyGame.freeAgents[d].ne_primet = false;

                                            Program.MyGame.freeAgents[d].bestPr_team = 50;
                                            Program.MyGame.NBATeams[Program.MyGame.user.myTeam].budget_plus -= Program.MyGame.freeAgents[d].bestPr_wage;
                                            Program.MyGame.freeAgents[d].bestPr_wage = 0;

                                            d--;
                                            continue;
                                        }
                                        else if (Program.MyGame.freeAgents[d].ne_primet && season)
                                        {
                                            Program.MyGame.MessageAdd("Contracts", Program.MyGame.freeAgents[d].fullName(), Program.MyGame.freeAgents[d].fullName() + " has refused your offer");

                                            Program.MyGame.freeAgents[d].ne_primet = false;

                                            Program.MyGame.freeAgents[d].bestPr_team = 50;
                                            Program.MyGame.NBATeams[Program.MyGame.user.myTeam].budget_plus -= Program.MyGame.freeAgents[d].bestPr_wage;
                                            Program.MyGame.freeAgents[d].bestPr_wage = 0;

                                            d--;
                                            continue;
                                        }
                                    }

                                }
                                // A signing needs a free roster place: current players plus
                                // pending signings (player_plus) must total under 15. A team at 13
                                // with 1 pending still accepts; 14 with 1 pending does not. The
                                // nested budget gate then passes if free_budget() covers
                                // want_wage, if want_wage is below 1, or if the team has its
                                // president or manager flag set. Failing either check falls
                                // through to the rollback label.
                                if (Program.MyGame.NBATeams[Program.MyGame.freeAgents[d].bestPr_team].kolvo_players() + Program.MyGame.NBATeams[Program.MyGame.freeAgents[d].bestPr_team].player_plus < 15)
                                {
                                    //BUDGET FIX
                                    if (Program.MyGame.NBATeams[Program.MyGame.freeAgents[d].bestPr_team].free_budget() >= Program.MyGame.freeAgents[d].want_wage || Program.MyGame.freeAgents[d].want_wage < 1 || Program.MyGame.NBATeams[Program.MyGame.freeAgents[d].bestPr_team].president || Program.MyGame.NBATeams[Program.MyGame.freeAgents[d].bestPr_team].manager)
                                    {
                                        #region fix belych pyaten
                                        // Position balancing runs only outside the season. If the
                                        // target team is crowded at a position the signing agent
                                        // shares, the weakest pending agent at that position may
                                        // be released.
                                        if (!season)
                                        {
                                            // Each rostered player adds 2 to the count for its
                                            // pos1 and 1 for its pos2, over roster slots 0 to 14.
                                            // A player listed C then PF adds 2 to C and 1 to PF.
                                            int C = 0, PF = 0, SF = 0, SG = 0, PG = 0;
                                            for (int k = 0; k < 15; k++)
                                            {
                                                if (Program.MyGame.NBATeams[Program.MyGame.freeAgents[d].bestPr_team].roster[k] != null)
                                                {
                                                    if (Program.MyGame.NBATeams[Program.MyGame.freeAgents[d].bestPr_team].roster[k].pos1 == "C")
                                                        C += 2;

                                                    if (Program.MyGame.NBATeams[Program.MyGame.freeAgents[d].bestPr_team].roster[k].pos2 == "C")
                                                        C += 1;


                                                    if (Program.MyGame.NBATeams[Program.MyGame.freeAgents[d].bestPr_team].roster[k].pos1 == "PF")
                                                        PF += 2;

                                                    if (Program.MyGame.NBATeams[Program.MyGame.freeAgents[d].bestPr_team].roster[k].pos2 == "PF")
                                                        PF += 1;


                                                    if (Program.MyGame.NBATeams[Program.MyGame.freeAgents[d].bestPr_team].roster[k].pos1 == "SF")
                                                        SF += 2;

                                                    if (Program.MyGame.NBATeams[Program.MyGame.freeAgents[d].bestPr_team].roster[k].pos2 == "SF")
                                                        SF += 1;


                                                    if (Program.MyGame.NBATeams[Program.MyGame.freeAgents[d].bestPr_team].roster[k].pos1 == "SG")
                                                        SG += 2;

                                                    if (Program.MyGame.NBATeams[Program.MyGame.freeAgents[d].bestPr_team].roster[k].pos2 == "SG")
                                                        SG += 1;


                                                    if (Program.MyGame.NBATeams[Program.MyGame.freeAgents[d].bestPr_team].roster[k].pos1 == "PG")
                                                        PG += 2;

                                                    if (Program.MyGame.NBATeams[Program.MyGame.freeAgents[d].bestPr_team].roster[k].pos2 == "PG")
                                                        PG += 1;
                                                }
                                            }

                                            // The pred fields hold the same weights for pending
                                            // signings, so the totals cover both the roster and
                                            // the incoming players. For example, two C starters
                                            // (4) plus one backup C (1) plus predC 2 gives C = 7,
                                            // above the limit of 5.
                                            C += Program.MyGame.NBATeams[Program.MyGame.freeAgents[d].bestPr_team].predC;
                                            PF += Program.MyGame.NBATeams[Program.MyGame.freeAgents[d].bestPr_team].predPF;
                                            SF += Program.MyGame.NBATeams[Program.MyGame.freeAgents[d].bestPr_team].predSF;
                                            SG += Program.MyGame.NBATeams[Program.MyGame.freeAgents[d].bestPr_team].predSG;
                                            PG += Program.MyGame.NBATeams[Program.MyGame.freeAgents[d].bestPr_team].predPG;

                                            // min starts at the signing agent's own polezn()
                                            // truncated to int, and only strictly lower values
                                            // replace it. If polezn() gives 55.7, min is 55, and a
                                            // rival at 55.3 does not count as lower.
                                            int min = (int)Program.MyGame.freeAgents[d].polezn();
                                            // 1000 means that no candidate was found. change is
                                            // set only when the chosen index differs from d.
                                            int n = 1000;
                                            bool change = false;
                                            // Each of the five checks needs four things: the
                                            // position total above 5, both agents sharing that
                                            // position by position().Contains, an available
                                            // candidate with the same bestPr_team, and a polezn()
                                            // below the current min. Later checks compare against
                                            // the min already lowered by earlier ones.
                                            for (int k = 0; k < Program.MyGame.freeAgents.Length; k++)
                                            {
                                                if (Program.MyGame.freeAgents[k] != null)
                                                {
                                                    // Center check. When it succeeds, both min and n
                                                    // move to this candidate, and the following position
                                                    // checks on the same k can only improve on it.
                                                    if (C > 5 && Program.MyGame.freeAgents[k].avaliable && Program.MyGame.freeAgents[k].bestPr_team == Program.MyGame.freeAgents[d].bestPr_team && Program.MyGame.freeAgents[k].position().Contains("C") && Program.MyGame.freeAgents[d].position().Contains("C") && Program.MyGame.freeAgents[k].polezn() < min)
                                                    {
                                                        min = (int)Program.MyGame.freeAgents[k].polezn();
                                                        n = k;
                                                        if (n != d)
                                                            change = true;
                                                    }
                                                    if (PF > 5 && Program.MyGame.freeAgents[k].avaliable && Program.MyGame.freeAgents[k].bestPr_team == Program.MyGame.freeAgents[d].bestPr_team && Program.MyGame.freeAgents[k].position().Contains("PF") && Program.MyGame.freeAgents[d].position().Contains("PF") && Program.MyGame.freeAgents[k].polezn() < min)
                                                    {
                                                        min = (int)Program.MyGame.freeAgents[k].polezn();
                                                        n = k;
                                                        if (n != d)
                                                            change = true;
                                                    }
                                                    if (SF > 5 && Program.MyGame.freeAgents[k].avaliable && Program.MyGame.freeAgents[k].bestPr_team == Program.MyGame.freeAgents[d].bestPr_team && Program.MyGame.freeAgents[k].position().Contains("SF") && Program.MyGame.freeAgents[d].position().Contains("SF") && Program.MyGame.freeAgents[k].polezn() < min)
                                                    {
                                                        min = (int)Program.MyGame.freeAgents[k].polezn();
                                                        n = k;
                                                        if (n != d)
                                                            change = true;
                                                    }
                                                    if (SG > 5 && Program.MyGame.freeAgents[k].avaliable && Program.MyGame.freeAgents[k].bestPr_team == Program.MyGame.freeAgents[d].bestPr_team && Program.MyGame.freeAgents[k].position().Contains("SG") && Program.MyGame.freeAgents[d].position().Contains("SG") && Program.MyGame.freeAgents[k].polezn() < min)
                                                    {
                                                        min = (int)Program.MyGame.freeAgents[k].polezn();
                                                        n = k;
                                                        if (n != d)
                                                            change = true;
                                                    }
                                                    if (PG > 5 && Program.MyGame.freeAgents[k].avaliable && Program.MyGame.freeAgents[k].bestPr_team == Program.MyGame.freeAgents[d].bestPr_team && Program.MyGame.freeAgents[k].position().Contains("PG") && Program.MyGame.freeAgents[d].position().Contains("PG") && Program.MyGame.freeAgents[k].polezn() < min)
                                                    {
                                                        min = (int)Program.MyGame.freeAgents[k].polezn();
                                                        n = k;
                                                        if (n != d)
                                                            change = true;
                                                    }
                                                }
                                            }


                                            // The lowest-rated overlapping agent is released only
                                            // if one was found, it differs from d, and its team
                                            // does not have the manager flag set.
                                            if (n != 1000 && change && !Program.MyGame.NBATeams[Program.MyGame.freeAgents[n].bestPr_team].manager)
                                            {
                                                // The released agent's weights come off the pred
                                                // counters with the same 2 and 1 scheme the tally
                                                // used, which keeps pred in step with the pending
                                                // signings that remain.
                                                if (Program.MyGame.freeAgents[n].pos1 == "C")
                                                    Program.MyGame.NBATeams[Program.MyGame.freeAgents[n].bestPr_team].predC -= 2;

                                                if (Program.MyGame.freeAgents[n].pos2 == "C")
                                                    Program.MyGame.NBATeams[Program.MyGame.freeAgents[n].bestPr_team].predC -= 1;


                                                if (Program.MyGame.freeAgents[n].pos1 == "PF")
                                                    Program.MyGame.NBATeams[Program.MyGame.freeAgents[n].bestPr_team].predPF -= 2;

                                                if (Program.MyGame.freeAgents[n].pos2 == "PF")
                                                    Program.MyGame.NBATeams[Program.MyGame.freeAgents[n].bestPr_team].predPF -= 1;


                                                if (Program.MyGame.freeAgents[n].pos1 == "SF")
                                                    Program.MyGame.NBATeams[Program.MyGame.freeAgents[n].bestPr_team].predSF -= 2;

                                                if (Program.MyGame.freeAgents[n].pos2 == "SF")
                                                    Program.MyGame.NBATeams[Program.MyGame.freeAgents[n].bestPr_team].predSF -= 1;


                                                if (Program.MyGame.freeAgents[n].pos1 == "SG")
                                                    Program.MyGame.NBATeams[Program.MyGame.freeAgents[n].bestPr_team].predSG -= 2;

                                                if (Program.MyGame.freeAgents[n].pos2 == "SG")
                                                    Program.MyGame.NBATeams[Program.MyGame.freeAgents[n].bestPr_team].predSG -= 1;


                                                if (Program.MyGame.freeAgents[n].pos1 == "PG")
                                                    Program.MyGame.NBATeams[Program.MyGame.freeAgents[n].bestPr_team].predPG -= 2;

                                                if (Program.MyGame.freeAgents[n].pos2 == "PG")
                                                    Program.MyGame.NBATeams[Program.MyGame.freeAgents[n].bestPr_team].predPG -= 1;

                                                // The released agent becomes available again with no
                                                // offer, so other teams can bid on it in later
                                                // calls.
                                                Program.MyGame.freeAgents[n].avaliable = true;
                                                Program.MyGame.freeAgents[n].bestPr_team = 50;
                                                Program.MyGame.freeAgents[n].bestPr_wage = 0;
                                                if (Program.MyGame.user.myTeam == Program.MyGame.freeAgents[d].bestPr_team && Program.MyGame.NBATeams[Program.MyGame.user.myTeam].manager)
                                                    Program.MyGame.NBATeams[Program.MyGame.user.myTeam].budget_plus -= Program.MyGame.freeAgents[d].bestPr_wage;
                                            }
                                        }
                                        #endregion
                                        // For teams other than the user's, a later agent s can
                                        // take priority over d. This happens when s is also due
                                        // today for the same team, both wages are above 1 but
                                        // together exceed free_budget(), and s either shares no
                                        // position with d or shares one and has a higher polezn().
                                        // In that case d is sent to rollback.
                                        if (Program.MyGame.freeAgents[d].bestPr_team != Program.MyGame.user.myTeam)
                                        {
                                            for (int s = d + 1; s < Program.MyGame.freeAgents.Length; s++)
                                            {
                                                // Example: free_budget() is 10, d has an offer of 6
                                                // and s has one of 5, so 11 > 10. If s plays a
                                                // different position, d goes to rollback and s is
                                                // settled on its own pass.
                                                if (Program.MyGame.freeAgents[s] != null && Program.MyGame.freeAgents[s].avaliable && Program.MyGame.freeAgents[s].days_left == 0 && Program.MyGame.freeAgents[s].bestPr_team == Program.MyGame.freeAgents[d].bestPr_team && Program.MyGame.freeAgents[s].bestPr_wage + Program.MyGame.freeAgents[d].bestPr_wage > Program.MyGame.NBATeams[Program.MyGame.freeAgents[d].bestPr_team].free_budget() && Program.MyGame.freeAgents[d].bestPr_wage > 1 && Program.MyGame.freeAgents[s].bestPr_wage > 1 && ((!Program.MyGame.freeAgents[s].position().Contains(Program.MyGame.freeAgents[d].pos1) && !Program.MyGame.freeAgents[s].position().Contains(Program.MyGame.freeAgents[d].pos2)) || ((Program.MyGame.freeAgents[s].position().Contains(Program.MyGame.freeAgents[d].pos1) || Program.MyGame.freeAgents[s].position().Contains(Program.MyGame.freeAgents[d].pos2)) && Program.MyGame.freeAgents[s].polezn() > Program.MyGame.freeAgents[d].polezn())))
                                                    goto rollback;
                                            }
                                        }

                                        // Accepted: the agent is marked unavailable and counted as
                                        // one more pending player for the team.
                                        Program.MyGame.freeAgents[d].avaliable = false;
                                        Program.MyGame.NBATeams[Program.MyGame.freeAgents[d].bestPr_team].player_plus++;
                                        // budget_plus is raised for every team but the user's
                                        // managed one, whose offer already reserved it (FormFA.OfferLink.cs).
                                        if (Program.MyGame.user.myTeam != Program.MyGame.freeAgents[d].bestPr_team || !Program.MyGame.NBATeams[Program.MyGame.user.myTeam].manager)
                                            Program.MyGame.NBATeams[Program.MyGame.freeAgents[d].bestPr_team].budget_plus += Program.MyGame.freeAgents[d].bestPr_wage;

                                        // In season the signing is completed now. Outside the
                                        // season the agent stays unavailable in freeAgents with
                                        // the team's pending counters raised.
                                        if (season)
                                        {
                                            Program.MyGame.freeAgents[d].avaliable = true;
                                            // A new Random is created for each signing and is used
                                            // only to choose between two news wordings.
                                            Random r = new Random();

                                            // The contract first takes the agent's requested
                                            // terms, and each prev_ field is set to the same value
                                            // as its current field.
                                            Program.MyGame.freeAgents[d].percent = Program.MyGame.freeAgents[d].want_percent;
                                            Program.MyGame.freeAgents[d].prev_percent = Program.MyGame.freeAgents[d].percent;
                                            Program.MyGame.freeAgents[d].wage = Program.MyGame.freeAgents[d].bestPr_wage;
                                            Program.MyGame.freeAgents[d].prev_wage = Program.MyGame.freeAgents[d].wage;

                                            // price is 10, or 20 when expir is below 4. It is
                                            // subtracted in the greed formula below.
                                            int price = 10;
                                            if (Program.MyGame.freeAgents[d].expir < 4)
                                                price = 20;
                                            // greed is computed only on cur_day 0, as (1 -
                                            // want_wage / Overall()) * 100, minus price, minus
                                            // twice want_years. With want_wage 0, expir 2 and
                                            // want_years 2, it is 100 - 20 - 4 = 76.
                                            if (Program.MyGame.cur_day == 0)
                                                Program.MyGame.freeAgents[d].greed = (int)((1.0 - (Program.MyGame.freeAgents[d].want_wage / Program.MyGame.freeAgents[d].Overall())) * 100 - price - Program.MyGame.freeAgents[d].want_years * 2);
                                            Program.MyGame.freeAgents[d].years = Program.MyGame.freeAgents[d].want_years;
                                            Program.MyGame.freeAgents[d].prev_years = Program.MyGame.freeAgents[d].years;
                                            Program.MyGame.freeAgents[d].role_in_team = Program.MyGame.freeAgents[d].want_role;
                                            Program.MyGame.freeAgents[d].prev_role = Program.MyGame.freeAgents[d].role_in_team;

                                            // A non-negative predl_perc means proposed terms are
                                            // recorded. They replace the requested percent, years
                                            // and role, while the wage stays at bestPr_wage.
                                            if (Program.MyGame.freeAgents[d].predl_perc >= 0)
                                            {
                                                Program.MyGame.freeAgents[d].percent = Program.MyGame.freeAgents[d].predl_perc;
                                                Program.MyGame.freeAgents[d].prev_percent = Program.MyGame.freeAgents[d].percent;
                                                Program.MyGame.freeAgents[d].years = Program.MyGame.freeAgents[d].predl_years;
                                                Program.MyGame.freeAgents[d].prev_years = Program.MyGame.freeAgents[d].years;
                                                Program.MyGame.freeAgents[d].role_in_team = Program.MyGame.freeAgents[d].predl_role;
                                                Program.MyGame.freeAgents[d].prev_role = Program.MyGame.freeAgents[d].role_in_team;
                                            }


                                            // The pending counters raised above are lowered again
                                            // because the signing is handed over now. For the
                                            // user's managed team, budget_plus was not raised
                                            // above, so this subtraction takes off the amount its
                                            // offer had reserved.
                                            Program.MyGame.NBATeams[Program.MyGame.freeAgents[d].bestPr_team].player_plus--;
                                            Program.MyGame.NBATeams[Program.MyGame.freeAgents[d].bestPr_team].budget_plus -= Program.MyGame.freeAgents[d].bestPr_wage;

                                            // Russian suffix for the year count: 1 gets the
                                            // singular form, counts above 4 get the form used for
                                            // five or more, and the default covers 2 to 4.
                                            if (!eng)
                                            {//Руский перевод функции
                                                string s1 = " года.";
                                                if (Program.MyGame.freeAgents[d].want_years == 1)
                                                    s1 = " год";
                                                else if (Program.MyGame.freeAgents[d].want_years > 4)
                                                    s1 = " лет";
                                                // For the user's managed team the message prints
                                                // predl_years, so the suffix is re-checked against
                                                // it for the 1 and above-4 cases.
                                                if (Program.MyGame.user.myTeam == Program.MyGame.freeAgents[d].bestPr_team && Program.MyGame.NBATeams[Program.MyGame.user.myTeam].manager)
                                                {
                                                    if (Program.MyGame.freeAgents[d].predl_years == 1)
                                                        s1 = " год";
                                                    else if (Program.MyGame.freeAgents[d].predl_years > 4)
                                                        s1 = " лет";
                                                }
                                                // The user's own managed signing always gets a
                                                // message with the proposed years. Signings by other
                                                // teams are announced only when Overall() is above
                                                // 59.
                                                if (season && Program.MyGame.user.myTeam == Program.MyGame.freeAgents[d].bestPr_team && Program.MyGame.NBATeams[Program.MyGame.user.myTeam].manager)
                                                {
                                                    Program.MyGame.MessageAdd("Контракты", "Новости", Program.MyGame.freeAgents[d].fullName() + " (" + Program.MyGame.freeAgents[d].position() + ") согласился с Вашим предложением и подписал контракт с " + Program.MyGame.NBATeams[Program.MyGame.freeAgents[d].bestPr_team].fullName() + " сроком на " + Program.MyGame.freeAgents[d].predl_years + s1);
                                                }
                                                else

                                                    if (season)
                                                {
                                                    if (Program.MyGame.user.myTeam != Program.MyGame.freeAgents[d].bestPr_team || !Program.MyGame.NBATeams[Program.MyGame.user.myTeam].manager)
                                                    {
                                                        // For those signings, r.Next(2) picks one of two
                                                        // wordings at even odds. Both branches require
                                                        // Overall() above 59, so weaker signings produce no
                                                        // news.
                                                        if (Program.MyGame.freeAgents[d].Overall() > 59 && r.Next(2) == 0)
                                                        {

                                                            Program.MyGame.MessageAdd("Контракты", "Новости", Program.MyGame.NBATeams[Program.MyGame.freeAgents[d].bestPr_team].fullName() + " заключили контракт со свободным агентом " + Program.MyGame.freeAgents[d].fullName() + " (" + Program.MyGame.freeAgents[d].position() + ") сроком на " + Program.MyGame.freeAgents[d].want_years + s1);
                                                        }
                                                        else
                                                            if (season)
                                                        {
                                                            if (Program.MyGame.user.myTeam != Program.MyGame.freeAgents[d].bestPr_team || !Program.MyGame.NBATeams[Program.MyGame.user.myTeam].manager)
                                                            {
                                                                if (Program.MyGame.freeAgents[d].Overall() > 59)
                                                                {
                                                                    Program.MyGame.MessageAdd("Контракты", "Новости", Program.MyGame.NBATeams[Program.MyGame.freeAgents[d].bestPr_team].fullName() + " пришли к соглашению со свободным агентом " + Program.MyGame.freeAgents[d].fullName() + " (" + Program.MyGame.freeAgents[d].position() + ") и подписали с ним контракт сроком на " + Program.MyGame.freeAgents[d].want_years + s1);
                                                                }
                                                            }
                                                        }
                                                    }
                                                }

                                            }
                                            else
                                            {
                                                // English only tells 1 apart from every other count.
                                                // The user's managed team re-checks it against
                                                // predl_years.
                                                string s1 = " year";
                                                if (Program.MyGame.freeAgents[d].want_years != 1)
                                                    s1 = " years";

                                                if (Program.MyGame.user.myTeam == Program.MyGame.freeAgents[d].bestPr_team && Program.MyGame.NBATeams[Program.MyGame.user.myTeam].manager)
                                                {
                                                    if (Program.MyGame.freeAgents[d].predl_years == 1)
                                                        s1 = " year";
                                                    else s1 = " years";
                                                }
                                                // Same split as the Russian block: the user's
                                                // managed signing is reported with the proposed
                                                // years, and other signings with want_years.
                                                if (season && Program.MyGame.user.myTeam == Program.MyGame.freeAgents[d].bestPr_team && Program.MyGame.NBATeams[Program.MyGame.user.myTeam].manager)
                                                {
                                                    Program.MyGame.MessageAdd("Contracts", "News", Program.MyGame.freeAgents[d].fullName() + " (" + Program.MyGame.freeAgents[d].position() + ") has accepted your offer and has signed the contract with the " + Program.MyGame.NBATeams[Program.MyGame.freeAgents[d].bestPr_team].fullName() + " for the period of " + Program.MyGame.freeAgents[d].predl_years + s1);
                                                }
                                                else
                                                    if (season)
                                                {
                                                    // Other teams' signings with Overall() above 59 get
                                                    // one of two wordings, chosen by r.Next(2).
                                                    if (Program.MyGame.user.myTeam != Program.MyGame.freeAgents[d].bestPr_team || !Program.MyGame.NBATeams[Program.MyGame.user.myTeam].manager)
                                                    {
                                                        if (Program.MyGame.freeAgents[d].Overall() > 59 && r.Next(2) == 0)
                                                        {
                                                            Program.MyGame.MessageAdd("Contracts", "News", "The " + Program.MyGame.NBATeams[Program.MyGame.freeAgents[d].bestPr_team].fullName() + " have contracted with free agent " + Program.MyGame.freeAgents[d].fullName() + " (" + Program.MyGame.freeAgents[d].position() + ") for the period of " + Program.MyGame.freeAgents[d].want_years + s1);
                                                        }
                                                        else
                                                            if (season)
                                                        {
                                                            if (Program.MyGame.user.myTeam != Program.MyGame.freeAgents[d].bestPr_team || !Program.MyGame.NBATeams[Program.MyGame.user.myTeam].manager)
                                                            {
                                                                if (Program.MyGame.freeAgents[d].Overall() > 59)
                                                                {
                                                                    Program.MyGame.MessageAdd("Contracts", "News", "The " + Program.MyGame.NBATeams[Program.MyGame.freeAgents[d].bestPr_team].fullName() + " have come to agreement with free agent " + Program.MyGame.freeAgents[d].fullName() + " (" + Program.MyGame.freeAgents[d].position() + ") and have signed him for " + Program.MyGame.freeAgents[d].want_years + s1);
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }

                                            // FAtoTeam receives the agent and the target team
                                            // index after the pending counters have been lowered
                                            // and the contract terms set.
                                            Program.MyGame.FAtoTeam(Program.MyGame.freeAgents[d], Program.MyGame.freeAgents[d].bestPr_team);

                                            // Revisits slot d for the same reason as in the staff
                                            // loop.
                                            d--;
                                        }
                                        // Every accepted path, in season or not, jumps past the
                                        // rollback block to the next slot.
                                        goto neoff;
                                    }
                                }
                            // Reached when the roster cap or the budget gate fails, or when a
                            // rival offer wins. The agent's 2 and 1 position weights are
                            // subtracted from the target team's pred counters.
                            rollback:
                                if (Program.MyGame.freeAgents[d].pos1 == "C")
                                    Program.MyGame.NBATeams[Program.MyGame.freeAgents[d].bestPr_team].predC -= 2;

                                if (Program.MyGame.freeAgents[d].pos2 == "C")
                                    Program.MyGame.NBATeams[Program.MyGame.freeAgents[d].bestPr_team].predC -= 1;


                                if (Program.MyGame.freeAgents[d].pos1 == "PF")
                                    Program.MyGame.NBATeams[Program.MyGame.freeAgents[d].bestPr_team].predPF -= 2;

                                if (Program.MyGame.freeAgents[d].pos2 == "PF")
                                    Program.MyGame.NBATeams[Program.MyGame.freeAgents[d].bestPr_team].predPF -= 1;


                                if (Program.MyGame.freeAgents[d].pos1 == "SF")
                                    Program.MyGame.NBATeams[Program.MyGame.freeAgents[d].bestPr_team].predSF -= 2;

                                if (Program.MyGame.freeAgents[d].pos2 == "SF")
                                    Program.MyGame.NBATeams[Program.MyGame.freeAgents[d].bestPr_team].predSF -= 1;


                                if (Program.MyGame.freeAgents[d].pos1 == "SG")
                                    Program.MyGame.NBATeams[Program.MyGame.freeAgents[d].bestPr_team].predSG -= 2;

                                if (Program.MyGame.freeAgents[d].pos2 == "SG")
                                    Program.MyGame.NBATeams[Program.MyGame.freeAgents[d].bestPr_team].predSG -= 1;


                                if (Program.MyGame.freeAgents[d].pos1 == "PG")
                                    Program.MyGame.NBATeams[Program.MyGame.freeAgents[d].bestPr_team].predPG -= 2;

                                if (Program.MyGame.freeAgents[d].pos2 == "PG")
                                    Program.MyGame.NBATeams[Program.MyGame.freeAgents[d].bestPr_team].predPG -= 1;

                                // Failures by other teams are reported in season only for agents
                                // with Overall() above 64. The user's managed team instead gets a
                                // modal box and has bestPr_wage taken off its budget_plus.
                                if (!eng)
                                {
                                    if (season && Program.MyGame.user.myTeam != Program.MyGame.freeAgents[d].bestPr_team && Program.MyGame.freeAgents[d].Overall() > 64)
                                    {
                                        Program.MyGame.MessageAdd("Контракты", "Новости", "The " + Program.MyGame.NBATeams[Program.MyGame.freeAgents[d].bestPr_team].fullName() + " не смогли договориться с " + Program.MyGame.freeAgents[d].fullName() + " (" + Program.MyGame.freeAgents[d].position() + ") о подписании с ним контракта");
                                    }
                                    if (Program.MyGame.user.myTeam == Program.MyGame.freeAgents[d].bestPr_team && Program.MyGame.NBATeams[Program.MyGame.user.myTeam].manager)
                                    {
                                        MessageBox.Show(Program.MyGame.freeAgents[d].fullName() + " не может присоединиться к Вашей команде из-за переполнения состава", "Откат");
                                        Program.MyGame.NBATeams[Program.MyGame.user.myTeam].budget_plus -= Program.MyGame.freeAgents[d].bestPr_wage;
                                    }
                                }
                                else{
                                    // English version of the same two reports, with the same
                                    // thresholds and the same budget_plus release for the user.
                                    if (season && Program.MyGame.user.myTeam != Program.MyGame.freeAgents[d].bestPr_team && Program.MyGame.freeAgents[d].Overall() > 64)
                                    {
                                        Program.MyGame.MessageAdd("Contracts", "News", Program.MyGame.NBATeams[Program.MyGame.freeAgents[d].bestPr_team].fullName() + " haven't agreed with " + Program.MyGame.freeAgents[d].fullName() + " (" + Program.MyGame.freeAgents[d].position() + ") about the contract signing");
                                    }
                                    if (Program.MyGame.user.myTeam == Program.MyGame.freeAgents[d].bestPr_team && Program.MyGame.NBATeams[Program.MyGame.user.myTeam].manager)
                                    {
                                        MessageBox.Show(Program.MyGame.freeAgents[d].fullName() + " cannot join your team because of roster overflow", "Rollback");
                                        Program.MyGame.NBATeams[Program.MyGame.user.myTeam].budget_plus -= Program.MyGame.freeAgents[d].bestPr_wage;
                                    }
                                }

                                // The offer is cleared last, after every message and the pred
                                // updates have read bestPr_team. The agent is still available, so
                                // other teams can bid on it in later calls.
                                Program.MyGame.freeAgents[d].bestPr_team = 50;
                                Program.MyGame.freeAgents[d].bestPr_wage = 0;
                            }
                        }
                    }
                // Jump target for accepted signings; continue moves on to the next slot.
                neoff: { continue; }
                }
            }
            #region update
            // Cap room for the user's team: Budget_pl() minus Vse_ContrD(), then minus the
            // bestPr_wage of every unavailable agent whose offer targets that team. That includes
            // off-season signings still waiting in freeAgents.
            double budget_free = Program.MyGame.NBATeams[Program.MyGame.user.myTeam].Budget_pl() - Program.MyGame.NBATeams[Program.MyGame.user.myTeam].Vse_ContrD();
            for (int k = 0; k < Program.MyGame.freeAgents.Length; k++)
            {
                if (Program.MyGame.freeAgents[k] != null)
                {
                    if (!Program.MyGame.freeAgents[k].avaliable && Program.MyGame.freeAgents[k].bestPr_team == Program.MyGame.user.myTeam)
                        budget_free -= Program.MyGame.freeAgents[k].bestPr_wage;

                    continue;
                }
            }

            // Converting to decimal and rounding gives two places for display. decimal.Round uses
            // round-half-to-even by default, so an exact midpoint goes to the even digit.
            decimal z = new decimal(budget_free);
            z = decimal.Round(z, 2);

            // Total club money from Budget(), rounded the same way for the alternative label text.
            decimal z2 = new decimal(Program.MyGame.NBATeams[Program.MyGame.user.myTeam].Budget());
            z2 = decimal.Round(z2, 2);
            if (!eng)
            {//Рус перевод функции
                label_bud.Text = "свободные средства в бюджете для игроков : " + z + " млн.$";
                // radioButton2 switches the label from cap room to total money. The cap-room text
                // is written first and then replaced when the button is checked.
                if (radioButton2.Checked)
                {
                    label_bud.Text = "общие средства клуба : " + z2 + " млн.$";
                }
            }
            else{//Анг перевод функции
                // English labels, chosen by the same radioButton2 rule and using the same two
                // rounded values.
                label_bud.Text = "your cap room is : " + z + " m $";
                if (radioButton2.Checked)
                {
                    label_bud.Text = "your total money is : " + z2 + " m $";
                }
            }

        }
        #endregion
    }
}
