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
            // The signed player leaves the pool. The array is then rebuilt one element shorter, so
            // free-agent indices after ind shift down by one and any index the caller kept is
            // stale.
            NBATeams[t].add_player(freeAgents[ind], 1);     // подписываем игрока
            freeAgents[ind] = null;                         // помечаем игрока как подписавшегося
            int a, b;
            // The new length assumes the slot nulled above is the only null in the array.
            CPlayer[] temp = new CPlayer[freeAgents.Length - 1];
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
            // Offers are regenerated only after the pool is compacted, so they see the shortened
            // list.
            GiveForPlayerForTeam(t, NBATeams[t], false);    // генерируем предложения свободным агентам
        }

        // Подписать свободного тренера
        public void PerstoTeam(CPersonal pl, int t)
        {
            int a, b;
            // 1000 marks "not found". The coach is matched by reference, so an equal copy will not
            // match.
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
                // len stays the same and the array is rebuilt with the same members.
                if (NBATeams[t].add_personal(freePerconal[x]))
                {
                    freePerconal[x] = null;             // освобождаем элемент массива в исходном списке
                    len--;
                }
                CPersonal[] temp = new CPersonal[len];  // новый массив
                x_freePerconal--;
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
            for (int i = 0; i < kolvo_teams; i++)
            {
                NBATeams[i].Sixthi(year);               // начисляем
            }
        }

        // Рассчитать посещаемость домашней игры
        public void Poseschaemost(CMatch game)
        {
            int l;
            // Attendance and income are computed only for home teams with index 41 or below. Other
            // games leave budget and posch_perc untouched.
            if (game.home_team <= 41)
            {
                l = 0;
                int a, b, c, d, e, f;
                int k = 0;
                // Up to 15 roster slots per team. Away players add their flove to the base. Each
                // point of away-player flove above 89 adds 500 more, so a 95 player adds 95 +
                // 3000.
                for (int i = 0; i < 15; i++)     // считаем общий показатель "любви"
                {
                    if (NBATeams[game.home_team].roster[i] != null)
                        l = l + NBATeams[game.home_team].roster[i].flove;
                    if (NBATeams[game.away_team].roster[i] != null)
                    {
                        l = l + NBATeams[game.away_team].roster[i].flove;
                        k = k + NBATeams[game.away_team].roster[i].flove;
                    }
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

                // Late in the season, close same-conference races raise demand. For days 152-161 a
                // win gap of 1 gives +30%. For days 162-171 a gap of 1 gives +40%. For days
                // 172-181 a gap of 0 gives +60%. Each window needs a smaller gap, and it pays
                // more.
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

                // Demand is scaled up here, before the losing-record penalty, the tier choice and
                // the price, so the later per-seat comparisons work on this scale.
                l = l * 10;
                d = 0;
                e = 0;
                // The penalty applies only after 20 games, when losses are at least a third of
                // cur_day. It cuts 4% per conference place and then subtracts a further cur_day *
                // 10.
                if (NBATeams[game.home_team].team_stats[year - NBATeams[game.home_team].establish].games > 20)	// много поражений - посещаемость падает
                    if ((NBATeams[game.home_team].team_stats[year - NBATeams[game.home_team].establish].games -
                        NBATeams[game.home_team].team_stats[year - NBATeams[game.home_team].establish].wins) >= cur_day / 3)
                    {
                        l = (int)(l - l * NBATeams[game.home_team].team_stats[year - NBATeams[game.home_team].establish].confer_stand / 25.0);
                        l = l - cur_day * 10;
                    }

                // Ticket tiers: d = 1 is a regular game, and d = 2 is a game where demand reaches
                // twice the seats. d = 3 is a playoff round 1 or 2 game, which doubles demand. d =
                // 4 is a round 3 or 4 game, which quadruples it.
                if (cur_day < 182)
                {
                    if (l >= NBATeams[game.home_team].Stad_places * 2)
                        d = 2;
                    else
                        d = 1;
                }
                if (cur_day > 181)
                {
                    if (awards[year - first].round == 1 || awards[year - first].round == 2)
                    {
                        l = l * 2;
                        d = 3;
                    }
                }
                // The check for rounds 3 and 4 does not look at cur_day, unlike the tier checks
                // above it.
                if (awards[year - first].round == 3 || awards[year - first].round == 4)
                {
                    l = l * 4;
                    d = 4;
                }

                // Default price follows demand per seat. For example, l = 40000 with 20000 seats
                // gives e = 100.
                e = l * 50 / NBATeams[game.home_team].Stad_places;
                // цена на билеты зависит от места в конференции
                if (cur_day < 182)
                {
                    l = l - NBATeams[game.home_team].team_stats[year - NBATeams[game.home_team].establish].confer_stand * 100;
                }
                // A user team run by its president uses the user's own ticket price for the tier
                // in place of the computed one.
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
                // Demand falls in proportion to price over 50. With the example above, 40000 /
                // (100 / 50) = 20000.
                l = (int)(l / (e / 50.0));
                l = l + (1000 - NBATeams[game.away_team].prestige_place * 100);      // учитываем престиж команды-визитёра

                // учитываем длину текущей побед\поражений
                l = l + (NBATeams[game.home_team].max_win_streak - NBATeams[game.home_team].max_lose_streak) * 500;

                // Attendance is capped at capacity. Below one fifth of capacity it is replaced by
                // a floor based on capacity, away prestige and league size, so a few fans always
                // come.
                if (l > NBATeams[game.home_team].Stad_places)
                    l = NBATeams[game.home_team].Stad_places;
                if (l < NBATeams[game.home_team].Stad_places / 5)
                    l = NBATeams[game.home_team].Stad_places / 5 - NBATeams[game.away_team].prestige_place / 3 + kolvo_teams / 6;

                // Income is spectators times price. The budget is capped at 2,000,000,000 to stay
                // inside the int range.
                NBATeams[game.home_team].budget += l * e;
                if (NBATeams[game.home_team].budget > 2000000000) NBATeams[game.home_team].budget = 2000000000;
                // Stored as a whole percent of seats filled.
                game.posch_perc = l * 100 / NBATeams[game.home_team].Stad_places;

                // проверка исполняемого файла: при несовпадении размера команда пользователя иногда теряет деньги
                if (game.home_team == MyTeam)
                {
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
            Standings();	// ранжируем команды
            // Day 184 is past the cur_day > 181 threshold, so the attendance code treats later
            // games as playoff games.
            cur_day = 184;	// переходим к плей-офф
            awards[year - first].round = 1;
            bool stop = false;
            // Only places 1-8 are checked. The first team found with more than 7 free roster slots
            // drops place by place down to 9, and the team below moves up each step. After that
            // team, checking stops, so one team at most is excluded per call.
            for (int z = 1; z < 9 && !stop; z++)
            {
                for (int i = 0; i < kolvo_teams; i++)
                    if (NBATeams[i].team_stats[year - NBATeams[i].establish].confer_stand == z)
                        if (NBATeams[i].FreeSpace() > 7) // не достаточное число игроков в составе
                        {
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
                                            // The team swaps places one step at a time with the
                                            // next team of its own conference, so places stay
                                            // unique within the conference.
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
            for (int k = 1; k < 9; k++)
            {
                for (int a = 0; a < kolvo_teams; a++)
                {
                    if (NBATeams[a].team_stats[year - NBATeams[a].establish].confer_stand == k)
                    {
                        // These three divisions make up the East. Every other division is seeded
                        // into the West.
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
            // First-round pairs are seeded 1v8, 2v7, 3v6 and 4v5 within each conference. Index k -
            // 1 holds place k.
            awards[year - first].Add_next_playOff_round(awards[year - first].PlayOffRound1West[1], awards[year - first].PlayOffRound1West[6], year);
            awards[year - first].Add_next_playOff_round(awards[year - first].PlayOffRound1West[2], awards[year - first].PlayOffRound1West[5], year);
            awards[year - first].Add_next_playOff_round(awards[year - first].PlayOffRound1West[3], awards[year - first].PlayOffRound1West[4], year);

            awards[year - first].Add_next_playOff_round(awards[year - first].PlayOffRound1East[0], awards[year - first].PlayOffRound1East[7], year);
            awards[year - first].Add_next_playOff_round(awards[year - first].PlayOffRound1East[1], awards[year - first].PlayOffRound1East[6], year);
            awards[year - first].Add_next_playOff_round(awards[year - first].PlayOffRound1East[2], awards[year - first].PlayOffRound1East[5], year);
            awards[year - first].Add_next_playOff_round(awards[year - first].PlayOffRound1East[3], awards[year - first].PlayOffRound1East[4], year);

            for (int i = 0; i < kolvo_teams; i++)       // после сезона игроки немного устают
            {
                for (int j = 0; j < 15; j++)
                {
                    if (NBATeams[i].roster[j] != null)
                    {
                        // Players lose flove for games they missed out of 82. Integer division
                        // means 72 games costs 1 point, and 73 or more costs nothing.
                        NBATeams[i].roster[j].flove = NBATeams[i].roster[j].flove - (82 -
                            NBATeams[i].roster[j].player_stats[year - NBATeams[i].roster[j].first_year].games) / 10;
                        // отношение игрока к команде зависит от её места в конференции
                        NBATeams[i].roster[j].team_love = NBATeams[i].roster[j].team_love +
                            (kolvo_teams / 4 + 1 - NBATeams[i].team_stats[year - NBATeams[i].establish].confer_stand);
                        // With 30 teams, team_love changes by 8 minus the place, so 1st place
                        // gives +7 and 15th gives -7. The result is clamped to 0-99.
                        if (NBATeams[i].roster[j].team_love < 0)
                            NBATeams[i].roster[j].team_love = 0;
                        else if (NBATeams[i].roster[j].team_love > 99)
                            NBATeams[i].roster[j].team_love = 99;
                    }
                }
                // Up to 10 staff slots. All coaches may run training again after the season.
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
    }
}
