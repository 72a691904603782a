using System.IO;
using System.IO.Compression;
using Xunit;

namespace TBM2010.Tests
{
    public class SaveLoadTests
    {
        [Fact]
        public void SavedGameLoadsBackWithItsDayClubsStaffAndPosts()
        {
            var g = TestGame.Create(president: false, manager: true, headCoach: true);
            g.cur_day = 5;
            g.NBATeams[3].bot_manager = null;   // a club with an empty post
            string dir = Path.Combine(Path.GetTempPath(), "tbm_save_test");
            Directory.CreateDirectory(dir);
            new MySerialiazer().Serialiaze(g, dir);

            CMyDoc l;
            using (var z = new DeflateStream(File.OpenRead(Path.Combine(dir, "game.tbm")), CompressionMode.Decompress))
            {
                var mem = new MemoryStream();
                z.CopyTo(mem);
                mem.Position = 0;
                l = new MySerialiazer().Deserialiaze(mem);
            }
            Assert.Same(l, CMyDoc.MyGame);
            Assert.Equal(5, l.cur_day);
            Assert.Equal(g.kolvo_teams, l.kolvo_teams);
            Assert.Null(l.NBATeams[3].bot_manager);
            Assert.Equal(g.NBATeams[7].roster[0].fullName(), l.NBATeams[7].roster[0].fullName());
            Assert.Equal(g.NBATeams[7].personal[0].fullName(), l.NBATeams[7].personal[0].fullName());
            Assert.NotNull(l.NBATeams[42].bot_headCoach);
            var mine = l.NBATeams[l.MyTeam];
            Assert.Equal("Testers", mine.name);
            Assert.Same(l.user, mine.bot_headCoach);
            Assert.Same(l.user, mine.bot_manager);
            Assert.True(l.user.manager && l.user.headCoach);
        }
    }
}
