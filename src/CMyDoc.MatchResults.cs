using System;

namespace TBM2010
{
	public partial class CMyDoc : IDisposable
	{
		/// <summary>
		/// Called when End_game returned 1 or 2. After the fourth period a strict leader ends the
		/// match: the result is posted once and EXIT stops the simulated loop and closes FormGame.
		/// Otherwise the next quarter (12 minutes) or overtime (5 minutes) starts: the loser of
		/// the opening jump (vbras) gets the ball in quarters 2 and 3, the winner in quarter 4,
		/// and every overtime starts with a jump ball (action 7 on screen).
		/// </summary>
		public void Next_quat()
		{
			// the 0:00 minute is credited once per period
			mt.already_set = false;
			if (quat >= 4 && home_t.g_points != away_t.g_points)
			{
				Itogi_matcha();
				EXIT = true;
				game_st = false;
				// OnButton does nothing on action 6 once the match has a winner
				if (ekran != null)
					action = 6;
				return;
			}
			quat++;
			mt.quat = quat;
			mt.minute = quat <= 4 ? 12 : 5;
			mt.second = 0;
			mt.shot = 24;
			home_t.quat_fouls = 0;
			away_t.quat_fouls = 0;
			if (!home_t.headCoach) Substitude(home_t);
			if (!away_t.headCoach) Substitude(away_t);
			string suf = "th";
			int n = quat > 4 ? quat - 4 : quat;
			if (n == 1) suf = "st";
			if (n == 2) suf = "nd";
			if (n == 3) suf = "rd";
			if (quat <= 4)
			{
				S(eng ? "The " + quat + suf + " quarter begins" : "Начинается " + quat + "-я четверть");
				// 0 means the home team won the opening jump
				bool home = (vbras == 0) == (quat == 4);
				if (ekran != null)
					action = home ? 2 : 1;
				else
					home_attack = home;
				return;
			}
			S(eng ? "The " + n + suf + " overtime begins. " + home_t.vbras.fullName() + " and " + away_t.vbras.fullName() + " on the jump ball"
				: "Начинается " + n + "-й овертайм. За спорный мяч борятся " + home_t.vbras.fullName() + " и " + away_t.vbras.fullName());
			if (ekran != null)
			{
				but.Text = eng ? "Overtime" : "Овертайм";
				action = 7;
			}
			else
			{
				home_attack = Sporny(home_t.vbras, away_t.vbras) == 0;
				S(eng ? "The referee throws the ball and it goes to the " + (home_attack ? home_t.name : away_t.name)
					: "Судья вбрасывает мяч в игру, и он достаётся " + (home_attack ? home_t.name : away_t.name));
			}
		}

