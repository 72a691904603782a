/*
 * Runs a team's daily training, keeps its draft-pick and trade-pack arrays, applies end-of-season
 * potential bonuses, and answers a few roster and starter questions. Traning walks the first 15
 * roster slots, updates stamina and progress counters, posts one summary through MessageAdd, and
 * then clears that day's session. Draft picks and trade packs sit in arrays that may contain null
 * holes: adding fills the first hole or grows the array by one, and removing disposes the entry
 * and leaves a hole. Every change to the picks clears sortedDraftPicks, so that ReorderDraftPicks
 * compacts and sorts the picks again on its next call. Several methods assume that C, PF, SF, SG
 * and PG are all set.
 */
namespace TBM2010;

using System;
using System.CodeDom.Compiler;
using System.Windows.Forms;
using System.Xml.Serialization;

using Microsoft.VisualC;


public partial class CTeam : IDisposable
{
	/// <summary>
	/// Applies the session stored in trningi[day] to every filled slot among the first 15, then
	/// posts one summary message. numop counts the rating points the team gained, and numpl counts
	/// the players who gained at least one point. Each of the four groups (offence, defence,
	/// technique, fitness) trains only when the player's matching potential is above zero.
	/// </summary>
	public void Traning(int day)
	{
		Trenirovka trenirovka = this.trningi[day];
		short numop = (short)0;
		short numpl = (short)0;
		for (int k = 0; k < 15; k++)
		{
			if (!(this.roster[k] == null))
			{
				bool flag2 = false;
				bool flag3 = false;
				// Stamina drops by (GetTotal() + 100 - fat) / 2 and the next check floors it at
				// fat. For example, GetTotal() 40 and fat 60 remove 40 points. fat is read here,
				// before any fitness gain in this pass.
				roster[k].stamina = (short)((int)roster[k].stamina - (int)(trenirovka.GetTotal() + 100 - roster[k].fat) / 2);
				if ((int)roster[k].stamina < (int)roster[k].fat)
				{
					roster[k].stamina = roster[k].fat;
				}
				if (roster[k].offpot > 0)
				{
					// Each session adds percent × head coach tran × flair / 10000 to every counter
					// in the group. For example, 50 × 80 × 50 / 10000 = 20, so a counter starting
					// at 0 reaches 100 on the fifth session. The rating rises by one only once a
					// counter reaches 100.
					short num = (short)(trenirovka.off_tran_percent * bot_headCoach.tran * roster[k].flair / 10000);
					roster[k].tr_inside = (short)(roster[k].tr_inside + num);
					if ((int)roster[k].tr_inside >= 100)
					{
						numop = (short)((int)numop + 1);
						flag3 = true;
						roster[k].inside = (short)(roster[k].inside + 1);
					}
					roster[k].tr_fg = (short)(roster[k].tr_fg + num);
					if ((int)roster[k].tr_fg >= 100)
					{
						numop = (short)((int)numop + 1);
						flag3 = true;
						roster[k].fg = (short)(roster[k].fg + 1);
					}
					roster[k].tr_n3pts = (short)(roster[k].tr_n3pts + num);
					if ((int)roster[k].tr_n3pts >= 100)
					{
						numop = (short)((int)numop + 1);
						flag3 = true;
						roster[k].n3pts = (short)(roster[k].n3pts + 1);
					}
					roster[k].tr_ft = (short)(roster[k].tr_ft + num);
					if ((int)roster[k].tr_ft >= 100)
					{
						numop = (short)((int)numop + 1);
						flag3 = true;
						roster[k].ft = (short)(roster[k].ft + 1);
					}
					roster[k].tr_dunk = (short)(roster[k].tr_dunk + num);
					if ((int)roster[k].tr_dunk >= 100)
					{
						numop = (short)((int)numop + 1);
						flag3 = true;
						roster[k].dunk = (short)(roster[k].dunk + 1);
					}
					roster[k].tr_offReb = (short)(roster[k].tr_offReb + num);
					if ((int)roster[k].tr_offReb >= 100)
					{
						numop = (short)((int)numop + 1);
						flag3 = true;
						roster[k].offReb = (short)(roster[k].offReb + 1);
					}
					flag2 = true;
				}
				if (roster[k].defpot > 0)
				{
					short num = (short)(trenirovka.def_tran_percent * bot_headCoach.tran * roster[k].flair / 10000);
					roster[k].tr_defReb = (short)(roster[k].tr_defReb + num);
					if ((int)roster[k].tr_defReb >= 100)
					{
						numop = (short)((int)numop + 1);
						flag3 = true;
						roster[k].defReb = (short)(roster[k].defReb + 1);
					}
					roster[k].tr_posit = (short)(roster[k].tr_posit + num);
					if ((int)roster[k].tr_posit >= 100)
					{
						numop = (short)((int)numop + 1);
						flag3 = true;
						roster[k].posit = (short)(roster[k].posit + 1);
					}
					roster[k].tr_block = (short)(roster[k].tr_block + num);
					if ((int)roster[k].tr_block >= 100)
					{
						numop = (short)((int)numop + 1);
						flag3 = true;
						roster[k].block = (short)(roster[k].block + 1);
					}
					roster[k].tr_steal = (short)(roster[k].tr_steal + num);
					if ((int)roster[k].tr_steal >= 100)
					{
						numop = (short)((int)numop + 1);
						flag3 = true;
						roster[k].steal = (short)(roster[k].steal + 1);
					}
					roster[k].tr_defAw = (short)(roster[k].tr_defAw + num);
					if ((int)roster[k].tr_defAw >= 100)
					{
						numop = (short)((int)numop + 1);
						flag3 = true;
						roster[k].defAw = (short)(roster[k].defAw + 1);
					}
					flag2 = true;
				}
				if (roster[k].tecpot > 0)
				{
					short num = (short)(trenirovka.tec_tran_percent * bot_headCoach.tran * roster[k].flair / 10000);
					roster[k].tr_drib = (short)(roster[k].tr_drib + num);
					if ((int)roster[k].tr_drib >= 100)
					{
						numop = (short)((int)numop + 1);
						flag3 = true;
						roster[k].drib = (short)(roster[k].drib + 1);
					}
					roster[k].tr_pass = (short)(roster[k].tr_pass + num);
					if ((int)roster[k].tr_pass >= 100)
					{
						numop = (short)((int)numop + 1);
						flag3 = true;
						roster[k].pass = (short)(roster[k].pass + 1);
					}
					roster[k].tr_passCre = (short)(roster[k].tr_passCre + num);
					if ((int)roster[k].tr_passCre >= 100)
					{
						numop = (short)((int)numop + 1);
						flag3 = true;
						roster[k].passCre = (short)(roster[k].passCre + 1);
					}
					roster[k].tr_avoid = (short)(roster[k].tr_avoid + num);
					if ((int)roster[k].tr_avoid >= 100)
					{
						numop = (short)((int)numop + 1);
						flag3 = true;
						roster[k].avoid = (short)(roster[k].avoid + 1);
					}
					roster[k].tr_dunkCre = (short)(roster[k].tr_dunkCre + num);
					if ((int)roster[k].tr_dunkCre >= 100)
					{
						numop = (short)((int)numop + 1);
						flag3 = true;
						roster[k].dunkCre = (short)(roster[k].dunkCre + 1);
					}
					flag2 = true;
				}
				if (roster[k].phipot > 0)
				{
					// The fitness group also advances tr_fat, so fat, which is the stamina floor
					// used above, can rise.
					short num = (short)(trenirovka.fit_tran_percent * bot_headCoach.tran * roster[k].flair / 10000);
					roster[k].tr_speed = (short)(roster[k].tr_speed + num);
					if ((int)roster[k].tr_speed >= 100)
					{
						numop = (short)((int)numop + 1);
						flag3 = true;
						roster[k].speed = (short)(roster[k].speed + 1);
					}
					roster[k].tr_jump = (short)(roster[k].tr_jump + num);
					if ((int)roster[k].tr_jump >= 100)
					{
						numop = (short)((int)numop + 1);
						flag3 = true;
						roster[k].jump = (short)(roster[k].jump + 1);
					}
					roster[k].tr_hard = (short)(roster[k].tr_hard + num);
					if ((int)roster[k].tr_hard >= 100)
					{
						numop = (short)((int)numop + 1);
						flag3 = true;
						roster[k].hard = (short)(roster[k].hard + 1);
					}
					roster[k].tr_agil = (short)(roster[k].tr_agil + num);
					if ((int)roster[k].tr_agil >= 100)
					{
						numop = (short)((int)numop + 1);
						flag3 = true;
						roster[k].agil = (short)(roster[k].agil + 1);
					}
					roster[k].tr_fat = (short)(roster[k].tr_fat + num);
					if ((int)roster[k].tr_fat >= 100)
					{
						numop = (short)((int)numop + 1);
						flag3 = true;
						roster[k].fat = (short)(roster[k].fat + 1);
					}
					flag2 = true;
				}
				// Prover_Rat and Training_Exp run only for players who trained in at least one
				// group. A player counts toward numpl only if some rating actually rose.
				if (flag2)
				{
					this.roster[k].Prover_Rat();
					this.roster[k].Training_Exp();
					if (flag3)
					{
						numpl = (short)((int)numpl + 1);
					}
				}
			}
		}
		bool engVersion = CMyDoc.MyGame.eng;
		// With no points gained, the message says progress was made without any visible change;
		// otherwise the message reports numop ratings over numpl players.
		if (numop == 0)
		{
			string _mess0;
			string _title0;
			string _mess;
			if (!engVersion)
			{
				_mess0 = "В результате проведённой тренировки никто из игроков не улучшил своих навыков явно, однако прогресс имеет место. Подробности в личных досье игроков";
			}
			else
			{
				_mess0 = "As a result of the spent training nobody improved the skills obviously, however, progress occurs. Check up personal files of your players for details";
			}
			if (!engVersion)
			{
				_title0 = "Помощник тренера";
			}
			else
			{
				_title0 = "Coach assistant";
			}
			if (!engVersion)
			{
				_mess = "Тренировки";
			}
			else
			{
				_mess = "Trainings";
			}
			CMyDoc.MyGame.MessageAdd(_mess, _title0, _mess0);
		}
		else
		{
			// Picks the Russian ending for the player count: 1, 2–4 and 7–8 each get their own
			// form, and every other count keeps the default. The English text ignores these and
			// always uses " players".
			string _tr = "-ти игроков";
			if (numpl == 1)
			{
				_tr = "-го игрока";
			}
			if ((int)numpl > 1 && (int)numpl < 5)
			{
				_tr = "-х игроков";
			}
			if (numpl == 7 || numpl == 8)
			{
				_tr = "-ми игроков";
			}
			if (engVersion)
			{
				_tr = " players";
			}
			string _pl = " характеристик были улучшены у ";
			if (engVersion)
			{
				_pl = " ratings have been improved at ";
			}
			// The noun form for the rating count follows its last digit only below 5 or above 20,
			// so 11–14 keep the plural default. For example, 21 gives the singular phrase and 23
			// gives the 2–4 form.
			if (numop < 5 || numop > 20)
			{
				if (numop % 10 == 1)
				{
					string _pl2;
					if (!engVersion)
					{ 
						_pl2 = " характеристика была улучшена у ";
					}
					else
					{ 
						_pl2 = " rating has been improved at ";
					}
					_pl = _pl2;
				}
				if (numop % 10 == 2 || numop % 10 == 3 || numop % 10 == 4)
				{
					string _pl3;
					if (!engVersion)
					{
						_pl3 = " характеристики были улучшены у ";
					}
					else
					{
						_pl3 = " ratings have been improved at ";
					}
					_pl = _pl3;
				}
			}
			string _tra;
			if (!engVersion)
			{
				_tra = ". Подробности в личных досье игроков.";
			}
			else
			{
				_tra = ". Check up personal files of your players for details";
			}
			short _nc = numpl;
			short _nts = numop;
			string _mes0;
			if (!engVersion)
			{
				_mes0 = "В результате проведённой тренировки ";
			}
			else
			{
				_mes0 = "As a result of the spent training ";
			}
			string _title1;
			if (!engVersion)
			{
				_title1 = "Помощник тренера";
			}
			else
			{
				_title1 = "Coach assistant";
			}
			string _mess1;
			if (!engVersion)
			{
				_mess1 = "Тренировки";
			}
			else
			{
				_mess1 = "Trainings";
			}
			// The body joins the prefix, numop, the rating phrase, numpl, the player phrase and
			// the closing hint in that order, so each phrase carries its own leading space.
			CMyDoc.MyGame.MessageAdd(_mess1, _title1, string.Concat(new string[]
			{
				_mes0,
				_nts.ToString(),
				_pl,
				_nc.ToString(),
				_tr,
				_tra
			}));
		}
		// Runs after the roster loop, which read trningi[day] at the top, and clears the calendar
		// flag before RemoveTraning drops the session.
		CMyDoc.MyGame.match_days[day].trenirovochka = false;
		this.RemoveTraning(day);
	}

