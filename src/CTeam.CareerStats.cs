/*
 * Computes a team's career totals and display strings from its per-season records, and adds the
 * IDisposable members. Each counting method walks the team_stats array from index 0 and adds one
 * field of each record until it reaches the first null slot, so that null marks the end of the
 * used records. The formatting methods call those counters, some more than once with each call
 * rescanning the array, then divide by games or attempts and build text such as "30/52 36%" or
 * "82.3 (2470)". Nothing is cached, so every result reflects the array's contents at the moment of
 * the call. Disposal goes through the usual Dispose/Dispose(bool) pair.
 */
using System;

namespace TBM2010
{
	public partial class CTeam : IDisposable
	{
		
		
		/// <summary>
		/// Sums the regular-season defensive rebounds of every record before the first null slot,
		/// and returns 0 when slot 0 is already null. The index is never compared with the array
		/// length, so the array must hold a null after its last record.
		/// </summary>
		public int defReb_season_career()
		{
			int i;
			int sum;
			
			sum = 0;
			i = 0;
			// The null test is the only stop condition, so records stored after a null gap are
			// never counted; the same rule holds for every loop in this file.
			while (team_stats[i] != null)
			{
				sum = sum + team_stats[i].s_def_reb;
				i++;
			}
			
			return sum;
		}
		
		/// <summary>
		/// Uses the same walk as defReb_season_career but over p_def_reb; each season/playoff pair
		/// below follows this pattern with its s_ and p_ prefixed fields.
		/// </summary>
		public int defReb_playoff_career()
		{
			int i;
			int sum;
			
			sum = 0;
			i = 0;
			while (team_stats[i] != null)
			{
				sum = sum + team_stats[i].p_def_reb;
				i++;
			}
			
			return sum;
		}
		
		/// <summary>
		/// This total is the divisor for every season per-game average and for the season win
		/// percentage, and a result of 0 makes those methods return their fixed fallback text.
		/// </summary>
		public int games_season_career()
		{
			int i;
			int sum;
			
			sum = 0;
			i = 0;
			while (team_stats[i] != null)
			{
				sum = sum + team_stats[i].games;
				i++;
			}
			
			return sum;
		}
		
		/// <summary>
		/// This is the playoff divisor; a team with no playoff games gives 0 here, so every playoff
		/// average and percentage falls back to its placeholder string.
		/// </summary>
		public int games_playoff_career()
		{
			int i;
			int sum;
			
			sum = 0;
			i = 0;
			while (team_stats[i] != null)
			{
				sum = sum + team_stats[i].p_games;
				i++;
			}
			
			return sum;
		}
		
		/// <summary>
		/// Made field goals are the numerator in fg_ma_season_career; the matching attempts come
		/// from fg_attem_season_career.
		/// </summary>
		public int fg_season_career()
		{
			int i;
			int sum;
			
			sum = 0;
			i = 0;
			while (team_stats[i] != null)
			{
				sum = sum + team_stats[i].s_fg_made;
				i++;
			}
			
			return sum;
		}
		
		public int fg_playoff_career()
		{
			int i;
			int sum;
			
			sum = 0;
			i = 0;
			while (team_stats[i] != null)
			{
				sum = sum + team_stats[i].p_fg_made;
				i++;
			}
			
			return sum;
		}
		
		/// <summary>
		/// Made free throws are paired with ft_attem_season_career in ft_ma_season_career.
		/// </summary>
		public int ft_season_career()
		{
			int i;
			int sum;
			
			sum = 0;
			i = 0;
			while (team_stats[i] != null)
			{
				sum = sum + team_stats[i].s_ft_made;
				i++;
			}
			
			return sum;
		}
		
		public int ft_playoff_career()
		{
			int i;
			int sum;
			
			sum = 0;
			i = 0;
			while (team_stats[i] != null)
			{
				sum = sum + team_stats[i].p_ft_made;
				i++;
			}
			
			return sum;
		}
		
		/// <summary>
		/// Sums s_n3p_made, which is the numerator that n3_ma_season_career divides by
		/// n3_attem_season_career.
		/// </summary>
		public int n3_season_career()
		{
			int i;
			int sum;
			
			sum = 0;
			i = 0;
			while (team_stats[i] != null)
			{
				sum = sum + team_stats[i].s_n3p_made;
				i++;
			}
			
			return sum;
		}
		
