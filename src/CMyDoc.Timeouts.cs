/*
 * Handles foul-outs and timeouts during a game. A player past the personal or technical foul limit
 * is marked injured with a "Fouled out" reason and announced through S. Teams whose headCoach flag
 * is unset get an automatic Substitude call. Both Timeout overloads take one timeout from a team,
 * announce it, and raise ustal for every listed player on both rosters, capped at stamina.
 */
using System;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace TBM2010
{
	public partial class CMyDoc : IDisposable
	{
		public void prov_pers_foul(CPlayer pl)
		{
			// A player is out at six personal fouls or two technicals; a count of exactly five
			// personal fouls is still allowed.
			if (pl.st_fouls > 5)
			{
				pl.injured = true;
				pl.injury = eng ? "Fouled out" : "Перебор персональных замечаний";
				S(pl.fullName() + (eng ? " has been fouled out" : " удалён за перебор персональных замечаний"));
			}
			else if (pl.st_tec_foul > 1)
			{
				pl.injured = true;
				pl.injury = eng ? "Fouled out" : "Перебор персональных замечаний";
				S(pl.fullName() + (eng ? " has been fouled out after the second technical" : " удалён за второе техническое нарушение"));
			}
			// This runs whether or not the player fouled out, so a team without the headCoach flag
			// is re-substituted after every check.
			if (!NBATeams[pl.myTeam].headCoach)
				Substitude(NBATeams[pl.myTeam]);
		}

		public virtual void Timeout(object sender, EventArgs e)
		{
			// The timeout goes to the away team when its headCoach flag is set, otherwise to the
			// home team.
			if (away_t.headCoach)
			{
				away_t.g_timeouts--;
				S((eng ? "The guest team coach " : "Тренер гостей ") + away_t.bot_headCoach.fullName() + (eng ? " calls a timeout" : " берёт тайм-аут"));
			}
			else
			{
				home_t.g_timeouts--;
				S((eng ? "The home team coach " : "Тренер хозяев ") + home_t.bot_headCoach.fullName() + (eng ? " calls a timeout" : " берёт тайм-аут"));
			}
			// Each player gains fat/2 plus a random amount below fat/2. For example, fat 10 adds 5
			// to 9, while fat 0 or 1 adds nothing.
			for (int i = 0; i < 12; i++)
			{
				if (home_t.roster[i] != null) home_t.roster[i].ustal += rand.Next(home_t.roster[i].fat / 2) + home_t.roster[i].fat / 2;
				if (away_t.roster[i] != null) away_t.roster[i].ustal += rand.Next(away_t.roster[i].fat / 2) + away_t.roster[i].fat / 2;
				if (home_t.roster[i] != null && home_t.roster[i].ustal > home_t.roster[i].stamina) home_t.roster[i].ustal = home_t.roster[i].stamina;
				if (away_t.roster[i] != null && away_t.roster[i].ustal > away_t.roster[i].stamina) away_t.roster[i].ustal = away_t.roster[i].stamina;
			}
			if (ekran != null)
			{
				but_subs.Enabled = true;
				but_timeout.Enabled = false;
				but_strat.Enabled = true;
			}
			if (!home_t.headCoach)
				Substitude(home_t);
			if (!away_t.headCoach)
				Substitude(away_t);
		}

		/// <summary>
		/// This overload only re-enables the strategy button, and it makes no substitutions.
		/// </summary>
		public virtual void Timeout(CTeam t)
		{
			if (away_t == t)
			{
				t.g_timeouts--;
				S((eng ? "The coach of the away team " : "Тренер гостей ") + t.bot_headCoach.fullName() + (eng ? " calls a timeout" : " берёт тайм-аут"));
			}
			else
			{
				t.g_timeouts--;
				S((eng ? "The coach of the home team " : "Тренер хозяев ") + t.bot_headCoach.fullName() + (eng ? " calls a timeout" : " берёт тайм-аут"));
			}
			for (int i = 0; i < 12; i++)
			{
				if (home_t.roster[i] != null) home_t.roster[i].ustal += rand.Next(home_t.roster[i].fat / 2) + home_t.roster[i].fat / 2;
				if (away_t.roster[i] != null) away_t.roster[i].ustal += rand.Next(away_t.roster[i].fat / 2) + away_t.roster[i].fat / 2;
				if (home_t.roster[i] != null && home_t.roster[i].ustal > home_t.roster[i].stamina) home_t.roster[i].ustal = home_t.roster[i].stamina;
				if (away_t.roster[i] != null && away_t.roster[i].ustal > away_t.roster[i].stamina) away_t.roster[i].ustal = away_t.roster[i].stamina;
			}
			if (ekran != null) but_strat.Enabled = true;
		}
	}
}
