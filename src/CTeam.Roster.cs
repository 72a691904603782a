/*
 * Team-management logic for one team: it works on a 15-slot player roster, a 10-slot staff array
 * and the separate bot head coach, manager and president fields. Some methods read these to
 * compute averages, wage totals, free space or the best, worst and most-needed positions. Others
 * change them: bot contract renewals, the sixth-player flag, adding and removing players and
 * staff, and the budget penalty on release. The roster scans share two conventions: a null slot is
 * an empty place, and index 16 is returned or kept when no slot qualifies. resign compares wages
 * against Budget_pl(), and add_player and add_personal also touch the shared CMyDoc.MyGame state.
 */
using System;
using System.Xml.Serialization;

namespace TBM2010
{
    public partial class CTeam: IDisposable
    {
        /// <summary>
        /// Chooses vbras from the first five roster slots only. The score is int.Parse(rost()) +
        /// hard/4 + jump/4, so rost() must return an integer string. For example, rost "200", hard
        /// 80 and jump 60 give 200+20+15 = 235. The test is strictly greater, so on a tie the
        /// earlier slot wins. If every starter is empty or injured, vbras keeps its previous value.
        /// </summary>
        public void strateg()
        {
            //инициализируем новую стратегию, обнуляемся
            int i, Rost_Fiz; //временная переменная для выбора самого высокого, расчетная для Рост*Высота + Прыгучесть
            // Starts at 0 so that any healthy starter with a positive score replaces it.
            Rost_Fiz = 0;
            for (i = 0; i < 5; i++)
            {
                //вбрасывающего
                if (roster[i] != null && !roster[i].injured) //если игрок не в очереди, не больной
                {
                    if (int.Parse(roster[i].rost()) + roster[i].hard / 4 + roster[i].jump / 4 > Rost_Fiz)
                        //и его физ+вы+прыг больше записанного
                    {
                        vbras = roster[i];
                        Rost_Fiz = int.Parse(roster[i].rost()) + roster[i].hard / 4 + roster[i].jump / 4;
                    }
                }
            }
            //хоткэмп, тактика, сдвиги будут обновляться из таблиц, вызываемых по CW

            time_tyan = false;
            // The three flags are cleared on every call, so each new strategy starts with them
            // off.
            folit = false; //падение хладнокровия после 6
            shot3 = false; //якобы баффнут тройки у лучшего игрока
        }

        /// <summary>
        /// Averages Overall() over the non-null roster players whose NULL flag is false. For
        /// example, 70, 75 and 80 give 225/3 = 75.0. An empty roster yields 0 instead of dividing
        /// by zero.
        /// </summary>
        public decimal av_rat()
        {
            int i;
            int count = 0, rating = 0;
            for (i = 0; i < 15; i++)
            {
                if (roster[i] != null && !roster[i].NULL)
                {
                    count++;
                    rating += roster[i].Overall();
                }
            }
            // Multiplying by 1.0 makes the division floating-point, so 151/2 gives 75.5 and is not
            // truncated to 75.
            decimal res = new decimal(count > 0 ? rating * 1.0 / (count * 1.0) : 0.0);
            return decimal.Round(res, 1);
        }

        /// <summary>
        /// Averages Overall() over the 10 staff slots plus whichever of head coach, president and
        /// manager are set. Each one counts as one member. For example, two staff at 60 and 70 and
        /// a head coach at 80 give 210/3 = 70.0.
        /// </summary>
        public decimal av_rat_pers()
        {
            int i, count=0, rating=0;
            for (i = 0; i < 10; i++)
            {
                if (personal[i] != null)
                {
                    count++;
                    rating += personal[i].Overall();
                }
            }
            if (bot_headCoach != null)
            {
                count++;
                rating += bot_headCoach.Overall();
            }
            if (bot_president != null)
            {
                count ++;
                rating += bot_president.Overall();
            }
            if (bot_manager != null)
            {
                count ++;
                rating += bot_manager.Overall();
            }
            decimal res = new decimal(count > 0 ? rating * 1.0 / (count * 1.0) : 0.0);
            return decimal.Round(res, 1);
        }

