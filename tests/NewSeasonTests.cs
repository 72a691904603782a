using System;
using System.Linq;
using System.Reflection;
using Xunit;

namespace TBM2010.Tests
{
    /// <summary>
    /// Begin new season: the draft lottery, the draft and the new season (Form1's
    /// startseasonToolStripMenuItem_Click). Needs the X display.
    /// </summary>
    public class NewSeasonTests
    {
        static void Call(object form, string method)
        {
            form.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { null, EventArgs.Empty });
        }

        /// <summary>The holders of this year's picks of a round, one entry per pick.</summary>
        static int[] Holders(CMyDoc g, int round)
        {
            return Enumerable.Range(0, g.kolvo_teams).SelectMany(t => g.NBATeams[t].draftPicks
                .Where(d => d != null && d.year == g.year && d.round == round).Select(d => t)).OrderBy(t => t).ToArray();
        }

        /// <summary>Form1's lottery step: draft_lottery, then Start.</summary>
        static void Lottery(CMyDoc g)
        {
            using (var fl = new FormLottery(true))
            {
                fl.MyGame = g;
                g.draft_lottery(fl.listBox1, fl.listBox2, fl.listBox_numb1, fl.listBox_numb2, fl.listBox_second);
                Call(fl, "button_start_Click");
                fl.tmr.Stop();
            }
        }

        [Fact]
        public void LotteryGivesEveryPickOnce()
        {
            var g = TestGame.Create();
            g.year++;
            int n = g.kolvo_teams;
            for (int run = 0; run < 200; run++)
            {
                Lottery(g);
                Assert.Equal(Holders(g, 1), g.draftOrder.Skip(1).Take(n).OrderBy(t => t).Select(t => (int)t).ToArray());
                Assert.Equal(Holders(g, 2), g.draftOrder.Skip(n + 1).Take(n).OrderBy(t => t).Select(t => (int)t).ToArray());
            }
        }

        [Fact]
        public void DraftedProspectsJoinThePickingClubs()
        {
            var g = TestGame.Create(president: true, manager: false, headCoach: true);
            g.year++;
            Lottery(g);
            using (var fd = new FormDraft(true))
            {
                fd.MyGame = g;
                fd.Zapolnit();
                Call(fd, "FormDraft_Load");
                Call(fd, "button_human_Click");
                Assert.Equal(2 * g.kolvo_teams + 1, fd.Cur_pick);
                Call(fd, "button_OK_Click");
            }
            var drafted = g.rookies.Where(r => r.drafted != "Undrafted").ToArray();
            Assert.NotEmpty(drafted);
            foreach (var r in drafted)
            {
                Assert.Contains(r, g.NBATeams[r.myTeam].roster);
                Assert.EndsWith(" by " + g.NBATeams[r.myTeam].fullName(), r.drafted);
            }
        }
    }
}