		/// <summary>
		/// The same club keeps the ball after a stoppage (out of bounds, a non-shooting foul, a
		/// break that did not finish). Like full_attack, but without a new possession: the shot
		/// clock is left as the caller set it and there is no backcourt phase. The ball is passed
		/// in to the handler full_attack would pick, and what_do plays on.
		/// </summary>
		public void continue_attack(CTeam at_t, CTeam def_t)
		{
			int y;
			mt.valid = 0;
			aft_zaslon = false;
			passPost = 250;
			if (ekran != null)
			{
				but_subs.Enabled = false;
				but_timeout.Enabled = false;
				but_strat.Enabled = false;
				ekran.Items.Clear();
			}
			at_t.C.last_pass = null;
			at_t.PF.last_pass = null;
			at_t.SF.last_pass = null;
			at_t.SG.last_pass = null;
			at_t.PG.last_pass = null;
			at_t.C.in_da_zone = 0;
			at_t.PF.in_da_zone = 0;
			at_t.SF.in_da_zone = 0;
			at_t.SG.in_da_zone = 0;
			at_t.PG.in_da_zone = 0;
			// the same choice of ball handler as in full_attack
			int pg = at_t.PG.pass + at_t.PG.drib + at_t.PG.speed + rand.Next(41);
			int sg = at_t.SG.pass + at_t.SG.drib + at_t.SG.speed + rand.Next(50);
			int sf = at_t.SF.pass + at_t.SF.drib + at_t.SF.speed + rand.Next(60);
			int pf = at_t.PF.pass + at_t.PF.drib + at_t.PF.speed + rand.Next(70);
			if (pg >= sg && pg >= sf && pg >= pf)
				raz = at_t.PG;
			else if (sg >= sf && sg >= pf)
				raz = at_t.SG;
			else if (sf >= pf)
				raz = at_t.SF;
			else raz = at_t.PF;
			rasstanovka(at_t);
			play_schema = false;
			mt.validate(rand.Next(2) + 1);
			switch (rand.Next(3))
			{
				case 0: S(raz.fullName() + (!eng ? " получает мяч после вбрасывания" : " gets the ball after the inbound")); break;
				case 1: S((!eng ? "Мяч вводится в игру, и его получает " : "The ball is inbounded to ") + raz.fullName()); break;
				default: S(at_t.name + (!eng ? " продолжают атаку" : " continue the attack")); break;
			}
			y = End_game(raz);
			if (y == 3)
			{
				hrenvam = true;
			}
			else if (y > 0)
			{
				Next_quat();
				return;
			}
			else
			{
				what_do(raz, raz.pers_def);
				return;
			}
			// the shot clock ran out: the ball goes to the defending team, as in full_attack
			if (!at_t.headCoach)
				Substitude(at_t);
			if (!def_t.headCoach)
				Substitude(def_t);
			hrenvam = false;
			if (ekran != null)
			{
				but_subs.Enabled = true;
				but_timeout.Enabled = def_t.headCoach && def_t.g_timeouts > 0;
				action = def_t == home_t ? 2 : 1;
			}
			else
				home_attack = def_t == home_t;
		}

		/// <summary>
		/// The loose ball after a blocked shot that stayed in bounds. The block and the attempt are
		/// already counted by the caller; the ball is fought for like a rebound.
		/// </summary>
		public void Block(CTeam at_t, int pos)
		{
			switch (rand.Next(3))
			{
				case 0: S(eng ? "The ball bounces off the blocker's hand" : "Мяч отскакивает от руки блокирующего"); break;
				case 1: S(eng ? "The blocked ball is loose" : "После блок-шота мяч ничей"); break;
				default: S(eng ? "Both teams fight for the loose ball" : "Игроки обеих команд борются за отскочивший мяч"); break;
			}
			Rebound(at_t, pos);
		}

		/// <summary>
		/// A jump ball between a and b, decided by height, jump and chance. Returns 0 when a's side
		/// wins and 1 when b's does.
		/// </summary>
		public int Sporny(CPlayer a, CPlayer b)
		{
			int ra = int.Parse(a.rost()) + a.jump / 2 + rand.Next(30);
			int rb = int.Parse(b.rost()) + b.jump / 2 + rand.Next(30);
			if (ra >= rb)
				return 0;
			return 1;
		}

		// points, rebounds, assists, steals and blocks of the match
		private int Itog(CPlayer p)
		{
			return p.st_points + p.st_off_reb + p.st_def_reb + p.st_assist + p.st_steal + p.st_block;
		}

		// adds one match to a season (or, in the playoffs, playoff) stat line of a team or player
		private void Statistika(CStats s, int fgm, int fga, int n3m, int n3a, int ftm, int fta, int oreb, int dreb, int ast, int stl, int blk, int tov, int fls, int min)
		{
			if (!playOff_game)
			{
				s.games++;
				s.s_fg_made += fgm; s.s_fg_attem += fga; s.s_n3p_made += n3m; s.s_n3p_attem += n3a;
				s.s_ft_made += ftm; s.s_ft_attem += fta; s.s_off_reb += oreb; s.s_def_reb += dreb;
				s.s_assist += ast; s.s_steal += stl; s.s_block += blk; s.s_turnover += tov; s.s_fouls += fls; s.s_minutes += min;
			}
			else
			{
				s.p_games++;
				s.p_fg_made += fgm; s.p_fg_attem += fga; s.p_n3p_made += n3m; s.p_n3p_attem += n3a;
				s.p_ft_made += ftm; s.p_ft_attem += fta; s.p_off_reb += oreb; s.p_def_reb += dreb;
				s.p_assist += ast; s.p_steal += stl; s.p_block += blk; s.p_turnover += tov; s.p_fouls += fls; s.p_minutes += min;
			}
		}

