/*
 * Keeps one season's award winners, standings rows, leader tables and playoff bracket and
 * schedule, mostly as fixed-size string arrays. The constructor allocates every array, and each
 * list adder writes to the first null slot, so call order sets row order and calls past capacity
 * are dropped. Okrug turns totals into rounded per-game strings for the weekly and monthly honors.
 * Playoff scheduling shares the round field and the 46 playoff_days. Add_next_playOff_round books
 * a series' first four games; need_to_win counts the pair's unplayed games and calls
 * Add_next_playOff_game to book another when too few remain.
 */
using System;
using System.Windows.Forms;

namespace TBM2010
{
	/// <summary>
	/// Besides its own public fields, the playoff methods also write into the CTeam objects they
	/// receive, adding CMatch entries to team_stats[year - establish].play_off_shed.
	/// </summary>
	public class CAwards : IDisposable
	{
		public string city;
		
		/// <summary>
		/// Both exhibition matches are created in the constructor, so they are not null on a fresh
		/// instance; rookies_game also gets its home and away team numbers there.
		/// </summary>
		public CMatch all_star_game;
		public CMatch rookies_game;
		
		public string ASGmvp;
		public string ROKmvp;
		
		/// <summary>
		/// Event entrant lists have fixed capacity set in the constructor: 4 for skills, 6 for
		/// three-point shooting and 4 for slam dunk, with each champion held in a separate string.
		/// </summary>
		public string[] skills;
		public string skillsChamp;
		
		public string[] n3pointShoot; 
		public string n3pChamp;
		
		public string[] slamDunk;
		public string slamChamp;
		
		/// <summary>
		/// Season award winners are plain strings, not player references, so nothing here links
		/// back to a CPlayer.
		/// </summary>
		public string mvp;
		public string bdp;
		public string mip;
		public string sixth;
		public string roy;
		public string spa;
		public string fmvp;
		
		public string coach;
		public string manager;
		public string president;
		
		/// <summary>
		/// The indiv arrays are all 42 long and line up by index, one entry per row across points,
		/// minutes, rebounds and the rest; indivLogos is the only numeric column.
		/// </summary>
		public int[] indivLogos;
		public string[] indivPoints;
		public string[] indivMinutes;
		public string[] indivRebs;
		public string[] indivSteals;
		public string[] indivAssists;
		public string[] indivBlocks;
		public string[] indivFouls;
		public string[] indivTurnovs;
		
		public string[] indivFG;
		public string[] indiv3P;
		public string[] indivFT;
		public string[] indivGames;

		
		
		/// <summary>
		/// Each all-league team list has exactly 5 slots.
		/// </summary>
		public string[] allNBA1st;
		public string[] allNBA2nd;
		public string[] allNBA3rd;
		
		public string[] alldef1st;
		public string[] alldef2nd;
		
		public string[] allrok1st;
		public string[] allrok2nd;
		
		/// <summary>
		/// week starts at 1 in the constructor, while month keeps the default 0.
		/// </summary>
		public int week;
		public int month;
		
		//current # of teams in the league
		public int kolvo_teams;
		
		//statistics - 26 weeks, player of the week
		// in format Name (abbr)
		public string[] east_weeks;
		/// <summary>
		/// Each slot of east_weeks and west_weeks lines up with the same index in the matching
		/// _pts, _rebs, _ass, _steals and _bl arrays; Add_east_week and Add_west_week write all six
		/// together.
		/// </summary>
		public string[] west_weeks;
		
		//statistics - 6 months, player of the month
		// in format Name (abbr)
		public string[] east_months;
		/// <summary>
		/// The month arrays use the same index pairing and are filled together by Add_east_month
		/// and Add_west_month.
		/// </summary>
		public string[] west_months;
		
		//statistics - 26 weeks for PLAYER leaders
		// Player Points
		public string[] east_weeks_pts;
		public string[] west_weeks_pts;
		
		//statistics - 26 weeks for PLAYER leaders
		// Player Rebounds
		public string[] east_weeks_rebs;
		public string[] west_weeks_rebs;
		
		//statistics - 26 weeks for PLAYER leaders
		// Player Assists
		public string[] east_weeks_ass;
		public string[] west_weeks_ass;
		
		//statistics - 26 weeks for PLAYER leaders
		// Player Steals
		public string[] east_weeks_steals;
		public string[] west_weeks_steals;
		
		//statistics - 26 weeks for PLAYER leaders
		// Player Blocks
		public string[] east_weeks_bl;
		public string[] west_weeks_bl;
		
		
		
		
		//statistics - 6 months for PLAYER leaders
		// Player Points
		public string[] east_months_pts;
		public string[] west_months_pts;
		
		//statistics - 6 months for PLAYER leaders
		// Player Rebounds
		public string[] east_months_rebs;
		public string[] west_months_rebs;
		
		//statistics - 6 months for PLAYER leaders
		// Pkayer Assists
		public string[] east_months_ass;
		public string[] west_months_ass;
		
		//statistics - 6 months for PLAYER leaders
		// Player Steals
		public string[] east_months_steals;
		public string[] west_months_steals;
		
		//statistics - 6 months for PLAYER leaders
		// Player Blocks
		public string[] east_months_bl;
		public string[] west_months_bl;
		
		
		
		//statistics for confererences
		public string[] west_confer;
		public string[] east_confer;
		
		//statistics for divisions
		public string[] div_pacific;
		/// <summary>
		/// Each division list holds 7 slots and pairs by index with its _wins array.
		/// </summary>
		public string[] div_northwest;
		public string[] div_southwest;
		public string[] div_atlantic;
		public string[] div_central;
		public string[] div_southeast;
		
		//statistics for conferences
		//according to the # of wins
		public string[] west_confer_wins;
		public string[] east_confer_wins;
		
		//statistics for divisions with the # of wins
		public string[] div_pacific_wins;
		public string[] div_northwest_wins;
		public string[] div_southwest_wins;
		public string[] div_atlantic_wins;
		public string[] div_central_wins;
		public string[] div_southeast_wins;
		
		//statistics for each conference with the winning streak
		public string[] west_confer_streak;
		public string[] east_confer_streak;
		
