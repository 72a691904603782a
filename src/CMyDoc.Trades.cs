/*
 * Builds and screens computer-initiated player trades and supplies the helpers they need. TradeDay
 * creates a TradePack and alternately asks CheckTrade, once for the proposing team and once for
 * the answering team, to add players at one of five position slots until neither side adds
 * anything. It then rejects the pack on several grounds: an empty side, a player already tied to
 * the other team, a failed Vacancy check, budget, the interest range, or positions that barely
 * differ. Next it balances the interest with draft picks priced by DraftPickValue and with cash.
 * Finally it either returns a FormTrade for the user's team or hands the pack to the answering
 * team through AddTP. GetTransfList gathers transfer-listed players across all rosters and sorts
 * them through align_transf_list, and FAtoTeam moves one free agent onto a team.
 */
using System;
using System.Collections;
using System.Xml.Serialization;

namespace TBM2010
{
	public partial class CMyDoc
	{
        /// <summary>
        /// ВозможностьзаключениясделкиКомпьютером(обработкапредложения)
        /// </summary>
        /// <param name="predl">Предлагающий</param>
        /// <param name="otvet">Отвечающий</param>
        public FormTrade TradeDay(int predl, int otvet)
		{
            // A team cannot trade with itself, so the method returns null and builds no pack.
            if (predl == otvet)
            {
                return null;
            }
            // When the answering team is the user's managed team, the two indices are swapped, so
            // from here on the managed side is predl.
            if (otvet == MyGame.MyTeam && NBATeams[MyGame.MyTeam].manager)
            {
                int c = predl;
                predl = otvet;
                otvet = c;
            }

            // A managed proposer gets no offer at all while the flag MyGame.ne_pokaz_soob is set.
            if (NBATeams[predl].manager && MyGame.ne_pokaz_soob)
            {
                return null;
            }

            // A null pack tells the loop below that it is on its first pass and must create the
            // pack.
            TradePack predlTP = null;
            // tr picks the side CheckTrade is asked about: true means the proposer, false the
            // answerer. It flips after every success.
            bool tr = true;

            // seq counts passes of the loop. c2 is the position slot where the scan starts, and it
            // is deliberately kept between passes rather than reset.
            short seq = 0, c2 = 0;

            // Both teams are prepared with GiveForPlayerForTeam before the pack is built. With a
            // managed proposer, the otvet index is passed for both teams; otherwise each team
            // receives the other side's index.
            if (NBATeams[predl].manager)
            {
                GiveForPlayerForTeam(otvet, NBATeams[otvet], true);
                GiveForPlayerForTeam(otvet, NBATeams[predl], true);
            }
            else
            {
                GiveForPlayerForTeam(predl, NBATeams[otvet], true);
                GiveForPlayerForTeam(otvet, NBATeams[predl], true);
            }

            // Each pass first refreshes both teams' position info against the current pack, then
            // scans slots c2..4 for the current side. On a hit it flips the side and mirrors c2 to
            // 4 - c2. For example, a hit at slot 1 makes the next pass scan only slots 3 and 4,
            // while a hit at slot 4 restarts the scan at 0.
            while (true)
            {
                seq++;

                // On the first pass predlTP is still null, so both teams are refreshed without a
                // pack.
                NBATeams[predl].UpdatePosInfo(predlTP);
                NBATeams[otvet].UpdatePosInfo(predlTP);

                // первоначальное формирование сделки
                if (predlTP == null)
                {
                    predlTP = new TradePack();
                    predlTP.predl = predl;
                    predlTP.otvet = otvet;
                }
                else if (seq > 8 || predlTP.Count("predl") > 2 && predlTP.Count("otvet") > 2)
                {
                    // Every rejection below follows the same pattern: dispose the pack so its
                    // resources are released, then return null.
                    if (!(predlTP == null)) { predlTP.Dispose(); }
                    return null;
                }

                bool found = false;
                for (; c2 < 5; c2++)
                {
                    if (tr && CheckTrade(predlTP, c2, "predl"))
                    {
                        tr = false;
                        c2 = (short)(4 - c2);
                        found = true;
                        break;
                    }
                    else if (!tr && CheckTrade(predlTP, c2, "otvet"))
                    {
                        tr = true;
                        c2 = (short)(4 - c2);
                        found = true;
                        break;
                    }
                }
                // The loop only ends here, when neither side's CheckTrade accepted any slot on
                // this pass.
                if (!found) { break; }
            }

            // проверяем, если пустые игроки, то сделка невозможна
            if (predlTP.buffer_pl_otvet[0] == null || predlTP.buffer_pl_predl[0] == null)
            {
                if (!(predlTP == null)) { predlTP.Dispose(); }
                return null;
            }

            // обмен теми же игроками, что и уже обменивается, прервёт обмен, во избежании рекурсивной ошибки выполнения
            for (int c = 0; c < 5; c++)
            {
                // For each slot, the answerer's player is checked against the proposer's index in
                // inTradeList, and the proposer's player against the answerer's index.
                if (predlTP.buffer_pl_otvet[c] != null && predlTP.buffer_pl_otvet[c].inTradeList.Contains(predl) ||
                    predlTP.buffer_pl_predl[c] != null && predlTP.buffer_pl_predl[c].inTradeList.Contains(otvet))
                {
                    if (!(predlTP == null)) { predlTP.Dispose(); }
                    return null;
                }
            }

            // проверяем наличие пустых мест
            string gk = null;
            // A false result from Vacancy rejects the pack; the gk string is only passed in so
            // that Vacancy can write to it.
            if (!predlTP.Vacancy(ref gk))
            {
                if (!(predlTP == null)) { predlTP.Dispose(); }
                return null;
            }

            // проверяем подходит ли бюджет команд
            double budsum = decimal.ToDouble(predlTP.TrueBudget());
            double wagesum, v4;
            wagesum = 0;
            v4 = 0;
            for (int c = 0; c < 5; c++)
            {
                // wagesum totals the wages of players the proposer gives and v4 the wages of
                // players the answerer gives. Each is the incoming wage pool of the other team.
                if (predlTP.buffer_pl_predl[c] != null) { wagesum += predlTP.buffer_pl_predl[c].wage; }
                if (predlTP.buffer_pl_otvet[c] != null) { v4 += predlTP.buffer_pl_otvet[c].wage; }
            }
            // Worked example: budsum = -10, proposer free_budget = 5 and v4 = 30 gives 5 + 30/5 =
            // 11, which is not below 10, so the check passes.
            if (budsum <= 0 && NBATeams[predl].free_budget() + v4 / 5 < -budsum ||
                budsum > 0 && NBATeams[otvet].free_budget() + wagesum / 5 < budsum)
            {
                if (!(predlTP == null)) { predlTP.Dispose(); }
                return null;
            }

            // проверяем интерес к сделке
            int interes;
            interes = predlTP.TrueInteres();
            // The tolerated interest widens as the season goes on. On day 0, |interes| up to 9
            // passes; on day 50, the bound is 50/10 + 9 = 14 in integer division.
            if (Math.Abs(interes) > cur_day / 10 + 9)
            {
                if (!(predlTP == null)) { predlTP.Dispose(); }
                return null;
            }

            // при совпадении количества игроков в обменах сразу учитывается наличие 5 чувака, которым можно заменить любого
            if (predlTP.PlayerCount("predl") == predlTP.PlayerCount("otvet") && predlTP.talent == "no one")
            {
                // собираем все амплуа в буффер, поскольку иначе мы будем проверять все 25 позиций игроков
                ArrayList buffer = new ArrayList();
                int c;
                for (c = 0; c < 5; c++)
                {
                    if (predlTP.buffer_pl_predl[c] != null && !buffer.Contains(predlTP.buffer_pl_predl[c].pos1)) { buffer.Add(predlTP.buffer_pl_predl[c].pos1); }
                    if (predlTP.buffer_pl_predl[c] != null && !buffer.Contains(predlTP.buffer_pl_predl[c].pos2)) { buffer.Add(predlTP.buffer_pl_predl[c].pos2); }
                    if (predlTP.buffer_pl_otvet[c] != null && !buffer.Contains(predlTP.buffer_pl_otvet[c].pos1)) { buffer.Add(predlTP.buffer_pl_otvet[c].pos1); }
                    if (predlTP.buffer_pl_otvet[c] != null && !buffer.Contains(predlTP.buffer_pl_otvet[c].pos2)) { buffer.Add(predlTP.buffer_pl_otvet[c].pos2); }
                }
                // After the scan, min holds the highest position rank present (C=5 down to PG=1)
                // and max the lowest. They start at 0 and 6, so strings outside the five names
                // leave them unchanged.
                short min, max;
                min = 0;max = 6;
                for (c = 0; c < buffer.Count; c++)
                {
                    // Each entry can match only one name, so one branch of each chain fires at
                    // most. min only rises and max only falls.
                    if (buffer[c] != null && (string)buffer[c]== "C" && min < 5) { min = 5; }
                    else if (buffer[c] != null && (string)buffer[c]== "PF" && min < 4) { min = 4; }
                    else if (buffer[c] != null && (string)buffer[c]== "SF" && min < 3) { min = 3; }
                    else if (buffer[c] != null && (string)buffer[c]== "SG" && min < 2) { min = 2; }
                    else if (buffer[c] != null && (string)buffer[c]== "PG" && min < 1) { min = 1; }
                    if (buffer[c] != null && (string)buffer[c]== "C" && max > 5) { max = 5; }
                    else if (buffer[c] != null && (string)buffer[c]== "PF" && max > 4) { max = 4; }
                    else if (buffer[c] != null && (string)buffer[c]== "SF" && max > 3) { max = 3; }
                    else if (buffer[c] != null && (string)buffer[c]== "SG" && max > 2) { max = 2; }
                    else if (buffer[c] != null && (string)buffer[c]== "PG" && max > 1) { max = 1; }
                }
                // Traded positions spanning one step or less are rejected. SF+PF gives min 4, max
                // 3, difference 1, so it is rejected; PG+C gives 5 and 1, so it passes.
                if (Math.Abs(min - max) <= 1)
                {
                    if (!(predlTP == null)) { predlTP.Dispose(); }
                    return null;
                }
            }




            double fin_predl, fin_otvet;
            // The free money of both teams caps the cash sweeteners and the size of trade allowed
            // below.
            fin_predl = decimal.ToDouble(NBATeams[predl].free_money());
            fin_otvet = decimal.ToDouble(NBATeams[otvet].free_money());

            if (interes > 1) // невыгодные условия //финансовые условия выгодны для комп-а // отказ комп-а продолжить надекватный торг
            {
                // An answerer giving five players is refused when the interest exceeds its free
                // money; otherwise the interest may be offset with one of its picks.
                if (predlTP.PlayerCount("otvet") > 4 && interes > fin_otvet)
                {
                    if (!(predlTP == null)) { predlTP.Dispose(); }
                    return null;
                }
                else
                {
                    if (interes > 3)
                    {
                        // The chosen pick leaves the smallest positive remainder interes - dr
                        // below 10. With interes = 9 and picks worth 8 and 3, the remainders are 1
                        // and 6, so the pick worth 8 is taken.
                        short min2 = 10;
                        DraftPick dp = null;
                        int v, dr;
                        for (v = 0; v < NBATeams[otvet].draftPicks.Length; v++)
                        {
                            if (NBATeams[otvet].draftPicks[v] != null)
                            {
                                dr = DraftPickValue(NBATeams[otvet].draftPicks[v]);
                                if (interes - dr > 0 && interes - dr < min2)
                                {
                                    dp = NBATeams[otvet].draftPicks[v];
                                    min2 = (short)(interes - dr);
                                }
                            }
                        }
                        if (dp != null)
                        {
                            predlTP.AddPick("otvet", dp);
                            // TrueInteres is recomputed after adding a pick, so the checks that
                            // follow see the adjusted value, including the negative branch.
                            interes = predlTP.TrueInteres();
                        }
                    }
                }
            }

            if (interes < 0)
            {
                // For negative interest the proposer's picks are used instead, unless the proposer
                // gives five players and interes is below its free money.
                if (predlTP.PlayerCount("predl") > 4 && interes < fin_predl)
                {
                    if (!(predlTP == null)) { predlTP.Dispose(); }
                    return null;
                }
                else
                {
                    // The chosen pick must exceed -interes by the smallest amount below 10. With
                    // interes = -4 and picks worth 8 and 5, the excesses are 4 and 1, so the pick
                    // worth 5 is added.
                    short min2 = 10;
                    DraftPick dp = null;
                    int v, dr;
                    for (v = 0; v < NBATeams[predl].draftPicks.Length; v++)
                    {
                        if (NBATeams[predl].draftPicks[v] != null)
                        {
                            dr = DraftPickValue(NBATeams[predl].draftPicks[v]);
                            if (dr > -interes && dr + interes < min2)
                            {
                                dp = NBATeams[predl].draftPicks[v];
                                min2 = (short)(dr + interes);
                            }
                        }
                    }
                    if (dp != null)
                    {
                        predlTP.AddPick("predl", dp);
                        interes = predlTP.TrueInteres();
                    }
                }
            }

            // A balanced deal with a short-of-money proposer (under 10) adds the proposer's
            // cheapest pick worth under 7. A proposer giving five players with less than 1 in
            // money is refused instead.
            if (interes == 0 && fin_predl < 10)
            {
                if (predlTP.PlayerCount("predl") > 4 && fin_predl < 1)
                {
                    if (!(predlTP == null)) { predlTP.Dispose(); }
                    return null;
                }
                else
                {
                    // Here interes is 0, so min2 tracks the lowest pick value seen. For picks
                    // worth 6, 4 and 9 in that order, min2 goes 7 → 6 → 4 and the pick worth 4 is
                    // kept.
                    short min2 = 7;
                    DraftPick dp = null;
                    int v, dr;
                    for (v = 0; v < NBATeams[predl].draftPicks.Length; v++)
                    {
                        if (NBATeams[predl].draftPicks[v] != null)
                        {
                            dr = DraftPickValue(NBATeams[predl].draftPicks[v]);
                            if (dr < min2)
                            {
                                dp = NBATeams[predl].draftPicks[v];
                                min2 = (short)(dr + interes);
                            }
                        }
                    }
                    if (dp != null)
                    {
                        predlTP.AddPick("predl", dp);
                        interes = predlTP.TrueInteres();
                    }
                }
            }

            // предложение сделки отвечающему (удачное)
            if (interes > 1)
            {
                // Cash is added only when interes > 3 and the answerer's money is below ten times
                // the interest. The proposer pays finance_otvet, or the pack is refused if its
                // money does not exceed interes - 1.
                if (interes > 3 && fin_otvet < interes * 10)
                {
                    if (fin_predl > interes - 1)
                    {
                        if (fin_predl > interes * 10)
                        {
                            // A well-funded proposer (more than ten times the interest) pays
                            // interes - 3. Otherwise the payment is interes minus rand.Next(2) +
                            // 1.
                            predlTP.finance_otvet = interes - 3;
                        }
                        else
                        {
                            predlTP.finance_otvet = interes - (rand.Next(2) + 1);
                        }
                    }
                    else
                    {
                        if (!(predlTP == null)) { predlTP.Dispose(); }
                        return null;
                    }
                }
            }
            else
            {
                // This branch covers every interes ≤ 1, including 0 and 1. With interes = -3 and
                // fin_predl = 40, since 40 > 30, finance_predl is -2 + rand.Next(3); with
                // fin_predl = 10, since 10 > 4, it is exactly -2.
                if (fin_predl > -interes * 10)
                {
                    predlTP.finance_predl = interes + 1 + rand.Next(3);
                }
                else if (fin_predl > -interes + 1)
                {
                    predlTP.finance_predl = interes + 1;
                }
                else
                {
                    if (!(predlTP == null)) { predlTP.Dispose(); }
                    return null;
                }
            }

            // The interest is recomputed once more after cash has been set, because finance_predl
            // and finance_otvet feed into TrueInteres.
            interes = predlTP.TrueInteres();
            // если интерес неудовлетворительный, то организатор не согласится
            if (interes <= 0)
            {
                // This path only disposes the pack and then reaches the final return null.
                if (!(predlTP == null)) { predlTP.Dispose(); }
            }
            // сделка отвечающему выгодна и он менеджер команды, сохраняем
            else if (MyGame.NBATeams[predl].manager)
            {
                // At least one of the answerer's players must not yet be flagged tradeWithUser.
                // Every unflagged one is flagged now, and a pack whose players are all flagged
                // already is dropped.
                bool ok = false;
                for (int v = 0; v < 5; v++)
                {
                    if (predlTP.buffer_pl_otvet[v] != null && predlTP.buffer_pl_otvet[v].tradeWithUser == false)
                    {
                        predlTP.buffer_pl_otvet[v].tradeWithUser = true;
                        ok = true;
                    }
                }
                if (ok == false)
                {
                    if (!(predlTP == null)) { predlTP.Dispose(); }
                    return null;
                }
                // The form receives this document, the pack and the icon. From here the pack is
                // held by the form rather than disposed.
                FormTrade ft = new FormTrade(eng);
                ft.MyGame = this;
                ft.predlTP = predlTP;
                ft.SetIcon(icon);
                return ft;
            }
            else
            {
                // In a trade between computer teams, the pack is queued on the answering team and
                // the method still returns null. A null result therefore does not by itself mean
                // the trade was refused.
                NBATeams[otvet].AddTP(predlTP);
            }
            return null;
        }

