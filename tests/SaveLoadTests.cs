/*
 * Round-trips games through MySerialiazer as a saved game is written and read. Serialiaze writes
 * game.tbm into a temp folder, and SaveAndLoad inflates it into memory and deserializes it. The
 * tests check that the loaded game becomes CMyDoc.MyGame and keeps its day, clubs, staff, user
 * posts and All-Star contest entrants. The entrants must stay the same objects as the players in
 * the rosters.
 */
using System.IO;
using System.IO.Compression;
using System.Linq;
using Xunit;

namespace TBM2010.Tests
{
    public class SaveLoadTests
    {
        // game.tbm written and read back as FormSave does
        static CMyDoc SaveAndLoad(CMyDoc g)
        {
            // Every call reuses one fixed folder under the temp path, so each save overwrites the
            // last.
            string dir = Path.Combine(Path.GetTempPath(), "tbm_save_test");
            Directory.CreateDirectory(dir);
            new MySerialiazer().Serialiaze(g, dir);
            // game.tbm is read as a raw Deflate stream. Disposing the DeflateStream also closes
            // the file under it.
            using (var z = new DeflateStream(File.OpenRead(Path.Combine(dir, "game.tbm")), CompressionMode.Decompress))
            {
                var mem = new MemoryStream();
                z.CopyTo(mem);
                // Position goes back to 0 so Deserialiaze reads the inflated bytes from the start.
                mem.Position = 0;
                return new MySerialiazer().Deserialiaze(mem);
            }
        }

        static string Ids(CPlayer[] players)
        {
            return string.Join(",", players.Select(p => p.ID));
        }

        [Fact]
        public void GameSavedBeforeTheVoteHoldsItAndOneSavedAfterItLoadsWithItsContestEntrants()
        {
            // The first round trip is taken at the start of the season. The reloaded game must
            // still reach day 111 on its own.
            var l = SaveAndLoad(SeasonTests.Game());
            using (var f = new FormSeason(true))
            {
                f.MyGame = l;
                f.Show();
                while (l.cur_day < 111)
                    SeasonTests.PlayToday(f);
            }
            string n3 = Ids(l.n3pointShoot), dunk = Ids(l.slamDunk), skills = Ids(l.skills);
            var l2 = SaveAndLoad(l);
            Assert.Equal(n3, Ids(l2.n3pointShoot));
            Assert.Equal(dunk, Ids(l2.slamDunk));
            Assert.Equal(skills, Ids(l2.skills));
            // The loaded entrant must be the same object as the player in his club's roster, not a
            // separate copy.
            Assert.Same(l2.NBATeams[l2.slamDunk[0].myTeam].roster.First(p => p != null && p.ID == l2.slamDunk[0].ID), l2.slamDunk[0]);
            using (var f = new FormSeason(true))
            {
                f.MyGame = l2;
                f.Show();
                while (l2.cur_day < 114)
                    SeasonTests.PlayToday(f);
            }
            // Playing the reloaded game on to day 114 must crown a dunk champion.
            Assert.NotNull(l2.awards[l2.year - l2.first].slamChamp);
        }

        [Fact]
        public void SavedGameLoadsBackWithItsDayClubsStaffAndPosts()
        {
            var g = TestGame.Create(president: false, manager: true, headCoach: true);
            g.cur_day = 5;
            g.NBATeams[3].bot_manager = null;   // a club with an empty post
            CMyDoc l = SaveAndLoad(g);
            Assert.Same(l, CMyDoc.MyGame);
            Assert.Equal(5, l.cur_day);
            Assert.Equal(g.kolvo_teams, l.kolvo_teams);
            Assert.Null(l.NBATeams[3].bot_manager);
            Assert.Equal(g.NBATeams[7].roster[0].fullName(), l.NBATeams[7].roster[0].fullName());
            Assert.Equal(g.NBATeams[7].personal[0].fullName(), l.NBATeams[7].personal[0].fullName());
            // Index 42 lies past the 31 league and user clubs, and it too must have its head coach
            // after loading.
            Assert.NotNull(l.NBATeams[42].bot_headCoach);
            var mine = l.NBATeams[l.MyTeam];
            Assert.Equal("Testers", mine.name);
            // One user object must fill both posts after loading, not two separate copies.
            Assert.Same(l.user, mine.bot_headCoach);
            Assert.Same(l.user, mine.bot_manager);
            Assert.True(l.user.manager && l.user.headCoach);
        }
    }
}