		public int n3_playoff_career()
		{
			int i;
			int sum;
			
			sum = 0;
			i = 0;
			while (team_stats[i] != null)
			{
				sum = sum + team_stats[i].p_n3p_made;
				i++;
			}
			
			return sum;
		}
		
		/// <summary>
		/// Attempt totals such as this one are the divisors of the made/attempted percentages, and
		/// those methods check them for zero on their own.
		/// </summary>
		public int fg_attem_season_career()
		{
			int i;
			int sum;
			
			sum = 0;
			i = 0;
			while (team_stats[i] != null)
			{
				sum = sum + team_stats[i].s_fg_attem;
				i++;
			}
			
			return sum;
		}
		
		public int fg_attem_playoff_career()
		{
			int i;
			int sum;
			
			sum = 0;
			i = 0;
			while (team_stats[i] != null)
			{
				sum = sum + team_stats[i].p_fg_attem;
				i++;
			}
			
			return sum;
		}
		
		/// <summary>
		/// Free-throw attempts feed the divisor check in ft_ma_season_career.
		/// </summary>
		public int ft_attem_season_career()
		{
			int i;
			int sum;
			
			sum = 0;
			i = 0;
			while (team_stats[i] != null)
			{
				sum = sum + team_stats[i].s_ft_attem;
				i++;
			}
			
			return sum;
		}
		
		public int ft_attem_playoff_career()
		{
			int i;
			int sum;
			
			sum = 0;
			i = 0;
			while (team_stats[i] != null)
			{
				sum = sum + team_stats[i].p_ft_attem;
				i++;
			}
			
			return sum;
		}
		
		/// <summary>
		/// Three-point attempts feed the divisor check in n3_ma_season_career.
		/// </summary>
		public int n3_attem_season_career()
		{
			int i;
			int sum;
			
			sum = 0;
			i = 0;
			while (team_stats[i] != null)
			{
				sum = sum + team_stats[i].s_n3p_attem;
				i++;
			}
			
			return sum;
		}
		
		public int n3_attem_playoff_career()
		{
			int i;
			int sum;
			
			sum = 0;
			i = 0;
			while (team_stats[i] != null)
			{
				sum = sum + team_stats[i].p_n3p_attem;
				i++;
			}
			
			return sum;
		}
		
		/// <summary>
		/// Counts the records whose champion flag is set rather than summing a numeric field, so
		/// three title seasons give 3.
		/// </summary>
		public int champion_career()
		{
			bool flag;
			int i;
			int sum;
			
			flag = true;
			sum = 0;
			i = 0;
			while (team_stats[i] != null)
			{
				// The local flag is always true, so this test is the same as checking champion
				// directly.
				if (team_stats[i].champion == flag)
				{
					sum = sum + 1;
				}
				i++;
			}
			
			return sum;
		}
		
		/// <summary>
		/// Wins and loses are summed separately, and the win-percentage text shows both while
		/// dividing wins by games.
		/// </summary>
		public int wins_season_career()
		{
			int i;
			int sum;
			
			sum = 0;
			i = 0;
			while (team_stats[i] != null)
			{
				sum = sum + team_stats[i].wins;
				i++;
			}
			
			return sum;
		}
		
		public int loses_season_career()
		{
			int i;
			int sum;
			
			sum = 0;
			i = 0;
			while (team_stats[i] != null)
			{
				sum = sum + team_stats[i].loses;
				i++;
			}
			
			return sum;
		}
		
		public int wins_playoff_career()
		{
			int i;
			int sum;
			
			sum = 0;
			i = 0;
			while (team_stats[i] != null)
			{
				sum = sum + team_stats[i].p_wins;
				i++;
			}
			
			return sum;
		}
		
		public int loses_playoff_career()
		{
			int i;
			int sum;
			
			sum = 0;
			i = 0;
			while (team_stats[i] != null)
			{
				sum = sum + team_stats[i].p_loses;
				i++;
			}
			
			return sum;
		}
		
		/// <summary>
		/// Adds each record's own Season_total() result instead of a single field, so that
		/// per-record method decides what is counted here.
		/// </summary>
		public int Career_season_total()
		{
			int i;
			int sum;
			
			sum = 0;
			i = 0;
			while (team_stats[i] != null)
			{
				sum = sum + team_stats[i].Season_total();
				i++;
			}
			
			return sum;
		}
		