		// a club's own best of one match
		private void Klub(ref int rec, int val)
		{
			if (val > rec) rec = val;
		}

		private void Klub(ref int rec, ref string who, int val, CPlayer p)
		{
			if (val > rec) { rec = val; who = p.fullName(); }
		}

		/// <summary>
		/// The per-game record tables of the kind of this match (season, playoff, All-Star, rookie
		/// game), team (pl false) or player, in the order of the values Rekordy passes.
		/// </summary>
		private CRecord[][] Tablicy(bool pl)
		{
			if (all_star_game)
				return pl ? new CRecord[][] { plRecAllStarGamePoints, plRecAllStarGameRebounds, plRecAllStarGameAssists, plRecAllStarGameSteals, plRecAllStarGameBlocks, plRecAllStarGameTurnovs, plRecAllStarGameFGm, plRecAllStarGameFGa, plRecAllStarGame3Pm, plRecAllStarGame3Pa, plRecAllStarGameFTm, plRecAllStarGameFTa, plRecAllStarGameOffRebs, plRecAllStarGameDefRebs, null }
					: new CRecord[][] { RecAllStarGamePoints, RecAllStarGameRebounds, RecAllStarGameAssists, RecAllStarGameSteals, RecAllStarGameBlocks, RecAllStarGameTurnovs, RecAllStarGameFGm, RecAllStarGameFGa, RecAllStarGame3Pm, RecAllStarGame3Pa, RecAllStarGameFTm, RecAllStarGameFTa, RecAllStarGameOffRebs, RecAllStarGameDefRebs, RecAllStarGamePointsAgainst };
			if (all_rookie_game)
				return pl ? new CRecord[][] { plRecRookieGamePoints, plRecRookieGameRebounds, plRecRookieGameAssists, plRecRookieGameSteals, plRecRookieGameBlocks, plRecRookieGameTurnovs, plRecRookieGameFGm, plRecRookieGameFGa, plRecRookieGame3Pm, plRecRookieGame3Pa, plRecRookieGameFTm, plRecRookieGameFTa, plRecRookieGameOffRebs, plRecRookieGameDefRebs, null }
					: new CRecord[][] { RecRookieGamePoints, RecRookieGameRebounds, RecRookieGameAssists, RecRookieGameSteals, RecRookieGameBlocks, RecRookieGameTurnovs, RecRookieGameFGm, RecRookieGameFGa, RecRookieGame3Pm, RecRookieGame3Pa, RecRookieGameFTm, RecRookieGameFTa, RecRookieGameOffRebs, RecRookieGameDefRebs, RecRookieGamePointsAgainst };
			if (playOff_game)
				return pl ? new CRecord[][] { plRecPlayOffGamePoints, plRecPlayOffGameRebounds, plRecPlayOffGameAssists, plRecPlayOffGameSteals, plRecPlayOffGameBlocks, plRecPlayOffGameTurnovs, plRecPlayOffGameFGm, plRecPlayOffGameFGa, plRecPlayOffGame3Pm, plRecPlayOffGame3Pa, plRecPlayOffGameFTm, plRecPlayOffGameFTa, plRecPlayOffGameOffRebs, plRecPlayOffGameDefRebs, null }
					: new CRecord[][] { RecPlayOffGamePoints, RecPlayOffGameRebounds, RecPlayOffGameAssists, RecPlayOffGameSteals, RecPlayOffGameBlocks, RecPlayOffGameTurnovs, RecPlayOffGameFGm, RecPlayOffGameFGa, RecPlayOffGame3Pm, RecPlayOffGame3Pa, RecPlayOffGameFTm, RecPlayOffGameFTa, RecPlayOffGameOffRebs, RecPlayOffGameDefRebs, RecPlayOffGamePointsAgainst };
			return pl ? new CRecord[][] { plRecSeasonGamePoints, plRecSeasonGameRebounds, plRecSeasonGameAssists, plRecSeasonGameSteals, plRecSeasonGameBlocks, plRecSeasonGameTurnovs, plRecSeasonGameFGm, plRecSeasonGameFGa, plRecSeasonGame3Pm, plRecSeasonGame3Pa, plRecSeasonGameFTm, plRecSeasonGameFTa, plRecSeasonGameOffRebs, plRecSeasonGameDefRebs, null }
				: new CRecord[][] { RecSeasonGamePoints, RecSeasonGameRebounds, RecSeasonGameAssists, RecSeasonGameSteals, RecSeasonGameBlocks, RecSeasonGameTurnovs, RecSeasonGameFGm, RecSeasonGameFGa, RecSeasonGame3Pm, RecSeasonGame3Pa, RecSeasonGameFTm, RecSeasonGameFTa, RecSeasonGameOffRebs, RecSeasonGameDefRebs, RecSeasonGamePointsAgainst };
		}