	/// <summary>
	/// Stores dp in the first null slot of draftPicks and grows the array by one only when there is
	/// no such slot. 1000 marks "no free slot". Every insert clears sortedDraftPicks so that the
	/// next ReorderDraftPicks call sorts again. draftPicks must already exist.
	/// </summary>
	public void AddDraftPick(DraftPick dp)
	{
		sortedDraftPicks = false;
		short freeIndex = 1000;
		for (int i = 0; i < draftPicks.Length; i++)
		{
			if (draftPicks[i] == null)
			{
				freeIndex = (short)i;
				break;
			}
		}
		if (freeIndex != 1000)
		{
			draftPicks[(int)freeIndex] = dp;
		}
		else
		{
			freeIndex = (short)draftPicks.Length;
			DraftPick[] dps = new DraftPick[draftPicks.Length + 1];
			for (int i = 0; i < draftPicks.Length; i++)
			{
				dps[i] = draftPicks[i];
			}
			draftPicks = null;
			draftPicks = dps;
			draftPicks[(int)freeIndex] = dp;
		}
	}

	/// <summary>
	/// Disposes and nulls every pick of the given year. This leaves holes that AddDraftPick can
	/// refill or that ReorderDraftPicks compacts away.
	/// </summary>
	public void RemoveDraftPicks(int year)
	{
		for (int i = 0; i < draftPicks.Length; i++)
		{
			if (draftPicks[i] != null && draftPicks[i].year == year)
			{
				((IDisposable)draftPicks[i]).Dispose();
				draftPicks[i] = null;
			}
		}
		sortedDraftPicks = false;
	}

