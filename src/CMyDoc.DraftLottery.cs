/*
 * Handles three chores over shared league state held in NBATeams and kolvo_teams. draft_lottery
 * fills five list boxes with the current year's draft order and rebuilds draftOrder. It pairs each
 * place above 16 with a weight from a table chosen by league size and finds who holds each team's
 * pick. Sort_FA and Sort_Perc rebuild freeAgents and freePerconal in place, grouped by position or
 * specialty code and ranked by Overall(), and they use the avaliable flag as scratch state.
 * TradeProgresses counts down pending trade packs, then settles each one either automatically or
 * by asking the user in a modal dialog while a timer is paused.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace TBM2010
{
    public partial class CMyDoc : System.IDisposable
    {
        /// <summary>
        /// lb gets the lottery pick holders, lb2 their weights, lb3 the numbers 1 to
        /// kolvo_teams-16, lb5 the rest, and lb6 the holders for places 16 down to 1. Only lb and
        /// lb2 are cleared here, so a repeated call adds to whatever lb3, lb5 and lb6 already hold.
        /// It also writes the first-round picks of places 16..1 and every second-round pick into
        /// draftOrder, but it does not fill the lottery slots.
        /// </summary>
        public void draft_lottery(ListBox lb, ListBox lb2, ListBox lb3, ListBox lb5, ListBox lb6)
        {
            // chances is filled only when kolvo_teams is from 30 to 42. Each table has kolvo_teams
            // - 16 entries in descending order, one per place from kolvo_teams down to 17.
            double[] chances = null;
            if (kolvo_teams == 42)
            {
                chances = new double[26] { 7.5, 5.34, 5.31, 4, 3.57, 3, 2.64, 2,
                    1.89, 1.75, 1.5, 1.33, 1.25, 1.08, 1.05, 1,0.87, 0.75, 0.57, 0.42,0.42, 0.35, 0.24, 0.21,0.18, 0.15 };
            }
            if (kolvo_teams == 41)
            {
                chances = new double[25] { 7.5, 5.34, 5.31, 4, 3.57, 3, 2.64, 2,
                    1.89, 1.75, 1.5, 1.33, 1.25, 1.08, 1.05, 1, 0.75, 0.57, 0.42,0.42, 0.35, 0.24, 0.21,0.18, 0.15 };
            }
            if (kolvo_teams == 40)
            {
                chances = new double[24] { 7.5, 5.34, 5.31, 3.57, 3, 2.64, 2,
                    1.89, 1.75, 1.5, 1.33, 1.25,1.08,1.05, 1, 0.75, 0.57, 0.42,0.42, 0.35, 0.24, 0.21,0.18, 0.15 };
            }
            if (kolvo_teams == 39)
            {
                chances = new double[23] { 7.5, 5.34, 5.31, 3.57, 2.64, 2,
                    1.89, 1.75, 1.5, 1.33, 1.25,1.08,1.05, 1, 0.75, 0.57, 0.42,0.42, 0.35, 0.24, 0.21,0.18, 0.15 };
            }
            if (kolvo_teams == 38)
            {
                chances = new double[22] { 7.5, 5.34, 5.31, 3.57, 2.64, 1.89,
                    1.75, 1.5, 1.33, 1.25,1.08,1.05, 1, 0.75, 0.57, 0.42,0.42, 0.35, 0.24, 0.21,0.18, 0.15 };
            }
            if (kolvo_teams == 37)
            {
                chances = new double[21] { 7.5, 5.34, 5.31, 3.57, 2.64, 1.89,
                    1.5, 1.33, 1.25,1.08,1.05, 1, 0.75, 0.57, 0.42,0.42, 0.35, 0.24, 0.21,0.18, 0.15 };
            }
            if (kolvo_teams == 36)
            {
                chances = new double[20] { 7.5, 5.34, 5.31, 3.57, 2.64, 1.89,
                    1.33, 1.25,1.08,1.05, 1, 0.75, 0.57, 0.42,0.42, 0.35, 0.24, 0.21,0.18, 0.15 };
            }
            if (kolvo_teams == 35)
            {
                chances = new double[19] { 7.5, 5.34, 5.31, 3.57, 2.64, 1.89,
                    1.25,1.08,1.05, 1, 0.75, 0.57, 0.42,0.42, 0.35, 0.24, 0.21,0.18, 0.15 };
            }
            if (kolvo_teams == 34)
            {
                chances = new double[18] { 7.5, 5.34, 5.31, 3.57, 2.64, 1.89,
                    1.08,1.05, 1, 0.75, 0.57, 0.42,0.42, 0.35, 0.24, 0.21,0.18, 0.15 };
            }
            if (kolvo_teams == 33)
            {
                chances = new double[17] { 7.5, 5.34, 5.31, 3.57, 2.64, 1.89,
                    1.08,1.05, 0.75, 0.57, 0.42,0.42, 0.35, 0.24, 0.21,0.18, 0.15 };
            }
            if (kolvo_teams == 32)
            {
                chances = new double[16] { 7.5, 5.34, 5.31, 3.57, 2.64, 1.89,
                    1.08,1.05, 0.57, 0.42,0.42, 0.35, 0.24, 0.21,0.18, 0.15 };
            }
            if (kolvo_teams == 31)
            {
                chances = new double[15] { 7.5, 5.34, 5.31, 3.57, 2.64, 1.89,
                    1.08,1.05, 0.42,0.42, 0.35, 0.24, 0.21,0.18, 0.15 };
            }
            if (kolvo_teams == 30)
            {
                chances = new double[14] { 7.5, 5.34, 5.31, 3.57, 2.64, 1.89,
                    1.08,1.05, 0.42,0.42, 0.24, 0.21,0.18, 0.15 };
            }
            // place walks down from kolvo_teams and allzero counts the places outside the top 16.
            // Iteration i of the first loop therefore handles the team whose place is kolvo_teams
            // - i and uses chances[i].
            int i = 0, j = 0, m = 0, place = kolvo_teams, allzero = kolvo_teams - 16;
            lb.Items.Clear();
            lb2.Items.Clear();
            // Teams not flagged sortedDraftPicks have their picks reordered before any pick array
            // is scanned below.
            for (i = 0; i < kolvo_teams; ++i)
            {
                if (NBATeams[i].sortedDraftPicks == false)
                {
                    NBATeams[i].ReorderDraftPicks();
                }
            }
            if (draftOrder != null)
            {
                if (year > first)
                    draftOrder = null;
            }
            // draftOrder is always replaced here with 2*kolvo_teams+1 shorts, so earlier contents
            // are lost. Index 0 is not written, first-round picks use indices 1..kolvo_teams and
            // second-round picks use kolvo_teams+1..2*kolvo_teams. Any slot this method does not
            // write stays 0.
            draftOrder = new short[kolvo_teams * 2 + 1];
            // For each lottery place, finds the team j with that place, then scans every team's
            // picks for this year's first-round pick whose team is j. The holder m differs from j
            // when the pick has changed hands.
            for (i = 0; i < allzero; ++i)
            {
                for (j = 0; j < kolvo_teams; ++j)
                {
                    if (NBATeams[j].place == place)
                    {
                        for (m = 0; m < kolvo_teams; ++m)
                        {
                            for (int o = 0; o < NBATeams[m].draftPicks.Length; ++o)
                            {
                                if (NBATeams[m].draftPicks[o] != null)
                                    if (NBATeams[m].draftPicks[o].round == 1 &&
                                        NBATeams[m].draftPicks[o].team == j && NBATeams[m].draftPicks[o].year == year)
                                    {
                                        // A pick held by another team shows the holder's name
                                        // followed by the original team's abbr in parentheses.
                                        if (j == m)
                                        {
                                            lb.Items.Add(NBATeams[m].fullName());
                                            // The weight is chances[i] per thousand divided by
                                            // league size, rounded by decimal.Round, which uses
                                            // banker's rounding. With 30 teams, chances[0] = 7.5
                                            // gives 1000*7.5/30 = 250 and chances[1] = 5.34 gives
                                            // 178.
                                            decimal fl = new decimal(1000.0 * chances[i] / ((double)kolvo_teams));
                                            var rnd = decimal.Round(fl);
                                            lb2.Items.Add(rnd.ToString());
                                        }
                                        else
                                        {
                                            lb.Items.Add(NBATeams[m].fullName() + " (" + NBATeams[j].abbr + ")");
                                            decimal fl = new decimal(1000.0 * chances[i] / ((double)kolvo_teams));
                                            var rnd = decimal.Round(fl);
                                            lb2.Items.Add(rnd.ToString());
                                        }
                                        // The goto leaves all four inner loops at the first
                                        // matching pick. If none matches, the loops end and
                                        // control reaches kek anyway, so place still drops by one
                                        // and lb and lb2 get no row for that place.
                                        goto kek;
                                    }
                            }
                        }
                    }
                }
            kek:
                place = place - 1;
                continue;
            }
            // lb3 receives pick numbers 1 to kolvo_teams - 16 and lb5 the remaining numbers up to
            // kolvo_teams; with 30 teams that is 1-14 and 15-30.
            for (i = 0; i < kolvo_teams - 16; ++i)
            {
                lb3.Items.Add((i + 1).ToString());
            }
            for (i = kolvo_teams - 16; i < kolvo_teams; ++i)
            {
                lb5.Items.Add((i + 1).ToString());
            }
            // The second pass covers places 16 down to 1. allzero now offsets into draftOrder, so
            // place 16 lands at index kolvo_teams-15 and place 1 at kolvo_teams, which is 15 and
            // 30 with 30 teams.
            place = 16;
            allzero = kolvo_teams - 15;
            for (i = 0; i < 16; ++i)
            {
                for (j = 0; j < kolvo_teams; ++j)
                {
                    if (NBATeams[j].place == place)
                    {
                        for (m = 0; m < kolvo_teams; ++m)
                        {
                            for (int o = 0; o < NBATeams[m].draftPicks.Length; ++o)
                            {
                                if (NBATeams[m].draftPicks[o] != null)
                                    if (NBATeams[m].draftPicks[o].round == 1 &&
                                        NBATeams[m].draftPicks[o].team == j && NBATeams[m].draftPicks[o].year == year)
                                    {
                                        if (j == m)
                                        {
                                            lb6.Items.Add(NBATeams[m].fullName());
                                            // Both branches store the holder m, not the original
                                            // team j; only the list text differs.
                                            draftOrder[i + allzero] = (short)m;
                                        }
                                        else
                                        {
                                            lb6.Items.Add(NBATeams[m].fullName() + " (" + NBATeams[j].abbr + ")");
                                            draftOrder[i + allzero] = (short)m;
                                        }
                                        goto kok;
                                    }
                            }
                        }
                    }
                }
            kok:
                place = place - 1;
                continue;
            }

            // The third pass records every second-round pick in order of place, from kolvo_teams
            // down to 1, at indices kolvo_teams+1 onward. With 30 teams that is indices 31 to 60,
            // and nothing is shown in a list box.
            place = kolvo_teams;
            for (int k = 0; k < kolvo_teams; ++k)
            {
                for (j = 0; j < kolvo_teams; ++j)
                {
                    if (NBATeams[j].place == place)
                    {
                        for (m = 0; m < kolvo_teams; ++m)
                        {
                            for (int o = 0; o < NBATeams[m].draftPicks.Length; ++o)
                            {
                                if (NBATeams[m].draftPicks[o] != null)
                                    if (NBATeams[m].draftPicks[o].round == 2 &&
                                        NBATeams[m].draftPicks[o].team == j && NBATeams[m].draftPicks[o].year == year)
                                    {
                                            draftOrder[kolvo_teams + k + 1] = (short)m;
                                        // As above, the goto takes the first matching pick, and a
                                        // place with no matching pick leaves its slot at 0.
                                        goto kok2;
                                    }
                            }
                        }
                    }
                }
            kok2:
                place = place - 1;
                continue;
            }
        }
        /// <summary>
        /// Rebuilds freeAgents ordered by primary position C, PF, SF, SG, PG and, within each
        /// position, by descending Overall(). Ties keep the earlier array entry because the
        /// comparison is strict.
        /// </summary>
        public void Sort_FA()
        {
            // prom keeps the original list while freeAgents is cleared and refilled; avaliable
            // marks the players not yet placed.
            CPlayer[] prom = new CPlayer[freeAgents.Length];
            int i = 0;
            for (i = 0; i < freeAgents.Length; i++)
            {
                prom[i] = freeAgents[i];
                if (prom[i] != null)
                    prom[i].avaliable = true;
            }
            Array.Clear(freeAgents, 0, freeAgents.Length);
            string pos = "C";
            // Each slot i gets the best remaining player at pos. When none is left and pos is not
            // PG, i is decremented so the following continue's i++ retries the same slot with the
            // next position. Example: C 75, PF 80, C 70 yields C 75, C 70, then slot 2 finds no C,
            // switches to PF and gets PF 80.
            for (i = 0; i < prom.Length; i++)
            {
                int max = 0;
                CPlayer maxim = null;
                for (int j = 0; j < prom.Length; j++)
                {
                    // max starts at 0 and the test is strict, so a player whose Overall() is 0 or
                    // less is never picked. Neither is one whose pos1 is not one of the five, so
                    // such players are not copied back and the tail of freeAgents stays null.
                    if (prom[j] != null && prom[j].avaliable == true && pos == prom[j].pos1 && prom[j].Overall() > max)
                    {
                        max = prom[j].Overall();
                        maxim = prom[j];
                    }
                }
                // Once pos is PG and nothing is found, the slot is left null and the loop moves
                // on.
                if (maxim == null && pos != "PG")
                {
                    i--;
                    if (pos == "C")
                    {
                        pos = "PF";
                        continue;
                    }
                    if (pos == "PF")
                    {
                        pos = "SF";
                        continue;
                    }
                    if (pos == "SF")
                    {
                        pos = "SG";
                        continue;
                    }
                    if (pos == "SG")
                    {
                        pos = "PG";
                        continue;
                    }
                    continue;
                }
                if (maxim != null)
                {
                    freeAgents[i] = maxim;
                    maxim.avaliable = false;
                }
            }
            // Restores avaliable to true for every placed player, so the flag carries no sorting
            // state after the call.
            for (i = 0; i < freeAgents.Length; i++)
            {
                if (freeAgents[i] != null)
                    freeAgents[i].avaliable = true;
            }
            return;
        }
        /// <summary>
        /// Rebuilds freePerconal the same way as Sort_FA, grouping by Specialnost() in the code
        /// order 1, 2, 10, 9, 8, 7, 6, 4, 5 and ranking each group by descending Overall(). The
        /// advance stops at 5. A code outside this sequence, such as 3, is never matched, so that
        /// entry is dropped from the rebuilt array.
        /// </summary>
        public void Sort_Perc()
        {
            int spec = 1;
            CPersonal[] prom = new CPersonal[freePerconal.Length];
            int i = 0;
            for (i = 0; i < freePerconal.Length; i++)
            {
                prom[i] = freePerconal[i];
                if (prom[i] != null)
                    prom[i].avaliable = true;
            }
            Array.Clear(freePerconal, 0, freePerconal.Length);
            for (i = 0; i < prom.Length; i++)
            {
                int max = 0;
                CPersonal maxim = null;
                for (int j = 0; j < prom.Length; j++)
                {
                    if (prom[j] != null && prom[j].avaliable == true && spec == prom[j].Specialnost() && prom[j].Overall() > max)
                    {
                        max = prom[j].Overall();
                        maxim = prom[j];
                    }
                }
                // On an empty group, i is undone and spec advances to the next code in the
                // sequence, and the same slot is then retried.
                if (maxim == null && spec != 5)
                {
                    i--;
                    if (spec == 1)
                    {
                        spec = 2;
                        continue;
                    }
                    if (spec == 2)
                    {
                        spec = 10;
                        continue;
                    }
                    if (spec == 10)
                    {
                        spec = 9;
                        continue;
                    }
                    if (spec == 9)
                    {
                        spec = 8;
                        continue;
                    }
                    if (spec == 8)
                    {
                        spec = 7;
                        continue;
                    }
                    if (spec == 7)
                    {
                        spec = 6;
                        continue;
                    }
                    if (spec == 6)
                    {
                        spec = 4;
                        continue;
                    }
                    if (spec == 4)
                    {
                        spec = 5;
                        continue;
                    }
                    continue;
                }
                if (maxim != null)
                {
                    freePerconal[i] = maxim;
                    maxim.avaliable = false;
                }
            }
            for (i = 0; i < freePerconal.Length; i++)
            {
                if (freePerconal[i] != null)
                    freePerconal[i].avaliable = true;
            }
            return;
        }
        /// <summary>
        /// Advances every pending trade pack of every team by one day, or settles all of them at
        /// once when pora is true. A pack still counting down is left in place. Every other pack is
        /// either accepted or not, and then removed with DeleteTP. tmr may be null; when given, it
        /// is stopped while a dialog is open and started again after.
        /// </summary>
        public void TradeProgresses([MarshalAs(UnmanagedType.U1)] bool pora, Timer tmr)
        {
            // z stays 0 and serves as the threshold at or below which a finance amount is left out
            // of the dialog.
            int z = 0;
            for (int i = 0; i < kolvo_teams; ++i)
            {
                if (NBATeams[i].tradePacks == null)
                    continue;
                for (int j = 0; j < NBATeams[i].tradePacks.Length; ++j)
                {
                    if (NBATeams[i].tradePacks[j] != null)
                    {
                        // pora forces days to 0 after the decrement, so every pack is settled on
                        // this call.
                        NBATeams[i].tradePacks[j].days--;
                        if (pora)
                        {
                            NBATeams[i].tradePacks[j].days = 0;
                        }
                        if (NBATeams[i].tradePacks[j].days > 0)
                        {
                            continue;
                        }
                        // When the team at index predl has manager false, the outcome comes from
                        // Proverka(pora) with no dialog. days is read again after the call, and a
                        // pack whose days is still above 0 is kept for a later call instead of
                        // being deleted.
                        if (NBATeams[NBATeams[i].tradePacks[j].predl].manager == false)
                        {
                            // A pack that fails Proverka with days at 0, or one whose days is
                            // below 0, reaches DeleteTP without Accept.
                            if (NBATeams[i].tradePacks[j].Proverka(pora) == true || NBATeams[i].tradePacks[j].days != 0)
                            {
                                if (NBATeams[i].tradePacks[j].days == 0)
                                {
                                    NBATeams[i].tradePacks[j].Accept();
                                }
                                else if(NBATeams[i].tradePacks[j].days > 0)
                                    continue;
                            }
                        }
                        else
                        {
                            // When the predl team has manager true, a failed Proverka at days 0
                            // drops the pack without asking; otherwise the user is asked to
                            // confirm.
                            if (NBATeams[i].tradePacks[j].Proverka(pora) == false && NBATeams[i].tradePacks[j].days == 0)
                            {
                                // do nothing;
                            }
                            else if (NBATeams[i].tradePacks[j].days > 0)
                            {
                                continue;
                            }
                            else
                            {
                                // q collects the otvet side and q2 the predl side. Each line is a
                                // player given as name, position and Overall(), or a pick's str,
                                // up to five of each. A finance amount in M$ is added when it is
                                // above z.
                                string q;
                                string q2 = "";
                                q = "";
                                for (int k = 0; k < 5; ++k)
                                {
                                    if (NBATeams[i].tradePacks[j].buffer_pl_predl[k] != null)
                                    {
                                        int sasalno = NBATeams[i].tradePacks[j].buffer_pl_predl[k].Overall();
                                        q2 = q2 + NBATeams[i].tradePacks[j].buffer_pl_predl[k].fullName() + " (" +
                                            NBATeams[i].tradePacks[j].buffer_pl_predl[k].position() + " " +
                                            sasalno.ToString() + ")" + "\r\n";
                                    }
                                    if (NBATeams[i].tradePacks[j].buffer_pl_otvet[k] != null)
                                    {
                                        int sasalno = NBATeams[i].tradePacks[j].buffer_pl_otvet[k].Overall();
                                        q = q + NBATeams[i].tradePacks[j].buffer_pl_otvet[k].fullName() + " (" +
                                            NBATeams[i].tradePacks[j].buffer_pl_otvet[k].position() + " " +
                                            sasalno.ToString() + ")" + "\r\n";
                                    }
                                }
                                for (int k = 0; k < 5; ++k)
                                {
                                    if (NBATeams[i].tradePacks[j].buffer_pick_predl[k] != null)
                                    {
                                        q2 = q2 + NBATeams[i].tradePacks[j].buffer_pick_predl[k].str + "\r\n";
                                    }
                                    if (NBATeams[i].tradePacks[j].buffer_pick_otvet[k] != null)
                                    {
                                        q = q + NBATeams[i].tradePacks[j].buffer_pick_otvet[k].str + "\r\n";
                                    }
                                }
                                decimal z2, z3;
                                z2 = (decimal)z;
                                if (NBATeams[i].tradePacks[j].finance_predl > z2)
                                {
                                    q2 = q2 + NBATeams[i].tradePacks[j].finance_predl.ToString() + " M$\r\n";
                                }
                                z3 = (decimal)z;
                                if (NBATeams[i].tradePacks[j].finance_otvet > z3)
                                {
                                    q = q + NBATeams[i].tradePacks[j].finance_otvet.ToString() + " M$\r\n";
                                }
                                // Stopping the timer keeps its Tick from firing while the modal
                                // box waits for the user.
                                if(tmr != null)
                                    tmr.Stop();
                                DialogResult dr;
                                // eng picks the English texts, otherwise the Russian ones. The
                                // wording depends on TrueInteres(): above 2, exactly 2, or
                                // otherwise one of two texts chosen by rand.Next(2), which returns
                                // 0 or 1. The caption names the bot_manager and abbr of the team
                                // at index otvet, and the body lists q, a dashed divider, then q2.
                                if (!eng)
                                {
                                    if (NBATeams[i].tradePacks[j].TrueInteres() > 2)
                                    {
                                        dr = MessageBox.Show("Наш клуб не сомневается в выгоде данной сделки, и,\r\nесли Вы подтвердите её условия, обмен совершится немедленно.\r\n" + q + "------------------------------\r\n" + q2, NBATeams[NBATeams[i].tradePacks[j].otvet].bot_manager.fullName() + " (" + NBATeams[NBATeams[i].tradePacks[j].otvet].abbr + ")", MessageBoxButtons.YesNo);
                                    }
                                    else if (NBATeams[i].tradePacks[j].TrueInteres() == 2)
                                    {
                                        dr = MessageBox.Show("Обсудив все детали, наш клуб считает данную сделку достаточно\r\nпривлекательной и, с Вашего согласия, готов подписать все бумаги немедленно.\r\n" + q + "------------------------------\r\n" + q2, NBATeams[NBATeams[i].tradePacks[j].otvet].bot_manager.fullName() + " (" + NBATeams[NBATeams[i].tradePacks[j].otvet].abbr + ")", MessageBoxButtons.YesNo);
                                    }
                                    else
                                    {
                                        if (rand.Next(2) == 1)
                                        {
                                            dr = MessageBox.Show("Наш клуб полагает, что условия сделки выгодны обеим командам и\r\nоставляет последнее слово за Вами. Принять соглашение ?\r\n" + q + "------------------------------\r\n" + q2, NBATeams[NBATeams[i].tradePacks[j].otvet].bot_manager.fullName() + " (" + NBATeams[NBATeams[i].tradePacks[j].otvet].abbr + ")", MessageBoxButtons.YesNo);
                                        }
                                        else
                                        {
                                            dr = MessageBox.Show("Мы хорошо обдумали все условия и полагаем, что от заключения\r\nсделки выйграют обе команды. Вы согласны на немедленный обмен ?\r\n" + q + "------------------------------\r\n" + q2, NBATeams[NBATeams[i].tradePacks[j].otvet].bot_manager.fullName() + " (" + NBATeams[NBATeams[i].tradePacks[j].otvet].abbr + ")", MessageBoxButtons.YesNo);
                                        }
                                    }
                                }
                                else
                                {
                                    if (NBATeams[i].tradePacks[j].TrueInteres() > 2)
                                    {
                                        dr = MessageBox.Show("Our club does not doubt benefit of the given transaction and\r\nif you confirm its conditions, the trade will be completed immediately.\r\n" + q + "------------------------------\r\n" + q2, NBATeams[NBATeams[i].tradePacks[j].otvet].bot_manager.fullName() + " (" + NBATeams[NBATeams[i].tradePacks[j].otvet].abbr + ")", MessageBoxButtons.YesNo);
                                    }
                                    else if (NBATeams[i].tradePacks[j].TrueInteres() == 2)
                                    {
                                        dr = MessageBox.Show("Having discussed all details, our club considers the given transaction enough\r\nattractive and, with your permission, is ready to sign all papers immediately.\r\n" + q + "------------------------------\r\n" + q2, NBATeams[NBATeams[i].tradePacks[j].otvet].bot_manager.fullName() + " (" + NBATeams[NBATeams[i].tradePacks[j].otvet].abbr + ")", MessageBoxButtons.YesNo);
                                    }
                                    else
                                    {
                                        if (rand.Next(2) == 1)
                                        {
                                            dr = MessageBox.Show("Our club believes that terms of transaction are favourable to both sides\r\nand leaves the final statement for you. Do you accept the agreement ?\r\n" + q + "------------------------------\r\n" + q2, NBATeams[NBATeams[i].tradePacks[j].otvet].bot_manager.fullName() + " (" + NBATeams[NBATeams[i].tradePacks[j].otvet].abbr + ")", MessageBoxButtons.YesNo);
                                        }
                                        else
                                        {
                                            dr = MessageBox.Show("We have considered all conditions and we believe that from\r\nsuccess of the transaction both sides will win. Do you agree to offer ?\r\n" + q + "------------------------------\r\n" + q2, NBATeams[NBATeams[i].tradePacks[j].otvet].bot_manager.fullName() + " (" + NBATeams[NBATeams[i].tradePacks[j].otvet].abbr + ")", MessageBoxButtons.YesNo);
                                        }
                                    }
                                }
                                // Only Yes accepts. No still falls through to DeleteTP, so a
                                // declined offer is removed.
                                if (dr == System.Windows.Forms.DialogResult.Yes)
                                {
                                    NBATeams[i].tradePacks[j].Accept();
                                }
                                if (tmr != null)
                                    tmr.Start();
                            }
                        }
                        // Every pack that no continue kept is removed here, whether it was
                        // accepted or not.
                        NBATeams[i].DeleteTP(NBATeams[i].tradePacks[j]);
                    }
                }
            }
        }
    }
}