		/// <summary>
		/// Uses PlayOff_total() per record, in the same way Career_season_total uses
		/// Season_total().
		/// </summary>
		public int Career_playoff_total()
		{
			int i;
			int sum;
			
			sum = 0;
			i = 0;
			while (team_stats[i] != null)
			{
				sum = sum + team_stats[i].PlayOff_total();
				i++;
			}
			
			return sum;
		}
		
		/// <summary>
		/// Builds "wins/loses pct%" with pct taken as wins over games, not wins over wins plus
		/// loses. For example, 30 wins, 52 loses and 82 games give 30/82*100 = 36.58, which is
		/// truncated to 36 and shown as "30/52 36%".
		/// </summary>
		public string win_percent_season_career()
		{
			string s;
			
			// With zero games the fixed "0/0 0%" text is returned, and no division is performed.
			if (this.games_season_career() == 0)
			{
				s = "0/0 0%";
			}
			else
			{
				int per;
				
				// Multiplying by 1d first makes the division floating-point, because integer
				// division would give 0 whenever wins are fewer than games. The int cast
				// truncates, so 99.9 becomes 99.
				per = (int)(1d * this.wins_season_career() / this.games_season_career() * 100);
				s = this.wins_season_career() + "/" + this.loses_season_career() + " " + per + "%";
			}
			
			return s;
		}
		
		/// <summary>
		/// This is the playoff counterpart and uses the same format, zero-games fallback and
		/// truncation.
		/// </summary>
		public string win_percent_playoff_career()
		{
			string s;
			
			if (this.games_playoff_career() == 0)
			{
				s = "0/0 0%";
			}
			else
			{
				int per ;
				
				per = (int)(1d * this.wins_playoff_career() / this.games_playoff_career() * 100);
				s = this.wins_playoff_career() + "/" + this.loses_playoff_career() + " " + per + "%";
			}
			
			return s;
		}
		
		/// <summary>
		/// Returns the average points per season game rounded to one place, followed by the career
		/// total in parentheses. For example, 2470 points over 30 games give 82.333, shown as "82.3
		/// (2470)". The decimal separator comes from the current culture.
		/// </summary>
		public string pg_points_season_career()
		{
			decimal  _this;
			string s;
			
			if (this.games_season_career() == 0)
			{
				// The fallback text shows the same number of decimals as the normal output: one
				// here, and two for the steal, block, turnover and foul methods.
				s = "0.0 (0)";
			}
			else
			{
				double test;
				
				test = 1d * this.points_season_career() / this.games_season_career();
				// The double is turned into a decimal so Decimal.Round can cut it to a fixed
				// number of places. With no mode argument, a midpoint rounds to the even digit, so
				// 0.25 at one place becomes 0.2.
				_this = new decimal(test);
				_this = Decimal.Round(_this, 1);
				s = _this + " (" + this.points_season_career() + ")";
			}
			
			return s;
		}
		
		/// <summary>
		/// Same steps as pg_points_season_career, applied to against_season_career.
		/// </summary>
		public string pg_against_season_career()
		{
			decimal  _this;
			string s;
			
			if (this.games_season_career() == 0)
			{
				s = "0.0 (0)";
			}
			else
			{
				double test;
				
				test = 1d * this.against_season_career() / this.games_season_career();
				_this = new decimal(test);
				_this = Decimal.Round(_this, 1);
				s = _this + " (" + this.against_season_career() + ")";
			}
			
			return s;
		}
		
		/// <summary>
		/// Playoff points per playoff game, rounded to one place, with a zero-games fallback.
		/// </summary>
		public string pg_points_playoff_career()
		{
			decimal  _this;
			string s;
			
			if (this.games_playoff_career() == 0)
			{
				s = "0.0 (0)";
			}
			else
			{
				double test;
				
				test = 1d * this.points_playoff_career() / this.games_playoff_career();
				_this = new decimal(test);
				_this = Decimal.Round(_this, 1);
				s = _this + " (" + this.points_playoff_career() + ")";
			}
			
			return s;
		}
		
		/// <summary>
		/// Playoff against_playoff_career per playoff game, rounded to one place.
		/// </summary>
		public string pg_against_playoff_career()
		{
			decimal  _this;
			string s;
			
			if (this.games_playoff_career() == 0)
			{
				s = "0.0 (0)";
			}
			else
			{
				double test;
				
				test = 1d * this.against_playoff_career() / this.games_playoff_career();
				_this = new decimal(test);
				_this = Decimal.Round(_this, 1);
				s = _this + " (" + this.against_playoff_career() + ")";
			}
			
			return s;
		}
		