	/// <summary>
	/// Compacts draftPicks and sorts it by year, then round, then team, all ascending. Does nothing
	/// while sortedDraftPicks is set.
	/// </summary>
	public void ReorderDraftPicks()
	{
		if (sortedDraftPicks)
		{
			return;
		}
		short dters = 0;
		for (int i = 0; i < draftPicks.Length; i++)
		{
			if (draftPicks[i] != null)
			{
				dters = (short)(dters + 1);
			}
		}
		// With no picks at all, the array is left unchanged and the flag stays false, so the next
		// call counts the picks again.
		if (dters != 0)
		{
			// Copies the picks into an array of exactly dters entries, keeping their relative
			// order, so the comparisons below never meet null.
			if ((int)dters != draftPicks.Length)
			{
				DraftPick[] dps = new DraftPick[(int)dters];
				short pos = 0;
				for (int i = 0; i < draftPicks.Length; i++)
				{
					if (draftPicks[i] != null)
					{
						dps[(int)pos] = draftPicks[i];
						pos = (short)(pos + 1);
					}
				}
				draftPicks = null;
				draftPicks = dps;
			}
			// Bubble sort: each pass swaps out-of-order neighbours, and the outer loop stops after
			// a pass with no swap. For example, (2011,1), (2010,2), (2010,1) need two passes with
			// swaps plus one clean pass.
			for (int i = 0; i < draftPicks.Length; i++)
			{
				bool sorted = true;
				//НАЧАЛО ПУЗЫРЬКА
				for (int j = 0; j < draftPicks.Length - 1; j++)
				{
					if (draftPicks[j].year > draftPicks[j + 1].year || (draftPicks[j].year == draftPicks[j + 1].year && draftPicks[j].round > draftPicks[j + 1].round) || (draftPicks[j].year == draftPicks[j + 1].year && draftPicks[j].round == draftPicks[j + 1].round && draftPicks[j].team > draftPicks[j + 1].team))
					{
						DraftPick boo = draftPicks[j];
						draftPicks[j] = draftPicks[j + 1];
						draftPicks[j + 1] = boo;
						sorted = false;
					}
				}
				//КОНЕЧ ПУЗЫРЬКА
				if (sorted)
				{
					break;
				}
			}
			sortedDraftPicks = true;
		}
	}

