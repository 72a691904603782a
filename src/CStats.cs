/*
 * Holds one year's counters for a team name, split into regular-season fields (s_ prefix) and
 * playoff fields (p_ prefix), plus match arrays, standings, win/loss tallies and award flags.
 * Callers write the public fields directly and then read derived values from the methods. Each
 * method reads only these fields, so results always reflect the current counts. Totals come back
 * as ints. Per-game averages come back as strings rounded to one or two decimals, and shooting
 * lines come back as "made/attempted pct%" strings. Dispose drops the two match arrays.
 */
using System;

namespace TBM2010
{
    /// <summary>
    /// IDisposable here releases nothing unmanaged; disposing only sets the match-array references
    /// to null.
    /// </summary>
    public class CStats: IDisposable
    {
        public Int32 year;
        public String team;
        //season stat
        public Int32 games;
        public Int32 s_started;
        /// <summary>
        /// s_fg_made includes made three-pointers. points_season subtracts s_n3p_made before
        /// doubling, so the formulas assume s_n3p_made never exceeds s_fg_made.
        /// </summary>
        public Int32 s_fg_made;
        public Int32 s_fg_attem;
        public Int32 s_n3p_made;
        public Int32 s_n3p_attem;
        public Int32 s_ft_made;
        public Int32 s_ft_attem;
        public Int32 s_off_reb;
        public Int32 s_def_reb;
        public Int32 s_steal;
        public Int32 s_block;
        public Int32 s_assist;
        public Int32 s_turnover;
        public Int32 s_fouls;
        public Int32 s_eject;
        public Int32 s_triple;
        public Int32 s_doubl;
        public Int32 s_quad;
        public Int32 s_minutes;
        public Int32 s_pl_match;
        //stat PLAYOFF
        public Int32 p_games;
        public Int32 p_started;
        /// <summary>
        /// Same convention as the season counters: p_fg_made includes p_n3p_made.
        /// </summary>
        public Int32 p_fg_made;
        public Int32 p_fg_attem;
        public Int32 p_n3p_made;
        public Int32 p_n3p_attem;
        public Int32 p_ft_made;
        public Int32 p_ft_attem;
        public Int32 p_off_reb;
        public Int32 p_def_reb;
        public Int32 p_steal;
        public Int32 p_block;
        public Int32 p_assist;
        public Int32 p_turnover;
        public Int32 p_fouls;
        public Int32 p_eject;
        public Int32 p_triple;
        public Int32 p_doubl;
        public Int32 p_quad;
        public Int32 p_minutes;
        public Int32 p_pl_match;
        //extra stat
        public CMatch[] shedule = new CMatch[41];
        /// <summary>
        /// Fixed 16-slot playoff array, with the same null and Dispose behaviour as shedule.
        /// </summary>
        public CMatch[] play_off_shed  = new CMatch[16];
        public Int32 div_stand;
        public Int32 confer_stand;
        public Int32 wins;
        public Int32 loses;
        public String round_pl_off;
        public String pl_off_vs;
        public Int32 p_wins;
        public Int32 p_loses;
        /// <summary>
        /// Running total of points conceded. against_per_game_season divides it by games, and
        /// p_points_ag is divided by p_games in the same way.
        /// </summary>
        public Int32 s_points_ag;
        public Int32 p_points_ag;
        public Int32 playoffScore1;
        public Int32 playoffScore2;
        public Int32 playoffScoreCF;
        public Int32 playoffScoreF;
        public Int32 pl_week;
        public Int32 pl_month;
        
        
        public bool mvp;
        public bool big_dp;
        public bool all_s_game;
        public bool all_s_mvp;
        public bool all_rok_game;
        public bool all_rok_mvp;
        public bool slam_dunk;
        public bool slam_dunk_ch;
        public bool skills_challenge;
        public bool skills_challenge_ch;
        public bool n3_shootout;
        public bool n3_shootout_ch;
        public Boolean sportsmanship;
        public bool improvd;
        public bool rookie;
        public Boolean leag_1st;
        public Boolean leag_2nd;
        public Boolean leag_3rd;
        public Boolean def_1st;
        public Boolean def_2nd;
        public Boolean rok_1st;
        public Boolean rok_2nd;
        public Boolean bench;
        public Boolean playOff_mvp;
        public Boolean champion;        
        //return SEASON points
        public int points_season()
        {
            // Two-point makes are fg minus threes. For example, fg_made 10, n3p_made 3 and ft_made
            // 4 give 7*2 + 3*3 + 4 = 27.
            return (((s_fg_made - s_n3p_made) * 2) + (s_n3p_made * 3) + (s_ft_made));
        }
        //return SEASON points per game
        public String points_per_game_season()
        {
            // A zero games count returns the literal before any division, so no division by zero
            // occurs.
            if (games == 0) return "0.0";
            else 
            {
                // Repeats the points_season formula in double, divides by games, then converts to
                // Decimal for rounding. For example, 25 points over 4 games gives 6.25.
                Decimal result = (Decimal)(double)(((double)(s_fg_made - s_n3p_made) * 2 + (double)(s_n3p_made) * 3 + (double)(s_ft_made)) / (double)games);
                // Decimal.Round with no mode rounds halves to even, so 6.25 becomes 6.2, not 6.3.
                result = Decimal.Round(result, 1);
                // ToString uses the current culture and keeps no forced trailing zero, so 28
                // points over 4 games prints "7" rather than "7.0".
                return result.ToString();
            }
        }
        //return SEASON points Against per game
        public String against_per_game_season()
        {
            if (games == 0) return "0.0";
            else
            {
                // Same double-divide-then-round pattern, applied to points conceded.
                Decimal result = (Decimal)(double)((double)(s_points_ag) / (double)(games));
                result = Decimal.Round(result, 1);
                return result.ToString();
            }
        }
        //return SEASON rebounds per game
        public String rebounds_per_game_season()
        {
            if (games == 0) return "0.0";
            // Offensive and defensive rebounds are summed as ints before the division. For
            // example, 9 rebounds over 2 games gives 4.5.
            Decimal result = (Decimal)(double)(((double)(s_off_reb + s_def_reb)) / (double)games);
            result = Decimal.Round(result, 1);
            return result.ToString();
        }
        //return season rebounds overall
        public int rebounds_season()
        {
            // Integer total with no per-game division, used by Season_total.
            return (s_off_reb + s_def_reb);
        }            
        //return PLAYOFF points per game
        public String points_per_game_playoff()
        {
            if (p_games == 0) return "0.0";
            else
            {
                // Mirrors points_per_game_season but reads the p_ counters and divides by p_games.
                Decimal result = (Decimal)(double)(((double)(p_fg_made - p_n3p_made) * 2 + (double)(p_n3p_made) * 3 + (double)(p_ft_made)) / (double)p_games);
                result = Decimal.Round(result, 1);
                return result.ToString();
            }
        }
        //return PLAYOFF points Against per game
        public String against_per_game_playoff()
        {
            if (p_games == 0) return "0.0";
            else
            {
                Decimal result = (Decimal)(double)((double)(p_points_ag) / (double)(p_games));
                result = Decimal.Round(result, 1);
                return result.ToString();
            }
        }
        //return PLAYOFF points 
        public int points_playoff()
        {
            // Same scoring rule as points_season, applied to playoff makes.
            return ((p_fg_made - p_n3p_made) * 2 + (p_n3p_made) * 3 + (p_ft_made));
        }
        //return PLAYOFF rebounds
        public int rebounds_playoff()
        {
            return (p_off_reb + p_def_reb);
        }
        //returns points+rebounds+steals+blocks+assists
        public int Season_total()
        {
            // Adds points, rebounds, steals, blocks and assists. For example, 27 points, 9
            // rebounds, 2 steals, 1 block and 5 assists gives 44.
            return (rebounds_season() + points_season() + s_steal + s_block + s_assist);
        }
        public int PlayOff_total()
        {
            // Playoff counterpart of Season_total, built from points_playoff and rebounds_playoff.
            return (rebounds_playoff() + points_playoff() + p_steal + p_block + p_assist);
        }
        //return PLAYOFF rebounds per game
        public String rebounds_per_game_playoff()
        {
            if (p_games == 0) return "0.0";
            Decimal result = (Decimal)(double)(((double)(p_off_reb + p_def_reb)) / (double)p_games);
            result = Decimal.Round(result, 1);
            return result.ToString();
        }
        //return AST per game
        public String assist_per_game_playoff()
        {
            if (p_games == 0) return "0.0";
            // Playoff assists per game, rounded to one decimal like the other one-decimal
            // averages.
            Decimal result = (Decimal)(double)(((double)(p_assist)) / (double)p_games);
            result = Decimal.Round(result, 1);
            return result.ToString();
        }
        //return AST per game season
        public String assist_per_game_season()
        {
            if (games == 0) return "0.0";
            Decimal result = (Decimal)(double)(((double)(s_assist)) / (double)games);
            result = Decimal.Round(result, 1);
            return result.ToString();
        }

