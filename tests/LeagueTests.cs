/*
 * Opens the mail, standings, leaders, awards and Hall of Fame forms on a CMyDoc whose data the
 * test has set, and compares what their grids, lists and labels show with the arrays the model
 * filled. Two tests use no form: they check MessageAdd's limit of 99 and the conference seeding
 * that Standings gives division leaders. Ctl finds a control by its type and position among a
 * form's direct children, so a change in the designer's order changes which control a test reads.
 * Rows reads one grid column as strings, and callers skip the grid's first row before comparing.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TBM2010.Tests
{
    // League and history screens: each opens on a game and shows what the model keeps.
    // They create forms: run under Xvfb.
    public class LeagueTests
    {
        static T Ctl<T>(Control f, int i) where T : Control
        {
            // ElementAt throws when the form has fewer than i + 1 direct children of that type.
            return f.Controls.OfType<T>().ElementAt(i);
        }

        static string[] Rows(DataGridView g, int col)
        {
            // The cast throws if a cell holds a value that is not a string; an empty cell gives
            // null.
            return g.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[col].Value).ToArray();
        }

        [Fact]
        public void MailBrowsesDeletesAndItsBoxesFilterMessageAdd()
        {
            CMyDoc g = TestGame.Create();
            g.eng = true;
            // Messages left by TestGame.Create are cleared so the counts below start from zero.
            g.MessageDeleteAll();
            g.MessageAdd("News", "Board", "first");
            g.MessageAdd("Trades", "Manager", "second");
            using (var f = new FormMail(true) { MyGame = g })
            {
                f.Show();
                TextBox text = Ctl<TextBox>(f, 0);
                // The form opens on the newest message, the second of two.
                Assert.Equal("second", text.Text);
                Assert.Equal("2 / 2", Ctl<Label>(f, 0).Text);
                Ctl<Button>(f, 0).PerformClick();   // previous
                Assert.Equal("first", text.Text);
                Assert.Equal("1 / 2", Ctl<Label>(f, 0).Text);

                // the Trades box (seventh) turns mail_trades off, and MessageAdd then drops trades
                CheckBox trades = Ctl<GroupBox>(f, 0).Controls.OfType<CheckBox>().ElementAt(6);
                Assert.Equal("Trades", trades.Text);
                Assert.True(trades.Checked);
                trades.Checked = false;
                // Unchecking the box writes straight through to g.mail_trades, and the third
                // message is then dropped, leaving the total at 2.
                Assert.False(g.mail_trades);
                g.MessageAdd("Trades", "Manager", "third");
                Assert.Equal(2, g.MessageTotal());

                Ctl<Button>(f, 2).PerformClick();   // delete "first": the next one is shown
                Assert.Equal(1, g.MessageTotal());
                Assert.Equal("second", text.Text);
                Ctl<Button>(f, 3).PerformClick();   // delete all
                Assert.Equal(0, g.MessageTotal());
                // With no messages left the text box is emptied.
                Assert.Equal("", text.Text);
            }
        }

        [Fact]
        public void StandingsListEveryClubInTheOrderStandingsGives()
        {
            CMyDoc g = TestGame.Create();
            for (int i = 0; i < g.kolvo_teams; i++)
            {
                CStats s = g.NBATeams[i].team_stats[g.year - g.NBATeams[i].establish];
                // Example: club 5 gets 35 % 30 = 5 wins and 25 losses, so every club plays 30
                // games with spread-out records.
                s.wins = (i * 7) % 30;
                s.loses = 30 - s.wins;
            }
            // Standings fills the conference, division and W-L arrays of this season's awards that
            // the form reads.
            g.Standings();
            CAwards aw = g.awards[g.year - g.first];
            using (var f = new FormStandings(true) { MyGame = g })
            {
                f.Show();
                DataGridView east = Ctl<DataGridView>(f, 0), west = Ctl<DataGridView>(f, 1);
                string[] e = aw.east_confer.Where(t => t != null).ToArray();
                string[] w = aw.west_confer.Where(t => t != null).ToArray();
                Assert.Equal(g.kolvo_teams, e.Length + w.Length);
                Assert.Equal(e, Rows(east, 1).Skip(1));
                Assert.Equal(w, Rows(west, 1).Skip(1));
                Assert.Equal(aw.east_confer_wins.Take(e.Length), Rows(east, 2).Skip(1));
                // Column 5 shows the away W-L string kept for each West club.
                Assert.Equal(aw.west_confer_away_wl.Take(w.Length), Rows(west, 5).Skip(1));

                Ctl<ComboBox>(f, 1).SelectedIndex = 1;   // divisions
                string[] atl = aw.div_atlantic.Where(t => t != null).ToArray();
                Assert.Equal(atl, Rows(east, 1).Skip(1).Take(atl.Length));
                // In the division view the East grid holds its clubs plus three more rows.
                Assert.Equal(e.Length + 3, east.Rows.Count);
            }
        }

        [Fact]
        public void MessageAddDropsTheOldestPastNinetyNineAndClosesGaps()
        {
            var g = new CMyDoc();
            g.eng = true;
            // A new CMyDoc is used, and mail_trades is turned on so the later Trades message is
            // kept.
            g.mail_trades = true;
            for (int i = 0; i < 100; i++)
                g.MessageAdd("News", "Board", "m" + i);
            // Adding 100 keeps 99: m0 is dropped, m1 moves to slot 0, m99 sits in slot 98 and
            // cur_message points at it.
            Assert.Equal(99, g.MessageTotal());
            Assert.Equal("m1", g.mail_text[0]);
            Assert.Equal("m99", g.mail_text[98]);
            Assert.Equal(98, g.cur_message);

            g.cur_message = 10;
            g.MessageDelete();
            Assert.Equal(98, g.MessageTotal());
            // After the delete there are 98 messages, so this add needs no drop: m12 moves down
            // into slot 10 and "new" fills slot 98.
            g.MessageAdd("Trades", "Manager", "new");
            // the gap at slot 10 (m11) is closed, the order kept, and the oldest stays
            Assert.False(g.MessageContains("m11"));
            Assert.Equal("m12", g.mail_text[10]);
            Assert.Equal("new", g.mail_text[98]);
            Assert.Equal("m1", g.mail_text[0]);
        }

        [Fact]
        public void DivisionLeadersTakeTheTopThreeSeedsOfTheirConference()
        {
            CMyDoc g = TestGame.Create();
            // The nth club of a division in NBATeams order.
            CTeam Lead(string div, int n) => g.NBATeams.Take(g.kolvo_teams).Where(t => t.division == div).ElementAt(n);
            for (int i = 0; i < g.kolvo_teams; i++)
            {
                CStats s = g.NBATeams[i].team_stats[g.year - g.NBATeams[i].establish];
                // Baseline wins equal the club index, so with fewer than 41 clubs none reaches the
                // 40 wins given to the Central leader.
                s.wins = i;
                s.loses = 82 - i;
            }
            CTeam a1 = Lead("Atlantic", 0), a2 = Lead("Atlantic", 1), s1 = Lead("Southeast", 0), c1 = Lead("Central", 0);
            int[] w = { 70, 69, 60, 40 };
            CTeam[] order = { a1, a2, s1, c1 };
            for (int i = 0; i < 4; i++)
            {
                CStats s = order[i].team_stats[g.year - order[i].establish];
                s.wins = w[i];
                s.loses = 82 - w[i];
            }
            g.Standings();
            // the Atlantic runner-up, second best in the league, is seeded after the three leaders
            Assert.Equal(new[] { a1, s1, c1, a2 }.Select(t => t.fullName()), g.awards[g.year - g.first].east_confer.Take(4));
            // Seed three's record is written as wins-losses, 40 and 82 - 40.
            Assert.Equal("40-42", g.awards[g.year - g.first].east_confer_wins[2]);
        }

        [Fact]
        public void LeadersShowTheListCalcLeadersFilled()
        {
            CMyDoc g = TestGame.Create();
            CPlayer p = g.NBATeams[0].roster[0];
            // 400 field goals made put this player at the top of the points totals, and 900 do the
            // same for club 1 among the clubs.
            p.player_stats[g.year - p.first_year].s_fg_made = 400;
            CTeam t = g.NBATeams[1];
            t.team_stats[g.year - t.establish].s_fg_made = 900;
            CAwards aw = g.awards[g.year - g.first];
            g.Calc_Leaders(aw, null);
            using (var f = new FormLeaders(true) { MyGame = g })
            {
                f.Show();
                ListBox list = Ctl<ListBox>(f, 0);
                // SelectedIndex 1 of the fourth combo picks totals, and the list then shows
                // lead_p_total_points.
                Ctl<ComboBox>(f, 3).SelectedIndex = 1;   // totals; the category stays Points
                Assert.Equal("Points", Ctl<ComboBox>(f, 4).Text);
                Assert.Equal("1. " + aw.lead_p_total_points[0], list.Items[0]);
                Assert.StartsWith("1. " + p.fullName(), (string)list.Items[0]);
                // Index 1 of the second combo switches the list to clubs.
                Ctl<ComboBox>(f, 1).SelectedIndex = 1;   // teams
                Assert.Equal("1. " + aw.lead_t_total_points[0], list.Items[0]);
                Assert.StartsWith("1. " + t.fullName(), (string)list.Items[0]);
                // ratings are kept per season, not as totals nor for the playoffs
                Assert.DoesNotContain("Overall rating", Ctl<ComboBox>(f, 4).Items.Cast<string>());
            }
        }

        [Fact]
        public void AwardsShowTheSeasonsWinnersWithTheirStatLines()
        {
            CMyDoc g = TestGame.Create();
            // a played season: every club and every rostered player with a full season's line
            for (int t = 0; t < g.kolvo_teams; t++)
            {
                CStats ts = g.NBATeams[t].team_stats[g.year - g.NBATeams[t].establish];
                // Wins run from 20 to 59, and every club plays 82 games.
                ts.wins = 20 + (t * 7) % 40;
                ts.loses = 82 - ts.wins;
                for (int k = 0; k < 15; k++)
                {
                    CPlayer p = g.NBATeams[t].roster[k];
                    if (p == null) continue;
                    CStats s = p.player_stats[g.year - p.first_year];
                    s.games = 82;
                    s.s_started = k < 5 ? 82 : 0;
                    // Each line varies with slot k and club t, so players differ in every
                    // category; attempts are twice the makes, a 50% shooting line for all.
                    s.s_minutes = 2000 + 31 * k + t;
                    s.s_fg_made = 300 + 13 * k + 7 * t;
                    s.s_fg_attem = 2 * s.s_fg_made;
                    s.s_def_reb = 200 + 3 * k + t;
                    s.s_assist = 100 + 5 * t + k;
                    s.s_steal = 50 + t + k;
                    s.s_block = 30 + 2 * t + k;
                    s.s_fouls = 150;
                    // Only slot 5 gets a nonzero sixth_man value, rising with the club index; club
                    // 0's is 0 like every other slot.
                    p.sixth_man = k == 5 ? t : 0;
                }
            }
            g.Season_Awards();
            CAwards aw = g.awards[g.year - g.first];
            using (var f = new FormAwards(g.league_name, true) { year = g.year, first = g.first, awards = g.awards, NBATeams = g.NBATeams })
            {
                f.Show();
                DataGridView grid = Ctl<DataGridView>(f, 0);
                Assert.Equal(aw.mvp, grid[1, 0].Value);
                Assert.Equal(aw.indivPoints[35], grid[4, 0].Value);
                Ctl<ComboBox>(f, 1).SelectedIndex = 1;   // All-League teams
                Assert.Equal(aw.allNBA1st, Rows(grid, 1).Skip(1).Take(5));
                Assert.Equal(aw.allrok2nd[4], grid[1, 41].Value);
                Assert.Equal(aw.indivPoints[34], grid[4, 41].Value);
            }
        }

        [Fact]
        public void HallOfFameListsTheInducteeWithHisTotals()
        {
            CMyDoc g = TestGame.Create();
            CPlayer p = g.NBATeams[0].roster[0];
            // 3000 field goals made give the 6000 points shown in the grid's total column.
            p.player_stats[g.year - p.first_year].s_fg_made = 3000;
            g.add_to_HF(0, 0);
            Assert.Equal(3, g.hallFame.Length);
            using (var f = new FormFames(true) { MyGame = g })
            {
                f.Show();
                DataGridView grid = Ctl<DataGridView>(f, 0);
                // The grid holds one row, for the one inductee.
                Assert.Equal(1, grid.Rows.Count);
                Assert.Equal(p.fullName(), grid[1, 0].Value);
                Assert.Equal("6000 (1)", grid[4, 0].Value);
                Assert.Equal(g.famesStats[0].bestTeam, grid[3, 0].Value);
            }
        }
    }
}