	public bool PredlozhitTrade(TradePack tp)
	{
		return true;
	}

	/// <summary>
	/// Calls tp.AddToTeam() before storing tp. It then puts tp in the first null slot, creates the
	/// array when it is absent, and grows the array by one only when it is full.
	/// </summary>
	public void AddTP(TradePack tp)
	{
		tp.AddToTeam();
		if (tradePacks == null)
		{
			tradePacks = new TradePack[1];
			tradePacks[0] = tp;
		}
		else
		{
			for (int i = 0; i < tradePacks.Length; i++)
			{
				if (tradePacks[i] == null)
				{
					tradePacks[i] = tp;
					return;
				}
			}
			Array.Resize<TradePack>(ref tradePacks, tradePacks.Length + 1);
			tradePacks[tradePacks.Length - 1] = tp;
		}
	}

	/// <summary>
	/// Cancels the trade, then disposes and nulls the slot that holds tp, matched by reference.
	/// AddTP reuses the hole. tradePacks must be non-null here.
	/// </summary>
	public void DeleteTP(TradePack tp)
	{
		tp.CancelTrade();
		for (int i = 0; i < tradePacks.Length; i++)
		{
			if (object.ReferenceEquals(tradePacks[i], tp))
			{
				((IDisposable)tradePacks[i]).Dispose();
				tradePacks[i] = null;
				break;
			}
		}
	}

