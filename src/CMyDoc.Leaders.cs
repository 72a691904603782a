using System;
using System.Windows.Forms;

namespace TBM2010
{
    public partial class CMyDoc : IDisposable
    {
        /// <summary>
        /// Fills every leader array in aw with up to 50 ranked strings by repeated selection. For
        /// each rank the whole league is scanned, and the largest value strictly above the running
        /// best wins. That winner is written to slot j and flagged unavailable, so the next scan
        /// finds the next best. Teams and players are ranked in the same scan but independently of
        /// each other. Because every test is strict, a tie goes to the lower team index and, within
        /// a team, to the lower roster slot; the other tied entry takes the following rank. Zero
        /// and negative values are never listed. A slot with no positive candidate left keeps
        /// whatever aw already held. Each list costs 50 × kolvo_teams × 15 roster checks; with 30
        /// teams that is 22,500 per list.
        /// </summary>
        public void Calc_Leaders(CAwards aw, ProgressBar pb)
        {
            // d is the shared parse target for every player per-game value in the method. It is
            // overwritten before use on each non-null roster slot, so it carries no meaning from
            // one slot to the next.
            double d = default(double);
            // cur_day is the play threshold for the season per-game and season percentage lists.
            // Example: on day 45 a player needs s_minutes of at least 450 for a per-game list and
            // at least 45 attempts for a percentage list. From day 180 on, the thresholds stay at
            // 1800 and 180.
            short ShortGame = (short)cur_day;
            if (ShortGame > 180) { ShortGame = 180; } // 'минимальный для списков лидеров' ИНДЕКС ДНЯ для полуггодовика
            // BestTeam and BestPlayer are declared once for the whole method and never reset.
            // After a rank or a list where nothing qualifies, they still refer to an earlier pick.
            // Whether a slot is written therefore depends only on the running values being
            // non-zero, not on these references.
            CTeam BestTeam = default(CTeam); // лидер команд
            CPlayer BestPlayer = default(CPlayer); // лидер игроков
            // Every list below ends with its winners flagged unavailable, and each one is preceded
            // by this call. That way no list starts with flags left over from another. Keep this
            // call-then-loop order when lists are added or moved.
            AllAvaliable();
            #region Очки команд: последний сезон, последние плей-офф

            // Season point totals from points_season(). Totals have no minimum-play rule; any
            // positive value can be ranked.
            for (int j = 0; j < 50; j++) // В 1-50 местах чемпионата (БАЗОВАЯ ЧАСТЬ)
            {
                // Both running maxima restart at zero for each rank, and that is what keeps zero
                // and negative values out of the list.
                double TmpPTS = 0,
                       TmpTmsPTS = default(double);
                for (int i = 0; i < kolvo_teams; i++) // идём по всем командам
                {
                    // team_stats is indexed by years since establish: a team with establish 1980
                    // reads entry 29 in year 2009. year must not be before establish, or the index
                    // goes negative and throws. The j < kolvo_teams guard caps the team list at
                    // one rank per team: with 30 teams, team slots 31 to 50 are never written,
                    // while players can still fill them.
                    if (j < kolvo_teams && NBATeams[i].avaliable && (TmpTmsPTS < NBATeams[i].team_stats[year - NBATeams[i].establish].points_season())) // пока есть места в чемпионате
                    {// иначе следующий десяток будет лучше, если в команде остались доступные игроки
                        BestTeam = NBATeams[i]; // + подходящая команда
                        TmpTmsPTS = NBATeams[i].team_stats[year - NBATeams[i].establish].points_season();
                    }

                    // Each roster has 15 slots and empty ones are null. player_stats is indexed by
                    // years since first_year, the same way team_stats uses establish.
                    for (int n = 0; (n < 15); n++) // по всем ростерам
                        if ((NBATeams[i].roster[n] != null) && // игрок не null
                            (NBATeams[i].roster[n].avaliable) && // подходит по статусам
                            (NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].points_season() > TmpPTS))
                        {
                            BestPlayer = NBATeams[i].roster[n];
                            TmpPTS = NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].points_season();
                        }
                }
                // Slot j is written only when a positive value was found at this rank. The line
                // reads "team name - value" with the double in its default text form, e.g. a total
                // of 8123 shows as "... - 8123".
                if (TmpTmsPTS != 0) { aw.lead_t_total_points[j] = BestTeam.fullName() + " - " + TmpTmsPTS; }
                // myTeam is used as an index into NBATeams to fetch the abbreviation, so it must
                // hold a valid team index. The player line reads "name (abbr) - value".
                if (TmpPTS != 0) { aw.lead_p_total_points[j] = BestPlayer.fullName() + " (" + NBATeams[BestPlayer.myTeam].abbr + ") - " + TmpPTS; }
                // проверки на 'нуль' не позволяют в очередных эшелонах чемпионата получить одни нули
                if (BestTeam != null) { BestTeam.avaliable = false; } // делаем недоступным тех кто уже попал в поставленный ТОП
                // The flag is stored on the player object itself, so a player referenced from two
                // rosters still appears only once in a list.
                if (BestPlayer != null) { BestPlayer.avaliable = false; }
            }
            AllAvaliable();
            // Playoff point totals from points_playoff(). Teams and players with no playoff points
            // stay at zero and are left out, so this list is as short as the playoff field.
            for (int j = 0; j < 50; j++) // В 1-50 местах плей-офф (ДОПОЛНИТЕЛЬНАЯ ЧАСТЬ)
            {
                double TmpPTS = 0,
                       TmpTmsPTS = default(double);
                for (int i = 0; i < kolvo_teams; i++) // идём по всем командам
                {
                    if (j < kolvo_teams && NBATeams[i].avaliable && (TmpTmsPTS < NBATeams[i].team_stats[year - NBATeams[i].establish].points_playoff())) // пока есть места в чемпионате
                    {// иначе следующий десяток будет лучше, если в команде остались доступные игроки
                        BestTeam = NBATeams[i]; // + подходящая команда
                        TmpTmsPTS = NBATeams[i].team_stats[year - NBATeams[i].establish].points_playoff();
                    }

                    for (int n = 0; (n < 15); n++) // по всем ростерам
                        if ((NBATeams[i].roster[n] != null) && // игрок не null
                            (NBATeams[i].roster[n].avaliable) && // подходит по статусам
                            (NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].points_playoff() > TmpPTS))
                        {
                            BestPlayer = NBATeams[i].roster[n];
                            TmpPTS = NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].points_playoff();
                        }
                }
                if (TmpTmsPTS != 0) { aw.leadp_t_total_points[j] = BestTeam.fullName() + " - " + TmpTmsPTS; }
                if (TmpPTS != 0) { aw.leadp_p_total_points[j] = BestPlayer.fullName() + " (" + NBATeams[BestPlayer.myTeam].abbr + ") - " + TmpPTS; }
                // проверки на 'нуль' не позволяют в очечередных эшелонах чемпионата получить одни нули
                if (BestTeam != null) { BestTeam.avaliable = false; } // делаем недоступным тех кто уже попал в поставленный ТОП
                if (BestPlayer != null) { BestPlayer.avaliable = false; }
            }

            AllAvaliable();
            // Season points per game, parsed from text. Teams have no play minimum; players need
            // s_minutes of at least ten times ShortGame.
            for (int j = 0; j < 50; j++) // В 1-50 местах чемпионата СРЕДНЕГО раунда (БАЗОВАЯ ЧАСТЬ))
            {
                double TmpPTS = 0, TmpTmsPTS = default(double),
                       Temp;
                for (int i = 0; i < kolvo_teams; i++) // идём по всем командам
                {
                    // If the text does not parse, TryParse leaves Temp at 0, which cannot beat the
                    // starting maximum. That team is skipped for this rank instead of stopping the
                    // whole method. Parsing follows the current culture's number format.
                    Double.TryParse(NBATeams[i].team_stats[year - NBATeams[i].establish].points_per_game_season(), out Temp);
                    if (j < kolvo_teams && NBATeams[i].avaliable && (TmpTmsPTS < Temp)) // пока есть места в чемпионате
                    {// иначе следующий десяток будет лучше, если в команде остались доступные игроки
                        BestTeam = NBATeams[i]; // + подходящая команда
                        TmpTmsPTS = Temp;
                    }

                    for (int n = 0; (n < 15); n++) // по всем ростерам
                    {
                        // d is refreshed only for a non-null slot; for a null slot it still holds
                        // the previous player's value. That is harmless, because the condition
                        // below rejects null before d is compared.
                        if (NBATeams[i].roster[n] != null) { Double.TryParse(NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].points_per_game_season(), out d); }
                        // A player must both beat the running best and reach the minutes
                        // threshold. With ShortGame at 60 the threshold is 600, so a high scorer
                        // with 500 minutes is passed over for lower averages with enough minutes.
                        if ((NBATeams[i].roster[n] != null) && // игрок не null
                            (NBATeams[i].roster[n].avaliable) && // подходит по статусам
                            (d > TmpPTS) && (NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].s_minutes >= (ShortGame * 10)))
                        {
                            BestPlayer = NBATeams[i].roster[n];
                            TmpPTS = d;
                        }
                    }
                }
                if (TmpTmsPTS != 0) { aw.lead_t_points[j] = BestTeam.fullName() + " - " + TmpTmsPTS; }
                if (TmpPTS != 0) { aw.lead_p_points[j] = BestPlayer.fullName() + " (" + NBATeams[BestPlayer.myTeam].abbr + ") - " + TmpPTS; }
                // проверки на 'нуль' не позволяют в очередных эшелонах чемпионата получить одни нули
                if (BestTeam != null) { BestTeam.avaliable = false; } // делаем недоступным тех кто уже попал в поставленный ТОП
                if (BestPlayer != null) { BestPlayer.avaliable = false; }
            }
            AllAvaliable();
            // Playoff points per game. There is no minutes rule here; a player needs at least one
            // playoff game, plus the date-dependent game minimum tested below.
            for (int j = 0; j < 50; j++) // В 1-50 местах плей-офф СРЕДНЕГО раунда (ДОПОЛНИТЕЛЬНАЯ ЧАСТЬ))
            {
                double TmpPTS = 0,
                       TmpTmsPTS = default(double),
                       Temp;
                short GameCount;
                for (int i = 0; i < kolvo_teams; i++) // идём по всем командам
                {
                    Double.TryParse(NBATeams[i].team_stats[year - NBATeams[i].establish].points_per_game_playoff(), out Temp);
                    if (j < kolvo_teams && NBATeams[i].avaliable && (TmpTmsPTS < Temp)) // пока есть места в чемпионате
                    {// иначе следующий десяток будет лучше, если в команде остались доступные игроки
                        BestTeam = NBATeams[i]; // + подходящая команда
                        TmpTmsPTS = Temp;
                    }

                    for (int n = 0; (n < 15); n++) // по всем ростерам
                    {
                        // Null slots are skipped up front in the playoff scans, so d is always
                        // parsed for the current player before it is compared.
                        if (NBATeams[i].roster[n] == null) { continue; }
                        Double.TryParse(NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].points_per_game_playoff(), out d);
                        // p_games is read once per player and narrowed to short before the tests
                        // below.
                        GameCount = (short)NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].p_games;
                        // Minimum playoff games: the count must be non-zero, and either at least
                        // cur_day - 186 or more than 3. The effective minimum is 1 game up to day
                        // 187, 2 on day 188, 3 on day 189 and 4 from day 190 on. Before day 187
                        // the first test passes for any non-zero count.
                        if (GameCount != 0)
                            if ((GameCount >= (cur_day - 186)) || (GameCount > 3))
                                if (NBATeams[i].roster[n].avaliable && (d > TmpPTS))
                                {
                                    BestPlayer = NBATeams[i].roster[n];
                                    TmpPTS = d;
                                }
                    } // по всем ростерам
                } // по всем командам
                if (TmpTmsPTS != 0) { aw.leadp_t_points[j] = BestTeam.fullName() + " - " + TmpTmsPTS; }
                if (TmpPTS != 0) { aw.leadp_p_points[j] = BestPlayer.fullName() + " (" + NBATeams[BestPlayer.myTeam].abbr + ") - " + TmpPTS; }
                // проверки на 'нуль' не позволяют в очередных эшелонах чемпионата получить одни нули
                if (BestTeam != null) { BestTeam.avaliable = false; } // делаем недоступным тех кто уже попал в поставленный ТОП
                if (BestPlayer != null) { BestPlayer.avaliable = false; }
            }
            #endregion
            #region подборы команд: последний сезон, последние плей-офф
            AllAvaliable();
            // One progress step per statistic group; skipped when no bar is passed. Value is
            // raised by one and set back to 0 at once, so it never accumulates. The raise can
            // therefore only throw, as ProgressBar does for out-of-range values, when Maximum is 0
            // or the bar enters this method already at Maximum.
            if (pb != null) { pb.Value = pb.Value + 1; pb.Value = 0; }
            // Season rebound totals from rebounds_season(), with the same selection and zero rule
            // as the point totals.
            for (int j = 0; j < 50; j++) // В 1-50 местах чемпионата (БАЗОВАЯ ЧАСТЬ)
            {
                double TmpPTS = 0,
                       TmpTmsPTS = default(double);
                for (int i = 0; i < kolvo_teams; i++) // идём по всем командам
                {
                    if (j < kolvo_teams && NBATeams[i].avaliable && (TmpTmsPTS < NBATeams[i].team_stats[year - NBATeams[i].establish].rebounds_season())) // пока есть места в чемпионате
                    {// иначе следующий десяток будет лучше, если в команде остались доступные игроки
                        BestTeam = NBATeams[i]; // + подходящая команда
                        TmpTmsPTS = NBATeams[i].team_stats[year - NBATeams[i].establish].rebounds_season();
                    }

                    for (int n = 0; (n < 15); n++) // по всем ростерам
                        if ((NBATeams[i].roster[n] != null) && // игрок не null
                            (NBATeams[i].roster[n].avaliable) && // подходит по статусам
                            (NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].rebounds_season() > TmpPTS))
                        {
                            BestPlayer = NBATeams[i].roster[n];
                            TmpPTS = NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].rebounds_season();
                        }
                }
                if (TmpTmsPTS != 0) { aw.lead_t_total_rebounds[j] = BestTeam.fullName() + " - " + TmpTmsPTS; }
                if (TmpPTS != 0) { aw.lead_p_total_rebounds[j] = BestPlayer.fullName() + " (" + NBATeams[BestPlayer.myTeam].abbr + ") - " + TmpPTS; }
                // проверки на 'нуль' не позволяют в очечередных эшелонах чемпионата получить одни нули
                if (BestTeam != null) { BestTeam.avaliable = false; } // делаем недоступным тех кто уже попал в поставленный ТОП
                if (BestPlayer != null) { BestPlayer.avaliable = false; }
            }
            AllAvaliable();
            // Playoff rebound totals from rebounds_playoff(). Entries without playoff rebounds
            // stay at zero and are not listed.
            for (int j = 0; j < 50; j++) // В 1-50 местах плей-офф (ДОПОЛНИТЕЛЬНАЯ ЧАСТЬ)
            {
                double TmpPTS = 0,
                       TmpTmsPTS = default(double);
                for (int i = 0; i < kolvo_teams; i++) // идём по всем командам
                {
                    if (j < kolvo_teams && NBATeams[i].avaliable && (TmpTmsPTS < NBATeams[i].team_stats[year - NBATeams[i].establish].rebounds_playoff())) // пока есть места в чемпионате
                    {// иначе следующий десяток будет лучше, если в команде остались доступные игроки
                        BestTeam = NBATeams[i]; // + подходящая команда
                        TmpTmsPTS = NBATeams[i].team_stats[year - NBATeams[i].establish].rebounds_playoff();
                    }

                    for (int n = 0; (n < 15); n++) // по всем ростерам
                        if ((NBATeams[i].roster[n] != null) && // игрок не null
                            (NBATeams[i].roster[n].avaliable) && // подходит по статусам
                            (NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].rebounds_playoff() > TmpPTS))
                        {
                            BestPlayer = NBATeams[i].roster[n];
                            TmpPTS = NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].rebounds_playoff();
                        }
                }
                if (TmpTmsPTS != 0) { aw.leadp_t_total_rebounds[j] = BestTeam.fullName() + " - " + TmpTmsPTS; }
                if (TmpPTS != 0) { aw.leadp_p_total_rebounds[j] = BestPlayer.fullName() + " (" + NBATeams[BestPlayer.myTeam].abbr + ") - " + TmpPTS; }
                // проверки на 'нуль' не позволяют в очечередных эшелонах чемпионата получить одни нули
                if (BestTeam != null) { BestTeam.avaliable = false; } // делаем недоступным тех кто уже попал в поставленный ТОП
                if (BestPlayer != null) { BestPlayer.avaliable = false; }
            }

            AllAvaliable();
            // Season rebounds per game, parsed from text. Teams have no minimum; players need
            // s_minutes of at least ten times ShortGame.
            for (int j = 0; j < 50; j++) // В 1-50 местах чемпионата СРЕДНЕГО раунда (БАЗОВАЯ ЧАСТЬ))
            {
                double TmpPTS = 0, TmpTmsPTS = default(double),
                       Temp;
                for (int i = 0; i < kolvo_teams; i++) // идём по всем командам
                {
                    Double.TryParse(NBATeams[i].team_stats[year - NBATeams[i].establish].rebounds_per_game_season(), out Temp);
                    if (j < kolvo_teams && NBATeams[i].avaliable && (TmpTmsPTS < Temp)) // пока есть места в чемпионате
                    {// иначе следующий десяток будет лучше, если в команде остались доступные игроки
                        BestTeam = NBATeams[i]; // + подходящая команда
                        TmpTmsPTS = Temp;
                    }

                    for (int n = 0; (n < 15); n++) // по всем ростерам
                    {
                        // As with points, d is parsed only for a non-null slot, and the null test
                        // in the condition keeps a stale value from being used.
                        if (NBATeams[i].roster[n] != null) { Double.TryParse(NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].rebounds_per_game_season(), out d); }
                        if ((NBATeams[i].roster[n] != null) && // игрок не null
                            (NBATeams[i].roster[n].avaliable) && // подходит по статусам
                            (d > TmpPTS) && (NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].s_minutes >= (ShortGame * 10)))
                        {
                            BestPlayer = NBATeams[i].roster[n];
                            TmpPTS = d;
                        }
                    }
                }
                if (TmpTmsPTS != 0) { aw.lead_t_rebounds[j] = BestTeam.fullName() + " - " + TmpTmsPTS; }
                if (TmpPTS != 0) { aw.lead_p_rebounds[j] = BestPlayer.fullName() + " (" + NBATeams[BestPlayer.myTeam].abbr + ") - " + TmpPTS; }
                // проверки на 'нуль' не позволяют в очередных эшелонах чемпионата получить одни нули
                if (BestTeam != null) { BestTeam.avaliable = false; } // делаем недоступным тех кто уже попал в поставленный ТОП
                if (BestPlayer != null) { BestPlayer.avaliable = false; }
            }
            AllAvaliable();
            // Playoff rebounds per game, using the same non-zero and date-dependent playoff game
            // minimum as playoff points per game.
            for (int j = 0; j < 50; j++) // В 1-50 местах плей-офф СРЕДНЕГО раунда (ДОПОЛНИТЕЛЬНАЯ ЧАСТЬ))
            {
                double TmpPTS = 0,
                       TmpTmsPTS = default(double),
                       Temp;
                short GameCount;
                for (int i = 0; i < kolvo_teams; i++) // идём по всем командам
                {
                    Double.TryParse(NBATeams[i].team_stats[year - NBATeams[i].establish].rebounds_per_game_playoff(), out Temp);
                    if (j < kolvo_teams && NBATeams[i].avaliable && (TmpTmsPTS < Temp)) // пока есть места в чемпионате
                    {// иначе следующий десяток будет лучше, если в команде остались доступные игроки
                        BestTeam = NBATeams[i]; // + подходящая команда
                        TmpTmsPTS = Temp;
                    }

                    for (int n = 0; (n < 15); n++) // по всем ростерам
                    {
                        if (NBATeams[i].roster[n] == null) { continue; }
                        Double.TryParse(NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].rebounds_per_game_playoff(), out d);
                        GameCount = (short)NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].p_games;
                        if (GameCount != 0)
                            if ((GameCount >= (cur_day - 186)) || (GameCount > 3))
                                if (NBATeams[i].roster[n].avaliable && (d > TmpPTS))
                                {
                                    BestPlayer = NBATeams[i].roster[n];
                                    TmpPTS = d;
                                }
                    } // по всем ростерам
                } // по всем командам
                if (TmpTmsPTS != 0) { aw.leadp_t_rebounds[j] = BestTeam.fullName() + " - " + TmpTmsPTS; }
                if (TmpPTS != 0) { aw.leadp_p_rebounds[j] = BestPlayer.fullName() + " (" + NBATeams[BestPlayer.myTeam].abbr + ") - " + TmpPTS; }
                // проверки на 'нуль' не позволяют в очередных эшелонах чемпионата получить одни нули
                if (BestTeam != null) { BestTeam.avaliable = false; } // делаем недоступным тех кто уже попал в поставленный ТОП
                if (BestPlayer != null) { BestPlayer.avaliable = false; }
            }
            #endregion
            #region передачи команд: последний сезон, последние плей-офф
            AllAvaliable();
            if (pb != null) { pb.Value = pb.Value + 1; pb.Value = 0; }
            // Season assist totals, read from the s_assist field directly rather than through a
            // method. The team and player objects both expose this field name.
            for (int j = 0; j < 50; j++) // В 1-50 местах чемпионата (БАЗОВАЯ ЧАСТЬ)
            {
                double TmpPTS = 0,
                       TmpTmsPTS = default(double);
                for (int i = 0; i < kolvo_teams; i++) // идём по всем командам
                {
                    if (j < kolvo_teams && NBATeams[i].avaliable && (TmpTmsPTS < NBATeams[i].team_stats[year - NBATeams[i].establish].s_assist)) // пока есть места в чемпионате
                    {// иначе следующий десяток будет лучше, если в команде остались доступные игроки
                        BestTeam = NBATeams[i]; // + подходящая команда
                        TmpTmsPTS = NBATeams[i].team_stats[year - NBATeams[i].establish].s_assist;
                    }

                    for (int n = 0; (n < 15); n++) // по всем ростерам
                        if ((NBATeams[i].roster[n] != null) && // игрок не null
                            (NBATeams[i].roster[n].avaliable) && // подходит по статусам
                            (NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].s_assist > TmpPTS))
                        {
                            BestPlayer = NBATeams[i].roster[n];
                            TmpPTS = NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].s_assist;
                        }
                }
                if (TmpTmsPTS != 0) { aw.lead_t_total_assist[j] = BestTeam.fullName() + " - " + TmpTmsPTS; }
                if (TmpPTS != 0) { aw.lead_p_total_assist[j] = BestPlayer.fullName() + " (" + NBATeams[BestPlayer.myTeam].abbr + ") - " + TmpPTS; }
                // проверки на 'нуль' не позволяют в очечередных эшелонах чемпионата получить одни нули
                if (BestTeam != null) { BestTeam.avaliable = false; } // делаем недоступным тех кто уже попал в поставленный ТОП
                if (BestPlayer != null) { BestPlayer.avaliable = false; }
            }
            AllAvaliable();
            // Playoff assist totals from the p_assist field. Zero counts never qualify, so teams
            // and players outside the playoffs drop out.
            for (int j = 0; j < 50; j++) // В 1-50 местах плей-офф (ДОПОЛНИТЕЛЬНАЯ ЧАСТЬ)
            {
                double TmpPTS = 0,
                       TmpTmsPTS = default(double);
                for (int i = 0; i < kolvo_teams; i++) // идём по всем командам
                {
                    if (j < kolvo_teams && NBATeams[i].avaliable && (TmpTmsPTS < NBATeams[i].team_stats[year - NBATeams[i].establish].p_assist)) // пока есть места в чемпионате
                    {// иначе следующий десяток будет лучше, если в команде остались доступные игроки
                        BestTeam = NBATeams[i]; // + подходящая команда
                        TmpTmsPTS = NBATeams[i].team_stats[year - NBATeams[i].establish].p_assist;
                    }

                    for (int n = 0; (n < 15); n++) // по всем ростерам
                        if ((NBATeams[i].roster[n] != null) && // игрок не null
                            (NBATeams[i].roster[n].avaliable) && // подходит по статусам
                            (NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].p_assist > TmpPTS))
                        {
                            BestPlayer = NBATeams[i].roster[n];
                            TmpPTS = NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].p_assist;
                        }
                }
                if (TmpTmsPTS != 0) { aw.leadp_t_total_assist[j] = BestTeam.fullName() + " - " + TmpTmsPTS; }
                if (TmpPTS != 0) { aw.leadp_p_total_assist[j] = BestPlayer.fullName() + " (" + NBATeams[BestPlayer.myTeam].abbr + ") - " + TmpPTS; }
                // проверки на 'нуль' не позволяют в очечередных эшелонах чемпионата получить одни нули
                if (BestTeam != null) { BestTeam.avaliable = false; } // делаем недоступным тех кто уже попал в поставленный ТОП
                if (BestPlayer != null) { BestPlayer.avaliable = false; }
            }

            AllAvaliable();
            // Season assists per game, parsed from text, with the minutes threshold of ten times
            // ShortGame for players only.
            for (int j = 0; j < 50; j++) // В 1-50 местах чемпионата СРЕДНЕГО раунда (БАЗОВАЯ ЧАСТЬ))
            {
                double TmpPTS = 0, TmpTmsPTS = default(double),
                       Temp;
                for (int i = 0; i < kolvo_teams; i++) // идём по всем командам
                {
                    Double.TryParse(NBATeams[i].team_stats[year - NBATeams[i].establish].assist_per_game_season(), out Temp);
                    if (j < kolvo_teams && NBATeams[i].avaliable && (TmpTmsPTS < Temp)) // пока есть места в чемпионате
                    {// иначе следующий десяток будет лучше, если в команде остались доступные игроки
                        BestTeam = NBATeams[i]; // + подходящая команда
                        TmpTmsPTS = Temp;
                    }

                    for (int n = 0; (n < 15); n++) // по всем ростерам
                    {
                        if (NBATeams[i].roster[n] != null) { Double.TryParse(NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].assist_per_game_season(), out d); }
                        if ((NBATeams[i].roster[n] != null) && // игрок не null
                            (NBATeams[i].roster[n].avaliable) && // подходит по статусам
                            (d > TmpPTS) && (NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].s_minutes >= (ShortGame * 10)))
                        {
                            BestPlayer = NBATeams[i].roster[n];
                            TmpPTS = d;
                        }
                    }
                }
                if (TmpTmsPTS != 0) { aw.lead_t_assist[j] = BestTeam.fullName() + " - " + TmpTmsPTS; }
                if (TmpPTS != 0) { aw.lead_p_assist[j] = BestPlayer.fullName() + " (" + NBATeams[BestPlayer.myTeam].abbr + ") - " + TmpPTS; }
                // проверки на 'нуль' не позволяют в очередных эшелонах чемпионата получить одни нули
                if (BestTeam != null) { BestTeam.avaliable = false; } // делаем недоступным тех кто уже попал в поставленный ТОП
                if (BestPlayer != null) { BestPlayer.avaliable = false; }
            }
            AllAvaliable();
            // Playoff assists per game, with the same playoff game minimum rule and no minutes
            // rule.
            for (int j = 0; j < 50; j++) // В 1-50 местах плей-офф СРЕДНЕГО раунда (ДОПОЛНИТЕЛЬНАЯ ЧАСТЬ))
            {
                double TmpPTS = 0,
                       TmpTmsPTS = default(double),
                       Temp;
                short GameCount;
                for (int i = 0; i < kolvo_teams; i++) // идём по всем командам
                {
                    Double.TryParse(NBATeams[i].team_stats[year - NBATeams[i].establish].assist_per_game_playoff(), out Temp);
                    if (j < kolvo_teams && NBATeams[i].avaliable && (TmpTmsPTS < Temp)) // пока есть места в чемпионате
                    {// иначе следующий десяток будет лучше, если в команде остались доступные игроки
                        BestTeam = NBATeams[i]; // + подходящая команда
                        TmpTmsPTS = Temp;
                    }

                    for (int n = 0; (n < 15); n++) // по всем ростерам
                    {
                        if (NBATeams[i].roster[n] == null) { continue; }
                        Double.TryParse(NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].assist_per_game_playoff(), out d);
                        GameCount = (short)NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].p_games;
                        if (GameCount != 0)
                            if ((GameCount >= (cur_day - 186)) || (GameCount > 3))
                                if (NBATeams[i].roster[n].avaliable && (d > TmpPTS))
                                {
                                    BestPlayer = NBATeams[i].roster[n];
                                    TmpPTS = d;
                                }
                    } // по всем ростерам
                } // по всем командам
                if (TmpTmsPTS != 0) { aw.leadp_t_assist[j] = BestTeam.fullName() + " - " + TmpTmsPTS; }
                if (TmpPTS != 0) { aw.leadp_p_assist[j] = BestPlayer.fullName() + " (" + NBATeams[BestPlayer.myTeam].abbr + ") - " + TmpPTS; }
                // проверки на 'нуль' не позволяют в очередных эшелонах чемпионата получить одни нули
                if (BestTeam != null) { BestTeam.avaliable = false; } // делаем недоступным тех кто уже попал в поставленный ТОП
                if (BestPlayer != null) { BestPlayer.avaliable = false; }
            }
            #endregion
            #region перехваты команд: последний сезон, последние плей-офф
            AllAvaliable();
            if (pb != null) { pb.Value = pb.Value + 1; pb.Value = 0; }
            // Season steal totals from the s_steal field; positive values only, no play minimum.
            for (int j = 0; j < 50; j++) // В 1-50 местах чемпионата (БАЗОВАЯ ЧАСТЬ)
            {
                double TmpPTS = 0,
                       TmpTmsPTS = default(double);
                for (int i = 0; i < kolvo_teams; i++) // идём по всем командам
                {
                    if (j < kolvo_teams && NBATeams[i].avaliable && (TmpTmsPTS < NBATeams[i].team_stats[year - NBATeams[i].establish].s_steal)) // пока есть места в чемпионате
                    {// иначе следующий десяток будет лучше, если в команде остались доступные игроки
                        BestTeam = NBATeams[i]; // + подходящая команда
                        TmpTmsPTS = NBATeams[i].team_stats[year - NBATeams[i].establish].s_steal;
                    }

                    for (int n = 0; (n < 15); n++) // по всем ростерам
                        if ((NBATeams[i].roster[n] != null) && // игрок не null
                            (NBATeams[i].roster[n].avaliable) && // подходит по статусам
                            (NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].s_steal > TmpPTS))
                        {
                            BestPlayer = NBATeams[i].roster[n];
                            TmpPTS = NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].s_steal;
                        }
                }
                if (TmpTmsPTS != 0) { aw.lead_t_total_steals[j] = BestTeam.fullName() + " - " + TmpTmsPTS; }
                if (TmpPTS != 0) { aw.lead_p_total_steals[j] = BestPlayer.fullName() + " (" + NBATeams[BestPlayer.myTeam].abbr + ") - " + TmpPTS; }
                // проверки на 'нуль' не позволяют в очечередных эшелонах чемпионата получить одни нули
                if (BestTeam != null) { BestTeam.avaliable = false; } // делаем недоступным тех кто уже попал в поставленный ТОП
                if (BestPlayer != null) { BestPlayer.avaliable = false; }
            }
            AllAvaliable();
            // Playoff steal totals from the p_steal field; positive values only, no play minimum.
            for (int j = 0; j < 50; j++) // В 1-50 местах плей-офф (ДОПОЛНИТЕЛЬНАЯ ЧАСТЬ)
            {
                double TmpPTS = 0,
                       TmpTmsPTS = default(double);
                for (int i = 0; i < kolvo_teams; i++) // идём по всем командам
                {
                    if (j < kolvo_teams && NBATeams[i].avaliable && (TmpTmsPTS < NBATeams[i].team_stats[year - NBATeams[i].establish].p_steal)) // пока есть места в чемпионате
                    {// иначе следующий десяток будет лучше, если в команде остались доступные игроки
                        BestTeam = NBATeams[i]; // + подходящая команда
                        TmpTmsPTS = NBATeams[i].team_stats[year - NBATeams[i].establish].p_steal;
                    }

                    for (int n = 0; (n < 15); n++) // по всем ростерам
                        if ((NBATeams[i].roster[n] != null) && // игрок не null
                            (NBATeams[i].roster[n].avaliable) && // подходит по статусам
                            (NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].p_steal > TmpPTS))
                        {
                            BestPlayer = NBATeams[i].roster[n];
                            TmpPTS = NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].p_steal;
                        }
                }
                if (TmpTmsPTS != 0) { aw.leadp_t_total_steals[j] = BestTeam.fullName() + " - " + TmpTmsPTS; }
                if (TmpPTS != 0) { aw.leadp_p_total_steals[j] = BestPlayer.fullName() + " (" + NBATeams[BestPlayer.myTeam].abbr + ") - " + TmpPTS; }
                // проверки на 'нуль' не позволяют в очечередных эшелонах чемпионата получить одни нули
                if (BestTeam != null) { BestTeam.avaliable = false; } // делаем недоступным тех кто уже попал в поставленный ТОП
                if (BestPlayer != null) { BestPlayer.avaliable = false; }
            }

            AllAvaliable();
            // Season steals per game, parsed from text. A value that fails to parse counts as 0
            // and is skipped; players also need the minutes threshold.
            for (int j = 0; j < 50; j++) // В 1-50 местах чемпионата СРЕДНЕГО раунда (БАЗОВАЯ ЧАСТЬ))
            {
                double TmpPTS = 0, TmpTmsPTS = default(double),
                       Temp;
                for (int i = 0; i < kolvo_teams; i++) // идём по всем командам
                {
                    Double.TryParse(NBATeams[i].team_stats[year - NBATeams[i].establish].steals_per_game_season(), out Temp);
                    if (j < kolvo_teams && NBATeams[i].avaliable && (TmpTmsPTS < Temp)) // пока есть места в чемпионате
                    {// иначе следующий десяток будет лучше, если в команде остались доступные игроки
                        BestTeam = NBATeams[i]; // + подходящая команда
                        TmpTmsPTS = Temp;
                    }

                    for (int n = 0; (n < 15); n++) // по всем ростерам
                    {
                        if (NBATeams[i].roster[n] != null) { Double.TryParse(NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].steals_per_game_season(), out d); }
                        if ((NBATeams[i].roster[n] != null) && // игрок не null
                            (NBATeams[i].roster[n].avaliable) && // подходит по статусам
                            (d > TmpPTS) && (NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].s_minutes >= (ShortGame * 10)))
                        {
                            BestPlayer = NBATeams[i].roster[n];
                            TmpPTS = d;
                        }
                    }
                }
                if (TmpTmsPTS != 0) { aw.lead_t_steals[j] = BestTeam.fullName() + " - " + TmpTmsPTS; }
                if (TmpPTS != 0) { aw.lead_p_steals[j] = BestPlayer.fullName() + " (" + NBATeams[BestPlayer.myTeam].abbr + ") - " + TmpPTS; }
                // проверки на 'нуль' не позволяют в очередных эшелонах чемпионата получить одни нули
                if (BestTeam != null) { BestTeam.avaliable = false; } // делаем недоступным тех кто уже попал в поставленный ТОП
                if (BestPlayer != null) { BestPlayer.avaliable = false; }
            }
            AllAvaliable();
            // Playoff steals per game, with the non-zero game count and the date-dependent playoff
            // minimum for players.
            for (int j = 0; j < 50; j++) // В 1-50 местах плей-офф СРЕДНЕГО раунда (ДОПОЛНИТЕЛЬНАЯ ЧАСТЬ))
            {
                double TmpPTS = 0,
                       TmpTmsPTS = default(double),
                       Temp;
                short GameCount;
                for (int i = 0; i < kolvo_teams; i++) // идём по всем командам
                {
                    Double.TryParse(NBATeams[i].team_stats[year - NBATeams[i].establish].steals_per_game_playoff(), out Temp);
                    if (j < kolvo_teams && NBATeams[i].avaliable && (TmpTmsPTS < Temp)) // пока есть места в чемпионате
                    {// иначе следующий десяток будет лучше, если в команде остались доступные игроки
                        BestTeam = NBATeams[i]; // + подходящая команда
                        TmpTmsPTS = Temp;
                    }

                    for (int n = 0; (n < 15); n++) // по всем ростерам
                    {
                        if (NBATeams[i].roster[n] == null) { continue; }
                        Double.TryParse(NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].steals_per_game_playoff(), out d);
                        GameCount = (short)NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].p_games;
                        if (GameCount != 0)
                            if ((GameCount >= (cur_day - 186)) || (GameCount > 3))
                                if (NBATeams[i].roster[n].avaliable && (d > TmpPTS))
                                {
                                    BestPlayer = NBATeams[i].roster[n];
                                    TmpPTS = d;
                                }
                    } // по всем ростерам
                } // по всем командам
                if (TmpTmsPTS != 0) { aw.leadp_t_steals[j] = BestTeam.fullName() + " - " + TmpTmsPTS; }
                if (TmpPTS != 0) { aw.leadp_p_steals[j] = BestPlayer.fullName() + " (" + NBATeams[BestPlayer.myTeam].abbr + ") - " + TmpPTS; }
                // проверки на 'нуль' не позволяют в очередных эшелонах чемпионата получить одни нули
                if (BestTeam != null) { BestTeam.avaliable = false; } // делаем недоступным тех кто уже попал в поставленный ТОП
                if (BestPlayer != null) { BestPlayer.avaliable = false; }
            }
            #endregion
            #region подставы команд: последний сезон, последние плей-офф
            AllAvaliable();
            if (pb != null) { pb.Value = pb.Value + 1; pb.Value = 0; }
            // Season block totals from the s_block field; positive values only, no play minimum.
            for (int j = 0; j < 50; j++) // В 1-50 местах чемпионата (БАЗОВАЯ ЧАСТЬ)
            {
                double TmpPTS = 0,
                       TmpTmsPTS = default(double);
                for (int i = 0; i < kolvo_teams; i++) // идём по всем командам
                {
                    if (j < kolvo_teams && NBATeams[i].avaliable && (TmpTmsPTS < NBATeams[i].team_stats[year - NBATeams[i].establish].s_block)) // пока есть места в чемпионате
                    {// иначе следующий десяток будет лучше, если в команде остались доступные игроки
                        BestTeam = NBATeams[i]; // + подходящая команда
                        TmpTmsPTS = NBATeams[i].team_stats[year - NBATeams[i].establish].s_block;
                    }

                    for (int n = 0; (n < 15); n++) // по всем ростерам
                        if ((NBATeams[i].roster[n] != null) && // игрок не null
                            (NBATeams[i].roster[n].avaliable) && // подходит по статусам
                            (NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].s_block > TmpPTS))
                        {
                            BestPlayer = NBATeams[i].roster[n];
                            TmpPTS = NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].s_block;
                        }
                }
                if (TmpTmsPTS != 0) { aw.lead_t_total_blocks[j] = BestTeam.fullName() + " - " + TmpTmsPTS; }
                if (TmpPTS != 0) { aw.lead_p_total_blocks[j] = BestPlayer.fullName() + " (" + NBATeams[BestPlayer.myTeam].abbr + ") - " + TmpPTS; }
                // проверки на 'нуль' не позволяют в очечередных эшелонах чемпионата получить одни нули
                if (BestTeam != null) { BestTeam.avaliable = false; } // делаем недоступным тех кто уже попал в поставленный ТОП
                if (BestPlayer != null) { BestPlayer.avaliable = false; }
            }
            AllAvaliable();
            // Playoff block totals from the p_block field; positive values only, no play minimum.
            for (int j = 0; j < 50; j++) // В 1-50 местах плей-офф (ДОПОЛНИТЕЛЬНАЯ ЧАСТЬ)
            {
                double TmpPTS = 0,
                       TmpTmsPTS = default(double);
                for (int i = 0; i < kolvo_teams; i++) // идём по всем командам
                {
                    if (j < kolvo_teams && NBATeams[i].avaliable && (TmpTmsPTS < NBATeams[i].team_stats[year - NBATeams[i].establish].p_block)) // пока есть места в чемпионате
                    {// иначе следующий десяток будет лучше, если в команде остались доступные игроки
                        BestTeam = NBATeams[i]; // + подходящая команда
                        TmpTmsPTS = NBATeams[i].team_stats[year - NBATeams[i].establish].p_block;
                    }

                    for (int n = 0; (n < 15); n++) // по всем ростерам
                        if ((NBATeams[i].roster[n] != null) && // игрок не null
                            (NBATeams[i].roster[n].avaliable) && // подходит по статусам
                            (NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].p_block > TmpPTS))
                        {
                            BestPlayer = NBATeams[i].roster[n];
                            TmpPTS = NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].p_block;
                        }
                }
                if (TmpTmsPTS != 0) { aw.leadp_t_total_blocks[j] = BestTeam.fullName() + " - " + TmpTmsPTS; }
                if (TmpPTS != 0) { aw.leadp_p_total_blocks[j] = BestPlayer.fullName() + " (" + NBATeams[BestPlayer.myTeam].abbr + ") - " + TmpPTS; }
                // проверки на 'нуль' не позволяют в очечередных эшелонах чемпионата получить одни нули
                if (BestTeam != null) { BestTeam.avaliable = false; } // делаем недоступным тех кто уже попал в поставленный ТОП
                if (BestPlayer != null) { BestPlayer.avaliable = false; }
            }

            AllAvaliable();
            // Season blocks per game, parsed from text, with the player minutes threshold of ten
            // times ShortGame.
            for (int j = 0; j < 50; j++) // В 1-50 местах чемпионата СРЕДНЕГО раунда (БАЗОВАЯ ЧАСТЬ))
            {
                double TmpPTS = 0, TmpTmsPTS = default(double),
                       Temp;
                for (int i = 0; i < kolvo_teams; i++) // идём по всем командам
                {
                    Double.TryParse(NBATeams[i].team_stats[year - NBATeams[i].establish].blocks_per_game_season(), out Temp);
                    if (j < kolvo_teams && NBATeams[i].avaliable && (TmpTmsPTS < Temp)) // пока есть места в чемпионате
                    {// иначе следующий десяток будет лучше, если в команде остались доступные игроки
                        BestTeam = NBATeams[i]; // + подходящая команда
                        TmpTmsPTS = Temp;
                    }

                    for (int n = 0; (n < 15); n++) // по всем ростерам
                    {
                        if (NBATeams[i].roster[n] != null) { Double.TryParse(NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].blocks_per_game_season(), out d); }
                        if ((NBATeams[i].roster[n] != null) && // игрок не null
                            (NBATeams[i].roster[n].avaliable) && // подходит по статусам
                            (d > TmpPTS) && (NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].s_minutes >= (ShortGame * 10)))
                        {
                            BestPlayer = NBATeams[i].roster[n];
                            TmpPTS = d;
                        }
                    }
                }
                if (TmpTmsPTS != 0) { aw.lead_t_blocks[j] = BestTeam.fullName() + " - " + TmpTmsPTS; }
                if (TmpPTS != 0) { aw.lead_p_blocks[j] = BestPlayer.fullName() + " (" + NBATeams[BestPlayer.myTeam].abbr + ") - " + TmpPTS; }
                // проверки на 'нуль' не позволяют в очередных эшелонах чемпионата получить одни нули
                if (BestTeam != null) { BestTeam.avaliable = false; } // делаем недоступным тех кто уже попал в поставленный ТОП
                if (BestPlayer != null) { BestPlayer.avaliable = false; }
            }
            AllAvaliable();
            // Playoff blocks per game, with the same playoff game minimum as the other playoff
            // per-game lists.
            for (int j = 0; j < 50; j++) // В 1-50 местах плей-офф СРЕДНЕГО раунда (ДОПОЛНИТЕЛЬНАЯ ЧАСТЬ))
            {
                double TmpPTS = 0,
                       TmpTmsPTS = default(double),
                       Temp;
                short GameCount;
                for (int i = 0; i < kolvo_teams; i++) // идём по всем командам
                {
                    Double.TryParse(NBATeams[i].team_stats[year - NBATeams[i].establish].blocks_per_game_playoff(), out Temp);
                    if (j < kolvo_teams && NBATeams[i].avaliable && (TmpTmsPTS < Temp)) // пока есть места в чемпионате
                    {// иначе следующий десяток будет лучше, если в команде остались доступные игроки
                        BestTeam = NBATeams[i]; // + подходящая команда
                        TmpTmsPTS = Temp;
                    }

                    for (int n = 0; (n < 15); n++) // по всем ростерам
                    {
                        if (NBATeams[i].roster[n] == null) { continue; }
                        Double.TryParse(NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].blocks_per_game_playoff(), out d);
                        GameCount = (short)NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].p_games;
                        if (GameCount != 0)
                            if ((GameCount >= (cur_day - 186)) || (GameCount > 3))
                                if (NBATeams[i].roster[n].avaliable && (d > TmpPTS))
                                {
                                    BestPlayer = NBATeams[i].roster[n];
                                    TmpPTS = d;
                                }
                    } // по всем ростерам
                } // по всем командам
                if (TmpTmsPTS != 0) { aw.leadp_t_blocks[j] = BestTeam.fullName() + " - " + TmpTmsPTS; }
                if (TmpPTS != 0) { aw.leadp_p_blocks[j] = BestPlayer.fullName() + " (" + NBATeams[BestPlayer.myTeam].abbr + ") - " + TmpPTS; }
                // проверки на 'нуль' не позволяют в очередных эшелонах чемпионата получить одни нули
                if (BestTeam != null) { BestTeam.avaliable = false; } // делаем недоступным тех кто уже попал в поставленный ТОП
                if (BestPlayer != null) { BestPlayer.avaliable = false; }
            }
            #endregion
            #region фолы команд: последний сезон, последние плей-офф
            AllAvaliable();
            if (pb != null) { pb.Value = pb.Value + 1; pb.Value = 0; }
            // Season foul totals from the s_fouls field. Higher counts rank first here too, so the
            // list leads with the most fouls.
            for (int j = 0; j < 50; j++) // В 1-50 местах чемпионата (БАЗОВАЯ ЧАСТЬ)
            {
                double TmpPTS = 0,
                       TmpTmsPTS = default(double);
                for (int i = 0; i < kolvo_teams; i++) // идём по всем командам
                {
                    if (j < kolvo_teams && NBATeams[i].avaliable && (TmpTmsPTS < NBATeams[i].team_stats[year - NBATeams[i].establish].s_fouls)) // пока есть места в чемпионате
                    {// иначе следующий десяток будет лучше, если в команде остались доступные игроки
                        BestTeam = NBATeams[i]; // + подходящая команда
                        TmpTmsPTS = NBATeams[i].team_stats[year - NBATeams[i].establish].s_fouls;
                    }

                    for (int n = 0; (n < 15); n++) // по всем ростерам
                        if ((NBATeams[i].roster[n] != null) && // игрок не null
                            (NBATeams[i].roster[n].avaliable) && // подходит по статусам
                            (NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].s_fouls > TmpPTS))
                        {
                            BestPlayer = NBATeams[i].roster[n];
                            TmpPTS = NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].s_fouls;
                        }
                }
                if (TmpTmsPTS != 0) { aw.lead_t_total_fouls[j] = BestTeam.fullName() + " - " + TmpTmsPTS; }
                if (TmpPTS != 0) { aw.lead_p_total_fouls[j] = BestPlayer.fullName() + " (" + NBATeams[BestPlayer.myTeam].abbr + ") - " + TmpPTS; }
                // проверки на 'нуль' не позволяют в очередных эшелонах чемпионата получить одни нули
                if (BestTeam != null) { BestTeam.avaliable = false; } // делаем недоступным тех кто уже попал в поставленный ТОП
                if (BestPlayer != null) { BestPlayer.avaliable = false; }
            }
            AllAvaliable();
            // Playoff foul totals from the p_fouls field, ranked highest first like every other
            // list.
            for (int j = 0; j < 50; j++) // В 1-50 местах плей-офф (ДОПОЛНИТЕЛЬНАЯ ЧАСТЬ)
            {
                double TmpPTS = 0,
                       TmpTmsPTS = default(double);
                for (int i = 0; i < kolvo_teams; i++) // идём по всем командам
                {
                    if (j < kolvo_teams && NBATeams[i].avaliable && (TmpTmsPTS < NBATeams[i].team_stats[year - NBATeams[i].establish].p_fouls)) // пока есть места в чемпионате
                    {// иначе следующий десяток будет лучше, если в команде остались доступные игроки
                        BestTeam = NBATeams[i]; // + подходящая команда
                        TmpTmsPTS = NBATeams[i].team_stats[year - NBATeams[i].establish].p_fouls;
                    }

                    for (int n = 0; (n < 15); n++) // по всем ростерам
                        if ((NBATeams[i].roster[n] != null) && // игрок не null
                            (NBATeams[i].roster[n].avaliable) && // подходит по статусам
                            (NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].p_fouls > TmpPTS))
                        {
                            BestPlayer = NBATeams[i].roster[n];
                            TmpPTS = NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].p_fouls;
                        }
                }
                if (TmpTmsPTS != 0) { aw.leadp_t_total_fouls[j] = BestTeam.fullName() + " - " + TmpTmsPTS; }
                if (TmpPTS != 0) { aw.leadp_p_total_fouls[j] = BestPlayer.fullName() + " (" + NBATeams[BestPlayer.myTeam].abbr + ") - " + TmpPTS; }
                // проверки на 'нуль' не позволяют в очередных эшелонах чемпионата получить одни нули
                if (BestTeam != null) { BestTeam.avaliable = false; } // делаем недоступным тех кто уже попал в поставленный ТОП
                if (BestPlayer != null) { BestPlayer.avaliable = false; }
            }

            AllAvaliable();
            // Season fouls per game, parsed from text and ranked highest first; players need the
            // minutes threshold.
            for (int j = 0; j < 50; j++) // В 1-50 местах чемпионата СРЕДНЕГО раунда (БАЗОВАЯ ЧАСТЬ))
            {
                double TmpPTS = 0, TmpTmsPTS = default(double),
                       Temp;
                for (int i = 0; i < kolvo_teams; i++) // идём по всем командам
                {
                    Double.TryParse(NBATeams[i].team_stats[year - NBATeams[i].establish].fouls_per_game_season(), out Temp);
                    if (j < kolvo_teams && NBATeams[i].avaliable && (TmpTmsPTS < Temp)) // пока есть места в чемпионате
                    {// иначе следующий десяток будет лучше, если в команде остались доступные игроки
                        BestTeam = NBATeams[i]; // + подходящая команда
                        TmpTmsPTS = Temp;
                    }

                    for (int n = 0; (n < 15); n++) // по всем ростерам
                    {
                        if (NBATeams[i].roster[n] != null) { Double.TryParse(NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].fouls_per_game_season(), out d); }
                        if ((NBATeams[i].roster[n] != null) && // игрок не null
                            (NBATeams[i].roster[n].avaliable) && // подходит по статусам
                            (d > TmpPTS) && (NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].s_minutes >= (ShortGame * 10)))
                        {
                            BestPlayer = NBATeams[i].roster[n];
                            TmpPTS = d;
                        }
                    }
                }
                if (TmpTmsPTS != 0) { aw.lead_t_fouls[j] = BestTeam.fullName() + " - " + TmpTmsPTS; }
                if (TmpPTS != 0) { aw.lead_p_fouls[j] = BestPlayer.fullName() + " (" + NBATeams[BestPlayer.myTeam].abbr + ") - " + TmpPTS; }
                // проверки на 'нуль' не позволяют в очередных эшелонах чемпионата получить одни нули
                if (BestTeam != null) { BestTeam.avaliable = false; } // делаем недоступным тех кто уже попал в поставленный ТОП
                if (BestPlayer != null) { BestPlayer.avaliable = false; }
            }
            AllAvaliable();
            // Playoff fouls per game, ranked highest first, with the playoff game minimum for
            // players.
            for (int j = 0; j < 50; j++) // В 1-50 местах плей-офф СРЕДНЕГО раунда (ДОПОЛНИТЕЛЬНАЯ ЧАСТЬ))
            {
                double TmpPTS = 0,
                       TmpTmsPTS = default(double),
                       Temp;
                short GameCount;
                for (int i = 0; i < kolvo_teams; i++) // идём по всем командам
                {
                    Double.TryParse(NBATeams[i].team_stats[year - NBATeams[i].establish].fouls_per_game_playoff(), out Temp);
                    if (j < kolvo_teams && NBATeams[i].avaliable && (TmpTmsPTS < Temp)) // пока есть места в чемпионате
                    {// иначе следующий десяток будет лучше, если в команде остались доступные игроки
                        BestTeam = NBATeams[i]; // + подходящая команда
                        TmpTmsPTS = Temp;
                    }

                    for (int n = 0; (n < 15); n++) // по всем ростерам
                    {
                        if (NBATeams[i].roster[n] == null) { continue; }
                        Double.TryParse(NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].fouls_per_game_playoff(), out d);
                        GameCount = (short)NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].p_games;
                        if (GameCount != 0)
                            if ((GameCount >= (cur_day - 186)) || (GameCount > 3))
                                if (NBATeams[i].roster[n].avaliable && (d > TmpPTS))
                                {
                                    BestPlayer = NBATeams[i].roster[n];
                                    TmpPTS = d;
                                }
                    } // по всем ростерам
                } // по всем командам
                if (TmpTmsPTS != 0) { aw.leadp_t_fouls[j] = BestTeam.fullName() + " - " + TmpTmsPTS; }
                if (TmpPTS != 0) { aw.leadp_p_fouls[j] = BestPlayer.fullName() + " (" + NBATeams[BestPlayer.myTeam].abbr + ") - " + TmpPTS; }
                // проверки на 'нуль' не позволяют в очередных эшелонах чемпионата получить одни нули
                if (BestTeam != null) { BestTeam.avaliable = false; } // делаем недоступным тех кто уже попал в поставленный ТОП
                if (BestPlayer != null) { BestPlayer.avaliable = false; }
            }
            #endregion
            #region ошибки команд: последний сезон, последние плей-офф
            AllAvaliable();
            if (pb != null) { pb.Value = pb.Value + 1; pb.Value = 0; }
            // Season turnover totals from the s_turnover field. Like fouls, the largest count
            // takes rank 1.
            for (int j = 0; j < 50; j++) // В 1-50 местах чемпионата (БАЗОВАЯ ЧАСТЬ)
            {
                double TmpPTS = 0,
                       TmpTmsPTS = default(double);
                for (int i = 0; i < kolvo_teams; i++) // идём по всем командам
                {
                    if (j < kolvo_teams && NBATeams[i].avaliable && (TmpTmsPTS < NBATeams[i].team_stats[year - NBATeams[i].establish].s_turnover)) // пока есть места в чемпионате
                    {// иначе следующий десяток будет лучше, если в команде остались доступные игроки
                        BestTeam = NBATeams[i]; // + подходящая команда
                        TmpTmsPTS = NBATeams[i].team_stats[year - NBATeams[i].establish].s_turnover;
                    }

                    for (int n = 0; (n < 15); n++) // по всем ростерам
                        if ((NBATeams[i].roster[n] != null) && // игрок не null
                            (NBATeams[i].roster[n].avaliable) && // подходит по статусам
                            (NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].s_turnover > TmpPTS))
                        {
                            BestPlayer = NBATeams[i].roster[n];
                            TmpPTS = NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].s_turnover;
                        }
                }
                if (TmpTmsPTS != 0) { aw.lead_t_total_turnovers[j] = BestTeam.fullName() + " - " + TmpTmsPTS; }
                if (TmpPTS != 0) { aw.lead_p_total_turnovers[j] = BestPlayer.fullName() + " (" + NBATeams[BestPlayer.myTeam].abbr + ") - " + TmpPTS; }
                // проверки на 'нуль' не позволяют в очечередных эшелонах чемпионата получить одни нули
                if (BestTeam != null) { BestTeam.avaliable = false; } // делаем недоступным тех кто уже попал в поставленный ТОП
                if (BestPlayer != null) { BestPlayer.avaliable = false; }
            }
            AllAvaliable();
            // Playoff turnover totals from the p_turnover field, with the largest count first.
            for (int j = 0; j < 50; j++) // В 1-50 местах плей-офф (ДОПОЛНИТЕЛЬНАЯ ЧАСТЬ)
            {
                double TmpPTS = 0,
                       TmpTmsPTS = default(double);
                for (int i = 0; i < kolvo_teams; i++) // идём по всем командам
                {
                    if (j < kolvo_teams && NBATeams[i].avaliable && (TmpTmsPTS < NBATeams[i].team_stats[year - NBATeams[i].establish].p_turnover)) // пока есть места в чемпионате
                    {// иначе следующий десяток будет лучше, если в команде остались доступные игроки
                        BestTeam = NBATeams[i]; // + подходящая команда
                        TmpTmsPTS = NBATeams[i].team_stats[year - NBATeams[i].establish].p_turnover;
                    }

                    for (int n = 0; (n < 15); n++) // по всем ростерам
                        if ((NBATeams[i].roster[n] != null) && // игрок не null
                            (NBATeams[i].roster[n].avaliable) && // подходит по статусам
                            (NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].p_turnover > TmpPTS))
                        {
                            BestPlayer = NBATeams[i].roster[n];
                            TmpPTS = NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].p_turnover;
                        }
                }
                if (TmpTmsPTS != 0) { aw.leadp_t_total_turnovers[j] = BestTeam.fullName() + " - " + TmpTmsPTS; }
                if (TmpPTS != 0) { aw.leadp_p_total_turnovers[j] = BestPlayer.fullName() + " (" + NBATeams[BestPlayer.myTeam].abbr + ") - " + TmpPTS; }
                // проверки на 'нуль' не позволяют в очечередных эшелонах чемпионата получить одни нули
                if (BestTeam != null) { BestTeam.avaliable = false; } // делаем недоступным тех кто уже попал в поставленный ТОП
                if (BestPlayer != null) { BestPlayer.avaliable = false; }
            }

            AllAvaliable();
            // Season turnovers per game, parsed from text, largest first; players need the minutes
            // threshold.
            for (int j = 0; j < 50; j++) // В 1-50 местах чемпионата СРЕДНЕГО раунда (БАЗОВАЯ ЧАСТЬ))
            {
                double TmpPTS = 0, TmpTmsPTS = default(double),
                       Temp;
                for (int i = 0; i < kolvo_teams; i++) // идём по всем командам
                {
                    Double.TryParse(NBATeams[i].team_stats[year - NBATeams[i].establish].turnov_per_game_season(), out Temp);
                    if (j < kolvo_teams && NBATeams[i].avaliable && (TmpTmsPTS < Temp)) // пока есть места в чемпионате
                    {// иначе следующий десяток будет лучше, если в команде остались доступные игроки
                        BestTeam = NBATeams[i]; // + подходящая команда
                        TmpTmsPTS = Temp;
                    }

                    for (int n = 0; (n < 15); n++) // по всем ростерам
                    {
                        if (NBATeams[i].roster[n] != null) { Double.TryParse(NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].turnov_per_game_season(), out d); }
                        if ((NBATeams[i].roster[n] != null) && // игрок не null
                            (NBATeams[i].roster[n].avaliable) && // подходит по статусам
                            (d > TmpPTS) && (NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].s_minutes >= (ShortGame * 10)))
                        {
                            BestPlayer = NBATeams[i].roster[n];
                            TmpPTS = d;
                        }
                    }
                }
                if (TmpTmsPTS != 0) { aw.lead_t_turnovers[j] = BestTeam.fullName() + " - " + TmpTmsPTS; }
                if (TmpPTS != 0) { aw.lead_p_turnovers[j] = BestPlayer.fullName() + " (" + NBATeams[BestPlayer.myTeam].abbr + ") - " + TmpPTS; }
                // проверки на 'нуль' не позволяют в очередных эшелонах чемпионата получить одни нули
                if (BestTeam != null) { BestTeam.avaliable = false; } // делаем недоступным тех кто уже попал в поставленный ТОП
                if (BestPlayer != null) { BestPlayer.avaliable = false; }
            }
            AllAvaliable();
            // Playoff turnovers per game, largest first, with the playoff game minimum for
            // players.
            for (int j = 0; j < 50; j++) // В 1-50 местах плей-офф СРЕДНЕГО раунда (ДОПОЛНИТЕЛЬНАЯ ЧАСТЬ))
            {
                double TmpPTS = 0,
                       TmpTmsPTS = default(double),
                       Temp;
                short GameCount;
                for (int i = 0; i < kolvo_teams; i++) // идём по всем командам
                {
                    Double.TryParse(NBATeams[i].team_stats[year - NBATeams[i].establish].turnov_per_game_playoff(), out Temp);
                    if (j < kolvo_teams && NBATeams[i].avaliable && (TmpTmsPTS < Temp)) // пока есть места в чемпионате
                    {// иначе следующий десяток будет лучше, если в команде остались доступные игроки
                        BestTeam = NBATeams[i]; // + подходящая команда
                        TmpTmsPTS = Temp;
                    }

                    for (int n = 0; (n < 15); n++) // по всем ростерам
                    {
                        if (NBATeams[i].roster[n] == null) { continue; }
                        Double.TryParse(NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].turnov_per_game_playoff(), out d);
                        GameCount = (short)NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].p_games;
                        if (GameCount != 0)
                            if ((GameCount >= (cur_day - 186)) || (GameCount > 3))
                                if (NBATeams[i].roster[n].avaliable && (d > TmpPTS))
                                {
                                    BestPlayer = NBATeams[i].roster[n];
                                    TmpPTS = d;
                                }
                    } // по всем ростерам
                } // по всем командам
                if (TmpTmsPTS != 0) { aw.leadp_t_turnovers[j] = BestTeam.fullName() + " - " + TmpTmsPTS; }
                if (TmpPTS != 0) { aw.leadp_p_turnovers[j] = BestPlayer.fullName() + " (" + NBATeams[BestPlayer.myTeam].abbr + ") - " + TmpPTS; }
                // проверки на 'нуль' не позволяют в очередных эшелонах чемпионата получить одни нули
                if (BestTeam != null) { BestTeam.avaliable = false; } // делаем недоступным тех кто уже попал в поставленный ТОП
                if (BestPlayer != null) { BestPlayer.avaliable = false; }
            }
            #endregion
            #region отборы команд: последний сезон, последние плей-офф
            AllAvaliable();
            if (pb != null) { pb.Value = pb.Value + 1; pb.Value = 0; }
            // Season offensive rebound totals from the s_off_reb field; positive values only.
            for (int j = 0; j < 50; j++) // В 1-50 местах чемпионата (БАЗОВАЯ ЧАСТЬ)
            {
                double TmpPTS = 0,
                       TmpTmsPTS = default(double);
                for (int i = 0; i < kolvo_teams; i++) // идём по всем командам
                {
                    if (j < kolvo_teams && NBATeams[i].avaliable && (TmpTmsPTS < NBATeams[i].team_stats[year - NBATeams[i].establish].s_off_reb)) // пока есть места в чемпионате
                    {// иначе следующий десяток будет лучше, если в команде остались доступные игроки
                        BestTeam = NBATeams[i]; // + подходящая команда
                        TmpTmsPTS = NBATeams[i].team_stats[year - NBATeams[i].establish].s_off_reb;
                    }

                    for (int n = 0; (n < 15); n++) // по всем ростерам
                        if ((NBATeams[i].roster[n] != null) && // игрок не null
                            (NBATeams[i].roster[n].avaliable) && // подходит по статусам
                            (NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].s_off_reb > TmpPTS))
                        {
                            BestPlayer = NBATeams[i].roster[n];
                            TmpPTS = NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].s_off_reb;
                        }
                }
                if (TmpTmsPTS != 0) { aw.lead_t_total_offreb[j] = BestTeam.fullName() + " - " + TmpTmsPTS; }
                if (TmpPTS != 0) { aw.lead_p_total_offreb[j] = BestPlayer.fullName() + " (" + NBATeams[BestPlayer.myTeam].abbr + ") - " + TmpPTS; }
                // проверки на 'нуль' не позволяют в очечередных эшелонах чемпионата получить одни нули
                if (BestTeam != null) { BestTeam.avaliable = false; } // делаем недоступным тех кто уже попал в поставленный ТОП
                if (BestPlayer != null) { BestPlayer.avaliable = false; }
            }
            AllAvaliable();
            // Playoff offensive rebound totals from the p_off_reb field; positive values only.
            for (int j = 0; j < 50; j++) // В 1-50 местах плей-офф (ДОПОЛНИТЕЛЬНАЯ ЧАСТЬ)
            {
                double TmpPTS = 0,
                       TmpTmsPTS = default(double);
                for (int i = 0; i < kolvo_teams; i++) // идём по всем командам
                {
                    if (j < kolvo_teams && NBATeams[i].avaliable && (TmpTmsPTS < NBATeams[i].team_stats[year - NBATeams[i].establish].p_off_reb)) // пока есть места в чемпионате
                    {// иначе следующий десяток будет лучше, если в команде остались доступные игроки
                        BestTeam = NBATeams[i]; // + подходящая команда
                        TmpTmsPTS = NBATeams[i].team_stats[year - NBATeams[i].establish].p_off_reb;
                    }

                    for (int n = 0; (n < 15); n++) // по всем ростерам
                        if ((NBATeams[i].roster[n] != null) && // игрок не null
                            (NBATeams[i].roster[n].avaliable) && // подходит по статусам
                            (NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].p_off_reb > TmpPTS))
                        {
                            BestPlayer = NBATeams[i].roster[n];
                            TmpPTS = NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].p_off_reb;
                        }
                }
                if (TmpTmsPTS != 0) { aw.leadp_t_total_offreb[j] = BestTeam.fullName() + " - " + TmpTmsPTS; }
                if (TmpPTS != 0) { aw.leadp_p_total_offreb[j] = BestPlayer.fullName() + " (" + NBATeams[BestPlayer.myTeam].abbr + ") - " + TmpPTS; }
                // проверки на 'нуль' не позволяют в очечередных эшелонах чемпионата получить одни нули
                if (BestTeam != null) { BestTeam.avaliable = false; } // делаем недоступным тех кто уже попал в поставленный ТОП
                if (BestPlayer != null) { BestPlayer.avaliable = false; }
            }

            AllAvaliable();
            // Season offensive rebounds per game, parsed from text, with the player minutes
            // threshold.
            for (int j = 0; j < 50; j++) // В 1-50 местах чемпионата СРЕДНЕГО раунда (БАЗОВАЯ ЧАСТЬ))
            {
                double TmpPTS = 0, TmpTmsPTS = default(double),
                       Temp;
                for (int i = 0; i < kolvo_teams; i++) // идём по всем командам
                {
                    Double.TryParse(NBATeams[i].team_stats[year - NBATeams[i].establish].off_rebounds_per_game_season(), out Temp);
                    if (j < kolvo_teams && NBATeams[i].avaliable && (TmpTmsPTS < Temp)) // пока есть места в чемпионате
                    {// иначе следующий десяток будет лучше, если в команде остались доступные игроки
                        BestTeam = NBATeams[i]; // + подходящая команда
                        TmpTmsPTS = Temp;
                    }

                    for (int n = 0; (n < 15); n++) // по всем ростерам
                    {
                        if (NBATeams[i].roster[n] != null) { Double.TryParse(NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].off_rebounds_per_game_season(), out d); }
                        if ((NBATeams[i].roster[n] != null) && // игрок не null
                            (NBATeams[i].roster[n].avaliable) && // подходит по статусам
                            (d > TmpPTS) && (NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].s_minutes >= (ShortGame * 10)))
                        {
                            BestPlayer = NBATeams[i].roster[n];
                            TmpPTS = d;
                        }
                    }
                }
                if (TmpTmsPTS != 0) { aw.lead_t_offreb[j] = BestTeam.fullName() + " - " + TmpTmsPTS; }
                if (TmpPTS != 0) { aw.lead_p_offreb[j] = BestPlayer.fullName() + " (" + NBATeams[BestPlayer.myTeam].abbr + ") - " + TmpPTS; }
                // проверки на 'нуль' не позволяют в очередных эшелонах чемпионата получить одни нули
                if (BestTeam != null) { BestTeam.avaliable = false; } // делаем недоступным тех кто уже попал в поставленный ТОП
                if (BestPlayer != null) { BestPlayer.avaliable = false; }
            }
            AllAvaliable();
            // Playoff offensive rebounds per game, with the playoff game minimum for players.
            for (int j = 0; j < 50; j++) // В 1-50 местах плей-офф СРЕДНЕГО раунда (ДОПОЛНИТЕЛЬНАЯ ЧАСТЬ))
            {
                double TmpPTS = 0,
                       TmpTmsPTS = default(double),
                       Temp;
                short GameCount;
                for (int i = 0; i < kolvo_teams; i++) // идём по всем командам
                {
                    Double.TryParse(NBATeams[i].team_stats[year - NBATeams[i].establish].off_rebounds_per_game_playoff(), out Temp);
                    if (j < kolvo_teams && NBATeams[i].avaliable && (TmpTmsPTS < Temp)) // пока есть места в чемпионате
                    {// иначе следующий десяток будет лучше, если в команде остались доступные игроки
                        BestTeam = NBATeams[i]; // + подходящая команда
                        TmpTmsPTS = Temp;
                    }

                    for (int n = 0; (n < 15); n++) // по всем ростерам
                    {
                        if (NBATeams[i].roster[n] == null) { continue; }
                        Double.TryParse(NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].off_rebounds_per_game_playoff(), out d);
                        GameCount = (short)NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].p_games;
                        if (GameCount != 0)
                            if ((GameCount >= (cur_day - 186)) || (GameCount > 3))
                                if (NBATeams[i].roster[n].avaliable && (d > TmpPTS))
                                {
                                    BestPlayer = NBATeams[i].roster[n];
                                    TmpPTS = d;
                                }
                    } // по всем ростерам
                } // по всем командам
                if (TmpTmsPTS != 0) { aw.leadp_t_offreb[j] = BestTeam.fullName() + " - " + TmpTmsPTS; }
                if (TmpPTS != 0) { aw.leadp_p_offreb[j] = BestPlayer.fullName() + " (" + NBATeams[BestPlayer.myTeam].abbr + ") - " + TmpPTS; }
                // проверки на 'нуль' не позволяют в очередных эшелонах чемпионата получить одни нули
                if (BestTeam != null) { BestTeam.avaliable = false; } // делаем недоступным тех кто уже попал в поставленный ТОП
                if (BestPlayer != null) { BestPlayer.avaliable = false; }
            }
            #endregion
            #region оборон. подборы: последний сезон, последние плей-офф
            AllAvaliable();
            if (pb != null) { pb.Value = pb.Value + 1; pb.Value = 0; }
            // Season defensive rebound totals from the s_def_reb field; positive values only.
            for (int j = 0; j < 50; j++) // В 1-50 местах чемпионата (БАЗОВАЯ ЧАСТЬ)
            {
                double TmpPTS = 0,
                       TmpTmsPTS = default(double);
                for (int i = 0; i < kolvo_teams; i++) // идём по всем командам
                {
                    if (j < kolvo_teams && NBATeams[i].avaliable && (TmpTmsPTS < NBATeams[i].team_stats[year - NBATeams[i].establish].s_def_reb)) // пока есть места в чемпионате
                    {// иначе следующий десяток будет лучше, если в команде остались доступные игроки
                        BestTeam = NBATeams[i]; // + подходящая команда
                        TmpTmsPTS = NBATeams[i].team_stats[year - NBATeams[i].establish].s_def_reb;
                    }

                    for (int n = 0; (n < 15); n++) // по всем ростерам
                        if ((NBATeams[i].roster[n] != null) && // игрок не null
                            (NBATeams[i].roster[n].avaliable) && // подходит по статусам
                            (NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].s_def_reb > TmpPTS))
                        {
                            BestPlayer = NBATeams[i].roster[n];
                            TmpPTS = NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].s_def_reb;
                        }
                }
                if (TmpTmsPTS != 0) { aw.lead_t_total_defreb[j] = BestTeam.fullName() + " - " + TmpTmsPTS; }
                if (TmpPTS != 0) { aw.lead_p_total_defreb[j] = BestPlayer.fullName() + " (" + NBATeams[BestPlayer.myTeam].abbr + ") - " + TmpPTS; }
                // проверки на 'нуль' не позволяют в очечередных эшелонах чемпионата получить одни нули
                if (BestTeam != null) { BestTeam.avaliable = false; } // делаем недоступным тех кто уже попал в поставленный ТОП
                if (BestPlayer != null) { BestPlayer.avaliable = false; }
            }
            AllAvaliable();
            // Playoff defensive rebound totals from the p_def_reb field; positive values only.
            for (int j = 0; j < 50; j++) // В 1-50 местах плей-офф (ДОПОЛНИТЕЛЬНАЯ ЧАСТЬ)
            {
                double TmpPTS = 0,
                       TmpTmsPTS = default(double);
                for (int i = 0; i < kolvo_teams; i++) // идём по всем командам
                {
                    if (j < kolvo_teams && NBATeams[i].avaliable && (TmpTmsPTS < NBATeams[i].team_stats[year - NBATeams[i].establish].p_def_reb)) // пока есть места в чемпионате
                    {// иначе следующий десяток будет лучше, если в команде остались доступные игроки
                        BestTeam = NBATeams[i]; // + подходящая команда
                        TmpTmsPTS = NBATeams[i].team_stats[year - NBATeams[i].establish].p_def_reb;
                    }

                    for (int n = 0; (n < 15); n++) // по всем ростерам
                        if ((NBATeams[i].roster[n] != null) && // игрок не null
                            (NBATeams[i].roster[n].avaliable) && // подходит по статусам
                            (NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].p_def_reb > TmpPTS))
                        {
                            BestPlayer = NBATeams[i].roster[n];
                            TmpPTS = NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].p_def_reb;
                        }
                }
                if (TmpTmsPTS != 0) { aw.leadp_t_total_defreb[j] = BestTeam.fullName() + " - " + TmpTmsPTS; }
                if (TmpPTS != 0) { aw.leadp_p_total_defreb[j] = BestPlayer.fullName() + " (" + NBATeams[BestPlayer.myTeam].abbr + ") - " + TmpPTS; }
                // проверки на 'нуль' не позволяют в очечередных эшелонах чемпионата получить одни нули
                if (BestTeam != null) { BestTeam.avaliable = false; } // делаем недоступным тех кто уже попал в поставленный ТОП
                if (BestPlayer != null) { BestPlayer.avaliable = false; }
            }

            AllAvaliable();
            // Season defensive rebounds per game, parsed from text, with the player minutes
            // threshold.
            for (int j = 0; j < 50; j++) // В 1-50 местах чемпионата СРЕДНЕГО раунда (БАЗОВАЯ ЧАСТЬ))
            {
                double TmpPTS = 0, TmpTmsPTS = default(double),
                       Temp;
                for (int i = 0; i < kolvo_teams; i++) // идём по всем командам
                {
                    Double.TryParse(NBATeams[i].team_stats[year - NBATeams[i].establish].def_rebounds_per_game_season(), out Temp);
                    if (j < kolvo_teams && NBATeams[i].avaliable && (TmpTmsPTS < Temp)) // пока есть места в чемпионате
                    {// иначе следующий десяток будет лучше, если в команде остались доступные игроки
                        BestTeam = NBATeams[i]; // + подходящая команда
                        TmpTmsPTS = Temp;
                    }

                    for (int n = 0; (n < 15); n++) // по всем ростерам
                    {
                        if (NBATeams[i].roster[n] != null) { Double.TryParse(NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].def_rebounds_per_game_season(), out d); }
                        if ((NBATeams[i].roster[n] != null) && // игрок не null
                            (NBATeams[i].roster[n].avaliable) && // подходит по статусам
                            (d > TmpPTS) && (NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].s_minutes >= (ShortGame * 10)))
                        {
                            BestPlayer = NBATeams[i].roster[n];
                            TmpPTS = d;
                        }
                    }
                }
                if (TmpTmsPTS != 0) { aw.lead_t_defreb[j] = BestTeam.fullName() + " - " + TmpTmsPTS; }
                if (TmpPTS != 0) { aw.lead_p_defreb[j] = BestPlayer.fullName() + " (" + NBATeams[BestPlayer.myTeam].abbr + ") - " + TmpPTS; }
                // проверки на 'нуль' не позволяют в очередных эшелонах чемпионата получить одни нули
                if (BestTeam != null) { BestTeam.avaliable = false; } // делаем недоступным тех кто уже попал в поставленный ТОП
                if (BestPlayer != null) { BestPlayer.avaliable = false; }
            }
            AllAvaliable();
            // Playoff defensive rebounds per game, with the playoff game minimum for players.
            for (int j = 0; j < 50; j++) // В 1-50 местах плей-офф СРЕДНЕГО раунда (ДОПОЛНИТЕЛЬНАЯ ЧАСТЬ))
            {
                double TmpPTS = 0,
                       TmpTmsPTS = default(double),
                       Temp;
                short GameCount;
                for (int i = 0; i < kolvo_teams; i++) // идём по всем командам
                {
                    Double.TryParse(NBATeams[i].team_stats[year - NBATeams[i].establish].def_rebounds_per_game_playoff(), out Temp);
                    if (j < kolvo_teams && NBATeams[i].avaliable && (TmpTmsPTS < Temp)) // пока есть места в чемпионате
                    {// иначе следующий десяток будет лучше, если в команде остались доступные игроки
                        BestTeam = NBATeams[i]; // + подходящая команда
                        TmpTmsPTS = Temp;
                    }

                    for (int n = 0; (n < 15); n++) // по всем ростерам
                    {
                        if (NBATeams[i].roster[n] == null) { continue; }
                        Double.TryParse(NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].def_rebounds_per_game_playoff(), out d);
                        GameCount = (short)NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].p_games;
                        if (GameCount != 0)
                            if ((GameCount >= (cur_day - 186)) || (GameCount > 3))
                                if (NBATeams[i].roster[n].avaliable && (d > TmpPTS))
                                {
                                    BestPlayer = NBATeams[i].roster[n];
                                    TmpPTS = d;
                                }
                    } // по всем ростерам
                } // по всем командам
                if (TmpTmsPTS != 0) { aw.leadp_t_defreb[j] = BestTeam.fullName() + " - " + TmpTmsPTS; }
                if (TmpPTS != 0) { aw.leadp_p_defreb[j] = BestPlayer.fullName() + " (" + NBATeams[BestPlayer.myTeam].abbr + ") - " + TmpPTS; }
                // проверки на 'нуль' не позволяют в очередных эшелонах чемпионата получить одни нули
                if (BestTeam != null) { BestTeam.avaliable = false; } // делаем недоступным тех кто уже попал в поставленный ТОП
                if (BestPlayer != null) { BestPlayer.avaliable = false; }
            }
            #endregion
            #region броски с игры: последний сезон, последние плей-офф
            AllAvaliable();
            if (pb != null) { pb.Value = pb.Value + 1; pb.Value = 0; }
            // Season field goals made from the s_fg_made field; a plain total with no minimum.
            for (int j = 0; j < 50; j++) // В 1-50 местах чемпионата (БАЗОВАЯ ЧАСТЬ)
            {
                double TmpPTS = 0,
                       TmpTmsPTS = default(double);
                for (int i = 0; i < kolvo_teams; i++) // идём по всем командам
                {
                    if (j < kolvo_teams && NBATeams[i].avaliable && (TmpTmsPTS < NBATeams[i].team_stats[year - NBATeams[i].establish].s_fg_made)) // пока есть места в чемпионате
                    {// иначе следующий десяток будет лучше, если в команде остались доступные игроки
                        BestTeam = NBATeams[i]; // + подходящая команда
                        TmpTmsPTS = NBATeams[i].team_stats[year - NBATeams[i].establish].s_fg_made;
                    }

                    for (int n = 0; (n < 15); n++) // по всем ростерам
                        if ((NBATeams[i].roster[n] != null) && // игрок не null
                            (NBATeams[i].roster[n].avaliable) && // подходит по статусам
                            (NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].s_fg_made > TmpPTS))
                        {
                            BestPlayer = NBATeams[i].roster[n];
                            TmpPTS = NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].s_fg_made;
                        }
                }
                if (TmpTmsPTS != 0) { aw.lead_t_total_fgmade[j] = BestTeam.fullName() + " - " + TmpTmsPTS; }
                if (TmpPTS != 0) { aw.lead_p_total_fgmade[j] = BestPlayer.fullName() + " (" + NBATeams[BestPlayer.myTeam].abbr + ") - " + TmpPTS; }
                // проверки на 'нуль' не позволяют в очечередных эшелонах чемпионата получить одни нули
                if (BestTeam != null) { BestTeam.avaliable = false; } // делаем недоступным тех кто уже попал в поставленный ТОП
                if (BestPlayer != null) { BestPlayer.avaliable = false; }
            }
            AllAvaliable();
            // Playoff field goals made from the p_fg_made field; a plain total with no minimum.
            for (int j = 0; j < 50; j++) // В 1-50 местах плей-офф (ДОПОЛНИТЕЛЬНАЯ ЧАСТЬ)
            {
                double TmpPTS = 0,
                       TmpTmsPTS = default(double);
                for (int i = 0; i < kolvo_teams; i++) // идём по всем командам
                {
                    if (j < kolvo_teams && NBATeams[i].avaliable && (TmpTmsPTS < NBATeams[i].team_stats[year - NBATeams[i].establish].p_fg_made)) // пока есть места в чемпионате
                    {// иначе следующий десяток будет лучше, если в команде остались доступные игроки
                        BestTeam = NBATeams[i]; // + подходящая команда
                        TmpTmsPTS = NBATeams[i].team_stats[year - NBATeams[i].establish].p_fg_made;
                    }

                    for (int n = 0; (n < 15); n++) // по всем ростерам
                        if ((NBATeams[i].roster[n] != null) && // игрок не null
                            (NBATeams[i].roster[n].avaliable) && // подходит по статусам
                            (NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].p_fg_made > TmpPTS))
                        {
                            BestPlayer = NBATeams[i].roster[n];
                            TmpPTS = NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].p_fg_made;
                        }
                }
                if (TmpTmsPTS != 0) { aw.leadp_t_total_fgmade[j] = BestTeam.fullName() + " - " + TmpTmsPTS; }
                if (TmpPTS != 0) { aw.leadp_p_total_fgmade[j] = BestPlayer.fullName() + " (" + NBATeams[BestPlayer.myTeam].abbr + ") - " + TmpPTS; }
                // проверки на 'нуль' не позволяют в очечередных эшелонах чемпионата получить одни нули
                if (BestTeam != null) { BestTeam.avaliable = false; } // делаем недоступным тех кто уже попал в поставленный ТОП
                if (BestPlayer != null) { BestPlayer.avaliable = false; }
            }

            AllAvaliable();
            // Season field-goal attempts. Temp is just a copy of s_fg_attem for the team
            // comparison; no ratio is computed and there is no minimum.
            for (int j = 0; j < 50; j++) // В 1-50 местах чемпионата (БАЗОВАЯ ЧАСТЬ)
            {
                double TmpPTS = 0, TmpTmsPTS = default(double),
                       Temp;
                for (int i = 0; i < kolvo_teams; i++) // идём по всем командам
                {
                    Temp = NBATeams[i].team_stats[year - NBATeams[i].establish].s_fg_attem;
                    if (j < kolvo_teams && NBATeams[i].avaliable && (TmpTmsPTS < Temp)) // пока есть места в чемпионате
                    {// иначе следующий десяток будет лучше, если в команде остались доступные игроки
                        BestTeam = NBATeams[i]; // + подходящая команда
                        TmpTmsPTS = Temp;
                    }

                    for (int n = 0; (n < 15); n++) // по всем ростерам
                        if ((NBATeams[i].roster[n] != null) && // игрок не null
                            (NBATeams[i].roster[n].avaliable) && // подходит по статусам
                            (NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].s_fg_attem > TmpPTS))
                        {
                            BestPlayer = NBATeams[i].roster[n];
                            TmpPTS = NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].s_fg_attem;
                        }
                }
                if (TmpTmsPTS != 0) { aw.lead_t_total_fgatt[j] = BestTeam.fullName() + " - " + TmpTmsPTS; }
                if (TmpPTS != 0) { aw.lead_p_total_fgatt[j] = BestPlayer.fullName() + " (" + NBATeams[BestPlayer.myTeam].abbr + ") - " + TmpPTS; }
                // проверки на 'нуль' не позволяют в очередных эшелонах чемпионата получить одни нули
                if (BestTeam != null) { BestTeam.avaliable = false; } // делаем недоступным тех кто уже попал в поставленный ТОП
                if (BestPlayer != null) { BestPlayer.avaliable = false; }
            }
            AllAvaliable();
            // Season field-goal percentage, made over attempts. Teams need at least one attempt;
            // players need at least ShortGame attempts.
            for (int j = 0; j < 50; j++) // В 1-50 местах чемпионата по проценту попаданий (БАЗОВАЯ ЧАСТЬ)
            {
                double TmpPTS = 0,
                       TmpTmsPTS = default(double),
                       Temp,
                       tempTEAM,
                       tempPLAYER = 0, BFGP, TFGP;
                for (int i = 0; i < kolvo_teams; i++) // идём по всем командам
                {
                    tempTEAM = NBATeams[i].team_stats[year - NBATeams[i].establish].s_fg_made;
                    TFGP = NBATeams[i].team_stats[year - NBATeams[i].establish].s_fg_attem;
                    // A team with no attempts gets -1, which can never beat the starting 0. Such a
                    // team is left out rather than divided by zero.
                    if (TFGP > 0) { Temp = tempTEAM / TFGP; } else { Temp = -1; }
                    if (j < kolvo_teams && NBATeams[i].avaliable && (TmpTmsPTS < Temp)) // пока есть места в чемпионате
                    {// иначе следующий десяток будет лучше, если в команде остались доступные игроки
                        BestTeam = NBATeams[i]; // + подходящая команда
                        TmpTmsPTS = Temp;
                    }

                    for (int n = 0; (n < 15); n++) // по всем ростерам
                    {
                        // Temp still holds the team ratio computed just above, or the previous
                        // player's ratio. Resetting it here keeps a player below the attempt
                        // minimum from being ranked with someone else's percentage.
                        BFGP = 0; Temp = 0;
                        // tempPLAYER is refreshed only for a non-null slot. A value left from the
                        // previous slot is never ranked, because the condition below rejects null
                        // first.
                        if (NBATeams[i].roster[n] != null) { tempPLAYER = NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].s_fg_made; }
                        if (NBATeams[i].roster[n] != null) { BFGP = NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].s_fg_attem; }
                        // The player attempt minimum is ShortGame itself, not ten times it. If
                        // ShortGame is 0, a player with no attempts reaches the division and gets
                        // 0/0 = NaN. NaN fails the > test below, so such a player is never picked.
                        if (BFGP >= ShortGame) { Temp = tempPLAYER / BFGP; }
                        if ((NBATeams[i].roster[n] != null) && // игрок не null
                            (NBATeams[i].roster[n].avaliable) && // подходит по статусам
                            (Temp > TmpPTS))
                        {
                            BestPlayer = NBATeams[i].roster[n];
                            TmpPTS = Temp;
                        }
                    }
                }
                // Ratios run from 0 to 1 and are turned into percentages rounded to one decimal;
                // Math.Round on decimal rounds half to even by default. Example: 3120 made of 6800
                // attempts gives 0.45882, which becomes 45.882 and is shown as 45.9 %. The running
                // maximum only takes values that passed a > test, so it is never NaN when cast to
                // decimal.
                TmpPTS *= 100; decimal PlayerPerc = Math.Round((decimal)TmpPTS, 1); /* %% сырого дабл в число с макс одним символом после запятой */
                TmpTmsPTS *= 100; decimal TeamPerc = Math.Round((decimal)TmpTmsPTS, 1);
                // Scaling by 100 does not change whether the value is zero, so this test still
                // means a positive ratio was found. A team that made nothing is not listed.
                if (TmpTmsPTS != 0) { aw.lead_t_total_fgperc[j] = BestTeam.fullName() + " - " + TeamPerc + " %"; }
                if (TmpPTS != 0) { aw.lead_p_total_fgperc[j] = BestPlayer.fullName() + " (" + NBATeams[BestPlayer.myTeam].abbr + ") - " + PlayerPerc + " %"; }
                // проверки на 'нуль' не позволяют в очередных эшелонах чемпионата получить одни нули
                if (BestTeam != null) { BestTeam.avaliable = false; } // делаем недоступным тех кто уже попал в поставленный ТОП
                if (BestPlayer != null) { BestPlayer.avaliable = false; }
            }
            AllAvaliable();
            // Playoff field-goal attempts from the p_fg_attem field; a plain total with no
            // minimum.
            for (int j = 0; j < 50; j++) // В 1-50 местах плей-офф (ДОПОЛНИТЕЛЬНАЯ ЧАСТЬ)
            {
                double TmpPTS = 0,
                       TmpTmsPTS = default(double);
                for (int i = 0; i < kolvo_teams; i++) // идём по всем командам
                {
                    if (j < kolvo_teams && NBATeams[i].avaliable && (TmpTmsPTS < NBATeams[i].team_stats[year - NBATeams[i].establish].p_fg_attem)) // пока есть места в чемпионате
                    {// иначе следующий десяток будет лучше, если в команде остались доступные игроки
                        BestTeam = NBATeams[i]; // + подходящая команда
                        TmpTmsPTS = NBATeams[i].team_stats[year - NBATeams[i].establish].p_fg_attem;
                    }

                    for (int n = 0; (n < 15); n++) // по всем ростерам
                        if ((NBATeams[i].roster[n] != null) && // игрок не null
                            (NBATeams[i].roster[n].avaliable) && // подходит по статусам
                            (NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].p_fg_attem > TmpPTS))
                        {
                            BestPlayer = NBATeams[i].roster[n];
                            TmpPTS = NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].p_fg_attem;
                        }
                }
                if (TmpTmsPTS != 0) { aw.leadp_t_total_fgatt[j] = BestTeam.fullName() + " - " + TmpTmsPTS; }
                if (TmpPTS != 0) { aw.leadp_p_total_fgatt[j] = BestPlayer.fullName() + " (" + NBATeams[BestPlayer.myTeam].abbr + ") - " + TmpPTS; }
                // проверки на 'нуль' не позволяют в очередных эшелонах чемпионата получить одни нули
                if (BestTeam != null) { BestTeam.avaliable = false; } // делаем недоступным тех кто уже попал в поставленный ТОП
                if (BestPlayer != null) { BestPlayer.avaliable = false; }
            }
            AllAvaliable();
            // Playoff field-goal percentage. Teams need at least one attempt; players need the
            // playoff game minimum and more than four attempts per game.
            for (int j = 0; j < 50; j++) // В 1-50 местах плей-офф по проценту попаданий (ДОПОЛНИТЕЛЬНАЯ ЧАСТЬ)
            {
                double TmpPTS = 0,
                       TmpTmsPTS = default(double),
                       Temp,
                       tempTEAM,
                       tempPLAYER, BFGP, TFGP;
                short GameCount;
                for (int i = 0; i < kolvo_teams; i++) // идём по всем командам
                {
                    tempTEAM = NBATeams[i].team_stats[year - NBATeams[i].establish].p_fg_made;
                    TFGP = NBATeams[i].team_stats[year - NBATeams[i].establish].p_fg_attem;
                    if (TFGP > 0) { Temp = tempTEAM / TFGP; } else { Temp = -1; }
                    if (j < kolvo_teams && NBATeams[i].avaliable && (TmpTmsPTS < Temp)) // пока есть места в чемпионате
                    {// иначе следующий десяток будет лучше, если в команде остались доступные игроки
                        BestTeam = NBATeams[i]; // + подходящая команда
                        TmpTmsPTS = Temp;
                    }

                    for (int n = 0; (n < 15); n++) // по всем ростерам
                    {
                        if (NBATeams[i].roster[n] == null) { continue; }
                        // Temp is reset for each player because it still holds the team ratio
                        // computed above. Without the reset, a player who fails the attempt rule
                        // would compete with that team ratio.
                        Temp = 0;
                        GameCount = (short)NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].p_games;
                        tempPLAYER = NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].p_fg_made;
                        BFGP = NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].p_fg_attem;
                        // Attempts must exceed four per playoff game played: with 5 games a player
                        // needs 21 or more. Otherwise Temp stays 0 and cannot win.
                        if (BFGP > GameCount * 4) { Temp = tempPLAYER / BFGP; }
                        if (GameCount != 0)
                            if ((GameCount >= (cur_day - 186)) || (GameCount > 3))
                                if (NBATeams[i].roster[n].avaliable && (Temp > TmpPTS))
                                {
                                    BestPlayer = NBATeams[i].roster[n];
                                    TmpPTS = Temp;
                                }
                    } // по всем ростерам
                } // по всем командам
                TmpTmsPTS *= 100; decimal TeamPerc = Math.Round((decimal)TmpTmsPTS, 1); /* %% сырого дабл в число с макс одним символом после запятой */
                TmpPTS *= 100; decimal PlayerPerc = Math.Round((decimal)TmpPTS, 1);
                if (TmpTmsPTS != 0) { aw.leadp_t_total_fgperc[j] = BestTeam.fullName() + " - " + TeamPerc + " %"; }
                if (TmpPTS != 0) { aw.leadp_p_total_fgperc[j] = BestPlayer.fullName() + " (" + NBATeams[BestPlayer.myTeam].abbr + ") - " + PlayerPerc + " %"; }
                // проверки на 'нуль' не позволяют в очередных эшелонах чемпионата получить одни нули
                if (BestTeam != null) { BestTeam.avaliable = false; } // делаем недоступным тех кто уже попал в поставленный ТОП
                if (BestPlayer != null) { BestPlayer.avaliable = false; }
            }
            #endregion
            #region трёхочковые броски: последний сезон, последние плей-офф
            AllAvaliable();
            if (pb != null) { pb.Value = pb.Value + 1; pb.Value = 0; }
            // Season three-pointers made from the s_n3p_made field; a plain total with no minimum.
            for (int j = 0; j < 50; j++) // В 1-50 местах чемпионата (БАЗОВАЯ ЧАСТЬ)
            {
                double TmpPTS = 0,
                       TmpTmsPTS = default(double);
                for (int i = 0; i < kolvo_teams; i++) // идём по всем командам
                {
                    if (j < kolvo_teams && NBATeams[i].avaliable && (TmpTmsPTS < NBATeams[i].team_stats[year - NBATeams[i].establish].s_n3p_made)) // пока есть места в чемпионате
                    {// иначе следующий десяток будет лучше, если в команде остались доступные игроки
                        BestTeam = NBATeams[i]; // + подходящая команда
                        TmpTmsPTS = NBATeams[i].team_stats[year - NBATeams[i].establish].s_n3p_made;
                    }

                    for (int n = 0; (n < 15); n++) // по всем ростерам
                        if ((NBATeams[i].roster[n] != null) && // игрок не null
                            (NBATeams[i].roster[n].avaliable) && // подходит по статусам
                            (NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].s_n3p_made > TmpPTS))
                        {
                            BestPlayer = NBATeams[i].roster[n];
                            TmpPTS = NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].s_n3p_made;
                        }
                }
                if (TmpTmsPTS != 0) { aw.lead_t_total_3pmade[j] = BestTeam.fullName() + " - " + TmpTmsPTS; }
                if (TmpPTS != 0) { aw.lead_p_total_3pmade[j] = BestPlayer.fullName() + " (" + NBATeams[BestPlayer.myTeam].abbr + ") - " + TmpPTS; }
                // проверки на 'нуль' не позволяют в очечередных эшелонах чемпионата получить одни нули
                if (BestTeam != null) { BestTeam.avaliable = false; } // делаем недоступным тех кто уже попал в поставленный ТОП
                if (BestPlayer != null) { BestPlayer.avaliable = false; }
            }
            AllAvaliable();
            // Playoff three-pointers made from the p_n3p_made field; a plain total with no
            // minimum.
            for (int j = 0; j < 50; j++) // В 1-50 местах плей-офф (ДОПОЛНИТЕЛЬНАЯ ЧАСТЬ)
            {
                double TmpPTS = 0,
                       TmpTmsPTS = default(double);
                for (int i = 0; i < kolvo_teams; i++) // идём по всем командам
                {
                    if (j < kolvo_teams && NBATeams[i].avaliable && (TmpTmsPTS < NBATeams[i].team_stats[year - NBATeams[i].establish].p_n3p_made)) // пока есть места в чемпионате
                    {// иначе следующий десяток будет лучше, если в команде остались доступные игроки
                        BestTeam = NBATeams[i]; // + подходящая команда
                        TmpTmsPTS = NBATeams[i].team_stats[year - NBATeams[i].establish].p_n3p_made;
                    }

                    for (int n = 0; (n < 15); n++) // по всем ростерам
                        if ((NBATeams[i].roster[n] != null) && // игрок не null
                            (NBATeams[i].roster[n].avaliable) && // подходит по статусам
                            (NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].p_n3p_made > TmpPTS))
                        {
                            BestPlayer = NBATeams[i].roster[n];
                            TmpPTS = NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].p_n3p_made;
                        }
                }
                if (TmpTmsPTS != 0) { aw.leadp_t_total_3pmade[j] = BestTeam.fullName() + " - " + TmpTmsPTS; }
                if (TmpPTS != 0) { aw.leadp_p_total_3pmade[j] = BestPlayer.fullName() + " (" + NBATeams[BestPlayer.myTeam].abbr + ") - " + TmpPTS; }
                // проверки на 'нуль' не позволяют в очечередных эшелонах чемпионата получить одни нули
                if (BestTeam != null) { BestTeam.avaliable = false; } // делаем недоступным тех кто уже попал в поставленный ТОП
                if (BestPlayer != null) { BestPlayer.avaliable = false; }
            }

            AllAvaliable();
            // Season three-point attempts, copied from s_n3p_attem for the team comparison; no
            // minimum.
            for (int j = 0; j < 50; j++) // В 1-50 местах чемпионата (БАЗОВАЯ ЧАСТЬ)
            {
                double TmpPTS = 0, TmpTmsPTS = default(double),
                       Temp;
                for (int i = 0; i < kolvo_teams; i++) // идём по всем командам
                {
                    Temp = NBATeams[i].team_stats[year - NBATeams[i].establish].s_n3p_attem;
                    if (j < kolvo_teams && NBATeams[i].avaliable && (TmpTmsPTS < Temp)) // пока есть места в чемпионате
                    {// иначе следующий десяток будет лучше, если в команде остались доступные игроки
                        BestTeam = NBATeams[i]; // + подходящая команда
                        TmpTmsPTS = Temp;
                    }

                    for (int n = 0; (n < 15); n++) // по всем ростерам
                        if ((NBATeams[i].roster[n] != null) && // игрок не null
                            (NBATeams[i].roster[n].avaliable) && // подходит по статусам
                            (NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].s_n3p_attem > TmpPTS))
                        {
                            BestPlayer = NBATeams[i].roster[n];
                            TmpPTS = NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].s_n3p_attem;
                        }
                }
                if (TmpTmsPTS != 0) { aw.lead_t_total_3patt[j] = BestTeam.fullName() + " - " + TmpTmsPTS; }
                if (TmpPTS != 0) { aw.lead_p_total_3patt[j] = BestPlayer.fullName() + " (" + NBATeams[BestPlayer.myTeam].abbr + ") - " + TmpPTS; }
                // проверки на 'нуль' не позволяют в очередных эшелонах чемпионата получить одни нули
                if (BestTeam != null) { BestTeam.avaliable = false; } // делаем недоступным тех кто уже попал в поставленный ТОП
                if (BestPlayer != null) { BestPlayer.avaliable = false; }
            }
            AllAvaliable();
            // Season three-point percentage. Teams need at least one attempt; players need at
            // least ShortGame three-point attempts.
            for (int j = 0; j < 50; j++) // В 1-50 местах чемпионата по проценту попаданий (БАЗОВАЯ ЧАСТЬ)
            {
                double TmpPTS = 0,
                       TmpTmsPTS = default(double),
                       Temp,
                       tempTEAM,
                       tempPLAYER = 0, BFGP, TFGP;
                for (int i = 0; i < kolvo_teams; i++) // идём по всем командам
                {
                    tempTEAM = NBATeams[i].team_stats[year - NBATeams[i].establish].s_n3p_made;
                    TFGP = NBATeams[i].team_stats[year - NBATeams[i].establish].s_n3p_attem;
                    // A team with no three-point attempts gets -1, so it can never be placed.
                    if (TFGP > 0) { Temp = tempTEAM / TFGP; } else { Temp = -1; }
                    if (j < kolvo_teams && NBATeams[i].avaliable && (TmpTmsPTS < Temp)) // пока есть места в чемпионате
                    {// иначе следующий десяток будет лучше, если в команде остались доступные игроки
                        BestTeam = NBATeams[i]; // + подходящая команда
                        TmpTmsPTS = Temp;
                    }

                    for (int n = 0; (n < 15); n++) // по всем ростерам
                    {
                        BFGP = 0; Temp = 0;
                        if (NBATeams[i].roster[n] != null) { tempPLAYER = NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].s_n3p_made; }
                        if (NBATeams[i].roster[n] != null) { BFGP = NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].s_n3p_attem; }
                        // Here a player under ShortGame three-point attempts is skipped outright
                        // instead of being left at 0, as the field-goal and free-throw scans do.
                        // The effect on the ranking is the same, and a zero-attempt division is
                        // avoided as well.
                        if (BFGP >= ShortGame) { Temp = tempPLAYER / BFGP; } else { continue; }
                        if ((NBATeams[i].roster[n] != null) && // игрок не null
                            (NBATeams[i].roster[n].avaliable) && // подходит по статусам
                            (Temp > TmpPTS))
                        {
                            BestPlayer = NBATeams[i].roster[n];
                            TmpPTS = Temp;
                        }
                    }
                }
                TmpTmsPTS *= 100; decimal TeamPerc = Math.Round((decimal)TmpTmsPTS, 1); /* %% сырого дабл в число с макс одним символом после запятой */
                TmpPTS *= 100; decimal PlayerPerc = Math.Round((decimal)TmpPTS, 1);
                if (TmpTmsPTS != 0) { aw.lead_t_total_3pperc[j] = BestTeam.fullName() + " - " + TeamPerc + " %"; }
                if (TmpPTS != 0) { aw.lead_p_total_3pperc[j] = BestPlayer.fullName() + " (" + NBATeams[BestPlayer.myTeam].abbr + ") - " + PlayerPerc + " %"; }
                // проверки на 'нуль' не позволяют в очередных эшелонах чемпионата получить одни нули
                if (BestTeam != null) { BestTeam.avaliable = false; } // делаем недоступным тех кто уже попал в поставленный ТОП
                if (BestPlayer != null) { BestPlayer.avaliable = false; }
            }
            AllAvaliable();
            // Playoff three-point attempts from the p_n3p_attem field; a plain total with no
            // minimum.
            for (int j = 0; j < 50; j++) // В 1-50 местах плей-офф (ДОПОЛНИТЕЛЬНАЯ ЧАСТЬ)
            {
                double TmpPTS = 0,
                       TmpTmsPTS = default(double);
                for (int i = 0; i < kolvo_teams; i++) // идём по всем командам
                {
                    if (j < kolvo_teams && NBATeams[i].avaliable && (TmpTmsPTS < NBATeams[i].team_stats[year - NBATeams[i].establish].p_n3p_attem)) // пока есть места в чемпионате
                    {// иначе следующий десяток будет лучше, если в команде остались доступные игроки
                        BestTeam = NBATeams[i]; // + подходящая команда
                        TmpTmsPTS = NBATeams[i].team_stats[year - NBATeams[i].establish].p_n3p_attem;
                    }

                    for (int n = 0; (n < 15); n++) // по всем ростерам
                        if ((NBATeams[i].roster[n] != null) && // игрок не null
                            (NBATeams[i].roster[n].avaliable) && // подходит по статусам
                            (NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].p_n3p_attem > TmpPTS))
                        {
                            BestPlayer = NBATeams[i].roster[n];
                            TmpPTS = NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].p_n3p_attem;
                        }
                }
                if (TmpTmsPTS != 0) { aw.leadp_t_total_3patt[j] = BestTeam.fullName() + " - " + TmpTmsPTS; }
                if (TmpPTS != 0) { aw.leadp_p_total_3patt[j] = BestPlayer.fullName() + " (" + NBATeams[BestPlayer.myTeam].abbr + ") - " + TmpPTS; }
                // проверки на 'нуль' не позволяют в очередных эшелонах чемпионата получить одни нули
                if (BestTeam != null) { BestTeam.avaliable = false; } // делаем недоступным тех кто уже попал в поставленный ТОП
                if (BestPlayer != null) { BestPlayer.avaliable = false; }
            }
            AllAvaliable();
            // Playoff three-point percentage. Players need the playoff game minimum and more than
            // two attempts per game.
            for (int j = 0; j < 50; j++) // В 1-50 местах плей-офф по проценту попаданий (ДОПОЛНИТЕЛЬНАЯ ЧАСТЬ)
            {
                double TmpPTS = 0,
                       TmpTmsPTS = default(double),
                       Temp,
                       tempTEAM,
                       tempPLAYER, BFGP, TFGP;
                short GameCount;
                for (int i = 0; i < kolvo_teams; i++) // идём по всем командам
                {
                    tempTEAM = NBATeams[i].team_stats[year - NBATeams[i].establish].p_n3p_made;
                    TFGP = NBATeams[i].team_stats[year - NBATeams[i].establish].p_n3p_attem;
                    if (TFGP > 0) { Temp = tempTEAM / TFGP; } else { Temp = -1; }
                    if (j < kolvo_teams && NBATeams[i].avaliable && (TmpTmsPTS < Temp)) // пока есть места в чемпионате
                    {// иначе следующий десяток будет лучше, если в команде остались доступные игроки
                        BestTeam = NBATeams[i]; // + подходящая команда
                        TmpTmsPTS = Temp;
                    }

                    for (int n = 0; (n < 15); n++) // по всем ростерам
                    {
                        if (NBATeams[i].roster[n] == null) { continue; }
                        // Temp is reset per player so the team ratio computed above is never
                        // ranked as a player's value.
                        Temp = 0;
                        GameCount = (short)NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].p_games;
                        tempPLAYER = NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].p_n3p_made;
                        BFGP = NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].p_n3p_attem;
                        // Three-point attempts must exceed two per playoff game: with 5 games a
                        // player needs 11 or more. Otherwise Temp stays 0 and the player cannot be
                        // ranked.
                        if (BFGP > GameCount * 2) { Temp = tempPLAYER / BFGP; }
                        if (GameCount != 0)
                            if ((GameCount >= (cur_day - 186)) || (GameCount > 3))
                                if (NBATeams[i].roster[n].avaliable && (Temp > TmpPTS))
                                {
                                    BestPlayer = NBATeams[i].roster[n];
                                    TmpPTS = Temp;
                                }
                    } // по всем ростерам
                } // по всем командам
                TmpTmsPTS *= 100; decimal TeamPerc = Math.Round((decimal)TmpTmsPTS, 1); /* %% сырого дабл в число с макс одним символом после запятой */
                TmpPTS *= 100; decimal PlayerPerc = Math.Round((decimal)TmpPTS, 1);
                if (TmpTmsPTS != 0) { aw.leadp_t_total_3pperc[j] = BestTeam.fullName() + " - " + TeamPerc + " %"; }
                if (TmpPTS != 0) { aw.leadp_p_total_3pperc[j] = BestPlayer.fullName() + " (" + NBATeams[BestPlayer.myTeam].abbr + ") - " + PlayerPerc + " %"; }
                // проверки на 'нуль' не позволяют в очередных эшелонах чемпионата получить одни нули
                if (BestTeam != null) { BestTeam.avaliable = false; } // делаем недоступным тех кто уже попал в поставленный ТОП
                if (BestPlayer != null) { BestPlayer.avaliable = false; }
            }
            #endregion
            #region броски со штрафных: последний сезон, последние плей-офф
            AllAvaliable();
            if (pb != null) { pb.Value = pb.Value + 1; pb.Value = 0; }
            // Season free throws made from the s_ft_made field; a plain total with no minimum.
            for (int j = 0; j < 50; j++) // В 1-50 местах чемпионата (БАЗОВАЯ ЧАСТЬ)
            {
                double TmpPTS = 0,
                       TmpTmsPTS = default(double);
                for (int i = 0; i < kolvo_teams; i++) // идём по всем командам
                {
                    if (j < kolvo_teams && NBATeams[i].avaliable && (TmpTmsPTS < NBATeams[i].team_stats[year - NBATeams[i].establish].s_ft_made)) // пока есть места в чемпионате
                    {// иначе следующий десяток будет лучше, если в команде остались доступные игроки
                        BestTeam = NBATeams[i]; // + подходящая команда
                        TmpTmsPTS = NBATeams[i].team_stats[year - NBATeams[i].establish].s_ft_made;
                    }

                    for (int n = 0; (n < 15); n++) // по всем ростерам
                        if ((NBATeams[i].roster[n] != null) && // игрок не null
                            (NBATeams[i].roster[n].avaliable) && // подходит по статусам
                            (NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].s_ft_made > TmpPTS))
                        {
                            BestPlayer = NBATeams[i].roster[n];
                            TmpPTS = NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].s_ft_made;
                        }
                }
                if (TmpTmsPTS != 0) { aw.lead_t_total_ftmade[j] = BestTeam.fullName() + " - " + TmpTmsPTS; }
                if (TmpPTS != 0) { aw.lead_p_total_ftmade[j] = BestPlayer.fullName() + " (" + NBATeams[BestPlayer.myTeam].abbr + ") - " + TmpPTS; }
                // проверки на 'нуль' не позволяют в очечередных эшелонах чемпионата получить одни нули
                if (BestTeam != null) { BestTeam.avaliable = false; } // делаем недоступным тех кто уже попал в поставленный ТОП
                if (BestPlayer != null) { BestPlayer.avaliable = false; }
            }
            AllAvaliable();
            // Playoff free throws made from the p_ft_made field; a plain total with no minimum.
            for (int j = 0; j < 50; j++) // В 1-50 местах плей-офф (ДОПОЛНИТЕЛЬНАЯ ЧАСТЬ)
            {
                double TmpPTS = 0,
                       TmpTmsPTS = default(double);
                for (int i = 0; i < kolvo_teams; i++) // идём по всем командам
                {
                    if (j < kolvo_teams && NBATeams[i].avaliable && (TmpTmsPTS < NBATeams[i].team_stats[year - NBATeams[i].establish].p_ft_made)) // пока есть места в чемпионате
                    {// иначе следующий десяток будет лучше, если в команде остались доступные игроки
                        BestTeam = NBATeams[i]; // + подходящая команда
                        TmpTmsPTS = NBATeams[i].team_stats[year - NBATeams[i].establish].p_ft_made;
                    }

                    for (int n = 0; (n < 15); n++) // по всем ростерам
                        if ((NBATeams[i].roster[n] != null) && // игрок не null
                            (NBATeams[i].roster[n].avaliable) && // подходит по статусам
                            (NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].p_ft_made > TmpPTS))
                        {
                            BestPlayer = NBATeams[i].roster[n];
                            TmpPTS = NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].p_ft_made;
                        }
                }
                if (TmpTmsPTS != 0) { aw.leadp_t_total_ftmade[j] = BestTeam.fullName() + " - " + TmpTmsPTS; }
                if (TmpPTS != 0) { aw.leadp_p_total_ftmade[j] = BestPlayer.fullName() + " (" + NBATeams[BestPlayer.myTeam].abbr + ") - " + TmpPTS; }
                // проверки на 'нуль' не позволяют в очечередных эшелонах чемпионата получить одни нули
                if (BestTeam != null) { BestTeam.avaliable = false; } // делаем недоступным тех кто уже попал в поставленный ТОП
                if (BestPlayer != null) { BestPlayer.avaliable = false; }
            }

            AllAvaliable();
            // Season free-throw attempts, copied from s_ft_attem for the team comparison; no
            // minimum.
            for (int j = 0; j < 50; j++) // В 1-50 местах чемпионата (БАЗОВАЯ ЧАСТЬ)
            {
                double TmpPTS = 0, TmpTmsPTS = default(double),
                       Temp;
                for (int i = 0; i < kolvo_teams; i++) // идём по всем командам
                {
                    Temp = NBATeams[i].team_stats[year - NBATeams[i].establish].s_ft_attem;
                    if (j < kolvo_teams && NBATeams[i].avaliable && (TmpTmsPTS < Temp)) // пока есть места в чемпионате
                    {// иначе следующий десяток будет лучше, если в команде остались доступные игроки
                        BestTeam = NBATeams[i]; // + подходящая команда
                        TmpTmsPTS = Temp;
                    }

                    for (int n = 0; (n < 15); n++) // по всем ростерам
                        if ((NBATeams[i].roster[n] != null) && // игрок не null
                            (NBATeams[i].roster[n].avaliable) && // подходит по статусам
                            (NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].s_ft_attem > TmpPTS))
                        {
                            BestPlayer = NBATeams[i].roster[n];
                            TmpPTS = NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].s_ft_attem;
                        }
                }
                if (TmpTmsPTS != 0) { aw.lead_t_total_ftatt[j] = BestTeam.fullName() + " - " + TmpTmsPTS; }
                if (TmpPTS != 0) { aw.lead_p_total_ftatt[j] = BestPlayer.fullName() + " (" + NBATeams[BestPlayer.myTeam].abbr + ") - " + TmpPTS; }
                // проверки на 'нуль' не позволяют в очередных эшелонах чемпионата получить одни нули
                if (BestTeam != null) { BestTeam.avaliable = false; } // делаем недоступным тех кто уже попал в поставленный ТОП
                if (BestPlayer != null) { BestPlayer.avaliable = false; }
            }
            AllAvaliable();
            // Season free-throw percentage. Teams need at least one attempt; players need at least
            // ShortGame attempts.
            for (int j = 0; j < 50; j++) // В 1-50 местах чемпионата по проценту попаданий (БАЗОВАЯ ЧАСТЬ)
            {
                double TmpPTS = 0,
                       TmpTmsPTS = default(double),
                       Temp,
                       tempTEAM,
                       tempPLAYER = 0, BFGP, TFGP;
                for (int i = 0; i < kolvo_teams; i++) // идём по всем командам
                {
                    tempTEAM = NBATeams[i].team_stats[year - NBATeams[i].establish].s_ft_made;
                    TFGP = NBATeams[i].team_stats[year - NBATeams[i].establish].s_ft_attem;
                    if (TFGP > 0) { Temp = tempTEAM / TFGP; } else { Temp = -1; }
                    if (j < kolvo_teams && NBATeams[i].avaliable && (TmpTmsPTS < Temp)) // пока есть места в чемпионате
                    {// иначе следующий десяток будет лучше, если в команде остались доступные игроки
                        BestTeam = NBATeams[i]; // + подходящая команда
                        TmpTmsPTS = Temp;
                    }

                    for (int n = 0; (n < 15); n++) // по всем ростерам
                    {
                        // Temp is reset per slot because it still holds the team ratio or the
                        // previous player's ratio.
                        BFGP = 0; Temp = 0;
                        if (NBATeams[i].roster[n] != null) { tempPLAYER = NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].s_ft_made; }
                        if (NBATeams[i].roster[n] != null) { BFGP = NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].s_ft_attem; }
                        // With ShortGame at 0, a player with no attempts gets 0/0 = NaN here,
                        // which fails the > test and is never ranked.
                        if (BFGP >= ShortGame) { Temp = tempPLAYER / BFGP; }
                        if ((NBATeams[i].roster[n] != null) && // игрок не null
                            (NBATeams[i].roster[n].avaliable) && // подходит по статусам
                            (Temp > TmpPTS))
                        {
                            BestPlayer = NBATeams[i].roster[n];
                            TmpPTS = Temp;
                        }
                    }
                }
                TmpTmsPTS *= 100; decimal TeamPerc = Math.Round((decimal)TmpTmsPTS, 1); /* %% сырого дабл в число с макс одним символом после запятой */
                TmpPTS *= 100; decimal PlayerPerc = Math.Round((decimal)TmpPTS, 1);
                if (TmpTmsPTS != 0) { aw.lead_t_total_ftperc[j] = BestTeam.fullName() + " - " + TeamPerc + " %"; }
                if (TmpPTS != 0) { aw.lead_p_total_ftperc[j] = BestPlayer.fullName() + " (" + NBATeams[BestPlayer.myTeam].abbr + ") - " + PlayerPerc + " %"; }
                // проверки на 'нуль' не позволяют в очередных эшелонах чемпионата получить одни нули
                if (BestTeam != null) { BestTeam.avaliable = false; } // делаем недоступным тех кто уже попал в поставленный ТОП
                if (BestPlayer != null) { BestPlayer.avaliable = false; }
            }
            AllAvaliable();
            // Playoff free-throw attempts from the p_ft_attem field; a plain total with no
            // minimum.
            for (int j = 0; j < 50; j++) // В 1-50 местах плей-офф (ДОПОЛНИТЕЛЬНАЯ ЧАСТЬ)
            {
                double TmpPTS = 0,
                       TmpTmsPTS = default(double);
                for (int i = 0; i < kolvo_teams; i++) // идём по всем командам
                {
                    if (j < kolvo_teams && NBATeams[i].avaliable && (TmpTmsPTS < NBATeams[i].team_stats[year - NBATeams[i].establish].p_ft_attem)) // пока есть места в чемпионате
                    {// иначе следующий десяток будет лучше, если в команде остались доступные игроки
                        BestTeam = NBATeams[i]; // + подходящая команда
                        TmpTmsPTS = NBATeams[i].team_stats[year - NBATeams[i].establish].p_ft_attem;
                    }

                    for (int n = 0; (n < 15); n++) // по всем ростерам
                        if ((NBATeams[i].roster[n] != null) && // игрок не null
                            (NBATeams[i].roster[n].avaliable) && // подходит по статусам
                            (NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].p_ft_attem > TmpPTS))
                        {
                            BestPlayer = NBATeams[i].roster[n];
                            TmpPTS = NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].p_ft_attem;
                        }
                }
                if (TmpTmsPTS != 0) { aw.leadp_t_total_ftatt[j] = BestTeam.fullName() + " - " + TmpTmsPTS; }
                if (TmpPTS != 0) { aw.leadp_p_total_ftatt[j] = BestPlayer.fullName() + " (" + NBATeams[BestPlayer.myTeam].abbr + ") - " + TmpPTS; }
                // проверки на 'нуль' не позволяют в очередных эшелонах чемпионата получить одни нули
                if (BestTeam != null) { BestTeam.avaliable = false; } // делаем недоступным тех кто уже попал в поставленный ТОП
                if (BestPlayer != null) { BestPlayer.avaliable = false; }
            }
            AllAvaliable();
            // Playoff free-throw percentage. Players need the playoff game minimum and more than
            // three attempts per game.
            for (int j = 0; j < 50; j++) // В 1-50 местах плей-офф по проценту попаданий (ДОПОЛНИТЕЛЬНАЯ ЧАСТЬ)
            {
                double TmpPTS = 0,
                       TmpTmsPTS = default(double),
                       Temp,
                       tempTEAM,
                       tempPLAYER, BFGP, TFGP;
                short GameCount;
                for (int i = 0; i < kolvo_teams; i++) // идём по всем командам
                {
                    tempTEAM = NBATeams[i].team_stats[year - NBATeams[i].establish].p_ft_made;
                    TFGP = NBATeams[i].team_stats[year - NBATeams[i].establish].p_ft_attem;
                    if (TFGP > 0) { Temp = tempTEAM / TFGP; } else { Temp = -1; }
                    if (j < kolvo_teams && NBATeams[i].avaliable && (TmpTmsPTS < Temp)) // пока есть места в чемпионате
                    {// иначе следующий десяток будет лучше, если в команде остались доступные игроки
                        BestTeam = NBATeams[i]; // + подходящая команда
                        TmpTmsPTS = Temp;
                    }

                    for (int n = 0; (n < 15); n++) // по всем ростерам
                    {
                        if (NBATeams[i].roster[n] == null) { continue; }
                        // Temp is reset per player for the same reason as in the other playoff
                        // percentage scans.
                        Temp = 0;
                        GameCount = (short)NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].p_games;
                        tempPLAYER = NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].p_ft_made;
                        BFGP = NBATeams[i].roster[n].player_stats[year - NBATeams[i].roster[n].first_year].p_ft_attem;
                        // Free-throw attempts must exceed three per playoff game: with 5 games a
                        // player needs 16 or more. Otherwise Temp stays 0 and the player cannot be
                        // ranked.
                        if (BFGP > GameCount * 3) { Temp = tempPLAYER / BFGP; }
                        if (GameCount != 0)
                            if ((GameCount >= (cur_day - 186)) || (GameCount > 3))
                                if (NBATeams[i].roster[n].avaliable && (Temp > TmpPTS))
                                {
                                    BestPlayer = NBATeams[i].roster[n];
                                    TmpPTS = Temp;
                                }
                    } // по всем ростерам
                } // по всем командам
                TmpTmsPTS *= 100; decimal TeamPerc = Math.Round((decimal)TmpTmsPTS, 1); /* %% сырого дабл в число с макс одним символом после запятой */
                TmpPTS *= 100; decimal PlayerPerc = Math.Round((decimal)TmpPTS, 1);
                if (TmpTmsPTS != 0) { aw.leadp_t_total_ftperc[j] = BestTeam.fullName() + " - " + TeamPerc + " %"; }
                if (TmpPTS != 0) { aw.leadp_p_total_ftperc[j] = BestPlayer.fullName() + " (" + NBATeams[BestPlayer.myTeam].abbr + ") - " + PlayerPerc + " %"; }
                // проверки на 'нуль' не позволяют в очередных эшелонах чемпионата получить одни нули
                if (BestTeam != null) { BestTeam.avaliable = false; } // делаем недоступным тех кто уже попал в поставленный ТОП
                if (BestPlayer != null) { BestPlayer.avaliable = false; }
            }
            #endregion
            #region таланты команд и игроков
            AllAvaliable();
            if (pb != null) { pb.Value = pb.Value + 1; pb.Value = 0; }
            // Ratings lists compare team Offense() with player offOvr(). These are current
            // ratings, with no season or playoff split and no play minimum.
            for (int j = 0; j < 50; j++) // В 1-50 местах: нападение
            {
                double TmpPTS = 0,
                       TmpTmsPTS = default(double);
                for (int i = 0; i < kolvo_teams; i++) // идём по всем командам
                {
                    // Offense() is called once to compare and again to store. Both calls must
                    // return the same value for the stored figure to be the one that won.
                    if (j < kolvo_teams && NBATeams[i].avaliable && (TmpTmsPTS < NBATeams[i].Offense())) // пока есть места в чемпионате
                    {// иначе следующий десяток будет лучше, если в команде остались доступные игроки
                        BestTeam = NBATeams[i]; // + подходящая команда
                        TmpTmsPTS = NBATeams[i].Offense();
                    }

                    for (int n = 0; (n < 15); n++) // по всем ростерам
                        if ((NBATeams[i].roster[n] != null) && // игрок не null
                            (NBATeams[i].roster[n].avaliable) && // подходит по статусам
                            (NBATeams[i].roster[n].offOvr() > TmpPTS))
                        {
                            BestPlayer = NBATeams[i].roster[n];
                            TmpPTS = NBATeams[i].roster[n].offOvr();
                        }
                }
                if (TmpTmsPTS != 0) { aw.lead_t_attack[j] = BestTeam.fullName() + " - " + TmpTmsPTS; }
                if (TmpPTS != 0) { aw.lead_p_attack[j] = BestPlayer.fullName() + " (" + NBATeams[BestPlayer.myTeam].abbr + ") - " + TmpPTS; }
                // проверки на 'нуль' не позволяют в очечередных эшелонах чемпионата получить одни нули
                if (BestTeam != null) { BestTeam.avaliable = false; } // делаем недоступным тех кто уже попал в поставленный ТОП
                if (BestPlayer != null) { BestPlayer.avaliable = false; }
            }
            AllAvaliable();
            // Defense ratings: team Defense() against player defOvr(), with the same strict
            // comparison and zero rule.
            for (int j = 0; j < 50; j++) // В 1-50 местах: защита
            {
                double TmpPTS = 0,
                       TmpTmsPTS = default(double);
                for (int i = 0; i < kolvo_teams; i++) // идём по всем командам
                {
                    if (j < kolvo_teams && NBATeams[i].avaliable && (TmpTmsPTS < NBATeams[i].Defense())) // пока есть места в чемпионате
                    {// иначе следующий десяток будет лучше, если в команде остались доступные игроки
                        BestTeam = NBATeams[i]; // + подходящая команда
                        TmpTmsPTS = NBATeams[i].Defense();
                    }

                    for (int n = 0; (n < 15); n++) // по всем ростерам
                        if ((NBATeams[i].roster[n] != null) && // игрок не null
                            (NBATeams[i].roster[n].avaliable) && // подходит по статусам
                            (NBATeams[i].roster[n].defOvr() > TmpPTS))
                        {
                            BestPlayer = NBATeams[i].roster[n];
                            TmpPTS = NBATeams[i].roster[n].defOvr();
                        }
                }
                if (TmpTmsPTS != 0) { aw.lead_t_defense[j] = BestTeam.fullName() + " - " + TmpTmsPTS; }
                if (TmpPTS != 0) { aw.lead_p_defense[j] = BestPlayer.fullName() + " (" + NBATeams[BestPlayer.myTeam].abbr + ") - " + TmpPTS; }
                // проверки на 'нуль' не позволяют в очечередных эшелонах чемпионата получить одни нули
                if (BestTeam != null) { BestTeam.avaliable = false; } // делаем недоступным тех кто уже попал в поставленный ТОП
                if (BestPlayer != null) { BestPlayer.avaliable = false; }
            }

            AllAvaliable();
            // Technique ratings: team Technic() against player tecOvr().
            for (int j = 0; j < 50; j++) // В 1-50 местах: техника
            {
                double TmpPTS = 0, TmpTmsPTS = default(double);
                for (int i = 0; i < kolvo_teams; i++) // идём по всем командам
                {
                    if (j < kolvo_teams && NBATeams[i].avaliable && (TmpTmsPTS < NBATeams[i].Technic())) // пока есть места в чемпионате
                    {// иначе следующий десяток будет лучше, если в команде остались доступные игроки
                        BestTeam = NBATeams[i]; // + подходящая команда
                        TmpTmsPTS = NBATeams[i].Technic();
                    }

                    for (int n = 0; (n < 15); n++) // по всем ростерам
                        if ((NBATeams[i].roster[n] != null) && // игрок не null
                            (NBATeams[i].roster[n].avaliable) && // подходит по статусам
                            (NBATeams[i].roster[n].tecOvr() > TmpPTS))
                        {
                            BestPlayer = NBATeams[i].roster[n];
                            TmpPTS = NBATeams[i].roster[n].tecOvr();
                        }
                }
                if (TmpTmsPTS != 0) { aw.lead_t_technic[j] = BestTeam.fullName() + " - " + TmpTmsPTS; }
                if (TmpPTS != 0) { aw.lead_p_technic[j] = BestPlayer.fullName() + " (" + NBATeams[BestPlayer.myTeam].abbr + ") - " + TmpPTS; }
                // проверки на 'нуль' не позволяют в очередных эшелонах чемпионата получить одни нули
                if (BestTeam != null) { BestTeam.avaliable = false; } // делаем недоступным тех кто уже попал в поставленный ТОП
                if (BestPlayer != null) { BestPlayer.avaliable = false; }
            }
            AllAvaliable();
            // Physical ratings: team Phisyc() against player phiOvr().
            for (int j = 0; j < 50; j++) // В 1-50 местах: физика
            {
                double TmpPTS = 0,
                       TmpTmsPTS = default(double);
                for (int i = 0; i < kolvo_teams; i++) // идём по всем командам
                {
                    if (j < kolvo_teams && NBATeams[i].avaliable && (TmpTmsPTS < NBATeams[i].Phisyc())) // пока есть места в чемпионате
                    {// иначе следующий десяток будет лучше, если в команде остались доступные игроки
                        BestTeam = NBATeams[i]; // + подходящая команда
                        TmpTmsPTS = NBATeams[i].Phisyc();
                    }

                    for (int n = 0; (n < 15); n++) // по всем ростерам
                        if ((NBATeams[i].roster[n] != null) && // игрок не null
                            (NBATeams[i].roster[n].avaliable) && // подходит по статусам
                            (NBATeams[i].roster[n].phiOvr() > TmpPTS))
                        {
                            BestPlayer = NBATeams[i].roster[n];
                            TmpPTS = NBATeams[i].roster[n].phiOvr();
                        }
                }
                if (TmpTmsPTS != 0) { aw.lead_t_physic[j] = BestTeam.fullName() + " - " + TmpTmsPTS; }
                if (TmpPTS != 0) { aw.lead_p_physic[j] = BestPlayer.fullName() + " (" + NBATeams[BestPlayer.myTeam].abbr + ") - " + TmpPTS; }
                // проверки на 'нуль' не позволяют в очередных эшелонах чемпионата получить одни нули
                if (BestTeam != null) { BestTeam.avaliable = false; } // делаем недоступным тех кто уже попал в поставленный ТОП
                if (BestPlayer != null) { BestPlayer.avaliable = false; }
            }
            AllAvaliable();
            // Character ratings: team Mental() against player menOvr().
            for (int j = 0; j < 50; j++) // В 1-50 местах: характер
            {
                double TmpPTS = 0,
                       TmpTmsPTS = default(double);
                for (int i = 0; i < kolvo_teams; i++) // идём по всем командам
                {
                    if (j < kolvo_teams && NBATeams[i].avaliable && (TmpTmsPTS < NBATeams[i].Mental())) // пока есть места в чемпионате
                    {// иначе следующий десяток будет лучше, если в команде остались доступные игроки
                        BestTeam = NBATeams[i]; // + подходящая команда
                        TmpTmsPTS = NBATeams[i].Mental();
                    }

                    for (int n = 0; (n < 15); n++) // по всем ростерам
                        if ((NBATeams[i].roster[n] != null) && // игрок не null
                            (NBATeams[i].roster[n].avaliable) && // подходит по статусам
                            (NBATeams[i].roster[n].menOvr() > TmpPTS))
                        {
                            BestPlayer = NBATeams[i].roster[n];
                            TmpPTS = NBATeams[i].roster[n].menOvr();
                        }
                }
                if (TmpTmsPTS != 0) { aw.lead_t_person[j] = BestTeam.fullName() + " - " + TmpTmsPTS; }
                if (TmpPTS != 0) { aw.lead_p_person[j] = BestPlayer.fullName() + " (" + NBATeams[BestPlayer.myTeam].abbr + ") - " + TmpPTS; }
                // проверки на 'нуль' не позволяют в очередных эшелонах чемпионата получить одни нули
                if (BestTeam != null) { BestTeam.avaliable = false; } // делаем недоступным тех кто уже попал в поставленный ТОП
                if (BestPlayer != null) { BestPlayer.avaliable = false; }
            }
            AllAvaliable();
            // Overall ratings: team Overall() against player Overall().
            for (int j = 0; j < 50; j++) // В 1-50 местах: общий рейтинг
            {
                double TmpPTS = 0,
                       TmpTmsPTS = default(double);
                for (int i = 0; i < kolvo_teams; i++) // идём по всем командам
                {
                    if (j < kolvo_teams && NBATeams[i].avaliable && (TmpTmsPTS < NBATeams[i].Overall())) // пока есть места в чемпионате
                    {// иначе следующий десяток будет лучше, если в команде остались доступные игроки
                        BestTeam = NBATeams[i]; // + подходящая команда
                        TmpTmsPTS = NBATeams[i].Overall();
                    }

                    for (int n = 0; (n < 15); n++) // по всем ростерам
                        if ((NBATeams[i].roster[n] != null) && // игрок не null
                            (NBATeams[i].roster[n].avaliable) && // подходит по статусам
                            (NBATeams[i].roster[n].Overall() > TmpPTS))
                        {
                            BestPlayer = NBATeams[i].roster[n];
                            TmpPTS = NBATeams[i].roster[n].Overall();
                        }
                }
                if (TmpTmsPTS != 0) { aw.lead_t_overall[j] = BestTeam.fullName() + " - " + TmpTmsPTS; }
                if (TmpPTS != 0) { aw.lead_p_overall[j] = BestPlayer.fullName() + " (" + NBATeams[BestPlayer.myTeam].abbr + ") - " + TmpPTS; }
                // проверки на 'нуль' не позволяют в очечередных эшелонах чемпионата получить одни нули
                if (BestTeam != null) { BestTeam.avaliable = false; } // делаем недоступным тех кто уже попал в поставленный ТОП
                if (BestPlayer != null) { BestPlayer.avaliable = false; }
            }
            // The last list leaves its winners flagged unavailable. This final call clears those
            // flags before the method returns, so later code sees every team and player available
            // again.
            AllAvaliable();
            #endregion
        }
    }
}