		/// <summary>
		/// Rebounds per season game, rounded to one place.
		/// </summary>
		public string pg_rebounds_season_career()
		{
			decimal  _this;
			string s;
			
			if (this.games_season_career() == 0)
			{
				s = "0.0 (0)";
			}
			else
			{
				double test;
				
				test = 1d * this.rebounds_season_career() / this.games_season_career();
				_this = new decimal(test);
				_this = Decimal.Round(_this, 1);
				s = _this + " (" + this.rebounds_season_career() + ")";
			}
			
			return s;
		}
		
		/// <summary>
		/// Rebounds per playoff game, rounded to one place.
		/// </summary>
		public string pg_rebounds_playoff_career()
		{
			decimal  _this;
			string s;
			
			if (this.games_playoff_career() == 0)
			{
				s = "0.0 (0)";
			}
			else
			{
				double test;
				
				test = 1d * this.rebounds_playoff_career() / this.games_playoff_career();
				_this = new decimal(test);
				_this = Decimal.Round(_this, 1);
				s = _this + " (" + this.rebounds_playoff_career() + ")";
			}
			
			return s;
		}
		
		/// <summary>
		/// Rounds to two places, so 95 steals in 82 games give 1.1585, shown as "1.16 (95)".
		/// </summary>
		public string pg_steals_season_career()
		{
			decimal  _this;
			string s;
			
			if (this.games_season_career() == 0)
			{
				s = "0.00 (0)";
			}
			else
			{
				double test;
				
				test = 1d * this.steals_season_career() / this.games_season_career();
				_this = new decimal(test);
				_this = Decimal.Round(_this, 2);
				s = _this + " (" + this.steals_season_career() + ")";
			}
			
			return s;
		}
		
		/// <summary>
		/// Steals per playoff game, rounded to two places like the season version.
		/// </summary>
		public string pg_steals_playoff_career()
		{
			decimal  _this;
			string s;
			
			if (this.games_playoff_career() == 0)
			{
				s = "0.00 (0)";
			}
			else
			{
				double test;
				
				test = 1d * this.steals_playoff_career() / this.games_playoff_career();
				_this = new decimal(test);
				_this = Decimal.Round(_this, 2);
				s = _this + " (" + this.steals_playoff_career() + ")";
			}
			
			return s;
		}
		
		/// <summary>
		/// Blocks per season game, rounded to two places.
		/// </summary>
		public string pg_block_season_career()
		{
			decimal  _this;
			string s;
			
			if (this.games_season_career() == 0)
			{
				s = "0.00 (0)";
			}
			else
			{
				double test;
				
				test = 1d * this.block_season_career() / this.games_season_career();
				_this = new decimal(test);
				_this = Decimal.Round(_this, 2);
				s = _this + " (" + this.block_season_career() + ")";
			}
			
			return s;
		}
		
		/// <summary>
		/// Blocks per playoff game, rounded to two places.
		/// </summary>
		public string pg_block_playoff_career()
		{
			decimal  _this;
			string s;
			
			if (this.games_playoff_career() == 0)
			{
				s = "0.00 (0)";
			}
			else
			{
				double test;
				
				test = 1d * this.block_playoff_career() / this.games_playoff_career();
				_this = new decimal(test);
				_this = Decimal.Round(_this, 2);
				s = _this + " (" + this.block_playoff_career() + ")";
			}
			
			return s;
		}
		
		/// <summary>
		/// Assists use one decimal place, like points and rebounds.
		/// </summary>
		public string pg_assist_season_career()
		{
			decimal  _this;
			string s;
			
			if (this.games_season_career() == 0)
			{
				s = "0.0 (0)";
			}
			else
			{
				double test;
				
				test = 1d * this.assist_season_career() / this.games_season_career();
				_this = new decimal(test);
				_this = Decimal.Round(_this, 1);
				s = _this + " (" + this.assist_season_career() + ")";
			}
			
			return s;
		}
		
		/// <summary>
		/// Assists per playoff game, rounded to one place.
		/// </summary>
		public string pg_assist_playoff_career()
		{
			decimal  _this;
			string s;
			
			if (this.games_playoff_career() == 0)
			{
				s = "0.0 (0)";
			}
			else
			{
				double test;
				
				test = 1d * this.assist_playoff_career() / this.games_playoff_career();
				_this = new decimal(test);
				_this = Decimal.Round(_this, 1);
				s = _this + " (" + this.assist_playoff_career() + ")";
			}
			
			return s;
		}
		
