/*
 * Resolves one pass within a possession of a simulated basketball game and writes bilingual
 * play-by-play text through S. First rasstanovka runs for both teams, and in play_schema mode the
 * passer and receiver step through the scheme held in to. The pass may then end as a defensive
 * three-seconds free throw, an offensive three-seconds turnover, or a receiver chosen by a
 * weighted random roll. That pass can in turn be intercepted, thrown out, tied up as a jump ball,
 * deflected into a Perehv call, or finished as an alley-oop; otherwise control goes to what_do for
 * the receiver. Outcomes update shared state such as statistics, in_da_zone counters, last_pass
 * links and the sporny_ball, alley_oop, aft_out and hrenvam flags. When ekran is set, a possession
 * change enables buttons and sets action; when it is null, it sets home_attack or calls the next
 * routine directly.
 */
using System;

namespace TBM2010 {
    public partial class CMyDoc : IDisposable {
        /// <summary>
        /// pl makes the pass, and the team of pl.pers_def is treated as the defending side
        /// throughout. NBATeams is indexed by each player's myTeam. pl2 only becomes the receiver
        /// when alley_oop is set. In play_schema mode the incoming pl2 is replaced from to.order
        /// before it is used.
        /// </summary>
        public void Pass(CPlayer pl, CPlayer pl2) {
            // kb is always true, so every test below written as x == kb is the same as testing x
            // itself.
            bool kb = true;

            // Runs for the defending team first and then for pl's team. Both calls come before any
            // cur_pos is read, so the three-seconds counts and receiver weights below see whatever
            // positions these calls leave.
            rasstanovka(NBATeams[pl.pers_def.myTeam]);
            rasstanovka(NBATeams[pl.myTeam]);

            // In scheme mode the passer takes the current scheme position, and the receiver
            // becomes the next entry of to.order at its matching position. Example with to.count 4
            // and to.index 1: pl.cur_pos gets to.positions[1], the index moves to 2, and pl2
            // becomes to.order[2] placed at to.positions[2].
            if (play_schema) {
                // When the next step would reach to.count, the index is set to 255 as a marker,
                // and the guard just below then leaves pl.cur_pos unchanged for this pass.
                if (to.index + 1 >= to.count) to.index = 255;
                // Setting alley_oop makes the receiver draw further down be replaced by pl2, so
                // the scheme's player wins over the weighted roll on this pass.
                alley_oop = true;
                if (to.index < 255) pl.cur_pos = to.positions[to.index];
                to.index++;
                pl2 = to.order[to.index];
                // If the scheme's next player is the passer himself, one more entry is skipped to
                // move past him.
                if (pl == pl2) {
                    to.index++;
                    pl2 = to.order[to.index];
                }
                // The receiver's position is taken from the same index as his entry in to.order,
                // so order and positions must stay aligned entry by entry.
                pl2.cur_pos = to.positions[to.index];
            }
            // t counts defenders standing at cur_pos 3, 6 or 7. The defensive three-seconds check
            // below compares it with a threshold set by def_per.
            int t = 0;
            // last_pass is cleared for all five of pl's team before this pass. After a completed
            // pass the receiver's last_pass is set to pl, and the back-pass text check reads
            // pl.last_pass.
            NBATeams[pl.myTeam].C.last_pass = null;
            NBATeams[pl.myTeam].PF.last_pass = null;
            NBATeams[pl.myTeam].SF.last_pass = null;
            NBATeams[pl.myTeam].SG.last_pass = null;
            NBATeams[pl.myTeam].PG.last_pass = null;
            bool jump_ball = false;
            // A pending jump ball skips all pass logic: the flag is consumed and the jump-ball
            // block at the end runs instead. sporny_ball is set by the tie-up branch below when
            // ekran is non-null.
            if (sporny_ball == kb) {
                sporny_ball = false;
                jump_ball = true;
            }
            else {
                // Each of these five lines adds one to t for a defender at cur_pos 3, 7 or 6, so t
                // ends between 0 and 5.
                if (NBATeams[pl.pers_def.myTeam].C.cur_pos == 3 || NBATeams[pl.pers_def.myTeam].C.cur_pos == 7 || NBATeams[pl.pers_def.myTeam].C.cur_pos == 6) t += 1;
                if (NBATeams[pl.pers_def.myTeam].PF.cur_pos == 3 || NBATeams[pl.pers_def.myTeam].PF.cur_pos == 7 || NBATeams[pl.pers_def.myTeam].PF.cur_pos == 6) t += 1;
                if (NBATeams[pl.pers_def.myTeam].SF.cur_pos == 3 || NBATeams[pl.pers_def.myTeam].SF.cur_pos == 7 || NBATeams[pl.pers_def.myTeam].SF.cur_pos == 6) t += 1;
                if (NBATeams[pl.pers_def.myTeam].SG.cur_pos == 3 || NBATeams[pl.pers_def.myTeam].SG.cur_pos == 7 || NBATeams[pl.pers_def.myTeam].SG.cur_pos == 6) t += 1;
                if (NBATeams[pl.pers_def.myTeam].PG.cur_pos == 3 || NBATeams[pl.pers_def.myTeam].PG.cur_pos == 7 || NBATeams[pl.pers_def.myTeam].PG.cur_pos == 6) t += 1;
                // def lowers the required count for teams with a small def_per. def_per 1 gives
                // def 2, so three or more defenders trigger the call when 5 > rand.Next(7), five
                // chances in seven. def_per 3 gives def 0, needing all five and 3 > rand.Next(5),
                // three in five. def_per 5 is clamped to def 0, needing all five and 1 >
                // rand.Next(5), one in five. A def_per of 6 or more never passes the second test.
                int def = 3 - NBATeams[pl.pers_def.myTeam].def_per;
                if (def < 0) def = 0;
                if (t >= 5 - def && 6 - NBATeams[pl.pers_def.myTeam].def_per > rand.Next(def + 5)) {
                    string message;
                    // eng picks the English phrasing; when it is false the Russian phrasing is
                    // used. Every message in this method follows this pattern.
                    if (!eng) message = " ставят в защите зону, и судья просит пробить технический";
                    else message = " call defensive three seconds and the referee sets one penalty shot";
                    // The defending team's name is joined with the message. FreeThr is then called
                    // for the chosen shooter and the method returns, so no pass takes place.
                    S(NBATeams[pl.pers_def.myTeam].name + message);
                    // The shooter is the attacking player with the highest ft, scanned in the
                    // order PG, SG, SF, PF, C. The strict > keeps the earlier player on a tie: PG
                    // and C both at 85 picks the PG.
                    CPlayer p = NBATeams[pl.myTeam].PG;
                    if (NBATeams[pl.myTeam].SG.ft > p.ft) p = NBATeams[pl.myTeam].SG;
                    if (NBATeams[pl.myTeam].SF.ft > p.ft) p = NBATeams[pl.myTeam].SF;
                    if (NBATeams[pl.myTeam].PF.ft > p.ft) p = NBATeams[pl.myTeam].PF;
                    if (NBATeams[pl.myTeam].C.ft > p.ft) p = NBATeams[pl.myTeam].C;
                    FreeThr(p, 1, true);
                    return;
                }
                else {
                    // Every attacker at cur_pos 2 other than the passer adds one to in_da_zone.
                    // The check compares fullName() strings rather than references. Within this
                    // method the counters are only reset in the jump-ball block.
                    if (NBATeams[pl.myTeam].C.cur_pos == 2 && NBATeams[pl.myTeam].C.fullName() != pl.fullName())
                        NBATeams[pl.myTeam].C.in_da_zone += 1;
                    if (NBATeams[pl.myTeam].PF.cur_pos == 2 && NBATeams[pl.myTeam].PF.fullName() != pl.fullName())
                        NBATeams[pl.myTeam].PF.in_da_zone += 1;
                    if (NBATeams[pl.myTeam].SF.cur_pos == 2 && NBATeams[pl.myTeam].SF.fullName() != pl.fullName())
                        NBATeams[pl.myTeam].SF.in_da_zone += 1;
                    if (NBATeams[pl.myTeam].SG.cur_pos == 2 && NBATeams[pl.myTeam].SG.fullName() != pl.fullName())
                        NBATeams[pl.myTeam].SG.in_da_zone += 1;
                    if (NBATeams[pl.myTeam].PG.cur_pos == 2 && NBATeams[pl.myTeam].PG.fullName() != pl.fullName())
                        NBATeams[pl.myTeam].PG.in_da_zone += 1;
                    // i marks an offensive three-seconds call, and st holds the offender's name
                    // for the message printed after the pass logic.
                    bool i = false;
                    string st = null;
                    // The first player, in the order C, PF, SF, SG, PG, whose counter equals
                    // exactly 3 is charged a turnover. Because the test is equality, a counter
                    // already above 3 does not trigger. When no player matches, the pass itself is
                    // simulated in the else branch.
                    if (NBATeams[pl.myTeam].C.in_da_zone == 3) {
                        st = NBATeams[pl.myTeam].C.fullName();
                        NBATeams[pl.myTeam].C.st_turnover += 1;
                        i = true;
                    }
                    else if (NBATeams[pl.myTeam].PF.in_da_zone == 3) {
                        st = NBATeams[pl.myTeam].PF.fullName();
                        NBATeams[pl.myTeam].PF.st_turnover += 1;
                        i = true;
                    }
                    else if (NBATeams[pl.myTeam].SF.in_da_zone == 3) {
                        st = NBATeams[pl.myTeam].SF.fullName();
                        NBATeams[pl.myTeam].SF.st_turnover += 1;
                        i = true;
                    }
                    else if (NBATeams[pl.myTeam].SG.in_da_zone == 3) {
                        st = NBATeams[pl.myTeam].SG.fullName();
                        NBATeams[pl.myTeam].SG.st_turnover += 1; i = true;
                    }
                    else if (NBATeams[pl.myTeam].PG.in_da_zone == 3) {
                        st = NBATeams[pl.myTeam].PG.fullName();
                        NBATeams[pl.myTeam].PG.st_turnover += 1; i = true;
                    }
                    else {
                        // Before the pass, raz.cur_pos is set to one of six values (9, 8, 2, 4, 5
                        // or 1) with equal chance. This happens whether or not raz is involved in
                        // the pass.
                        int abs = rand.Next(6);
                        switch (abs) {
                            case 0: raz.cur_pos = 9; break;
                            case 1: raz.cur_pos = 8; break;
                            case 2: raz.cur_pos = 2; break;
                            case 3: raz.cur_pos = 4; break;
                            case 4: raz.cur_pos = 5; break;
                            case 5: raz.cur_pos = 1; break;
                        }
                        // vesa holds one receiver weight per attacker, and odd holds the attackers
                        // in the fixed order C, PF, SF, SG, PG. A weight left at 0 drops that
                        // player from the draw.
                        int[] vesa = new int[5];
                        CPlayer[] odd = new CPlayer[5];
                        CTeam attackTeam = NBATeams[pl.myTeam];
                        CTeam defenseTeam;
                        // defenseTeam is whichever of home_t and away_t is not the attacking team.
                        // Only its def_per is used here, to choose between the two weighting
                        // formulas.
                        if (attackTeam == away_t) defenseTeam = home_t;
                        else defenseTeam = away_t;
                        odd[0] = attackTeam.C;
                        odd[1] = attackTeam.PF;
                        odd[2] = attackTeam.SF;
                        odd[3] = attackTeam.SG;
                        odd[4] = attackTeam.PG;
                        CPlayer[] pret = new CPlayer[5];
                        int yy = 0;
                        int sum_ves = 0;
                        CPlayer pm;
                        for (int y = 0; y < 5; y++) {
                            // When def_per is above 3, a teammate qualifies only if he differs
                            // from pl in fullName, pass and defAw. His weight is lead minus a
                            // random amount below half his defender's defAw: lead 60 against defAw
                            // 70 gives 60 - rand.Next(35), between 26 and 60. Players that fail
                            // the test keep weight 0.
                            if (defenseTeam.def_per > 3) {
                                if (odd[y].fullName() != pl.fullName() && odd[y].pass != pl.pass && odd[y].defAw != pl.defAw)
                                    vesa[y] = odd[y].lead - rand.Next(odd[y].pers_def.defAw / 2);
                            }
                            else if (odd[y] != pl) {
                                // Otherwise every teammate except pl starts from lead plus the
                                // mean of fg, inside and avoid. To that is added lead scaled by
                                // inits_koef percent, and the defender's defAw scaled by def_koef
                                // percent is taken away. Example: lead 60, fg 70, inside 50, avoid
                                // 60, inits_koef 50, defAw 80 and def_koef 50 give 60 + 60 + 30 -
                                // 40 = 110.
                                vesa[y] = odd[y].lead + (odd[y].fg + odd[y].inside + odd[y].avoid) / 3 +
                                                         odd[y].lead * odd[y].inits_koef / 100 -
                                                         odd[y].pers_def.defAw * odd[y].pers_def.def_koef / 100;
                                // A point guard whose pass plus passCre is under 160 is adjusted
                                // by (pass - 99) times (1 + pass/100), which lowers the weight for
                                // any pass below 99. With pass 80 and passCre 70, a weight of 110
                                // becomes (int)(110 - 19 * 1.8) = 75.
                                if (NBATeams[odd[y].myTeam].PG == odd[y] && odd[y].pass + odd[y].passCre < 160)
                                    vesa[y] = (int)(vesa[y] + (odd[y].pass - 99) * (1 + odd[y].pass / 100.0));
                                // A starting point guard away from cur_pos 1, 4 and 5, with fg +
                                // avoid + inside above 179 and pass between 50 and 79, loses 90 -
                                // pass. Pass 60 costs 30.
                                if (NBATeams[odd[y].myTeam].PG == odd[y] && odd[y].cur_pos != 1 && odd[y].cur_pos != 4 &&
                                    odd[y].cur_pos != 5 && odd[y].fg + odd[y].avoid + odd[y].inside > 179 &&
                                    odd[y].pass < 80 && odd[y].pass > 49 && odd[y].started)
                                    vesa[y] -= (90 - odd[y].pass);
                                // A starting center away from cur_pos 1, 4 and 5, with fg + avoid
                                // + inside below 180 and pass under 36, loses twice the shortfall
                                // from 36. Pass 20 costs 32.
                                if (NBATeams[odd[y].myTeam].C == odd[y] && odd[y].cur_pos != 1 && odd[y].cur_pos != 4 &&
                                    odd[y].cur_pos != 5 && odd[y].fg + odd[y].avoid + odd[y].inside < 180 &&
                                    odd[y].pass < 36 && odd[y].started)
                                    vesa[y] -= (36 - odd[y].pass) * 2;
                                // A player with pass above 59 and at least one game in this
                                // season's stats row can have his weight multiplied when his
                                // in-game assists trail what pass predicts. The row is indexed by
                                // year - first_year. The season average comes back as text from
                                // assist_per_game_season, and "0.0" is rewritten to "0" before
                                // Double.Parse.
                                if (odd[y].pass > 59 && odd[y].player_stats[year - odd[y].first_year].games != 0) {
                                    string u = odd[y].player_stats[year - odd[y].first_year].assist_per_game_season();
                                    if (u == "0.0") u = "0";
                                    double vv = Double.Parse(u);
                                    double tt = odd[y].st_assist;
                                    // ee measures the room for more assists. It is pass/10 minus
                                    // the season average, plus everything in pass above 97. When
                                    // pass/10 exceeds the average minus one, it also gets a tenth
                                    // of fg + avoid + inside above 199.
                                    double ee = odd[y].pass / 10.0 - vv;
                                    if (odd[y].pass > 97) ee += odd[y].pass - 97;
                                    if (odd[y].pass / 10.0 > vv - 1 && odd[y].fg + odd[y].avoid + odd[y].inside > 199)
                                        ee += (odd[y].fg + odd[y].avoid + odd[y].inside - 199) / 10.0;
                                    // tt1 is the number of assists that pass/10 expects for
                                    // st_minutes played out of 36. Traced: pass 80, a season
                                    // average of 5.0 and a scoring sum of 210 give ee = 3.0 + 1.1
                                    // = 4.1. After 18 minutes tt1 is 4.0, so with st_assist 2 the
                                    // weight is multiplied by 1 + 4.0 - 2 + 4.1 = 7.1, turning 75
                                    // into 532.
                                    if (ee > 0) {
                                        double tt1 = odd[y].pass / 10.0 * odd[y].st_minutes / 36.0;
                                        if (tt1 > tt) vesa[y] = (int)(vesa[y] * (1 + tt1 - tt + ee));
                                    }
                                }
                            }
                            // Players with a non-zero weight, negative ones included, are packed
                            // into pret in loop order and their weights are summed. pret can
                            // therefore hold fewer than five entries, with the remaining slots
                            // null.
                            if (vesa[y] != 0) {
                                pret[yy] = odd[y];
                                yy += 1;
                                sum_ves += vesa[y];
                            }
                        }
                        // A negative total is raised to 1 so that rand.Next gets a valid bound. A
                        // total of 0 stays 0, and rand.Next(0) returns 0.
                        if (sum_ves < 0) sum_ves = 1;
                        // roll2 is compared with running sums of vesa[0], vesa[1] and vesa[2],
                        // which keep the original C-to-PG indexing. It picks pret[0], pret[1] or
                        // pret[2], or otherwise pret[3]; pret[4] is never picked by this draw.
                        int roll2 = rand.Next(sum_ves);
                        if (roll2 < vesa[0]) {
                            pm = pret[0];
                        }
                        else if (roll2 < vesa[0] + vesa[1]) pm = pret[1];
                        else if (roll2 < vesa[0] + vesa[1] + vesa[2]) pm = pret[2];
                        else pm = pret[3];
                        // A scheme pass overrides the draw with pl2. alley_oop is cleared so that
                        // the override lasts for this one pass.
                        if (alley_oop) {
                            alley_oop = false;
                            pm = pl2;
                        }
                        // If the draw lands on an empty pret slot, the SG receives the ball, or
                        // the C when the SG is the passer.
                        if (pm == null) {
                            pm = NBATeams[pl.myTeam].SG;
                            if (pm == pl) pm = NBATeams[pl.myTeam].C;
                        }
                        // opa holds 31 candidate descriptions of the pass, and roll picks one. The
                        // plain roll uses rand.Next(10), so it only reaches slots 0 to 9. The
                        // creative roll is rand.Next(7) + passCre/4 - rand.Next(6), so a high
                        // passCre reaches the later, showier texts: passCre 80 gives slots 15 to
                        // 26, and passCre 99 gives at most 6 + 24 = 30, the last slot.
                        string[] opa = new string[31];

                        {
                            string message;
                            if (!eng) message = " обводит мяч вокруг пояса и, глядя в другую сторону, отдаёт его ";
                            else message = " spins the ball around the waist and makes a blind pass to ";
                            opa[30] = pl.fullName() + message + pm.fullName();
                        }
                        {
                            string message;
                            if (!eng) message = " даёт пасс вразрез открывшемуся ";
                            else message = " makes a counter pass to ";
                            string message2;
                            if (!eng) message2 = "Закручиваясь как волчок, ";
                            else message2 = "Twisting around ";
                            opa[29] = message2 + pl.fullName() + message + pm.fullName();
                        }
                        {
                            string message;
                            if (!eng) message = " обманными движениями вводит противника в заблуждение и отдает пас ";
                            else message = " shows a fake pass to the defender, but directs it to ";
                            opa[28] = pl.fullName() + message + pm.fullName();
                        }
                        {
                            string message;
                            if (!eng) message = ", начиная выполнять обкатку, молниеносно отдаёт передачу ";
                            else message = " starts the pivot move, but quickly passes the ball to ";
                            opa[27] = pl.fullName() + message + pm.fullName();
                        }
                        {
                            string message;
                            if (!eng) message = " отдаёт слепой пасс через плечо на ";
                            else message = " makes a blind pass over the shoulder to ";
                            opa[26] = pl.fullName() + message + pm.fullName();
                        }
                        {
                            string message;
                            if (!eng) message = ", пробрасывает мяч под рукой, направляя его ";
                            else message = " passes the ball under the armpit to ";
                            opa[25] = pl.fullName() + message + pm.fullName();
                        }
                        {
                            string message, message2;
                            if (!eng) message2 = "";
                            else message2 = " gives him a direct pass";
                            if (!eng) message = ", глядя в другую сторону, отдаёт передачу открывшемуся ";
                            else message = " not looking at ";
                            opa[24] = pl.fullName() + message + pm.fullName() + message2;
                        }
                        {
                            string message;
                            if (!eng) message = " отдаёт пас ";
                            else message = " passes it to ";
                            string message2;
                            if (!eng) message2 = "Пробрасывая мяч между ног соперника, ";
                            else message2 = "Throwing the ball between defender's legs ";

                            opa[23] = message2 + pl.fullName() + message + pm.fullName();
                        }
                        {
                            string message, message2;
                            if (!eng) message2 = ", отдаёт ему мяч неглядя";
                            else message2 = "'s direction, but gives him a pass";
                            if (!eng) message = ", находясь спиной к ";
                            else message = " doesn't look at ";
                            opa[22] = pl.fullName() + message + pm.fullName() + message2;
                        }
                        {
                            string message;
                            if (!eng) message = " показывает мяч другому игроку, но отдаёт его ";
                            else message = " shows the ball to a teammate, but gives it to ";
                            opa[21] = pl.fullName() + message + pm.fullName();
                        }
                        {
                            string message;
                            if (!eng) message = ", делая вид, что хочет идти в проход, мгновенно отдаёт мяч ";
                            else message = " starts to drive, but passes to ";
                            opa[20] = pl.fullName() + message + pm.fullName();
                        }
                        {
                            string message;
                            if (!eng) message = ", находясь спиной к защитнику, отдаёт пас ";
                            else message = " makes a pass off the floor behind the back to ";
                            opa[19] = pl.fullName() + message + pm.fullName();
                        }
                        {
                            string message;
                            if (!eng) message = " делает вид, что готовится к броску, но отдаёт мяч ";
                            else message = " pretends as if shoots, but he makes a pass to ";
                            opa[18] = pl.fullName() + message + pm.fullName();
                        }
                        {
                            string message;
                            if (!eng) message = " отдаёт скрытый пас за спиной ";
                            else message = " makes the hidden pass behind the back to ";
                            opa[17] = pl.fullName() + message + pm.fullName();
                        }
                        {
                            string message;
                            if (!eng) message = " выполняя бросок, скидывает мяч ";
                            else message = " jumps to shoot, but sends the ball to ";
                            opa[16] = pl.fullName() + message + pm.fullName();
                        }
                        {
                            string message;
                            if (!eng) message = " забрасывает мяч через соперника на ";
                            else message = " makes a high pass over defenders to ";
                            opa[15] = pl.fullName() + message + pm.fullName();
                        }
                        {
                            string message;
                            if (!eng) message = " отдаёт пас через пол ";
                            else message = " passes the ball off the floor to ";
                            opa[14] = pl.fullName() + message + pm.fullName();
                        }
                        {
                            string message;
                            if (!eng) message = " делает передачу через пол ";
                            else message = " makes an off the floor pass to ";
                            opa[13] = pl.fullName() + message + pm.fullName();
                        }
                        {
                            string message;
                            if (!eng) message = " забрасывает мяч ";
                            else message = " makes a high pass for ";
                            opa[12] = pl.fullName() + message + pm.fullName();
                        }
                        {
                            string message;
                            if (!eng) message = " делает передачу от груди ";
                            else message = " makes a pass from the chest to ";
                            opa[11] = pl.fullName() + message + pm.fullName();
                        }
                        {
                            string message;
                            if (!eng) message = " двумя руками из-за головы отдаёт мяч ";
                            else message = " passes the ball by two hands to ";
                            opa[10] = pl.fullName() + message + pm.fullName();
                        }
                        {
                            string message;
                            if (!eng) message = " скидывает мяч на ";
                            else message = " throws the ball to ";
                            opa[9] = pl.fullName() + message + pm.fullName();
                        }
                        {
                            string message;
                            if (!eng) message = " получат пас от ";
                            else message = " takes the ball from ";
                            opa[8] = pm.fullName() + message + pl.fullName();
                        }
                        {
                            string message;
                            if (!eng) message = " пасует мяч ";
                            else message = " passes the ball to ";
                            opa[7] = pl.fullName() + message + pm.fullName();
                        }
                        {
                            string message;
                            if (!eng) message = " делает передачу ";
                            else message = " makes a pass for ";
                            opa[6] = pl.fullName() + message + pm.fullName();
                        }
                        {
                            string message;
                            if (!eng) message = " делает пас ";
                            else message = " gives a pass for ";
                            opa[5] = pl.fullName() + message + pm.fullName();
                        }
                        {
                            string message;
                            if (!eng) message = " передаёт мяч ";
                            else message = " directs the ball to ";
                            opa[4] = pl.fullName() + message + pm.fullName();
                        }
                        {
                            string message;
                            if (!eng) message = " одной рукой направляет мяч на ";
                            else message = " passes the ball by one hand to ";
                            opa[3] = pl.fullName() + message + pm.fullName();
                        }
                        {
                            string message;
                            if (!eng) message = " двумя руками переправляет мяч на ";
                            else message = " gives the ball by two hands to ";
                            opa[2] = pl.fullName() + message + pm.fullName();
                        }
                        {
                            string message;
                            if (!eng) message = " отдаёт передачу ";
                            else message = " passes to ";
                            opa[1] = pl.fullName() + message + pm.fullName();
                        }
                        {
                            string message, message2;
                            if (!eng) message2 = "";
                            else message2 = " for a pass";
                            if (!eng) message = " отдаёт пас ";
                            else message = " finds ";
                            opa[0] = pl.fullName() + message + pm.fullName() + message2;
                        }
                        // One time in five the creative roll is used. Right after an out (aft_out)
                        // the flag is cleared and the roll is forced to 1, so that pass gets a
                        // plain text from slots 0 to 9.
                        int roll = rand.Next(5);
                        if (aft_out == kb) {
                            aft_out = false;
                            roll = 1;
                        }

                        if (roll == 0) {
                            roll = rand.Next(7) + pl.passCre / 4;
                            roll = roll - rand.Next(6);
                        }
                        else roll = rand.Next(10);
                        // A low passCre can make the creative roll negative: passCre 0 with rolls
                        // of 0 and 5 gives -5. Such a roll falls back to rand.Next(10).
                        if (roll < 0) roll = rand.Next(10);
                        // mt.validate receives 1 or 2 here, while the jump-ball block passes 3 or
                        // 4.
                        mt.validate(rand.Next(2) + 1);
                        // rebound is set only by case 1 of the trouble roll. After the pass text
                        // it makes the follow-up loop call Perehv before what_do.
                        bool rebound = false;
                        // When pl last received the ball from pm, the chosen text slot is
                        // overwritten with one of five back-pass phrasings, each equally likely.
                        if (pl.last_pass != null && pl.last_pass == pm) {
                            int xx = rand.Next(5);
                            switch (xx) {
                                case 0:
                                    {
                                        string message;
                                        if (!eng) message = " возвращает мяч ";
                                        else message = " returns the ball to ";
                                        opa[roll] = pl.fullName() + message + pm.fullName();
                                    }
                                    break;
                                case 1: {
                                        string message;
                                        if (!eng) message = "Обратный пас на ";
                                        else message = "Back pass to ";
                                        opa[roll] = message + pm.fullName();
                                    }
                                    break;
                                case 2: {
                                        string message;
                                        if (!eng) message = "Обратно на ";
                                        else message = "Back pass for ";
                                        opa[roll] = message + pm.fullName();
                                    }
                                    break;
                                case 3: {
                                        string message;
                                        if (!eng) message = "Обратная передача на ";
                                        else message = "The ball returns to ";
                                        opa[roll] = message + pm.fullName();
                                    }
                                    break;
                                case 4: {
                                        string message;
                                        if (!eng) message = "Обратный пас. Снова с мячом ";
                                        else message = "Back pass. The ball again at ";
                                        opa[roll] = message + pm.fullName();
                                    }
                                    break;
                            }
                        }
                        // sx raises the chance of the trouble branch for a head-coached team
                        // running a scheme with tactic below 3. It is stra_rep[tactic], capped at
                        // 6, times freq + 1. Example: stra_rep 2 with freq 1 gives 4, and stra_rep
                        // 9 with freq 2 gives 18.
                        int sx = 0;
                        if (NBATeams[pl.myTeam].headCoach && play_schema && tactic < 3) {
                            if (stra_rep[tactic] < 6) sx = stra_rep[tactic] * (freq + 1);
                            else sx = (freq + 1) * 6;
                        }
                        // Trouble happens when prob is below 25 - passCre/10 + sx. With passCre 80
                        // and sx 0 that means prob 0 to 16, 17 chances in 100. With sx 18 it is 35
                        // in 100.
                        int prob = rand.Next(100);
                        bool check_alley = true;
                        bool show_pass = true;
                        bool go_on = true;
                        if (prob < 25 - pl.passCre / 10 + sx) {
                            // zz scales the steal rolls down. It is 1 normally, 2 when pl is raz
                            // with st_turnover at least quat, and 4 if raz.toManyPotters() also
                            // holds. A steal rating of 20 then hits 20, 10 or 5 times in 100.
                            int zz = 1;
                            if (pl == raz && pl.st_turnover >= quat) {
                                zz = 2;
                                if (raz.toManyPotters())
                                    zz = 4;
                            }
                            // A hit on the defender's steal rating sends the play to case 1.
                            // Otherwise one of the four cases is drawn with equal chance, so case
                            // 1 can be reached either way.
                            if (rand.Next(zz * 100) < pm.pers_def.steal) {
                                prob = 1;
                            }
                            else prob = rand.Next(4);

                            switch (prob) {
                                // Case 0 draws a sub-outcome from 0 to 6. Outcomes 0 to 3 only
                                // replace the text, as does 6 when the receiver is not at cur_pos
                                // 1. Outcomes 4 and 5 are throws out of bounds, charged to pl and
                                // pm respectively. Outcome 6 with pm at cur_pos 1 is a backcourt
                                // violation charged to pl.
                                case 0:
                                    prob = rand.Next(7);
                                    // When pl is raz with st_turnover at least quat, the
                                    // sub-outcome is limited to 1, 0 or 6, each one time in three.
                                    if (pl == raz && pl.st_turnover >= quat) {
                                        int xo = rand.Next(3);
                                        switch (xo) {
                                            case 0: prob = 1; break;
                                            case 1: prob = 0; break;
                                            default: prob = 6; break;
                                        }
                                    }
                                    if (prob == 0) {
                                        string message;
                                        if (!eng) message = " прямым пасом от груди доставляет мяч ";
                                        else message = " makes a direct pass from the chest to ";
                                        opa[roll] = pl.fullName() + message + pm.fullName();
                                    }
                                    else if (prob == 1 && (pl == NBATeams[pm.myTeam].C || pl == NBATeams[pm.myTeam].PF)) {
                                        // When the passer is the receiver's C or PF, the phrasing
                                        // has pm taking the ball from pl's hands. Other passers
                                        // get the on-the-move text in the next branch.
                                        string message, message2;
                                        if (!eng) message2 = " и забирает у него мяч из рук";
                                        else message2 = " and takes the ball from his hands ";
                                        if (!eng) message = " пробегает возле стоящего ";
                                        else message = " runs close by ";
                                        opa[roll] = pm.fullName() + message + pl.fullName() + message2;
                                    }
                                    else if (prob == 1) {
                                        string message;
                                        if (!eng) message = " получает пас в движении от ";
                                        else message = " on the move receives a pass from ";
                                        opa[roll] = pm.fullName() + message + pl.fullName();
                                    }
                                    else if (prob == 2) {
                                        string message, message2;
                                        if (!eng) message2 = ", делает ему передачу";
                                        else message2 = "";
                                        if (!eng) message = " поднял руку, прося пас, и ";
                                        else message = " lifts a hand asking for pass from ";
                                        opa[roll] = pm.fullName() + message + pl.fullName() + message2;
                                    }
                                    else if (prob == 3) {
                                        string message;
                                        if (!eng) message = " просит передачу и тут же её получает от ";
                                        else message = " asks for pass and gets it from ";
                                        opa[roll] = pm.fullName() + message + pl.fullName();
                                    }
                                    else if (prob == 4) {
                                        string message, message2;
                                        if (!eng) message2 = ", и отдал неточный пас в аут";
                                        else message2 = "'s movement and throws the ball out of bounds";
                                        if (!eng) message = " не понял манёвра ";
                                        else message = " doesn't understand ";
                                        opa[roll] = pl.fullName() + message + pm.fullName() + message2;
                                        pl.st_turnover += 1;
                                    }
                                    if (prob == 5) {
                                        string message, message2;
                                        if (!eng) message2 = ", и мяч уходит в аут";
                                        else message2 = "'s pass and it goes out of bounds";
                                        if (!eng) message = " не обрабатывает пас ";
                                        else message = " can't handle ";
                                        opa[roll] = pm.fullName() + message + pl.fullName() + message2;
                                        pm.st_turnover += 1;
                                    }
                                    if (prob == 6 && pm.cur_pos == 1) {
                                        string message, message2;
                                        if (!eng) message2 = ". Средняя линия";
                                        else message2 = "'s half. Backcourt violation";
                                        if (!eng) message = " делает слишком сильный пас, и мяч улетает на половину ";
                                        else message = " makes an addressless pass to the ";
                                        opa[roll] = pl.fullName() + message + NBATeams[pl.myTeam].name + message2;
                                        pl.st_turnover += 1;
                                    }
                                    else {
                                        string message, message2;
                                        if (prob == 6) {
                                            if (!eng) message2 = ", что может принять мяч, и тот даёт ему передачу";
                                            else message2 = " that he can receive the ball and obtains it from him";
                                            if (!eng) message = " показывает ";
                                            else message = " shows to ";
                                            opa[roll] = pm.fullName() + message + pl.fullName() + message2;
                                        }
                                    }
                                    // The harmless outcomes leave the switch with check_alley
                                    // false, so the pass completes normally but cannot become an
                                    // alley-oop. Outcomes 4, 5, and 6 at cur_pos 1 fall through to
                                    // a turnover.
                                    if (prob < 4 || (prob == 6 && pm.cur_pos != 1)) {
                                        check_alley = false;
                                        break;
                                    }
                                    // On a turnover the team total rises and the text slot is
                                    // shown. Each team whose headCoach is false gets Substitude
                                    // before possession changes.
                                    NBATeams[pl.myTeam].g_turnov += 1;
                                    S(opa[roll]);
                                    if (home_t.headCoach == false) Substitude(home_t);
                                    if (away_t.headCoach == false) Substitude(away_t);
                                    // With ekran set, but_subs is enabled, and but_timeout is
                                    // enabled only for a head-coached defending team with timeouts
                                    // left. action becomes 2 when the defending team is home_t and
                                    // 1 otherwise. Without ekran, home_attack is set true exactly
                                    // when the defending team is home_t.
                                    if (ekran != null) {
                                        but_subs.Enabled = true;
                                        if (NBATeams[pl.pers_def.myTeam].headCoach == kb && NBATeams[pl.pers_def.myTeam].g_timeouts > 0) {
                                            but_timeout.Enabled = true;
                                        }
                                        else {
                                            but_timeout.Enabled = false;
                                        }
                                        if (NBATeams[pl.pers_def.myTeam] == home_t)
                                            action = 2;
                                        else
                                            action = 1;
                                    }
                                    else {
                                        if (NBATeams[pl.pers_def.myTeam] == home_t)
                                            home_attack = true;
                                        else
                                            home_attack = false;
                                    }
                                    return;
                                // Case 1 lets the pass complete but sets rebound, so the loop
                                // after the pass text calls Perehv with pl and the receiver's
                                // defender.
                                case 1:
                                    rebound = true;
                                    check_alley = false;
                                    break;
                                case 2:
                                    // Case 2 tries an interception. It succeeds when rand.Next(zz
                                    // * 100) is at most 50 - posit/2 + steal of the receiver's
                                    // defender. Example: posit 60 and steal 20 give 40, so 41
                                    // chances in 100 with zz 1.
                                    prob = rand.Next(zz * 100);
                                    if (prob <= 50 - pm.pers_def.posit / 2 + pm.pers_def.steal) {

                                        string[] qa = new string[6];
                                        qa[0] = pl.fullName();
                                        {
                                            string xx;
                                            if (!eng) xx = " делает пас на ";
                                            else xx = " makes a pass for ";
                                            qa[1] = xx;
                                        }
                                        qa[2] = pm.fullName();
                                        {
                                            string xx;
                                            if (!eng) xx = ", но ";
                                            else xx = ", but ";
                                            qa[3] = xx;
                                        }
                                        qa[4] = pm.pers_def.fullName();
                                        {
                                            string xx;
                                            if (!eng) xx = " перехватывает мяч";
                                            else xx = " steals the ball";
                                            qa[5] = xx;
                                        }

                                        opa[roll] = String.Concat(qa);
                                        // A steal credits the defending team and the defender:
                                        // st_steal and the tr_steal, tr_defAw and tr_posit
                                        // increments. It charges pl and his team a turnover, then
                                        // hands the ball to Fastbreak for the stealer and returns.
                                        NBATeams[pm.pers_def.myTeam].g_steals += 1;
                                        NBATeams[pl.myTeam].g_turnov += 1;
                                        pl.st_turnover += 1;
                                        pm.pers_def.st_steal += 1;
                                        pm.pers_def.tr_steal += 4;
                                        pm.pers_def.tr_defAw += 3;
                                        pm.pers_def.tr_posit += 1;
                                        S(opa[roll]);
                                        Fastbreak(pm.pers_def, null);
                                        return;
                                    }
                                    else {

                                        // A failed steal only swaps in one of three phrasings,
                                        // each equally likely. check_alley stays true, so the pass
                                        // can still become an alley-oop.
                                        prob = rand.Next(3);
                                        switch (prob) {
                                            case 0: {
                                                    string[] za = new string[5];
                                                    za[0] = pm.pers_def.fullName();
                                                    {
                                                        string xx;
                                                        if (!eng) xx = " выходит на перехват, но ";
                                                        else xx = " goes for steal, but ";
                                                        za[1] = xx;
                                                    }
                                                    za[2] = pl.fullName();
                                                    {
                                                        string xx;
                                                        if (!eng) xx = " всё же доставляет мяч ";
                                                        else xx = " nevertheless delivers the ball to ";
                                                        za[3] = xx;
                                                    }
                                                    za[4] = pm.fullName();
                                                    opa[roll] = String.Concat(za);
                                                }
                                                break;
                                            case 1: {
                                                    string[] fa = new string[6];
                                                    {
                                                        string xx;
                                                        if (!eng) xx = "Неудачная попытка ";
                                                        else xx = "Unlucky ";
                                                        fa[0] = xx;
                                                    }
                                                    fa[1] = pm.pers_def.fullName();
                                                    {
                                                        string xx;
                                                        if (!eng) xx = " перехватить пас ";
                                                        else xx = "'s attempt to steal ";
                                                        fa[2] = xx;
                                                    }
                                                    fa[3] = pl.fullName();
                                                    {
                                                        string xx;
                                                        if (!eng) xx = " на ";
                                                        else xx = "'s pass for ";
                                                        fa[4] = xx;
                                                    }
                                                    fa[5] = pm.fullName();
                                                    opa[roll] = String.Concat(fa);
                                                }
                                                break;
                                            case 2: {
                                                    string message, message2;
                                                    if (!eng) message2 = ", но безрезультатно";
                                                    else message2 = ", but it is unsuccessful";
                                                    if (!eng) message = " пытается дотянуться до передачи на ";
                                                    else message = " tries to steal the ball directed to ";
                                                    opa[roll] = pm.pers_def.fullName() + message + pm.fullName() + message2;
                                                }
                                                break;
                                            case 3: {
                                                    string message;
                                                    if (!eng) message = " показывает, что может принять мяч и получает его от ";
                                                    else message = " shows that he can take the pass and gets it from ";
                                                    opa[roll] = pm.fullName() + message + pl.fullName();
                                                }
                                                break;
                                        }

                                    }
                                    break;
                                case 3:
                                    // Case 3 draws a value from 0 to 3. A 3 becomes a tie-up and
                                    // jump ball when pl.pass is under 70 and rand.Next(5) is 1. A
                                    // 0, a 1 or a 3 that fails that test prints a completed pass
                                    // without the opa text. A 2 sends the ball out of bounds off
                                    // the defender.
                                    prob = rand.Next(4);
                                    if (prob == 3 && pl.pass < 70 && rand.Next(5) == 1) {
                                        // Three phrasings of the tie-up. In the first, pl is
                                        // reassigned to pm, so from here on the jump ball is
                                        // contested by the receiver and his defender.
                                        prob = rand.Next(3);
                                        if (prob == 0) {
                                            string message, message2;
                                            if (!eng) message2 = ". Спорный";
                                            else message2 = ". Jump ball";
                                            if (!eng) message = " получает мяч, который пытается отнять ";
                                            else message = " catches the ball simultaneously with ";
                                            S(pm.fullName() + message + pm.pers_def.fullName() + message2);
                                            pl = pm;
                                        }
                                        if (prob == 1) {
                                            string message, message2;
                                            if (!eng) message2 = " и мёртвой хваткой цепляется за мяч. Спорный";
                                            else message2 = " and they catch the ball together. Jump ball";
                                            if (!eng) message = " подкрадывается к ";
                                            else message = " steps at front of ";
                                            S(pl.pers_def.fullName() + message + pl.fullName() + message2);
                                        }
                                        if (prob == 2) {
                                            string[] opaa = new string[5];
                                            {
                                                string xx;
                                                if (!eng) xx = "Борьба за мяч между ";
                                                else xx = "Struggle for the ball between ";
                                                opaa[0] = xx;
                                            }
                                            opaa[1] = pl.fullName();
                                            {
                                                string xx;
                                                if (!eng) xx = " и ";
                                                else xx = " and ";
                                                opaa[2] = xx;
                                            }
                                            opaa[3] = pl.pers_def.fullName();
                                            {
                                                string xx;
                                                if (!eng) xx = ". Спорный";
                                                else xx = ". Jump ball";
                                                opaa[4] = xx;
                                            }
                                            S(String.Concat(opaa));
                                        }
                                        // Each team without a head coach gets Substitude, and both
                                        // players in the tie-up gain one tr_agil.
                                        if (NBATeams[pl.myTeam].headCoach == false) Substitude(NBATeams[pl.myTeam]);
                                        if (NBATeams[pl.pers_def.myTeam].headCoach == false) Substitude(NBATeams[pl.pers_def.myTeam]);
                                        pl.tr_agil += 1;
                                        pl.pers_def.tr_agil += 1;
                                        // With ekran set, the jump ball is deferred: sporny_ball
                                        // and sporn record it, action becomes 8 and the method
                                        // returns, so the next call goes straight to the jump-ball
                                        // block. Here but_timeout depends only on headCoach of
                                        // pl's team, with no check of the timeout count.
                                        if (ekran != null) {
                                            if (NBATeams[pl.myTeam].headCoach == kb) {
                                                but_timeout.Enabled = true;
                                            }
                                            else {
                                                but_timeout.Enabled = false;
                                            }
                                            but_subs.Enabled = true;
                                            sporny_ball = true;
                                            sporn = pl;
                                            action = 8;
                                            return;
                                        }
                                        else {
                                            // Without ekran, the jump ball is resolved in this
                                            // same call. jump_ball routes to the block at the end,
                                            // while go_on and check_alley set to false skip the
                                            // pass text and the alley-oop.
                                            jump_ball = true;
                                            check_alley = false;
                                            go_on = false;
                                        }

                                    }
                                    else {
                                        // Both plain outcomes print their own text and set
                                        // show_pass to false. The opa text is therefore not
                                        // printed, but the pass still completes through the loop
                                        // after the switch.
                                        if (prob == 0) {
                                            string message;
                                            if (!eng) message = " получает передачу от ";
                                            else message = " receives the ball from ";
                                            S(pm.fullName() + message + pl.fullName());
                                            check_alley = false;
                                            show_pass = false;
                                            break;
                                        }
                                        else if (prob == 2) {
                                            // The out of bounds off the defender adds one tr_steal
                                            // to him, and no turnover is counted for the attacking
                                            // team. After substitutions, action becomes 3 when the
                                            // defending team is home_t and 4 otherwise, or without
                                            // ekran continue_attack is called with the attacking
                                            // team first.
                                            string message, message2;
                                            if (!eng) message2 = ", пытаясь её перехватить, отправляет мяч в аут";
                                            else message2 = " trying to steal it sends the ball out of bounds";
                                            if (!eng) message = " отдаёт передачу, но ";
                                            else message = " makes a pass, but ";
                                            S(pl.fullName() + message + pm.pers_def.fullName() + message2);
                                            pm.pers_def.tr_steal += 1;
                                        }
                                        else {
                                            string message, message2;
                                            if (!eng) message2 = " отдаёт ему пас";
                                            else message2 = " gives him a pass";
                                            if (!eng) message = " освобождается от защитника, и ";
                                            else message = " releases off the defender and ";
                                            S(pm.fullName() + message + pl.fullName() + message2);
                                            check_alley = false;
                                            show_pass = false;
                                            break;
                                        }
                                        if (home_t.headCoach == false) Substitude(home_t);
                                        if (away_t.headCoach == false) Substitude(away_t);
                                        if (ekran != null) {
                                            but_subs.Enabled = true;
                                            if (NBATeams[pl.myTeam].headCoach == kb && NBATeams[pl.myTeam].g_timeouts > 0) {
                                                but_timeout.Enabled = true;
                                            }
                                            else {
                                                but_timeout.Enabled = false;
                                            }
                                            if (NBATeams[pl.pers_def.myTeam] == home_t)
                                                action = 3;
                                            else
                                                action = 4;
                                        }
                                        else {
                                            continue_attack(NBATeams[pl.myTeam], NBATeams[pl.pers_def.myTeam]);
                                        }
                                        return;
                                    }
                                    break;

                            }
                        }
                        // The alley-oop try needs check_alley still true, pl.passCre and
                        // pm.dunkCre both above 59, pm at cur_pos 3, 7 or 6, and a one-in-three
                        // roll.
                        if (check_alley && pm != null && pl.passCre > 59 && pm.dunkCre > 59) {
                            if (pm.cur_pos == 3 || pm.cur_pos == 7 || pm.cur_pos == 6) {
                                if (rand.Next(3) == 2) {
                                    int ver;
                                    // ver is the defender's contest score. It is his posit
                                    // (averaged with defAw when def_per is above 3) plus his jump,
                                    // minus pl's jump, each scaled by ustal/1000. The height
                                    // difference from rost(), parsed as integers, is added.
                                    // Example with ustal 1000: posit 40, jump 40, pl.jump 60 and
                                    // heights of 198 against 200 give 40 + 40 - 60 - 2 = 18.
                                    if (NBATeams[pl.pers_def.myTeam].def_per > 3)
                                        ver = (pm.pers_def.defAw * pm.pers_def.ustal / 1000 + pm.pers_def.posit * pm.pers_def.ustal / 1000) / 2 + pm.pers_def.jump * pm.pers_def.ustal / 1000 - pl.jump * pl.ustal / 1000 + Int32.Parse(pm.pers_def.rost()) - Int32.Parse(pl.rost());
                                    else
                                        ver = pm.pers_def.posit * pm.pers_def.ustal / 1000 + pm.pers_def.jump * pm.pers_def.ustal / 1000 - pl.jump * pl.ustal / 1000 + Int32.Parse(pm.pers_def.rost()) - Int32.Parse(pl.rost());
                                    // A defender with in_aggr set adds rand.Next(aggr / 2) to the
                                    // score.
                                    if (pm.pers_def.in_aggr == kb)
                                        ver = ver + rand.Next(pm.pers_def.aggr / 2);
                                    // The lob gets through when rand.Next(80) is at least ver;
                                    // with ver 18 that is 62 chances in 80. A ver of 80 or more
                                    // always stops it, and then go_on stays true and the pass
                                    // completes normally.
                                    if (rand.Next(80) >= ver) {
                                        go_on = false;
                                        // Once the lob is through, the finish is a dunk when
                                        // rand.Next(100) is at most pm.dunk scaled by ustal/1000,
                                        // and a tip-in otherwise. Since go_on is false, the normal
                                        // pass text is skipped either way.
                                        if (rand.Next(100) <= pm.dunk * pm.ustal / 1000) {
                                            ver = rand.Next(3);
                                            switch (ver) {
                                                case 0: {
                                                        string message, message2;
                                                        if (!eng) message2 = ", который забивает мяч сверху";
                                                        else message2 = " who dunks it into the basket";
                                                        if (!eng) message = " делает навесную передачу на ";
                                                        else message = " makes an alley oop pass for ";
                                                        S(pl.fullName() + message + pm.fullName() + message2);
                                                    }
                                                    break;
                                                case 1: {
                                                        string message, message2;
                                                        if (!eng) message2 = ", а он завершает атаку броском сверху";
                                                        else message2 = " and he slams it down";
                                                        if (!eng) message = " навешивает мяч на ";
                                                        else message = " attempts an alley oop for the jumping up ";
                                                        S(pl.fullName() + message + pm.fullName() + message2);
                                                    }
                                                    break;
                                                case 2: {
                                                        string message, message2;
                                                        if (!eng) message2 = " забивает его сверху";
                                                        else message2 = " dunks it in";
                                                        if (!eng) message = " подвешивает мяч над кольцом, ";
                                                        else message = " throws the ball over the basket and ";
                                                        S(pl.fullName() + message + pm.fullName() + message2);
                                                    }
                                                    break;
                                            }

                                            // The dunk succeeds when rand.Next(100) is at most
                                            // dunk/3 + 50 + ustal/100 + pass/10. Example: dunk 90,
                                            // ustal 1000 and pass 70 give 30 + 50 + 10 + 7 = 97,
                                            // so 98 chances in 100.
                                            ver = pm.dunk / 3 + 50 + pm.ustal / 100 + pl.pass / 10;
                                            if (rand.Next(100) <= ver) {
                                                // A made lob scores 2 points for pm and the team and
                                                // counts an assist for pl. It also charges 2 to the
                                                // defender's propustil and adds training points to
                                                // both players.
                                                pm.tr_dunk += 5;
                                                pm.tr_dunkCre += 1;
                                                NBATeams[pl.myTeam].g_points += 2;
                                                NBATeams[pl.myTeam].g_fga += 1;
                                                NBATeams[pl.myTeam].g_fgm += 1;
                                                pm.st_fg_attem += 1;
                                                pm.st_fg_made += 1;
                                                pm.st_points += 2;
                                                pm.pers_def.propustil += 2;
                                                NBATeams[pl.myTeam].g_assists += 1;
                                                pl.st_assist += 1;
                                                pl.tr_pass += 2;
                                                pl.tr_passCre += 3;
                                                // The defending team's running fastbreak count is
                                                // checked against its best before being reset to 0.
                                                // Regular games update s_fastb and add a season
                                                // record, and playoff games update p_fastb and add a
                                                // playoff record. All-rookie and all-star games
                                                // record nothing. The scoring team's own count then
                                                // rises by 2.
                                                if (NBATeams[pl.pers_def.myTeam].fastbreak > 0) {
                                                    if (!playOff_game && !all_rookie_game && !all_star_game) {
                                                        if (NBATeams[pl.pers_def.myTeam].s_fastb < NBATeams[pl.pers_def.myTeam].fastbreak) {
                                                            NBATeams[pl.pers_def.myTeam].s_fastb = NBATeams[pl.pers_def.myTeam].fastbreak;
                                                            AddRecord(RecSeasonGameFastbreak,
                                                                      NBATeams[pl.pers_def.myTeam].fastbreak, null,
                                                                      NBATeams[pl.pers_def.myTeam].fullName(), thisGame);
                                                        }
                                                    }
                                                    else if (!all_rookie_game && !all_star_game && NBATeams[pl.pers_def.myTeam].p_fastb < NBATeams[pl.pers_def.myTeam].fastbreak) {
                                                        NBATeams[pl.pers_def.myTeam].p_fastb =
                                                            NBATeams[pl.pers_def.myTeam].fastbreak;
                                                        AddRecord(RecPlayOffGameFastbreak, NBATeams[pl.pers_def.myTeam].fastbreak,
                                                                  null, NBATeams[pl.pers_def.myTeam].fullName(), thisGame);
                                                    }
                                                    NBATeams[pl.pers_def.myTeam].fastbreak = 0;
                                                }
                                                NBATeams[pl.myTeam].fastbreak += 2;
                                                // mt.shot is set to 24 after each attempt at the
                                                // rim, made or missed, before End_game is called.
                                                mt.shot = 24;
                                                // End_game decides what follows. A result of 3 sets
                                                // hrenvam, which the block at the end handles by
                                                // giving the ball to the defending team. Any other
                                                // positive value calls Next_quat. A result of 0 or
                                                // below hands possession to the defending team right
                                                // here.
                                                ver = End_game(pm);
                                                if (ver == 3) {
                                                    hrenvam = true;
                                                }
                                                else if (ver > 0 && ver != 3) {
                                                    Next_quat();
                                                    return;
                                                }
                                                else {
                                                    if (ekran != null) {
                                                        if (NBATeams[pl.pers_def.myTeam].headCoach == kb && NBATeams[pl.pers_def.myTeam].g_timeouts > 0) {
                                                            but_timeout.Enabled = true;
                                                        }
                                                        else {
                                                            but_timeout.Enabled = false;
                                                        }
                                                        if (NBATeams[pl.pers_def.myTeam] == home_t)
                                                            action = 2;
                                                        else
                                                            action = 1;
                                                    }
                                                    else {
                                                        if (NBATeams[pl.pers_def.myTeam] == home_t)
                                                            home_attack = true;
                                                        else
                                                            home_attack = false;
                                                    }
                                                    return;
                                                }
                                            }
                                            else {
                                                // A missed dunk counts a field-goal attempt and
                                                // passes pl rather than pm to End_game. When play
                                                // goes on, the rebound is sent to Rebound with
                                                // pm.cur_pos.
                                                pm.tr_dunkCre += 1;
                                                string message;
                                                if (!eng) message = "Мяч не попадает в кольцо";
                                                else message = "The ball skips out off the basket";
                                                S(message);
                                                NBATeams[pl.myTeam].g_fga += 1;
                                                pm.st_fg_attem += 1;
                                                pl.tr_passCre += 1;
                                                mt.shot = 24;
                                                ver = End_game(pl);
                                                if (ver == 3) {
                                                    hrenvam = true;
                                                }
                                                else if (ver > 0 && ver != 3) {
                                                    Next_quat();
                                                    return;
                                                }
                                                else {
                                                    Rebound(NBATeams[pl.myTeam], pm.cur_pos);
                                                    return;
                                                }
                                            }
                                        }
                                        else {
                                            // Three phrasings of the tip-in, each equally likely.
                                            ver = rand.Next(3);
                                            switch (ver) {
                                                case 0: {
                                                        string message, message2;
                                                        if (!eng) message2 = ", и тот переправляет мяч в кольцо";
                                                        else message2 = " tips it in";
                                                        if (!eng) message = " делает навесную передачу на ";
                                                        else message = " makes an alley opp pass over the hoop and ";
                                                        S(pl.fullName() + message + pm.fullName() + message2);
                                                    }
                                                    break;
                                                case 1: {
                                                        string message, message2;
                                                        if (!eng) message2 = ", который в одном прыжке направляет мяч в кольцо";
                                                        else message2 = " who adds it into the basket in one jump";
                                                        if (!eng) message = " навешивает мяч на ";
                                                        else message = " hangs the ball for ";
                                                        S(pl.fullName() + message + pm.fullName() + message2);
                                                    }
                                                    break;
                                                case 2: {
                                                        string message, message2;
                                                        if (!eng) message2 = " аккуратным движением подправляет его в кольцо";
                                                        else message2 = " adds it into the basket";
                                                        if (!eng) message = " подвешивает мяч, а ";
                                                        else message = " throws the ball in the air and ";
                                                        S(pl.fullName() + message + pm.fullName() + message2);
                                                    }
                                                    break;
                                            }

                                            // The tip-in mirrors the dunk with inside in place of
                                            // dunk and a base of 60 instead of 50. Inside 75,
                                            // ustal 1000 and pass 70 give 25 + 60 + 10 + 7 = 102,
                                            // so every roll of rand.Next(100) succeeds.
                                            ver = pm.inside / 3 + 60 + pm.ustal / 100 + pl.pass / 10;
                                            if (rand.Next(100) <= ver) {
                                                // tr_inside grows by ((6 - amplua) / 2 + 1) * 2 with
                                                // integer division: amplua 1 gives 6, amplua 3 gives
                                                // 4, and amplua 5 gives 2.
                                                pm.tr_inside += ((6 - pm.amplua) / 2 + 1) * 2;
                                                NBATeams[pl.myTeam].g_points += 2;
                                                NBATeams[pl.myTeam].g_fga += 1;
                                                NBATeams[pl.myTeam].g_fgm += 1;
                                                pm.st_fg_attem += 1;
                                                pm.st_fg_made += 1;
                                                pm.st_points += 2;
                                                pm.pers_def.propustil += 2;
                                                NBATeams[pl.myTeam].g_assists += 1;
                                                pl.st_assist += 1;
                                                pl.tr_pass += 2;
                                                pl.tr_passCre += 3;
                                                if (NBATeams[pl.pers_def.myTeam].fastbreak > 0) {
                                                    if (!playOff_game && !all_rookie_game && !all_star_game) {
                                                        if (NBATeams[pl.pers_def.myTeam].s_fastb < NBATeams[pl.pers_def.myTeam].fastbreak) {
                                                            NBATeams[pl.pers_def.myTeam].s_fastb = NBATeams[pl.pers_def.myTeam].fastbreak;
                                                            AddRecord(RecSeasonGameFastbreak,
                                                                      NBATeams[pl.pers_def.myTeam].fastbreak, null,
                                                                      NBATeams[pl.pers_def.myTeam].fullName(), thisGame);
                                                        }
                                                    }
                                                    else if (!all_rookie_game && !all_star_game && NBATeams[pl.pers_def.myTeam].p_fastb < NBATeams[pl.pers_def.myTeam].fastbreak) {
                                                        NBATeams[pl.pers_def.myTeam].p_fastb = NBATeams[pl.pers_def.myTeam].fastbreak;
                                                        AddRecord(RecPlayOffGameFastbreak, NBATeams[pl.pers_def.myTeam].fastbreak,
                                                                  null, NBATeams[pl.pers_def.myTeam].fullName(), thisGame);
                                                    }
                                                    NBATeams[pl.pers_def.myTeam].fastbreak = 0;
                                                }
                                                NBATeams[pl.myTeam].fastbreak += 2;
                                                mt.shot = 24;
                                                ver = End_game(pm);
                                                if (ver == 3) {
                                                    hrenvam = true;
                                                }
                                                else if (ver > 0 && ver != 3) {
                                                    Next_quat();
                                                    return;
                                                }
                                                else {
                                                    if (ekran != null) {
                                                        if (NBATeams[pl.pers_def.myTeam].headCoach == kb && NBATeams[pl.pers_def.myTeam].g_timeouts > 0) {
                                                            but_timeout.Enabled = true;
                                                        }
                                                        else {
                                                            but_timeout.Enabled = false;
                                                        }
                                                        if (NBATeams[pl.pers_def.myTeam] == home_t)
                                                            action = 2;
                                                        else
                                                            action = 1;
                                                    }
                                                    else {
                                                        if (NBATeams[pl.pers_def.myTeam] == home_t)
                                                            home_attack = true;
                                                        else
                                                            home_attack = false;
                                                    }
                                                    return;
                                                }
                                            }
                                            else {
                                                // A missed tip-in follows the same bookkeeping as a
                                                // missed dunk, except that pm gains no tr_dunkCre.
                                                string message;
                                                if (!eng) message = "Мяч не попадает в кольцо";
                                                else message = "The ball skips out off the basket";
                                                S(message);
                                                NBATeams[pl.myTeam].g_fga += 1;
                                                pm.st_fg_attem += 1;
                                                pl.tr_passCre += 1;
                                                mt.shot = 24;
                                                ver = End_game(pl);
                                                if (ver == 3) {
                                                    hrenvam = true;
                                                }
                                                else if (ver > 0 && ver != 3) {
                                                    Next_quat();
                                                    return;
                                                }
                                                else {
                                                    Rebound(NBATeams[pl.myTeam], pm.cur_pos);
                                                    return;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // go_on is false after an alley-oop that got through and after an
                        // automatic tie-up. In every other case that reaches this point, the pass
                        // completes here.
                        if (go_on) {
                            if (show_pass) {
                                if (roll < 0) roll = rand.Next(6);
                                S(opa[roll]);
                                // opa is dropped after printing and is not read again in this
                                // call.
                                opa = null;
                            }
                            // Recording pl as pm's last passer is what the back-pass check reads
                            // on pm's own pass. passPost falls by 50 for each completed pass.
                            pm.last_pass = pl;
                            passPost -= 50;
                            // The loop runs at most twice. End_game first decides whether the game
                            // or quarter has ended: 3 sets hrenvam and breaks to the end block,
                            // and another positive value calls Next_quat. Without rebound, the
                            // receiver's next action goes to what_do. With rebound, Perehv is
                            // called with pl and the defender; a non-zero result ends the method,
                            // while zero clears rebound and repeats the checks before what_do.
                            while (true) {
                                roll = End_game(pm);
                                if (roll == 3) {
                                    hrenvam = true;
                                    break;
                                }
                                else if (roll > 0 && roll != 3) {
                                    Next_quat();
                                    return;
                                }
                                else if (rebound == false) {
                                    what_do(pm, pm.pers_def);
                                    return;
                                }
                                else {
                                    if (Perehv(pl, pm.pers_def, true) != 0) return;
                                    rebound = false;
                                }
                            }
                        }
                    }
                    // On an offensive three-seconds call, one of three phrasings names the
                    // offender, the team is charged a turnover, and each team without a head coach
                    // gets Substitude. The ball is then handed to the defending team.
                    if (i == true) {
                        int roll = rand.Next(3);
                        if (roll == 0) {
                            string message;
                            if (!eng) message = " нарушает правило 3-х секунд";
                            else message = " calls the three seconds violation";
                            S(st + message);
                        }
                        if (roll == 1) {
                            string message;
                            if (!eng) message = " задерживается в трёхсекундной зоне, и раздаётся трёхкратный свисток судьи";
                            else message = " was late in the key and the referee whistles three times";
                            S(st + message);
                        }
                        if (roll == 2) {
                            string message;
                            if (!eng) message = "Судья фиксирует нарушение 3-х секунд у стоящего в зоне ";
                            else message = "The referee determines the three seconds violation to ";
                            S(message + st);
                        }
                        NBATeams[pl.myTeam].g_turnov += 1;
                        if (NBATeams[pl.myTeam].headCoach == false) Substitude(NBATeams[pl.myTeam]);
                        if (NBATeams[pl.pers_def.myTeam].headCoach == false) Substitude(NBATeams[pl.pers_def.myTeam]);
                        // With ekran set, there is no return after the hand-over, so the method
                        // continues to the jump_ball and hrenvam checks below.
                        if (ekran != null) {
                            but_subs.Enabled = true;
                            i = false;
                            if (NBATeams[pl.pers_def.myTeam].headCoach == kb && NBATeams[pl.pers_def.myTeam].g_timeouts > 0) {
                                but_timeout.Enabled = true;
                            }
                            else {
                                but_timeout.Enabled = false;
                            }
                            if (NBATeams[pl.pers_def.myTeam] == home_t)
                                action = 2;
                            else
                                action = 1;
                        }
                        else {
                            i = false;
                            if (NBATeams[pl.pers_def.myTeam] == home_t)
                                home_attack = true;
                            else
                                home_attack = false;
                            return;
                        }
                    }

                }
            }
            // The jump ball clears in_da_zone for the C-to-PG players of both teams. Sporny then
            // decides the result between pl and his defender.
            if (jump_ball) {
                home_t.C.in_da_zone = 0;
                away_t.C.in_da_zone = 0;
                home_t.PF.in_da_zone = 0;
                away_t.PF.in_da_zone = 0;
                home_t.SF.in_da_zone = 0;
                away_t.SF.in_da_zone = 0;
                home_t.SG.in_da_zone = 0;
                away_t.SG.in_da_zone = 0;
                home_t.PG.in_da_zone = 0;
                away_t.PG.in_da_zone = 0;
                int res = Sporny(pl, pl.pers_def);
                mt.validate(rand.Next(2) + 3);
                // On a won jump the ball goes to the PG, or to the SG when pl is the PG, compared
                // by fullName().
                CPlayer p;
                if (NBATeams[pl.myTeam].PG.fullName() != pl.fullName())
                    p = NBATeams[pl.myTeam].PG;
                else p = NBATeams[pl.myTeam].SG;
                // A result of 0 keeps possession: mt.shot is set to 24, and what_do continues with
                // p and his defender.
                if (res == 0) {
                    string message, message2;
                    if (!eng) message2 = ". Атака продолжается";
                    else message2 = ". The attack continues";
                    if (!eng) message = " выигрывает спор и отправляет мяч ";
                    else message = " wins the jump ball and sends it to ";
                    S(pl.fullName() + message + p.fullName() + message2);
                    mt.shot = 24;
                    what_do(p, p.pers_def);
                }
                else {
                    // Any other result gives the ball to the defending team. With ekran set,
                    // but_subs is disabled and but_timeout is enabled only when pl's team has no
                    // head coach. action is 1 when pl's team is home_t and 2 otherwise.
                    string message;
                    if (!eng) message = " дотягивается до мяча и переправляет его партнёру по команде";
                    else message = " reaches the ball and sends it to the teammate";
                    S(pl.pers_def.fullName() + message);
                    if (ekran != null) {
                        but_subs.Enabled = false;
                        if (NBATeams[pl.myTeam].headCoach == kb) {
                            but_timeout.Enabled = false;
                        }
                        else {
                            but_timeout.Enabled = true;
                        }
                        if (NBATeams[pl.myTeam] == home_t)
                            action = 1;
                        else
                            action = 2;
                    }
                    else {
                        // The side that won the jump takes over; in automatic mode this is
                        // expressed from the defending team's point of view.
                        if (NBATeams[pl.pers_def.myTeam] == home_t)
                            home_attack = true;
                        else
                            home_attack = false;
                    }
                }
                return;
            }
            // hrenvam is set when End_game returned 3 after an alley-oop or a completed pass. Here
            // it is cleared, substitutions run, and the ball goes to the defending team in the
            // same way as the other hand-overs.
            if (hrenvam == true) {
                if (!NBATeams[pl.myTeam].headCoach) Substitude(NBATeams[pl.myTeam]);
                if (!NBATeams[pl.pers_def.myTeam].headCoach) Substitude(NBATeams[pl.pers_def.myTeam]);
                if (ekran != null) {
                    but_subs.Enabled = true;
                    hrenvam = false;
                    if (NBATeams[pl.pers_def.myTeam].headCoach == kb && NBATeams[pl.pers_def.myTeam].g_timeouts > 0) {
                        but_timeout.Enabled = true;
                    }
                    else {
                        but_timeout.Enabled = false;
                    }
                    if (NBATeams[pl.pers_def.myTeam] == home_t)
                        action = 2;
                    else
                        action = 1;
                }
                else {
                    hrenvam = false;
                    if (NBATeams[pl.pers_def.myTeam] == home_t)
                        home_attack = true;
                    else
                        home_attack = false;
                }
            }

        }
    }
}