        /// <summary>
        /// Bot contract renewal. The first loop sums the wages of players still under contract,
        /// counts how many players cover each position and finds the weakest player. The second
        /// loop signs each unsigned player (years == 0) who passes the budget and quality filters,
        /// at the player's asked terms.
        /// </summary>
        public void resign() //подписание контрактов в бот автомате
        {
            double summ_wage = 0;

            //для запоминания самого слабого на каждой позиции и количества соотв игроков в команде
            int i, min_c_hands = 0, c_c = 0, c_PF = 0, c_SF = 0, c_SG = 0, c_PG = 0;
            //min_*_hands - слабый на позиции
            //c_* - число игроков, улучшающих позицию

            string who = "";
            // A single running minimum is shared by all five position checks below. min_c_hands
            // therefore ends at the lowest-Overall player who lists any position, not per
            // position. It starts at 100, so if no player rates under 100 the index stays 0.
            int min_c = 100;
            int to_pr = 16;
            
            // A player whose pos1 and pos2 differ is counted under both positions.
            for (i = 0; i < 15; i++) //находим эту позицию, запоминаем тех, кто ее улучшает
            {
                if (roster[i] != null)
                {
                    if (roster[i].pos1 == "C" || roster[i].pos2 == "C")
                    {
                        c_c++;
                        if (roster[i].Overall() < min_c)
                        {
                            min_c = roster[i].Overall();
                            min_c_hands = i;
                        }
                    }
                }
                if (roster[i] != null)
                {
                    if (roster[i].pos1 == "PF" || roster[i].pos2 == "PF")
                    {
                        c_PF++;
                        if (roster[i].Overall() < min_c)
                        {
                            min_c = roster[i].Overall();
                            min_c_hands = i;
                        }
                    }
                }
                if (roster[i] != null)
                {
                    if (roster[i].pos1 == "SF" || roster[i].pos2 == "SF")
                    {
                        c_SF++;
                        if (roster[i].Overall() < min_c)
                        {
                            min_c = roster[i].Overall();
                            min_c_hands = i;
                        }
                    }
                }
                if (roster[i] != null)
                {
                    if (roster[i].pos1 == "SG" || roster[i].pos2 == "SG")
                    {
                        c_SG++;
                        if (roster[i].Overall() < min_c)
                        {
                            min_c = roster[i].Overall();
                            min_c_hands = i;
                        }
                    }
                }
                if (roster[i] != null)
                {
                    if (roster[i].pos1 == "PG" || roster[i].pos2 == "PG")
                    {
                        c_PG++;
                        if (roster[i].Overall() < min_c)
                        {
                            min_c = roster[i].Overall();
                            min_c_hands = i;
                        }
                    }
                }
                // Only contracts still running (years > 0) count against the budget.
                if (roster[i] != null && roster[i].years > 0)
                    summ_wage += roster[i].wage;
            }
            //выбираем самую дефицитную позицию - любимая физика)
            if (c_c <= c_PF && c_c < c_SF && c_c < c_SG && c_c < c_PG)
                who = "C";
            // These tests are not exclusive, so a later match overwrites an earlier one. With C=2,
            // PF=2 and the rest at 3, the C test passes and then the PF test passes too, so who
            // ends as "PF". If no test passes, who stays "".
            if (c_PF <= c_c && c_PF <= c_SF && c_PF < c_SG && c_PF < c_PG)
                who = "PF";
            if (c_SF <= c_PF && c_SF < c_c && c_SF <= c_SG && c_SF < c_PG)
                who = "SF";
            if (c_SG < c_PF && c_SG <= c_SF && c_SG < c_c && c_SG <= c_PG)
                who = "SG";
            if (c_PG < c_PF && c_PG < c_SF && c_PG <= c_SG && c_PG < c_c)
                who = "PG";
            //мы знаем какую позицию нужно прикрыть в первую очередь и знаем почленника, который ее улучшает
            if (roster[min_c_hands] != null)
            {
                // The weakest player is excluded from signing (to_pr) unless his pos1 equals the
                // needed position and his pos2 does not. With the default 16, no slot is excluded.
                if (!(roster[min_c_hands].pos1 == who && roster[min_c_hands].pos2 != who))
                    to_pr = min_c_hands;
            }

            for (i = 0; i < 15; i++) //находим кандидата
                if (roster[i] != null && roster[i].years == 0)
                {
                // The remaining budget is Budget_pl() minus the wage total taken in the first
                // loop. The player's asking wage must fit strictly under it.
                if (Budget_pl() - summ_wage > roster[i].want_wage && i != to_pr) //заключаем контракт, если есть деньги и вакантная позиция
                    {
                        // Quality filters in order: the player is skipped if under 60 overall, or
                        // over 32 years old and under 65, or asking above 9.9 and under 75.
                        if (roster[i].Overall() < 60)
                            continue;

                        if (roster[i].age > 32 && roster[i].Overall() < 65)
                            continue;

                        if (roster[i].want_wage > 9.9 && roster[i].Overall() < 75)
                            continue;

                        // The manager discount is contr/1000. For example, contr 100 gives 0.1, so
                        // an asking wage of 5.0 is signed at 4.5. Without a manager, the player
                        // gets the full asked wage.
                        double decr = 0;
                        if (bot_manager != null) //делаем скидку, если есть менеджер
                            decr = bot_manager.contr / 1000d;
                        roster[i].prev_wage = roster[i].want_wage - roster[i].want_wage * decr;

                        roster[i].wage = roster[i].prev_wage;
                        // The greed penalty is twice the asked years plus 10, or plus 20 when
                        // expir is below 4.
                        int greed_to_ag = roster[i].want_years * 2 + 10;
                        if (roster[i].expir < 4)
                            greed_to_ag = roster[i].want_years * 2 + 20;

                        // Worked example with asked wage 5, Overall 70, 3 years and expir of at
                        // least 4: (1 − 5/70)·100 − 16 = 76.86, truncated to 76. This uses the
                        // undiscounted asking wage.
                        roster[i].greed = (int)((1.0 - roster[i].want_wage / roster[i].Overall()) * 100
                            - greed_to_ag);
                        // The asked years, role and percent become both the previous and the
                        // current contract terms.
                        roster[i].prev_years = roster[i].want_years;
                        roster[i].years = roster[i].prev_years;

                        roster[i].prev_role = roster[i].want_role;
                        roster[i].role_in_team = roster[i].prev_role;

                        roster[i].prev_percent = roster[i].want_percent;
                        roster[i].percent = roster[i].prev_percent;
                    }
                }
        }

