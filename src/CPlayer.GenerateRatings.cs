/*
 * Rolls a complete new set of ratings for a player from the fields foot, duym, weight, pos1, pos2
 * and nation, and writes every result back into the CPlayer's own fields. genRat is one long
 * pipeline in which each step reads ratings set by earlier steps. jump and dunk feed hard and
 * agil, pass feeds passCre, ft seeds fg, and posit, block and steal feed defReb, offReb and defAw,
 * so moving a step changes what later steps see. After the ratings, a bounded loop can hand out a
 * few rare specialist bonuses. Then the potentials offpot, defpot, tecpot, phipot and menpot are
 * rolled against offOvr(), defOvr(), tecOvr(), menOvr() and Overall() and capped by how much room
 * the ratings leave. Last, pos2 may be relabelled, Prover_Rat() is called and Overall() is stored
 * in last_Over.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Data.SqlClient;

namespace TBM2010
{
    public partial class CPlayer : IDisposable
    {
        /// <summary>
        /// Regenerates every rating for this player in one pass, drawing all randomness from a
        /// single Random made per call. pass, passCre, inside, posit, agil and drib are built with
        /// additions onto their current values, so the ranges traced in these comments hold only
        /// when those fields start at zero. pos1 is expected to be one of C, PF, SF, SG or PG, and
        /// several branches test pos2 against the same labels.
        /// </summary>
        public void genRat(int wait)
        {
            Random rnd = new Random();
            // Turns pos1 into a rank, amplua, from 5 for C down to 1 for PG, and most later steps
            // scale with it. If pos1 matches none of the five labels, amplua keeps whatever value
            // it held before the call.
            if (pos1 == "C")
                amplua = 5;
            if (pos1 == "PF")
                amplua = 4;
            if (pos1 == "SF")
                amplua = 3;
            if (pos1 == "SG")
                amplua = 2;
            if (pos1 == "PG")
                amplua = 1;
            int rando;
            Int16 i;
            // eng chooses which spelling of a country name the nation checks below compare
            // against, so a nation stored in the other language never matches.
            bool eng = CMyDoc.MyGame.eng;
            // Picks a jump and dunk table by height band, and the first band that matches wins.
            // The 6-foot, duym 4 to 9 range is split at weight 230. Anything left over, such as
            // foot 6 with duym 10 or 11, or foot 7 with duym 0 or 1, falls to the final else.
            if (foot == 5 && duym <= 6)
            {
                // Next(26) gives 0 to 25, so jump lands in 35 to 60, and dunk is pinned at 0 for
                // this band.
                jump = rnd.Next(26) + 35;
                dunk = 0;
            }
            else if (foot == 5 && duym > 6 && duym < 12 || foot == 6 && duym == 0)
            {
                // Cases 0, 1 and 2 each come up 1 time in 20, giving jump 70..95, 60..85 and
                // 50..80. The other 17 in 20 rolls give 40..60.
                rando = rnd.Next(20);
                switch (rando)
                {
                    case 0:
                        jump = rnd.Next(26) + 70;    
                        break;
                    case 1:
                        jump = rnd.Next(26) + 60;
                        break;
                    case 2:
                        jump = rnd.Next(31) + 50;
                        break;
                    default:
                        jump = rnd.Next(21) + 40;
                        break;
                }
                // Next(6) yields 0 to 5 and amplua is 1 to 5, so a jump above 69 loses 10 in 5 of
                // 6 cases. It keeps its value only when the roll equals the player's rank.
                if (jump > 69 && rnd.Next(6) != amplua)
                {
                    jump = jump - 10;
                }
                // dunk is chosen from the jump after the reduction above. For example, jump 85
                // gives dunk 50..80, jump 75 gives 0..9, and anything below 70 gives 0.
                if (jump > 89)
                {
                    dunk = rnd.Next(31) + 55;
                }
                else if (jump < 90 && jump > 79)
                {
                    dunk = rnd.Next(31) + 50;
                }
                else if (jump < 80 && jump > 69)
                {
                    dunk = rnd.Next(10);
                }
                else
                {
                    dunk = 0;
                }
            }
            else if (foot == 6 && duym > 0 && duym < 4)
            {
                // A 1-in-15 split with wider bands. The default case gives jump 30..70, so this
                // band can roll lower than the shorter one.
                rando = rnd.Next(15);
                switch (rando)
                {
                    case 0:
                        jump = rnd.Next(26) + 70;
                        break;
                    case 1:
                        jump = rnd.Next(36) + 60;
                        break;
                    case 2:
                        jump = rnd.Next(46) + 50;
                        break;
                    default:
                        jump = rnd.Next(41) + 30;
                        break;
                }
                if (jump > 69 && rnd.Next(6) != amplua)
                {
                    jump = jump - 10;
                }
                // Like the shorter band, but with one more tier. A jump of 60 to 69 still gives
                // dunk 0..19, and only a jump below 60 leaves dunk at 0.
                if (jump > 89)
                {
                    dunk = rnd.Next(31) + 60;
                }
                else if (jump < 90 && jump > 79)
                {
                    dunk = rnd.Next(31) + 50;
                }
                else if (jump < 80 && jump > 69)
                {
                    dunk = rnd.Next(50);
                }
                else if (jump < 70 && jump > 59)
                {
                    dunk = rnd.Next(20);
                }
                else
                {
                    dunk = 0;
                }
            }
            else if (foot == 6 && duym > 3 && duym < 10 && weight < 230)
            {
                // For the lighter players of this height, every dunk tier is non-zero. The lowest,
                // reached when jump is below 50, is 30..60, so the dunk == 0 reset further down
                // never fires here.
                rando = rnd.Next(12);
                switch (rando)
                {
                    case 0:
                        jump = rnd.Next(26) + 70;
                        break;
                    case 1:
                        jump = rnd.Next(36) + 60;
                        break;
                    case 2:
                        jump = rnd.Next(41) + 50;
                        break;
                    default:
                        jump = rnd.Next(21) + 40;
                        break;
                }
                if (jump > 69 && rnd.Next(6) != amplua)
                {
                    jump = jump - 10;
                }
                if (jump > 89)
                {
                    dunk = rnd.Next(16) + 80;
                }
                else if (jump < 90 && jump > 79)
                {
                    dunk = rnd.Next(21) + 70;
                }
                else if (jump < 80 && jump > 69)
                {
                    dunk = rnd.Next(26) + 60;
                }
                else if (jump < 70 && jump > 59)
                {
                    dunk = rnd.Next(31) + 50;
                }
                else if (jump < 60 && jump > 49)
                {
                    dunk = rnd.Next(21) + 50;
                }
                else
                {
                    dunk = rnd.Next(31) + 30;
                }
            }
            else if (foot == 6 && duym > 3 && duym < 10 && weight > 229)
            {
                // For players of 230 and more in this height range there is no 10-point jump cut,
                // and the bands top out at 90. dunk stays at 50 or above in every tier.
                rando = rnd.Next(15);
                switch (rando)
                {
                    case 0:
                        jump = rnd.Next(21) + 70;
                        break;
                    case 1:
                        jump = rnd.Next(31) + 60;
                        break;
                    case 2:
                        jump = rnd.Next(41) + 50;
                        break;
                    default:
                        jump = rnd.Next(26) + 40;
                        break;
                }
                if (jump > 89)
                {
                    dunk = rnd.Next(16) + 80;
                }
                else if (jump < 90 && jump > 79)
                {
                    dunk = rnd.Next(21) + 70;
                }
                else if (jump < 80 && jump > 69)
                {
                    dunk = rnd.Next(26) + 60;
                }
                else if (jump < 70 && jump > 59)
                {
                    dunk = rnd.Next(21) + 60;
                }
                else
                {
                    dunk = rnd.Next(21) + 50;
                }
            }
            else if (foot == 7 && duym > 1)
            {
                rando = rnd.Next(20);
                switch (rando)
                {
                    case 0:
                        jump = rnd.Next(21) + 40;
                        break;
                    case 1:
                        jump = rnd.Next(21) + 50;
                        break;
                    case 2:
                        jump = rnd.Next(36) + 40;
                        break;
                    default:
                        jump = rnd.Next(21) + 30;
                        break;
                }
                rando = rnd.Next(15);
                switch (rando)
                {
                    case 0:
                        dunk = rnd.Next(21) + 70;
                        break;
                    case 1:
                        dunk = rnd.Next(26) + 60;
                        break;
                    case 2:
                        dunk = rnd.Next(21) + 60;
                        break;
                    default:
                        dunk = rnd.Next(21) + 55;
                        break;
                }
            }
            else
            {
                // Covers every remaining height. Here too dunk comes from its own 1-in-15 roll and
                // not from jump tiers.
                rando = rnd.Next(20);
                switch (rando)
                {
                    case 0:
                        jump = rnd.Next(21) + 60;
                        break;
                    case 1:
                        jump = rnd.Next(16) + 60;
                        break;
                    case 2:
                        jump = rnd.Next(26) + 50;
                        break;
                    default:
                        jump = rnd.Next(31) + 35;
                        break;
                }
                rando = rnd.Next(15);
                switch (rando)
                {
                    case 0:
                        dunk = rnd.Next(21) + 70;
                        break;
                    case 1:
                        // jump is at least 35 in this branch, so the bound jump / 2 is at least
                        // 17. dunk then falls between 60 and 59 + jump / 2.
                        dunk = rnd.Next(jump / 2) + 60;
                        break;
                    case 2:
                        dunk = rnd.Next(21) + 65;
                        break;
                    default:
                        dunk = rnd.Next(21) + 55;
                        break;
                }
            }

            // This coin flip is read only in the final else below, which covers pairings other
            // than the five listed.
            rando = rnd.Next(2);
            if (pos1 == "C" && pos2 == "C")
            {
                dunkCre = dunk - 20 - rnd.Next(11) + jump / 10;
            }
            else if (pos1 == "C" && pos2 == "PF")
            {
                dunkCre = dunk - 16 - rnd.Next(11) + jump / 10;
            }
            else if (pos1 == "PF" && pos2 == "C")
            {
                dunkCre = dunk - 12 - rnd.Next(11) + jump / 10;
            }
            else if (pos1 == "PF" && pos2 == "PF")
            {
                dunkCre = dunk - 8 - rnd.Next(11) + jump / 10;
            }
            else if (pos1 == "PF" && pos2 == "SF")
            {
                dunkCre = dunk - 4 - rnd.Next(11) + jump / 10;
            }
            else
            {
                switch (rando)
                {
                    case 0:
                        dunkCre = dunk + rnd.Next(10) - jump / 10;
                        break;
                    case 1:
                        dunkCre = dunk - rnd.Next(10) + jump / 10;
                        break;
                }
            }
            // With weight 240 and jump 60, this removes 12 and adds 6, so heavier players lose
            // creativity on top of the position offset.
            dunkCre = dunkCre - weight / 20 + jump / 10;
            // The short bands that set dunk to 0 also get dunkCre 0 here. Otherwise dunkCre would
            // be left with a small or negative leftover from the formula above.
            if (dunk == 0)
            {
                dunkCre = 0;
            }
            // s holds the country name spelled for the current eng setting. The same pattern is
            // rebuilt before each nation comparison below.
            string s;
            if (!eng)
                s = "США";
            else
            s = "USA";
            // For a nation not equal to s, a dunk of 80 or more is cut by 10 and dunkCre by 15.
            // dunkCre was computed from the uncut dunk.
            if (nation != s && dunk > 79)
            {
                dunk = dunk - 10;
                dunkCre = dunkCre - 15;
            }
            // Sets a toughness base of 40, 35, 30, 25 or 20 by pos1, nudged up or down by a random
            // amount when pos2 is the next larger or smaller label. The else also catches a pos1
            // outside the four tested labels.
            if (pos1 == "C")
            {
                rando = 40;
                if (pos2 == "C")
                {
                    rando = rando + rnd.Next(10);
                }
                if (pos2 == "PF")
                {
                    rando = rando - rnd.Next(6);
                }

            }
            else if (pos1 == "PF")
            {
                rando = 35;
                if (pos2 == "C")
                {
                    rando = rando + rnd.Next(9);
                }
                if (pos2 == "SF")
                {
                    rando = rando - rnd.Next(7);
                }
            }
            else if (pos1 == "SF")
            {
                rando = 30;
                if (pos2 == "PF")
                {
                    rando = rando + rnd.Next(8);
                }
                if (pos2 == "SG")
                {
                    rando = rando - rnd.Next(8);
                }
            }
            else if (pos1 == "SG")
            {
                rando = 25;
                if (pos2 == "SF")
                {
                    rando = rando + rnd.Next(7);
                }
                if (pos2 == "PG")
                {
                    rando = rando - rnd.Next(9);
                }
            }
            else
            {
                rando = 20;
                if (pos2 == "SG")
                {
                    rando = rando + rnd.Next(6);
                }
                if (pos2 == "PG")
                {
                    rando = rando - rnd.Next(10);
                }
            }
            hard = (weight / (foot + (duym / 12))) + rando;
            rando = rnd.Next(2);
            hard = hard - rnd.Next(10);
            // Applies a height table that subtracts K - weight / 10. K falls by half a point per
            // duym, from 32 at 7 and 7 down to 21.5 at 5 and 10, and is a flat 21 below 5 and 10.
            // Example at 6 and 8 with weight 240 and hard 80: 80 - (26.5 - 24) = 77.5, which the
            // cast truncates to 77. A heavy enough player, whose weight / 10 exceeds K, gains hard
            // instead. Heights that match no listed pair skip this step.
            if (foot == 7 && duym == 7)
            {
                hard = hard - (32 - (weight / 10));
            }
            if (foot == 7 && duym == 6)
            {
                hard = (int)(hard - (31.5 - (weight / 10)));
            }
            if (foot == 7 && duym == 5)
            {
                hard = hard - (31 - (weight / 10));
            }
            if (foot == 7 && duym == 4)
            {
                hard = (int)(hard - (30.5 - (weight / 10)));
            }
            if (foot == 7 && duym == 3)
            {
                hard = hard - (30 - (weight / 10));
            }
            if (foot == 7 && duym == 2)
            {
                hard = (int)(hard - (29.5 - (weight / 10)));
            }
            if (foot == 7 && duym == 1)
            {
                hard = hard - (29 - (weight / 10));
            }
            if (foot == 7 && duym == 0)
            {
                hard = (int)(hard - (28.5 - (weight / 10)));
            }
            if (foot == 6 && duym == 11)
            {
                hard = hard - (28 - (weight / 10));
            }
            if (foot == 6 && duym == 10)
            {
                hard = (int)(hard - (27.5 - (weight / 10)));
            }
            if (foot == 6 && duym == 9)
            {
                hard = hard - (27 - (weight / 10));
            }
            if (foot == 6 && duym == 8)
            {
                hard = (int)(hard - (26.5 - (weight / 10)));
            }
            if (foot == 6 && duym == 7)
            {
                hard = hard - (26 - (weight / 10));
            }
            if (foot == 6 && duym == 6)
            {
                hard = (int)(hard - (25.5 - (weight / 10)));
            }
            if (foot == 6 && duym == 5)
            {
                hard = hard - (25 - (weight / 10));
            }
            if (foot == 6 && duym == 4)
            {
                hard = (int)(hard - (24.5 - (weight / 10)));
            }
            if (foot == 6 && duym == 3)
            {
                hard = hard - (24 - (weight / 10));
            }
            if (foot == 6 && duym == 2)
            {
                hard = (int)(hard - (23.5 - (weight / 10)));
            }
            if (foot == 6 && duym == 1)
            {
                hard = hard - (23 - (weight / 10));
            }
            if (foot == 6 && duym == 0)
            {
                hard = (int)(hard - (22.5 - (weight / 10)));
            }
            if (foot == 5 && duym == 11)
            {
                hard = hard - (22 - (weight / 10));
            }
            if (foot == 5 && duym == 10)
            {
                hard = (int)(hard - (21.5 - (weight / 10)));
            }
            if (foot == 5 && duym < 10)
            {
                hard = hard - (21 - (weight / 10));
            }
            // Adds one point of hard per 15 points of dunk, so dunk 75 adds 5.
            hard = hard + dunk / 15;
            // pos1 and pos2 each add to pass and passCre, so a dual label collects both. Example
            // for SG/PG: pass gains 6 + 7 = 13, and passCre gains 17..33 plus 18..35, for 35..68
            // in all.
            if (pos1 == "C")
            {
                pass = pass + 2;
                passCre = passCre + 11;
                passCre = passCre + rnd.Next(11);
            }
            if (pos2 == "C")
            {
                pass = pass + 1;
                passCre = passCre + 10;
                passCre = passCre + rnd.Next(10);
            }
            if (pos1 == "PF")
            {
                pass = pass + 3;
                passCre = passCre + 13;
                passCre = passCre + rnd.Next(13);
            }
            if (pos2 == "PF")
            {
                pass = pass + 3;
                passCre = passCre + 12;
                passCre = passCre + rnd.Next(12);
            }
            if (pos1 == "SF")
            {
                pass = pass + 4;
                passCre = passCre + 15;
                passCre = passCre + rnd.Next(15);
            }
            if (pos2 == "SF")
            {
                pass = pass + 4;
                passCre = passCre + 14;
                passCre = passCre + rnd.Next(14);
            }
            if (pos1 == "SG")
            {
                pass = pass + 6;
                passCre = passCre + 17;
                passCre = passCre + rnd.Next(17);
            }
            if (pos2 == "SG")
            {
                pass = pass + 5;
                passCre = passCre + 16;
                passCre = passCre + rnd.Next(16);
            }
            if (pos1 == "PG")
            {
                pass = pass + 8;
                passCre = passCre + 19;
                passCre = passCre + rnd.Next(19);
            }
            if (pos2 == "PG")
            {
                pass = pass + 7;
                passCre = passCre + 18;
                passCre = passCre + rnd.Next(18);
            }
            // NextDouble is in [0, 1), so pass is scaled by a factor from 1 up to just under 2 and
            // then truncated. The 13 from the SG/PG example becomes 13..25.
            pass = (int)(pass * (1 + rnd.NextDouble()));

            // A 1-in-10 chance each of a larger spread, 0..27, 0..22 or 0..17, and otherwise
            // 0..12.
            rando = rnd.Next(10);
            switch (rando)
            {
                case 0:
                    pass = pass + rnd.Next(28);
                    break;
                case 1:
                    pass = pass + rnd.Next(23);
                    break;
                case 2:
                    pass = pass + rnd.Next(18);
                    break;
                default:
                    pass = pass + rnd.Next(13);
                    break;
            }


            rando = rnd.Next(2);
            switch (rando)
            {
                case 0:
                    passCre = passCre + rnd.Next(6);
                    break;
                case 1:
                    passCre = passCre - rnd.Next(6);
                    break;
            }
            // Fires on 1 roll in 100, only for amplua 3 to 5 and only for pass 20..39. In that
            // case it adds 10 to 20 to pass.
            if (rnd.Next(100) == amplua && pass < 40 && pass > 19 && amplua > 2)
            {
                pass = pass + rnd.Next(11) + 10;
            }
            // passCre picks up a third of pass, so the pass boosts above also raise creativity.
            passCre = passCre + pass / 3;
            if (!eng)
                s = "США";
            else
            s = "USA";
            // A nation equal to s adds 0..9 to passCre, while any other nation adds 0..9 to pass.
            if (nation == s)
            {
                passCre = passCre + rnd.Next(10);
            }
            else
            {
                pass = pass + rnd.Next(10);
            }
            // Feeds passCre back into pass with a smaller divisor for smaller positions. passCre
            // 60 adds 3 for C and 5 for PG.
            if (pos1 == "C")
            {
                pass = pass + passCre / 20;
            }
            if (pos1 == "PF")
            {
                pass = pass + passCre / 18;
            }
            if (pos1 == "SF")
            {
                pass = pass + passCre / 16;
            }
            if (pos1 == "SG")
            {
                pass = pass + passCre / 14;
            }
            if (pos1 == "PG")
            {
                pass = pass + passCre / 12;
            }
            // When passCre is high but pass is low, passCre is trimmed. Bigs are checked at
            // passCre 60 or more with pass under 30, and wings and guards at passCre 80 or more
            // with pass under 40, 45 or 50.
            if (pos1 == "C" && passCre > 59 && pass < 30)
            {
                passCre = passCre - rnd.Next(10);
            }
            if (pos1 == "PF" && passCre > 59 && pass < 30)
            {
                passCre = passCre - rnd.Next(10);
            }
            if (pos1 == "SF" && passCre > 79 && pass < 40)
            {
                passCre = passCre - rnd.Next(20);
            }
            if (pos1 == "SG" && passCre > 79 && pass < 45)
            {
                passCre = passCre - rnd.Next(20);
            }
            if (pos1 == "PG" && passCre > 79 && pass < 50)
            {
                passCre = passCre - rnd.Next(20);
            }
            // First limits passCre to 80..85. The second test then pulls anything above 75 to
            // 70..75 unless pos1 and pos2 are both PG, so only PG/PG can finish this step above
            // 75.
            if (passCre > 85)
            {
                passCre = 85;
                passCre = passCre - rnd.Next(6);
            }
            if (passCre > 75)
            {
                if (pos1 != "PG" || pos2 != "PG")
                {
                    passCre = 75;
                    passCre = passCre - rnd.Next(6);
                }
            }
            // When passCre exceeds pass by more than 40, moves 3 to 10 points from passCre to
            // pass, keeping their sum.
            if (passCre - pass > 40)
            {
                rando = rnd.Next(8) + 3;
                passCre = passCre - rando;
                pass = pass + rando;
            }
            // Caps passCre at about 20 over pass. Example with pass 30 and amplua 5: Next(30 / 5 +
            // 6 - 5) = Next(7), so passCre becomes 50..56.
            if (passCre > pass + 20)
            {
                passCre = pass + 20 + rnd.Next(pass / 5 + 6 - amplua);
            }
            // On a 1-in-10 roll that matches amplua, a passCre of 40 or more gains 0..10, which
            // can take it past the caps above.
            if (passCre > 39 && rnd.Next(10) == amplua)
            {
                passCre = passCre + rnd.Next(11);
            }
            // ft comes out as 40..70, 50..90 or 50..85, each 1 time in 10, and as 60..90 the other
            // 7 times in 10.
            rando = rnd.Next(10);
            switch (rando)
            {
                case 0:
                    ft = rnd.Next(31) + 40;
                    break;
                case 1:
                    ft = rnd.Next(41) + 50;
                    break;
                case 2:
                    ft = rnd.Next(36) + 50;
                    break;
                default:
                    ft = rnd.Next(31) + 60;
                    break;
            }
            // C and PF lose 0..9 from an ft of 70 or more, while SF, SG and PG below 65 or 60 gain
            // up to 14 or 19.
            if (pos1 == "C" && ft > 69)
            {
                ft = ft - rnd.Next(10);
            }
            if (pos1 == "PF" && ft > 69)
            {
                ft = ft - rnd.Next(10);
            }
            if (pos1 == "SF" && ft < 65)
            {
                ft = ft + rnd.Next(15);
            }
            if (pos1 == "SG" && ft < 60)
            {
                ft = ft + rnd.Next(20);
            }
            if (pos1 == "PG" && ft < 60)
            {
                ft = ft + rnd.Next(20);
            }
            // fg starts from a small share of ft. Example: ft 84 gives 6 for C and PF and 7 for
            // SF, SG and PG. Because these are assignments, any earlier fg is discarded.
            if (pos1 == "C")
            {
                fg = ft / 14;
            }
            if (pos1 == "PF")
            {
                fg = ft / 13;
            }
            if (pos1 == "SF")
            {
                fg = ft / 12;
            }
            if (pos1 == "SG")
            {
                fg = ft / 12;
            }
            if (pos1 == "PG")
            {
                fg = ft / 12;
            }
            // Adds the main fg roll on top of the ft share: 45..65, 40..65 or 45..70 each 1 time
            // in 20, and 35..60 otherwise.
            rando = rnd.Next(20);
            switch (rando)
            {
                case 0:
                    fg = fg + rnd.Next(21) + 45;
                    break;
                case 1:
                    fg = fg + rnd.Next(26) + 40;
                    break;
                case 2:
                    fg = fg + rnd.Next(26) + 45;
                    break;
                default:
                    fg = fg + rnd.Next(26) + 35;
                    break;
            }
            // For the three smaller positions, raises ft a little when fg leads it by more than
            // 14, 12 or 10 points.
            if (pos1 == "SF" && fg - ft > 14)
            {
                rando = rnd.Next(6);
                ft = ft + rando;
            }
            if (pos1 == "SG" && fg - ft > 12)
            {
                rando = rnd.Next(7);
                ft = ft + rando;
            }
            if (pos1 == "PG" && fg - ft > 10)
            {
                rando = rnd.Next(8);
                ft = ft + rando;
            }
            // Gives the smaller positions a small lift when fg is under 50.
            if (pos1 == "SF" && fg < 50)
            {
                rando = rnd.Next(6);
                fg = fg + rando;
            }
            if (pos1 == "SG" && fg < 50)
            {
                rando = rnd.Next(7);
                fg = fg + rando;
            }
            if (pos1 == "PG" && fg < 50)
            {
                rando = rnd.Next(6);
                fg = fg + rando;
            }
            // inside gains a base per label, 25 for pos1 C down to 16 for pos2 PG, and it adds
            // onto the field's prior value.
            if (pos1 == "C")
            {
                inside = inside + 25;
            }
            if (pos2 == "C")
            {
                inside = inside + 24;
            }
            if (pos1 == "PF")
            {
                inside = inside + 23;
            }
            if (pos2 == "PF")
            {
                inside = inside + 22;
            }
            if (pos1 == "SF")
            {
                inside = inside + 21;
            }
            if (pos2 == "SF")
            {
                inside = inside + 20;
            }
            if (pos1 == "SG")
            {
                inside = inside + 19;
            }
            if (pos2 == "SG")
            {
                inside = inside + 18;
            }
            if (pos1 == "PG")
            {
                inside = inside + 17;
            }
            if (pos2 == "PG")
            {
                inside = inside + 16;
            }
            // A 1-in-20 chance each of a bonus of 5..20, 5..18 or 10..21, and 0..9 otherwise.
            rando = rnd.Next(20);
            switch (rando)
            {
                case 0:
                    inside = inside + 5 + rnd.Next(16);
                    break;
                case 1:
                    inside = inside + 5 + rnd.Next(14);
                    break;
                case 2:
                    inside = inside + 10 + rnd.Next(12);
                    break;
                default:
                    inside = inside + rnd.Next(10);
                    break;
            }
            // duym / 12 is integer division, so the height term is foot / 10.0, which is 0.6 for
            // foot 6. With dunk 70 and fg 50, a further 6.0 is added before the cast truncates.
            inside = (int)(inside + (foot + duym / 12) / 10.0 + (dunk + fg) / 20.0);
            // For C and PF, an inside above 64 loses 10 in 9 of 10 cases. fg may also lose 10, and
            // n3pts at this point still holds its value from before this call, since it is set
            // further down.
            if (pos1 == "C" || pos1 == "PF")
            {
                if (inside > 64 && rnd.Next(10) != 0)
                {
                    inside = inside - 10;
                    if (fg > 54 && fg - 20 > n3pts && rnd.Next(20) != 0)
                    {
                        fg = fg - 10;
                    }
                }
            }
            // Gives SF, SG and PG a small lift when inside is under 60, 55 or 50.
            if (pos1 == "SF" && inside < 60)
            {
                inside = inside + rnd.Next(12);
            }
            if (pos1 == "SG" && inside < 55)
            {
                inside = inside + rnd.Next(10);
            }
            if (pos1 == "PG" && inside < 50)
            {
                inside = inside + rnd.Next(8);
            }
            // Fires on 1 roll in 100 for C and PF only, replacing inside outright with 80..89.
            if (amplua > 3 && rnd.Next(100) == 0)
            {
                inside = rnd.Next(10) + 80;
                Thread.Sleep(1);
            }
            // For a C whose nation equals s, n3pts is 0..50 on 1 roll in 10 and 0 otherwise. Any
            // other nation gets 20..50 on 1 roll in 8 and 0 otherwise.
            if (pos1 == "C")
            {
                if (!eng)
                    s = "США";
                else
                s = "USA";
                if (nation == s)
                {
                    rando = rnd.Next(10);
                    if (rando == 0)
                    {
                        n3pts = rnd.Next(51);
                    }
                    else
                    {
                        n3pts = 0;
                    }
                }
            }
            if (pos1 == "C")
            {
                if (!eng)
                    s = "США";
                else
                s = "USA";
                if (nation != s)
                {
                    rando = rnd.Next(8);
                    if (rando == 0)
                    {
                        n3pts = rnd.Next(31) + 20;
                    }
                    else
                    {
                        n3pts = 0;
                    }
                }
            }
            // PF follows the same split with better odds: 0..50 at 1 in 8 for a nation equal to s,
            // and 25..60 at 1 in 6 for any other.
            if (pos1 == "PF")
            {
                if (!eng)
                    s = "США";
                else
                s = "USA";
                if (nation == s)
                {
                    rando = rnd.Next(8);
                    if (rando == 0)
                    {
                        n3pts = rnd.Next(51);
                    }
                    else
                    {
                        n3pts = 0;
                    }
                }
            }
            if (pos1 == "PF")
            {
                if (!eng)
                    s = "США";
                else
                s = "USA";
                if (nation != s)
                {
                    rando = rnd.Next(6);
                    if (rando == 0)
                    {
                        n3pts = rnd.Next(36) + 25;
                    }
                    else
                    {
                        n3pts = 0;
                    }
                }
            }
            // For PF/SF this overrides the PF roll above, giving 0..50 on 1 roll in 4 and 0
            // otherwise.
            if (pos1 == "PF" && pos2 == "SF")
            {
                rando = rnd.Next(4);
                if (rando == 0)
                {
                    n3pts = rnd.Next(51);
                }
                else
                {
                    n3pts = 0;
                }
            }
            // For SF/PF, n3pts is never forced to zero except by case 1. The default of 7 in 10
            // gives 10..40.
            if (pos1 == "SF" && pos2 == "PF")
            {
                rando = rnd.Next(10);
                switch (rando)
                {
                    case 0:
                        n3pts = rnd.Next(21);
                        break;
                    case 1:
                        n3pts = 0;
                        break;
                    case 2:
                        n3pts = rnd.Next(21) + 30;
                        break;
                    default:
                        n3pts = rnd.Next(31) + 10;
                        break;
                }
            }
            // For other SF pairings, an fg above 49 improves the two rare cases, to 30..55 and
            // 35..60. The default gives 20..45.
            if (pos1 == "SF" && pos2 != "PF")
            {
                rando = rnd.Next(10);
                switch (rando)
                {
                    case 0:
                        if (fg > 49)
                        {
                            n3pts = rnd.Next(26) + 30;
                        }
                        else
                        {
                            n3pts = rnd.Next(41);
                        }
                        break;
                    case 1:
                        n3pts = rnd.Next(31);
                        break;
                    case 2:
                        if (fg > 49)
                        {
                            n3pts = rnd.Next(26) + 35;
                        }
                        else
                        {
                            n3pts = rnd.Next(31);
                        }
                        break;
                    default:
                        n3pts = rnd.Next(26) + 20;
                        break;
                }
            }
            // Each guard case has two ranges chosen by fg. With fg above 49, the default 7-in-10
            // roll gives 25..45, and it gives 15..40 otherwise.
            if (pos1 == "SG" || pos1 == "PG")
            {
                rando = rnd.Next(10);
                switch (rando)
                {
                    case 0:
                        if (fg > 49)
                        {
                            n3pts = rnd.Next(31) + 30;
                        }
                        else
                        {
                            n3pts = rnd.Next(21) + 20;
                        }
                        break;
                    case 1:
                        if (fg > 49)
                        {
                            n3pts = rnd.Next(41);
                        }
                        else
                        {
                            n3pts = rnd.Next(26) + 20;
                        }

                        break;
                    case 2:
                        if (fg > 49)
                        {
                            n3pts = rnd.Next(26) + 35;
                        }
                        else
                        {
                            n3pts = rnd.Next(16) + 25;
                        }
                        break;
                    default:
                        if (fg > 49)
                        {
                            n3pts = rnd.Next(21) + 25;
                        }
                        else
                        {
                            n3pts = rnd.Next(26) + 15;
                        }
                        break;
                }
            }
            // A non-zero n3pts is shifted by shooting and inside. Example: n3pts 30, fg 50, ft 80
            // and inside 40 give 30 + 5 + 8 - 4 = 39.
            if (n3pts != 0)
            {
                n3pts = n3pts + fg / 10 + ft / 10 - inside / 10;
            }
            else
            {
                // A zero n3pts has a 3-in-9 chance of a token 0..5, and it stays 0 otherwise.
                rando = rnd.Next(9);
                switch (rando)
                {
                    case 0:
                        n3pts = n3pts + rnd.Next(4);
                        break;
                    case 1:
                        n3pts = n3pts + rnd.Next(6);
                        break;
                    case 2:
                        n3pts = n3pts + rnd.Next(6);
                        break;
                    default:
                        n3pts = 0;
                        break;
                }
            }
            // posit accumulates per label like inside and then gains hard / 10. The value is only
            // interim, used for block, steal and defReb before it is replaced further down.
            if (pos1 == "C")
            {
                posit = posit + 25 + rnd.Next(12);
            }
            if (pos2 == "C")
            {
                posit = posit + 24 + rnd.Next(11);
            }
            if (pos1 == "PF")
            {
                posit = posit + 24 + rnd.Next(11);
            }
            if (pos2 == "PF")
            {
                posit = posit + 23 + rnd.Next(10);
            }
            if (pos1 == "SF")
            {
                posit = posit + 23 + rnd.Next(10);
            }
            if (pos2 == "SF")
            {
                posit = posit + 22 + rnd.Next(9);
            }
            if (pos1 == "SG")
            {
                posit = posit + 22 + rnd.Next(9);
            }
            if (pos2 == "SG")
            {
                posit = posit + 21 + rnd.Next(8);
            }
            if (pos1 == "PG")
            {
                posit = posit + 21 + rnd.Next(8);
            }
            if (pos2 == "PG")
            {
                posit = posit + 20 + rnd.Next(7);
            }
            posit = posit + hard / 10;
            // For C and for PF not paired with SF, block mostly falls between posit / 10 and posit
            // / 10 + posit / 2 - 1, with rarer wider rolls. It then loses 10, which can take it
            // below zero.
            if (pos1 == "C" || (pos1 == "PF" && pos2 != "SF"))
            {
                rando = rnd.Next(15);
                switch (rando)
                {
                    case 0:
                        block = posit / 10 + rnd.Next(61);
                        break;
                    case 1:
                        block = posit / 3 + rnd.Next(26);
                        break;
                    case 2:
                        block = posit / 10 + rnd.Next(6);
                        break;
                    case 3:
                        block = posit / 5 + rnd.Next(26);
                        break;
                    default:
                        block = posit / 10 + rnd.Next(posit / 2);
                        break;
                }
                block = block - 10;
            }
            // For SF and PF/SF, block comes from a small base of (posit / 10 + jump / 20) / 2.
            // Example: posit 60 and jump 70 give (6 + 3) / 2 = 4, plus a small roll. Cases 2 and 3
            // replace it with 0..5 or 20..45.
            if (pos1 == "SF" || (pos1 == "PF" && pos2 == "SF"))
            {
                rando = rnd.Next(12);
                switch (rando)
                {
                    case 0:
                        block = ((posit / 10) + (jump / 20)) / 2 + rnd.Next(12);
                        break;
                    case 1:
                        block = ((posit / 10) + (jump / 20)) / 2 + rnd.Next(17);
                        break;
                    case 2:
                        block = rnd.Next(6);
                        break;
                    case 3:
                        block = rnd.Next(26) + 20;
                        break;
                    default:
                        block = ((posit / 10) + (jump / 20)) / 2 + rnd.Next(5);
                        break;
                }
            }
            // For SG, case 3 adds a second 1-in-10 roll matching amplua 2 that allows up to jump /
            // 2 - 1 instead of jump / 5 - 1.
            if (pos1 == "SG")
            {
                rando = rnd.Next(10);
                switch (rando)
                {
                    case 0:
                        block = (jump / 20) + rnd.Next(5);
                        break;
                    case 1:
                        block = (jump / 20) + rnd.Next(7);
                        break;
                    case 2:
                        block = rnd.Next(4);
                        break;
                    case 3:
                        if (rnd.Next(10) == amplua)
                        {
                            block = rnd.Next(jump / 2);
                        }
                        else
                        {
                            block = rnd.Next(jump / 5);
                        }
                        break;
                    default:
                        block = (jump / 20) + rnd.Next(3);
                        break;
                }
            }
            // For PG the jump term is jump / 40, only 1 or 2 for the usual jumps, with case 3
            // giving a flat 0..20.
            if (pos1 == "PG")
            {
                rando = rnd.Next(10);
                switch (rando)
                {
                    case 0:
                        block = (jump / 40) + rnd.Next(5);
                        break;
                    case 1:
                        block = (jump / 40) + rnd.Next(8);
                        break;
                    case 2:
                        block = rnd.Next(4);
                        break;
                    case 3:
                        block = rnd.Next(21);
                        break;
                    default:
                        block = (jump / 40) + rnd.Next(3);
                        break;
                }
            }
            // Height overrides come after the position rolls. Foot 5 replaces block with 0..2, and
            // with 0 below duym 9. Foot 7 adds duym + 7 to whatever was rolled.
            if (foot == 5)
            {
                block = rnd.Next(3);
            }
            if (foot == 5 && duym < 9)
            {
                block = 0;
            }
            if (foot == 7)
            {
                block = block + duym + 7;
            }
            // Only an SF, amplua 3, at least 6 and 9, on 1 roll in 10, gains up to jump / 2 - 1
            // more.
            if (foot > 5 && duym > 8 && amplua == 3 && rnd.Next(10) == 3)
            {
                block = block + rnd.Next(jump / 2);
            }
            // On 1 roll in 100, a C or PF whose nation equals s has block replaced with 60..89.
            if (amplua > 3 && rnd.Next(100) == 0)
            {
                if (!eng)
                    s = "США";
                else
                s = "USA";
                if (nation == s)
                {
                    block = rnd.Next(30) + 60;
                    Thread.Sleep(1);
                }
            }
            // agil accumulates per label, and larger positions get smaller bases, 5..19 for pos1 C
            // up to 10..29 for pos2 PG.
            if (pos1 == "C")
            {
                agil = agil + 5 + rnd.Next(15);
            }
            if (pos2 == "C")
            {
                agil = agil + 6 + rnd.Next(16);
            }
            if (pos1 == "PF")
            {
                agil = agil + 6 + rnd.Next(16);
            }
            if (pos2 == "PF")
            {
                agil = agil + 7 + rnd.Next(17);
            }
            if (pos1 == "SF")
            {
                agil = agil + 7 + rnd.Next(17);
            }
            if (pos2 == "SF")
            {
                agil = agil + 8 + rnd.Next(18);
            }
            if (pos1 == "SG")
            {
                agil = agil + 8 + rnd.Next(18);
            }
            if (pos2 == "SG")
            {
                agil = agil + 9 + rnd.Next(19);
            }
            if (pos1 == "PG")
            {
                agil = agil + 9 + rnd.Next(19);
            }
            if (pos2 == "PG")
            {
                agil = agil + 10 + rnd.Next(20);
            }
            // Height and weight shift agil. Example: weight 220, foot 6, duym 7 and dunk 70 give
            // -22 + 48 + 5 + 7 = +38.
            agil = agil - weight / 10 + (10 - foot) * 12 + (12 - duym) + dunk / 10;
            if (!eng)
                s = "США";
            else
            s = "USA";
            // A C or PF of foot 7 whose nation is not s loses 0..20 from an agil of 60 or more.
            if (nation != s)
            {
                if (pos1 == "C" || pos2 == "C" || pos1 == "PF")
                {
                    if (foot == 7 && agil > 59)
                    {
                        agil = agil - rnd.Next(21);
                    }
                }
            }
            // For amplua 3 to 5 at foot 6, a 1-in-10 roll matching amplua adds up to (12 - duym) *
            // 3 - 1. duym 8 gives 0..11.
            if (amplua > 2 && foot == 6 && rnd.Next(10) == amplua)
            {
                agil = agil + rnd.Next((12 - duym) * 3);
            }

            // speed uses the same formula for every pos1, agil / 3 + jump / 3 - weight / 10 plus a
            // base and a roll. The base rises from 25..35 for C to 45..50 for the guards and SF.
            if (pos1 == "C")
            {
                rando = rnd.Next(10);
                switch (rando)
                {
                    case 0:
                        speed = ((agil / 3) + 25 + (jump / 3)) - (weight / 10) + rnd.Next(21);
                        break;
                    case 1:
                        speed = (agil / 3) + 30 + (jump / 3) - (weight / 10) + rnd.Next(26);
                        break;
                    case 2:
                        speed = (agil / 3) + 35 + (jump / 3) - (weight / 10) + rnd.Next(21);
                        break;
                    default:
                        speed = (agil / 3) + 30 + (jump / 3) - (weight / 10) + rnd.Next(21);
                        break;
                }
            }
            if (pos1 == "PF")
            {
                rando = rnd.Next(10);
                switch (rando)
                {
                    case 0:
                        speed = (agil / 3) + 30 + (jump / 3) - (weight / 10) + rnd.Next(16);
                        break;
                    case 1:
                        speed = (agil / 3) + 35 + (jump / 3) - (weight / 10) + rnd.Next(21);
                        break;
                    case 2:
                        speed = (agil / 3) + 40 + (jump / 3) - (weight / 10) + rnd.Next(16);
                        break;
                    default:
                        speed = (agil / 3) + 35 + (jump / 3) - (weight / 10) + rnd.Next(16);
                        break;
                }
            }
            if (pos1 == "SG" || pos1 == "PG" || pos1 == "SF")
            {
                rando = rnd.Next(10);
                switch (rando)
                {
                    case 0:
                        speed = (agil / 3) + 45 + (jump / 3) - (weight / 10) + rnd.Next(13);
                        break;
                    case 1:
                        speed = (agil / 3) + 45 + (jump / 3) - (weight / 10) + rnd.Next(16);
                        break;
                    case 2:
                        speed = (agil / 3) + 50 + (jump / 3) - (weight / 10) + rnd.Next(11);
                        break;
                    default:
                        speed = (agil / 3) + 45 + (jump / 3) - (weight / 10) + rnd.Next(8);
                        break;
                }

                // For the smaller positions, a speed that trails jump or agil by more than 10 gets
                // up to 10 back.
                if (jump - speed > 10 || agil - speed > 10)
                {
                    speed = speed + rnd.Next(11);
                }
            }
            // Height caps: at foot 6, a speed above a threshold that drops from 89 at duym 4 to 64
            // at duym 10 and up loses 5. At foot 7, any speed above 59 loses duym + 5.
            if (foot == 6 && duym == 4 && speed > 89)
            {
                speed = speed - 5;
            }
            if (foot == 6 && duym == 5 && speed > 84)
            {
                speed = speed - 5;
            }
            if (foot == 6 && duym == 6 && speed > 79)
            {
                speed = speed - 5;
            }
            if (foot == 6 && duym == 7 && speed > 79)
            {
                speed = speed - 5;
            }
            if (foot == 6 && duym == 8 && speed > 74)
            {
                speed = speed - 5;
            }
            if (foot == 6 && duym == 9 && speed > 69)
            {
                speed = speed - 5;
            }
            if (foot == 6 && duym > 9 && speed > 64)
            {
                speed = speed - 5;
            }
            if (foot == 7 && speed > 59)
            {
                speed = speed - (duym + 5);
            }
            // steal mixes agil and posit with ves() and rost2(). ves() must return text that
            // int.Parse accepts, or a FormatException is thrown. Example of the rost2() term: 200
            // gives (200 - 160) / 2 = 20. A low result is lifted to 10 further down.
            if (pos1 == "C")
            {
                steal = (agil + posit - (int.Parse(ves()) - ((rost2() - 160) / 2))) / 2 + rnd.Next(16);
            }
            if (pos1 == "PF")
            {
                steal = (agil + posit - (int.Parse(ves()) - ((rost2() - 160) / 2))) / 2 + rnd.Next(21);
            }
            if (pos1 == "SF")
            {
                steal = (posit + agil - (int.Parse(ves()) - ((rost2() - 160) / 2))) / 2 + rnd.Next(21);
            }
            if (pos1 == "SG")
            {
                steal = (posit + agil - (int.Parse(ves()) - ((rost2() - 160) / 2))) / 2 + rnd.Next(21);
            }
            if (pos1 == "PG")
            {
                steal = (posit + agil - (int.Parse(ves()) - ((rost2() - 160) / 2))) / 2 + rnd.Next(16);
            }
            // When agil is above 79, the chance of a bonus is steal out of 900, and the bonus is
            // up to agil / 3 - 1.
            if (agil > 79 && rnd.Next(900) < steal)
                steal = steal + rnd.Next(agil / 3);            //отбор
            // Starts defReb from height past 5 feet, so 6 and 8 gives 12 + 8 = 20.
            defReb = (foot - 5) * 12 + duym;     //защ подбор
            // amplua / 2 is 0 for PG, 1 for SG and SF, and 2 for PF and C, so Next(3 - amplua / 2)
            // is Next(3), Next(2) or Next(1). The posit divisor is therefore 3..5 for PG, 3..4 for
            // SG and SF, and always 3 for the bigs.
            defReb = defReb / 2 + jump / 6 + hard / 6 + block / 5 + rnd.Next(posit / (rnd.Next(3 - amplua / 2) + 3));
            // SF and SG lose 20 - posit / 10, so posit 60 costs 14 points.
            if (pos1 == "SF")
            {
                defReb = defReb - (20 - posit / 10);
            }
            if (pos1 == "SG")
            {
                defReb = defReb - (20 - posit / 10);
            }
            // Floors defReb: a player above 5 feet under 15 gets up to 10 more, and anything still
            // under 10 is reset to 5..10.
            if (defReb < 15 && foot > 5)
            {
                defReb = defReb + rnd.Next(11);
            }
            if (defReb < 10)
            {
                defReb = rnd.Next(6) + 5;
            }
            if (amplua == 1 && defReb < 30)
            {
                defReb = defReb + (defReb / 10);
            }
            // offReb is derived from defReb. For C and PF it usually lands 10..20 below, and
            // rarely up to 15 above.
            if (pos1 == "C" || pos1 == "PF")
            {
                rando = rnd.Next(10);
                switch (rando)
                {
                    case 0:
                        offReb = defReb - rnd.Next(16);
                        break;
                    case 1:
                        offReb = defReb + rnd.Next(16);
                        break;
                    case 2:
                        offReb = defReb + rnd.Next(11);
                        break;
                    default:
                        offReb = defReb - rnd.Next(11) - 10;
                        break;
                }
            }
            if (pos1 == "SF")
            {
                rando = rnd.Next(10);
                switch (rando)
                {
                    case 0:
                        offReb = defReb - rnd.Next(21);
                        break;
                    case 1:
                        offReb = defReb - rnd.Next(11);
                        break;
                    case 2:
                        offReb = defReb + rnd.Next(11);
                        break;
                    case 3:
                        offReb = defReb - rnd.Next(21);
                        break;
                    case 4:
                        offReb = defReb - rnd.Next(16);
                        break;
                    default:
                        offReb = defReb - rnd.Next(11) - 5;
                        break;
                }
            }
            if (pos1 == "SG" || pos1 == "PG")
            {
                rando = rnd.Next(20);
                switch (rando)
                {
                    case 0:
                        offReb = defReb - rnd.Next(16);
                        break;
                    case 1:
                        offReb = defReb - rnd.Next(11);
                        break;
                    case 2:
                        offReb = defReb + rnd.Next(11);
                        break;
                    case 3:
                        offReb = defReb - rnd.Next(21);
                        break;
                    case 4:
                        offReb = defReb - rnd.Next(16);
                        break;
                    default:
                        // The defReb > 5 test keeps the Next bound positive. defReb 20 gives
                        // offReb 4..18, and a defReb of 5 or less gives 3..5.
                        if (defReb > 5)
                        {
                            offReb = defReb - rnd.Next(defReb - 5) - 2;
                        }
                        else
                        {
                            offReb = rnd.Next(3) + 3;
                        }
                        break;
                }
            }
            // Guards with offReb of 20 or more lose 5..10.
            if (pos1 == "SG" || pos1 == "PG")
            {
                if (offReb > 19)
                {
                    offReb = offReb - 5 - rnd.Next(6);
                }
            }
            // Cases 1 and 2 each come up 1 time in 100 and lift defReb by up to 10 or 20. Every
            // other roll leaves it as is.
            rando = rnd.Next(100);
            switch (rando)
            {
                case 1:
                    defReb = defReb + rnd.Next(11);
                    break;
                case 2:
                    defReb = defReb + rnd.Next(21);
                    break;
                default:
                    defReb = defReb;
                    break;
            }
            // posit is replaced here, so the height-based posit used above survives only in block,
            // steal and defReb. The new value blends rebounds with steal and block, counting the
            // latter more for SF and the guards, and adding 10 for SG and PG.
            if (pos1 == "C")
            {
                posit = ((offReb + defReb) / 2) + ((steal + block) / 4);
            }
            if (pos1 == "PF")
            {
                posit = ((offReb + defReb) / 2) + ((steal + block) / 4);
            }
            if (pos1 == "SF")
            {
                posit = ((offReb + defReb) / 2) + ((steal + block) / 2);
            }
            if (pos1 == "SG")
            {
                posit = ((offReb + defReb) / 2) + ((steal + block) / 2) + 10;
            }
            if (pos1 == "PG")
            {
                posit = ((offReb + defReb) / 2) + ((steal + block) / 2) + 10;
            }
            // defAw weights defReb and block more for the bigs, and block and steal more for the
            // guards.
            if (pos1 == "C")
            {
                defAw = defReb / 2 + block / 2 + steal / 4 + agil / 4;
            }
            if (pos1 == "PF")
            {
                defAw = defReb / 2 + block / 2 + steal / 4 + agil / 4;
            }
            if (pos1 == "SF")
            {
                defAw = defReb / 3 + block / 2 + steal / 3 + agil / 3;
            }
            if (pos1 == "SG")
            {
                defAw = defReb / 4 + block + steal / 2 + agil / 3;
            }
            if (pos1 == "PG")
            {
                defAw = defReb / 4 + block + steal / 2 + agil / 3;
            }
            // drib accumulates per label with larger bases for smaller positions. Pos1 SF, SG and
            // PG also add passCre / 10.
            if (pos1 == "C")
            {
                drib = drib + 13 + rnd.Next(7);
            }
            if (pos2 == "C")
            {
                drib = drib + 15 + rnd.Next(5);
            }
            if (pos1 == "PF")
            {
                drib = drib + 17 + rnd.Next(7);
            }
            if (pos2 == "PF")
            {
                drib = drib + 19 + rnd.Next(6);
            }
            if (pos1 == "SF")
            {
                drib = drib + 21 + rnd.Next(18) + passCre / 10;
            }
            if (pos2 == "SF")
            {
                drib = drib + 23 + rnd.Next(16);
            }
            if (pos1 == "SG")
            {
                drib = drib + 25 + rnd.Next(16) + passCre / 10;
            }
            if (pos2 == "SG")
            {
                drib = drib + 27 + rnd.Next(14);
            }
            if (pos1 == "PG")
            {
                drib = drib + 29 + rnd.Next(12) + passCre / 10;
            }
            if (pos2 == "PG")
            {
                drib = drib + 31 + rnd.Next(10);
            }
            // avoid starts from passCre, fg and inside, averaging in drib for the smaller
            // positions, and is then moved by -5..+15.
            if (pos1 == "C" || pos1 == "PF")
            {
                avoid = (passCre + fg) / 2 + inside / 2 - 20;
            }
            if (pos1 == "SF")
            {
                avoid = (drib + passCre + fg) / 3 + inside / 3 - 15;
            }
            if (pos1 == "SG" || pos1 == "PG")
            {
                avoid = (drib + passCre + fg) / 3 + inside / 4 - 15;
            }
            rando = rnd.Next(2);
            switch (rando)
            {
                case 0:
                    avoid = avoid + rnd.Next(16);
                    break;
                case 1:
                    avoid = avoid - rnd.Next(6);
                    break;
            }
            if (pos1 == "C" || pos1 == "PF")
            {
                avoid = avoid - 8;
            }
            // The bound 110 - fg - inside is at least 1 because the sum is under 110. An avoid of
            // 60 or more then loses up to that gap minus one.
            if ((fg + inside < 110) && avoid > 59)
            {
                avoid = avoid - rnd.Next(110 - fg - inside);
            }
            // Divides by duym, so a 5-foot player with duym 0 skips this step.
            if (foot == 5 && duym > 0)
            {
                // Example: duym 8 cuts avoid by an eighth, so 64 becomes 56.
                avoid = avoid - (avoid / duym);
            }
            // For C and PF, an avoid of 60 or more usually loses 10, and in 4 of 5 of those cases
            // another 10.
            if (pos1 == "C" || pos1 == "PF")
            {
                if (avoid > 59 && rnd.Next(20) != 0)
                {
                    avoid = avoid - 10;
                    if (rnd.Next(5) != 0)
                    {
                        avoid = avoid - 10;
                    }
                }
            }
            // C and PF with fg of 50 or more and n3pts well below fg lose 10 fg. A 1-in-5 roll
            // gives it back when ft is under 70 and fg still reads 50 or more.
            if (amplua > 3 && fg > 49)
            {
                if (n3pts + 20 < fg)
                {
                    fg = fg - 10;
                    if (ft < 70 && fg > 49 && rnd.Next(5) == 0)
                    {
                        fg = fg + 10;
                    }
                }
            }

            // lead blends scoring ratings, using fg, avoid and inside for bigs and a plain average
            // of five ratings for SG and PG.
            if (pos1 == "C" || pos1 == "PF")
            {
                lead = (avoid + inside + fg) / 3 + (pass / 10) + n3pts / 10;
            }
            if (pos1 == "SF")
            {
                lead = (avoid + fg) / 2 + (pass + inside + n3pts) / 20;
            }
            if (pos1 == "SG" || pos1 == "PG")
            {
                lead = (avoid + n3pts + fg + inside + pass) / 4;
            }
            // aggr is set by at most two of the three blocks. C and PF use the first, SF and SG
            // with dunk 60 or more use the second, and PG or any SF or SG below 60 use the third.
            if (pos1 == "C" || pos1 == "PF")
            {
                rando = rnd.Next(10);
                switch (rando)
                {
                    case 0:
                        aggr = dunk / 4 + hard / 4 + block / 4 + inside / 4 - rnd.Next(11);
                        break;
                    case 1:
                        aggr = dunk / 4 + hard / 4 + block / 4 + inside / 4 + rnd.Next(16);
                        break;
                    case 2:
                        aggr = dunk / 4 + hard / 4 + block / 4 + inside / 4 + rnd.Next(16);
                        break;
                    default:
                        aggr = dunk / 4 + hard / 4 + block / 4 + inside / 4 + rnd.Next(11);
                        break;
                }
            }
            if (pos1 == "SF" || pos1 == "SG")
            {
                if (dunk > 59)
                {
                    rando = rnd.Next(10);
                    switch (rando)
                    {
                        case 0:
                            aggr = dunk / 5 + hard / 3 + fg / 3 + steal / 3 - rnd.Next(11);
                            break;
                        case 1:
                            aggr = dunk / 5 + hard / 3 + fg / 3 + steal / 3 + rnd.Next(16);
                            break;
                        case 2:
                            aggr = dunk / 5 + hard / 3 + fg / 3 + steal / 3 + rnd.Next(16);
                            break;
                        default:
                            aggr = dunk / 5 + hard / 3 + fg / 3 + steal / 3 + rnd.Next(11);
                            break;
                    }
                }
            }
            if (pos1 == "PG" || dunk < 60)
            {
                if (pos1 != "C" && pos1 != "PF")
                {
                    rando = rnd.Next(10);
                    switch (rando)
                    {
                        case 0:
                            aggr = drib / 5 + fg / 4 + steal / 4 + speed / 5 - rnd.Next(11);
                            break;
                        case 1:
                            aggr = drib / 5 + fg / 4 + steal / 4 + speed / 5 + rnd.Next(16);
                            break;
                        case 2:
                            aggr = drib / 5 + fg / 4 + steal / 4 + speed / 5 + rnd.Next(16);
                            break;
                        default:
                            aggr = drib / 5 + fg / 4 + steal / 4 + speed / 5 + rnd.Next(11);
                            break;
                    }
                }
            }
            // fat draws on speed, jump and hard plus 10..40.
            fat = (speed / 10) + (jump / 10) + (hard / 10) + rnd.Next(31) + 10;
            greed = rnd.Next(6) + 75;
            // flair is chosen in 10-point bands from polezn(): under 50 gives 50..59, each 5-point
            // step up adds a band, and 65 or more gives 90..99.
            rando = (int)polezn();
            if (rando < 50)
            {
                flair = rnd.Next(10) + 50;
            }
            if (rando > 49 && rando < 55)
            {
                flair = rnd.Next(10) + 60;
            }
            if (rando > 54 && rando < 60)
            {
                flair = rnd.Next(10) + 70;
            }
            if (rando > 59 && rando < 65)
            {
                flair = rnd.Next(10) + 80;
            }
            if (rando > 64)
            {
                flair = rnd.Next(10) + 90;
            }
            if (pos1 == "C" || pos1 == "PF")
            {
                flove = (dunkCre + avoid + block) / 3 + passCre / 5 + rnd.Next(11);
            }
            if (pos1 == "SF" || pos1 == "SG")
            {
                if (dunk > 59)
                {
                    flove = (dunkCre + avoid + passCre) / 3 + n3pts / 10 + rnd.Next(11);
                }
            }
            if (pos1 == "PG" || (dunk < 60 && dunk > 39))
            {
                if (pos1 != "C" && pos1 != "PF")
                {
                    flove = (passCre + avoid + n3pts) / 3 + (dunkCre) / 3 + rnd.Next(11);
                }
            }
            if (pos1 == "PG" || dunk < 40)
            {
                if (pos1 != "C" && pos1 != "PF")
                {
                    flove = (passCre + avoid + n3pts) / 3 + drib / 6 + rnd.Next(11);
                }
            }
            // Floors flove at 40..50, subtracts 10, and then raises it to polezn() if it sits
            // below that.
            if (flove < 40)
            {
                flove = rnd.Next(11) + 40;
            }
            flove = flove - 10;
            rando = (int)polezn();
            if (flove < rando)
            {
                flove = rando;
            }
            // For C and PF with n3pts under 50, a pos2 other than SF and fg of 45 or more, moves
            // 10 points out of fg and spreads one point each over eleven other ratings.
            if (n3pts < 50 && pos2 != "SF" && fg > 44)
            {
                if (pos1 == "C" || pos1 == "PF")
                {
                    fg = fg - 10;
                    drib = drib + 1;
                    hard = hard + 1;
                    agil = agil + 1;
                    block = block + 1;
                    steal = steal + 1;
                    posit = posit + 1;
                    speed = speed + 1;
                    fat = fat + 1;
                    aggr = aggr + 1;
                    flair = flair + 1;
                }
            }
            // A PG label boosts pass and passCre: +10 each for PG/PG, +5 for pos1 PG and +3 for
            // pos2 PG.
            if (pos1 == "PG" && pos2 == "PG")
            {
                pass = pass + 10;
                passCre = passCre + 10;
            }
            else if (pos1 == "PG")
            {
                pass = pass + 5;
                passCre = passCre + 5;
            }
            else if (pos2 == "PG")
            {
                pass = pass + 3;
                passCre = passCre + 3;
            }
            // C and PF with fg of 45 or more trade 10 fg for 9 block and 1 flair. The +10 for
            // every player right after partly restores it.
            if (amplua > 3 && fg > 44)
            {
                fg = fg - 10;
                flair = flair + 1;
                block = block + 9;
            }
            fg = fg + 10;
            // An fg of 70 or more loses 0..10 unless a 1-in-10 roll equals amplua.
            if (fg > 69 && rnd.Next(10) != amplua)
            {
                fg = fg - rnd.Next(11);
            }
            // SG and PG lose (foot - 4) * 5 from speed and agil, which is 10 at foot 6.
            if (amplua < 3)
            {
                speed = speed - (foot - 4) * 5;
                agil = agil - (foot - 4) * 5;
            }
            if (amplua == 3 || amplua == 2)
            {
                pass = pass - 10;
            }
            // Next(2) + 4 is 4 or 5, so C and PF each keep full steal half the time and lose a
            // fifth otherwise.
            if (amplua > 3)
            {
                if (amplua != rnd.Next(2) + 4)
                {
                    steal = steal - (steal / 5);
                }
            }
            // A player whose Overall() tops 67 - amplua and wins a 1-in-5 roll against amplua gets
            // most ratings raised by 1 / rando. rando starts at 10, and for amplua above 1 it
            // drops by 0..Overall() / 10 - 4. Overall() is then at least 63, so the bound is at
            // least 3. Example: Overall() 70 gives rando 7..10, and two further rolls can set it
            // to 5.
            if (Overall() > (67 - amplua) && rnd.Next(5) + 1 == amplua)
            {
                rando = 10;
                if (amplua > 1)
                {
                    rando = rando - rnd.Next(Overall() / 10 - 3);
                }
                if (rnd.Next(5) + 1 == amplua && Overall() < 70)
                {
                    rando = 5;
                }
                else if (rnd.Next(4) + 2 == amplua && Overall() > rnd.Next(100))
                {
                    rando = 5;
                }
                // Integer division, so with rando 5 a 60 becomes 72, and with rando 10 a 45
                // becomes 49.
                inside = (int)(inside + inside / rando);
                fg = (int)(fg + fg / rando);
                n3pts = (int)(n3pts + n3pts / rando);
                dunk = (int)(dunk + dunk / rando);
                offReb = (int)(offReb + offReb / rando);
                defReb = (int)(defReb + defReb / rando);
                posit = (int)(posit + posit / rando);
                steal = (int)(steal + steal / rando);
                block = (int)(block + block / rando);
                defAw = (int)(defAw + defAw / rando);
                drib = (int)(drib + drib / rando);
                pass = (int)(pass + pass / rando);
                passCre = (int)(passCre + passCre / rando);
                dunkCre = (int)(dunkCre + dunkCre / rando);
                avoid = (int)(avoid + avoid / rando);
                lead = (int)(lead + lead / rando);
                aggr = (int)(aggr + aggr / rando);
                flair = (int)(flair + flair / rando);
                flove = (int)(flove + flove / rando);
                // hard is raised only for amplua 1 to 3.
                if (amplua < 4)
                    hard = (int)(hard + (hard / rando));
                speed = (int)(speed + speed / rando);
                jump = (int)(jump + jump / rando);
                agil = (int)(agil + agil / rando);
                // fat is replaced, not scaled: it becomes Overall() plus its own share.
                fat = (int)(Overall() + (fat / rando));
            }
            // For PG with rebounds of 50 or more, both are scaled by (rost2() - 2 * sum) / 100.
            // The second line sees the already scaled offReb. Example: rost2() 190, offReb 15 and
            // defReb 35 give 0.9, so offReb becomes 13. The sum is then 48, so defReb is scaled by
            // 0.94 and becomes 32.
            if (amplua == 1)
            {
                if (defReb + offReb >= 50)
                {
                    offReb = (int)(offReb * (((float)(rost2() - ((defReb + offReb) * 2)) / 100.0)));
                    defReb = (int)(defReb * (((float)(rost2() - ((defReb + offReb) * 2)) / 100.0)));
                }
            }
            if (amplua > 3)
            {
                if (defAw > 74)
                {
                    defAw = defAw - 5;
                }
            }
            // Only a nation that matches none of the five names, in the current language, loses 15
            // from a dunk or jump above 69.
            if (!eng)
                s = "США";
            else
            s = "USA";
            if (nation != s)
            {
                if (!eng)
                    s = "ЮАР";
                else
                s = "RSA";
                if (nation != s)
                {
                    if (!eng)
                        s = "Франция";
                    else
                    s = "France";
                    if (nation != s)
                    {
                        if (!eng)
                            s = "Нигерия";
                        else
                        s = "Nigeria";
                        if (nation != s)
                        {
                            if (!eng)
                                s = "Англия";
                            else
                            s = "England";
                            if (nation != s)
                            {
                                if (dunk > 69)
                                {
                                    dunk = dunk - 15;
                                }
                                if (jump > 69)
                                {
                                    jump = jump - 15;
                                }
                            }
                        }
                    }
                }
            }
            // PF loses 10 from an agil of 70 or more. C loses 15 there, or 5 from an agil of
            // 60..69.
            if (amplua == 4 && agil > 69)
            {
                agil = agil - 10;
            }
            if (amplua == 5 && agil > 69)
            {
                agil = agil - 15;
            }
            else
            {
                if (amplua == 5 && agil > 59)
                {
                    agil = agil - 5;
                }
            }

            // Flooring steal at 10 keeps the Next bounds steal / 4 and steal / 5 below at 2 or
            // more.
            if (steal < 10)
            {
                steal = 10;
            }
            // defAw gets a last random lift from steal for bigs, from defReb and steal for SF, and
            // from defReb for the guards.
            if (pos1 == "C")
            {
                defAw = defAw + rnd.Next(steal / 4);
            }
            if (pos1 == "PF")
            {
                defAw = defAw + rnd.Next(steal / 5);
            }
            if (pos1 == "SF")
            {
                defAw = defAw + rnd.Next((defReb + steal) / 10);
            }
            if (pos1 == "SG")
            {
                defAw = defAw + rnd.Next(defReb / 4);
            }
            if (pos1 == "PG")
            {
                defAw = defAw + rnd.Next(defReb / 3);
            }
            // Pulls flove and fat down by 10 at 90 or 80 and above, and by 5 in the band just
            // below.
            if (flove > 89)
            {
                flove = flove - 10;
            }
            else
            {
                if (flove > 79)
                {
                    flove = flove - 5;
                }
            }
            if (fat > 79)
            {
                fat = fat - 10;
            }
            else
            {
                if (fat > 69)
                {
                    fat = fat - 5;
                }
            }
            Int16 l;
            if (ft > 99)
            {
                ft = 99;
            }
            // l is Overall() / 5 - 7, so Overall() 65 gives 6 and Overall() 50 gives 3. The bonus
            // rolls below only use it while it is under 6.
            l = (Int16)(Overall() / 5 - 7);
            i = 1;
            // Each pass tries the rare bonuses in order, and the first one that fires bumps i and
            // starts a new pass. Each block needs i below a rising limit, 3 up to 10, so later
            // passes can only reach later blocks, and a pass with no bonus reaches the break. The
            // i++ < 10 tests are always true because every block already needs i below 10.
            while (true)
            {
                // A low-l shooter with fg 60..69, ft of 70 or more and inside under 50 may get
                // n3pts 70..89. The odds are 1 in l * 2 / i, or 1 in 3 when that is 0 or less.
                if (i < 3 && l < 6 && fg < 70 && fg > 59 && ft > 69 && inside < 50)
                {
                    if ((l * 2 / i) > 0)
                    {
                        rando = ((l * 2 / i));
                    }
                    else
                    {
                        rando = 3;
                    }
                    if (rnd.Next(rando) == 0)
                    {
                        n3pts = rnd.Next(20) + 70;
                        if (i++ < 10)
                        {
                            continue;
                        }
                    }
                }
                // For C and PF with l under 6, block can be set to 70..89 and drib to 20..29. At l
                // = 5 and i = 1 the chance is 1 in 50.
                if (i < 4 && l < 6 && amplua > 3)
                {
                    // A bound of 0 or less falls back to 3, as rando does in the roll above.
                    if ((rnd.Next((l * 10) / i > 0 ? (l * 10) / i : 3)) == 0)
                    {
                        block = rnd.Next(20) + 70;
                        Thread.Sleep(1);
                        drib = rnd.Next(10) + 20;
                        if (i++ < 10)
                        {
                            continue;
                        }
                    }
                }
                // For amplua 1 to 3, steal can become 50..80, through the low-l roll or a flat
                // 1-in-123 / i roll.
                if (i < 5 && amplua < 4)
                {
                    // The same fallback to 3 keeps the first test's bound positive.
                    if ((l < 6 && rnd.Next(l * 10 / i > 0 ? l * 10 / i : 3) == 0) || (rnd.Next(123 / i) == 0))
                    {
                        steal = rnd.Next(31) + 50;
                        Thread.Sleep(1);
                        if (i++ < 10)
                        {
                            continue;
                        }
                    }
                }
                // greed changes on every pass that reaches here. Above 79, Overall() sets greed to
                // 150 - Overall() directly, so repeats do not stack, while the other bands add or
                // subtract again on each pass.
                if (Overall() < 60)
                {
                    greed = greed + rnd.Next((Overall() / 10));
                }
                else
                {
                    if (Overall() > 79)
                    {
                        greed = 150 - Overall();
                    }
                    else
                    {
                        if (Overall() > 69)
                        {
                            greed = greed - rnd.Next(Overall() / 10);
                        }
                    }
                }
                // For C and PF whose defAw, posit and block total 240 or more, 4 of 5 rolls reset
                // all three to set ranges.
                if (i < 6 && amplua > 3)
                {
                    if (defAw + posit + block > 239 && rnd.Next(5) != 0)
                    {
                        posit = rnd.Next(16) + 70;
                        block = rnd.Next(36) + 40;
                        defAw = rnd.Next(16) + 60;
                        if (i++ < 10)
                        {
                            continue;
                        }
                    }
                }
                // For amplua 1 to 3, two defensive resets: one needs rost2() above 190 and a
                // 1-in-333 / i roll, and the other a 1-in-222 / i roll with steal + defAw under
                // 120.
                if (amplua < 4)
                {
                    if (i < 7 && rost2() > 190 && rnd.Next(333 / i) == 0)
                    {
                        posit = rnd.Next(16) + 55;
                        block = rnd.Next(31) + 20;
                        defAw = rnd.Next(26) + 60;
                        if (i++ < 10)
                        {
                            continue;
                        }
                    }
                    if (i < 8 && rnd.Next(222 / i) == 0 && steal + defAw < 120)
                    {
                        steal = rnd.Next(60) + 40;
                        defAw = rnd.Next(26) + 60;
                        if (i++ < 10)
                        {
                            continue;
                        }
                    }
                }
                // A rare n3pts of 60..85 for anyone under 70. amplua 5 at i = 1 gives 1 in 161.
                if (i < 9 && (rnd.Next((amplua * 10 + 111) / i)) == 0 && n3pts < 70)
                {
                    n3pts = rnd.Next(26) + 60;
                    if (i++ < 10)
                    {
                        continue;
                    }
                }
                // Raises a low pass to a floor by rank. The threshold is (6 - amplua) * 5 + 25, 50
                // for PG and 30 for C, and the new pass is 50..60 or 30..40. The roll is 1 in 77
                // for PG and 1 in 231 for C at i = 1.
                if (i < 10 && rnd.Next(((amplua / 2 + 1) * 77) / i) == 0 && pass < (6 - amplua) * 5 + 25)
                {
                    pass = (7 - amplua) * 5 + 20 + rnd.Next(11);
                    passCre = pass + (amplua / 2 + 1) * 10 + rnd.Next(31);
                    if (i++ < 10)
                    {
                        continue;
                    }
                }
                break;
            }
            // After the loop, C and PF are pulled back once more on fg, avoid, drib and a passCre
            // far above a tiny pass.
            if (amplua > 3)
            {
                if (fg > 54 && n3pts < 10 && rnd.Next(10) != 0)
                {
                    fg = fg - 10;
                }
                if (avoid > 59 && rnd.Next(10) != 0)
                {
                    avoid = avoid - 10;
                }
                if (pass < 11 && passCre > pass + 20)
                {
                    // Next(passCre - 19) returns 0..passCre - 20, so passCre ends between 20 and
                    // its old value.
                    passCre = rnd.Next(passCre - 19) + 20;
                }
                if (pos2 != "SF" && rnd.Next(Overall()) < 60)
                {
                    drib = drib - 10;
                }
            }
            // l is reused as the offensive roll range, amplua * 5 + 85 - offOvr(), with a floor of
            // 10.
            l = (Int16)(amplua * 5 + 85 - offOvr());
            if (l < 10)
            {
                l = 10;
            }
            offpot = offOvr() / 4 + rnd.Next((int)l);
            // The divisor is 1 + (6 - amplua) / 10, so 1.1 for C and 1.5 for PG. The roll range is
            // amplua * 3 + 120 - defOvr().
            defpot = (int)(defOvr() / (1.0 + ((6.0 - amplua) / 10.0)) + rnd.Next(amplua * 3 + 120 - defOvr()));
            if (amplua == 3)
            {
                defpot = defpot + rnd.Next(defOvr());
            }
            // tecpot takes two thirds of tecOvr() plus up to 60 - amplua * 10 - 1, so 0..9 for C
            // and 0..49 for PG.
            tecpot = (int)(tecOvr() / 1.5 + rnd.Next(60 - amplua * 10));
            if (rnd.Next(4) + 2 == amplua)
            {
                tecpot = tecpot + rnd.Next(tecOvr() / 2);
            }
            // phipot is 20 plus up to amplua + 144 - fat, so a high fat lowers its ceiling.
            phipot = rnd.Next(amplua + 145 - fat) + 20;
            menpot = rnd.Next((int)(Overall() * 1.5 - (lead))) + 5;
            bool flag;
            flag = false;
            // rando sets how hard the potential tests below are passed. A 1-in-10 roll equal to
            // amplua halves it to 200 and raises flag.
            rando = 400;
            if (rnd.Next(10) == amplua)
            {
                rando = rando / 2;
                flag = true;
            }
            // Passing (Next(rando) > defOvr()) cuts defpot by up to defOvr() times 3, 2 or 1 for
            // PG, SG/SF and PF/C. Failing raises defpot and phipot and halves rando. When flag is
            // set, rando is 300 after either path.
            if (rnd.Next(rando) > defOvr())
            {
                defpot = defpot - rnd.Next((int)(defOvr() * (3 - amplua / 2)));
                if (flag)
                {
                    rando = 300;
                }
                if (rnd.Next(10) == amplua)
                {
                    rando = rando / 2;
                }
            }
            else
            {
                defpot = defpot + rnd.Next(defOvr());
                rando = rando / 2;
                if (flag)
                {
                    rando = 300;
                }
                phipot = phipot + 10;
            }
            // The offensive test uses the rando left by the defensive one. Failing it raises
            // offpot and phipot, halves rando again, and gives amplua 1 to 3 a small tecpot lift.
            if (rnd.Next(rando) > offOvr())
            {
                offpot = offpot - rnd.Next(offOvr() * 6);
                if (rnd.Next(10) == amplua)
                {
                    rando = rando / 2;
                }
            }
            else
            {
                offpot = offpot + rnd.Next(offOvr());
                rando = rando / 2;
                phipot = phipot + 10;
                if (amplua < 4)
                {
                    tecpot = tecpot + rnd.Next(amplua * 3);
                }
            }
            // The technical test follows the same pattern, and its outcome sets the rando used in
            // the mental test.
            if (rnd.Next(rando) > tecOvr())
            {
                tecpot = tecpot - rnd.Next(tecOvr() * 4);
                if (rnd.Next(10) == amplua)
                {
                    rando = rando / 2;
                }
            }
            else
            {
                tecpot = tecpot + rnd.Next(tecOvr());
                rando = rando / 2;
            }
            if (rnd.Next(rando) > menOvr())
            {
                menpot = menpot - rnd.Next(menOvr());
            }

            // C and PF with offOvr() under 75 have offpot replaced by a random value below it.
            if (amplua > 3 && offpot > 0)
            {
                if (offOvr() < 75)
                {
                    offpot = rnd.Next(offpot);
                }
            }
            // Floors each potential: offpot at Overall() / 4, and the others at Overall() / 2. A
            // value below its floor is redrawn as 10 plus a roll up to that floor.
            if (offpot < Overall() / 4)
            {
                offpot = rnd.Next(Overall() / 4) + 10;
            }
            if (defpot < Overall() / 2)
            {
                defpot = rnd.Next(Overall() / 2) + 10;
            }
            if (tecpot < Overall() / 2)
            {
                tecpot = rnd.Next(Overall() / 2) + 10;
            }
            if (phipot < Overall() / 2)
            {
                phipot = rnd.Next(Overall() / 2) + 10;
            }
            if (menpot < Overall() / 2)
            {
                menpot = rnd.Next(Overall() / 2) + 10;
            }
            // i is reused to hold a tenth of defpot before the cap. rando is the room left under
            // 495 in five defensive ratings, divided by 3, 2 or 1 for PG, SG/SF and PF/C. Example:
            // ratings totalling 300 for a PG give 65, so defpot is capped at 65 + i.
            i = (short)(defpot / 10);
            rando = 495 - defReb - posit - steal - block - defAw;
            rando = rando / (4 - amplua / 2);
            if (defpot > rando)
            {
                defpot = rando + i;
            }
            // Caps offpot by the room left under 594 in six scoring ratings, divided by amplua +
            // 1. A C with ratings totalling 360 is held to 234 / 6 = 39.
            rando = 594 - offReb - inside - fg - ft - n3pts - dunk;
            rando = rando / (amplua + 1);
            if (offpot > rando)
            {
                offpot = rando;
            }
            // Caps tecpot the same way, using the room left under 495 in five skill ratings.
            rando = 495 - pass - passCre - drib - avoid - dunkCre;
            rando = rando / (amplua + 1);
            if (tecpot > rando)
            {
                tecpot = rando;
            }
            // Relabels pos2 for single-label players whose scores or potentials pass 69 or 39 at
            // the given heights. Only the first matching branch applies, and amplua is not
            // recomputed.
            if ((offOvr() > 69 || offpot > 39) && foot == 6 && position() == "PG/PG")
            {
                pos2 = "SG";
            }
            else if ((defOvr() > 69 || defpot > 39) && foot == 6 && duym > 5 && position() == "SG/SG")
            {
                pos2 = "SF";
            }
            else if ((tecOvr() > 69 || tecpot > 39) && foot == 6 && duym < 8 && position() == "SG/SG")
            {
                pos2 = "PG";
            }
            else if ((tecOvr() > 69 || tecpot > 39) && foot == 6 && duym < 9 && position() == "SF/SF")
            {
                pos2 = "SG";
            }
            else if ((phiOvr() > 69 || phipot > 39) && speed > 59)
            {
                if (foot == 6 || ((duym < 2) && weight < 270))
                {
                    if (position() == "C/C")
                    {
                        pos2 = "PF";
                    }
                }
            }
            // A PF with n3pts of 50 or more becomes PF/SF, unless the player is foot 7 and weighs
            // 250 or more.
            if (pos1 == "PF" && n3pts > 49)
            {
                if (weight < 250 || foot != 7)
                {
                    pos2 = "SF";
                }
            }
            // On a 4-in-5 roll, fat above Overall() is capped there, and the excess moves into
            // phipot.
            if (fat > Overall() && rnd.Next(5) + 1 != amplua)
            {
                phipot = phipot + (fat - Overall());
                fat = Overall();
            }
            // Likewise, lead above 80 is capped at 80 on a 4-in-5 roll, and the excess moves into
            // menpot.
            if (lead > 80 && rnd.Next(5) + 1 != amplua)
            {
                menpot = menpot + (lead - 80);
                lead = 80;
            }
            // Limits phipot so that phipot + fat stays at or below 100.
            if (phipot > 100 - fat)
            {
                phipot = 100 - fat;
            }
            // last_Over is read after Prover_Rat() runs, so it records Overall() as it stands once
            // that call returns.
            Prover_Rat();
            last_Over = Overall();
        }
    }
}
