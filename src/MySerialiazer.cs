/*
 * Saves a game document as deflate-compressed XML and loads it back as XML, then rebuilds the
 * object links that the XML holds only as integer IDs. Serialiaze copies the static ID counters
 * and the user's ID into the document, writes XML to a temporary file, and compresses those bytes
 * into game.tbm. Each Deserialiaze overload stores the result in MyGame and then calls
 * AssosiatePointers. That method swaps saved IDs for live objects, found by linear searches over
 * teams, free agents, rookies, staff, draft picks and current-season matches.
 */
using System;
using System.Xml.Serialization;
using System.IO;
using System.Resources;

namespace TBM2010
{
	public class MySerialiazer
	{
		/// <summary>
		/// Assigned by each Deserialiaze call and read by every Find method and by
		/// AssosiatePointers, so those searches only work after a load has set it.
		/// </summary>
		private CMyDoc MyGame;

		/// <summary>
		/// Searches the 15 roster slots of the first kolvo_teams teams, then free agents, then
		/// rookies, and returns the first player whose ID matches; empty slots are skipped and null
		/// means no match anywhere.
		/// </summary>
		private CPlayer FindPlayerBy_ID(int id)
		{
			for(int i=0;i<MyGame.kolvo_teams;i++)
			{
				for(int j=0;j<15;j++)
				{
					if(MyGame.NBATeams[i].roster[j] != null )
					{
						if( (int) MyGame.NBATeams[i].roster[j].ID == id)
						{
							return MyGame.NBATeams[i].roster[j];
						}
					}
				}
			}
			for(int i=0;i<MyGame.freeAgents.Length;i++)
			{
				if(MyGame.freeAgents[i] != null && (int) MyGame.freeAgents[i].ID == id)
				{
					return MyGame.freeAgents[i];
				}
			}
			for(int i=0;i<MyGame.rookies.Length;i++)
			{
				if(MyGame.rookies[i] != null && (int) MyGame.rookies[i].ID == id)
				{
					return MyGame.rookies[i];
				}
			}
			return null;
		}
		/// <summary>
		/// Each team's president, manager and head coach are searched; a post may be empty.
		/// </summary>
		private CPersonal FindPersBy_ID(int id)
		{
			for(int i=0;i<MyGame.kolvo_teams;i++)
			{
				if(MyGame.NBATeams[i].bot_president != null && (int) MyGame.NBATeams[i].bot_president.ID == id)
				{
					return MyGame.NBATeams[i].bot_president;
				}
				if(MyGame.NBATeams[i].bot_manager != null && (int) MyGame.NBATeams[i].bot_manager.ID == id)
				{
					return MyGame.NBATeams[i].bot_manager;
				}
				if(MyGame.NBATeams[i].bot_headCoach != null && (int) MyGame.NBATeams[i].bot_headCoach.ID == id)
				{
					return MyGame.NBATeams[i].bot_headCoach;
				}
				// After the three posts, each team's ten further staff slots are checked;
				// unattached staff in freePerconal are searched only after all teams.
				for(int j=0;j<10;j++)
				{
					if (MyGame.NBATeams[i].personal[j] != null)
					{
						if( (int) MyGame.NBATeams[i].personal[j].ID == id)
						{
							return MyGame.NBATeams[i].personal[j];
						}
					}
				}
			}
			for(int i=0;i<MyGame.freePerconal.Length;i++)
			{
				if(MyGame.freePerconal[i] != null && (int) MyGame.freePerconal[i].ID == id)
				{
					return MyGame.freePerconal[i];
				}
			}
			return null;
		}
		private DraftPick FindDraftPickBy_ID(int id)
		{
			for(int i=0;i<MyGame.kolvo_teams;i++)
			{
				// Each team's whole draftPicks array is walked, so teams may hold different
				// numbers of picks; null slots are skipped.
				int kol = MyGame.NBATeams[i].draftPicks.Length;
				for(int j=0;j<kol ;j++)
				{
					if(MyGame.NBATeams[i].draftPicks[j] != null )
					{
						if( (int) MyGame.NBATeams[i].draftPicks[j].ID == id)
						{
							return MyGame.NBATeams[i].draftPicks[j];
						}
					}
				}
			}
			return null;
		}
		private CMatch FindMatchBy_ID(int id)
		{
			for(int i=0;i<MyGame.kolvo_teams;i++)
			{
				// Only the current season is searched: year minus establish picks the stats entry,
				// e.g. year 2012 with establish 2010 reads team_stats[2].
				CStats st = MyGame.NBATeams[i].team_stats[MyGame.year - MyGame.NBATeams[i].establish];
				// The 41 regular-season slots are read without a null check, so each must hold a
				// match; the 16 playoff slots may be empty.
				for(int j=0; j<41;j++)
				{
					if((int)st.shedule[j].ID == id)
					{
						return st.shedule[j];
					}
				}
				for (int j=0;j<16;j++)
				{
					if(st.play_off_shed[j] != null)
					{
						if((int)st.play_off_shed[j].ID == id)
						{
							return st.play_off_shed[j];
						}
					}
				}
			}
			return null;
		}
		/// <summary>
		/// Needs MyGame already deserialized; for players, staff, picks and matches an ID of zero
		/// or less means no link and leaves the reference unset.
		/// </summary>
		private void AssosiatePointers()
		{
			// Resolved first because the post checks below put this same object into any team post
			// the user holds.
			MyGame.user = FindPersBy_ID(MyGame.user_ID);
			for(int i=0;i<MyGame.kolvo_teams;i++)
			{
				for(int j=0;j<15;j++)
				{
					if(MyGame.NBATeams[i].roster[j] == null)
						continue;
					if(MyGame.NBATeams[i].roster[j].trener_ID >0 )
						MyGame.NBATeams[i].roster[j].trener = FindPersBy_ID(MyGame.NBATeams[i].roster[j].trener_ID);
					if(MyGame.NBATeams[i].roster[j].scoutTarget_ID >0 )
						MyGame.NBATeams[i].roster[j].scoutTarget = FindPersBy_ID(MyGame.NBATeams[i].roster[j].scoutTarget_ID);

				}
				// Any team post whose ID equals user_ID is pointed at MyGame.user, so the team and
				// the document share one instance for the user.
				if(MyGame.NBATeams[i].bot_headCoach!=null && (int)MyGame.NBATeams[i].bot_headCoach.ID == MyGame.user_ID)
					MyGame.NBATeams[i].bot_headCoach = MyGame.user;
				if(MyGame.NBATeams[i].bot_manager!=null && (int)MyGame.NBATeams[i].bot_manager.ID == MyGame.user_ID)
					MyGame.NBATeams[i].bot_manager = MyGame.user;
				if(MyGame.NBATeams[i].bot_president!=null && (int)MyGame.NBATeams[i].bot_president.ID == MyGame.user_ID)
					MyGame.NBATeams[i].bot_president = MyGame.user;
				// Teams without trade packs are skipped; each pack has five slots per side for
				// offered and answering players and picks, each filled from its parallel _ID
				// array.
				TradePack[] tPacks = MyGame.NBATeams[i].tradePacks;
				if (tPacks == null)
					continue;
				int kol = tPacks.Length;
				for (int j=0;j<kol;j++)
				{
					if(tPacks[j]==null)
						continue;
					for(int k = 0;k<5;k++)
					{
						if(tPacks[j].buffer_pl_predl_ID[k]>0 )
							tPacks[j].buffer_pl_predl[k] = FindPlayerBy_ID(tPacks[j].buffer_pl_predl_ID[k]);
						if(tPacks[j].buffer_pl_otvet_ID[k]>0 )
							tPacks[j].buffer_pl_otvet[k] = FindPlayerBy_ID(tPacks[j].buffer_pl_otvet_ID[k]);
						if(tPacks[j].buffer_pick_predl_ID[k]>0 )
							tPacks[j].buffer_pick_predl[k] = FindDraftPickBy_ID(tPacks[j].buffer_pick_predl_ID[k]);
						if(tPacks[j].buffer_pick_otvet_ID[k]>0 )
							tPacks[j].buffer_pick_otvet[k] = FindDraftPickBy_ID(tPacks[j].buffer_pick_otvet_ID[k]);					
					}
				}
			}
			//free agents
			for(int j = 0;j<MyGame.freeAgents.Length;j++)
			{
				if(MyGame.freeAgents[j] == null)
					continue;
				if(MyGame.freeAgents[j].scoutTarget_ID > 0)
					MyGame.freeAgents[j].scoutTarget = FindPersBy_ID(MyGame.freeAgents[j].scoutTarget_ID);
			}
			//rookies
			for(int j=0;j<MyGame.rookies.Length;j++)
			{
				if(MyGame.rookies[j] == null)
					continue;
				if(MyGame.rookies[j].compare_ID > 0)
					MyGame.rookies[j].compare = FindPlayerBy_ID(MyGame.rookies[j].compare_ID);
				if(MyGame.rookies[j].scoutTarget_ID >0 )
					MyGame.rookies[j].scoutTarget = FindPersBy_ID(MyGame.rookies[j].scoutTarget_ID);
			}

			CAwards aw = MyGame.awards[MyGame.year - MyGame.first];
			// Match days 1 to 181 are visited; each day's ID list is read until the first
			// non-positive value, and later slots are not read.
			for(int i = 1;i<182;i++)
			{
				for(int j=0;j<15;j++)
				{
					if(MyGame.match_days[i].today_games_ID[j] >0 )
						MyGame.match_days[i].today_games[j] = FindMatchBy_ID(MyGame.match_days[i].today_games_ID[j]);
					else
						break;
				}
			}
			// The rookies game and the all-star game come from the current season's awards and
			// overwrite slot 0 of days 111 and 113.
			MyGame.match_days[111].today_games[0] = aw.rookies_game;
			MyGame.match_days[113].today_games[0] = aw.all_star_game;
			// The contest arrays are not saved ([XmlIgnore]); they are made anew for the entrants.
			MyGame.slamDunk = new CPlayer[4];
			// The three-point contest has six entrants and the other two have four, so the loop
			// fills four of each and slots 4 and 5 are set separately.
			MyGame.skills = new CPlayer[4];
			MyGame.n3pointShoot = new CPlayer[6];
			for (int i=0;i<4;i++)
			{
				if (MyGame.n3pointShoot_ID[i] > 0)
					MyGame.n3pointShoot[i] = FindPlayerBy_ID(MyGame.n3pointShoot_ID[i]);
				if (MyGame.slamDunk_ID[i] > 0)
					MyGame.slamDunk[i] = FindPlayerBy_ID(MyGame.slamDunk_ID[i]);
				if (MyGame.skills_ID[i] > 0)
					MyGame.skills[i] = FindPlayerBy_ID(MyGame.skills_ID[i]);
			}
			if (MyGame.n3pointShoot_ID[4] > 0)
				MyGame.n3pointShoot[4] = FindPlayerBy_ID(MyGame.n3pointShoot_ID[4]);
			if (MyGame.n3pointShoot_ID[5] > 0)
				MyGame.n3pointShoot[5] = FindPlayerBy_ID(MyGame.n3pointShoot_ID[5]);
			// For teams 42 to 45, each roster entry is swapped for the player found by its ID; an
			// entry whose ID matches no player becomes null.
			for(int i=42;i<46;i++)
			{
				for(int k=0;k<15;k++)
				{
					if(MyGame.NBATeams[i].roster[k] != null)
					{
						MyGame.NBATeams[i].roster[k] = FindPlayerBy_ID((int)MyGame.NBATeams[i].roster[k].ID);
					} 
				}
				if(MyGame.NBATeams[i].bot_headCoach != null)
				{
					// The head coach keeps its own deserialized object when no staff member with
					// its ID is found.
					MyGame.NBATeams[i].bot_headCoach = FindPersBy_ID((int)MyGame.NBATeams[i].bot_headCoach.ID) ?? MyGame.NBATeams[i].bot_headCoach;
				}
			}

			// Current-season playoff days 0 to 45 use the same rule as the match days: reading
			// stops at the first non-positive ID.
			for(int i = 0;i<46;i++)
			{
				for(int j=0;j<15;j++)
				{
					if(MyGame.awards[MyGame.year - MyGame.first].playoff_days[i].today_games_ID[j] >0 )
						MyGame.awards[MyGame.year - MyGame.first].playoff_days[i].today_games[j] = FindMatchBy_ID(MyGame.awards[MyGame.year - MyGame.first].playoff_days[i].today_games_ID[j]);
					else
						break;
				}
			}

			int ii,jj;
			// Counts seasons from first to year inclusive, e.g. first 2010 and year 2012 give
			// three awards entries.
			int itera = MyGame.year - MyGame.first + 1;
			for(ii=0;ii<itera;ii++)
			{
				aw = MyGame.awards[ii];
				for(jj = 0;jj<8;jj++)
				{
					// These IDs index NBATeams directly and a negative value leaves the slot
					// empty; round one has eight slots per conference, round two four, and the
					// conference finals and the final two each.
					if(aw.PlayOffRound1West_ID[jj] >= 0)
						aw.PlayOffRound1West[jj] = MyGame.NBATeams[aw.PlayOffRound1West_ID[jj]];
					if(aw.PlayOffRound1East_ID[jj] >= 0)
						aw.PlayOffRound1East[jj] = MyGame.NBATeams[aw.PlayOffRound1East_ID[jj]];
					if(jj < 4 && aw.PlayOffRound2West_ID[jj] >= 0)
						aw.PlayOffRound2West[jj] = MyGame.NBATeams[aw.PlayOffRound2West_ID[jj]];
					if(jj < 4 && aw.PlayOffRound2East_ID[jj] >= 0)
						aw.PlayOffRound2East[jj] = MyGame.NBATeams[aw.PlayOffRound2East_ID[jj]];
					if(jj < 2 && aw.PlayOffRoundFWest_ID[jj] >= 0)
						aw.PlayOffRoundFWest[jj] = MyGame.NBATeams[aw.PlayOffRoundFWest_ID[jj]];
					if(jj < 2 && aw.PlayOffRoundFEast_ID[jj] >= 0)
						aw.PlayOffRoundFEast[jj] = MyGame.NBATeams[aw.PlayOffRoundFEast_ID[jj]];
					if(jj < 2 && aw.PlayOffRoundFinal_ID[jj] >= 0)
						aw.PlayOffRoundFinal[jj] = MyGame.NBATeams[aw.PlayOffRoundFinal_ID[jj]];
				}
			}
		}