		// one team's and its players' values of this match into the record tables
		private void Rekordy(CTeam t, CTeam opp)
		{
			CRecord[][] ar = Tablicy(false);
			int[] v = { t.g_points, t.g_offReb + t.g_defReb, t.g_assists, t.g_steals, t.g_blocks, t.g_turnov, t.g_fgm, t.g_fga, t.g_3pm, t.g_3pa, t.g_ftm, t.g_fta, t.g_offReb, t.g_defReb };
			for (int k = 0; k < v.Length; k++)
				AddRecord(ar[k], v[k], null, t.fullName(), thisGame);
			// fewest points allowed
			AddRecordReverse(ar[14], opp.g_points, null, t.fullName(), thisGame);
			ar = Tablicy(true);
			for (int i = 0; i < 12; i++)
			{
				CPlayer p = t.roster[i];
				if (p == null) continue;
				v = new int[] { p.st_points, p.st_off_reb + p.st_def_reb, p.st_assist, p.st_steal, p.st_block, p.st_turnover, p.st_fg_made, p.st_fg_attem, p.st_n3p_made, p.st_n3p_attem, p.st_ft_made, p.st_ft_attem, p.st_off_reb, p.st_def_reb };
				for (int k = 0; k < v.Length; k++)
					AddRecord(ar[k], v[k], p.fullName(), t.fullName(), thisGame);
			}
		}