        /// <summary>
        /// Marks one bench player as sixth. A candidate must not be the PG or C starter and must
        /// have fat between 50 and 79. Overall·2.5 must also reach PG.Overall()+C.Overall(); with
        /// PG 80 and C 76 that means Overall of at least 63. Both PG and C must be set. The method
        /// only sets the flag and never clears it on others.
        /// </summary>
        public void newSixth() //для выбора "шестого игрока" - он должен хорошо усиливать 2 позиции
        {
            int i;
            for (i = 0; i < 15; i++)
            {
                if (roster[i] != null && roster[i] != PG && roster[i] != C && roster[i].fat > 49 && roster[i].fat < 80)
                {
                    if (roster[i].Overall() * 2.5 >= PG.Overall() + C.Overall()) //кандидат
                    {
                        int i2;
                        CPlayer fr = roster[i];
                        bool pos_1 = false; //если pos1 улучшается
                        bool pos_2 = false; //если pos2 улучшается
                        for (i2 = 0; i2 < 15; i2++)
                        {
                            // Both of the candidate's positions must be backed by another
                            // non-starter with fat over 49 and Overall above the candidate's minus
                            // 10. Either of the backer's positions may match.
                            if (roster[i2] != null && roster[i2] != PG && roster[i2] != C && i != i2) //есть ли улучшающие личности?
                            {
                                if (fr.pos1 == roster[i2].pos1 && roster[i2].fat > 49 && roster[i2].Overall() > fr.Overall()- 10)
                                    pos_1 = true;
                                if (fr.pos1 == roster[i2].pos2 && roster[i2].fat > 49 && roster[i2].Overall() > fr.Overall() - 10)
                                    pos_1 = true;
                                if (fr.pos2 == roster[i2].pos1 && roster[i2].fat > 49 && roster[i2].Overall() > fr.Overall() - 10)
                                    pos_2 = true;
                                if (fr.pos2 == roster[i2].pos2 && roster[i2].fat > 49 && roster[i2].Overall() > fr.Overall() - 10)
                                    pos_2 = true;
                            }
                        }
                        if (pos_1 && pos_2)
                        {
                            fr.sixth = true;
                            // The first qualifying slot in roster order gets the flag, and the
                            // search stops.
                            break;
                        }
                    }
                }
            }
        }