		/// <summary>
		/// Turnovers per season game, rounded to two places.
		/// </summary>
		public string pg_turnov_season_career()
		{
			decimal  _this;
			string s;
			
			if (this.games_season_career() == 0)
			{
				s = "0.00 (0)";
			}
			else
			{
				double test;
				
				test = 1d * this.turnov_season_career() / this.games_season_career();
				_this = new decimal(test);
				_this = Decimal.Round(_this, 2);
				s = _this + " (" + this.turnov_season_career() + ")";
			}
			
			return s;
		}
		
		/// <summary>
		/// Turnovers per playoff game, rounded to two places.
		/// </summary>
		public string pg_turnov_playoff_career()
		{
			decimal  _this;
			string s;
			
			if (this.games_playoff_career() == 0)
			{
				s = "0.00 (0)";
			}
			else
			{
				double test;
				
				test = 1d * this.turnov_playoff_career() / this.games_playoff_career();
				_this = new decimal(test);
				_this = Decimal.Round(_this, 2);
				s = _this + " (" + this.turnov_playoff_career() + ")";
			}
			
			return s;
		}
		
		/// <summary>
		/// Fouls per season game, rounded to two places.
		/// </summary>
		public string pg_fouls_season_career()
		{
			decimal  _this;
			string s;
			
			if (this.games_season_career() == 0)
			{
				s = "0.00 (0)";
			}
			else
			{
				double test;
				
				test = 1d * this.fouls_season_career() / this.games_season_career();
				_this = new decimal(test);
				_this = Decimal.Round(_this, 2);
				s = _this + " (" + this.fouls_season_career() + ")";
			}
			
			return s;
		}
		
		/// <summary>
		/// Fouls per playoff game, rounded to two places.
		/// </summary>
		public string pg_fouls_playoff_career()
		{
			decimal  _this;
			string s;
			
			if (this.games_playoff_career() == 0)
			{
				s = "0.00 (0)";
			}
			else
			{
				double test;
				
				test = 1d * this.fouls_playoff_career() / this.games_playoff_career();
				_this = new decimal(test);
				_this = Decimal.Round(_this, 2);
				s = _this + " (" + this.fouls_playoff_career() + ")";
			}
			
			return s;
		}
		
		/// <summary>
		/// Offensive rebounds per season game, rounded to one place.
		/// </summary>
		public string pg_offReb_season_career()
		{
			decimal  _this;
			string s;
			
			if (this.games_season_career() == 0)
			{
				s = "0.0 (0)";
			}
			else
			{
				double test;
				
				test = 1d * this.offReb_season_career() / this.games_season_career();
				_this = new decimal(test);
				_this = Decimal.Round(_this, 1);
				s = _this + " (" + this.offReb_season_career() + ")";
			}
			
			return s;
		}
		
		/// <summary>
		/// Offensive rebounds per playoff game, rounded to one place.
		/// </summary>
		public string pg_offReb_playoff_career()
		{
			decimal  _this;
			string s;
			
			if (this.games_playoff_career() == 0)
			{
				s = "0.0 (0)";
			}
			else
			{
				double test;
				
				test = 1d * this.offReb_playoff_career() / this.games_playoff_career();
				_this = new decimal(test);
				_this = Decimal.Round(_this, 1);
				s = _this + " (" + this.offReb_playoff_career() + ")";
			}
			
			return s;
		}
		
		/// <summary>
		/// Builds "made/attempted pct%". For example, 45 of 100 gives "45/100 45%", and 1 of 3
		/// gives 33.3, shown as "1/3 33%". Both the games test and the attempts test must be
		/// nonzero to reach the division.
		/// </summary>
		public string fg_ma_season_career()
		{
			string s;
			
			if (this.games_season_career() == 0 || this.fg_attem_season_career() == 0)
			{
				s = "0/0 0%";
			}
			else
			{
				int per;
				
				// As with the win percentage, 1d forces floating-point division and the int cast
				// truncates instead of rounding.
				per = (int)(1d * this.fg_season_career() / this.fg_attem_season_career() * 100);
				s = this.fg_season_career() + "/" + this.fg_attem_season_career() + " " + per + "%";
			}
			
			return s;
		}
		