        //return PLAYOFF DFRB per game
        public String def_rebounds_per_game_playoff()
        {
            if (p_games == 0) return "0.0";
            // Playoff defensive rebounds alone, without the offensive share that
            // rebounds_per_game_playoff adds in.
            Decimal result = (Decimal)(double)(((double)(p_def_reb)) / (double)p_games);
            result = Decimal.Round(result, 1);
            return result.ToString();
        }
        //return PLAYOFF OFRB per game
        public String off_rebounds_per_game_playoff()
        {
            if (p_games == 0) return "0.0";
            Decimal result = (Decimal)(double)(((double)(p_off_reb)) / (double)p_games);
            result = Decimal.Round(result, 1);
            return result.ToString();
        }
        //return SEASON DFRB per game
        public String def_rebounds_per_game_season()
        {
            if (games == 0) return "0.0";
            // Season defensive rebounds per game, using the same zero-games guard.
            Decimal result = (Decimal)(double)(((double)(s_def_reb)) / (double)games);
            result = Decimal.Round(result, 1);
            return result.ToString();
        }
        //return SEASON OFRB per game
        public String off_rebounds_per_game_season()
        {
            if (games == 0) return "0.0";
            Decimal result = (Decimal)(double)(((double)(s_off_reb)) / (double)games);
            result = Decimal.Round(result, 1);
            return result.ToString();
        }

