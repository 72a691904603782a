/*
 * Computes a player's career figures from the player_stats array: summed per-season counters,
 * counts of seasons with an award flag set, and display strings for per-game averages and
 * made/attempted percentages built on those sums. Every loop starts at index 0 and stops at the
 * first null entry, so the array needs a null after the last recorded season. The string
 * formatters call the sum methods, and each of those calls walks the array again. They check for
 * zero games before dividing. Tickaet has an event-handler signature and increments a counter.
 */
using System;
using System.Xml.Serialization;

namespace TBM2010
{
    public partial class CPlayer : IDisposable
    {
        /// <summary>
        /// Sums p_def_reb over every season entry before the first null, so it returns 0 when
        /// player_stats[0] is null. The same null-terminated walk is used by every counter below,
        /// and pg_defReb_playoff_career divides this total by games_playoff_career.
        /// </summary>
        public int defReb_playoff_career()
        {
            int i;
            int total_season = 0;
            // The loop condition is the only stop: a null slot marks the end of the recorded
            // seasons, and entries placed after a null are never read.
            for (i = 0; player_stats[i] != null; i++)
            {
                total_season += player_stats[i].p_def_reb;
            }

            return total_season;
        }
        /// <summary>
        /// Adds up s_quad across recorded seasons; the playoff twin below reads p_quad, following
        /// the s_ / p_ field prefix split used throughout this file.
        /// </summary>
        public int quadruple_season_career()
        {
            int i;
            int total_season = 0;
            for (i = 0; player_stats[i] != null; i++)
            {
                total_season += player_stats[i].s_quad;
            }

            return total_season;
        }
        /// <summary>
        /// Playoff twin of quadruple_season_career, summing p_quad with the same null-terminated
        /// walk.
        /// </summary>
        public int quadruple_playoff_career()
        {
            int i;
            int total_season = 0;
            for (i = 0; player_stats[i] != null; i++)
            {
                total_season += player_stats[i].p_quad;
            }

            return total_season;
        }
        /// <summary>
        /// Career sum of s_doubl; for example, seasons holding 3, 0 and 5 give 8.
        /// </summary>
        public int double_double_season_career()
        {
            int i;
            int total_season = 0;
            for (i = 0; player_stats[i] != null; i++)
            {
                total_season += player_stats[i].s_doubl;
            }

            return total_season;
        }
        /// <summary>
        /// Sums p_doubl, the playoff counterpart of the field read by double_double_season_career.
        /// </summary>
        public int double_double_playoff_career()
        {
            int i;
            int total_season = 0;
            for (i = 0; player_stats[i] != null; i++)
            {
                total_season += player_stats[i].p_doubl;
            }

            return total_season;
        }
        /// <summary>
        /// Sums s_triple over all seasons before the first null entry.
        /// </summary>
        public int triple_double_season_career()
        {
            int i;
            int total_season = 0;
            for (i = 0; player_stats[i] != null; i++)
            {
                total_season += player_stats[i].s_triple;
            }

            return total_season;
        }
        /// <summary>
        /// Sums p_triple the same way; returns 0 when the first entry is null.
        /// </summary>
        public int triple_double_playoff_career()
        {
            int i;
            int total_season = 0;
            for (i = 0; player_stats[i] != null; i++)
            {
                total_season += player_stats[i].p_triple;
            }

            return total_season;
        }
        /// <summary>
        /// Totals s_pl_match across recorded seasons.
        /// </summary>
        public int pl_match_season_career()
        {
            int i;
            int total_season = 0;
            for (i = 0; player_stats[i] != null; i++)
            {
                total_season += player_stats[i].s_pl_match;
            }

            return total_season;
        }
        /// <summary>
        /// Totals p_pl_match across recorded seasons; paired with pl_match_season_career.
        /// </summary>
        public int pl_match_playoff_career()
        {
            int i;
            int total_season = 0;
            for (i = 0; player_stats[i] != null; i++)
            {
                total_season += player_stats[i].p_pl_match;
            }

            return total_season;
        }
        /// <summary>
        /// Sums pl_week, a field with no s_ or p_ prefix; this file has no playoff counterpart for
        /// it.
        /// </summary>
        public int pl_week_season_career()
        {
            int i;
            int total_season = 0;
            for (i = 0; player_stats[i] != null; i++)
            {
                total_season += player_stats[i].pl_week;
            }

            return total_season;
        }
        /// <summary>
        /// Sums pl_month over seasons; like pl_week, it has only a season-level total here.
        /// </summary>
        public int pl_month_season_career()
        {
            int i;
            int total_season = 0;
            for (i = 0; player_stats[i] != null; i++)
            {
                total_season += player_stats[i].pl_month;
            }

            return total_season;
        }
        /// <summary>
        /// Adds s_eject for every recorded season.
        /// </summary>
        public int ejection_season_career()
        {
            int i;
            int total_season = 0;
            for (i = 0; player_stats[i] != null; i++)
            {
                total_season += player_stats[i].s_eject;
            }

            return total_season;
        }
        /// <summary>
        /// Adds p_eject for every recorded season.
        /// </summary>
        public int ejection_playoff_career()
        {
            int i;
            int total_season = 0;
            for (i = 0; player_stats[i] != null; i++)
            {
                total_season += player_stats[i].p_eject;
            }

            return total_season;
        }
        /// <summary>
        /// Career games total. The season per-game formatters use it as both divisor and zero-games
        /// guard, and the season percentage formatters use it only as the guard.
        /// </summary>
        public int games_season_career()
        {
            int i;
            int total_season = 0;
            for (i = 0; player_stats[i] != null; i++)
            {
                total_season += player_stats[i].games;
            }

            return total_season;
        }
        /// <summary>
        /// Playoff games total: the divisor and zero guard for the playoff per-game formatters, and
        /// the guard for the playoff percentage formatters.
        /// </summary>
        public int games_playoff_career()
        {
            int i;
            int total_season = 0;
            for (i = 0; player_stats[i] != null; i++)
            {
                total_season += player_stats[i].p_games;
            }

            return total_season;
        }
        /// <summary>
        /// Sums s_started across recorded seasons.
        /// </summary>
        public int started_season_career()
        {
            int i;
            int total_season = 0;
            for (i = 0; player_stats[i] != null; i++)
            {
                total_season += player_stats[i].s_started;
            }

            return total_season;
        }
        /// <summary>
        /// Sums p_started across recorded seasons.
        /// </summary>
        public int started_playoff_career()
        {
            int i;
            int total_season = 0;
            for (i = 0; player_stats[i] != null; i++)
            {
                total_season += player_stats[i].p_started;
            }

            return total_season;
        }
        /// <summary>
        /// Sums s_minutes; pg_minutes_season_career divides this by games_season_career.
        /// </summary>
        public int minutes_season_career()
        {
            int i;
            int total_season = 0;
            for (i = 0; player_stats[i] != null; i++)
            {
                total_season += player_stats[i].s_minutes;
            }

            return total_season;
        }
        /// <summary>
        /// Sums p_minutes, the numerator for pg_minutes_playoff_career.
        /// </summary>
        public int minutes_playoff_career()
        {
            int i;
            int total_season = 0;
            for (i = 0; player_stats[i] != null; i++)
            {
                total_season += player_stats[i].p_minutes;
            }

            return total_season;
        }
        /// <summary>
        /// Career made field goals (s_fg_made), the numerator in fg_ma_season_career.
        /// </summary>
        public int fg_season_career()
        {
            int i;
            int total_season = 0;
            for (i = 0; player_stats[i] != null; i++)
            {
                total_season += player_stats[i].s_fg_made;
            }

            return total_season;
        }
        /// <summary>
        /// Playoff made field goals (p_fg_made), the numerator in fg_ma_playoff_career.
        /// </summary>
        public int fg_playoff_career()
        {
            int i;
            int total_season = 0;
            for (i = 0; player_stats[i] != null; i++)
            {
                total_season += player_stats[i].p_fg_made;
            }

            return total_season;
        }
        /// <summary>
        /// Sums s_ft_made, the made count shown by ft_ma_season_career.
        /// </summary>
        public int ft_season_career()
        {
            int i;
            int total_season = 0;
            for (i = 0; player_stats[i] != null; i++)
            {
                total_season += player_stats[i].s_ft_made;
            }

            return total_season;
        }
        /// <summary>
        /// Sums p_ft_made, the made count shown by ft_ma_playoff_career.
        /// </summary>
        public int ft_playoff_career()
        {
            int i;
            int total_season = 0;
            for (i = 0; player_stats[i] != null; i++)
            {
                total_season += player_stats[i].p_ft_made;
            }

            return total_season;
        }
        /// <summary>
        /// Sums s_n3p_made, the made count shown by n3_ma_season_career.
        /// </summary>
        public int n3_season_career()
        {
            int i;
            int total_season = 0;
            for (i = 0; player_stats[i] != null; i++)
            {
                total_season += player_stats[i].s_n3p_made;
            }

            return total_season;
        }
        /// <summary>
        /// Sums p_n3p_made, the made count shown by n3_ma_playoff_career.
        /// </summary>
        public int n3_playoff_career()
        {
            int i;
            int total_season = 0;
            for (i = 0; player_stats[i] != null; i++)
            {
                total_season += player_stats[i].p_n3p_made;
            }

            return total_season;
        }
        /// <summary>
        /// Sums s_fg_attem; when this is 0, fg_ma_season_career reports 0%.
        /// </summary>
        public int fg_attem_season_career()
        {
            int i;
            int total_season = 0;
            for (i = 0; player_stats[i] != null; i++)
            {
                total_season += player_stats[i].s_fg_attem;
            }

            return total_season;
        }
        /// <summary>
        /// Sums p_fg_attem, the divisor in fg_ma_playoff_career.
        /// </summary>
        public int fg_attem_playoff_career()
        {
            int i;
            int total_season = 0;
            for (i = 0; player_stats[i] != null; i++)
            {
                total_season += player_stats[i].p_fg_attem;
            }

            return total_season;
        }
        /// <summary>
        /// Sums s_ft_attem, the divisor in ft_ma_season_career.
        /// </summary>
        public int ft_attem_season_career()
        {
            int i;
            int total_season = 0;
            for (i = 0; player_stats[i] != null; i++)
            {
                total_season += player_stats[i].s_ft_attem;
            }

            return total_season;
        }
        /// <summary>
        /// Sums p_ft_attem, the divisor in ft_ma_playoff_career.
        /// </summary>
        public int ft_attem_playoff_career()
        {
            int i;
            int total_season = 0;
            for (i = 0; player_stats[i] != null; i++)
            {
                total_season += player_stats[i].p_ft_attem;
            }

            return total_season;
        }
        /// <summary>
        /// Sums s_n3p_attem, the divisor in n3_ma_season_career.
        /// </summary>
        public int n3_attem_season_career()
        {
            int i;
            int total_season = 0;
            for (i = 0; player_stats[i] != null; i++)
            {
                total_season += player_stats[i].s_n3p_attem;
            }

            return total_season;
        }
        /// <summary>
        /// Sums p_n3p_attem, the divisor in n3_ma_playoff_career.
        /// </summary>
        public int n3_attem_playoff_career()
        {
            int i;
            int total_season = 0;
            for (i = 0; player_stats[i] != null; i++)
            {
                total_season += player_stats[i].p_n3p_attem;
            }

            return total_season;
        }
        /// <summary>
        /// Counts seasons whose all_s_game flag is true rather than summing a number, so the result
        /// can never exceed the number of entries before the first null. Every award counter that
        /// follows uses the same pattern.
        /// </summary>
        public int all_star_part_career()
        {
            // ok is never reassigned from true, so the comparison below is the same as testing the
            // flag directly.
            bool ok = true;
            int i;
            int total_season = 0;
            for (i = 0; player_stats[i] != null; i++)
            {
                // Adds exactly 1 per flagged season; for example, flags true, false, true give 2.
                if (player_stats[i].all_s_game == ok) total_season += 1;
            }

            return total_season;
        }
        /// <summary>
        /// Number of recorded seasons with all_s_mvp set.
        /// </summary>
        public int all_star_mvp_career()
        {
            bool ok = true;
            int i;
            int total_season = 0;
            for (i = 0; player_stats[i] != null; i++)
            {
                if (player_stats[i].all_s_mvp == ok) total_season += 1;
            }

            return total_season;
        }
        /// <summary>
        /// Number of recorded seasons with all_rok_game set.
        /// </summary>
        public int all_rookie_part_career()
        {
            bool ok = true;
            int i;
            int total_season = 0;
            for (i = 0; player_stats[i] != null; i++)
            {
                if (player_stats[i].all_rok_game == ok) total_season += 1;
            }

            return total_season;
        }
        /// <summary>
        /// Number of recorded seasons with all_rok_mvp set.
        /// </summary>
        public int all_rookie_mvp_career()
        {
            bool ok = true;
            int i;
            int total_season = 0;
            for (i = 0; player_stats[i] != null; i++)
            {
                if (player_stats[i].all_rok_mvp == ok) total_season += 1;
            }

            return total_season;
        }
        /// <summary>
        /// Number of recorded seasons with leag_1st set.
        /// </summary>
        public int all_nba_1st_career()
        {
            bool ok = true;
            int i;
            int total_season = 0;
            for (i = 0; player_stats[i] != null; i++)
            {
                if (player_stats[i].leag_1st == ok) total_season += 1;
            }

            return total_season;
        }
        /// <summary>
        /// Number of recorded seasons with leag_2nd set.
        /// </summary>
        public int all_nba_2nd_career()
        {
            bool ok = true;
            int i;
            int total_season = 0;
            for (i = 0; player_stats[i] != null; i++)
            {
                if (player_stats[i].leag_2nd == ok) total_season += 1;
            }

            return total_season;
        }
        /// <summary>
        /// Number of recorded seasons with leag_3rd set. Each flag is counted on its own, so a
        /// season with several flags set adds 1 to each matching counter.
        /// </summary>
        public int all_nba_3rd_career()
        {
            bool ok = true;
            int i;
            int total_season = 0;
            for (i = 0; player_stats[i] != null; i++)
            {
                if (player_stats[i].leag_3rd == ok) total_season += 1;
            }

            return total_season;
        }
        /// <summary>
        /// Number of recorded seasons with def_1st set.
        /// </summary>
        public int all_defensive_1st_career()
        {
            bool ok = true;
            int i;
            int total_season = 0;
            for (i = 0; player_stats[i] != null; i++)
            {
                if (player_stats[i].def_1st == ok) total_season += 1;
            }

            return total_season;
        }
        /// <summary>
        /// Number of recorded seasons with def_2nd set.
        /// </summary>
        public int all_defensive_2nd_career()
        {
            bool ok = true;
            int i;
            int total_season = 0;
            for (i = 0; player_stats[i] != null; i++)
            {
                if (player_stats[i].def_2nd == ok) total_season += 1;
            }

            return total_season;
        }
        /// <summary>
        /// Number of recorded seasons with rok_1st set.
        /// </summary>
        public int all_rookie_1st_career()
        {
            bool ok = true;
            int i;
            int total_season = 0;
            for (i = 0; player_stats[i] != null; i++)
            {
                if (player_stats[i].rok_1st == ok) total_season += 1;
            }

            return total_season;
        }
        /// <summary>
        /// Number of recorded seasons with rok_2nd set.
        /// </summary>
        public int all_rookie_2nd_career()
        {
            bool ok = true;
            int i;
            int total_season = 0;
            for (i = 0; player_stats[i] != null; i++)
            {
                if (player_stats[i].rok_2nd == ok) total_season += 1;
            }

            return total_season;
        }
        /// <summary>
        /// Number of recorded seasons with slam_dunk_ch set.
        /// </summary>
        public int slam_dunk_career()
        {
            bool ok = true;
            int i;
            int total_season = 0;
            for (i = 0; player_stats[i] != null; i++)
            {
                if (player_stats[i].slam_dunk_ch == ok) total_season += 1;
            }

            return total_season;
        }
        /// <summary>
        /// Number of recorded seasons with n3_shootout_ch set.
        /// </summary>
        public int n3point_shootout_career()
        {
            bool ok = true;
            int i;
            int total_season = 0;
            for (i = 0; player_stats[i] != null; i++)
            {
                if (player_stats[i].n3_shootout_ch == ok) total_season += 1;
            }

            return total_season;
        }
        /// <summary>
        /// Number of recorded seasons with skills_challenge_ch set.
        /// </summary>
        public int skills_challenge_career()
        {
            bool ok = true;
            int i;
            int total_season = 0;
            for (i = 0; player_stats[i] != null; i++)
            {
                if (player_stats[i].skills_challenge_ch == ok) total_season += 1;
            }

            return total_season;
        }
        /// <summary>
        /// Number of recorded seasons with mvp set.
        /// </summary>
        public int season_mvp_career()
        {
            bool ok = true;
            int i;
            int total_season = 0;
            for (i = 0; player_stats[i] != null; i++)
            {
                if (player_stats[i].mvp == ok) total_season += 1;
            }

            return total_season;
        }
        /// <summary>
        /// Number of recorded seasons with playOff_mvp set.
        /// </summary>
        public int finals_mvp_career()
        {
            bool ok = true;
            int i;
            int total_season = 0;
            for (i = 0; player_stats[i] != null; i++)
            {
                if (player_stats[i].playOff_mvp == ok) total_season += 1;
            }

            return total_season;
        }
        /// <summary>
        /// Number of recorded seasons with big_dp set.
        /// </summary>
        public int defPlayer_career()
        {
            bool ok = true;
            int i;
            int total_season = 0;
            for (i = 0; player_stats[i] != null; i++)
            {
                if (player_stats[i].big_dp == ok) total_season += 1;
            }

            return total_season;
        }
        /// <summary>
        /// Number of recorded seasons with sportsmanship set.
        /// </summary>
        public int sportsmanship_career()
        {
            bool ok = true;
            int i;
            int total_season = 0;
            for (i = 0; player_stats[i] != null; i++)
            {
                if (player_stats[i].sportsmanship == ok) total_season += 1;
            }

            return total_season;
        }
        /// <summary>
        /// Counts seasons with the rookie flag; nothing here limits it to one season, so every
        /// flagged entry adds 1.
        /// </summary>
        public int rookie_year_career()
        {
            bool ok = true;
            int i;
            int total_season = 0;
            for (i = 0; player_stats[i] != null; i++)
            {
                if (player_stats[i].rookie == ok) total_season += 1;
            }

            return total_season;
        }
        /// <summary>
        /// Number of recorded seasons with improvd set.
        /// </summary>
        public int improved_career()
        {
            bool ok = true;
            int i;
            int total_season = 0;
            for (i = 0; player_stats[i] != null; i++)
            {
                if (player_stats[i].improvd == ok) total_season += 1;
            }

            return total_season;
        }
        /// <summary>
        /// Number of recorded seasons with bench set.
        /// </summary>
        public int sixth_man_career()
        {
            bool ok = true;
            int i;
            int total_season = 0;
            for (i = 0; player_stats[i] != null; i++)
            {
                if (player_stats[i].bench == ok) total_season += 1;
            }

            return total_season;
        }
        /// <summary>
        /// Number of recorded seasons with champion set.
        /// </summary>
        public int champion_career()
        {
            bool ok = true;
            int i;
            int total_season = 0;
            for (i = 0; player_stats[i] != null; i++)
            {
                if (player_stats[i].champion == ok) total_season += 1;
            }

            return total_season;
        }
        /// <summary>
        /// Sums the Season_total() result of each season entry instead of reading a field, so the
        /// career value follows whatever that method computes per season.
        /// </summary>
        public int Career_season_total()
        {
            int i;
            int total_season = 0;
            for (i = 0; player_stats[i] != null; i++)
            {
                total_season += player_stats[i].Season_total();
            }

            return total_season;
        }
        /// <summary>
        /// Same walk as Career_season_total, but it adds each entry's PlayOff_total() result.
        /// </summary>
        public int Career_playoff_total()
        {
            int i;
            int total_season = 0;
            for (i = 0; player_stats[i] != null; i++)
            {
                total_season += player_stats[i].PlayOff_total();
            }

            return total_season;
        }
        /// <summary>
        /// Returns career minutes per season game plus the raw total, as "average (total)". For
        /// example, 1234 minutes over 50 games gives 24.68, which rounds to one place as 24.7 and
        /// produces "24.7 (1234)".
        /// </summary>
        public string pg_minutes_season_career()
        {
            decimal g;
            string total_season;

            // The games check comes first so the division below never runs with a zero divisor.
            // With no games, the fixed text "0.0 (0)" is returned without summing minutes.
            if (games_season_career() == 0) { total_season = "0.0 (0)"; }
            else
            {
                // Multiplying by 1.0 forces double division; int division would drop the fraction,
                // so 1234 / 50 would give 24.
                double d01 = (1.0 * minutes_season_career()) / (1.0 * games_season_career());
                // Converting to decimal lets decimal.Round fix the number of places. With no mode
                // argument, decimal.Round uses banker's rounding, so an exact midpoint such as
                // 2.25 at one place becomes 2.2.
                g = new decimal(d01);
                g = decimal.Round(g, 1);
                // This call walks player_stats again to get the total shown in parentheses.
                int i = minutes_season_career();
                // decimal.ToString prints only the scale the value carries, so a whole average has
                // no fraction: 1200 over 50 gives "24 (1200)". The decimal separator follows the
                // current culture.
                total_season = g.ToString() + " (" + i.ToString() + ")";
            }
            return total_season;
        }
        /// <summary>
        /// Playoff version over p_minutes and playoff games, rounded to one place. For example, 95
        /// minutes in 4 games is exactly 23.75, which banker's rounding takes to 23.8, giving "23.8
        /// (95)".
        /// </summary>
        public string pg_minutes_playoff_career()
        {
            decimal g;
            string total_season;

            if (games_playoff_career() == 0) { total_season = "0.0 (0)"; }
            else
            {
                double d01 = (1.0 * minutes_playoff_career()) / (1.0 * games_playoff_career());
                g = new decimal(d01);
                g = decimal.Round(g, 1);
                int i = minutes_playoff_career();
                total_season = g.ToString() + " (" + i.ToString() + ")";
            }
            return total_season;
        }
        /// <summary>
        /// Season points per game from points_season_career, rounded to one place, with "0.0 (0)"
        /// when there are no games.
        /// </summary>
        public string pg_points_season_career()
        {
            decimal g;
            string total_season;

            if (games_season_career() == 0) { total_season = "0.0 (0)"; }
            else
            {
                double d01 = (1.0 * points_season_career()) / (1.0 * games_season_career());
                g = new decimal(d01);
                g = decimal.Round(g, 1);
                int i = points_season_career();
                total_season = g.ToString() + " (" + i.ToString() + ")";
            }
            return total_season;
        }
        /// <summary>
        /// Playoff points per game, with the same one-place rounding and zero-games text.
        /// </summary>
        public string pg_points_playoff_career()
        {
            decimal g;
            string total_season;

            if (games_playoff_career() == 0) { total_season = "0.0 (0)"; }
            else
            {
                double d01 = (1.0 * points_playoff_career()) / (1.0 * games_playoff_career());
                g = new decimal(d01);
                g = decimal.Round(g, 1);
                int i = points_playoff_career();
                total_season = g.ToString() + " (" + i.ToString() + ")";
            }
            return total_season;
        }
        /// <summary>
        /// Season rebounds per game from rebounds_season_career; the offReb and defReb formatters
        /// below report their parts separately.
        /// </summary>
        public string pg_rebounds_season_career()
        {
            decimal g;
            string total_season;

            if (games_season_career() == 0) { total_season = "0.0 (0)"; }
            else
            {
                double d01 = (1.0 * rebounds_season_career()) / (1.0 * games_season_career());
                g = new decimal(d01);
                g = decimal.Round(g, 1);
                int i = rebounds_season_career();
                total_season = g.ToString() + " (" + i.ToString() + ")";
            }
            return total_season;
        }
        /// <summary>
        /// Playoff rebounds per game, rounded to one place.
        /// </summary>
        public string pg_rebounds_playoff_career()
        {
            decimal g;
            string total_season;

            if (games_playoff_career() == 0) { total_season = "0.0 (0)"; }
            else
            {
                double d01 = (1.0 * rebounds_playoff_career()) / (1.0 * games_playoff_career());
                g = new decimal(d01);
                g = decimal.Round(g, 1);
                int i = rebounds_playoff_career();
                total_season = g.ToString() + " (" + i.ToString() + ")";
            }
            return total_season;
        }
        /// <summary>
        /// Steals use two decimal places, and the zero-games text is "0.00 (0)" to match. For
        /// example, 130 steals in 82 games is 1.585..., which rounds to 1.59 and gives "1.59
        /// (130)".
        /// </summary>
        public string pg_steals_season_career()
        {
            decimal g;
            string total_season;

            if (games_season_career() == 0) { total_season = "0.00 (0)"; }
            else
            {
                double d01 = (1.0 * steals_season_career()) / (1.0 * games_season_career());
                g = new decimal(d01);
                g = decimal.Round(g, 2);
                int i = steals_season_career();
                total_season = g.ToString() + " (" + i.ToString() + ")";
            }
            return total_season;
        }
        /// <summary>
        /// Playoff steals per game, with two places and "0.00 (0)" for no games.
        /// </summary>
        public string pg_steals_playoff_career()
        {
            decimal g;
            string total_season;

            if (games_playoff_career() == 0) { total_season = "0.00 (0)"; }
            else
            {
                double d01 = (1.0 * steals_playoff_career()) / (1.0 * games_playoff_career());
                g = new decimal(d01);
                g = decimal.Round(g, 2);
                int i = steals_playoff_career();
                total_season = g.ToString() + " (" + i.ToString() + ")";
            }
            return total_season;
        }
        /// <summary>
        /// Season blocks per game, rounded to two places.
        /// </summary>
        public string pg_block_season_career()
        {
            decimal g;
            string total_season;

            if (games_season_career() == 0) { total_season = "0.00 (0)"; }
            else
            {
                double d01 = (1.0 * block_season_career()) / (1.0 * games_season_career());
                g = new decimal(d01);
                g = decimal.Round(g, 2);
                int i = block_season_career();
                total_season = g.ToString() + " (" + i.ToString() + ")";
            }
            return total_season;
        }
        /// <summary>
        /// Playoff blocks per game, rounded to two places.
        /// </summary>
        public string pg_block_playoff_career()
        {
            decimal g;
            string total_season;

            if (games_playoff_career() == 0) { total_season = "0.00 (0)"; }
            else
            {
                double d01 = (1.0 * block_playoff_career()) / (1.0 * games_playoff_career());
                g = new decimal(d01);
                g = decimal.Round(g, 2);
                int i = block_playoff_career();
                total_season = g.ToString() + " (" + i.ToString() + ")";
            }
            return total_season;
        }
        /// <summary>
        /// Season assists per game, rounded to one place.
        /// </summary>
        public string pg_assist_season_career()
        {
            decimal g;
            string total_season;

            if (games_season_career() == 0) { total_season = "0.0 (0)"; }
            else
            {
                double d01 = (1.0 * assist_season_career()) / (1.0 * games_season_career());
                g = new decimal(d01);
                g = decimal.Round(g, 1);
                int i = assist_season_career();
                total_season = g.ToString() + " (" + i.ToString() + ")";
            }
            return total_season;
        }
        /// <summary>
        /// Playoff assists per game, rounded to one place.
        /// </summary>
        public string pg_assist_playoff_career()
        {
            decimal g;
            string total_season;

            if (games_playoff_career() == 0) { total_season = "0.0 (0)"; }
            else
            {
                double d01 = (1.0 * assist_playoff_career()) / (1.0 * games_playoff_career());
                g = new decimal(d01);
                g = decimal.Round(g, 1);
                int i = assist_playoff_career();
                total_season = g.ToString() + " (" + i.ToString() + ")";
            }
            return total_season;
        }
        /// <summary>
        /// Season turnovers per game, rounded to two places.
        /// </summary>
        public string pg_turnov_season_career()
        {
            decimal g;
            string total_season;

            if (games_season_career() == 0) { total_season = "0.00 (0)"; }
            else
            {
                double d01 = (1.0 * turnov_season_career()) / (1.0 * games_season_career());
                g = new decimal(d01);
                g = decimal.Round(g, 2);
                int i = turnov_season_career();
                total_season = g.ToString() + " (" + i.ToString() + ")";
            }
            return total_season;
        }
        /// <summary>
        /// Playoff turnovers per game, rounded to two places.
        /// </summary>
        public string pg_turnov_playoff_career()
        {
            decimal g;
            string total_season;

            if (games_playoff_career() == 0) { total_season = "0.00 (0)"; }
            else
            {
                double d01 = (1.0 * turnov_playoff_career()) / (1.0 * games_playoff_career());
                g = new decimal(d01);
                g = decimal.Round(g, 2);
                int i = turnov_playoff_career();
                total_season = g.ToString() + " (" + i.ToString() + ")";
            }
            return total_season;
        }
        /// <summary>
        /// Season fouls per game, rounded to two places. For example, 200 fouls over 80 games is
        /// exactly 2.5, which prints as "2.5 (200)" because the decimal carries no trailing zero.
        /// </summary>
        public string pg_fouls_season_career()
        {
            decimal g;
            string total_season;

            if (games_season_career() == 0) { total_season = "0.00 (0)"; }
            else
            {
                double d01 = (1.0 * fouls_season_career()) / (1.0 * games_season_career());
                g = new decimal(d01);
                g = decimal.Round(g, 2);
                int i = fouls_season_career();
                total_season = g.ToString() + " (" + i.ToString() + ")";
            }
            return total_season;
        }
        /// <summary>
        /// Playoff fouls per game, rounded to two places.
        /// </summary>
        public string pg_fouls_playoff_career()
        {
            decimal g;
            string total_season;

            if (games_playoff_career() == 0) { total_season = "0.00 (0)"; }
            else
            {
                double d01 = (1.0 * fouls_playoff_career()) / (1.0 * games_playoff_career());
                g = new decimal(d01);
                g = decimal.Round(g, 2);
                int i = fouls_playoff_career();
                total_season = g.ToString() + " (" + i.ToString() + ")";
            }
            return total_season;
        }
        /// <summary>
        /// Season offensive rebounds per game, rounded to one place.
        /// </summary>
        public string pg_offReb_season_career()
        {
            decimal g;
            string total_season;

            if (games_season_career() == 0) { total_season = "0.0 (0)"; }
            else
            {
                double d01 = (1.0 * offReb_season_career()) / (1.0 * games_season_career());
                g = new decimal(d01);
                g = decimal.Round(g, 1);
                int i = offReb_season_career();
                total_season = g.ToString() + " (" + i.ToString() + ")";
            }
            return total_season;
        }
        /// <summary>
        /// Playoff offensive rebounds per game, rounded to one place.
        /// </summary>
        public string pg_offReb_playoff_career()
        {
            decimal g;
            string total_season;

            if (games_playoff_career() == 0) { total_season = "0.0 (0)"; }
            else
            {
                double d01 = (1.0 * offReb_playoff_career()) / (1.0 * games_playoff_career());
                g = new decimal(d01);
                g = decimal.Round(g, 1);
                int i = offReb_playoff_career();
                total_season = g.ToString() + " (" + i.ToString() + ")";
            }
            return total_season;
        }
        /// <summary>
        /// Returns "made/attempted pct%" for season field goals. The percentage is truncated toward
        /// zero by the int cast, not rounded, so 2 of 3 gives 66.66... and produces "2/3 66%".
        /// </summary>
        public string fg_ma_season_career()
        {
            int total_season_percent;
            string total_season = null;

            // The guard tests games, not attempts, so a player with games but no attempts still
            // reaches the division below.
            if (games_season_career() == 0) { total_season = "0/0 0%"; }
            else
            {
                // With zero attempts, the double division gives NaN or infinity instead of
                // throwing, and casting that to int gives an unspecified value; the next line
                // replaces it.
                total_season_percent = (int)(1.0 * fg_season_career() / fg_attem_season_career() * 100);
                // Must stay after the division: it overwrites the zero-attempt result with 0,
                // giving "0/0 0%".
                if (fg_attem_season_career() == 0) { total_season_percent = 0; }
                // Each accessor call here walks player_stats again, so made and attempted are each
                // summed more than once per call.
                total_season = fg_season_career().ToString() + "/" + fg_attem_season_career().ToString() + " " + total_season_percent + "%";
            }
            return total_season;
        }
        /// <summary>
        /// Playoff field goals, with the same games guard, the same truncation and the same
        /// zero-attempt override.
        /// </summary>
        public string fg_ma_playoff_career()
        {
            int total_season_percent;
            string total_season = null;

            if (games_playoff_career() == 0) { total_season = "0/0 0%"; }
            else
            {
                total_season_percent = (int)(1.0 * fg_playoff_career() / fg_attem_playoff_career() * 100);
                if (fg_attem_playoff_career() == 0) { total_season_percent = 0; }
                total_season = fg_playoff_career().ToString() + "/" + fg_attem_playoff_career().ToString() + " " + total_season_percent + "%";
            }
            return total_season;
        }
        /// <summary>
        /// Season free throws in the same format. For example, 75 of 90 is 83.33..., which
        /// truncates to "75/90 83%".
        /// </summary>
        public string ft_ma_season_career()
        {
            int total_season_percent;
            string total_season = null;

            if (games_season_career() == 0) { total_season = "0/0 0%"; }
            else
            {
                total_season_percent = (int)(1.0 * ft_season_career() / ft_attem_season_career() * 100);
                if (ft_attem_season_career() == 0) { total_season_percent = 0; }
                total_season = ft_season_career().ToString() + "/" + ft_attem_season_career().ToString() + " " + total_season_percent + "%";
            }
            return total_season;
        }
        /// <summary>
        /// Playoff free throws, guarded by playoff games; zero playoff attempts report 0%.
        /// </summary>
        public string ft_ma_playoff_career()
        {
            int total_season_percent;
            string total_season = null;

            if (games_playoff_career() == 0) { total_season = "0/0 0%"; }
            else
            {
                total_season_percent = (int)(1.0 * ft_playoff_career() / ft_attem_playoff_career() * 100);
                if (ft_attem_playoff_career() == 0) { total_season_percent = 0; }
                total_season = ft_playoff_career().ToString() + "/" + ft_attem_playoff_career().ToString() + " " + total_season_percent + "%";
            }
            return total_season;
        }
        /// <summary>
        /// Season three-pointers as made/attempted with a truncated percentage.
        /// </summary>
        public string n3_ma_season_career()
        {
            int total_season_percent;
            string total_season = null;

            if (games_season_career() == 0) { total_season = "0/0 0%"; }
            else
            {
                total_season_percent = (int)(1.0 * n3_season_career() / n3_attem_season_career() * 100);
                if (n3_attem_season_career() == 0) { total_season_percent = 0; }
                total_season = n3_season_career().ToString() + "/" + n3_attem_season_career().ToString() + " " + total_season_percent + "%";
            }
            return total_season;
        }
        /// <summary>
        /// Playoff three-pointers as made/attempted with a truncated percentage.
        /// </summary>
        public string n3_ma_playoff_career()
        {
            int total_season_percent;
            string total_season = null;

            if (games_playoff_career() == 0) { total_season = "0/0 0%"; }
            else
            {
                total_season_percent = (int)(1.0 * n3_playoff_career() / n3_attem_playoff_career() * 100);
                if (n3_attem_playoff_career() == 0) { total_season_percent = 0; }
                total_season = n3_playoff_career().ToString() + "/" + n3_attem_playoff_career().ToString() + " " + total_season_percent + "%";
            }
            return total_season;
        }
        /// <summary>
        /// Season defensive rebounds per game, rounded to one place, with "0.0 (0)" for no games.
        /// </summary>
        public string pg_defReb_season_career()
        {
            decimal g;
            string total_season;

            if (games_season_career() == 0) { total_season = "0.0 (0)"; }
            else
            {
                double d01 = (1.0 * defReb_season_career()) / (1.0 * games_season_career());
                g = new decimal(d01);
                g = decimal.Round(g, 1);
                int i = defReb_season_career();
                total_season = g.ToString() + " (" + i.ToString() + ")";
            }
            return total_season;
        }
        /// <summary>
        /// Divides defReb_playoff_career, the p_def_reb sum at the top of this file, by playoff
        /// games. For example, 30 over 12 games is 2.5, giving "2.5 (30)".
        /// </summary>
        public string pg_defReb_playoff_career()
        {
            decimal g;
            string total_season;

            if (games_playoff_career() == 0) { total_season = "0.0 (0)"; }
            else
            {
                double d01 = (1.0 * defReb_playoff_career()) / (1.0 * games_playoff_career());
                g = new decimal(d01);
                g = decimal.Round(g, 1);
                int i = defReb_playoff_career();
                total_season = g.ToString() + " (" + i.ToString() + ")";
            }
            return total_season;
        }
        /// <summary>
        /// Matches the (object, EventArgs) shape of an EventHandler, so it can be attached to an
        /// event. Each raise adds one to tic, and the arguments are ignored.
        /// </summary>
        public void Tickaet(object sender, EventArgs e)
        {
            this.tic++;
        }

    }
}