		//statistics for each conference teams for home and away
		public string[] west_confer_home_wl;
		public string[] east_confer_home_wl;
		
		public string[] west_confer_away_wl;
		public string[] east_confer_away_wl;
		
		//leadT == LEadERS in team statistics
		//leadP == LEadERS in players 
		public string[] lead_t_points;
		public string[] lead_t_rebounds;
		public string[] lead_t_defreb;
		public string[] lead_t_offreb;
		public string[] lead_t_assist;
		public string[] lead_t_steals;
		public string[] lead_t_blocks;
		public string[] lead_t_turnovers;
		public string[] lead_t_fouls;
		
		/// <summary>
		/// Team leader arrays, these rating columns included, are all sized 42 by the constructor,
		/// while every lead_p_ array is sized 50.
		/// </summary>
		public string[] lead_t_overall;
		public string[] lead_t_attack;
		public string[] lead_t_defense;
		public string[] lead_t_technic;
		public string[] lead_t_physic;
		public string[] lead_t_person;
		
		public string[] lead_t_total_points;
		public string[] lead_t_total_rebounds;
		public string[] lead_t_total_defreb;
		public string[] lead_t_total_offreb;
		public string[] lead_t_total_assist;
		public string[] lead_t_total_steals;
		public string[] lead_t_total_blocks;
		public string[] lead_t_total_turnovers;
		public string[] lead_t_total_fouls;
		
		public string[] lead_t_total_fgmade;
		public string[] lead_t_total_fgatt;
		public string[] lead_t_total_fgperc;
		public string[] lead_t_total_3pmade;
		public string[] lead_t_total_3patt;
		public string[] lead_t_total_3pperc;
		public string[] lead_t_total_ftmade;
		public string[] lead_t_total_ftatt;
		public string[] lead_t_total_ftperc;
		
		public string[] lead_p_points;
		public string[] lead_p_rebounds;
		public string[] lead_p_defreb;
		public string[] lead_p_offreb;
		public string[] lead_p_assist;
		public string[] lead_p_steals;
		public string[] lead_p_blocks;
		public string[] lead_p_turnovers;
		public string[] lead_p_fouls;
		
		public string[] lead_p_overall;
		public string[] lead_p_attack;
		public string[] lead_p_defense;
		public string[] lead_p_technic;
		public string[] lead_p_physic;
		public string[] lead_p_person;
		
		public string[] lead_p_total_points;
		public string[] lead_p_total_rebounds;
		public string[] lead_p_total_defreb;
		public string[] lead_p_total_offreb;
		public string[] lead_p_total_assist;
		public string[] lead_p_total_steals;
		public string[] lead_p_total_blocks;
		public string[] lead_p_total_turnovers;
		public string[] lead_p_total_fouls;
		
		public string[] lead_p_total_fgmade;
		public string[] lead_p_total_fgatt;
		public string[] lead_p_total_fgperc;
		public string[] lead_p_total_3pmade;
		public string[] lead_p_total_3patt;
		public string[] lead_p_total_3pperc;
		public string[] lead_p_total_ftmade;
		public string[] lead_p_total_ftatt;
		public string[] lead_p_total_ftperc;
		
		// team and player per game stats
		public string[] leadp_t_points;
		public string[] leadp_t_rebounds;
		public string[] leadp_t_defreb;
		public string[] leadp_t_offreb;
		public string[] leadp_t_assist;
		public string[] leadp_t_steals;
		public string[] leadp_t_blocks;
		public string[] leadp_t_turnovers;
		public string[] leadp_t_fouls;
		
		/// <summary>
		/// The per-game leadp_ arrays follow the same sizing: 42 for the _t_ tables and 50 for the
		/// _p_ tables.
		/// </summary>
		public string[] leadp_t_total_points;
		public string[] leadp_t_total_rebounds;
		public string[] leadp_t_total_defreb;
		public string[] leadp_t_total_offreb;
		public string[] leadp_t_total_assist;
		public string[] leadp_t_total_steals;
		public string[] leadp_t_total_blocks;
		public string[] leadp_t_total_turnovers;
		public string[] leadp_t_total_fouls;
		
		public string[] leadp_t_total_fgmade;
		public string[] leadp_t_total_fgatt;
		public string[] leadp_t_total_fgperc;
		public string[] leadp_t_total_3pmade;
		public string[] leadp_t_total_3patt;
		public string[] leadp_t_total_3pperc;
		public string[] leadp_t_total_ftmade;
		public string[] leadp_t_total_ftatt;
		public string[] leadp_t_total_ftperc;
		
		public string[] leadp_p_points;
		public string[] leadp_p_rebounds;
		public string[] leadp_p_defreb;
		public string[] leadp_p_offreb;
		public string[] leadp_p_assist;
		public string[] leadp_p_steals;
		public string[] leadp_p_blocks;
		public string[] leadp_p_turnovers;
		public string[] leadp_p_fouls;
		
		public string[] leadp_p_total_points;
		public string[] leadp_p_total_rebounds;
		public string[] leadp_p_total_defreb;
		public string[] leadp_p_total_offreb;
		public string[] leadp_p_total_assist;
		public string[] leadp_p_total_steals;
		public string[] leadp_p_total_blocks;
		public string[] leadp_p_total_turnovers;
		public string[] leadp_p_total_fouls;
		
		public string[] leadp_p_total_fgmade;
		public string[] leadp_p_total_fgatt;
		public string[] leadp_p_total_fgperc;
		public string[] leadp_p_total_3pmade;
		public string[] leadp_p_total_3patt;
		public string[] leadp_p_total_3pperc;
		public string[] leadp_p_total_ftmade;
		public string[] leadp_p_total_ftatt;
		public string[] leadp_p_total_ftperc;
		
		/// <summary>
		/// These team arrays carry XmlIgnore, so XmlSerializer leaves them out; the bracket is
		/// written only through the parallel _ID integer arrays.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public CTeam[] PlayOffRound1West;
		[System.Xml.Serialization.XmlIgnore]
		public CTeam[] PlayOffRound1East;
		