        //return SEASON steal per game
        public String steals_per_game_season()
        {
            // The two-decimal averages return "0.00" on zero games, matching their precision.
            if (games == 0) return "0.00";
            Decimal result = (Decimal)(double)(((double)(s_steal)) / (double)games);
            // Two-decimal rounding example: 5 steals over 3 games gives 1.666…, which becomes
            // 1.67.
            result = Decimal.Round(result, 2);
            return result.ToString();
        }
        //return PLAYOFF steal per game
        public String steals_per_game_playoff()
        {
            if (p_games == 0) return "0.00";
            Decimal result = (Decimal)(double)(((double)(p_steal)) / (double)p_games);
            // Same two-decimal rule for playoff steals.
            result = Decimal.Round(result, 2);
            return result.ToString();
        }
        //return PLAYOFF block per game
        public String blocks_per_game_playoff()
        {
            if (p_games == 0) return "0.00";
            // Playoff blocks per game, two decimals.
            Decimal result = (Decimal)(double)(((double)(p_block)) / (double)p_games);
            result = Decimal.Round(result, 2);
            return result.ToString();
        }
        //return SEASON block per game
        public String blocks_per_game_season()
        {
            if (games == 0) return "0.00";
            // Season blocks per game, two decimals.
            Decimal result = (Decimal)(double)(((double)(s_block)) / (double)games);
            result = Decimal.Round(result, 2);
            return result.ToString();
        }
        //return SEASON fouls per game
        public String fouls_per_game_season()
        {
            if (games == 0) return "0.00";
            // Season fouls per game, two decimals.
            Decimal result = (Decimal)(double)(((double)(s_fouls)) / (double)games);
            result = Decimal.Round(result, 2);
            return result.ToString();
        }
        //return PLAYOFF fouls per game
        public String fouls_per_game_playoff()
        {
            if (p_games == 0) return "0.00";
            // Playoff fouls per game, two decimals.
            Decimal result = (Decimal)(double)(((double)(p_fouls)) / (double)p_games);
            result = Decimal.Round(result, 2);
            return result.ToString();
        }
        //return PLAYOFF turnovers per game
        public String turnov_per_game_playoff()
        {
            if (p_games == 0) return "0.00";
            // Playoff turnovers per game, two decimals.
            Decimal result = (Decimal)(double)(((double)(p_turnover)) / (double)p_games);
            result = Decimal.Round(result, 2);
            return result.ToString();
        }
        //return SEASON turnovers per game
        public String turnov_per_game_season()
        {
            if (games == 0) return "0.00";
            // Season turnovers per game, two decimals.
            Decimal result = (Decimal)(double)(((double)(s_turnover)) / (double)games);
            result = Decimal.Round(result, 2);
            return result.ToString();
        }
        //FG success
        //return SEASON completed fg
        public String fg_made_attempt_season()
        {
            Int32 successFg;
            // With zero attempts the percentage is forced to 0, so the string reads "0/0 0%".
            if (s_fg_attem != 0)
            {
                // Multiplying by 1.0 makes the division floating-point, and the Int32 cast
                // truncates. For example, 7 of 9 gives 77.77…, which becomes 77, producing "7/9
                // 77%".
                successFg = (Int32)(100 * (1.0 * s_fg_made / s_fg_attem));
            }
            else successFg = 0;
            String a = s_fg_made + "/" + s_fg_attem + " " + successFg + "%";
            return a;
        }
        //return PLAYOFF completed fg
        public String fg_made_attempt_playoff()
        {
            Int32 successFg;
            if (p_fg_attem != 0)
            {
                // Playoff field-goal percentage, truncated the same way.
                successFg = (Int32)(100 * (1.0 * p_fg_made / p_fg_attem));
            }
            else successFg = 0;
            String a = p_fg_made + "/" + p_fg_attem + " " + successFg + "%";
            return a;
        }
        //return SEASON completed n3
        public String n3_made_attempt_season()
        {
            Int32 successFg;
            if (s_n3p_attem != 0)
            {
                // Season three-point percentage, truncated toward zero.
                successFg = (Int32)(100 * (1.0 * s_n3p_made / s_n3p_attem));
            }
            else successFg = 0;
            String a = s_n3p_made + "/" + s_n3p_attem + " " + successFg + "%";
            return a;
        }
        //return PLAYOFF completed n3
        public String n3_made_attempt_playoff()
        {
            Int32 successFg;
            if (p_n3p_attem != 0)
            {
                // Playoff three-point percentage, same truncation.
                successFg = (Int32)(100 * (1.0 * p_n3p_made / p_n3p_attem));
            }
            else successFg = 0;
            String a = p_n3p_made + "/" + p_n3p_attem + " " + successFg + "%";
            return a;
        }
        //return PLAYOFF completed ft
        public String ft_made_attempt_playoff()
        {
            Int32 successFg;
            if (p_ft_attem != 0)
            {
                // Playoff free-throw percentage, same truncation.
                successFg = (Int32)(100 * (1.0 * p_ft_made / p_ft_attem));
            }
            else successFg = 0;
            String a = p_ft_made + "/" + p_ft_attem + " " + successFg + "%";
            return a;
        }
        //return SEASON completed ft
        public String ft_made_attempt_season()
        {
            Int32 successFg;
            if (s_ft_attem != 0)
            {
                // Season free-throw percentage, same truncation.
                successFg = (Int32)(100 * (1.0 * s_ft_made / s_ft_attem));
            }
            else successFg = 0;
            String a = s_ft_made + "/" + s_ft_attem + " " + successFg + "%";
            return a;
        }
        //return SEASON mins per game
        public String minutes_per_game_season()
        {
            if (games == 0) return "0.0";
            // Total season minutes divided by games. For example, 130 minutes over 4 games gives
            // 32.5.
            Decimal result = (Decimal)(double)(((double)(s_minutes)) / (double)games);
            result = Decimal.Round(result, 1);
            return result.ToString();
        }
        //return PLAYOFF mins per game
        public String minutes_per_game_playoff()
        {
            if (p_games == 0) return "0.0";
            // Playoff minutes per game, rounded to one decimal.
            Decimal result = (Decimal)(double)(((double)(p_minutes)) / (double)p_games);
            result = Decimal.Round(result, 1);
            return result.ToString();
        }

        #region Члены IDisposable

        /// <summary>
        /// The disposing flag separates an explicit Dispose call (true) from any other caller. Only
        /// the true path clears the arrays.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // dispose managed resources
                dj();
            }
        }

        //стареем: статистика сезона с возрастом игрока не меняется
        public void Stareem(int season)
        {
        }

        /// <summary>
        /// After this call shedule and play_off_shed are null, so any code that indexes them will
        /// throw.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Tells the runtime not to run a finalizer for this instance, since the work is
            // already done.
            GC.SuppressFinalize(this);
        }

        private void dj()
        {
            // Dropping the references leaves the CMatch objects free for collection if nothing
            // else holds them. The counters and flags remain readable.
            shedule = null;
            play_off_shed = null;
        }

        #endregion
    }
}