		/// <summary>
		/// Playoff field-goal ratio, guarded against zero playoff games or zero playoff attempts.
		/// </summary>
		public string fg_ma_playoff_career()
		{
			string s;
			
			if (this.games_playoff_career() == 0 || this.fg_attem_playoff_career() == 0)
			{
				s = "0/0 0%";
			}
			else
			{
				int per;
				
				per = (int)(1d * this.fg_playoff_career() / this.fg_attem_playoff_career() * 100);
				s = this.fg_playoff_career() + "/" + this.fg_attem_playoff_career() + " " + per + "%";
			}
			
			return s;
		}
		
		/// <summary>
		/// Free-throw ratio, in the same format and with the same guards as fg_ma_season_career.
		/// </summary>
		public string ft_ma_season_career()
		{
			string s;
			
			if (this.games_season_career() == 0 || this.ft_attem_season_career() == 0)
			{
				s = "0/0 0%";
			}
			else
			{
				int per;
				
				per = (int)(1d * this.ft_season_career() / this.ft_attem_season_career() * 100);
				s = this.ft_season_career() + "/" + this.ft_attem_season_career() + " " + per + "%";
			}
			
			return s;
		}
		
		/// <summary>
		/// Playoff free-throw ratio, built the same way.
		/// </summary>
		public string ft_ma_playoff_career()
		{
			string s;
			
			if (this.games_playoff_career() == 0 || this.ft_attem_playoff_career() == 0)
			{
				s = "0/0 0%";
			}
			else
			{
				int per;
				
				per = (int)(1d * this.ft_playoff_career() / this.ft_attem_playoff_career() * 100);
				s = this.ft_playoff_career() + "/" + this.ft_attem_playoff_career() + " " + per + "%";
			}
			
			return s;
		}
		
		/// <summary>
		/// Three-point ratio from the n3 totals, with the same guards and truncation.
		/// </summary>
		public string n3_ma_season_career()
		{
			string s;
			
			if (this.games_season_career() == 0 || this.n3_attem_season_career() == 0)
			{
				s = "0/0 0%";
			}
			else
			{
				int per;
				
				per = (int)(1d * this.n3_season_career() / this.n3_attem_season_career() * 100);
				s = this.n3_season_career() + "/" + this.n3_attem_season_career() + " " + per + "%";
			}
			
			return s;
		}
		
		/// <summary>
		/// Playoff three-point ratio, built the same way.
		/// </summary>
		public string n3_ma_playoff_career()
		{
			string s;
			
			if (this.games_playoff_career() == 0 || this.n3_attem_playoff_career() == 0)
			{
				s = "0/0 0%";
			}
			else
			{
				int per;
				
				per = (int)(1d * this.n3_playoff_career() / this.n3_attem_playoff_career() * 100);
				s = this.n3_playoff_career() + "/" + this.n3_attem_playoff_career() + " " + per + "%";
			}
			
			return s;
		}
		
		/// <summary>
		/// Defensive rebounds per season game, rounded to one place.
		/// </summary>
		public string pg_defReb_season_career()
		{
			decimal  _this;
			string s;
			
			if (this.games_season_career() == 0)
			{
				s = "0.0 (0)";
			}
			else
			{
				double test;
				
				test = 1d * this.defReb_season_career() / this.games_season_career();
				_this = new decimal(test);
				_this = Decimal.Round(_this, 1);
				s = _this + " (" + this.defReb_season_career() + ")";
			}
			
			return s;
		}
		
		/// <summary>
		/// Defensive rebounds per playoff game, rounded to one place.
		/// </summary>
		public string pg_defReb_playoff_career()
		{
			decimal  _this;
			string s;
			
			if (this.games_playoff_career() == 0)
			{
				s = "0.0 (0)";
			}
			else
			{
				double test;
				
				test = 1d * this.defReb_playoff_career() / this.games_playoff_career();
				_this = new decimal(test);
				_this = Decimal.Round(_this, 1);
				s = _this + " (" + this.defReb_playoff_career() + ")";
			}
			
			return s;
		}
		
		/// <summary>
		/// dq is called only when disposing is true, which is the case when Dispose() calls in; a
		/// false argument does nothing here.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				this.dq();
			}
		}
		
		public void Dispose()
		{
			// Runs the cleanup first, then GC.SuppressFinalize tells the runtime not to run a
			// finalizer for this object, since that work is already done.
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