		[System.Xml.Serialization.XmlIgnore]
		public CTeam[] PlayOffRound2West;
		[System.Xml.Serialization.XmlIgnore]
		public CTeam[] PlayOffRound2East;
		
		[System.Xml.Serialization.XmlIgnore]
		public CTeam[] PlayOffRoundFWest;
		[System.Xml.Serialization.XmlIgnore]
		public CTeam[] PlayOffRoundFEast;
		
		[System.Xml.Serialization.XmlIgnore]
		public CTeam[] PlayOffRoundFinal;

		/// <summary>
		/// The ID arrays mirror the bracket sizes 8, 4, 2, 2 and 2 and are filled with -1 by the
		/// constructor rather than left at the default 0.
		/// </summary>
		public int[] PlayOffRound1West_ID;
		public int[] PlayOffRound1East_ID;
		
		public int[] PlayOffRound2West_ID;
		public int[] PlayOffRound2East_ID;
		
		public int[] PlayOffRoundFWest_ID;
		public int[] PlayOffRoundFEast_ID;
		
		public int[] PlayOffRoundFinal_ID;
		
		//all playoffs days
		public CMatchDay[] playoff_days;
		
		
		/// <summary>
		/// NBAChamp starts at 50; round picks the branch taken by need_to_win and by both playoff
		/// scheduling methods.
		/// </summary>
		public int NBAChamp;
		public int round;

		
		/// <summary>
		/// Allocates every array at its fixed capacity so the adders can scan for the first null
		/// slot; no method here grows an array, so these sizes are hard limits on rows.
		/// </summary>
		public CAwards()
		{
			week = 1;
			east_months = new string[6];
			west_months = new string[6];
			east_months_pts = new string[6];
			west_months_pts = new string[6];
			east_months_rebs = new string[6];
			west_months_rebs = new string[6];
			east_months_ass = new string[6];
			west_months_ass = new string[6];
			east_months_steals = new string[6];
			west_months_steals = new string[6];
			east_months_bl = new string[6];
			west_months_bl = new string[6];
			east_weeks = new string[26];
			west_weeks = new string[26];
			east_weeks_pts = new string[26];
			west_weeks_pts = new string[26];
			east_weeks_rebs = new string[26];
			west_weeks_rebs = new string[26];
			east_weeks_ass = new string[26];
			west_weeks_ass = new string[26];
			east_weeks_steals = new string[26];
			west_weeks_steals = new string[26];
			east_weeks_bl = new string[26];
			west_weeks_bl = new string[26];
			west_confer = new string[21];
	    	east_confer = new string[21];
	    	div_pacific = new string[7];
		   div_northwest = new string[7];
		   div_southwest = new string[7];
		   div_atlantic = new string[7];
		   div_central = new string[7];
		   div_southeast = new string[7];
		   west_confer_wins = new string[21];
		   east_confer_wins = new string[21];
		   west_confer_streak = new string[21];
		   east_confer_streak = new string[21];
		   div_pacific_wins = new string[7];
		   div_northwest_wins = new string[7];
		   div_southwest_wins = new string[7];
		   div_atlantic_wins = new string[7];
		   div_central_wins = new string[7];
		   div_southeast_wins = new string[7];
			west_confer_home_wl = new string[21];
			east_confer_home_wl = new string[21];
			west_confer_away_wl = new string[21];
			east_confer_away_wl = new string[21];
	
								// The matches must exist before rookies_game's team numbers are
								// assigned below, or that assignment hits a null reference.
								all_star_game = new CMatch();
							rookies_game= new CMatch();
							n3pointShoot = new string[6];
							skills= new string[4];
							slamDunk= new string[4];
							
							allNBA1st= new string[5];
							allNBA2nd= new string[5];
							allNBA3rd= new string[5];
							
							alldef1st= new string[5];
							alldef2nd= new string[5];
							
							allrok1st= new string[5];
							allrok2nd= new string[5];
							
							indivPoints= new string[42];
							indivMinutes= new string[42];
							indivRebs= new string[42];
							indivSteals= new string[42];
							indivAssists= new string[42];
							indivBlocks= new string[42];
							indivFouls= new string[42];
							indivTurnovs= new string[42];
							
							indivFG= new string[42];
							indiv3P= new string[42];
							indivFT= new string[42];
							indivGames= new string[42];
							
							indivLogos= new int[42];
							
							
							rookies_game.home_team = 45;
							rookies_game.away_team = 44;

							
							
							   lead_t_points = new string[42];
							   lead_t_rebounds = new string[42];
							   lead_t_defreb = new string[42];
							   lead_t_offreb = new string[42];
							   lead_t_assist = new string[42];
							   lead_t_steals = new string[42];
							   lead_t_blocks = new string[42];
							   lead_t_turnovers = new string[42];
							   lead_t_fouls = new string[42];
								
								lead_t_overall = new string[42];
								lead_t_attack = new string[42];
								lead_t_defense = new string[42];
								lead_t_technic = new string[42];
								lead_t_physic = new string[42];
								lead_t_person = new string[42];
								
								lead_t_total_points = new string[42];
								lead_t_total_rebounds = new string[42];
								lead_t_total_defreb = new string[42];
								lead_t_total_offreb = new string[42];
								lead_t_total_assist = new string[42];
								lead_t_total_steals = new string[42];
								lead_t_total_blocks = new string[42];
								lead_t_total_turnovers = new string[42];
								lead_t_total_fouls = new string[42];
								
								lead_t_total_fgmade = new string[42];
								lead_t_total_fgatt = new string[42];
								lead_t_total_3pmade = new string[42];
								lead_t_total_3patt = new string[42];
								
								lead_t_total_ftmade = new string[42];
								lead_t_total_ftatt = new string[42];
								lead_t_total_fgperc = new string[42];
								lead_t_total_3pperc = new string[42];
								lead_t_total_ftperc = new string[42];
								
							    // Player leader tables get 50 slots, team tables 42.
							    lead_p_points = new string[50];
							   lead_p_rebounds = new string[50];
							   lead_p_defreb = new string[50];
							   lead_p_offreb = new string[50];
							   lead_p_assist = new string[50];
							   lead_p_steals = new string[50];
							   lead_p_blocks = new string[50];
							   lead_p_turnovers = new string[50];
							   lead_p_fouls = new string[50];
								
								lead_p_overall = new string[50];
								lead_p_attack = new string[50];
								lead_p_defense = new string[50];
								lead_p_technic = new string[50];
								lead_p_physic = new string[50];
								lead_p_person = new string[50];
								
								lead_p_total_points = new string[50];
								lead_p_total_rebounds = new string[50];
								lead_p_total_defreb = new string[50];
								lead_p_total_offreb = new string[50];
								lead_p_total_assist = new string[50];
								lead_p_total_steals = new string[50];
								lead_p_total_blocks = new string[50];
								lead_p_total_turnovers = new string[50];
								lead_p_total_fouls = new string[50];
								
								lead_p_total_fgmade = new string[50];
								lead_p_total_fgatt = new string[50];
							    lead_p_total_3pmade = new string[50];
								lead_p_total_3patt = new string[50];
								
								lead_p_total_ftmade = new string[50];
								lead_p_total_ftatt = new string[50];
								lead_p_total_fgperc = new string[50];
								lead_p_total_3pperc = new string[50];
								lead_p_total_ftperc = new string[50];
								
								
							   leadp_t_points = new string[42];
							   leadp_t_rebounds = new string[42];
							   leadp_t_defreb = new string[42];
							   leadp_t_offreb = new string[42];
							   leadp_t_assist = new string[42];
							   leadp_t_steals = new string[42];
							   leadp_t_blocks = new string[42];
							   leadp_t_turnovers = new string[42];
							   leadp_t_fouls = new string[42];
								
								leadp_t_total_points = new string[42];
								leadp_t_total_rebounds = new string[42];
								leadp_t_total_defreb = new string[42];
								leadp_t_total_offreb = new string[42];
								leadp_t_total_assist = new string[42];
								leadp_t_total_steals = new string[42];
								leadp_t_total_blocks = new string[42];
								leadp_t_total_turnovers = new string[42];
								leadp_t_total_fouls = new string[42];
								
								leadp_t_total_fgmade = new string[42];
								leadp_t_total_fgatt = new string[42];
								leadp_t_total_3pmade = new string[42];
								leadp_t_total_3patt = new string[42];
								
								leadp_t_total_ftmade = new string[42];
								leadp_t_total_ftatt = new string[42];
								leadp_t_total_fgperc = new string[42];
								leadp_t_total_3pperc = new string[42];
								leadp_t_total_ftperc = new string[42];
								
							    leadp_p_points = new string[50];
							   leadp_p_rebounds = new string[50];
							   leadp_p_defreb = new string[50];
							   leadp_p_offreb = new string[50];
							   leadp_p_assist = new string[50];
							   leadp_p_steals = new string[50];
							   leadp_p_blocks = new string[50];
							   leadp_p_turnovers = new string[50];
							   leadp_p_fouls = new string[50];
								
								leadp_p_total_points = new string[50];
								leadp_p_total_rebounds = new string[50];
								leadp_p_total_defreb = new string[50];
								leadp_p_total_offreb = new string[50];
								leadp_p_total_assist = new string[50];
								leadp_p_total_steals = new string[50];
								leadp_p_total_blocks = new string[50];
								leadp_p_total_turnovers = new string[50];
								leadp_p_total_fouls = new string[50];
								
								leadp_p_total_fgmade = new string[50];
								leadp_p_total_fgatt = new string[50];
								leadp_p_total_3pmade = new string[50];
								leadp_p_total_3patt = new string[50];
								
								leadp_p_total_ftmade = new string[50];
								leadp_p_total_ftatt = new string[50];
								leadp_p_total_fgperc = new string[50];
								leadp_p_total_3pperc = new string[50];
								leadp_p_total_ftperc = new string[50];



							   PlayOffRound1West = new CTeam[8];
							    PlayOffRound1East = new CTeam[8];
								
								PlayOffRound2West = new CTeam[4];
								PlayOffRound2East = new CTeam[4];
								
								PlayOffRoundFWest  = new CTeam[2];
								PlayOffRoundFEast  = new CTeam[2];
								
								PlayOffRoundFinal  = new CTeam[2];


								
								PlayOffRound1West_ID = new int  [8];
								PlayOffRound1East_ID = new int  [8];
								
								PlayOffRound2West_ID = new int  [4];
								PlayOffRound2East_ID = new int  [4];
								
								PlayOffRoundFWest_ID = new int  [2];
								PlayOffRoundFEast_ID = new int  [2];
								
								PlayOffRoundFinal_ID = new int  [2];

								// One pass of 8 resets all seven ID arrays; the i<4 and i<2 guards
								// keep the smaller arrays in range.
								for (int i=0;i<8;i++)
								{
									PlayOffRound1West_ID[i] = -1;
									PlayOffRound1East_ID[i] = -1;
									if (i<4)
									{
										PlayOffRound2West_ID[i] = -1;
									}
									if (i<4)
									{
										PlayOffRound2East_ID[i] = -1;
									}
									if (i<2)
									{
										PlayOffRoundFWest_ID[i] = -1;
									}
									if (i<2)
									{
										PlayOffRoundFEast_ID[i] = -1;
									}
									if (i<2)
									{
										PlayOffRoundFinal_ID[i] = -1;
									}
								}

								// Every playoff day gets its own CMatchDay up front, so scheduling
								// code can index playoff_days[n].today_games without first
								// checking the day for null.
								playoff_days = new CMatchDay[46];
								for (int i=0;i<46;i++)
								{
									playoff_days[i] = new CMatchDay();
								}
								NBAChamp = 50;
		}
		
		

		
		/// <summary>
		/// Books one more game for the pair only when fewer unplayed games remain than the series
		/// leader still needs. count is the number of games over all 46 days and 8 slots hosted by
		/// either team and still at zero home points; count2 is 4 minus the larger series score for
		/// the current round. Example: round 2 at 3 to 1 gives count2 = 1; with no unplayed game
		/// left, count is 0 and Add_next_playOff_game runs. If round is not 1 to 4, count2 stays 0
		/// and nothing is booked.
		/// </summary>
		public void need_to_win(CTeam t1,CTeam t2,int year)
		{
			int count= 0,i;
			
			int count2=0;
			
			for (i=0;i<46;i++)
			{
				for (int j=0;j<8;j++)
				{
					// t1 is matched by unic_num and t2 by roster[0].myTeam, so t2 needs a first
					// roster entry; a game counts as long as home_points is still 0.
					if (playoff_days[i].today_games[j] != null	&& (playoff_days[i].today_games[j].home_team == t1.unic_num || playoff_days[i].today_games[j].home_team == t2.roster[0].myTeam) ) 
					{
						if (playoff_days[i].today_games[j].home_points == 0)
							count++;
					}
				}
			}
			if (round == 1)
			{
				// team_stats is indexed by seasons since the team was established, so year must be
				// at or after establish for both teams; a tie falls to the else branch, which
				// yields the same count2.
				if (t1.team_stats[year-t1.establish].playoffScore1 > t2.team_stats[year-t2.establish].playoffScore1)
				{
					count2 = 4 - t1.team_stats[year-t1.establish].playoffScore1;
				}
				else
				{
					count2 = 4 - t2.team_stats[year-t2.establish].playoffScore1;
				}
			}
			if (round == 2)
			{
				if (t1.team_stats[year-t1.establish].playoffScore2 > t2.team_stats[year-t2.establish].playoffScore2)
				{
					count2 = 4 - t1.team_stats[year-t1.establish].playoffScore2;
				}
				else
				{
					count2 = 4 - t2.team_stats[year-t2.establish].playoffScore2;
				}
			}
			if (round == 3)
			{
				if (t1.team_stats[year-t1.establish].playoffScoreCF > t2.team_stats[year-t2.establish].playoffScoreCF)
				{
					count2 = 4 - t1.team_stats[year-t1.establish].playoffScoreCF;
				}
				else
				{
					count2 = 4 - t2.team_stats[year-t2.establish].playoffScoreCF;
				}
			}
			if (round == 4)
			{
				if (t1.team_stats[year-t1.establish].playoffScoreF > t2.team_stats[year-t2.establish].playoffScoreF)
				{
					count2 = 4 - t1.team_stats[year-t1.establish].playoffScoreF;
				}
				else
				{
					count2 = 4 - t2.team_stats[year-t2.establish].playoffScoreF;
				}
			}
			// Equal counts already cover the needed games, so only a strict shortfall books
			// another.
			if (count < count2)
			{
				Add_next_playOff_game(t1,t2,year);
			}
		}
		
