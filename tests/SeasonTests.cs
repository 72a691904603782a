/*
 * Plays the regular season on FormSeason day by day and checks its results: the day's games and
 * standings, the All-Star teams and contests, the awards and playoff seeding, and daily training,
 * injuries and stamina. Game builds a season whose user club is filled with free agents. PlayToday
 * clicks the day button, then pumps messages until the form's idet flag drops, so each check after
 * it sees a finished day.
 */
using System.Windows.Forms;
using Xunit;

namespace TBM2010.Tests
{
    /// <summary>
    /// The regular season played on FormSeason. The user is only the president of the new club
    /// (which starts empty and gets 13 free agents), so every game is simulated and no trade or
    /// signing dialog opens. Needs the X display.
    /// </summary>
    public class SeasonTests
    {
        internal static CMyDoc Game(bool headCoach = false)
        {
            // FAtoTeam takes free agent index 0 thirteen times into the user's club, and reorder
            // runs once the roster is full.
            var g = TestGame.Create(president: true, manager: false, headCoach: headCoach);
            for (int i = 0; i < 13; i++)
                g.FAtoTeam(0, g.MyTeam);
            g.NBATeams[g.MyTeam].reorder();
            return g;
        }

        // "sim current day", then the form's timer until the day is over
        internal static void PlayToday(FormSeason f)
        {
            ((Button)f.Controls["button_sim_today"]).PerformClick();
            // DoEvents lets the form's timer run the day, and idet is checked after each batch of
            // messages.
            while (f.idet)
                Application.DoEvents();
        }

        static string Wins(CAwards aw, CTeam t)
        {
            // east_confer and west_confer are searched side by side by index. The team's fullName
            // gives its won-lost text, or null if it is in neither.
            for (int i = 0; i < aw.east_confer.Length; i++)
            {
                if (aw.east_confer[i] == t.fullName()) return aw.east_confer_wins[i];
                if (aw.west_confer[i] == t.fullName()) return aw.west_confer_wins[i];
            }
            return null;
        }

        [Fact]
        public void PlayTodayPlaysEveryGameOfTheDayAndUpdatesTheStandings()
        {
            var g = Game();
            using (var f = new FormSeason(true))
            {
                f.MyGame = g;
                f.Show();
                Assert.Equal(1, g.cur_day);
                PlayToday(f);
                Assert.Equal(2, g.cur_day);
                var aw = g.awards[g.year - g.first];
                int games = 0;
                // Day 1 must have at least one game, each with positive, unequal scores. The
                // winner's record reads 1-0 and the loser's 0-1, since no club has played before.
                foreach (CMatch m in g.match_days[1].today_games)
                {
                    if (m == null) continue;
                    games++;
                    Assert.True(m.home_points > 0 && m.away_points > 0 && m.home_points != m.away_points);
                    CTeam home = g.NBATeams[m.home_team], away = g.NBATeams[m.away_team];
                    bool homeWon = m.home_points > m.away_points;
                    Assert.Equal(homeWon ? "1-0" : "0-1", Wins(aw, home));
                    Assert.Equal(homeWon ? "0-1" : "1-0", Wins(aw, away));
                }
                Assert.True(games > 0);
                // day 2 is not played yet
                foreach (CMatch m in g.match_days[2].today_games)
                    if (m != null) Assert.Equal(0, m.away_points);
            }
        }

        [Fact]
        public void SeasonGoesThroughTheAllStarWeekendToThePlayoffSeeding()
        {
            var g = Game();
            using (var f = new FormSeason(true))
            {
                f.MyGame = g;
                f.Show();
                // Play runs up to day 111, where the All-Star rosters and contest lists are
                // checked.
                while (g.cur_day < 111)
                    PlayToday(f);
                // the All-Star teams are picked before day 111: East (42) from the East clubs,
                // West (43) from the others, and the rookie teams (44, 45); injured picks are kept
                // after the twelve
                for (int t = 42; t < 46; t++)
                    for (int i = 0; i < 12; i++)
                        Assert.NotNull(g.NBATeams[t].roster[i]);
                foreach (CPlayer p in g.NBATeams[42].roster)
                    if (p != null) Assert.Contains(g.NBATeams[p.myTeam].division, new[] { "Atlantic", "Central", "Southeast" });
                foreach (CPlayer p in g.NBATeams[43].roster)
                    if (p != null) Assert.DoesNotContain(g.NBATeams[p.myTeam].division, new[] { "Atlantic", "Central", "Southeast" });
                // The contest lists n3pointShoot and skills must have no empty slot.
                Assert.DoesNotContain(null, g.n3pointShoot);
                Assert.DoesNotContain(null, g.skills);

                // Play then runs on until day 182, after which the day reads 184, as asserted
                // below.
                while (g.cur_day < 182)
                    PlayToday(f);
                var aw = g.awards[g.year - g.first];
                // Both exhibition games must have been played, with away scores above 0.
                Assert.True(aw.rookies_game.away_points > 0 && aw.all_star_game.away_points > 0);
                Assert.NotNull(aw.n3pChamp);
                Assert.NotNull(aw.slamChamp);
                Assert.NotNull(aw.mvp);
                // east_months[5] must be filled by the season's end.
                Assert.NotNull(aw.east_months[5]);
                // the All-Stars are back with their clubs
                for (int t = 0; t < g.kolvo_teams; t++)
                    foreach (CPlayer p in g.NBATeams[t].roster)
                        if (p != null) Assert.Equal(t, p.myTeam);
                // the playoffs are seeded: places 1-8 of each conference, round 1 scheduled
                Assert.Equal(184, g.cur_day);
                Assert.Equal(1, aw.round);
                for (int k = 0; k < 8; k++)
                {
                    // A club's stats for this year sit at index year - establish. Round 1 lists
                    // the seeds in order, so slot k holds the club with confer_stand k + 1.
                    Assert.Equal(k + 1, aw.PlayOffRound1East[k].team_stats[g.year - aw.PlayOffRound1East[k].establish].confer_stand);
                    Assert.Equal(k + 1, aw.PlayOffRound1West[k].team_stats[g.year - aw.PlayOffRound1West[k].establish].confer_stand);
                }
                Assert.Equal(8, System.Array.FindAll(aw.playoff_days[0].today_games, m => m != null).Length);
                // button_sim_today is disabled once the regular season is over.
                Assert.False(f.Controls["button_sim_today"].Enabled);
            }
        }