	/// <summary>
	/// End-of-season adjustment for players whose Overall is above 79. It may raise their
	/// potentials, and through ForAllPlus it rewards standing out from the team's average rating
	/// and from teammates' per-game output. year - establish and year - first_year must index
	/// existing stats entries.
	/// </summary>
	public void SeasonBonuses(int year)
	{
		int wii = decimal.ToInt32(this.av_rat());
		int teamrat = 0;
		int teampls = 0;
		// wpp is the win–loss margin; for example, 50–32 gives 18. It sets both the bonus and the
		// size of each potential step.
		int wpp = this.team_stats[year - this.establish].wins - this.team_stats[year - this.establish].loses;
		// teamrat / teampls averages the per-game Season_total over players who appeared. The
		// later division runs only for a player with games, and that player was counted here, so
		// teampls is at least 1 whenever it divides.
		for (int i = 0; i < 15; i++)
		{
			if (this.roster[i] != null && this.roster[i].player_stats[year - (int)this.roster[i].first_year].games != 0)
			{
				teamrat += this.roster[i].player_stats[year - (int)this.roster[i].first_year].Season_total() / this.roster[i].player_stats[year - (int)this.roster[i].first_year].games;
				teampls++;
			}
		}
		for (int i = 0; i < 15; i++)
		{
			if (this.roster[i] != null)
			{
				int Ovr = this.roster[i].Overall();
				if (Ovr > 79)
				{
					// Worked example: wpp 20, expir 3, amplua 2 and Overall 82 give expec 55 and
					// bonus 20 - 3 + 6 = 23. A per-game total of 30 then raises expec to 85.
					int bonus = wpp - (int)this.roster[i].expir;
					int expec = 50;
					// amplua above 3 costs 5 points and keeps expec at 50. amplua 1 keeps 50 and
					// still adds 3. Any other value raises expec to 55, or to 60 when Overall is
					// above 84.
					if ((int)this.roster[i].amplua > 3)
					{
						bonus -= 5;
					}
					else
					{
						if ((int)this.roster[i].amplua != 1)
						{
							if (Ovr > 84)
							{
								expec = 60;
							}
							else
							{
								expec = 55;
							}
						}
						bonus += (int)(this.roster[i].amplua * 3);
					}
					int gams = (int)this.roster[i].player_stats[year - (int)this.roster[i].first_year].games;
					if (gams != 0)
					{
						expec += (int)this.roster[i].player_stats[year - (int)this.roster[i].first_year].Season_total() / gams;
					}
					// On a losing record, the shortfall expec + bonus - Overall becomes the bonus.
					// Otherwise, a player whose Overall already beats expec gets nothing. In the
					// example above the record is winning and 85 is not below 82, so bonus stays
					// 23.
					if ((int)this.team_stats[year - this.establish].wins < (int)this.team_stats[year - this.establish].loses && expec + bonus > Ovr)
					{
						bonus = expec + bonus - Ovr;
					}
					else if (expec != 0 && expec < Ovr)
					{
						bonus = 0;
					}
					// The bonus is spread over the defence, offence, technique, physical and
					// mental potentials in that order. Each step is (1 - groupOvr/99) × wpp,
					// truncated, and any overshoot is taken back so that the total added equals
					// the bonus. For example, defOvr 70 and wpp 20 give 5, leaving 18 for offence.
					// With a losing record wpp is negative, so each step lowers the potential and
					// the bonus stays positive through all five groups.
					if (bonus > 0)
					{
						if (bonus > 0)
						{
							expec = unchecked((int)((1.0 - (double)this.roster[i].defOvr() / 99.0) * (double)wpp));
							this.roster[i].defpot = (short)((int)this.roster[i].defpot + expec);
							bonus -= expec;
							if (bonus < 0)
							{
								this.roster[i].defpot = (short)((int)this.roster[i].defpot + bonus);
							}
						}
						if (bonus > 0)
						{
							expec = unchecked((int)((1.0 - (double)this.roster[i].offOvr() / 99.0) * (double)wpp));
							this.roster[i].offpot = (short)((int)this.roster[i].offpot + expec);
							bonus -= expec;
							if (bonus < 0)
							{
								this.roster[i].offpot = (short)((int)this.roster[i].offpot + bonus);
							}
						}
						if (bonus > 0)
						{
							expec = unchecked((int)((1.0 - (double)this.roster[i].tecOvr() / 99.0) * (double)wpp));
							this.roster[i].tecpot = (short)((int)this.roster[i].tecpot + expec);
							bonus -= expec;
							if (bonus < 0)
							{
								this.roster[i].tecpot = (short)((int)this.roster[i].tecpot + bonus);
							}
						}
						if (bonus > 0)
						{
							expec = unchecked((int)((1.0 - (double)this.roster[i].phiOvr() / 99.0) * (double)wpp));
							this.roster[i].phipot = (short)((int)this.roster[i].phipot + expec);
							bonus -= expec;
							if (bonus < 0)
							{
								this.roster[i].phipot = (short)((int)this.roster[i].phipot + bonus);
							}
						}
						if (bonus > 0)
						{
							expec = unchecked((int)((1.0 - (double)this.roster[i].menOvr() / 99.0) * (double)wpp));
							this.roster[i].menpot = (short)((int)this.roster[i].menpot + expec);
							bonus -= expec;
							if (bonus < 0)
							{
								this.roster[i].menpot = (short)((int)this.roster[i].menpot + bonus);
							}
						}
					}
					// Overall() is called again here instead of reusing Ovr. Any excess over wii,
					// the team average truncated to an integer, goes to ForAllPlus.
					if ((int)this.roster[i].Overall() > wii)
					{
						this.roster[i].ForAllPlus((int)(this.roster[i].Overall() - wii));
					}
					// A player with games gets the amount by which his per-game Season_total beats
					// the team's per-game average; for example, 30 against 24 adds 6.
					if (this.roster[i].player_stats[year - (int)this.roster[i].first_year].games != 0 && this.roster[i].player_stats[year - (int)this.roster[i].first_year].Season_total() / this.roster[i].player_stats[year - (int)this.roster[i].first_year].games > teamrat / teampls)
					{
						this.roster[i].ForAllPlus((int)(this.roster[i].player_stats[year - (int)this.roster[i].first_year].Season_total() / this.roster[i].player_stats[year - (int)this.roster[i].first_year].games - teamrat / teampls));
					}
					this.roster[i].Prover_Rat();
				}
			}
		}
	}


