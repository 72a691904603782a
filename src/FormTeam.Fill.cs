/*
 * Fills every panel of the team form for the team at index team in MyGame.NBATeams. The panels are
 * the roster grid, the header labels, the per-player stats grid, the team match records, the
 * season or playoff summary lists, the staff grid and the detail panel for one staff member.
 * Zapolnitel does this in one pass: it first empties the grids and list boxes it rebuilds, then
 * reads game state and writes control values. The eng flag picks Russian or English text,
 * linkLabel2's text picks season or playoff figures, and the first four characters of
 * comboBox_year pick the year. The detail panel shows pers, falling back to the manager and then
 * the president, and the selected row of dataGridView3 decides which role's ratings appear.
 */
using System;
using System.Windows.Forms;

namespace TBM2010
{
	public partial class FormTeam : Form
	{
		/// <summary>
		/// Rebuilds the form from MyGame.NBATeams[team]. It reads the form fields team, eng,
		/// mozhno, pers and just_ch, the current text of comboBox_year and linkLabel2, and the
		/// selection in dataGridView3, so it has to run again whenever any of these change. Grids
		/// and list boxes that are filled by adding are emptied first, so repeated calls do not
		/// stack entries.
		/// </summary>
		public void Zapolnitel()
		{
			// sd is true and is never reassigned, so every later "flag == sd" test only asks
			// whether that boolean flag is set.
			bool sd = true;
			// The user's picture is hidden on every call and is shown again near the end only when
			// the president row is selected and the shown person is MyGame.user.
			pictureBox_polzo.Visible = false;
			// Clearing the rows and then setting RowCount to 15 gives one row per roster slot, so
			// row i always belongs to roster[i]. A null slot leaves its row blank apart from the
			// role label and colour set below.
			dataGridView1.Rows.Clear();
			dataGridView1.RowCount = 15;
			// Both list boxes receive items only when a team stats record matches the chosen year
			// further down, so a year with no record leaves them empty.
			listBox1.Items.Clear();
			listBox3.Items.Clear();
			// label_years collects awards with Add further down, so it must be emptied here or a
			// second call would list them twice.
			label_years.Items.Clear();
			for (int i = 0; i < 15; i = i + 1)
			{
				// roster has 15 slots addressed by index. A null slot is skipped, which keeps its
				// row empty rather than shifting later players up.
				if (MyGame.NBATeams[team].roster[i] != null)
				{
					dataGridView1["name", i].Value = MyGame.NBATeams[team].roster[i].shortName();
					dataGridView1["pos", i].Value = MyGame.NBATeams[team].roster[i].position();
					// Stamina is shown in tenths using integer division, so 87 appears as 8 and
					// anything below 10 appears as 0.
					int td = MyGame.NBATeams[team].roster[i].stamina / 10;
					dataGridView1["stam", i].Value = td.ToString();
					int vd = MyGame.NBATeams[team].roster[i].Overall();
					dataGridView1["overall", i].Value = vd.ToString();
					string str0;
					// When eng is true the English string is used, otherwise the Russian one. The
					// same two-way choice repeats for most visible text in this method.
					if (!eng)
					{
						str0 = "Инфо..";
					}
					else
					{
						str0 = "Info...";
					}
					dataGridView1["info", i].Value = str0;
				}
			}
			// Rows 5 to 11, labelled sub1 to sub7 below, get a Honeydew background and rows 12 to
			// 14 (res1 to res3) get Pink. Rows 0 to 4 keep the grid default. The colours follow
			// row position, not the player in the row.
			System.Drawing.Color drawingColor = System.Drawing.Color.Honeydew;
			dataGridView1.Rows[5].DefaultCellStyle.BackColor = drawingColor;
			dataGridView1.Rows[6].DefaultCellStyle.BackColor = drawingColor;
			dataGridView1.Rows[7].DefaultCellStyle.BackColor = drawingColor;
			dataGridView1.Rows[8].DefaultCellStyle.BackColor = drawingColor;
			dataGridView1.Rows[9].DefaultCellStyle.BackColor = drawingColor;
			dataGridView1.Rows[10].DefaultCellStyle.BackColor = drawingColor;
			dataGridView1.Rows[11].DefaultCellStyle.BackColor = drawingColor;
			drawingColor = System.Drawing.Color.Pink;
			dataGridView1.Rows[12].DefaultCellStyle.BackColor = drawingColor;
			dataGridView1.Rows[13].DefaultCellStyle.BackColor = drawingColor;
			dataGridView1.Rows[14].DefaultCellStyle.BackColor = drawingColor;
			// Role labels are fixed by row index, so the lineup order is the roster order: slot 0
			// is always shown as C and slot 14 as res3, whoever is in it.
			dataGridView1["role", 0].Value = "C";
			dataGridView1["role", 1].Value = "PF";
			dataGridView1["role", 2].Value = "SF";
			dataGridView1["role", 3].Value = "SG";
			dataGridView1["role", 4].Value = "PG";
			dataGridView1["role", 5].Value = "sub1";
			dataGridView1["role", 6].Value = "sub2";
			dataGridView1["role", 7].Value = "sub3";
			dataGridView1["role", 8].Value = "sub4";
			dataGridView1["role", 9].Value = "sub5";
			dataGridView1["role", 10].Value = "sub6";
			dataGridView1["role", 11].Value = "sub7";
			dataGridView1["role", 12].Value = "res1";
			dataGridView1["role", 13].Value = "res2";
			dataGridView1["role", 14].Value = "res3";
			// combo_cap, combo_so and linkLabel1 are enabled only when the team's headCoach flag
			// is set. Even then, linkLabel1 stays disabled while MyGame.cur_day is 0 or below.
			if (!MyGame.NBATeams[team].headCoach)
			{
				combo_cap.Enabled = false;
				combo_so.Enabled = false;
				linkLabel1.Enabled = false;
			}
			else
			{
				combo_cap.Enabled = true;
				combo_so.Enabled = true;
				if (MyGame.cur_day > 0)
				{
					linkLabel1.Enabled = true;
				}
				else
				{
					linkLabel1.Enabled = false;
				}
			}
			label_div.Text = MyGame.NBATeams[team].division;
			// Only the divisions Atlantic, Southeast and Central are labelled Eastern. Any other
			// string, or null, is labelled Western.
			if (MyGame.NBATeams[team].division == "Atlantic" || MyGame.NBATeams[team].division == "Southeast" || MyGame.NBATeams[team].division == "Central")
			{
				label_confer.Text = "Eastern";
			}
			else
			{
				label_confer.Text = "Western";
			}
			// The current season's record is found by its offset from the founding year: with
			// MyGame.year 2010 and establish 1946 the entry read is team_stats[64]. That index
			// must lie inside team_stats and the slot must be filled, or this lookup throws.
			int year = MyGame.NBATeams[team].team_stats[MyGame.year - MyGame.NBATeams[team].establish].loses;
			label_loses.Text = year.ToString();
			year = MyGame.NBATeams[team].team_stats[MyGame.year - MyGame.NBATeams[team].establish].wins;
			label_wins.Text = year.ToString();
			string str;
			if (!eng)
			{
				str = " место";
			}
			else
			{
				str = " place";
			}
			// prestige_place is printed as an integer followed by the localized suffix, for
			// example 3 becomes "3 place".
			year = MyGame.NBATeams[team].prestige_place;
			label_prestize.Text = year.ToString() + str;
			// Both averages come back as decimals and are shown with default ToString formatting,
			// with no rounding applied here.
			decimal dece = MyGame.NBATeams[team].av_rat();
			label_rat_av.Text = dece.ToString();
			decimal rating = MyGame.NBATeams[team].av_rat_pers();
			label_rat_perconal.Text = rating.ToString();
			// A leadership slot counts as filled only when the object and its name are both
			// non-null; otherwise the label reads Vacancy. The staff grid further down tests only
			// the object, so a person with a null name can appear there while this label says
			// Vacancy.
			if (MyGame.NBATeams[team].bot_headCoach != null && MyGame.NBATeams[team].bot_headCoach.name != null)
			{
				label_headCoach.Text = MyGame.NBATeams[team].bot_headCoach.shortName();
			}
			else
			{
				string str1;
				if (!eng)
				{
					str1 = "Вакансия";
				}
				else
				{
					str1 = "Vacancy";
				}
				label_headCoach.Text = str1;
			}
			if (MyGame.NBATeams[team].bot_president != null && MyGame.NBATeams[team].bot_president.name != null)
			{
				label_president.Text = MyGame.NBATeams[team].bot_president.shortName();
			}
			else
			{
				string str2;
				if (!eng)
				{
					str2 = "Вакансия";
				}
				else
				{
					str2 = "Vacancy";
				}
				label_president.Text = str2;
			}
			if (MyGame.NBATeams[team].bot_manager != null && MyGame.NBATeams[team].bot_manager.name != null)
			{
				label_manager.Text = MyGame.NBATeams[team].bot_manager.shortName();
			}
			else
			{
				string str3;
				if (!eng)
				{
					str3 = "Вакансия";
				}
				else
				{
					str3 = "Vacancy";
				}
				label_manager.Text = str3;
			}
			// Both labels are reset to the big font before the new text goes in, so a small font
			// chosen for a previous team does not carry over. If either label is then wider than
			// 144, both switch to font_small together so they stay matched.
			label_name.Font = font_big;
			label_city.Font = font_big;
			label_name.Text = MyGame.NBATeams[team].name;
			label_city.Text = MyGame.NBATeams[team].city;
			if (label_city.Width > 144 || label_name.Width > 144)
			{
				label_name.Font = font_small;
				label_city.Font = font_small;
			}
			string str4;
			// When mozhno is set, the budget shows as "undefined". Otherwise real_free_budget() is
			// cast to decimal and rounded to one decimal place, so 12.34 is shown as "12.3 M$".
			if (!mozhno)
			{
				dece = Math.Round((decimal)MyGame.NBATeams[team].real_free_budget(), 1);
				str4 = dece.ToString() + " M$";
			}
			else
			{
				str4 = "undefined";
			}
			label_salary.Text = str4;
			pictureBox1.Image = MyGame.NBATeams[team].logo;
			// dataGridView2 mirrors the roster slot by slot, again with 15 rows, so row j is
			// roster[j].
			dataGridView2.Rows.Clear();
			dataGridView2.RowCount = 15;
			// The year filter is the first four characters of the year combo text, so a text like
			// "2009-10" keeps "2009". Each stats record's year is printed as a string and compared
			// with it.
			string str5 = comboBox_year.Text;
			str5 = str5.Remove(4);
			// For each roster slot the inner loop scans all 25 player_stats slots. Whenever a
			// slot's year matches the filter, the whole row is rewritten, so if more than one slot
			// carries that year, the later slot's figures are the ones left showing.
			for (int j = 0; j < 15; j = j + 1)
			{
				for (int j2 = 0; j2 < 25; j2 = j2 + 1)
				{
					if (MyGame.NBATeams[team].roster[j] != null)
					{
						bool seasonShown = false;
						string str6;
						if (!eng)
						{
							str6 = "Сезон";
						}
						else
						{
							str6 = "Season";
						}
						// The season branch runs only when linkLabel2 shows the localized word
						// Season and the stats slot exists. It sets seasonShown so the playoff
						// branch below is skipped for the same slot.
						if (linkLabel2.Text == str6 && MyGame.NBATeams[team].roster[j].player_stats[j2] != null)
						{
							year = MyGame.NBATeams[team].roster[j].player_stats[j2].year;
							if (year.ToString() == str5)
							{
								dataGridView2["positi", j].Value = MyGame.NBATeams[team].roster[j].position();
								dataGridView2["names", j].Value = MyGame.NBATeams[team].roster[j].shortName();
								year = MyGame.NBATeams[team].roster[j].player_stats[j2].games;
								dataGridView2["games", j].Value = year.ToString();
								dataGridView2["points", j].Value = MyGame.NBATeams[team].roster[j].player_stats[j2].points_per_game_season();
								dataGridView2["rebounds", j].Value = MyGame.NBATeams[team].roster[j].player_stats[j2].rebounds_per_game_season();
								dataGridView2["assist", j].Value = MyGame.NBATeams[team].roster[j].player_stats[j2].assist_per_game_season();
								dataGridView2["steals", j].Value = MyGame.NBATeams[team].roster[j].player_stats[j2].steals_per_game_season();
								dataGridView2["Blocks", j].Value = MyGame.NBATeams[team].roster[j].player_stats[j2].blocks_per_game_season();
								dataGridView2["fg", j].Value = MyGame.NBATeams[team].roster[j].player_stats[j2].fg_made_attempt_season();
								dataGridView2["n3", j].Value = MyGame.NBATeams[team].roster[j].player_stats[j2].n3_made_attempt_season();
								dataGridView2["ft", j].Value = MyGame.NBATeams[team].roster[j].player_stats[j2].ft_made_attempt_season();
								seasonShown = true;
							}
						}
						if (!seasonShown)
						{
							string str7;
							if (!eng)
							{
								str7 = "Плэй-Офф";
							}
							else
							{
								str7 = "Playoff";
							}
							// The playoff branch uses the same year filter but reads p_games and
							// the *_playoff() per-game figures. It runs only when linkLabel2 shows
							// the localized word Playoff.
							if (linkLabel2.Text == str7 && MyGame.NBATeams[team].roster[j].player_stats[j2] != null)
							{
								year = MyGame.NBATeams[team].roster[j].player_stats[j2].year;
								if (year.ToString() == str5)
								{
									dataGridView2["positi", j].Value = MyGame.NBATeams[team].roster[j].position();
									dataGridView2["names", j].Value = MyGame.NBATeams[team].roster[j].shortName();
									year = MyGame.NBATeams[team].roster[j].player_stats[j2].p_games;
									dataGridView2["games", j].Value = year.ToString();
									dataGridView2["points", j].Value = MyGame.NBATeams[team].roster[j].player_stats[j2].points_per_game_playoff();
									dataGridView2["rebounds", j].Value = MyGame.NBATeams[team].roster[j].player_stats[j2].rebounds_per_game_playoff();
									dataGridView2["assist", j].Value = MyGame.NBATeams[team].roster[j].player_stats[j2].assist_per_game_playoff();
									dataGridView2["steals", j].Value = MyGame.NBATeams[team].roster[j].player_stats[j2].steals_per_game_playoff();
									dataGridView2["Blocks", j].Value = MyGame.NBATeams[team].roster[j].player_stats[j2].blocks_per_game_playoff();
									dataGridView2["fg", j].Value = MyGame.NBATeams[team].roster[j].player_stats[j2].fg_made_attempt_playoff();
									dataGridView2["n3", j].Value = MyGame.NBATeams[team].roster[j].player_stats[j2].n3_made_attempt_playoff();
									dataGridView2["ft", j].Value = MyGame.NBATeams[team].roster[j].player_stats[j2].ft_made_attempt_playoff();
								}
							}
						}
						// If no matching stats slot filled the row, position and name are still
						// written, so every rostered player is listed even without figures for
						// that year. Once names holds a value, this block does nothing on later j2
						// passes.
						if (MyGame.NBATeams[team].roster[j] != null && dataGridView2["names", j].Value == null)
						{
							dataGridView2["positi", j].Value = MyGame.NBATeams[team].roster[j].position();
							dataGridView2["names", j].Value = MyGame.NBATeams[team].roster[j].shortName();
						}
					}
				}
			}
			string str8;
			if (!eng)
			{
				str8 = "Сезон";
			}
			else
			{
				str8 = "Season";
			}
			// For the team match records, the Season text selects the s_ and sp_ fields, and any
			// other linkLabel2 text falls through to the playoff p_ and pp_ fields. The first
			// group is shown as plain numbers. The second joins each number with its matching
			// *_str text as "value - text".
			if (linkLabel2.Text == str8)
			{
				groupBox2.Text = "Match records";
				groupBox1.Text = "Individual match records";
				year = MyGame.NBATeams[team].s_mp;
				mp.Text = year.ToString();
				// magainst is printed only once the team has at least one season game in its
				// history; with zero games it reads n/a instead of the stored value.
				if (MyGame.NBATeams[team].games_season_career() > 0)
				{
					year = MyGame.NBATeams[team].s_magainst;
					magainst.Text = year.ToString();
				}
				else
				{
					magainst.Text = "n/a";
				}
				year = MyGame.NBATeams[team].s_mr;
				mr.Text = year.ToString();
				year = MyGame.NBATeams[team].s_ma;
				ma.Text = year.ToString();
				year = MyGame.NBATeams[team].s_ms;
				ms.Text = year.ToString();
				year = MyGame.NBATeams[team].s_mb;
				mb.Text = year.ToString();
				year = MyGame.NBATeams[team].s_mt;
				mt.Text = year.ToString();
				year = MyGame.NBATeams[team].s_mf;
				mf.Text = year.ToString();
				year = MyGame.NBATeams[team].s_m3m;
				m3m.Text = year.ToString();
				year = MyGame.NBATeams[team].s_m3a;
				m3a.Text = year.ToString();
				year = MyGame.NBATeams[team].s_mfgm;
				mfgm.Text = year.ToString();
				year = MyGame.NBATeams[team].s_mfga;
				mfga.Text = year.ToString();
				year = MyGame.NBATeams[team].s_mftm;
				mftm.Text = year.ToString();
				year = MyGame.NBATeams[team].s_mfta;
				mfta.Text = year.ToString();
				year = MyGame.NBATeams[team].s_moffReb;
				moffReb.Text = year.ToString();
				year = MyGame.NBATeams[team].s_mdefReb;
				mdefReb.Text = year.ToString();
				year = MyGame.NBATeams[team].sp_mp;
				pmp.Text = year.ToString() + " - " + MyGame.NBATeams[team].sp_mp_str;
				year = MyGame.NBATeams[team].sp_mr;
				pmr.Text = year.ToString() + " - " + MyGame.NBATeams[team].sp_mr_str;
				year = MyGame.NBATeams[team].sp_ma;
				pma.Text = year.ToString() + " - " + MyGame.NBATeams[team].sp_ma_str;
				year = MyGame.NBATeams[team].sp_ms;
				pms.Text = year.ToString() + " - " + MyGame.NBATeams[team].sp_ms_str;
				year = MyGame.NBATeams[team].sp_mb;
				pmb.Text = year.ToString() + " - " + MyGame.NBATeams[team].sp_mb_str;
				year = MyGame.NBATeams[team].sp_mt;
				pmt.Text = year.ToString() + " - " + MyGame.NBATeams[team].sp_mt_str;
				year = MyGame.NBATeams[team].sp_mf;
				pmf.Text = year.ToString() + " - " + MyGame.NBATeams[team].sp_mf_str;
				year = MyGame.NBATeams[team].sp_m3m;
				pm3m.Text = year.ToString() + " - " + MyGame.NBATeams[team].sp_m3m_str;
				year = MyGame.NBATeams[team].sp_m3a;
				pm3a.Text = year.ToString() + " - " + MyGame.NBATeams[team].sp_m3a_str;
				year = MyGame.NBATeams[team].sp_mfgm;
				pmfgm.Text = year.ToString() + " - " + MyGame.NBATeams[team].sp_mfgm_str;
				year = MyGame.NBATeams[team].sp_mfga;
				pmfga.Text = year.ToString() + " - " + MyGame.NBATeams[team].sp_mfga_str;
				year = MyGame.NBATeams[team].sp_mftm;
				pmftm.Text = year.ToString() + " - " + MyGame.NBATeams[team].sp_mftm_str;
				year = MyGame.NBATeams[team].sp_mfta;
				pmfta.Text = year.ToString() + " - " + MyGame.NBATeams[team].sp_mfta_str;
				year = MyGame.NBATeams[team].sp_moffReb;
				pmoffReb.Text = year.ToString() + " - " + MyGame.NBATeams[team].sp_moffReb_str;
				year = MyGame.NBATeams[team].sp_mdefReb;
				pmdefReb.Text = year.ToString() + " - " + MyGame.NBATeams[team].sp_mdefReb_str;
			}
			else
			{
				year = MyGame.NBATeams[team].p_mp;
				mp.Text = year.ToString();
				// The playoff record follows the same rule: magainst shows n/a until
				// games_playoff_career() is above zero.
				if (MyGame.NBATeams[team].games_playoff_career() > 0)
				{
					year = MyGame.NBATeams[team].p_magainst;
					magainst.Text = year.ToString();
				}
				else
				{
					magainst.Text = "n/a";
				}
				year = MyGame.NBATeams[team].p_mr;
				mr.Text = year.ToString();
				year = MyGame.NBATeams[team].p_ma;
				ma.Text = year.ToString();
				year = MyGame.NBATeams[team].p_ms;
				ms.Text = year.ToString();
				year = MyGame.NBATeams[team].p_mb;
				mb.Text = year.ToString();
				year = MyGame.NBATeams[team].p_mt;
				mt.Text = year.ToString();
				year = MyGame.NBATeams[team].p_mf;
				mf.Text = year.ToString();
				year = MyGame.NBATeams[team].p_m3m;
				m3m.Text = year.ToString();
				year = MyGame.NBATeams[team].p_m3a;
				m3a.Text = year.ToString();
				year = MyGame.NBATeams[team].p_mfgm;
				mfgm.Text = year.ToString();
				year = MyGame.NBATeams[team].p_mfga;
				mfga.Text = year.ToString();
				year = MyGame.NBATeams[team].p_mftm;
				mftm.Text = year.ToString();
				year = MyGame.NBATeams[team].p_mfta;
				mfta.Text = year.ToString();
				year = MyGame.NBATeams[team].p_moffReb;
				moffReb.Text = year.ToString();
				year = MyGame.NBATeams[team].p_mdefReb;
				mdefReb.Text = year.ToString();
				year = MyGame.NBATeams[team].pp_mp;
				pmp.Text = year.ToString() + " - " + MyGame.NBATeams[team].pp_mp_str;
				year = MyGame.NBATeams[team].pp_mr;
				pmr.Text = year.ToString() + " - " + MyGame.NBATeams[team].pp_mr_str;
				year = MyGame.NBATeams[team].pp_ma;
				pma.Text = year.ToString() + " - " + MyGame.NBATeams[team].pp_ma_str;
				year = MyGame.NBATeams[team].pp_ms;
				pms.Text = year.ToString() + " - " + MyGame.NBATeams[team].pp_ms_str;
				year = MyGame.NBATeams[team].pp_mb;
				pmb.Text = year.ToString() + " - " + MyGame.NBATeams[team].pp_mb_str;
				year = MyGame.NBATeams[team].pp_mt;
				pmt.Text = year.ToString() + " - " + MyGame.NBATeams[team].pp_mt_str;
				year = MyGame.NBATeams[team].pp_mf;
				pmf.Text = year.ToString() + " - " + MyGame.NBATeams[team].pp_mf_str;
				year = MyGame.NBATeams[team].pp_m3m;
				pm3m.Text = year.ToString() + " - " + MyGame.NBATeams[team].pp_m3m_str;
				year = MyGame.NBATeams[team].pp_m3a;
				pm3a.Text = year.ToString() + " - " + MyGame.NBATeams[team].pp_m3a_str;
				year = MyGame.NBATeams[team].pp_mfgm;
				pmfgm.Text = year.ToString() + " - " + MyGame.NBATeams[team].pp_mfgm_str;
				year = MyGame.NBATeams[team].pp_mfga;
				pmfga.Text = year.ToString() + " - " + MyGame.NBATeams[team].pp_mfga_str;
				year = MyGame.NBATeams[team].pp_mftm;
				pmftm.Text = year.ToString() + " - " + MyGame.NBATeams[team].pp_mftm_str;
				year = MyGame.NBATeams[team].pp_mfta;
				pmfta.Text = year.ToString() + " - " + MyGame.NBATeams[team].pp_mfta_str;
				year = MyGame.NBATeams[team].pp_moffReb;
				pmoffReb.Text = year.ToString() + " - " + MyGame.NBATeams[team].pp_moffReb_str;
				year = MyGame.NBATeams[team].pp_mdefReb;
				pmdefReb.Text = year.ToString() + " - " + MyGame.NBATeams[team].pp_mdefReb_str;
			}
			// Walks team_stats from index 0 up to the first null entry, so the array needs a null
			// after its last record. The record whose year matches the filter fills both list
			// boxes and the summary labels, then the loop breaks. At most one record is therefore
			// shown, and the list boxes get their rows only once.
			for (int k = 0; MyGame.NBATeams[team].team_stats[k] != null; k = k + 1)
			{
				string str9;
				if (!eng)
				{
					str9 = "Сезон";
				}
				else
				{
					str9 = "Season";
				}
				if (linkLabel2.Text == str9)
				{
					year = MyGame.NBATeams[team].team_stats[k].year;
					if (year.ToString() == str5)
					{
						groupBox4.Text = "This Season";
						groupBox6.Text = "All Time Season";
						// listBox1 holds the 17 captions for the chosen year and listBox3 the 17
						// captions for the all-time column. Entries 2 and 3 of the all-time list
						// are single spaces, matching the fact that no career value is written for
						// division or conference stand.
						string[] sa = new string[17];
						sa[0] = "Games . . . . . . . . . . . . . . .";
						sa[1] = "Wins . . . . . . . . . . . . . . .";
						sa[2] = "Division stand . . . . . . . . . . . . . . .";
						sa[3] = "Conference stand . . . . . . . . . . . . . . . ";
						sa[4] = "Points . . . . . . . . . . . . . . .";
						sa[5] = "Against . . . . . . . . . . . . . . .";
						sa[6] = "Rebounds . . . . . . . . . . . . . . .";
						sa[7] = "Assists . . . . . . . . . . . . . . .";
						sa[8] = "Steals . . . . . . . . . . . . . . .";
						sa[9] = "Blocks . . . . . . . . . . . . . . .";
						sa[10] = "Turnovers . . . . . . . . . . . . . . .";
						sa[11] = "Fouls . . . . . . . . . . . . . . .";
						sa[12] = "FG made/attempt . . . . . . . . . . . . . . .";
						sa[13] = "Зp made/attempt . . . . . . . . . . . . . . .";
						sa[14] = "FT made/attempt . . . . . . . . . . . . . . .";
						sa[15] = "Off Rebounds . . . . . . . . . . . . . . .";
						sa[16] = "Def Rebounds . . . . . . . . . . . . . . .";
						listBox1.Items.AddRange(sa);
						object[] objectd = new object[17];
						objectd[0] = "Games . . . . . . . . . . . . . . .";
						objectd[1] = "Wins/Loses . . . . . . . . . . . . . . .";
						objectd[2] = " ";
						objectd[3] = " ";
						objectd[4] = "Points . . . . . . . . . . . . . . .";
						objectd[5] = "Against . . . . . . . . . . . . . . .";
						objectd[6] = "Rebounds . . . . . . . . . . . . . . .";
						objectd[7] = "Assists . . . . . . . . . . . . . . .";
						objectd[8] = "Steals . . . . . . . . . . . . . . .";
						objectd[9] = "Blocks . . . . . . . . . . . . . . .";
						objectd[10] = "Turnovers . . . . . . . . . . . . . . .";
						objectd[11] = "Fouls . . . . . . . . . . . . . . .";
						objectd[12] = "FG made/attempt . . . . . . . . . . . . . . .";
						objectd[13] = "Зp made/attempt . . . . . . . . . . . . . . .";
						objectd[14] = "FT made/attempt . . . . . . . . . . . . . . .";
						objectd[15] = "Off Rebounds . . . . . . . . . . . . . . .";
						objectd[16] = "Def Rebounds . . . . . . . . . . . . . . .";
						listBox3.Items.AddRange(objectd);
						// Labels starting with s take this record's per-game figures. Labels
						// starting with sc take career figures that the team object returns from
						// its own methods, not from this record alone.
						s3p_ma.Text = MyGame.NBATeams[team].team_stats[k].n3_made_attempt_season();
						sapg.Text = MyGame.NBATeams[team].team_stats[k].assist_per_game_season();
						sbpg.Text = MyGame.NBATeams[team].team_stats[k].blocks_per_game_season();
						sdefReb.Text = MyGame.NBATeams[team].team_stats[k].def_rebounds_per_game_season();
						year = MyGame.NBATeams[team].team_stats[k].div_stand;
						sdiv.Text = year.ToString();
						year = MyGame.NBATeams[team].team_stats[k].confer_stand;
						sconf.Text = year.ToString();
						sppg.Text = MyGame.NBATeams[team].team_stats[k].points_per_game_season();
						srpg.Text = MyGame.NBATeams[team].team_stats[k].rebounds_per_game_season();
						sspg.Text = MyGame.NBATeams[team].team_stats[k].steals_per_game_season();
						year = MyGame.NBATeams[team].team_stats[k].games;
						sgp.Text = year.ToString();
						year = MyGame.NBATeams[team].team_stats[k].wins;
						sw.Text = year.ToString();
						sl.Text = MyGame.NBATeams[team].team_stats[k].against_per_game_season();
						sfpg.Text = MyGame.NBATeams[team].team_stats[k].fouls_per_game_season();
						stpg.Text = MyGame.NBATeams[team].team_stats[k].turnov_per_game_season();
						soffReb_pg.Text = MyGame.NBATeams[team].team_stats[k].off_rebounds_per_game_season();
						sft_ma.Text = MyGame.NBATeams[team].team_stats[k].ft_made_attempt_season();
						sfg_ma.Text = MyGame.NBATeams[team].team_stats[k].fg_made_attempt_season();
						sc3_ma.Text = MyGame.NBATeams[team].n3_ma_season_career();
						sca.Text = MyGame.NBATeams[team].pg_assist_season_career();
						scr.Text = MyGame.NBATeams[team].pg_rebounds_season_career();
						scsteals.Text = MyGame.NBATeams[team].pg_steals_season_career();
						scb.Text = MyGame.NBATeams[team].pg_block_season_career();
						scf.Text = MyGame.NBATeams[team].pg_fouls_season_career();
						scoffReb.Text = MyGame.NBATeams[team].pg_offReb_season_career();
						scdefReb.Text = MyGame.NBATeams[team].pg_defReb_season_career();
						scfg_ma.Text = MyGame.NBATeams[team].fg_ma_season_career();
						scft_ma.Text = MyGame.NBATeams[team].ft_ma_season_career();
						scp.Text = MyGame.NBATeams[team].pg_points_season_career();
						sct.Text = MyGame.NBATeams[team].pg_turnov_season_career();
						// scgp shows the career game count and scw the career win percentage text,
						// while sw above shows this record's raw win total.
						year = MyGame.NBATeams[team].games_season_career();
						scgp.Text = year.ToString();
						scw.Text = MyGame.NBATeams[team].win_percent_season_career();
						scl.Text = MyGame.NBATeams[team].pg_against_season_career();
						break;
					}
				}
				string str10;
				if (!eng)
				{
					str10 = "Плэй-Офф";
				}
				else
				{
					str10 = "Playoff";
				}
				if (linkLabel2.Text == str10)
				{
					year = MyGame.NBATeams[team].team_stats[k].year;
					if (year.ToString() == str5)
					{
						// The playoff view reuses the same labels. sdiv receives round_pl_off and
						// sconf receives pl_off_vs in place of the division and conference stand,
						// and games and wins come from p_games and p_wins.
						groupBox4.Text = "This PlayOff";
						groupBox6.Text = "All Time PlayOff";
						string[] saa = new string[17];
						saa[0] = "Games . . . . . . . . . . . . . . .";
						saa[1] = "Wins . . . . . . . . . . . . . . . .";
						saa[2] = "Round . . . . . . . . . . . . . . . ";
						saa[3] = "Eliminated . . . . . . . . . . . . . . . . . .";
						saa[4] = "Points . . . . . . . . . . . . . . .";
						saa[5] = "Against . . . . . . . . . . . . . . .";
						saa[6] = "Rebounds . . . . . . . . . . . . . . .";
						saa[7] = "Assists . . . . . . . . . . . . . . .";
						saa[8] = "Steals . . . . . . . . . . . . . . .";
						saa[9] = "Blocks . . . . . . . . . . . . . . .";
						saa[10] = "Turnovers . . . . . . . . . . . . . . .";
						saa[11] = "Fouls . . . . . . . . . . . . . . .";
						saa[12] = "FG made/attempt . . . . . . . . . . . . . . .";
						saa[13] = "Зp made/attempt . . . . . . . . . . . . . . .";
						saa[14] = "FT made/attempt . . . . . . . . . . . . . . .";
						saa[15] = "Off Rebounds . . . . . . . . . . . . . . .";
						saa[16] = "Def Rebounds . . . . . . . . . . . . . . .";
						listBox1.Items.AddRange(saa);
						object[] objectd1 = new object[17];
						objectd1[0] = "Games . . . . . . . . . . . . . . .";
						objectd1[1] = "Wins/Loses . . . . . . . . . . . . . . .";
						objectd1[2] = " ";
						objectd1[3] = " ";
						objectd1[4] = "Points . . . . . . . . . . . . . . .";
						objectd1[5] = "Against . . . . . . . . . . . . . . .";
						objectd1[6] = "Rebounds . . . . . . . . . . . . . . .";
						objectd1[7] = "Assists . . . . . . . . . . . . . . .";
						objectd1[8] = "Steals . . . . . . . . . . . . . . .";
						objectd1[9] = "Blocks . . . . . . . . . . . . . . .";
						objectd1[10] = "Turnovers . . . . . . . . . . . . . . .";
						objectd1[11] = "Fouls . . . . . . . . . . . . . . .";
						objectd1[12] = "FG made/attempt . . . . . . . . . . . . . . .";
						objectd1[13] = "Зp made/attempt . . . . . . . . . . . . . . .";
						objectd1[14] = "FT made/attempt . . . . . . . . . . . . . . .";
						objectd1[15] = "Off Rebounds . . . . . . . . . . . . . . .";
						objectd1[16] = "Def Rebounds . . . . . . . . . . . . . . .";
						listBox3.Items.AddRange(objectd1);
						s3p_ma.Text = MyGame.NBATeams[team].team_stats[k].n3_made_attempt_playoff();
						sapg.Text = MyGame.NBATeams[team].team_stats[k].assist_per_game_playoff();
						sbpg.Text = MyGame.NBATeams[team].team_stats[k].blocks_per_game_playoff();
						sdefReb.Text = MyGame.NBATeams[team].team_stats[k].def_rebounds_per_game_playoff();
						sdiv.Text = MyGame.NBATeams[team].team_stats[k].round_pl_off;
						sconf.Text = MyGame.NBATeams[team].team_stats[k].pl_off_vs;
						sppg.Text = MyGame.NBATeams[team].team_stats[k].points_per_game_playoff();
						srpg.Text = MyGame.NBATeams[team].team_stats[k].rebounds_per_game_playoff();
						sspg.Text = MyGame.NBATeams[team].team_stats[k].steals_per_game_playoff();
						year = MyGame.NBATeams[team].team_stats[k].p_games;
						sgp.Text = year.ToString();
						year = MyGame.NBATeams[team].team_stats[k].p_wins;
						sw.Text = year.ToString();
						sl.Text = MyGame.NBATeams[team].team_stats[k].against_per_game_playoff();
						sfpg.Text = MyGame.NBATeams[team].team_stats[k].fouls_per_game_playoff();
						stpg.Text = MyGame.NBATeams[team].team_stats[k].turnov_per_game_playoff();
						soffReb_pg.Text = MyGame.NBATeams[team].team_stats[k].off_rebounds_per_game_playoff();
						sft_ma.Text = MyGame.NBATeams[team].team_stats[k].ft_made_attempt_playoff();
						sfg_ma.Text = MyGame.NBATeams[team].team_stats[k].fg_made_attempt_playoff();
						sc3_ma.Text = MyGame.NBATeams[team].n3_ma_playoff_career();
						sca.Text = MyGame.NBATeams[team].pg_assist_playoff_career();
						scr.Text = MyGame.NBATeams[team].pg_rebounds_playoff_career();
						scsteals.Text = MyGame.NBATeams[team].pg_steals_playoff_career();
						scb.Text = MyGame.NBATeams[team].pg_block_playoff_career();
						scf.Text = MyGame.NBATeams[team].pg_fouls_playoff_career();
						scoffReb.Text = MyGame.NBATeams[team].pg_offReb_playoff_career();
						scdefReb.Text = MyGame.NBATeams[team].pg_defReb_playoff_career();
						scfg_ma.Text = MyGame.NBATeams[team].fg_ma_playoff_career();
						scft_ma.Text = MyGame.NBATeams[team].ft_ma_playoff_career();
						scp.Text = MyGame.NBATeams[team].pg_points_playoff_career();
						sct.Text = MyGame.NBATeams[team].pg_turnov_playoff_career();
						year = MyGame.NBATeams[team].games_playoff_career();
						scgp.Text = year.ToString();
						scw.Text = MyGame.NBATeams[team].win_percent_playoff_career();
						scl.Text = MyGame.NBATeams[team].pg_against_playoff_career();
						break;
					}
				}
				// This block is reached on the last record only when no record matched, because a
				// match breaks out earlier. It blanks every summary label so figures from a
				// previously shown year or team do not remain. It also runs when linkLabel2 shows
				// neither Season nor Playoff, since then nothing can match.
				if (MyGame.NBATeams[team].team_stats[k + 1] == null)
				{
					s3p_ma.Text = " ";
					sapg.Text = " ";
					sbpg.Text = " ";
					sdefReb.Text = " ";
					sdiv.Text = " ";
					sconf.Text = " ";
					sppg.Text = " ";
					srpg.Text = " ";
					sspg.Text = " ";
					sgp.Text = " ";
					sw.Text = " ";
					sl.Text = " ";
					sfpg.Text = " ";
					stpg.Text = " ";
					soffReb_pg.Text = " ";
					sft_ma.Text = " ";
					sfg_ma.Text = " ";
					sc3_ma.Text = " ";
					sca.Text = " ";
					scr.Text = " ";
					scsteals.Text = " ";
					scb.Text = " ";
					scf.Text = " ";
					scoffReb.Text = " ";
					scdefReb.Text = " ";
					scfg_ma.Text = " ";
					scft_ma.Text = " ";
					scp.Text = " ";
					sct.Text = " ";
					scgp.Text = " ";
					scw.Text = " ";
					scl.Text = " ";
				}
			}
			// Refresh makes both list boxes redraw right away after their items were replaced.
			listBox1.Refresh();
			listBox3.Refresh();
			// dataGridView3 has 13 rows: rows 0 to 2 are president, manager and head coach, and
			// rows 3 to 12 show personal[0] to personal[9]. Column 0 is the role, 1 the name, 2
			// the overall rating and 3 the Profile text.
			dataGridView3.RowCount = 13;
			// The first three rows are blanked in all four columns before refilling. Some of these
			// cells are set only in one branch, such as the overall column of a filled manager or
			// coach slot, and would otherwise keep the previous team's values.
			dataGridView3[0, 0].Value = "";
			dataGridView3[0, 1].Value = "";
			dataGridView3[0, 2].Value = "";
			dataGridView3[1, 0].Value = "";
			dataGridView3[1, 1].Value = "";
			dataGridView3[1, 2].Value = "";
			dataGridView3[2, 0].Value = "";
			dataGridView3[2, 1].Value = "";
			dataGridView3[2, 2].Value = "";
			dataGridView3[3, 0].Value = "";
			dataGridView3[3, 1].Value = "";
			dataGridView3[3, 2].Value = "";
			string str11;
			if (!eng)
			{
				str11 = "Президент";
			}
			else
			{
				str11 = "President";
			}
			dataGridView3[0, 0].Value = str11;
			string str12;
			if (!eng)
			{
				str12 = "Менеджер";
			}
			else
			{
				str12 = "Manager";
			}
			dataGridView3[0, 1].Value = str12;
			string str13;
			if (!eng)
			{
				str13 = "Главный Тренер";
			}
			else
			{
				str13 = "Head coach";
			}
			dataGridView3[0, 2].Value = str13;
			// The president row never gets an overall value, only the name and, when the slot is
			// filled, the Profile text.
			if (MyGame.NBATeams[team].bot_president != null)
			{
				dataGridView3[1, 0].Value = MyGame.NBATeams[team].bot_president.shortName();
				string str14;
				if (!eng)
				{
					str14 = "Профиль";
				}
				else
				{
					str14 = "Profile";
				}
				dataGridView3[3, 0].Value = str14;
			}
			else
			{
				string str15;
				if (!eng)
				{
					str15 = "Вакансия";
				}
				else
				{
					str15 = "Vacancy";
				}
				dataGridView3[1, 0].Value = str15;
			}
			if (MyGame.NBATeams[team].bot_manager != null)
			{
				year = MyGame.NBATeams[team].bot_manager.Overall();
				dataGridView3[2, 1].Value = year.ToString();
				dataGridView3[1, 1].Value = MyGame.NBATeams[team].bot_manager.shortName();
				string str16;
				if (!eng)
				{
					str16 = "Профиль";
				}
				else
				{
					str16 = "Profile";
				}
				dataGridView3[3, 1].Value = str16;
			}
			else
			{
				string str17;
				if (!eng)
				{
					str17 = "Вакансия";
				}
				else
				{
					str17 = "Vacancy";
				}
				dataGridView3[1, 1].Value = str17;
			}
			// When the head coach is the same object as MyGame.user, the overall comes from the
			// Overall(false) overload; any other coach uses the parameterless Overall().
			if (MyGame.NBATeams[team].bot_headCoach != null)
			{
				if (MyGame.NBATeams[team].bot_headCoach == MyGame.user)
				{
					year = MyGame.NBATeams[team].bot_headCoach.Overall(false);
					dataGridView3[2, 2].Value = year.ToString();
				}
				else
				{
					year = MyGame.NBATeams[team].bot_headCoach.Overall();
					dataGridView3[2, 2].Value = year.ToString();
				}
				dataGridView3[1, 2].Value = MyGame.NBATeams[team].bot_headCoach.shortName();
				string str18;
				if (!eng)
				{
					str18 = "Профиль";
				}
				else
				{
					str18 = "Profile";
				}
				dataGridView3[3, 2].Value = str18;
			}
			else
			{
				string str19;
				if (!eng)
				{
					str19 = "Вакансия";
				}
				else
				{
					str19 = "Vacancy";
				}
				dataGridView3[1, 2].Value = str19;
			}
			// Each staff row is cleared first, so an empty personal slot shows as a blank row. The
			// index i - 3 runs from 0 to 9, so personal must have at least 10 slots.
			for (int i = 3; i < 13; i = i + 1)
			{
				dataGridView3[0, i].Value = "";
				dataGridView3[1, i].Value = "";
				dataGridView3[2, i].Value = "";
				dataGridView3[3, i].Value = "";
				if (MyGame.NBATeams[team].personal[i - 3] != null)
				{
					dataGridView3[1, i].Value = MyGame.NBATeams[team].personal[i - 3].shortName();
					year = MyGame.NBATeams[team].personal[i - 3].Overall();
					dataGridView3[2, i].Value = year.ToString();
					string str20;
					if (!eng)
					{
						str20 = "Профиль";
					}
					else
					{
						str20 = "Profile";
					}
					dataGridView3[3, i].Value = str20;
					// The role label comes from the first flag that is set, in the order psyholog,
					// fit_tren, tec_tren, off_tren, def_tren, scout. A person with none of these
					// set is labelled Doctor without any doctor flag being checked. The English
					// and Russian chains use the same order.
					if (!eng)
					{
						if (MyGame.NBATeams[team].personal[i - 3].psyholog == sd)
						{
							dataGridView3[0, i].Value = "Психолог";
						}
						else
						{
							if (MyGame.NBATeams[team].personal[i - 3].fit_tren == sd)
							{
								dataGridView3[0, i].Value = "Тренер Атлетики";
							}
							else
							{
								if (MyGame.NBATeams[team].personal[i - 3].tec_tren == sd)
								{
									dataGridView3[0, i].Value = "Тренер Техники";
								}
								else
								{
									if (MyGame.NBATeams[team].personal[i - 3].off_tren == sd)
									{
										dataGridView3[0, i].Value = "Тренер Атаки";
									}
									else
									{
										if (MyGame.NBATeams[team].personal[i - 3].def_tren == sd)
										{
											dataGridView3[0, i].Value = "Тренер Защиты";
										}
										else
										{
											if (MyGame.NBATeams[team].personal[i - 3].scout == sd)
											{
												dataGridView3[0, i].Value = "Скаут";
											}
											else
											{
												dataGridView3[0, i].Value = "Врач";
											}
										}
									}
								}
							}
						}
					}
					else if (MyGame.NBATeams[team].personal[i - 3].psyholog == sd)
					{
						dataGridView3[0, i].Value = "Psychologist";
					}
					else
					{
						if (MyGame.NBATeams[team].personal[i - 3].fit_tren == sd)
						{
							dataGridView3[0, i].Value = "Fitness trainer";
						}
						else
						{
							if (MyGame.NBATeams[team].personal[i - 3].tec_tren == sd)
							{
								dataGridView3[0, i].Value = "Technic trainer";
							}
							else
							{
								if (MyGame.NBATeams[team].personal[i - 3].off_tren == sd)
								{
									dataGridView3[0, i].Value = "Offensive trainer";
								}
								else
								{
									if (MyGame.NBATeams[team].personal[i - 3].def_tren == sd)
									{
										dataGridView3[0, i].Value = "Defensive trainer";
									}
									else
									{
										if (MyGame.NBATeams[team].personal[i - 3].scout == sd)
										{
											dataGridView3[0, i].Value = "Scout";
										}
										else
										{
											dataGridView3[0, i].Value = "Doctor";
										}
									}
								}
							}
						}
					}
				}
			}
			// pers is the staff member shown in the detail panel and keeps its value between
			// calls. When it is null it defaults to the manager and, failing that, to the
			// president; the head coach is not used as a default.
			if (pers == null)
			{
				pers = MyGame.NBATeams[team].bot_manager;
				if (pers == null)
				{
					pers = MyGame.NBATeams[team].bot_president;
				}
			}
			// With no one to show, every detail label and the awards list are emptied.
			if (pers == null)
			{
				label_pers_role.Text = "";
				label_pers_name.Text = "";
				label_pers_age.Text = "";
				label_pers_contr.Text = "";
				label_pers_awards.Text = "";
				label_rat1.Text = "";
				label_rat2.Text = "";
				label_rat3.Text = "";
				label_rat4.Text = "";
				label_rat5.Text = "";
				label_rat6.Text = "";
				label_rat7.Text = "";
				label_years.Items.Clear();
			}
			else
			{
				// The detail branch depends on pers's role flags and the selected row of
				// dataGridView3. just_ch forces the head coach view. Otherwise a role view is used
				// when its flag is set and either no row is current or the current row is that
				// role's row (2 for coach, 1 for manager, 0 for president). Anyone else falls
				// through to the staff branch further down.
				if (just_ch || (pers.headCoach == sd && (dataGridView3.CurrentRow == null || dataGridView3.CurrentRow.Index == 2)))
				{
					string str21;
					if (!eng)
					{
						str21 = "Главный Тренер";
					}
					else
					{
						str21 = "Head coach";
					}
					label_pers_role.Text = str21;
					year = pers.tran;
					str21 = "";
					if (!eng)
					{
						str21 = "Тренеровки ";
					}
					else
					{
						str21 = "Training ";
					}
					// Each rating line is the localized caption followed by the integer value, so
					// tran 75 gives "Training 75". Unused rating lines are set to a single space.
					label_rat1.Text = str21 + year.ToString();
					year = pers.motiv;
					str21 = "";
					if (!eng)
					{
						str21 = "Мотивация ";
					}
					else
					{
						str21 = "Psychology ";
					}
					label_rat2.Text = str21 + year.ToString();
					label_rat3.Text = " ";
					label_rat4.Text = " ";
					label_rat5.Text = " ";
					label_rat6.Text = " ";
					label_rat7.Text = " ";
				}
				else if (pers.manager == sd && (dataGridView3.CurrentRow == null || dataGridView3.CurrentRow.Index == 1))
				{
					string str22;
					if (!eng)
					{
						str22 = "Менеджер";
					}
					else
					{
						str22 = "Manager";
					}
					label_pers_role.Text = str22;
					year = pers.contr;
					str22 = "";
					if (!eng)
					{
						str22 = "Контракты ";
					}
					else
					{
						str22 = "Negotiations ";
					}
					label_rat1.Text = str22 + year.ToString();
					year = pers.obmen;
					str22 = "";
					if (!eng)
					{
						str22 = "Обмен Игроками ";
					}
					else
					{
						str22 = "Trades ";
					}
					label_rat2.Text = str22 + year.ToString();
					label_rat3.Text = " ";
					label_rat4.Text = " ";
					label_rat5.Text = " ";
					label_rat6.Text = " ";
					label_rat7.Text = " ";
				}
				else if (pers.president == sd && (dataGridView3.CurrentRow == null || dataGridView3.CurrentRow.Index == 0))
				{
					string str23;
					if (!eng)
					{
						str23 = "Президент";
					}
					else
					{
						str23 = "President";
					}
					label_pers_role.Text = str23;
					label_rat1.Text = " ";
					label_rat2.Text = " ";
					label_rat3.Text = " ";
					label_rat4.Text = " ";
					label_rat5.Text = " ";
					label_rat6.Text = " ";
					label_rat7.Text = " ";
				}
				else
				{
					// Staff ratings are chosen by the first flag that is set, in the order doctor,
					// scout, off_tren, def_tren, tec_tren, fit_tren, psyholog. This order differs
					// from the one the grid uses above. If none is set, the role and rating labels
					// keep the text they had before this call.
					string str24;
					if (pers.doctor == sd)
					{
						if (!eng)
						{
							str24 = "Врач";
						}
						else
						{
							str24 = "Doctor";
						}
						label_pers_role.Text = str24;
						// For a doctor, legk, sredn and tyazh are printed as the light, medium and
						// serious injury ratings.
						year = pers.legk;
						str24 = "";
						if (!eng)
						{
							str24 = "Лёгкие Травмы ";
						}
						else
						{
							str24 = "Light injuries ";
						}
						label_rat1.Text = str24 + year.ToString();
						year = pers.sredn;
						str24 = "";
						if (!eng)
						{
							str24 = "Средние Травмы ";
						}
						else
						{
							str24 = "Medium injuries ";
						}
						label_rat2.Text = str24 + year.ToString();
						year = pers.tyazh;
						str24 = "";
						if (!eng)
						{
							str24 = "Тяжёлые Травмы ";
						}
						else
						{
							str24 = "Serious injuries ";
						}
						label_rat3.Text = str24 + year.ToString();
						label_rat4.Text = " ";
						label_rat5.Text = " ";
						label_rat6.Text = " ";
						label_rat7.Text = " ";
					}
					else if (pers.scout == sd)
					{
						if (!eng)
						{
							str24 = "Скаут";
						}
						else
						{
							str24 = "Scout";
						}
						label_pers_role.Text = str24;
						// For a scout, potenc and ratings are printed as the Potential and Ratings
						// lines.
						year = pers.potenc;
						str24 = "";
						if (!eng)
						{
							str24 = "Потенциал ";
						}
						else
						{
							str24 = "Potential ";
						}
						label_rat1.Text = str24 + year.ToString();
						year = pers.ratings;
						str24 = "";
						if (!eng)
						{
							str24 = "Рейтинги ";
						}
						else
						{
							str24 = "Ratings ";
						}
						label_rat2.Text = str24 + year.ToString();
						label_rat3.Text = " ";
						label_rat4.Text = " ";
						label_rat5.Text = " ";
						label_rat6.Text = " ";
						label_rat7.Text = " ";
					}
					else if (pers.off_tren == sd)
					{
						if (!eng)
						{
							str24 = "Тренер Атаки";
						}
						else
						{
							str24 = "Offensive trainer";
						}
						label_pers_role.Text = str24;
						year = pers.inside;
						// The trainer rating captions in this and the following trainer branches
						// are English in both languages; only the role label is localized.
						label_rat1.Text = "Inside Scoring " + year.ToString();
						year = pers.fg;
						label_rat2.Text = "Field Goal " + year.ToString();
						year = pers.n3pts;
						label_rat3.Text = "3-Point Shot " + year.ToString();
						year = pers.ft;
						label_rat4.Text = "Free Throw " + year.ToString();
						year = pers.dunk;
						label_rat5.Text = "Dunk " + year.ToString();
						year = pers.offReb;
						label_rat6.Text = "Offensive Rebound " + year.ToString();
						label_rat7.Text = " ";
					}
					else if (pers.def_tren == sd)
					{
						if (!eng)
						{
							str24 = "Тренер Защиты";
						}
						else
						{
							str24 = "Defensive trainer";
						}
						label_pers_role.Text = str24;
						year = pers.defReb;
						label_rat1.Text = "Defensive Rebound " + year.ToString();
						year = pers.posit;
						label_rat2.Text = "Positioning " + year.ToString();
						year = pers.block;
						label_rat3.Text = "Block " + year.ToString();
						year = pers.steal;
						label_rat4.Text = "Steal " + year.ToString();
						year = pers.defAw;
						label_rat5.Text = "Defensive Awareness " + year.ToString();
						label_rat6.Text = " ";
						label_rat7.Text = " ";
					}
					else if (pers.tec_tren == sd)
					{
						if (!eng)
						{
							str24 = "Тренер Техники";
						}
						else
						{
							str24 = "Technic trainer";
						}
						label_pers_role.Text = str24;
						year = pers.drib;
						label_rat1.Text = "Dribble " + year.ToString();
						year = pers.avoid;
						label_rat2.Text = "Defender Avoiding " + year.ToString();
						year = pers.pass;
						label_rat3.Text = "Passing " + year.ToString();
						year = pers.passCre;
						label_rat4.Text = "Pass Creativity " + year.ToString();
						year = pers.dunkCre;
						label_rat5.Text = "Dunk Variety " + year.ToString();
						label_rat6.Text = " ";
						label_rat7.Text = " ";
					}
					else if (pers.fit_tren == sd)
					{
						if (!eng)
						{
							str24 = "Тренер Атлетики";
						}
						else
						{
							str24 = "Fitness trainer";
						}
						label_pers_role.Text = str24;
						year = pers.speed;
						label_rat1.Text = "Speed " + year.ToString();
						year = pers.jump;
						label_rat2.Text = "Jump " + year.ToString();
						year = pers.agil;
						label_rat3.Text = "Agility " + year.ToString();
						year = pers.hard;
						label_rat4.Text = "Power " + year.ToString();
						year = pers.fat;
						label_rat5.Text = "Fatigue " + year.ToString();
						label_rat6.Text = " ";
						label_rat7.Text = " ";
					}
					else if (pers.psyholog == sd)
					{
						if (!eng)
						{
							str24 = "Психолог";
						}
						else
						{
							str24 = "Psychologist";
						}
						label_pers_role.Text = str24;
						year = pers.lead;
						label_rat1.Text = "Leadership " + year.ToString();
						year = pers.aggr;
						label_rat2.Text = "Aggression " + year.ToString();
						label_rat3.Text = " ";
						label_rat4.Text = " ";
						label_rat5.Text = " ";
						label_rat6.Text = " ";
						label_rat7.Text = " ";
					}
				}
				label_pers_name.Text = pers.fullName();
				year = pers.age;
				string str25;
				if (!eng)
				{
					str25 = "Возраст ";
				}
				else
				{
					str25 = "Age ";
				}
				label_pers_age.Text = str25 + year.ToString();
				// An age of 0, or pers being MyGame.user, replaces the age line just set with the
				// unknown-age text.
				if (pers.age == 0 || pers == MyGame.user)
				{
					if (!eng)
					{
						str25 = "Возраст ?";
					}
					else
					{
						str25 = "Unknown age";
					}
					label_pers_age.Text = str25;
				}
				// The Russian year word follows the count: 1 gives "год", counts above 4 give
				// "лет", and every other count, including 0 and 2 to 4, gives "года". In English
				// only 1 is singular.
				string str26;
				if (!eng)
				{
					str26 = " года";
					if (pers.years > 4)
					{
						str26 = " лет";
					}
					else if (pers.years == 1)
					{
						str26 = " год";
					}
				}
				else if (pers.years == 1)
				{
					str26 = " year";
				}
				else
				{
					str26 = " years";
				}
				// MyGame.user shows an unlimited contract while MyGame.uvoln is false. Anyone
				// else, or the user once uvoln is set, gets "Contract : " + Rounding(wage) + the
				// per-year text + years + the year word. For example, years 3 in English ends with
				// "per year for 3 years".
				if (pers == MyGame.user && !MyGame.uvoln)
				{
					if (!eng)
					{
						str25 = "контракт не ограничен";
					}
					else
					{
						str25 = "Unlimited contract";
					}
					label_pers_contr.Text = str25;
				}
				else
				{
					if (!eng)
					{
						str25 = "Контракт : ";
					}
					else
					{
						str25 = "Contract : ";
					}
					string[] sa = new string[5];
					sa[0] = str25;
					sa[1] = MyGame.NBATeams[team].Rounding(pers.wage);
					if (!eng)
					{
						str25 = " млн $ в год на ";
					}
					else
					{
						str25 = " m $ per year for ";
					}
					sa[2] = str25;
					year = pers.years;
					sa[3] = year.ToString();
					sa[4] = str26;
					label_pers_contr.Text = string.Concat(sa);
				}
				string str27;
				// With row 0 both current and selected, the contract line and the label14 caption
				// are cleared, so the president view shows no contract. Otherwise label14 shows
				// the localized ratings caption.
				if (dataGridView3.CurrentRow != null && dataGridView3.CurrentRow.Selected && dataGridView3.CurrentRow.Index == 0)
				{
					label_pers_contr.Text = "";
					label14.Text = "";
				}
				else
				{
					if (!eng)
					{
						str27 = "Характеристики :";
					}
					else
					{
						str27 = "Ratings :";
					}
					label14.Text = str27;
				}
				if (!eng)
				{
					str27 = "Награды";
				}
				else
				{
					str27 = "Awards";
				}
				label_pers_awards.Text = str27;
				// The awards caption is hidden when the first awards slot is null. The loop below
				// adds entries from index 0 up to the first null, so awards needs a null after its
				// last entry.
				if (pers.awards[0] == null)
				{
					label_pers_awards.Text = "";
				}
				// The user's face is shown only when the president row is current and selected and
				// pers is MyGame.user.
				if (dataGridView3.CurrentRow != null && dataGridView3.CurrentRow.Selected && dataGridView3.CurrentRow.Index == 0 && pers == MyGame.user)
				{
					pictureBox_polzo.Visible = true;
					pictureBox_polzo.Image = MyGame.MyFace;
				}
				for (int l = 0; pers.awards[l] != null; l = l + 1)
				{
					label_years.Items.Add(pers.awards[l]);
				}
				// These checks run after the panel above and overwrite parts of it. They read
				// MyGame.user.age, so a user object must exist, and each one requires pers.age to
				// equal MyGame.user.age. When the current cell is in row 0, the role is forced to
				// President and the age is hidden.
				if (dataGridView3.CurrentCell != null)
				{
					if (pers.age == MyGame.user.age && dataGridView3.CurrentCell.RowIndex == 0)
					{
						string str28;
						if (!eng)
						{
							str28 = "Президент";
						}
						else
						{
							str28 = "President";
						}
						label_pers_role.Text = str28;
						if (!eng)
						{
							str25 = "Возраст ?";
						}
						else
						{
							str25 = "Unknown age";
						}
						label_pers_age.Text = str25;
					}
					if (pers.age == MyGame.user.age && dataGridView3.CurrentCell.ColumnIndex == 3 && dataGridView3.CurrentCell.RowIndex == 1)
					{
						string str29;
						if (!eng)
						{
							str29 = "Менеджер";
						}
						else
						{
							str29 = "Manager";
						}
						label_pers_role.Text = str29;
						if (!eng)
						{
							str25 = "Возраст ?";
						}
						else
						{
							str25 = "Unknown age";
						}
						label_pers_age.Text = str25;
						year = pers.contr;
						if (!eng)
						{
							str29 = "Контракты ";
						}
						else
						{
							str29 = "Negotiations ";
						}
						label_rat1.Text = str29 + year.ToString();
						year = pers.obmen;
						if (!eng)
						{
							str29 = "Обмен Игроками ";
						}
						else
						{
							str29 = "Trades ";
						}
						label_rat2.Text = str29 + year.ToString();
						label_rat3.Text = " ";
						label_rat4.Text = " ";
						label_rat5.Text = " ";
						label_rat6.Text = " ";
						label_rat7.Text = " ";
					}
					if (pers.age == MyGame.user.age && dataGridView3.CurrentCell.ColumnIndex == 3 && dataGridView3.CurrentCell.RowIndex == 2)
					{
						string str30;
						if (!eng)
						{
							str30 = "Главный Тренер";
						}
						else
						{
							str30 = "Head coach";
						}
						label_pers_role.Text = str30;
						if (!eng)
						{
							str25 = "Возраст ?";
						}
						else
						{
							str25 = "Unknown age";
						}
						label_pers_age.Text = str25;
						year = pers.tran;
						if (!eng)
						{
							str30 = "Тренировки ";
						}
						else
						{
							str30 = "Training ";
						}
						label_rat1.Text = str30 + year.ToString();
						year = pers.motiv;
						if (!eng)
						{
							str30 = "Мотивация ";
						}
						else
						{
							str30 = "Psychology ";
						}
						label_rat2.Text = str30 + year.ToString();
						label_rat3.Text = " ";
						label_rat4.Text = " ";
						label_rat5.Text = " ";
						label_rat6.Text = " ";
						label_rat7.Text = " ";
					}
				}
			}
		}
	}
}
