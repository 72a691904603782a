/*
 * Derives a player's ratings and money values from attribute fields, and moves those attributes
 * from year to year. The rating methods combine attributes with weights, branch on amplua or on
 * which skills lead, and cap most results at 99. Progression goes through hundredths counters (the
 * tr_ fields): stats deltas, training and ForAllPlus add to them, and each full 100 becomes one
 * attribute point, paid for from the matching pool (offpot, defpot, tecpot, phipot, menpot).
 * Stareem reads player_stats at index year - first_year and the entry before it, so it needs the
 * earlier season to be filled.
 */
using System;

namespace TBM2010
{
	public partial class CPlayer : IDisposable
	{
		/// <summary>
		/// Gives the best of inside, fg and n3pts weight 3, a middle one weight 2 and a lower one
		/// weight 1. The set_ flags stop any weight from being used twice. On a tie the earlier
		/// skill takes the higher weight. For n3pts the weighted branches add the larger of inside
		/// and fg again instead of multiplying n3pts. Example with inside 60, fg 50, n3pts 40: 180
		/// + 100 + 40 = 320.
		/// </summary>
		public int offOvr()
		{
			int ret_val = 0;
			bool set_inside = false, set_fg = false;

			bool set_two_fg = false, set_three_fg = false;
			bool set_high = false;

			if (inside >= fg && inside >= n3pts && !set_three_fg)
			{
				ret_val = ret_val + inside * 3;
				set_three_fg = true;
			}
			else
			{
				if ((inside >= fg || inside >= n3pts) && !set_two_fg)
				{
					ret_val = ret_val + inside * 2;
					set_two_fg = true;
				}
				else
				{
					if (!set_high)
					{
						ret_val = ret_val + inside;
						set_high = true;
					}
				}
			}



			if (fg >= inside && fg >= n3pts && !set_three_fg)
			{
				ret_val = ret_val + fg * 3;
				set_three_fg = true;
			}
			else
			{
				if ((fg >= inside || fg >= n3pts) && !set_two_fg)
				{
					ret_val = ret_val + fg * 2;
					set_two_fg = true;
				}
				else
				{
					if (!set_high)
					{
						ret_val = ret_val + fg;
						set_high = true;
					}
				}
			}



			if (n3pts >= fg && n3pts >= inside && !set_three_fg)
			{
				int max;
				if (inside > fg) max = inside; else max = fg;
				ret_val = ret_val + (n3pts + max * 2);
				set_three_fg = true;
			}
			else
			{
				if ((n3pts >= fg || n3pts >= inside) && !set_two_fg)
				{
					int max;
					if (inside > fg) max = inside; else max = fg;
					ret_val = ret_val + (n3pts + max);
					set_two_fg = true;
				}
				else
				{
					if (!set_high)
					{
						ret_val = ret_val + n3pts;
						set_high = true;
					}
				}
			}
			// Continuing the example with offReb 20 and ft 70: 320 + 10 + 35 = 365, then 365/6 =
			// 60 plus (50+60)/20 = 5, giving 65. Only the top is capped, so low inputs can give
			// small results.
			ret_val += (offReb / 2 + ft / 2);
			ret_val = ret_val / 6 + (fg + inside) / 20;
			if (ret_val > 99) ret_val = 99;
			return ret_val;
		}
		public int defOvr()
		{
			int ret_val;
			// When steal+defAw is larger than posit+block, steal counts fully and block half, with
			// +5. Otherwise the weights swap and the result takes -10. Example with defReb 60,
			// steal 70, block 30, defAw 60, posit 50: 130 > 80, so (30+70+15+60+50)/3 + 5 = 80.
			if ((steal + defAw) > (posit + block)) ret_val = (defReb / 2 + steal + block / 2 + defAw + posit) / 3 + 5;
			else ret_val = (defReb / 2 + steal / 2 + block + defAw + posit) / 3 - 10;
			if (ret_val > 99) ret_val = 99;
			return ret_val;
		}
		public int tecOvr()
		{
			int ret_val;
			// amplua above 3 takes pass and passCre at full weight plus 5. Other values halve both
			// and add 10. Example with all four at 60 and amplua 1: (30+60+60+30)/3 + 10 = 70.
			if (amplua > 3) ret_val = (pass + drib + avoid + passCre) / 3 + 5;
			else ret_val = (pass / 2 + drib + avoid + passCre / 2) / 3 + 10;
			if (ret_val > 99) ret_val = 99;
			return ret_val;
		}
		public int phiOvr()
		{
			int ret_val;
			// amplua above 3 weights hard double and halves speed, jump and agil. Otherwise hard
			// is halved instead. Both sums are divided by 4 with integer division.
			if (amplua > 3) ret_val = (speed / 2 + jump / 2 + hard * 2 + fat + agil / 2) / 4;
			else ret_val = (speed + hard / 2 + jump + fat + agil) / 4;
			if (ret_val > 99) ret_val = 99;
			return ret_val;
		}
		public int menOvr()
		{
			// Each term is measured from its own baseline, so the result can be negative. With the
			// values abyrvall sets: (30+20+50+20+30)/5 = 30.
			int ret_val = ((lead - 35) * 2 + (flove - 40) * 2 + aggr + (greed - 40) * 2 + (flair - 35) * 2) / 5;
			if (ret_val > 99) ret_val = 99;
			return ret_val;
		}
		public int Overall()
		{
			int ret_val;
			double ret_val2;
			// amplua below 4 uses a plain mean of 24 attributes. Otherwise the sum is weighted and
			// divided by 22. The halved terms such as n3pts/2 are int divisions, because only
			// inside is cast to double.
			if (amplua < 4) ret_val2 = ((double)inside + fg + n3pts + ft + offReb + defReb + steal + block + defAw + posit + speed + jump + hard + fat + agil + pass + drib + avoid + passCre + lead + flove + aggr + greed + flair) / 24;
			else ret_val2 = ((double)inside*2 + fg + n3pts/2 + ft + offReb/2 + defReb + steal + block + defAw + posit/2 + speed + jump + hard + fat + agil + pass + drib + avoid + passCre/2 + lead + flove + aggr + greed + flair) / 22;
			// The mean is scaled by 1.25 and truncated. A mean of 60 gives 75, and any mean of 80
			// or more reaches 100 and is reported as 99.
			int r=(int)(ret_val2 + ret_val2 * 0.25);
			if (r < 100) ret_val = r;
			else ret_val = 99;
			return ret_val;
		}
		public double polezn()
		{
			double ret_val;
			// fat counts three times and passCre once, among 21 attributes. The sum is divided by
			// 19 or 21 depending on amplua, with no cap.
			double ret_val2 = inside + fg + n3pts + ft + offReb + defReb + steal + block + defAw + posit + speed + jump + hard + fat * 3 + agil + pass + drib + avoid + lead + aggr + passCre;
			if (amplua > 3) ret_val = ret_val2 / 19;
			else ret_val = ret_val2 / 21;
			return ret_val;
		}
		public int best_candC()
		{
			int ret_val;
			int ret_val2;
			// The height term uses foot + duym/12 with integer division, so duym below 12 adds
			// nothing. Example: foot 7 times 10 adds 70. Down the positions the height multiplier
			// falls from 10 to 8, 6, 4, and then none for best_candPG.
			ret_val2 = defReb + inside + defAw + offReb + block + posit + (foot + duym / 12) * 10;
			ret_val = ret_val2;
			return ret_val;
		}
		public int best_candPF()
		{
			int ret_val;
			int ret_val2;
			ret_val2 = block + posit + inside + offReb + defReb + defAw + (foot + duym / 12) * 8;
			ret_val = ret_val2;
			return ret_val;
		}
		public int best_candSF()
		{
			int ret_val;
			int ret_val2;
			ret_val2 = fg + inside + n3pts + defAw + (foot + duym / 12) * 6;
			ret_val = ret_val2;
			return ret_val;
		}
		public int best_candSG()
		{
			int ret_val;
			int ret_val2;
			ret_val2 = n3pts + fg + drib + defAw + pass / 2 + speed + (foot + duym / 12) * 4;
			ret_val = ret_val2;
			return ret_val;
		}
		public int best_candPG()
		{
			int ret_val;
			int ret_val2;
			ret_val2 = speed + fg + drib + defAw + pass + n3pts / 2;
			ret_val = ret_val2;
			return ret_val;
		}
		public int total_ovr()
		{
			int ret_val;
			int ret_val2;
			// Integer mean of 26 attributes minus age, so older players can score below zero.
			ret_val2 = (inside + fg + n3pts + ft + dunk + offReb + defReb + steal + block + defAw + posit + speed + jump + hard + fat + agil + pass + drib + avoid + passCre + dunkCre + lead + flove + aggr + greed + flair) / 26 - age;
			ret_val = ret_val2;
			return ret_val;
		}
		public int Total_week()
		{
			int ret_val;
			ret_val = total_week_points + total_week_rebs + total_week_ass + total_week_steals + total_week_blocks;
			return ret_val;
		}
		public int Total_month()
		{
			int ret_val;
			ret_val = total_month_points + total_month_rebs + total_month_ass + total_month_steals + total_month_blocks;
			return ret_val;
		}
		public int Total_stats(int year)
		{
			int ret_val;
			int ret_val2;
			// year must lie from first_year to the end of player_stats, because the index is year
			// - first_year.
			ret_val2 = player_stats[year - first_year].rebounds_season() + player_stats[year - first_year].points_season() + player_stats[year - first_year].s_assist + player_stats[year - first_year].s_steal + player_stats[year - first_year].s_block;
			ret_val = ret_val2;
			return ret_val;
		}
		/// <summary>
		/// Each counter above 99 loses a single 100, so 250 becomes 150 and stays above 99.
		/// Negative counters are then set to 0. No attribute changes here.
		/// </summary>
		public void Training_Exp()
		{
			//подсчет опыта
			if (tr_inside > 99) tr_inside -= 100;
			if (tr_fg > 99) tr_fg -= 100;
			if (tr_n3pts > 99) tr_n3pts -= 100;
			if (tr_ft > 99) tr_ft -= 100;
			if (tr_dunk > 99) tr_dunk -= 100;
			if (tr_offReb > 99) tr_offReb -= 100;
			if (tr_defReb > 99) tr_defReb -= 100;
			if (tr_posit > 99) tr_posit -= 100;
			if (tr_block > 99) tr_block -= 100;
			if (tr_steal > 99) tr_steal -= 100;
			if (tr_defAw > 99) tr_defAw -= 100;
			if (tr_drib > 99) tr_drib -= 100;
			if (tr_avoid > 99) tr_avoid -= 100;
			if (tr_pass > 99) tr_pass -= 100;
			if (tr_passCre > 99) tr_passCre -= 100;
			if (tr_dunkCre > 99) tr_dunkCre -= 100;
			if (tr_speed > 99) tr_speed -= 100;
			if (tr_jump > 99) tr_jump -= 100;
			if (tr_hard > 99) tr_hard -= 100;
			if (tr_agil > 99) tr_agil -= 100;
			if (tr_fat > 99) tr_fat -= 100;
			if (tr_lead > 99) tr_lead -= 100;
			if (tr_aggr > 99) tr_aggr -= 100;

			if (tr_inside < 0) tr_inside = 0;
			if (tr_fg < 0) tr_fg = 0;
			if (tr_n3pts < 0) tr_n3pts = 0;
			if (tr_ft < 0) tr_ft = 0;
			if (tr_dunk < 0) tr_dunk = 0;
			if (tr_offReb < 0) tr_offReb = 0;
			if (tr_defReb < 0) tr_defReb = 0;
			if (tr_posit < 0) tr_posit = 0;
			if (tr_block < 0) tr_block = 0;
			if (tr_steal < 0) tr_steal = 0;
			if (tr_defAw < 0) tr_defAw = 0;
			if (tr_drib < 0) tr_drib = 0;
			if (tr_avoid < 0) tr_avoid = 0;
			if (tr_pass < 0) tr_pass = 0;
			if (tr_passCre < 0) tr_passCre = 0;
			if (tr_dunkCre < 0) tr_dunkCre = 0;
			if (tr_speed < 0) tr_speed = 0;
			if (tr_jump < 0) tr_jump = 0;
			if (tr_hard < 0) tr_hard = 0;
			if (tr_agil < 0) tr_agil = 0;
			if (tr_fat < 0) tr_fat = 0;
			if (tr_lead < 0) tr_lead = 0;
			if (tr_aggr < 0) tr_aggr = 0;

		}
		public int need_for_slam()
		{
			int ret_val;
			// Example with flove 50, dunk 40 and age 25: 90 - 75 = 15. The result is never below
			// 10.
			ret_val = flove + dunk - age * 3;
			if (ret_val < 10) ret_val = 10;
			return ret_val;
		}
		public int DefenseTotals(int year)
		{
			int ret_val;
			// Seasons under 2000 minutes return -9000, which puts them far below qualifying scores
			// when compared.
			if (player_stats[year - first_year].s_minutes < 2000) ret_val = -9000; 
			else
			{
				CStats tmp;
				tmp = player_stats[year - first_year];
				float tmp_amplua=amplua;
				// An amplua 3 player listed as "PF" counts as 3.5, so he takes the first formula,
				// which is also used for amplua above 3.
				if (amplua == 3 && pos2 == "PF") tmp_amplua = 3.5f;
				int ret_val2;
				if (tmp_amplua>3) ret_val2 = tmp.s_def_reb + tmp.s_block*4 + tmp.s_steal*6 - propustil + defAw*10 + tmp.s_minutes/3;
				else ret_val2 = (int)(tmp.s_def_reb*2 + tmp.s_block*(4-tmp_amplua)*3 + tmp.s_steal*5 - propustil + defAw*10 + tmp.s_minutes/3);
				ret_val = ret_val2;
			}
			return ret_val;
		}
		public int Value_min()
		{
			int ret_val = 0;
			// RealOverall() is called on every pass. With R = RealOverall(), the sum is
			// R*(1+2+…+(R-21)). For R = 31 that is 31*55 = 1705, and 1705/10 = 170. R of 21 or
			// below leaves 0.
			for (int i = 1; i < RealOverall() - 20; i++)
			{
				ret_val += RealOverall() * i;
			}
			ret_val = ret_val / 10;
			// Above 34 the value shrinks by a tenth per year and reaches 0 at 44. Below 27 the
			// bonus grows by a tenth every two years. Age 25 gives 170*11/10 = 187, and age 26
			// gives no bonus, since 1/2 = 0.
			if (age > 34) ret_val = ret_val * (10 - (age - 34)) / 10;
			else
				if (age < 27) ret_val = ret_val * ((27 - age) / 2 + 10) / 10;
			// The flove factor runs from 0.5 at flove 0 to 1.0 at 100. Example: 187*1000*1.5/2 =
			// 140250.
			int ret_val2 = (int)(ret_val * 1000 * (1 + flove / 100d) / 2);
			return ret_val2;
		}
		public int Value_want()
		{
			// val starts at 10 and gathers the career award totals. It is then used as a
			// percentage bonus on Value_min.
			int val = 10;
			val += all_defensive_1st_career();
			val += all_defensive_2nd_career();
			val += all_nba_1st_career();
			val += all_nba_2nd_career();
			val += all_nba_3rd_career();
			val += all_rookie_1st_career();
			val += all_rookie_2nd_career();
			val += all_rookie_mvp_career();
			val += all_rookie_part_career();
			val += all_star_mvp_career();
			val += all_star_part_career();
			val += champion_career();
			val += defPlayer_career();
			val += finals_mvp_career();
			val += improved_career();
			val += quadruple_season_career();
			val += quadruple_playoff_career();
			val += rookie_year_career();
			val += season_mvp_career();
			val += sixth_man_career();
			val += skills_challenge_career();
			val += slam_dunk_career();
			val += n3point_shootout_career();
			val += sportsmanship_career();
			val += avarage_career_totals();
			int ret_val;
			int ret_val2 = Value_min();
			// Value_min is cut to whole thousands first. Example: 140250 gives 140; with val 30,
			// 140 + 42 = 182, which becomes 182000.
			int ret_val3 = ret_val2 / 1000;
			ret_val = (ret_val3 + ret_val3 * val / 100) * 1000;
			return ret_val;
		}
		public void Stareem(int year)
		{
			
			Random r = new Random();
			
			int time, f, k;
			//определяем время
			
			{
				// The stats-driven gains and losses run only when player_stats[1] is set. Ageing
				// below runs either way.
				if (player_stats[1] == null) { }
				else
				{
					time = player_stats[year - first_year - 1].games - player_stats[year - first_year].games;
					if (time < -29) time = -29;
					time = 0; //для снятия влияния времени
					// Each injuries entry that contains the year as text adds 30 to the divisor.
					// The scan stops at the first null entry, so the entries must be packed from
					// the front.
					for (int i = 0; i < injuries.Length; i++)
						if (injuries[i] != null)
						{
							if (injuries[i].Contains(year.ToString()))
								time += 30;
						}
					else break;
					// The gain is this season's made field goals (regular plus playoff) minus
					// those in the previous entry, times the room left below 100, divided by time
					// + 30. Example: delta 200, fg 60, no injury gives 200*40/30 = 266 hundredths.
					// A smaller total than the previous entry gives a negative gain.
					tr_fg +=
					(
						(//изменения в пределах сезона
							(
								player_stats[year - first_year].s_fg_made - player_stats[year - first_year - 1].s_fg_made
								+
								player_stats[year - first_year].p_fg_made - player_stats[year - first_year - 1].p_fg_made
							)
						)
					)*(100-fg)/(time + 30);
					
						// The same made shots feed inside, but the divisor is time + 60, which
						// halves the rate.
						tr_inside +=
					(
						(//изменения в пределах сезона
							(
								player_stats[year - first_year].s_fg_made - player_stats[year - first_year - 1].s_fg_made
								+
								player_stats[year - first_year].p_fg_made - player_stats[year - first_year - 1].p_fg_made
							)
						)
					)*(100-inside) / (time + 60);
						// The fractional multipliers such as 2.5 make this a double. The cast
						// truncates it back to int hundredths.
						tr_n3pts =
						(int)(tr_n3pts +
					(
						(//изменения в пределах сезона
							(
								player_stats[year - first_year].s_n3p_made - player_stats[year - first_year - 1].s_n3p_made
								+
								player_stats[year - first_year].p_n3p_made - player_stats[year - first_year - 1].p_n3p_made
							)
						)
					)*(100-n3pts)*2.5 / (time + 30));
						tr_offReb += (
					(
						(//изменения в пределах сезона
							(
								player_stats[year - first_year].s_off_reb - player_stats[year - first_year - 1].s_off_reb
								+
								player_stats[year - first_year].p_off_reb - player_stats[year - first_year - 1].p_off_reb
							)
						)
					)*3*(100 - offReb)/(time + 30));
					tr_defReb += (
					(
						(//изменения в пределах сезона
							(
								player_stats[year - first_year].s_def_reb - player_stats[year - first_year - 1].s_def_reb
								+
								player_stats[year - first_year].p_def_reb - player_stats[year - first_year - 1].p_def_reb
							)
						)
					) * 2 *(100 - defReb)/(time + 30));
					tr_steal =
						(int)(tr_steal +
					(
						(//изменения в пределах сезона
							(
								player_stats[year - first_year].s_steal - player_stats[year - first_year - 1].s_steal
								+
								player_stats[year - first_year].p_steal - player_stats[year - first_year - 1].p_steal
							)
						)
					)*3.5*(100-steal) / (time + 30));
					tr_block =
						(int)(tr_block +
				(
					(//изменения в пределах сезона
						(
							player_stats[year - first_year].s_block - player_stats[year - first_year - 1].s_block
							+
							player_stats[year - first_year].p_block - player_stats[year - first_year - 1].p_block
						)
					)
				)*2.5*(100-block) / (time + 30));
					// posit draws on the combined steal, block, defensive and offensive rebound
					// deltas, at weight 1.
					tr_posit += (
				(
					(//изменения в пределах сезона
						(
							player_stats[year - first_year].s_steal - player_stats[year - first_year - 1].s_steal
							+
							player_stats[year - first_year].p_steal - player_stats[year - first_year - 1].p_steal
							+
							player_stats[year - first_year].s_block - player_stats[year - first_year - 1].s_block
							+
							player_stats[year - first_year].p_block - player_stats[year - first_year - 1].p_block
							+
							player_stats[year - first_year].s_def_reb - player_stats[year - first_year - 1].s_def_reb
							+
							player_stats[year - first_year].p_def_reb - player_stats[year - first_year - 1].p_def_reb
							+
							player_stats[year - first_year].s_off_reb - player_stats[year - first_year - 1].s_off_reb
							+
							player_stats[year - first_year].p_off_reb - player_stats[year - first_year - 1].p_off_reb
						)
					)
				)*(100 - posit)/(time + 30));
					tr_avoid +=
						(
					(
						(//изменения в пределах сезона
							(
								player_stats[year - first_year].s_fg_made - player_stats[year - first_year - 1].s_fg_made
								+
								player_stats[year - first_year].p_fg_made - player_stats[year - first_year - 1].p_fg_made
							)
						)
					)*(100-avoid) / (time + 30));
					// Evaluation runs left to right, so the result is scaled by (3 - amplua/2)/3
					// after the division. amplua 0 or 1 keeps it whole, 2 or 3 keeps two thirds,
					// and 4 or 5 keeps one third.
					tr_drib +=
						(
					(
						(//изменения в пределах сезона
							(
								player_stats[year - first_year].s_fg_made - player_stats[year - first_year - 1].s_fg_made
								+
								player_stats[year - first_year].p_fg_made - player_stats[year - first_year - 1].p_fg_made
							)
						)
					)*(100-drib)/(time + 30)*(3-amplua/2)/3);
					tr_pass =
						(int)(tr_pass +
					(
						(//изменения в пределах сезона
							(
								player_stats[year - first_year].s_assist - player_stats[year - first_year - 1].s_assist
								+
								player_stats[year - first_year].p_assist - player_stats[year - first_year - 1].p_assist
							)
						)
					)*1.5*(100-pass) / (time + 30));
					tr_passCre =
						(int)(tr_passCre +
			(
				(//изменения в пределах сезона
					(
						player_stats[year - first_year].s_assist - player_stats[year - first_year - 1].s_assist
						+
						player_stats[year - first_year].p_assist - player_stats[year - first_year - 1].p_assist
					)
				)
			)*1.5*(100-passCre) / (time + 30));
					tr_aggr += (
				(
					(//изменения в пределах сезона
						(
							player_stats[year - first_year].s_fouls - player_stats[year - first_year - 1].s_fouls
							+
							player_stats[year - first_year].p_fouls - player_stats[year - first_year - 1].p_fouls
						)
					)
				)*3*(100-aggr)/(time + 30));
					// lead has no injury divisor. The Season_total delta is scaled by the room
					// below 100, divided by 100.
					tr_lead +=
						(
			(
				player_stats[year - first_year].Season_total() - player_stats[year - first_year - 1].Season_total()
			)
			)*(100-lead)/100;
					// A fall of more than 199 minutes from the previous entry takes random points
					// from each attribute and puts them into that group's pool, so training can
					// win them back. Dunk and the physical attributes move only half of each draw.
					if ((player_stats[year - first_year].s_minutes + 199) < player_stats[year - first_year-1].s_minutes)
					{
						time = Overall();
						for (int i = 0; i < injuries.Length; i++)
							if (injuries[i] != null)
							{
								if (injuries[i].Contains(year.ToString()))
									time += Overall();
							}
						else break;
						// The divisor is Overall(), plus Overall() again for each injury that
						// year. Example: 600 fewer minutes at Overall 60 gives f = 10, so each
						// draw is 0 to 9.
						f = (player_stats[year - first_year - 1].s_minutes - player_stats[year - first_year].s_minutes) / time;
						k = r.Next(f);
						fg -= k;
						offpot += k;
						k = r.Next(f);
						inside -= k;
						offpot += k;
						k = r.Next(f);
						n3pts -= k;
						offpot += k;
						k = r.Next(f);
						offReb -= k;
						offpot += k;
						k = r.Next(f);
						defReb -= k;
						defpot += k;
						k = r.Next(f);
						steal -= k;
						defpot += k;
						k = r.Next(f);
						block -= k;
						defpot += k;
						k = r.Next(f);
						posit -= k;
						defpot += k;
						k = r.Next(f);
						avoid -= k;
						tecpot += k;
						k = r.Next(f);
						drib -= k;
						tecpot += k;
						k = r.Next(f);
						pass -= k;
						tecpot += k;
						k = r.Next(f);
						passCre -= k;
						tecpot += k;
						k = r.Next(f);
						aggr -= k;
						menpot += k;
						k = r.Next(f);
						lead -= k;
						menpot += k;
						k = r.Next(f);
						defAw -= k;
						defpot += k;
						k = r.Next(f);
						dunk -= k/2;
						offpot += k/2;
						k = r.Next(f);
						speed -= k/2;
						phipot += k/2;
						k = r.Next(f);
						jump -= k/2;
						phipot += k/2;
						k = r.Next(f);
						agil -= k/2;
						phipot += k/2;
						k = r.Next(f);
						hard -= k/2;
						phipot += k/2;
						k = r.Next(f);
					}
				}
				//стареем
				int A = 29;
				// Past 29 each draw is r.Next(age + c - 29). At age 31, dunk uses Next(4), which
				// gives 0 to 3. Shooting and defence start declining after 31, and passing,
				// handling and mental attributes after 33.
				if (age > A)
				{
					dunk = dunk - r.Next((age + 2) - A);
					jump = jump - r.Next((age + 2) - A);
					speed = speed - r.Next((age + 1) - A);
					if (age > A + 2) agil = agil - r.Next((age + 3) - A);
					if (age > A + 4) hard = hard - r.Next((age + 5) - A);
					fat = fat - r.Next((age + 1) - A);
					dunkCre = dunkCre - r.Next((age + 2) - A);
					if (age > A + 2) fg = fg - r.Next((age + 3) - A);
					if (age > A + 2) n3pts = n3pts - r.Next((age + 3) - A);
					if (age > A + 2) inside = inside - r.Next((age + 3) - A);
					if (age > A + 2) offReb = offReb - r.Next((age + 3) - A);
					if (age > A + 2) defReb = defReb - r.Next((age + 3) - A);
					if (age > A + 2) posit = posit - r.Next((age + 3) - A);
					if (age > A + 2) defAw = defAw - r.Next((age + 3) - A);
					if (age > A + 2) steal = steal - r.Next((age + 3) - A);
					if (age > A + 2) block = block - r.Next((age + 3) - A);
					if (age > A + 4) pass = pass - r.Next((age + 3) - A);
					if (age > A + 4) passCre = passCre - r.Next((age + 3) - A);
					if (age > A + 4) drib = drib - r.Next((age + 3) - A);
					if (age > A + 2) avoid = avoid - r.Next((age + 3) - A);
					if (age > A + 4) lead = lead - r.Next((age + 3) - A);
					if (age > A + 4) aggr = aggr - r.Next((age + 3) - A);
				}
			}
			//обрабатываем очки за тренировки
			fg = fg + tr_fg / 100;
			offpot -= tr_fg / 100;
			if (offpot < 0)
			{
				fg = fg + offpot;
				offpot = 0;
			}
			inside = inside + tr_inside / 100;
			offpot -= tr_inside / 100;
			if (offpot < 0)
			{
				inside = inside + offpot;
				offpot = 0;
			}
			n3pts = n3pts + tr_n3pts / 100;
			offpot -= tr_n3pts / 100;
			if (offpot < 0)
			{
				n3pts = n3pts + offpot;
				offpot = 0;
			}
			offReb = offReb + tr_offReb / 100;
			offpot -= tr_offReb / 100;
			if (offpot < 0)
			{
				offReb = offReb + offpot;
				offpot = 0;
			}
			defReb = defReb + tr_defReb / 100;
			defpot -= tr_defReb / 100;
			if (defpot < 0)
			{
				defReb = defReb + defpot;
				defpot = 0;
			}
			steal = steal + tr_steal / 100;
			defpot -= tr_steal / 100;
			if (defpot < 0)
			{
				steal = steal + defpot;
				defpot = 0;
			}
			block = block + tr_block / 100;
			defpot -= tr_block / 100;
			if (defpot < 0)
			{
				block = block + defpot;
				defpot = 0;
			}
			posit = posit + tr_posit / 100;
			defpot -= tr_posit / 100;
			if (defpot < 0)
			{
				posit = posit + defpot;
				defpot = 0;
			}
			avoid = avoid + tr_avoid / 100;
			tecpot -= tr_avoid / 100;
			if (tecpot < 0)
			{
				avoid = avoid + tecpot;
				tecpot = 0;
			}
			drib = drib + tr_drib / 100;
			tecpot -= tr_drib / 100;
			if (tecpot < 0)
			{
				drib = drib + tecpot;
				tecpot = 0;
			}
			pass = pass + tr_pass / 100;
			tecpot -= tr_pass / 100;
			if (tecpot < 0)
			{
				pass = pass + tecpot;
				tecpot = 0;
			}
			passCre = passCre + tr_passCre / 100;
			tecpot -= tr_passCre / 100;
			if (tecpot < 0)
			{
				passCre = passCre + tecpot;
				tecpot = 0;
			}
			aggr = aggr + tr_aggr / 100;
			menpot -= tr_aggr / 100;
			if (menpot < 0)
			{
				aggr = aggr + menpot;
				menpot = 0;
			}
			lead = lead + tr_lead / 100;
			menpot -= tr_lead / 100;
			if (menpot < 0)
			{
				lead = lead + menpot;
				menpot = 0;
			}

			// tr % 100 keeps the sign of tr, so negative carries stay negative here.
			tr_fg = tr_fg % 100;
			tr_inside = tr_inside % 100;
			tr_n3pts = tr_n3pts % 100;
			tr_offReb = tr_offReb % 100;
			tr_defReb = tr_defReb % 100;
			tr_steal = tr_steal % 100;
			tr_block = tr_block % 100;
			tr_posit = tr_posit % 100;
			tr_avoid = tr_avoid % 100;
			tr_drib = tr_drib % 100;
			tr_pass = tr_pass % 100;
			tr_passCre = tr_passCre % 100;
			tr_aggr = tr_aggr % 100;
			tr_lead = tr_lead % 100;
			// After the player's own update, each stats entry that is present gets Stareem with
			// the same year offset.
			foreach (CStats st in player_stats)
			{
				if (st != null)
					st.Stareem(year - first_year);
			}
		}
		public void ForAllPlus(int val)
		{
			// Adds val to all 23 counters, including ft, dunk, defAw, dunkCre and the physical
			// ones, which Stareem does not convert.
			tr_inside += val;
			tr_fg += val;
			tr_n3pts += val;
			tr_ft += val;
			tr_dunk += val;
			tr_offReb += val;
			tr_defReb += val;
			tr_posit += val;
			tr_block += val;
			tr_steal += val;
			tr_defAw += val;
			tr_drib += val;
			tr_avoid += val;
			tr_pass += val;
			tr_passCre += val;
			tr_dunkCre += val;
			tr_speed += val;
			tr_jump += val;
			tr_hard += val;
			tr_agil += val;
			tr_fat += val;
			tr_lead += val;
			tr_aggr += val;

			// Each counter converts at most one 100 per call, and only while its pool is above 0.
			// The pool is checked but not reduced here.
			if (offpot > 0 && tr_inside > 99)
			{
				tr_inside -= 100;
				inside += 1;
			}
			if (offpot > 0 && tr_fg > 99)
			{
				tr_fg -= 100;
				fg += 1;
			}
			if (offpot > 0 && tr_n3pts > 99)
			{
				tr_n3pts -= 100;
				n3pts += 1;
			}
			if (offpot > 0 && tr_ft > 99)
			{
				tr_ft -= 100;
				ft += 1;
			}
			if (offpot > 0 && tr_dunk > 99)
			{
				tr_dunk -= 100;
				dunk += 1;
			}
			if (offpot > 0 && tr_offReb > 99)
			{
				tr_offReb -= 100;
				offReb += 1;
			}
			if (defpot > 0 && tr_defReb > 99)
			{
				tr_defReb -= 100;
				defReb += 1;
			}
			if (defpot > 0 && tr_posit > 99)
			{
				tr_posit -= 100;
				posit += 1;
			}
			if (defpot > 0 && tr_block > 99)
			{
				tr_block -= 100;
				block += 1;
			}
			if (defpot > 0 && tr_steal > 99)
			{
				tr_steal -= 100;
				steal += 1;
			}
			if (defpot > 0 && tr_defAw > 99)
			{
				tr_defAw -= 100;
				defAw += 1;
			}
			if (tecpot > 0 && tr_drib > 99)
			{
				tr_drib -= 100;
				drib += 1;
			}
			if (tecpot > 0 && tr_avoid > 99)
			{
				tr_avoid -= 100;
				avoid += 1;
			}
			if (tecpot > 0 && tr_pass > 99)
			{
				tr_pass -= 100;
				pass += 1;
			}
			if (tecpot > 0 && tr_passCre > 99)
			{
				tr_passCre -= 100;
				passCre += 1;
			}
			if (tecpot > 0 && tr_dunkCre > 99)
			{
				tr_dunkCre -= 100;
				dunkCre += 1;
			}
			if (phipot > 0 && tr_speed > 99)
			{
				tr_speed -= 100;
				speed += 1;
			}
			if (phipot > 0 && tr_jump > 99)
			{
				tr_jump -= 100;
				jump += 1;
			}
			if (phipot > 0 && tr_hard > 99)
			{
				tr_hard -= 100;
				hard += 1;
			}
			if (phipot > 0 && tr_agil > 99)
			{
				tr_agil -= 100;
				agil += 1;
			}
			if (phipot > 0 && tr_fat > 99)
			{
				tr_fat -= 100;
				fat += 1;
			}
			if (menpot > 0 && tr_lead > 99)
			{
				tr_lead -= 100;
				lead += 1;
			}
			if (menpot > 0 && tr_aggr > 99)
			{
				tr_aggr -= 100;
				aggr += 1;
			}
		}
		public void CheckForCapitaning()
		{
			// Captaincy costs 10 lead and so_capt costs 5. Only the first flag that is set
			// applies. Clearing it means a second call subtracts nothing more.
			if (captain)
			{
				lead -= 10;
				captain = false;
			}
			else
				if (so_capt)
				{
					lead -= 5;
					so_capt = false;
				}
		}
		/// <summary>
		/// Sets every attribute and personality field to fixed starting values and empties all five
		/// pools. The tr_ counters, age and stats are left as they were.
		/// </summary>
		public void abyrvall()
		{
			inside = 20;
			fg = 20;//средняя дистанция
			n3pts = 0;//трехочковый
			ft = 20;//штрафной
			dunk = 0;
			offReb = 5;//добор в нападении
			defReb = 10;//добор в защите
			posit = 20;//позиционная защита
			steal = 10;//перехват
			block = 0;//блок
			defAw = 20;
			drib = 10; //ведение
			avoid = 20; //уход
			dunkCre = 0;
			pass = 1; //передача
			passCre = 10;
			speed = 20;//скорость
			jump = 20;//прыжок
			fat = 10;//выносливость
			agil = 20;//реакция
			hard = 20;//сила
			lead = 50; //лидерство
			aggr = 50; //агрессия
			flove = 50; //любовь к деньгам
			flair = 50; //слава
			greed = 50; //жадина
			//потенциал
			offpot = 0;
			defpot = 0;
			tecpot = 0;
			phipot = 0;
			menpot = 0;
		}
	}
}