	/// <summary>
	/// Rebuilds personal as a new 10-slot array grouped by role: offence, defence, technique and
	/// fitness coaches, then psychologist, doctor and scout. Each group keeps its old order. A
	/// member with none of these flags is not copied, and a member with several flags is copied
	/// into each matching group.
	/// </summary>
	public void uporyadochit_perc()
	{
		int m = 0;
		CPersonal[] poz = new CPersonal[10];
		for (int i = 0; i < 10; i++)
		{
			if (this.personal[i] != null && this.personal[i].off_tren)
			{
				poz[m] = this.personal[i];
				m++;
			}
		}
		for (int i = 0; i < 10; i++)
		{
			if (this.personal[i] != null && this.personal[i].def_tren)
			{
				poz[m] = this.personal[i];
				m++;
			}
		}
		for (int i = 0; i < 10; i++)
		{
			if (this.personal[i] != null && this.personal[i].tec_tren)
			{
				poz[m] = this.personal[i];
				m++;
			}
		}
		for (int i = 0; i < 10; i++)
		{
			if (this.personal[i] != null && this.personal[i].fit_tren)
			{
				poz[m] = this.personal[i];
				m++;
			}
		}
		for (int i = 0; i < 10; i++)
		{
			if (this.personal[i] != null && this.personal[i].psyholog)
			{
				poz[m] = this.personal[i];
				m++;
			}
		}
		for (int i = 0; i < 10; i++)
		{
			if (this.personal[i] != null && this.personal[i].doctor)
			{
				poz[m] = this.personal[i];
				m++;
			}
		}
		for (int i = 0; i < 10; i++)
		{
			if (this.personal[i] != null && this.personal[i].scout)
			{
				poz[m] = this.personal[i];
				m++;
			}
		}
		this.personal = null;
		this.personal = poz;
	}

