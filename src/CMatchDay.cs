/*
 * Keeps the schedule for one day: up to 15 matches, each held both as a CMatch reference and as
 * its integer ID in a parallel array. Only the IDs are written by XmlSerializer, so after
 * deserializing, today_games is the constructor's empty array. AddGame fills the first free slot
 * and stamps the match with this day. The query methods scan the slots in order for a team number.
 */
using System;
using System.Xml.Serialization;

namespace TBM2010
{
	public class CMatchDay : IDisposable
	{
		[XmlIgnore]
		public CMatch[] today_games = new TBM2010.CMatch[15];
		/// <summary>
		/// Slot i here holds the ID of the match in today_games[i], so both arrays keep the same
		/// indexing.
		/// </summary>
		public int[] today_games_ID = new int[15];
		public int day;
		public bool trenirovochka = false;

		public CMatchDay()
		{
			for (int i = 0; i < 15; i++)
			{
				this.today_games_ID[i] = 0;
			}
		}

		private void ReleaseGames()
		{
			this.today_games = null;
			this.today_games_ID = null;
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				this.ReleaseGames();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		public bool AddGame(CMatch game)
		{
			bool result;
			// Days 111, 112, 113 and 117 take no matches, and the method returns false for them.
			// Otherwise it returns false only when all 15 slots are full.
			if (this.day != 111 && this.day != 112 && this.day != 113 && this.day != 117)
			{
				int i;
				for (i = 0; i < 15; i++)
				{
					if (this.today_games[i] == null)
					{
						this.today_games[i] = game;
						this.today_games[i].day = this.day;
						this.today_games_ID[i] = (int)game.ID;
						result = true;
						return result;
					}
				}
			}
			result = false;
			return result;
		}

		/// <summary>
		/// Returns the opponent of the team in the first slot where it plays, or 50 if no slot
		/// holds one of its matches.
		/// </summary>
		public int UserGame(int team)
		{
			int result;
			for (int i = 0; i < 15; i++)
			{
				if (this.today_games[i] != null)
				{
					if (this.today_games[i].away_team == team)
					{
						result = this.today_games[i].home_team;
						return result;
					}
					if (this.today_games[i].home_team == team)
					{
						result = this.today_games[i].away_team;
						return result;
					}
				}
			}
			result = 50;
			return result;
		}

		/// <summary>
		/// Also returns false when the team has no match that day; call Game_or_No to tell the two
		/// cases apart.
		/// </summary>
		public bool HomeGame(int team)
		{
			bool result = false;
			for (int i = 0; i < 15; i++)
			{
				if (this.today_games[i] != null)
				{
					if (this.today_games[i].away_team == team)
					{
						result = false;
						return result;
					}
					if (this.today_games[i].home_team == team)
					{
						result = true;
						return result;
					}
				}
			}
			return result;
		}

		public bool Game_or_No(int team)
		{
			bool result;
			for (int i = 0; i < 15; i++)
			{
				if (this.today_games[i] != null && (this.today_games[i].away_team == team || this.today_games[i].home_team == team))
				{
					result = true;
					return result;
				}
			}
			result = false;
			return result;
		}
	}
}