        //выбор кандидата для драфта ИИ - для этого нужно знать необходимые позиции, стоит ли спрашивать пользователя
        public string select_roookie()
        {
            // Picks the draft position to fill. pos1 adds 2 and pos2 adds 1 to that position's
            // weight, and the least-covered position wins through the first else-if chain. If the
            // weights tie so that no test passes, the cn_ sums of polezn() decide in a second
            // chain, and "any" is returned if that also ties.
            int i;
            short cnt_s_C = 0, cnt_s_PF = 0, cnt_s_SF = 0, cnt_s_SG = 0, cnt_s_PG = 0; //счеторы улучшающих
            // polezn() is cast to short for every entry, and a player is added twice when both
            // positions match. Example: all five weights equal at 6 fail every first-chain test,
            // so the polezn sums decide.
            short cn_C = 0, cn_PF = 0, cn_SF = 0, cn_SG = 0, cn_PG = 0; //со vs

            for (i = 0; i < 15; i++)
            {
                if (roster[i] != null && roster[i].pos1 == "C")
                {
                    cnt_s_C += 2;
                    cn_C += (short)roster[i].polezn();
                }
                if (roster[i] != null && roster[i].pos2 == "C")
                {
                    cnt_s_C += 1;
                    cn_C += (short)roster[i].polezn();
                }
                if (roster[i] != null && roster[i].pos1 == "PF")
                {
                    cnt_s_PF += 2;
                    cn_PF += (short)roster[i].polezn();
                }
                if (roster[i] != null && roster[i].pos2 == "PF")
                {
                    cnt_s_PF += 1;
                    cn_PF += (short)roster[i].polezn();
                }
                if (roster[i] != null && roster[i].pos1 == "SF")
                {
                    cnt_s_SF += 2;
                    cn_SF += (short)roster[i].polezn();
                }
                if (roster[i] != null && roster[i].pos2 == "SF")
                {
                    cnt_s_SF += 1;
                    cn_SF += (short)roster[i].polezn();
                }
                if (roster[i] != null && roster[i].pos1 == "SG")
                {
                    cnt_s_SG += 2;
                    cn_SG += (short)roster[i].polezn();
                }
                if (roster[i] != null && roster[i].pos2 == "SG")
                {
                    cnt_s_SG += 1;
                    cn_SG += (short)roster[i].polezn();
                }
                if (roster[i] != null && roster[i].pos1 == "PG")
                {
                    cnt_s_PG += 2;
                    cn_PG += (short)roster[i].polezn();
                }
                if (roster[i] != null && roster[i].pos2 == "PG")
                {
                    cnt_s_PG += 1;
                    cn_PG += (short)roster[i].polezn();
                }
            }
            // C only needs to be no greater than PF. With C=4, PF=4 and others 6, "C" is returned
            // before the PF test is reached.
            if (cnt_s_C <= cnt_s_PF && cnt_s_C < cnt_s_SF && cnt_s_C < cnt_s_SG && cnt_s_C < cnt_s_PG)
                return "C";
            else if (cnt_s_PF <= cnt_s_C && cnt_s_PF <= cnt_s_SF && cnt_s_PF < cnt_s_SG && cnt_s_PF < cnt_s_PG)
                return "PF";
            else if (cnt_s_SF < cnt_s_PF && cnt_s_SF <= cnt_s_C && cnt_s_SF <= cnt_s_SG && cnt_s_SF < cnt_s_PG)
                return "SF";
            else if (cnt_s_SG < cnt_s_PF && cnt_s_SG <= cnt_s_SF && cnt_s_SG <= cnt_s_C && cnt_s_SG < cnt_s_PG)
                return "SG";
            else if (cnt_s_PG < cnt_s_PF && cnt_s_PG < cnt_s_SF && cnt_s_PG <= cnt_s_SG && cnt_s_PG < cnt_s_C)
                return "PG";
            //если ничего не выбрали, то ищем "общего говноигрока" среди C, PF, SF, SG, PG
            else if (cn_C <= cn_PF && cn_C < cn_SF && cn_C < cn_SG && cn_C < cn_PG)
                return "C";
            else if (cn_PF <= cn_C && cn_PF <= cn_SF && cn_PF < cn_SG && cn_PF < cn_PG)
                return "PF";
            else if (cn_SF < cn_PF && cn_SF <= cn_C && cn_SF <= cn_SG && cn_SF < cn_PG)
                return "SF";
            else if (cn_SG < cn_PF && cn_SG <= cn_SF && cn_SG <= cn_C && cn_SG < cn_PG)
                return "SG";
            else if (cn_PG < cn_PF && cn_PG < cn_SF && cn_PG <= cn_SG && cn_PG < cn_C)
                return "PG";
            else return "any";
        }