	/// <summary>
	/// Counts the filled slots among the first 15 roster entries.
	/// </summary>
	public int kolvo_players()
	{
		int max = 0;
		for (int i = 0; i < 15; i++)
		{
			if (this.roster[i] != null)
			{
				max++;
			}
		}
		return max;
	}

	/// <summary>
	/// Returns how far pl's three-point rating beats the best of the other starters, or 0 unless
	/// the lead exceeds 10. For example, 85 against 70 gives 15, and 85 against 78 gives 0. All
	/// five starters must be set, and a pl who is not a starter is compared with all five.
	/// </summary>
	public int Bester_3_pointer(CPlayer pl)
	{
		CPlayer best = null;
		CPlayer[] cp = new CPlayer[5];
		cp[0] = this.C;
		cp[1] = this.PF;
		cp[2] = this.SF;
		cp[3] = this.SG;
		cp[4] = this.PG;
		int max = -1;
		for (int i = 0; i < 5; i++)
		{
			if (!object.ReferenceEquals(cp[i], pl) && (int)cp[i].n3pts > max)
			{
				max = (int)cp[i].n3pts;
				best = cp[i];
			}
		}
		int res = 0;
		if ((int)pl.n3pts - (int)best.n3pts > 10)
		{
			res = (int)pl.n3pts - (int)best.n3pts;
		}
		return res;
	}
	/// <summary>
	/// Joins city and name with a space when city is non-null, and returns just the name otherwise.
	/// </summary>
	public string fullName()
	{
		bool flag = this.city == null;
		string result;
		if (flag)
		{
			result = this.name;
		}
		else
		{
			string result2 = this.city + " " + this.name;
			result = result2;
		}
		return result;
	}