		public MySerialiazer()
		{
		}
		/// <summary>
		/// file names a folder; game.tmp and game.tbm are created inside it. game.user must be set,
		/// because its ID is read to fill user_ID.
		/// </summary>
		public void Serialiaze(CMyDoc game,string file)
		{
			// The static counters are stored in the document so that Deserialiaze(Stream) can
			// restore them.
			game._playerEnumeratorX = CMyDoc.playerEnumeratorX;
			game._personalEnumeratorX = CMyDoc.personalEnumeratorX;
			game._draftPickEnumeratorX = CMyDoc.draftPickEnumeratorX;
			game._MatchEnumeratorX = CMyDoc.MatchEnumeratorX;
			game.user_ID = (int)game.user.ID;

			Type[] types = new Type[]{typeof(CMatch),typeof(CMatchDay),typeof(CStats),typeof(CPersonal),typeof(CPlayer),typeof(CMyTimer),
										 typeof(CRecord),typeof(CTeam),typeof(CAwards)};
			XmlSerializer serializer = new XmlSerializer(typeof(CMyDoc),types);
			FileStream s = new FileStream(file+"\\game.tmp",FileMode.Create);
			serializer.Serialize(s,game);
			// length is the size of the written XML, taken before the file is closed and reread.
			s.Seek(0,SeekOrigin.Begin);
			int length = (int) s.Length;
			s.Close();
			byte[] buffer = new byte[length];
			// The temporary file is read back into buffer with a single Read call and then
			// deleted.
			s = new FileStream(file+"\\game.tmp",FileMode.Open);
			s.Read(buffer,0,buffer.Length);
			s.Close();
			File.Delete(file+"\\game.tmp");
			s = new FileStream(file+"\\game.tbm",FileMode.Create);
			// Raw Deflate with no gzip header is used, so the reader must inflate game.tbm with
			// DeflateStream; closing zipStream flushes the last compressed block before the file
			// stream is closed.
			System.IO.Compression.DeflateStream zipStream = new System.IO.Compression.DeflateStream(s,System.IO.Compression.CompressionMode.Compress);
			zipStream.Write(buffer,0,buffer.Length);
			buffer = null;
			zipStream.Close();
			s.Close();
		}
		//------------------------------------------
		public CMyDoc Deserialiaze(Stream s)
		{
			Type[] types = new Type[]{typeof(CMatch),typeof(CMatchDay),typeof(CStats),typeof(CPersonal),typeof(CPlayer),typeof(CMyTimer),
										 typeof(CRecord),typeof(CTeam),typeof(CAwards)};
			XmlSerializer serializer = new XmlSerializer(typeof(CMyDoc),types);
			MyGame = (CMyDoc) serializer.Deserialize(s);
			CMyDoc.playerEnumeratorX = MyGame._playerEnumeratorX;
			CMyDoc.personalEnumeratorX = MyGame._personalEnumeratorX;
			CMyDoc.draftPickEnumeratorX = MyGame._draftPickEnumeratorX;
			CMyDoc.MatchEnumeratorX = MyGame._MatchEnumeratorX;
			AssosiatePointers();
			// The tactics order is rebuilt from the saved tactic only when freq is nonzero;
			// otherwise the field keeps whatever deserialization produced.
			if(MyGame.freq != 0)
			{
				MyGame.to = new TacticsOrder();
				MyGame.to.Create(MyGame.tactic);
			}
			return MyGame;
		}
		//-----------------------------------------------
		public CMyDoc Deserialiaze(string file)
		{
			Type[] types = new Type[]{typeof(CMatch),typeof(CMatchDay),typeof(CStats),typeof(CPersonal),typeof(CPlayer),typeof(CMyTimer),
										 typeof(CRecord),typeof(CTeam),typeof(CAwards)};
			XmlSerializer serializer = new XmlSerializer(typeof(CMyDoc),types);
			// The path is read as plain, uncompressed XML.
			StreamReader s = new StreamReader(file);
			MyGame = (CMyDoc) serializer.Deserialize(s);
			s.Close();
			AssosiatePointers();
			if(MyGame.freq != 0)
			{
				MyGame.to = new TacticsOrder();
				MyGame.to.Create(MyGame.tactic);
			}
			return MyGame;
		}
	}
}