        /// <summary>
        /// Puts the player in the first empty slot and returns 1, or 0 when all 15 are taken. On
        /// success it also resets his team-specific flags.
        /// </summary>
        public int add_player(CPlayer player, int day) //добавляем в команду
        {
            int i, OK = 16;
            for (i = 0; i < 15; i++)
            {
                if (roster[i] == null)
                {
                    roster[i] = player; OK = i;
                    // team_love is 92 − prestige_place. For example, prestige_place 10 gives 82.
                    roster[i].team_love = 42 - prestige_place + 50;
                    player.myTeam = unic_num;
                    break;
                }
            }
            if (OK != 16)
            {
                // Finds the entry i whose successor player_stats[i+1] is null and relabels it with
                // this team's name. That is the last filled entry when entries are filled from the
                // front. The i != 25 test keeps i+1 inside the 26 entries. Nothing changes when
                // day is 0 or the first entry is null.
                for (i = 0; i < 26; i++)
                    if (i != 25 && player.player_stats[0] != null && player.player_stats[i + 1] == null && day!= 0)
                    {
                        player.player_stats[i].team = name;
                        break;
                    }
                player.sixth = false;
                player.compare_ID = 0; //вдруг он там числился на драфте...
                if (player.captain) //капитана в курес капитанов, капитана
                //запасного в курес запасных капитанов)) для смены в случае ухода
                {
                    // Captaincy does not carry over. A captain loses 10 lead and a vice-captain
                    // loses 5, and both flags are checked independently.
                    player.lead = player.lead - 10;
                    player.captain = false;
                }
                if (player.so_capt)
                {
                    player.lead = player.lead - 5;
                    player.so_capt = false;
                }
                CMyDoc doc = CMyDoc.MyGame; //если 75+ нугенда ищут замену
                // Signing a player rated 75 or more after the first season triggers Sixthi for the
                // current year.
                if (player.Overall() > 74 && doc.year > doc.first) Sixthi(doc.year);
                return 1;
            }
            else
                return 0;
        }

