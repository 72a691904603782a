/*
 * Plays matches through CMyDoc and checks the bookkeeping around them: scores, box-score sums,
 * season lines, streaks, records, the live on-screen flow, the playoff bracket and the All-Star
 * game. Season picks the current year's CStats by its offset from a club's establish year or a
 * player's first_year, and Points sums st_points over the first twelve roster slots. Game sets
 * cur_day before taking a match of that day, and OnScreen gives play_game the list, labels and
 * buttons it writes to and calls Ochistka first, so a live test can then set action, quat or mt
 * and press OnButton itself.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TBM2010.Tests
{
    public class EngineTests
    {
        /// <summary>
        /// Stats arrays are indexed by seasons since the start year: a club established in 2000
        /// keeps its 2003 line at index 3.
        /// </summary>
        static CStats Season(CMyDoc g, CTeam t) { return t.team_stats[g.year - t.establish]; }
        static CStats Season(CMyDoc g, CPlayer p) { return p.player_stats[g.year - p.first_year]; }
        /// <summary>
        /// Take(12) counts only the first twelve roster slots, and null slots are skipped.
        /// </summary>
        static int Points(CTeam t) { return t.roster.Take(12).Where(p => p != null).Sum(p => p.st_points); }

        // a season game of two computer clubs (the user's new club has no players yet)
        static CMatch Game(CMyDoc g, int day)
        {
            g.cur_day = day;
            // Null slots in today_games are skipped, and a match with the user's club is never
            // chosen.
            return g.match_days[day].today_games.First(m => m != null && m.home_team != g.MyTeam && m.away_team != g.MyTeam);
        }

        [Fact]
        public void SimulatedMatchEndsWithAWinnerAndIsPostedOnce()
        {
            var g = TestGame.Create(headCoach: false);
            var m = Game(g, 1);
            g.play_game(m);
            CTeam home = g.NBATeams[m.home_team], away = g.NBATeams[m.away_team];
            CTeam win = m.home_points > m.away_points ? home : away, los = win == home ? away : home;
            // A finished match cannot end level.
            Assert.NotEqual(m.home_points, m.away_points);
            Assert.Equal(win.g_points, Points(win));
            // The home score must equal the sum of the home players' points in the box score.
            Assert.Equal(m.home_points, m.home_pl_points.Sum(b => b));
            // The mvp text ends with the winner's abbreviation in brackets, such as "(ABC)".
            Assert.EndsWith("(" + win.abbr + ")", m.mvp);
            Assert.False(g.EXIT);
            Assert.False(g.game_st);
            Assert.Equal(1, Season(g, win).wins);
            Assert.Equal(1, Season(g, los).loses);
            Assert.Equal(1, Season(g, win).games);
            Assert.Equal(1, Season(g, los).games);
            // g_points still holds the loser's total from this game, which becomes the winner's
            // points against.
            Assert.Equal(los.g_points, Season(g, win).s_points_ag);
            Assert.Equal(1, win.win_streak);
            Assert.Equal(1, los.lose_streak);
            Assert.Equal(1, win == home ? home.home_win : away.away_win);
            // the players' season lines add up to the club's, and feed the week and month
            var played = win.roster.Where(p => p != null && Season(g, p).games == 1).ToList();
            // At least five of the winner's players must have a game logged.
            Assert.True(played.Count >= 5);
            Assert.Equal(Season(g, win).points_season(), played.Sum(p => Season(g, p).points_season()));
            Assert.All(played, p => Assert.Equal(1, p.total_week_games));
            Assert.Equal(win.g_points, played.Sum(p => p.total_month_points));
            Assert.NotNull(g.RecSeasonGamePoints[0]);
            Assert.NotNull(g.plRecSeasonGamePoints[0]);

            // the next game of the day starts from a clean clock and is posted once too
            var m2 = g.match_days[1].today_games.Last(x => x != null && x.home_team != g.MyTeam && x.away_team != g.MyTeam);
            g.play_game(m2);
            Assert.Equal(1, Season(g, g.NBATeams[m2.home_team]).games);
            Assert.NotEqual(m2.home_points, m2.away_points);
        }

        // a match started live, with the controls play_game and OnButton drive on FormGame
        static void OnScreen(CMyDoc g, CMatch m)
        {
            g.ekran = new ListBox(); g.lbl = new Label(); g.lbl_shot = new Label();
            g.lbl_away_sch = new Label(); g.lbl_home_sch = new Label();
            g.but = new Button(); g.but_timeout = new Button(); g.but_subs = new Button(); g.but_strat = new Button();
            g.wait = 0;
            // Ochistka is called on the same match before play_game, in the order the live screen
            // needs.
            g.Ochistka(m);
            g.play_game(m);
        }

        [Fact]
        public void DunkFromThePostIsPlayedAndTheNextPressHasSomethingToDo()
        {
            var g = TestGame.Create(headCoach: false);
            var m = Game(g, 1);
            OnScreen(g, m);
            CTeam home = g.NBATeams[m.home_team], away = g.NBATeams[m.away_team];
            // what_do clears action 5 to 0, and the post move's dunk hands on to Shot
            g.action = 0;
            int lines = g.ekran.Items.Count;
            g.slam_dunk = true;
            g.Shot(home.C, away.C);
            // Shot consumes the slam_dunk flag, writes at least one line to ekran and leaves an
            // action for the next press.
            Assert.False(g.slam_dunk);
            Assert.True(g.ekran.Items.Count > lines);
            Assert.NotEqual(0, g.action);
        }

        [Fact]
        public void TieAfterFourQuartersIsPlayedOnInOvertimeOnScreen()
        {
            var g = TestGame.Create(headCoach: false);
            var m = Game(g, 1);
            OnScreen(g, m);
            CTeam home = g.NBATeams[m.home_team], away = g.NBATeams[m.away_team];
            // the fourth quarter ends on a tie
            g.quat = g.mt.quat = 4;
            g.mt.minute = g.mt.second = 0;
            home.g_points = away.g_points = 90;
            // With no time left in the fourth quarter and 90-90, End_game returns 1.
            Assert.Equal(1, g.End_game(home.PG));
            g.action = 6;
            // Pressing on with action 6 starts overtime: a fifth period of 5 minutes, a 24-second
            // shot clock, action 7, and team fouls reset to zero.
            g.OnButton(null, null);
            Assert.Equal(5, g.quat);
            Assert.Equal(5, g.mt.minute);
            Assert.Equal(24, g.mt.shot);
            Assert.False(g.mt.already_set);
            Assert.Equal(7, g.action);
            Assert.Equal("Overtime", g.but.Text);
            Assert.Equal(0, home.quat_fouls + away.quat_fouls);
            // pressed on to the final buzzer; an injured or fouled-out man is replaced, as the
            // user would on FormSubs
            for (int i = 0; i < 3000 && !g.EXIT; i++)
            {
                g.Substitude(home);
                g.Substitude(away);
                g.OnButton(null, null);
            }
            Assert.True(g.EXIT);
            Assert.True(m.overtimes >= 1);
            Assert.NotEqual(m.home_points, m.away_points);
            Assert.Equal(1, Season(g, home).games);
            // a press after the buzzer plays nothing more
            g.OnButton(null, null);
            Assert.Equal(1, Season(g, home).games);
        }

        [Fact]
        public void ShotClockRunningOutWithWholeMinutesLeftIsATurnover()
        {
            var g = TestGame.Create(headCoach: false);
            OnScreen(g, Game(g, 1));
            CPlayer pg = g.home_t.PG;
            int lost = pg.st_turnover;
            g.quat = g.mt.quat = 2;
            g.mt.minute = 5;
            g.mt.second = 0;
            g.mt.shot = 0;
            // Five whole minutes left in the second quarter with the shot clock at zero makes
            // End_game return 3 and charge one turnover to the player passed in.
            Assert.Equal(3, g.End_game(pg));
            Assert.Equal(lost + 1, pg.st_turnover);
        }

        [Fact]
        public void PlayoffSeriesMovesOnAtFourWinsUpToAChampion()
        {
            var g = TestGame.Create(headCoach: false);
            for (int d = 1; d <= 5; d++)
                foreach (var m in g.match_days[d].today_games.Where(m => m != null && m.home_team != g.MyTeam && m.away_team != g.MyTeam))
                {
                    g.cur_day = d;
                    g.play_game(m);
                }
            // Five days of computer-only games give the clubs some record before Pered_playoff
            // builds the bracket.
            g.Pered_playoff();
            var aw = g.awards[g.year - g.first];
            g.playOff_game = true;
            // the days as FormPlayOff plays them
            for (int d = 0; d < 46; d++)
            {
                // Playoff days start at cur_day 184, with day d of playoff_days played as 184 + d.
                g.cur_day = 184 + d;
                // Only matches whose away_points is still 0 are played, so a match already decided
                // is not played again; ToList takes a copy before play_game runs.
                foreach (var m in aw.playoff_days[d].today_games.Where(m => m != null && m.away_points == 0).ToList())
                    g.play_game(m);
                // round advances after days 11, 23 and 35, giving the first three rounds twelve
                // days each and the final the last ten of the 46.
                if (d == 11) aw.round = 2;
                if (d == 23) aw.round = 3;
                if (d == 35) aw.round = 4;
            }
            for (int k = 0; k < 4; k++)
            {
                // 1-8 winner in slot 0, 4-5 winner in slot 3 and so on
                CTeam a = aw.PlayOffRound1West[k], b = aw.PlayOffRound1West[7 - k];
                // playoffScore1 holds the round-one series wins, so one side has exactly 4 and the
                // other 0 to 3.
                int wa = Season(g, a).playoffScore1, wb = Season(g, b).playoffScore1;
                Assert.Equal(4, System.Math.Max(wa, wb));
                Assert.InRange(System.Math.Min(wa, wb), 0, 3);
                Assert.Same(wa == 4 ? a : b, aw.PlayOffRound2West[k]);
                // The ID array holds the same club's unic_num as the club array beside it.
                Assert.Equal(aw.PlayOffRound2West[k].unic_num, aw.PlayOffRound2West_ID[k]);
            }
            // The West finalist in slot 0 comes from round-two slots 0 or 3, the 1-8 and 4-5 side
            // of the bracket.
            Assert.Contains(aw.PlayOffRoundFWest[0], new[] { aw.PlayOffRound2West[0], aw.PlayOffRound2West[3] });
            Assert.Contains(aw.PlayOffRoundFinal[1], aw.PlayOffRoundFEast);
            Assert.NotEqual(50, aw.NBAChamp);
            CTeam champ = g.NBATeams[aw.NBAChamp];
            Assert.Contains(champ, aw.PlayOffRoundFinal);
            Assert.Equal(4, Season(g, champ).playoffScoreF);
            Assert.True(Season(g, champ).champion);
            Assert.EndsWith("(" + champ.abbr + ")", aw.fmvp);
            // The championship record stores the champion's full name.
            Assert.Equal(champ.fullName(), g.RecPlayOffChampionship[0].team);
        }

        [Fact]
        public void AllStarGameNamesItsMvpAndLeavesTheClubsAlone()
        {
            var g = TestGame.Create(headCoach: false);
            var m = Game(g, 1);
            // The flag turns an ordinary season match into the All-Star game.
            g.all_star_game = true;
            g.play_game(m);
            var aw = g.awards[g.year - g.first];
            CTeam win = g.NBATeams[m.home_points > m.away_points ? m.home_team : m.away_team];
            // Remove strips the last six characters of ASGmvp, a space, brackets and a
            // three-letter abbreviation, so "Name (ABC)" becomes "Name", the start of the match
            // mvp.
            Assert.StartsWith(aw.ASGmvp.Remove(aw.ASGmvp.Length - 6), m.mvp);
            Assert.EndsWith("(" + win.abbr + ")", aw.ASGmvp);
            Assert.Contains(win.roster, p => p != null && Season(g, p).all_s_mvp);
            for (int t = 0; t < g.kolvo_teams; t++)
            {
                Assert.Equal(0, Season(g, g.NBATeams[t]).games);
                // Neither club nor player season lines nor week totals change in the All-Star
                // game.
                Assert.All(g.NBATeams[t].roster.Where(p => p != null), p => Assert.Equal(0, Season(g, p).games + p.total_week_games));
            }
            Assert.NotNull(g.RecAllStarGamePoints[0]);
            // Only the All-Star record is written; the season game record stays empty.
            Assert.Null(g.RecSeasonGamePoints[0]);
        }
    }
}
