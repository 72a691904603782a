/*
 * Rolls a random injury for one player and folds its stat penalties into the player's running
 * injury totals. The method first adds the stored inj_* penalties back onto the attributes and
 * takes them off the four potential sums. It then picks one of four tiers from a 0-99 roll and
 * adds the chosen injury's penalties, days and reability. Finally it caps each total at its
 * attribute and subtracts it again. Doctors in the team's personal slots scale penalties and
 * durations down, and players above an Overall() threshold get a news message through MessageAdd;
 * a player in training loses his trainer, and a team flag may be raised for long absences.
 */
using System;

namespace TBM2010
{
	public partial class CMyDoc : IDisposable
	{
		/// <summary>
		/// Changes pl in place and reads NBATeams[pl.myTeam] throughout. The restore at the start
		/// and the cap-and-subtract at the end must stay paired, because each call rebuilds the
		/// attributes from the same inj_* totals.
		/// </summary>
		public void Injury(CPlayer pl)
		{
			// When all_rookie_game or all_star_game is set, the method returns before touching pl.
			// Stored penalties, attributes and potentials stay exactly as they were.
			if (this.all_rookie_game || this.all_star_game)
			{
				return;
			}
			// UpdateMaximum runs while the attributes still have the earlier penalties subtracted,
			// before they are added back below.
			pl.UpdateMaximum();
			// Adding each stored penalty back gives the attribute its unpenalized value. New
			// penalties can then pile onto inj_*, and the whole total is capped and subtracted
			// once at the end. Without this step, the old part of each total would be subtracted a
			// second time.
			pl.inside += pl.inj_inside;
			pl.fg += pl.inj_fg;
			pl.n3pts += pl.inj_n3pts;
			pl.ft += pl.inj_ft;
			pl.dunk += pl.inj_dunk;
			pl.offReb += pl.inj_offReb;
			pl.defReb += pl.inj_defReb;
			pl.posit += pl.inj_posit;
			pl.steal += pl.inj_steal;
			pl.block += pl.inj_block;
			pl.defAw += pl.inj_defAw;
			pl.drib += pl.inj_drib;
			pl.pass += pl.inj_pass;
			pl.passCre += pl.inj_passCre;
			pl.dunkCre += pl.inj_dunkCre;
			pl.avoid += pl.inj_avoid;
			pl.speed += pl.inj_speed;
			pl.jump += pl.inj_jump;
			pl.hard += pl.inj_hard;
			pl.fat += pl.inj_fat;
			pl.agil += pl.inj_agil;
			// Undoes the sums that the previous call added to offpot, defpot, tecpot and phipot.
			// The same four groupings are added back at the end with the capped totals, so both
			// places must list the same fields.
			pl.offpot -= pl.inj_inside + pl.inj_fg + pl.inj_n3pts + pl.inj_ft + pl.inj_dunk + pl.inj_offReb;
			pl.defpot -= pl.inj_defReb + pl.inj_block + pl.inj_steal + pl.inj_posit + pl.inj_defAw;
			pl.tecpot -= pl.inj_avoid + pl.inj_drib + pl.inj_dunkCre + pl.inj_pass + pl.inj_passCre;
			pl.phipot -= pl.inj_speed + pl.inj_fat + pl.inj_hard + pl.inj_jump + pl.inj_agil;
			// Set for every tier, including the lowest one that adds no penalty; nothing in this
			// method clears it.
			pl.injured = true;
			// Next(100) yields 0 to 99, which splits into four tiers. 95-99 (5 in 100) is the
			// serious tier, 81-94 (14 in 100) the middle tier, 51-80 (30 in 100) the light tier,
			// and 0-50 (51 in 100) sets a name only.
			int roll = this.rand.Next(100);
			// value is scratch space, reused for the case index and then for each penalty draw;
			// each tier overwrites it before reading it.
			int value = roll;
			// Stays 0 when the team has no doctor, which gives the largest durations and
			// penalties. The name-only tier never fills it.
			int doctorSkill = 0;
			if (roll > 94)
			{
				// Sums tyazh over each non-null entry in personal[0] to personal[9] whose doctor
				// flag is set. The middle and light tiers do the same with sredn and legk.
				for (int i = 0; i < 10; i++)
				{
					if (this.NBATeams[pl.myTeam].personal[i] != null && this.NBATeams[pl.myTeam].personal[i].doctor)
					{
						doctorSkill += this.NBATeams[pl.myTeam].personal[i].tyazh;
					}
				}
				// Integer division: doctors with tyazh 40 and 35 give 75 / 10 = 7. That number is
				// subtracted from each draw and used in the (10 - doctorSkill) duration terms.
				doctorSkill /= 10;
				// The fat penalty grows with the player's fat. Fat 60, draw 2 and doctorSkill 7
				// give 20 + 2 - 7 = 15.
				value = pl.fat / 3 + this.rand.Next(6) - doctorSkill;
				// When doctorSkill outweighs the base, the penalty becomes fat / (doctorSkill +
				// 1). For example, fat 6 with doctorSkill 9 gives 2 + draw - 9 < 0, so the penalty
				// is 6 / 10 = 0.
				if (value < 0)
				{
					value = pl.fat / (doctorSkill + 1);
				}
				// Adds onto any outstanding fat penalty. The cap near the end keeps the total no
				// larger than the restored fat.
				pl.inj_fat += value;
				// Fourteen outcomes, 0-13, pick the injury. Cases 6 and 7 share one penalty block
				// but have their own names and durations, as do 11, 12 and 13.
				value = this.rand.Next(14);
				if (value == 0)
				{
					// eng selects the English literal; otherwise the escaped literal is stored.
					// The same switch repeats for every injury name and message below.
					if (!this.eng)
					{
						pl.injury = "\u041f\u0435\u0440\u0435\u043b\u043e\u043c \u043a\u043b\u044e\u0447\u0438\u0446\u044b";
					}
					else
					{
						pl.injury = "Clavicle fracture";
					}
					// Adds to any days already outstanding. doctorSkill 7 gives 3 * 7 / 10 = 2, so
					// 16 more days; with no doctor it is 7 + 14 = 21.
					pl.inj_days += (10 - doctorSkill) * 7 / 10 + 14;
					// Assigned rather than added, so it replaces any earlier reability.
					// doctorSkill 7 gives 3 * 15 / 10 = 4, plus 45 = 49.
					pl.reability = (10 - doctorSkill) * 15 / 10 + 45;
					// The draw is 7-15 less doctorSkill, and results under 5 are replaced by a
					// fresh 1-5. With doctorSkill 7, a raw 0-8 ends as 1-8; with no doctor the
					// fallback never triggers.
					value = this.rand.Next(9) + 7 - doctorSkill;
					if (value < 5)
					{
						value = this.rand.Next(5) + 1;
					}
					// One draw is applied to every attribute in the group. The following groups
					// draw separately, so each group's loss differs.
					pl.inj_inside += value;
					pl.inj_fg += value;
					pl.inj_offReb += value;
					pl.inj_dunk += value;
					pl.inj_n3pts += value;
					value = this.rand.Next(8) + 8 - doctorSkill;
					if (value < 5)
					{
						value = this.rand.Next(4) + 2;
					}
					pl.inj_avoid += value;
					value = this.rand.Next(7) + 9 - doctorSkill;
					if (value < 5)
					{
						value = this.rand.Next(3) + 3;
					}
					pl.inj_block += value;
					pl.inj_steal += value;
					pl.inj_defReb += value;
					// This block uses a floor of 6: a draw of 10-15 less doctorSkill that falls
					// under 6 is replaced by 5 or 6.
					value = this.rand.Next(6) + 10 - doctorSkill;
					if (value < 6)
					{
						value = this.rand.Next(2) + 5;
					}
					pl.inj_hard += value;
					pl.inj_agil += value;
				}
				else if (value == 1)
				{
					if (!this.eng)
					{
						pl.injury = "\u041f\u0435\u0440\u0435\u043b\u043e\u043c \u043f\u043b\u0435\u0447\u0435\u0432\u043e\u0439 \u043a\u043e\u0441\u0442\u0438";
					}
					else
					{
						pl.injury = "Humeral bone fracture";
					}
					// With no doctor, this case adds 7 + 35 = 42 days and sets reability to 30 +
					// 92 = 122.
					pl.inj_days += (10 - doctorSkill) * 7 / 10 + 35;
					pl.reability = (10 - doctorSkill) * 30 / 10 + 92;
					value = this.rand.Next(8) + 8 - doctorSkill;
					if (value < 5)
					{
						value = this.rand.Next(4) + 2;
					}
					pl.inj_inside += value;
					pl.inj_fg += value;
					pl.inj_offReb += value;
					pl.inj_dunk += value;
					pl.inj_n3pts += value;
					pl.inj_ft += value;
					value = this.rand.Next(9) + 7 - doctorSkill;
					if (value < 5)
					{
						value = this.rand.Next(5) + 1;
					}
					pl.inj_drib += value;
					pl.inj_pass += value;
					pl.inj_passCre += value;
					pl.inj_dunkCre += value;
					pl.inj_avoid += value;
					value = this.rand.Next(8) + 8 - doctorSkill;
					if (value < 5)
					{
						value = this.rand.Next(4) + 2;
					}
					pl.inj_block += value;
					pl.inj_steal += value;
					pl.inj_defReb += value;
					value = this.rand.Next(6) + 10 - doctorSkill;
					if (value < 6)
					{
						value = this.rand.Next(2) + 5;
					}
					pl.inj_agil += value;
				}
				else if (value == 2)
				{
					if (!this.eng)
					{
						pl.injury = "\u041f\u0435\u0440\u0435\u043b\u043e\u043c \u043f\u0440\u0435\u0434\u043f\u043b\u0435\u0447\u044c\u044f";
					}
					else
					{
						pl.injury = "Forearm fracture";
					}
					// With no doctor, this adds 35 days and sets reability to 15 + 45 = 60.
					pl.inj_days += (10 - doctorSkill) * 7 / 10 + 28;
					pl.reability = (10 - doctorSkill) * 15 / 10 + 45;
					value = this.rand.Next(7) + 9 - doctorSkill;
					if (value < 5)
					{
						value = this.rand.Next(3) + 3;
					}
					pl.inj_inside += value;
					pl.inj_fg += value;
					pl.inj_offReb += value;
					pl.inj_dunk += value;
					pl.inj_n3pts += value;
					pl.inj_ft += value;
					value = this.rand.Next(7) + 9 - doctorSkill;
					if (value < 5)
					{
						value = this.rand.Next(3) + 3;
					}
					pl.inj_drib += value;
					pl.inj_pass += value;
					pl.inj_passCre += value;
					pl.inj_dunkCre += value;
					pl.inj_avoid += value;
					value = this.rand.Next(8) + 8 - doctorSkill;
					if (value < 5)
					{
						value = this.rand.Next(4) + 2;
					}
					pl.inj_block += value;
					pl.inj_steal += value;
					pl.inj_defReb += value;
					pl.inj_defAw += value;
					// The fallback for agil here is 4 or 5, not the 5 or 6 used for agil in cases
					// 1, 9 and 10.
					value = this.rand.Next(8) + 8 - doctorSkill;
					if (value < 5)
					{
						value = this.rand.Next(2) + 4;
					}
					pl.inj_agil += value;
				}
				else if (value == 3)
				{
					if (!this.eng)
					{
						pl.injury = "\u041f\u0435\u0440\u0435\u043b\u043e\u043c \u043a\u0438\u0441\u0442\u0438";
					}
					else
					{
						pl.injury = "Wrist fracture";
					}
					// With no doctor, this adds 7 + 14 = 21 days and sets reability to 7 + 35 =
					// 42.
					pl.inj_days += (10 - doctorSkill) * 7 / 10 + 14;
					pl.reability = (10 - doctorSkill) * 7 / 10 + 35;
					// The draw is 10-15 less doctorSkill, falling back to 5 or 6. With doctorSkill
					// up to 5, no draw goes below 5.
					value = this.rand.Next(6) + 10 - doctorSkill;
					if (value < 5)
					{
						value = this.rand.Next(2) + 5;
					}
					pl.inj_inside += value;
					pl.inj_fg += value;
					pl.inj_offReb += value;
					pl.inj_dunk += value;
					pl.inj_n3pts += value;
					pl.inj_ft += value;
					value = this.rand.Next(6) + 10 - doctorSkill;
					if (value < 5)
					{
						value = this.rand.Next(2) + 5;
					}
					pl.inj_drib += value;
					pl.inj_pass += value;
					pl.inj_passCre += value;
					pl.inj_avoid += value;
					value = this.rand.Next(8) + 8 - doctorSkill;
					if (value < 5)
					{
						value = this.rand.Next(4) + 2;
					}
					pl.inj_block += value;
					pl.inj_steal += value;
					pl.inj_defReb += value;
					pl.inj_defAw += value;
					value = this.rand.Next(7) + 9 - doctorSkill;
					if (value < 5)
					{
						value = this.rand.Next(3) + 3;
					}
					pl.inj_agil += value;
				}
				else if (value == 4)
				{
					if (!this.eng)
					{
						pl.injury = "\u041f\u0435\u0440\u0435\u043b\u043e\u043c \u0431\u0435\u0434\u0440\u0435\u043d\u043d\u043e\u0439 \u043a\u043e\u0441\u0442\u0438";
					}
					else
					{
						pl.injury = "Femur fracture";
					}
					// Longest durations of any case. With no doctor it adds 30 + 75 = 105 days and
					// sets reability to 180; doctorSkill 7 gives 3 * 30 / 10 = 9, so 84 days and
					// 159.
					pl.inj_days += (10 - doctorSkill) * 30 / 10 + 75;
					pl.reability = (10 - doctorSkill) * 30 / 10 + 150;
					// Unlike cases 0-3, this case leaves inside, fg, n3pts and ft untouched and
					// hits hard, speed and jump instead.
					value = this.rand.Next(9) + 7 - doctorSkill;
					if (value < 5)
					{
						value = this.rand.Next(5) + 1;
					}
					pl.inj_offReb += value;
					pl.inj_dunk += value;
					value = this.rand.Next(8) + 8 - doctorSkill;
					if (value < 5)
					{
						value = this.rand.Next(4) + 2;
					}
					pl.inj_dunkCre += value;
					pl.inj_avoid += value;
					value = this.rand.Next(8) + 8 - doctorSkill;
					if (value < 5)
					{
						value = this.rand.Next(4) + 2;
					}
					pl.inj_block += value;
					pl.inj_steal += value;
					pl.inj_defReb += value;
					pl.inj_posit += value;
					pl.inj_defAw += value;
					value = this.rand.Next(7) + 9 - doctorSkill;
					if (value < 5)
					{
						value = this.rand.Next(3) + 3;
					}
					pl.inj_hard += value;
					pl.inj_speed += value;
					pl.inj_jump += value;
				}
				else if (value == 5)
				{
					if (!this.eng)
					{
						pl.injury = "\u041f\u0435\u0440\u0435\u043b\u043e\u043c \u0444\u0430\u043b\u0430\u043d\u0433\u0438 \u043f\u0430\u043b\u044c\u0446\u0430";
					}
					else
					{
						pl.injury = "Finger phalanx fracture";
					}
					// With no doctor, this adds 35 days and sets reability to 14 + 42 = 56.
					pl.inj_days += (10 - doctorSkill) * 7 / 10 + 28;
					pl.reability = (10 - doctorSkill) * 14 / 10 + 42;
					value = this.rand.Next(6) + 10 - doctorSkill;
					if (value < 5)
					{
						value = this.rand.Next(2) + 5;
					}
					pl.inj_inside += value;
					pl.inj_fg += value;
					pl.inj_offReb += value;
					pl.inj_dunk += value;
					pl.inj_n3pts += value;
					pl.inj_ft += value;
					value = this.rand.Next(6) + 10 - doctorSkill;
					if (value < 5)
					{
						value = this.rand.Next(2) + 5;
					}
					pl.inj_drib += value;
					pl.inj_pass += value;
					pl.inj_passCre += value;
					pl.inj_avoid += value;
					value = this.rand.Next(8) + 8 - doctorSkill;
					if (value < 5)
					{
						value = this.rand.Next(4) + 2;
					}
					pl.inj_block += value;
					pl.inj_steal += value;
					pl.inj_defReb += value;
					pl.inj_defAw += value;
					value = this.rand.Next(7) + 9 - doctorSkill;
					if (value < 5)
					{
						value = this.rand.Next(3) + 3;
					}
					pl.inj_agil += value;
				}
				else if (value == 6 || value == 7)
				{
					// Cases 6 and 7 set their own name, days and reability; the four penalty draws
					// after the two ifs are shared.
					if (value == 6)
					{
						if (!this.eng)
						{
							pl.injury = "\u041f\u0435\u0440\u0435\u043b\u043e\u043c \u043a\u043e\u0441\u0442\u0438 \u0441\u0442\u043e\u043f\u044b";
						}
						else
						{
							pl.injury = "Ankle bone fracture";
						}
						// Case 6 with no doctor adds 14 + 28 = 42 days and sets reability to 30 +
						// 60 = 90.
						pl.inj_days += (10 - doctorSkill) * 14 / 10 + 28;
						pl.reability = (10 - doctorSkill) * 30 / 10 + 60;
					}
					if (value == 7)
					{
						if (!this.eng)
						{
							pl.injury = "\u041f\u0435\u0440\u0435\u043b\u043e\u043c \u043a\u043e\u0441\u0442\u0438 \u0433\u043e\u043b\u0435\u043d\u0438";
						}
						else
						{
							pl.injury = "Shin bone fracture";
						}
						// Case 7 with no doctor adds 28 days and sets reability to 56.
						pl.inj_days += (10 - doctorSkill) * 7 / 10 + 21;
						pl.reability = (10 - doctorSkill) * 14 / 10 + 42;
					}
					value = this.rand.Next(9) + 7 - doctorSkill;
					if (value < 5)
					{
						value = this.rand.Next(5) + 1;
					}
					pl.inj_offReb += value;
					pl.inj_dunk += value;
					value = this.rand.Next(8) + 8 - doctorSkill;
					if (value < 5)
					{
						value = this.rand.Next(4) + 2;
					}
					pl.inj_dunkCre += value;
					pl.inj_avoid += value;
					value = this.rand.Next(7) + 9 - doctorSkill;
					if (value < 5)
					{
						value = this.rand.Next(3) + 3;
					}
					pl.inj_block += value;
					pl.inj_defReb += value;
					pl.inj_posit += value;
					pl.inj_defAw += value;
					value = this.rand.Next(8) + 8 - doctorSkill;
					if (value < 5)
					{
						value = this.rand.Next(2) + 5;
					}
					pl.inj_speed += value;
					pl.inj_jump += value;
				}
				else if (value == 8)
				{
					if (!this.eng)
					{
						pl.injury = "\u0420\u0430\u0437\u0440\u044b\u0432 \u0441\u0432\u044f\u0437\u043e\u043a \u0441\u0443\u0441\u0442\u0430\u0432\u0430 \u0433\u043e\u043b\u0435\u043d\u0438";
					}
					else
					{
						pl.injury = "Shin ligaments break";
					}
					// With no doctor, this adds 7 + 28 = 35 days and sets reability to 7 + 49 =
					// 56.
					pl.inj_days += (10 - doctorSkill) * 7 / 10 + 28;
					pl.reability = (10 - doctorSkill) * 7 / 10 + 49;
					value = this.rand.Next(9) + 7 - doctorSkill;
					if (value < 5)
					{
						value = this.rand.Next(5) + 1;
					}
					pl.inj_offReb += value;
					pl.inj_dunk += value;
					value = this.rand.Next(8) + 8 - doctorSkill;
					if (value < 5)
					{
						value = this.rand.Next(4) + 2;
					}
					pl.inj_dunkCre += value;
					pl.inj_avoid += value;
					value = this.rand.Next(7) + 9 - doctorSkill;
					if (value < 5)
					{
						value = this.rand.Next(3) + 3;
					}
					pl.inj_block += value;
					pl.inj_defReb += value;
					pl.inj_posit += value;
					pl.inj_defAw += value;
					value = this.rand.Next(6) + 10 - doctorSkill;
					if (value < 5)
					{
						value = this.rand.Next(2) + 5;
					}
					pl.inj_speed += value;
					pl.inj_jump += value;
				}
				else if (value == 9)
				{
					if (!this.eng)
					{
						pl.injury = "\u041f\u0435\u0440\u0435\u043b\u043e\u043c \u043b\u043e\u043f\u0430\u0442\u043a\u0438";
					}
					else
					{
						pl.injury = "Scapula fracture";
					}
					// With no doctor, this adds 28 days and sets reability to 60.
					pl.inj_days += (10 - doctorSkill) * 7 / 10 + 21;
					pl.reability = (10 - doctorSkill) * 15 / 10 + 45;
					value = this.rand.Next(8) + 8 - doctorSkill;
					if (value < 5)
					{
						value = this.rand.Next(4) + 2;
					}
					pl.inj_inside += value;
					pl.inj_fg += value;
					pl.inj_offReb += value;
					pl.inj_dunk += value;
					pl.inj_n3pts += value;
					pl.inj_ft += value;
					value = this.rand.Next(9) + 7 - doctorSkill;
					if (value < 5)
					{
						value = this.rand.Next(5) + 1;
					}
					pl.inj_drib += value;
					pl.inj_pass += value;
					pl.inj_passCre += value;
					pl.inj_dunkCre += value;
					pl.inj_avoid += value;
					value = this.rand.Next(8) + 8 - doctorSkill;
					if (value < 5)
					{
						value = this.rand.Next(4) + 2;
					}
					pl.inj_block += value;
					pl.inj_steal += value;
					pl.inj_defReb += value;
					value = this.rand.Next(6) + 10 - doctorSkill;
					if (value < 6)
					{
						value = this.rand.Next(2) + 5;
					}
					pl.inj_agil += value;
				}
				else if (value == 10)
				{
					if (!this.eng)
					{
						pl.injury = "\u041f\u0435\u0440\u0435\u043b\u043e\u043c \u0440\u0435\u0431\u0440\u0430";
					}
					else
					{
						pl.injury = "Costal bone fracture";
					}
					// With no doctor, this adds 21 days and sets reability to 7 + 42 = 49.
					pl.inj_days += (10 - doctorSkill) * 7 / 10 + 14;
					pl.reability = (10 - doctorSkill) * 7 / 10 + 42;
					value = this.rand.Next(8) + 8 - doctorSkill;
					if (value < 5)
					{
						value = this.rand.Next(4) + 2;
					}
					pl.inj_inside += value;
					pl.inj_fg += value;
					pl.inj_offReb += value;
					pl.inj_dunk += value;
					pl.inj_n3pts += value;
					pl.inj_ft += value;
					value = this.rand.Next(9) + 7 - doctorSkill;
					if (value < 5)
					{
						value = this.rand.Next(5) + 1;
					}
					pl.inj_drib += value;
					pl.inj_dunkCre += value;
					pl.inj_avoid += value;
					value = this.rand.Next(8) + 8 - doctorSkill;
					if (value < 5)
					{
						value = this.rand.Next(4) + 2;
					}
					pl.inj_block += value;
					pl.inj_steal += value;
					pl.inj_defReb += value;
					value = this.rand.Next(6) + 10 - doctorSkill;
					if (value < 6)
					{
						value = this.rand.Next(2) + 5;
					}
					pl.inj_agil += value;
				}
				else if (value >= 11 && value <= 13)
				{
					// Cases 11-13 share one penalty block. Case 13 has the longest durations of
					// the three: with no doctor, 7 + 40 = 47 days and reability 14 + 91 = 105.
					if (value == 11)
					{
						if (!this.eng)
						{
							pl.injury = "\u041f\u043e\u0432\u0440\u0435\u0436\u0434\u0435\u043d\u0438\u0435 \u043c\u0435\u043d\u0438\u0441\u043a\u0430";
						}
						else
						{
							pl.injury = "Meniscus damage";
						}
						pl.inj_days += (10 - doctorSkill) * 7 / 10 + 21;
						pl.reability = (10 - doctorSkill) * 14 / 10 + 42;
					}
					if (value == 12)
					{
						if (!this.eng)
						{
							pl.injury = "\u041f\u043e\u0432\u0440\u0435\u0436\u0434\u0435\u043d\u0438\u0435 \u043d\u0430\u0434\u043a\u043e\u043b\u0435\u043d\u043d\u0438\u043a\u0430";
						}
						else
						{
							pl.injury = "Whirlbone damage";
						}
						pl.inj_days += (10 - doctorSkill) * 7 / 10 + 26;
						pl.reability = (10 - doctorSkill) * 14 / 10 + 42;
					}
					if (value == 13)
					{
						if (!this.eng)
						{
							pl.injury = "\u0420\u0430\u0437\u0440\u044b\u0432 \u0441\u0432\u044f\u0437\u043e\u043a \u043a\u043e\u043b\u0435\u043d\u043d\u043e\u0433\u043e \u0441\u0443\u0441\u0442\u0430\u0432\u0430";
						}
						else
						{
							pl.injury = "Knee ligaments break";
						}
						pl.inj_days += (10 - doctorSkill) * 7 / 10 + 40;
						pl.reability = (10 - doctorSkill) * 14 / 10 + 91;
					}
					value = this.rand.Next(9) + 7 - doctorSkill;
					if (value < 5)
					{
						value = this.rand.Next(5) + 1;
					}
					pl.inj_offReb += value;
					pl.inj_dunk += value;
					value = this.rand.Next(8) + 8 - doctorSkill;
					if (value < 5)
					{
						value = this.rand.Next(4) + 2;
					}
					pl.inj_dunkCre += value;
					pl.inj_avoid += value;
					value = this.rand.Next(7) + 9 - doctorSkill;
					if (value < 5)
					{
						value = this.rand.Next(3) + 3;
					}
					pl.inj_block += value;
					pl.inj_defReb += value;
					pl.inj_posit += value;
					pl.inj_defAw += value;
					value = this.rand.Next(8) + 8 - doctorSkill;
					if (value < 5)
					{
						value = this.rand.Next(2) + 5;
					}
					pl.inj_speed += value;
					pl.inj_jump += value;
				}
				// A doctorSkill above 10 makes (10 - doctorSkill) negative and can shrink the
				// added days. For example, doctorSkill 30 in case 0 gives -20 * 7 / 10 = -14, plus
				// 14 = 0. A total under 1 then gets 1 added.
				if (pl.inj_days < 1)
				{
					pl.inj_days += 1;
				}
				// Keeps reability at least 1, since a negative (10 - doctorSkill) term can pull it
				// down in the same way.
				if (pl.reability < 1)
				{
					pl.reability = 1;
				}
				// Recorded with ReturnDate() only in the three penalty tiers; the name-only tier
				// does not call it.
				pl.Add_Injury(this.ReturnDate());
				if (!this.eng)
				{
					// Picks a suffix for the day count. The default string is used unless inj_days
					// ends in 1 (except exactly 11), which takes a second string, or ends in 2, 3
					// or 4 (except exactly 12, 13 or 14), which takes a third. For example, 21
					// takes the second, 23 the third, and 11 and 25 keep the default.
					string daysWord = " \u0434\u043d\u0435\u0439.";
					if (pl.inj_days != 11 && pl.inj_days % 10 == 1)
					{
						daysWord = " \u0434\u0435\u043d\u044c.";
					}
					if (pl.inj_days != 12 && pl.inj_days % 10 == 2)
					{
						daysWord = " \u0434\u043d\u044f.";
					}
					if (pl.inj_days != 13 && pl.inj_days % 10 == 3)
					{
						daysWord = " \u0434\u043d\u044f.";
					}
					if (pl.inj_days != 14 && pl.inj_days % 10 == 4)
					{
						daysWord = " \u0434\u043d\u044f.";
					}
					// The author falls back to the team's fullName(). When best_vrach() returns
					// non-null, the name of best_vrach(3) plus the team abbr is used instead; the
					// middle and light tiers pass 2 and 1.
					string author = this.NBATeams[pl.myTeam].fullName();
					if (this.NBATeams[pl.myTeam].best_vrach() != null)
					{
						author = this.NBATeams[pl.myTeam].best_vrach(3).fullName() + " (\u0432\u0440\u0430\u0447 " + this.NBATeams[pl.myTeam].abbr + ")";
					}
					// Concat over an object array formats inj_days through its ToString. The
					// message is built even when the rating check below suppresses it.
					string message = string.Concat(new object[]
					{
						"\u041e\u0434\u0438\u043d \u0438\u0437 \u0432\u0435\u0434\u0443\u0449\u0438\u0445 \u0438\u0433\u0440\u043e\u043a\u043e\u0432 \u043a\u043e\u043c\u0430\u043d\u0434\u044b ",
						pl.fullName(),
						" \u043f\u043e\u043b\u0443\u0447\u0438\u043b \u0441\u0435\u0440\u044c\u0451\u0437\u043d\u0443\u044e \u0442\u0440\u0430\u0432\u043c\u0443 : ",
						pl.injury,
						". \u0415\u0433\u043e \u0432\u043e\u0437\u0432\u0440\u0430\u0449\u0435\u043d\u0438\u0435 \u0432 \u0441\u0442\u0440\u043e\u0439 \u043e\u0436\u0438\u0434\u0430\u0435\u0442\u0441\u044f \u0447\u0435\u0440\u0435\u0437 ",
						pl.inj_days,
						daysWord
					});
					// Only players whose Overall() exceeds 69 produce a news item; the injury and
					// its penalties apply either way. The middle tier needs above 74, and the
					// light tier above 79.
					if (pl.Overall() > 69)
					{
						this.MessageAdd("\u0422\u0440\u0430\u0432\u043c\u044b", author, message);
					}
				}
				else
				{
					// Same author rule and rating threshold as the other branch, with a fixed
					// plural word for the day count.
					string author = this.NBATeams[pl.myTeam].fullName();
					if (this.NBATeams[pl.myTeam].best_vrach() != null)
					{
						author = this.NBATeams[pl.myTeam].best_vrach(3).fullName() + " (" + this.NBATeams[pl.myTeam].abbr + " doctor)";
					}
					string message = string.Concat(new object[]
					{
						"One of the leaders, ",
						pl.fullName(),
						", has been seriously injured (",
						pl.injury,
						"). He is expected to return in ",
						pl.inj_days,
						" days"
					});
					if (pl.Overall() > 69)
					{
						this.MessageAdd("Injuries", author, message);
					}
				}
			}
			else if (roll > 80)
			{
				// Same doctor scan as the serious tier, summing sredn instead of tyazh.
				for (int i = 0; i < 10; i++)
				{
					if (this.NBATeams[pl.myTeam].personal[i] != null && this.NBATeams[pl.myTeam].personal[i].doctor)
					{
						doctorSkill += this.NBATeams[pl.myTeam].personal[i].sredn;
					}
				}
				// Sredn totals of 50 and 28 give 78 / 10 = 7.
				doctorSkill /= 10;
				// Uses a quarter of fat instead of a third. Fat 60, draw 2 and doctorSkill 7 give
				// 15 + 2 - 7 = 10; a negative result falls back to fat / (doctorSkill + 1).
				value = pl.fat / 4 + this.rand.Next(6) - doctorSkill;
				if (value < 0)
				{
					value = pl.fat / (doctorSkill + 1);
				}
				pl.inj_fat += value;
				// Eight outcomes, 0-7, each with its own penalty block; no two cases share one
				// here.
				value = this.rand.Next(8);
				if (value == 0)
				{
					if (!this.eng)
					{
						pl.injury = "\u0412\u044b\u0432\u0438\u0445 \u043a\u043b\u044e\u0447\u0438\u0446\u044b";
					}
					else
					{
						pl.injury = "Clavicle dislocation";
					}
					// doctorSkill 4 gives 6 * 14 / 10 = 8, so 36 days are added. Reability becomes
					// 6 * 30 / 10 = 18, plus 60 = 78.
					pl.inj_days += (10 - doctorSkill) * 14 / 10 + 28;
					pl.reability = (10 - doctorSkill) * 30 / 10 + 60;
					// Middle-tier draws are smaller: 5-11 less doctorSkill, with results under 3
					// replaced by 1-4.
					value = this.rand.Next(7) + 5 - doctorSkill;
					if (value < 3)
					{
						value = this.rand.Next(4) + 1;
					}
					pl.inj_inside += value;
					pl.inj_fg += value;
					pl.inj_offReb += value;
					pl.inj_dunk += value;
					pl.inj_n3pts += value;
					value = this.rand.Next(6) + 6 - doctorSkill;
					if (value < 3)
					{
						value = this.rand.Next(3) + 2;
					}
					pl.inj_avoid += value;
					value = this.rand.Next(5) + 7 - doctorSkill;
					if (value < 3)
					{
						value = this.rand.Next(2) + 3;
					}
					pl.inj_block += value;
					pl.inj_steal += value;
					pl.inj_defReb += value;
					// This draw has a floor of 4 and a fallback of 4 or 5, so hard and agil always
					// lose at least 4 here.
					value = this.rand.Next(4) + 8 - doctorSkill;
					if (value < 4)
					{
						value = this.rand.Next(2) + 4;
					}
					pl.inj_hard += value;
					pl.inj_agil += value;
				}
				else if (value == 1)
				{
					if (!this.eng)
					{
						pl.injury = "\u0412\u044b\u0432\u0438\u0445 \u043f\u043b\u0435\u0447\u0430";
					}
					else
					{
						pl.injury = "Brachium dislocation";
					}
					pl.inj_days += (10 - doctorSkill) * 14 / 10 + 28;
					pl.reability = (10 - doctorSkill) * 14 / 10 + 83;
					value = this.rand.Next(6) + 6 - doctorSkill;
					if (value < 3)
					{
						value = this.rand.Next(3) + 2;
					}
					pl.inj_inside += value;
					pl.inj_fg += value;
					pl.inj_offReb += value;
					pl.inj_dunk += value;
					pl.inj_n3pts += value;
					pl.inj_ft += value;
					value = this.rand.Next(8) + 5 - doctorSkill;
					if (value < 3)
					{
						value = this.rand.Next(4) + 1;
					}
					pl.inj_drib += value;
					pl.inj_pass += value;
					pl.inj_passCre += value;
					pl.inj_dunkCre += value;
					pl.inj_avoid += value;
					value = this.rand.Next(6) + 6 - doctorSkill;
					if (value < 3)
					{
						value = this.rand.Next(3) + 2;
					}
					pl.inj_block += value;
					pl.inj_steal += value;
					pl.inj_defReb += value;
					value = this.rand.Next(4) + 8 - doctorSkill;
					if (value < 4)
					{
						value = this.rand.Next(2) + 4;
					}
					pl.inj_agil += value;
				}
				else if (value == 2)
				{
					if (!this.eng)
					{
						pl.injury = "\u0412\u044b\u0432\u0438\u0445 \u043b\u043e\u043a\u0442\u0435\u0432\u043e\u0433\u043e \u0441\u0443\u0441\u0442\u0430\u0432\u0430";
					}
					else
					{
						pl.injury = "Elbow joint dislocation";
					}
					// Shortest middle-tier case. doctorSkill 4 gives 6 * 5 / 10 = 3, so 13 days,
					// and reability 6 + 20 = 26.
					pl.inj_days += (10 - doctorSkill) * 5 / 10 + 10;
					pl.reability = (10 - doctorSkill) * 10 / 10 + 20;
					value = this.rand.Next(5) + 7 - doctorSkill;
					if (value < 3)
					{
						value = this.rand.Next(2) + 3;
					}
					pl.inj_inside += value;
					pl.inj_fg += value;
					pl.inj_offReb += value;
					pl.inj_dunk += value;
					pl.inj_n3pts += value;
					pl.inj_ft += value;
					value = this.rand.Next(5) + 7 - doctorSkill;
					if (value < 3)
					{
						value = this.rand.Next(2) + 3;
					}
					pl.inj_drib += value;
					pl.inj_pass += value;
					pl.inj_passCre += value;
					pl.inj_dunkCre += value;
					pl.inj_avoid += value;
					value = this.rand.Next(6) + 6 - doctorSkill;
					if (value < 3)
					{
						value = this.rand.Next(3) + 2;
					}
					pl.inj_block += value;
					pl.inj_steal += value;
					pl.inj_defReb += value;
					pl.inj_defAw += value;
					value = this.rand.Next(6) + 6 - doctorSkill;
					if (value < 3)
					{
						value = this.rand.Next(2) + 4;
					}
					pl.inj_agil += value;
				}
				else if (value == 3)
				{
					if (!this.eng)
					{
						pl.injury = "\u0412\u044b\u0432\u0438\u0445 \u043b\u0443\u0447\u0435\u0437\u0430\u043f\u044f\u0441\u0442\u043d\u043e\u0433\u043e \u0441\u0443\u0441\u0442\u0430\u0432\u0430";
					}
					else
					{
						pl.injury = "Radiocarpal joint dislocation";
					}
					pl.inj_days += (10 - doctorSkill) * 7 / 10 + 14;
					pl.reability = (10 - doctorSkill) * 14 / 10 + 42;
					// The draw is 8-11 less doctorSkill. Only a doctorSkill above 5 can push it
					// under 3, in which case it falls back to 4 or 5.
					value = this.rand.Next(4) + 8 - doctorSkill;
					if (value < 3)
					{
						value = this.rand.Next(2) + 4;
					}
					pl.inj_inside += value;
					pl.inj_fg += value;
					pl.inj_offReb += value;
					pl.inj_dunk += value;
					pl.inj_n3pts += value;
					pl.inj_ft += value;
					value = this.rand.Next(4) + 8 - doctorSkill;
					if (value < 3)
					{
						value = this.rand.Next(2) + 4;
					}
					pl.inj_drib += value;
					pl.inj_pass += value;
					pl.inj_passCre += value;
					pl.inj_avoid += value;
					value = this.rand.Next(6) + 6 - doctorSkill;
					if (value < 3)
					{
						value = this.rand.Next(3) + 2;
					}
					pl.inj_block += value;
					pl.inj_steal += value;
					pl.inj_defReb += value;
					pl.inj_defAw += value;
					value = this.rand.Next(5) + 7 - doctorSkill;
					if (value < 3)
					{
						value = this.rand.Next(2) + 3;
					}
					pl.inj_agil += value;
				}
				else if (value == 4)
				{
					if (!this.eng)
					{
						pl.injury = "\u0412\u044b\u0432\u0438\u0445 \u0442\u0430\u0437\u043e\u0431\u0435\u0434\u0440\u0435\u043d\u043d\u043e\u0433\u043e \u0441\u0443\u0441\u0442\u0430\u0432\u0430";
					}
					else
					{
						pl.injury = "Hip joint dislocation";
					}
					// Highest reability in the middle tier: 14 + 100 = 114 with no doctor.
					pl.inj_days += (10 - doctorSkill) * 14 / 10 + 28;
					pl.reability = (10 - doctorSkill) * 14 / 10 + 100;
					value = this.rand.Next(7) + 5 - doctorSkill;
					if (value < 3)
					{
						value = this.rand.Next(4) + 1;
					}
					pl.inj_offReb += value;
					pl.inj_dunk += value;
					value = this.rand.Next(6) + 6 - doctorSkill;
					if (value < 3)
					{
						value = this.rand.Next(3) + 2;
					}
					pl.inj_dunkCre += value;
					pl.inj_avoid += value;
					value = this.rand.Next(6) + 6 - doctorSkill;
					if (value < 3)
					{
						value = this.rand.Next(3) + 2;
					}
					pl.inj_block += value;
					pl.inj_steal += value;
					pl.inj_defReb += value;
					pl.inj_posit += value;
					pl.inj_defAw += value;
					value = this.rand.Next(5) + 7 - doctorSkill;
					if (value < 3)
					{
						value = this.rand.Next(2) + 3;
					}
					pl.inj_hard += value;
					pl.inj_speed += value;
					pl.inj_jump += value;
				}
				else if (value == 5)
				{
					if (!this.eng)
					{
						pl.injury = "\u0412\u044b\u0432\u0438\u0445 \u043a\u043e\u043b\u0435\u043d\u043d\u043e\u0433\u043e \u0441\u0443\u0441\u0442\u0430\u0432\u0430";
					}
					else
					{
						pl.injury = "Knee joint dislocation";
					}
					// With no doctor, this adds 14 + 42 = 56 days and sets reability to 90.
					pl.inj_days += (10 - doctorSkill) * 14 / 10 + 42;
					pl.reability = (10 - doctorSkill) * 30 / 10 + 60;
					value = this.rand.Next(7) + 5 - doctorSkill;
					if (value < 3)
					{
						value = this.rand.Next(4) + 1;
					}
					pl.inj_offReb += value;
					pl.inj_dunk += value;
					value = this.rand.Next(6) + 6 - doctorSkill;
					if (value < 3)
					{
						value = this.rand.Next(3) + 2;
					}
					pl.inj_dunkCre += value;
					pl.inj_avoid += value;
					value = this.rand.Next(5) + 7 - doctorSkill;
					if (value < 3)
					{
						value = this.rand.Next(2) + 3;
					}
					pl.inj_block += value;
					pl.inj_defReb += value;
					pl.inj_posit += value;
					pl.inj_defAw += value;
					value = this.rand.Next(6) + 6 - doctorSkill;
					if (value < 3)
					{
						value = this.rand.Next(2) + 4;
					}
					pl.inj_speed += value;
					pl.inj_jump += value;
				}
				else if (value == 6)
				{
					if (!this.eng)
					{
						pl.injury = "\u0412\u044b\u0432\u0438\u0445 \u0433\u043e\u043b\u0435\u043d\u043e\u0441\u0442\u043e\u043f\u0430";
					}
					else
					{
						pl.injury = "Ankle joint dislocation";
					}
					// With no doctor, this adds 28 days and sets reability to 56. Its penalties
					// match case 5 except for the final speed and jump draw.
					pl.inj_days += (10 - doctorSkill) * 7 / 10 + 21;
					pl.reability = (10 - doctorSkill) * 14 / 10 + 42;
					value = this.rand.Next(7) + 5 - doctorSkill;
					if (value < 3)
					{
						value = this.rand.Next(4) + 1;
					}
					pl.inj_offReb += value;
					pl.inj_dunk += value;
					value = this.rand.Next(6) + 6 - doctorSkill;
					if (value < 3)
					{
						value = this.rand.Next(3) + 2;
					}
					pl.inj_dunkCre += value;
					pl.inj_avoid += value;
					value = this.rand.Next(5) + 7 - doctorSkill;
					if (value < 3)
					{
						value = this.rand.Next(2) + 3;
					}
					pl.inj_block += value;
					pl.inj_defReb += value;
					pl.inj_posit += value;
					pl.inj_defAw += value;
					value = this.rand.Next(4) + 8 - doctorSkill;
					if (value < 3)
					{
						value = this.rand.Next(2) + 4;
					}
					pl.inj_speed += value;
					pl.inj_jump += value;
				}
				else if (value == 7)
				{
					if (!this.eng)
					{
						pl.injury = "\u0412\u044b\u0432\u0438\u0445 \u043d\u0430\u0434\u043a\u043e\u043b\u0435\u043d\u043d\u0438\u043a\u0430";
					}
					else
					{
						pl.injury = "Whirlbone ligaments dislocation";
					}
					// Same durations as case 6; its final draw matches case 5's instead of case
					// 6's.
					pl.inj_days += (10 - doctorSkill) * 7 / 10 + 21;
					pl.reability = (10 - doctorSkill) * 14 / 10 + 42;
					value = this.rand.Next(7) + 5 - doctorSkill;
					if (value < 3)
					{
						value = this.rand.Next(4) + 1;
					}
					pl.inj_offReb += value;
					pl.inj_dunk += value;
					value = this.rand.Next(6) + 6 - doctorSkill;
					if (value < 3)
					{
						value = this.rand.Next(3) + 2;
					}
					pl.inj_dunkCre += value;
					pl.inj_avoid += value;
					value = this.rand.Next(5) + 7 - doctorSkill;
					if (value < 3)
					{
						value = this.rand.Next(2) + 3;
					}
					pl.inj_block += value;
					pl.inj_defReb += value;
					pl.inj_posit += value;
					pl.inj_defAw += value;
					value = this.rand.Next(6) + 6 - doctorSkill;
					if (value < 3)
					{
						value = this.rand.Next(2) + 4;
					}
					pl.inj_speed += value;
					pl.inj_jump += value;
				}
				// Same floors as the serious tier; inj_days still gets 1 added rather than set.
				if (pl.inj_days < 1)
				{
					pl.inj_days += 1;
				}
				if (pl.reability < 1)
				{
					pl.reability = 1;
				}
				pl.Add_Injury(this.ReturnDate());
				if (!this.eng)
				{
					// Same suffix rule as the serious tier, applied to inj_days.
					string daysWord = " \u0434\u043d\u0435\u0439.";
					if (pl.inj_days != 11 && pl.inj_days % 10 == 1)
					{
						daysWord = " \u0434\u0435\u043d\u044c.";
					}
					if (pl.inj_days != 12 && pl.inj_days % 10 == 2)
					{
						daysWord = " \u0434\u043d\u044f.";
					}
					if (pl.inj_days != 13 && pl.inj_days % 10 == 3)
					{
						daysWord = " \u0434\u043d\u044f.";
					}
					if (pl.inj_days != 14 && pl.inj_days % 10 == 4)
					{
						daysWord = " \u0434\u043d\u044f.";
					}
					string author = this.NBATeams[pl.myTeam].fullName();
					if (this.NBATeams[pl.myTeam].best_vrach() != null)
					{
						// Uses best_vrach(2) for the author name.
						author = this.NBATeams[pl.myTeam].best_vrach(2).fullName() + " (\u0432\u0440\u0430\u0447 " + this.NBATeams[pl.myTeam].abbr + ")";
					}
					string message = string.Concat(new object[]
					{
						"\u041e\u0434\u0438\u043d \u0438\u0437 \u043a\u043b\u044e\u0447\u0435\u0432\u044b\u0445 \u0438\u0433\u0440\u043e\u043a\u043e\u0432 \u043a\u043e\u043c\u0430\u043d\u0434\u044b ",
						pl.fullName(),
						" \u0431\u044b\u043b \u0442\u0440\u0430\u0432\u043c\u0438\u0440\u043e\u0432\u0430\u043d \u0432 \u0441\u0435\u0433\u043e\u0434\u043d\u044f\u0448\u043d\u0435\u043c \u043c\u0430\u0442\u0447\u0435 : ",
						pl.injury,
						". \u0415\u0433\u043e \u0432\u043e\u0437\u0432\u0440\u0430\u0449\u0435\u043d\u0438\u0435 \u0432 \u0438\u0433\u0440\u0443 \u043e\u0436\u0438\u0434\u0430\u0435\u0442\u0441\u044f \u0447\u0435\u0440\u0435\u0437 ",
						pl.inj_days,
						daysWord
					});
					// Middle-tier news only for Overall() above 74.
					if (pl.Overall() > 74)
					{
						this.MessageAdd("\u0422\u0440\u0430\u0432\u043c\u044b", author, message);
					}
				}
				else
				{
					string author = this.NBATeams[pl.myTeam].fullName();
					if (this.NBATeams[pl.myTeam].best_vrach() != null)
					{
						author = this.NBATeams[pl.myTeam].best_vrach(2).fullName() + " (" + this.NBATeams[pl.myTeam].abbr + " doctor)";
					}
					string message = string.Concat(new object[]
					{
						"One of the key players, ",
						pl.fullName(),
						", has been injured in today's match (",
						pl.injury,
						"). He is expected to return to play in ",
						pl.inj_days,
						" days."
					});
					if (pl.Overall() > 74)
					{
						this.MessageAdd("Injuries", author, message);
					}
				}
			}
			else if (roll > 50)
			{
				// Same doctor scan again, this time summing legk.
				for (int i = 0; i < 10; i++)
				{
					if (this.NBATeams[pl.myTeam].personal[i] != null && this.NBATeams[pl.myTeam].personal[i].doctor)
					{
						doctorSkill += this.NBATeams[pl.myTeam].personal[i].legk;
					}
				}
				doctorSkill /= 10;
				// There are 21 outcomes. 0 stands alone; 1-3, 4-6, 7-9 and 10-12 form groups of
				// three; 13-16 and 17-20 form groups of four. Each group shares one penalty block.
				value = this.rand.Next(21);
				if (value == 0)
				{
					if (!this.eng)
					{
						pl.injury = "\u0422\u0440\u0435\u0449\u0438\u043d\u0430 \u0432 \u043a\u043b\u044e\u0447\u0438\u0446\u0435";
					}
					else
					{
						pl.injury = "Clavicle pain";
					}
					// The light tier sets reability only and adds no inj_days. doctorSkill 2 gives
					// 8 * 7 / 10 = 5, so reability 19.
					pl.reability = (10 - doctorSkill) * 7 / 10 + 14;
					// The draw is 3-7 less doctorSkill. Results under 1 fall back to 1-4, so each
					// listed attribute loses at least 1.
					value = this.rand.Next(5) + 3 - doctorSkill;
					if (value < 1)
					{
						value = this.rand.Next(4) + 1;
					}
					pl.inj_inside += value;
					pl.inj_fg += value;
					pl.inj_offReb += value;
					pl.inj_dunk += value;
					pl.inj_n3pts += value;
					value = this.rand.Next(4) + 4 - doctorSkill;
					if (value < 1)
					{
						value = this.rand.Next(3) + 2;
					}
					pl.inj_avoid += value;
					value = this.rand.Next(3) + 5 - doctorSkill;
					if (value < 1)
					{
						value = this.rand.Next(2) + 3;
					}
					pl.inj_block += value;
					pl.inj_steal += value;
					pl.inj_defReb += value;
					// The floor here is 2, not 1, so a result of 1 is also replaced, by 4 or 5.
					value = this.rand.Next(2) + 6 - doctorSkill;
					if (value < 2)
					{
						value = this.rand.Next(2) + 4;
					}
					pl.inj_hard += value;
					pl.inj_agil += value;
				}
				else if (value >= 1 && value <= 3)
				{
					// Within each group only the name and reability differ. The middle value of
					// the group uses base 14, and the others use base 7.
					if (value == 1)
					{
						if (!this.eng)
						{
							pl.injury = "\u0420\u0430\u0441\u0442\u044f\u0436\u0435\u043d\u0438\u0435 \u043f\u043b\u0435\u0447\u0435\u0432\u043e\u0433\u043e \u0441\u0443\u0441\u0442\u0430\u0432\u0430";
						}
						else
						{
							pl.injury = "Humeral joint distention";
						}
						// doctorSkill 2 gives 5 + 7 = 12.
						pl.reability = (10 - doctorSkill) * 7 / 10 + 7;
					}
					if (value == 2)
					{
						if (!this.eng)
						{
							pl.injury = "\u0422\u0440\u0435\u0449\u0438\u043d\u0430 \u043f\u043b\u0435\u0447\u0435\u0432\u043e\u0439 \u043a\u043e\u0441\u0442\u0438";
						}
						else
						{
							pl.injury = "Humeral bone pain";
						}
						pl.reability = (10 - doctorSkill) * 7 / 10 + 14;
					}
					if (value == 3)
					{
						if (!this.eng)
						{
							pl.injury = "\u0423\u0448\u0438\u0431 \u043f\u043b\u0435\u0447\u0430";
						}
						else
						{
							pl.injury = "Brachium bruise";
						}
						pl.reability = (10 - doctorSkill) * 7 / 10 + 7;
					}
					value = this.rand.Next(4) + 4 - doctorSkill;
					if (value < 1)
					{
						value = this.rand.Next(3) + 2;
					}
					pl.inj_inside += value;
					pl.inj_fg += value;
					pl.inj_offReb += value;
					pl.inj_dunk += value;
					pl.inj_n3pts += value;
					pl.inj_ft += value;
					value = this.rand.Next(6) + 3 - doctorSkill;
					if (value < 1)
					{
						value = this.rand.Next(4) + 1;
					}
					pl.inj_drib += value;
					pl.inj_pass += value;
					pl.inj_passCre += value;
					pl.inj_dunkCre += value;
					pl.inj_avoid += value;
					value = this.rand.Next(4) + 4 - doctorSkill;
					if (value < 1)
					{
						value = this.rand.Next(3) + 2;
					}
					pl.inj_block += value;
					pl.inj_steal += value;
					pl.inj_defReb += value;
					value = this.rand.Next(2) + 6 - doctorSkill;
					if (value < 2)
					{
						value = this.rand.Next(2) + 4;
					}
					pl.inj_agil += value;
				}
				else if (value >= 4 && value <= 6)
				{
					if (value == 4)
					{
						if (!this.eng)
						{
							pl.injury = "\u0420\u0430\u0441\u0442\u044f\u0436\u0435\u043d\u0438\u0435 \u043b\u043e\u043a\u0442\u0435\u0432\u043e\u0433\u043e \u0441\u0443\u0441\u0442\u0430\u0432\u0430";
						}
						else
						{
							pl.injury = "Elbow joint distention";
						}
						pl.reability = (10 - doctorSkill) * 7 / 10 + 7;
					}
					if (value == 5)
					{
						if (!this.eng)
						{
							pl.injury = "\u0422\u0440\u0435\u0449\u0438\u043d\u0430 \u0432 \u043b\u043e\u043a\u0442\u0435";
						}
						else
						{
							pl.injury = "Elbow pain";
						}
						pl.reability = (10 - doctorSkill) * 7 / 10 + 14;
					}
					if (value == 6)
					{
						if (!this.eng)
						{
							pl.injury = "\u0423\u0448\u0438\u0431 \u043b\u043e\u043a\u0442\u044f";
						}
						else
						{
							pl.injury = "Elbow bruise";
						}
						pl.reability = (10 - doctorSkill) * 7 / 10 + 7;
					}
					// The draw is 5-7 less doctorSkill, with a fallback of 3 or 4.
					value = this.rand.Next(3) + 5 - doctorSkill;
					if (value < 1)
					{
						value = this.rand.Next(2) + 3;
					}
					pl.inj_inside += value;
					pl.inj_fg += value;
					pl.inj_offReb += value;
					pl.inj_dunk += value;
					pl.inj_n3pts += value;
					pl.inj_ft += value;
					value = this.rand.Next(3) + 5 - doctorSkill;
					if (value < 1)
					{
						value = this.rand.Next(2) + 3;
					}
					pl.inj_drib += value;
					pl.inj_pass += value;
					pl.inj_passCre += value;
					pl.inj_dunkCre += value;
					pl.inj_avoid += value;
					value = this.rand.Next(4) + 4 - doctorSkill;
					if (value < 1)
					{
						value = this.rand.Next(3) + 2;
					}
					pl.inj_block += value;
					pl.inj_steal += value;
					pl.inj_defReb += value;
					pl.inj_defAw += value;
					value = this.rand.Next(4) + 4 - doctorSkill;
					if (value < 1)
					{
						value = this.rand.Next(2) + 4;
					}
					pl.inj_agil += value;
				}
				else if (value >= 7 && value <= 9)
				{
					if (value == 7)
					{
						if (!this.eng)
						{
							pl.injury = "\u0420\u0430\u0441\u0442\u044f\u0436\u0435\u043d\u0438\u0435 \u043b\u0443\u0447\u0435\u0437\u0430\u043f\u044f\u0441\u0442\u043d\u043e\u0433\u043e \u0441\u0443\u0441\u0442\u0430\u0432\u0430";
						}
						else
						{
							pl.injury = "Radiocarpal joint distention";
						}
						pl.reability = (10 - doctorSkill) * 7 / 10 + 7;
					}
					if (value == 8)
					{
						if (!this.eng)
						{
							pl.injury = "\u0422\u0440\u0435\u0449\u0438\u043d\u0430 \u0432 \u043a\u0438\u0441\u0442\u0438";
						}
						else
						{
							pl.injury = "Wrist pain";
						}
						pl.reability = (10 - doctorSkill) * 7 / 10 + 14;
					}
					if (value == 9)
					{
						if (!this.eng)
						{
							pl.injury = "\u0423\u0448\u0438\u0431 \u043a\u0438\u0441\u0442\u0438";
						}
						else
						{
							pl.injury = "Wrist bruise";
						}
						pl.reability = (10 - doctorSkill) * 7 / 10 + 7;
					}
					// The draw is 6 or 7 less doctorSkill. With doctorSkill 6 it yields 0 or 1,
					// and the 0 is replaced by 4 or 5.
					value = this.rand.Next(2) + 6 - doctorSkill;
					if (value < 1)
					{
						value = this.rand.Next(2) + 4;
					}
					pl.inj_inside += value;
					pl.inj_fg += value;
					pl.inj_offReb += value;
					pl.inj_dunk += value;
					pl.inj_n3pts += value;
					pl.inj_ft += value;
					value = this.rand.Next(2) + 6 - doctorSkill;
					if (value < 1)
					{
						value = this.rand.Next(2) + 4;
					}
					pl.inj_drib += value;
					pl.inj_pass += value;
					pl.inj_passCre += value;
					pl.inj_avoid += value;
					value = this.rand.Next(4) + 4 - doctorSkill;
					if (value < 1)
					{
						value = this.rand.Next(3) + 2;
					}
					pl.inj_block += value;
					pl.inj_steal += value;
					pl.inj_defReb += value;
					pl.inj_defAw += value;
					value = this.rand.Next(3) + 5 - doctorSkill;
					if (value < 1)
					{
						value = this.rand.Next(2) + 3;
					}
					pl.inj_agil += value;
				}
				else if (value >= 10 && value <= 12)
				{
					if (value == 10)
					{
						if (!this.eng)
						{
							pl.injury = "\u0420\u0430\u0441\u0442\u044f\u0436\u0435\u043d\u0438\u0435 \u0442\u0430\u0437\u043e\u0431\u0435\u0434\u0440\u0435\u043d\u043d\u043e\u0433\u043e \u0441\u0443\u0441\u0442\u0430\u0432\u0430";
						}
						else
						{
							pl.injury = "Hip joint distention";
						}
						pl.reability = (10 - doctorSkill) * 7 / 10 + 7;
					}
					if (value == 11)
					{
						if (!this.eng)
						{
							pl.injury = "\u0422\u0440\u0435\u0449\u0438\u043d\u0430 \u0432 \u0431\u0435\u0434\u0440\u0435";
						}
						else
						{
							pl.injury = "Hip pain";
						}
						pl.reability = (10 - doctorSkill) * 7 / 10 + 14;
					}
					if (value == 12)
					{
						if (!this.eng)
						{
							pl.injury = "\u0423\u0448\u0438\u0431 \u0431\u0435\u0434\u0440\u0430";
						}
						else
						{
							pl.injury = "Hip bruise";
						}
						pl.reability = (10 - doctorSkill) * 7 / 10 + 7;
					}
					// Groups 10-20 skip inside, fg, n3pts, ft, drib, pass and passCre, and hit the
					// offReb, dunk, dunkCre, avoid, defensive and movement fields instead.
					value = this.rand.Next(5) + 3 - doctorSkill;
					if (value < 1)
					{
						value = this.rand.Next(4) + 1;
					}
					pl.inj_offReb += value;
					pl.inj_dunk += value;
					value = this.rand.Next(4) + 4 - doctorSkill;
					if (value < 1)
					{
						value = this.rand.Next(3) + 2;
					}
					pl.inj_dunkCre += value;
					pl.inj_avoid += value;
					value = this.rand.Next(4) + 4 - doctorSkill;
					if (value < 1)
					{
						value = this.rand.Next(3) + 2;
					}
					pl.inj_block += value;
					pl.inj_steal += value;
					pl.inj_defReb += value;
					pl.inj_posit += value;
					pl.inj_defAw += value;
					value = this.rand.Next(4) + 4 - doctorSkill;
					if (value < 1)
					{
						value = this.rand.Next(2) + 3;
					}
					pl.inj_hard += value;
					pl.inj_speed += value;
					pl.inj_jump += value;
				}
				else if (value >= 13 && value <= 16)
				{
					// Four names here; value 14 uses base 14 for reability, and 13, 15 and 16 use
					// base 7.
					if (value == 13)
					{
						if (!this.eng)
						{
							pl.injury = "\u0420\u0430\u0441\u0442\u044f\u0436\u0435\u043d\u0438\u0435 \u043a\u043e\u043b\u0435\u043d\u043d\u043e\u0433\u043e \u0441\u0443\u0441\u0442\u0430\u0432\u0430";
						}
						else
						{
							pl.injury = "Knee joint distention";
						}
						pl.reability = (10 - doctorSkill) * 7 / 10 + 7;
					}
					if (value == 14)
					{
						if (!this.eng)
						{
							pl.injury = "\u0422\u0440\u0435\u0449\u0438\u043d\u0430 \u0432 \u043d\u0430\u0434\u043a\u043e\u043b\u0435\u043d\u043d\u0438\u043a\u0435";
						}
						else
						{
							pl.injury = "Whirlbone pain";
						}
						pl.reability = (10 - doctorSkill) * 7 / 10 + 14;
					}
					if (value == 15)
					{
						if (!this.eng)
						{
							pl.injury = "\u0423\u0448\u0438\u0431 \u043a\u043e\u043b\u0435\u043d\u0430";
						}
						else
						{
							pl.injury = "Knee bruise";
						}
						pl.reability = (10 - doctorSkill) * 7 / 10 + 7;
					}
					if (value == 16)
					{
						if (!this.eng)
						{
							pl.injury = "\u041e\u0442\u0451\u043a \u043a\u043e\u043b\u0435\u043d\u0430";
						}
						else
						{
							pl.injury = "Knee edema";
						}
						pl.reability = (10 - doctorSkill) * 7 / 10 + 7;
					}
					value = this.rand.Next(5) + 3 - doctorSkill;
					if (value < 1)
					{
						value = this.rand.Next(4) + 1;
					}
					pl.inj_offReb += value;
					pl.inj_dunk += value;
					value = this.rand.Next(4) + 4 - doctorSkill;
					if (value < 1)
					{
						value = this.rand.Next(3) + 2;
					}
					pl.inj_dunkCre += value;
					pl.inj_avoid += value;
					value = this.rand.Next(3) + 5 - doctorSkill;
					if (value < 1)
					{
						value = this.rand.Next(2) + 3;
					}
					pl.inj_block += value;
					pl.inj_defReb += value;
					pl.inj_posit += value;
					pl.inj_defAw += value;
					value = this.rand.Next(4) + 4 - doctorSkill;
					if (value < 1)
					{
						value = this.rand.Next(2) + 4;
					}
					pl.inj_speed += value;
					pl.inj_jump += value;
				}
				else if (value >= 17 && value <= 20)
				{
					if (value == 17)
					{
						if (!this.eng)
						{
							pl.injury = "\u0420\u0430\u0441\u0442\u044f\u0436\u0435\u043d\u0438\u0435 \u0433\u043e\u043b\u0435\u043d\u043e\u0441\u0442\u043e\u043f\u043d\u043e\u0433\u043e \u0441\u0443\u0441\u0442\u0430\u0432\u0430";
						}
						else
						{
							pl.injury = "Ankle joint distention";
						}
						pl.reability = (10 - doctorSkill) * 7 / 10 + 7;
					}
					if (value == 18)
					{
						if (!this.eng)
						{
							pl.injury = "\u0422\u0440\u0435\u0449\u0438\u043d\u0430 \u0432 \u0441\u0442\u043e\u043f\u0435";
						}
						else
						{
							pl.injury = "Anlke pain";
						}
						pl.reability = (10 - doctorSkill) * 7 / 10 + 14;
					}
					if (value == 19)
					{
						if (!this.eng)
						{
							pl.injury = "\u0423\u0448\u0438\u0431 \u0441\u0442\u043e\u043f\u044b";
						}
						else
						{
							pl.injury = "Ankle bruise";
						}
						pl.reability = (10 - doctorSkill) * 7 / 10 + 7;
					}
					if (value == 20)
					{
						if (!this.eng)
						{
							pl.injury = "\u041e\u0442\u0451\u043a \u0441\u0442\u043e\u043f\u044b";
						}
						else
						{
							pl.injury = "Ankle edema";
						}
						pl.reability = (10 - doctorSkill) * 7 / 10 + 7;
					}
					value = this.rand.Next(5) + 3 - doctorSkill;
					if (value < 1)
					{
						value = this.rand.Next(4) + 1;
					}
					pl.inj_offReb += value;
					pl.inj_dunk += value;
					value = this.rand.Next(4) + 4 - doctorSkill;
					if (value < 1)
					{
						value = this.rand.Next(3) + 2;
					}
					pl.inj_dunkCre += value;
					pl.inj_avoid += value;
					value = this.rand.Next(3) + 5 - doctorSkill;
					if (value < 1)
					{
						value = this.rand.Next(2) + 3;
					}
					pl.inj_block += value;
					pl.inj_defReb += value;
					pl.inj_posit += value;
					pl.inj_defAw += value;
					value = this.rand.Next(2) + 6 - doctorSkill;
					if (value < 1)
					{
						value = this.rand.Next(2) + 4;
					}
					pl.inj_speed += value;
					pl.inj_jump += value;
				}
				// Here inj_days is set to 1 rather than incremented. Because this tier adds no
				// days, a player with none outstanding ends up with 1.
				if (pl.inj_days < 1)
				{
					pl.inj_days = 1;
				}
				if (pl.reability < 1)
				{
					pl.reability = 1;
				}
				// Recorded just as in the heavier tiers.
				pl.Add_Injury(this.ReturnDate());
				if (!this.eng)
				{
					// The light message reports reability, so the suffix follows reability. Only
					// the default and one alternative are used: the alternative when reability
					// ends in 1, except exactly 11.
					string daysWord = " \u0434\u043d\u0435\u0439.";
					if (pl.reability != 11 && pl.reability % 10 == 1)
					{
						daysWord = " \u0434\u043d\u044f.";
					}
					string author = this.NBATeams[pl.myTeam].fullName();
					if (this.NBATeams[pl.myTeam].best_vrach() != null)
					{
						// Uses best_vrach(1) for the author name.
						author = this.NBATeams[pl.myTeam].best_vrach(1).fullName() + " (\u0432\u0440\u0430\u0447 " + this.NBATeams[pl.myTeam].abbr + ")";
					}
					// Reports reability rather than inj_days.
					string message = string.Concat(new object[]
					{
						"\u041e\u0434\u0438\u043d \u0438\u0437 \u043b\u0438\u0434\u0435\u0440\u043e\u0432 \u043a\u043e\u043c\u0430\u043d\u0434\u044b ",
						pl.fullName(),
						" \u043f\u043e\u043b\u0443\u0447\u0438\u043b \u043b\u0451\u0433\u043a\u0443\u044e \u0442\u0440\u0430\u0432\u043c\u0443 : ",
						pl.injury,
						". \u041e\u043d \u043f\u0440\u043e\u0434\u043e\u043b\u0436\u0438\u0442 \u0438\u0433\u0440\u0430\u0442\u044c, \u043e\u0434\u043d\u0430\u043a\u043e \u0440\u0435\u0430\u0431\u0438\u043b\u0438\u0442\u0430\u0446\u0438\u044f \u0437\u0430\u0439\u043c\u0451\u0442 \u043d\u0435 \u043c\u0435\u043d\u0435\u0435 ",
						pl.reability,
						daysWord
					});
					// Light-tier news only for Overall() above 79.
					if (pl.Overall() > 79)
					{
						this.MessageAdd("\u0422\u0440\u0430\u0432\u043c\u044b", author, message);
					}
				}
				else
				{
					string author = this.NBATeams[pl.myTeam].fullName();
					if (this.NBATeams[pl.myTeam].best_vrach() != null)
					{
						author = this.NBATeams[pl.myTeam].best_vrach(1).fullName() + " (" + this.NBATeams[pl.myTeam].abbr + " doctor)";
					}
					string message = string.Concat(new object[]
					{
						"One of the leaders of our team, ",
						pl.fullName(),
						", was lightly injured today (",
						pl.injury,
						"). He will continue to play, but the rehabilitation period will require not less than ",
						pl.reability,
						" days"
					});
					if (pl.Overall() > 79)
					{
						this.MessageAdd("Injuries", author, message);
					}
				}
			}
			else
			{
				// Name-only tier (roll 0-50): seven names and nothing else. There are no
				// penalties, days, reability, Add_Injury call or message, but the restore and
				// re-apply around this block still run.
				value = this.rand.Next(7);
				if (value == 0)
				{
					if (!this.eng)
					{
						pl.injury = "\u0412\u044b\u0431\u0438\u0442 \u043f\u0430\u043b\u0435\u0446";
					}
					else
					{
						pl.injury = "Twisted finger";
					}
				}
				if (value == 1)
				{
					if (!this.eng)
					{
						pl.injury = "\u0420\u0430\u0441\u0441\u0435\u0447\u0435\u043d\u0438\u0435";
					}
					else
					{
						pl.injury = "Bleeding";
					}
				}
				if (value == 2)
				{
					if (!this.eng)
					{
						pl.injury = "\u0420\u0430\u0441\u0431\u0438\u0442 \u043d\u043e\u0441";
					}
					else
					{
						pl.injury = "Broken nose";
					}
				}
				if (value == 3)
				{
					if (!this.eng)
					{
						pl.injury = "\u0421\u043f\u0430\u0437\u043c \u043c\u044b\u0448\u0446\u044b \u043d\u043e\u0433\u0438";
					}
					else
					{
						pl.injury = "Leg spasm";
					}
				}
				if (value == 4)
				{
					if (!this.eng)
					{
						pl.injury = "\u041c\u044b\u0448\u0435\u0447\u043d\u044b\u0439 \u0441\u043f\u0430\u0437\u043c";
					}
					else
					{
						pl.injury = "Muscle spasm";
					}
				}
				if (value == 5)
				{
					if (!this.eng)
					{
						pl.injury = "\u0426\u0430\u0440\u0430\u043f\u0438\u043d\u0430";
					}
					else
					{
						pl.injury = "Scratch";
					}
				}
				if (value == 6)
				{
					if (!this.eng)
					{
						pl.injury = "\u041f\u043e\u0434\u0432\u0435\u0440\u043d\u0443\u043b \u043d\u043e\u0433\u0443";
					}
					else
					{
						pl.injury = "Twisted ankle";
					}
				}
			}
			// roll > 50 excludes the name-only tier. Each of the other tiers leaves inj_days at 1
			// or more and sets injury, so in practice training_days decides.
			if (pl.inj_days > 0 && pl.injury != null && pl.training_days > 0 && roll > 50)
			{
				if (!this.eng)
				{
					// News is sent only when headCoach is set. The trainer release below runs
					// regardless of that flag or the language.
					if (this.NBATeams[pl.myTeam].headCoach)
					{
						// Reads pl.trener's name, Specialnost() and pl.cur_traning, so it must run
						// before trener is cleared.
						this.MessageAdd("\u0422\u0440\u0435\u043d\u0438\u0440\u043e\u0432\u043a\u0438", pl.trener.fullName() + " (" + pl.trener.Specialnost() + ")", string.Concat(new object[]
						{
							"\u0412\u0432\u0438\u0434\u0443 \u0442\u0440\u0430\u0432\u043c\u044b, \u043f\u043e\u043b\u0443\u0447\u0435\u043d\u043d\u043e\u0439 \u043c\u043e\u0438\u043c \u043f\u043e\u0434\u043e\u043f\u0435\u0447\u043d\u044b\u043c ",
							pl.fullName(),
							" (",
							pl.injury,
							" ), \u043f\u0440\u043e\u0434\u043e\u043b\u0436\u0435\u043d\u0438\u0435 \u0442\u0440\u0435\u043d\u0438\u0440\u043e\u0432\u043a\u0438 '",
							pl.cur_traning,
							"' \u043d\u0435 \u043f\u0440\u0435\u0434\u0441\u0442\u0430\u0432\u043b\u044f\u0435\u0442\u0441\u044f \u0432\u043e\u0437\u043c\u043e\u0436\u043d\u044b\u043c. \u0416\u0434\u0443 \u0412\u0430\u0448\u0438\u0445 \u0434\u0430\u043b\u044c\u043d\u0435\u0439\u0448\u0438\u0445 \u0443\u043a\u0430\u0437\u0430\u043d\u0438\u0439 ..."
						}));
					}
				}
				else if (this.NBATeams[pl.myTeam].headCoach)
				{
					this.MessageAdd("Trainings", pl.trener.fullName() + " (" + pl.trener.Specialnost() + ")", string.Concat(new object[]
					{
						"In view of the injury received by my trainee ",
						pl.fullName(),
						" (",
						pl.injury,
						" ), continuation of '",
						pl.cur_traning,
						"' training is not obviously possible. I wait for your further instructions ..."
					}));
				}
				// trener is dereferenced here and cleared right after, so this order must hold.
				// training_days and trener_ID are zeroed along with the reference.
				pl.trener.tr_avaliable = true;
				pl.training_days = 0;
				pl.trener = null;
				pl.trener_ID = 0;
			}
			// When amplua is below 3, the accumulated rebound penalties are halved by integer
			// division: 7 becomes 3 and 1 becomes 0. The halving acts on the full totals,
			// including penalties carried over from earlier calls.
			if (pl.amplua < 3)
			{
				pl.inj_offReb /= 2;
				pl.inj_defReb /= 2;
			}
			// Caps each total at the restored attribute, so the subtraction below stops at 0 when
			// the attribute is non-negative. For example, inside 4 with inj_inside 9 caps to 4 and
			// leaves inside at 0. The next call's restore then adds back exactly what was taken.
			if (pl.inj_inside > pl.inside)
			{
				pl.inj_inside = pl.inside;
			}
			if (pl.inj_fg > pl.fg)
			{
				pl.inj_fg = pl.fg;
			}
			if (pl.inj_n3pts > pl.n3pts)
			{
				pl.inj_n3pts = pl.n3pts;
			}
			if (pl.inj_ft > pl.ft)
			{
				pl.inj_ft = pl.ft;
			}
			if (pl.inj_dunk > pl.dunk)
			{
				pl.inj_dunk = pl.dunk;
			}
			if (pl.inj_offReb > pl.offReb)
			{
				pl.inj_offReb = pl.offReb;
			}
			if (pl.inj_defReb > pl.defReb)
			{
				pl.inj_defReb = pl.defReb;
			}
			if (pl.inj_posit > pl.posit)
			{
				pl.inj_posit = pl.posit;
			}
			if (pl.inj_steal > pl.steal)
			{
				pl.inj_steal = pl.steal;
			}
			if (pl.inj_block > pl.block)
			{
				pl.inj_block = pl.block;
			}
			if (pl.inj_defAw > pl.defAw)
			{
				pl.inj_defAw = pl.defAw;
			}
			if (pl.inj_drib > pl.drib)
			{
				pl.inj_drib = pl.drib;
			}
			if (pl.inj_pass > pl.pass)
			{
				pl.inj_pass = pl.pass;
			}
			if (pl.inj_passCre > pl.passCre)
			{
				pl.inj_passCre = pl.passCre;
			}
			if (pl.inj_avoid > pl.avoid)
			{
				pl.inj_avoid = pl.avoid;
			}
			if (pl.inj_dunkCre > pl.dunkCre)
			{
				pl.inj_dunkCre = pl.dunkCre;
			}
			if (pl.inj_speed > pl.speed)
			{
				pl.inj_speed = pl.speed;
			}
			if (pl.inj_jump > pl.jump)
			{
				pl.inj_jump = pl.jump;
			}
			if (pl.inj_agil > pl.agil)
			{
				pl.inj_agil = pl.agil;
			}
			if (pl.inj_hard > pl.hard)
			{
				pl.inj_hard = pl.hard;
			}
			// Same cap for the fat penalty, which only the serious and middle tiers raise.
			if (pl.inj_fat > pl.fat)
			{
				pl.inj_fat = pl.fat;
			}
			// Re-applies every capped total once. After each completed call, an attribute equals
			// its unpenalized value minus its current inj_* total.
			pl.inside -= pl.inj_inside;
			pl.fg -= pl.inj_fg;
			pl.n3pts -= pl.inj_n3pts;
			pl.ft -= pl.inj_ft;
			pl.dunk -= pl.inj_dunk;
			pl.offReb -= pl.inj_offReb;
			pl.defReb -= pl.inj_defReb;
			pl.posit -= pl.inj_posit;
			pl.steal -= pl.inj_steal;
			pl.block -= pl.inj_block;
			pl.defAw -= pl.inj_defAw;
			pl.drib -= pl.inj_drib;
			pl.pass -= pl.inj_pass;
			pl.passCre -= pl.inj_passCre;
			pl.dunkCre -= pl.inj_dunkCre;
			pl.avoid -= pl.inj_avoid;
			pl.speed -= pl.inj_speed;
			pl.jump -= pl.inj_jump;
			pl.hard -= pl.inj_hard;
			pl.fat -= pl.inj_fat;
			pl.agil -= pl.inj_agil;
			// Potentials grow by the capped sums, which are exactly the amounts the next call
			// subtracts at its start: six fields for offpot and five each for the other three.
			pl.offpot += pl.inj_inside + pl.inj_fg + pl.inj_n3pts + pl.inj_ft + pl.inj_dunk + pl.inj_offReb;
			pl.defpot += pl.inj_defReb + pl.inj_block + pl.inj_steal + pl.inj_posit + pl.inj_defAw;
			pl.tecpot += pl.inj_avoid + pl.inj_drib + pl.inj_dunkCre + pl.inj_pass + pl.inj_passCre;
			pl.phipot += pl.inj_speed + pl.inj_fat + pl.inj_hard + pl.inj_jump + pl.inj_agil;
			// zamochili is raised only when cur_day is at most 114, inj_days exceeds 14, the
			// string from position() contains the team's select_roookie() result, and FreeSpace()
			// is above 0. inj_days here includes days left over from earlier injuries.
			if (this.cur_day <= 114 && pl.inj_days > 14 && pl.position().Contains(this.NBATeams[pl.myTeam].select_roookie()) && this.NBATeams[pl.myTeam].FreeSpace() > 0)
			{
				this.NBATeams[pl.myTeam].zamochili = true;
			}
		}
	}
}
