/*
 * Exercises the club screens and in-game controls: FormTeam's roster grid, FormSubs substitutions
 * during a match, FormTactics plays, and reorder with an injured starter. StartGame sets up a live
 * match the way the game forms do before the first tick, and the substitution and tactics tests
 * build on it. Tactics and Back copy freq, tactic and otobr between the game and the form, so a
 * change reaches the game only once Back runs.
 */
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace TBM2010.Tests
{
    /// <summary>My club: roster screen, substitutions, tactics. Run under Xvfb (forms).</summary>
    public class TeamTests
    {
        static T Ctl<T>(object form, string name)
        {
            // Reads a field of any visibility by name and casts it, such as a designer control.
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(form);
        }

        // A match of two league clubs, set up as FormPlayOff and FormGame do before the first tick.
        static CMatch StartGame(CMyDoc g, CMatch m = null)
        {
            // With no match given, the first day-1 match between two league clubs is used, so the
            // user's club takes no part.
            if (m == null)
                foreach (CMatch x in g.match_days[1].today_games)
                    if (x != null && x.home_team != g.MyTeam && x.away_team != g.MyTeam) { m = x; break; }
            // The game is given new buttons, a list box and labels of its own before play_game
            // runs, with no form open.
            g.but = new Button(); g.but_timeout = new Button(); g.but_strat = new Button(); g.but_subs = new Button();
            g.ekran = new ListBox(); g.lbl = new Label(); g.lbl_shot = new Label(); g.lbl_away_sch = new Label(); g.lbl_home_sch = new Label();
            g.wait = 0;
            // Ochistka(m) comes before the strateg calls, which read home_t and away_t.
            g.Ochistka(m);
            g.home_t.strateg();
            g.away_t.strateg();
            g.play_game(m);
            return m;
        }

        [Fact]
        public void RosterScreenShowsEachChosenClubInItsSlots()
        {
            var g = TestGame.Create();
            using (var f = new FormTeam(true))
            {
                f.MyGame = g;
                // team is set both before and after Loading, so the value used afterwards is the
                // user's club whatever Loading leaves.
                f.team = g.MyTeam;
                f.Loading();
                f.team = g.MyTeam;
                f.comboBox_year.Text = g.year + "/" + (g.year + 1);
                f.comboBox_team.Text = g.NBATeams[g.MyTeam].fullName();
                var grid = Ctl<DataGridView>(f, "dataGridView1");
                // a league club, then the user's new club, which has no players and so no captain
                foreach (int t in new[] { 0, g.MyTeam })
                {
                    // Setting the combo box text is expected to refresh the grid. Each of the 15
                    // rows must match the roster slot of its index, with null for an empty slot.
                    f.comboBox_team.Text = g.NBATeams[t].fullName();
                    for (int i = 0; i < 15; i++)
                        Assert.Equal(g.NBATeams[t].roster[i]?.shortName(), (string)grid["name", i].Value);
                }
            }
        }

        [Fact]
        public void SubstitutionPutsTheBenchPlayerOnCourtAndSwapsStarters()
        {
            var g = TestGame.Create();
            StartGame(g);
            CTeam home = g.home_t;
            // Row 7 of the grid is expected to hold bench, home_subs[2]. The old centre, SF and PG
            // and their pers_def marks are kept for the swaps below.
            CPlayer c = home.C, bench = g.home_subs[2], cDef = home.C.pers_def;
            CPlayer sf = home.SF, pg = home.PG, sfDef = sf.pers_def, pgDef = pg.pers_def;
            using (var f = new FormSubs(true))
            {
                f.team = home;
                f.MyGame = g;
                f.Zapolnitel();
                f.Show();
                var grid = Ctl<DataGridView>(f, "dataGridView1");
                grid.CurrentCell = grid[0, 7];
                // The C menu item puts the selected player at centre. The bench player takes
                // home.C and the old centre's pers_def, and the old centre goes to slot 2 of the
                // bench in both home_subs and g.mt.
                Ctl<ToolStripMenuItem>(f, "toolStripMenuItem_C").PerformClick();
                Assert.Same(bench, home.C);
                Assert.Same(bench, g.mt.hoC);
                Assert.Same(c, g.home_subs[2]);
                Assert.Same(c, g.mt.ho_subs[2]);
                Assert.Same(cDef, bench.pers_def);
                Assert.Equal(bench.shortName(), grid[1, 0].Value);

                // Row 4 is expected to hold the point guard. Moving him to SF swaps the two
                // starters and their pers_def marks, while row 0 now shows the new centre.
                grid.CurrentCell = grid[0, 4];
                Ctl<ToolStripMenuItem>(f, "toolStripMenuItem_SF").PerformClick();
                Assert.Same(pg, home.SF);
                Assert.Same(sf, home.PG);
                Assert.Same(sf, g.mt.hoPG);
                Assert.Same(sfDef, pg.pers_def);
                Assert.Same(pgDef, sf.pers_def);
            }
        }

        [Fact]
        public void InjuredStarterRestedByReorderStaysInjured()
        {
            var g = TestGame.Create();
            CTeam team = g.NBATeams[0];
            CPlayer p = team.roster[0];
            p.injured = true;
            p.inj_days = 10;
            // An injured starter with 10 days out and stamina 600 goes through reorder, which must
            // leave injured set.
            p.stamina = 600;
            team.reorder();
            Assert.True(p.injured);
        }

        static FormTactics Tactics(CMyDoc g)
        {
            var f = new FormTactics(true);
            f.MyGame = g;
            // team gets five empty slots, and freq, tactic and otobr start from the game's values.
            f.team = new string[5];
            f.freq = g.freq;
            f.tactic = g.tactic;
            f.otobr = g.otobr;
            f.Show();
            return f;
        }

        static void Back(CMyDoc g, FormTactics f)
        {
            // Writes the form's values back to the game, then disposes the form.
            g.freq = f.freq;
            g.tactic = f.tactic;
            g.otobr = f.otobr;
            f.Dispose();
        }

        [Fact]
        public void ChosenPlayIsBuiltForTheEngineAndRebuiltForTheLineupInGame()
        {
            var g = TestGame.Create();
            CMatch m = null;
            foreach (CMatch x in g.match_days[1].today_games)
                if (x != null && x.home_team != g.MyTeam && x.away_team != g.MyTeam) { m = x; break; }
            // the user coaches the home club of that match
            g.MyTeam = m.home_team;
            g.NBATeams[m.home_team].headCoach = true;
            Assert.Null(g.to);

            var f = Tactics(g);
            // button1 applies the play at index 3, the frequency at index 4 and the long-shot
            // slider at 5. The slider value lands in the club's shot_long.
            Ctl<ListBox>(f, "listBox_tactic").SelectedIndex = 3;
            Ctl<ComboBox>(f, "comboBox_freq").SelectedIndex = 4;
            Ctl<TrackBar>(f, "trackBar_long").Value = 5;
            Ctl<Button>(f, "button1").PerformClick();
            Back(g, f);
            Assert.Equal(4, g.freq);
            Assert.Equal(3, g.tactic);
            Assert.Equal(3, g.to.tactic_num);
            Assert.Equal(5, g.NBATeams[m.home_team].shot_long);

            // tip-off: the engine fills the play with the starters (it reads to whenever freq != 0)
            StartGame(g, m);
            CTeam home = g.home_t;
            Assert.Equal(new[] { home.PG, home.SG, home.PF, home.C, home.SF }, g.to.order);

            // in the game, another play is filled at once for the players on court
            home.PG = home.roster[6];
            f = Tactics(g);
            Ctl<ListBox>(f, "listBox_tactic").SelectedIndex = 1;
            Ctl<Button>(f, "button1").PerformClick();
            Back(g, f);
            // Play 1 lists four entries with PG twice, so its order has four players.
            Assert.Equal(new[] { home.PG, home.SF, home.PG, home.C }, g.to.order);

            // Cancel changes nothing
            f = Tactics(g);
            Ctl<ListBox>(f, "listBox_tactic").SelectedIndex = 0;
            Ctl<ComboBox>(f, "comboBox_freq").SelectedIndex = 0;
            Ctl<TrackBar>(f, "trackBar_long").Value = 1;
            // button3 closes without applying. freq stays 4, tactic keeps play 1 from the second
            // window, and shot_long stays 5.
            Ctl<Button>(f, "button3").PerformClick();
            Back(g, f);
            Assert.Equal(4, g.freq);
            Assert.Equal(1, g.tactic);
            Assert.Equal(5, home.shot_long);
        }
    }
}
