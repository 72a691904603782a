/*
 * Rebuilds a team's 15-slot roster in place before play: slots 0 to 4 become the starting five in
 * the order C, PF, SF, SG, PG, and slots 5 to 14 take everyone else, with captain and so_capt
 * marks handed out again along the way. reorder() first marks low-stamina or injured starters
 * through the injured flag and lets CMyDoc.MyGame.pl_want clear slots or call abyrvall. It then
 * sorts the roster by Overall() into a copy p that keeps that order. Five position searches and a
 * do loop of shift, refill and amplua passes settle the starters, and a ten-entry array pr orders
 * and position-balances the rest before it is copied back. Closing passes trade bench and starting
 * players, fill gaps and tidy the slot order. Throughout, avaliable means not yet placed and
 * injured doubles as a temporary mark, so both flags are reset at set points and reordering steps
 * changes who each later step sees.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;


namespace TBM2010
{
    public partial class CTeam : IDisposable
    {
        /// <summary>
        /// Works only on roster, read as exactly 15 slots that may hold null, and on the flags and
        /// lead values of the players in it; nothing is returned. Slots 0 to 4 end up holding the
        /// C, PF, SF, SG and PG picks in that order, and slots 5 to 14 hold the remaining players.
        /// </summary>
        public void reorder()
        {
            // ct first counts empty slots; the same variable is reused below for counts of
            // unmarked players and of filled bench slots.
            int ct = 0;
            for (int i = 0; i < 15; i++)
            {
                if (roster[i] != null)
                {
                    // Every present player starts the call as avaliable, which is the
                    // not-yet-picked flag of the rating sort below. An injury whose inj_days has
                    // fallen below 1 is cleared here, so that player counts as healthy in every
                    // later step. This pass runs even when the method then returns early.
                    roster[i].avaliable = true;
                    if ((roster[i].inj_days < 1) && (roster[i].injured))
                        roster[i].injured = false;
                }
                else 
                    ct++;
            }

            // More than 10 empty slots leaves fewer than 5 players, not enough for a starting
            // five, so the method stops after the flag reset. Example: 11 nulls means 4 players
            // and an early return.
            if (ct > 10)
                return;

            // cand_C gathers injured starters with stamina below 700, and cand_PF gathers healthy
            // starters with stamina below 800. Both have 5 entries because only slots 0 to 4 are
            // scanned, so neither can overflow. Both are kept to the end of the method as
            // fallbacks and for undoing marks.
            CPlayer[] cand_C = new CPlayer[5];
            CPlayer[] cand_PF = new CPlayer[5];
            int cand_C_ct = 0, cand_PF_ct = 0;

            // Only the current starting slots are scanned. Whoever lands in either array carries
            // injured = true, and every later pick that tests injured treats that player as
            // unavailable for the first lineup.
            for (int i = 0; i < 5; i++)
            {
                if (roster[i] != null)
                {
                    if (roster[i].injured && (roster[i].stamina < 700) )
                    {
                        roster[i].injured = true;
                        cand_C[cand_C_ct] = roster[i];
                        cand_C_ct++;
                    }
                    else if (!roster[i].injured && (roster[i].stamina < 800))
                    {
                        // For a healthy low-stamina starter the injured flag is a temporary mark
                        // only. It is undone below when fewer than five unmarked players remain,
                        // and for whatever is still in cand_PF once the starting five is settled.
                        roster[i].injured = true;
                        cand_PF[cand_PF_ct] = roster[i];
                        cand_PF_ct++;
                    }
                }
            }

            /// в случае, если Старт. пять могут сыграть
            if ((cand_PF_ct == 0) && (cand_C_ct == 0))
            {
                // When no starter was marked, the first unmarked player in any slot flagged sixth
                // gets the same temporary mark and becomes the single entry of cand_PF; the break
                // stops after that one match. If no such player exists, nothing is marked.
                for (int i = 0; i < 15; i++ )
                    if (roster[i] != null && ! roster[i].injured)
                        if (roster[i].sixth)
                        {
                            roster[i].injured = true;
                            cand_PF[cand_PF_ct] = roster[i];
                            cand_PF_ct++;
                            break;
                        }
            }

            /// удаление ветеранов
            ct = 0;
            // ct is recounted here as the present players without the injured flag, temporary
            // marks included, after each slot has passed through pl_want.
            for (int i = 0; i < 15; i++)
            {
                if (roster[i] == null) continue;
                // pl_want is called once for each present slot with this team's unic_num. A result
                // of 1 empties the slot, 2 calls abyrvall on the player, and any other value
                // leaves it as it is. The null test below is needed because the slot may have just
                // been emptied.
                int num = CMyDoc.MyGame.pl_want(this.unic_num);
                if (num != 0)
                {
                    if (num == 1) roster[i] = null;
                    else if (num == 2) roster[i].abyrvall();
                }

                if (roster[i] != null && !roster[i].injured)
                    ct++;
            }
            // With fewer than five unmarked players, low-stamina starters are given back from
            // cand_PF, last entry first, until the count reaches five. Each one returned loses its
            // mark and is removed from cand_PF, so the later fallbacks no longer see it. Example:
            // ct 3 with two entries in cand_PF returns both; with three entries, the one at index
            // 0 stays marked.
            if (ct < 5)
                for (int i = 4; i >= 0; i--)
                {
                    if (cand_PF[i] != null && ct < 5)
                    {
                        cand_PF[i].injured = false;
                        cand_PF[i] = null;
                        ct++;
                    }
                }

            /// боле 5и здоровых
            ct = 0;
            // Recount after the cand_PF returns, so the injured fallback below works from the
            // current number.
            for (int i = 0; i < 15; i++)
                if (roster[i] != null && !roster[i].injured)
                    ct++;

            /// возвращаем раненных
            if (ct < 5)
                for (int i = 4; i >= 0; i--)
                {
                    // Injured starters from cand_C are given back only after cand_PF, by the same
                    // last-first rule, so a team short of healthy players can still field them. A
                    // returned player loses the injured flag for the rest of the call and leaves
                    // cand_C.
                    if (cand_C[i] != null && ct < 5)
                    {
                        cand_C[i].injured = false;
                        cand_C[i] = null;
                        ct++;
                    }
                }

            // Selection sort into bufferRoster by Overall(), highest first: each outer pass finds
            // the best player still avaliable, puts it at the next index and marks it taken. Only
            // an Overall() above 0 qualifies, so a player rated 0 or lower is not placed and is no
            // longer in roster after the copy back. Example: Overall 70, 85, 60 in slots 0, 1, 2
            // come out as 85, 70, 60.
            CPlayer[] bufferRoster = new CPlayer[15];
            int buff = 38, buffov;
            for (int i = 0; i < 15; i++)
            {
                buffov = 0;
                // buff is reset to 38 on each pass and keeps that value when no player is left, in
                // which case bufferRoster[i] stays null.
                buff = 38;
                for (int j = 0; j < 15; j++)
                {
                    // The strict comparison keeps the lower index when two ratings are equal.
                    if (roster[j] != null && roster[j].avaliable && roster[j].Overall() > buffov)
                    {
                        buffov = roster[j].Overall();
                        buff = j;
                    }
                }
                if (buff != 38)
                    bufferRoster[i] = roster[buff];
                // Marking the placed player as taken removes it from the later passes of the outer
                // loop.
                if (bufferRoster[i] != null)
                    bufferRoster[i].avaliable = false;
            }
            // After the copy, the present players fill the front of roster in rating order with
            // nulls behind them. All of them are still marked taken until the loop below resets
            // the flag.
            for (int i = 0; i < 15; i++)
            {
                roster[i] = bufferRoster[i];
            }
            bufferRoster = null;

            // p holds the same player objects as roster, in this sorted order, and keeps that
            // order while roster slots are rearranged. A flag changed through p is therefore the
            // same flag seen through roster.
            CPlayer[] p = new CPlayer[15];
            for (int j = 0; j < 15; j++)
            {
                p[j] = roster[j];
                if (p[j] != null)
                {
                    p[j].avaliable = true;
                    // Old captain and so_capt marks are removed together with their lead bonus of
                    // 10 and 5, so handing them out again below does not stack the bonus. Example:
                    // a captain with lead 60 drops to 50 here and is back at 60 if chosen again.
                    if (p[j].captain)
                    {
                        p[j].captain = false;
                        p[j].lead -= 10;
                    }
                    if (p[j].so_capt)
                    {
                        p[j].so_capt = false;
                        p[j].lead -= 5;
                    }
                }
            }
            int capt_num = 0, capt_lead = 0;

            // The captain is the player without the injured flag who has the highest Capt(). The
            // strict comparison keeps the lowest slot on ties, and capt_num stays 0 when nobody
            // scores above 0. Low-stamina starters that are still marked are left out of this
            // search.
            for (int i = 0; i < 15; i++)
            {
                if (roster[i] != null && (!roster[i].injured) && roster[i].Capt() > capt_lead)
                {
                    capt_num = i;
                    capt_lead = roster[i].Capt();
                }
            }

            // capt_lead is reused as the running best of the so_capt search, which repeats the
            // scan while skipping the captain's slot.
            capt_lead = 0;

            int socapt_num = 0;
            for (int i = 0; i < 15; i++)
            {
                if (roster[i] != null && (!roster[i].injured) && roster[i].Capt() > capt_lead && i != capt_num)
                {
                    socapt_num = i;
                    capt_lead = roster[i].Capt();
                }
            }

            // The bonuses go onto roster slots, which at this point hold the same objects as p at
            // the same index.
            roster[capt_num].captain = true;
            roster[capt_num].lead += 10;

            roster[socapt_num].so_capt = true;
            roster[socapt_num].lead += 5;

            // In each position search below, buf is the index in p of the current pick and stays
            // 16 while there is none. buffer_ovr, buffer_pole and buffer_fat are the Overall(),
            // truncated polezn() and fat of that pick, and every later candidate is compared
            // against them.
            int buf = 16;
            int buffer_ovr = 0;
            int buffer_pole = 0;
            int buffer_ovr_position = 0;
            int buffer_pole_position = 0;
            int buffer_fat = 0;
            int ct2 = 0;
            for (int j = 0; j < 15; j++)
            {
                // The center search walks p and writes its pick straight into roster[0]. Only
                // present, still avaliable, unmarked players qualify. Because later matches
                // overwrite earlier ones, the result is the last player that beat the pick held at
                // its turn.
                if (p[j] == null || !p[j].avaliable || p[j].injured == true) continue;
                    // First test: a primary C replaces the pick when its fat advantage over the
                    // pick is larger than the pick's polezn() advantage over it. Example: with
                    // pick fat 40 and pole 70, a candidate with fat 55 and polezn 65 gives 15 > 5
                    // and wins. For the first C seen all buffers are 0, so the test reduces to fat
                    // > -polezn().
                    if ((p[j].pos1 == "C") && (p[j].fat - buffer_fat > buffer_pole - p[j].polezn()))
                    {
                        buffer_fat = p[j].fat;
                        buffer_ovr = p[j].Overall();
                        buffer_pole = (int)p[j].polezn();
                        roster[0] = p[j];
                        buf = j;
                        continue;
                    }
                    // Second test: a primary C rated more than 2 above the pick by Overall()
                    // replaces it even when the fat test failed.
                    if (p[j].pos1 == "C" && (p[j].Overall() > buffer_ovr + 2))
                    {
                        buffer_fat = p[j].fat;
                        buffer_ovr = p[j].Overall();
                        buffer_pole = (int)p[j].polezn();
                        roster[0] = p[j];
                        buf = j;
                        continue;
                    }
                    if ((buffer_ovr + 2 < p[j].Overall()) && (p[j].Overall() < buffer_ovr - 2) && (p[j].polezn() > buffer_pole) && (p[j].pos1 == "C"))
                    {
                        buffer_fat = p[j].fat;
                        buffer_ovr = p[j].Overall();
                        buffer_pole = (int)p[j].polezn();
                        roster[0] = p[j];
                        buf = j;
                        continue;
                    }

                    // Fourth test: a player who lists C only as secondary, is rated more than 2
                    // above the pick, and has higher polezn() is considered. The inner scan sets
                    // ct2 when a primary PF rated above this player is present.
                    if (p[j] != null && (p[j].pos2 == "C") && (p[j].Overall() - 2 > buffer_ovr && p[j].polezn() > buffer_pole))
                    {
                        buffer_ovr_position = p[j].Overall();
                        for (int jj = 0; jj < 15; jj++)
                        {
                            if (p[jj] == null || !p[jj].avaliable || p[j].injured == true) continue;
                            if ((p[jj].pos1 == "PF") && (p[jj].Overall() > buffer_ovr_position))
                            {
                                ct2 = p[j].Overall();
                            }
                        }
                        if (ct2 > 0)
                        {
                            buffer_fat = p[j].fat;
                            // With such a PF available, the player is taken with buffer_ovr stored
                            // 3 below its Overall(). A later primary C then only has to match this
                            // player to displace it through the second test. Example: Overall 70
                            // is stored as 67, and a primary C then needs more than 69.
                            buffer_ovr = p[j].Overall() - 3;
                            buffer_pole = (int)p[j].polezn();
                            roster[0] = p[j];
                            buf = j;
                        }
                        else
                        {
                            // Otherwise, buffer_pole_position becomes the best center rating among
                            // players still avaliable, injured ones included, with a secondary C
                            // counted 2 below its Overall(). A positive result means a center
                            // option exists, and this player is passed over by the continue below.
                            for (int jj = 0; jj < 15; jj++)
                            {
                                if (p[jj] == null || !p[jj].avaliable) continue;
                                if ((p[jj].pos1 == "C") && (p[jj].Overall() > buffer_pole_position))
                                {
                                    buffer_pole_position = p[jj].Overall();
                                }
                                else if ((p[jj].pos2 == "C") && (p[jj].Overall() - 2 > buffer_pole_position))
                                {
                                    buffer_pole_position = p[jj].Overall() - 2;
                                }
                            }
                        }
                        // When buffer_pole_position is still 0, the player is stored as the pick,
                        // again with buffer_ovr 3 below its Overall().
                        if (buffer_pole_position > 0) continue;
                        buffer_fat = p[j].fat;
                        buffer_pole = (int)p[j].polezn();

                        buffer_ovr = p[j].Overall() - 3;
                        roster[0] = p[j];
                        buf = j;
                    }
            }

            // Marking the chosen center as placed keeps the later searches from picking the same
            // player. Resetting buf lets the next search tell whether it found anyone.
            if (buf != 16)
            {
                p[buf].avaliable = false;
                buf = 16;
            }
            // All comparison values go back to 0, so the PF search does not compete against the
            // center's numbers.
            buffer_ovr = 0;
            buffer_ovr_position = 0;
            ct2 = 0;
            buffer_pole_position = 0;
            buffer_pole = 0;
            buffer_fat = 0;
            // The PF search repeats the center tests for roster[1]. Its secondary-position branch
            // looks for a primary SF rated above the candidate.
            for (int j = 0; j < 15; j++)
            {
                if (p[j] == null || !p[j].avaliable || p[j].injured == true) continue;
                    if ((p[j].pos1 == "PF") && (p[j].fat - buffer_fat > buffer_pole - p[j].polezn()))
                    {
                        buffer_fat = p[j].fat;
                        buffer_ovr = p[j].Overall();
                        buffer_pole = (int)p[j].polezn();
                        roster[1] = p[j];
                        buf = j;
                        continue;
                    }
                    if ((p[j].pos1 == "PF") && (p[j].Overall() > buffer_ovr + 2))
                    {
                        buffer_fat = p[j].fat;
                        buffer_ovr = p[j].Overall();
                        buffer_pole = (int)p[j].polezn();
                        roster[1] = p[j];
                        buf = j;
                        continue;
                    }
                    if ((buffer_ovr + 2 < p[j].Overall()) && (p[j].Overall() < buffer_ovr - 2) && (p[j].polezn() > buffer_pole) && (p[j].pos1 == "PF"))
                    {
                        buffer_fat = p[j].fat;
                        buffer_ovr = p[j].Overall();
                        buffer_pole = (int)p[j].polezn();
                        roster[1] = p[j];
                        buf = j;
                        continue;
                    }

                    if (p[j] != null && ((p[j].pos2 == "PF") && (p[j].Overall() - 2 > buffer_ovr && p[j].polezn() > buffer_pole)))
                    {
                        buffer_ovr_position = p[j].Overall();
                        for (int jj = 0; jj < 15; jj++)
                        {
                            if (p[jj] == null || !p[jj].avaliable || p[j].injured == true) continue;
                            if ((p[jj].pos1 == "SF") && (p[jj].Overall() > buffer_ovr_position))
                            {
                                ct2 = p[j].Overall();
                            }
                        }
                        if (ct2 > 0)
                        {
                            buffer_fat = p[j].fat;
                            // Unlike the center branch, a secondary PF taken here keeps its full
                            // Overall() in buffer_ovr.
                            buffer_ovr = p[j].Overall();
                            buffer_pole = (int)p[j].polezn();
                            roster[1] = p[j];
                            buf = j;
                        }
                        else
                        {
                            for (int jj = 0; jj < 15; jj++)
                            {
                                if (p[jj] == null || !p[jj].avaliable) continue;
                                // Here both a primary and a secondary PF set buffer_pole_position
                                // to the full Overall(), while the center version counts a
                                // secondary position 2 lower; the secondary test still needs
                                // Overall() minus 2 above the running value.
                                if ((p[jj].pos1 == "PF") && (p[jj].Overall() > buffer_pole_position))
                                {
                                    buffer_pole_position = p[jj].Overall();
                                }
                                else if ((p[jj].pos2 == "PF") && (p[jj].Overall() - 2 > buffer_pole_position))
                                {
                                    buffer_pole_position = p[jj].Overall();
                                }
                            }
                        }
                        if (buffer_pole_position > 0) continue;
                        buffer_fat = p[j].fat;
                        buffer_pole = (int)p[j].polezn();
                        buffer_ovr = p[j].Overall();

                        roster[1] = p[j];
                        buf = j;
                    }
            }
            // The PF is taken out of play before the SF search, for the same reason as the center.
            if (buf != 16)
            {
                p[buf].avaliable = false;
                buf = 16;
            }
            buffer_ovr = 0;
            buffer_ovr_position = 0;
            ct2 = 0;
            buffer_pole_position = 0;
            buffer_pole = 0;
            buffer_fat = 0;
            // The SF search fills roster[2] with the same tests; its secondary-position branch
            // looks for a higher-rated primary SG.
            for (int j = 0; j < 15; j++)
            {
                if (p[j] == null || !p[j].avaliable || p[j].injured == true) continue;
                    if ((p[j].pos1 == "SF") && (p[j].fat - buffer_fat > buffer_pole - p[j].polezn()))
                    {
                        buffer_fat = p[j].fat;
                        buffer_ovr = p[j].Overall();
                        buffer_pole = (int)p[j].polezn();
                        roster[2] = p[j];
                        buf = j;
                        continue;
                    }
                    if ((p[j].pos1 == "SF") && (p[j].Overall() > buffer_ovr + 2))
                    {
                        buffer_fat = p[j].fat;
                        buffer_ovr = p[j].Overall();
                        buffer_pole = (int)p[j].polezn();
                        roster[2] = p[j];
                        buf = j;
                        continue;
                    }
                    if ((buffer_ovr + 2 < p[j].Overall()) && (p[j].Overall() < buffer_ovr - 2) && (p[j].polezn() > buffer_pole) && (p[j].pos1 == "SF"))
                    {
                        buffer_fat = p[j].fat;
                        buffer_ovr = p[j].Overall();
                        buffer_pole = (int)p[j].polezn();
                        roster[2] = p[j];
                        buf = j;
                        continue;
                    }

                    if (p[j] != null && ((p[j].pos2 == "SF") && (p[j].Overall() - 2 > buffer_ovr && p[j].polezn() > buffer_pole)))
                    {
                        buffer_ovr_position = p[j].Overall();
                        for (int jj = 0; jj < 15; jj++)
                        {
                            if (p[jj] == null || !p[jj].avaliable || p[j].injured == true) continue;
                            if ((p[jj].pos1 == "SG") && (p[jj].Overall() > buffer_ovr_position))
                            {
                                ct2 = p[j].Overall();
                            }
                        }
                        if (ct2 > 0)
                        {
                            buffer_fat = p[j].fat;
                            buffer_ovr = p[j].Overall();
                            buffer_pole = (int)p[j].polezn();
                            roster[2] = p[j];
                            buf = j;
                        }
                        else
                        {
                            for (int jj = 0; jj < 15; jj++)
                            {
                                if (p[jj] == null || !p[jj].avaliable) continue;
                                if ((p[jj].pos1 == "SF") && (p[jj].Overall() > buffer_pole_position))
                                {
                                    buffer_pole_position = p[jj].Overall();
                                }
                                else if ((p[jj].pos2 == "SF") && (p[jj].Overall() - 2 > buffer_pole_position))
                                {
                                    buffer_pole_position = p[jj].Overall();
                                }
                            }
                        }
                        if (buffer_pole_position > 0) continue;
                        buffer_fat = p[j].fat;
                        buffer_pole = (int)p[j].polezn();
                        buffer_ovr = p[j].Overall();

                        roster[2] = p[j];
                        buf = j;
                    }
            }
            if (buf != 16)
            {
                p[buf].avaliable = false;
                buf = 16;
            }
            buffer_ovr = 0;
            buffer_ovr_position = 0;
            ct2 = 0;
            buffer_pole_position = 0;
            buffer_pole = 0;
            buffer_fat = 0;
            ///SG
            for (int j = 0; j < 15; j++)
            {
                // The SG search fills roster[3]; its secondary-position branch looks for a
                // higher-rated primary PG, with the same full-Overall() bookkeeping as the PF
                // search.
                if (p[j] == null || !p[j].avaliable || p[j].injured == true) continue;
                    if ((p[j].pos1 == "SG") && (p[j].fat - buffer_fat > buffer_pole - p[j].polezn()))
                    {
                        buffer_fat = p[j].fat;
                        buffer_ovr = p[j].Overall();
                        buffer_pole = (int)p[j].polezn();
                        roster[3] = p[j];
                        buf = j;
                        continue;
                    }
                    if ((p[j].pos1 == "SG") && (p[j].Overall() > buffer_ovr + 2))
                    {
                        buffer_fat = p[j].fat;
                        buffer_ovr = p[j].Overall();
                        buffer_pole = (int)p[j].polezn();
                        roster[3] = p[j];
                        buf = j;
                        continue;
                    }
                    if ((buffer_ovr + 2 < p[j].Overall()) && (p[j].Overall() < buffer_ovr - 2) && (p[j].polezn() > buffer_pole) && (p[j].pos1 == "SG"))
                    {
                        buffer_fat = p[j].fat;
                        buffer_ovr = p[j].Overall();
                        buffer_pole = (int)p[j].polezn();
                        roster[3] = p[j];
                        buf = j;
                        continue;
                    }

                    if (p[j] != null && ((p[j].pos2 == "SG") && (p[j].Overall() - 2 > buffer_ovr && p[j].polezn() > buffer_pole)))
                    {
                        buffer_ovr_position = p[j].Overall();
                        for (int jj = 0; jj < 15; jj++)
                        {
                            if (p[jj] == null || !p[jj].avaliable || p[j].injured == true) continue;
                            if ((p[jj].pos1 == "PG") && (p[jj].Overall() > buffer_ovr_position))
                            {
                                ct2 = p[j].Overall();
                            }
                        }
                        if (ct2 > 0)
                        {
                            buffer_fat = p[j].fat;
                            buffer_ovr = p[j].Overall();
                            buffer_pole = (int)p[j].polezn();
                            roster[3] = p[j];
                            buf = j;
                        }
                        else
                        {
                            for (int jj = 0; jj < 15; jj++)
                            {
                                if (p[jj] == null || !p[jj].avaliable) continue;
                                if ((p[jj].pos1 == "SG") && (p[jj].Overall() > buffer_pole_position))
                                {
                                    buffer_pole_position = p[jj].Overall();
                                }
                                else if ((p[jj].pos2 == "SG") && (p[jj].Overall() - 2 > buffer_pole_position))
                                {
                                    buffer_pole_position = p[jj].Overall();
                                }
                            }
                        }
                        if (buffer_pole_position > 0) continue;
                        buffer_fat = p[j].fat;
                        buffer_pole = (int)p[j].polezn();
                        buffer_ovr = p[j].Overall();

                        roster[3] = p[j];
                        buf = j;
                    }
            }
            if (buf != 16)
            {
                p[buf].avaliable = false;
                buf = 16;
            }
            buffer_ovr = 0;
            buffer_ovr_position = 0;
            ct2 = 0;
            buffer_pole_position = 0;
            buffer_pole = 0;
            buffer_fat = 0;
            ///PG
            for (int j = 0; j < 15; j++)
            {
                if (p[j] == null || !p[j].avaliable || p[j].injured == true) continue;
                    if ((p[j].pos1 == "PG") && (p[j].fat - buffer_fat > buffer_pole - p[j].polezn()))
                    {
                        buffer_fat = p[j].fat;
                        buffer_ovr = p[j].Overall();
                        buffer_pole = (int)p[j].polezn();
                        roster[4] = p[j];
                        buf = j;
                        continue;
                    }
                    if ((p[j].pos1 == "PG") && (p[j].Overall() > buffer_ovr + 2))
                    {
                        buffer_fat = p[j].fat;
                        buffer_ovr = p[j].Overall();
                        buffer_pole = (int)p[j].polezn();
                        roster[4] = p[j];
                        buf = j;
                        continue;
                    }
                    if ((buffer_ovr + 2 < p[j].Overall()) && (p[j].Overall() < buffer_ovr - 2) && (p[j].polezn() > buffer_pole) && (p[j].pos1 == "PG"))
                    {
                        buffer_fat = p[j].fat;
                        buffer_ovr = p[j].Overall();
                        buffer_pole = (int)p[j].polezn();
                        roster[4] = p[j];
                        buf = j;
                        continue;
                    }

                    // The PG search has no following position to check, so a secondary PG rated
                    // more than 2 above the pick with higher polezn() is taken directly.
                    if (p[j] != null && ((p[j].pos2 == "PG") && (p[j].Overall() - 2 > buffer_ovr && p[j].polezn() > buffer_pole)))
                    {
                        buffer_fat = p[j].fat;
                        buffer_pole = (int)p[j].polezn();
                        buffer_ovr = p[j].Overall();
                        roster[4] = p[j];
                        buf = j;
                    }
            }
            // After the five searches, avaliable is false exactly for the players they picked. A
            // starting slot whose player is still avaliable was not set by any search and still
            // holds whoever the sort left there, which the refill checks below detect.
            if (buf != 16)
            {
                p[buf].avaliable = false;
                buf = 16;
            }

            bool swapped;
            // Each pass shifts neighbours, removes duplicates, refills unset slots and then checks
            // amplua; the do loop repeats only when that last check moved someone.
            do
            {
            /// правильная расстановка 5ки игроков
            for (int i = 0; i < 15; i++)
            {
                // A free, unmarked PG with higher polezn() than the SG starter shifts the guards
                // when the current PG also lists SG as secondary. The PG moves to slot 3, the
                // newcomer takes slot 4, and the former SG is released by setting avaliable back
                // to true.
                if (p[i] == null || p[i].injured || p[i].avaliable != true) continue;
                if ((p[i].pos1 == "PG") && (p[i].polezn() > roster[3].polezn() && roster[4].pos2 == "SG"))
                {
                    roster[3].avaliable = true;
                    roster[3] = roster[4];
                    roster[4] = p[i];
                    p[i].avaliable = false;
                }
            }

            for (int i = 0; i < 15; i++)
            {
                // The same shift one position up: a free SG better than the SF starter moves a
                // current SG that lists SF as secondary into slot 2.
                if (p[i] == null || p[i].injured || p[i].avaliable != true) continue;
                if ((p[i].pos1 == "SG") && (p[i].polezn() > roster[2].polezn() && roster[3].pos2 == "SF"))
                {
                    roster[2].avaliable = true;
                    roster[2] = roster[3];
                    roster[3] = p[i];
                    p[i].avaliable = false;
                }
            }

            for (int i = 0; i < 15; i++)
            {
                // A free SF better than the PF starter moves a current SF that lists PF as
                // secondary into slot 1.
                if (p[i] == null || p[i].injured || p[i].avaliable != true) continue;
                if ((p[i].pos1 == "SF") && (p[i].polezn() > roster[1].polezn() && roster[2].pos2 == "PF"))
                {
                    roster[1].avaliable = true;
                    roster[1] = roster[2];
                    roster[2] = p[i];
                    p[i].avaliable = false;
                }
            }

            for (int i = 0; i < 15; i++)
            {
                // A free PF better than the center moves a current PF that lists C as secondary
                // into slot 0. The shifts run from guards to center, so a player moved by one
                // shift is tested again by the next one.
                if (p[i] == null || p[i].injured || p[i].avaliable != true) continue;
                if ((p[i].pos1 == "PF") && (p[i].polezn() > roster[0].polezn() && roster[1].pos2 == "C"))
                {
                    roster[0].avaliable = true;
                    roster[0] = roster[1];
                    roster[1] = p[i];
                    p[i].avaliable = false;
                }
            }

            // Проверка наличия одного и тоего же игрока в 2х местах 
            for (int i = 0; i < 5; i++)
                for (int j = 0; j < 5; j++)
                    if (roster[i] != null && roster[j] != null && i != j && roster[i].ID == roster[j].ID)
                        roster[j] = null;

            // запасную вакансию всёравно отдадим
            bool cap = false;
            // Before this, a player whose ID appears in two starting slots has been cleared from
            // the higher slot. cap is true when the object in slot 0 also sits in another starting
            // slot.
            for (int i = 0; i < 5; i++)
                if (roster[i] == roster[0] && 0 != i) cap = true;

            // Slot 0 is refilled when it is empty, holds an injured player, holds a player still
            // avaliable (one no search placed), or shares its player with another slot.
            if ((roster[0] == null) || roster[0].injured || roster[0].avaliable || cap )
            {
                // Replacement order: the highest best_candC() among free unmarked players; failing
                // that, the marked entries of cand_PF, then of cand_C, each mapped back to its
                // index in p by reference; failing all, any free player in p, injured or not. Only
                // scores above 0 count, and buf stays 16 while nothing is found.
                double best_cand = 0;
                buf = 16;
                for (int i = 0; i < 15; i++)
                {
                    if (p[i] == null || !p[i].avaliable || p[i].injured == true) continue;
                    if (p[i].best_candC() > best_cand)
                    {
                        best_cand = p[i].best_candC();
                        buf = i;
                    }
                }
                // buf still at 16 means no free unmarked player scored above 0, so the marked
                // low-stamina starters are tried next.
                if (buf == 16)
                {
                    for (int i = 0; i < 5; i++)
                    {
                        if (cand_PF[i] == null || !cand_PF[i].avaliable) continue;
                        if (cand_PF[i].best_candC() > best_cand)
                        {
                            best_cand = cand_PF[i].best_candC();
                            for (int j = 0; j < 15; j++)
                            {
                                if (p[j] == cand_PF[i]) buf = j;
                            }
                        }
                    }
                }

                if (buf == 16)
                {
                    for (int i = 0; i < 5; i++)
                    {
                        if (cand_C[i] == null || !cand_C[i].avaliable) continue;
                        if (cand_C[i].best_candC() > best_cand)
                        {
                            best_cand = cand_C[i].best_candC();
                            for (int j = 0; j < 15; j++)
                            {
                                if (p[j] == cand_C[i]) buf = j;
                            }
                        }
                    }
                }

                // The last fallback drops the injured test, so any free player with a positive
                // score can take the slot.
                if (buf == 16)
                {
                    for (int i = 0; i < 15; i++)
                    {
                        if (p[i] == null || !p[i].avaliable) continue;
                        if (p[i].best_candC() > best_cand)
                        {
                            best_cand = p[i].best_candC();
                            buf = i;
                        }
                    }
                }

                // The chosen player is marked placed and its injured flag is cleared, so a player
                // taken from cand_PF or cand_C enters the lineup unmarked.
                roster[0] = p[buf];
                p[buf].avaliable = false;
                p[buf].injured = false;
            }

            cap = false;
            for (int i = 0; i < 5; i++)
                if (roster[i] == roster[1] && 1 != i) cap = true;

            // The PF slot gets the same check and fallback order, scored by best_candPF().
            if ((roster[1] == null) || roster[1].injured || roster[1].avaliable || cap)
            {
                double best_cand = 0;
                buf = 16;
                for (int i = 0; i < 15; i++)
                {
                    if (p[i] == null || !p[i].avaliable || p[i].injured == true) continue;
                    if (p[i].best_candPF() > best_cand)
                    {
                        best_cand = p[i].best_candPF();
                        buf = i;
                    }
                }
                if (buf == 16)
                {
                    for (int i = 0; i < 5; i++)
                    {
                        if (cand_PF[i] == null || !cand_PF[i].avaliable) continue;
                        if (cand_PF[i].best_candPF() > best_cand)
                        {
                            best_cand = cand_PF[i].best_candPF();
                            for (int j = 0; j < 15; j++)
                            {
                                if (p[j] == cand_PF[i]) buf = j;
                            }
                        }
                    }
                }

                if (buf == 16)
                {
                    for (int i = 0; i < 5; i++)
                    {
                        if (cand_C[i] == null || !cand_C[i].avaliable) continue;
                        if (cand_C[i].best_candPF() > best_cand)
                        {
                            best_cand = cand_C[i].best_candPF();
                            for (int j = 0; j < 15; j++)
                            {
                                if (p[j] == cand_C[i]) buf = j;
                            }
                        }
                    }
                }

                if (buf == 16)
                {
                    for (int i = 0; i < 15; i++)
                    {
                        if (p[i] == null || !p[i].avaliable) continue;
                        if (p[i].best_candPF() > best_cand)
                        {
                            best_cand = p[i].best_candPF();
                            buf = i;
                        }
                    }
                }

                roster[1] = p[buf];
                p[buf].avaliable = false;
                p[buf].injured = false;
            }

            cap = false;
            for (int i = 0; i < 5; i++)
                if (roster[i] == roster[2] && 2 != i) cap = true;

            // The SF slot gets the same check and fallback order, scored by best_candSF().
            if ((roster[2] == null) || roster[2].injured || roster[2].avaliable || cap)
            {
                double best_cand = 0;
                buf = 16;
                for (int i = 0; i < 15; i++)
                {
                    if (p[i] == null || !p[i].avaliable || p[i].injured == true) continue;
                    if (p[i].best_candSF() > best_cand)
                    {
                        best_cand = p[i].best_candSF();
                        buf = i;
                    }
                }
                if (buf == 16)
                {
                    for (int i = 0; i < 5; i++)
                    {
                        if (cand_PF[i] == null || !cand_PF[i].avaliable) continue;
                        if (cand_PF[i].best_candSF() > best_cand)
                        {
                            best_cand = cand_PF[i].best_candSF();
                            for (int j = 0; j < 15; j++)
                            {
                                if (p[j] == cand_PF[i]) buf = j;
                            }
                        }
                    }
                }

                if (buf == 16)
                {
                    for (int i = 0; i < 5; i++)
                    {
                        if (cand_C[i] == null || !cand_C[i].avaliable) continue;
                        if (cand_C[i].best_candSF() > best_cand)
                        {
                            best_cand = cand_C[i].best_candSF();
                            for (int j = 0; j < 15; j++)
                            {
                                if (p[j] == cand_C[i]) buf = j;
                            }
                        }
                    }
                }

                if (buf == 16)
                {
                    for (int i = 0; i < 15; i++)
                    {
                        if (p[i] == null || !p[i].avaliable) continue;
                        if (p[i].best_candSF() > best_cand)
                        {
                            best_cand = p[i].best_candSF();
                            buf = i;
                        }
                    }
                }

                roster[2] = p[buf];
                p[buf].avaliable = false;
                p[buf].injured = false;
            }

            cap = false;
            for (int i = 0; i < 5; i++)
                if (roster[i] == roster[3] && 3 != i) cap = true;

            // The SG slot gets the same check and fallback order, scored by best_candSG().
            if ((roster[3] == null) || roster[3].injured || roster[3].avaliable || cap)
            {
                double best_cand = 0;
                buf = 16;
                for (int i = 0; i < 15; i++)
                {
                    if (p[i] == null || !p[i].avaliable || p[i].injured == true) continue;
                    if (p[i].best_candSG() > best_cand)
                    {
                        best_cand = p[i].best_candSG();
                        buf = i;
                    }
                }
                if (buf == 16)
                {
                    for (int i = 0; i < 5; i++)
                    {
                        if (cand_PF[i] == null || !cand_PF[i].avaliable) continue;
                        if (cand_PF[i].best_candSG() > best_cand)
                        {
                            best_cand = cand_PF[i].best_candSG();
                            for (int j = 0; j < 15; j++)
                            {
                                if (p[j] == cand_PF[i]) buf = j;
                            }
                        }
                    }
                }

                if (buf == 16)
                {
                    for (int i = 0; i < 5; i++)
                    {
                        if (cand_C[i] == null || !cand_C[i].avaliable) continue;
                        if (cand_C[i].best_candSG() > best_cand)
                        {
                            best_cand = cand_C[i].best_candSG();
                            for (int j = 0; j < 15; j++)
                            {
                                if (p[j] == cand_C[i]) buf = j;
                            }
                        }
                    }
                }

                if (buf == 16)
                {
                    for (int i = 0; i < 15; i++)
                    {
                        if (p[i] == null || !p[i].avaliable) continue;
                        if (p[i].best_candSG() > best_cand)
                        {
                            best_cand = p[i].best_candSG();
                            buf = i;
                        }
                    }
                }

                roster[3] = p[buf];
                p[buf].avaliable = false;
                p[buf].injured = false;
            }

            cap = false;
            for (int i = 0; i < 5; i++)
                if (roster[i] == roster[4] && 4 != i) cap = true;

            // The PG slot gets the same check and fallback order, scored by best_candPG().
            if ((roster[4] == null) || roster[4].injured || roster[4].avaliable || cap)
            {
                double best_cand = 0;
                buf = 16;
                for (int i = 0; i < 15; i++)
                {
                    if (p[i] == null || !p[i].avaliable || p[i].injured == true) continue;
                    if (p[i].best_candPG() > best_cand)
                    {
                        best_cand = p[i].best_candPG();
                        buf = i;
                    }
                }
                if (buf == 16)
                {
                    for (int i = 0; i < 5; i++)
                    {
                        if (cand_PF[i] == null || !cand_PF[i].avaliable) continue;
                        if (cand_PF[i].best_candPG() > best_cand)
                        {
                            best_cand = cand_PF[i].best_candPG();
                            for (int j = 0; j < 15; j++)
                            {
                                if (p[j] == cand_PF[i]) buf = j;
                            }
                        }
                    }
                }

                if (buf == 16)
                {
                    for (int i = 0; i < 5; i++)
                    {
                        if (cand_C[i] == null || !cand_C[i].avaliable) continue;
                        if (cand_C[i].best_candPG() > best_cand)
                        {
                            best_cand = cand_C[i].best_candPG();
                            for (int j = 0; j < 15; j++)
                            {
                                if (p[j] == cand_C[i]) buf = j;
                            }
                        }
                    }
                }

                if (buf == 16)
                {
                    for (int i = 0; i < 15; i++)
                    {
                        if (p[i] == null || !p[i].avaliable) continue;
                        if (p[i].best_candPG() > best_cand)
                        {
                            best_cand = p[i].best_candPG();
                            buf = i;
                        }
                    }
                }

                roster[4] = p[buf];
                p[buf].avaliable = false;
                p[buf].injured = false;
            }

            // swapped records whether the amplua check below moved anyone; if it did, the do loop
            // runs all the steps above again.
            swapped = false;


            /// Меняемся местами последних 5ком

            for (int j = 0; j < 5; j++)
            {
                // Slot j expects amplua 5 - j, so slot 0 wants 5 and slot 4 wants 1. For a slot
                // that does not match, each free unmarked player in p with the expected amplua is
                // tried.
                if (roster[j].amplua != 5 - j)
                {
                    for (int i = 0; i < 15; i++)
                    {
                        if (p[i] == null || p[i].injured || p[i].avaliable != true) continue;
                        if (p[i].amplua == 5 - j)
                        {
                            // The player in slot j moves to the slot of its own pos1 when the
                            // player there has lower polezn() than the newcomer; the one displaced
                            // there is released and the newcomer takes slot j. Example: slot 4
                            // holds a pos1 SG, a free player has amplua 1 and polezn 62, and
                            // roster[3] has polezn 55. The SG moves to slot 3, the newcomer goes
                            // to slot 4, and the old slot 3 player becomes free.
                            if (((roster[j].pos1 == "C") && (roster[0].polezn() < p[i].polezn())))
                            {
                                swapped = true;
                                roster[0].avaliable = true;
                                roster[0] = roster[j];
                                roster[j] = p[i];
                                roster[j].avaliable = false;
                            }
                            // The five tests run one after another on whatever roster[j] holds at
                            // that moment, so after a move the newcomer's own pos1 is tested as
                            // well.
                            if (((roster[j].pos1 == "PF") && (roster[1].polezn() < p[i].polezn())))
                            {
                                swapped = true;
                                roster[1].avaliable = true;
                                roster[1] = roster[j];
                                roster[j] = p[i];
                                roster[j].avaliable = false;
                            }
                            if (((roster[j].pos1 == "SF") && (roster[2].polezn() < p[i].polezn())))
                            {
                                swapped = true;
                                roster[2].avaliable = true;
                                roster[2] = roster[j];
                                roster[j] = p[i];
                                roster[j].avaliable = false;
                            }
                            if (((roster[j].pos1 == "SG") && (roster[3].polezn() < p[i].polezn())))
                            {
                                swapped = true;
                                roster[3].avaliable = true;
                                roster[3] = roster[j];
                                roster[j] = p[i];
                                roster[j].avaliable = false;
                            }
                            if (((roster[j].pos1 == "PG") && (roster[4].polezn() < p[i].polezn())))
                            {
                                swapped = true;
                                roster[4].avaliable = true;
                                roster[4] = roster[j];
                                roster[j] = p[i];
                                roster[j].avaliable = false;
                            }
                        }
                    }
                }
            }
            } while (swapped);

            /// запаса
            for (int i = 0; i < 5; i++)
                if (cand_PF[i] != null)
                    cand_PF[i].injured = false;


            ///4ка и 8ка
            int inj = 0, health = 0;
            // By now the low-stamina starters left in cand_PF have lost their mark again, while
            // other injured players keep theirs. inj and health count the players not placed in
            // the starting five, split by the injured flag.
            for (int i = 0; i < 15; i++)
            {
                if (p[i] != null && p[i].avaliable && p[i].injured) inj++;
                else if (p[i] != null && p[i].avaliable) health++;
                
            }

            // pr is the ordered list for slots 5 to 14: healthy players fill it from the front,
            // injured ones from the back.
            CPlayer[] pr = new CPlayer[10];
            int best_pole = 0;
            // Injured players fill pr from index 9 downward, one per iteration. Each iteration
            // takes the first injured free player in p, who is then marked placed. Example: inj 2
            // fills pr[9] and pr[8].
            for (int i = 14; i > 14 - inj; i--)
            {
                int buf_inj = 16;
                for (int j = 0; j < 15; j++)
                {
                    // Only free players carrying the injured flag are taken; marking each one
                    // placed makes the next iteration find the following one.
                    if (p[j] == null || !p[j].injured || !p[j].avaliable) continue;
                    buf_inj = j;
                    break;
                }
            
                if (buf_inj != 16)
                {
                    // b maps the loop index, 14 down to 5, onto pr index 9 down to 0.
                    int b = i - 5;
                    pr[b] = p[buf_inj];
                    p[buf_inj].avaliable = false;
                }
            }
            // Healthy free players go into pr[0] onward by repeated maximum search on polezn(), so
            // pr[0] gets the highest. best_pole holds the truncated value and is reset to 0 after
            // each placement.
            for (int i = 0; i < health; i++)
            {
                for (int j = 0; j < 15; j++)
                {
                    if (p[j] == null || p[j].injured || p[j].avaliable != true) continue;
                        if (best_pole < p[j].polezn())
                        {

                            best_pole = (int)p[j].polezn();
                            buf = j;
                        }
                }
                pr[i] = p[buf];
                p[buf].avaliable = false;
                best_pole = 0;
            }

            // ctt counts passes of the balancing loop; swap_C through swap_PG hold the player
            // leaving the first seven bench places in the case that acts.
            int ctt = 0;
            CPlayer swap_C = null, swap_PF = null, swap_SF = null, swap_SG = null, swap_PG = null;
            // проверяем на то, что больше 7ми индивидов не стоят
            if (health > 7)
            {
                // Position balancing runs only with more than 7 healthy free players, so that
                // pr[7] onward holds someone to bring in. Each pass recounts coverage, and the
                // first case whose scarcest and most covered positions match swaps one player from
                // the first seven with one reserve and restarts. A pass with no swap reaches the
                // final break.
                while (true)
                {
                    ctt++;
                    // Coverage counts over pr[0] to pr[6], skipping injured players: a primary
                    // position adds 2 and a secondary adds 1. Example: a player with pos1 C and
                    // pos2 PF adds 2 to C_count and 1 to PF_count.
                    int C_count = 0, PF_count = 0, SF_count = 0, SG_count = 0, PG_count = 0;
                    int C_health_count = 0, PF_health_count = 0, SF_health_count = 0, SG_health_count = 0, PG_health_count = 0;

                    #region Sostav_definition
                    //определяем амплуа состава
                    for (int i = 0; i < 7; i++)
                    {
                        if (pr[i] == null || pr[i].injured == true) continue;
                        if (pr[i].pos1 == "C") C_count += 2;
                        if (pr[i].pos2 == "C") C_count += 1;
                        if (pr[i].pos1 == "PF") PF_count += 2;
                        if (pr[i].pos2 == "PF") PF_count += 1;
                        if (pr[i].pos1 == "SF") SF_count += 2;
                        if (pr[i].pos2 == "SF") SF_count += 1;
                        if (pr[i].pos1 == "SG") SG_count += 2;
                        if (pr[i].pos2 == "SG") SG_count += 1;
                        if (pr[i].pos1 == "PG") PG_count += 2;
                        if (pr[i].pos2 == "PG") PG_count += 1;
                    }
                    //определяем амплуа запасного состава
                    for (int i = 7; i < health + inj; i++)
                    {
                        // The same counts for the reserves, from pr[7] up to health + inj; the
                        // cases below use them to check that some reserve covers the scarce
                        // position.
                        if (pr[i] == null || pr[i].injured == true) continue;
                        if (pr[i].pos1 == "C") C_health_count += 2;
                        if (pr[i].pos2 == "C") C_health_count += 1;
                        if (pr[i].pos1 == "PF") PF_health_count += 2;
                        if (pr[i].pos2 == "PF") PF_health_count += 1;
                        if (pr[i].pos1 == "SF") SF_health_count += 2;
                        if (pr[i].pos2 == "SF") SF_health_count += 1;
                        if (pr[i].pos1 == "SG") SG_health_count += 2;
                        if (pr[i].pos2 == "SG") SG_health_count += 1;
                        if (pr[i].pos1 == "PG") PG_health_count += 2;
                        if (pr[i].pos2 == "PG") PG_health_count += 1;
                    }
                    #endregion
                /// универсальная вариация
                    int max = C_count, min = C_count;
                    // max and min are the highest and lowest of the five first-seven counts. Each
                    // case tests equality, so on ties several cases can match and the order of the
                    // cases decides. If all five counts are equal, the first case whose reserve
                    // count is positive applies.
                    if (PF_count > max) max = PF_count;
                    else if (PF_count < min) min = PF_count;
                    if (SF_count > max) max = SF_count;
                    else if (SF_count < min) min = SF_count;
                    if (SG_count > max) max = SG_count;
                    else if (SG_count < min) min = SG_count;
                    if (PG_count > max) max = PG_count;
                    else if (PG_count < min) min = PG_count;

                    int Healthmax = C_health_count, Healthmin = C_health_count;
                    if (PF_health_count > Healthmax) Healthmax = PF_health_count;
                    else if (PF_health_count < Healthmin) Healthmin = PF_health_count;
                    if (SF_health_count > Healthmax) Healthmax = SF_health_count;
                    else if (SF_health_count < Healthmin) Healthmin = SF_health_count;
                    if (SG_health_count > Healthmax) Healthmax = SG_health_count;
                    else if (SG_health_count < Healthmin) Healthmin = SG_health_count;
                    if (PG_health_count > Healthmax) Healthmax = PG_health_count;
                    else if (PG_health_count < Healthmin) Healthmin = PG_health_count;

                    // C scarce, PG most covered: the weakest non-sixth, unmarked primary PG in the
                    // first seven is taken out, except one whose secondary is SG while SG_count
                    // equals min. That player swaps places with the reserve listing C as primary
                    // or secondary that has the highest polezn().
                    if (min == C_count && max == PG_count && C_health_count > 0)
                    {
                        // buffer_subst_pole starts at 100, so only a player with polezn() below
                        // 100 can be taken out. buff_subst_nomer stays 69 and buff_health_nomer
                        // stays 38 when no player is found on that side, and the swap below then
                        // does not happen.
                        int buffer_subst_pole = 100;
                        int buffer_health_pole = 0;
                        int buff_subst_nomer = 69;
                        int buff_health_nomer = 38;
                        for (int i = 0; i < 7; i++)
                            if (pr[i] != null && !pr[i].sixth && !pr[i].injured && ((pr[i].pos1 == "PG")))
                            {
                                if (pr[i].pos2 != "SG" || SG_count > min)
                                    if (pr[i].polezn() < buffer_subst_pole)
                                    {
                                        buffer_subst_pole = (int)pr[i].polezn();
                                        swap_PG = pr[i];
                                        buff_subst_nomer = i;

                                    }
                            }
                            else continue;

                        for (int i = 7; i < health + inj; i++)
                        {
                            // Any unmarked reserve listing C as primary or secondary qualifies;
                            // the highest truncated polezn() above 0 wins, and ties keep the
                            // earlier slot.
                            if (pr[i] != null && !pr[i].injured)
                                if ((pr[i].pos1 == "C" || pr[i].pos2 == "C"))
                                {
                                    if (pr[i].polezn() > buffer_health_pole)
                                    {
                                        buffer_health_pole = (int)pr[i].polezn();
                                        buff_health_nomer = i;
                                    }
                                }
                                else continue;
                            else continue;
                        }
                        // The two pr entries trade places. During the first three passes, the
                        // continue restarts the loop with fresh counts. From the fourth pass on,
                        // the remaining cases are still tested with this pass's counts, and the
                        // loop then ends at the break.
                        if (buff_health_nomer != 38 && buff_subst_nomer != 69)
                        {
                            pr[buff_subst_nomer] = pr[buff_health_nomer];
                            pr[buff_health_nomer] = swap_PG;
                            if (ctt < 4) continue;
                        }
                    }

                    // C scarce, SG most covered: an SG whose secondary is PG or SF is only taken
                    // out while that position's count is above min.
                    if (min == C_count && max == SG_count && C_health_count > 0)
                    {
                        int buffer_subst_pole = 100;
                        int buffer_health_pole = 0;
                        int buff_subst_nomer = 69;
                        int buff_health_nomer = 38;
                        for (int i = 0; i < 7; i++)
                            if (pr[i] != null && !pr[i].sixth && !pr[i].injured &&((pr[i].pos1 == "SG")))
                            {
                                if (pr[i].pos2 != "PG" || PG_count > min)
                                    if (pr[i].pos2 != "SF" || SF_count > min)
                                        if (pr[i].polezn() < buffer_subst_pole)
                                        {
                                            buffer_subst_pole = (int)pr[i].polezn();
                                            swap_SG = pr[i];
                                            buff_subst_nomer = i;

                                        }
                            }
                            else continue;

                        for (int i = 7; i < health + inj; i++)
                        {
                            if (pr[i] != null && !pr[i].injured)
                                if ((pr[i].pos1 == "C" || pr[i].pos2 == "C"))
                                {
                                    if (pr[i].polezn() > buffer_health_pole)
                                    {
                                        buffer_health_pole = (int)pr[i].polezn();
                                        buff_health_nomer = i;
                                    }
                                }
                                else continue;
                            else continue;
                        }
                        if (buff_subst_nomer != 69 &&  buff_health_nomer != 38)
                        {
                            pr[buff_subst_nomer ] = pr[buff_health_nomer];
                            pr[buff_health_nomer] = swap_SG ;
                            if (ctt < 4) continue;
                        }
                    }

                    // C scarce, SF most covered: an SF with secondary SG or PF is guarded the same
                    // way.
                    if (min == C_count && max == SF_count && C_health_count > 0)
                    {
                        int buffer_subst_pole = 100;
                        int buffer_health_pole = 0;
                        int buff_subst_nomer = 69;
                        int buff_health_nomer = 38;
                        for (int i = 0; i < 7; i++)
                            if (pr[i] != null && !pr[i].sixth && !pr[i].injured && ((pr[i].pos1 == "SF") ))
                            {
                                if (pr[i].pos2 != "SG" || SG_count > min)
                                    if (pr[i].pos2 != "PF" || PF_count > min)
                                        if (pr[i].polezn() < buffer_subst_pole)
                                        {
                                            buffer_subst_pole = (int)pr[i].polezn();
                                            swap_SF = pr[i];
                                            buff_subst_nomer = i;

                                        }
                            }
                            else continue;

                        for (int i = 7; i < health + inj; i++)
                        {
                            if (pr[i] != null && !pr[i].injured)
                                if ((pr[i].pos1 == "C" || pr[i].pos2 == "C"))
                                {
                                    if (pr[i].polezn() > buffer_health_pole)
                                    {
                                        buffer_health_pole = (int)pr[i].polezn();
                                        buff_health_nomer = i;
                                    }
                                }
                                else continue;
                            else continue;
                        }
                        if (buff_health_nomer != 38 && buff_subst_nomer != 69)
                        {
                            pr[buff_subst_nomer] = pr[buff_health_nomer];
                            pr[buff_health_nomer] = swap_SF;
                            if (ctt < 4) continue;
                        }
                    }

                    // C scarce, PF most covered: since C_count is the minimum here, a PF with
                    // secondary C is never taken out, and one with secondary SF only while
                    // SF_count is above min.
                    if (min == C_count && max == PF_count && C_health_count > 0)
                    {
                        int buffer_subst_pole = 100;
                        int buffer_health_pole = 0;
                        int buff_subst_nomer = 69;
                        int buff_health_nomer = 38;
                        for (int i = 0; i < 7; i++)
                            if (pr[i] != null && !pr[i].sixth && !pr[i].injured && ((pr[i].pos1 == "PF")))
                            {
                                if (pr[i].pos2 != "C" || C_count > min)
                                    if (pr[i].pos2 != "SF" || SF_count > min)
                                        if (pr[i].polezn() < buffer_subst_pole)
                                        {
                                            buffer_subst_pole = (int)pr[i].polezn();
                                            swap_PF = pr[i];
                                            buff_subst_nomer = i;

                                        }
                            }
                            else continue;

                        for (int i = 7; i < health + inj; i++)
                        {
                            if (pr[i] != null && !pr[i].injured)
                                if ((pr[i].pos1 == "C" || pr[i].pos2 == "C"))
                                {
                                    if (pr[i].polezn() > buffer_health_pole)
                                    {
                                        buffer_health_pole = (int)pr[i].polezn();
                                        buff_health_nomer = i;
                                    }
                                }
                                else continue;
                            else continue;
                        }



                        if (buff_health_nomer != 38 && buff_subst_nomer != 69)
                        {
                            pr[buff_subst_nomer] = pr[buff_health_nomer];
                            pr[buff_health_nomer] = swap_PF;
                            if (ctt < 4) continue;
                        }
                    }

                    // PF scarce, PG most covered: the incoming reserve must list PF, and a PG with
                    // secondary SG stays while SG_count equals min.
                    if (min == PF_count && max == PG_count && PF_health_count > 0)
                    {
                        int buffer_subst_pole = 100;
                        int buffer_health_pole = 0;
                        int buff_subst_nomer = 69;
                        int buff_health_nomer = 38;
                        for (int i = 0; i < 7; i++)
                            if (pr[i] != null && !pr[i].sixth && !pr[i].injured && ((pr[i].pos1 == "PG")))
                            {
                                if (pr[i].pos2 != "SG" || SG_count > min)
                                    if (pr[i].polezn() < buffer_subst_pole)
                                    {
                                        buffer_subst_pole = (int)pr[i].polezn();
                                        swap_PG = pr[i];
                                        buff_subst_nomer = i;

                                    }
                            }
                            else continue;

                        for (int i = 7; i < health + inj; i++)
                        {
                            if (pr[i] != null && !pr[i].injured)
                                if ((pr[i].pos1 == "PF" || pr[i].pos2 == "PF"))
                                {
                                    if (pr[i].polezn() > buffer_health_pole)
                                    {
                                        buffer_health_pole = (int)pr[i].polezn();
                                        buff_health_nomer = i;
                                    }
                                }
                                else continue;
                            else continue;
                        }



                        if (buff_health_nomer != 38 && buff_subst_nomer != 69)
                        {
                            pr[buff_subst_nomer ] = pr[buff_health_nomer];
                            pr[buff_health_nomer] = swap_PG ;
                            if (ctt < 4) continue;
                        }
                    }

                    // PF scarce, SG most covered: an SG with secondary PG or SF stays while that
                    // count equals min.
                    if (min == PF_count && max == SG_count && PF_health_count > 0)
                    {
                        int buffer_subst_pole = 100;
                        int buffer_health_pole = 0;
                        int buff_subst_nomer = 69;
                        int buff_health_nomer = 38;
                        for (int i = 0; i < 7; i++)
                            if (pr[i] != null && !pr[i].sixth && !pr[i].injured && ((pr[i].pos1 == "SG")))
                            {
                                if (pr[i].pos2 != "PG" || PG_count > min)
                                    if (pr[i].pos2 != "SF" || SF_count > min)
                                        if (pr[i].polezn() < buffer_subst_pole)
                                        {
                                            buffer_subst_pole = (int)pr[i].polezn();
                                            swap_SG = pr[i];
                                            buff_subst_nomer = i;

                                        }
                            }
                            else continue;

                        for (int i = 7; i < health + inj; i++)
                        {
                            if (pr[i] != null && !pr[i].injured)
                                if ((pr[i].pos1 == "PF" || pr[i].pos2 == "PF"))
                                {
                                    if (pr[i].polezn() > buffer_health_pole)
                                    {
                                        buffer_health_pole = (int)pr[i].polezn();
                                        buff_health_nomer = i;
                                    }
                                }
                                else continue;
                            else continue;
                        }
                        if (buff_health_nomer != 38 && buff_subst_nomer != 69)
                        {
                            pr[buff_subst_nomer] = pr[buff_health_nomer];
                            pr[buff_health_nomer] = swap_SG ;
                            if (ctt < 4) continue;
                        }
                    }

                    // PF scarce, SF most covered: because PF_count is the minimum, an SF with
                    // secondary PF is never taken out.
                    if (min == PF_count && max == SF_count && PF_health_count > 0)
                    {
                        int buffer_subst_pole = 100;
                        int buffer_health_pole = 0;
                        int buff_subst_nomer = 69;
                        int buff_health_nomer = 38;
                        for (int i = 0; i < 7; i++)
                            if (pr[i] != null && !pr[i].sixth && !pr[i].injured && ((pr[i].pos1 == "SF")))
                            {
                                if (pr[i].pos2 != "SG" || SG_count > min)
                                    if (pr[i].pos2 != "PF" || PF_count > min)
                                        if (pr[i].polezn() < buffer_subst_pole)
                                        {
                                            buffer_subst_pole = (int)pr[i].polezn();
                                            swap_SF = pr[i];
                                            buff_subst_nomer = i;

                                        }
                            }
                            else continue;

                        for (int i = 7; i < health + inj; i++)
                        {
                            if (pr[i] != null && !pr[i].injured)
                                if ((pr[i].pos1 == "PF" || pr[i].pos2 == "PF"))
                                {
                                    if (pr[i].polezn() > buffer_health_pole)
                                    {
                                        buffer_health_pole = (int)pr[i].polezn();
                                        buff_health_nomer = i;
                                    }
                                }
                                else continue;
                            else continue;
                        }
                        if (buff_health_nomer != 38 && buff_subst_nomer != 69)
                        {
                            pr[buff_subst_nomer] = pr[buff_health_nomer];
                            pr[buff_health_nomer] = swap_SF;
                            if (ctt < 4) continue;
                        }
                    }

                    // PF scarce, C most covered: a C with secondary PF is never taken out, as
                    // PF_count is the minimum.
                    if (min == PF_count && max == C_count && PF_health_count > 0)
                    {
                        int buffer_subst_pole = 100;
                        int buffer_health_pole = 0;
                        int buff_subst_nomer = 69;
                        int buff_health_nomer = 38;
                        for (int i = 0; i < 7; i++)
                            if (pr[i] != null && !pr[i].sixth && !pr[i].injured && ((pr[i].pos1 == "C")))
                            {
                                if (pr[i].pos2 != "PF" || PF_count > min)
                                    if (pr[i].polezn() < buffer_subst_pole)
                                    {
                                        buffer_subst_pole = (int)pr[i].polezn();
                                        swap_C = pr[i];
                                        buff_subst_nomer = i;

                                    }
                            }
                            else continue;

                        for (int i = 7; i < health + inj; i++)
                        {
                            if (pr[i] != null && !pr[i].injured)
                                if ((pr[i].pos1 == "PF" || pr[i].pos2 == "PF"))
                                {
                                    if (pr[i].polezn() > buffer_health_pole)
                                    {
                                        buffer_health_pole = (int)pr[i].polezn();
                                        buff_health_nomer = i;
                                    }
                                }
                                else continue;
                            else continue;
                        }
                        if (buff_health_nomer != 38 && buff_subst_nomer != 69)
                        {
                            pr[buff_subst_nomer] = pr[buff_health_nomer];
                            pr[buff_health_nomer] = swap_C;
                            if (ctt < 4) continue;
                        }
                    }

                    // SF scarce, PG most covered: the reserve must list SF, and a PG with
                    // secondary SG stays while SG_count equals min.
                    if (min == SF_count && max == PG_count && SF_health_count > 0)
                    {
                        int buffer_subst_pole = 100;
                        int buffer_health_pole = 0;
                        int buff_subst_nomer = 69;
                        int buff_health_nomer = 38;
                        for (int i = 0; i < 7; i++)
                            if (pr[i] != null && !pr[i].sixth && !pr[i].injured && ((pr[i].pos1 == "PG")))
                            {
                                if (pr[i].pos2 != "SG" || SG_count > min)
                                    if (pr[i].polezn() < buffer_subst_pole)
                                    {
                                        buffer_subst_pole = (int)pr[i].polezn();
                                        swap_PG = pr[i];
                                        buff_subst_nomer = i;

                                    }
                            }
                            else continue;

                        for (int i = 7; i < health + inj; i++)
                        {
                            if (pr[i] != null && !pr[i].injured)
                                if ((pr[i].pos1 == "SF" || pr[i].pos2 == "SF"))
                                {
                                    if (pr[i].polezn() > buffer_health_pole)
                                    {
                                        buffer_health_pole = (int)pr[i].polezn();
                                        buff_health_nomer = i;
                                    }
                                }
                                else continue;
                            else continue;
                        }
                        if (buff_health_nomer != 38 && buff_subst_nomer != 69)
                        {
                            pr[buff_subst_nomer] = pr[buff_health_nomer];
                            pr[buff_health_nomer] = swap_PG;
                            if (ctt < 4) continue;
                        }
                    }

                    // SF scarce, SG most covered: an SG with secondary SF is never taken out, and
                    // one with secondary PG only while PG_count is above min.
                    if (min == SF_count && max == SG_count && SF_health_count > 0)
                    {
                        int buffer_subst_pole = 100;
                        int buffer_health_pole = 0;
                        int buff_subst_nomer = 69;
                        int buff_health_nomer = 38;
                        for (int i = 0; i < 7; i++)
                            if (pr[i] != null && !pr[i].sixth && !pr[i].injured && ((pr[i].pos1 == "SG")))
                            {
                                if (pr[i].pos2 != "PG" || PG_count > min)
                                    if (pr[i].pos2 != "SF" || SF_count > min)
                                        if (pr[i].polezn() < buffer_subst_pole)
                                        {
                                            buffer_subst_pole = (int)pr[i].polezn();
                                            swap_SG = pr[i];
                                            buff_subst_nomer = i;

                                        }
                            }
                            else continue;

                        for (int i = 7; i < health + inj; i++)
                        {
                            if (pr[i] != null && !pr[i].injured)
                                if ((pr[i].pos1 == "SF" || pr[i].pos2 == "SF"))
                                {
                                    if (pr[i].polezn() > buffer_health_pole)
                                    {
                                        buffer_health_pole = (int)pr[i].polezn();
                                        buff_health_nomer = i;
                                    }
                                }
                                else continue;
                            else continue;
                        }
                        if (buff_health_nomer != 38 && buff_subst_nomer != 69)
                        {
                            pr[buff_subst_nomer ] = pr[buff_health_nomer];
                            pr[buff_health_nomer] = swap_SG ;
                            if (ctt < 4) continue;
                        }
                    }

                    // SF scarce, PF most covered: a PF with secondary SF is never taken out, and
                    // one with secondary C only while C_count is above min.
                    if (min == SF_count && max == PF_count && SF_health_count > 0)
                    {
                        int buffer_subst_pole = 100;
                        int buffer_health_pole = 0;
                        int buff_subst_nomer = 69;
                        int buff_health_nomer = 38;
                        for (int i = 0; i < 7; i++)
                            if (pr[i] != null && !pr[i].sixth && !pr[i].injured && ((pr[i].pos1 == "PF")))
                            {
                                if (pr[i].pos2 != "C" || C_count > min)
                                    if (pr[i].pos2 != "SF" || SF_count > min)
                                        if (pr[i].polezn() < buffer_subst_pole)
                                        {
                                            buffer_subst_pole = (int)pr[i].polezn();
                                            swap_PF = pr[i];
                                            buff_subst_nomer = i;

                                        }
                            }
                            else continue;

                        for (int i = 7; i < health + inj; i++)
                        {
                            if (pr[i] != null && !pr[i].injured)
                                if ((pr[i].pos1 == "SF" || pr[i].pos2 == "SF"))
                                {
                                    if (pr[i].polezn() > buffer_health_pole)
                                    {
                                        buffer_health_pole = (int)pr[i].polezn();
                                        buff_health_nomer = i;
                                    }
                                }
                                else continue;
                            else continue;
                        }
                        if (buff_health_nomer != 38 && buff_subst_nomer != 69)
                        {
                            pr[buff_subst_nomer] = pr[buff_health_nomer];
                            pr[buff_health_nomer] = swap_PF;
                            if (ctt < 4) continue;
                        }
                    }

                    // SF scarce, C most covered: a C with secondary PF stays while PF_count equals
                    // min.
                    if (min == SF_count && max == C_count && SF_health_count > 0)
                    {
                        int buffer_subst_pole = 100;
                        int buffer_health_pole = 0;
                        int buff_subst_nomer = 69;
                        int buff_health_nomer = 38;
                        for (int i = 0; i < 7; i++)
                            if (pr[i] != null && !pr[i].sixth && !pr[i].injured && ((pr[i].pos1 == "C")))
                            {
                                if (pr[i].pos2 != "PF" || PF_count > min)
                                    if (pr[i].polezn() < buffer_subst_pole)
                                    {
                                        buffer_subst_pole = (int)pr[i].polezn();
                                        swap_C = pr[i];
                                        buff_subst_nomer = i;

                                    }
                            }
                            else continue;

                        for (int i = 7; i < health + inj; i++)
                        {
                            if (pr[i] != null && !pr[i].injured)
                                if ((pr[i].pos1 == "SF" || pr[i].pos2 == "SF"))
                                {
                                    if (pr[i].polezn() > buffer_health_pole)
                                    {
                                        buffer_health_pole = (int)pr[i].polezn();
                                        buff_health_nomer = i;
                                    }
                                }
                                else continue;
                            else continue;
                        }
                        if (buff_health_nomer != 38 && buff_subst_nomer != 69)
                        {
                            pr[buff_subst_nomer] = pr[buff_health_nomer];
                            pr[buff_health_nomer] = swap_C;
                            if (ctt < 4) continue;
                        }
                    }

                    // SG scarce, PG most covered: a PG with secondary SG is never taken out.
                    if (min == SG_count && max == PG_count && SG_health_count > 0)
                    {
                        int buffer_subst_pole = 100;
                        int buffer_health_pole = 0;
                        int buff_subst_nomer = 69;
                        int buff_health_nomer = 38;
                        for (int i = 0; i < 7; i++)
                            if (pr[i] != null && !pr[i].sixth && !pr[i].injured && ((pr[i].pos1 == "PG")))
                            {
                                if (pr[i].pos2 != "SG" || SG_count > min)
                                    if (pr[i].polezn() < buffer_subst_pole)
                                    {
                                        buffer_subst_pole = (int)pr[i].polezn();
                                        swap_PG = pr[i];
                                        buff_subst_nomer = i;

                                    }
                            }
                            else continue;

                        for (int i = 7; i < health + inj; i++)
                        {
                            if (pr[i] != null && !pr[i].injured)
                                if ((pr[i].pos1 == "SG" || pr[i].pos2 == "SG"))
                                {
                                    if (pr[i].polezn() > buffer_health_pole)
                                    {
                                        buffer_health_pole = (int)pr[i].polezn();
                                        buff_health_nomer = i;
                                    }
                                }
                                else continue;
                            else continue;
                        }
                        if (buff_health_nomer != 38 && buff_subst_nomer != 69)
                        {
                            pr[buff_subst_nomer] = pr[buff_health_nomer];
                            pr[buff_health_nomer] = swap_PG;
                            if (ctt < 4) continue;
                        }
                    }

                    // SG scarce, SF most covered: an SF with secondary SG is never taken out, and
                    // one with secondary PF only while PF_count is above min.
                    if (min == SG_count && max == SF_count && SG_health_count > 0)
                    {
                        int buffer_subst_pole = 100;
                        int buffer_health_pole = 0;
                        int buff_subst_nomer = 69;
                        int buff_health_nomer = 38;
                        for (int i = 0; i < 7; i++)
                            if (pr[i] != null && !pr[i].sixth && !pr[i].injured && ((pr[i].pos1 == "SF")))
                            {
                                if (pr[i].pos2 != "SG" || SG_count > min)
                                    if (pr[i].pos2 != "PF" || PF_count > min)
                                        if (pr[i].polezn() < buffer_subst_pole)
                                        {
                                            buffer_subst_pole = (int)pr[i].polezn();
                                            swap_SF = pr[i];
                                            buff_subst_nomer = i;

                                        }
                            }
                            else continue;

                        for (int i = 7; i < health + inj; i++)
                        {
                            if (pr[i] != null && !pr[i].injured)
                                if ((pr[i].pos1 == "SG" || pr[i].pos2 == "SG"))
                                {
                                    if (pr[i].polezn() > buffer_health_pole)
                                    {
                                        buffer_health_pole = (int)pr[i].polezn();
                                        buff_health_nomer = i;
                                    }
                                }
                                else continue;
                            else continue;
                        }
                        if (buff_health_nomer != 38 && buff_subst_nomer != 69)
                        {
                            pr[buff_subst_nomer] = pr[buff_health_nomer];
                            pr[buff_health_nomer] = swap_SF;
                            if (ctt < 4) continue;
                        }
                    }

                    // SG scarce, PF most covered: the reserve must list SG, and a PF with
                    // secondary C or SF stays while that count equals min.
                    if (min == SG_count && max == PF_count && SG_health_count > 0)
                    {
                        int buffer_subst_pole = 100;
                        int buffer_health_pole = 0;
                        int buff_subst_nomer = 69;
                        int buff_health_nomer = 38;
                        for (int i = 0; i < 7; i++)
                            if (pr[i] != null && !pr[i].sixth && !pr[i].injured && ((pr[i].pos1 == "PF")))
                            {
                                if (pr[i].pos2 != "C" || C_count > min)
                                    if (pr[i].pos2 != "SF" || SF_count > min)
                                        if (pr[i].polezn() < buffer_subst_pole)
                                        {
                                            buffer_subst_pole = (int)pr[i].polezn();
                                            swap_PF = pr[i];
                                            buff_subst_nomer = i;

                                        }
                            }
                            else continue;

                        for (int i = 7; i < health + inj; i++)
                        {
                            if (pr[i] != null && !pr[i].injured)
                                if ((pr[i].pos1 == "SG" || pr[i].pos2 == "SG"))
                                {
                                    if (pr[i].polezn() > buffer_health_pole)
                                    {
                                        buffer_health_pole = (int)pr[i].polezn();
                                        buff_health_nomer = i;
                                    }
                                }
                                else continue;
                            else continue;
                        }
                        if (buff_health_nomer != 38 && buff_subst_nomer != 69)
                        {
                            pr[buff_subst_nomer ] = pr[buff_health_nomer];
                            pr[buff_health_nomer] = swap_PF ;
                            if (ctt < 4) continue;
                        }
                    }

                    // SG scarce, C most covered: a C with secondary PF stays while PF_count equals
                    // min.
                    if (min == SG_count && max == C_count && SG_health_count > 0)
                    {
                        int buffer_subst_pole = 100;
                        int buffer_health_pole = 0;
                        int buff_subst_nomer = 69;
                        int buff_health_nomer = 38;
                        for (int i = 0; i < 7; i++)
                            if (pr[i] != null && !pr[i].sixth && !pr[i].injured && ((pr[i].pos1 == "C")))
                            {
                                if (pr[i].pos2 != "PF" || PF_count > min)
                                    if (pr[i].polezn() < buffer_subst_pole)
                                    {
                                        buffer_subst_pole = (int)pr[i].polezn();
                                        swap_C = pr[i];
                                        buff_subst_nomer = i;

                                    }
                            }
                            else continue;

                        for (int i = 7; i < health + inj; i++)
                        {
                            if (pr[i] != null && !pr[i].injured)
                                if ((pr[i].pos1 == "SG" || pr[i].pos2 == "SG"))
                                {
                                    if (pr[i].polezn() > buffer_health_pole)
                                    {
                                        buffer_health_pole = (int)pr[i].polezn();
                                        buff_health_nomer = i;
                                    }
                                }
                                else continue;
                            else continue;
                        }
                        if (buff_health_nomer != 38 && buff_subst_nomer != 69)
                        {
                            pr[buff_subst_nomer] = pr[buff_health_nomer];
                            pr[buff_health_nomer] = swap_C;
                            if (ctt < 4) continue;
                        }
                    }

                    // PG scarce, SG most covered: an SG with secondary PG is never taken out, and
                    // one with secondary SF only while SF_count is above min.
                    if (min == PG_count && max == SG_count && PG_health_count > 0)
                    {
                        int buffer_subst_pole = 100;
                        int buffer_health_pole = 0;
                        int buff_subst_nomer = 69;
                        int buff_health_nomer = 38;
                        for (int i = 0; i < 7; i++)
                            if (pr[i] != null && !pr[i].sixth && !pr[i].injured && ((pr[i].pos1 == "SG")))
                            {
                                if (pr[i].pos2 != "PG" || PG_count > min)
                                    if (pr[i].pos2 != "SF" || SF_count > min)
                                        if (pr[i].polezn() < buffer_subst_pole)
                                        {
                                            buffer_subst_pole = (int)pr[i].polezn();
                                            swap_SG = pr[i];
                                            buff_subst_nomer = i;

                                        }
                            }
                            else continue;

                        for (int i = 7; i < health + inj; i++)
                        {
                            if (pr[i] != null && !pr[i].injured)
                                if ((pr[i].pos1 == "PG" || pr[i].pos2 == "PG"))
                                {
                                    if (pr[i].polezn() > buffer_health_pole)
                                    {
                                        buffer_health_pole = (int)pr[i].polezn();
                                        buff_health_nomer = i;
                                    }
                                }
                                else continue;
                            else continue;
                        }
                        if (buff_health_nomer != 38 && buff_subst_nomer != 69)
                        {
                            pr[buff_subst_nomer ] = pr[buff_health_nomer];
                            pr[buff_health_nomer] = swap_SG ;
                            if (ctt < 4) continue;
                        }
                    }

                    // PG scarce, SF most covered: an SF with secondary PF or SG stays while that
                    // count equals min.
                    if (min == PG_count && max == SF_count && PG_health_count > 0)
                    {
                        int buffer_subst_pole = 100;
                        int buffer_health_pole = 0;
                        int buff_subst_nomer = 69;
                        int buff_health_nomer = 38;
                        for (int i = 0; i < 7; i++)
                            if (pr[i] != null && !pr[i].sixth && !pr[i].injured && ((pr[i].pos1 == "SF")))
                            {
                                if (pr[i].pos2 != "PF" || PF_count > min)
                                    if (pr[i].pos2 != "SG" || SG_count > min)
                                        if (pr[i].polezn() < buffer_subst_pole)
                                        {
                                            buffer_subst_pole = (int)pr[i].polezn();
                                            swap_SF = pr[i];
                                            buff_subst_nomer = i;

                                        }
                            }
                            else continue;

                        for (int i = 7; i < health + inj; i++)
                        {
                            if (pr[i] != null && !pr[i].injured)
                                if ((pr[i].pos1 == "PG" || pr[i].pos2 == "PG"))
                                {
                                    if (pr[i].polezn() > buffer_health_pole)
                                    {
                                        buffer_health_pole = (int)pr[i].polezn();
                                        buff_health_nomer = i;
                                    }
                                }
                                else continue;
                            else continue;
                        }
                        if (buff_health_nomer != 38 && buff_subst_nomer != 69)
                        {
                            pr[buff_subst_nomer] = pr[buff_health_nomer];
                            pr[buff_health_nomer] = swap_SF;
                            if (ctt < 4) continue;
                        }
                    }

                    // PG scarce, PF most covered: a PF with secondary C or SF stays while that
                    // count equals min.
                    if (min == PG_count && max == PF_count && PG_health_count > 0)
                    {
                        int buffer_subst_pole = 100;
                        int buffer_health_pole = 0;
                        int buff_subst_nomer = 69;
                        int buff_health_nomer = 38;
                        for (int i = 0; i < 7; i++)
                            if (pr[i] != null && !pr[i].sixth && !pr[i].injured && ((pr[i].pos1 == "PF")))
                            {
                                if (pr[i].pos2 != "C" || C_count > min)
                                    if (pr[i].pos2 != "SF" || SF_count > min)
                                        if (pr[i].polezn() < buffer_subst_pole)
                                        {
                                            buffer_subst_pole = (int)pr[i].polezn();
                                            swap_PF = pr[i];
                                            buff_subst_nomer = i;

                                        }
                            }
                            else continue;

                        for (int i = 7; i < health + inj; i++)
                        {
                            if (pr[i] != null && !pr[i].injured)
                                if ((pr[i].pos1 == "PG" || pr[i].pos2 == "PG"))
                                {
                                    if (pr[i].polezn() > buffer_health_pole)
                                    {
                                        buffer_health_pole = (int)pr[i].polezn();
                                        buff_health_nomer = i;
                                    }
                                }
                                else continue;
                            else continue;
                        }
                        if (buff_health_nomer != 38 && buff_subst_nomer != 69)
                        {
                            pr[buff_subst_nomer] = pr[buff_health_nomer];
                            pr[buff_health_nomer] = swap_PF;
                            if (ctt < 4) continue;
                        }
                    }

                    // PG scarce, C most covered: this is the last of the twenty cases, one for
                    // each pairing of a scarce position with a different most covered one.
                    if (min == PG_count && max == C_count && PG_health_count > 0)
                    {
                        int buffer_subst_pole = 100;
                        int buffer_health_pole = 0;
                        int buff_subst_nomer = 69;
                        int buff_health_nomer = 38;
                        for (int i = 0; i < 7; i++)
                            if (pr[i] != null && !pr[i].sixth && !pr[i].injured && ((pr[i].pos1 == "C")))
                            {
                                if (pr[i].pos2 != "PF" || PF_count > min)
                                    if (pr[i].polezn() < buffer_subst_pole)
                                    {
                                        buffer_subst_pole = (int)pr[i].polezn();
                                        swap_C = pr[i];
                                        buff_subst_nomer = i;

                                    }
                            }
                            else continue;

                        for (int i = 7; i < health + inj; i++)
                        {
                            if (pr[i] != null && !pr[i].injured)
                                if ((pr[i].pos1 == "PG" || pr[i].pos2 == "PG"))
                                {
                                    if (pr[i].polezn() > buffer_health_pole)
                                    {
                                        buffer_health_pole = (int)pr[i].polezn();
                                        buff_health_nomer = i;
                                    }
                                }
                                else continue;
                            else continue;
                        }
                        if (buff_health_nomer != 38 && buff_subst_nomer != 69)
                        {
                            pr[buff_subst_nomer] = pr[buff_health_nomer];
                            pr[buff_health_nomer] = swap_C;
                            if (ctt < 4) continue;
                        }
                    }


                    // Reached when no case swapped in this pass, or after the fourth pass has
                    // tested every case.
                    break;
                  
                }
            }
           


                //глобальная проверка запаса
                for (int i = 7; i < health + inj; i++)
                {
                    // Each healthy reserve is compared with pr[0] to pr[6] in order and trades
                    // places with the first unmarked one that has the same position pair, in
                    // either order, and lower polezn(); the break limits each reserve to one
                    // trade. This runs whether or not the balancing loop ran. Example: a reserve
                    // with SF/SG and polezn 60 replaces a first-seven player with SG/SF and 52.
                    if (pr[i] == null || pr[i].injured) continue;
                    for (int j = 0; j < 7; j++)
                    {
                        if (pr[j] == null || pr[j].injured) continue;
                        if (pr[i].polezn() > pr[j].polezn() &&
                            ((pr[j].pos1 == pr[i].pos1 && pr[j].pos2 == pr[i].pos2 ||
                            (pr[j].pos2 == pr[i].pos1 && pr[j].pos1 == pr[i].pos2))))
                        {
                            CPlayer swap = pr[i];
                            pr[i] = pr[j];
                            pr[j] = swap;
                            break;
                        }
                    }
                }


                ///конец создания списка
                for (int j = 0; j < 10; j++)
                {
                    // pr becomes slots 5 to 14 in its order; empty pr entries leave null slots.
                    roster[j + 5] = pr[j];
                }

                //releaze
                for (int i = 0; i < 15; i++)
                {
                    // Every player is released to avaliable again so none leaves with the
                    // placement mark, except one whose NULL property is true, which keeps its
                    // flag.
                    if (roster[i] == null || roster[i].NULL == true ) continue;
                    roster[i].avaliable = true;
                }

                // A player in cand_C whose inj_days has dropped below 1 leaves this method with
                // injured set to false.
                for (int i = 0; i < 5; i++)
                {
                    if (cand_C[i] != null && cand_C[i].inj_days < 1)
                    {
                        cand_C[i].injured = false;
                    }
                }

                // замена

                for (int i = 5; i < 12; i++)
                {
                    // Each of slots 5 to 11 is tested against every starting position it lists.
                    // With stamina above 799, no sixth flag, and polezn() plus half its fat above
                    // the starter's, the two trade places. fat/2 is integer division, since fat is
                    // assigned to an int without a cast. Example: a starter scores 60 + 10/2 = 65;
                    // a bench player with 58 + 15/2 = 65 stays, while one with 58 + 20/2 = 68
                    // swaps.
                    if (roster[i] != null)
                    {
                        if (roster[i].pos1 == "C" || roster[i].pos2 == "C") 
                        {
                            if(roster[i].stamina > 799 && !roster[i].sixth && (roster[0].polezn() + roster[0].fat/2) < roster[i].polezn() + roster[i].fat/2)
                                {   
                                    CPlayer gigant = roster[i];
                                    roster[i] = roster[0];
                                    roster[0] = gigant;
                                    }

                        }

                        // The later tests use whatever roster[i] holds now, so a starter just
                        // moved down to slot i can be swapped into another starting slot it lists.
                        if (roster[i].pos1 == "PF" || roster[i].pos2 == "PF") 
                        {
                            if(roster[i].stamina > 799 && !roster[i].sixth && (roster[1].polezn() + roster[1].fat/2) < roster[i].polezn() + roster[i].fat/2)
                                {   
                                    CPlayer gigant = roster[i];
                                    roster[i] = roster[1];
                                    roster[1] = gigant;
                                    }

                        }

                        if (roster[i].pos1 == "SF" || roster[i].pos2 == "SF") 
                        {
                            if(roster[i].stamina > 799 && !roster[i].sixth && (roster[2].polezn() + roster[2].fat/2) < roster[i].polezn() + roster[i].fat/2)
                                {   
                                    CPlayer gigant = roster[i];
                                    roster[i] = roster[2];
                                    roster[2] = gigant;
                                    }

                        }

                        if (roster[i].pos1 == "SG" || roster[i].pos2 == "SG") 
                        {
                            if(roster[i].stamina > 799 && !roster[i].sixth && (roster[3].polezn() + roster[3].fat/2) < roster[i].polezn() + roster[i].fat/2)
                                {   
                                    CPlayer gigant = roster[i];
                                    roster[i] = roster[3];
                                    roster[3] = gigant;
                                    }

                        }

                        if (roster[i].pos1 == "PG" || roster[i].pos2 == "PG") 
                        {
                            if (roster[i].stamina > 799 && !roster[i].sixth && (roster[4].polezn() + roster[4].fat / 2) < roster[i].polezn() + roster[i].fat / 2)
                                {
                                    CPlayer gigant = roster[i];
                                    roster[i] = roster[4];
                                    roster[4] = gigant;
                                    }

                        }

                    }

                }
                // [C] может действительно оказаться пустой по определенным параметрам
                if (roster[0] == null || roster[0] == roster[1]|| roster[0] == roster[2]|| roster[0] == roster[3] || roster[0] == roster[4])
                {
                    // A starting slot that is empty or holds the same object as another starting
                    // slot is refilled from slots 5 to 14. The first choice is the earliest player
                    // whose position() text contains the slot's code, by a substring test;
                    // otherwise the earliest player of any kind is used. The slot taken from is
                    // set to null.
                    bool fnd = false;

                    for(int i = 5; i < 15; i++)
                        /// ищем именно на своей позиции
                        if (roster[i] != null && roster[i].position().Contains("C"))
                        {
                            roster[0] = roster[i];
                            roster[i] = null;
                            fnd = true;
                            break;
                        }

                    /// если не нашли то без разницы от кого появится
                    if (!fnd)
                        for(int i = 5; i < 15; i++)
                            if (roster[i] != null )
                            {
                                roster[0] = roster[i];
                                roster[i] = null;
                                break;
                            }

                }

                // The same refill for the PF slot; it runs after slot 0 may already have taken a
                // PF-listed player from the bench.
                if (roster[1] == null || roster[1] == roster[0] || roster[1] == roster[2] || roster[1] == roster[3] || roster[1] == roster[4])

                {
                    bool fnd = false;


                    for (int i = 5; i < 15; i++)
                        if (roster[i] != null && roster[i].position().Contains("PF"))
                        {
                            roster[1] = roster[i];
                            roster[i] = null;
                            fnd = true;
                            break;
                        }

                    if (!fnd)
                        for (int i = 5; i < 15; i++)
                            if (roster[i] != null)
                            {
                                roster[1] = roster[i];
                                roster[i] = null;
                                break;
                            }

                }


                // The same refill for the SF slot.
                if (roster[2] == null || roster[2] == roster[0] || roster[2] == roster[1] || roster[2] == roster[3] || roster[2] == roster[4])
                {
                    bool fnd = false;


                    for (int i = 5; i < 15; i++)
                        if (roster[i] != null && roster[i].position().Contains("SF"))
                        {
                            roster[2] = roster[i];
                            roster[i] = null;
                            fnd = true;
                            break;
                        }
                    if (!fnd)
                        for (int i = 5; i < 15; i++)
                            if (roster[i] != null)
                            {
                                roster[2] = roster[i];
                                roster[i] = null;
                                break;
                            }

                }
                // The same refill for the SG slot.
                if (roster[3] == null || roster[3] == roster[0] || roster[3] == roster[1] || roster[3] == roster[2] || roster[3] == roster[4])
                {
                    bool fnd = false;


                    for (int i = 5; i < 15; i++)
                        if (roster[i] != null && roster[i].position().Contains("SG"))
                        {
                            roster[3] = roster[i];
                            roster[i] = null;
                            fnd = true;
                            break;
                        }
                    if (!fnd)
                        for (int i = 5; i < 15; i++)
                            if (roster[i] != null)
                            {
                                roster[3] = roster[i];
                                roster[i] = null;
                                break;
                            }

                }
                // The same refill for the PG slot; the refills can leave holes in slots 5 to 14,
                // which the next loop closes for slots 5 to 11.
                if (roster[4] == null || roster[4] == roster[0] || roster[4] == roster[1] || roster[4] == roster[2] || roster[4] == roster[3])
                {
                    bool fnd = false;

                    for (int i = 5; i < 15; i++)
                        if (roster[i] != null && roster[i].position().Contains("PG"))
                        {
                            roster[4] = roster[i];
                            roster[i] = null;
                            fnd = true;
                            break;
                        }
                    if (!fnd)
                        for (int i = 5; i < 15; i++)
                            if (roster[i] != null)
                            {
                                roster[4] = roster[i];
                                roster[i] = null;
                                break;
                            }

                }
                // Closes gaps in slots 5 to 11: each empty slot pulls in the next player found up
                // to slot 11, so the players there end up at the front in their order. Slots 12 to
                // 14 are left where they are.
                for (int i = 5; i < 11; i++)
                {
                    if (roster[i] == null)
                    {
                        for (int j = i + 1; j < 12; j++)
                        {
                            if (roster[j] != null)
                            {
                                roster[i] = roster[j];
                                roster[j] = null;
                                break;
                            }
                        }
                    }
                }

                // One bubble pass on amplua, moving larger values toward slot 0. A single pass
                // moves a larger value up by at most one slot. Example: 3, 4, 5, 2, 1 becomes 4,
                // 5, 3, 2, 1.
                if (roster[0].amplua < roster[1].amplua)
                {
                    CPlayer swap = roster[0];
                    roster[0] = roster[1];
                    roster[1] = swap;
                }
                if (roster[1].amplua < roster[2].amplua)
                {
                    CPlayer swap = roster[1];
                    roster[1] = roster[2];
                    roster[2] = swap;
                }
                if (roster[2].amplua < roster[3].amplua)
                {
                    CPlayer swap = roster[2];
                    roster[2] = roster[3];
                    roster[3] = swap;
                }
                if (roster[3].amplua < roster[4].amplua)
                {
                    CPlayer swap = roster[3];
                    roster[3] = roster[4];
                    roster[4] = swap;
                }

                //if player can play inthat form positions swap between
                if ((roster[0].pos1 == "PF" || roster[0].pos2 == "PF") && 
                    (roster[1].pos1 == "C" || roster[1].pos2 == "C") &&
                    (roster[0].best_candC() < roster[1].best_candC()
                    && roster[1].best_candPF() < roster[0].best_candPF())||

                    roster[0].pos1 != "C" && roster[0].pos2 != "C" &&
                    (roster[0].pos1 == "PF" || roster[0].pos2 == "PF") &&
                    (roster[1].pos1 == "C" || roster[1].pos2 == "C") ||

                    roster[1].pos1 != "PF" && roster[1].pos2 != "PF" &&
                    (roster[1].pos1 == "C" || roster[1].pos2 == "C") &&
                    (roster[0].pos1 == "PF" || roster[0].pos2 == "PF"))
                {
                    // && binds tighter than ||, so slots 0 and 1 trade when any of three
                    // conditions holds. First, each player rates better at the other's slot by
                    // best_candC() and best_candPF(). Second, slot 0 cannot play C but can play PF
                    // while slot 1 can play C. Third, slot 1 cannot play PF but can play C while
                    // slot 0 can play PF.
                    CPlayer swap = roster[0];
                    roster[0] = roster[1];
                    roster[1] = swap;
                }

                // The same three-way test for slots 1 and 2 with PF and SF, run after the C/PF
                // trade so it sees that result.
                if ((roster[1].pos1 == "SF" || roster[1].pos2 == "SF") &&
                (roster[2].pos1 == "PF" || roster[2].pos2 == "PF") &&
                    (roster[1].best_candPF() < roster[2].best_candPF()
                    && roster[2].best_candSF() < roster[1].best_candSF()) ||

                    roster[1].pos1 != "PF" && roster[1].pos2 != "PF" &&
                    (roster[1].pos1 == "SF" || roster[1].pos2 == "SF") &&
                    (roster[2].pos1 == "PF" || roster[2].pos2 == "PF") ||

                    roster[2].pos1 != "SF" && roster[2].pos2 != "SF" &&
                    (roster[2].pos1 == "PF" || roster[2].pos2 == "PF") &&
                    (roster[1].pos1 == "SF" || roster[1].pos2 == "SF"))
                {
                    CPlayer swap = roster[1];
                    roster[1] = roster[2];
                    roster[2] = swap;
                }

                // The same three-way test for slots 2 and 3 with SF and SG.
                if ((roster[2].pos1 == "SG" || roster[2].pos2 == "SG") &&
                (roster[3].pos1 == "SF" || roster[3].pos2 == "SF") &&
                    (roster[2].best_candSF() < roster[3].best_candSF()
                    && roster[3].best_candSG() < roster[2].best_candSG()) ||

                    roster[2].pos1 != "SF" && roster[2].pos2 != "SF" &&
                    (roster[2].pos1 == "SG" || roster[2].pos2 == "SG") &&
                    (roster[3].pos1 == "SF" || roster[3].pos2 == "SF") ||

                    roster[3].pos1 != "SG" && roster[3].pos2 != "SG" &&
                    (roster[3].pos1 == "SF" || roster[3].pos2 == "SF") &&
                    (roster[2].pos1 == "SG" || roster[2].pos2 == "SG"))
                {
                    CPlayer swap = roster[2];
                    roster[2] = roster[3];
                    roster[3] = swap;
                }

                // The same three-way test for slots 3 and 4 with SG and PG. As each test runs once
                // in this order, a player can move down more than one slot but up only one.
                if ((roster[3].pos1 == "PG" || roster[3].pos2 == "PG") &&
                (roster[4].pos1 == "SG" || roster[4].pos2 == "SG") &&
                    (roster[3].best_candSG() < roster[4].best_candSG()
                    && roster[4].best_candPG() < roster[3].best_candPG()) ||

                    roster[3].pos1 != "SG" && roster[3].pos2 != "SG" &&
                    (roster[3].pos1 == "PG" || roster[3].pos2 == "PG") &&
                    (roster[4].pos1 == "SG" || roster[4].pos2 == "SG") ||

                    roster[4].pos1 != "PG" && roster[4].pos2 != "PG" &&
                    (roster[4].pos1 == "SG" || roster[4].pos2 == "SG") &&
                    (roster[3].pos1 == "PG" || roster[3].pos2 == "PG"))
                {
                    CPlayer swap = roster[3];
                    roster[3] = roster[4];
                    roster[4] = swap;
                }




                /// чтобы вакансии всегда были заранее заполнены
                for (int i = 0; i < 3; i++)
                {
                    // Up to three times, slots 5 to 11 are counted. While fewer than 3 are filled,
                    // one player from slots 12 to 14 moves into slot ct + 5, healthy players first
                    // and injured ones only if no healthy one is there. Since the gaps were
                    // closed, ct + 5 is the first empty slot. Example: with 1 player in slots 5 to
                    // 11, the mover lands in slot 6.
                    ct = 0;
                    // buf drops to 0 once a healthy player has moved, which skips the injured
                    // fallback for that round.
                    buf = 1;
                    for (int j = 5; j < 12; j++)
                        if (roster[j] != null)
                            ct++;
                    if (ct < 3)
                    {
                        for (int j = 12; j < 15; j++)
                        {
                                if (roster[j] != null && !roster[j].injured)
                                {
                                    roster[ct+ 5] = roster[j];
                                    roster[j] = null;
                                    buf = 0;
                                    break;
                                }
                        }
                        if (buf != 0)
                        {
                            for (int j = 12; j < 15; j++)
                            {
                                if (roster[j] != null && roster[j].injured)
                                {
                                    roster[ct + 5] = roster[j];
                                    roster[j] = null;
                                    break;
                                }
                            }
                        }
                    }
                    else break;
                }
        }
    }
}