		/// <summary>
		/// Fills the next free week slot: the label is full name plus the abbreviation in
		/// parentheses; points, rebounds and assists are per-game averages to one decimal, steals
		/// and blocks to two. Example: 57 points in 2 games gives Okrug(57,2,1) = 28.5. The
		/// player's pl_week for this season is incremented. When all 26 slots are taken the loop
		/// ends without storing anything or touching the counter.
		/// </summary>
		public void Add_west_week(CPlayer pl,string abbr,int year)
		{
			for (int i=0;i<26;i++)
			{
				//fill free!
				if (west_weeks[i] == null)
				{
					west_weeks[i] = pl.fullName() + " (" + abbr + ")";
					// A total_week_games of 0 makes Okrug throw, so the player must have games
					// this week.
					west_weeks_pts[i] = Okrug(pl.total_week_points,pl.total_week_games,1);
					west_weeks_rebs[i] = Okrug(pl.total_week_rebs,pl.total_week_games,1);
					west_weeks_ass[i] = Okrug(pl.total_week_ass,pl.total_week_games,1);
					west_weeks_steals[i] = Okrug(pl.total_week_steals,pl.total_week_games,2);
					west_weeks_bl[i] = Okrug(pl.total_week_blocks,pl.total_week_games,2);		
					pl.player_stats[year-pl.first_year].pl_week++;
					
					break;
				}
				
			}
			
		}
		
