/*
 * Resolves one shot attempt by at against def, picking a three-pointer branch, a mid-range branch
 * or an inside branch from at.cur_pos. Every branch first runs a ball-handling turnover roll and
 * then asks End_game for a state; only when that state is neither 3 nor positive does it roll for
 * a foul, block, contest or open look. The branch then picks an English or Russian text (by eng)
 * for S and updates the st_ and g_ box-score counters, the tr_ counters and the fastbreak
 * counters. Control leaves through Rebound, Block, FreeThr, Next_quat or continue_attack, or by
 * giving the ball to def's team through action and the buttons when ekran is set, or through
 * home_attack when it is not. The field hrenvam carries an End_game result of 3 to the end of the
 * method, where it shares that handoff with the turnover.
 */
using System;

namespace TBM2010
{

public partial class CMyDoc : IDisposable
{
  /// <summary>
  /// at is the shooter and def the defender; both need a valid myTeam index into NBATeams. A
  /// counted basket writes to at.pers_def and several turnover texts read it, so it must be
  /// non-null. at.last_pass may be null, and every use checks it first. def.rost() and at.rost()
  /// must return integer text, because int.Parse throws FormatException on anything else. The
  /// method returns nothing; its outcome is the state it leaves behind or the routine it hands
  /// control to.
  /// </summary>
  public void Shot(CPlayer at, CPlayer def)
  {
    // A dunk from the post (slam_dunk) is played as this shot, and the flag is cleared.
    if (slam_dunk)
      slam_dunk = false;
    {
      // Set only by the ball-handling roll below. While it is true none of the three shot branches
      // runs, and control falls through to the turnover block near the end of the method. It is a
      // local, so nothing carries over between calls.
      bool traveling = false;
      int turnoverFactor = 1;
      // turnoverFactor multiplies the bound of the turnover roll, so a larger factor makes a
      // turnover less likely. It becomes 2 when at is the same object as raz and at.st_turnover
      // has reached quat.
      if (at == raz && (int) at.st_turnover >= quat)
      {
        turnoverFactor = 2;
        // When raz.toManyPotters() also holds, the factor goes from 2 to 4, which halves the
        // turnover odds again.
        if (raz.toManyPotters())
          turnoverFactor = 4;
      }
      // Turnover when a roll in 0..drib·(80−amplua·10)·factor−1 falls below 110−drib. Example:
      // drib 70, amplua 2, factor 1 gives Next(4200) < 40, about 0.95%; with factor 4 it is
      // Next(16800) < 40, about 0.24%. With drib 0 the bound is 0, Next(0) returns 0 and every
      // call turns the ball over; with drib above 110 the threshold is negative and none do.
      // Random.Next rejects a negative bound, so drib·(80−amplua·10) must not be negative.
      if (this.rand.Next((int) at.drib * (80 - (int) at.amplua * 10) * turnoverFactor) < 110 - (int) at.drib)
      {
        // The turnover outranks everything else: no End_game call, no mt.validate and no shot
        // statistics happen on this path.
        traveling = true;
      }
      else if ((int) at.cur_pos == 1 || (int) at.cur_pos == 4 || (int) at.cur_pos == 5)
      {
        // Three-point branch, taken for cur_pos 1, 4 and 5. mt.validate receives 2 or 3 before
        // End_game is consulted, and the same pattern opens the other two branches.
        this.mt.validate(this.rand.Next(2) + 2);
        // The returned state has three uses here. A result of 3 sets hrenvam and skips the whole
        // shot, so the ball changes hands at the end of the method. Any other positive result
        // calls Next_quat and leaves. Zero or a negative result lets the shot go ahead.
        int gameState = this.End_game(at);
        if (gameState == 3)
        {
          // hrenvam is a field, not a local. It is cleared again only in the handoff block at the
          // end of the method, so that block must stay reachable from here.
          this.hrenvam = true;
        }
        else if (gameState > 0 && gameState != 3)
        {
          // Next_quat takes over and the method returns at once. No attempt, points or
          // substitutions are booked for at.
          this.Next_quat();
          return;
        }
        else
        {
          int line = this.rand.Next(5);
          if ((int) at.cur_pos == 1 && line == 0)
            this.S(at.fullName() + (this.eng ? " shoots a three-pointer from the top of the arc" : " выполняет 3-очковый бросок под прямым углом к щиту"));
          else if ((int) at.cur_pos == 1 && line == 1)
            this.S(at.fullName() + (this.eng ? " shoots a three-pointer" : " бросает 3-очковый с лицевой стороны"));
          else if ((int) at.cur_pos == 1 && line == 2)
            this.S(at.fullName() + (this.eng ? " prepares to shoot a three-pointer" : " готовится к 3-очковому броску"));
          else if ((int) at.cur_pos == 1 && line == 3)
            this.S(at.fullName() + (this.eng ? " makes a three-point shot from the top of the arc" : " выполняет 3-очковый бросок"));
          else if ((int) at.cur_pos == 1 && line == 4)
            this.S(at.fullName() + (this.eng ? " attempts a long-range shot from the line" : " выполняет дальний бросок из-за дуги"));
          else if ((int) at.cur_pos == 4 && line == 0)
            this.S(at.fullName() + (this.eng ? " shoots a three-pointer from the left wing" : " выполняет 3-очковый бросок с левого фланга"));
          else if ((int) at.cur_pos == 4 && line == 1)
            this.S(at.fullName() + (this.eng ? " attempts a three-pointer from the left corner" : " бросает 3-очковый с левой стороны от кольца"));
          else if ((int) at.cur_pos == 4 && line == 2)
            this.S(at.fullName() + (this.eng ? " attacks the basket from the three-point line" : " бросает 3-очковый под острым углом"));
          else if ((int) at.cur_pos == 4 && line == 3)
            this.S(at.fullName() + (this.eng ? " attempts a three-pointer from the left wing" : " выполняет 3-очковый с левого крыла"));
          else if ((int) at.cur_pos == 4 && line == 4)
            this.S(at.fullName() + (this.eng ? " shoots a three-pointer from the arc" : " атакует с левого фланга из-за дуги"));
          else if ((int) at.cur_pos == 5 && line == 0)
            this.S(at.fullName() + (this.eng ? " shoots a three-pointer from the right wing" : " выполняет 3-очковый бросок с правого фланга"));
          else if ((int) at.cur_pos == 5 && line == 1)
            this.S(at.fullName() + (this.eng ? " shoots a three-pointer from the right side" : " бросает 3-очковый с правой стороны"));
          else if ((int) at.cur_pos == 5 && line == 2)
            this.S(at.fullName() + (this.eng ? " attempts a long-range shot from the arc" : " бросает 3-очковый с правого крыла площадки"));
          else if ((int) at.cur_pos == 5 && line == 3)
            this.S(at.fullName() + (this.eng ? " attempts a three-pointer" : " бросает мяч из-за дуги с правого крыла"));
          else
            this.S(at.fullName() + (this.eng ? " attempts a three-point shot" : " бросает из-за дуги"));
          // cover starts as a plain roll. Below 5 (5% of calls) it means a shooting foul and the
          // defence formulas are skipped. Otherwise it is overwritten with def's coverage rating.
          int cover = this.rand.Next(100);
          // Stays 0 unless the attacking team has headCoach set and play_schema is on. When set,
          // it enters both the open-look gate and the make threshold below.
          int schemaBonus = 0;
          // Set either by the 5% roll or by blockLine 3 or 4 in the block branch. It is handled
          // once, after all the shot outcomes, where it ends in FreeThr.
          bool shootingFoul = false;
          if (cover < 5)
          {
            shootingFoul = true;
          }
          else
          {
            // The team's def_per chooses the defensive skill: above 3 uses defAw, exactly 3
            // averages defAw and posit, and lower values use posit. Each rating is scaled by
            // ustal/1000, with the multiply done before the divide. Example with def_per 4: defAw
            // 80, def jump 70, at jump 60, both ustal 1000, heights 200 and 195, avoid 70 gives
            // 80+70−60+5−Next(70), so cover lands in 26..95.
            if ((int) this.NBATeams[def.myTeam].def_per > 3)
              cover = (int) def.defAw * (int) def.ustal / 1000 + (int) def.jump * (int) def.ustal / 1000 - (int) at.jump * (int) at.ustal / 1000 + int.Parse(def.rost()) - int.Parse(at.rost()) - this.rand.Next((int) at.avoid * (int) at.ustal / 1000);
            else if ((int) this.NBATeams[def.myTeam].def_per == 3)
              cover = ((int) def.defAw * (int) def.ustal / 1000 + (int) def.posit * (int) def.ustal / 1000) / 2 + (int) def.jump * (int) def.ustal / 1000 - (int) at.jump * (int) at.ustal / 1000 + int.Parse(def.rost()) - int.Parse(at.rost()) - this.rand.Next((int) at.avoid * (int) at.ustal / 1000);
            else
              cover = (int) def.posit * (int) def.ustal / 1000 + (int) def.jump * (int) def.ustal / 1000 - (int) at.jump * (int) at.ustal / 1000 + int.Parse(def.rost()) - int.Parse(at.rost()) - this.rand.Next((int) at.avoid * (int) at.ustal / 1000);
            // An aggressive defender adds 0..aggr/5−1 to the coverage. With aggr below 5 the bound
            // is 0 and nothing is added.
            if (def.in_aggr == true)
              cover += this.rand.Next((int) def.aggr / 5);
            // stra_rep is indexed by tactic. Values under 10 give 5 points each, for example 4
            // gives 20, and 10 or more caps the bonus at 50.
            if (this.NBATeams[at.myTeam].headCoach && this.play_schema)
            {
              if ((int) this.stra_rep[(int) this.tactic] < 10)
                schemaBonus = (int) this.stra_rep[(int) this.tactic] * 5;
              else
                schemaBonus = 50;
            }
            // Open look when a roll beats cover plus schemaBonus. Example: cover 60, schemaBonus
            // 20 means Next(100) must exceed 80, which is 19 of 100 values. A cover of 100 or more
            // never gives an open look. Otherwise the shot goes to the contest-or-block roll
            // further down.
            if (this.rand.Next(100) > cover + schemaBonus)
            {
              // When the team's shot3 flag is set, 30..59 is taken off n3pts before it is scaled,
              // which lowers the make chance.
              int shot3Penalty = 0;
              if (this.NBATeams[at.myTeam].shot3 == true)
                shot3Penalty = this.rand.Next(30) + 30;
              int chance;
              // Example with no passer: ustal 1000 gives 10, plus 5, plus n3pts 80 × 30/100 = 24,
              // so chance is 39. With a passer whose pass is 80, 8 is added and the base is 7
              // instead of 5, giving 49. A shot3 penalty of 40 drops the no-passer figure to
              // 10+5+12 = 27.
              if (at.last_pass == null)
                chance = (int) at.ustal / 100 + 5 + ((int) at.n3pts - shot3Penalty) * 30 / 100;
              else
                chance = (int) at.last_pass.pass / 10 + 7 + (int) at.ustal / 100 + ((int) at.n3pts - shot3Penalty) * 30 / 100;
              // Next(100) ≤ chance − schemaBonus/3, so chance 39 with no bonus makes 40 of 100
              // rolls. A chance at or above 99 always scores, and one below 0 never does.
              if (this.rand.Next(100) <= chance - schemaBonus / 3)
              {
                // Picks one of eight success texts. This roll changes only the text, not the
                // outcome.
                switch (this.rand.Next(8))
                {
                  case 0:
                    this.S("" + (this.eng ? "The ball is in !" : "Мяч попадает в кольцо"));
                    break;
                  case 1:
                    this.S("" + (this.eng ? "Three-pointer is up and in !" : "Чистое попадание, мяч даже не задевает кольца"));
                    break;
                  case 2:
                    this.S("" + (this.eng ? "The ball rolls around and in !" : "Задевая кольцо, мяч всё-таки в него залетает"));
                    break;
                  case 3:
                    this.S("" + (this.eng ? "Accurate shot !" : "Бросок точен"));
                    break;
                  case 4:
                    this.S("" + (this.eng ? "The shot is good !" : "Точное попадание"));
                    break;
                  case 5:
                    this.S("" + (this.eng ? "Nothing but net !" : "Мяч попадает в цель, не задевая ничего, кроме сетки"));
                    break;
                  case 6:
                    this.S("" + (this.eng ? "In the basket !" : "Мяч в корзине"));
                    break;
                  case 7:
                    this.S("" + (this.eng ? "The basket is good !" : "Точно в цель"));
                    break;
                }
                // mt.shot is set to 24 at the end of every made or missed attempt in this method.
                // Blocks, fouls and goaltending do not set it.
                this.mt.shot = (short) 24;
                // Player and team counters move together: one attempt and one make for both field
                // goals and threes, 3 team points and 3 player points.
                at.st_fg_attem = (short) ((int) at.st_fg_attem + 1);
                at.st_fg_made = (short) ((int) at.st_fg_made + 1);
                at.st_n3p_attem = (short) ((int) at.st_n3p_attem + 1);
                at.st_n3p_made = (short) ((int) at.st_n3p_made + 1);
                this.NBATeams[at.myTeam].g_3pa = (short) ((int) this.NBATeams[at.myTeam].g_3pa + 1);
                this.NBATeams[at.myTeam].g_3pm = (short) ((int) this.NBATeams[at.myTeam].g_3pm + 1);
                this.NBATeams[at.myTeam].g_fga = (short) ((int) this.NBATeams[at.myTeam].g_fga + 1);
                this.NBATeams[at.myTeam].g_fgm = (short) ((int) this.NBATeams[at.myTeam].g_fgm + 1);
                this.NBATeams[at.myTeam].g_points = (short) ((int) this.NBATeams[at.myTeam].g_points + 3);
                at.st_points = (short) ((int) at.st_points + 3);
                // The points are charged to at.pers_def, the player assigned to at, which need not
                // be def.
                at.pers_def.propustil = (short) ((int) at.pers_def.propustil + 3);
                // The defenders' fastbreak counter is closed out when the shooters score. If it
                // beats the team's best (s_fastb in regular games, p_fastb in playoff games), the
                // best is raised and AddRecord logs it; in both cases the counter then drops to 0.
                // Example: fastbreak 9 against s_fastb 7 sets s_fastb to 9, logs 9, then resets
                // fastbreak.
                if ((int) this.NBATeams[def.myTeam].fastbreak > 0)
                {
                  // Regular-season records need a game that is not playoff, all-rookie or
                  // all-star. The else branch covers playoff games that are not all-rookie or
                  // all-star. In all-rookie and all-star games no record is kept, but the counter
                  // is still reset below.
                  if (!this.playOff_game && !this.all_rookie_game && !this.all_star_game)
                  {
                    if ((int) this.NBATeams[def.myTeam].s_fastb < (int) this.NBATeams[def.myTeam].fastbreak)
                    {
                      this.NBATeams[def.myTeam].s_fastb = this.NBATeams[def.myTeam].fastbreak;
                      this.AddRecord(this.RecSeasonGameFastbreak, (int)this.NBATeams[def.myTeam].fastbreak, (string)null, this.NBATeams[def.myTeam].fullName(), this.thisGame);
                    }
                  }
                  else if (!this.all_rookie_game && !this.all_star_game && (int) this.NBATeams[def.myTeam].p_fastb < (int) this.NBATeams[def.myTeam].fastbreak)
                  {
                    this.NBATeams[def.myTeam].p_fastb = this.NBATeams[def.myTeam].fastbreak;
                    this.AddRecord(this.RecPlayOffGameFastbreak, (int)this.NBATeams[def.myTeam].fastbreak, (string)null, this.NBATeams[def.myTeam].fullName(), this.thisGame);
                  }
                  this.NBATeams[def.myTeam].fastbreak = (short) 0;
                }
                // The scorers' counter grows by the points just scored. Together with the reset
                // above, it holds the points a team has piled up since the other side last scored
                // in this method.
                this.NBATeams[at.myTeam].fastbreak = (short) ((int) this.NBATeams[at.myTeam].fastbreak + 3);
                // tr_n3pts grows by 3 on a make and by 1 on a miss, so three-point practice counts
                // even when the shot fails.
                at.tr_n3pts = (short) ((int) at.tr_n3pts + 3);
                // With a passer set, the make counts as an assist in the team and player stats,
                // and the passer's tr_pass and tr_passCre each gain 1.
                if (at.last_pass != null)
                {
                  at.last_pass.tr_pass = (short) ((int) at.last_pass.tr_pass + 1);
                  at.last_pass.tr_passCre = (short) ((int) at.last_pass.tr_passCre + 1);
                  this.NBATeams[at.myTeam].g_assists = (short) ((int) this.NBATeams[at.myTeam].g_assists + 1);
                  at.last_pass.st_assist = (short) ((int) at.last_pass.st_assist + 1);
                }
                // mt.validate runs again only while mt.minute is positive, and End_game is asked
                // afresh because the basket may have changed the result.
                if ((int) this.mt.minute > 0)
                  this.mt.validate(this.rand.Next(2) + 2);
                // After a score, only a positive result other than 3 is handled specially. A 3
                // does not set hrenvam here; it takes the same handoff as 0.
                gameState = this.End_game(at);
                if (gameState > 0 && gameState != 3)
                {
                  this.Next_quat();
                  return;
                }
                else if (this.ekran != null)
                {
                  // The timeout button reflects def's team, the side about to get the ball. It is
                  // enabled only when that team has headCoach set and g_timeouts above 0.
                  if (this.NBATeams[def.myTeam].headCoach == true && (int) this.NBATeams[def.myTeam].g_timeouts > 0)
                    this.but_timeout.Enabled = true;
                  else
                    this.but_timeout.Enabled = false;
                  // action is 2 when the team getting the ball is home_t and 1 otherwise. Every
                  // handoff after a score, turnover or hrenvam uses this same pairing. The method
                  // then returns by reaching its end.
                  if (this.NBATeams[def.myTeam] == this.home_t)
                    this.action = 2;
                  else
                    this.action = 1;
                }
                else
                {
                  // Without ekran the handoff is recorded in home_attack instead: true when the
                  // defending, now attacking, team is home_t. The method returns at once so the
                  // end-of-method blocks are not run.
                  if (this.NBATeams[def.myTeam] == this.home_t)
                    this.home_attack = true;
                  else
                    this.home_attack = false;
                  return;
                }
              }
              else
              {
                // Eight miss texts, picked by a roll that does not affect the outcome.
                switch (this.rand.Next(8))
                {
                  case 0:
                    this.S("" + (this.eng ? "The shot is bad" : "Мяч не попадает в кольцо"));
                    break;
                  case 1:
                    this.S("" + (this.eng ? "The basket is no good" : "Мяч слегка задевает кольцо"));
                    break;
                  case 2:
                    this.S("" + (this.eng ? "Three-pointer is up and just out" : "Мяч ударяется о кольцо и отскакивает вверх"));
                    break;
                  case 3:
                    this.S("" + (this.eng ? "The ball rolls around and just out" : "Бросок неточен"));
                    break;
                  case 4:
                    this.S("" + (this.eng ? "Not the accurate shot" : "Мимо"));
                    break;
                  case 5:
                    this.S("" + (this.eng ? "Past" : "Неточный бросок"));
                    break;
                  case 6:
                    this.S("" + (this.eng ? "Missed" : "Промах"));
                    break;
                  case 7:
                    this.S("" + (this.eng ? "The shot is off target" : "Неточно"));
                    break;
                }
                // A miss books one field-goal attempt and one three-point attempt for both team
                // and player. tr_n3pts still gains 1.
                this.mt.shot = (short) 24;
                at.st_fg_attem = (short) ((int) at.st_fg_attem + 1);
                at.st_n3p_attem = (short) ((int) at.st_n3p_attem + 1);
                this.NBATeams[at.myTeam].g_3pa = (short) ((int) this.NBATeams[at.myTeam].g_3pa + 1);
                this.NBATeams[at.myTeam].g_fga = (short) ((int) this.NBATeams[at.myTeam].g_fga + 1);
                at.tr_n3pts = (short) ((int) at.tr_n3pts + 1);
                // After a miss, End_game state 3 sets hrenvam and leaves the ball to the
                // end-of-method handoff. Any other positive state goes to Next_quat. Otherwise
                // Rebound receives the shooting team and at's cur_pos.
                gameState = this.End_game(at);
                if (gameState == 3)
                {
                  this.hrenvam = true;
                }
                else if (gameState > 0)
                {
                  this.Next_quat();
                  return;
                }
                else
                {
                  this.Rebound(this.NBATeams[at.myTeam], at.cur_pos);
                  return;
                }
              }
            }
            else if (this.rand.Next((int) at.avoid + 175) >= (int) def.block + 30 - (int) def.jump / 5)
            {
              // Reached when the open-look gate failed. The shot is contested rather than blocked
              // when Next(avoid+175) ≥ block+30−jump/5. Example: avoid 60, block 70, def jump 60
              // means Next(235) ≥ 88, about 63%.
              int shot3Penalty = 0;
              if (this.NBATeams[at.myTeam].shot3 == true)
                shot3Penalty = this.rand.Next(30) + 30;
              // homeBonus of 5 for a home_t shooter only enters the formula used when there is no
              // passer.
              int homeBonus = 0;
              if (this.NBATeams[at.myTeam] == this.home_t)
                homeBonus = 5;
              int chance;
              // def's block rating, scaled by ustal/1000, is subtracted at random before the 30%
              // scaling. Example, home and no passer: ustal 1000, n3pts 80, block 70 gives
              // 5+10+(80−Next(71))·30/100, so chance ranges from 18 to 39.
              if (at.last_pass == null)
                chance = homeBonus + (int) at.ustal / 100 + (((int) at.n3pts - shot3Penalty - this.rand.Next((int) def.block * (int) def.ustal / 1000 + 1)) * 30 / 100);
              else
                chance = (int) at.last_pass.pass / 10 + 5 + (int) at.ustal / 100 + (((int) at.n3pts - shot3Penalty - this.rand.Next((int) def.block * (int) def.ustal / 1000 + 1)) * 30 / 100);
              // Here schemaBonus/2 is taken off, compared with schemaBonus/3 for the open shot.
              if (this.rand.Next(100) <= chance - schemaBonus / 2)
              {
                switch (this.rand.Next(8))
                {
                  case 0:
                    this.S("" + (this.eng ? "The ball is in !" : "Мяч попадает в кольцо"));
                    break;
                  case 1:
                    this.S("" + (this.eng ? "Three-pointer is up and in !" : "Чистое попадание, мяч даже не задевает кольца"));
                    break;
                  case 2:
                    this.S("" + (this.eng ? "The ball rolls around and in !" : "Задевая кольцо, мяч всё-таки в него залетает"));
                    break;
                  case 3:
                    this.S("" + (this.eng ? "Accurate shot !" : "Бросок точен"));
                    break;
                  case 4:
                    this.S("" + (this.eng ? "The shot is good !" : "Точное попадание"));
                    break;
                  case 5:
                    this.S("" + (this.eng ? "Nothing but net !" : "Мяч попадает в цель, не задевая ничего, кроме сетки"));
                    break;
                  case 6:
                    this.S("" + (this.eng ? "In the basket !" : "Мяч в корзине"));
                    break;
                  case 7:
                    this.S("" + (this.eng ? "The basket is good !" : "Точно в цель"));
                    break;
                }
                // The same bookkeeping as the open make: two field-goal and two three-point
                // counters, 3 points to team, player and at.pers_def, plus tr_n3pts +3.
                this.mt.shot = (short) 24;
                at.st_fg_attem = (short) ((int) at.st_fg_attem + 1);
                at.st_fg_made = (short) ((int) at.st_fg_made + 1);
                at.st_n3p_attem = (short) ((int) at.st_n3p_attem + 1);
                at.st_n3p_made = (short) ((int) at.st_n3p_made + 1);
                this.NBATeams[at.myTeam].g_3pa = (short) ((int) this.NBATeams[at.myTeam].g_3pa + 1);
                this.NBATeams[at.myTeam].g_3pm = (short) ((int) this.NBATeams[at.myTeam].g_3pm + 1);
                this.NBATeams[at.myTeam].g_fga = (short) ((int) this.NBATeams[at.myTeam].g_fga + 1);
                this.NBATeams[at.myTeam].g_fgm = (short) ((int) this.NBATeams[at.myTeam].g_fgm + 1);
                this.NBATeams[at.myTeam].g_points = (short) ((int) this.NBATeams[at.myTeam].g_points + 3);
                at.st_points = (short) ((int) at.st_points + 3);
                at.pers_def.propustil = (short) ((int) at.pers_def.propustil + 3);
                at.tr_n3pts = (short) ((int) at.tr_n3pts + 3);
                // Passer credit matches the open make: an assist in team and player stats, and +1
                // to tr_pass and tr_passCre.
                if (at.last_pass != null)
                {
                  at.last_pass.tr_pass = (short) ((int) at.last_pass.tr_pass + 1);
                  at.last_pass.tr_passCre = (short) ((int) at.last_pass.tr_passCre + 1);
                  this.NBATeams[at.myTeam].g_assists = (short) ((int) this.NBATeams[at.myTeam].g_assists + 1);
                  at.last_pass.st_assist = (short) ((int) at.last_pass.st_assist + 1);
                }
                // Same fastbreak record check and reset as after the open make, followed by +3 to
                // the scorers' counter.
                if ((int) this.NBATeams[def.myTeam].fastbreak > 0)
                {
                  if (!this.playOff_game && !this.all_rookie_game && !this.all_star_game)
                  {
                    if ((int) this.NBATeams[def.myTeam].s_fastb < (int) this.NBATeams[def.myTeam].fastbreak)
                    {
                      this.NBATeams[def.myTeam].s_fastb = this.NBATeams[def.myTeam].fastbreak;
                      this.AddRecord(this.RecSeasonGameFastbreak, (int)this.NBATeams[def.myTeam].fastbreak, (string)null, this.NBATeams[def.myTeam].fullName(), this.thisGame);
                    }
                  }
                  else if (!this.all_rookie_game && !this.all_star_game && (int) this.NBATeams[def.myTeam].p_fastb < (int) this.NBATeams[def.myTeam].fastbreak)
                  {
                    this.NBATeams[def.myTeam].p_fastb = this.NBATeams[def.myTeam].fastbreak;
                    this.AddRecord(this.RecPlayOffGameFastbreak, (int)this.NBATeams[def.myTeam].fastbreak, (string)null, this.NBATeams[def.myTeam].fullName(), this.thisGame);
                  }
                  this.NBATeams[def.myTeam].fastbreak = (short) 0;
                }
                this.NBATeams[at.myTeam].fastbreak = (short) ((int) this.NBATeams[at.myTeam].fastbreak + 3);
                // Clock and End_game follow-up identical to the open make, including the handoff
                // through action or home_attack.
                if ((int) this.mt.minute > 0)
                  this.mt.validate(this.rand.Next(2) + 2);
                gameState = this.End_game(at);
                if (gameState > 0 && gameState != 3)
                {
                  this.Next_quat();
                  return;
                }
                else if (this.ekran != null)
                {
                  if (this.NBATeams[def.myTeam].headCoach == true && (int) this.NBATeams[def.myTeam].g_timeouts > 0)
                    this.but_timeout.Enabled = true;
                  else
                    this.but_timeout.Enabled = false;
                  if (this.NBATeams[def.myTeam] == this.home_t)
                    this.action = 2;
                  else
                    this.action = 1;
                }
                else
                {
                  if (this.NBATeams[def.myTeam] == this.home_t)
                    this.home_attack = true;
                  else
                    this.home_attack = false;
                  return;
                }
              }
              else
              {
                // Miss texts for a contested three. They differ from the open-miss set only in the
                // last text.
                switch (this.rand.Next(8))
                {
                  case 0:
                    this.S("" + (this.eng ? "The shot is bad" : "Мяч не попадает в кольцо"));
                    break;
                  case 1:
                    this.S("" + (this.eng ? "The basket is no good" : "Мяч слегка задевает кольцо"));
                    break;
                  case 2:
                    this.S("" + (this.eng ? "Three-pointer is up and just out" : "Мяч ударяется о кольцо и отскакивает вверх"));
                    break;
                  case 3:
                    this.S("" + (this.eng ? "The ball rolls around and just out" : "Бросок неточен"));
                    break;
                  case 4:
                    this.S("" + (this.eng ? "Not the accurate shot" : "Мимо"));
                    break;
                  case 5:
                    this.S("" + (this.eng ? "Past" : "Неточный бросок"));
                    break;
                  case 6:
                    this.S("" + (this.eng ? "Missed" : "Промах"));
                    break;
                  case 7:
                    this.S("" + (this.eng ? "The shot is missed" : "Неточно"));
                    break;
                }
                // Contested miss counters match the open miss: attempts only, and tr_n3pts +1.
                this.mt.shot = (short) 24;
                at.st_fg_attem = (short) ((int) at.st_fg_attem + 1);
                at.st_n3p_attem = (short) ((int) at.st_n3p_attem + 1);
                this.NBATeams[at.myTeam].g_3pa = (short) ((int) this.NBATeams[at.myTeam].g_3pa + 1);
                this.NBATeams[at.myTeam].g_fga = (short) ((int) this.NBATeams[at.myTeam].g_fga + 1);
                at.tr_n3pts = (short) ((int) at.tr_n3pts + 1);
                // State 3 leaves the ball to the end-of-method handoff, other positive states call
                // Next_quat, and anything else goes to Rebound.
                gameState = this.End_game(at);
                if (gameState == 3)
                {
                  this.hrenvam = true;
                }
                else if (gameState > 0 && gameState != 3)
                {
                  this.Next_quat();
                  return;
                }
                else
                {
                  this.Rebound(this.NBATeams[at.myTeam], at.cur_pos);
                  return;
                }
              }
            }
            else
            {
              // Block branch. mt.validate gets 1 or 2 here, one less than on the shot paths.
              // blockLine (0..5) picks both the text and what happens next.
              this.mt.validate(this.rand.Next(2) + 1);
              int blockLine = this.rand.Next(6);
              // Cases 0–2 are blocks that stay in play and end in Block. Cases 3 and 4 become a
              // shooting foul with no text here. Case 5 is a block out of bounds. So a third of
              // blocked-looking shots turn into fouls.
              switch (blockLine)
              {
                case 0:
                  this.S(def.fullName() + (this.eng ? " blocks the shot made by " : " накрывает бросок ") + at.fullName());
                  break;
                case 1:
                  this.S(string.Concat(new string[4]
                  {
                    def.fullName(),
                    this.eng ? " aggressively defends against " : " не оставляет шансов ",
                    at.fullName(),
                    this.eng ? " and blocks his shot" : ", накрывая его бросок"
                  }));
                  break;
                case 2:
                  this.S(def.fullName() + (this.eng ? " touches the ball and changes its trajectory" : " задевает мяч, меняя его траекторию"));
                  break;
                case 3:
                case 4:
                  // No text is sent for cases 3 and 4; the foul text comes from the shootingFoul
                  // handling below.
                  shootingFoul = true;
                  break;
                case 5:
                  this.S(def.fullName() + (this.eng ? " blocks the shot made by " : " блокирует бросок ") + at.fullName() + (this.eng ? " and the ball flies out of bounds" : ", и мяч улетает в аут"));
                  break;
              }
              // Out-of-bounds block: the attempt and the block are both booked, def gains tr_block
              // +5 and tr_defAw +2, and at gains tr_n3pts +1.
              if (blockLine == 5)
              {
                this.NBATeams[at.myTeam].g_fga = (short) ((int) this.NBATeams[at.myTeam].g_fga + 1);
                this.NBATeams[at.myTeam].g_3pa = (short) ((int) this.NBATeams[at.myTeam].g_3pa + 1);
                at.st_fg_attem = (short) ((int) at.st_fg_attem + 1);
                at.st_n3p_attem = (short) ((int) at.st_n3p_attem + 1);
                def.st_block = (short) ((int) def.st_block + 1);
                this.NBATeams[def.myTeam].g_blocks = (short) ((int) this.NBATeams[def.myTeam].g_blocks + 1);
                at.tr_n3pts = (short) ((int) at.tr_n3pts + 1);
                def.tr_block = (short) ((int) def.tr_block + 5);
                def.tr_defAw = (short) ((int) def.tr_defAw + 2);
                // With ekran set, the substitution button is enabled because the ball is dead.
                if (this.ekran != null)
                  this.but_subs.Enabled = true;
                if (this.ekran != null)
                {
                  // Here the timeout button follows at's team, which keeps the ball, unlike the
                  // score handoffs that follow def's team.
                  if (this.NBATeams[at.myTeam].headCoach && (int) this.NBATeams[at.myTeam].g_timeouts > 0)
                    this.but_timeout.Enabled = true;
                  else
                    this.but_timeout.Enabled = false;
                  // Substitude runs for at's team when it lacks headCoach; otherwise it runs for
                  // def's team.
                  if (!this.NBATeams[at.myTeam].headCoach)
                    this.Substitude(this.NBATeams[at.myTeam]);
                  else
                    this.Substitude(this.NBATeams[def.myTeam]);
                  // action is 3 when def's team is home_t and 4 otherwise. The method then ends,
                  // because shootingFoul is false and no later block applies.
                  if (this.NBATeams[def.myTeam] == this.home_t)
                    this.action = 3;
                  else
                    this.action = 4;
                }
                else
                {
                  // Without ekran, continue_attack receives the shooting team first and the
                  // defenders second, and the method returns.
                  this.continue_attack(this.NBATeams[at.myTeam], this.NBATeams[def.myTeam]);
                  return;
                }
              }
              else if (!shootingFoul)
              {
                // Blocks kept in play (cases 0–2) book the same counters as case 5. Block then
                // receives the shooting team and at's cur_pos and takes over the possession.
                this.NBATeams[at.myTeam].g_fga = (short) ((int) this.NBATeams[at.myTeam].g_fga + 1);
                this.NBATeams[at.myTeam].g_3pa = (short) ((int) this.NBATeams[at.myTeam].g_3pa + 1);
                at.st_fg_attem = (short) ((int) at.st_fg_attem + 1);
                at.st_n3p_attem = (short) ((int) at.st_n3p_attem + 1);
                def.st_block = (short) ((int) def.st_block + 1);
                this.NBATeams[def.myTeam].g_blocks = (short) ((int) this.NBATeams[def.myTeam].g_blocks + 1);
                def.tr_block = (short) ((int) def.tr_block + 5);
                at.tr_n3pts = (short) ((int) at.tr_n3pts + 1);
                def.tr_defAw = (short) ((int) def.tr_defAw + 2);
                this.Block(this.NBATeams[at.myTeam], at.cur_pos);
                return;
              }
            }
          }
          // Reached from the 5% foul roll or from blockLine 3 or 4. Decides between an and-one
          // three and a missed three with free throws.
          if (shootingFoul)
          {
            // Example: ustal 1000, n3pts 80, block 50 gives 10+(16−Next(51))·35/100. A block roll
            // of 0 gives 15. A roll of 50 gives 10+(−1190/100), and C# truncates that to −11, so
            // the total is −1 and no roll can pass. The and-one chance therefore runs from 0 to
            // about 16%.
            int andOneChance = (int) at.ustal / 100 + ((int) at.n3pts / 5 - this.rand.Next((int) def.block + 1)) * 35 / 100;
            if (this.rand.Next(100) <= andOneChance)
            {
              // The made foul shot scores 3 plus whatever FreeThr(at, 1, false) adds. The
              // defenders' fastbreak is closed out first, as after any basket.
              this.S(def.fullName() + (this.eng ? " fouls on the shot but " : " нарушает правила при броске, но ") + at.fullName() + (this.eng ? ", however, sends the ball into the basket" : " всё-таки забрасывает мяч в корзину"));
              if ((int) this.NBATeams[def.myTeam].fastbreak > 0)
              {
                if (!this.playOff_game && !this.all_rookie_game && !this.all_star_game)
                {
                  if ((int) this.NBATeams[def.myTeam].s_fastb < (int) this.NBATeams[def.myTeam].fastbreak)
                  {
                    this.NBATeams[def.myTeam].s_fastb = this.NBATeams[def.myTeam].fastbreak;
                    this.AddRecord(this.RecSeasonGameFastbreak, (int)this.NBATeams[def.myTeam].fastbreak, (string)null, this.NBATeams[def.myTeam].fullName(), this.thisGame);
                  }
                }
                else if (!this.all_rookie_game && !this.all_star_game && (int) this.NBATeams[def.myTeam].p_fastb < (int) this.NBATeams[def.myTeam].fastbreak)
                {
                  this.NBATeams[def.myTeam].p_fastb = this.NBATeams[def.myTeam].fastbreak;
                  this.AddRecord(this.RecPlayOffGameFastbreak, (int)this.NBATeams[def.myTeam].fastbreak, (string)null, this.NBATeams[def.myTeam].fullName(), this.thisGame);
                }
                this.NBATeams[def.myTeam].fastbreak = (short) 0;
              }
              // The scorers' fastbreak grows by 3 for the field goal alone.
              this.NBATeams[at.myTeam].fastbreak = (short) ((int) this.NBATeams[at.myTeam].fastbreak + 3);
              at.st_fg_attem = (short) ((int) at.st_fg_attem + 1);
              at.st_fg_made = (short) ((int) at.st_fg_made + 1);
              at.st_n3p_attem = (short) ((int) at.st_n3p_attem + 1);
              at.st_n3p_made = (short) ((int) at.st_n3p_made + 1);
              this.NBATeams[at.myTeam].g_3pa = (short) ((int) this.NBATeams[at.myTeam].g_3pa + 1);
              this.NBATeams[at.myTeam].g_3pm = (short) ((int) this.NBATeams[at.myTeam].g_3pm + 1);
              this.NBATeams[at.myTeam].g_fga = (short) ((int) this.NBATeams[at.myTeam].g_fga + 1);
              this.NBATeams[at.myTeam].g_fgm = (short) ((int) this.NBATeams[at.myTeam].g_fgm + 1);
              this.NBATeams[at.myTeam].g_points = (short) ((int) this.NBATeams[at.myTeam].g_points + 3);
              at.st_points = (short) ((int) at.st_points + 3);
              at.pers_def.propustil = (short) ((int) at.pers_def.propustil + 3);
              // A shooting foul raises g_fouls and quat_fouls for the team and st_fouls for def.
              // On this path def also gains tr_block +1.
              this.NBATeams[def.myTeam].g_fouls = (short) ((int) this.NBATeams[def.myTeam].g_fouls + 1);
              this.NBATeams[def.myTeam].quat_fouls = (short) ((int) this.NBATeams[def.myTeam].quat_fouls + 1);
              def.st_fouls = (short) ((int) def.st_fouls + 1);
              def.tr_block = (short) ((int) def.tr_block + 1);
              at.tr_n3pts = (short) ((int) at.tr_n3pts + 3);
              // (7−amplua)/2 with integer division: amplua 1 adds 3, amplua 4 adds 1, amplua 6 or
              // 7 adds 0.
              def.tr_aggr = (short) ((int) def.tr_aggr + (7 - (int) def.amplua) / 2);
              // The passer gains tr_pass and tr_passCre here.
              if (at.last_pass != null)
              {
                at.last_pass.tr_pass = (short) ((int) at.last_pass.tr_pass + 1);
                at.last_pass.tr_passCre = (short) ((int) at.last_pass.tr_passCre + 1);
              }
              // prov_pers_foul(def) runs after def.st_fouls has been raised and before FreeThr.
              // Every foul path in this method uses that order.
              this.prov_pers_foul(def);
              this.FreeThr(at, 1, false);
              return;
            }
            // Missed foul shot: no field-goal attempt is booked. The foul counters move as above
            // and FreeThr receives 3.
            this.S(def.fullName() + (this.eng ? " tries to block the shot but fouls" : " пытается накрыть бросок, но нарушает правила"));
            this.NBATeams[def.myTeam].g_fouls = (short) ((int) this.NBATeams[def.myTeam].g_fouls + 1);
            this.NBATeams[def.myTeam].quat_fouls = (short) ((int) this.NBATeams[def.myTeam].quat_fouls + 1);
            def.st_fouls = (short) ((int) def.st_fouls + 1);
            def.tr_aggr = (short) ((int) def.tr_aggr + (7 - (int) def.amplua) / 2);
            this.prov_pers_foul(def);
            this.FreeThr(at, 3, false);
            return;
          }
        }
      }
      else if ((int) at.cur_pos == 9 || (int) at.cur_pos == 8 || (int) at.cur_pos == 2)
      {
        // Mid-range branch, taken for cur_pos 9, 8 and 2. It opens with the same clock step and
        // End_game check as the three-point branch.
        this.mt.validate(this.rand.Next(2) + 2);
        int gameState = this.End_game(at);
        if (gameState == 3)
        {
          this.hrenvam = true;
        }
        else if (gameState > 0 && gameState != 3)
        {
          this.Next_quat();
          return;
        }
        else
        {
          // Three outcome flags. fouled leads to FreeThr, blocked leads to a block, contested to a
          // contested jumper, and all three false to an open jumper.
          bool fouled = false;
          bool blocked = false;
          bool contested = false;
          // An 8% plain roll makes a foul before any rating is looked at.
          int cover = this.rand.Next(100);
          if (cover < 8)
          {
            fouled = true;
          }
          else
          {
            // Same def_per choice as for threes, but at's agil/2, scaled by ustal, is the random
            // subtraction, and def.ustal/100 is added. Example: def_per 4, defAw 80, def jump 70,
            // at jump 60, equal heights, ustal 1000 for both, agil 80 gives 90−Next(40)+10, so
            // cover is 61..100.
            if ((int) this.NBATeams[def.myTeam].def_per > 3)
              cover = (int) def.defAw * (int) def.ustal / 1000 + (int) def.jump * (int) def.ustal / 1000 - (int) at.jump * (int) at.ustal / 1000 + int.Parse(def.rost()) - int.Parse(at.rost()) - this.rand.Next((int) at.agil / 2 * (int) at.ustal / 1000) + (int) def.ustal / 100;
            else if ((int) this.NBATeams[def.myTeam].def_per == 3)
              cover = ((int) def.defAw * (int) def.ustal / 1000 + (int) def.posit * (int) def.ustal / 1000) / 2 + (int) def.jump * (int) def.ustal / 1000 - (int) at.jump * (int) at.ustal / 1000 + int.Parse(def.rost()) - int.Parse(at.rost()) - this.rand.Next((int) at.agil / 2 * (int) at.ustal / 1000 + 1) + (int) def.ustal / 100;
            else
              cover = (int) def.posit * (int) def.ustal / 1000 + (int) def.jump * (int) def.ustal / 1000 - (int) at.jump * (int) at.ustal / 1000 + int.Parse(def.rost()) - int.Parse(at.rost()) - this.rand.Next((int) at.agil / 2 * (int) at.ustal / 1000) + (int) def.ustal / 100;
            // An aggressive defender adds up to aggr/3−1, more than the aggr/5 used for threes.
            if (def.in_aggr == true)
              cover += this.rand.Next((int) def.aggr / 3);
            // The defender closes out when Next(100) ≤ cover. A cover of 99 or more always closes
            // out. Otherwise every flag stays false and the shot is an open jumper.
            if (this.rand.Next(100) <= cover)
            {
              // From here cover holds def.block and then serves as the foul-likelihood value.
              cover = (int) def.block;
              // Contested when Next(avoid+150) ≥ block+30−jump/5. Example: avoid 60, block 70,
              // jump 60 gives Next(210) ≥ 88, about 58%. Otherwise the shot ends in a block or a
              // foul.
              if (this.rand.Next((int) at.avoid + 150) >= cover + 30 - (int) def.jump / 5)
              {
                contested = true;
              }
              else
              {
                // The foul-likelihood value: aggr/3+avoid/5 for an aggressive defender; block plus
                // (fg+2·avoid)/4 − 3·st_fouls for a defender without started;
                // avoid/5+15−(st_fouls−3) while st_fouls is below quat; avoid/10 otherwise.
                // Example, started with 2 fouls under quat and avoid 60: 12+15+1 = 28.
                if (def.in_aggr == true)
                  cover = (int) def.aggr / 3 + (int) at.avoid / 5;
                else if (!def.started)
                  cover = cover + (((int) at.fg + (int) at.avoid * 2) / 4 - (int) def.st_fouls * 3);
                else if ((int) def.st_fouls < this.quat || !def.started)
                  cover = (int) at.avoid / 5 + 15 - ((int) def.st_fouls - 3);
                else
                  cover = (int) at.avoid / 10;
                // A roll above the value is a block and anything else a foul, so a value of 28
                // gives 71% blocks and 29% fouls.
                if (this.rand.Next(100) > cover)
                  blocked = true;
                else
                  fouled = true;
              }
            }
          }
          // line picks the text variant and is rolled again inside the aggression event. Both
          // outcomes use 0 or 1.
          int line;
          if (fouled)
          {
            line = this.rand.Next(2);
            // And-one when Next(1000) ≤ fg+avoid. Example: fg 75, avoid 60 gives 136 of 1000,
            // 13.6%.
            if (this.rand.Next(1000) <= (int) at.fg + (int) at.avoid)
            {
              // Each combination of cur_pos and line has its own text. Some Russian texts are
              // split across two S calls where the English one is not.
              if ((int) at.cur_pos == 9 && line == 0)
              {
                this.S(at.fullName() + (this.eng ? " attacks from the high post but is fouled by " : " бросает со средней дистанции, ") + def.fullName() + (this.eng ? "" : " нарушает правила,"));
                this.S(this.eng ? "The basket is good !" : "Но мяч всё же попадает в корзину");
              }
              if ((int) at.cur_pos == 8 && line == 0)
              {
                this.S(def.fullName() + (this.eng ? " fouls on shooting " : " нарушает правила на бросающем ") + at.fullName());
                this.S(this.eng ? "The ball falls into the basket !" : "Мяч в корзине");
              }
              if ((int) at.cur_pos == 2 && line == 0)
              {
                this.S(at.fullName() + (this.eng ? " shoots near the foul line, but he is fouled by " : " выполняет бросок вблизи штрафной, но на нём нарушает правила ") + def.fullName());
                this.S(this.eng ? "The basket is good !" : "Мяч проваливается в корзину");
              }
              if ((int) at.cur_pos == 9 && line == 1)
              {
                this.S(at.fullName() + (this.eng ? " shoots from the left wing and scores with the foul from " : " бросает со левого фланга и забивает с фолом от ") + def.fullName());
              }
              if ((int) at.cur_pos == 8 && line == 1)
              {
                if (this.eng)
                {
                  this.S(at.fullName() + " attacks from the right side of the basket with a mid-ranger...");
                  this.S("Scores ! The foul is got by " + def.fullName());
                }
                else
                  this.S(at.fullName() + " бросает справа. Точно. Судья фиксирует фол у " + def.fullName());
              }
              if ((int) at.cur_pos == 2 && line == 1)
              {
                this.S((this.eng ? "A mid-range shot from " : "Средний бросок от ") + at.fullName() + (this.eng ? "... and the ball in the net ! Fouled by " : ". Мяч проваливается в кольцо. Фол ") + def.fullName());
              }
              // A made foul shot closes out the defenders' fastbreak exactly as any other basket
              // does.
              if ((int) this.NBATeams[def.myTeam].fastbreak > 0)
              {
                if (!this.playOff_game && !this.all_rookie_game && !this.all_star_game)
                {
                  if ((int) this.NBATeams[def.myTeam].s_fastb < (int) this.NBATeams[def.myTeam].fastbreak)
                  {
                    this.NBATeams[def.myTeam].s_fastb = this.NBATeams[def.myTeam].fastbreak;
                    this.AddRecord(this.RecSeasonGameFastbreak, (int)this.NBATeams[def.myTeam].fastbreak, (string)null, this.NBATeams[def.myTeam].fullName(), this.thisGame);
                  }
                }
                else if (!this.all_rookie_game && !this.all_star_game && (int) this.NBATeams[def.myTeam].p_fastb < (int) this.NBATeams[def.myTeam].fastbreak)
                {
                  this.NBATeams[def.myTeam].p_fastb = this.NBATeams[def.myTeam].fastbreak;
                  this.AddRecord(this.RecPlayOffGameFastbreak, (int)this.NBATeams[def.myTeam].fastbreak, (string)null, this.NBATeams[def.myTeam].fullName(), this.thisGame);
                }
                this.NBATeams[def.myTeam].fastbreak = (short) 0;
              }
              // The two-point and-one adds 2 to the scorers' fastbreak and books one attempt, one
              // make and 2 points for team, player and at.pers_def.
              this.NBATeams[at.myTeam].fastbreak = (short) ((int) this.NBATeams[at.myTeam].fastbreak + 2);
              def.st_fouls = (short) ((int) def.st_fouls + 1);
              this.NBATeams[def.myTeam].quat_fouls = (short) ((int) this.NBATeams[def.myTeam].quat_fouls + 1);
              this.NBATeams[def.myTeam].g_fouls = (short) ((int) this.NBATeams[def.myTeam].g_fouls + 1);
              this.NBATeams[at.myTeam].g_fga = (short) ((int) this.NBATeams[at.myTeam].g_fga + 1);
              this.NBATeams[at.myTeam].g_fgm = (short) ((int) this.NBATeams[at.myTeam].g_fgm + 1);
              at.st_fg_attem = (short) ((int) at.st_fg_attem + 1);
              at.st_fg_made = (short) ((int) at.st_fg_made + 1);
              this.NBATeams[at.myTeam].g_points = (short) ((int) this.NBATeams[at.myTeam].g_points + 2);
              at.st_points = (short) ((int) at.st_points + 2);
              at.pers_def.propustil = (short) ((int) at.pers_def.propustil + 2);
              // tr_fg gains 3, or 2 once fg is above 89.
              at.tr_fg = (short) ((int) at.tr_fg + 3);
              if ((int) at.fg > 89)
                at.tr_fg = (short) ((int) at.tr_fg - 1);
              def.tr_aggr = (short) ((int) def.tr_aggr + (7 - (int) def.amplua) / 2);
              // The and-one counts an assist and +1 tr_pass and tr_passCre for a passer.
              if (at.last_pass != null)
              {
                at.last_pass.st_assist = (short) ((int) at.last_pass.st_assist + 1);
                this.NBATeams[at.myTeam].g_assists = (short) ((int) this.NBATeams[at.myTeam].g_assists + 1);
                at.last_pass.tr_pass = (short) ((int) at.last_pass.tr_pass + 1);
                at.last_pass.tr_passCre = (short) ((int) at.last_pass.tr_passCre + 1);
              }
              // Aggression event with chance aggr in 1000, for example 8% at aggr 80. line is
              // rolled again to choose between an argument and a scuffle.
              if (this.rand.Next(1000) < (int) def.aggr)
              {
                line = this.rand.Next(2);
                if (line == 0)
                {
                  this.S(def.fullName() + (this.eng ? " furiously argues with the judge" : " идёт выяснять отношения с судьёй."));
                  // The argument raises def.tr_aggr by 30, sets in_aggr and adds 1..aggr/10 to
                  // min_in_aggr.
                  def.tr_aggr = (short) ((int) def.tr_aggr + 30);
                  def.in_aggr = true;
                  def.min_in_aggr += (short) (this.rand.Next((int) def.aggr / 10) + 1);
                  // Technical foul when Next(1000) falls under Next(aggr). At aggr 80 the inner
                  // roll averages about 40, about 4%. Here a technical changes only st_tec_foul
                  // and tr_aggr.
                  if (this.rand.Next(1000) < this.rand.Next((int) def.aggr))
                  {
                    this.S(def.fullName() + (this.eng ? " got the technical foul" : " получает технический фол"));
                    def.tr_aggr = (short) ((int) def.tr_aggr + (this.rand.Next(11) + 30));
                    def.st_tec_foul = (short) ((int) def.st_tec_foul + 1);
                  }
                }
                else
                {
                  // The scuffle marks both players in_aggr. at.min_in_aggr is overwritten with
                  // 1..aggr/10, while def's is added to.
                  this.S((this.eng ? "Between " : "Между ") + def.fullName() + (this.eng ? " and " : " и ") + at.fullName() + (this.eng ? " becomes imminent the conflict" : " завязывается потасовка"));
                  at.in_aggr = true;
                  at.min_in_aggr = (short) (this.rand.Next((int) at.aggr / 10) + 1);
                  at.tr_aggr = (short) ((int) at.tr_aggr + (this.rand.Next(6) + 25));
                  def.tr_aggr = (short) ((int) def.tr_aggr + 10);
                  def.in_aggr = true;
                  // def's min_in_aggr may gain 0 here, because the +1 used in the argument case is
                  // missing. With aggr below 10 the bound is 0 and it always gains 0.
                  def.min_in_aggr += (short) this.rand.Next((int) def.aggr / 10);
                  if (this.rand.Next(1000) < this.rand.Next((int) def.aggr))
                  {
                    // A scuffle technical adds 40..50 to def.tr_aggr, 10 more than an argument
                    // technical.
                    this.S(def.fullName() + (this.eng ? " got the technical foul as the initiator" : " получает технический фол как инициатор"));
                    def.tr_aggr = (short) ((int) def.tr_aggr + (this.rand.Next(11) + 40));
                    def.st_tec_foul = (short) ((int) def.st_tec_foul + 1);
                  }
                }
              }
              // Foul check first, then FreeThr with 1 for the and-one; the method returns right
              // after.
              this.prov_pers_foul(def);
              this.FreeThr(at, 1, false);
              return;
            }
            // Non-and-one foul texts. They reuse the line rolled before the and-one roll.
            if ((int) at.cur_pos == 9 && line == 0)
            {
              this.S(at.fullName() + (this.eng ? " attempts with a mid-range shot, but it's fouled by " : " бросает со средней дистанции, ") + def.fullName() + (this.eng ? "" : " нарушает правила"));
            }
            if ((int) at.cur_pos == 8 && line == 0)
            {
              this.S(def.fullName() + (this.eng ? " fouls on shooting from the mid-range " : " нарушает правила на бросающем ") + at.fullName());
            }
            if ((int) at.cur_pos == 2 && line == 0)
            {
              this.S(at.fullName() + (this.eng ? " shots near the foul line, but " : " выполняет бросок вблизи штрафной, но на нём нарушает правила ") + def.fullName() + (this.eng ? " is called for foul" : ""));
            }
            if ((int) at.cur_pos == 9 && line == 1)
            {
              this.S(def.fullName() + (this.eng ? " fouls against " : " фолит на ") + at.fullName() + (this.eng ? " on the jump shot" : " при броске"));
            }
            if ((int) at.cur_pos == 8 && line == 1)
            {
              this.S((this.eng ? "The foul is called by " : "Судья фиксирует фол у ") + def.fullName() + (this.eng ? " on " : " на бросающем ") + at.fullName() + (this.eng ? "'s jump shot" : ""));
            }
            if ((int) at.cur_pos == 2 && line == 1)
            {
              this.S((this.eng ? "A jump shot from " : "Бросок со средней дистанции ") + at.fullName() + ". " + def.fullName() + (this.eng ? " has broken the rules" : " нарушает правила"));
            }
            // No field-goal attempt is booked on a missed foul shot; only the foul counters and
            // def.tr_aggr move.
            def.st_fouls = (short) ((int) def.st_fouls + 1);
            this.NBATeams[def.myTeam].quat_fouls = (short) ((int) this.NBATeams[def.myTeam].quat_fouls + 1);
            this.NBATeams[def.myTeam].g_fouls = (short) ((int) this.NBATeams[def.myTeam].g_fouls + 1);
            def.tr_aggr = (short) ((int) def.tr_aggr + (7 - (int) def.amplua) / 2);
            // The same aggression event as after the and-one, with different argument and scuffle
            // texts.
            if (this.rand.Next(1000) < (int) def.aggr)
            {
              line = this.rand.Next(2);
              if (line == 0)
              {
                this.S(def.fullName() + (this.eng ? " is dissatisfied with the judge's decision and makes a claim" : " недоволен решением судьи и высказывает свои претензии."));
                def.tr_aggr = (short) ((int) def.tr_aggr + 30);
                def.in_aggr = true;
                def.min_in_aggr += (short) (this.rand.Next((int) def.aggr / 10) + 1);
                if (this.rand.Next(1000) < this.rand.Next((int) def.aggr))
                {
                  this.S(def.fullName() + (this.eng ? " got the technical foul" : " получает технический фол"));
                  def.tr_aggr = (short) ((int) def.tr_aggr + (this.rand.Next(11) + 30));
                  def.st_tec_foul = (short) ((int) def.st_tec_foul + 1);
                }
              }
              else
              {
                this.S((this.eng ? "The imminent conflict between " : "Выяснение отношений между ") + def.fullName() + (this.eng ? " and " : " и ") + at.fullName());
                at.in_aggr = true;
                at.min_in_aggr = (short) (this.rand.Next((int) at.aggr / 10) + 1);
                at.tr_aggr = (short) ((int) at.tr_aggr + (this.rand.Next(6) + 25));
                def.tr_aggr = (short) ((int) def.tr_aggr + 10);
                def.in_aggr = true;
                def.min_in_aggr += (short) this.rand.Next((int) def.aggr / 10);
                if (this.rand.Next(1000) < this.rand.Next((int) def.aggr))
                {
                  this.S(def.fullName() + (this.eng ? " got the technical foul as the initiator" : " получает технический фол как инициатор"));
                  def.tr_aggr = (short) ((int) def.tr_aggr + (this.rand.Next(11) + 40));
                  def.st_tec_foul = (short) ((int) def.st_tec_foul + 1);
                }
              }
            }
            // A missed two-point foul ends with FreeThr receiving 2.
            this.prov_pers_foul(def);
            this.FreeThr(at, 2, false);
            return;
          }
          else if (blocked)
          {
            line = this.rand.Next(2);
            if ((int) at.cur_pos == 9 && line == 0)
              this.S(at.fullName() + (this.eng ? " attacks with a jump shot, but " : " атакует со средней дистанции, но ") + def.fullName() + (this.eng ? " blocks his shot" : " накрывает его бросок"));
            if ((int) at.cur_pos == 8 && line == 0)
              this.S(def.fullName() + (this.eng ? " blocks the jump shot from " : " блокирует бросающего ") + at.fullName());
            if ((int) at.cur_pos == 2 && line == 0)
              this.S(at.fullName() + (this.eng ? " shoots near the foul line, but it's blocked by " : " выполняет бросок вблизи штрафной, но его накрывает ") + def.fullName());
            if ((int) at.cur_pos == 9 && line == 1)
              this.S(at.fullName() + (this.eng ? " attacks from the left wing, but " : " бросает слева, но ") + def.fullName() + (this.eng ? " blocks his shot" : " не оставляет ему шансов, накрывая бросок"));
            if ((int) at.cur_pos == 8 && line == 1)
              this.S(at.fullName() + (this.eng ? " shoots from the right wing, but it's blocked by " : " бросает с правого фланга и попадает под блок-шот ") + def.fullName());
            if ((int) at.cur_pos == 2 && line == 1)
              this.S(at.fullName() + (this.eng ? " doesn't shoot quickly and it's blocked by " : " замешкался, выполняя бросок, и его блокирует ") + def.fullName());
            // A blocked jumper books one attempt for at and its team, plus a block for def and its
            // team. def gains tr_block +4, tr_defAw +2, tr_posit +1 and the usual tr_aggr share.
            this.NBATeams[at.myTeam].g_fga = (short) ((int) this.NBATeams[at.myTeam].g_fga + 1);
            at.st_fg_attem = (short) ((int) at.st_fg_attem + 1);
            def.tr_aggr = (short) ((int) def.tr_aggr + (7 - (int) def.amplua) / 2);
            def.st_block = (short) ((int) def.st_block + 1);
            this.NBATeams[def.myTeam].g_blocks = (short) ((int) this.NBATeams[def.myTeam].g_blocks + 1);
            def.tr_block = (short) ((int) def.tr_block + 4);
            def.tr_defAw = (short) ((int) def.tr_defAw + 2);
            def.tr_posit = (short) ((int) def.tr_posit + 1);
            // The blocked shooter's min_in_aggr counts down by one, never below 0.
            if ((int) at.min_in_aggr > 0)
              at.min_in_aggr = (short) ((int) at.min_in_aggr - 1);
            // An aggressive def sends the ball out of bounds when Next(300) < hard, for example
            // 20% at hard 60. Otherwise Block takes over.
            if (def.in_aggr == true && this.rand.Next(300) < (int) def.hard)
            {
              // The out-of-bounds case extends def's min_in_aggr by 1..aggr/10.
              def.min_in_aggr += (short) (this.rand.Next((int) def.aggr / 10) + 1);
              // aggr above 84 gets the one-sentence showboating text; lower values get two texts.
              if ((int) def.aggr > 84)
              {
                this.S((this.eng ? "The ball gets out of bounds. " : "Мяч улетает в аут. ") + def.fullName() + (this.eng ? " brings up the crowd" : " что-то выкрикивает и играет мускулами"));
              }
              else
              {
                this.S(this.eng ? "The ball gets out of bounds" : "Мяч покидает пределы площадки");
                this.S(def.fullName() + (this.eng ? " looks very aggressive" : " презрительно оглядывается по сторонам и бормочет что-то под нос"));
              }
              // Dead-ball handling, as for the out-of-bounds three-point block: buttons for at's
              // team, Substitude by headCoach, action 3 or 4, or continue_attack when ekran is
              // null.
              if (this.ekran != null)
                this.but_subs.Enabled = true;
              if (this.ekran != null)
              {
                if (this.NBATeams[at.myTeam].headCoach && (int) this.NBATeams[at.myTeam].g_timeouts > 0)
                  this.but_timeout.Enabled = true;
                else
                  this.but_timeout.Enabled = false;
                if (!this.NBATeams[at.myTeam].headCoach)
                  this.Substitude(this.NBATeams[at.myTeam]);
                else
                  this.Substitude(this.NBATeams[def.myTeam]);
                if (this.NBATeams[def.myTeam] == this.home_t)
                  this.action = 3;
                else
                  this.action = 4;
              }
              else
              {
                this.continue_attack(this.NBATeams[at.myTeam], this.NBATeams[def.myTeam]);
                return;
              }
            }
            else
            {
              // In-play block: Block receives the shooting team and at's cur_pos, and the method
              // returns.
              this.Block(this.NBATeams[at.myTeam], at.cur_pos);
              return;
            }
          }
          else
          {
            // chance is filled by either the contested or the open formula, then adjusted by the
            // season shooting percentage before the make roll.
            int chance;
            if (contested)
            {
              // Four candidate texts are built for the rolled move, and one of them is picked
              // afterwards.
              string[] lines = new string[4];
              // move is Next(amplua/2+3) + avoid/10 − 2. Example: amplua 4, avoid 75 gives 0..4 +
              // 5, so 5..9. Values 4..9 have their own text sets, and everything else uses the
              // generic set.
              int move = this.rand.Next((int) at.amplua / 2 + 3) + (int) at.avoid / 10 - 2;
              if (move == 9)
              {
                lines[0] = at.fullName() + (this.eng ? " shoots with a deep fadeaway," : " глубоко выгибает спину назад, не позволяя ") + (this.eng ? "" : def.fullName()) + (this.eng ? "" : " помешать его броску");
                lines[1] = at.fullName() + (this.eng ? " loses balance on the jump shot but sends the ball in the basket direction" : " теряет баланс при броске, но всё-таки направляет мяч к цели ");
                lines[2] = (this.eng ? "In a high jump " : "В затяжном прыжке ") + at.fullName() + (this.eng ? " shoots after" : " бросает после того,");
                lines[3] = at.fullName() + (this.eng ? " attack from the mid-range with a 180-reverse shot," : " закручивается в прыжке на 180 градусов и бросает мяч,");
                // Each move level adds 0..move to tr_avoid, so flashier moves can train evasion
                // more.
                at.tr_avoid = (short) ((int) at.tr_avoid + this.rand.Next(move + 1));
              }
              else if (move == 8)
              {
                lines[0] = at.fullName() + (this.eng ? " shoots without preparation. " : " бросает мяч без подготовки. ") + def.fullName() + (this.eng ? " hasn't time to defend" : " даже не успевает помешать");
                lines[1] = at.fullName() + (this.eng ? " pretends that gives a pass to a teammate but shoots on the basket" : " делает вид, что отдаёт пас партнёру, а сам бросает по кольцу");
                lines[2] = at.fullName() + (this.eng ? " turns around in air and attacks the basket with a fadeaway shot" : " только в прыжке разворачивается лицом к кольцу и атакует со средней дистанции");
                lines[3] = at.fullName() + (this.eng ? " pretends that attempts a layup but shoots from the high post" : " готовится к проходу, но атакует кольцо со средней дистанции");
                at.tr_avoid = (short) ((int) at.tr_avoid + this.rand.Next(move + 1));
              }
              else if (move == 7)
              {
                lines[0] = at.fullName() + (this.eng ? " attacks with a high-arc shot over " : " перебрасывает ") + def.fullName() + (this.eng ? "" : " по высокой дуге, не позволяя ему дотянуться до мяча");
                lines[1] = at.fullName() + (this.eng ? " attacks with a half-hook from the mid-range" : " делает полукрюк со средней дистанции");
                lines[2] = at.fullName() + (this.eng ? " makes a quick pivot over the shoulder and shoots from the high post" : " разворачивается через левое плечо и бросает со средней дистанции");
                lines[3] = at.fullName() + (this.eng ? " shoots with a fadeaway and " : " бросает с отклонением так, что ") + def.fullName() + (this.eng ? " can't stop it" : " не может ему помешать");
                at.tr_avoid = (short) ((int) at.tr_avoid + this.rand.Next(move + 1));
              }
              else if (move == 6)
              {
                lines[0] = at.fullName() + (this.eng ? " lifts " : " подвешивает ") + def.fullName() + (this.eng ? " in the air and attacks the basket" : " в воздух и атакует кольцо");
                lines[1] = at.fullName() + (this.eng ? " makes a fake shot to lift " : " обманным движением подвешивает ") + def.fullName() + (this.eng ? " in the air and shoots after that" : " и выполняет средний бросок");
                lines[2] = at.fullName() + (this.eng ? " looks for a teammate but makes a decision and attacks with a mid-ranger" : " долго смотрит на партнёра, но затем бросает сам");
                lines[3] = def.fullName() + (this.eng ? " aggressively defends against " : " активно мешает ") + at.fullName() + (this.eng ? ", but the last, however, makes a shot" : " бросить, но последнему всё же удаётся это сделать");
                at.tr_avoid = (short) ((int) at.tr_avoid + this.rand.Next(move + 1));
              }
              else if (move == 5)
              {
                lines[0] = def.fullName() + (this.eng ? " defends against " : " защищается против ") + at.fullName() + (this.eng ? ", but allows him to makes a shot" : ", но позволяет ему выполнить бросок");
                lines[1] = def.fullName() + (this.eng ? " cannot prevent to attack to " : " не удаётся помешать атакующему ") + at.fullName() + (this.eng ? " and the last shoots from the mid-range" : ", и он бросает по кольцу");
                lines[2] = def.fullName() + (this.eng ? " tries to defend aginst " : " пытается помешать атакующему ") + at.fullName() + ",";
                lines[3] = def.fullName() + (this.eng ? " actively prevents " : " активно мешает своему визави ") + at.fullName() + (this.eng ? " to shoot, but it is unsuccessful" : " бросить, но безрезультатно");
                at.tr_avoid = (short) ((int) at.tr_avoid + this.rand.Next(move + 1));
              }
              else if (move == 4)
              {
                lines[0] = at.fullName() + (this.eng ? " shoots from the mid-range against defending " : " бросает средний с сопротивлением в лице ") + def.fullName();
                lines[1] = (this.eng ? "The defender is not in time for " : "Защитник не успевает за ") + at.fullName() + (this.eng ? " and the last shoots from the mid-range" : ", и он бросает со средней");
                lines[2] = def.fullName() + (this.eng ? " is not in time and " : " не успевает за ") + at.fullName() + (this.eng ? " attacks the basket with a high post shot" : " и тот бросает по кольцу");
                lines[3] = def.fullName() + (this.eng ? " tries to block " : " выпрыгивает на блокирование атакующего ") + at.fullName() + (this.eng ? ", but it is unsuccessful" : ", не успевая ему помешать");
                at.tr_avoid = (short) ((int) at.tr_avoid + this.rand.Next(move + 1));
              }
              else
              {
                lines[0] = at.fullName() + (this.eng ? " shoots over " : " бросает через ") + def.fullName();
                lines[1] = at.fullName() + (this.eng ? " shoots over the defender" : " бросает через защитника");
                lines[2] = at.fullName() + (this.eng ? " attack from the high post over " : " бросает через руку ") + def.fullName() + (this.eng ? "'s hands" : "");
                lines[3] = at.fullName() + (this.eng ? " shoots from the high post over " : " атакует со средней дистанции через ") + def.fullName();
                // move can drop below 0 for a low avoid rating. It is clamped so that Next(move+1)
                // gets a bound of at least 1.
                if (move < 0)
                  move = 0;
                at.tr_avoid = (short) ((int) at.tr_avoid + this.rand.Next(move + 1));
              }
              // Any of the four texts is possible, except that for move 9 a jump under 70
              // restricts the pick to the first two.
              int pick = this.rand.Next(4);
              if (move == 9 && (int) at.jump < 70)
                pick = this.rand.Next(2);
              this.S(lines[pick]);
              // Some texts continue in a second S call: move 9 picks 0 (English only, since the
              // Russian text already names def), 3 and 2, and move 5 pick 2.
              if (move == 9 && pick == 0 && this.eng)
                this.S("not leaving chances to " + def.fullName() + " to block his shot");
              if (move == 9 && pick == 3)
                this.S((this.eng ? "not looking at defending " : "невзирая на обороняющегося ") + def.fullName());
              if (move == 9 && pick == 2)
                this.S((this.eng ? "defending " : "как мешающий ему ") + def.fullName() + (this.eng ? " falls on the ground" : " опускается на пол"));
              if (move == 5 && pick == 2)
                this.S(this.eng ? "but the last, however, shoots the ball..." : "но последний, всё же, бросает по кольцу");
              // Contested example: ustal 1000, no passer, fg 80, block 60 with ustal 1000 gives
              // 15+(80−Next(61))·35/100, so 22..43. A passer adds pass/10.
              if (at.last_pass != null)
                chance = (int) at.ustal / 100 + 5 + (int) at.last_pass.pass / 10 + ((int) at.fg - this.rand.Next((int) def.block * (int) def.ustal / 1000 + 1)) * 35 / 100;
              else
                chance = (int) at.ustal / 100 + 5 + ((int) at.fg - this.rand.Next((int) def.block * (int) def.ustal / 1000 + 1)) * 35 / 100;
            }
            else
            {
              // Open jumper: one of two texts for each cur_pos.
              line = this.rand.Next(2);
              if ((int) at.cur_pos == 2 && line == 0)
                this.S(at.fullName() + (this.eng ? " shoots near the foul line" : " бросает вблизи штрафной"));
              if ((int) at.cur_pos == 8 && line == 0)
                this.S(at.fullName() + (this.eng ? " shoots from the right wing" : " бросает с правого фланга площадки"));
              if ((int) at.cur_pos == 9 && line == 0)
                this.S(at.fullName() + (this.eng ? " shoots from the left wing" : " выполняет средний бросок с левого края"));
              if ((int) at.cur_pos == 2 && line == 1)
                this.S(at.fullName() + (this.eng ? " attacks from the high post" : " атакует со средней дистанции"));
              if ((int) at.cur_pos == 8 && line == 1)
                this.S(at.fullName() + (this.eng ? " attacks the basket with a mid-ranger" : " бросает в кольцо со средней дистанции"));
              if ((int) at.cur_pos == 9 && line == 1)
                this.S((this.eng ? "A mid-range shot from " : "Средний бросок в исполнении ") + at.fullName());
              // Open example: passer with pass 70, ustal 1000, fg 80 gives 7+5+10+28 = 50.
              if (at.last_pass != null)
                chance = (int) at.last_pass.pass / 10 + 5 + (int) at.ustal / 100 + (int) at.fg * 35 / 100;
              else
                chance = (int) at.ustal / 100 + 5 + (int) at.fg * 35 / 100;
            }
            // fgPct is the season (or playoff) make rate in whole percent from player_stats[year −
            // first_year], which must be a valid index. Zero attempts leave it 0 and skip the
            // division, and 0 made also yields 0.
            short fgPct = 0;
            if (!this.playOff_game && (int) at.player_stats[this.year - (int) at.first_year].s_fg_attem != 0)
              fgPct = (short) ((int) at.player_stats[this.year - (int) at.first_year].s_fg_made * 100 / (int) at.player_stats[this.year - (int) at.first_year].s_fg_attem);
            else if (this.playOff_game && (int) at.player_stats[this.year - (int) at.first_year].p_fg_attem != 0)
              fgPct = (short) ((int) at.player_stats[this.year - (int) at.first_year].p_fg_made * 100 / (int) at.player_stats[this.year - (int) at.first_year].p_fg_attem);
            // A rate under 45 lifts chance by the gap, for example 38% adds 7. A rate of 0, from
            // no attempts or no makes, adds nothing.
            if ((int) fgPct != 0 && (int) fgPct < 45)
              chance += 45 - (int) fgPct;
            // Next(100) ≤ chance, so chance 50 scores 51% of the time. Unlike the three-point and
            // inside make rolls, no schemaBonus is taken off here.
            if (this.rand.Next(100) <= chance)
            {
              // 23 success texts. The roll only changes the text.
              switch (this.rand.Next(23))
              {
                case 0:
                  this.S(this.eng ? "The shot is on target !" : "Мяч в корзине");
                  break;
                case 1:
                  this.S(this.eng ? "The shot is on the money !" : "Мяч в кольце");
                  break;
                case 2:
                  this.S(this.eng ? "It's good !" : "Мяч закручивается на кольце, но всё-таки проваливается");
                  break;
                case 3:
                  this.S(this.eng ? "The shot clears the net !" : "Точное попадание");
                  break;
                case 4:
                  this.S(this.eng ? "The ball rolls around the rim and falls in !" : "Чистое попадание");
                  break;
                case 5:
                  this.S(this.eng ? "At the basket !" : "В цель");
                  break;
                case 6:
                  this.S(this.eng ? "2 points !" : "2 очка");
                  break;
                case 7:
                  this.S(this.eng ? "Accurately !" : "Точно");
                  break;
                case 8:
                  this.S(this.eng ? "The ball falls into the basket !" : "Неохотно, но мяч проваливается в корзину");
                  break;
                case 9:
                  this.S(this.eng ? "Two-pointer is accurate !" : "2-х очковый точен");
                  break;
                case 10:
                  this.S(this.eng ? "The basket is good !" : "Бросок точен");
                  break;
                case 11:
                  this.S(this.eng ? "Nice shot !" : "Результативно");
                  break;
                case 12:
                  this.S(this.eng ? "Nothing but net !" : "Ничего кроме сетки. Точно");
                  break;
                case 13:
                  this.S(this.eng ? "Scores !" : "Бросок результативен");
                  break;
                case 14:
                  this.S(this.eng ? "Faultlessly !" : "Безупречное попадание");
                  break;
                case 15:
                  this.S(this.eng ? "At the basket !" : "Точно в цель");
                  break;
                case 16:
                  this.S(this.eng ? "Scores !" : "Безупречно");
                  break;
                case 17:
                  this.S(this.eng ? "The basket is good !" : "Точно в цель");
                  break;
                case 18:
                  this.S(this.eng ? "The ball in the net !" : "Мяч в сетке");
                  break;
                case 19:
                  this.S(this.eng ? "The ball is in !" : "Попал");
                  break;
                case 20:
                  this.S(this.eng ? "After the board and in !" : "Мяч ударяется о щит и попадает в кольцо");
                  break;
                case 21:
                  this.S(this.eng ? "The shot is on target !" : "От щита и в цель");
                  break;
                case 22:
                  this.S(this.eng ? "It bounces off the glass and in !" : "От щита и в кольцо");
                  break;
              }
              this.mt.shot = (short) 24;
              // bonus is 1 for amplua 3 or below, or when n3pts is more than fg−20.
              short bonus = 0;
              if ((int) at.amplua <= 3 || (int) at.n3pts > (int) at.fg - 20)
                bonus = (short) 1;
              this.NBATeams[at.myTeam].g_points = (short) ((int) this.NBATeams[at.myTeam].g_points + 2);
              this.NBATeams[at.myTeam].g_fga = (short) ((int) this.NBATeams[at.myTeam].g_fga + 1);
              this.NBATeams[at.myTeam].g_fgm = (short) ((int) this.NBATeams[at.myTeam].g_fgm + 1);
              at.st_fg_attem = (short) ((int) at.st_fg_attem + 1);
              at.st_fg_made = (short) ((int) at.st_fg_made + 1);
              at.st_points = (short) ((int) at.st_points + 2);
              at.pers_def.propustil = (short) ((int) at.pers_def.propustil + 2);
              // tr_fg gains 2−amplua/3+bonus, minus 1 once fg exceeds 89. Example: amplua 2 with
              // bonus gives 3. amplua 5 with n3pts 50 and fg 80 (no bonus) gives 1.
              at.tr_fg = (short) ((int) at.tr_fg + (2 - (int) at.amplua / 3 + (int) bonus));
              if ((int) at.fg > 89)
                at.tr_fg = (short) ((int) at.tr_fg - 1);
              // Passer credit for a jumper: an assist in team and player stats, and +1 tr_pass and
              // tr_passCre.
              if (at.last_pass != null)
              {
                this.NBATeams[at.myTeam].g_assists = (short) ((int) this.NBATeams[at.myTeam].g_assists + 1);
                at.last_pass.st_assist = (short) ((int) at.last_pass.st_assist + 1);
                at.last_pass.tr_pass = (short) ((int) at.last_pass.tr_pass + 1);
                at.last_pass.tr_passCre = (short) ((int) at.last_pass.tr_passCre + 1);
              }
              // Defenders' fastbreak record check and reset, then +2 to the scorers' counter.
              if ((int) this.NBATeams[def.myTeam].fastbreak > 0)
              {
                if (!this.playOff_game && !this.all_rookie_game && !this.all_star_game)
                {
                  if ((int) this.NBATeams[def.myTeam].s_fastb < (int) this.NBATeams[def.myTeam].fastbreak)
                  {
                    this.NBATeams[def.myTeam].s_fastb = this.NBATeams[def.myTeam].fastbreak;
                    this.AddRecord(this.RecSeasonGameFastbreak, (int)this.NBATeams[def.myTeam].fastbreak, (string)null, this.NBATeams[def.myTeam].fullName(), this.thisGame);
                  }
                }
                else if (!this.all_rookie_game && !this.all_star_game && (int) this.NBATeams[def.myTeam].p_fastb < (int) this.NBATeams[def.myTeam].fastbreak)
                {
                  this.NBATeams[def.myTeam].p_fastb = this.NBATeams[def.myTeam].fastbreak;
                  this.AddRecord(this.RecPlayOffGameFastbreak, (int)this.NBATeams[def.myTeam].fastbreak, (string)null, this.NBATeams[def.myTeam].fullName(), this.thisGame);
                }
                this.NBATeams[def.myTeam].fastbreak = (short) 0;
              }
              this.NBATeams[at.myTeam].fastbreak = (short) ((int) this.NBATeams[at.myTeam].fastbreak + 2);
              // Same clock step, End_game check and handoff as after a made three.
              if ((int) this.mt.minute > 0)
                this.mt.validate(this.rand.Next(2) + 2);
              gameState = this.End_game(at);
              if (gameState > 0 && gameState != 3)
              {
                this.Next_quat();
                return;
              }
              else if (this.ekran != null)
              {
                if (this.NBATeams[def.myTeam].headCoach == true && (int) this.NBATeams[def.myTeam].g_timeouts > 0)
                  this.but_timeout.Enabled = true;
                else
                  this.but_timeout.Enabled = false;
                if (this.NBATeams[def.myTeam] == this.home_t)
                  this.action = 2;
                else
                  this.action = 1;
              }
              else
              {
                if (this.NBATeams[def.myTeam] == this.home_t)
                  this.home_attack = true;
                else
                  this.home_attack = false;
                return;
              }
            }
            else
            {
              // 23 miss texts, picked by a roll that does not change the outcome.
              switch (this.rand.Next(23))
              {
                case 0:
                  this.S(this.eng ? "The shot is off target" : "Неточно");
                  break;
                case 1:
                  this.S(this.eng ? "The shot is out" : "Не попал");
                  break;
                case 2:
                  this.S(this.eng ? "The shot is missed" : "Мяч закручивается на кольце, но не проваливается");
                  break;
                case 3:
                  this.S(this.eng ? "No good" : "Неточный бросок");
                  break;
                case 4:
                  this.S(this.eng ? "The ball rolls around the rim and just out" : "Мимо");
                  break;
                case 5:
                  this.S(this.eng ? "It bounces off the glass and out" : "Мимо цели");
                  break;
                case 6:
                  this.S(this.eng ? "Just out" : "Нет");
                  break;
                case 7:
                  this.S(this.eng ? "Miss" : "Бросок неточен");
                  break;
                case 8:
                  this.S(this.eng ? "Missed" : "На секунду мяч зависает на кольце, но вываливается");
                  break;
                case 9:
                  this.S(this.eng ? "The basket is no good" : "Мяч летит мимо");
                  break;
                case 10:
                  this.S(this.eng ? "The ball bounces off the rim" : "Мяч отскакивает от кольца");
                  break;
                case 11:
                  this.S(this.eng ? "The ball bounces off the glass, but doesn't fall" : "Мяч ударяется о щит, но не попадает в кольцо");
                  break;
                case 12:
                  this.S(this.eng ? "The ball doesn't fall" : "Мяч ударяется о щит, но не попадает в цель");
                  break;
                case 13:
                  this.S(this.eng ? "It doesn't score" : "Бросок нерезультативен");
                  break;
                case 14:
                  this.S(this.eng ? "The ball bounces off the glass and just out" : "Мяч ударяется о кольцо и отскакивает вверх");
                  break;
                case 15:
                  this.S(this.eng ? "Past" : "Мяч летит мимо цели");
                  break;
                case 16:
                  this.S(this.eng ? "Miss" : "Промах");
                  break;
                case 17:
                  this.S(this.eng ? "Miss" : "Промах");
                  break;
                case 18:
                  this.S(this.eng ? "Not the accurate shot" : "Мимо");
                  break;
                case 19:
                  this.S(this.eng ? "Not accurately" : "Неточно");
                  break;
                case 20:
                  this.S(this.eng ? "No good" : "Не попал");
                  break;
                case 21:
                  this.S(this.eng ? "Off the target" : "Мяч не попадает в кольцо");
                  break;
                case 22:
                  this.S(this.eng ? "The shot is missed" : "Мяч летит мимо кольца");
                  break;
              }
              // A missed jumper books only the attempt, with no tr_ change, then resolves like the
              // other misses: hrenvam on 3, Next_quat on other positive states, Rebound otherwise.
              this.mt.shot = (short) 24;
              this.NBATeams[at.myTeam].g_fga = (short) ((int) this.NBATeams[at.myTeam].g_fga + 1);
              at.st_fg_attem = (short) ((int) at.st_fg_attem + 1);
              gameState = this.End_game(at);
              if (gameState == 3)
              {
                this.hrenvam = true;
              }
              else if (gameState > 0 && gameState != 3)
              {
                this.Next_quat();
                return;
              }
              else
              {
                this.Rebound(this.NBATeams[at.myTeam], at.cur_pos);
                return;
              }
            }
          }
        }
      }
      else
      {
        // Inside branch for every cur_pos not handled above. Its texts cover cur_pos 3, 6 and 7.
        // The opening clock step and End_game check match the other branches.
        this.mt.validate(this.rand.Next(2) + 2);
        int gameState = this.End_game(at);
        if (gameState == 3)
        {
          this.hrenvam = true;
        }
        else if (gameState > 0 && gameState != 3)
        {
          this.Next_quat();
          return;
        }
        else
        {
          // Same three outcome flags as the mid-range branch. Here schemaBonus also feeds the
          // closeout, block and make rolls.
          bool fouled = false;
          bool blocked = false;
          bool contested = false;
          int schemaBonus = 0;
          int cover = this.rand.Next(100);
          // The foul threshold itself is random, 5..20, so an early foul happens about 12.5% of
          // the time on average.
          if (cover < this.rand.Next(16) + 5)
          {
            fouled = true;
          }
          else
          {
            // Inside coverage has no random term. def_per above 3 averages defAw and posit, and
            // anything else uses posit. Example: defAw 80, posit 70, jump 70 against at jump 75,
            // equal heights, ustal 1000 gives 75+70−75 = 70.
            if ((int) this.NBATeams[def.myTeam].def_per > 3)
              cover = ((int) def.defAw * (int) def.ustal / 1000 + (int) def.posit * (int) def.ustal / 1000) / 2 + (int) def.jump * (int) def.ustal / 1000 - (int) at.jump * (int) at.ustal / 1000 + int.Parse(def.rost()) - int.Parse(at.rost());
            else
              cover = (int) def.posit * (int) def.ustal / 1000 + (int) def.jump * (int) def.ustal / 1000 - (int) at.jump * (int) at.ustal / 1000 + int.Parse(def.rost()) - int.Parse(at.rost());
            // An aggressive defender adds up to aggr/2−1 inside, the largest of the three
            // branches.
            if (def.in_aggr == true)
              cover += this.rand.Next((int) def.aggr / 2);
            if (this.NBATeams[at.myTeam].headCoach && this.play_schema)
            {
              // Inside, stra_rep values under 5 give 10 points each, for example 3 gives 30, and 5
              // or more caps at 50.
              if ((int) this.stra_rep[(int) this.tactic] < 5)
                schemaBonus = (int) this.stra_rep[(int) this.tactic] * 10;
              else
                schemaBonus = 50;
            }
            // Here schemaBonus is added to the defender's closeout, so cover 70 with bonus 30
            // always closes out.
            if (this.rand.Next(100) <= cover + schemaBonus)
            {
              // Example: block 60 + schemaBonus 30 = 90. Against avoid 60 and jump 70 the test is
              // Next(210) ≥ 106, about 50% contested.
              cover = (int) def.block + schemaBonus;
              if (this.rand.Next((int) at.avoid + 150) >= cover + 30 - (int) def.jump / 5)
              {
                contested = true;
              }
              else
              {
                // Foul-likelihood inside: aggr/2+avoid/5 when aggressive;
                // block+bonus+(2·inside+avoid)/4−3·st_fouls without started;
                // avoid/5+25−2·(st_fouls−3) under quat; avoid/10 otherwise. Example, started with
                // 2 fouls and avoid 60: 12+25+2 = 39.
                if (def.in_aggr == true)
                  cover = (int) def.aggr / 2 + (int) at.avoid / 5;
                else if (!def.started)
                  cover = cover + (((int) at.inside * 2 + (int) at.avoid) / 4 - (int) def.st_fouls * 3);
                else if ((int) def.st_fouls < this.quat || !def.started)
                  cover = (int) at.avoid / 5 + 25 - ((int) def.st_fouls - 3) * 2;
                else
                  cover = (int) at.avoid / 10;
                // Without started, twice schemaBonus comes off, for example 137−60 = 77, so more
                // of these shots end as blocks.
                if (!def.started)
                  cover = cover - schemaBonus * 2;
                if (this.rand.Next(100) > cover)
                  blocked = true;
                else
                  fouled = true;
              }
            }
          }
          // dunking chooses between dunk and lay-in texts in the foul and block outcomes. It is
          // rolled separately in each.
          int line;
          int dunking;
          if (fouled)
          {
            int andOneChance;
            // Dunk chance is (dunk/2)·ustal/1000 percent, for example dunk 80 at ustal 1000 gives
            // 40%, and 20% at ustal 500.
            if (this.rand.Next(100) < (int) at.dunk / 2 * (int) at.ustal / 1000)
            {
              dunking = 1;
              // A dunk and-one needs Next(1000) ≤ dunk+hard·ustal/1000+jump·ustal/1000, for
              // example 80+70+75 = 225, 22.6%. A lay-in uses inside+avoid, for example 130, 13.1%.
              andOneChance = (int) at.dunk + (int) at.hard * (int) at.ustal / 1000 + (int) at.jump * (int) at.ustal / 1000;
            }
            else
            {
              dunking = 0;
              andOneChance = (int) at.inside + (int) at.avoid;
            }
            if (this.rand.Next(1000) <= andOneChance)
            {
              // Texts for cur_pos 6, 3 and 7, split by dunk or lay-in.
              if ((int) at.cur_pos == 6 && dunking == 0)
                this.S(at.fullName() + (this.eng ? " shoots from the inside, but is fouled by " : " бросает из-под кольца, ") + def.fullName() + (this.eng ? ". The basket is good !" : " нарушает правила, однако мяч попадает в корзину"));
              if ((int) at.cur_pos == 3 && dunking == 0)
                this.S(def.fullName() + (this.eng ? " fouls on shooting from the key " : " нарушает правила в трёхсекундной зоне на бросающем ") + at.fullName() + (this.eng ? ". The ball is in !" : ". Мяч в корзине"));
              if ((int) at.cur_pos == 7 && dunking == 0)
                this.S(at.fullName() + (this.eng ? " shoots from the low post, but is fouled by " : " бросает вблизи кольца , но на нём нарушает правила ") + def.fullName() + (this.eng ? ". The basket is good !" : ". Мяч в корзине"));
              if ((int) at.cur_pos == 6 && dunking == 1)
                this.S(at.fullName() + (this.eng ? " attempts a standing dunk over " : " забивает мяч сверху с фолом от ") + def.fullName() + (this.eng ? ". It's good with the foul !" : ""));
              if ((int) at.cur_pos == 3 && dunking == 1)
                this.S(at.fullName() + (this.eng ? " dunks from the inside, but is fouled by " : " вколачивает мяч в кольцо. Судья фиксирует фол у ") + def.fullName() + (this.eng ? ". The basket is good !" : ""));
              if ((int) at.cur_pos == 7 && dunking == 1)
                this.S(at.fullName() + (this.eng ? " successfully dunks from the inside over " : " забивает мяч сверху через ") + def.fullName() + (this.eng ? " with the foul !" : ". Фол защите"));
              // The inside and-one closes out the defenders' fastbreak and adds 2 to the scorers'.
              if ((int) this.NBATeams[def.myTeam].fastbreak > 0)
              {
                if (!this.playOff_game && !this.all_rookie_game && !this.all_star_game)
                {
                  if ((int) this.NBATeams[def.myTeam].s_fastb < (int) this.NBATeams[def.myTeam].fastbreak)
                  {
                    this.NBATeams[def.myTeam].s_fastb = this.NBATeams[def.myTeam].fastbreak;
                    this.AddRecord(this.RecSeasonGameFastbreak, (int)this.NBATeams[def.myTeam].fastbreak, (string)null, this.NBATeams[def.myTeam].fullName(), this.thisGame);
                  }
                }
                else if (!this.all_rookie_game && !this.all_star_game && (int) this.NBATeams[def.myTeam].p_fastb < (int) this.NBATeams[def.myTeam].fastbreak)
                {
                  this.NBATeams[def.myTeam].p_fastb = this.NBATeams[def.myTeam].fastbreak;
                  this.AddRecord(this.RecPlayOffGameFastbreak, (int)this.NBATeams[def.myTeam].fastbreak, (string)null, this.NBATeams[def.myTeam].fullName(), this.thisGame);
                }
                this.NBATeams[def.myTeam].fastbreak = (short) 0;
              }
              this.NBATeams[at.myTeam].fastbreak = (short) ((int) this.NBATeams[at.myTeam].fastbreak + 2);
              def.st_fouls = (short) ((int) def.st_fouls + 1);
              this.NBATeams[def.myTeam].quat_fouls = (short) ((int) this.NBATeams[def.myTeam].quat_fouls + 1);
              this.NBATeams[def.myTeam].g_fouls = (short) ((int) this.NBATeams[def.myTeam].g_fouls + 1);
              this.NBATeams[at.myTeam].g_fga = (short) ((int) this.NBATeams[at.myTeam].g_fga + 1);
              this.NBATeams[at.myTeam].g_fgm = (short) ((int) this.NBATeams[at.myTeam].g_fgm + 1);
              at.st_fg_attem = (short) ((int) at.st_fg_attem + 1);
              at.st_fg_made = (short) ((int) at.st_fg_made + 1);
              this.NBATeams[at.myTeam].g_points = (short) ((int) this.NBATeams[at.myTeam].g_points + 2);
              at.st_points = (short) ((int) at.st_points + 2);
              at.pers_def.propustil = (short) ((int) at.pers_def.propustil + 2);
              def.tr_aggr = (short) ((int) def.tr_aggr + (7 - (int) def.amplua) / 2);
              if (at.last_pass != null)
              {
                at.last_pass.st_assist = (short) ((int) at.last_pass.st_assist + 1);
                this.NBATeams[at.myTeam].g_assists = (short) ((int) this.NBATeams[at.myTeam].g_assists + 1);
                // Inside assists give the passer tr_pass +2, against +1 on jumpers and threes.
                at.last_pass.tr_pass = (short) ((int) at.last_pass.tr_pass + 2);
                at.last_pass.tr_passCre = (short) ((int) at.last_pass.tr_passCre + 1);
              }
              // The same aggression event as in the mid-range foul outcome.
              if (this.rand.Next(1000) < (int) def.aggr)
              {
                line = this.rand.Next(2);
                if (line == 0)
                {
                  this.S(def.fullName() + (this.eng ? " furiously argues with the judge" : " идёт выяснять отношения с судьёй."));
                  def.tr_aggr = (short) ((int) def.tr_aggr + 30);
                  def.in_aggr = true;
                  def.min_in_aggr += (short) (this.rand.Next((int) def.aggr / 10) + 1);
                  if (this.rand.Next(1000) < this.rand.Next((int) def.aggr))
                  {
                    this.S(def.fullName() + (this.eng ? " got the technical foul" : " получает технический фол"));
                    def.tr_aggr = (short) ((int) def.tr_aggr + (this.rand.Next(11) + 30));
                    def.st_tec_foul = (short) ((int) def.st_tec_foul + 1);
                  }
                }
                else
                {
                  this.S((this.eng ? "Between " : "Между ") + def.fullName() + (this.eng ? " and " : " и ") + at.fullName() + (this.eng ? " becomes imminent the conflict" : " завязывается потасовка"));
                  at.in_aggr = true;
                  at.min_in_aggr = (short) (this.rand.Next((int) at.aggr / 10) + 1);
                  at.tr_aggr = (short) ((int) at.tr_aggr + (this.rand.Next(6) + 25));
                  def.tr_aggr = (short) ((int) def.tr_aggr + 10);
                  def.in_aggr = true;
                  def.min_in_aggr += (short) this.rand.Next((int) def.aggr / 10);
                  if (this.rand.Next(1000) < this.rand.Next((int) def.aggr))
                  {
                    this.S(def.fullName() + (this.eng ? " got the technical foul as the initiator" : " получает технический фол как инициатор"));
                    def.tr_aggr = (short) ((int) def.tr_aggr + (this.rand.Next(11) + 40));
                    def.st_tec_foul = (short) ((int) def.st_tec_foul + 1);
                  }
                }
              }
              // Foul check, FreeThr with 1, return.
              this.prov_pers_foul(def);
              this.FreeThr(at, 1, false);
              return;
            }
            // Non-and-one texts, split by dunking and cur_pos.
            if ((int) at.cur_pos == 6 && dunking == 1)
              this.S(at.fullName() + (this.eng ? " attempts a dunk from the inside, but it's fouled by " : " атакует кольцо сверху, ") + def.fullName() + (this.eng ? "" : " нарушает правила, и мяч вылетает из кольца"));
            if ((int) at.cur_pos == 3 && dunking == 1)
              this.S(def.fullName() + (this.eng ? " fouls on dunking over him " : " нарушает правила на забивающем через него ") + at.fullName());
            if ((int) at.cur_pos == 7 && dunking == 1)
              this.S(at.fullName() + (this.eng ? " tries to dunk from the inside, but is fouled by " : " выполняет бросок сверху, но на нём нарушает правила ") + def.fullName());
            if ((int) at.cur_pos == 6 && dunking == 0)
              this.S(def.fullName() + (this.eng ? " fouls on " : " фолит на ") + at.fullName() + (this.eng ? " at the close-range shot" : " при броске из трёхсекундной"));
            if ((int) at.cur_pos == 3 && dunking == 0)
              this.S((this.eng ? "The foul is called by " : "Судья фиксирует фол у ") + def.fullName() + (this.eng ? " on shooting from the close range " : " на бросающем из-под щита ") + at.fullName());
            if ((int) at.cur_pos == 7 && dunking == 0)
              this.S((this.eng ? "A close-range shot attempt from " : "Бросок с ближней дистанции ") + at.fullName() + (this.eng ? " is fouled by " : ". ") + def.fullName() + (this.eng ? "" : " нарушает правила"));
            // Only foul counters and tr_aggr move; no field-goal attempt is booked.
            def.st_fouls = (short) ((int) def.st_fouls + 1);
            this.NBATeams[def.myTeam].quat_fouls = (short) ((int) this.NBATeams[def.myTeam].quat_fouls + 1);
            this.NBATeams[def.myTeam].g_fouls = (short) ((int) this.NBATeams[def.myTeam].g_fouls + 1);
            def.tr_aggr = (short) ((int) def.tr_aggr + (7 - (int) def.amplua) / 2);
            if (this.rand.Next(1000) < (int) def.aggr)
            {
              line = this.rand.Next(2);
              if (line == 0)
              {
                this.S(def.fullName() + (this.eng ? " is dissatisfied with the judge's decision and makes a claim" : " недоволен решением судьи и высказывает свои претензии."));
                def.tr_aggr = (short) ((int) def.tr_aggr + 30);
                def.in_aggr = true;
                def.min_in_aggr += (short) (this.rand.Next((int) def.aggr / 10) + 1);
                if (this.rand.Next(1000) < this.rand.Next((int) def.aggr))
                {
                  this.S(def.fullName() + (this.eng ? " got the technical foul" : " получает технический фол"));
                  def.tr_aggr = (short) ((int) def.tr_aggr + (this.rand.Next(11) + 30));
                  def.st_tec_foul = (short) ((int) def.st_tec_foul + 1);
                }
              }
              else
              {
                this.S((this.eng ? "The imminent conflict between " : "Выяснение отношений между ") + def.fullName() + (this.eng ? " and " : " и ") + at.fullName());
                at.in_aggr = true;
                at.min_in_aggr = (short) (this.rand.Next((int) at.aggr / 10) + 1);
                at.tr_aggr = (short) ((int) at.tr_aggr + (this.rand.Next(6) + 25));
                def.tr_aggr = (short) ((int) def.tr_aggr + 10);
                def.in_aggr = true;
                def.min_in_aggr += (short) this.rand.Next((int) def.aggr / 10);
                if (this.rand.Next(1000) < this.rand.Next((int) def.aggr))
                {
                  this.S(def.fullName() + (this.eng ? " got the technical foul as the initiator" : " получает технический фол как инициатор"));
                  def.tr_aggr = (short) ((int) def.tr_aggr + (this.rand.Next(11) + 40));
                  def.st_tec_foul = (short) ((int) def.st_tec_foul + 1);
                }
              }
            }
            // A missed inside foul ends in FreeThr with 2.
            this.prov_pers_foul(def);
            this.FreeThr(at, 2, false);
            return;
          }
          else if (blocked)
          {
            // Goaltending: a blocked inside shot still counts when Next(100) <
            // 15−jump/10−schemaBonus/10. jump 70 with no bonus gives 8%, bonus 50 gives 3%, and
            // jump 150 or more never goaltends.
            if (this.rand.Next(100) < 15 - (int) def.jump / 10 - schemaBonus / 10)
            {
              // Three goaltending texts, one or two S calls each.
              line = this.rand.Next(3);
              if (line == 0)
              {
                this.S(at.fullName() + (this.eng ? " shoots from the close range, but " : " бросает из-под щита, однако ") + def.fullName() + (this.eng ? " blocks it" : " накрывает его бросок,"));
                this.S(this.eng ? "The judge asks to include this shot, as the ball has been falling to the basket !" : "но судья просит засчитать попадание, так как мяч опускался в кольцо");
              }
              if (line == 1)
                this.S(def.fullName() + (this.eng ? " touches the ball falling to the basket from " : " задевает мяч опускающийся в корзину от рук ") + at.fullName() + (this.eng ? " and the judge includes this shot !" : ", и судья засчитывает попадание"));
              if (line == 2)
              {
                this.S(def.fullName() + (this.eng ? " tips the ball, shot by " : " цепляет мяч атакующего ") + at.fullName());
                this.S(this.eng ? "Goaltending ! The shot is included by the judge !" : "и судья засчитывает попадание, так как мяч уже опускался в кольцо");
              }
              // Goaltending books a made two for team and player and charges 2 to at.pers_def.
              // mt.shot is not set and mt.validate is not called.
              this.NBATeams[at.myTeam].g_fga = (short) ((int) this.NBATeams[at.myTeam].g_fga + 1);
              this.NBATeams[at.myTeam].g_fgm = (short) ((int) this.NBATeams[at.myTeam].g_fgm + 1);
              this.NBATeams[at.myTeam].g_points = (short) ((int) this.NBATeams[at.myTeam].g_points + 2);
              at.st_fg_attem = (short) ((int) at.st_fg_attem + 1);
              at.st_fg_made = (short) ((int) at.st_fg_made + 1);
              at.st_points = (short) ((int) at.st_points + 2);
              at.pers_def.propustil = (short) ((int) at.pers_def.propustil + 2);
              // tr_inside gains ((6−amplua)/2+1)·2, for example 6 at amplua 1 or 2 and 2 at amplua
              // 5. def receives only tr_block +1 and no block stat.
              at.tr_inside = (short) ((int) at.tr_inside + ((6 - (int) at.amplua) / 2 + 1) * 2);
              def.tr_block = (short) ((int) def.tr_block + 1);
              // The passer gets an assist and tr_pass +2, tr_passCre +1.
              if (at.last_pass != null)
              {
                this.NBATeams[at.myTeam].g_assists = (short) ((int) this.NBATeams[at.myTeam].g_assists + 1);
                at.last_pass.st_assist = (short) ((int) at.last_pass.st_assist + 1);
                at.last_pass.tr_pass = (short) ((int) at.last_pass.tr_pass + 2);
                at.last_pass.tr_passCre = (short) ((int) at.last_pass.tr_passCre + 1);
              }
              // Fastbreak record check, reset, and +2 to the scorers.
              if ((int) this.NBATeams[def.myTeam].fastbreak > 0)
              {
                if (!this.playOff_game && !this.all_rookie_game && !this.all_star_game)
                {
                  if ((int) this.NBATeams[def.myTeam].s_fastb < (int) this.NBATeams[def.myTeam].fastbreak)
                  {
                    this.NBATeams[def.myTeam].s_fastb = this.NBATeams[def.myTeam].fastbreak;
                    this.AddRecord(this.RecSeasonGameFastbreak, (int)this.NBATeams[def.myTeam].fastbreak, (string)null, this.NBATeams[def.myTeam].fullName(), this.thisGame);
                  }
                }
                else if (!this.all_rookie_game && !this.all_star_game && (int) this.NBATeams[def.myTeam].p_fastb < (int) this.NBATeams[def.myTeam].fastbreak)
                {
                  this.NBATeams[def.myTeam].p_fastb = this.NBATeams[def.myTeam].fastbreak;
                  this.AddRecord(this.RecPlayOffGameFastbreak, (int)this.NBATeams[def.myTeam].fastbreak, (string)null, this.NBATeams[def.myTeam].fullName(), this.thisGame);
                }
                this.NBATeams[def.myTeam].fastbreak = (short) 0;
              }
              this.NBATeams[at.myTeam].fastbreak = (short) ((int) this.NBATeams[at.myTeam].fastbreak + 2);
              // Only positive states other than 3 go to Next_quat; 3 takes the normal handoff.
              gameState = this.End_game(at);
              if (gameState > 0 && gameState != 3)
              {
                this.Next_quat();
                return;
              }
              // Unlike the other made-basket handoffs, this one also enables the substitution
              // button.
              if (this.ekran != null)
              {
                this.but_subs.Enabled = true;
                if (this.NBATeams[def.myTeam].headCoach == true && (int) this.NBATeams[def.myTeam].g_timeouts > 0)
                  this.but_timeout.Enabled = true;
                else
                  this.but_timeout.Enabled = false;
                if (this.NBATeams[def.myTeam] == this.home_t)
                  this.action = 2;
                else
                  this.action = 1;
                return;
              }
              // Without ekran, home_attack goes to the defenders' side and the method returns.
              if (this.NBATeams[def.myTeam] == this.home_t)
                this.home_attack = true;
              else
                this.home_attack = false;
              return;
            }
            // A fresh dunk roll, with the same odds as in the foul outcome, picks the block text.
            if (this.rand.Next(100) < (int) at.dunk / 2 * (int) at.ustal / 1000)
              dunking = 1;
            else
              dunking = 0;
            if ((int) at.cur_pos == 3 && dunking == 0)
              this.S(at.fullName() + (this.eng ? " attacks from the low post, but " : " атакует из трёхсекундной зоны, но ") + def.fullName() + (this.eng ? " blocks his shot" : " накрывает его бросок"));
            if ((int) at.cur_pos == 6 && dunking == 0)
              this.S(def.fullName() + (this.eng ? " blocks the close-ranger, shot by " : " блокирует ближний бросок ") + at.fullName());
            if ((int) at.cur_pos == 7 && dunking == 0)
              this.S(at.fullName() + (this.eng ? " attempts a close-range shot, but it's blocked by " : " бросает из-под щита, но его накрывает ") + def.fullName());
            if ((int) at.cur_pos == 6 && dunking == 1)
              this.S(at.fullName() + (this.eng ? " attempts a standing dunk, but " : " хочет занести мяч сверху, но ") + def.fullName() + (this.eng ? " doesn't leave chances to him, blocking the shot" : " не оставляет ему шансов, накрывая бросок"));
            if ((int) at.cur_pos == 3 && dunking == 1)
              this.S(at.fullName() + (this.eng ? " tries to dunk from the inside, but is blocked by " : " выносит мяч высоко вверх для броска сверху, но попадает под блок-шот ") + def.fullName());
            if ((int) at.cur_pos == 7 && dunking == 1)
              this.S(at.fullName() + (this.eng ? " jumps to a dunk, but it's blocked by " : " выпрыгивает, чтобы забить мяч сверху, и его блокирует ") + def.fullName());
            // A blocked inside shot books one attempt and a block. def gains tr_block +3, tr_defAw
            // +2, tr_posit +1 and the tr_aggr share.
            this.NBATeams[at.myTeam].g_fga = (short) ((int) this.NBATeams[at.myTeam].g_fga + 1);
            at.st_fg_attem = (short) ((int) at.st_fg_attem + 1);
            def.tr_aggr = (short) ((int) def.tr_aggr + (7 - (int) def.amplua) / 2);
            def.st_block = (short) ((int) def.st_block + 1);
            this.NBATeams[def.myTeam].g_blocks = (short) ((int) this.NBATeams[def.myTeam].g_blocks + 1);
            def.tr_block = (short) ((int) def.tr_block + 3);
            def.tr_defAw = (short) ((int) def.tr_defAw + 2);
            def.tr_posit = (short) ((int) def.tr_posit + 1);
            if ((int) at.min_in_aggr > 0)
              at.min_in_aggr = (short) ((int) at.min_in_aggr - 1);
            // Inside, an aggressive def puts the ball out when Next(100) < hard, for example 60%
            // at hard 60, against 20% on jumpers.
            if (def.in_aggr == true && this.rand.Next(100) < (int) def.hard)
            {
              def.min_in_aggr += (short) (this.rand.Next((int) def.aggr / 10) + 1);
              // Same showboating split at aggr 84 as for blocked jumpers.
              if ((int) def.aggr > 84)
              {
                this.S((this.eng ? "The ball gets out of bounds. " : "Мяч улетает в аут. ") + def.fullName() + (this.eng ? " brings up the crowd" : " что-то выкрикивает и играет мускулами"));
              }
              else
              {
                this.S(this.eng ? "The ball gets out of bounds" : "Мяч покидает пределы площадки");
                this.S(def.fullName() + (this.eng ? " looks very aggressive" : " презрительно оглядывается по сторонам и бормочет что-то под нос"));
              }
              // Dead-ball handling matches the blocked jumper: buttons for at's team, Substitude
              // by headCoach, action 3 or 4, or continue_attack.
              if (this.ekran != null)
                this.but_subs.Enabled = true;
              if (this.ekran != null)
              {
                if (this.NBATeams[at.myTeam].headCoach && (int) this.NBATeams[at.myTeam].g_timeouts > 0)
                  this.but_timeout.Enabled = true;
                else
                  this.but_timeout.Enabled = false;
                if (!this.NBATeams[at.myTeam].headCoach)
                  this.Substitude(this.NBATeams[at.myTeam]);
                else
                  this.Substitude(this.NBATeams[def.myTeam]);
                if (this.NBATeams[def.myTeam] == this.home_t)
                  this.action = 3;
                else
                  this.action = 4;
              }
              else
              {
                this.continue_attack(this.NBATeams[at.myTeam], this.NBATeams[def.myTeam]);
                return;
              }
            }
            else
            {
              // In-play block hands the possession to Block.
              this.Block(this.NBATeams[at.myTeam], at.cur_pos);
              return;
            }
          }
          else
          {
            // isDunk is set only on the uncontested path, and dunkKind only on the contested path.
            // A contested dunk therefore keeps isDunk at 0 and is booked through the non-dunk
            // scoring branch.
            int isDunk = 0;
            int dunkKind = 0;
            int chance;
            if (contested)
            {
              // move is Next(amplua)+avoid/10−2, for example amplua 5 and avoid 80 give 6..10.
              // Values 4..9 have their own texts and the rest, including 10, use the generic set.
              // amplua must not be negative for Next.
              int move = this.rand.Next((int) at.amplua) + (int) at.avoid / 10 - 2;
              // powerChoice is 0 or 1 only for players who meet both the flashy and the power
              // thresholds. At 1 it keeps a rolled dunkKind 1 from being replaced by 2.
              int powerChoice = 0;
              if ((int) at.jump > 69 && (int) at.dunkCre > 69 && (int) at.dunk > 69 && (int) at.posit > 69 && (int) at.dunk > 74 && (int) at.hard > 74)
                powerChoice = this.rand.Next(2);
              // Flashy dunk (kind 1) needs jump, dunkCre and dunk above 69 and Next(210) < dunk,
              // for example 43% at dunk 90.
              if ((int) at.jump > 69 && (int) at.dunkCre > 69 && (int) at.dunk > 69 && this.rand.Next(210) < (int) at.dunk)
                dunkKind = 1;
              // Power dunk (kind 2) needs posit above 69, dunk and hard above 74 and Next(225) <
              // dunk, for example 40% at dunk 90. It overrides kind 1 when powerChoice is 0.
              if ((int) at.posit > 69 && (int) at.dunk > 74 && (int) at.hard > 74 && this.rand.Next(225) < (int) at.dunk && powerChoice == 0)
                dunkKind = 2;
              string[] strArray = new string[4];
              int pick;
              // The loop rebuilds the texts at most twice. When a non-dunk move of 9 meets jump
              // under 70, move is rolled again as 0..7 and the loop ends on the next pass.
              while (true)
              {
                if (dunkKind == 1)
                {
                  // For kind 1, a jump above 89 gets a text that finishes on its own. Otherwise
                  // the text continues in a follow-up call after the pick.
                  strArray[0] = at.fullName() + (this.eng ? " highly jumps over " : " взмывает высоко в воздух и над головой ") + def.fullName() + (this.eng ? "'s head and dunks the ball" : " забивает мяч сверху");
                  strArray[1] = at.fullName() + (this.eng ? " in a high jump collides with " : " в высоком прыжке ложится на ") + def.fullName() + (this.eng ? " and dunks over him" : " и забивает через него сверху");
                  if ((int) at.jump > 89)
                    strArray[2] = at.fullName() + (this.eng ? " in a high fly dunks over " : " буквально перепрыгивает через ") + def.fullName() + (this.eng ? "" : " и забивает мяч сверху");
                  else
                    strArray[2] = (this.eng ? "Flying under the basket " : "Пролетая под кольцом, ") + at.fullName() + (this.eng ? " dunks from the its lateral side" : " заносит мяч сверху с обратной стороны так,");
                  strArray[3] = at.fullName() + (this.eng ? " collides with " : " сталкивается в прыжке с ") + def.fullName() + (this.eng ? " in a high jump but reaches the basket and dunks" : ", но дотягивается до кольца и кладёт в него мяч");
                }
                else if (dunkKind == 2)
                {
                  strArray[0] = at.fullName() + (this.eng ? " powerfully dunks from the inside over " : " с силой вдалбливает мяч сверху через ") + def.fullName();
                  strArray[1] = at.fullName() + (this.eng ? " jumps over defenders and aggressively dunks in traffic from the inside" : " выпрыгивает вместе с защитником и эффектно вколачивает мяч сверху");
                  strArray[2] = at.fullName() + (this.eng ? " powerfully hammers the ball into the basket over " : " словно молот вколачивает мяч через руки ") + def.fullName() + (this.eng ? "" : " в кольцо");
                  strArray[3] = at.fullName() + (this.eng ? " tries to drive out the defender from the inside and powerfully dunks" : " вытесняя противника корпусом, забивает через него сверху");
                }
                else if (dunkKind == 0 && move == 9)
                {
                  strArray[0] = at.fullName() + (this.eng ? " flies under the basket and attacks from its lateral side" : ", прыгая, делает мельницу и полукрюком атакует из-под щита");
                  strArray[1] = at.fullName() + (this.eng ? " attacks from the low post with a 360-turnaround shot" : " атакует из-под кольца, закручиваясь на 360 градусов");
                  strArray[2] = at.fullName() + (this.eng ? " flies under the basket and attempts with a 180-reverse layup" : " пролетая под щитом, разворачивается на 180 градусов и изящно кидает мяч");
                  strArray[3] = at.fullName() + (this.eng ? " hangs in air, while " : " в затяжном прыжке ждёт когда ") + def.fullName() + (this.eng ? " is falling on the ground, and shoots from the inside" : " опустится на паркет и после этого атакует");
                  // tr_avoid gains 0..move−1 at moves 9, 8 and 7. An increase from a move-9 pass
                  // stays even when the loop rolls again.
                  at.tr_avoid = (short) ((int) at.tr_avoid + this.rand.Next(move));
                }
                else if (dunkKind == 0 && move == 8)
                {
                  strArray[0] = at.fullName() + (this.eng ? " jumps under the basket to avoid the defender and attacks with a layup" : " прыгая под кольцом атакует с обратной стороны");
                  strArray[1] = at.fullName() + (this.eng ? " shoots, not looking at the basket, from the close range. The defender couldn't react" : " бросает из-под кольца неглядя, находясь к нему спиной");
                  strArray[2] = at.fullName() + (this.eng ? " spins the ball around the waist and shoots, having confused " : " обводит мяч вокруг пояса и бросает, не позволяя ") + def.fullName() + (this.eng ? "" : " его накрыть");
                  strArray[3] = at.fullName() + (this.eng ? " attempts a rainbow shot from the paint, leaving no chances to " : " бросает мяч парашутиком, и выпрыгивающий на блок ") + def.fullName() + (this.eng ? " to block" : " не может его смахнуть");
                  at.tr_avoid = (short) ((int) at.tr_avoid + this.rand.Next(move));
                }
                else if (dunkKind == 0 && move == 7)
                {
                  strArray[0] = at.fullName() + (this.eng ? " attempts from the close range with a high-arc shot over defending " : ", находясь вблизи кольца, атакует через ") + def.fullName() + (this.eng ? "" : " по высокой дуге,");
                  strArray[1] = at.fullName() + (this.eng ? " attacks with a sky hook from the low post" : " атакует высоким крюком вблизи кольца");
                  strArray[2] = at.fullName() + (this.eng ? " fakes from the inside, sending " : " быстро поднимает руку с мячом вверх, подвешивая ") + def.fullName() + (this.eng ? " in the air, and shoots after that" : "");
                  strArray[3] = at.fullName() + (this.eng ? " turns around over the shoulder, forcing " : " разворачиватся через левое плечо, но когда ") + def.fullName() + (this.eng ? " to change the position," : " меняет позицию,");
                  at.tr_avoid = (short) ((int) at.tr_avoid + this.rand.Next(move));
                }
                else if (dunkKind == 0 && move == 6)
                {
                  strArray[0] = at.fullName() + (this.eng ? " fakes to send " : " подвешивает ") + def.fullName() + (this.eng ? " into the air and shoots from the inside after that" : " в воздух и атакует кольцо");
                  strArray[1] = at.fullName() + (this.eng ? " uses a fake move to lift up " : " обманным движением подвешивает ") + def.fullName() + (this.eng ? " and shoots from the low post" : " и выполняет ближний бросок");
                  strArray[2] = at.fullName() + (this.eng ? " looks at a teammate but quickly shoots from the close range" : " долго смотрит на партнёра, но затем бросает сам");
                  strArray[3] = def.fullName() + (this.eng ? " aggressively defends against " : " активно мешает ") + at.fullName() + (this.eng ? ", but he, however, attacks from the inside" : " бросить, но последнему всё же удаётся это сделать");
                }
                else if (dunkKind == 0 && move == 5)
                {
                  strArray[0] = def.fullName() + (this.eng ? " defends against " : " защищается против ") + at.fullName() + (this.eng ? ", but misses a shooting move from the paint" : ", но позволяет ему выполнить бросок");
                  strArray[1] = def.fullName() + (this.eng ? " prevents to " : " не удаётся помешать атакующему ") + at.fullName() + (this.eng ? " to shoot from the low post, but he makes it" : " , и он бросает из-под щита");
                  strArray[2] = def.fullName() + (this.eng ? " tries to prevent to " : " пытается помешать атакующему ") + at.fullName() + (this.eng ? " to shoot from the close range, but he does it" : ", который бросает из-под кольца");
                  strArray[3] = def.fullName() + (this.eng ? " defends against " : " активно мешает своему визави ") + at.fullName() + (this.eng ? " on the low post, but it's unsuccessful and he shoots" : " бросить, но безрезультатно");
                }
                else if (dunkKind == 0 && move == 4)
                {
                  strArray[0] = at.fullName() + (this.eng ? " shoots a close-ranger against defending " : " бросает ближний с сопротивлением в лице ") + def.fullName();
                  strArray[1] = this.eng ? "The defender cannot react to defend and " + at.fullName() + " shoots from the inside" : "Защитник не успевает за " + at.fullName() + ", и он бросает из трёхсекундной";
                  strArray[2] = def.fullName() + (this.eng ? " cannot react to defend aginst " : " не успевает за ") + at.fullName() + (this.eng ? ", and he shoots from the low post" : " и тот бросает из-под кольца");
                  strArray[3] = def.fullName() + (this.eng ? " tries to block " : " выпрыгивает на блокирование атакующего ") + at.fullName() + (this.eng ? "'s shot from the inside but cannot do it" : ", не успевая ему помешать");
                }
                else
                {
                  strArray[0] = at.fullName() + (this.eng ? " shoots from the close range over " : " бросает сблизи через ") + def.fullName();
                  strArray[1] = at.fullName() + (this.eng ? " shoots from the low post over defender" : " бросает сблизи через защитника");
                  strArray[2] = at.fullName() + (this.eng ? " shoots from the paint over " : " бросает из трёхсекундной через руку ") + def.fullName() + (this.eng ? "'s hands" : "");
                  strArray[3] = at.fullName() + (this.eng ? " shoots from the inside over defending " : " атакует с ближней дистанции через ") + def.fullName();
                }
                // The pick is taken inside the loop, so it belongs to the last set of texts built.
                pick = this.rand.Next(4);
                if (dunkKind != 0 || move != 9 || (int) at.jump >= 70)
                  break;
                move = this.rand.Next(8);
              }
              // For move 8, a jump under 70 rules out text 0 and repicks among 1..3.
              if (dunkKind == 0 && move == 8 && pick == 0 && (int) at.jump < 70)
                pick = this.rand.Next(3) + 1;
              this.S(strArray[pick]);
              // Follow-ups complete the move 7 texts 0 and 2 in Russian only, and text 3 in both
              // languages.
              if (dunkKind == 0 && move == 7 && pick == 0 && !this.eng)
                this.S(this.eng ? "" : "не позволяя ему дотянуться до мяча");
              if (dunkKind == 0 && move == 7 && pick == 3)
                this.S(this.eng ? "after that he turns reverse and shoots with a fadeaway" : "делает обратный поворот и бросает с отклонением");
              if (dunkKind == 0 && move == 7 && pick == 2 && !this.eng)
                this.S(this.eng ? "" : "и ныряя под него атакует сблизи");
              // Kind 1 text 2 for a jump under 90 continues with a second call naming def.
              if (dunkKind == 1 && pick == 2 && (int) at.jump < 90)
                this.S((this.eng ? "and " : "что ") + def.fullName() + (this.eng ? " can't stop this" : " не успевает ему помешать"));
              // Lay-in example: ustal 1000, inside 70, block 60 gives 20+(70−Next(61))·25/100, so
              // 22..37. Dunk example: dunk 90 gives 10+45+45−Next(61)−schemaBonus, so 40..100 with
              // no bonus.
              if (dunkKind == 0)
                chance = (int) at.ustal / 100 + 10 + ((int) at.inside - this.rand.Next((int) def.block * (int) def.ustal / 1000 + 1)) * 25 / 100;
              else
                chance = (int) at.ustal / 100 + (int) at.dunk / 2 + 45 - this.rand.Next((int) def.block * (int) def.ustal / 1000 + 1) - schemaBonus;
              if (at.last_pass != null)
                chance += (int) at.last_pass.pass / 10;
              // bonus is 1 for amplua below 4. It feeds only the tr_avoid gain.
              short bonus = 0;
              if ((int) at.amplua < 4)
                bonus = (short) ((int) bonus + 1);
              // Training by shot type: kind 1 adds (7−amplua)/2 to tr_dunkCre, kind 2 adds 2 to
              // tr_hard. Other shots add 2−amplua/3+bonus to tr_avoid, 2 less once avoid exceeds
              // 89.
              if (dunkKind == 1)
                at.tr_dunkCre = (short) ((int) at.tr_dunkCre + (7 - (int) at.amplua) / 2);
              else if (dunkKind == 2)
                at.tr_hard = (short) ((int) at.tr_hard + 2);
              else
              {
                at.tr_avoid = (short) ((int) at.tr_avoid + (2 - (int) at.amplua / 3 + (int) bonus));
                if ((int) at.avoid > 89)
                  at.tr_avoid = (short) ((int) at.tr_avoid - 2);
              }
            }
            else
            {
              // Open dunk when Next(schemaBonus·10+500) ≤ dunk: dunk 80 gives 81/500 = 16.2% with
              // no bonus and 8.1% at bonus 50.
              if (this.rand.Next(schemaBonus * 10 + 500) <= (int) at.dunk)
                isDunk = 1;
              else
                isDunk = 0;
              // style (0..2) and pick (0..3) choose the text. creativity is dunkCre minus 0..20,
              // never below 10, and picks the dunk tier.
              int style = this.rand.Next(3);
              string[] strArray1 = new string[4];
              int pick = this.rand.Next(4);
              int creativity = (int) at.dunkCre - this.rand.Next(21);
              if (creativity < 10)
                creativity = 10;
              // Style 2 lay-ins get a generic text set; styles 0 and 1 lay-ins send their cur_pos
              // text straight away in the else part.
              if (style == 2 && isDunk == 0)
              {
                strArray1[0] = at.fullName() + (this.eng ? " attacks from the inside" : " атакует из-под кольца");
                strArray1[1] = (this.eng ? "Distracting the defender by the fake move, " : "Обманным движением отвлекая защитника, ") + at.fullName() + (this.eng ? " shoots from the low post" : " бросает с ближней дистанции");
                strArray1[2] = at.fullName() + (this.eng ? " shoots from the close range" : " бросает сблизи");
                strArray1[3] = (this.eng ? "A close-range shot by " : "Бросок из-под кольца от ") + at.fullName();
              }
              else
              {
                if ((int) at.cur_pos == 3 && isDunk == 0 && style == 0)
                  this.S(at.fullName() + (this.eng ? " attacks from the paint" : " бросает из трёхсекундной"));
                if ((int) at.cur_pos == 6 && isDunk == 0 && style == 0)
                  this.S(at.fullName() + (this.eng ? " shoots from the left baseline" : " бросает слева от кольца"));
                if ((int) at.cur_pos == 7 && isDunk == 0 && style == 0)
                  this.S(at.fullName() + (this.eng ? " attempts a shot from the right baseline" : " выполняет ближний бросок с правого края"));
                if ((int) at.cur_pos == 3 && isDunk == 0 && style == 1)
                  this.S(at.fullName() + (this.eng ? " shoots from the inside" : " атакует из трёхсекундной"));
                if ((int) at.cur_pos == 6 && isDunk == 0 && style == 1)
                  this.S(at.fullName() + (this.eng ? " attacks from the low post" : " атакует с ближней дистанции"));
                if ((int) at.cur_pos == 7 && isDunk == 0 && style == 1)
                  this.S((this.eng ? "A close-range shot from " : "Ближний бросок в исполнении ") + at.fullName());
                // Dunk tiers in order: style 2 power dunks need hard and dunk above 74 and posit
                // above 69; style 1 tiers need jump, dunkCre and dunk above 89, 79 or 69. Any dunk
                // that misses these falls to the creativity tiers (above 89, 79, 69, 59, 49, 39)
                // and finally to the basic set.
                if (isDunk == 1 && style == 2 && (int) at.hard > 74 && (int) at.posit > 69 && (int) at.dunk > 74)
                {
                  strArray1[0] = at.fullName() + (this.eng ? " powerfully dunks from the inside, shaking the board" : " с силой вколачивает мяч в кольцо, сильно раскачивая тем самым щит");
                  strArray1[1] = at.fullName() + (this.eng ? " brings the ball behind the head, powerfully dunks and hangs on the rim" : " занося мяч за голову, вколачивает его в кольцо и виснет на нём, поджав ноги");
                  strArray1[2] = at.fullName() + (this.eng ? " slams it down with power" : " мощно забивает мяч сверху, раскачивая кольцо");
                  strArray1[3] = at.fullName() + (this.eng ? " hammers the ball into the basket and hangs on the rim" : " словно молот вбивает мяч сверху и виснет на кольце");
                }
                else if (isDunk == 1 && style == 1 && (int) at.jump > 89 && (int) at.dunkCre > 89 && (int) at.dunk > 89)
                {
                  strArray1[0] = at.fullName() + (this.eng ? " hangs up the ball to himself off the board, catches in air and dunks it home" : " навешивает себе мяч через щит и забивает его сверху");
                  strArray1[1] = at.fullName() + (this.eng ? " from the high jump attacks with a 360-windmill dunk" : " высоко выпрыгивая, одновременно делает мельницу и разворот на 270 градусов");
                  strArray1[2] = at.fullName() + (this.eng ? " jumps up very high and dunks with an elbow putting into the basket" : " очень высоко выпрыгивает и закладывает мяч в кольцо с локтем");
                  strArray1[3] = at.fullName() + (this.eng ? " attacks with a between legs dunk" : " проводит мяч под ногой и забивает его сверху");
                }
                else if (isDunk == 1 && style == 1 && (int) at.jump > 79 && (int) at.dunkCre > 79 && (int) at.dunk > 79)
                {
                  strArray1[0] = (this.eng ? "" : "Подтянув ноги и прижав мяч к груди, ") + at.fullName() + (this.eng ? " jumps up and attacks with a frogger-dunk" : " выпрямляется в прыжке и забивает мяч сверху");
                  strArray1[1] = at.fullName() + (this.eng ? " dunks with a windmill" : " делает мельницу и забивает мяч сверху");
                  strArray1[2] = at.fullName() + (this.eng ? " jumps up and, leading the ball around the waist, dunks it home" : " в прыжке обводит мяч вокруг пояса и забивает его сверху");
                  strArray1[3] = at.fullName() + (this.eng ? " jumps up by the back to the basket and dunks with a swing" : " делает `качели` и забивает мяч сверху, выпрыгивая спиной к кольцу");
                }
                else if (isDunk == 1 && style == 1 && (int) at.jump > 69 && (int) at.dunkCre > 69 && (int) at.dunk > 69)
                {
                  strArray1[0] = (this.eng ? "Not bending the hand, " : "Оттянув руку с мячом вверх и не сгибая её ") + at.fullName() + (this.eng ? " dunks with a delay in the jump" : " забивает сверху");
                  strArray1[1] = at.fullName() + (this.eng ? " delays in the high jump and hammers the ball into the basket" : " зависает на мгновение в воздухе и вколачивает мяч сверху");
                  strArray1[2] = at.fullName() + (this.eng ? " in the jump moves the ball from hand to hand and dunks it home" : " в прыжке перекладывает мяч с руки на руку и забивает его сверху");
                  strArray1[3] = at.fullName() + (this.eng ? " dunks by one hand from the high jump, having drawing in feet" : " забивает мяч сверху одной рукой, поджав ноги");
                }
                else if (isDunk == 1 && creativity > 89)
                {
                  strArray1[0] = (this.eng ? "Flying under the basket, " : "Пролетая под кольцом, ") + at.fullName() + (this.eng ? " dunks by two hands from the far side of the rim" : " забивает мяч с обратной стороны спиной сверху двумя руками ");
                  strArray1[1] = at.fullName() + (this.eng ? " makes a 360-full-around jam" : " делает полный оборот на 360 градусов и забивает мяч сверху");
                  strArray1[2] = at.fullName() + (this.eng ? " moves the ball from hand to hand behind the back and dunks it home" : " за спиной перекладывает мяч в другую руку и забивает его сверху");
                  strArray1[3] = at.fullName() + (this.eng ? " makes a windmill dunk" : " делает мельницу, забивая мяч сверху");
                }
                else if (isDunk == 1 && creativity > 79)
                {
                  strArray1[0] = (this.eng ? "Jumping under the rim, " : "Пролетая под кольцом, ") + at.fullName() + (this.eng ? " makes a reverse dunk" : " забивает мяч сверху с обратной стороны");
                  strArray1[1] = at.fullName() + (this.eng ? " dunks with a hook-jam" : " выпрыгивает к кольцу боком и забивает мяч сверху");
                  strArray1[2] = at.fullName() + (this.eng ? " dunks by one hand and hangs on the rim" : " забивает мяч сверху одной рукой и виснет на кольце");
                  strArray1[3] = at.fullName() + (this.eng ? " dunks with 270-turnaround" : " в прыжке разворачивается на 270 градусов и забивает мяч сверху");
                }
                else if (isDunk == 1 && creativity > 69)
                {
                  strArray1[0] = at.fullName() + (this.eng ? " dunks with a powerful tomahawk" : " забивает мяч сверху мощным томагавком");
                  strArray1[1] = at.fullName() + (this.eng ? " jumps by the back to the rim and dunks" : " выпрыгивает к кольцу спиной и забивает мяч сверху");
                  strArray1[2] = at.fullName() + (this.eng ? " turns around in the jump and dunks by the back to the basket" : " в прыжке разворачивается на 180 градусов и забивает мяч сверху, летя спиной к кольцу");
                  strArray1[3] = at.fullName() + (this.eng ? " dunks and hangs on the rim, shaking the board" : " забивает сверху мяч и виснет на кольце, вытягивая ноги");
                }
                else if (isDunk == 1 && creativity > 59)
                {
                  strArray1[0] = at.fullName() + (this.eng ? " dunks from the inside, bringing the ball behind the head" : " забивает мяч сверху, занося его за голову");
                  strArray1[1] = at.fullName() + (this.eng ? " attempts with a 2-hands standing dunk" : " забивает мяч сверху двумя руками, разворачиваясь на 90 градусов");
                  strArray1[2] = at.fullName() + (this.eng ? " dunks with a small delay in the jump" : " оттягивая руку назад, забивает мяч в кольцо");
                  strArray1[3] = at.fullName() + (this.eng ? " makes a standing dunk by the back to the basket" : " стоя под щитом, забивает мяч сверху спиной к кольцу");
                }
                else if (isDunk == 1 && creativity > 49)
                {
                  strArray1[0] = (this.eng ? "Standing dunk by " : "Бросок сверху от ") + at.fullName();
                  strArray1[1] = at.fullName() + (this.eng ? " dunks the ball" : " аккуратно забивает мяч сверху");
                  strArray1[2] = at.fullName() + (this.eng ? " attacks with a dunk" : " атакует кольцо сверху");
                  strArray1[3] = at.fullName() + (this.eng ? " dunks from under the basket" : " стоя под щитом, забивает мяч сверху");
                }
                else if (isDunk == 1 && creativity > 39)
                {
                  strArray1[0] = at.fullName() + (this.eng ? " dunks by two hands" : " забивает мяч сверху двумя руками");
                  strArray1[1] = (this.eng ? "Classic one-hand dunk from " : "Классический бросок сверху одной рукой от ") + at.fullName();
                  strArray1[2] = at.fullName() + (this.eng ? " jumps and dunks" : " забивает мяч сверху");
                  strArray1[3] = at.fullName() + (this.eng ? " dunks by one hand" : " забивает мяч сверху одной рукой");
                }
                else if (isDunk == 1)
                {
                  strArray1[0] = at.fullName() + (this.eng ? " dunks the ball" : " заносит мяч сверху, еле цепляя дужку кольца");
                  strArray1[1] = (this.eng ? "Dunk by " : "Еле дотягиваясь до кольца, ") + at.fullName() + (this.eng ? "" : " заносит мяч сверху");
                  strArray1[2] = at.fullName() + (this.eng ? " tries to dunk the ball" : " неуверенно, но атакует кольцо сверху");
                  strArray1[3] = (this.eng ? "Jump and dunk by " : "Атака сверху от ") + at.fullName();
                }
              }
              // Sends a picked text only for dunks and style 2 lay-ins. Styles 0 and 1 lay-ins
              // were already sent above and leave the array empty.
              if (isDunk != 0 || style > 1)
                this.S(strArray1[pick]);
              // passBonus is pass/5−4, for example 10 at pass 70 and −1 at pass 15. Only home
              // lay-ins use it.
              int passBonus = 0;
              if (at.last_pass != null)
                passBonus = (int) at.last_pass.pass / 5 - 4;
              // Text 0 of the top style 1 tier has at catch his own ball off the board, so an
              // offensive rebound is booked for the player and the team.
              if (isDunk == 1 && style == 1 && (int) at.jump > 89 && (int) at.dunkCre > 89 && (int) at.dunk > 89 && pick == 0)
              {
                at.st_off_reb = (short) ((int) at.st_off_reb + 1);
                this.NBATeams[at.myTeam].g_offReb = (short) ((int) this.NBATeams[at.myTeam].g_offReb + 1);
                at.tr_offReb = (short) ((int) at.tr_offReb + 1);
              }
              // Home lay-in example: passBonus 10+10+ustal 1000/100+inside 70·25/100 = 47. Away
              // with no passer: 10+17 = 27. Open dunk: dunk 80 at ustal 1000 gives 40+50 = 90
              // minus schemaBonus.
              if (isDunk == 0 && this.NBATeams[at.myTeam] == this.home_t)
                chance = passBonus + 10 + (int) at.ustal / 100 + (int) at.inside * 25 / 100;
              else if (isDunk == 0)
                chance = (int) at.ustal / 100 + (int) at.inside * 25 / 100;
              else
                chance = (int) at.dunk * (int) at.ustal / 1000 / 2 + 50 - schemaBonus;
              // The passer bonus applies to every open inside shot, so home lay-ins count the
              // passer twice.
              if (at.last_pass != null)
                chance += (int) at.last_pass.pass / 10;
            }
            // Same season or playoff make-rate lookup as for jumpers, guarded against zero
            // attempts.
            short fgPct = 0;
            if (!this.playOff_game && (int) at.player_stats[this.year - (int) at.first_year].s_fg_attem != 0)
              fgPct = (short) ((int) at.player_stats[this.year - (int) at.first_year].s_fg_made * 100 / (int) at.player_stats[this.year - (int) at.first_year].s_fg_attem);
            else if (this.playOff_game && (int) at.player_stats[this.year - (int) at.first_year].p_fg_attem != 0)
              fgPct = (short) ((int) at.player_stats[this.year - (int) at.first_year].p_fg_made * 100 / (int) at.player_stats[this.year - (int) at.first_year].p_fg_attem);
            // Big men (amplua above 3) whose fg trails inside, with a rate under 50 or no rate,
            // get inside−fg+70−dunk: for example inside 80, fg 60, dunk 70 adds 20. Otherwise a
            // rate under 50 adds the gap, for example 40% adds 10.
            if ((int) at.amplua > 3 && (int) at.fg < (int) at.inside && (int) fgPct < 50)
              chance += (int) at.inside - (int) at.fg + 70 - (int) at.dunk;
            else if ((int) fgPct != 0 && (int) fgPct < 50)
              chance += 50 - (int) fgPct;
            // The schemaBonus is halved and subtracted, so a bonus of 50 takes 25 off.
            if (this.rand.Next(100) <= chance - schemaBonus / 2)
            {
              // The generic success texts are skipped for any dunk, because the dunk text already
              // told the result.
              if (!(isDunk == 1 || dunkKind == 1 || dunkKind == 2))
              {
                switch (this.rand.Next(23))
                {
                  case 0:
                    this.S("" + (this.eng ? "The basket is good !" : "Мяч в корзине"));
                    break;
                  case 1:
                    this.S("" + (this.eng ? "It's in !" : "Мяч в кольце"));
                    break;
                  case 2:
                    this.S("" + (this.eng ? "The basket is good !" : "Мяч закручивается на кольце, но всё-таки проваливается"));
                    break;
                  case 3:
                    this.S("" + (this.eng ? "Good attempt !" : "Точное попадание"));
                    break;
                  case 4:
                    this.S("" + (this.eng ? "The basket is good !" : "Чистое попадание"));
                    break;
                  case 5:
                    this.S("" + (this.eng ? "It's good !" : "В цель"));
                    break;
                  case 6:
                    this.S("" + (this.eng ? "The basket is good !" : "2 очка"));
                    break;
                  case 7:
                    this.S("" + (this.eng ? "It's good !" : "Точно"));
                    break;
                  case 8:
                    this.S("" + (this.eng ? "The basket is good !" : "Неохотно, но мяч проваливается в корзину"));
                    break;
                  case 9:
                    this.S("" + (this.eng ? "2 points !" : "2-х очковый точен"));
                    break;
                  case 10:
                    this.S("" + (this.eng ? "The basket is good !" : "Бросок точен"));
                    break;
                  case 11:
                    this.S("" + (this.eng ? "It's good !" : "Результативно"));
                    break;
                  case 12:
                    this.S("" + (this.eng ? "The basket is good !" : "Ничего кроме сетки. Точно"));
                    break;
                  case 13:
                    this.S("" + (this.eng ? "Successful !" : "Бросок результативен"));
                    break;
                  case 14:
                    this.S("" + (this.eng ? "The basket is good !" : "Безупречное попадание"));
                    break;
                  case 15:
                    this.S("" + (this.eng ? "It's good !" : "Точно в цель"));
                    break;
                  case 16:
                    this.S("" + (this.eng ? "Nice attempt !" : "Безупречно"));
                    break;
                  case 17:
                    this.S("" + (this.eng ? "The ball is in !" : "Точно в цель"));
                    break;
                  case 18:
                    this.S("" + (this.eng ? "The ball is in !" : "Мяч в сетке"));
                    break;
                  case 19:
                    this.S("" + (this.eng ? "It's in !" : "Попал"));
                    break;
                  case 20:
                    this.S("" + (this.eng ? "It's good !" : "Мяч ударяется о щит и попадает в кольцо"));
                    break;
                  case 21:
                    this.S("" + (this.eng ? "Two points !" : "От щита и в цель"));
                    break;
                  case 22:
                    this.S("" + (this.eng ? "Yes !" : "От щита и в кольцо"));
                    break;
                }
              }
              this.mt.shot = (short) 24;
              // isDunk is 0 for every contested shot, dunks included. So contested dunks use this
              // branch and never gain tr_dunk.
              if (isDunk == 0)
              {
                this.NBATeams[at.myTeam].g_points = (short) ((int) this.NBATeams[at.myTeam].g_points + 2);
                this.NBATeams[at.myTeam].g_fga = (short) ((int) this.NBATeams[at.myTeam].g_fga + 1);
                this.NBATeams[at.myTeam].g_fgm = (short) ((int) this.NBATeams[at.myTeam].g_fgm + 1);
                at.st_fg_attem = (short) ((int) at.st_fg_attem + 1);
                at.st_fg_made = (short) ((int) at.st_fg_made + 1);
                at.st_points = (short) ((int) at.st_points + 2);
                at.pers_def.propustil = (short) ((int) at.pers_def.propustil + 2);
                // tr_inside gains ((6−amplua)/2+1)·2 for amplua below 4 or inside below 70, for
                // example 6 at amplua 2. Bigger, skilled finishers gain 1.
                if ((int) at.amplua < 4 || (int) at.inside < 70)
                  at.tr_inside = (short) ((int) at.tr_inside + ((6 - (int) at.amplua) / 2 + 1) * 2);
                else
                  at.tr_inside = (short) ((int) at.tr_inside + 1);
                if (at.last_pass != null)
                {
                  this.NBATeams[at.myTeam].g_assists = (short) ((int) this.NBATeams[at.myTeam].g_assists + 1);
                  at.last_pass.st_assist = (short) ((int) at.last_pass.st_assist + 1);
                  at.last_pass.tr_pass = (short) ((int) at.last_pass.tr_pass + 2);
                  at.last_pass.tr_passCre = (short) ((int) at.last_pass.tr_passCre + 1);
                }
                if ((int) this.NBATeams[def.myTeam].fastbreak > 0)
                {
                  if (!this.playOff_game && !this.all_rookie_game && !this.all_star_game)
                  {
                    if ((int) this.NBATeams[def.myTeam].s_fastb < (int) this.NBATeams[def.myTeam].fastbreak)
                    {
                      this.NBATeams[def.myTeam].s_fastb = this.NBATeams[def.myTeam].fastbreak;
                      this.AddRecord(this.RecSeasonGameFastbreak, (int)this.NBATeams[def.myTeam].fastbreak, (string)null, this.NBATeams[def.myTeam].fullName(), this.thisGame);
                    }
                  }
                  else if (!this.all_rookie_game && !this.all_star_game && (int) this.NBATeams[def.myTeam].p_fastb < (int) this.NBATeams[def.myTeam].fastbreak)
                  {
                    this.NBATeams[def.myTeam].p_fastb = this.NBATeams[def.myTeam].fastbreak;
                    this.AddRecord(this.RecPlayOffGameFastbreak, (int)this.NBATeams[def.myTeam].fastbreak, (string)null, this.NBATeams[def.myTeam].fullName(), this.thisGame);
                  }
                  this.NBATeams[def.myTeam].fastbreak = (short) 0;
                }
                // Scorers' fastbreak +2 after the defenders' record check.
                this.NBATeams[at.myTeam].fastbreak = (short) ((int) this.NBATeams[at.myTeam].fastbreak + 2);
              }
              else
              {
                this.NBATeams[at.myTeam].g_points = (short) ((int) this.NBATeams[at.myTeam].g_points + 2);
                this.NBATeams[at.myTeam].g_fga = (short) ((int) this.NBATeams[at.myTeam].g_fga + 1);
                this.NBATeams[at.myTeam].g_fgm = (short) ((int) this.NBATeams[at.myTeam].g_fgm + 1);
                at.st_fg_attem = (short) ((int) at.st_fg_attem + 1);
                at.st_fg_made = (short) ((int) at.st_fg_made + 1);
                at.st_points = (short) ((int) at.st_points + 2);
                at.pers_def.propustil = (short) ((int) at.pers_def.propustil + 2);
                // An open dunk raises tr_dunk by 5 and tr_inside by the full amplua-based amount.
                at.tr_dunk = (short) ((int) at.tr_dunk + 5);
                int dunkCreativity = (int) at.dunkCre - this.rand.Next(21);
                if (dunkCreativity < 10)
                  dunkCreativity = 10;
                // Example: dunkCre 75 gives 55..75, divided by 10 that is 5..7, so Next yields
                // 0..6 and the gain is 0..24 in steps of 4. dunkCre below 20 always gains 0.
                int creativityGain = this.rand.Next(dunkCreativity / 10) * 4;
                at.tr_dunkCre = (short) ((int) at.tr_dunkCre + creativityGain);
                at.tr_inside = (short) ((int) at.tr_inside + ((6 - (int) at.amplua) / 2 + 1) * 2);
                if (at.last_pass != null)
                {
                  this.NBATeams[at.myTeam].g_assists = (short) ((int) this.NBATeams[at.myTeam].g_assists + 1);
                  at.last_pass.st_assist = (short) ((int) at.last_pass.st_assist + 1);
                  at.last_pass.tr_pass = (short) ((int) at.last_pass.tr_pass + 2);
                  at.last_pass.tr_passCre = (short) ((int) at.last_pass.tr_passCre + 1);
                }
                if ((int) this.NBATeams[def.myTeam].fastbreak > 0)
                {
                  if (!this.playOff_game && !this.all_rookie_game && !this.all_star_game)
                  {
                    if ((int) this.NBATeams[def.myTeam].s_fastb < (int) this.NBATeams[def.myTeam].fastbreak)
                    {
                      this.NBATeams[def.myTeam].s_fastb = this.NBATeams[def.myTeam].fastbreak;
                      this.AddRecord(this.RecSeasonGameFastbreak, (int)this.NBATeams[def.myTeam].fastbreak, (string)null, this.NBATeams[def.myTeam].fullName(), this.thisGame);
                    }
                  }
                  else if (!this.all_rookie_game && !this.all_star_game && (int) this.NBATeams[def.myTeam].p_fastb < (int) this.NBATeams[def.myTeam].fastbreak)
                  {
                    this.NBATeams[def.myTeam].p_fastb = this.NBATeams[def.myTeam].fastbreak;
                    this.AddRecord(this.RecPlayOffGameFastbreak, (int)this.NBATeams[def.myTeam].fastbreak, (string)null, this.NBATeams[def.myTeam].fullName(), this.thisGame);
                  }
                  this.NBATeams[def.myTeam].fastbreak = (short) 0;
                }
                this.NBATeams[at.myTeam].fastbreak = (short) ((int) this.NBATeams[at.myTeam].fastbreak + 2);
              }
              // Same clock step, End_game check and handoff as the other made baskets.
              if ((int) this.mt.minute > 0)
                this.mt.validate(this.rand.Next(2) + 2);
              gameState = this.End_game(at);
              if (gameState > 0 && gameState != 3)
              {
                this.Next_quat();
                return;
              }
              else if (this.ekran != null)
              {
                if (this.NBATeams[def.myTeam].headCoach == true && (int) this.NBATeams[def.myTeam].g_timeouts > 0)
                  this.but_timeout.Enabled = true;
                else
                  this.but_timeout.Enabled = false;
                if (this.NBATeams[def.myTeam] == this.home_t)
                  this.action = 2;
                else
                  this.action = 1;
              }
              else
              {
                if (this.NBATeams[def.myTeam] == this.home_t)
                  this.home_attack = true;
                else
                  this.home_attack = false;
                return;
              }
            }
            else
            {
              // missLine is rolled even for dunks, so the number of rand calls is the same either
              // way.
              int missLine = this.rand.Next(23);
              if (!(isDunk == 1 || dunkKind == 1 || dunkKind == 2))
              {
                switch (missLine)
                {
                  case 0:
                    this.S("" + (this.eng ? "It's no good" : "Неточно"));
                    break;
                  case 1:
                    this.S("" + (this.eng ? "The ball is out" : "Не попал"));
                    break;
                  case 2:
                    this.S("" + (this.eng ? "The ball is out" : "Мяч закручивается на кольце, но не проваливается"));
                    break;
                  case 3:
                    this.S("" + (this.eng ? "It's no good" : "Неточный бросок"));
                    break;
                  case 4:
                    this.S("" + (this.eng ? "Not in" : "Мимо"));
                    break;
                  case 5:
                    this.S("" + (this.eng ? "The ball jumps out from the basket" : "Мимо цели"));
                    break;
                  case 6:
                    this.S("" + (this.eng ? "The ball jumps out off the rim" : "Нет"));
                    break;
                  case 7:
                    this.S("" + (this.eng ? "The ball jumps out from the basket" : "Бросок неточен"));
                    break;
                  case 8:
                    this.S("" + (this.eng ? "Not a good attempt" : "На секунду мяч зависает на кольце, но вываливается"));
                    break;
                  case 9:
                    this.S("" + (this.eng ? "The ball doesn't fall" : "Мяч летит мимо"));
                    break;
                  case 10:
                    this.S("" + (this.eng ? "The basket is no good" : "Мяч отскакивает от кольца"));
                    break;
                  case 11:
                    this.S("" + (this.eng ? "Unsuccessfully" : "Мяч ударяется о щит, но не попадает в кольцо"));
                    break;
                  case 12:
                    this.S("" + (this.eng ? "No good" : "Мяч ударяется о щит, но не попадает в цель"));
                    break;
                  case 13:
                    this.S("" + (this.eng ? "Not a good attempt" : "Бросок нерезультативен"));
                    break;
                  case 14:
                    this.S("" + (this.eng ? "Bad attempt" : "Мяч не достигает цели"));
                    break;
                  case 15:
                    this.S("" + (this.eng ? "Off the mark" : "Мяч летит мимо цели"));
                    break;
                  case 16:
                    this.S("" + (this.eng ? "Missed" : "Промах"));
                    break;
                  case 17:
                    this.S("" + (this.eng ? "It's no good" : "Промах"));
                    break;
                  case 18:
                    this.S("" + (this.eng ? "Bad release" : "Мимо"));
                    break;
                  case 19:
                    this.S("" + (this.eng ? "Poor release" : "Неточно"));
                    break;
                  case 20:
                    this.S("" + (this.eng ? "Poor release" : "Не попал"));
                    break;
                  case 21:
                    this.S("" + (this.eng ? "Just out" : "Мяч не попадает в кольцо"));
                    break;
                  case 22:
                    this.S("" + (this.eng ? "The ball jumps out off the basket" : "Мяч летит мимо кольца"));
                    break;
                }
              }
              // Missed open dunks get their own texts. Russian draws from five and English from
              // four, because text 4 exists only in Russian. Contested dunk misses send no result
              // text.
              if (isDunk == 1)
              {
                int jumpOut = this.rand.Next(5);
                if (this.eng)
                  jumpOut = this.rand.Next(4);
                switch (jumpOut)
                {
                  case 0:
                    this.S("" + (this.eng ? "Not a good attempt - the ball jumps out" : "Неудачный бросок : мяч вылетает из кольца"));
                    break;
                  case 1:
                    this.S("" + (this.eng ? "The ball jumps out" : "Мяч вылетает из кольца"));
                    break;
                  case 2:
                    this.S("" + (this.eng ? "The ball jumps out off the rim" : "Мяч отскакивает от кольца"));
                    break;
                  case 3:
                    this.S("" + (this.eng ? "Bad attempt" : "Неточно"));
                    break;
                  case 4:
                    this.S("Когда " + at.fullName() + " отпустил кольцо, неуспевший провалиться мяч вылетел из него");
                    break;
                }
              }
              this.mt.shot = (short) 24;
              this.NBATeams[at.myTeam].g_fga = (short) ((int) this.NBATeams[at.myTeam].g_fga + 1);
              at.st_fg_attem = (short) ((int) at.st_fg_attem + 1);
              // A missed open dunk still adds 1 to tr_dunk.
              if (isDunk == 1)
                at.tr_dunk = (short) ((int) at.tr_dunk + 1);
              // Misses resolve as elsewhere: hrenvam on 3, Next_quat on other positive states,
              // Rebound otherwise.
              gameState = this.End_game(at);
              if (gameState == 3)
              {
                this.hrenvam = true;
              }
              else if (gameState > 0)
              {
                this.Next_quat();
                return;
              }
              else
              {
                this.Rebound(this.NBATeams[at.myTeam], at.cur_pos);
                return;
              }
            }
          }
        }
      }
      // Turnover handoff. It runs only when the ball-handling roll set traveling, because every
      // shot path returns or leaves traveling false.
      if (traveling)
      {
        // For drib under 60, half the calls pick text 6 or 7, a quarter pick 0..2 on a second
        // roll, and a quarter keep the first 0..7 roll. drib 60 or more keeps 0..7 evenly.
        int turnoverLine = this.rand.Next(8);
        if ((int) at.drib < 60 && this.rand.Next(2) == 1)
          turnoverLine = this.rand.Next(2) + 6;
        else if ((int) at.drib < 60 && this.rand.Next(2) == 0)
          turnoverLine = this.rand.Next(3);
        if (turnoverLine == 0)
          this.S((this.eng ? "The judge whistles traveling by " : "Судья фиксирует прыжок с мячом у ") + at.fullName());
        if (turnoverLine == 1)
          this.S((this.eng ? "Traveling is called by " : "Прыжок с мячом у ") + at.fullName());
        if (turnoverLine == 2)
          this.S((this.eng ? "The judge stops the game by a whistle. Traveling by " : "Судья останавливает игру. Прыжок с мячом у ") + at.fullName());
        // Texts 3 to 5 name at.pers_def, not def.
        if (turnoverLine == 3)
          this.S(at.fullName() + (this.eng ? " tries to avoid " : " пятаясь обыграть ") + at.pers_def.fullName() + (this.eng ? ", but the ball skips out to the bounds" : " попадает мячом в ногу, и тот уходит в аут"));
        if (turnoverLine == 4)
          this.S(at.pers_def.fullName() + (this.eng ? " forces " : " заставляет ошибиться на ведении ") + at.fullName() + (this.eng ? " to send the ball out of bounds" : ", и тот отправляет мяч в аут"));
        if (turnoverLine == 5)
          this.S(at.fullName() + (this.eng ? " tries to drive on the court's edge, but " : " проходит по бровке, но ") + at.pers_def.fullName() + (this.eng ? " forces him to step out" : " вынуждает его заступить за линию аута"));
        if (turnoverLine == 6)
          this.S(at.fullName() + (this.eng ? " makes a terrible pass and the ball goes out of bounds" : " делает неаккуратную передачу, и мяч покидает пределы площадки"));
        if (turnoverLine == 7)
          this.S(at.fullName() + (this.eng ? " makes a fake move on the drive, but the ball skips out to the bound" : " делает резкий выпад, но не справляется с мячом, и тот уходит в аут"));
        // The turnover counts for player and team. A later call's turnover roll reads st_turnover
        // through the raz check.
        at.st_turnover = (short) ((int) at.st_turnover + 1);
        this.NBATeams[at.myTeam].g_turnov = (short) ((int) this.NBATeams[at.myTeam].g_turnov + 1);
        // Each team without headCoach gets Substitude, because the ball is dead.
        if (!this.NBATeams[at.myTeam].headCoach)
          this.Substitude(this.NBATeams[at.myTeam]);
        if (!this.NBATeams[def.myTeam].headCoach)
          this.Substitude(this.NBATeams[def.myTeam]);
        // With ekran, the ball goes to def's team through action 2 or 1, and the timeout button
        // follows def's headCoach and g_timeouts. Without ekran, home_attack records it and the
        // method returns.
        if (this.ekran != null)
        {
          this.but_subs.Enabled = true;
          traveling = false;
          if (this.NBATeams[def.myTeam].headCoach == true && (int) this.NBATeams[def.myTeam].g_timeouts > 0)
            this.but_timeout.Enabled = true;
          else
            this.but_timeout.Enabled = false;
          if (this.NBATeams[def.myTeam] == this.home_t)
            this.action = 2;
          else
            this.action = 1;
        }
        else
        {
          traveling = false;
          if (this.NBATeams[def.myTeam] == this.home_t)
            this.home_attack = true;
          else
            this.home_attack = false;
          return;
        }
      }
      // Reached when End_game returned 3 before a shot or after a miss. The ball goes to def's
      // team with the same substitutions and handoff as a turnover.
      if (this.hrenvam)
      {
        if (!this.NBATeams[at.myTeam].headCoach)
          this.Substitude(this.NBATeams[at.myTeam]);
        if (!this.NBATeams[def.myTeam].headCoach)
          this.Substitude(this.NBATeams[def.myTeam]);
        if (this.ekran != null)
        {
          this.but_subs.Enabled = true;
          // hrenvam is a field, so both branches clear it; otherwise the next call would repeat
          // this handoff.
          this.hrenvam = false;
          if (this.NBATeams[def.myTeam].headCoach == true && (int) this.NBATeams[def.myTeam].g_timeouts > 0)
            this.but_timeout.Enabled = true;
          else
            this.but_timeout.Enabled = false;
          if (this.NBATeams[def.myTeam] == this.home_t)
            this.action = 2;
          else
            this.action = 1;
        }
        else
        {
          this.hrenvam = false;
          if (this.NBATeams[def.myTeam] == this.home_t)
            this.home_attack = true;
          else
            this.home_attack = false;
        }
      }
    }
  }
}
}
