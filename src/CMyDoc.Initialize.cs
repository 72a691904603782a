/*
 * Builds a fresh game state from a DataSet. It reads the first row of the Options table, resets
 * counters and settings, and allocates the record tables, name pools, match days and team slots.
 * Every regular roster slot is filled with a placeholder player flagged NULL before the DataSet is
 * passed to ReadXML. After that call it sets up the free agents and rosters, and labels the four
 * exhibition teams in slots 42–45. It then computes limit from contract totals and gives each of
 * the first 30 teams six future draft picks and two budgets, so those steps must stay after
 * ReadXML.
 */
using System;
using System.Data; 
using System.Xml.Schema;
using System.Collections;
using System.Windows.Forms;

namespace TBM2010
{
	public partial class CMyDoc : IDisposable
	{
		#region Инициализация
		/// <summary>
		/// Resets the document for a new game. The Options table must have at least one row, its
		/// draft column must hold a bool and its year column a short, because dr[0] and the
		/// unboxing casts throw otherwise.
		/// </summary>
		public void Initialize(System.Data.DataSet ds)
		{
			// All four enumerator counters restart at 1, not 0.
			playerEnumeratorX = personalEnumeratorX = draftPickEnumeratorX = MatchEnumeratorX = 1;
			
			created_team = false;
		
			DataRow[] dr;
			int i, k, t;

			// Select() with no filter returns every row, but only the first row is read.
			dr = ds.Tables["Options"].Select();
			
			points = recordPoints = awardPoints = winPoints = 0;
			saveGames = false;
			gameName = null;
			arcade_players = new ArrayList();
			// skip_draft is the inverse of the draft option, so a true draft column means the
			// draft is not skipped.
			skip_draft = !(bool) dr[0]["draft"];
			first = (short) dr[0]["year"];
			// When league is DBNull, league_name is not assigned here and keeps whatever value it
			// held before this call.
			if (dr[0]["league"] != DBNull.Value)
				league_name = (string) dr[0]["league"];
			dr = null;
			
			get_loan = 0;
			// Ticket prices rise in steps of 50, from 50 for the season up to 200 for the finals.
			tickets_season = 50;
			tickets_important = 100;
			tickets_playoff = 150;
			tickets_finals = 200;
			
			// The four mail arrays are the same size, 99 slots each, and every slot starts null.
			mail_name = new string [99];
			mail_text = new string [99];
			mail_from = new string [99];
			mail_date = new string [99];
			// Every mail category flag starts enabled.
			mail_injuries = mail_trades = mail_contracts = mail_finans = mail_awards = mail_records = mail_traning = mail_selection = true;
			// Each of the four percentages starts at 25, so together they total 100.
			off_tran_percent = def_tran_percent = tec_tran_percent = fit_tran_percent = 25;
			freq = tactic = otobr = 0;
			
			//################################################# Рекорды лиги ####################################################
			
			RecSeasonGamePoints = new CRecord[20];					RecSeasonTotalPoints = new CRecord [20];
			// Each team record table is a 20-slot array whose entries start null. This block only
			// allocates storage and creates no CRecord objects.
			RecSeasonGamePointsAgainst = new CRecord[20];			RecSeasonTotalPointsAgainst = new CRecord[20];
			RecSeasonGameOffRebs = new CRecord[20];					RecSeasonTotalOffRebs = new CRecord[20];
			RecSeasonGameDefRebs = new CRecord[20];					RecSeasonTotalDefRebs = new CRecord[20];
			RecSeasonGameRebounds = new CRecord[20];				RecSeasonTotalRebounds = new CRecord[20];
			RecSeasonGameAssists = new CRecord[20];					RecSeasonTotalAssists = new CRecord[20];
			RecSeasonGameSteals = new CRecord[20];					RecSeasonTotalSteals = new CRecord[20];
			RecSeasonGameBlocks = new CRecord[20];					RecSeasonTotalBlocks = new CRecord[20];
			RecSeasonGameTurnovs = new CRecord[20];					RecSeasonTotalTurnovs = new CRecord[20];
			RecSeasonGameFGm = new CRecord[20];						RecSeasonTotalFGm = new CRecord[20];
			RecSeasonGame3Pm = new CRecord[20];						RecSeasonTotal3Pm = new CRecord[20];
			RecSeasonGameFTm = new CRecord[20];		 				RecSeasonTotalFTm = new CRecord[20];
			RecSeasonGameFGa = new CRecord[20];		
			RecSeasonGame3Pa = new CRecord[20];						RecSeasonTotalWins = new CRecord[20];
			RecSeasonGameFTa = new CRecord[20];						RecSeasonTotalWinStreak = new CRecord[20];
			RecSeasonGameFastbreak = new CRecord[20];
		
			// Player record tables follow the same 20-slot, null-entry rule. Per row, the columns
			// pair season game, season total, career per-game and career total for one statistic.
			plRecSeasonGamePoints = new CRecord[20];				plRecSeasonTotalPoints = new CRecord[20];		plRecCareerSeasonPGPoints = new CRecord[20];		plRecCareerSeasonTotalPoints = new CRecord[20];		
			plRecSeasonGameOffRebs = new CRecord[20];				plRecSeasonTotalOffRebs = new CRecord [20];		plRecCareerSeasonPGOffRebs = new CRecord[20];		plRecCareerSeasonTotalOffRebs = new CRecord[20];
			plRecSeasonGameDefRebs = new CRecord[20];				plRecSeasonTotalDefRebs = new CRecord[20];		plRecCareerSeasonPGDefRebs = new CRecord[20];		plRecCareerSeasonTotalDefRebs = new CRecord[20];
			plRecSeasonGameRebounds = new CRecord[20];				plRecSeasonTotalRebounds = new CRecord[20];		plRecCareerSeasonPGRebounds = new CRecord[20];		plRecCareerSeasonTotalRebounds = new CRecord[20];
			plRecSeasonGameAssists = new CRecord [20];				plRecSeasonTotalAssists = new CRecord [20];		plRecCareerSeasonPGAssists = new CRecord[20];		plRecCareerSeasonTotalAssists = new CRecord[20];
			plRecSeasonGameSteals = new CRecord[20];				plRecSeasonTotalSteals = new CRecord[20];		plRecCareerSeasonPGSteals = new CRecord[20];		plRecCareerSeasonTotalSteals = new CRecord[20];
			plRecSeasonGameBlocks = new CRecord[20];				plRecSeasonTotalBlocks = new CRecord[20];		plRecCareerSeasonPGBlocks = new CRecord[20];		plRecCareerSeasonTotalBlocks = new CRecord[20];
			plRecSeasonGameTurnovs = new CRecord[20];				plRecSeasonTotalTurnovs = new CRecord[20];		plRecCareerSeasonPGTurnovs = new CRecord[20];		plRecCareerSeasonTotalTurnovs = new CRecord[20];
			plRecSeasonGameFGm = new CRecord [20];					plRecSeasonTotalFGm = new CRecord[20];			plRecCareerSeasonPGFGperc = new CRecord[20];		plRecCareerSeasonTotalFGm = new CRecord[20];
			plRecSeasonGame3Pm = new CRecord[20];					plRecSeasonTotal3Pm = new CRecord[20];			plRecCareerSeasonPG3Pperc = new CRecord[20];		plRecCareerSeasonTotal3Pm = new CRecord[20];
			plRecSeasonGameFTm = new CRecord[20];					plRecSeasonTotalFTm = new CRecord[20];			plRecCareerSeasonPGFTperc = new CRecord[20];		plRecCareerSeasonTotalFTm = new CRecord[20];
			plRecSeasonGameFGa = new CRecord[20];					plRecSeasonTotalDD = new CRecord[20];														plRecCareerSeasonTotalDD = new CRecord[20];
			plRecSeasonGame3Pa = new CRecord[20];					plRecSeasonTotalTD = new CRecord [20];														plRecCareerSeasonTotalTD = new CRecord[20];
			plRecSeasonGameFTa = new CRecord[20];					plRecSeasonTotalPotG = new CRecord[20];														plRecCareerSeasonTotalQD = new CRecord[20];	
																	plRecCareerSeasonTotalAll1 = new CRecord[20];
																	plRecCareerSeasonTotalAll2 = new CRecord[20];
			plRecPlayOffGamePoints = new CRecord[20];				plRecCareerSeasonTotalAll3 = new CRecord[20];
			plRecPlayOffGameOffRebs = new CRecord[20];				plRecCareerSeasonTotalDef1 = new CRecord[20];
			plRecPlayOffGameDefRebs = new CRecord[20];				plRecCareerSeasonTotalDef2 = new CRecord[20];
			plRecPlayOffGameRebounds = new CRecord[20];				plRecCareerSeasonTotalSkillsCh = new CRecord[20];
			plRecPlayOffGameAssists = new CRecord[20];				plRecCareerSeasonTotal3PSOCh = new CRecord[20];
			plRecPlayOffGameSteals = new CRecord[20];				plRecCareerSeasonTotalSDCCh = new CRecord[20];
			plRecPlayOffGameBlocks = new CRecord[20];				plRecCareerSeasonTotalASGpart = new CRecord[20];
			plRecPlayOffGameTurnovs = new CRecord[20];				plRecCareerSeasonTotalASGmvp = new CRecord[20];
			plRecPlayOffGameFGm = new CRecord [20];					plRecCareerSeasonTotalSmvp = new CRecord[20];
			plRecPlayOffGame3Pm = new CRecord[20];					plRecCareerSeasonTotalSixth = new CRecord[20];
			plRecPlayOffGameFTm = new CRecord[20];					plRecCareerSeasonTotalBDP = new CRecord[20];
			plRecPlayOffGameFGa = new CRecord[20];					plRecCareerSeasonTotalGames = new CRecord[20];
			plRecPlayOffGame3Pa = new CRecord[20];					plRecCareerSeasonTotalPotG = new CRecord[20];
			plRecPlayOffGameFTa = new CRecord[20];					plRecCareerSeasonTotalPotW = new CRecord[20];
																	plRecCareerPlayOffTotalPoints = new CRecord[20];	plRecCareerSeasonTotalPotM = new CRecord[20];
																	plRecCareerPlayOffTotalOffRebs = new CRecord[20];
																	plRecCareerPlayOffTotalDefRebs = new CRecord[20];
																	plRecCareerPlayOffTotalRebounds = new CRecord[20];
																	plRecCareerPlayOffTotalAssists = new CRecord[20];
																	plRecCareerPlayOffTotalSteals = new CRecord[20];
																	plRecCareerPlayOffTotalBlocks = new CRecord[20];
																	plRecCareerPlayOffTotalTurnovs = new CRecord[20];
																	plRecCareerPlayOffTotalFGm = new CRecord[20];
																	plRecCareerPlayOffTotal3Pm = new CRecord[20];
																	plRecCareerPlayOffTotalFTm = new CRecord[20];
																	plRecCareerPlayOffTotalDD = new CRecord[20];
																	plRecCareerPlayOffTotalTD = new CRecord[20];
																	plRecCareerPlayOffTotalQD = new CRecord[20];
																	plRecCareerPlayOffTotalFmvp = new CRecord[20];
																	plRecCareerPlayOffTotalChamp = new CRecord[20];
																	plRecCareerPlayOffTotalGames = new CRecord[20];
																	plRecCareerPlayOffTotalPotG = new CRecord[20];

			plRecSeasonPGPoints = new CRecord[20];					plRecPlayOffPGPoints = new CRecord[20];			plRecCareerPlayOffPGPoints = new CRecord[20];
			plRecSeasonPGOffRebs = new CRecord[20];					plRecPlayOffPGOffRebs = new CRecord[20];		plRecCareerPlayOffPGOffRebs = new CRecord[20];
			plRecSeasonPGDefRebs = new CRecord[20];					plRecPlayOffPGDefRebs = new CRecord[20];		plRecCareerPlayOffPGDefRebs = new CRecord[20];
			plRecSeasonPGRebounds = new CRecord[20];				plRecPlayOffPGRebounds = new CRecord[20];		plRecCareerPlayOffPGRebounds = new CRecord[20];
			plRecSeasonPGAssists = new CRecord[20];					plRecPlayOffPGAssists = new CRecord[20];		plRecCareerPlayOffPGAssists = new CRecord[20];
			plRecSeasonPGSteals = new CRecord[20];					plRecPlayOffPGSteals = new CRecord[20];			plRecCareerPlayOffPGSteals = new CRecord[20];
			plRecSeasonPGBlocks = new CRecord[20];					plRecPlayOffPGBlocks = new CRecord[20];			plRecCareerPlayOffPGBlocks = new CRecord[20];
			plRecSeasonPGTurnovs = new CRecord[20];					plRecPlayOffPGTurnovs = new CRecord[20];		plRecCareerPlayOffPGTurnovs = new CRecord[20];
			plRecSeasonPGFGperc = new CRecord[20];					plRecPlayOffPGFGperc = new CRecord[20];			plRecCareerPlayOffPGFGperc = new CRecord[20];
			plRecSeasonPG3Pperc = new CRecord[20];					plRecPlayOffPG3Pperc = new CRecord[20];			plRecCareerPlayOffPG3Pperc = new CRecord[20];
			plRecSeasonPGFTperc = new CRecord[20];					plRecPlayOffPGFTperc = new CRecord[20];			plRecCareerPlayOffPGFTperc = new CRecord[20];
		
			// Team playoff records use the same 20-slot layout, and RecPlayOffTotalLoses sits
			// among them.
			RecPlayOffGamePoints = new CRecord[20];					RecPlayOffGameFGa = new CRecord[20];
			RecPlayOffGamePointsAgainst = new CRecord[20];			RecPlayOffGame3Pa = new CRecord[20];			RecPlayOffTotalLoses= new CRecord [20];
			RecPlayOffGameOffRebs = new CRecord [20];				RecPlayOffGameFTa = new CRecord[20];
			RecPlayOffGameDefRebs = new CRecord [20];				RecPlayOffGameSteals = new CRecord[20];
			RecPlayOffGameRebounds = new CRecord [20];				RecPlayOffGameFGm = new CRecord [20];
			RecPlayOffGameAssists = new CRecord [20];				RecPlayOffGame3Pm = new CRecord[20];
			RecPlayOffGameTurnovs = new CRecord [20];				RecPlayOffGameFTm = new CRecord[20];
			RecPlayOffGameBlocks = new CRecord [20];				RecPlayOffGameFastbreak = new CRecord[20];

			// Per-game team records for season and playoffs are allocated side by side with the
			// contest and All-Star team tables.
			RecSeasonPGPoints = new CRecord[20];					RecPlayOffPGPoints = new CRecord[20];
			RecSeasonPGPointsAgainst = new CRecord[20]; 			RecPlayOffPGPointsAgainst = new CRecord[20];	RecPlayOffChampionship = new CRecord[20];
			RecSeasonPGOffRebs = new CRecord [20];					RecPlayOffPGOffRebs = new CRecord [20];			Rec3pSO = new CRecord[20];
			RecSeasonPGDefRebs = new CRecord [20];					RecPlayOffPGDefRebs = new CRecord [20];			RecSkills = new CRecord[20];
			RecSeasonPGRebounds = new CRecord[20];					RecPlayOffPGRebounds = new CRecord[20];			RecAllStarGamePoints = new CRecord [20];
			RecSeasonPGAssists = new CRecord[20];					RecPlayOffPGAssists = new CRecord [20];			RecAllStarGamePointsAgainst = new CRecord [20];
			RecSeasonPGSteals = new CRecord[20];					RecPlayOffPGSteals = new CRecord [20];			RecAllStarGameOffRebs = new CRecord [20];
			RecSeasonPGBlocks = new CRecord[20];					RecPlayOffPGBlocks = new CRecord [20];			RecAllStarGameDefRebs = new CRecord [20];
			RecSeasonPGTurnovs = new CRecord[20];			 		RecPlayOffPGTurnovs = new CRecord [20];			RecAllStarGameRebounds = new CRecord [20];
			RecSeasonPGFGperc = new CRecord[20];					RecPlayOffPGFGperc = new CRecord [20];			RecAllStarGameAssists = new CRecord [20];
			RecSeasonPG3Pperc = new CRecord [20];					RecPlayOffPG3Pperc = new CRecord [20];			RecAllStarGameSteals = new CRecord [20];
			RecSeasonPGFTperc = new CRecord [20];					RecPlayOffPGFTperc = new CRecord [20];			RecAllStarGameBlocks = new CRecord [20];	
			RecAllStarGameTurnovs = new CRecord [20];
			RecAllStarGameFGm = new CRecord [20];
			RecAllStarGame3Pm = new CRecord [20];
			RecAllStarGameFTm = new CRecord [20];
			RecAllStarGameFGa = new CRecord [20];
			RecAllStarGame3Pa = new CRecord [20];
			RecAllStarGameFTa = new CRecord [20];

			// The All-Star player records mirror the All-Star team records above, apart from a
			// points-against table.
			plRecAllStarGamePoints = new CRecord [20];
			plRecAllStarGameOffRebs = new CRecord [20];
			plRecAllStarGameDefRebs = new CRecord [20];
			plRecAllStarGameRebounds = new CRecord [20];
			plRecAllStarGameAssists = new CRecord [20];
			plRecAllStarGameSteals = new CRecord [20];
			plRecAllStarGameBlocks = new CRecord [20];
			plRecAllStarGameTurnovs = new CRecord [20];
			plRecAllStarGameFGm = new CRecord [20];
			plRecAllStarGame3Pm = new CRecord [20];
			plRecAllStarGameFTm = new CRecord [20];
			plRecAllStarGameFGa = new CRecord [20];
			plRecAllStarGame3Pa = new CRecord [20];
			plRecAllStarGameFTa = new CRecord [20];
			
			// The rookie game tables repeat the All-Star pattern, with team tables first and
			// player tables after them.
			RecRookieGamePoints = new CRecord [20];
			RecRookieGamePointsAgainst = new CRecord [20];
			RecRookieGameOffRebs = new CRecord [20];
			RecRookieGameDefRebs = new CRecord [20];
			RecRookieGameRebounds = new CRecord [20];
			RecRookieGameAssists = new CRecord [20];
			RecRookieGameSteals = new CRecord [20];
			RecRookieGameBlocks = new CRecord [20];	
			RecRookieGameTurnovs = new CRecord [20];
			RecRookieGameFGm = new CRecord [20];
			RecRookieGame3Pm = new CRecord [20];
			RecRookieGameFTm = new CRecord [20];
			RecRookieGameFGa = new CRecord [20];
			RecRookieGame3Pa = new CRecord [20];
			RecRookieGameFTa = new CRecord [20];

			plRecRookieGamePoints = new CRecord [20];
			plRecRookieGameOffRebs = new CRecord [20];
			plRecRookieGameDefRebs = new CRecord [20];
			plRecRookieGameRebounds = new CRecord [20];
			plRecRookieGameAssists = new CRecord [20];
			plRecRookieGameSteals = new CRecord [20];
			plRecRookieGameBlocks = new CRecord [20];
			plRecRookieGameTurnovs = new CRecord [20];
			plRecRookieGameFGm = new CRecord [20];
			plRecRookieGame3Pm = new CRecord [20];
			plRecRookieGameFTm = new CRecord [20];
			plRecRookieGameFGa = new CRecord [20];
			plRecRookieGame3Pa = new CRecord [20];
			plRecRookieGameFTa = new CRecord [20];

			// user is created fresh on every call. user_ID is an int copy of its ID taken at this
			// moment.
			user = new CPersonal();
			user_ID = (int)user.ID;
			// These three sizes must be set before the hallFame, famesStats, freeAgents and
			// freePerconal arrays below are allocated from them, and each array gets 2 slots.
			x_freeAgents = 2;
			x_freePerconal = 2;
			x_hallFame = 2;
			// The current year starts at the first year read from Options.
			year = first;
			cur_day = 0;
			// awards has two slots, but only index 0 gets an object here and index 1 stays null.
			awards = new CAwards[2];
			awards[0] = new CAwards();
			soobschat_ob_obmenah = false;
			russian = false;
			rash = new int[13];
			// All five stra_rep entries start at -1, while every rash entry starts at 0.
			stra_rep = new int[5]{-1, -1, -1, -1, -1};
			judgeIndex = 0;
			
			arcade = false;
			contr_years = 3;
			uvoln = true;
			rashir = true;
			// kolvo_teams is the divisor for the limit average computed further down.
			kolvo_teams = 30;
			
			// The full list of fifteen names is filled here and its index starts at 0.
			// judgesSlamDunk gets five empty slots, and nothing fills them in this method.
			judgesSlamDunkAll = new String[15];
			index_JudgesSlamDunkAll = 0;
			judgesSlamDunkAll[0] = "George Gervin";
			judgesSlamDunkAll[1] = "Moses Malone";
			judgesSlamDunkAll[2] = "Spud Webb";
			judgesSlamDunkAll[3] = "Rex Chapman";
			judgesSlamDunkAll[4] = "Julius Erving";
			judgesSlamDunkAll[5] = "Cedrick Ceballos";
			judgesSlamDunkAll[6] = "Kenny Smith";
			judgesSlamDunkAll[7] = "Dominique Wilkins";
			judgesSlamDunkAll[8] = "Karl Malone"; 
			judgesSlamDunkAll[9] = "David Robinson"; 
			judgesSlamDunkAll[10] = "Clyde Drexler"; 
			judgesSlamDunkAll[11] = "Patrick Ewing"; 
			judgesSlamDunkAll[12] = "Scottie Pippen"; 
			judgesSlamDunkAll[13] = "Charles Barkley"; 
			judgesSlamDunkAll[14] = "Michael Jordan"; 
			
			judgesSlamDunk = new String[5]; 
			// Both arrays take their length from x_hallFame, so they match, and each starts with 2
			// null slots.
			hallFame = new CPlayer [x_hallFame];
			famesStats = new FamesStats [x_hallFame];

			// The pool of 24 team names is filled in this method but not read here.
			team_names = new string [24]{"Handlers", "Snickers", "Shadows", "Fireball", "Unreal", "Buffalos", "Pirates", "Diablo", "Elephants", "Mice", "Ravens",
										"Armageddon", "Fastest Move", "Jaws", "Poltergeist", "Spiders", "Dragons", "Frogs", "Rabbits", "Guards", "Vikings", "Hats", "Unicorns", "Features"};
										
			cityesPac = new string[10]{"Oakland", "Los Angeles", "Phoenix", "Sacramento", "Anaheim", 
									"San Diego", "Las Vegas", "San Francisco", "Riverside", "San Jose"};
										
			// The last slot of cityesSW is null, so it holds nine city names against ten in each
			// other pool.
			cityesSW = new string[10]{"Dallas", "Houston", "Memphis", "New Orleans", "San Antonio", "El Paso", "St. Louis", "Albuquerque", "Little Rock", null};
										
			cityesNW = new string[10]{"Denver", "Minneapolis", "Portland", "Salt Lake City", "Seattle", "Boise", "Spokane",
										"Anchorage", "Kansas City", "St. Paul"};
										
			cityesCentr = new string[10]{"Chicago", "Cleveland", "Detroit", "Indianapolis", "Milwaukee", "Pittsburgh", "Cincinnati", "Springfield", "Columbus", "Madison"};
										
			cityesAtl = new string[10]{"Boston", "New York", "Philadelphia", "Buffalo", "Worcester", "Providence", "Syracuse", "Hartford", "Paterson", "Rochester"};
										
			cityesSE = new string[10]{"Atlanta", "Charlotte", "Miami", "Orlando", "Washington", "Tampa", "Richmond", "St. Petersburg", "Jacksonville", "Baltimore"};

			
			freeAgents = new CPlayer[x_freeAgents];
			// The array has 46 slots. Slots 0–29 and 42–45 get teams below, and slots 30–41 stay
			// null in this method.
			NBATeams = new CTeam [46];
			freePerconal = new CPersonal [x_freePerconal];
			// The loop starts at 1, so match_days[0] stays null and each day field equals its
			// index, from 1 to 181.
			match_days = new CMatchDay[182];
			
			// Each ID array has the same length as its contest array: 4, 4 and 6.
			slamDunk = new CPlayer[4];
			skills = new CPlayer[4];
			n3pointShoot = new CPlayer[6];
			
			slamDunk_ID = new int[4];
			skills_ID = new int[4];
			n3pointShoot_ID = new int[6];
			
			for (int j = 1; j < 182; j++)
			{
				match_days[j] = new CMatchDay();
				match_days[j].day = j;
			}
			
			// The four exhibition teams are created before ReadXML and each gets its own
			// bot_headCoach. Their labels are assigned only after ReadXML has run.
			NBATeams[42] = new CTeam();
			NBATeams[43] = new CTeam();
			NBATeams[44] = new CTeam();
			NBATeams[45] = new CTeam();
			NBATeams[42].bot_headCoach = new CPersonal();
			NBATeams[43].bot_headCoach = new CPersonal();
			NBATeams[44].bot_headCoach = new CPersonal();
			NBATeams[45].bot_headCoach = new CPersonal();

			// The 30 regular teams start with president, manager and headCoach cleared, and their
			// establish year set to first.
			for (i=0; i<30; i++)
			{
				NBATeams[i] = new CTeam();
				NBATeams[i].unic_num = i;
				NBATeams[i].president = false;
				NBATeams[i].manager = false;
				NBATeams[i].headCoach = false;
				NBATeams[i].establish = first;
				
				NBATeams[i].team_stats[0] = new CStats();

				// Each of the 15 roster slots gets a placeholder player flagged NULL with
				// first_year set to the current year. The cleanup loop below tells a loaded player
				// apart from an unfilled slot by that flag.
				for ( t = 0; t < 15; t++)
				{
					NBATeams[i].roster[t] = new CPlayer();
					NBATeams[i].roster[t].first_year = year;
					NBATeams[i].roster[t].NULL = true;
				}
			}

			// ReadXML receives the same DataSet only after every team, roster and match-day slot
			// exists.
			ReadXML(ds);
			// The loop walks freeAgents until the first null entry, so only agents before that
			// entry are updated.
			for ( i = 0; freeAgents[i] != null; i++)
			{
				freeAgents[i].first_year = year;
				freeAgents[i].team_love = 0;
				// Free agents get myTeam 50 and team_love 0, while rostered players get their team
				// index 0–29 and team_love 60 further down. last_Over caches the current Overall()
				// value.
				freeAgents[i].myTeam = 50;
				freeAgents[i].last_Over = freeAgents[i].Overall();
			}

			// The two All-Star teams get an abbreviation, city, name and division. The Rookie and
			// Sophomore teams get only an abbreviation and name.
			k = 42;
			NBATeams[k].abbr = "ASE";
			NBATeams[k].city = "All-Stars";
			NBATeams[k].name = "East";
			NBATeams[k].division = "East";	

			k = 43;
			NBATeams[k].abbr = "ASW";
			NBATeams[k].city = "All-Stars";
			NBATeams[k].name = "West";
			NBATeams[k].division = "West";	

			k = 44;
			NBATeams[k].abbr = "Rok";
			NBATeams[k].name = "Rookie";

			k = 45;
			NBATeams[k].abbr = "Sph";
			NBATeams[k].name = "Sophomore";

			// limit is the mean of Vse_ContrD over the first kolvo_teams teams. For example,
			// values that sum to 1500 over 30 teams give a limit of 50. It is computed before the
			// loop below because budget_pl can use it.
			limit = 0;
			for (k = 0; k < kolvo_teams; k++)
			{
				limit += NBATeams[k].Vse_ContrD();
			}
			
			limit /= kolvo_teams;

			// Rosters are finished in two ways. A loaded player gets its team links and a snapshot
			// of its contract, while a slot still flagged NULL is disposed and set to null.
			for (k = 0; k < 30; k++)
			{
				for ( i = 0; i < 15; i++)
				{
					if(!NBATeams[k].roster[i].NULL)
					{
						NBATeams[k].roster[i].team_love = 60;
						NBATeams[k].roster[i].myTeam = k;
						NBATeams[k].roster[i].last_Over = NBATeams[k].roster[i].Overall();
					}
					else
					{
						// Clearing the slot to null means later code sees an empty slot rather
						// than a placeholder. The continue skips the prev_ copy, which would
						// otherwise dereference null.
						if (NBATeams[k].roster[i] != null)
							NBATeams[k].roster[i].Dispose();

						NBATeams[k].roster[i] = null;
						continue;
					}
					
					// The prev_ fields keep the current percent, years, wage and role so they can
					// be compared later.
					NBATeams[k].roster[i].prev_percent = NBATeams[k].roster[i].percent;
					NBATeams[k].roster[i].prev_years = NBATeams[k].roster[i].years;
					NBATeams[k].roster[i].prev_wage = NBATeams[k].roster[i].wage;
					NBATeams[k].roster[i].prev_role = NBATeams[k].roster[i].role_in_team;

				}
				// Each team gets six own picks: rounds 1 and 2 for each of the drafts first+1,
				// first+2 and first+3.
				DraftPick d = new DraftPick();
				d.round = 1;
				d.year = first + 1;
				d.team = (byte)k;
				// With eng set, a round 1 pick for team X in year first+1 reads "1st pick X in
				// draft " followed by that year. The Russian form adds "-м" after the year.
				d.str = d.round + (eng ? "st pick " : "-й выбор ") + NBATeams[d.team].name + (eng ? " in draft " : " в ") + d.year + (eng ? "" : "-м");
				NBATeams[k].AddDraftPick(d);

				d = new DraftPick();
				d.round = 1;
				d.year = first + 2;
				d.team = (byte)k;
				d.str = d.round + (eng ? "st pick " : "-й выбор ") + NBATeams[d.team].name + (eng ? " in draft " : " в ") + d.year + (eng ? "" : "-м");
				NBATeams[k].AddDraftPick(d);

				d = new DraftPick();
				d.round = 1;
				d.year = first + 3;
				d.team = (byte)k;
				d.str = d.round + (eng ? "st pick " : "-й выбор ") + NBATeams[d.team].name + (eng ? " in draft " : " в ") + d.year + (eng ? "" : "-м");
				NBATeams[k].AddDraftPick(d);

				d = new DraftPick();
				d.round = 2;
				d.year = first + 1;
				d.team = (byte)k;
				// Round 2 labels use "nd" in English. The Russian wording is the same for both
				// rounds.
				d.str = d.round + (eng ? "nd pick " : "-й выбор ") + NBATeams[d.team].name + (eng ? " in draft " : " в ") + d.year + (eng ? "" : "-м");
				NBATeams[k].AddDraftPick(d);

				d = new DraftPick();
				d.round = 2;
				d.year = first + 2;
				d.team = (byte)k;
				d.str = d.round + (eng ? "nd pick " : "-й выбор ") + NBATeams[d.team].name + (eng ? " in draft " : " в ") + d.year + (eng ? "" : "-м");
				NBATeams[k].AddDraftPick(d);

				d = new DraftPick();
				d.round = 2;
				d.year = first + 3;
				d.team = (byte)k;
				d.str = d.round + (eng ? "nd pick " : "-й выбор ") + NBATeams[d.team].name + (eng ? " in draft " : " в ") + d.year + (eng ? "" : "-м");
				NBATeams[k].AddDraftPick(d);
				
				// reorder and uporyadochit_perc run after all picks are added and before the
				// budgets are computed from the contract totals.
				NBATeams[k].reorder();
				NBATeams[k].uporyadochit_perc();

				// budget is the sum of both contract totals in millions plus a tenth of that sum.
				// For example, if Vse_ContrD gives 50 and Vse_ContrPerc gives 10, the sum is
				// 60,000,000 and budget is 66,000,000.
				NBATeams[k].budget = (long) (NBATeams[k].Vse_ContrD() * 1000000 + NBATeams[k].Vse_ContrPerc() * 1000000 +
				(NBATeams[k].Vse_ContrD() * 1000000 + NBATeams[k].Vse_ContrPerc() * 1000000) / 10);

				// When neither president nor manager is set, budget_pl equals the team's own
				// Vse_ContrD in millions. Otherwise it uses the league average, so a limit of 50
				// gives 50,000,000.
				if (NBATeams[k].president == false && NBATeams[k].manager == false)
				NBATeams[k].budget_pl = (int) (NBATeams[k].Vse_ContrD() * 1000000);
				else
				NBATeams[k].budget_pl = (int)(limit * 1000000);
			}
		}
		#endregion
	}
}