		/// <summary>
		/// Same as Add_west_week for the east lists, including the pl_week increment and doing
		/// nothing once all 26 slots are full.
		/// </summary>
		public void Add_east_week(CPlayer pl,string abbr,int year)
		{
			for (int i=0;i<26;i++)
			{
				//fill free!
				if (east_weeks[i] == null)
				{
					east_weeks[i] = pl.fullName() + " (" + abbr + ")";
					east_weeks_pts[i] = Okrug(pl.total_week_points,pl.total_week_games,1);
					east_weeks_rebs[i] = Okrug(pl.total_week_rebs,pl.total_week_games,1);
					east_weeks_ass[i] = Okrug(pl.total_week_ass,pl.total_week_games,1);
					east_weeks_steals[i] = Okrug(pl.total_week_steals,pl.total_week_games,2);
					east_weeks_bl[i] = Okrug(pl.total_week_blocks,pl.total_week_games,2);
					pl.player_stats[year-pl.first_year].pl_week++;
					
					break;
				}
				
			}
		}
		
		/// <summary>
		/// Monthly version of the weekly adder over 6 slots, using month totals; besides pl_month
		/// it raises flove by one, never past 99 (98 becomes 99, 99 stays 99).
		/// </summary>
		public void Add_east_month(CPlayer pl,string abbr,int year)
		{
			for (int i=0;i<6;i++)
			{
				//fill free!
				if (east_months[i] == null)
				{
					east_months[i] = pl.fullName() + " (" + abbr + ")";
					east_months_pts[i] = Okrug(pl.total_month_points,pl.total_month_games,1);
					east_months_rebs[i] = Okrug(pl.total_month_rebs,pl.total_month_games,1);
					east_months_ass[i] = Okrug(pl.total_month_ass,pl.total_month_games,1);
					east_months_steals[i] = Okrug(pl.total_month_steals,pl.total_month_games,2);
					east_months_bl[i] = Okrug(pl.total_month_blocks,pl.total_month_games,2);
					pl.player_stats[year-pl.first_year].pl_month++;
					if (pl.flove<99)
					{
						pl.flove++;
					}
					
					break;
				}
				
			}
		}
		
