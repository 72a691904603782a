/*
 * Sets up and runs one match between two entries of NBATeams: it resets each rostered player's
 * per-game counters and working ratings, fills the starting five and the benches, applies
 * coaching, records starts, and narrates the opening jump ball. With no screen (ekran null), the
 * same call then plays the game by calling full_attack until EXIT is set. With a screen, the call
 * stops after setup and leaves the button handlers and the action field to drive play. The fields
 * home_t, away_t, mt, Tfile, vbras, EXIT and game_st are shared across these steps. Ochistka
 * restores a match's lineups and team counters without touching player statistics.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Management;

namespace TBM2010
{
	#region Mydoc Class
	public partial class CMyDoc: IDisposable
	{
		/// <summary>
		/// Runs setup only while game_st is false, and game_st is set to true at the end of setup.
		/// In screen mode, later calls therefore skip straight past setup. In headless mode,
		/// game_st goes back to false after the loop, so the next call prepares a fresh match.
		/// </summary>
		public void play_game(CMatch match)
		{
			if (game_st == false)
			{
				showEkran = true;
				Poseschaemost(match);
				thisGame = match;
				home_t = NBATeams[match.home_team];
				away_t = NBATeams[match.away_team];
				// Builds the log path <exe folder>\saves\<gameName>\matches\<year>-<year+1>\day
				// <cur_day>\<home>-<away>.txt, creating each directory level that is missing. For
				// example, year 2010 and cur_day 5 give "...\matches\2010-2011\day 5\...". Any
				// existing log for the same pairing is deleted, so the new writer starts from an
				// empty file.
				if (saveGames)
				{
					string str;
					str = Application.ExecutablePath;
					int j;
					// Walks back to the last directory separator so that str ends up as the
					// executable's folder.
					for (j = str.Length-1;str[j]!=Path.DirectorySeparatorChar;j--);
					str = str.Remove(j + 1);
					str += @"saves\" + gameName + @"\matches";
					if (!Directory.Exists(str))
					{
						Directory.CreateDirectory(str);
					}
					str += @"\" + year + "-" + (year + 1);
					if (!Directory.Exists(str))
					{
						Directory.CreateDirectory(str);
					}
					str += @"\day " + cur_day;
					if (!Directory.Exists(str))
					{
						Directory.CreateDirectory(str);
					}
					str += @"\" + home_t.name + "-" + away_t.name + ".txt";
					if (File.Exists(str))
					{
						File.Delete(str);
					}

					// A failure to open the writer is swallowed. Tfile then keeps whatever value
					// it held before, and the match still proceeds.
					try
					{
						Tfile = new StreamWriter(str);
					}
					catch (Exception)
					{
					}
				}
				// Visits roster slots 0 to 11 of both teams and skips empty slots. For each player
				// it resets stamina in use (ustal) to full stamina and zeroes every st_ box-score
				// counter and the started flags. It also copies each base tr_ rating into its trS_
				// counterpart, so each game starts from the base ratings.
				for (int i = 0; i < 12; i++)
				{
					if (NBATeams[match.home_team].roster[i] != null)
					{
						NBATeams[match.home_team].roster[i].myTeam = (short)match.home_team;
						NBATeams[match.home_team].roster[i].ustal = NBATeams[match.home_team].roster[i].stamina;
						NBATeams[match.home_team].roster[i].st_assist = 0;
						NBATeams[match.home_team].roster[i].st_block = 0;
						NBATeams[match.home_team].roster[i].st_def_reb = 0;
						NBATeams[match.home_team].roster[i].st_fg_attem = 0;
						NBATeams[match.home_team].roster[i].st_fg_made = 0;
						NBATeams[match.home_team].roster[i].st_fouls = 0;
						NBATeams[match.home_team].roster[i].st_tec_foul = 0;
						NBATeams[match.home_team].roster[i].st_ft_attem = 0;
						NBATeams[match.home_team].roster[i].st_ft_made = 0;
						NBATeams[match.home_team].roster[i].st_minutes = 0;
						NBATeams[match.home_team].roster[i].st_n3p_attem = 0;
						NBATeams[match.home_team].roster[i].st_n3p_made = 0;
						NBATeams[match.home_team].roster[i].st_off_reb = 0;
						NBATeams[match.home_team].roster[i].st_steal = 0;
						NBATeams[match.home_team].roster[i].st_turnover = 0;
						NBATeams[match.home_team].roster[i].st_points = 0;
						NBATeams[match.home_team].roster[i].started = false;
						NBATeams[match.home_team].roster[i].st_startedC = false;
						NBATeams[match.home_team].roster[i].st_startedPF = false;
						NBATeams[match.home_team].roster[i].st_startedSF = false;
						NBATeams[match.home_team].roster[i].st_startedSG = false;
						NBATeams[match.home_team].roster[i].st_startedPG = false;
						NBATeams[match.home_team].roster[i].need = false;
						NBATeams[match.home_team].roster[i].in_da_zone = 0;
						NBATeams[match.home_team].roster[i].inits_ = 0;
						NBATeams[match.home_team].roster[i].inits_koef = 0;
						NBATeams[match.home_team].roster[i].sh_3 = 0;
						NBATeams[match.home_team].roster[i].sh_3_koef = 0;
						NBATeams[match.home_team].roster[i].def_ = 0;
						NBATeams[match.home_team].roster[i].def_koef = 0;
						NBATeams[match.home_team].roster[i].trS_inside = NBATeams[match.home_team].roster[i].tr_inside;
						NBATeams[match.home_team].roster[i].trS_fg = NBATeams[match.home_team].roster[i].tr_fg;
						NBATeams[match.home_team].roster[i].trS_n3pts = NBATeams[match.home_team].roster[i].tr_n3pts;
						NBATeams[match.home_team].roster[i].trS_ft = NBATeams[match.home_team].roster[i].tr_ft;
						NBATeams[match.home_team].roster[i].trS_dunk = NBATeams[match.home_team].roster[i].tr_dunk;
						NBATeams[match.home_team].roster[i].trS_offReb = NBATeams[match.home_team].roster[i].tr_offReb;
						NBATeams[match.home_team].roster[i].trS_defReb = NBATeams[match.home_team].roster[i].tr_defReb;
						NBATeams[match.home_team].roster[i].trS_posit = NBATeams[match.home_team].roster[i].tr_posit;
						NBATeams[match.home_team].roster[i].trS_block = NBATeams[match.home_team].roster[i].tr_block;
						NBATeams[match.home_team].roster[i].trS_steal = NBATeams[match.home_team].roster[i].tr_steal;
						NBATeams[match.home_team].roster[i].trS_pass = NBATeams[match.home_team].roster[i].tr_pass;
						NBATeams[match.home_team].roster[i].trS_passCre = NBATeams[match.home_team].roster[i].tr_passCre;
						NBATeams[match.home_team].roster[i].trS_avoid = NBATeams[match.home_team].roster[i].tr_avoid;
						NBATeams[match.home_team].roster[i].trS_dunkCre = NBATeams[match.home_team].roster[i].tr_dunkCre;
						NBATeams[match.home_team].roster[i].trS_drib = NBATeams[match.home_team].roster[i].tr_drib;
						NBATeams[match.home_team].roster[i].trS_lead = NBATeams[match.home_team].roster[i].tr_lead;
						NBATeams[match.home_team].roster[i].trS_aggr = NBATeams[match.home_team].roster[i].tr_aggr;
						NBATeams[match.home_team].roster[i].trS_speed = NBATeams[match.home_team].roster[i].tr_speed;
						NBATeams[match.home_team].roster[i].trS_jump = NBATeams[match.home_team].roster[i].tr_jump;
						NBATeams[match.home_team].roster[i].trS_hard = NBATeams[match.home_team].roster[i].tr_hard;
						NBATeams[match.home_team].roster[i].trS_agil = NBATeams[match.home_team].roster[i].tr_agil;
						NBATeams[match.home_team].roster[i].trS_fat = NBATeams[match.home_team].roster[i].tr_fat;
					}
					// Same reset for the away roster. The fields match the home block above, only
					// in a different order.
					if (NBATeams[match.away_team].roster[i] != null)
					{
						NBATeams[match.away_team].roster[i].myTeam = (short)match.away_team;
						NBATeams[match.away_team].roster[i].ustal = NBATeams[match.away_team].roster[i].stamina;
						NBATeams[match.away_team].roster[i].st_assist = 0;
						NBATeams[match.away_team].roster[i].st_block = 0;
						NBATeams[match.away_team].roster[i].st_def_reb = 0;
						NBATeams[match.away_team].roster[i].st_fg_attem = 0;
						NBATeams[match.away_team].roster[i].st_fg_made = 0;
						NBATeams[match.away_team].roster[i].st_fouls = 0;
						NBATeams[match.away_team].roster[i].st_tec_foul = 0;
						NBATeams[match.away_team].roster[i].st_ft_attem = 0;
						NBATeams[match.away_team].roster[i].st_ft_made = 0;
						NBATeams[match.away_team].roster[i].st_minutes = 0;
						NBATeams[match.away_team].roster[i].st_n3p_attem = 0;
						NBATeams[match.away_team].roster[i].st_n3p_made = 0;
						NBATeams[match.away_team].roster[i].st_off_reb = 0;
						NBATeams[match.away_team].roster[i].st_steal = 0;
						NBATeams[match.away_team].roster[i].st_turnover = 0;
						NBATeams[match.away_team].roster[i].st_points = 0;
						NBATeams[match.away_team].roster[i].started = false;
						NBATeams[match.away_team].roster[i].st_startedC = false;
						NBATeams[match.away_team].roster[i].st_startedPF = false;
						NBATeams[match.away_team].roster[i].st_startedSF = false;
						NBATeams[match.away_team].roster[i].st_startedSG = false;
						NBATeams[match.away_team].roster[i].st_startedPG = false;
						NBATeams[match.away_team].roster[i].need = false;
						NBATeams[match.away_team].roster[i].inits_ = 0;
						NBATeams[match.away_team].roster[i].inits_koef = 0;
						NBATeams[match.away_team].roster[i].sh_3 = 0;
						NBATeams[match.away_team].roster[i].sh_3_koef = 0;
						NBATeams[match.away_team].roster[i].def_ = 0;
						NBATeams[match.away_team].roster[i].def_koef = 0;
						NBATeams[match.away_team].roster[i].in_da_zone = 0;
						NBATeams[match.away_team].roster[i].trS_inside = NBATeams[match.away_team].roster[i].tr_inside;
						NBATeams[match.away_team].roster[i].trS_fg = NBATeams[match.away_team].roster[i].tr_fg;
						NBATeams[match.away_team].roster[i].trS_n3pts = NBATeams[match.away_team].roster[i].tr_n3pts;
						NBATeams[match.away_team].roster[i].trS_ft = NBATeams[match.away_team].roster[i].tr_ft;
						NBATeams[match.away_team].roster[i].trS_dunk = NBATeams[match.away_team].roster[i].tr_dunk;
						NBATeams[match.away_team].roster[i].trS_offReb = NBATeams[match.away_team].roster[i].tr_offReb;
						NBATeams[match.away_team].roster[i].trS_defReb = NBATeams[match.away_team].roster[i].tr_defReb;
						NBATeams[match.away_team].roster[i].trS_posit = NBATeams[match.away_team].roster[i].tr_posit;
						NBATeams[match.away_team].roster[i].trS_block = NBATeams[match.away_team].roster[i].tr_block;
						NBATeams[match.away_team].roster[i].trS_steal = NBATeams[match.away_team].roster[i].tr_steal;
						NBATeams[match.away_team].roster[i].trS_pass = NBATeams[match.away_team].roster[i].tr_pass;
						NBATeams[match.away_team].roster[i].trS_passCre = NBATeams[match.away_team].roster[i].tr_passCre;
						NBATeams[match.away_team].roster[i].trS_avoid = NBATeams[match.away_team].roster[i].tr_avoid;
						NBATeams[match.away_team].roster[i].trS_dunkCre = NBATeams[match.away_team].roster[i].tr_dunkCre;
						NBATeams[match.away_team].roster[i].trS_drib = NBATeams[match.away_team].roster[i].tr_drib;
						NBATeams[match.away_team].roster[i].trS_lead = NBATeams[match.away_team].roster[i].tr_lead;
						NBATeams[match.away_team].roster[i].trS_aggr = NBATeams[match.away_team].roster[i].tr_aggr;
						NBATeams[match.away_team].roster[i].trS_speed = NBATeams[match.away_team].roster[i].tr_speed;
						NBATeams[match.away_team].roster[i].trS_jump = NBATeams[match.away_team].roster[i].tr_jump;
						NBATeams[match.away_team].roster[i].trS_hard = NBATeams[match.away_team].roster[i].tr_hard;
						NBATeams[match.away_team].roster[i].trS_agil = NBATeams[match.away_team].roster[i].tr_agil;
						NBATeams[match.away_team].roster[i].trS_fat = NBATeams[match.away_team].roster[i].tr_fat;
					}
				}
				// Team box-score totals start at zero. Each side gets 6 timeouts for the game.
				home_t.g_3pa = 0;
				home_t.g_3pm = 0;
				home_t.g_assists = 0;
				home_t.g_blocks = 0;
				home_t.g_defReb = 0;
				home_t.g_fga = 0;
				home_t.g_fgm = 0;
				home_t.g_fouls = 0;
				home_t.g_fta = 0;
				home_t.g_ftm = 0;
				home_t.g_offReb = 0;
				home_t.g_points = 0;
				home_t.g_steals = 0;
				home_t.g_turnov = 0;
				home_t.g_timeouts = 6;
				home_t.fastbreak = 0;
				away_t.g_3pa = 0;
				away_t.g_3pm = 0;
				away_t.g_assists = 0;
				away_t.g_blocks = 0;
				away_t.g_defReb = 0;
				away_t.g_fga = 0;
				away_t.g_fgm = 0;
				away_t.g_fouls = 0;
				away_t.g_fta = 0;
				away_t.g_ftm = 0;
				away_t.g_offReb = 0;
				away_t.g_points = 0;
				away_t.g_steals = 0;
				away_t.g_turnov = 0;
				away_t.g_timeouts = 6;
				away_t.fastbreak = 0;
				// Builds the 7-place benches from roster slots 5 to 11, using index i-5. For
				// example, roster[8] lands at bench index 3. Empty or injured slots stay null, so
				// the bench arrays can hold gaps. mt.ho_subs and mt.aw_subs receive the same
				// entries.
				away_subs = new CPlayer[7];
				home_subs = new CPlayer[7];
				for (int i = 5; i < 12; i++)
				{
					home_subs[i - 5] = null;
					away_subs[i - 5] = null;
					mt.aw_subs[i - 5] = null;
					mt.ho_subs[i - 5] = null;
					if (home_t.roster[i] != null && home_t.roster[i].injured == false)
					{
						home_subs[i - 5] = home_t.roster[i];
						mt.ho_subs[i - 5] = home_subs[i - 5];
						home_t.roster[i].ustal = home_t.roster[i].stamina;
					}
					if (away_t.roster[i] != null && away_t.roster[i].injured == false)
					{
						away_subs[i - 5] = away_t.roster[i];
						mt.aw_subs[i - 5] = away_subs[i - 5];
						away_t.roster[i].ustal = away_t.roster[i].stamina;
					}
				}
				// Starters come straight from roster slots 0 to 4, in the order C, PF, SF, SG, PG.
				// The code reads .ustal on each one with no null check, so both teams must have
				// all five of these slots filled.
				mt.hoC = home_t.roster[0];
				home_t.C = mt.hoC;
				mt.awC = away_t.roster[0];
				away_t.C = mt.awC;
				home_t.C.ustal = home_t.C.stamina;
				away_t.C.ustal = away_t.C.stamina;
				mt.hoPF = home_t.roster[1];
				home_t.PF = mt.hoPF;
				mt.awPF = away_t.roster[1];
				away_t.PF = mt.awPF;
				home_t.PF.ustal = home_t.PF.stamina;
				away_t.PF.ustal = away_t.PF.stamina;
				mt.hoSF = home_t.roster[2];
				home_t.SF = mt.hoSF;
				mt.awSF = away_t.roster[2];
				away_t.SF = mt.awSF;
				home_t.SF.ustal = home_t.SF.stamina;
				away_t.SF.ustal = away_t.SF.stamina;
				mt.hoSG = home_t.roster[3];
				home_t.SG = mt.hoSG;
				mt.awSG = away_t.roster[3];
				away_t.SG = mt.awSG;
				home_t.SG.ustal = home_t.SG.stamina;
				away_t.SG.ustal = away_t.SG.stamina;
				mt.hoPG = home_t.roster[4];
				home_t.PG = mt.hoPG;
				mt.awPG = away_t.roster[4];
				away_t.PG = mt.awPG;
				home_t.PG.ustal = home_t.PG.stamina;
				away_t.PG.ustal = away_t.PG.stamina;
				// Substitude runs only after the starting five and the benches are in place, so it
				// can work with both.
				Substitude(home_t);
				Substitude(away_t);
				// A team whose headCoach flag is false gets its strategy from strateg. A team with
				// headCoach set goes through to.Update instead, but only when freq is not 0.
				if (home_t.headCoach == false)
				{
					home_t.strateg();
				}
				if (away_t.headCoach == false)
				{
					away_t.strateg();
				}
				if (home_t.headCoach && freq != 0)
				{
					to.Update(home_t);
				}
				if (away_t.headCoach && freq != 0)
				{
					to.Update(away_t);
				}
				// Counts down each of the five stra_rep entries that is 0 or more. For example, 3
				// becomes 2, and 0 becomes -1, after which that entry is no longer touched.
				for (int i = 0; i < 5; i++)
				{
					if (stra_rep[i] >= 0)
					{
						stra_rep[i] = stra_rep[i] - 1;
					}
				}
				// These flags are set after Substitude, so they mark whoever holds each position
				// at this point.
				home_t.C.st_startedC = true;
				away_t.C.st_startedC = true;
				home_t.C.started = true;
				away_t.C.started = true;
				home_t.PF.st_startedPF = true;
				away_t.PF.st_startedPF = true;
				home_t.PF.started = true;
				away_t.PF.started = true;
				home_t.SF.st_startedSF = true;
				away_t.SF.st_startedSF = true;
				home_t.SF.started = true;
				away_t.SF.started = true;
				home_t.SG.st_startedSG = true;
				away_t.SG.st_startedSG = true;
				home_t.SG.started = true;
				away_t.SG.started = true;
				home_t.PG.st_startedPG = true;
				away_t.PG.st_startedPG = true;
				home_t.PG.started = true;
				away_t.PG.started = true;
				// The season slot is year minus first_year. For example, year 2012 with first_year
				// 2010 uses player_stats[2], so the array must reach that index. Regular-season
				// games add to s_started and playoff games add to p_started. All-rookie and
				// all-star games add to neither.
				if (!playOff_game && !all_rookie_game && !all_star_game)
				{
					home_t.C.player_stats[year-home_t.C.first_year].s_started++;
					home_t.PF.player_stats[year-home_t.PF.first_year].s_started++;
					home_t.SF.player_stats[year-home_t.SF.first_year].s_started++;
					home_t.SG.player_stats[year-home_t.SG.first_year].s_started++;
					home_t.PG.player_stats[year-home_t.PG.first_year].s_started++;
					away_t.C.player_stats[year-away_t.C.first_year].s_started++;
					away_t.PF.player_stats[year-away_t.PF.first_year].s_started++;
					away_t.SF.player_stats[year-away_t.SF.first_year].s_started++;
					away_t.SG.player_stats[year-away_t.SG.first_year].s_started++;
					away_t.PG.player_stats[year-away_t.PG.first_year].s_started++;
				}
				else if (!all_rookie_game && !all_star_game)
				{
					home_t.C.player_stats[year-home_t.C.first_year].p_started++;
					home_t.PF.player_stats[year-home_t.PF.first_year].p_started++;
					home_t.SF.player_stats[year-home_t.SF.first_year].p_started++;
					home_t.SG.player_stats[year-home_t.SG.first_year].p_started++;
					home_t.PG.player_stats[year-home_t.PG.first_year].p_started++;
					away_t.C.player_stats[year-away_t.C.first_year].p_started++;
					away_t.PF.player_stats[year-away_t.PF.first_year].p_started++;
					away_t.SF.player_stats[year-away_t.SF.first_year].p_started++;
					away_t.SG.player_stats[year-away_t.SG.first_year].p_started++;
					away_t.PG.player_stats[year-away_t.PG.first_year].p_started++;
				}
				// Defensive matchups are computed here only in headless mode.
				if (ekran == null)
				{
					home_t.Def_matchUp(away_t);
					away_t.Def_matchUp(home_t);
				}
				// The clock starts at 12:00 of quarter 1 with a 24-second shot clock. quat is set
				// in the document as well as in mt.
				mt.second = 0;
				mt.minute = 12;
				mt.shot = 24;
				mt.quat = 1;
				quat = 1;
				// Sporny picks the jump-ball winner from the two teams' vbras players. A result of
				// 0 is treated below as a home win, and any other value as an away win.
				vbras = Sporny(home_t.vbras,away_t.vbras);
				string[] s3;
				s3 = new string[5];
				// The eng flag chooses between English and Russian text. The five parts are joined
				// into one announcement that names both jumpers.
				s3[0] = eng ? "Start of the game. " : "Начало матча. За спорный мяч борятся ";
				s3[1] = home_t.vbras.fullName();
				s3[2] = eng ? " and " : " и ";
				s3[3] = away_t.vbras.fullName();
				s3[4] = eng ? " on the jump ball" : "";
				S(String.Concat(s3));
				// The commentary for an away win depends on the jumpers. If the away jumper's
				// rost() value, parsed as an integer, is at least 10 above the home jumper's, the
				// height line is used. Otherwise, if the away jumper's jump is more than 15 above
				// the home jumper's, the leap line is used. Otherwise the generic line is used.
				// For example, away "215" against home "205" gives 205 >= 205, so the height line
				// is chosen.
				if (vbras == 0)
				{
					S(eng ? "The referee throws the ball and it goes to the " + home_t.name + "." : "Судья вбрасывает мяч в игру, и он достаётся " + home_t.name + ".");
				}
				else if (int.Parse(away_t.vbras.rost()) - 10 >= int.Parse(home_t.vbras.rost()))
				{
					S((eng ? "Using the height superiority " : "Пользуясь превосходством в росте, ") + away_t.vbras.fullName() + (eng ? " without effort sends the ball to his teammate" : " без труда выигрывает спор"));
				}
				else if (away_t.vbras.jump - 15 > home_t.vbras.jump)
				{
					S((eng ? "In the high jump " : "В высоком прыжке ") + away_t.vbras.fullName() + (eng ? " directs the ball to the teammate" : " направляет мяч игроку своей команды"));
				}
				else
				{
					S(eng ? "The referee throws the ball and it goes to the " + away_t.name : "Судья вбрасывает мяч в игру, и он достаётся " + away_t.name);
				}
				// In screen mode the strategy button is disabled and the timeout and continue
				// buttons get their handlers. From here on, play advances through those handlers
				// rather than through this method.
				if (ekran != null)
				{
					but_strat.Enabled = false;
					but_timeout.Click += new EventHandler(Timeout);
					but.Text = eng ? "Continue" : "Продолжим";
					but.Click += new EventHandler(OnButton);
				}
				game_st = true;
				// In screen mode the jump-ball result goes into action: 2 if the home team won, 1
				// if the away team won. In headless mode it goes into home_attack instead.
				if (ekran != null)
				{
					if (vbras == 0)
					{
						action = 2;
					}
					else
					{
						action = 1;
					}
				}
				else
				{
					if (vbras == 0)
					{
						home_attack = true;
					}
					else
					{
						home_attack = false;
					}
				}
				// EXIT is cleared so that the headless loop below starts running.
				EXIT = false;
			}
			// The loop only ends when something inside full_attack sets EXIT. Which side attacks
			// next also depends on home_attack, so full_attack is what moves possession between
			// the teams.
			if (ekran == null)
			{
				while (!EXIT)
				{
					if (home_attack)
					{
						full_attack(home_t,away_t);
					}
					else
					{
						full_attack(away_t,home_t);
					}
				}
				// Both flags are cleared so that the next call to play_game sets up a new match.
				game_st = false;
				EXIT = false;
				// Any exception while closing or disposing the match log is ignored.
				try
				{
					Tfile.Close();
                    if (Tfile != null)
                    {
                        Tfile.Dispose();
                    }
				}
				catch (Exception)
				{
				}
			}
		}
		/// <summary>
		/// Returns both teams of a match to their pre-game lineup state. It zeroes points and
		/// quarter fouls, restores 6 timeouts, puts roster slots 0 to 4 back as C, PF, SF, SG, PG,
		/// and rebuilds the benches. Player box-score counters and the lineup fields in mt are left
		/// unchanged.
		/// </summary>
		public void Ochistka(CMatch match)
		{
			home_t = NBATeams[match.home_team];
			away_t = NBATeams[match.away_team];
			away_t.g_points = 0;
			away_t.g_timeouts = 6;
			away_t.quat_fouls = 0;
			home_t.g_points = 0;
			home_t.g_timeouts = 6;
			home_t.quat_fouls = 0;
			home_t.C = home_t.roster[0];
			away_t.C = away_t.roster[0];
			home_t.PF = home_t.roster[1];
			away_t.PF = away_t.roster[1];
			home_t.SF = home_t.roster[2];
			away_t.SF = away_t.roster[2];
			home_t.SG = home_t.roster[3];
			away_t.SG = away_t.roster[3];
			home_t.PG = home_t.roster[4];
			away_t.PG = away_t.roster[4];
			away_subs = new CPlayer[7];
			home_subs = new CPlayer[7];
			// Uses the same slot mapping as play_game, with roster index 5 to 11 going to bench
			// index 0 to 6 and injured or empty slots left null. Unlike play_game, it does not
			// copy the benches into mt.
			for (int i = 5; i < 12; i++)
				{
					home_subs[i - 5] = null;
					away_subs[i - 5] = null;
					if (home_t.roster[i] != null && home_t.roster[i].injured == false)
					{
						home_subs[i - 5] = home_t.roster[i];
					}
					if (away_t.roster[i] != null && away_t.roster[i].injured == false)
					{
						away_subs[i - 5] = away_t.roster[i];
					}
				}
			// Matchups are recomputed only after the lineups are restored, so they pair the
			// restored starters.
			home_t.Def_matchUp(away_t);
			away_t.Def_matchUp(home_t);
			// The folit, shot3 and time_tyan flags are cleared on both teams, and the shot clock
			// goes back to 24.
			away_t.folit = false;
			home_t.folit = false;
			away_t.shot3 = false;
			home_t.shot3 = false;
			away_t.time_tyan = false;
			home_t.time_tyan = false;
			mt.shot = 24;
		}
	}
	#endregion
}