        /// <summary>
        /// Places staff by role. A head coach or manager goes into the bot field, replacing any
        /// previous one, and always returns true. Anyone else takes the first free of the 10 staff
        /// slots, and the method returns false if none is free.
        /// </summary>
        public bool add_personal(CPersonal player) //в штаб - но нам нужно делать проверку на наличие аналога
        {
            int i; int OK = 11;
            if (player.headCoach) //если мы туда хотим, то нужно "сбросить" прошлого
            {
                bot_headCoach = player;
                player.myTeam = unic_num;
                // When the team's headCoach flag is set, the shared document state is reset.
                // doc.to is disposed if it supports IDisposable and then nulled, freq is zeroed,
                // and all five stra_rep entries are set to −1. The team's def_per, shot_long,
                // fast_at and avoid_tec are set to 3.
                if (headCoach) //если фигура есть
                {
                    CMyDoc doc = CMyDoc.MyGame;
                    if (doc.to != null) //если из последнего чемпионата, то нужно убрать из него имя
                    {
                        IDisposable disposable = doc.to as IDisposable;
                        if (disposable != null)
                        {
                            disposable.Dispose();
                        }
                    }
                    doc.to = null; doc.freq = 0;
                    doc.stra_rep[0] = -1; doc.stra_rep[1] = -1; doc.stra_rep[2] = -1; doc.stra_rep[3] = -1; doc.stra_rep[4] = -1;
                    def_per = 3;
                    shot_long = 3; fast_at = 3; avoid_tec = 3; //стараемся подходить под нашу тренировочную категорию
                    //т.о. легко уводим тренера, нащупав команду

                    if (this.unic_num == doc.MyTeam && doc.user.headCoach) //могли обнаружить полный метод отставки, убираем из тренеров
                        doc.user.headCoach = false;
                }
                
                headCoach = false;
                return true;
            }
            else if (player.manager) //также менеджер - также полезно в деньгах
            {
                CMyDoc doc = CMyDoc.MyGame;
                // The user loses the manager role only when this is the user's team.
                if (this.unic_num == doc.MyTeam && doc.user.manager)
                    doc.user.manager = false;
                bot_manager = player; player.myTeam = unic_num;
                manager = false;
                return true;
            }
            else //иначе смотрим игроки и доктора
            {
                // Set even when no slot is free and false is returned.
                player.tr_avaliable = true;
                for (i = 0; i < 10; i++)
                {
                    if (personal[i] == null)
                    {
                        personal[i] = player; OK = i;
                        personal[i].myTeam = unic_num;
                        break;
                    }
                }
                // OK starts at 11, a value no slot index reaches, so it still being 11 means the
                // staff array was full.
                if (OK != 11)
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// The slot huy must hold a player. A captain loses 10 lead, or otherwise a vice-captain
        /// loses 5, and never both. For a contracted player, the budget is charged every remaining
        /// year's wage times 1,000,000, with the wage growing by percent each year. For example,
        /// wage 2.0, 10% and 3 years charge 2.0+2.2+2.42, about 6.62 million, truncated to long at
        /// each step.
        /// </summary>
        public void remove_pl(int huy)
        {
            //штраф за выгнание, это не увольнение, сокращение или продажа свободному агенту и т.п.
            if (roster[huy].captain)
            {
                roster[huy].captain = false;
                roster[huy].lead = roster[huy].lead - 10;
            } else if (roster[huy].so_capt)
            {
                roster[huy].so_capt = false;
                roster[huy].lead = roster[huy].lead - 5;
            }

            if (roster[huy].years > 0)
            {
                int i; double b_budget = roster[huy].wage;
                for (i = 0; i < roster[huy].years; i++)
                {
                    budget = (long)(budget - b_budget * 1000000);
                    b_budget = b_budget + b_budget * roster[huy].percent / 100;
                }
                roster[huy] = null;
            }
            else
                roster[huy] = null;
        }

        /// <summary>
        /// Returns the slot with the highest total_ovr(), with ties going to the higher polezn().
        /// It returns 16 when no player has total_ovr above 0.
        /// </summary>
        public int best_pl() //находим лучшего
        {
            int i, OK_best = 0; //ищем с самым высоким овр
            int OK_best_p = 0;
            int OK_best_t = 16;
            for (i = 0; i < 15; i++)
            {
                if (roster[i] != null)
                {
                    if (roster[i].total_ovr() > OK_best)
                    {
                        OK_best_t = i;
                        OK_best = roster[i].total_ovr();
                        // The stored polezn value is truncated to int, so a later fractional
                        // polezn can win the tie on a small margin.
                        OK_best_p = (int)roster[i].polezn();
                    } //полезняшка соответствии позиции (для случая равного OVR)
                    else if (roster[i].total_ovr() == OK_best && OK_best_p < roster[i].polezn())
                    {
                        OK_best_t = i;
                        OK_best = roster[i].total_ovr();
                        OK_best_p = (int)roster[i].polezn();
                    }
                }
            }
            return OK_best_t;
        }

        /// <summary>
        /// Finds the least-covered position with the same 2/1 weights as select_roookie. Ties go to
        /// the first in the order C, PF, SF, SG, PG. It then returns the lowest-total_ovr player
        /// who plays neither position, so the scarce position is never thinned.
        /// </summary>
        public int worst_pl()
        {
            //аналогично
            int i;
            double cnt_C = 0, cnt_PF = 0, cnt_SF = 0, cnt_SG = 0, cnt_PG = 0;
            for (i = 0; i < 15; i++)
            {
                if (roster[i] != null && roster[i].pos1 == "C")
                    cnt_C += 2;
                if (roster[i] != null && roster[i].pos2 == "C")
                    cnt_C ++;
                if (roster[i] != null && roster[i].pos1 == "PF")
                    cnt_PF += 2;
                if (roster[i] != null && roster[i].pos2 == "PF")
                    cnt_PF ++;
                if (roster[i] != null && roster[i].pos1 == "SF")
                    cnt_SF += 2;
                if (roster[i] != null && roster[i].pos2 == "SF")
                    cnt_SF ++;
                if (roster[i] != null && roster[i].pos1 == "SG")
                    cnt_SG += 2;
                if (roster[i] != null && roster[i].pos2 == "SG")
                    cnt_SG ++;
                if (roster[i] != null && roster[i].pos1 == "PG")
                    cnt_PG += 2;
                if (roster[i] != null && roster[i].pos2 == "PG")
                    cnt_PG ++;
            }
            string OK_pos = "SG";
            // Every test uses <=, so on equal weights C is chosen ahead of the later positions.
            if (cnt_C <= cnt_PF && cnt_C <= cnt_SF && cnt_C <= cnt_SG && cnt_C <= cnt_PG)
                OK_pos = "C";
            else if (cnt_PF <= cnt_C && cnt_PF <= cnt_SF && cnt_PF <= cnt_SG && cnt_PF <= cnt_PG)
                OK_pos = "PF";
            else if (cnt_SF <= cnt_C && cnt_SF <= cnt_PF && cnt_SF <= cnt_SG && cnt_SF <= cnt_PG)
                OK_pos = "SF";
            else if (cnt_SG <= cnt_PF && cnt_SG <= cnt_SF && cnt_SG <= cnt_PG && cnt_SG <= cnt_C)
                OK_pos = "SG";
            else if (cnt_PG <= cnt_C && cnt_PG <= cnt_SF && cnt_PG <= cnt_PF && cnt_PG <= cnt_SG)
                OK_pos = "PG";
            //ищем среди данного состава игрока
            int i_OK = 100; //ищем с самым низким овр
            // Starting at 100 means a player with total_ovr of 100 or more is never picked. If
            // nobody qualifies, 16 is returned.
            int i_OK_Test = 100;
            int i_OK_t = 16;
            for (i = 0; i < 15; i++)
            {
                if (roster[i] != null && roster[i].total_ovr() < i_OK && roster[i].pos1 != OK_pos && roster[i].pos2 != OK_pos)
                {
                    i_OK_t = i;
                    i_OK = roster[i].total_ovr();
                    i_OK_Test = (int)(roster[i].polezn());
                }
                else if (roster[i] != null && roster[i].total_ovr() == i_OK &&
                    i_OK_Test > roster[i].polezn() && roster[i].pos1 != OK_pos && roster[i].pos2 != OK_pos)
                {
                    i_OK_t = i;
                    i_OK = roster[i].total_ovr();
                    i_OK_Test = (int)(roster[i].polezn());
                }
            }
            return i_OK_t;
        }

        /// <summary>
        /// Returns the doctor with the highest Overall above 0. Ties keep the earlier slot. With no
        /// such doctor it returns a fresh blank CPersonal, never null.
        /// </summary>
        public CPersonal best_vrach() //врач без учета пренеперекрестной
        {
            CPersonal helper = new CPersonal();
            int i;
            int last_b = 0;

            for (i = 0; i < 10; i++)
                if (personal[i] != null && personal[i].doctor && personal[i].Overall() > last_b)
                {
                    helper = personal[i];
                    last_b = personal[i].Overall();
                }
            return helper;
        }

        /// <summary>
        /// Same search as above, but by one skill: 1 selects legk, 2 selects sredn, and any other
        /// value selects tyazh. A doctor whose chosen skill is 0 never qualifies.
        /// </summary>
        public CPersonal best_vrach(int what) //с учетом
        {
            CPersonal helper = new CPersonal();
            int i, lhelper;
            int last_b = 0;

            for (i = 0; i < 10; i++)
            {
                if (personal[i] == null || !personal[i].doctor)
                    continue;

                if (what == 1)
                    lhelper = personal[i].legk;
                    else if (what == 2)
                        lhelper = personal[i].sredn;
                         else 
                            lhelper = personal[i].tyazh;

                     if (lhelper > last_b)
                        {
                    helper = personal[i];
                    last_b = lhelper;
                }
            }
            return helper;
        }
        
        
        //для CW, CFreez и CMyMenu
        public string Vse_Contr() //возвращает сумму из контрактов д/о по форме (contract_c)Text
        {
            int i;
            double sum = 0;

            for (i = 0; i < 15; i++)
            {
                if (roster[i] == null || roster[i].years == 0)
                    continue;

                sum += roster[i].wage;
            }

            return Rounding(sum);
        }

        /// <summary>
        /// Same total as Vse_Contr, returned as an unrounded double.
        /// </summary>
        public double Vse_ContrD()
        {
            int i;
            double sum = 0;

            for (i = 0; i < 15; i++)
            {
                if (roster[i] == null || roster[i].years == 0)
                    continue;

                sum += roster[i].wage;
            }

            return sum;
        }

        /// <summary>
        /// Unlike Vse_ContrD, this also includes players with years == 0.
        /// </summary>
        public double All_ContrD()
        {
            int i;
            double sum = 0;

            for (i = 0; i < 15; i++)
            {
                if (roster[i] == null )
                    continue;

                sum += roster[i].wage;
            }

            return sum;
        }

        /// <summary>
        /// Staff wage total: head coach, manager and the 10 staff slots. The manager is not added a
        /// second time if the same object is also the head coach. The president's wage is not
        /// included.
        /// </summary>
        public double Vse_ContrPerc()
        {
            int i;
            double sum = 0;

            if (bot_headCoach != null)
                sum = sum + bot_headCoach.wage;
            if (bot_manager != null && bot_manager != bot_headCoach)
                sum = sum + bot_manager.wage;
            for (i = 0; i < 10; i++)
            {
                if (personal[i] != null)
                    sum = sum + personal[i].wage;
                else
                    continue;
            }

            return sum;
        }
        
        /// <summary>
        /// Counts empty slots, plus players whose mustBeIn names a team other than this one (−1
        /// meaning none). Such players are treated as leaving.
        /// </summary>
        public int FreeSpace_sp() //возвращает свбодное кол-во на данный момент в составе
        {
            int i, OK = 0;
            for (i = 0; i < 15; i++)
                if (roster[i] == null || (roster[i].mustBeIn != -1 && roster[i].mustBeIn != unic_num))
                    OK = OK + 1;
            return OK;
        }

        public string Rounding(double num_1) //округление
        {
            // decimal.Round defaults to banker's rounding, so 0.125 becomes 0.12. ToString follows
            // the current culture, so the separator may be a comma.
            decimal num_2 = new decimal(num_1);
            num_2 = decimal.Round(num_2, 2);
            string ok = num_2.ToString();
            return ok;
        }
    }
}