		/// <summary>
		/// West counterpart of Add_east_month, with the same averages, pl_month increment and flove
		/// cap.
		/// </summary>
		public void Add_west_month(CPlayer pl,string abbr,int year)
		{
			for (int i=0;i<6;i++)
			{
				//fill free!
				if (west_months[i] == null)
				{
					west_months[i] = pl.fullName() + " (" + abbr + ")";
					west_months_pts[i] = Okrug(pl.total_month_points,pl.total_month_games,1);
					west_months_rebs[i] = Okrug(pl.total_month_rebs,pl.total_month_games,1);
					west_months_ass[i] = Okrug(pl.total_month_ass,pl.total_month_games,1);
					west_months_steals[i] = Okrug(pl.total_month_steals,pl.total_month_games,2);
					west_months_bl[i] = Okrug(pl.total_month_blocks,pl.total_month_games,2);
					
					pl.player_stats[year-pl.first_year].pl_month++;
					if (pl.flove<99)
					{
						pl.flove++;
					}
					
					break;
				}
				
			}
		}
		
		/// <summary>
		/// Formats x divided by vseg, rounded to decim places. The division is done in double,
		/// converted to decimal, then rounded by decimal.Round, which sends halves to the even
		/// digit: 1 over 4 is 0.25 and becomes 0.2 at one place, while 3 over 4, 0.75, becomes 0.8.
		/// No trailing zeros are added, so 30 over 2 yields 15, not 15.0. The text uses the current
		/// culture's decimal separator.
		/// </summary>
		public string Okrug(int x,int vseg,int decim)
		{
			decimal y;
			string l;
			double d;
			double c;
			
			double x_ =x;
			c = vseg;
			// With vseg 0 the double result is infinity or NaN, and Convert.ToDecimal then throws
			// OverflowException.
			d = x_ / c;
			
			y =  Convert.ToDecimal(d);
			
			y = decimal.Round(y, decim);
			l = y.ToString();
			return l;
		}
		
		
		
		/// <summary>
		/// Appends one standings row at the first free east slot, writing the name and its four
		/// companion columns at the same index; rows appear in call order and a 22nd call changes
		/// nothing.
		/// </summary>
		public void Add_east_conf(string str,string wins,string streak,string home_wl,string away_wl)
		{
			for (int i=0;i<21;i++)
			{
				if (east_confer[i] == null)
				{
					east_confer[i] = str; 
					east_confer_wins[i] = wins;
					east_confer_streak[i] = streak;
					east_confer_away_wl[i] = away_wl;
					east_confer_home_wl[i] = home_wl;
					break;
				}
			}
		}
		
		/// <summary>
		/// West twin of Add_east_conf with the same 21-row limit.
		/// </summary>
		public void Add_west_conf(string str,string wins,string streak,string home_wl,string away_wl)
		{
			for (int i=0;i<21;i++)
			{
				if (west_confer[i] == null)
				{
					west_confer[i] = str;
					west_confer_wins[i] = wins;
					west_confer_streak[i] = streak;
					west_confer_away_wl[i] = away_wl;
					west_confer_home_wl[i] = home_wl;
					break;
				}
			}
		}
		