        [Fact]
        public void SlamDunkContestCrownsOneOfItsFourDunkersInTheAwards()
        {
            var g = TestGame.Create();
            // Four players from four clubs and slots. The array is cloned so dunkers stays the
            // test's own list whatever SimulateSlamDunk does with g.slamDunk.
            var dunkers = new[] { g.NBATeams[0].roster[0], g.NBATeams[1].roster[1], g.NBATeams[2].roster[2], g.NBATeams[3].roster[3] };
            g.slamDunk = (CPlayer[])dunkers.Clone();
            g.SimulateSlamDunk();
            var aw = g.awards[g.year - g.first];
            // player_stats is indexed by years since first_year, and exactly one dunker must carry
            // slam_dunk_ch.
            var champs = System.Array.FindAll(dunkers, p => p.player_stats[g.year - p.first_year].slam_dunk_ch);
            Assert.Single(champs);
            // slamChamp is the fullName, then position and club abbr in parentheses.
            Assert.Equal(champs[0].fullName() + " (" + champs[0].position() + " " + g.NBATeams[champs[0].myTeam].abbr + ")", aw.slamChamp);
            foreach (var p in dunkers)
            {
                Assert.True(p.player_stats[g.year - p.first_year].slam_dunk);
                Assert.Contains(aw.slamDunk, s => s != null && s.StartsWith(p.fullName() + " ("));
            }
        }

        [Fact]
        public void TrainingRunsOnTheUsersTrainingDayAndForPlayersWithATrainer()
        {
            var g = Game(headCoach: true);
            var team = g.NBATeams[g.MyTeam];
            int d = 1;
            // d rises from 1 until Proverit_den returns 50 for the user's club.
            while (g.Proverit_den(g.MyTeam, d) != 50)
                d++;
            // a free day of the user's club (no live game), set as a training day
            g.cur_day = d;
            // The day is set up both through SetTraning and the trenirovochka flag. After it is
            // played, the flag is false and trningi[d] is null.
            team.SetTraning(d);
            g.match_days[d].trenirovochka = true;
            CPlayer pl = team.roster[0];
            // The trainer has off_tren set and inside 80. One played day must take training_days
            // from 7 to 6.
            pl.trener = new CPersonal { off_tren = true, inside = 80 };
            pl.cur_traning = "Inside Scoring";
            pl.training_days = 7;
            using (var f = new FormSeason(true))
            {
                f.MyGame = g;
                f.Show();
                PlayToday(f);
            }
            Assert.Equal(d + 1, g.cur_day);
            Assert.False(g.match_days[d].trenirovochka);
            Assert.Null(team.trningi[d]);
            // mail_name must hold a "Trainings" entry.
            Assert.Contains("Trainings", g.mail_name);
            Assert.Equal(6, pl.training_days);
        }

        [Fact]
        public void DailyUpkeepHealsAndPassesEmptyFreeAgentSlots()
        {
            var g = Game();
            CPlayer pl = g.NBATeams[0].roster[0];
            pl.injured = true;
            pl.injury = "Sprained ankle";
            pl.inj_days = 1;
            // With inj_days 1, one After_matchDay must heal him. stamina 500 rises by fat / 5, so
            // fat 100 would give 520.
            pl.reability = 0;
            pl.stamina = 500;
            // a signing can leave more than one empty slot at the end of the list
            System.Array.Resize(ref g.freeAgents, g.freeAgents.Length + 2);
            g.After_matchDay();
            Assert.False(pl.injured);
            Assert.Null(pl.injury);
            Assert.Equal(500 + pl.fat / 5, pl.stamina);
        }
    }
}