		/// <summary>
		/// Posts the finished match (thisGame, home_t against away_t): box score and MVP, record
		/// tables, and, for a club game, the clubs' records and season lines, the players' season,
		/// weekly and monthly totals, morale, win points and, in the playoffs, the series. An
		/// All-Star or rookie game only names its MVP in the season's awards.
		/// </summary>
		private void Itogi_matcha()
		{
			CMatch m = thisGame;
			CTeam win = home_t.g_points > away_t.g_points ? home_t : away_t;
			CTeam los = win == home_t ? away_t : home_t;
			m.home_name = home_t.fullName();
			m.away_name = away_t.fullName();
			m.overtimes = (byte)(quat - 4);
			m.home_points = (byte)home_t.g_points; m.away_points = (byte)away_t.g_points;
			m.home_rebs = (byte)(home_t.g_offReb + home_t.g_defReb); m.away_rebs = (byte)(away_t.g_offReb + away_t.g_defReb);
			m.home_off_r = (byte)home_t.g_offReb; m.away_off_r = (byte)away_t.g_offReb;
			m.home_def_r = (byte)home_t.g_defReb; m.away_def_r = (byte)away_t.g_defReb;
			m.home_assists = (byte)home_t.g_assists; m.away_assists = (byte)away_t.g_assists;
			m.home_steals = (byte)home_t.g_steals; m.away_steals = (byte)away_t.g_steals;
			m.home_blocks = (byte)home_t.g_blocks; m.away_blocks = (byte)away_t.g_blocks;
			m.home_fouls = (byte)home_t.g_fouls; m.away_fouls = (byte)away_t.g_fouls;
			m.home_turnov = (byte)home_t.g_turnov; m.away_turnov = (byte)away_t.g_turnov;
			m.home_fg_a = (byte)home_t.g_fga; m.away_fg_a = (byte)away_t.g_fga;
			m.home_fg_m = (byte)home_t.g_fgm; m.away_fg_m = (byte)away_t.g_fgm;
			m.home_n3p_a = (byte)home_t.g_3pa; m.away_n3p_a = (byte)away_t.g_3pa;
			m.home_n3p_m = (byte)home_t.g_3pm; m.away_n3p_m = (byte)away_t.g_3pm;
			m.home_ft_a = (byte)home_t.g_fta; m.away_ft_a = (byte)away_t.g_fta;
			m.home_ft_m = (byte)home_t.g_ftm; m.away_ft_m = (byte)away_t.g_ftm;
			CPlayer mvp = null;
			for (int i = 0; i < 12; i++)
			{
				CPlayer p = home_t.roster[i];
				if (p != null)
					m.Add_home(p.fullName(), p.position(), p.st_points, p.st_off_reb + p.st_def_reb, p.st_assist, p.st_steal, p.st_block, p.st_fouls, p.st_turnover, p.st_minutes,
						p.st_fg_attem, p.st_fg_made, p.st_ft_attem, p.st_ft_made, p.st_n3p_attem, p.st_n3p_made, p.st_def_reb, p.st_off_reb);
				p = away_t.roster[i];
				if (p != null)
					m.Add_away(p.fullName(), p.position(), p.st_points, p.st_off_reb + p.st_def_reb, p.st_assist, p.st_steal, p.st_block, p.st_fouls, p.st_turnover, p.st_minutes,
						p.st_fg_attem, p.st_fg_made, p.st_ft_attem, p.st_ft_made, p.st_n3p_attem, p.st_n3p_made, p.st_def_reb, p.st_off_reb);
				// the best line of the winning team
				p = win.roster[i];
				if (p != null && (mvp == null || Itog(p) > Itog(mvp)))
					mvp = p;
			}
			m.mvp = mvp.fullName() + " (" + win.abbr + ")";
			Rekordy(home_t, away_t);
			Rekordy(away_t, home_t);
			if (all_star_game || all_rookie_game)
			{
				// the MVP is named with his own club
				string abbr = win.abbr;
				for (int k = 0; k < kolvo_teams; k++)
					for (int j = 0; j < 15; j++)
						if (NBATeams[k].roster[j] == mvp) abbr = NBATeams[k].abbr;
				if (all_star_game)
				{
					awards[year - first].ASGmvp = mvp.fullName() + " (" + abbr + ")";
					mvp.player_stats[year - mvp.first_year].all_s_mvp = true;
				}
				else
				{
					awards[year - first].ROKmvp = mvp.fullName() + " (" + abbr + ")";
					mvp.player_stats[year - mvp.first_year].all_rok_mvp = true;
				}
				return;
			}
			for (int s = 0; s < 2; s++)
			{
				CTeam t = s == 0 ? home_t : away_t;
				CTeam opp = s == 0 ? away_t : home_t;
				CStats ts = t.team_stats[year - t.establish];
				Statistika(ts, t.g_fgm, t.g_fga, t.g_3pm, t.g_3pa, t.g_ftm, t.g_fta, t.g_offReb, t.g_defReb, t.g_assists, t.g_steals, t.g_blocks, t.g_turnov, t.g_fouls, 0);
				if (!playOff_game)
				{
					ts.s_points_ag += opp.g_points;
					if (t == win) { ts.wins++; t.win_streak++; t.lose_streak = 0; if (t == home_t) t.home_win++; else t.away_win++; }
					else { ts.loses++; t.lose_streak++; t.win_streak = 0; if (t == home_t) t.home_lose++; else t.away_lose++; }
					Klub(ref t.max_win_streak, t.win_streak);
					Klub(ref t.max_lose_streak, t.lose_streak);
					Klub(ref t.s_mp, t.g_points); Klub(ref t.s_mr, t.g_offReb + t.g_defReb); Klub(ref t.s_ma, t.g_assists); Klub(ref t.s_ms, t.g_steals); Klub(ref t.s_mb, t.g_blocks);
					Klub(ref t.s_mf, t.g_fouls); Klub(ref t.s_mt, t.g_turnov); Klub(ref t.s_mfgm, t.g_fgm); Klub(ref t.s_mfga, t.g_fga); Klub(ref t.s_m3m, t.g_3pm); Klub(ref t.s_m3a, t.g_3pa);
					Klub(ref t.s_mftm, t.g_ftm); Klub(ref t.s_mfta, t.g_fta); Klub(ref t.s_moffReb, t.g_offReb); Klub(ref t.s_mdefReb, t.g_defReb);
					if (opp.g_points < t.s_magainst) t.s_magainst = opp.g_points;
				}
				else
				{
					ts.p_points_ag += opp.g_points;
					if (t == win) ts.p_wins++; else ts.p_loses++;
					Klub(ref t.p_mp, t.g_points); Klub(ref t.p_mr, t.g_offReb + t.g_defReb); Klub(ref t.p_ma, t.g_assists); Klub(ref t.p_ms, t.g_steals); Klub(ref t.p_mb, t.g_blocks);
					Klub(ref t.p_mf, t.g_fouls); Klub(ref t.p_mt, t.g_turnov); Klub(ref t.p_mfgm, t.g_fgm); Klub(ref t.p_mfga, t.g_fga); Klub(ref t.p_m3m, t.g_3pm); Klub(ref t.p_m3a, t.g_3pa);
					Klub(ref t.p_mftm, t.g_ftm); Klub(ref t.p_mfta, t.g_fta); Klub(ref t.p_moffReb, t.g_offReb); Klub(ref t.p_mdefReb, t.g_defReb);
					if (opp.g_points < t.p_magainst) t.p_magainst = opp.g_points;
				}
				for (int i = 0; i < 12; i++)
				{
					CPlayer p = t.roster[i];
					// only those who took the floor played a game
					if (p == null || (p.st_minutes == 0 && !p.started && Itog(p) == 0)) continue;
					CStats ps = p.player_stats[year - p.first_year];
					Statistika(ps, p.st_fg_made, p.st_fg_attem, p.st_n3p_made, p.st_n3p_attem, p.st_ft_made, p.st_ft_attem, p.st_off_reb, p.st_def_reb, p.st_assist, p.st_steal, p.st_block, p.st_turnover, p.st_fouls, p.st_minutes);
					// categories with ten or more: points, rebounds, assists, steals, blocks
					int d = (p.st_points > 9 ? 1 : 0) + (p.st_off_reb + p.st_def_reb > 9 ? 1 : 0) + (p.st_assist > 9 ? 1 : 0) + (p.st_steal > 9 ? 1 : 0) + (p.st_block > 9 ? 1 : 0);
					bool eject = p.st_fouls > 5 || p.st_tec_foul > 1;
					if (!playOff_game)
					{
						if (d > 1) ps.s_doubl++;
						if (d > 2) ps.s_triple++;
						if (d > 3) ps.s_quad++;
						if (eject) ps.s_eject++;
						if (p == mvp) ps.s_pl_match++;
						// what a player off the bench gives counts towards the sixth man award
						if (!p.started) p.sixth_man += Itog(p);
						p.total_week_games++; p.total_week_points += p.st_points; p.total_week_rebs += p.st_off_reb + p.st_def_reb;
						p.total_week_ass += p.st_assist; p.total_week_steals += p.st_steal; p.total_week_blocks += p.st_block;
						p.total_month_games++; p.total_month_points += p.st_points; p.total_month_rebs += p.st_off_reb + p.st_def_reb;
						p.total_month_ass += p.st_assist; p.total_month_steals += p.st_steal; p.total_month_blocks += p.st_block;
						Klub(ref t.sp_mp, ref t.sp_mp_str, p.st_points, p); Klub(ref t.sp_mr, ref t.sp_mr_str, p.st_off_reb + p.st_def_reb, p);
						Klub(ref t.sp_ma, ref t.sp_ma_str, p.st_assist, p); Klub(ref t.sp_ms, ref t.sp_ms_str, p.st_steal, p); Klub(ref t.sp_mb, ref t.sp_mb_str, p.st_block, p);
						Klub(ref t.sp_mf, ref t.sp_mf_str, p.st_fouls, p); Klub(ref t.sp_mt, ref t.sp_mt_str, p.st_turnover, p); Klub(ref t.sp_mfgm, ref t.sp_mfgm_str, p.st_fg_made, p);
						Klub(ref t.sp_mfga, ref t.sp_mfga_str, p.st_fg_attem, p); Klub(ref t.sp_m3m, ref t.sp_m3m_str, p.st_n3p_made, p); Klub(ref t.sp_m3a, ref t.sp_m3a_str, p.st_n3p_attem, p);
						Klub(ref t.sp_mftm, ref t.sp_mftm_str, p.st_ft_made, p); Klub(ref t.sp_mfta, ref t.sp_mfta_str, p.st_ft_attem, p);
						Klub(ref t.sp_moffReb, ref t.sp_moffReb_str, p.st_off_reb, p); Klub(ref t.sp_mdefReb, ref t.sp_mdefReb_str, p.st_def_reb, p);
					}
					else
					{
						if (d > 1) ps.p_doubl++;
						if (d > 2) ps.p_triple++;
						if (d > 3) ps.p_quad++;
						if (eject) ps.p_eject++;
						if (p == mvp) ps.p_pl_match++;
						Klub(ref t.pp_mp, ref t.pp_mp_str, p.st_points, p); Klub(ref t.pp_mr, ref t.pp_mr_str, p.st_off_reb + p.st_def_reb, p);
						Klub(ref t.pp_ma, ref t.pp_ma_str, p.st_assist, p); Klub(ref t.pp_ms, ref t.pp_ms_str, p.st_steal, p); Klub(ref t.pp_mb, ref t.pp_mb_str, p.st_block, p);
						Klub(ref t.pp_mf, ref t.pp_mf_str, p.st_fouls, p); Klub(ref t.pp_mt, ref t.pp_mt_str, p.st_turnover, p); Klub(ref t.pp_mfgm, ref t.pp_mfgm_str, p.st_fg_made, p);
						Klub(ref t.pp_mfga, ref t.pp_mfga_str, p.st_fg_attem, p); Klub(ref t.pp_m3m, ref t.pp_m3m_str, p.st_n3p_made, p); Klub(ref t.pp_m3a, ref t.pp_m3a_str, p.st_n3p_attem, p);
						Klub(ref t.pp_mftm, ref t.pp_mftm_str, p.st_ft_made, p); Klub(ref t.pp_mfta, ref t.pp_mfta_str, p.st_ft_attem, p);
						Klub(ref t.pp_moffReb, ref t.pp_moffReb_str, p.st_off_reb, p); Klub(ref t.pp_mdefReb, ref t.pp_mdefReb_str, p.st_def_reb, p);
					}
				}
				t.Otnoshenie_posle_matcha();
			}
			// win points for Live Legends: 10 a season win, 20 a playoff win
			if (win.unic_num == MyTeam)
			{
				winPoints += playOff_game ? 20 : 10;
				points += playOff_game ? 20 : 10;
			}
			if (playOff_game)
				Seria(win);
		}