		/// <summary>
		/// The division adders share one pattern: the first null of the 7 slots gets the row and
		/// its wins string, and calls after all 7 are full change nothing.
		/// </summary>
		public void Add_pacific(string str,string wins)
		{
			for (int i=0;i<7;i++)
			{
				if (div_pacific[i] == null)
				{
					div_pacific[i] = str;
					div_pacific_wins[i] = wins;
					break;
					
				}
			}
		}
		/// <summary>
		/// Same first-free-slot rule for the northwest list.
		/// </summary>
		public void Add_northwest(string str,string wins)
		{
			for (int i=0;i<7;i++)
			{
				if (div_northwest[i] == null)
				{
					div_northwest[i] = str;
					div_northwest_wins[i] = wins;
					break;
					
				}
			}
		}
		public void Add_southeast(string str,string wins)
		{
			for (int i=0;i<7;i++)
			{
				if (div_southeast[i] == null)
				{
					div_southeast[i] = str;
					div_southeast_wins[i] = wins;
					break;
					
				}
			}
		}
		public void Add_southwest(string str,string wins)
		{
			for (int i=0;i<7;i++)
			{
				if (div_southwest[i] == null)
				{
					div_southwest[i] = str;
					div_southwest_wins[i] = wins;
					break;
					
				}
			}
		}
		public void Add_atlantic(string str,string wins)
		{
			for (int i=0;i<7;i++)
			{
				if (div_atlantic[i] == null)
				{
					div_atlantic[i] = str;
					div_atlantic_wins[i] = wins;
					break;
					
				}
			}
		}
		public void Add_central(string str,string wins)
		{
			for (int i=0;i<7;i++)
			{
				if (div_central[i] == null)
				{
					div_central[i] = str;
					div_central_wins[i] = wins;
					break;
					
				}
			}
		}
		
		
		/// <summary>
		/// Books one extra game for a series on a computed day and records it in the host's
		/// play_off_shed. Each branch picks the host opposite to the team that hosted a reference
		/// game. Round 1 searches for its reference day; rounds 2, 3 and 4 use the fixed days 16,
		/// 28 and 40, which are where Add_next_playOff_round puts a series' fourth game.
		/// </summary>
		public void Add_next_playOff_game(CTeam team1,CTeam team2,int year)
		{
			int j,l,start_day = 0,last_day = 0;
			CTeam thome = null;
			
			CTeam t3_1,t3_2;
			CTeam tfirst;
			
			bool b = true;
			bool b_found_same_game = false;
			bool b_found_same_next_r = false;

			
			// Round 1 walks days from 0 until one day shows team1 or team2 as an away side and
			// days i+2 and i+3 both have no first game or both lack team1; that day becomes
			// start_day. The loop has no other exit.
			if (round <= 1)
			{
				for (int i=0;b;i++)
				{
					start_day = i;
					b_found_same_game = false;
					b_found_same_next_r = false;
					
					
					for (j = 0;j<8;j++)
					{
						// Whichever team hosts a scanned game, the other becomes thome, so after
						// the scan thome is the opposite of the last host seen up to start_day.
						if (playoff_days[i].today_games[j] != null && playoff_days[i].today_games[j].home_team == team1.unic_num)
						{
							thome = team2;

						}
						else
						if (playoff_days[i].today_games[j] != null && playoff_days[i].today_games[j].home_team == team2.unic_num)
						{
							thome = team1;
						}
						
						if (playoff_days[i].today_games[j] != null && (playoff_days[i].today_games[j].away_team == team1.unic_num || playoff_days[i].today_games[j].away_team == team2.roster[0].myTeam) )
						{
							b_found_same_game = true;
						}
						
						
					}
					// team1 is looked up by unic_num on day i+2 and by roster[0].myTeam on day
					// i+3.
					if ((playoff_days[i+2].today_games[0] == null && playoff_days[i+3].today_games[0] == null) || ( !playoff_days[i+2].Game_or_No(team1.unic_num) && !playoff_days[i+3].Game_or_No(team1.roster[0].myTeam) ) )
					{
						b_found_same_next_r = true;
					
					}
					
					if (b_found_same_game && b_found_same_next_r)
					{
						b = false;
					}
					
				}
			}
			// Round 1 places the game three days after start_day, or two once both teams have more
			// than one series win. Example: start_day 8 gives day 11, but at 2 to 2 it gives day
			// 10.
			int cd = 3;
			
			if (round == 1 && team1.team_stats[year-team1.establish].playoffScore1 > 1 && team2.team_stats[year-team2.establish].playoffScore1 > 1)
			{
				cd--;
			}
			
			
			// Slot 0 of day 16 is compared with unic_num and slots 1 to 3 with roster[0].myTeam,
			// so all four slots must hold games; if team1 hosted there, team2 is tried as host
			// first.
			if (round == 2)
			{
				if (playoff_days[16].today_games[0].home_team == team1.unic_num || playoff_days[16].today_games[1].home_team == team1.roster[0].myTeam || playoff_days[16].today_games[2].home_team == team1.roster[0].myTeam || playoff_days[16].today_games[3].home_team == team1.roster[0].myTeam)
				{
					thome = team2;
					tfirst = team1;
				}
				else
				{
					thome = team1;
					tfirst = team2;
				}
				
				start_day = 16;
				cd = 2;
				
				// Tries days 18, 20 and 22 in turn, swapping the host each time the chosen host
				// already plays that day. Example: team1 hosted day 16, so team2 is tried on day
				// 18; if team2 plays then, team1 is tried on day 20; if team1 plays then too, the
				// game goes to day 22 with team2 hosting, with no further check.
				if (playoff_days[start_day+cd].Game_or_No(thome.unic_num))
				{
					cd+=2;	
					thome = tfirst;
				}
				
				if (playoff_days[start_day + cd].Game_or_No(thome.unic_num))
				{
					cd+=2;
					if (team1 == thome)
					{
						thome = team2;
					}
					else
					{
						thome = team1;
					}
				}
			}
			
			
			
			// Round 3 repeats the round 2 pattern around day 28, comparing only slots 0 and 1 and
			// trying days 30, 32 and 34.
			if (round == 3)
			{
				if (playoff_days[28].today_games[0].home_team == team1.unic_num || playoff_days[28].today_games[1].home_team == team1.roster[0].myTeam)
				{
					thome = team2;
					t3_2 = team1;
				}
				else
				{
					thome = team1;
					t3_2 = team2;
				}
				start_day = 28;
				cd = 2;
				
				if (playoff_days[start_day + cd].Game_or_No(thome.unic_num))
				{
					cd+=2;
					thome = t3_2;
				}
				if (playoff_days[start_day + cd].Game_or_No(thome.unic_num))
				{
					cd+=2;
					
					if (team1 == thome)
					{
						thome = team2;
					}
					else
					{
						thome = team1;
					}
				}
			}
			
			
			// Unlike rounds 2 and 3, the team that hosted day 40 is tried first as host, on day
			// 41; if it plays then, the other team hosts on day 43, and if that team plays on 43
			// the game moves to 44 with the same host.
			if (round == 4)
			{
				if (playoff_days[40].today_games[0].home_team == team1.unic_num)
				{
					thome = team1;
					t3_1 = team2;
				}
				else
				{
					thome = team2;
					t3_1 = team1;
				}
				start_day = 40;
				cd = 1;
				
				if (playoff_days[start_day + cd].Game_or_No(thome.unic_num))
				{
					cd+=2;
					thome = t3_1;
				}
				
				if (playoff_days[start_day + cd].Game_or_No(thome.unic_num))
				{
					cd+=1;
				} 
			}
			
			// The first null slot of the host's 16-entry play_off_shed gets the new match, with
			// team numbers cast to byte. If all 16 are taken, last_day stays 0 and the match
			// already in slot 0 is what gets added below.
			for (l=0;l<16;l++)
			{
				if (thome.team_stats[year-thome.establish].play_off_shed[l] == null)
				{
					thome.team_stats[year-thome.establish].play_off_shed[l] = new CMatch();
					last_day = l;
					thome.team_stats[year-thome.establish].play_off_shed[l].home_team = (byte)thome.unic_num;
					
					if (thome == team1)
					{
						thome.team_stats[year-thome.establish].play_off_shed[l].away_team = (byte)team2.unic_num;
					}
					else
					{
						thome.team_stats[year-thome.establish].play_off_shed[l].away_team = (byte)team1.unic_num;
					}
					break;
							
				}
			}
			
			// Adds the match from the host's schedule to the chosen day.
			playoff_days[start_day + cd].AddGame(thome.team_stats[year-thome.establish].play_off_shed[last_day]);
		}
		
