/*
 * Assigns the team's staff to train roster players, and totals the team's ratings, free money and
 * season statistics. ProvestiTrenerovki works on the shared personal array of 10 staff slots and
 * the roster array of 15 player slots, in two passes. The first pass gives a player to a coach
 * when the player shows a specific weakness and no later staff member rates higher in that skill.
 * The second pass gives each coach still free the eligible player with the highest potential in
 * the coach's area, and picks a drill at random weighted by the coach's ratings. The remaining
 * methods sum per-player ratings over the roster, or sum counters over the team_stats entries that
 * come before the first null entry.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Management;
namespace TBM2010
{
	/// <summary>
	/// Summary description for team.
	/// </summary>
	public partial class CTeam : IDisposable
	{
		/// <summary>
		/// Assigning a player means setting four fields: trener, trener_ID, cur_traning and
		/// training_days. Pass 1 must run before pass 2. Pass 1 sets training_days to at least 7
		/// and clears tr_avaliable, so players and coaches it uses are filtered out of pass 2.
		/// </summary>
		public void ProvestiTrenerovki()
		{
			int n;
			CPlayer NewPlay,NewPlay2,NewPlay3,NewPlay4,NewPlay5;
			// A new Random is built on each call. It drives the 1-in-5 gates, the training lengths
			// and the weighted drill picks.
			Random rnd = new Random();
			// Pass 1 (weakness-driven). Staff slots that are null, busy, scouts or doctors are
			// skipped.
			for (int i = 0;i<10;i++){
				if ((personal[i] == null)||(!personal[i].tr_avaliable)||(personal[i].scout)||(personal[i].doctor)) continue;
				// itogo is reset for every staff member considered; nothing else in this method
				// reads it.
				personal[i].itogo = 0;
				// The specialty flags are tested with separate ifs rather than else-ifs, so a
				// staff member with several flags runs each matching scan in turn.
				if (personal[i].off_tren)
				{
					n=0;
					// The index is advanced by hand because a check can break out after an
					// assignment, or skip straight to the next player.
					while (n<15)
					{
						// Eligibility is the same in every scan except the potential field: the
						// slot is filled, the category's potential is at least 1, the player is
						// not already training, not injured, and stamina is at least 900.
						if ((roster[n]==null)||(roster[n].offpot<1)||(roster[n].training_days>0)||(roster[n].injured)||(roster[n].stamina<900))
						{
							n++;
							continue;
						}
						// The threshold grows with amplua: amplua 5 gives 25, so a player with
						// offReb 20 qualifies.
						if (roster[n].offReb < roster[n].amplua*5)
						{
							bool ok_trener = false;
							// Deferral rule: if any later slot (index above i) is non-null,
							// available and rated higher in this skill, this coach passes on the
							// drill and the next check is tried. Only presence, availability and
							// the rating are compared.
							for (int sm=i+1;sm<10;sm++) if ((personal[sm]!=null)&&(personal[sm].tr_avaliable)&&(personal[sm].offReb > personal[i].offReb)) ok_trener = true;
							if (!ok_trener)
							{
								// rnd.Next(4) yields 0..3, so the training length is 7, 14, 21 or
								// 28 days.
								roster[n].training_days = (1+rnd.Next(4))*7;
								roster[n].trener = personal[i];
								roster[n].cur_traning = "Offensive Rebound";
								roster[n].trener_ID = (int)personal[i].ID;
								personal[i].tr_avaliable = false;
								// The break ends this scan for the coach, who is now marked
								// unavailable.
								break;
							}
						}
						// This uses integer math: fg 60 gives 60*2/3 = 40, so n3pts 35 qualifies.
						// n3pts of 29 or less never qualifies.
						if ((roster[n].n3pts < roster[n].fg*2/3)&&(roster[n].n3pts>29))
						{
							bool ok_trener = false;
							for (int sm=i+1;sm<10;sm++) if ((personal[sm]!=null)&&(personal[sm].tr_avaliable)&&(personal[sm].n3pts > personal[i].n3pts)) ok_trener = true;
							if (!ok_trener)
							{
								roster[n].training_days = (1+rnd.Next(4))*7;
								roster[n].trener = personal[i];
								roster[n].cur_traning = "3-Point Shot";
								roster[n].trener_ID = (int)personal[i].ID;
								personal[i].tr_avaliable = false;
								break;
							}
						}
						// With fg 90 the bar is 60; an inside rating of 55 qualifies.
						if (roster[n].inside < roster[n].fg*2/3)
						{
							bool ok_trener = false;
							for (int sm=i+1;sm<10;sm++) if ((personal[sm]!=null)&&(personal[sm].tr_avaliable)&&(personal[sm].inside > personal[i].inside)) ok_trener = true;
							if (!ok_trener)
							{
								roster[n].training_days = (1+rnd.Next(4))*7;
								roster[n].trener = personal[i];
								roster[n].cur_traning = "Inside Scoring";
								roster[n].trener_ID = (int)personal[i].ID;
								personal[i].tr_avaliable = false;
								break;
							}
						}
						// This tests the reverse ratio. With inside 90, an fg below 60 qualifies.
						if (roster[n].fg < roster[n].inside*2/3)
						{
							// A player with amplua 4 or higher whose n3pts is at least 20 below fg
							// is passed over. There are no checks after this one, so the scan
							// moves to the next player; for example, fg 50 with n3pts 30 is
							// skipped.
							if ((roster[n].amplua >= 4)&&(roster[n].n3pts <= roster[n].fg - 20))
							{
								n++;
								continue;
							}
							bool ok_trener = false;
							for (int sm=i+1;sm<10;sm++) if ((personal[sm]!=null)&&(personal[sm].tr_avaliable)&&(personal[sm].fg > personal[i].fg)) ok_trener = true;
							if (!ok_trener)
							{
								roster[n].training_days = (1+rnd.Next(4))*7;
								roster[n].trener = personal[i];
								roster[n].cur_traning = "Field Goal";
								roster[n].trener_ID = (int)personal[i].ID;
								personal[i].tr_avaliable = false;
								break;
							}
						}
						// This is reached when no check matched or the coach deferred on every
						// match.
						n++;
					}
				}
				if (personal[i].def_tren)
				{
					n=0;
					while (n<15)
					{
						if ((roster[n]==null)||(roster[n].defpot<1)||(roster[n].training_days>0)||(roster[n].injured)||(roster[n].stamina<900))
						{
							n++;
							continue;
						}
						// Example: amplua 4 and posit 55 give a bar of 40 + 5 = 45.
						if (roster[n].defReb < roster[n].amplua*10 + roster[n].posit/10)
						{
							bool ok_trener = false;
							for (int sm=i+1;sm<10;sm++) if ((personal[sm]!=null)&&(personal[sm].tr_avaliable)&&(personal[sm].defReb > personal[i].defReb)) ok_trener = true;
							if (!ok_trener)
							{
								roster[n].training_days = (1+rnd.Next(4))*7;
								roster[n].trener = personal[i];
								roster[n].cur_traning = "Defensive Rebound";
								roster[n].trener_ID = (int)personal[i].ID;
								personal[i].tr_avaliable = false;
								break;
							}
						}
						// The random draw happens only when the steal test holds, because &&
						// short-circuits. It then passes with a 1-in-5 chance when amplua is
						// between 1 and 5.
						if ((roster[n].steal < roster[n].defAw-30+roster[n].agil/10)&&(rnd.Next(5)+1 == roster[n].amplua))
						{
							bool ok_trener = false;
							for (int sm=i+1;sm<10;sm++) if ((personal[sm]!=null)&&(personal[sm].tr_avaliable)&&(personal[sm].steal > personal[i].steal)) ok_trener = true;
							if (!ok_trener)
							{
								roster[n].training_days = (1+rnd.Next(4))*7;
								roster[n].trener = personal[i];
								roster[n].cur_traning = "Steal";
								roster[n].trener_ID = (int)personal[i].ID;
								personal[i].tr_avaliable = false;
								break;
							}
						}
						// The divisor shrinks as amplua rises. With rost2() 200, posit 60, defAw
						// 40 and amplua 5, the bar is 20 + 100/2 = 70.
						if ((roster[n].block < roster[n].rost2()-180 + (roster[n].posit + roster[n].defAw)/(12-roster[n].amplua*2))&&(rnd.Next(5)+1 == roster[n].amplua))
						{
							bool ok_trener = false;
							for (int sm=i+1;sm<10;sm++) if ((personal[sm]!=null)&&(personal[sm].tr_avaliable)&&(personal[sm].block > personal[i].block)) ok_trener = true;
							if (!ok_trener)
							{
								roster[n].training_days = (1+rnd.Next(4))*7;
								roster[n].trener = personal[i];
								roster[n].cur_traning = "Block";
								roster[n].trener_ID = (int)personal[i].ID;
								personal[i].tr_avaliable = false;
								break;
							}
						}
						// Dividing by 4.5 makes this a double comparison. A six-rating sum of 360
						// gives a bar of 80.
						if (roster[n].defAw < ((roster[n].defReb + roster[n].posit + roster[n].steal + roster[n].block + roster[n].agil + roster[n].speed)/4.5))
						{
							bool ok_trener = false;
							for (int sm=i+1;sm<10;sm++) if ((personal[sm]!=null)&&(personal[sm].tr_avaliable)&&(personal[sm].defAw > personal[i].defAw)) ok_trener = true;
							if (!ok_trener)
							{
								roster[n].training_days = (1+rnd.Next(4))*7;
								roster[n].trener = personal[i];
								roster[n].cur_traning = "Defensive Awareness";
								roster[n].trener_ID = (int)personal[i].ID;
								personal[i].tr_avaliable = false;
								break;
							}
						}
						n++;
					}
				}
				if (personal[i].tec_tren)
				{
					n=0;
					while (n<15)
					{
						if ((roster[n]==null)||(roster[n].tecpot<1)||(roster[n].training_days>0)||(roster[n].injured)||(roster[n].stamina<900))
						{
							n++;
							continue;
						}
						// passCre must be at least pass+10 to avoid this drill. With pass 50, a
						// passCre of 59 qualifies.
						if (roster[n].passCre < roster[n].pass+10)
						{
							bool ok_trener = false;
							for (int sm=i+1;sm<10;sm++) if ((personal[sm]!=null)&&(personal[sm].tr_avaliable)&&(personal[sm].passCre > personal[i].passCre)) ok_trener = true;
							if (!ok_trener)
							{
								roster[n].training_days = (1+rnd.Next(4))*7;
								roster[n].trener = personal[i];
								roster[n].cur_traning = "Pass Creativity";
								roster[n].trener_ID = (int)personal[i].ID;
								personal[i].tr_avaliable = false;
								break;
							}
						}
						// The bar falls as amplua rises: amplua 1 gives 45, amplua 5 gives 5.
						if (roster[n].pass < (6-roster[n].amplua)*10 - 5)
						{
							bool ok_trener = false;
							for (int sm=i+1;sm<10;sm++) if ((personal[sm]!=null)&&(personal[sm].tr_avaliable)&&(personal[sm].pass > personal[i].pass)) ok_trener = true;
							if (!ok_trener)
							{
								roster[n].training_days = (1+rnd.Next(4))*7;
								roster[n].trener = personal[i];
								roster[n].cur_traning = "Passing";
								roster[n].trener_ID = (int)personal[i].ID;
								personal[i].tr_avaliable = false;
								break;
							}
						}
						if (roster[n].avoid < (roster[n].fg + roster[n].inside)/2)
						{
							// Players already at 80 or more (amplua below 4), or at 60 or more
							// (amplua 4 and up), are skipped entirely, so their dribble check
							// below is never reached.
							if (((roster[n].avoid >= 80)&&(roster[n].amplua < 4))||((roster[n].avoid >= 60)&&(roster[n].amplua >= 4)))
							{
								n++;
								continue;
							}
							bool ok_trener = false;
							for (int sm=i+1;sm<10;sm++) if ((personal[sm]!=null)&&(personal[sm].tr_avaliable)&&(personal[sm].avoid > personal[i].avoid)) ok_trener = true;
							if (!ok_trener)
							{
								roster[n].training_days = (1+rnd.Next(4))*7;
								roster[n].trener = personal[i];
								roster[n].cur_traning = "Defender Avoiding";
								roster[n].trener_ID = (int)personal[i].ID;
								personal[i].tr_avaliable = false;
								break;
							}
						}
						// The role term is (3-amplua)*5. It adds 10 for amplua 1 and subtracts 10
						// for amplua 5. An average of 60 with amplua 1 gives a bar of 70.
						if (roster[n].drib < (roster[n].avoid + roster[n].passCre + roster[n].pass)/3 + (3-roster[n].amplua)*5)
						{
							bool ok_trener = false;
							for (int sm=i+1;sm<10;sm++) if ((personal[sm]!=null)&&(personal[sm].tr_avaliable)&&(personal[sm].drib > personal[i].drib)) ok_trener = true;
							if (!ok_trener)
							{
								roster[n].training_days = (1+rnd.Next(4))*7;
								roster[n].trener = personal[i];
								roster[n].cur_traning = "Dribble";
								roster[n].trener_ID = (int)personal[i].ID;
								personal[i].tr_avaliable = false;
								break;
							}
						}
						n++;
					}
				}
				if (personal[i].fit_tren)
				{
					n=0;
					while (n<15)
					{
						if ((roster[n]==null)||(roster[n].phipot<1)||(roster[n].training_days>0)||(roster[n].injured)||(roster[n].stamina<900))
						{
							n++;
							continue;
						}
						// The bar is the player's Overall() minus age plus reability. Overall 70,
						// age 30 and reability 5 give 45.
						if (roster[n].fat < roster[n].Overall() - roster[n].age + roster[n].reability)
						{
							bool ok_trener = false;
							for (int sm=i+1;sm<10;sm++) if ((personal[sm]!=null)&&(personal[sm].tr_avaliable)&&(personal[sm].fat > personal[i].fat)) ok_trener = true;
							if (!ok_trener)
							{
								roster[n].training_days = (1+rnd.Next(4))*7;
								roster[n].trener = personal[i];
								roster[n].cur_traning = "Fatigue";
								roster[n].trener_ID = (int)personal[i].ID;
								personal[i].tr_avaliable = false;
								break;
							}
						}
						// The weight comes back as a string and is parsed with int.Parse. That
						// call throws FormatException if the text is not an integer.
						if (roster[n].hard < int.Parse(roster[n].ves())-40)
						{
							bool ok_trener = false;
							for (int sm=i+1;sm<10;sm++) if ((personal[sm]!=null)&&(personal[sm].tr_avaliable)&&(personal[sm].hard > personal[i].hard)) ok_trener = true;
							if (!ok_trener)
							{
								roster[n].training_days = (1+rnd.Next(4))*7;
								roster[n].trener = personal[i];
								roster[n].cur_traning = "Power";
								roster[n].trener_ID = (int)personal[i].ID;
								personal[i].tr_avaliable = false;
								break;
							}
						}
						// The bar drops by one for every year past 18. Agil 70 at age 24 gives 64.
						if (roster[n].speed < roster[n].agil-(roster[n].age-18))
						{
							bool ok_trener = false;
							for (int sm=i+1;sm<10;sm++) if ((personal[sm]!=null)&&(personal[sm].tr_avaliable)&&(personal[sm].speed > personal[i].speed)) ok_trener = true;
							if (!ok_trener)
							{
								roster[n].training_days = (1+rnd.Next(4))*7;
								roster[n].trener = personal[i];
								roster[n].cur_traning = "Speed";
								roster[n].trener_ID = (int)personal[i].ID;
								personal[i].tr_avaliable = false;
								break;
							}
						}
						// Height is scaled by 4/3 with integer math. rost2() 195 gives 260, so any
						// jump below 45 qualifies.
						if (roster[n].rost2()*4/3 + roster[n].jump < 305)
						{
							bool ok_trener = false;
							for (int sm=i+1;sm<10;sm++) if ((personal[sm]!=null)&&(personal[sm].tr_avaliable)&&(personal[sm].jump > personal[i].jump)) ok_trener = true;
							if (!ok_trener)
							{
								roster[n].training_days = (1+rnd.Next(4))*7;
								roster[n].trener = personal[i];
								roster[n].cur_traning = "Jump";
								roster[n].trener_ID = (int)personal[i].ID;
								personal[i].tr_avaliable = false;
								break;
							}
						}
						n++;
					}
				}
				if (personal[i].psyholog)
				{
					n=0;
					while (n<15)
					{
						if ((roster[n]==null)||(roster[n].menpot<1)||(roster[n].training_days>0)||(roster[n].injured)||(roster[n].stamina<900))
						{
							n++;
							continue;
						}
						// Either condition is enough. With pass 70, a lead below 60 qualifies even
						// if it is at or above Overall().
						if ((roster[n].lead < roster[n].Overall())||(roster[n].lead < roster[n].pass-10))
						{
							bool ok_trener = false;
							for (int sm=i+1;sm<10;sm++) if ((personal[sm]!=null)&&(personal[sm].tr_avaliable)&&(personal[sm].lead > personal[i].lead)) ok_trener = true;
							if (!ok_trener)
							{
								roster[n].training_days = (1+rnd.Next(4))*7;
								roster[n].trener = personal[i];
								roster[n].cur_traning = "Leadership";
								roster[n].trener_ID = (int)personal[i].ID;
								personal[i].tr_avaliable = false;
								break;
							}
						}
						// This is a pure 1-in-5 gate on amplua with no skill test. The deferral
						// compares aggr.
						if (roster[n].amplua == rnd.Next(5)+1)
						{
							bool ok_trener = false;
							for (int sm=i+1;sm<10;sm++) if ((personal[sm]!=null)&&(personal[sm].tr_avaliable)&&(personal[sm].aggr > personal[i].aggr)) ok_trener = true;
							if (!ok_trener)
							{
								roster[n].training_days = (1+rnd.Next(4))*7;
								roster[n].trener = personal[i];
								roster[n].cur_traning = "Aggression";
								roster[n].trener_ID = (int)personal[i].ID;
								personal[i].tr_avaliable = false;
								break;
							}
						}
						n++;
					}
				}
			}
			// Pass 2 (fill-in). Only staff still free after pass 1 reach the blocks below.
			for (int i = 0;i<10;i++)
			{
				if ((personal[i] == null)||(!personal[i].tr_avaliable)||(personal[i].scout)||(personal[i].doctor)) continue;
				// Every block ends in continue, so only the first set flag is tried, in the order
				// off, def, tec, fit, psyholog.
				if (personal[i].off_tren)
				{
					// best starts at 0, so players with potential 0 are eligible here, unlike in
					// pass 1.
					int best = 0;
					NewPlay = null;
					for (n=0;n<15;n++)
					{
						// Skipping only when potential is below best means ties go to the later
						// slot. With offpot 5, 8, 8 in slots 0, 3 and 6, slot 6 is chosen.
						if ((roster[n]==null)||(roster[n].offpot<best)||(roster[n].training_days>0)||(roster[n].injured)||(roster[n].stamina<900)) continue;
						NewPlay = roster[n];
						best = NewPlay.offpot;
					}
					// When no player is eligible, continue also skips the coach's other specialty
					// blocks.
					if (NewPlay == null) continue;
					// This is a weighted pick. With inside 50, fg 30 and n3pts 20 (the rest 0),
					// the total is 100: picks 0-49 give Inside Scoring, 50-79 give Field Goal and
					// 80-99 give 3-Point Shot. If all are 0, Next(0) returns 0, every comparison
					// fails and Offensive Rebound is chosen.
					int pick = rnd.Next(personal[i].inside + personal[i].fg + personal[i].n3pts + personal[i].ft + personal[i].dunk + personal[i].offReb);
					NewPlay.trener = personal[i];
					NewPlay.trener_ID = (int)personal[i].ID;
					personal[i].tr_avaliable = false;
					NewPlay.training_days = (1+rnd.Next(4))*7;
					// The thresholds are running sums in the same order as the terms of the pick
					// total above.
					if (pick < personal[i].inside) NewPlay.cur_traning = "Inside Scoring";
					else if (pick < personal[i].inside + personal[i].fg) NewPlay.cur_traning = "Field Goal";
					else if (pick < personal[i].inside + personal[i].fg + personal[i].n3pts) NewPlay.cur_traning = "3-Point Shot";
					else if (pick < personal[i].inside + personal[i].fg + personal[i].n3pts + personal[i].ft) NewPlay.cur_traning = "Free Throw";
					else if (pick < personal[i].inside + personal[i].fg + personal[i].n3pts + personal[i].ft + personal[i].dunk) NewPlay.cur_traning = "Dunk";
					else NewPlay.cur_traning = "Offensive Rebound";
					continue;
				}
				if (personal[i].def_tren)
				{
					int best = 0;
					NewPlay2 = null;
					for (n=0;n<15;n++)
					{
						if ((roster[n]==null)||(roster[n].defpot<best)||(roster[n].training_days>0)||(roster[n].injured)||(roster[n].stamina<900)) continue;
						NewPlay2 = roster[n];
						best = NewPlay2.defpot;
					}
					if (NewPlay2 == null) continue;
					// This is the same weighted pick over the five defensive ratings; the final
					// else takes the defAw share.
					int pick = rnd.Next(personal[i].defReb + personal[i].posit + personal[i].steal + personal[i].block + personal[i].defAw);
					NewPlay2.trener = personal[i];
					NewPlay2.trener_ID = (int)personal[i].ID;
					personal[i].tr_avaliable = false;
					NewPlay2.training_days = (1+rnd.Next(4))*7;
					if (pick < personal[i].defReb) NewPlay2.cur_traning = "Defensive Rebound";
					else if (pick < personal[i].defReb + personal[i].posit) NewPlay2.cur_traning = "Positioning";
					else if (pick < personal[i].defReb + personal[i].posit + personal[i].steal) NewPlay2.cur_traning = "Steal";
					else if (pick < personal[i].defReb + personal[i].posit + personal[i].steal + personal[i].block) NewPlay2.cur_traning = "Block";
					else NewPlay2.cur_traning = "Defensive Awareness";
					continue;
				}
				if (personal[i].tec_tren)
				{
					int best = 0;
					NewPlay3 = null;
					for (n=0;n<15;n++)
					{
						if ((roster[n]==null)||(roster[n].tecpot<best)||(roster[n].training_days>0)||(roster[n].injured)||(roster[n].stamina<900)) continue;
						NewPlay3 = roster[n];
						best = NewPlay3.tecpot;
					}
					if (NewPlay3 == null) continue;
					// This is the same weighted pick over the five technical ratings; the final
					// else takes the dunkCre share.
					int pick = rnd.Next(personal[i].drib + personal[i].avoid + personal[i].pass + personal[i].passCre + personal[i].dunkCre);
					NewPlay3.trener = personal[i];
					NewPlay3.trener_ID = (int)personal[i].ID;
					personal[i].tr_avaliable = false;
					NewPlay3.training_days = (1+rnd.Next(4))*7;
					if (pick < personal[i].drib) NewPlay3.cur_traning = "Dribble";
					else if (pick < personal[i].drib + personal[i].avoid) NewPlay3.cur_traning = "Defender Avoiding";
					else if (pick < personal[i].drib + personal[i].avoid + personal[i].pass) NewPlay3.cur_traning = "Passing";
					else if (pick < personal[i].drib + personal[i].avoid + personal[i].pass + personal[i].passCre) NewPlay3.cur_traning = "Pass Creativity";
					else NewPlay3.cur_traning = "Dunk Variety";
					continue;
				}
				if (personal[i].fit_tren)
				{
					int best = 0;
					NewPlay4 = null;
					for (n=0;n<15;n++)
					{
						if ((roster[n]==null)||(roster[n].phipot<best)||(roster[n].training_days>0)||(roster[n].injured)||(roster[n].stamina<900)) continue;
						NewPlay4 = roster[n];
						best = NewPlay4.phipot;
					}
					if (NewPlay4 == null) continue;
					// This is the same weighted pick over the five physical ratings; the final
					// else takes the fat share.
					int pick = rnd.Next(personal[i].speed + personal[i].jump + personal[i].agil + personal[i].hard + personal[i].fat);
					NewPlay4.trener = personal[i];
					NewPlay4.trener_ID = (int)personal[i].ID;
					personal[i].tr_avaliable = false;
					NewPlay4.training_days = (1+rnd.Next(4))*7;
					if (pick < personal[i].speed) NewPlay4.cur_traning = "Speed";
					else if (pick < personal[i].speed + personal[i].jump) NewPlay4.cur_traning = "Jump";
					else if (pick < personal[i].speed + personal[i].jump + personal[i].agil) NewPlay4.cur_traning = "Agility";
					else if (pick < personal[i].speed + personal[i].jump + personal[i].agil + personal[i].hard) NewPlay4.cur_traning = "Power";
					else NewPlay4.cur_traning = "Fatigue";
					continue;
				}
				if (personal[i].psyholog)
				{
					int best = 0;
					NewPlay5 = null;
					for (n=0;n<15;n++)
					{
						if ((roster[n]==null)||(roster[n].menpot<best)||(roster[n].training_days>0)||(roster[n].injured)||(roster[n].stamina<900)) continue;
						NewPlay5 = roster[n];
						best = NewPlay5.menpot;
					}
					if (NewPlay5 == null) continue;
					// Two-way pick: a pick below lead gives Leadership, otherwise Aggression. With
					// lead 30 and aggr 10, the odds are 3 to 1.
					int pick = rnd.Next(personal[i].lead + personal[i].aggr);
					NewPlay5.trener = personal[i];
					NewPlay5.trener_ID = (int)personal[i].ID;
					personal[i].tr_avaliable = false;
					NewPlay5.training_days = (1+rnd.Next(4))*7;
					if (pick < personal[i].lead) NewPlay5.cur_traning = "Leadership";
					else NewPlay5.cur_traning = "Aggression";
				}
			}
		}
		/// <summary>
		/// Subtracts the results of Vse_ContrD and All_ContrD from Budget() and converts the
		/// difference to decimal.
		/// </summary>
		public decimal free_money()
		{
			return (decimal)(Budget() - Vse_ContrD() - All_ContrD());
		}
		/// <summary>
		/// Returns true at the first filled roster slot on the transfer list. It returns false when
		/// no such slot exists, including for an empty roster.
		/// </summary>
		public bool HaveTransfered()
		{
			for (int i = 0; i < 15; i++)
			{
				if (roster[i]==null) continue;
				if (roster[i].transfer_list)
				{
					return true;
				}
			}
			return false;
		}
		
		/// <summary>
		/// This and the next four methods sum one per-player rating over the 15 roster slots,
		/// skipping nulls; an empty roster gives 0.
		/// </summary>
		public int Offense()
		{
			int ovr = 0;
			for (int i = 0;i<15;i++){
				if (roster[i]!=null) ovr+=roster[i].offOvr();
			}
			return ovr;
		}
		public int Defense()
		{
			int ovr = 0;
			for (int i = 0;i<15;i++){
				if (roster[i]!=null) ovr+=roster[i].defOvr();
			}
			return ovr;
		}
		public int Technic()
		{
			int ovr = 0;
			for (int i = 0;i<15;i++){
				if (roster[i]!=null) ovr+=roster[i].tecOvr();
			}
			return ovr;
		}
		public int Phisyc()
		{
			int ovr = 0;
			for (int i = 0;i<15;i++){
				if (roster[i]!=null) ovr+=roster[i].phiOvr();
			}
			return ovr;
		}
		public int Mental()
		{
			int ovr = 0;
			for (int i = 0;i<15;i++){
				if (roster[i]!=null) ovr+=roster[i].menOvr();
			}
			return ovr;
		}
		/// <summary>
		/// Sums each player's Overall() over the filled roster slots.
		/// </summary>
		public int Overall()
		{
			int ovr = 0;
			for (int i = 0;i<15;i++){
				if (roster[i]!=null) ovr+=roster[i].Overall();
			}
			return ovr;
		}
		/// <summary>
		/// The loop stops at the first null entry, so team_stats must hold a null after the last
		/// season or indexing runs past the end and throws. Entries after that first null are
		/// ignored.
		/// </summary>
		public int points_season_career()
		{
			int ite = 0;
			for (int i =0;team_stats[i] != null;i++) ite += team_stats[i].points_season();
			return ite;
		}
		/// <summary>
		/// Sums s_points_ag over the same leading non-null team_stats entries.
		/// </summary>
		public int against_season_career()
		{
			int ite = 0;
			for (int i =0;team_stats[i] != null;i++) ite += team_stats[i].s_points_ag;
			return ite;
		}
		/// <summary>
		/// Playoff counterpart of the season points total, summed from points_playoff().
		/// </summary>
		public int points_playoff_career()
		{
			int ite = 0;
			for (int i =0;team_stats[i] != null;i++) ite += team_stats[i].points_playoff();
			return ite;
		}
		public int against_playoff_career()
		{
			int ite = 0;
			for (int i =0;team_stats[i] != null;i++) ite += team_stats[i].p_points_ag;
			return ite;
		}
		
		/// <summary>
		/// The rebound totals come from per-entry methods, not from stored counters.
		/// </summary>
		public int rebounds_season_career()
		{
			int ite = 0;
			for (int i =0;team_stats[i] != null;i++) ite += team_stats[i].rebounds_season();
			return ite;
		}
		public int rebounds_playoff_career()
		{
			int ite = 0;
			for (int i =0;team_stats[i] != null;i++) ite += team_stats[i].rebounds_playoff();
			return ite;
		}
		/// <summary>
		/// From here on, each method sums one stored season (s_) or playoff (p_) counter over the
		/// leading non-null entries.
		/// </summary>
		public int steals_season_career()
		{
			int ite = 0;
			for (int i =0;team_stats[i] != null;i++) ite += team_stats[i].s_steal;
			return ite;
		}
		public int steals_playoff_career()
		{
			int ite = 0;
			for (int i =0;team_stats[i] != null;i++) ite += team_stats[i].p_steal;
			return ite;
		}
		public int block_season_career()
		{
			int ite = 0;
			for (int i =0;team_stats[i] != null;i++) ite += team_stats[i].s_block;
			return ite;
		}
		public int block_playoff_career()
		{
			int ite = 0;
			for (int i =0;team_stats[i] != null;i++) ite += team_stats[i].p_block;
			return ite;
		}
		public int assist_season_career()
		{
			int ite = 0;
			for (int i =0;team_stats[i] != null;i++) ite += team_stats[i].s_assist;
			return ite;
		}
		public int assist_playoff_career()
		{
			int ite = 0;
			for (int i =0;team_stats[i] != null;i++) ite += team_stats[i].p_assist;
			return ite;
		}
		public int turnov_season_career()
		{
			int ite = 0;
			for (int i =0;team_stats[i] != null;i++) ite += team_stats[i].s_turnover;
			return ite;
		}
		public int turnov_playoff_career()
		{
			int ite = 0;
			for (int i =0;team_stats[i] != null;i++) ite += team_stats[i].p_turnover;
			return ite;
		}
		public int fouls_season_career()
		{
			int ite = 0;
			for (int i =0;team_stats[i] != null;i++) ite += team_stats[i].s_fouls;
			return ite;
		}
		public int fouls_playoff_career()
		{
			int ite = 0;
			for (int i =0;team_stats[i] != null;i++) ite += team_stats[i].p_fouls;
			return ite;
		}
		/// <summary>
		/// Sums s_off_reb, the offensive rebounds only, not the full rebound total given by
		/// rebounds_season_career.
		/// </summary>
		public int offReb_season_career()
		{
			int ite = 0;
			for (int i =0;team_stats[i] != null;i++) ite += team_stats[i].s_off_reb;
			return ite;
		}
		public int offReb_playoff_career()
		{
			int ite = 0;
			for (int i =0;team_stats[i] != null;i++) ite += team_stats[i].p_off_reb;
			return ite;
		}
	}
}
