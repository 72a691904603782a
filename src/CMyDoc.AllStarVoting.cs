/*
 * Picks the participants of the All-Star weekend events from the league's real teams and writes
 * them into shared document state. Teams 42 and 43 receive the two All-Star squads and teams 44
 * and 45 the two rookie squads. Each squad gets a coach copied from a real team, and its slots 0-4
 * are then arranged to hold one starter per position. The three-point, slam-dunk and skills fields
 * are filled next, each seeded with last season's champion when that player is found by name.
 * Every pass uses each player's avaliable flag as a shared "already taken" marker: a pick sets it
 * false, and it is set back to true once the pass ends.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using System.Security;
namespace TBM2010
{
	public partial class CMyDoc : IDisposable
	{

		/// <summary>
		/// The scans cover NBATeams indices below kolvo_teams, while the event squads are written
		/// at indices 42 to 45.
		/// </summary>
		public void AllStarVoting() /*All-Star Game Voting*/
		{
			CPlayer guard;
			int total;
			CPlayer[]Conference1, Conference2;
			string pos;			
			int count;
			int injured1=12, injured2=12;
			int CASGCoach=0;
			bool WASFSecondC, WAPFSecondC;
			int looser_WESTTEAM, loser_EastTeam;
			int tall, vict;

			// A team with conference standing 1 from the Atlantic, Southeast or Central division
			// hands its coach to team 42. Any other standing-1 team hands its coach to team 43. If
			// several teams qualify for one side, the last one in index order wins.
			for(int AIndex=0; AIndex<kolvo_teams;AIndex++)
				{
					if (NBATeams[AIndex].team_stats[year - NBATeams[AIndex].establish].confer_stand==1)
					{
						if (NBATeams[AIndex].division=="Atlantic"||
							NBATeams[AIndex].division=="Southeast"||NBATeams[AIndex].division=="Central")
						{
							NBATeams[42].bot_headCoach=NBATeams[AIndex].bot_headCoach;
							continue;
						}
					}

					if (NBATeams[AIndex].team_stats[year-NBATeams[AIndex].establish].confer_stand==1)
					{
						NBATeams[43].bot_headCoach=NBATeams[AIndex].bot_headCoach;
						continue;
					}
				}
				// headCoach marks whether the user coaches that squad. It is set after the loop,
				// so it reflects the final coach chosen.
				if (NBATeams[43].bot_headCoach==user)
					NBATeams[43].headCoach=true;
				else NBATeams[43].headCoach=false;
					
				if (NBATeams[42].bot_headCoach==user)
					NBATeams[42].headCoach=true;
				else NBATeams[42].headCoach=false;

			// Two distinct random teams supply the rookie-squad coaches. The loop repeats until
			// the indices differ, so with fewer than two teams it never exits.
			do
			{
				tall=rand.Next(kolvo_teams);
				vict=rand.Next(kolvo_teams);
			}
			while (tall==vict);
			NBATeams[44].bot_headCoach=NBATeams[tall].bot_headCoach;
			NBATeams[45].bot_headCoach=NBATeams[vict].bot_headCoach;
			if (NBATeams[45].bot_headCoach==user)
				NBATeams[45].headCoach=true;
			else 
				NBATeams[45].headCoach=false;

			if (NBATeams[44].bot_headCoach==user)
				NBATeams[44].headCoach=true;
			else 
				NBATeams[44].headCoach=false;

			// Clearing all 15 slots first means any slot left unfilled below stays null rather
			// than keeping the previous call's player.
			for (int part=42;part<46;part++)
				Array.Clear(NBATeams[part].roster,0,15);
				// Cleared all 4 teams' Rosters

			for (int k=0;k<kolvo_teams;k++)
				for (int t=0;t<15;t++)
					if (NBATeams[k].roster[t]!=null)
						NBATeams[k].roster[t].avaliable=true;
					// All Players are avaliable for voting

			/// Just roster filling
			Conference1= new CPlayer[15];
			Conference2= new CPlayer[15];
			Array.Clear(Conference1,0,15);
			Array.Clear(Conference2,0,15);

			// Overflow slots for injured picks start at 12, just past the twelve voted slots.
			injured2=12;
			injured1=12;
			// Slots are voted in pairs by position: 0-1 C, 2-3 PF, 4-5 SF, 6-7 SG, 8-9 PG. Slots
			// 10 and 11 are labeled PG, but the condition below lets any position fill them. Slots
			// 12-14 receive only injured picks.
			for (int index=0;index<12;index++)
			{
				if (index>7)
					pos="PG";
				else if (index>5)
					pos="SG";
				else if (index>3)
					pos="SF";
				else if (index>1)
					pos="PF";
				else
					pos="C";
					
				// The two flags widen the search to a player's pos2 when the strict pos1 pass
				// found nobody for that side.
				WAPFSecondC=false;
				WASFSecondC=false;
				// Each pass picks the best Conference1 and Conference2 player for this slot at
				// once. It repeats until both are found and the pair is healthy.
				while (true)
				{
				looser_WESTTEAM=-1;
				total=-1;
				for (int TeamIndex=0; TeamIndex<kolvo_teams;TeamIndex++)
					for (int player=0;player<15;player++)
					{
						if (NBATeams[TeamIndex].roster[player]==null||!NBATeams[TeamIndex].roster[player].avaliable)
							continue;
						// The score is team wins, plus flove for slots 0-4, times 10, plus
						// Total_stats. Example: 40 wins and flove 60 at slot 2 add (40+60)*10 =
						// 1000 to Total_stats; the same player at slot 6 gets only 400.
						int temp=NBATeams[TeamIndex].team_stats[year-NBATeams[TeamIndex].establish].wins;
						if (index<5)
							temp=temp+NBATeams[TeamIndex].roster[player].flove;

						temp=temp*10;
					
							// Atlantic, Central and Southeast players vote into Conference1, with
							// total as the running best. All other divisions go to Conference2
							// with looser_WESTTEAM. The continue keeps a Conference1 player from
							// also being tested for Conference2.
							if (NBATeams[TeamIndex].division=="Atlantic"||
								NBATeams[TeamIndex].division=="Central"||NBATeams[TeamIndex].division=="Southeast")
							{
								if (NBATeams[TeamIndex].roster[player].pos1==pos||
									(WASFSecondC&&NBATeams[TeamIndex].roster[player].pos2==pos)||
									(index==10||index==11))						
								{
									if ((NBATeams[TeamIndex].roster[player].Total_stats(year)+temp)>total)								
									{
										Conference1[index]=NBATeams[TeamIndex].roster[player];
										total=NBATeams[TeamIndex].roster[player].Total_stats(year)+temp;
									}
								}
									continue;
							}

							if (NBATeams[TeamIndex].roster[player].pos1==pos||
								(WAPFSecondC&&NBATeams[TeamIndex].roster[player].pos2==pos)||(index==10||index==11))						
							{
								if ((NBATeams[TeamIndex].roster[player].Total_stats(year)+temp)>looser_WESTTEAM)	
								{
									Conference2[index]=NBATeams[TeamIndex].roster[player];
									looser_WESTTEAM=NBATeams[TeamIndex].roster[player].Total_stats(year)+temp;
								}
							}
						}
				
			// An empty side turns on its pos2 fallback and reruns the pass. If both sides are
			// empty, only Conference1's flag is set now, and Conference2's is set on the following
			// pass.
			if (Conference1[index]==null)
				WASFSecondC=true;
			else if (Conference2[index]==null)
				WAPFSecondC=true;
			else
			{
			// Conference1's pick is marked taken before its injury check, so a rerun cannot choose
			// the same player again.
			Conference1[index].avaliable=false;
			WASFSecondC=false;
			WAPFSecondC=false;

			// An injured Conference1 pick is parked in slots 12-14 and the slot is revoted.
			// Conference2's pick is left untouched and is found again on the rerun. The counter
			// stops at 14, so a fourth injured pick overwrites slot 14.
			if (Conference1[index].injured)
			{
				Conference1[injured1]=Conference1[index];
				injured1=injured1+1;
				if (injured1>14)
					injured1=14;
			}
			else
			{
				// A healthy Conference2 pick ends the slot. An injured one is parked the same way,
				// and Conference1's healthy pick is released so the rerun finds it again alongside
				// a new Conference2 choice.
				Conference2[index].avaliable=false;	
				if (!Conference2[index].injured)
					break;
				Conference2[injured2]=Conference2[index];
				injured2=injured2+1;
				if (injured2>14)
					injured2=14;
				Conference1[index].avaliable=true;
			}
			}
				}
			}
			// All chosen players become available again, so the rookie and contest votes can
			// consider them.
			for (int i14=0;i14<15;i14++)
			{
				if (Conference1[i14]!=null)
					Conference1[i14].avaliable=true;
				if (Conference2[i14]!=null)
					Conference2[i14].avaliable=true;
			}
			// Filling the Leagues with players.
				NBATeams[42].roster[0]=Conference1[0];
				// Even voted slots 0, 2, 4, 6 and 8 become roster slots 0-4, one each of C, PF,
				// SF, SG and PG. Odd slots 1-9 become roster slots 5-9, and slots 10-14 keep their
				// index.
				NBATeams[43].roster[0]=Conference2[0];
				NBATeams[42].roster[1]=Conference1[2];
				NBATeams[43].roster[1]=Conference2[2];
				NBATeams[42].roster[2]=Conference1[4];
				NBATeams[43].roster[2]=Conference2[4];
				NBATeams[42].roster[3]=Conference1[6];
				NBATeams[43].roster[3]=Conference2[6];
				NBATeams[42].roster[4]=Conference1[8];		
				NBATeams[43].roster[4]=Conference2[8];
				NBATeams[42].roster[5]=Conference1[1];
				NBATeams[43].roster[5]=Conference2[1];
				NBATeams[42].roster[6]=Conference1[3];
				NBATeams[43].roster[6]=Conference2[3];
				NBATeams[42].roster[7]=Conference1[5];
				NBATeams[43].roster[7]=Conference2[5];
				NBATeams[42].roster[8]=Conference1[7];
				NBATeams[43].roster[8]=Conference2[7];
				NBATeams[42].roster[9]=Conference1[9];
				NBATeams[43].roster[9]=Conference2[9];
				NBATeams[42].roster[10]=Conference1[10];
				NBATeams[43].roster[10]=Conference2[10];
				NBATeams[42].roster[11]=Conference1[11];
				NBATeams[43].roster[11]=Conference2[11];
				NBATeams[42].roster[12]=Conference1[12];
				NBATeams[43].roster[12]=Conference2[12];
				NBATeams[42].roster[13]=Conference1[13];
				NBATeams[43].roster[13]=Conference2[13];
				NBATeams[42].roster[14]=Conference1[14];
				NBATeams[43].roster[14]=Conference2[14];
				Conference1=null;
				Conference2=null;
			/* Our Player is in All-Star */
			for (int ind=0;ind<15;ind++)
			{
				// Each selected player whose myTeam equals MyTeam adds 2 award points, whichever
				// squad he is on.
				if (NBATeams[42].roster[ind]!=null&&NBATeams[42].roster[ind].myTeam==MyTeam)
					AddAwardPoints(2);
				if (NBATeams[43].roster[ind]!=null&&NBATeams[43].roster[ind].myTeam==MyTeam)
					AddAwardPoints(2);
			}
//******		Rookies
			Conference1=new CPlayer[15];
			Conference2= new CPlayer[15];
			// Rookie squads use the same slot-to-position layout, but the sides split by expir: 0
			// votes into Conference1 and 1 into Conference2. The score is Total_stats alone.
			for (int index=0;index<12;index++)
			{
				if (index>7)
					pos="PG";
				else if (index>5)
					pos="SG";
				else if (index>3)
					pos="SF";
				else if (index>1)
					pos="PF";
				else
					pos="C";

			// Unlike the All-Star pass, the running bests are reset only when a slot starts or
			// when a side must be revoted. A pick found earlier survives later passes unless a
			// higher total appears.
			WAPFSecondC=false;
			WASFSecondC=false;
			CASGCoach=0;
			loser_EastTeam=-1;
			total=-1;

			while (true)
			{
			for (int TeamIndex=0; TeamIndex<kolvo_teams;TeamIndex++)
				for (int player=0;player<15;player++)
				{
					if (NBATeams[TeamIndex].roster[player]!=null&&NBATeams[TeamIndex].roster[player].avaliable&&NBATeams[TeamIndex].roster[player].expir==0)
					{
						if (NBATeams[TeamIndex].roster[player].pos1==pos||
							(WASFSecondC&&NBATeams[TeamIndex].roster[player].pos2==pos)||
							(index==10||index==11))
						{
							if ((NBATeams[TeamIndex].roster[player].Total_stats(year))>total)
							{
								Conference1[index]=NBATeams[TeamIndex].roster[player];
								total=NBATeams[TeamIndex].roster[player].Total_stats(year);
							}
						}
					}
					else if (NBATeams[TeamIndex].roster[player]!=null&&NBATeams[TeamIndex].roster[player].avaliable&&NBATeams[TeamIndex].roster[player].expir==1)
					{
						if (NBATeams[TeamIndex].roster[player].pos1==pos||
							(WAPFSecondC&&NBATeams[TeamIndex].roster[player].pos2==pos)||(index==10||index==11))
						{
							if (NBATeams[TeamIndex].roster[player].Total_stats(year)>loser_EastTeam)
							{
								Conference2[index]=NBATeams[TeamIndex].roster[player];
								loser_EastTeam=NBATeams[TeamIndex].roster[player].Total_stats(year);
							}
						}
					}	
				}

			// CASGCoach counts the passes for this slot. The first empty pass falls back to pos2;
			// from the second on, the target position shifts instead: C to PF, PF to C, SF to SG,
			// SG to PG, PG to SG. Example: a slot wanting C with nobody after two passes searches
			// PF next, then C again.
			CASGCoach=CASGCoach+1;
			if (CASGCoach>1)
			{
				if (Conference1[index]==null||Conference2[index]==null)
				{
					if (pos=="C")
						pos="PF";
					else if (pos=="PG")
						pos="SG";
					else if (pos=="SG")
						pos="PG";
					else if (pos=="SF")
						pos="SG";
					else 
						pos="C";
					// Only the empty side's best is reset. The side that already has a pick keeps
					// it unless the new position yields a higher total.
					if (Conference2[index]==null)
						loser_EastTeam=-1;
					if (Conference1[index]==null)
						total=-1;
					continue;
				}
			}

			if (Conference1[index]==null)
			{
				WASFSecondC=true; total=-1;
				if (Conference2[index]==null)
					loser_EastTeam=-1;
			}
			else if (Conference2[index]==null)
			{
				WAPFSecondC=true; loser_EastTeam=-1;
			}
			else
			{
			Conference1[index].avaliable=false;
			WASFSecondC=false;
			WAPFSecondC=false;
			// With both sides found, the pass counter resets, so a later revote of this slot
			// starts again from the pos2 fallback.
			CASGCoach=0;
			// Resetting an injured side's best lets the revote take any healthy candidate, even
			// one scoring below the injured player.
			if (Conference1[index].injured)
				total=-1;
			if (Conference2[index].injured)
				loser_EastTeam=-1;

			if (Conference1[index].injured)
			{
				// If no other candidate exists, the revote leaves the same injured player in the
				// slot. This check keeps him from being parked twice.
				if (Conference1[injured1-1]==Conference1[index])
					continue;
				Conference1[injured1]=Conference1[index];
				injured1=injured1+1;
				if (injured1>14)
					injured1=14;
			}
			else
			{
				Conference2[index].avaliable=false;	
				if (!Conference2[index].injured)
					break;
				// This is the same duplicate check, applied to Conference2's parked slots.
				if (Conference2[injured2-1]==Conference2[index])
					continue;
				Conference2[injured2]=Conference2[index];
				injured2=injured2+1;
				if (injured2>14)
					injured2=14;
				Conference1[index].avaliable=true;
			}
			}
			}
			}
			// Rookie picks are released again for the contest votes below.
			for (int i14i=0;i14i<15;i14i++)
			{
				if (Conference1[i14i]!=null)
					Conference1[i14i].avaliable=true;
				if (Conference2[i14i]!=null)
					Conference2[i14i].avaliable=true;
			}
			// Filling the Leagues with players.
				NBATeams[44].roster[0]=Conference1[0];
				NBATeams[45].roster[0]=Conference2[0];
				NBATeams[44].roster[1]=Conference1[2];
				NBATeams[45].roster[1]=Conference2[2];
				NBATeams[44].roster[2]=Conference1[4];
				NBATeams[45].roster[2]=Conference2[4];
				NBATeams[44].roster[3]=Conference1[6];
				NBATeams[45].roster[3]=Conference2[6];
				NBATeams[44].roster[4]=Conference1[8];		
				NBATeams[45].roster[4]=Conference2[8];
				NBATeams[44].roster[5]=Conference1[1];
				NBATeams[45].roster[5]=Conference2[1];
				NBATeams[44].roster[6]=Conference1[3];
				NBATeams[45].roster[6]=Conference2[3];
				NBATeams[44].roster[7]=Conference1[5];
				NBATeams[45].roster[7]=Conference2[5];
				NBATeams[44].roster[8]=Conference1[7];
				NBATeams[45].roster[8]=Conference2[7];
				NBATeams[44].roster[9]=Conference1[9];
				NBATeams[45].roster[9]=Conference2[9];
				NBATeams[44].roster[10]=Conference1[10];
				NBATeams[45].roster[10]=Conference2[10];
				NBATeams[44].roster[11]=Conference1[11];
				NBATeams[45].roster[11]=Conference2[11];
				NBATeams[44].roster[12]=Conference1[12];
				NBATeams[45].roster[12]=Conference2[12];
				NBATeams[44].roster[13]=Conference1[13];
				NBATeams[45].roster[13]=Conference2[13];
				NBATeams[44].roster[14]=Conference1[14];
				NBATeams[45].roster[14]=Conference2[14];

			/* Our Player is in Rookie-Game */
			for (int ind=0;ind<15;ind++)
			{
				// Each rookie-squad player from the user's team adds 1 award point.
				if (NBATeams[44].roster[ind]!=null&&NBATeams[44].roster[ind].myTeam==MyTeam)
					AddAwardPoints(1);
				if (NBATeams[45].roster[ind]!=null&&NBATeams[45].roster[ind].myTeam==MyTeam)
					AddAwardPoints(1);
			}

		/////For Each team divide players into certain positions for Stats in Game
		for (int partA=42;partA<46;partA++)
		{
			// Bench slots 5-11 are compared with starters 0-4 (C, PF, SF, SG, PG). A bench player
			// whose pos2 matches a starter slot swaps in when his flove exceeds the starter's by
			// more than 5 and his Total_stats plus flove/10 beats the starter's Total_stats.
			// Example: a starter with flove 60 and Total_stats 100 loses his slot to a bench
			// player with flove 70 and Total_stats 95, since 95+7 = 102. Slots 0-11 must all be
			// filled, or these reads throw.
			for (int i=5;i<12;i++)
			{
				if (NBATeams[partA].roster[i].pos2=="C"&&
					NBATeams[partA].roster[i].flove>(NBATeams[partA].roster[0].flove+5)&&
					NBATeams[partA].roster[0].Total_stats(year)<
					(NBATeams[partA].roster[i].Total_stats(year)+NBATeams[partA].roster[i].flove/10))
				{
					guard=NBATeams[partA].roster[i];
					NBATeams[partA].roster[i]=NBATeams[partA].roster[0];
					NBATeams[partA].roster[0]=guard;
				}
				
				if (NBATeams[partA].roster[i].pos2=="PF"&&
					NBATeams[partA].roster[i].flove>(NBATeams[partA].roster[1].flove+5)&&
					NBATeams[partA].roster[1].Total_stats(year)<
					(NBATeams[partA].roster[i].Total_stats(year)+NBATeams[partA].roster[i].flove/10))
				{
					guard=NBATeams[partA].roster[i];
					NBATeams[partA].roster[i]=NBATeams[partA].roster[1];
					NBATeams[partA].roster[1]=guard;
				}

				if (NBATeams[partA].roster[i].pos2=="SF"&&
					NBATeams[partA].roster[i].flove>(NBATeams[partA].roster[2].flove+5)&&
					NBATeams[partA].roster[2].Total_stats(year)<
					(NBATeams[partA].roster[i].Total_stats(year)+NBATeams[partA].roster[i].flove/10))
				{
					guard=NBATeams[partA].roster[i];
					NBATeams[partA].roster[i]=NBATeams[partA].roster[2];
					NBATeams[partA].roster[2]=guard;	
				}

				if (NBATeams[partA].roster[i].pos2=="SG"&&
					NBATeams[partA].roster[i].flove>(NBATeams[partA].roster[3].flove+5)&&
					NBATeams[partA].roster[3].Total_stats(year)<
					(NBATeams[partA].roster[i].Total_stats(year)+NBATeams[partA].roster[i].flove/10))
				{
					guard=NBATeams[partA].roster[i];
					NBATeams[partA].roster[i]=NBATeams[partA].roster[3];
					NBATeams[partA].roster[3]=guard;
				}

				if (NBATeams[partA].roster[i].pos2=="PG"&&
					NBATeams[partA].roster[i].flove>(NBATeams[partA].roster[4].flove+5)&&
					NBATeams[partA].roster[4].Total_stats(year)<
					(NBATeams[partA].roster[i].Total_stats(year)+NBATeams[partA].roster[i].flove/10))
				{
					guard=NBATeams[partA].roster[i];
					NBATeams[partA].roster[i]=NBATeams[partA].roster[4];
					NBATeams[partA].roster[4]=guard;
				}
			}

			// Neighbouring starters whose pos1 values sit in reverse order are swapped into C, PF,
			// SF, SG, PG order. The last two checks test the SF/SG and PF/SF pairs once more,
			// after the earlier swaps.
			if (NBATeams[partA].roster[0].pos1=="PF"&&NBATeams[partA].roster[1].pos1=="C")
			{
				guard=NBATeams[partA].roster[0];
				NBATeams[partA].roster[0]=NBATeams[partA].roster[1];
				NBATeams[partA].roster[1]=guard;
			}

			if (NBATeams[partA].roster[1].pos1=="SF"&&
				NBATeams[partA].roster[2].pos1=="PF")
			{
				guard=NBATeams[partA].roster[1];
				NBATeams[partA].roster[1]=NBATeams[partA].roster[2];
				NBATeams[partA].roster[2]=guard;
			}

			if (NBATeams[partA].roster[2].pos1=="SG"&&
				NBATeams[partA].roster[3].pos1=="SF")
			{
				guard=NBATeams[partA].roster[2];
				NBATeams[partA].roster[2]=NBATeams[partA].roster[3];
				NBATeams[partA].roster[3]=guard;
			}

			if (NBATeams[partA].roster[3].pos1=="PG"&&
				NBATeams[partA].roster[4].pos1=="SG")
			{
				guard=NBATeams[partA].roster[3];
				NBATeams[partA].roster[3]=NBATeams[partA].roster[4];
				NBATeams[partA].roster[4]=guard;
			}

			if (NBATeams[partA].roster[3].pos1=="SF"&&
				NBATeams[partA].roster[2].pos1=="SG")
			{
				guard=NBATeams[partA].roster[3];
				NBATeams[partA].roster[3]=NBATeams[partA].roster[2];
				NBATeams[partA].roster[2]=guard;			
			}

			if (NBATeams[partA].roster[2].pos1=="PF"&&
				NBATeams[partA].roster[1].pos1=="SF")
			{
				guard=NBATeams[partA].roster[2];
				NBATeams[partA].roster[2]=NBATeams[partA].roster[1];
				NBATeams[partA].roster[1]=guard;
			}
		}
				Conference1=null;
				
				/*3-point contest*/
				Conference1=new CPlayer[6];
				// Last season's three-point champion is looked up by name. The stored string,
				// minus its last five characters, must equal fullName() + " (" + position(). A
				// team_w of 50 means no match. The break leaves only the inner loop, so a matching
				// player on a later team replaces an earlier one.
				if (year>first&&awards[year-first-1].n3pChamp!=null)
				{
					int tjj = awards[year-first-1].n3pChamp.Length;
				
					string cmp = awards[year-first-1].n3pChamp.Remove(tjj-5);
					int team_w=50;
					int player_w=50;

					for (int team=0;team<kolvo_teams;team++)
					{
						for (int player=0;player<15;player++)
						{
							if (NBATeams[team].roster[player]!=null&&NBATeams[team].roster[player].reability<8)
							{
								if ((NBATeams[team].roster[player].fullName()+" ("+NBATeams[team].roster[player].position())==cmp)
								{
									team_w = team;
									player_w = player;
									break;
								}
							}
						}
					}
					if(team_w!=50)
						Conference1[0]=NBATeams[team_w].roster[player_w];
				}
				// A found champion takes slot 0 and is marked taken, so the vote skips him. count
				// tells the vote which slot to start from.
				if (Conference1[0]==null)
					count=0;
				else
				{
					count=1;
					Conference1[0].avaliable=false;//!**(This man will NOT be found later)						
				}
				// Remaining slots need more than 29 threes made this season. Slot 4 goes to the
				// best percentage in thousandths (120 made of 300 tried gives 400), slot 5 to the
				// best flove plus threes made, and the rest to the most threes made. The do-while
				// repeats a slot while its pick is injured. The injured player stays marked taken,
				// so the next pass finds someone else.
				for (int _5=count;_5<6;_5++)
				{
					do
					{
						total=-1;
						int total_;
						for (int t=0;t<kolvo_teams;t++)
						{
							for (int p=0;p<15;p++)
							{
								// Only players with reability below 8 can enter any of the three
								// contests.
								if (NBATeams[t].roster[p]!=null&&NBATeams[t].roster[p].reability<8)
								{
									if (NBATeams[t].roster[p].avaliable==true&&NBATeams[t].roster[p].player_stats[year-NBATeams[t].roster[p].first_year].s_n3p_made>29)
									{
										if (_5==4)
										{
											total_=NBATeams[t].roster[p].player_stats[year-NBATeams[t].roster[p].first_year].s_n3p_made*1000/NBATeams[t].roster[p].player_stats[year-NBATeams[t].roster[p].first_year].s_n3p_attem;
											if (total_>total)
											{
												Conference1[_5]=NBATeams[t].roster[p];
												total=total_;
											}
										}
										else if (_5==5)
										{
											if (NBATeams[t].roster[p].flove+NBATeams[t].roster[p].player_stats[year-NBATeams[t].roster[p].first_year].s_n3p_made>total)
											{
												Conference1[_5]=NBATeams[t].roster[p];
												total=NBATeams[t].roster[p].flove+NBATeams[t].roster[p].player_stats[year-NBATeams[t].roster[p].first_year].s_n3p_made;
											}
										}
										else if (NBATeams[t].roster[p].player_stats[year-NBATeams[t].roster[p].first_year].s_n3p_made>total)
										{
											Conference1[_5]=NBATeams[t].roster[p];
											total=NBATeams[t].roster[p].player_stats[year-NBATeams[t].roster[p].first_year].s_n3p_made;
										}	
									}
								}
							}
						}
						// Each pick is marked taken at once, so later slots and reruns skip him.
						// If no player qualifies, the slot is still null and this line throws.
						Conference1[_5].avaliable=false;
					}
					while (Conference1[_5].injured==true);
				}
				// The list is stored reversed, so slot 0 ends at n3pointShoot[5]. Only the six
				// chosen are made available again; injured players passed over stay unavailable
				// for the dunk and skills votes.
				for (int t=0;t<6;t++)
				{
					n3pointShoot[t]=Conference1[5-t];
					n3pointShoot[t].avaliable=true;
				}

				Conference1=null;
				Conference2=null;
				// Conference1 holds the eight dunk candidates and Conference2 the four entrants.
				Conference1=new CPlayer[8];
				Conference2=new CPlayer[4];
				// This is the same name lookup for the dunk champion. Without a break, the last
				// match in scan order wins.
				if (year>first&&awards[year-first-1].slamChamp!=null)
				{
					int tkk = awards[year-first-1].slamChamp.Length;
				
					string cmp = awards[year-first-1].slamChamp.Remove(tkk-5);
					int team_w=50;
					int player_w=50;
					for (int team=0;team<kolvo_teams;team++)
					{
						for (int player=0;player<15;player++)
						{
							if (NBATeams[team].roster[player]!=null&&NBATeams[team].roster[player].reability<8)
							{
								if ((NBATeams[team].roster[player].fullName()+" ("+NBATeams[team].roster[player].position())==cmp)
								{
									team_w = team;
									player_w = player;
								}
							}
						}
					}
					if (team_w!=50)
					Conference2[0]=NBATeams[team_w].roster[player_w];
				}
				if (Conference2[0]==null)
					count=0;
				else
				{
					count=1;
					Conference2[0].avaliable=false;//!**(This man will NOT be found later)						
				}
				// Eight dunk candidates are ranked by dunk plus dunkCre plus jump, and each needs
				// dunk and dunkCre above 69. The champion, already marked taken, is never among
				// them. An injured pick steps t back, so the slot is voted again without him.
				for (int t=0;t<8;t++)
				{
					int total_=-1;///*****Slamdunk Voting
					for (int teaml=0;teaml<kolvo_teams;teaml++)
					{
						for (int playerl=0;playerl<15;playerl++)//!
						{
							bool temp__=false;
							if (NBATeams[teaml].roster[playerl]!=null&&NBATeams[teaml].roster[playerl].reability<8)
							{
								// A player listed among last season's four dunkers is barred when
								// rand.Next(playerl+1) is not 0. A player in roster slot 0 is
								// therefore never barred, while one in slot 4 is barred four times
								// out of five. The tag also carries the team abbr, and the whole
								// string must match.
								if (year>first)
								{
									for (int wordl=0;wordl<4;wordl++)
									{
										string tag1 = String.Concat(NBATeams[teaml].roster[playerl].fullName(), " (",NBATeams[teaml].roster[playerl].position());
										tag1 = String.Concat(tag1, " ", NBATeams[teaml].abbr, ")");
										if (tag1==awards[year-first-1].slamDunk[wordl])
											if (rand.Next(playerl+1)!=0)
											temp__=true;
									}
								}
								if (NBATeams[teaml].roster[playerl].avaliable==true&&NBATeams[teaml].roster[playerl].dunk>69&&NBATeams[teaml].roster[playerl].dunkCre>69&&temp__==false)
								{
									if ((NBATeams[teaml].roster[playerl].dunk+NBATeams[teaml].roster[playerl].dunkCre+NBATeams[teaml].roster[playerl].jump)>total_)
									{
										total_=(NBATeams[teaml].roster[playerl].dunk+NBATeams[teaml].roster[playerl].dunkCre+NBATeams[teaml].roster[playerl].jump);
										Conference1[t]=NBATeams[teaml].roster[playerl];
									}
								}
							}
						}
					}
					Conference1[t].avaliable=false;
					if (Conference1[t].injured==true)
						t=t-1;
				}
				// totalll sums need_for_slam over the eight candidates and sets the range of the
				// weighted draw below.
				int totalll=0;
				/////SlamDunk!  Difficulty!
				for (int t_=0;t_<8;t_++)
				{
					totalll=totalll+Conference1[t_].need_for_slam();
					Conference1[t_].avaliable=true;
				}
				int votingPlayers=count;
				// Each open entrant slot draws a number below totalll. It walks from candidate 7
				// down and takes the first available candidate whose preceding weights sum below
				// the draw. Example: eight weights of 10 give totalll 80; a draw of 75 exceeds 70
				// and takes candidate 7, or candidate 6 if 7 is gone. If none qualifies, the slot
				// stays null.
				for (int j=votingPlayers;j<4;j++)
				{
					int total_=rand.Next(totalll);

					if (Conference1[7].avaliable&&total_>(Conference1[0].need_for_slam()+Conference1[1].need_for_slam()+Conference1[2].need_for_slam()+Conference1[3].need_for_slam()
						+Conference1[4].need_for_slam()+Conference1[5].need_for_slam()+Conference1[6].need_for_slam()))
					{
						Conference2[j]=Conference1[7];
						Conference2[j].avaliable=false;
						continue;
					}

					if (Conference1[6].avaliable&&total_>(Conference1[0].need_for_slam()+Conference1[1].need_for_slam()+Conference1[2].need_for_slam()+Conference1[3].need_for_slam()
						+Conference1[4].need_for_slam()+Conference1[5].need_for_slam()))
					{
						Conference2[j]=Conference1[6];
						Conference2[j].avaliable=false;
						continue;
					}

					if (Conference1[5].avaliable&&total_>(Conference1[0].need_for_slam()+Conference1[1].need_for_slam()+Conference1[2].need_for_slam()+Conference1[3].need_for_slam()+Conference1[4].need_for_slam()))
					{
						Conference2[j]=Conference1[5];
						Conference2[j].avaliable=false;
						continue;
					}

					if (Conference1[4].avaliable&&total_>(Conference1[0].need_for_slam()+Conference1[1].need_for_slam()+Conference1[2].need_for_slam()+Conference1[3].need_for_slam()))
					{
						Conference2[j]=Conference1[4];
						Conference2[j].avaliable=false;
						continue;
					}

					if (Conference1[3].avaliable&&total_>(Conference1[0].need_for_slam()+Conference1[1].need_for_slam()+Conference1[2].need_for_slam()))
					{
						Conference2[j]=Conference1[3];
						Conference2[j].avaliable=false;
						continue;
					}

					if (Conference1[2].avaliable&&total_>(Conference1[0].need_for_slam()+Conference1[1].need_for_slam()))
					{
						Conference2[j]=Conference1[2];
						Conference2[j].avaliable=false;
						continue;
					}

					if (Conference1[1].avaliable&&total_>Conference1[0].need_for_slam())
					{
						Conference2[j]=Conference1[1];
						Conference2[j].avaliable=false;
						continue;
					}

					if (Conference1[0].avaliable==true)
					{
						Conference2[j]=Conference1[0];
						Conference2[j].avaliable=false;
						continue;
					}
				}
				// Any entrant slot still null takes the first available candidate in list order.
				for (int j=0;j<4;j++)
				{
					if (Conference2[j]==null)
					{
						for (int j1=0;j1<8;j1++)
						if (Conference1[j1].avaliable==true)
						{
							Conference2[j]=Conference1[j1];
							Conference2[j].avaliable=false;
							break;
						}
					}
				}

				for (int t=0;t<8;t++)
				{
					Conference1[t].avaliable=true;
				}
				// The entrants are reversed like the three-point list, so Conference2[0] ends at
				// slamDunk[3].
				for (int t=0;t<4;t++)
				{
					slamDunk[3-t]=Conference2[t];
				}
				Conference1=null;
				Conference2=null;
				Conference1=new CPlayer[8];
				Conference2=new CPlayer[4];
			if (year>first && awards[year-first-1].skillsChamp!=null)
				{
					int te = awards[year-first-1].skillsChamp.Length;
				
					string cmp = awards[year-first-1].skillsChamp.Remove(te-5);
					int team_w=50;
					int player_w=50;
					for (int team=0;team<kolvo_teams;team++)
					{
						for (int player=0;player<15;player++)
						{
							if (NBATeams[team].roster[player]!=null&&NBATeams[team].roster[player].reability<8)
							{
								if ((NBATeams[team].roster[player].fullName()+" ("+NBATeams[team].roster[player].position())==cmp)
								{
									team_w = team;
									player_w = player;
								}
							}
						}
					}
					if (team_w!=50)
					Conference2[0]=NBATeams[team_w].roster[player_w];
				}
				if (Conference2[0]==null)
					count=0;
				else
				{
					count=1;
					Conference2[0].avaliable=false;//!**(This man will NOT be found later)						
				}
				// Skills candidates need passCre and drib above 69. The score adds ten times
				// assists per game, with games+1 avoiding division by zero. Example: drib 80,
				// passCre 75 and 400 assists in 79 games give 80+75+4000/80 = 205.
				for (int t=0;t<8;t++)
				{
					int total_=-1;///*****Skills Voting
					for (int teaml2=0;teaml2<kolvo_teams;teaml2++)
					{
						for (int playerl2=0;playerl2<15;playerl2++)
						{
							if (NBATeams[teaml2].roster[playerl2]!=null&&NBATeams[teaml2].roster[playerl2].reability<8)
							{
								if (NBATeams[teaml2].roster[playerl2].avaliable==true&&NBATeams[teaml2].roster[playerl2].passCre>69&&NBATeams[teaml2].roster[playerl2].drib>69)
								{
									if ((NBATeams[teaml2].roster[playerl2].drib+NBATeams[teaml2].roster[playerl2].passCre+NBATeams[teaml2].roster[playerl2].player_stats[year-NBATeams[teaml2].roster[playerl2].first_year].s_assist*10/(NBATeams[teaml2].roster[playerl2].player_stats[year-NBATeams[teaml2].roster[playerl2].first_year].games+1))>total_)
									{
										total_=(NBATeams[teaml2].roster[playerl2].drib+NBATeams[teaml2].roster[playerl2].passCre+NBATeams[teaml2].roster[playerl2].player_stats[year-NBATeams[teaml2].roster[playerl2].first_year].s_assist*10/(NBATeams[teaml2].roster[playerl2].player_stats[year-NBATeams[teaml2].roster[playerl2].first_year].games+1));
										Conference1[t]=NBATeams[teaml2].roster[playerl2];
									}
								}
							}
						}
					}
					Conference1[t].avaliable=false;
					if (Conference1[t].injured==true)
						t=t-1;
				}
				// The skills draw works like the dunk draw, but it is weighted by flove and does
				// not bar last season's entrants.
				totalll=0;
				//*******SkillsChallenge!
				for (int t_=0;t_<8;t_++)
				{
					totalll=totalll+Conference1[t_].flove;
					Conference1[t_].avaliable=true;
				}
				votingPlayers=count;
				for (int j=votingPlayers;j<4;j++)
				{
					int total_=rand.Next(totalll);

					if (Conference1[7].avaliable&&total_>(Conference1[0].flove+Conference1[1].flove+Conference1[2].flove+Conference1[3].flove
						+Conference1[4].flove+Conference1[5].flove+Conference1[6].flove))
					{
						Conference2[j]=Conference1[7];
						Conference2[j].avaliable=false;
						continue;
					}

					if (Conference1[6].avaliable&&total_>(Conference1[0].flove+Conference1[1].flove+Conference1[2].flove+Conference1[3].flove
						+Conference1[4].flove+Conference1[5].flove))
					{
						Conference2[j]=Conference1[6];
						Conference2[j].avaliable=false;
						continue;
					}

					if (Conference1[5].avaliable&&total_>(Conference1[0].flove+Conference1[1].flove+Conference1[2].flove+Conference1[3].flove+Conference1[4].flove))
					{
						Conference2[j]=Conference1[5];
						Conference2[j].avaliable=false;
						continue;
					}

					if (Conference1[4].avaliable&&total_>(Conference1[0].flove+Conference1[1].flove+Conference1[2].flove+Conference1[3].flove))
					{
						Conference2[j]=Conference1[4];
						Conference2[j].avaliable=false;
						continue;
					}

					if (Conference1[3].avaliable&&total_>(Conference1[0].flove+Conference1[1].flove+Conference1[2].flove))
					{
						Conference2[j]=Conference1[3];
						Conference2[j].avaliable=false;
						continue;
					}

					if (Conference1[2].avaliable&&total_>(Conference1[0].flove+Conference1[1].flove))
					{
						Conference2[j]=Conference1[2];
						Conference2[j].avaliable=false;
						continue;
					}

					if (Conference1[1].avaliable&&total_>Conference1[0].flove)
					{
						Conference2[j]=Conference1[1];
						Conference2[j].avaliable=false;
						continue;
					}

					if (Conference1[0].avaliable==true)
					{
						Conference2[j]=Conference1[0];
						Conference2[j].avaliable=false;
						continue;
					}
				}
				/*****Наполнение пустых выборов*/
				for (int j=0;j<4;j++)
				{
					if (Conference2[j]==null)
					{
						for (int j1=0;j1<8;j1++)
						if (Conference1[j1].avaliable==true)
						{
							Conference2[j]=Conference1[j1];
							Conference2[j].avaliable=false;
							break;
						}
					}
				}

				for (int t=0;t<8;t++)
				{
					Conference1[t].avaliable=true;
				}
				// Reversed again, so Conference2[0] ends at skills[3].
				for (int t=0;t<4;t++)
				{
					skills[3-t]=Conference2[t];
				}
				// Player IDs are copied into parallel arrays. The three-point list has six
				// entries, so its last two are copied after the loop.
				for (int t=0;t<4;t++)
				{
					skills_ID[t] = (int)skills[t].ID;
					slamDunk_ID[t] = (int)slamDunk[t].ID;
					n3pointShoot_ID[t] = (int)n3pointShoot[t].ID;
				}
				n3pointShoot_ID[4] = (int)n3pointShoot[4].ID;
				n3pointShoot_ID[5] = (int)n3pointShoot[5].ID;
			}

	}
}