		/// <summary>
		/// Books a series' first four games: the team with more wins in team_stats, team1 on a tie,
		/// hosts two in a row, then the other team hosts two. start_day is -2 unless the round's
		/// reference day already has a scored first game, giving 10, 22 or 34 for rounds 1 to 3.
		/// Example: start_day -2 uses days 0, 1, 3 and 4; start_day 10 uses 12, 13, 15 and 16, the
		/// last being the day Add_next_playOff_game reads in round 2.
		/// </summary>
		public void Add_next_playOff_round(CTeam team1,CTeam team2,int year)
		{
			int j,k,last_day = 0,first_last_day = 0;
			int start_day=-2;
			
			if (round == 1 && playoff_days[4].today_games[0] != null && playoff_days[4].today_games[0].home_points > 0)
			{
				start_day = 10;
			}

			if (round == 2 && playoff_days[16].today_games[0] != null && playoff_days[16].today_games[0].home_points > 0)
			{
				start_day = 22;
			}
			
			if (round == 3 && playoff_days[28].today_games[0] != null && playoff_days[28].today_games[0].home_points > 0)
			{
				start_day = 34;
			}
			
			if (team1.team_stats[year-team1.establish].wins >= team2.team_stats[year-team2.establish].wins)
			{
				// Each team takes its first null play_off_shed index and the one after it for two
				// home matches against the other; first_last_day and last_day remember where each
				// pair starts.
				for (j =0;j<16;j++)
				{
					if (team1.team_stats[year-team1.establish].play_off_shed[j] == null)
					{
						team1.team_stats[year-team1.establish].play_off_shed[j] = new CMatch();
						first_last_day = j;
					

						team1.team_stats[year-team1.establish].play_off_shed[j].home_team = (byte)team1.unic_num;;
						team1.team_stats[year-team1.establish].play_off_shed[j].away_team = (byte)team2.unic_num;;
	
						team1.team_stats[year-team1.establish].play_off_shed[j+1] = new CMatch();
						
						team1.team_stats[year-team1.establish].play_off_shed[j+1].home_team = (byte)team1.unic_num;;
						team1.team_stats[year-team1.establish].play_off_shed[j+1].away_team = (byte)team2.unic_num;;

						break;
					}
				}
			
				for (k=0;k<16;k++)
				{
					if (team2.team_stats[year-team2.establish].play_off_shed[k] == null)
					{
						team2.team_stats[year-team2.establish].play_off_shed[k] = new CMatch();
						last_day = k;
					

						team2.team_stats[year-team2.establish].play_off_shed[k].home_team = (byte)team2.unic_num;;
						team2.team_stats[year-team2.establish].play_off_shed[k].away_team = (byte)team1.unic_num;;
	
						team2.team_stats[year-team2.establish].play_off_shed[k+1] = new CMatch();
			
						team2.team_stats[year-team2.establish].play_off_shed[k+1].home_team = (byte)team2.unic_num;;
						team2.team_stats[year-team2.establish].play_off_shed[k+1].away_team = (byte)team1.unic_num;;

						break;
					}
				}
				
				// The higher-win team hosts on start_day+2 and +3, the other on +5 and +6, leaving
				// start_day+4 without a game from this series.
				playoff_days[start_day + 2].AddGame(team1.team_stats[year-team1.establish].play_off_shed[first_last_day]);
				playoff_days[start_day + 3].AddGame(team1.team_stats[year-team1.establish].play_off_shed[first_last_day+1]);
				
				playoff_days[start_day + 5].AddGame(team2.team_stats[year-team2.establish].play_off_shed[last_day]);
				playoff_days[start_day + 6].AddGame(team2.team_stats[year-team2.establish].play_off_shed[last_day+1]);
			}
			else
			{
				
				
				// Mirror of the branch above with team2 as the higher-win side.
				for (k=0;k<16;k++)
				{
					if (team2.team_stats[year-team2.establish].play_off_shed[k] == null)
					{
						team2.team_stats[year-team2.establish].play_off_shed[k] = new CMatch();
						first_last_day = k;
					

						team2.team_stats[year-team2.establish].play_off_shed[k].home_team = (byte)team2.unic_num;;
						team2.team_stats[year-team2.establish].play_off_shed[k].away_team = (byte)team1.unic_num;;
	
						team2.team_stats[year-team2.establish].play_off_shed[k+1] = new CMatch();
			
						team2.team_stats[year-team2.establish].play_off_shed[k+1].home_team = (byte)team2.unic_num;;
						team2.team_stats[year-team2.establish].play_off_shed[k+1].away_team = (byte)team1.unic_num;;

						break;
					}
				}
				
				for (j =0;j<16;j++)
				{
					if (team1.team_stats[year-team1.establish].play_off_shed[j] == null)
					{
						team1.team_stats[year-team1.establish].play_off_shed[j] = new CMatch();
						last_day = j;
					

						team1.team_stats[year-team1.establish].play_off_shed[j].home_team = (byte)team1.unic_num;;
						team1.team_stats[year-team1.establish].play_off_shed[j].away_team = (byte)team2.unic_num;;
	
						team1.team_stats[year-team1.establish].play_off_shed[j+1] = new CMatch();
			
						team1.team_stats[year-team1.establish].play_off_shed[j+1].home_team = (byte)team1.unic_num;;
						team1.team_stats[year-team1.establish].play_off_shed[j+1].away_team = (byte)team2.unic_num;;

						break;
					}
				}
				
				playoff_days[start_day + 2].AddGame(team2.team_stats[year-team2.establish].play_off_shed[first_last_day]);
				playoff_days[start_day + 3].AddGame(team2.team_stats[year-team2.establish].play_off_shed[first_last_day+1]);
				
				playoff_days[start_day + 5].AddGame(team1.team_stats[year-team1.establish].play_off_shed[last_day]);
				playoff_days[start_day + 6].AddGame(team1.team_stats[year-team1.establish].play_off_shed[last_day+1]);
			}
		}

#region IDisposable Support
		
		/// <summary>
		/// dv has an empty body, so disposing releases nothing; Dispose() calls Dispose(true) and
		/// then GC.SuppressFinalize.
		/// </summary>
		private void dv(){
		}
		protected virtual void Dispose(bool d){		 
			if (d){
				dv();
			}
		}
		public void Dispose(){
			Dispose(true);GC.SuppressFinalize(this);
		}
#endregion
	}
}