		/// <summary>
		/// The playoff series after a game won by win. need_to_win schedules one more game while
		/// the series is open; at four wins the winner takes his place in the next round's bracket
		/// (1-8 and 4-5 winners meet, as do 2-7 and 3-6), and the next series is scheduled as soon
		/// as both its clubs are known. The final's winner is the champion.
		/// </summary>
		private void Seria(CTeam win)
		{
			CAwards aw = awards[year - first];
			CStats ws = win.team_stats[year - win.establish];
			int score;
			if (aw.round == 1) score = ++ws.playoffScore1;
			else if (aw.round == 2) score = ++ws.playoffScore2;
			else if (aw.round == 3) score = ++ws.playoffScoreCF;
			else score = ++ws.playoffScoreF;
			aw.need_to_win(home_t, away_t, year);
			if (score < 4)
				return;
			bool west = win.WestConf();
			int k;
			if (aw.round == 1)
			{
				CTeam[] r2 = west ? aw.PlayOffRound2West : aw.PlayOffRound2East;
				k = Array.IndexOf(west ? aw.PlayOffRound1West : aw.PlayOffRound1East, win);
				if (k > 3) k = 7 - k;
				r2[k] = win;
				(west ? aw.PlayOffRound2West_ID : aw.PlayOffRound2East_ID)[k] = win.unic_num;
				if (r2[3 - k] != null)
					aw.Add_next_playOff_round(r2[Math.Min(k, 3 - k)], r2[Math.Max(k, 3 - k)], year);
			}
			else if (aw.round == 2)
			{
				CTeam[] rf = west ? aw.PlayOffRoundFWest : aw.PlayOffRoundFEast;
				k = Array.IndexOf(west ? aw.PlayOffRound2West : aw.PlayOffRound2East, win);
				k = (k == 0 || k == 3) ? 0 : 1;
				rf[k] = win;
				(west ? aw.PlayOffRoundFWest_ID : aw.PlayOffRoundFEast_ID)[k] = win.unic_num;
				if (rf[1 - k] != null)
					aw.Add_next_playOff_round(rf[0], rf[1], year);
			}
			else if (aw.round == 3)
			{
				k = west ? 0 : 1;
				aw.PlayOffRoundFinal[k] = win;
				aw.PlayOffRoundFinal_ID[k] = win.unic_num;
				if (aw.PlayOffRoundFinal[1 - k] != null)
					aw.Add_next_playOff_round(aw.PlayOffRoundFinal[0], aw.PlayOffRoundFinal[1], year);
			}
			else
			{
				aw.NBAChamp = win.unic_num;
				ws.champion = true;
				CPlayer f = null;
				for (int i = 0; i < 15; i++)
				{
					CPlayer p = win.roster[i];
					if (p == null) continue;
					p.player_stats[year - p.first_year].champion = true;
					if (f == null || p.player_stats[year - p.first_year].PlayOff_total() > f.player_stats[year - f.first_year].PlayOff_total())
						f = p;
				}
				aw.fmvp = f.fullName() + " (" + win.abbr + ")";
				f.player_stats[year - f.first_year].playOff_mvp = true;
				if (!eng)
					MessageAdd("Новости", "Руководство лиги", win.fullName() + " - чемпионы " + league_name + ". Самым ценным игроком финала назван " + f.fullName());
				else
					MessageAdd("News", "League board", "The " + win.fullName() + " are the " + league_name + " champions. The finals MVP is " + f.fullName());
				CalcRecordAfterPlayOff();
			}
		}
	}
}