        /// <summary>
        /// Проверка предлагаемой сделки (как для игрока, так и для компьютера)
        /// </summary>
        /// <param name="tp">ТрейдПакет</param>
        /// <param name="pos">Позиция</param>
        /// <param name="who">От кого поступает предложение (predl, otvet)</param>
        /// <returns>true - условия обмена подходят команде, false - не подходят</returns>
        public  bool CheckTrade(TradePack tp, int pos, string who)
        {
            // td is the team the question is asked for (who) and td2 is its partner. Every check
            // below is seen from td's side.
            CTeam td;
            CTeam td2;
            if (who == "predl")
            {
                td = NBATeams[tp.predl];
                td2 = NBATeams[tp.otvet];
            }
            else
            {
                td2 = NBATeams[tp.predl];
                td = NBATeams[tp.otvet];
            }

            // Depth at a slot weighs primary players double: 3 primary and 2 secondary give 3*2 +
            // 2 = 8.
            int pos2 = (int)td.posInfo[pos].pos1count * 2 + (int)td.posInfo[pos].pos2count;
            int pos_td2 = (int)td2.posInfo[pos].pos1count * 2 + (int)td2.posInfo[pos].pos2count;

            int c;
            double rp;
            int interes;
            double budsum;
            // Once a pack is special, all of the following rules are skipped and only the budget
            // and roster-space steps at the end run.
            if (!tp.special)
            {
                if (tp.talent == "no one")
                {
                    // td must be deep at this slot before giving here: 9 is needed with no talent
                    // set and 7 once talent is set. A depth of 8 therefore fails the first and
                    // passes the second.
                    if (pos2 < 9) { return false; }
                }
                else
                {
                    if (pos2 < 7) { return false; }
                }

                int pos_mid = 0;
                int posTd2_mid = 0;
                // These are weighted average overalls at the slot; each division is guarded so
                // that a slot with no players leaves 0.
                if (pos2 > 0) { pos_mid = (td.posInfo[pos].overall_1 * 2 + td.posInfo[pos].overall_2) / pos2; }
                if (pos_td2 > 0) { posTd2_mid = (td2.posInfo[pos].overall_1 * 2 + td2.posInfo[pos].overall_2) / pos_td2; }

                rp = td.free_budget();                           
                double rotv = td2.free_budget();

                interes = tp.TrueInteres();                       
                budsum = decimal.ToDouble(tp.TrueBudget());
                // Flipping signs for the answerer makes interes and budsum always relative to td.
                if (who == "otvet")
                {
                    interes = -interes;
                    budsum = -budsum;
                }

                if (tp.talent == "no one")
                {
                    // For a managed proposer, random roster slots and random positions are tried.
                    // Both loops stop when Next returns 50, and rnd is reset before each new
                    // position.
                    if (td.manager && who == "predl")
                    {
                        MyRandom rnd = new MyRandom();
                        rnd.Reset(15);

                        MyRandom rnd2 = new MyRandom();
                        rnd2.Reset(5);
                        short u1 = 0;
                        short u2 = (short)rnd2.Next(); //случайное амплуа

                        while (u2 != 50) //цикл, переходящий  к алгоритму, независимого от текущего амплуа
                        {
                            u1 = (short)rnd.Next();

                            while (u1 != 50)  //цикл, проверяющий всех игроков данной команды
                            {
                                if (td.roster[u1] != null)
                                {
                                    //if amplua suits AND overall enough
                                    if (td.roster[u1].transfer_list)
                                    {
                                        // By C# precedence this reads: overall above td2's average
                                        // at u2, OR (td2 shallow there, under 7, AND the player
                                        // fits by amplua u2 + 1 or by pos2). Only transfer-listed
                                        // players are considered.
                                        if ((td2.posInfo[u2].MidOverall() < td.roster[u1].Overall() ||
                                            td2.posInfo[u2].pos1count * 2 +(int)td2.posInfo[u2].pos2count < 7 &&
                                            (td.roster[u1].amplua == u2 + 1 || td2.posInfo[u2].position == td.roster[u1].pos2)))
                                        {
                                            tp.AddPlayer(who, td.roster[u1]);
                                            // Marking the pack special with talent "predl" makes
                                            // later calls skip the rule block and makes CheckTrade
                                            // report true for the proposer at the end.
                                            tp.special = true;                                            
                                            tp.talent = "predl";
                                            return true;
                                        } 
                                    }
                                }
                                u1 = (short)rnd.Next();
                            }
                            rnd.Reset(15);

                            u2 = (short)rnd2.Next();
                        }
                    }

                    CPlayer v2 = null;

                    // When td2 is thin at this slot (weighted depth under 5), td looks for a bench
                    // player at the slot who has played at least 20 games this season but started
                    // fewer than half of them.
                    if (pos_td2 < 5)
                    {
                        for (c = 0; c < 15; c++)
                        {
                            if (td.roster[c] != null && !tp.IfInTrade(td.roster[c]) && td.roster[c].player_stats[year - td.roster[c].first_year].games >= 20)
                            {
                                if (v2 == null)
                                {
                                    // The first candidate needs Overall - age > 45, for example
                                    // overall 75 at age 28 gives 47. Later candidates replace it
                                    // only with a larger margin. player_stats is indexed by
                                    // seasons since first_year.
                                    if (td.roster[c].position().Contains(td.posInfo[pos].position) &&
                                        td.roster[c].Overall() - td.roster[c].age > 45 && 
                                        td.roster[c].player_stats[year - td.roster[c].first_year].s_started <
                                        td.roster[c].player_stats[year - td.roster[c].first_year].games / 2
                                        )
                                    {
                                        v2 = td.roster[c];
                                    }
                                }
                                else
                                {
                                    if (td.roster[c].position().Contains(td.posInfo[pos].position) &&
                                        td.roster[c].player_stats[year - td.roster[c].first_year].s_started <
                                        td.roster[c].player_stats[year - td.roster[c].first_year].games / 2
                                        && td.roster[c].Overall() - td.roster[c].age > v2.Overall() - v2.age)
                                    {
                                        v2 = td.roster[c];
                                    }
                                }
                            }
                        }
                        if (v2 != null)
                        {
                            // Inside this block talent is still "no one", so both sides are
                            // cleared and the pack is rebuilt around this single player, with
                            // talent naming td's side.
                            if (tp.talent == "no one")
                            {
                                tp.Clear("otvet");
                                tp.Clear("predl");
                            }
                            tp.talent = who;
                            tp.AddPlayer(who, v2);
                            return true;
                        }
                    }

                    //старого игрока обмениваем на молодого, если здоровый, нужной позиции
                    if (!td.big_trade)
                    {
                        // A rebuild is triggered in three cases. The first is a strong team
                        // (overall over 69) on day 0. The second is a losing streak of at least 4
                        // with losing records this season and last. The third is a strong team
                        // after day 60 whose wins/losses + 1 is below last season's ratio. year >
                        // establish guarantees that the previous-season index exists.
                        if (td.Overall() > 69 && cur_day == 0 ||
                            (
                            td.lose_streak >= 4 && year > td.establish &&
                            td.team_stats[year - td.establish].loses >
                            td.team_stats[year - td.establish].wins &&
                            td.team_stats[year - td.establish - 1].loses >
                            td.team_stats[year - td.establish - 1].wins
                            ||
                            cur_day > 60 && year > td.establish && td.Overall() > 69 &&
                            (double)(float)td.team_stats[year - td.establish].wins /
                            (double)(float)td.team_stats[year - td.establish].loses + 1 <
                            (double)(float)td.team_stats[year - td.establish - 1].wins /
                            (double)(float)td.team_stats[year - td.establish - 1].loses))
                        //перестройка team
                        {
                            // The roster is scanned from the last slot down. Players already in
                            // the pack are skipped, and so are players with team_love above 29 on
                            // day 0.
                            for (c = 14; c >= 0; c--)
                            {
                                if (!(td.roster[c] == null || tp.IfInTrade(td.roster[c]) || (cur_day == 0 && td.roster[c].team_love > 29)))
                                {
                                    if (td.roster[c].RealOverall() > 74)
                                    {
                                        // The contract bar drops as the streak grows, using
                                        // integer division. A streak of 9 gives 4 - 2, so the
                                        // player needs expir > 2; a streak of 4 gives (4-5)/2 = 0,
                                        // so expir > 4.
                                        if (td.roster[c].expir > 4 - (td.lose_streak - 5) / 2 ||
                                            td.roster[c].team_love < 30 || td.roster[c].transfer_list)
                                        {
                                            if (tp.talent == "no one")
                                            {
                                                tp.Clear("otvet");
                                                tp.Clear("predl");
                                            }
                                            tp.talent = who;
                                            tp.AddPlayer(who, td.roster[c]);
                                            return true;
                                        }
                                    }
                                }
                            }
                        }

                    }

                    // если в команде много игроков опред. амплуа
                    if (td.posInfo[pos].pos1count > 2 || td.posInfo[pos].pos2count > 4)
                    {
                        for (c = 14; c >= 0; c--)
                        {
                            if (td.roster[c] != null && !tp.IfInTrade(td.roster[c]) && td.roster[c].Overall() >= 65)
                            {
                                if (td.roster[c].position().Contains(td.posInfo[pos].position))
                                {
                                    // Precedence makes this: unhappy OR transfer-listed OR
                                    // (RealOverall between posTd2_mid + 5 and pos_mid - 5). With
                                    // pos_mid 78 and posTd2_mid 66, ratings 71–73 qualify.
                                    if (td.roster[c].team_love < 30 || td.roster[c].transfer_list || td.roster[c].RealOverall() >= posTd2_mid + 5 &&
                                        td.roster[c].RealOverall() <= pos_mid - 5)
                                    {
                                        tp.AddPlayer(who, td.roster[c]);
                                        return true;
                                    }
                                }
                            }
                        }
                    }

                    // A deep td facing a thin td2, and not gaining from the deal, may give any
                    // player of at least 60 at the slot who is unhappy, transfer-listed, or no
                    // more than 5 above the slot average. This leaves talent untouched.
                    if (pos2 > 8 && pos_td2 < 5 && interes <= 0)
                    {
                        for (c = 14; c >= 0; c--)
                        {
                            if (td.roster[c] != null && !tp.IfInTrade(td.roster[c]) && td.roster[c].Overall() >= 60)
                            {
                                if (td.roster[c].position().Contains(td.posInfo[pos].position))
                                {
                                    if (td.roster[c].RealOverall() - 5 <= pos_mid || td.roster[c].transfer_list || td.roster[c].team_love < 30)
                                    {
                                        tp.AddPlayer(who, td.roster[c]);
                                        return true;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            short cycles = 0;

            // From here on the code handles cash shortfall and roster overflow. It runs for
            // special packs and for normal packs where no rule above returned.
            CPlayer v = null;
            rp = td.free_budget();
            interes = tp.TrueInteres();
            budsum = decimal.ToDouble(tp.TrueBudget());
            double srWageBuffer = 0;
            // srWageBuffer totals the wages td would receive, that is, the other side's players
            // already in the pack.
            for (c = 0; c < 5; c++)
            {
                if (who == "otvet" && tp.buffer_pl_predl[c] != null)
                {
                    srWageBuffer += tp.buffer_pl_predl[c].wage;
                }
                else
                {
                    if (who == "predl" && tp.buffer_pl_otvet[c] != null) { srWageBuffer += tp.buffer_pl_otvet[c].wage; }
                }
            }

            if (who == "otvet")
            {
                interes = -interes;
                budsum = -budsum;
            }


            // A shortfall means td must pay more than its free budget plus one fifth of its
            // incoming wages.
            if (budsum < 0 && -budsum > rp + srWageBuffer / 5)
            {
                CPlayer[] avaliab = new CPlayer[15];
                for (c = 0; c < 15; c++)
                {
                    // All of td's players not yet in the pack are flagged available so that the
                    // selection below can mark them off one by one.
                    if (td.roster[c] != null && !tp.IfInTrade(td.roster[c]))
                    { td.roster[c].avaliable = true; }
                }
                // Repeated maximum selection fills avaliab with td's players at this slot in
                // descending wage order. vic = 36 means nobody was left, and the flags are
                // restored afterwards.
                for (c = 0; c < 15; c++)
                {
                    double cur_wage = 0;
                    int vic = 36;
                    for (int r = 0; r < 15; r++)
                    {
                        if (!(td.roster[r] == null || !td.roster[r].avaliable || tp.IfInTrade(td.roster[r])))
                        {
                            if (td.roster[r].position().Contains(td.posInfo[pos].position) && td.roster[r].wage > cur_wage)
                            {
                                cur_wage = td.roster[r].wage;
                                vic = r;
                            }
                        }
                    }
                    if (vic != 36)
                    {
                        avaliab[c] = td.roster[vic];
                        avaliab[c].avaliable = false;
                    }
                }
                for (c = 0; c < 15; c++)
                {
                    if (avaliab[c] != null)
                    {
                        avaliab[c].avaliable = true;
                    }
                    else { break; }
                }

                // The pick is the player just before the first one paid under -budsum, the
                // cheapest who still covers it. With wages 30, 20, 8 and -budsum = 15, the 8 is
                // first below, so 20 is picked.
                for (c = 0; c < 15; c++)
                {
                    if (avaliab[c] != null && avaliab[c].wage < -budsum)
                    {
                        if (c > 0) { v = avaliab[c - 1]; break; }
                        else if (c == 0) { v = avaliab[c]; break; }
                    }
                }

                if (v != null)
                {
                    avaliab = null;
                    cycles++;

                    // After a successful add the method refreshes td's position info but returns
                    // false, so TradeDay keeps scanning further slots for the same side.
                    if (tp.AddPlayer(who, v))
                    {
                        td.UpdatePosInfo(tp);
                        return false;
                    }
                }
                avaliab = null;
            }

            //количество игроков td, что получает
            int reg1 = 0;
            // reg2 counts the players td gives.
            int reg2 = reg1;
            for (c = 0; c < 5; c++)
            {
                if (tp.buffer_pl_predl[c] != null)
                {
                    if (who == "predl")
                    {
                    reg2++;
                    }
                    else { reg1++; }
                }
                if (tp.buffer_pl_otvet[c] != null)
                {
                    if (who == "otvet")
                    {
                    reg2++;
                    }
                    else { reg1++; }
                }
            }

            // If td would take in more net players than its FreeSpace, it adds one of its own
            // players at this slot, built from the same descending wage list.
            if (reg1 - reg2 > td.FreeSpace())
            {
                CPlayer[] unneed = new CPlayer[15];
                for (c = 0; c < 15; c++)
                {
                    if (td.roster[c] != null && !tp.IfInTrade(td.roster[c]))
                    { td.roster[c].avaliable = true; }
                }
                for (c = 0; c < 15; c++)
                {
                    double cur_wage = 0;
                    int vic = 36;
                    for (int r = 0; r < 15; r++)
                    {
                        if (!(td.roster[r] == null || !td.roster[r].avaliable || tp.IfInTrade(td.roster[r])))
                        {
                            if (td.roster[r].position().Contains(td.posInfo[pos].position) && td.roster[r].wage > cur_wage)
                            {
                                cur_wage = td.roster[r].wage;
                                vic = r;
                            }
                        }
                    }
                    if (vic != 36)
                    {
                        unneed[c] = td.roster[vic];
                        unneed[c].avaliable = false;
                    }
                }
                for (c = 0; c < 15; c++)
                {
                    if (unneed[c] != null)
                    {
                        unneed[c].avaliable = true;
                    }
                    else { break; }
                }

                // This works like the shortfall pick, except that when nobody is below -budsum the
                // last (lowest-paid) listed player is kept. With wages 30, 20, 8 and -budsum = 5,
                // the 8 is chosen.
                for (c = 0; c < 15; c++)
                {
                    if (unneed[c] != null && unneed[c].wage < -budsum)
                    {
                        if (c > 0) { v = unneed[c - 1]; break; }
                        else if (c == 0) { v = unneed[c]; break; }
                    }
                    else if (unneed[c] != null) { v = unneed[c]; }
                }

                if (v != null)
                {
                    unneed = null;
                    cycles++;

                    if (tp.AddPlayer(who, v))
                    {
                        td.UpdatePosInfo(tp);
                        return false;
                    }
                }
                unneed = null;
            }
            // true is reported only when the pack was built around this side's own player, meaning
            // talent equals who.
            if (tp.talent == who)
            {
                return true;
            }
            else { return false; }
        }

        /// <summary>
        /// оценка ценности пика
        /// </summary>
		public int DraftPickValue(DraftPick dp)
		{
            // ch becomes an index into rookies that estimates where the pick will fall in the
            // draft.
            short ch = 0;
            // After more than 9 games of the owning team's season, a copy of all teams is
            // bubble-sorted by wins in ascending order, with an early exit when a pass makes no
            // swap. The owner's index in that order is used, so the fewest wins gives the earliest
            // slot.
            if (NBATeams[(int)dp.team].team_stats[year - NBATeams[(int)dp.team].establish].games > 9)
            {
                CTeam[] teams = new CTeam[kolvo_teams];
                int c;
                for (c = 0; c < kolvo_teams; c++)
                {
                    teams[c] = NBATeams[c];
                }
                for (int v2 = 0; v2 < kolvo_teams; v2++)
                {
                    bool ld = true;
                    for (c = 0; c < kolvo_teams - 1; c++)
                    {
                        if (teams[c].team_stats[year - teams[c].establish].wins >
                            teams[c + 1].team_stats[year - teams[c + 1].establish].wins)
                        {
                            CTeam ctb = teams[c];
                            teams[c] = teams[c + 1];
                            teams[c + 1] = ctb;
                            ld = false;
                        }
                    }
                    if (ld) { break; }
                }
                for (c = 0; c < kolvo_teams; c++)
                {
                    if (teams[c].unic_num == dp.team)
                    {
                        ch = (short)c;
                        break;
                    }
                }
            }
            else
            {
                // Earlier in the season, last season's place is inverted: with 30 teams place 30
                // gives 1, and place 1 gives 30. In a team's first season, prestige_place is
                // inverted the same way.
                if (year > NBATeams[(int)dp.team].establish)
                {
                    ch = NBATeams[(int)dp.team].place;
                    ch = (short)(kolvo_teams - ch + 1);
                }
                else
                {
                    ch = (short)(kolvo_teams - NBATeams[(int)dp.team].prestige_place + 1);
                }
            }
            short maxOver = 0;
            // Second-round picks are shifted by a full round. The result is made zero-based and
            // never allowed below 0.
            if (dp.round == 2) { ch += (short)kolvo_teams; }
            ch--;
            if (ch < 0) { ch = 0; }

            // The value uses the best Overall among three consecutive rookies from ch, so rookies
            // must hold at least ch + 3 entries.
            for (int v2 = 0; v2 < 3; v2++)
            {
                if (rookies[ch].Overall() > maxOver) { maxOver = (short)rookies[ch].Overall(); }
                ch++;
            }
            ch = (short)(maxOver - 57);
            // The discount is applied by future season with integer arithmetic. With 30 teams and
            // a raw value of 15, a pick two seasons ahead gives 15*1*-30/3/100 = -1, so 14. A
            // next-season pick is unchanged, and a current-season pick gives 15 + 1 = 16.
            ch = (short)(ch + ch * (dp.year - year - 1) * -kolvo_teams / 3 / 100);
            // First-round picks are worth at least 8 and second-round picks are clamped to the
            // range 3–7.
            if (dp.round == 1 && ch < 8) { ch = 8; }
            else if (dp.round == 2 && ch > 7) { ch = 7; }
            else if (dp.round == 2 && ch < 3) { ch = 3; }
            return ch;
		}

        CPlayer[] align_transf_list(CPlayer[] cls)
        {
            // The sort works on a clone, so the caller's array order is left as it was.
            CPlayer[] nw = (CPlayer[])cls.Clone();

            // Arrays of length 0 or 1 are returned as they are; this includes the single-null
            // array GetTransfList builds when nobody is listed.
            if (nw.Length < 2)
            {
                return nw;
            }
            for (int v = 0; v < nw.Length; v++)
            {
                bool change = true;
                for (int c = 0; c < nw.Length - 1; c++)
                {
                    // The bubble sort orders by amplua descending, then by Overall descending.
                    // Every entry must be non-null here.
                    if (nw[c].amplua < nw[c + 1].amplua || 
                        nw[c].amplua == nw[c + 1].amplua && 
                        nw[c].Overall() < nw[c + 1].Overall())
                    {
                        CPlayer ctb = nw[c];
                        nw[c] = nw[c + 1];
                        nw[c + 1] = ctb;
                        change = false;
                    }
                }
                if (change) { break; }
            }
            return nw;
        }

		public CPlayer[] GetTransfList()
		{
            // The array always keeps one spare slot, which grows by one after each listed player
            // is stored.
            CPlayer[] nw = new CPlayer[1];
            short count_tr = 0;
            for (int j = 0; j < kolvo_teams; j++)
            {
                for (int p = 0; p < 15; p++)
                {
                    if (NBATeams[j].roster[p] != null)
                    {
                        if (NBATeams[j].roster[p].transfer_list)
                        {
                            nw[count_tr] = NBATeams[j].roster[p];
                            count_tr++;
                            Array.Resize<CPlayer>(ref nw, nw.Length + 1); 
                        }
                    }
                }
            }
            // The spare slot is trimmed only when something was found. With no listed players, the
            // result is a one-element array holding null.
            if (nw.Length > 1) Array.Resize<CPlayer>(ref nw, nw.Length - 1);

            return align_transf_list(nw);
        }

		public void FAtoTeam(CPlayer pl, int t)
		{
            int c;
            // 1000 acts as the not-found marker, and an unknown player makes the method return
            // without any change.
            int FApl = 1000;       //позиция pl
            for (c = 0; c < freeAgents.Length; c++)
            {
                if (freeAgents[c] == pl)
                {
                    FApl = c;
                    break;
                }
            }
            if (FApl == 1000)
                return;

            // The agent is added to team t's roster before its slot is emptied, and only then is
            // the pool shrunk.
            NBATeams[t].add_player(freeAgents[FApl], 1);

            freeAgents[FApl] = null;

            // The new pool is one shorter and is filled with the non-null agents in order.
            // x_freeAgents is decremented to match.
            CPlayer[] nwfreeagents = new CPlayer[freeAgents.Length - 1];
            -- x_freeAgents;

            int co = 0;
            for (int v = 0; v < freeAgents.Length; v++)
            {
                if (freeAgents[v] != null)
                {
                    nwfreeagents[co] = freeAgents[v];
                    ++co;
                }
            }
            freeAgents = null;
            freeAgents = nwfreeagents;

            // Team t is refreshed with GiveForPlayerForTeam after the signing, with false as the
            // last argument, unlike the calls in TradeDay.
            GiveForPlayerForTeam(t, NBATeams[t], false);

		}

    }
}
