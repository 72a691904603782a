/*
 * Builds new games and checks what they start with. A plain league from TestGame.League() gives
 * thirty staffed and filled clubs. TestGame.Create adds the user's club and makes the new game
 * CMyDoc.MyGame and Program.MyGame, with staff for each club, a schedule and prospects. Two tests
 * drive FormFA directly: they assign MyGame and set its flags before Load_Perc fills the staff
 * grid or button_next steps the pre-season window.
 */
using Xunit;

namespace TBM2010.Tests
{
    public class NewGameTests
    {
        [Fact]
        public void DefaultLeagueGivesThirtyFullClubs()
        {
            // eng is set before Initialize builds the clubs from the league data.
            var g = new CMyDoc();
            g.eng = true;
            g.Initialize(TestGame.League());
            Assert.Equal(30, g.kolvo_teams);
            for (int t = 0; t < 30; t++)
            {
                var team = g.NBATeams[t];
                Assert.NotNull(team.bot_president);
                Assert.NotNull(team.bot_manager);
                Assert.NotNull(team.bot_headCoach);
                // Each club must have its three bot posts filled and between 12 and 15 non-null
                // roster slots.
                Assert.InRange(System.Array.FindAll(team.roster, p => p != null).Length, 12, 15);
            }
        }

        [Fact]
        public void NewGameGivesTheUserHisClubAndEveryClubStaffAndASchedule()
        {
            // The user holds the manager and head coach posts, so only bot_president stays a bot,
            // and bot_headCoach is the user object itself. kolvo_teams is 31, one above the plain
            // league's 30.
            var g = TestGame.Create(president: false, manager: true, headCoach: true);
            Assert.Same(g, CMyDoc.MyGame);
            Assert.Same(g, Program.MyGame);
            Assert.Equal(31, g.kolvo_teams);
            var mine = g.NBATeams[g.MyTeam];
            Assert.Equal("Testers", mine.name);
            Assert.True(mine.manager && mine.headCoach && !mine.president);
            Assert.Same(g.user, mine.bot_headCoach);
            Assert.NotNull(mine.bot_president);
            for (int t = 0; t < g.kolvo_teams; t++)
                Assert.NotNull(g.NBATeams[t].personal[0]);
            Assert.NotNull(g.match_days[1]);
            Assert.NotNull(g.rookies[0]);
        }

        [Fact]
        public void NewGameFillsTheFreeStaffPoolAndGivesTheUserHisPostsRatingsBeforeTheWindow()
        {
            var g = TestGame.Create(president: true, manager: false, headCoach: true, schedule: false);
            // the pre-season window runs on day 0, before the schedule
            Assert.Equal(0, g.cur_day);
            var u = g.user;
            Assert.False(string.IsNullOrEmpty(u.name) || string.IsNullOrEmpty(u.surname));
            Assert.True(u.age > 0 && u.tran > 0 && u.motiv > 0);
            Assert.Equal(0, u.obmen + u.contr);
            Assert.NotNull(g.freePerconal[0]);
            // freePerconal may end in null slots, so the check skips them. No free candidate may
            // have the president flag.
            Assert.DoesNotContain(g.freePerconal, p => p != null && p.president);
            using (var f = new FormFA(true))
            {
                f.MyGame = g;
                f.season = true;
                // Sort_Perc runs first, then Load_Perc fills dataGridView1, which must end with
                // more than one row.
                g.Sort_Perc();
                f.Load_Perc();
                Assert.True(((System.Windows.Forms.DataGridView)f.Controls.Find("dataGridView1", true)[0]).RowCount > 1);
            }
        }

        [Fact]
        public void APresidentOnlyClubIsSignedInThePreSeasonWindow()
        {
            var g = TestGame.Create(president: true, manager: false, headCoach: false, schedule: false);
            using (var f = new FormFA(true))
            {
                // as Form1 runs the window for a president who isn't manager
                f.pres = true;
                f.MyGame = g;
                // The loop clicks button_next until days reaches 0, starting from 31. Exit then
                // closes the window before the roster is counted.
                f.days = 31;
                f.Load_Perc();
                f.Show();
                var next = (System.Windows.Forms.Button)f.Controls.Find("button_next", true)[0];
                while (f.days > 0)
                    next.PerformClick();
                f.Exit();
            }
            // The window must have signed at least 8 players for the user's club.
            Assert.True(g.NBATeams[g.MyTeam].kolvo_players() >= 8);
        }
    }
}
