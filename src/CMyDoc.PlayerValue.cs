/*
 * Prices a player from one team's point of view and builds a hardware-based identifier string for
 * the machine. GiveForPlayer starts from the player's minimum value in millions, then adds or
 * subtracts fractions of it based on how well team t (plus the unavailable players of MyTeam)
 * already covers his positions, his age and overall rating, and how he compares with players at
 * his position. It stores the result on the player as lastTeamWantValue and lastInteresForMe[t],
 * may put him on or take him off the transfer list, and can post a trade message.
 * GiveForPlayerForAll and GiveForPlayerForTeam only call it over whole rosters for those side
 * effects. GetStatistic hashes BIOS and baseboard WMI properties through GetMozg and GetHex into a
 * dashed string and caches it in the static statistic field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Management;
using System.Security.Cryptography;
using System.Xml;
using System.Xml.Serialization;
namespace TBM2010
{
    public partial class CMyDoc : IDisposable
    {
        /// <summary>
        /// t is the team doing the valuing, while pl.myTeam is the team that owns the player.
        /// transferList and forTrade only affect transfer-list handling and which stored value is
        /// returned; the price itself is computed the same way either way.
        /// </summary>
        public decimal GiveForPlayer(int t, CPlayer pl, bool transferList, bool forTrade)
        {
            CPlayer[] roster = NBATeams[t].roster;
            // These three constants are only used as divisors for the three adjustments: value_1
            // over 1000, value_2 over 10 and value_3 over 100.
            int total_centers = 1000;
            int total_power = 10;
            int total_small = 100;
            // Stays zero, so an owner team with a manager prices the player at 0 when the formula
            // falls below the minimum or its free money is negative.
            int freeWant = 0;
            int i;
            int ij;
            bool keep_the_player = false;
            CPlayer trading = null;

            // Remembers a listing that must survive, because the flag is cleared straight after
            // and only restored at the end when this is set.
            if (pl.transfer_list == true)
            {
                if (transferList || NBATeams[pl.myTeam].manager)
                {
                    keep_the_player = true;
                }
            }
            // Cleared so the pricing logic below starts from an unlisted player and decides
            // listing afresh.
            pl.transfer_list = false;

            // Value_min() is divided by one million, so every later amount in this method is in
            // millions.
            decimal player_Value_min = (decimal)(pl.Value_min() / 1000000D);

            // The _for_perebor sums count position slots (2 for a healthy primary position, 1
            // otherwise), while the plain sums add up polezn() scores, halved for players out 14
            // days or more.
            short sum_s_guards_for_perebor = 0;
            short sum_p_guards_for_perebor = 0;
            short sum_small_forwards_for_perebor = 0;
            short sum_power_forwards_for_perebor = 0;
            short sum_centers_for_perebor = 0;

            short sum_s_guards = 0;
            short sum_p_guards = 0;
            short sum_small_forwards = 0;
            short sum_power_forwards = 0;
            short sum_centers = 0;

            // Scans all 15 slots of team t, skipping pl, empty slots and unavailable players. Each
            // position's pos1 and pos2 are tested independently, so a C/PF adds to both the center
            // and power-forward sums. Example: a healthy C with polezn 40 adds 2 and 40 to the
            // center sums; out for 20 days he adds 1 and 20. Sums are short, and every polezn()
            // result is truncated when cast.
            for (i = 0; i < 15; i++)
            {
                if (roster[i] != pl && roster[i] != null && roster[i].avaliable && roster[i].inj_days < 14 && roster[i].pos1 == "C")
                {
                    sum_centers_for_perebor += 2;
                    sum_centers += (short)roster[i].polezn();
                }
                else if (roster[i] != pl && roster[i] != null && roster[i].avaliable && roster[i].pos1 == "C")
                {
                    sum_centers_for_perebor += 1;
                    sum_centers += (short)(roster[i].polezn() / 2D);
                }

                if (roster[i] != pl && roster[i] != null && roster[i].avaliable && roster[i].inj_days < 14 && roster[i].pos2 == "C")
                {
                    sum_centers_for_perebor += 1;
                    sum_centers += (short)roster[i].polezn();
                }
                else if (roster[i] != pl && roster[i] != null && roster[i].avaliable && roster[i].pos2 == "C")
                {
                    sum_centers_for_perebor += 1;
                    sum_centers += (short)(roster[i].polezn() / 2D);
                }

                if (roster[i] != pl && roster[i] != null && roster[i].avaliable && roster[i].inj_days < 14 && roster[i].pos1 == "PF")
                {
                    sum_power_forwards_for_perebor += 2;
                    sum_power_forwards += (short)roster[i].polezn();
                }
                else if (roster[i] != pl && roster[i] != null && roster[i].avaliable && roster[i].pos1 == "PF")
                {
                    sum_power_forwards_for_perebor += 1;
                    sum_power_forwards += (short)(roster[i].polezn() / 2D);
                }

                if (roster[i] != pl && roster[i] != null && roster[i].avaliable && roster[i].inj_days < 14 && roster[i].pos2 == "PF")
                {
                    sum_power_forwards_for_perebor += 1;
                    sum_power_forwards += (short)roster[i].polezn();
                }
                else if (roster[i] != pl && roster[i] != null && roster[i].avaliable && roster[i].pos2 == "PF")
                {
                    sum_power_forwards_for_perebor += 1;
                    sum_power_forwards += (short)(roster[i].polezn() / 2D);
                }

                if (roster[i] != pl && roster[i] != null && roster[i].avaliable && roster[i].inj_days < 14 && roster[i].pos1 == "SF")
                {
                    sum_small_forwards_for_perebor += 2;
                    sum_small_forwards += (short)roster[i].polezn();
                }
                else if (roster[i] != pl && roster[i] != null && roster[i].avaliable && roster[i].pos1 == "SF")
                {
                    sum_small_forwards_for_perebor += 1;
                    sum_small_forwards += (short)(roster[i].polezn() / 2D);
                }

                if (roster[i] != pl && roster[i] != null && roster[i].avaliable && roster[i].inj_days < 14 && roster[i].pos2 == "SF")
                {
                    sum_small_forwards_for_perebor += 1;
                    sum_small_forwards += (short)roster[i].polezn();
                }
                else if (roster[i] != pl && roster[i] != null && roster[i].avaliable && roster[i].pos2 == "SF")
                {
                    sum_small_forwards_for_perebor += 1;
                    sum_small_forwards += (short)(roster[i].polezn() / 2D);
                }

                if (roster[i] != pl && roster[i] != null && roster[i].avaliable && roster[i].inj_days < 14 && roster[i].pos1 == "SG")
                {
                    sum_s_guards_for_perebor += 2;
                    sum_s_guards += (short)roster[i].polezn();
                }
                else if (roster[i] != pl && roster[i] != null && roster[i].avaliable && roster[i].pos1 == "SG")
                {
                    sum_s_guards_for_perebor += 1;
                    sum_s_guards += (short)(roster[i].polezn() / 2D);
                }

                if (roster[i] != pl && roster[i] != null && roster[i].avaliable && roster[i].inj_days < 14 && roster[i].pos2 == "SG")
                {
                    sum_s_guards_for_perebor += 1;
                    sum_s_guards += (short)roster[i].polezn();
                }
                else if (roster[i] != pl && roster[i] != null && roster[i].avaliable && roster[i].pos2 == "SG")
                {
                    sum_s_guards_for_perebor += 1;
                    sum_s_guards += (short)(roster[i].polezn() / 2D);
                }

                if (roster[i] != pl && roster[i] != null && roster[i].avaliable && roster[i].inj_days < 14 && roster[i].pos1 == "PG")
                {
                    sum_p_guards_for_perebor += 2;
                    sum_p_guards += (short)roster[i].polezn();
                }
                else if (roster[i] != pl && roster[i] != null && roster[i].avaliable && roster[i].pos1 == "PG")
                {
                    sum_p_guards_for_perebor += 1;
                    sum_p_guards += (short)(roster[i].polezn() / 2D);
                }

                if (roster[i] != pl && roster[i] != null && roster[i].avaliable && roster[i].inj_days < 14 && roster[i].pos2 == "PG")
                {
                    sum_p_guards_for_perebor += 1;
                    sum_p_guards += (short)roster[i].polezn();
                }
                else if (roster[i] != pl && roster[i] != null && roster[i].avaliable && roster[i].pos2 == "PG")
                {
                    sum_p_guards_for_perebor += 1;
                    sum_p_guards += (short)(roster[i].polezn() / 2D);
                }
            }
            
            // From here on roster refers to MyTeam's roster, including in the team_powers average
            // further down.
            roster = NBATeams[MyTeam].roster;
            // Mirror of the first loop, but over MyTeam's roster and only for players that are not
            // available. Those players count as cover in addition to team t's own available
            // players.
            for (i = 0; i < 15; i++)
            {
                if (roster[i] != pl && roster[i] != null && !roster[i].avaliable && roster[i].inj_days < 14 && roster[i].pos1 == "C")
                {
                    sum_centers_for_perebor += 2;
                    sum_centers += (short)roster[i].polezn();
                }
                else if (roster[i] != pl && roster[i] != null && !roster[i].avaliable && roster[i].pos1 == "C")
                {
                    sum_centers_for_perebor += 1;
                    sum_centers += (short)(roster[i].polezn() / 2D);
                }

                if (roster[i] != pl && roster[i] != null && !roster[i].avaliable && roster[i].inj_days < 14 && roster[i].pos2 == "C")
                {
                    sum_centers_for_perebor += 1;
                    sum_centers += (short)roster[i].polezn();
                }
                else if (roster[i] != pl && roster[i] != null && !roster[i].avaliable && roster[i].pos2 == "C")
                {
                    sum_centers_for_perebor += 1;
                    sum_centers += (short)(roster[i].polezn() / 2D);
                }

                if (roster[i] != pl && roster[i] != null && !roster[i].avaliable && roster[i].inj_days < 14 && roster[i].pos1 == "PF")
                {
                    sum_power_forwards_for_perebor += 2;
                    sum_power_forwards += (short)roster[i].polezn();
                }
                else if (roster[i] != pl && roster[i] != null && !roster[i].avaliable && roster[i].pos1 == "PF")
                {
                    sum_power_forwards_for_perebor += 1;
                    sum_power_forwards += (short)(roster[i].polezn() / 2D);
                }

                if (roster[i] != pl && roster[i] != null && !roster[i].avaliable && roster[i].inj_days < 14 && roster[i].pos2 == "PF")
                {
                    sum_power_forwards_for_perebor += 1;
                    sum_power_forwards += (short)roster[i].polezn();
                }
                else if (roster[i] != pl && roster[i] != null && !roster[i].avaliable && roster[i].pos2 == "PF")
                {
                    sum_power_forwards_for_perebor += 1;
                    sum_power_forwards += (short)(roster[i].polezn() / 2D);
                }

                if (roster[i] != pl && roster[i] != null && !roster[i].avaliable && roster[i].inj_days < 14 && roster[i].pos1 == "SF")
                {
                    sum_small_forwards_for_perebor += 2;
                    sum_small_forwards += (short)roster[i].polezn();
                }
                else if (roster[i] != pl && roster[i] != null && !roster[i].avaliable && roster[i].pos1 == "SF")
                {
                    sum_small_forwards_for_perebor += 1;
                    sum_small_forwards += (short)(roster[i].polezn() / 2D);
                }

                if (roster[i] != pl && roster[i] != null && !roster[i].avaliable && roster[i].inj_days < 14 && roster[i].pos2 == "SF")
                {
                    sum_small_forwards_for_perebor += 1;
                    sum_small_forwards += (short)roster[i].polezn();
                }
                else if (roster[i] != pl && roster[i] != null && !roster[i].avaliable && roster[i].pos2 == "SF")
                {
                    sum_small_forwards_for_perebor += 1;
                    sum_small_forwards += (short)(roster[i].polezn() / 2D);
                }

                if (roster[i] != pl && roster[i] != null && !roster[i].avaliable && roster[i].inj_days < 14 && roster[i].pos1 == "SG")
                {
                    sum_s_guards_for_perebor += 2;
                    sum_s_guards += (short)roster[i].polezn();
                }
                else if (roster[i] != pl && roster[i] != null && !roster[i].avaliable && roster[i].pos1 == "SG")
                {
                    sum_s_guards_for_perebor += 1;
                    sum_s_guards += (short)(roster[i].polezn() / 2D);
                }

                if (roster[i] != pl && roster[i] != null && !roster[i].avaliable && roster[i].inj_days < 14 && roster[i].pos2 == "SG")
                {
                    sum_s_guards_for_perebor += 1;
                    sum_s_guards += (short)roster[i].polezn();
                }
                else if (roster[i] != pl && roster[i] != null && !roster[i].avaliable && roster[i].pos2 == "SG")
                {
                    sum_s_guards_for_perebor += 1;
                    sum_s_guards += (short)(roster[i].polezn() / 2D);
                }

                if (roster[i] != pl && roster[i] != null && !roster[i].avaliable && roster[i].inj_days < 14 && roster[i].pos1 == "PG")
                {
                    sum_p_guards_for_perebor += 2;
                    sum_p_guards += (short)roster[i].polezn();
                }
                else if (roster[i] != pl && roster[i] != null && !roster[i].avaliable && roster[i].pos1 == "PG")
                {
                    sum_p_guards_for_perebor += 1;
                    sum_p_guards += (short)(roster[i].polezn() / 2D);
                }

                if (roster[i] != pl && roster[i] != null && !roster[i].avaliable && roster[i].inj_days < 14 && roster[i].pos2 == "PG")
                {
                    sum_p_guards_for_perebor += 1;
                    sum_p_guards += (short)roster[i].polezn();
                }
                else if (roster[i] != pl && roster[i] != null && !roster[i].avaliable && roster[i].pos2 == "PG")
                {
                    sum_p_guards_for_perebor += 1;
                    sum_p_guards += (short)(roster[i].polezn() / 2D);
                }
            }

            // ks is the polezn cover already present at the player's position. For dual positions
            // the smaller of the two sums is taken, so the weaker spot decides. A position string
            // not in this list leaves ks at 0.
            int ks = 0;
            if (pl.position() == "C/C") ks += sum_centers;
            else if (pl.position() == "PF/PF") ks += sum_power_forwards;
            else if (pl.position() == "SF/SF") ks += sum_small_forwards;
            else if (pl.position() == "SG/SG") ks += sum_s_guards;
            else if (pl.position() == "PG/PG") ks += sum_p_guards;
            else
            {
                if ((pl.position() == "C/PF" || pl.position() == "PF/C") && sum_centers <= sum_power_forwards) ks += sum_centers;
                else if ((pl.position() == "C/PF" || pl.position() == "PF/C") && sum_centers >= sum_power_forwards) ks += sum_power_forwards;
                else if ((pl.position() == "SF/PF" || pl.position() == "PF/SF") && sum_small_forwards <= sum_power_forwards) ks += sum_small_forwards;
                else if ((pl.position() == "SF/PF" || pl.position() == "PF/SF") && sum_small_forwards >= sum_power_forwards) ks += sum_power_forwards;
                else if ((pl.position() == "SF/SG" || pl.position() == "SG/SF") && sum_s_guards <= sum_small_forwards) ks += sum_s_guards;
                else if ((pl.position() == "SF/SG" || pl.position() == "SG/SF") && sum_s_guards >= sum_small_forwards) ks += sum_small_forwards;
                else if ((pl.position() == "SG/PG" || pl.position() == "PG/SG") && sum_s_guards >= sum_p_guards) ks += sum_p_guards;
                else if ((pl.position() == "SG/PG" || pl.position() == "PG/SG") && sum_p_guards >= sum_s_guards) ks += sum_s_guards;
            }

            decimal summary = 0;
            // Rises with rating and falls with age and existing cover. Example: RealOverall 75,
            // age 25, ks 300 gives 750 - 250 - 300 = 200. With a minimum of 2 that adds 2 * 200 /
            // 1000 = 0.4, so summary becomes 2.4.
            decimal value_1 = (decimal)(pl.RealOverall() * 10 - pl.age * 10 - ks);
            decimal value_1_plus = player_Value_min * value_1 / (decimal)total_centers;
            summary = player_Value_min + value_1_plus;
            // ks is reused for slot counts, again taking the smaller count for dual positions.
            ks = 0;
            if (pl.position() == "C/C") ks += sum_centers_for_perebor;
            else if (pl.position() == "PF/PF") ks += sum_power_forwards_for_perebor;
            else if (pl.position() == "SF/SF") ks += sum_small_forwards_for_perebor;
            else if (pl.position() == "SG/SG") ks += sum_s_guards_for_perebor;
            else if (pl.position() == "PG/PG") ks += sum_p_guards_for_perebor;
            else
            {
                if ((pl.position() == "C/PF" || pl.position() == "PF/C") && sum_centers_for_perebor <= sum_power_forwards_for_perebor) ks += sum_centers_for_perebor;
                else if ((pl.position() == "C/PF" || pl.position() == "PF/C") && sum_centers_for_perebor >= sum_power_forwards_for_perebor) ks += sum_power_forwards_for_perebor;
                else if ((pl.position() == "SF/PF" || pl.position() == "PF/SF") && sum_small_forwards_for_perebor <= sum_power_forwards_for_perebor) ks += sum_small_forwards_for_perebor;
                else if ((pl.position() == "SF/PF" || pl.position() == "PF/SF") && sum_small_forwards_for_perebor >= sum_power_forwards_for_perebor) ks += sum_power_forwards_for_perebor;
                else if ((pl.position() == "SF/SG" || pl.position() == "SG/SF") && sum_s_guards_for_perebor <= sum_small_forwards_for_perebor) ks += sum_s_guards_for_perebor;
                else if ((pl.position() == "SF/SG" || pl.position() == "SG/SF") && sum_s_guards_for_perebor >= sum_small_forwards_for_perebor) ks += sum_small_forwards_for_perebor;
                else if ((pl.position() == "SG/PG" || pl.position() == "PG/SG") && sum_s_guards_for_perebor >= sum_p_guards_for_perebor) ks += sum_p_guards_for_perebor;
                else if ((pl.position() == "SG/PG" || pl.position() == "PG/SG") && sum_p_guards_for_perebor >= sum_s_guards_for_perebor) ks += sum_s_guards_for_perebor;
            }

            // The slot target is 4 for a player of MyTeam and 8 for anyone else. Example: another
            // team's player with ks 6 gives 8 - 6 = 2, adding 2/10 of the minimum. More cover than
            // the target makes this negative.
            int total_players = 4;
            if (pl.myTeam != MyTeam) total_players = 8;
            decimal value_2 = (decimal)(total_players - ks);
            decimal value_2_plus = player_Value_min * value_2 / (decimal)total_power;
            summary = summary + value_2_plus;

            // Averages RealOverall of the other players in roster whose pos1 or pos2 appears as a
            // substring of pl.position(). The average uses integer division and is 0 when nobody
            // matches.
            i = 0;
            int team_powers = 0;
            for (ij = 0; ij < 15; ij++)
            {
                if (roster[ij] != null)
                {
                    if (pl.position().Contains(roster[ij].pos1) || pl.position().Contains(roster[ij].pos2))
                    {
                        if (roster[ij] != pl)
                        {
                            team_powers += roster[ij].RealOverall();
                            i++;
                        }
                    }
                }
            }
            if (i > 0) team_powers = team_powers / i;
            else team_powers = 0;
            // Negative when the player beats his peers, so the subtraction below raises the price.
            // Example: average 70 against his 75 gives -5, and summary gains 5% of the minimum.
            team_powers = team_powers - pl.RealOverall();

            decimal value_3 = (decimal)team_powers;
            decimal value_3_plus = player_Value_min * value_3 / (decimal)total_small;
            summary = summary - value_3_plus;


            // Team t's free money is reduced by every value already asked for the unavailable
            // players of the owner team.
            decimal free_money = NBATeams[t].free_money();
            for (i = 0; i < 15; i++)
            {
                if (NBATeams[pl.myTeam].roster[i] != null && NBATeams[pl.myTeam].roster[i].avaliable == false)
                {
                    free_money = free_money - NBATeams[pl.myTeam].roster[i].lastTeamWantValue;
                }
            }
            
            // Prices are only reassigned for an available player or one outside MyTeam. Otherwise
            // lastTeamWantValue keeps its earlier value.
            if (pl.avaliable || pl.myTeam != MyTeam)
            {
                // Owner team with a manager: pay nothing when the formula falls below the minimum
                // or money is negative, and otherwise cap the price at free money rounded to one
                // decimal.
                if (NBATeams[pl.myTeam].manager && (summary < player_Value_min || free_money < freeWant))
                {
                    decimal final_value = freeWant;
                    pl.lastTeamWantValue = final_value;
                }
                else if ((NBATeams[pl.myTeam].manager) && (summary > free_money))
                {
                    decimal final_value = Decimal.Round(free_money, 1);
                    pl.lastTeamWantValue = final_value;
                }
                else if (!NBATeams[pl.myTeam].manager && summary < player_Value_min)
                {
                    decimal final_value = Decimal.Round(player_Value_min, 1);
                    pl.lastTeamWantValue = final_value;
                    if (pl.myTeam == t && forTrade)
                    {
                        // The announcement needs a started season, overall above 69, no trade in
                        // progress and a managed user. The transfer_list test is always true here
                        // because the flag was cleared at the start of this method.
                        if (cur_day > 0 && !pl.transfer_list && pl.Overall() > 69 && !tradeProgress && user.manager == true)
                        {
                            // A result of "any" means no preferred position, so the message gets
                            // no preference sentence. Here pl.myTeam equals t, so both
                            // select_roookie calls ask the same team.
                            string prefer = NBATeams[pl.myTeam].select_roookie();
                            if (prefer == "any")
                                prefer = "";
                            else
                                prefer = ((eng) ? "Offers on trade for " : "Предпочтительнее предложения об обмене на ") + NBATeams[t].select_roookie() + ((eng) ? " are more preferable." : "");
                            string message;

                            if (!eng)
                                message = "Мы выставляем " + pl.fullName() + " (" + pl.position() + " " + pl.Overall() + ") в трансферный лист и готовы выслушать все предложения по его обмену или продать за минимальную стоимость. " + prefer;
                            else
                                message = "We have put " + pl.fullName() + " (" + pl.position() + " " + pl.Overall() + ") in the transfer list and we are ready to listen to all offers on his trade or to sell he for the minimal cost. " + prefer;

                            // MessageContains stops the same text being posted again on later
                            // valuation passes.
                            if (!MessageContains(message))
                            {
                                string topic;
                                if (!eng)
                                    topic = "Обмены";
                                else
                                    topic = "Trades";
                                MessageAdd(topic, NBATeams[pl.myTeam].bot_manager.fullName() + " (" + NBATeams[pl.myTeam].abbr + ")", message);
                            }
                        }
                        pl.transfer_list = true;
                        // When more than 3 players of team t are listed, the first listed player
                        // with the largest polezn above zero is taken off the list, so each call
                        // removes at most one. kolvo_trade first counts the listed players and is
                        // then reused as the running maximum.
                        short kolvo_trade = 0;
                        for (int ij1 = 0; ij1 < 15; ij1++)
                        {
                            if ((NBATeams[t].roster[ij1] != null) && (NBATeams[t].roster[ij1].transfer_list))
                            {
                                kolvo_trade++;
                            }
                        }

                        if (kolvo_trade > 3)
                        {
                            kolvo_trade = 0;
                            for (int k = 0; k < 15; k++)
                            {
                                if ((NBATeams[t].roster[k] != null) && (NBATeams[t].roster[k].transfer_list) && (NBATeams[t].roster[k].polezn() > kolvo_trade))
                                {
                                    trading = NBATeams[t].roster[k];
                                    kolvo_trade = (short)(int)NBATeams[t].roster[k].polezn();
                                }
                            }
                            trading.transfer_list = false;
                        }
                    }
                }
                else
                {
                    // The normal case: the computed price, rounded to one decimal, stands and the
                    // player is not listed.
                    decimal final_value = Decimal.Round(summary, 1);
                    pl.lastTeamWantValue = final_value;
                    pl.transfer_list = false;
                }
            }

            // Restores a listing made by the owner's manager or requested through transferList,
            // overriding any change made above.
            if (keep_the_player)
                pl.transfer_list = true;

            // For a managed owner, lastInteresForMe[t] records team t's own rounded interest
            // (whole number, banker's rounding), unless t is already in the player's trade list or
            // is itself managed. Trade passes read that value back, while other callers get the
            // asking price.
            if (NBATeams[pl.myTeam].manager)
            {
                if (!pl.inTradeList.Contains(t) && !NBATeams[t].manager)
                    pl.lastInteresForMe[t] = Decimal.Round(summary);
                if (!forTrade)
                    return pl.lastTeamWantValue;
                else
                {
                    return pl.lastInteresForMe[t];
                }
            }
            else
            {
                // For a botted owner the asking price doubles as team t's interest, unless t or
                // MyTeam is already in the player's trade list.
                if (!pl.inTradeList.Contains(t) && !pl.inTradeList.Contains(MyTeam))
                    pl.lastInteresForMe[t] = pl.lastTeamWantValue;
                return pl.lastTeamWantValue;
            }
        }

        /// <summary>
        /// Revalues every player of every team except MyTeam as a trade pass from his own team's
        /// view. The returned values are discarded; only the stored prices and transfer-list
        /// changes matter.
        /// </summary>
        public void GiveForPlayerForAll()
        {
            for (int t = 0; t < kolvo_teams; t++)
            {
                if (t == MyTeam) continue;
                for (int i = 0; i < 15; i++)
                {
                    if (NBATeams[t].roster[i] != null)
                    {
                        decimal value = GiveForPlayer(t, NBATeams[t].roster[i], false, true);
                    }
                }
            }
        }

        /// <summary>
        /// t is the valuing team and team supplies the roster, so t can price another team's
        /// players. TradeList is passed on to preserve existing listings.
        /// </summary>
        public void GiveForPlayerForTeam(int t, CTeam team, bool TradeList)
        {
            for (int i = 0; i < 15; i++)
            {
                if (team.roster[i] != null)
                {
                    decimal value = GiveForPlayer(t, team.roster[i], TradeList, true);
                }
            }
        }

        /// <summary>
        /// Computed once and then served from the static statistic field. The hashed text joins the
        /// BIOS and baseboard property strings with fixed labels.
        /// </summary>
        public static string GetStatistic()
        {
            if (statistic != null) return statistic;
            statistic = GetMozg("\r\nbios >> " + bios() + "\rmother >> " + mofo());
            return statistic;
        }

        /// <summary>
        /// Returns the first instance's property as a string, moving on when a value's ToString
        /// throws, for example on a null property. It returns an empty string when no instance
        /// yields a value. "0xABCDEF" comes back when the class has no instances or the query
        /// throws. GetInstances() is run twice, once to size the array and once to copy it.
        /// </summary>
        static public string GetBall(string wmiClass, string wmiProperty)
        {
            try
            {
                ManagementClass managClass = new ManagementClass(wmiClass);
                ManagementObject[] instances = new ManagementObject[managClass.GetInstances().Count];
                if (instances.Length == 0) return "0xABCDEF";

                managClass.GetInstances().CopyTo(instances, 0);

                string WMIRes = "";
                for (int i = 0; i < instances.Length; i++) if (WMIRes == "") try { WMIRes = instances[i][wmiProperty].ToString(); break; } catch (Exception) { }
                return WMIRes;
            }
            catch (Exception) { return "0xABCDEF"; }
        }

        /// <summary>
        /// Same as the two-argument form, but only instances whose wmiMustBeTrue property prints as
        /// "True" are read. Errors outside the inner try, such as a failed query or a null flag
        /// property, are not caught.
        /// </summary>
        static public string GetBall(string wmiClass, string wmiProperty, string wmiMustBeTrue)
        {
            ManagementClass managClass = new ManagementClass(wmiClass);
            ManagementObject[] instances = new ManagementObject[managClass.GetInstances().Count];
            if (instances.Length == 0) return "0xABCDEF";

            managClass.GetInstances().CopyTo(instances, 0);

            string WMIRes = "";
            for (int i = 0; i < instances.Length; i++) if (instances[i][wmiMustBeTrue].ToString() == "True") if (WMIRes == "") try { WMIRes = instances[i][wmiProperty].ToString(); break; } catch (Exception) { }
            return WMIRes;
        }

        /// <summary>
        /// Each byte is reduced modulo 42, and values 9 to 15 and exactly 30 are lowered by 7. The
        /// result is then offset by 49 into a character. Example: 100 % 42 = 16, which is
        /// unchanged, giving 65, 'A'. A dash follows every fourth character except the last, so a
        /// 16-byte MD5 hash becomes four groups of four.
        /// </summary>
        static public string GetHex(byte[] bt)
        {
            string s = "";
            for (int i = 0; i < bt.Length; i++)
            {
                byte b = (byte)(bt[i] % 42); if ((b < 16 && b > 8) || b == (29 + 1)) b -= (byte)0x07;
                s += (char)(b + 49); if ((i + 1) != bt.Length && (i + 1) % 4 == 0) s += "-";
            }
            return s;
        }

        /// <summary>
        /// Encodes the text as ASCII, so characters outside that range become '?' before hashing.
        /// The 16-byte MD5 digest is then formatted by GetHex.
        /// </summary>
        static public string GetMozg(string s)
        {
            MD5 CryptHandler = new MD5CryptoServiceProvider(); ASCIIEncoding ByteGrabber = new ASCIIEncoding();
            byte[] HashValue = CryptHandler.ComputeHash(ByteGrabber.GetBytes(s)); return GetHex(HashValue);
        }
        /// <summary>
        /// Falls back from UniqueId to ProcessorId to Name or Manufacturer plus MaxClockSpeed, but
        /// only when a lookup returns an empty string. A failed query returns "0xABCDEF", which
        /// stops the fallback.
        /// </summary>
        static public string proccesspr()
        {
            string WMIRes = GetBall("Win32_Processor", "UniqueId");
            if (WMIRes == "")
            {
                WMIRes = GetBall("Win32_Processor", "ProcessorId");
                if (WMIRes == "")
                {
                    WMIRes = GetBall("Win32_Processor", "Name");
                    if (WMIRes == "") WMIRes = GetBall("Win32_Processor", "Manufacturer");
                    WMIRes = WMIRes + GetBall("Win32_Processor", "MaxClockSpeed");
                }
            }
            return WMIRes;
        }
        /// <summary>
        /// Concatenates the baseboard's model, manufacturer and serial number with no separators,
        /// and each part may be the failure string.
        /// </summary>
        public static string mofo()
        {
            string WMIAns = GetBall("Win32_BaseBoard", "Model") + GetBall("Win32_BaseBoard", "Manufacturer") + GetBall("Win32_BaseBoard", "SerialNumber");
            return WMIAns;
        }
        /// <summary>
        /// Concatenates six Win32_BIOS properties in a fixed order, so reordering them changes the
        /// hash built in GetStatistic.
        /// </summary>
        public static string bios()
        {
            string WMIAns = GetBall("Win32_BIOS", "Manufacturer") + GetBall("Win32_BIOS", "SMBIOSBIOSVersion") + GetBall("Win32_BIOS", "IdentificationCode") +
                GetBall("Win32_BIOS", "SerialNumber") + GetBall("Win32_BIOS", "ReleaseDate") + GetBall("Win32_BIOS", "Version");
            return WMIAns;
        }
    }
}
