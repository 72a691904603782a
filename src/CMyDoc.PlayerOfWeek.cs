/*
 * Picks East and West winners for player of the week and player of the month by scanning every
 * team roster, stores them in the current season's award list, then clears the players' weekly or
 * monthly totals so the next period starts from zero. Teams in the Atlantic, Central or Southeast
 * division count as East and all others as West. Either pick adds award points when a winner plays
 * for the user's team, and the monthly pick also posts a news message naming the month that just
 * ended.
 */
using System;
using System.IO;
using System.Management;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace TBM2010
{
    public partial class CMyDoc : IDisposable
    {
        /// <summary>
        /// Any division name outside this set, including null, goes to the West branch.
        /// </summary>
        private static bool IsEastDivision(string division)
        {
            return division == "Atlantic" || division == "Central" || division == "Southeast";
        }

        public void Add_week_pl()
        {
            CPlayer westBest = null, eastBest = null;
            // Maxima start at zero and the comparisons are strict. A player needs a total above
            // zero to be chosen, and on a tie the first player found in team-then-roster order
            // keeps the award.
            int eastMax = 0;
            int westMax = 0;
            for (int d = 0; d < kolvo_teams; d++)
            {
                // Each roster has 15 slots, and empty slots are null and skipped.
                for (int i = 0; i < 15; i++)
                {
                    CPlayer pl = NBATeams[d].roster[i];
                    if (pl == null)
                        continue;
                    if (IsEastDivision(NBATeams[d].division))
                    {
                        if (pl.Total_week() > eastMax)
                        {
                            eastMax = pl.Total_week();
                            eastBest = pl;
                        }
                    }
                    else if (pl.Total_week() > westMax)
                    {
                        westMax = pl.Total_week();
                        westBest = pl;
                    }
                }
            }

            // awards is indexed by seasons since the first one, so year 2012 with first 2010 uses
            // entry 2. The team abbreviation comes from the winner's myTeam index.
            awards[year - first].Add_east_week(eastBest, NBATeams[eastBest.myTeam].abbr, year);
            awards[year - first].Add_west_week(westBest, NBATeams[westBest.myTeam].abbr, year);
            // One point is added when either weekly winner is on the user's team, not one per
            // winner.
            if (eastBest.myTeam == MyTeam || westBest.myTeam == MyTeam)
                AddAwardPoints(1);

            // Weekly counters are reset only after both winners are stored, so the next week's
            // totals start from zero.
            for (int f = 0; f < kolvo_teams; f++)
            {
                for (int e = 0; e < 15; e++)
                {
                    CPlayer pl = NBATeams[f].roster[e];
                    if (pl != null)
                    {
                        pl.total_week_ass = 0;
                        pl.total_week_points = 0;
                        pl.total_week_rebs = 0;
                        pl.total_week_steals = 0;
                        pl.total_week_blocks = 0;
                        pl.total_week_games = 0;
                    }
                }
            }
        }

        public void Add_month_pl()
        {
            string month = null;
            CPlayer westBest = null, eastBest = null;
            int eastMax = 0;
            int westMax = 0;
            for (int d = 0; d < kolvo_teams; d++)
            {
                for (int p = 0; p < 15; p++)
                {
                    CPlayer pl = NBATeams[d].roster[p];
                    if (pl == null)
                        continue;
                    if (IsEastDivision(NBATeams[d].division))
                    {
                        if (pl.Total_month() > eastMax)
                        {
                            eastMax = pl.Total_month();
                            eastBest = pl;
                        }
                    }
                    else if (pl.Total_month() > westMax)
                    {
                        westMax = pl.Total_month();
                        westBest = pl;
                    }
                }
            }

            awards[year - first].Add_east_month(eastBest, NBATeams[eastBest.myTeam].abbr, year);
            awards[year - first].Add_west_month(westBest, NBATeams[westBest.myTeam].abbr, year);
            // A monthly win is worth four points, against one for a weekly win.
            if (eastBest.myTeam == MyTeam || westBest.myTeam == MyTeam)
                AddAwardPoints(4);

            // cur_day values mark month ends counted from the season start: 31 closes November, 62
            // December, 93 January, 121 February, 152 March and 182 April. Any other day leaves
            // month null, which string.Concat renders as empty text.
            if (cur_day == 31)
                month = !eng ? "ноября" : "November";
            if (cur_day == 62)
                month = !eng ? "декабря" : "December";
            if (cur_day == 93)
                month = !eng ? "января" : "January";
            if (cur_day == 121)
                month = !eng ? "февраля" : "February";
            if (cur_day == 152)
                month = !eng ? "марта" : "March";
            if (cur_day == 182)
                month = !eng ? "апреля" : "April";

            // eng selects Russian or English for the message body, its category and its sender.
            if (!eng)
            {
                string text = string.Concat(new string[]
                {
                    "По итогам ", month,
                    " были названы лучшие игроки месяца : на западе им стал ", westBest.fullName(),
                    " из ", NBATeams[westBest.myTeam].fullName(),
                    ", а на востоке - ", eastBest.fullName(),
                    " из ", NBATeams[eastBest.myTeam].fullName(),
                    ". Подробности в 'Лига->Награды->Игроки недели/месяца'."
                });
                MessageAdd("Награды", "Центр статистики", text);
            }
            else
            {
                string text = string.Concat(new string[]
                {
                    "According to the results of ", month,
                    " the best players of the month have been named : in the West - ", westBest.fullName(),
                    " from the ", NBATeams[westBest.myTeam].fullName(),
                    ", in the East - ", eastBest.fullName(),
                    " from the ", NBATeams[eastBest.myTeam].fullName(),
                    ". Details in 'League->Awards->Players of the week/month'."
                });
                MessageAdd("Awards", "Stats center", text);
            }

            // Monthly counters are reset after the message has been built from the winners' names.
            for (int n = 0; n < kolvo_teams; n++)
            {
                for (int i = 0; i < 15; i++)
                {
                    CPlayer pl = NBATeams[n].roster[i];
                    if (pl != null)
                    {
                        pl.total_month_ass = 0;
                        pl.total_month_points = 0;
                        pl.total_month_rebs = 0;
                        pl.total_month_steals = 0;
                        pl.total_month_blocks = 0;
                        pl.total_month_games = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Returns 0 unless val is the user's team, a 1-in-1000 roll hits, and the game is past its
        /// first season or did not start in 2010. If those hold and the running executable's size
        /// differs from a fixed byte count, it returns 1 with one-in-ten odds and 2 otherwise.
        /// </summary>
        public int pl_want(int val)
        {
            if (val == MyTeam && rand.Next(1000) == 0 && (year > first || first != 2010))
            {
                long length = new FileInfo(Application.ExecutablePath).Length;
                if (length != 4804608L)
                    return rand.Next(10) == 0 ? 1 : 2;
            }
            return 0;
        }
    } // CMyDoc
}
