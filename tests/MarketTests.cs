/*
 * xUnit tests for the free-agent market, the staff pool, the transfer list and trades between
 * clubs. Each test builds a fresh game with TestGame.Create and then drives FormFA,
 * FormTransferList, TradePack or CMyDoc directly. Agent and Offer pick a free agent and give him a
 * pending user offer. Pack builds a two-club trade, and State snapshots a club as a string so a
 * refused trade can be checked by comparing before and after. The FormFA tests set MyGame and the
 * form's flags, then call Sort_FA and Load_FA, before settling any days with After.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TBM2010.Tests
{
    public class MarketTests
    {
        // A free agent who wants less than 1 M$, for an offer the rules accept.
        static CPlayer Agent(CMyDoc g)
        {
            // First throws if no agent in the pool meets all three conditions, so the test stops
            // here rather than failing later on a null player.
            return g.freeAgents.First(a => a != null && a.want_wage < 1 && a.bestPr_team == 50);
        }

        // The user's offer as FormFA.OfferLink.cs records it when the player will accept (ne_primet false).
        static void Offer(CMyDoc g, CPlayer a)
        {
            a.bestPr_wage = a.want_wage;
            a.bestPr_team = g.MyTeam;
            // Four days left matches the test below, which calls After three times expecting no
            // signing and a fourth time expecting one.
            a.days_left = 4;
            // The wage is booked as pending spending, and the signing test expects this booking to
            // be cleared to zero (to six decimals) once he signs.
            g.NBATeams[g.MyTeam].budget_plus += a.want_wage;
            a.ne_primet = false;
            a.predl_perc = a.want_percent;
            a.predl_years = a.want_years;
            a.predl_role = a.want_role;
        }

        [Fact]
        public void OfferThePlayerAcceptsSignsHimOnTheDayItIsSettled()
        {
            var g = TestGame.Create();
            using (var f = new FormFA(true))
            {
                f.MyGame = g;
                f.pres = false;
                f.season = true;
                g.Sort_FA();
                f.Load_FA();
                var a = Agent(g);
                Offer(g, a);
                var mine = g.NBATeams[g.MyTeam];
                // Days 1 to 3, so exactly three settlements run before the final one.
                for (int day = 1; day < 4; day++)
                {
                    f.After();
                    Assert.DoesNotContain(a, mine.roster);
                }
                f.After();
                Assert.Contains(a, mine.roster);
                Assert.DoesNotContain(a, g.freeAgents);
                // The contract takes its wage and length from the player's own ask, since Offer
                // copied that ask into the offer.
                Assert.Equal(a.want_wage, a.wage);
                Assert.Equal(a.want_years, a.years);
                Assert.Equal(0, mine.budget_plus, 6);
            }
        }

        [Fact]
        public void FreeAgentsListFollowsThePlayersNotTheStaff()
        {
            var g = TestGame.Create();
            // The only staff member carries the user's club as best offer, so a label of "offer"
            // shows the link text is decided by the player list and not by this entry.
            g.freePerconal = new CPersonal[] { new CPersonal { bestPr_team = g.MyTeam }, null };
            using (var f = new FormFA(true))
            {
                f.MyGame = g;
                f.season = true;
                g.Sort_FA();
                f.Load_FA();
                Assert.Equal("offer", f.Controls["linkLabel1"].Text);
            }
        }

        [Fact]
        public void ComputerClubReservingAnAgentInTheWindowBooksHisWage()
        {
            var g = TestGame.Create();
            using (var f = new FormFA(true))
            {
                f.MyGame = g;
                f.pres = true;
                f.days = 31;
                g.Sort_FA();
                f.Load_FA();
                // Fewer than 14 players leaves the computer club room on its roster; First throws
                // if every other club is fuller.
                int t = Enumerable.Range(0, g.kolvo_teams).First(i => i != g.MyTeam && g.NBATeams[i].kolvo_players() < 14);
                var a = Agent(g);
                a.bestPr_team = t;
                a.bestPr_wage = a.want_wage;
                // One day left, so a single After settles the reservation.
                a.days_left = 1;
                f.After();
                // The reserved agent is expected to be marked unavailable, with one incoming
                // player and his wage booked on the club.
                Assert.False(a.avaliable);
                Assert.Equal(1, g.NBATeams[t].player_plus);
                Assert.Equal(a.want_wage, g.NBATeams[t].budget_plus, 6);
            }
        }

        // Answers Yes to every message box the form opens while the timer runs.
        static Timer AnswerYes()
        {
            // This Timer ticks on the UI thread while a modal loop pumps messages. Each tick sets
            // Yes on the first modal form other than FormFA, which closes it with that result.
            var t = new Timer { Interval = 50 };
            t.Tick += (s, e) =>
            {
                foreach (Form m in Application.OpenForms)
                    if (m.Modal && !(m is FormFA)) { m.DialogResult = DialogResult.Yes; break; }
            };
            t.Start();
            return t;
        }

        [Fact]
        public void FreeAgentWeighsATwoYearOfferAgainstBothYearsOfHisAsk()
        {
            var g = TestGame.Create(president: false, manager: true, headCoach: true);
            using (var f = new FormFA(true))
            using (var yes = AnswerYes())
            {
                f.MyGame = g;
                f.pres = false;
                f.season = true;
                g.Sort_FA();
                f.Load_FA();
                f.Show();
                // one the user signs on the spot: under 1 M$, not valuable, no offer pending
                int row = Array.FindIndex(g.freeAgents, x => x != null && x.want_wage < 1 && !x.valuable && x.bestPr_team == 50);
                var a = g.freeAgents[row];
                // The ask is two years, so the offer below for two years with the asked percent
                // and role differs from the ask only in wage.
                a.want_years = 2;
                var grid = (DataGridView)f.Controls.Find("dataGridView1", true)[0];
                grid.CurrentCell = grid.Rows[row].Cells[1];
                var wage = (NumericUpDown)f.Controls.Find("numericUpDown1", true)[0];
                ((NumericUpDown)f.Controls.Find("numericUpDown2", true)[0]).Value = 2;
                ((NumericUpDown)f.Controls.Find("numericUpDown3", true)[0]).Value = a.want_percent;
                ((ComboBox)f.Controls.Find("comboBox1", true)[0]).SelectedIndex = a.want_role;
                // The click handler is not public, so it is reached by reflection and invoked with
                // a null sender and null arguments.
                var offer = typeof(FormFA).GetMethod("linkLabel1_LinkClicked", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                var mine = g.NBATeams[g.MyTeam];
                // An offer of half the asked wage is expected to be refused, leaving the roster
                // unchanged.
                wage.Value = (decimal)a.want_wage / 2;
                offer.Invoke(f, new object[] { null, null });
                Assert.DoesNotContain(a, mine.roster);
                // The full asked wage is expected to sign him for the two years offered.
                wage.Value = (decimal)a.want_wage;
                offer.Invoke(f, new object[] { null, null });
                Assert.Contains(a, mine.roster);
                Assert.Equal(2, a.years);
            }
        }

        [Fact]
        public void PlayerCountCountsPlayersNotPicks()
        {
            var g = TestGame.Create();
            // The proposing club is 0 and the answering club is 1.
            var tp = new TradePack { predl = 0, otvet = 1 };
            tp.AddPlayer("predl", g.NBATeams[0].roster[0]);
            tp.AddPlayer("predl", g.NBATeams[0].roster[1]);
            tp.AddPick("otvet", g.NBATeams[1].draftPicks.First(x => x != null));
            // The two players are counted, and the pick added for the other side does not count
            // toward its players.
            Assert.Equal(2, tp.PlayerCount("predl"));
            Assert.Equal(0, tp.PlayerCount("otvet"));
        }

        [Fact]
        public void StaffMemberAClubHasNoRoomForStaysInThePoolAndThePoolKeepsItsEnd()
        {
            var g = TestGame.Create();
            var full = g.NBATeams[0];
            // All ten staff slots of club 0 are filled, so the club has no room for another staff
            // member.
            for (int i = 0; i < 10; i++)
                if (full.personal[i] == null)
                    full.personal[i] = new CPersonal();
            // An ordinary staff member, not a head coach, manager or president, is picked so that
            // only the lack of room can stop the move.
            var pl = g.freePerconal.First(p => p != null && !p.headCoach && !p.manager && !p.president);
            int count = g.freePerconal.Count(p => p != null);
            g.PerstoTeam(pl, 0);
            Assert.Contains(pl, g.freePerconal);
            // Adding to the pool afterwards should grow it by exactly one and leave its last slot
            // null.
            g.add_to_FPerc(new CPersonal());
            Assert.Equal(count + 1, g.freePerconal.Count(p => p != null));
            Assert.Null(g.freePerconal[g.freePerconal.Length - 1]);
        }

        [Fact]
        public void TransferListEmptiedOnARefreshKeepsNoStaleRows()
        {
            var g = TestGame.Create();
            // Every transfer flag is cleared first, so exactly one player is listed.
            for (int t = 0; t < g.kolvo_teams; t++)
                foreach (var p in g.NBATeams[t].roster.Where(p => p != null))
                    p.transfer_list = false;
            var listed = g.NBATeams[0].roster[0];
            listed.transfer_list = true;
            using (var f = new FormTransferList(true))
            {
                f.MyGame = g;
                var fill = typeof(FormTransferList).GetMethod("Zapolnitel", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                var grid = (DataGridView)f.Controls.Find("dataGridView1", true)[0];
                fill.Invoke(f, null);
                Assert.Equal(1, grid.RowCount);
                listed.transfer_list = false;
                // Refilling after the last listed player is removed must leave no rows behind.
                fill.Invoke(f, null);
                Assert.Equal(0, grid.RowCount);
            }
        }

        // Two computer clubs, interest of each side computed as TradeDay does.
        static TradePack Pack(CMyDoc g, int p, int o, bool good)
        {
            // Both interest calculations run first, so each player's lastInteresForMe holds the
            // other club's view before the rosters are sorted by it.
            g.GiveForPlayerForTeam(p, g.NBATeams[o], true);
            g.GiveForPlayerForTeam(o, g.NBATeams[p], true);
            var tp = new TradePack { predl = p, otvet = o };
            var mine = g.NBATeams[p].roster.Where(x => x != null).OrderBy(x => x.lastInteresForMe[o]).ToList();
            var theirs = g.NBATeams[o].roster.Where(x => x != null).OrderBy(x => x.lastInteresForMe[p]).ToList();
            var pp = g.NBATeams[p].draftPicks.Where(x => x != null).OrderBy(g.DraftPickValue).ToList();
            var op = g.NBATeams[o].draftPicks.Where(x => x != null).OrderBy(g.DraftPickValue).ToList();
            // With good set, the proposer gives the player ranked last in its sorted list and the
            // answering club gives the one ranked first, and picks follow the same ends by
            // DraftPickValue; with good clear, every end is reversed.
            tp.AddPlayer("predl", good ? mine.Last() : mine.First());
            tp.AddPlayer("otvet", good ? theirs.First() : theirs.Last());
            tp.AddPick("predl", good ? pp.Last() : pp.First());
            tp.AddPick("otvet", good ? op.First() : op.Last());
            return tp;
        }

        static string State(CMyDoc g, int t)
        {
            var team = g.NBATeams[t];
            // Each player shows ID, then "!" when unavailable, then his inTrade flag; picks show
            // ID:inTrade, and the club budget follows.
            return string.Join(",", team.roster.Where(x => x != null).Select(x => x.ID + (x.avaliable ? "" : "!") + x.inTrade))
                + "|" + string.Join(",", team.draftPicks.Where(x => x != null).Select(x => x.ID + ":" + x.inTrade)) + "|" + team.budget;
        }

        [Fact]
        public void TradeBothSidesAcceptSwapsPlayersAndPicks()
        {
            var g = TestGame.Create();
            var tp = Pack(g, 0, 1, true);
            // A positive TrueInteres is the precondition for the answering club to accept.
            Assert.True(tp.TrueInteres() > 0);
            var given = tp.buffer_pl_predl[0]; var got = tp.buffer_pl_otvet[0];
            var pick1 = tp.buffer_pick_predl[0]; var pick2 = tp.buffer_pick_otvet[0];
            // The pack is queued on the answering club and settled by TradeProgresses.
            g.NBATeams[1].AddTP(tp);
            g.TradeProgresses(true, null);
            Assert.Contains(given, g.NBATeams[1].roster);
            Assert.DoesNotContain(given, g.NBATeams[0].roster);
            Assert.Contains(got, g.NBATeams[0].roster);
            Assert.DoesNotContain(got, g.NBATeams[1].roster);
            Assert.Contains(pick1, g.NBATeams[1].draftPicks);
            Assert.DoesNotContain(pick1, g.NBATeams[0].draftPicks);
            Assert.Contains(pick2, g.NBATeams[0].draftPicks);
            Assert.True(given.avaliable && got.avaliable);
            // Once settled, the pack's slot is expected to be emptied.
            Assert.Null(g.NBATeams[1].tradePacks[0]);
        }

        [Fact]
        public void RefusedTradeChangesNothing()
        {
            var g = TestGame.Create();
            string before0 = State(g, 0), before1 = State(g, 1);
            var tp = Pack(g, 0, 1, false);
            // Interest below -6 is the precondition for this trade to be refused, after which both
            // clubs must match their snapshots.
            Assert.True(tp.TrueInteres() < -6);
            g.NBATeams[1].AddTP(tp);
            g.TradeProgresses(true, null);
            Assert.Equal(before0, State(g, 0));
            Assert.Equal(before1, State(g, 1));
            Assert.Null(g.NBATeams[1].tradePacks[0]);
        }
    }
}
