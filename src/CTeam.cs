/*
 * Holds one basketball team's saved state (roster, staff, finances, tactics, stat totals, training
 * schedule, draft picks, trade packs) and the team-level logic that reads it. The budget helpers
 * scale raw amounts down by a million and subtract contract totals computed elsewhere in the
 * class. The roster helpers scan the fixed 15-slot roster, where null marks an empty slot and
 * slots 0-4 are read as the starting five. Sixthi picks a sixth man, Podobrat_na_summu selects a
 * roster player by value, and UpdatePosInfo tallies positional strength, optionally as if a trade
 * had gone through. Def_matchUp must run after both teams' C..PG fields are set, because it wires
 * each opposing player's pers_def to one of this team's defenders.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Xml.Serialization;
using TBM2010;

namespace TBM2010
{
	public partial class CTeam : IDisposable
	{
		public string name;
		public string city;
		public string abbr;
		[XmlIgnore]
		public Image logo;
		public byte lodo_ind;
		public int establish;
		public string division;
		public int unic_num;
		public int Stad_places;
		public int next_stad_places;
		public int free;
		public short tradeUpdate;
		/// <summary>
		/// real_free_budget and real_free_budgetB use the league-wide limit instead of budget_pl
		/// when president is true, and Sixthi does nothing while headCoach is true.
		/// </summary>
		public bool president;
		public bool manager;
		public bool headCoach;
		/// <summary>
		/// Raw amounts; Budget_pl and Budget divide them by 1,000,000 for display and budget math.
		/// </summary>
		public int budget_pl;
		public long budget;
		public int prestige_place;
		public int prestige_pts;
		public int win_streak;
		public int lose_streak;
		public int away_lose;
		public int away_win;
		public int home_lose;
		public int home_win;
		public int max_lose_streak;
		public int max_win_streak;
		/// <summary>
		/// Fixed 15 slots where null means empty; CutPlayer can leave gaps in the middle, and
		/// Sixthi treats slots 0-4 as the starters.
		/// </summary>
		public CPlayer[] roster;
		/// <summary>
		/// Fixed 10 staff slots; FreeSpacePers counts the nulls.
		/// </summary>
		public CPersonal[] personal;
		public CPersonal bot_president;
		public CPersonal bot_manager;
		public CPersonal bot_headCoach;
		public CStats[] team_stats;
		/// <summary>
		/// Five entries ordered PG, SG, SF, PF, C by the constructor, and UpdatePosInfo depends on
		/// that index order.
		/// </summary>
		public PosInfo[] posInfo;
		public short player_plus;
		/// <summary>
		/// Subtracted from every free-budget figure alongside the contract totals.
		/// </summary>
		public double budget_plus;
		public int predC;
		public int lastCpred;
		public int predPF;
		public int lastPFpred;
		public int predSF;
		public int lastSFpred;
		public int predSG;
		public int lastSGpred;
		public int predPG;
		public int lastPGpred;
		public bool zamochili;
		public bool big_trade;
		[XmlIgnore]
		public CPlayer vbras;
		public int fast_at;
		public int def_per;
		public int shot_long;
		public int avoid_tec;
		public bool folit;
		public bool shot3;
		public bool time_tyan;
		/// <summary>
		/// One slot per day, 182 in all; SetTraning and RemoveTraning index it directly, so day
		/// must be 0-181.
		/// </summary>
		public Trenirovka[] trningi;
		public DraftPick[] draftPicks;
		public bool sortedDraftPicks;
		public short place;
		public bool avaliable;
		public TradePack[] tradePacks;
		[XmlIgnore]
		public int g_points;
		/// <summary>
		/// Per-game counters, kept out of XML serialization like the rest of the g_ fields.
		/// </summary>
		[XmlIgnore]
		public int g_steals;
		[XmlIgnore]
		public int g_blocks;
		[XmlIgnore]
		public int g_assists;
		[XmlIgnore]
		public int g_turnov;
		[XmlIgnore]
		public int g_fgm;
		[XmlIgnore]
		public int g_fga;
		[XmlIgnore]
		public int g_ftm;
		[XmlIgnore]
		public int g_fta;
		[XmlIgnore]
		public int g_3pm;
		[XmlIgnore]
		public int g_3pa;
		[XmlIgnore]
		public int g_offReb;
		[XmlIgnore]
		public int g_defReb;
		[XmlIgnore]
		public int g_fouls;
		[XmlIgnore]
		public int g_timeouts;
		[XmlIgnore]
		public int quat_fouls;
		[XmlIgnore]
		public int fastbreak;
		[XmlIgnore]
		public CPlayer C;
		[XmlIgnore]
		public CPlayer defC;
		[XmlIgnore]
		public CPlayer PF;
		[XmlIgnore]
		public CPlayer defPF;
		[XmlIgnore]
		public CPlayer SF;
		[XmlIgnore]
		public CPlayer defSF;
		[XmlIgnore]
		public CPlayer SG;
		[XmlIgnore]
		public CPlayer defSG;
		[XmlIgnore]
		public CPlayer PG;
		[XmlIgnore]
		public CPlayer defPG;
		public int s_mp;
		public int s_magainst;
		public int s_mr;
		public int s_ma;
		public int s_ms;
		public int s_mb;
		public int s_mf;
		public int s_mt;
		public int s_mfgm;
		public int s_mfga;
		public int s_m3m;
		public int s_m3a;
		public int s_mftm;
		public int s_mfta;
		public int s_moffReb;
		public int s_mdefReb;
		public int s_fastb;
		public int p_mp;
		public int p_magainst;
		public int p_mr;
		public int p_ma;
		public int p_ms;
		public int p_mb;
		public int p_mf;
		public int p_mt;
		public int p_mfgm;
		public int p_mfga;
		public int p_m3m;
		public int p_m3a;
		public int p_mftm;
		public int p_mfta;
		public int p_moffReb;
		public int p_mdefReb;
		public int p_fastb;
		public int sp_mp;
		public int sp_mr;
		public int sp_ma;
		public int sp_ms;
		public int sp_mb;
		public int sp_mf;
		public int sp_mt;
		public int sp_mfgm;
		public int sp_mfga;
		public int sp_m3m;
		public int sp_m3a;
		public int sp_mftm;
		public int sp_mfta;
		public int sp_moffReb;
		public int sp_mdefReb;
		public string sp_mp_str;
		public string sp_mr_str;
		public string sp_ma_str;
		public string sp_ms_str;
		public string sp_mb_str;
		public string sp_mf_str;
		public string sp_mt_str;
		public string sp_mfgm_str;
		public string sp_mfga_str;
		public string sp_m3m_str;
		public string sp_m3a_str;
		public string sp_mftm_str;
		public string sp_mfta_str;
		public string sp_moffReb_str;
		public string sp_mdefReb_str;
		public int pp_mp;
		public int pp_mr;
		public int pp_ma;
		public int pp_ms;
		public int pp_mb;
		public int pp_mf;
		public int pp_mt;
		public int pp_mfgm;
		public int pp_mfga;
		public int pp_m3m;
		public int pp_m3a;
		public int pp_mftm;
		public int pp_mfta;
		public int pp_moffReb;
		public int pp_mdefReb;
		public string pp_mp_str;
		public string pp_mr_str;
		public string pp_ma_str;
		public string pp_ms_str;
		public string pp_mb_str;
		public string pp_mf_str;
		public string pp_mt_str;
		public string pp_mfgm_str;
		public string pp_mfga_str;
		public string pp_m3m_str;
		public string pp_m3a_str;
		public string pp_mftm_str;
		public string pp_mfta_str;
		public string pp_moffReb_str;
		public string pp_mdefReb_str;

		/// <summary>
		/// Allocates each array at its final fixed length: 15 roster slots, 10 staff, 182 training
		/// days, 6 draft picks and 2 stat entries. Only the posInfo entries are created here; every
		/// other array holds nulls until filled.
		/// </summary>
		public CTeam()
		{
			this.big_trade = false;
			this.sortedDraftPicks = false;
			this.budget_plus = 0.0;
			this.team_stats = new CStats[2];
			this.roster = new CPlayer[15];
			int i = 0;
			while (i < 15)
			{
				this.roster[i] = null;
				i++;
			}
			this.personal = new CPersonal[10];
			this.trningi = new Trenirovka[182];
			this.draftPicks = new DraftPick[6];
			this.tradeUpdate = 0;
			this.lodo_ind = 100;
			this.posInfo = new PosInfo[5];
			this.posInfo[0] = new PosInfo();
			this.posInfo[1] = new PosInfo();
			this.posInfo[2] = new PosInfo();
			this.posInfo[3] = new PosInfo();
			this.posInfo[4] = new PosInfo();
			this.posInfo[0].position = "PG";
			this.posInfo[1].position = "SG";
			this.posInfo[2].position = "SF";
			this.posInfo[3].position = "PF";
			this.posInfo[4].position = "C";
			this.s_magainst = 1000;
			this.p_magainst = 1000;
			this.Stad_places = 15000;
			this.next_stad_places = 0;
			this.zamochili = false;
			// All four tactic settings start at 3.
			this.def_per = 3;
			this.shot_long = 3;
			this.fast_at = 3;
			this.avoid_tec = 3;
			this.bot_headCoach = null;
		}

		private void dq()
		{
		}

		/// <summary>
		/// Scales budget_pl to millions; for example, 45,000,000 gives 45.0.
		/// </summary>
		public double Budget_pl()
		{
			double result = (double)this.budget_pl / 1000000.0;
			return result;
		}

		public double Budget()
		{
			double result = (double)this.budget / 1000000.0;
			return result;
		}

		/// <summary>
		/// Takes budget_pl in millions minus All_ContrD() and budget_plus; for example, budget_pl
		/// 50,000,000 with All_ContrD() 42.5 and budget_plus 1.5 gives 6.0. The result goes
		/// negative once commitments exceed the budget.
		/// </summary>
		public double free_budget()
		{
			double num = (double)this.budget_pl / 1000000.0 - this.All_ContrD() - this.budget_plus;
			return num;
		}

		/// <summary>
		/// When president is set, the league limit from CMyDoc.MyGame replaces the team's own
		/// budget_pl; otherwise this equals free_budget.
		/// </summary>
		public double real_free_budget()
		{
			double result;
			if (this.president)
			{
				result = CMyDoc.MyGame.limit - this.All_ContrD() - this.budget_plus;
			}
			else
			{
				result = this.free_budget();
			}
			return result;
		}

		/// <summary>
		/// Splits on president the same way as real_free_budget but subtracts Vse_ContrD() instead
		/// of All_ContrD(); the non-president branch repeats free_budget's formula with that one
		/// change.
		/// </summary>
		public double real_free_budgetB()
		{
			double result;
			if (this.president)
			{
				result = CMyDoc.MyGame.limit - this.Vse_ContrD() - this.budget_plus;
			}
			else
			{
				result = (double)this.budget_pl / 1000000.0 - this.Vse_ContrD() - this.budget_plus;
			}
			return result;
		}

		/// <summary>
		/// Counts null roster slots, so 15 means an empty roster and 0 a full one.
		/// </summary>
		public int FreeSpace()
		{
			int num = 0;
			int num2 = 0;
			while (num2 < 15)
			{
				if (this.roster[num2] == null)
				{
					num++;
				}
				num2++;
			}
			int result = num;
			return result;
		}

		public int FreeSpacePers()
		{
			int num = 0;
			int num2 = 0;
			while (num2 < 10)
			{
				if (this.personal[num2] == null)
				{
					num++;
				}
				num2++;
			}
			int result = num;
			return result;
		}

		/// <summary>
		/// Runs only when headCoach is false and bot_headCoach exists with tran of at least 80;
		/// otherwise existing sixth flags are left untouched.
		/// </summary>
		public void Sixthi(int year)
		{
			CTeam cTeam = this;
			if (!cTeam.headCoach)
			{
				if (cTeam.bot_headCoach != null)
				{
					if (cTeam.bot_headCoach.tran >= 80)
					{
						// Clears every flag first, so if no candidate qualifies below, the team
						// ends with no sixth man.
						int num = 0;
						while (num < 15)
						{
							if (cTeam.roster[num] != null && cTeam.roster[num].sixth)
							{
								cTeam.roster[num].sixth = false;
							}
							num++;
						}
						// Sums Overall() of slots 0-4; num2 / 5 below is their integer average, so
						// 81+79+77+80+84 = 401 gives 80.
						short num2 = 0;
						int num3 = 0;
						while (num3 < 5)
						{
							if (cTeam.roster[num3] != null)
							{
								num2 = (short)(num2 + cTeam.roster[num3].Overall());
							}
							num3++;
						}
						for (int num4 = 0; num4 < 15; num4++)
						{
							CPlayer cPlayer = cTeam.roster[num4];
							// Skips null slots and anyone with expir 0, years over 2, team_love
							// over 50, Overall under 75, or Overall more than 5 above the
							// starters' average; with an average of 80, an 85 passes and an 86 is
							// skipped.
							if (cPlayer == null || cPlayer.expir == 0 || cPlayer.years > 2 || cPlayer.team_love > 50 || cPlayer.Overall() < 75 || cPlayer.Overall() - 5 > num2 / 5)
							{
								continue;
							}
							// Reads the season stats at index year - first_year - 1, so that entry
							// must exist for every candidate reaching this point.
							string text = cPlayer.player_stats[year - cPlayer.first_year - 1].points_per_game_season();
							if (text == "0.0")
							{
								text = "0";
							}
							double num6 = double.Parse(text);
							// Takes the candidate's inside+avoid+fg minus 30; a compared starter
							// triggers the flag when his own sum exceeds it, so a candidate at 210
							// gives 180 and a starter at 181 qualifies.
							short num7 = (short)(cPlayer.inside + cPlayer.avoid + cPlayer.fg - 30);
							// Keeps only candidates averaging 15.0 to 20.9 points.
							if (num6 < 15.0 || num6 > 20.9)
							{
								continue;
							}
							bool flag = false;
							CPlayer cPlayer2;
							// amplua 1-5 maps to cases 0-4, and each case checks fixed starter
							// slots (1 checks slots 3-4, 2 checks 2-4, 3 checks 1-3, 4 checks 0-2,
							// 5 checks 0-1), skipping the candidate himself; any other amplua
							// leaves flag false.
							int num8 = cPlayer.amplua;
							num8--;
							switch (num8)
							{
								case 0:
									cPlayer2 = cTeam.roster[3];
									if (cPlayer2 != null && cPlayer2 != cPlayer && cPlayer2.inside + cPlayer2.fg + cPlayer2.avoid > num7)
									{
										flag = true;
									}
									cPlayer2 = cTeam.roster[4];
									if (cPlayer2 != null && cPlayer2 != cPlayer && cPlayer2.inside + cPlayer2.fg + cPlayer2.avoid > num7)
									{
										flag = true;
									}
									break;
								case 1:
									cPlayer2 = cTeam.roster[2];
									if (cPlayer2 != null && cPlayer2 != cPlayer && cPlayer2.inside + cPlayer2.fg + cPlayer2.avoid > num7)
									{
										flag = true;
									}
									cPlayer2 = cTeam.roster[3];
									if (cPlayer2 != null && cPlayer2 != cPlayer && cPlayer2.inside + cPlayer2.fg + cPlayer2.avoid > num7)
									{
										flag = true;
									}
									cPlayer2 = cTeam.roster[4];
									if (cPlayer2 != null && cPlayer2 != cPlayer && cPlayer2.inside + cPlayer2.fg + cPlayer2.avoid > num7)
									{
										flag = true;
									}
									break;
								case 2:
									cPlayer2 = cTeam.roster[1];
									if (cPlayer2 != null && cPlayer2 != cPlayer && cPlayer2.inside + cPlayer2.fg + cPlayer2.avoid > num7)
									{
										flag = true;
									}
									cPlayer2 = cTeam.roster[2];
									if (cPlayer2 != null && cPlayer2 != cPlayer && cPlayer2.inside + cPlayer2.fg + cPlayer2.avoid > num7)
									{
										flag = true;
									}
									cPlayer2 = cTeam.roster[3];
									if (cPlayer2 != null && cPlayer2 != cPlayer && cPlayer2.inside + cPlayer2.fg + cPlayer2.avoid > num7)
									{
										flag = true;
									}
									break;
								case 3:
									cPlayer2 = cTeam.roster[0];
									if (cPlayer2 != null && cPlayer2 != cPlayer && cPlayer2.inside + cPlayer2.fg + cPlayer2.avoid > num7)
									{
										flag = true;
									}
									cPlayer2 = cTeam.roster[1];
									if (cPlayer2 != null && cPlayer2 != cPlayer && cPlayer2.inside + cPlayer2.fg + cPlayer2.avoid > num7)
									{
										flag = true;
									}
									cPlayer2 = cTeam.roster[2];
									if (cPlayer2 != null && cPlayer2 != cPlayer && cPlayer2.inside + cPlayer2.fg + cPlayer2.avoid > num7)
									{
										flag = true;
									}
									break;
								case 4:
									cPlayer2 = cTeam.roster[0];
									if (cPlayer2 != null && cPlayer2 != cPlayer && cPlayer2.inside + cPlayer2.fg + cPlayer2.avoid > num7)
									{
										flag = true;
									}
									cPlayer2 = cTeam.roster[1];
									if (cPlayer2 != null && cPlayer2 != cPlayer && cPlayer2.inside + cPlayer2.fg + cPlayer2.avoid > num7)
									{
										flag = true;
									}
									break;
							}
							// The first flagged candidate wins and the loop stops, so at most one
							// player is marked before reorder() runs.
							if (flag)
							{
								cPlayer.sixth = true;
								cTeam.reorder();
								break;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Nulls the first slot holding this exact reference and leaves the gap in place; nothing
		/// happens if pl is not on the roster.
		/// </summary>
		public void CutPlayer(CPlayer pl)
		{
			int num = 0;
			while (num < 15)
			{
				if (this.roster[num] == pl)
				{
					this.roster[num] = null;
					break;
				}
				num++;
			}
		}

		/// <summary>
		/// Returns the eligible player whose Value_min() is the smallest still at or above dengi,
		/// the highest-valued one if none reaches dengi, or null if no player is eligible. Eligible
		/// means mustBeIn is -1 or this team's unic_num, and the position contains pos unless pos
		/// is "any".
		/// </summary>
		public CPlayer Podobrat_na_summu(int dengi, string pos)
		{
			// 36 is a sentinel for "no slot found", outside the 15 valid slots.
			int index = 36;
			CPlayer result = null;
			int i = 0;
			// avaliable marks players the sort below has not yet picked; it is reset to true for
			// everyone at the end, so any value it held before the call is lost.
			while (i < 15)
			{
				if (this.roster[i] != null)
				{
					this.roster[i].avaliable = true;
				}
				i++;
			}
			// Selection sort into array by descending Value_min(), marking each pick unavailable.
			// The comparison is strictly greater than a running maximum that starts at 0, so
			// players valued 0 or less never enter. Once a pass finds nobody, later passes find
			// nobody either, so filled entries are contiguous from index 0.
			CPlayer[] array = new CPlayer[15];
			int j = 0;
			while (j < 15)
			{
				int num = 0;
				index = 36;
				int k = 0;
				while (k < 15)
				{
					if (this.roster[k] != null)
					{
						if (this.roster[k].mustBeIn == -1 || this.roster[k].mustBeIn == this.unic_num)
						{
							if (pos == "any" || this.roster[k].position().Contains(pos))
							{
								if (this.roster[k].avaliable && this.roster[k].Value_min() > num)
								{
									num = this.roster[k].Value_min();
									index = k;
								}
							}
						}
					}
					k++;
				}
				if (index != 36)
				{
					array[j] = this.roster[index];
					array[j].avaliable = false;
				}
				j++;
			}
			// Walks down the sorted list to the first value below dengi and takes the entry before
			// it. With values 30, 20, 10 and dengi 15 it stops at 10 and returns 20; with dengi 40
			// it stops at index 0 and returns 30.
			int num2 = 0;
			while (num2 < 15)
			{
				if (array[num2] != null && array[num2].Value_min() < dengi)
				{
					if (num2 - 1 >= 0)
					{
						result = array[num2 - 1];
						break;
					}
					if (num2 == 0)
					{
						result = array[num2];
						break;
					}
				}
				// index now tracks the last filled entry for the fallback below.
				if (array[num2] != null)
				{
					index = num2;
				}
				num2++;
			}
			// Reached when every value is at least dengi, so the last and smallest one is
			// returned, such as 10 for dengi 5; index stays 36 only when the list is empty.
			if (result == null && index != 36 && array[index].Value_min() >= dengi)
			{
				result = array[index];
			}
			int k2 = 0;
			while (k2 < 15)
			{
				if (this.roster[k2] != null)
				{
					this.roster[k2].avaliable = true;
				}
				k2++;
			}
			return result;
		}

		/// <summary>
		/// Rebuilds posInfo counts and overall sums as the roster would look after trade tp:
		/// players tp reports as in the trade are left out, and up to five of the other side's
		/// buffered players are added. With tp null it reflects the current roster. pos1 and pos2
		/// feed separate counters, so a player listed PG then SG adds to PG's pos1 tally and SG's
		/// pos2 tally.
		/// </summary>
		public void UpdatePosInfo(TradePack tp)
		{
			int i = 0;
			while (i < 5)
			{
				this.posInfo[i].pos1count = 0;
				this.posInfo[i].pos2count = 0;
				this.posInfo[i].overall_1 = 0;
				this.posInfo[i].overall_2 = 0;
				i++;
			}
			for (int j = 0; j < 15; j++)
			{
				if (this.roster[j] != null && (tp == null || !tp.IfInTrade(this.roster[j])))
				{
					if (this.roster[j].pos1 == "C")
					{
						this.posInfo[4].pos1count++;
						this.posInfo[4].overall_1 += this.roster[j].Overall();
					}
					if (this.roster[j].pos1 == "PF")
					{
						this.posInfo[3].pos1count++;
						this.posInfo[3].overall_1 += this.roster[j].Overall();
					}
					if (this.roster[j].pos1 == "SF")
					{
						this.posInfo[2].pos1count++;
						this.posInfo[2].overall_1 += this.roster[j].Overall();
					}
					if (this.roster[j].pos1 == "SG")
					{
						this.posInfo[1].pos1count++;
						this.posInfo[1].overall_1 += this.roster[j].Overall();
					}
					if (this.roster[j].pos1 == "PG")
					{
						this.posInfo[0].pos1count++;
						this.posInfo[0].overall_1 += this.roster[j].Overall();
					}
					// pos2 is counted at most once. The trade block below runs whatever pos2
					// holds.
					if (this.roster[j].pos2 == "C")
					{
						this.posInfo[4].pos2count++;
						this.posInfo[4].overall_2 += this.roster[j].Overall();
					}
					else
					{
						if (this.roster[j].pos2 == "PF")
						{
							this.posInfo[3].pos2count++;
							this.posInfo[3].overall_2 += this.roster[j].Overall();
						}
						else
						{
							if (this.roster[j].pos2 == "SF")
							{
								this.posInfo[2].pos2count++;
								this.posInfo[2].overall_2 += this.roster[j].Overall();
							}
							else
							{
								if (this.roster[j].pos2 == "SG")
								{
									this.posInfo[1].pos2count++;
									this.posInfo[1].overall_2 += this.roster[j].Overall();
								}
								else
								{
									if (this.roster[j].pos2 == "PG")
									{
										this.posInfo[0].pos2count++;
										this.posInfo[0].overall_2 += this.roster[j].Overall();
									}
								}
							}
						}
					}
					// The proposer (predl) adds buffer_pl_otvet entries and the responder (otvet)
					// adds buffer_pl_predl entries at index j, so only buffer entries 0-4 are ever
					// read.
					if (j < 5 && tp != null)
					{
						if (this.unic_num == tp.predl && tp.buffer_pl_otvet[j] != null)
						{
							if (tp.buffer_pl_otvet[j].pos1 == "C")
							{
								this.posInfo[4].pos1count++;
								this.posInfo[4].overall_1 += tp.buffer_pl_otvet[j].Overall();
							}
							if (tp.buffer_pl_otvet[j].pos1 == "PF")
							{
								this.posInfo[3].pos1count++;
								this.posInfo[3].overall_1 += tp.buffer_pl_otvet[j].Overall();
							}
							if (tp.buffer_pl_otvet[j].pos1 == "SF")
							{
								this.posInfo[2].pos1count++;
								this.posInfo[2].overall_1 += tp.buffer_pl_otvet[j].Overall();
							}
							if (tp.buffer_pl_otvet[j].pos1 == "SG")
							{
								this.posInfo[1].pos1count++;
								this.posInfo[1].overall_1 += tp.buffer_pl_otvet[j].Overall();
							}
							if (tp.buffer_pl_otvet[j].pos1 == "PG")
							{
								this.posInfo[0].pos1count++;
								this.posInfo[0].overall_1 += tp.buffer_pl_otvet[j].Overall();
							}
							if (tp.buffer_pl_otvet[j].pos2 == "C")
							{
								this.posInfo[4].pos2count++;
								this.posInfo[4].overall_2 += tp.buffer_pl_otvet[j].Overall();
							}
							else
							{
								if (tp.buffer_pl_otvet[j].pos2 == "PF")
								{
									this.posInfo[3].pos2count++;
									this.posInfo[3].overall_2 += tp.buffer_pl_otvet[j].Overall();
								}
								else
								{
									if (tp.buffer_pl_otvet[j].pos2 == "SF")
									{
										this.posInfo[2].pos2count++;
										this.posInfo[2].overall_2 += tp.buffer_pl_otvet[j].Overall();
									}
									else
									{
										if (tp.buffer_pl_otvet[j].pos2 == "SG")
										{
											this.posInfo[1].pos2count++;
											this.posInfo[1].overall_2 += tp.buffer_pl_otvet[j].Overall();
										}
										else
										{
											if (tp.buffer_pl_otvet[j].pos2 == "PG")
											{
												this.posInfo[0].pos2count++;
												this.posInfo[0].overall_2 += tp.buffer_pl_otvet[j].Overall();
											}
										}
									}
								}
							}
						}
						else
						{
							if (this.unic_num == tp.otvet && tp.buffer_pl_predl[j] != null)
							{
								if (tp.buffer_pl_predl[j].pos1 == "C")
								{
									this.posInfo[4].pos1count++;
									this.posInfo[4].overall_1 += tp.buffer_pl_predl[j].Overall();
								}
								if (tp.buffer_pl_predl[j].pos1 == "PF")
								{
									this.posInfo[3].pos1count++;
									this.posInfo[3].overall_1 += tp.buffer_pl_predl[j].Overall();
								}
								if (tp.buffer_pl_predl[j].pos1 == "SF")
								{
									this.posInfo[2].pos1count++;
									this.posInfo[2].overall_1 += tp.buffer_pl_predl[j].Overall();
								}
								if (tp.buffer_pl_predl[j].pos1 == "SG")
								{
									this.posInfo[1].pos1count++;
									this.posInfo[1].overall_1 += tp.buffer_pl_predl[j].Overall();
								}
								if (tp.buffer_pl_predl[j].pos1 == "PG")
								{
									this.posInfo[0].pos1count++;
									this.posInfo[0].overall_1 += tp.buffer_pl_predl[j].Overall();
								}
								if (tp.buffer_pl_predl[j].pos2 == "C")
								{
									this.posInfo[4].pos2count++;
									this.posInfo[4].overall_2 += tp.buffer_pl_predl[j].Overall();
								}
								else
								{
									if (tp.buffer_pl_predl[j].pos2 == "PF")
									{
										this.posInfo[3].pos2count++;
										this.posInfo[3].overall_2 += tp.buffer_pl_predl[j].Overall();
									}
									else
									{
										if (tp.buffer_pl_predl[j].pos2 == "SF")
										{
											this.posInfo[2].pos2count++;
											this.posInfo[2].overall_2 += tp.buffer_pl_predl[j].Overall();
										}
										else
										{
											if (tp.buffer_pl_predl[j].pos2 == "SG")
											{
												this.posInfo[1].pos2count++;
												this.posInfo[1].overall_2 += tp.buffer_pl_predl[j].Overall();
											}
											else
											{
												if (tp.buffer_pl_predl[j].pos2 == "PG")
												{
													this.posInfo[0].pos2count++;
													this.posInfo[0].overall_2 += tp.buffer_pl_predl[j].Overall();
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Assigns this team's defenders to aw's five players, first position to position, then
		/// through a chain of swaps between neighbouring positions (C/PF, PF/SF, SF/SG, SG/PG) when
		/// an attacker outclasses his defender and the neighbouring defender can cover him. Each
		/// swap updates both this team's def fields and aw's pers_def so the two stay consistent.
		/// </summary>
		public void Def_matchUp(CTeam aw)
		{
			this.defC = this.C;
			aw.C.pers_def = this.defC;
			this.defPF = this.PF;
			aw.PF.pers_def = this.defPF;
			this.defSF = this.SF;
			aw.SF.pers_def = this.defSF;
			this.defSG = this.SG;
			aw.SG.pers_def = this.defSG;
			this.defPG = this.PG;
			aw.PG.pers_def = this.defPG;
			// A swap triggers when the attacker's (fg+inside)/2 beats his defender's defAw, or his
			// hard or speed is more than 9 above the defender's; fg 80 and inside 70 give 75,
			// which beats a defAw of 72. The neighbouring defender must also be within 9 on
			// rost2() and hard, and the displaced defender within 9 on speed of the player he
			// takes over.
			if (((aw.C.fg + aw.C.inside) / 2 > this.defC.defAw || aw.C.hard > this.defC.hard + 9 || aw.C.speed > this.defC.speed + 9) && this.defPF.rost2() + 9 > aw.C.rost2() && this.defPF.hard + 9 > aw.C.hard && this.defC.speed + 9 > aw.PF.speed)
			{
				CPlayer cPlayer = this.defC;
				aw.C.pers_def = this.defPF;
				this.defC = aw.C.pers_def;
				aw.PF.pers_def = cPlayer;
				this.defPF = cPlayer;
			}
			// Each pair is tested twice and each test toggles the pair, so when both pass, the
			// pair ends in its first matchup. The tests run in order and see earlier swaps, so one
			// defender can move more than one position along the chain.
			if (((aw.PF.fg + aw.PF.inside) / 2 > this.PF.defAw || aw.PF.hard > this.defPF.hard + 9 || aw.PF.speed > this.defPF.speed + 9) && this.defC.hard + 9 > aw.PF.hard && this.defPF.rost2() + 9 > aw.C.rost2() && this.defC.speed + 9 > aw.PF.speed)
			{
				CPlayer cPlayer = this.defC;
				aw.C.pers_def = this.defPF;
				this.defC = aw.C.pers_def;
				aw.PF.pers_def = cPlayer;
				this.defPF = cPlayer;
			}
			if (((aw.PF.fg + aw.PF.inside) / 2 > this.PF.defAw || aw.PF.hard > this.defPF.hard + 9 || aw.PF.speed > this.defPF.speed + 9) && this.defSF.rost2() + 9 > aw.PF.rost2() && this.defSF.hard + 9 > aw.PF.hard && this.defPF.speed + 9 > aw.SF.speed)
			{
				CPlayer cPlayer = this.defPF;
				aw.PF.pers_def = this.defSF;
				this.defPF = aw.PF.pers_def;
				aw.SF.pers_def = cPlayer;
				this.defSF = cPlayer;
			}
			if (((aw.SF.fg + aw.SF.inside) / 2 > this.SF.defAw || aw.SF.hard > this.defSF.hard + 9 || aw.SF.speed > this.defSF.speed + 9) && this.defPF.hard + 9 > aw.SF.hard && this.defSF.rost2() + 9 > aw.PF.rost2() && this.defPF.speed + 9 > aw.SF.speed)
			{
				CPlayer cPlayer = this.defPF;
				aw.PF.pers_def = this.defSF;
				this.defPF = aw.PF.pers_def;
				aw.SF.pers_def = cPlayer;
				this.defSF = cPlayer;
			}
			if (((aw.SF.fg + aw.SF.inside) / 2 > this.SF.defAw || aw.SF.hard > this.defSF.hard + 9 || aw.SF.speed > this.defSF.speed + 9) && this.defSG.rost2() + 9 > aw.SF.rost2() && this.defSG.hard + 9 > aw.SF.hard && this.defSF.speed + 9 > aw.SG.speed)
			{
				CPlayer cPlayer = this.defSF;
				aw.SF.pers_def = this.defSG;
				this.defSF = aw.SF.pers_def;
				aw.SG.pers_def = cPlayer;
				this.defSG = cPlayer;
			}
			if (((aw.SG.fg + aw.SG.inside) / 2 > this.SG.defAw || aw.SG.hard > this.defSG.hard + 9 || aw.SG.speed > this.defSG.speed + 9) && this.defSF.hard + 9 > aw.SG.hard && this.defSG.rost2() + 9 > aw.SF.rost2() && this.defSF.speed + 9 > aw.SG.speed)
			{
				CPlayer cPlayer = this.defSF;
				aw.SF.pers_def = this.defSG;
				this.defSF = aw.SF.pers_def;
				aw.SG.pers_def = cPlayer;
				this.defSG = cPlayer;
			}
			if (((aw.SG.fg + aw.SG.inside) / 2 > this.SG.defAw || aw.SG.hard > this.defSG.hard + 9 || aw.SG.speed > this.defSG.speed + 9) && this.defPG.rost2() + 9 > aw.SG.rost2() && this.defPG.hard + 9 > aw.SG.hard && this.defSG.speed + 9 > aw.PG.speed)
			{
				CPlayer cPlayer = this.defSG;
				aw.SG.pers_def = this.defPG;
				this.defSG = aw.SG.pers_def;
				aw.PG.pers_def = cPlayer;
				this.defPG = cPlayer;
			}
			if (((aw.PG.fg + aw.PG.inside) / 2 > this.PG.defAw || aw.PG.hard > this.defPG.hard + 9 || aw.PG.speed > this.defPG.speed + 9) && this.defSG.hard + 9 > aw.PG.hard && this.defPG.rost2() + 9 > aw.SG.rost2() && this.defSG.speed + 9 > aw.PG.speed)
			{
				CPlayer cPlayer = this.defSG;
				aw.SG.pers_def = this.defPG;
				this.defSG = aw.SG.pers_def;
				aw.PG.pers_def = cPlayer;
				this.defPG = cPlayer;
			}
		}

		/// <summary>
		/// Overwrites whatever that day held with a fresh Trenirovka.
		/// </summary>
		public void SetTraning(int day)
		{
			this.trningi[day] = new Trenirovka();
		}

		/// <summary>
		/// Disposes the entry only when it implements IDisposable, then clears the slot; an already
		/// empty slot just stays null.
		/// </summary>
		public void RemoveTraning(int day)
		{
			IDisposable disposable = this.trningi[day] as IDisposable;
			if (disposable != null)
			{
				disposable.Dispose();
			}
			this.trningi[day] = null;
		}
	}
}
