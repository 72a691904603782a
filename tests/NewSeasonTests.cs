/*
 * Drives the season change through Form1's handlers and the dialogs they open, using reflection to
 * call private handlers and read private controls. WithUser runs an action while a WinForms timer
 * answers each modal window through Answer, so the long Form1 steps run unattended. Lottery and
 * PlaySeason replay the lottery window and a whole season with playoffs on their own forms. The
 * tests check the lottery order against the clubs' draft picks, where drafted and undrafted
 * prospects go, debt sales, the next year's schedule and training carry-over, and a scout's mailed
 * report.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace TBM2010.Tests
{
    /// <summary>
    /// Begin new season (Form1's startseasonToolStripMenuItem_Click): the draft lottery, the draft,
    /// the screens between, and the next draft's prospects with their scouts. Needs the X display
    /// and a window manager.
    /// </summary>
    public class NewSeasonTests
    {
        /// <summary>
        /// Instance members of any visibility, so private handlers and designer fields can be
        /// reached.
        /// </summary>
        const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        static void Call(object form, string method, params object[] args)
        {
            // With no extra arguments the handler is called as an event would call it, with a null
            // sender and EventArgs.Empty.
            form.GetType().GetMethod(method, Any).Invoke(form, args.Length > 0 ? args : new object[] { null, EventArgs.Empty });
        }

        static T Get<T>(object form, string field)
        {
            // Reads a field by name, such as a designer control like button_OK, cast to T.
            return (T)form.GetType().GetField(field, Any).GetValue(form);
        }

        /// <summary>
        /// Runs the action while a timer answers the dialogs it opens as a user would: message
        /// boxes Yes, the lottery Start then OK, the draft simulated with the user's picks taken
        /// from the top (skipped when his roster is full), the other windows left by their exit
        /// buttons. The texts of the message
        /// boxes are returned.
        /// </summary>
        static List<string> WithUser(Action action)
        {
            var boxes = new List<string>();
            var busy = new HashSet<Form>();
            // A System.Windows.Forms timer ticks on the UI thread only while messages are pumped,
            // which the modal dialogs opened by action do. The 100 ms interval spaces out the
            // answers.
            var t = new Timer { Interval = 100 };
            t.Tick += delegate
            {
                // The last visible open form is taken as the dialog waiting for an answer.
                var f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible);
                // busy holds forms whose answer is queued or running. A tick that comes while
                // Answer itself pumps messages therefore does not answer the same form twice.
                if (f == null || busy.Contains(f)) return;
                // Message boxes are matched by type name and their control texts recorded. Setting
                // DialogResult to Yes closes the modal box.
                if (f.GetType().Name == "MessageBoxForm")
                {
                    boxes.Add(string.Join(" ", f.Controls.Cast<Control>().Select(c => c.Text)));
                    f.DialogResult = DialogResult.Yes;
                    return;
                }
                busy.Add(f);
                // The answer is posted with BeginInvoke, so the tick returns at once and the
                // handler runs from the message queue. The finally frees the form for later ticks
                // even if the handler throws.
                f.BeginInvoke((Action)delegate
                {
                    try { Answer(f); }
                    finally { busy.Remove(f); }
                });
            };
            t.Start();
            try { action(); }
            finally { t.Dispose(); }
            return boxes;
        }

        static void Answer(Form f)
        {
            // The lottery takes two ticks: Start while OK is disabled, then OK once it is enabled.
            if (f is FormLottery)
                Call(f, Get<Button>(f, "button_OK").Enabled ? "button_OK_Click" : "button_start_Click");
            else if (f is FormDraft d)
            {
                // Order matters: OK ends a finished draft. Otherwise, when button_draft is enabled
                // and the user's roster has no free space, button_foreight is used instead of a
                // pick.
                if (Get<Button>(d, "button_OK").Enabled) Call(d, "button_OK_Click");
                else if (d.button_draft.Enabled && d.MyGame.NBATeams[d.MyGame.MyTeam].FreeSpace() == 0)
                    Call(d, "button_foreight_Click");
                else if (d.button_draft.Enabled)
                {
                    // The grid rows are taken to follow the rookies array, so the first rookie
                    // still avaliable is selected by his index before button_draft.
                    d.dataGridView1.CurrentCell = d.dataGridView1[0, Array.FindIndex(d.MyGame.rookies, r => r.avaliable)];
                    Call(d, "button_draft_Click");
                }
                else Call(d, "button_human_Click");
            }
            else if (f is FormFA) Call(f, "button1_Click");
            else if (f is FormContract || f is FormTransferList) Call(f, "button_exit_Click");
            else if (f is FormBuy) Call(f, "button_no_Click");
            else if (f is FormVacancy) Call(f, "button1_Click");
            else if (f is FormTrade) Call(f, "button_cancel_Click");
        }

        /// <summary>The holders of this year's picks of a round, one entry per pick.</summary>
        static int[] Holders(CMyDoc g, int round)
        {
            // Each pick adds its holder's index once, so a club with two first-round picks appears
            // twice. Sorting makes the list comparable with a sorted slice of draftOrder.
            return Enumerable.Range(0, g.kolvo_teams).SelectMany(t => g.NBATeams[t].draftPicks
                .Where(d => d != null && d.year == g.year && d.round == round).Select(d => t)).OrderBy(t => t).ToArray();
        }

        /// <summary>Form1's lottery step: draft_lottery, then Start.</summary>
        static void Lottery(CMyDoc g)
        {
            using (var fl = new FormLottery(true))
            {
                fl.MyGame = g;
                // draft_lottery writes into the form's five list boxes, then the Start handler
                // runs.
                g.draft_lottery(fl.listBox1, fl.listBox2, fl.listBox_numb1, fl.listBox_numb2, fl.listBox_second);
                Call(fl, "button_start_Click");
                // tmr is stopped before the form is disposed by the using block.
                fl.tmr.Stop();
            }
        }

        [Fact]
        public void LotteryGivesEveryPickOnce()
        {
            var g = TestGame.Create();
            // The year is moved on before the draws, and Holders then reads the picks of that new
            // year.
            g.year++;
            int n = g.kolvo_teams;
            // a draw that falls on clubs already drawn is drawn again, and no lottery slot is left
            for (int run = 0; run < 200; run++)
            {
                // The draw is random, so it is repeated 200 times on the same game to expose a
                // club drawn twice on some run.
                Lottery(g);
                // draftOrder[0] is skipped. Round 1 is read from indices 1 to n and round 2 from
                // n+1 to 2n, so with 31 clubs the slices are 1..31 and 32..62. Each sorted slice
                // must equal the pick holders.
                Assert.Equal(Holders(g, 1), g.draftOrder.Skip(1).Take(n).OrderBy(t => t).Select(t => (int)t).ToArray());
                Assert.Equal(Holders(g, 2), g.draftOrder.Skip(n + 1).Take(n).OrderBy(t => t).Select(t => (int)t).ToArray());
            }
        }

        [Fact]
        public void DraftedProspectsJoinThePickingClubs()
        {
            var g = TestGame.Create(president: true, manager: false, headCoach: true);
            // three prospects a club, the new club's included, ranked; the league's are no legends
            Assert.Equal(3 * g.kolvo_teams, g.rookies.Length);
            Assert.Equal("top 5", g.rookies[0].prognoz);
            Assert.DoesNotContain(g.rookies, r => r.legend);
            // As in the lottery test, the year moves on so next year's picks are drafted.
            g.year++;
            Lottery(g);
            using (var fd = new FormDraft(true))
            {
                fd.MyGame = g;
                fd.Zapolnit();
                Call(fd, "FormDraft_Load");
                // button_human_Click runs through the whole draft, so Cur_pick ends one past the
                // last pick. With 31 clubs the picks sit at 1..62 and Cur_pick is 63.
                Call(fd, "button_human_Click");
                Assert.Equal(2 * g.kolvo_teams + 1, fd.Cur_pick);
                Call(fd, "button_OK_Click");
            }
            // Prospects left out keep the text Undrafted. Each drafted one must be in his new
            // club's roster, with that club's fullName after " by ".
            var drafted = g.rookies.Where(r => r.drafted != "Undrafted").ToArray();
            Assert.NotEmpty(drafted);
            foreach (var r in drafted)
            {
                Assert.Contains(r, g.NBATeams[r.myTeam].roster);
                Assert.EndsWith(" by " + g.NBATeams[r.myTeam].fullName(), r.drafted);
            }
            // The rest must all have gone to freeAgents.
            Assert.All(g.rookies.Except(drafted), r => Assert.Contains(r, g.freeAgents));
        }

        [Fact]
        public void ClubInDebtSellsPlayersAndOnlyTheUsersClubIsToldOfIt()
        {
            var g = TestGame.Create(president: false, manager: false, headCoach: true);
            // Club 0 is a league club, not the user's, so no message box is expected.
            CTeam club = g.NBATeams[0];
            int before = club.roster.Count(p => p != null);
            club.budget = -5000000;
            // Pogasit_Dolgi is called on the main form with the debt amount. WithUser records any
            // message box opened while it runs, so an empty list means none appeared.
            var boxes = WithUser(() => Call(TestGame.Main, "Pogasit_Dolgi", club, 5000000));
            Assert.True(club.roster.Count(p => p != null) < before);
            Assert.Empty(boxes);
        }

        /// <summary>The season and the playoffs, played by the calendars' own buttons.</summary>
        static void PlaySeason(CMyDoc g)
        {
            using (var f = new FormSeason(true))
            {
                f.MyGame = g;
                f.Show();
                // Each click plays one day. The inner loop pumps messages while idet is set, so
                // the form's timer finishes the day before the next click.
                while (g.cur_day < 182)
                {
                    Call(f, "button_sim_today_Click");
                    while (f.idet) Application.DoEvents();
                }
            }
            // awards is indexed by seasons since g.first.
            var aw = g.awards[g.year - g.first];
            using (var f = new FormPlayOff(true))
            {
                f.MyGame = g;
                f.Show();
                // The loop stops once NBAChamp no longer holds 50, or at day 184 + 46, which
                // bounds it if no champion is set.
                while (aw.NBAChamp == 50 && g.cur_day < 184 + 46)
                {
                    Call(f, "button_sim_today_Click");
                    while (Get<Timer>(f, "tmr").Enabled) Application.DoEvents();
                }
            }
        }

        [Fact]
        public void NewSeasonAfterTheFinalsHasTheNextYearAndAFullSchedule()
        {
            var g = TestGame.Create(president: true, manager: false, headCoach: false);
            // FAtoTeam is called 13 times with free agent index 0 to fill the user's club, then
            // reorder runs once on the full roster.
            for (int i = 0; i < 13; i++)
                g.FAtoTeam(0, g.MyTeam);
            g.NBATeams[g.MyTeam].reorder();
            PlaySeason(g);
            // The first season's champion is read from awards[0], to be compared after the year
            // changes.
            int champ = g.awards[0].NBAChamp;
            Assert.NotEqual(50, champ);
            CPlayer veteran = g.NBATeams[0].roster.First(p => p != null);
            int age = veteran.age;
            // training points past whole rating points carry over once
            veteran.tr_fg = 250;

            // The whole new-season step runs on the main form, and WithUser answers the lottery,
            // draft and other windows.
            WithUser(() => Call(TestGame.Main, "startseasonToolStripMenuItem_Click"));

            Assert.Equal(g.first + 1, g.year);
            Assert.Equal(champ, g.awards[0].NBAChamp);
            Assert.Equal(age + 1, veteran.age);
            Assert.Equal(50, veteran.tr_fg);
            // Games are gathered over all non-null match days. Each club must appear in 82 of
            // them, home or away.
            var games = g.match_days.Where(d => d != null).SelectMany(d => d.today_games.Where(m => m != null)).ToArray();
            for (int t = 0; t < g.kolvo_teams; t++)
                Assert.Equal(82, games.Count(m => m.home_team == t || m.away_team == t));
        }

        [Fact]
        public void ScoutSentToAProspectReportsByMailAfterHisDays()
        {
            var g = TestGame.Create();
            using (var fr = new FormRookies(true))
            {
                fr.MyGame = g;
                Call(fr, "FormRookies_Load");
                // FormRookies shows one row per prospect.
                Assert.Equal(g.rookies.Length, Get<DataGridView>(fr, "dataGridView1").RowCount);
            }
            CPlayer rookie = g.rookies[0];
            // The club's staff is drawn at random and may hold no scout; hire one then.
            CTeam t = g.NBATeams[g.MyTeam];
            if (!t.personal.Any(p => p != null && p.scout && p.tr_avaliable))
            {
                CPersonal s;
                // gen_vse(0) draws a new staff member, redrawn until the scout flag is set. The
                // scout then replaces personal[0].
                do { s = new CPersonal(); s.gen_vse(0); } while (!s.scout);
                s.myTeam = g.MyTeam;
                t.personal[0] = s;
            }
            CPersonal scout;
            using (var fs = new FormRookieScout(true))
            {
                fs.MyGame = g;
                // Load2 runs before the combo box selection and before MyScouts is read.
                fs.Load2();
                fs.comboBox1.SelectedIndex = 0;
                Assert.NotEmpty(fs.MyScouts);
                scout = fs.MyScouts[0];
                var item = (ToolStripMenuItem)fs.cms.Items[0];
                // scout_selected is called as the menu's ItemClicked handler would be. The first
                // menu item is the sender and its second drop-down item the clicked item. WithUser
                // answers any dialog it opens.
                WithUser(() => Call(fs, "scout_selected", item, new ToolStripItemClickedEventArgs(item.DropDownItems[1])));
            }
            Assert.Same(scout, rookie.scoutTarget);
            Assert.False(scout.tr_avaliable);
            // After_matchDay runs once per day, at most 14 times, stopping as soon as the target
            // is cleared.
            for (int day = 0; day < 14 && rookie.scoutTarget != null; day++)
                g.After_matchDay();
            Assert.Null(rookie.scoutTarget);
            Assert.True(scout.tr_avaliable);
            Assert.NotNull(rookie.sc_potenc);
            // The report comes as mail whose sender is the scout's full name followed by "
            // (scout)".
            Assert.Contains(scout.fullName() + " (scout)", g.mail_from);
        }
    }
}