	/// <summary>
	/// Any division other than Atlantic, Central or Southeast, including null, counts as West.
	/// </summary>
	public bool WestConf()
	{
		return !(this.division == "Atlantic") && !(this.division == "Central") && !(this.division == "Southeast");
	}
	/// <summary>
	/// After a match, moves the team_love of each healthy player (inj_days below 1) by role_in_team
	/// minus an expected role cy, then clamps it to 0..99.
	/// </summary>
	public void Otnoshenie_posle_matcha()
	{
		for (int i = 0; i < 15; i++)
		{
			if (this.roster[i] != null && (int)this.roster[i].inj_days < 1)
			{
				// The cy baseline is 0 for slots 0–4, 1 for slots 5–11 and 2 for slots 12–14.
				// reability above 0 lowers it, and having no starting minutes in slots 0–11 raises
				// it. For example, slot 7 with reability 0, st_minutes 0 and role_in_team 1 gives
				// cy 2, so love falls by 1.
				int cy = 0;
				if (i < 5)
				{
					cy = 0;
				}
				else if (i > 4 && i < 12)
				{
					cy = 1;
				}
				else
				{
					cy = 2;
				}
				if ((int)this.roster[i].reability > 0)
				{
					cy--;
				}
				if ((int)this.roster[i].st_minutes < 1 && i < 12)
				{
					cy++;
				}
				this.roster[i].team_love = (sbyte)(this.roster[i].team_love + ((int)this.roster[i].role_in_team - cy));
				if ((int)this.roster[i].team_love > 99)
				{
					this.roster[i].team_love = 99;
				}
				if ((int)this.roster[i].team_love < 0)
				{
					this.roster[i].team_love = 0;
				}
			}
		}
	}

	/// <summary>
	/// Sums drib + pass + speed for each starter and returns the top sum minus pl's sum; for
	/// example, a top of 240 and pl at 225 give 15. When pl is a starter the result is never
	/// negative, and it is 0 if pl leads. All five starters must be set.
	/// </summary>
	public int Raznitsa_with_top_playmaker(CPlayer pl)
	{
		int cont7 = this.C.drib + this.C.pass + (int)this.C.speed;
		int pgt = this.PF.drib + this.PF.pass + (int)this.PF.speed;
		int sft = this.SF.drib + this.SF.pass + (int)this.SF.speed;
		int sgt = this.SG.drib + this.SG.pass + (int)this.SG.speed;
		int pgs = this.PG.drib + this.PG.pass + (int)this.PG.speed;
		int tpl = pl.drib + pl.pass + (int)pl.speed;
		int mt = pgt;
		if (cont7 > mt)
		{
			mt = cont7;
		}
		if (sft > mt)
		{
			mt = sft;
		}
		if (sgt > mt)
		{
			mt = sgt;
		}
		if (pgs > mt)
		{
			mt = pgs;
		}
		return mt - tpl;
	}
}
