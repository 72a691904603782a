/*
 * Runs a season's day-to-day league business. It signs free agents and free staff to teams, works
 * out home attendance and ticket income, seeds the playoff bracket after the regular season, plays
 * each match day and settles the user's loan. A match day driven by a form timer goes through
 * Sostav_gotov to check the user's lineup and staff, then Sygrat_match to play the game by
 * simulation or in the modal FormGame, then After_matchDay to move every player on one day.
 * After_matchDay calls Pogasit_kredit when a loan falls due, and Pogasit_kredit falls back to
 * Pogasit_Dolgi to sell players. The methods share CMyDoc state such as NBATeams, freeAgents,
 * freePerconal, cur_day, year, first and awards. Season stats are indexed by year minus a team's
 * establish year, awards by year minus first, and budgets are held at no more than 2,000,000,000.
 */
using System.IO;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace TBM2010
{
    public partial class CMyDoc
    {
        // Подписать свободного агента
        public void FAtoTeam(int ind, int t)
        {
            // The agent is signed before his slot is nulled, so the rebuild below drops exactly
            // that entry. The new array is one shorter than the old one, so ind must point at a
            // non-null agent and no other entry may be null, or the copy would not fit.
            NBATeams[t].add_player(freeAgents[ind], 1);     // подписываем игрока
            freeAgents[ind] = null;                         // помечаем игрока как подписавшегося
            int a, b;
            CPlayer[] temp = new CPlayer[freeAgents.Length - 1];
            // x_freeAgents is a separate count of the pool, and it has to drop together with the
            // array length.
            x_freeAgents--;
            b = 0;
            for (a = 0; a < freeAgents.Length; a++)         // заполняем массив тех, кто ещё остался
            {
                if (freeAgents[a] != null)
                {
                    temp[b] = freeAgents[a];
                    b++;
                }
            }
            freeAgents = null;                              // переопределяем массив свободных игроков
            freeAgents = temp;
            GiveForPlayerForTeam(t, NBATeams[t], false);    // генерируем предложения свободным агентам
        }

        // Подписать свободного тренера
        public void PerstoTeam(CPersonal pl, int t)
        {
            int a, b;
            // 1000 marks "not found". pl is compared by reference, and if it is not in the pool,
            // nothing changes.
            int x = 1000;

            for (a = 0; a < freePerconal.Length; a++)   // ищем нужного нам тренера
            {
                if (freePerconal[a] == pl)
                {
                    x = a;                              // сохраняем его индекс
                    break;
                }
            }
            if (x != 1000)                              // тренер найден - всё в порядке
            {
                int len = freePerconal.Length;
                // The coach is removed from the pool only when add_personal accepts him. Otherwise
                // len and x_freePerconal stay the same and the array is rebuilt with the same
                // members.
                if (NBATeams[t].add_personal(freePerconal[x]))
                {
                    freePerconal[x] = null;             // освобождаем элемент массива в исходном списке
                    len--;
                    x_freePerconal--;
                }
                CPersonal[] temp = new CPersonal[len];  // новый массив
                b = 0;
                for (a = 0; a < freePerconal.Length; a++)
                {
                    if (freePerconal[a] != null)       // копируем в новый массив всех, кого ещё не успели забрать
                    {
                        temp[b] = freePerconal[a];
                        b++;
                    }
                }
                freePerconal = null;                    // переопределяем массив
                freePerconal = temp;
            }
        }

        // Начислить штраф за уклонение от тренировок
        public void SithiX()
        {
            // Runs for each of the first kolvo_teams teams, passing the current season year.
            for (int i = 0; i < kolvo_teams; i++)
            {
                NBATeams[i].Sixthi(year);               // начисляем
            }
        }

        // Рассчитать посещаемость домашней игры
        public void Poseschaemost(CMatch game)
        {
            // l builds up a demand figure in stages, and at the end it becomes the number of seats
            // sold.
            int l;
            // Attendance is computed only for home_team indexes up to 41. For other indexes,
            // neither the budget nor posch_perc is touched.
            if (game.home_team <= 41)
            {
                l = 0;
                int a, b, c, d, e, f;
                int k = 0;
                // Adds up flove over all 15 roster slots of both teams, skipping empty slots.
                for (int i = 0; i < 15; i++)     // считаем общий показатель "любви"
                {
                    if (NBATeams[game.home_team].roster[i] != null)
                        l = l + NBATeams[game.home_team].roster[i].flove;
                    if (NBATeams[game.away_team].roster[i] != null)
                    {
                        l = l + NBATeams[game.away_team].roster[i].flove;
                        k = k + NBATeams[game.away_team].roster[i].flove;
                    }
                    // Each visiting player with flove above 89 adds 500 per point over 89, so 92
                    // adds 1500. After the loop, demand is multiplied by 1 + (2*kolvo_teams + 3 -
                    // both prestige places)/100. With 30 teams and places 5 and 10 that is (63 -
                    // 15)/100, so l is multiplied by 1.48. From day 182, l also gains l times the
                    // home standing minus the away standing over 100, so standings of 10 and 2 add
                    // 8%.
                    if (NBATeams[game.away_team].roster[i] != null && NBATeams[game.away_team].roster[i].flove > 89)
                        l = l + (NBATeams[game.away_team].roster[i].flove - 89) * 500;
                }
                // человек думает, прежде чем идти на игру, но престиж играет не последнюю роль
                l = (int)(l * (1.0 + ((kolvo_teams * 2 + 3 - NBATeams[game.home_team].prestige_place -
                    NBATeams[game.away_team].prestige_place) / 100.0)));

                // если команда близка к расчёту плей-офф, болельщики волнуются больше
                if (cur_day > 181)
                    l = (int)(l + l * (NBATeams[game.home_team].team_stats[year - NBATeams[game.home_team].establish].confer_stand -
                        NBATeams[game.away_team].team_stats[year - NBATeams[game.away_team].establish].confer_stand) / 100.0);

                // Days 152–161: when both teams are in the same conference and within 3 wins of
                // each other, demand grows by (4 - gap)/10, so a gap of 1 adds 30%.
                if (cur_day > 151 && cur_day < 162)	// близкая борьба команд одной конференции - посещаемость увеличится
                {
                    a = NBATeams[game.home_team].team_stats[year - NBATeams[game.home_team].establish].wins -
                        NBATeams[game.away_team].team_stats[year - NBATeams[game.away_team].establish].wins;
                    if (a < 0) a = a * -1;
                    if ((NBATeams[game.home_team].WestConf() && NBATeams[game.away_team].WestConf()) || (!NBATeams[game.home_team].WestConf() && !NBATeams[game.away_team].WestConf()))
                    {
                        if (a < 4)
                            l = (int)(l + l * (4 - a) / 10.0);
                    }
                }
                // Days 162–171: the same test with a gap under 3 adds (5 - gap)/10, so a gap of 0
                // adds 50%.
                if (cur_day > 161 && cur_day < 172)
                {
                    b = NBATeams[game.home_team].team_stats[year - NBATeams[game.home_team].establish].wins -
                        NBATeams[game.away_team].team_stats[year - NBATeams[game.away_team].establish].wins;
                    if (b < 0) b = b * -1;
                    if ((NBATeams[game.home_team].WestConf() && NBATeams[game.away_team].WestConf()) || (!NBATeams[game.home_team].WestConf() && !NBATeams[game.away_team].WestConf()))
                    {
                        if (b < 3)
                            l = (int)(l + l * (5 - b) / 10.0);
                    }
                }
                // Days 172–181: only a gap under 2 counts, adding (6 - gap)/10, so a gap of 1 adds
                // 50%.
                if (cur_day > 171 && cur_day < 182)
                {
                    c = NBATeams[game.home_team].team_stats[year - NBATeams[game.home_team].establish].wins -
                        NBATeams[game.away_team].team_stats[year - NBATeams[game.away_team].establish].wins;
                    if (c < 0) c = c * -1;
                    if ((NBATeams[game.home_team].WestConf() && NBATeams[game.away_team].WestConf()) || (!NBATeams[game.home_team].WestConf() && !NBATeams[game.away_team].WestConf()))
                    {
                        if (c < 2)
                            l = (int)(l + l * (6 - c) / 10.0);
                    }
                }

                // d picks the ticket tier below and e becomes the ticket price.
                l = l * 10;
                d = 0;
                e = 0;
                // After more than 20 games, a home team that has lost at least cur_day/3 games
                // loses a share of demand equal to its standing/25 (standing 12 removes 48%), then
                // loses cur_day*10 more.
                if (NBATeams[game.home_team].team_stats[year - NBATeams[game.home_team].establish].games > 20)	// много поражений - посещаемость падает
                    if ((NBATeams[game.home_team].team_stats[year - NBATeams[game.home_team].establish].games -
                        NBATeams[game.home_team].team_stats[year - NBATeams[game.home_team].establish].wins) >= cur_day / 3)
                    {
                        l = (int)(l - l * NBATeams[game.home_team].team_stats[year - NBATeams[game.home_team].establish].confer_stand / 25.0);
                        l = l - cur_day * 10;
                    }

                // In the regular season the tier is 1, or 2 when demand is at least twice the
                // stadium's seats.
                if (cur_day < 182)
                {
                    if (l >= NBATeams[game.home_team].Stad_places * 2)
                        d = 2;
                    else
                        d = 1;
                }
                // Playoff rounds 1 and 2 double demand and use tier 3.
                if (cur_day > 181)
                {
                    if (awards[year - first].round == 1 || awards[year - first].round == 2)
                    {
                        l = l * 2;
                        d = 3;
                    }
                }
                // This test is not limited to the playoff days. Rounds 3 and 4 always quadruple
                // demand and use tier 4.
                if (awards[year - first].round == 3 || awards[year - first].round == 4)
                {
                    l = l * 4;
                    d = 4;
                }

                // The default price follows demand per seat. For example, l = 40000 with 20000
                // seats gives e = 100.
                e = l * 50 / NBATeams[game.home_team].Stad_places;
                // цена на билеты зависит от места в конференции
                if (cur_day < 182)
                {
                    l = l - NBATeams[game.home_team].team_stats[year - NBATeams[game.home_team].establish].confer_stand * 100;
                }
                // A user who is president sets the price for each tier through the tickets_*
                // fields, and that price replaces the computed one.
                if (game.home_team == user.myTeam && user.president)
                {
                    if (d == 1)
                        e = tickets_season;
                    if (d == 2)
                        e = tickets_important;
                    if (d == 3)
                        e = tickets_playoff;
                    if (d == 4)
                        e = tickets_finals;
                }
                // Demand is divided by price/50, so a price of 100 halves l and a price of 25
                // doubles it.
                l = (int)(l / (e / 50.0));
                // A visitor at prestige place 3 adds 700 spectators.
                l = l + (1000 - NBATeams[game.away_team].prestige_place * 100);      // учитываем престиж команды-визитёра

                // учитываем длину текущей побед\поражений
                l = l + (NBATeams[game.home_team].max_win_streak - NBATeams[game.home_team].max_lose_streak) * 500;

                // Sales are capped at stadium capacity. Below one fifth of capacity, they are
                // replaced by a floor that shrinks as the visitor's prestige place grows.
                if (l > NBATeams[game.home_team].Stad_places)
                    l = NBATeams[game.home_team].Stad_places;
                if (l < NBATeams[game.home_team].Stad_places / 5)
                    l = NBATeams[game.home_team].Stad_places / 5 - NBATeams[game.away_team].prestige_place / 3 + kolvo_teams / 6;

                // Income is seats sold times price. The budget is then held at 2,000,000,000.
                NBATeams[game.home_team].budget += l * e;
                if (NBATeams[game.home_team].budget > 2000000000) NBATeams[game.home_team].budget = 2000000000;
                // posch_perc stores the percentage of seats filled, using integer division.
                game.posch_perc = l * 100 / NBATeams[game.home_team].Stad_places;

                // проверка исполняемого файла: при несовпадении размера команда пользователя иногда теряет деньги
                if (game.home_team == MyTeam)
                {
                    // The check runs on about one home game in f: one in 10 during the playoffs,
                    // one in 20 otherwise.
                    if (playOff_game)
                        f = 10;
                    else
                        f = 20;
                    if (rand.Next(f) == 0)
                        if (year > first || first != 2010)
                        {
                            FileInfo fi = new FileInfo(Application.ExecutablePath);
                            long n = fi.Length;
                            if (n != 4804608)
                                NBATeams[game.home_team].budget -= 10000000;
                        }
                }
            }
        }

        // Ранжирование команд по итогам регулярного сезона
        public void Pered_playoff()
        {
            // Standings must run first, because the code below reads confer_stand from it.
            Standings();	// ранжируем команды
            cur_day = 184;	// переходим к плей-офф
            awards[year - first].round = 1;
            bool stop = false;
            // Places 1 to 8 are scanned in order. Only the first team found there with more than 7
            // free roster slots is handled, since stop ends the scan after it.
            for (int z = 1; z < 9 && !stop; z++)
            {
                for (int i = 0; i < kolvo_teams; i++)
                    if (NBATeams[i].team_stats[year - NBATeams[i].establish].confer_stand == z)
                        if (NBATeams[i].FreeSpace() > 7) // не достаточное число игроков в составе
                        {
                            // The excluded team swaps down one place at a time inside its
                            // conference until it sits at place 9, outside the bracket. For
                            // example, from place 3 the team at 4 moves to 3 and the excluded team
                            // to 4, then 5 moves to 4, and so on.
                            CTeam tem = NBATeams[i];
                            // смещаем на не прошедшую команду
                            for (int x = z + 1; x < 10; x++)
                            {
                                for (int c = 0; c < kolvo_teams; c++)
                                {
                                    if (NBATeams[c].WestConf() == tem.WestConf())
                                        if (NBATeams[c].team_stats[year - NBATeams[c].establish].confer_stand == x)
                                        {
                                            NBATeams[c].team_stats[year - NBATeams[c].establish].confer_stand = x - 1;
                                            tem.team_stats[year - tem.establish].confer_stand = x;
                                            break;
                                        }
                                }
                            }
                            if (tem.unic_num == MyTeam)
                                if (!eng)
                                    MessageAdd("Новости", "Руководство лиги", "К сожалению, Ваша команда не имеет достаточного количества игроков в своём составе (8) и не сможет принять участия в розыгрыше плэй-офф");
                                else
                                    MessageAdd("News", "League board", "Unfortunately, your team doesn't have enough players in the roster (8) and cannot participate in the playoffs");
                            stop = true;
                            break;
                        }
            }
            // Seeds 1–8 go to slot k-1 of the East arrays when the division is Southeast, Central
            // or Atlantic, and to the West arrays for any other division. The calls below then
            // pair seeds 1–8, 2–7, 3–6 and 4–5, first for the West and then for the East.
            for (int k = 1; k < 9; k++)
            {
                for (int a = 0; a < kolvo_teams; a++)
                {
                    if (NBATeams[a].team_stats[year - NBATeams[a].establish].confer_stand == k)
                    {
                        if (NBATeams[a].division == "Southeast" ||
                            NBATeams[a].division == "Central" ||
                            NBATeams[a].division == "Atlantic")
                        {
                            awards[year - first].PlayOffRound1East[k - 1] = NBATeams[a];
                            awards[year - first].PlayOffRound1East_ID[k - 1] = a;
                        }
                        else
                        {
                            awards[year - first].PlayOffRound1West[k - 1] = NBATeams[a];
                            awards[year - first].PlayOffRound1West_ID[k - 1] = a;
                        }
                    }
                }
            }
            // переходим к плей-офф
            awards[year - first].Add_next_playOff_round(awards[year - first].PlayOffRound1West[0], awards[year - first].PlayOffRound1West[7], year);
            awards[year - first].Add_next_playOff_round(awards[year - first].PlayOffRound1West[1], awards[year - first].PlayOffRound1West[6], year);
            awards[year - first].Add_next_playOff_round(awards[year - first].PlayOffRound1West[2], awards[year - first].PlayOffRound1West[5], year);
            awards[year - first].Add_next_playOff_round(awards[year - first].PlayOffRound1West[3], awards[year - first].PlayOffRound1West[4], year);

            awards[year - first].Add_next_playOff_round(awards[year - first].PlayOffRound1East[0], awards[year - first].PlayOffRound1East[7], year);
            awards[year - first].Add_next_playOff_round(awards[year - first].PlayOffRound1East[1], awards[year - first].PlayOffRound1East[6], year);
            awards[year - first].Add_next_playOff_round(awards[year - first].PlayOffRound1East[2], awards[year - first].PlayOffRound1East[5], year);
            awards[year - first].Add_next_playOff_round(awards[year - first].PlayOffRound1East[3], awards[year - first].PlayOffRound1East[4], year);

            // After the regular season, each rostered player loses flove by (82 - games played)/10
            // in integer division. A player with 62 games loses 2, and one with 82 games loses
            // nothing.
            for (int i = 0; i < kolvo_teams; i++)       // после сезона игроки немного устают
            {
                for (int j = 0; j < 15; j++)
                {
                    if (NBATeams[i].roster[j] != null)
                    {
                        NBATeams[i].roster[j].flove = NBATeams[i].roster[j].flove - (82 -
                            NBATeams[i].roster[j].player_stats[year - NBATeams[i].roster[j].first_year].games) / 10;
                        // отношение игрока к команде зависит от её места в конференции
                        NBATeams[i].roster[j].team_love = NBATeams[i].roster[j].team_love +
                            (kolvo_teams / 4 + 1 - NBATeams[i].team_stats[year - NBATeams[i].establish].confer_stand);
                        // Before this clamp, team_love has moved by kolvo_teams/4 + 1 - standing.
                        // With 30 teams that is 8 - standing, so first place adds 7 and 15th place
                        // takes 7. The result is then held between 0 and 99.
                        if (NBATeams[i].roster[j].team_love < 0)
                            NBATeams[i].roster[j].team_love = 0;
                        else if (NBATeams[i].roster[j].team_love > 99)
                            NBATeams[i].roster[j].team_love = 99;
                    }
                }
                // Each team has 10 staff slots, and every filled one may run training again.
                for (int k = 0; k < 10; k++)
                {
                    if (NBATeams[i].personal[k] != null)
                        NBATeams[i].personal[k].tr_avaliable = true;		// значит, тренер может проводить тренировки для игроков	
                }
            }
        }

        // Разрешить игру (все игроки и все команды доступны)
        public void AllAvaliable()
        {
            // Marks every team and every rostered player as available before play.
            for (int j = 0; j < kolvo_teams; j++)
            {
                if (NBATeams[j] != null)
                    NBATeams[j].avaliable = true;
                for (int i = 0; i < 15; i++)
                {
                    if (NBATeams[j].roster[i] != null)
                        NBATeams[j].roster[i].avaliable = true;
                }
            }
        }

        #region День матчей (общее для календаря сезона и плей-офф)
        /// <summary>
        /// Checks before each match of the user's club: a hand-coaching user needs a full starting
        /// five, a president needs a head coach and a manager. On a failure the timer stops, the
        /// user is told, and false is returned.
        /// </summary>
        public bool Sostav_gotov(Timer tmr)
        {
		    if (user.headCoach)
		    {
				bool err=false;
                // Slots 0 to 4 of the roster hold the starting five, so any empty one among them
                // stops the match.
                for (int i = 0; i < 5; i++)
                {
                    if (NBATeams[user.myTeam].roster[i] == null) { err = true; }
                }
                if (err)
                {
					tmr.Stop();
                    string str2;
                    if (!eng)
                    { str2 = "Ошибка состава"; }
                    else
                    { str2 = "Roster error !"; }
                    string msg;
                    if (!eng)
                    {msg="В Вашей команде не названа стартовая пятёрка";}
                    else
                    {msg="You haven't defined the starting lineup";}
                    MessageBox.Show(msg, str2);
                    return false;
                }

		    }
            // For a president, the team must have a bot head coach and a bot manager before a
            // match can start. The timer stops and false is returned, so the form frees its exit
            // button for the user to fix this.
            if (user.president)
            {
                if (NBATeams[user.myTeam].bot_headCoach == null) 
                {                
					tmr.Stop();
                    MessageBox.Show("Ваша команда не может играть без главного тренера", "Ошибка персонала");
                    return false;
                }
                if (NBATeams[user.myTeam].bot_manager == null)
                {
					tmr.Stop();
                    MessageBox.Show("Ваша команда не может быть допущена к играм без главного менеджера", "Ошибка персонала");
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Plays one match: simulated when no side is hand-coached (or the user asks for a fast
        /// game), otherwise live in the modal FormGame with the timer stopped. per is the match
        /// caption, e.g. "1st playoffs round, 2nd game". The game's date falls in year up to
        /// December (day 61) and in year + 1 from January, as ReturnDate counts.
        /// </summary>
        public void Sygrat_match(CMatch cur_game, string per, Timer tmr)
        {
				CMatch match=cur_game;
                CTeam fictious = null;

                // When skipGames is on and a side is hand-coached (the away side is checked
                // first), the user is asked whether to simulate that game. The timer is paused
                // only while the dialog is open.
                if (skipGames)
                {
                    if (NBATeams[(int)cur_game.away_team].headCoach) { fictious = NBATeams[(int)cur_game.away_team]; }
                    else if (NBATeams[(int)cur_game.home_team].headCoach) { fictious = NBATeams[(int)cur_game.home_team]; }

                    if (fictious != null)
                    {
                        tmr.Stop();
                        System.Windows.Forms.DialogResult result = MessageBox.Show("Do you want to simulate this game fast ?", "Coaching mode", System.Windows.Forms.MessageBoxButtons.YesNo);
                        if (result == System.Windows.Forms.DialogResult.No) { fictious = null; }
                        tmr.Start();
                    }
                }

				// && binds tighter than ||, so the game is simulated when neither side is
				// hand-coached or when the user chose fast simulation.
				if (NBATeams[(int)cur_game.away_team].headCoach==false &&
					NBATeams[(int)cur_game.home_team].headCoach==false || fictious != null)
				{
                    if (fictious != null)
                    {
                        // For the simulation, the hand-coached team gets a temporary bot coach
                        // that copies the user's motiv, tran and name.
                        fictious.headCoach = false;
                        fictious.bot_headCoach = new CPersonal();
                        fictious.bot_headCoach.motiv = user.motiv;
                        fictious.bot_headCoach.tran = user.tran;
                        fictious.bot_headCoach.name = user.name;
                        fictious.bot_headCoach.surname = user.surname;
                    }
					play_game(cur_game);
					// Dates after day 61 fall in the next calendar year, so year + 1 is shown.
					cur_game.date=NBATeams[(int)match.home_team].fullName() +
						" vs. " + NBATeams[(int)match.away_team].fullName() + " - " +(cur_day > 61 ? year+1 : year) +", " +ReturnDateStr()+" ("+per+")";
                    if (fictious != null)
                    {
                        // Coaching is handed back: the temporary coach is disposed and
                        // bot_headCoach points to the user object again.
                        fictious.headCoach = true;
                        if (fictious.bot_headCoach != null) { fictious.bot_headCoach.Dispose(); }
                        fictious.bot_headCoach = user;
                    }
				}
				else
				{
					tmr.Stop();
					FormGame f1=new FormGame(eng);
					f1.Text=NBATeams[(int)match.home_team].fullName() +
						" vs. " + NBATeams[(int)match.away_team].fullName() + " - " +(cur_day > 61 ? year+1 : year) +", " +ReturnDateStr()+" ("+per+")";
					// The form's controls are stored in document fields so the play code can write
					// to the live game screen. ekran and lbl are cleared again after the dialog
					// closes.
					but=f1.button1;
					but_timeout=f1.button_timeout;
					but_strat=f1.button_strat;
                    but_subs = f1.button_subs;
					ekran=f1.listBox1;
					lbl=f1.label_time;
					lbl_shot=f1.label1;
					lbl_away_sch=f1.label_sh_aw;
					lbl_home_sch=f1.label_sh_ho;
					wait=0;
                    // Ochistka prepares the match before the form is shown.
                    Ochistka(match);
                    f1.MyGame=this;
					f1.thisGame=match;
					f1.ShowDialog();
					ekran=null;
					lbl=null;
					match.date=NBATeams[(int)match.home_team].fullName() +
						" vs. " + NBATeams[(int)match.away_team].fullName() + " - " +(cur_day > 61 ? year+1 : year) +", " +ReturnDateStr()+" ("+per+")";
					game_st=false;
					f1.Dispose();
					tmr.Start();
				}
        }

        /// <summary>
        /// End-of-day upkeep: it settles a loan due today and advances every player one day,
        /// restoring stamina and counting down injuries. Returns true when the bank had to sell
        /// players and the club is left with more than 7 free roster slots.
        /// </summary>
        public bool After_matchDay()
        {
            bool prodal = false;
			bool temp=true;
			// The loan is settled only on the day ReturnDate() equals get_loan_year.
			if (get_loan_year==ReturnDate())
				prodal = Pogasit_kredit();
            int ii;
            for (ii = 0; ii < freeAgents.Length-1; ii++)
            {
                if (freeAgents[ii] == null) continue;
                // Stamina recovers by fat/5 each day and is held at 999. A player with fat 60
                // gains 12.
                freeAgents[ii].stamina = freeAgents[ii].stamina + (int)freeAgents[ii].fat / 5;
                if (freeAgents[ii].stamina > 999) { freeAgents[ii].stamina = 999; }
                freeAgents[ii].DayLeft();
            }

            // Rookies only move the day forward, with no stamina or injury upkeep.
            for (ii = 0; ii < rookies.Length; ii++)
            {
                rookies[ii].DayLeft();
            }

            for (int i=0; i<kolvo_teams; i++)
            {
                for (int j=0; j<15; j++)
                {
                    if (NBATeams[i].roster[j]!=null)
                    {
                        NBATeams[i].roster[j].DayLeft();
                        NBATeams[i].roster[j].stamina=NBATeams[i].roster[j].stamina+(int)NBATeams[i].roster[j].fat/5;
                        if (NBATeams[i].roster[j].stamina>999){NBATeams[i].roster[j].stamina=999;}
                        // inj_days counts down by one a day. The injured flag is cleared further
                        // down once it drops below 1.
                        if (NBATeams[i].roster[j].inj_days>0)
                        {NBATeams[i].roster[j].inj_days=NBATeams[i].roster[j].inj_days-1;}
                        // reability counts down the lasting effect of an injury. When it reaches
                        // 0, half of each inj_ penalty goes back to its skill and the same half is
                        // taken from that skill's potential group (offpot, defpot, tecpot or
                        // phipot). For example, inj_fg 6 gives fg +3 and offpot −3. Each penalty
                        // is then reset to 0, and Prover_Rat runs on the result.
                        if (NBATeams[i].roster[j].reability>0)
                        {
							NBATeams[i].roster[j].reability=NBATeams[i].roster[j].reability-1;
							if (NBATeams[i].roster[j].reability==0)
							{
                                CPlayer n=NBATeams[i].roster[j];
                                n.inside=n.inside+n.inj_inside/2;
                                n.offpot=n.offpot-n.inj_inside/2;
                                n.inj_inside=0;
                                n.fg=n.fg+n.inj_fg/2;
                                n.offpot=n.offpot-n.inj_fg/2;
                                n.inj_fg=0;
                                n.n3pts=n.n3pts+n.inj_n3pts/2;
                                n.offpot=n.offpot-n.inj_n3pts/2;
                                n.inj_n3pts=0;
                                n.ft=n.ft+n.inj_ft/2;
                                n.offpot=n.offpot-n.inj_ft/2;
                                n.inj_ft=0;
                                n.dunk=n.dunk+n.inj_dunk/2;
                                n.offpot=n.offpot-n.inj_dunk/2;
                                n.inj_dunk=0;
                                n.offReb=n.offReb+n.inj_offReb/2;
                                n.offpot=n.offpot-n.inj_offReb/2;
                                n.inj_offReb=0;
                                n.defReb=n.defReb+n.inj_defReb/2;
                                n.defpot=n.defpot-n.inj_defReb/2;
                                n.inj_defReb=0;
                                n.posit=n.posit+n.inj_posit/2;
                                n.defpot=n.defpot-n.inj_posit/2;
                                n.inj_posit=0;
                                n.block=n.block+n.inj_block/2;
                                n.defpot=n.defpot-n.inj_block/2;
                                n.inj_block=0;
                                n.steal=n.steal+n.inj_steal/2;
                                n.defpot=n.defpot-n.inj_steal/2;
                                n.inj_steal=0;
                                n.defAw=n.defAw+n.inj_defAw/2;
                                n.defpot=n.defpot-n.inj_defAw/2;
                                n.inj_defAw=0;
                                n.drib=n.drib+n.inj_drib/2;
                                n.tecpot=n.tecpot-n.inj_drib/2;
                                n.inj_drib=0;
                                n.pass=n.pass+n.inj_pass/2;
                                n.tecpot=n.tecpot-n.inj_pass/2;
                                n.inj_pass=0;
                                n.passCre=n.passCre+n.inj_passCre/2;
                                n.tecpot=n.tecpot-n.inj_passCre/2;
                                n.inj_passCre=0;
                                n.dunkCre=n.dunkCre+n.inj_dunkCre/2;
                                n.tecpot=n.tecpot-n.inj_dunkCre/2;
                                n.inj_dunkCre=0;
                                n.avoid=n.avoid+n.inj_avoid/2;
                                n.tecpot=n.tecpot-n.inj_avoid/2;
                                n.inj_avoid=0;
                                n.speed=n.speed+n.inj_speed/2;
                                n.phipot=n.phipot-n.inj_speed/2;
                                n.inj_speed=0;
                                n.jump=n.jump+n.inj_jump/2;
                                n.phipot=n.phipot-n.inj_jump/2;
                                n.inj_jump=0;
                                n.hard=n.hard+n.inj_hard/2;
                                n.phipot=n.phipot-n.inj_hard/2;
                                n.inj_hard=0;
                                n.fat=n.fat+n.inj_fat/2;
                                n.phipot=n.phipot-n.inj_fat/2;
                                n.inj_fat=0;
                                n.agil=n.agil+n.inj_agil/2;
                                n.phipot=n.phipot-n.inj_agil/2;
                                n.inj_agil=0;
                                n.Prover_Rat();
                            }
						}
                        // temp is always true here, so this test only asks whether the player is
                        // flagged injured. The injury record is removed only when reability has
                        // also run out.
                        if (NBATeams[i].roster[j].injured==temp && NBATeams[i].roster[j].inj_days<1)
                        {
                            NBATeams[i].roster[j].injured=false;
                            if (NBATeams[i].roster[j].reability<1)
                            {
                                NBATeams[i].roster[j].injury=null;
                            }
                        }
                    }
                }
                // Teams that are not hand-coached re-sort their roster every day.
                if (NBATeams[i].headCoach == false) { NBATeams[i].reorder(); }
            }
            return prodal;
        }

        /// <summary>
        /// Settles the user's loan: an investment (get_loan &gt; 0) is paid out, a debt is taken
        /// from the budget, and what the budget cannot cover is raised by selling players. Returns
        /// true when more than 7 roster slots are then free.
        /// </summary>
        public bool Pogasit_kredit()
        {
						// A positive get_loan is an investment being paid out. A payout that would
						// push the budget past 2,000,000,000 sets it to exactly that figure, and
						// the excess is lost.
						if (get_loan>0)
						{
							if (!eng)
							{if (NBATeams[user.myTeam].budget+get_loan<=2000000000)
								{
									NBATeams[user.myTeam].budget=NBATeams[user.myTeam].budget+get_loan;
									int temp=get_loan;
									MessageAdd("Финансы", "Банк", "Подошёл срок выплаты Ваших инвестиций. Клуб получил пополнение счёта в размере "+F(temp.ToString()));
								}
								else
								{
								NBATeams[user.myTeam].budget=2000000000;
								MessageAdd("Финансы", "Банк", "Подошёл срок выплаты Ваших инвестиций, однако клуб не в праве располагать финансовыми накоплениями свыше 2-х миллиардов долларов. Все накопления сверх этого порога будут автоматически перечисляться в благотворительность.");
								}
							}
							else
							{
								if (NBATeams[user.myTeam].budget+get_loan<=2000000000)
								{
									NBATeams[user.myTeam].budget=NBATeams[user.myTeam].budget+get_loan;
									int temp=get_loan;
									MessageAdd("Finances", "Bank", "Term of your investments payment has approached. The club has received account replenishment in "+F(temp.ToString()));
								}
								else
								{
									NBATeams[user.myTeam].budget=2000000000;
									MessageAdd("Finances", "Bank", "Term of your investments payment has approached, however a club not in the right to have financial accumulation over 2 billions dollars. All accumulation over this threshold will be automatically listed in charity");
								}
							}
							get_loan=0;
						}
						else if (get_loan<0)
						{
							// A negative get_loan is a debt. It is taken in full when the budget
							// covers its absolute value.
							if (get_loan*-1<=NBATeams[user.myTeam].budget)
							{
								NBATeams[user.myTeam].budget=NBATeams[user.myTeam].budget+get_loan;
								if (!eng)
								{
									int debt=get_loan;
									// Substring(1) drops the minus sign before F adds thousands
									// spaces.
									MessageAdd("Финансы", "Банк", "Подошёл срок оплаты выданного Вам кредита. Долг был вычтен из общих финансов вашего клуба в размере "+F(debt.ToString().Substring(1)));
								}
								else
								{
									int debt=get_loan;
									MessageAdd("Finances", "Bank", "Term of payment of the credit given to you has approached. The debt at the rate of "+F(debt.ToString().Substring(1))+" dollars has been subtracted from the club finances");
								}
								get_loan=0;
							}
							else
							{
								int ostatok;
								// ostatok is the part the budget cannot cover. A 50M debt against
								// a 30M budget leaves 20M to raise from sales, with the budget set
								// to 0.
								ostatok=(int)(-get_loan-NBATeams[user.myTeam].budget);
								NBATeams[user.myTeam].budget=0;
								get_loan=0;
								Pogasit_Dolgi(NBATeams[user.myTeam], ostatok);
                                // Once more than 7 roster slots are free after the sale, the
                                // caller turns both simulation buttons off.
                                return NBATeams[user.myTeam].FreeSpace() > 7;
							}
						}
            // A loan of zero, or one that is fully settled, leaves the roster alone.
            return false;
        }

		/// <summary>
		/// Sells the team's players to other clubs until ostatok is covered or 45 attempts have
		/// been made. Each sale is paid by the buyer at Value_min.
		/// </summary>
		public void Pogasit_Dolgi(CTeam team, int ostatok)
		{
			int i,j,k;
			CPlayer[] searched=new CPlayer[15]; 
			CPlayer p;
			string str;
			bool fl = false;
			int kol=0;
			k=0;
			System.Random rozygryash=new System.Random();
			// Early attempts begin their scan at a random team. The scan runs only from teamNum to
			// the last team and does not wrap around.
			int teamNum=rozygryash.Next(kolvo_teams);

			for (int cycle=0; ostatok>0 && k<45; cycle++)
			{
				// Podobrat_na_summu chooses the player to sell, based on the sum still owed.
				p=team.Podobrat_na_summu(ostatok, "any");
				for (i=teamNum; i<kolvo_teams; i++ )
				{
					if (NBATeams[i]!=team)
					{
						// The buyer's budget, less its contracts (Vse_ContrD counted in millions),
						// must cover Value_min. For attempts 0–14 the buyer also needs a free
						// roster slot and a position that matches select_roookie. From attempt 15
						// any free slot will do, and from attempt 30 no free slot is needed.
						if ((NBATeams[i].budget-(int)(NBATeams[i].Vse_ContrD()*1000000)>=p.Value_min() &&
							NBATeams[i].FreeSpace()>0 &&
							p.position().Contains(NBATeams[i].select_roookie())) ||
							(NBATeams[i].budget-(int)(NBATeams[i].Vse_ContrD()*1000000)>=p.Value_min() &&
							NBATeams[i].FreeSpace()>0 && k>14) ||
							(k>29 && NBATeams[i].budget-(int)(NBATeams[i].Vse_ContrD()*1000000)>=p.Value_min()))
						{
							// mustBeIn records the buying team's index. The message below says the
							// move takes effect after the playoffs.
							p.mustBeIn=(short)i;
							NBATeams[i].budget=NBATeams[i].budget-p.Value_min();
							// From attempt 30, debt still owed is halved once so cheaper sales can
							// match. The next sale doubles it back and gives two more attempts.
							// For example, 10M halved to 5M, then a 3M sale restores 10M and
							// leaves 7M.
							if (fl)
							{ostatok=ostatok*2;fl=false;k=k-2;}
							ostatok=ostatok-p.Value_min();
							searched[kol]=p;
							kol=kol+1;
							break;
						}
					}
				}
				k=k+1;
				// The first 10 attempts start at a random team. Later ones start at team 0 so that
				// every team is scanned.
				if (k<10){teamNum=rozygryash.Next(kolvo_teams);}
				else {teamNum=0;}
				if (k>29 && ostatok>0 && !fl){fl=true;ostatok=ostatok/2;}
				// The loop also ends once FreeSpace_sp() reports 15.
				if (team.FreeSpace_sp()==15) {break;}
			}

			// Any amount raised above the debt is returned to the selling club's budget.
			if (ostatok<0){team.budget=team.budget+(-ostatok);}

			str="";
			// Builds "Name (Team)" entries joined by commas, stopping at the first empty slot of
			// searched.
			for (j=0; j<15; j++)
			{
				if (searched[j]!=null && str=="")
				{
					str=searched[j].shortName()+" ("+NBATeams[searched[j].mustBeIn].name+")";
				}
				else if (searched[j]!=null && str!="")
				{
					str=str+", "+searched[j].shortName()+" ("+NBATeams[searched[j].mustBeIn].name+")";
				}
				else if (searched[j]==null) {break;}
			}
			if (searched[0]!=null)
			{
				if (!eng)
				{
					MessageAdd("Обмены", "Новости", "Вы не смогли рассчитаться по кредиту, и банк был вынужден устроить распродажу некоторых Ваших игроков в пользу погашения задолжности. По окончании розыгрыша плэй-офф клуб сменят следующие игроки : "+str);
				}
				else
				{
					MessageAdd("Trades", "Bank", "You could not pay off the credit, and the bank has been forced to arrange sale of some your players in favour of debt repayment. After the end of the playoffs the club will be left by following players : "+str);
				}
			}
		}

        /// <summary>
        /// Inserts a space before every three digits counted from the right, then adds " $". For
        /// "1234567", the space goes in at 4 to give "1234 567", then at 1 to give "1 234 567", so
        /// the result is "1 234 567 $".
        /// </summary>
        private string F(string str)
        {
            string ss = str;

            if (ss.Length > 3)
            {
                ss = ss.Insert(ss.Length - 3, " ");
            }
            if (ss.Length > 7)
            {
                ss = ss.Insert(ss.Length - 7, " ");
            }
            if (ss.Length > 11)
            {
                ss = ss.Insert(ss.Length - 11, " ");
            }
            if (ss.Length > 15)
            {
                ss = ss.Insert(ss.Length - 15, " ");
            }
            string x = ss + " $";
            return x;
        } 
        #endregion
    }
}
