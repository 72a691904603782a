/*
 * Maintains the league's top-20 record tables, each a 20-slot CRecord array kept in rank order
 * with slot 0 as the record holder. AddRecord inserts into higher-is-better tables by placing the
 * new entry in slot 19 and bubbling it upward. AddRecordReverse rebuilds lower-is-better tables
 * with a selection sort over the old entries plus the new one. AddRecordCareer updates or inserts
 * a player's running career total, keyed by player ID. The first two post news through MessageAdd
 * when the top mark is tied or beaten after the first season, and in arcade mode they credit prize
 * points to the user's team. ShowRecord formats one slot, and all of them read shared document
 * state such as year, first, cur_day, eng and NBATeams.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace TBM2010
{
	public partial class CMyDoc : IDisposable
	{
		/// <summary>
		/// Inserts a value into a higher-is-better table. who is the player name, or null for team
		/// tables, and game, when given, supplies the opponent. The championship table skips both
		/// the entry threshold and the announcements, and instead replaces that team's existing
		/// entry.
		/// </summary>
		public void AddRecord ( CRecord [] ar, double record, string who, string team, CMatch game )
		{
			if ( ar != RecPlayOffChampionship )
			{
				// Outside the championship table, a value is dropped if it is below 0.1 or cannot
				// strictly beat the current twentieth entry, since a tie is not enough. When slot
				// 19 is empty, only the 0.1 floor applies.
				if ( ar [19] != null && ar [19].record >= record || record < 0.1 )
				{
					return;
				}

				string s = null;
				// Announcements are considered only when the value ties or beats slot 0. Tables
				// are identified by reference, and s stays null for any table not listed here,
				// which suppresses the messages below.
				if ( ar [0] != null && ar [0].record <= record )
				{
					if ( ar == plRecSeasonGamePoints )
					{
                        s = eng ? "in scored points in a regular season game" : "матче регулярного сезона по набранным очкам";
					}
					if ( ar == plRecSeasonGameRebounds )
					{
                        s = eng ? "in collected boards in a regular season game" : "матче регулярного сезона по собранным отскокам";
					}
					if ( ar == plRecSeasonGameAssists )
					{
                        s = eng ? "in assists in a regular season game" : "матче регулярного сезона по отданным передачам";
					}
					if ( ar == plRecSeasonGameSteals )
					{
                        s = eng ? "in stolen balls in a regular season game" : "матче регулярного сезона по сделанным перехватам";
					}
					if ( ar == plRecSeasonGameBlocks )
					{
                        s = eng ? "in blocked shots in a regular season game" : "матче регулярного сезона по накрытым броскам";
					}
					if ( ar == plRecSeasonGameFGm )
					{
                        s = eng ? "in successful field goals in a regular season game" : "матче регулярного сезона по количеству точных бросков";
					}
					if ( ar == plRecSeasonGame3Pm )
					{
                        s = eng ? "in successful three-pointers in a regular season game" : "матче регулярного сезона по количеству точных трёхочковых";
					}
					if ( ar == plRecSeasonGameFTm )
					{
                        s = eng ? "in successful free throws in a regular season game" : "матче регулярного сезона по количеству точных штрафных бросков";
					}
					if ( ar == plRecPlayOffGamePoints )
					{
                        s = eng ? "in scored points in a playoff game" : "матче плэй-офф по набранным очкам";
					}
					if ( ar == plRecPlayOffGameRebounds )
					{
                        s = eng ? "in collected boards in a playoff game" : "матче плэй-офф по собранным отскокам";
					}
					if ( ar == plRecPlayOffGameAssists )
					{
                        s = eng ? "in assists in a playoff game" : "матче плэй-офф по отданным передачам";
					}
					if ( ar == plRecPlayOffGameSteals )
					{
                        s = eng ? "in stolen balls in a playoff game" : "матче плэй-офф по сделанным перехватам";
					}
					if ( ar == plRecPlayOffGameBlocks )
					{
                        s = eng ? "in blocked shots in a playoff game" : "матче плэй-офф по накрытым броскам";
					}
					if ( ar == plRecPlayOffGameFGm )
					{
                        s = eng ? "in successful field goals in a playoff game" : "матче плэй-офф по количеству точных бросков";
					}
					if ( ar == plRecPlayOffGame3Pm )
					{
                        s = eng ? "in successful three-pointers in a playoff game" : "матче плэй-офф по количеству точных трёхочковых";
					}
					if ( ar == plRecPlayOffGameFTm )
					{
                        s = eng ? "in successful free throws in a playoff game" : "матче плэй-офф по количеству точных штрафных бросков";
					}
					if ( ar == Rec3pSO )
					{
                        s = eng ? "in three-pointer shootout" : "конкурсе трёхочковых снайперов";
					}
					if ( ar == RecSkills )
					{
                        s = eng ? "in skills challenge" : "конкурсе технических навыков";
					}

					//Check & Replace To Legend
					string name = null;
					// The holder is labelled legendary unless a player with that exact full name
					// is found on one of the first kolvo_teams rosters (15 slots each). In that
					// case the bare name is used.
					if ( ar [0] != null )
					{
						name = ( eng ? "legendary " : "легендарного " ) + ar [0].who;
						for ( int i = 0; i < kolvo_teams; i++ )
						{
							for ( int j = 0; j < 15; j++ )
							{
								if ( NBATeams [i].roster [j] != null && NBATeams [i].roster [j].fullName() == ar [0].who )
								{
									name = ar [0].who;
									break;
								}
							}
						}
					}

					if ( !eng )
					{
						// The order of the three cases matters: a tie by someone else comes first,
						// then a tie by the same name, then a strict improvement. Nothing is
						// announced unless year is past first.
						if ( ar [0] != null && s != null && ar [0].record == record && year > first && ar [0].who != who )
						{
							MessageAdd ( "Рекорды", "Центр статистики", who + " из " + team + " повторил рекорд " + name + " в "
							+ s + ". Подробности в '" + "История" + "->" + "Рекорды" + "'" );
						}
						else if ( ar [0] != null && s != null && ar [0].record == record && year > first )
						{
							MessageAdd ( "Рекорды", "Центр статистики", who + " из " + team + " повторил свой собственный рекорд в "
							+ s + ". Подробности в '" + "История" + "->" + "Рекорды" + "'" );
						}
						else if ( ar [0] != null && s != null && ar [0].record < record && year > first )
						{
							MessageAdd ( "Рекорды", "Центр статистики", who + " из " + team + " установил новый рекорд ассоциации в "
							+ s + ". Подробности в '" + "История" + "->" + "Рекорды" + "'" );
						}
					}
					else
					{
						if ( ar [0] != null && s != null && ar [0].record == record && year > first && ar [0].who != who )
						{
							MessageAdd ( "Records", "Stats center", who + " from the " + team + " has repeated " + name + "'s record "
							+ s + ". See '" + "History" + "->" + "Records" + "' for details" );
						}
						else if ( ar [0] != null && s != null && ar [0].record == record && year > first )
						{
							MessageAdd ( "Records", "Stats center", who + " from the " + team + " has repeated his own record "
							+ s + ". See '" + "History" + "->" + "Records" + "' for details" );
						}
						else if ( ar [0] != null && s != null && ar [0].record < record && year > first )
						{
							MessageAdd ( "Records", "Stats center", who + " from the " + team + " has set a new record "
							+ s + ". See '" + "History" + "->" + "Records" + "' for details" );
						}
					}



					// Team tables are passed with who null. The chain above only matches player
					// tables and the two contests, so s is looked up again from the team tables,
					// and holders are compared by team name instead of player name.
					if ( who == null )
					{

						if ( ar == RecSeasonGamePoints )
						{
                            s = eng ? "in scored points in a regular season game" : "матче регулярного сезона по набранным очкам";
						}
						if ( ar == RecSeasonGameRebounds )
						{
                            s = eng ? "in collected boards in a regular season game" : "матче регулярного сезона по собранным отскокам";
						}
						if ( ar == RecSeasonGameAssists )
						{
                            s = eng ? "in assists in a regular season game" : "матче регулярного сезона по отданным передачам";
						}
						if ( ar == RecSeasonGameSteals )
						{
                            s = eng ? "in stolen balls in a regular season game" : "матче регулярного сезона по сделанным перехватам";
						}
						if ( ar == RecSeasonGameBlocks )
						{
                            s = eng ? "in blocked shots in a regular season game" : "матче регулярного сезона по накрытым броскам";
						}
						if ( ar == RecSeasonGameFGm )
						{
                            s = eng ? "in successful field goals in a regular season game" : "матче регулярного сезона по количеству точных бросков";
						}
						if ( ar == RecSeasonGame3Pm )
						{
                            s = eng ? "in successful three-pointers in a regular season game" : "матче регулярного сезона по количеству точных трёхочковых";
						}
						if ( ar == RecSeasonGameFTm )
						{
                            s = eng ? "in successful free throws in a regular season game" : "матче регулярного сезона по количеству точных штрафных бросков";
						}
						if ( ar == RecPlayOffGamePoints )
						{
                            s = eng ? "in scored points in a playoff game" : "матче плэй-офф по набранным очкам";
						}
						if ( ar == RecPlayOffGameRebounds )
						{
                            s = eng ? "in collected boards in a playoff game" : "матче плэй-офф по собранным отскокам";
						}
						if ( ar == RecPlayOffGameAssists )
						{
                            s = eng ? "in assists in a playoff game" : "матче плэй-офф по отданным передачам";
						}
						if ( ar == RecPlayOffGameSteals )
						{
                            s = eng ? "in stolen balls in a playoff game" : "матче плэй-офф по сделанным перехватам";
						}
						if ( ar == RecPlayOffGameBlocks )
						{
                            s = eng ? "in blocked shots in a playoff game" : "матче плэй-офф по накрытым броскам";
						}
						if ( ar == RecPlayOffGameFGm )
						{
                            s = eng ? "in successful field goals in a playoff game" : "матче плэй-офф по количеству точных бросков";
						}
						if ( ar == RecPlayOffGame3Pm )
						{
                            s = eng ? "in successful three-pointers in a playoff game" : "матче плэй-офф по количеству точных трёхочковых";
						}
						if ( ar == RecPlayOffGameFTm )
						{
                            s = eng ? "in successful free throws in a playoff game" : "матче плэй-офф по количеству точных штрафных бросков";
						}
						if ( !eng )
						{
							if ( ar [0] != null && s != null && ar [0].record == record && year > first && ar [0].team != team )
							{
								MessageAdd ( "Рекорды", "Центр статистики", team + " повторили командный рекорд " + ar [0].team + " в "
								+ s + ". Подробности в '" + "История" + "->" + "Рекорды" + "'" );
							}
							else if ( ar [0] != null && s != null && ar [0].record == record && year > first )
							{
								MessageAdd ( "Рекорды", "Центр статистики", team + " обновили свой собственный командный рекорд в "
								+ s + ". Подробности в '" + "История" + "->" + "Рекорды" + "'" );
							}
							else if ( ar [0] != null && s != null && ar [0].record < record && year > first )
							{
								MessageAdd ( "Рекорды", "Центр статистики", team + " установили новый командный рекорд ассоциации в "
								+ s + ". Подробности в '" + "История" + "->" + "Рекорды" + "'" );
							}
						}
						else
						{
							if ( ar [0] != null && s != null && ar [0].record == record && year > first && ar [0].team != team )
							{
								MessageAdd ( "Records", "Stats center", team + " have repeated " + ar [0].team + "' team record "
								+ s + ". See '" + "History" + "->" + "Records" + "' for details" );
							}
							else if ( ar [0] != null && s != null && ar [0].record == record && year > first )
							{
								MessageAdd ( "Records", "Stats center", team + " have repeated their own team record "
								+ s + ". See '" + "History" + "->" + "Records" + "' for details" );
							}
							else if ( ar [0] != null && s != null && ar [0].record < record && year > first )
							{
								MessageAdd ( "Records", "Stats center", team + " have set a new team record "
								+ s + ". See '" + "History" + "->" + "Records" + "' for details" );
							}
						}
					}
				}
			}

			// From here on the entry is always built and placed, including for the championship
			// table.
			CRecord r = new CRecord();
			r.date = ReturnDate();
			// 39 is an out-of-range marker meaning no slot has been chosen yet; the code below
			// tests for it rather than for a real index.
			int f = 39;

			// Later assignments override earlier ones. The default is the current date. With no
			// game it becomes a season label, such as 2010/11 for year 2010. Playoff totals,
			// all-star or rookie games and the three-point contest get just the later year, 2011.
			if ( game == null )
			{
				r.date = year.ToString() + "/" + ( year + 1 ).ToString().Substring ( 2, 2 );
			}
			if ( game == null && playOff_game )
			{
				r.date = ( year + 1 ).ToString();
			}
			if ( all_star_game || all_rookie_game || ar == Rec3pSO )
			{
				r.date = ( year + 1 ).ToString();
			}

			// Championship entries are dated "last" plus the later year. They overwrite the team's
			// existing entry, found by team name among the 20 slots. A team with no entry yet
			// falls through to slot 19 like any other record.
			if ( ar == RecPlayOffChampionship )
			{
				r.date = ( "last " + ( year + 1 ).ToString() );
				for ( int i = 0; i < 20; i++ )
				{
					if ( ar [i] != null && ar [i].team == team )
					{
						f = i;
						break;
					}
				}
				if ( f != 39 )
				{
					if ( ar [f] != null )
					{
						ar [f].Dispose();
					}
					ar [f] = r;
				}
			}

			// The new entry displaces and disposes whatever sat in slot 19, the weakest position.
			if ( f == 39 )
			{
				if ( ar [19] != null )
				{
					if ( ar [19] != null )
					{
						ar [19].Dispose();
					}
				}
				ar [19] = r;
				f = 19;
			}

			r.game = game;
			// The opponent is whichever side of the game the team is not. A team name that matches
			// neither side gets the away team.
			if ( game != null )
			{
				if ( team == NBATeams [game.away_team].fullName() )
				{
					r.opponent = NBATeams [game.home_team].fullName();
				}
				else
				{
					r.opponent = NBATeams [game.away_team].fullName();
				}
			}
			r.record = record;
			r.who = who;
			r.team = team;
			r.when_year = year;
			r.when_day = cur_day;
			r.avaliable = true;

			bool c = false;
			// Bubbles the entry up one slot at a time while the slot above is empty or strictly
			// lower, so a tie stays below the older equal entry. Example: with 30, 28, 25 on top,
			// a new 28 rises to slot 2 and stops under the existing 28.
			while ( c == false && f != 0 )			//Реорганизуем массив
			{
				c = true;
				if ( ar [f - 1] == null || ar [f].record > ar [f - 1].record )
				{
					c = false;
					CRecord u = ar [f];
					ar [f] = ar [f - 1];
					f = f - 1;
					ar [f] = u;
				}
			}
			// In arcade mode, a record by the user's team after the first season pays (20 - rank)
			// * (year - first) into both recordPoints and points. For example, rank 0 three
			// seasons after first pays 20 * 3 = 60.
			if ( arcade && year > first && team == NBATeams [MyTeam].fullName() )
			{
				int prize = 0;
				for ( int i = 0; i < 20; i++ )
				{
					// The rank is found by reference identity with the entry just built.
					if ( ar [i] == r )
					{
						prize = ( 20 - i ) * ( year - first );
						recordPoints += prize;
						points += prize;
					}
				}
			}
		}


		/// <summary>
		/// Counterpart of AddRecord for tables where a lower value ranks higher; only the skills
		/// challenge table gets announcements. It runs only when slot 19 is empty or holds a
		/// strictly larger value.
		/// </summary>
		public void AddRecordReverse ( CRecord [] ar, double record, string who, string team, CMatch game )
		{
			if ( ar [19] == null || ar [19].record > record )
			{

				CRecord [] recTMP = new CRecord [21];

				//Check & Replace To Legend
				string name = null;
				if ( ar == RecSkills && RecSkills [0] != null )
				{
					name = ( eng ? "legendary " : "легендарного " ) + RecSkills [0].who;
					for ( int i = 0; i < kolvo_teams; i++ )
					{
						for ( int j = 0; j < 15; j++ )
						{
							if ( NBATeams [i].roster [j] != null && NBATeams [i].roster [j].fullName() == RecSkills [0].who )
							{
								name = RecSkills [0].who;
							}
						}
					}
				}

				if ( !eng )
				{
					// A value strictly lower than slot 0 is a new record and an equal one is a
					// repeat. Unlike AddRecord, there is no separate message for a holder
					// repeating his own mark.
					if ( ar == RecSkills && RecSkills [0] != null && RecSkills [0].record > record && year > first )
					{
						MessageAdd ( "Рекорды", "Центр статистики", who + " из " + team + " установил новый рекорд лиги в конкурсе технических навыков. Подробности в '" + "История" + "->" + "Рекорды" + "'" );
					}
					if ( ar == RecSkills && RecSkills [0] != null && RecSkills [0].record == record && year > first )
					{
						MessageAdd ( "Рекорды", "Центр статистики", who + " из " + team + " повторил рекорд " + name + " в конкурсе технических навыков. Подробности в '" + "История" + "->" + "Рекорды" + "'" );
					}
				}
				else
				{
					if ( ar == RecSkills && RecSkills [0] != null && RecSkills [0].record > record && year > first )
					{
						MessageAdd ( "Records", "Stats center", who + " from " + team + " has set a new record in the skills challenge. See '" + "History" + "->" + "Records" + "' for details" );
					}
					if ( ar == RecSkills && RecSkills [0] != null && RecSkills [0].record == record && year > first )
					{
						MessageAdd ( "Records", "Stats center", who + " from " + team + " has repeated " + name + "'s record in the skills challenge. See '" + "History" + "->" + "Records" + "' for details" );
					}
				}

				// All 20 entries move into a 21-slot scratch array and ar is emptied. avaliable is
				// reused as a not-yet-placed flag for the selection sort below.
				for ( int i = 0; i < 20; i++ )
				{
					recTMP [i] = ar [i];
					ar [i] = null;
					if ( recTMP [i] != null )
					{
						recTMP [i].avaliable = true;
					}
				}


				// The new entry takes scratch slot 20 with the same date rules as AddRecord,
				// except that RecSkills rather than the three-point contest gets the year-only
				// date.
				recTMP [20] = new CRecord();
				recTMP [20].date = ReturnDate();
				if ( game == null )
				{
					recTMP [20].date = year.ToString() + "/" + ( year + 1 ).ToString().Substring ( 2, 2 );
				}
				if ( game == null && playOff_game )
				{
					recTMP [20].date = ( year + 1 ).ToString();
				}
				if ( all_star_game || all_rookie_game || ar == RecSkills )
				{
					recTMP [20].date = ( year + 1 ).ToString();
				}
				recTMP [20].record = record;
				recTMP [20].who = who;
				recTMP [20].team = team;
				recTMP [20].game = game;
				CRecord r = recTMP [20];
				if ( game != null )
				{
					if ( team == NBATeams [game.away_team].fullName() )
					{
						recTMP [20].opponent = NBATeams [game.home_team].fullName();
					}
					else
					{
						recTMP [20].opponent = NBATeams [game.away_team].fullName();
					}
				}
				recTMP [20].when_year = year;
				recTMP [20].when_day = cur_day;
				recTMP [20].avaliable = true;


				// Each output slot takes the available candidate with the smallest value. Ties go
				// to the earlier year, then the earlier day, and a full tie to the lower scratch
				// index, so older entries outrank the new one. With 21 candidates and 20 slots,
				// the last remaining candidate is left out of ar.
				for ( int i = 0; i < 20; i++ )
				{
					int f = 39;
					// These starting values act as infinity; the strict comparison means only
					// values below 1000000 can be selected.
					double min = 1000000;
					int min_day = 1000;
					int min_year = 1000000;

					for ( int j = 0; j < 21; j++ )
					{
						if ( recTMP [j] != null && recTMP [j].avaliable && recTMP [j].record < min )
						{
							min = recTMP [j].record;
							min_day = recTMP [j].when_day;
							min_year = recTMP [j].when_year;
							f = j;
						}
						else if ( recTMP [j] != null && recTMP [j].avaliable && recTMP [j].record == min && recTMP [j].when_year < min_year )
						{
							min = recTMP [j].record;
							min_day = recTMP [j].when_day;
							min_year = recTMP [j].when_year;
							f = j;
						}
						else if ( recTMP [j] != null && recTMP [j].avaliable && recTMP [j].record == min && recTMP [j].when_year == min_year && recTMP [j].when_day < min_day )
						{
							min = recTMP [j].record;
							min_day = recTMP [j].when_day;
							min_year = recTMP [j].when_year;
							f = j;
						}

					}

					if ( f != 39 )
					{
						ar [i] = recTMP [f];
						// Placed entries are marked unavailable, so they stay in ar with avaliable
						// false after the rebuild.
						recTMP [f].avaliable = false;
						// Same arcade prize as in AddRecord, matched by reference to the new entry
						// and using the output slot as rank.
						if ( arcade && r == recTMP [f] && year > first && team == NBATeams [MyTeam].fullName() )
						{
							int prize = ( 20 - i ) * ( year - first );
							recordPoints += prize;
							points += prize;
						}

					}
				}
			}
		}
		/// <summary>
		/// Keeps a player's career total in a higher-is-better table, keyed by player ID in unic,
		/// so a known player's entry is updated rather than a second one being added.
		/// </summary>
		public void AddRecordCareer ( CRecord [] ar, double record, CPlayer who )
		{
			int index = 0;
			bool foundCareer = false;
			// The scan has no early exit, so if several slots carry the same ID the last one is
			// used.
			for ( int i = 0; i < 20; i++ )
			{
				if ( ar [i] != null && ar [i].unic == who.ID )
				{
					foundCareer = true;
					index = i;
				}
			}


			if ( foundCareer == true )
			{
				// The total is overwritten, not added to. The date spans the player's first year
				// to the later year of the current season, e.g. 2005-2011 for year 2010.
				ar [index].record = record;
				ar [index].date = who.first_year.ToString() + "-" + ( year + 1 ).ToString();

				// Moves the entry one slot per pass: up while it is strictly larger than the entry
				// above, otherwise down while it is strictly smaller than a non-null entry below.
				// This lets an updated total either rise or fall. The loop ends when a pass makes
				// no swap or the entry reaches slot 0 or 19.
				while ( true )
				{
					bool c = true;
					if ( index != 0 && ar [index].record > ar [index - 1].record )
					{
						c = false;
						CRecord u = ar [index];
						ar [index] = ar [index - 1];
						index = index - 1;
						ar [index] = u;
					}
					else if ( index < 19 && ar [index + 1] != null && ar [index].record < ar [index + 1].record )
					{
						c = false;
						CRecord u = ar [index];
						ar [index] = ar [index + 1];
						index = index + 1;
						ar [index] = u;
					}
					// The case breaks only leave the switch, and the break after it ends the
					// while, so only a swap that leaves the entry away from either end reaches
					// continue.
					switch ( index )
					{
						case 19:
							break;
						case 0:
							break;
						default:
							if ( c == false )
							{
								continue;
							}
							break;
					}
					break;
				}
			}
			else
			{
				// A new career enters only if slot 19 is empty or strictly lower, and only at 0.1
				// or more. It is then placed at slot 19 and bubbled up exactly as in AddRecord.
				if ( ar [19] == null || ar [19].record < record )
				{
					if ( record >= 0.1)
					{
						CRecord r = new CRecord();
						r.record = record;
						r.date = who.first_year.ToString() + "-" + ( year + 1 ).ToString();
						// The ID is stored as an int and compared with who.ID in the search above.
						r.unic = (int)who.ID;
						r.who = who.fullName();
						r.avaliable = true;



						if ( ar [19] != null )
						{
							if ( ar [19] != null )
							{
								ar [19].Dispose();
							}
						}

						ar [19] = r;
						index = 19;


						bool c = false;
						while ( c == false && index != 0 )			//Реорганизуем массив
						{
							c = true;
							if ( ar [index - 1] == null || ar [index].record > ar [index - 1].record )
							{
								c = false;
								CRecord u = ar [index];
								ar [index] = ar [index - 1];
								index = index - 1;
								ar [index] = u;
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Formats one slot rounded to decimals places. decimal.Round rounds half to even by
		/// default, so 2.5 with 0 decimals shows 2, and it never pads, so a whole value prints
		/// without a fraction. The number uses the current culture's separator.
		/// </summary>
		public string ShowRecord ( CRecord [] ar, int decimals, int index )
		{
			string s;
			if ( ar [index] != null )
			{
				decimal rec = ( decimal ) ar [index].record;
				rec = decimal.Round ( rec, decimals );
				s = rec.ToString();
			}
			else
			{
				// An empty slot shows zero with a literal comma separator and the requested number
				// of zeros, e.g. 0,0 for one decimal.
				string zero = "";
				for ( int j = 0; j < decimals; j++ )
				{
					zero += "0";
				}
				s = "0," + zero;
			}
			return s;
		}
	}
}
