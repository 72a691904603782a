/*
 * Gives each of the five players of team a cur_pos value and links each one to a player of the
 * other team through pers_def. Players are handled in the order C, PF, SF, SG, PG. For each, one
 * draw picks a band from the player's inside, fg and n3pts ratings, the team's shot_long and a
 * flat 50, and a second draw picks the cur_pos from that band's table. When the other team's
 * def_per is below 3, each player is linked right after placement to one of two opponents chosen
 * by cur_pos, so earlier players get first pick. The opponents' avaliable flags, reset at entry,
 * are shared by every step; the player in raz is then set to cur_pos 0, and anyone still without
 * pers_def gets the first free opponent.
 */
namespace TBM2010 {
    using System;
    using System.Xml.Serialization;
    
    
    public partial class CMyDoc : System.IDisposable {
        /// <summary>
        /// Results land only in fields: cur_pos and pers_def on team's players, and avaliable on
        /// the other team's players. raz must be set before the call, because its fullName is read
        /// for four of the players and its cur_pos is written at the end. Each bound passed to
        /// rand.Next must be non-negative, or Random.Next throws ArgumentOutOfRangeException.
        /// </summary>
        public void rasstanovka(CTeam team) {
            // tt is never changed, so every "== tt" test below simply asks whether that opponent
            // is still free.
            bool tt = true;
            // temp is reused for each player: first for the band draw, then overwritten by the
            // table draw. n3 serves SF and later PG, and is reset to 0 before each. n3_2 serves
            // SG.
            int temp, n3, n3_2;

            // NandT is the opposing side. It is home_t when team is away_t, and away_t for any
            // other team, including one that is neither.
            CTeam NandT;
            if (team == away_t) NandT = home_t;
            else NandT = away_t;

            // All five flags are set free before any linking, so flags left from an earlier call
            // cannot block a pick. pers_def on team's players is not cleared here, so an earlier
            // link stays unless a step below overwrites it.
            NandT.C.avaliable = tt;
            NandT.PF.avaliable = tt;
            NandT.SF.avaliable = tt;
            NandT.SG.avaliable = tt;
            NandT.PG.avaliable = tt;
            
            // ÷ентр
            temp = rand.Next(team.C.inside + 30 - team.shot_long * 10 + team.C.fg + team.C.n3pts + 50);
            // The bound drawn above stacks four bands: inside + 30 - shot_long*10, then fg, then
            // n3pts, then a flat 50. Example: inside 50, shot_long 2, fg 40 and n3pts 10 give a
            // bound of 160. temp 0..59 takes this branch, 60..99 the fg branch, 100..109 the n3pts
            // branch and 110..159 the flat branch. If the first band is negative, this branch can
            // never run, because temp is never below 0.
            if (temp < team.C.inside + 30 - team.shot_long * 10)
            {
                // In the inside band, 0 gives 6, 1 gives 3, and 2..4 fall to default and give 7.
                // So 7 comes up 3 times in 5.
                temp = rand.Next(5);
                switch (temp)
                {
                    case 0:
                        team.C.cur_pos = 6;
                        break;
                    case 1:
                        team.C.cur_pos = 3;
                        break;
                    default:
                        team.C.cur_pos = 7;
                        break;
                }
            }
            else if (temp < team.C.inside + 30 - team.shot_long * 10 + team.C.fg)
            {
                // In the fg band, 0 gives 2, 1 gives 9 and 2 gives 7. Both 3 and 4 give 8, so 8
                // has a 2/5 share.
                temp = rand.Next(5);
                switch (temp)
                {
                    case 0:
                        team.C.cur_pos = 2;
                        break;
                    case 1:
                        team.C.cur_pos = 9;
                        break;
                    case 2:
                        team.C.cur_pos = 7;
                        break;
                    default:
                        team.C.cur_pos = 8;
                        break;
                }
            }
            else if (temp < team.C.inside + 30 - team.shot_long * 10 + team.C.fg + team.C.n3pts)
            {
                // In the n3pts band there are ten outcomes. 4 and 5 each appear twice, 1, 9 and 2
                // once each, and 7..9 default to 8, giving 8 a 3/10 share.
                temp = rand.Next(10);
                switch (temp)
                {
                    case 0:
                        team.C.cur_pos = 1;
                        break;
                    case 1:
                        team.C.cur_pos = 4;
                        break;
                    case 2:
                        team.C.cur_pos = 5;
                        break;
                    case 3:
                        team.C.cur_pos = 4;
                        break;
                    case 4:
                        team.C.cur_pos = 5;
                        break;
                    case 5:
                        team.C.cur_pos = 9;
                        break;
                    case 6:
                        team.C.cur_pos = 2;
                        break;
                    default:
                        team.C.cur_pos = 8;
                        break;
                }
            }
            else
            {
                // The flat band draws 1..9 evenly, since rand.Next(9) returns 0..8. No draw for C
                // yields 0.
                team.C.cur_pos = rand.Next(9) + 1;
            }
            // The cur_pos-based linking runs only when the opponent's def_per is below 3.
            // Otherwise every pers_def still null is filled by the catch-all cascade at the end.
            if (NandT.def_per < 3)
            {
                // cur_pos values 0, 1, 4 and 5 take the opponent's PG, or SG if PG is taken. The
                // else binds to the inner flag test, so SG is tried only when the value matched.
                // If both are taken, pers_def is left as it was and is handled by the catch-all at
                // the end.
                if (team.C.cur_pos == 0)
                    if (NandT.PG.avaliable == tt)
                    {
                        team.C.pers_def = NandT.PG;
                        NandT.PG.avaliable = false;
                    }
                    else if (NandT.SG.avaliable == tt)
                    {
                        team.C.pers_def = NandT.SG;
                        NandT.SG.avaliable = false;
                    }
                if (team.C.cur_pos == 1)
                    if (NandT.PG.avaliable == tt)
                    {
                        team.C.pers_def = NandT.PG;
                        NandT.PG.avaliable = false;
                    }
                    else if (NandT.SG.avaliable == tt)
                    {
                        team.C.pers_def = NandT.SG;
                        NandT.SG.avaliable = false;
                    }
                if (team.C.cur_pos == 4)
                    if (NandT.PG.avaliable == tt)
                    {
                        team.C.pers_def = NandT.PG;
                        NandT.PG.avaliable = false;
                    }
                    else if (NandT.SG.avaliable == tt)
                    {
                        team.C.pers_def = NandT.SG;
                        NandT.SG.avaliable = false;
                    }
                if (team.C.cur_pos == 5)
                    if (NandT.PG.avaliable == tt)
                    {
                        team.C.pers_def = NandT.PG;
                        NandT.PG.avaliable = false;
                    }
                    else if (NandT.SG.avaliable == tt)
                    {
                        team.C.pers_def = NandT.SG;
                        NandT.SG.avaliable = false;
                    }
                // cur_pos 2 takes the opponent's SF first, then SG. The first pick is shared with
                // values 8 and 9, which also look to SF first.
                if (team.C.cur_pos == 2)
                    if (NandT.SF.avaliable == tt)
                    {
                        team.C.pers_def = NandT.SF;
                        NandT.SF.avaliable = false;
                    }
                    else if (NandT.SG.avaliable == tt)
                    {
                        team.C.pers_def = NandT.SG;
                        NandT.SG.avaliable = false; 
                    }
                // cur_pos 8 and 9 take SF first, then PF. If both are already taken, nothing is
                // assigned here.
                if (team.C.cur_pos == 8)
                    if (NandT.SF.avaliable == tt)
                    {
                        team.C.pers_def = NandT.SF;
                        NandT.SF.avaliable = false;
                    }
                    else if (NandT.PF.avaliable == tt)
                    {
                        team.C.pers_def = NandT.PF;
                        NandT.PF.avaliable = false;
                    }
                if (team.C.cur_pos == 9)
                    if (NandT.SF.avaliable == tt)
                    {
                        team.C.pers_def = NandT.SF;             
                        NandT.SF.avaliable = false;
                    }
                    else if (NandT.PF.avaliable == tt)
                    {
                        team.C.pers_def = NandT.PF;                    
                        NandT.PF.avaliable = false;
                    }
                // cur_pos 3, 6 and 7 take the opponent's C first, then PF. Since C's inside table
                // gives 7 three times in five, C often takes the opposing C here.
                if (team.C.cur_pos == 3)
                    if (NandT.C.avaliable == tt)
                    {
                        team.C.pers_def = NandT.C;       
                        NandT.C.avaliable = false;
                    }
                    else if (NandT.PF.avaliable == tt)
                    {
                        team.C.pers_def = NandT.PF;       
                        NandT.PF.avaliable = false;
                    }
                if (team.C.cur_pos == 6)
                    if (NandT.C.avaliable == tt)
                    {
                        team.C.pers_def = NandT.C;      
                        NandT.C.avaliable = false;
                    }
                    else if (NandT.PF.avaliable == tt)
                    {
                        team.C.pers_def = NandT.PF;       
                        NandT.PF.avaliable = false;
                    }
                if (team.C.cur_pos == 7)
                    if (NandT.C.avaliable == tt)
                    {
                        team.C.pers_def = NandT.C;             
                        NandT.C.avaliable = false;
                    }
                    else if (NandT.PF.avaliable == tt)
                    {
                        team.C.pers_def = NandT.PF;       
                        NandT.PF.avaliable = false;
                    }
            }

            // PF
            temp = rand.Next(team.PF.inside + 30 - team.shot_long * 10 + team.PF.fg + team.PF.n3pts + 50);
            // Every band test for PF also requires that PF is not raz. For raz, all three tests
            // fail and control falls through to the final branches, which draw 1..9 either way.
            if (temp < team.PF.inside + 30 - team.shot_long * 10 && team.PF.fullName() != raz.fullName())
            {
                // In PF's inside band, 6 appears twice in six outcomes, and 3, 7, 9 and 2 once
                // each.
                temp = rand.Next(6);
                switch (temp)
                {
                    case 0:
                        team.PF.cur_pos = 6;
                        break;
                    case 1:
                        team.PF.cur_pos = 3;
                        break;
                    case 2:
                        team.PF.cur_pos = 7;
                        break;
                    case 3:
                        team.PF.cur_pos = 6;
                        break;
                    case 4:
                        team.PF.cur_pos = 9;
                        break;
                    default:
                        team.PF.cur_pos = 2;
                        break;
                }
            }
            else if (temp < team.PF.inside + 30 - team.shot_long * 10 + team.PF.fg && team.PF.fullName() != raz.fullName())
            {
                // In PF's fg band, 0..3 give 6, 3, 8 and 9. Outcomes 4 and 5 both default to 2, so
                // 2 has a 2/6 share.
                temp = rand.Next(6);
                switch (temp)
                {
                    case 0:
                        team.PF.cur_pos = 6;
                        break;
                    case 1:
                        team.PF.cur_pos = 3;
                        break;
                    case 2:
                        team.PF.cur_pos = 8;
                        break;
                    case 3:
                        team.PF.cur_pos = 9;
                        break;
                    default:
                        team.PF.cur_pos = 2;
                        break;
                }
            }
            else if (temp < team.PF.inside + 30 - team.shot_long * 10 + team.PF.fg + team.PF.n3pts && team.PF.fullName() != raz.fullName())
            {
                // PF's n3pts table is the same ten-outcome table used for C.
                temp = rand.Next(10);
                switch (temp)
                {
                    case 0:
                        team.PF.cur_pos = 1;
                        break;
                    case 1:
                        team.PF.cur_pos = 4;
                        break;
                    case 2:
                        team.PF.cur_pos = 5;
                        break;
                    case 3:
                        team.PF.cur_pos = 4;
                        break;
                    case 4:
                        team.PF.cur_pos = 5;
                        break;
                    case 5:
                        team.PF.cur_pos = 9;
                        break;
                    case 6:
                        team.PF.cur_pos = 2;
                        break;
                    default:
                        team.PF.cur_pos = 8;
                        break;
                }
            }
            else if (team.PF.fullName() != raz.fullName())
            {
                // This branch and the else below both draw 1..9. So PF always gets a fresh
                // cur_pos, even when it is raz; raz's 0 is set only after all linking.
                team.PF.cur_pos = rand.Next(9) + 1;
            } else {
                team.PF.cur_pos = rand.Next(9) + 1;
            }
            // PF is linked after C, so opponents C has taken are already flagged. Example: C drew
            // 7 and took the opposing C. If PF then draws 3, the C test fails and PF gets the
            // opposing PF.
            if (NandT.def_per < 3)
            {
                if (team.PF.cur_pos == 0)
                    if (NandT.PG.avaliable == tt)
                    {
                        team.PF.pers_def = NandT.PG;
                        NandT.PG.avaliable = false;
                    }
                    else if (NandT.SG.avaliable == tt)
                    {
                        team.PF.pers_def = NandT.SG;
                        NandT.SG.avaliable = false;
                    }
                if (team.PF.cur_pos == 1)
                    if (NandT.PG.avaliable == tt)
                    {
                        team.PF.pers_def = NandT.PG;
                        NandT.PG.avaliable = false;
                    }
                    else if (NandT.SG.avaliable == tt)
                    {
                        team.PF.pers_def = NandT.SG;
                        NandT.SG.avaliable = false;
                    }
                if (team.PF.cur_pos == 4)
                    if (NandT.PG.avaliable == tt)
                    {
                        team.PF.pers_def = NandT.PG;        
                        NandT.PG.avaliable = false;
                    }
                    else if (NandT.SG.avaliable == tt)
                    {
                        team.PF.pers_def = NandT.SG;       
                        NandT.SG.avaliable = false;
                    }
                if (team.PF.cur_pos == 5)
                    if (NandT.PG.avaliable == tt)
                    {
                        team.PF.pers_def = NandT.PG;       
                        NandT.PG.avaliable = false;
                    }
                    else if (NandT.SG.avaliable == tt)
                    {
                        team.PF.pers_def = NandT.SG;       
                        NandT.SG.avaliable = false;
                    }
                if (team.PF.cur_pos == 2)
                    if (NandT.SF.avaliable == tt)
                    {
                        team.PF.pers_def = NandT.SF;     
                        NandT.SF.avaliable = false;
                    }
                    else if (NandT.SG.avaliable == tt)
                    {
                        team.PF.pers_def = NandT.SG; 
                        NandT.SG.avaliable = false;
                    }
                if (team.PF.cur_pos == 8)
                    if (NandT.SF.avaliable == tt)
                    {
                        team.PF.pers_def = NandT.SF;     
                        NandT.SF.avaliable = false;
                    }
                    else if (NandT.PF.avaliable == tt)
                    {
                        team.PF.pers_def = NandT.PF;     
                        NandT.PF.avaliable = false;
                    }
                if (team.PF.cur_pos == 9)
                    if (NandT.SF.avaliable == tt)
                    {
                        team.PF.pers_def = NandT.SF;    
                        NandT.SF.avaliable = false;
                    }
                    else if (NandT.PF.avaliable == tt)
                    {
                        team.PF.pers_def = NandT.PF;     
                        NandT.PF.avaliable = false;
                    }
                if (team.PF.cur_pos == 3)
                    if (NandT.C.avaliable == tt)
                    {
                        team.PF.pers_def = NandT.C;      
                        NandT.C.avaliable = false;
                    }
                    else if (NandT.PF.avaliable == tt)
                    {
                        team.PF.pers_def = NandT.PF;   
                        NandT.PF.avaliable = false;
                    }
                if (team.PF.cur_pos == 6)
                    if (NandT.C.avaliable == tt)
                    {
                        team.PF.pers_def = NandT.C;   
                        NandT.C.avaliable = false;
                    }
                    else if (NandT.PF.avaliable == tt)
                    {
                        team.PF.pers_def = NandT.PF;    
                        NandT.PF.avaliable = false;
                    }
                if (team.PF.cur_pos == 7)
                    if (NandT.C.avaliable == tt)
                    {
                        team.PF.pers_def = NandT.C;      
                        NandT.C.avaliable = false;
                    }
                    else if (NandT.PF.avaliable == tt)
                    {
                        team.PF.pers_def = NandT.PF;  
                        NandT.PF.avaliable = false;
                    }
            }

            // The adjustment applies only when n3pts is 20..79, and then n3 = n3pts - lead, so
            // n3pts - n3 in the sums below equals lead. Example: n3pts 50 and lead 30 give n3 20
            // and a contribution of 30. With n3pts 85, n3 stays 0 and n3pts counts in full.
            n3 = 0;
            if (team.SF.n3pts < 80 && team.SF.n3pts > 19)
            {
                n3 = team.SF.n3pts - team.SF.lead;
            }
            // The shot_long and 30 terms cancel, so the bound is inside + fg + n3pts - n3 + 50.
            // Example: inside 40, fg 40, n3pts 50, lead 30, shot_long 2 give a bound of 160. The
            // bands are 0..49 inside, 50..89 fg, 90..109 n3pts and 110..159 flat. Raising
            // shot_long moves weight from the inside band to the n3pts band, leaving the total
            // unchanged.
            temp = rand.Next(team.SF.inside + 30 - team.shot_long * 10 + team.SF.fg + team.SF.n3pts - n3 + team.shot_long * 10 - 30 + 50);
            // SF
            if (temp < team.SF.inside + 30 - team.shot_long * 10 && team.SF.fullName() != raz.fullName())
            {
                // In SF's inside band there are nine outcomes. 8, 9 and 2 come up twice each, and
                // 6, 3 and 7 once each.
                temp = rand.Next(9);
                switch (temp)
                {
                    case 0:
                        team.SF.cur_pos = 6;
                        break;
                    case 1:
                        team.SF.cur_pos = 3;
                        break;
                    case 2:
                        team.SF.cur_pos = 7;
                        break;
                    case 3:
                        team.SF.cur_pos = 8;
                        break;
                    case 4:
                        team.SF.cur_pos = 9;
                        break;
                    case 5:
                        team.SF.cur_pos = 2;
                        break;
                    case 6:
                        team.SF.cur_pos = 8;
                        break;
                    case 7:
                        team.SF.cur_pos = 9;
                        break;
                    default:
                        team.SF.cur_pos = 2;
                        break;
                }
            }
            else if (temp < team.SF.inside + 30 - team.shot_long * 10 + team.SF.fg && team.SF.fullName() != raz.fullName())
            {
                // In SF's fg band there are eight outcomes. 9 and 8 come up twice each, and 6, 4,
                // 5 and 2 once each.
                temp = rand.Next(8);
                switch (temp)
                {
                    case 0:
                        team.SF.cur_pos = 9;
                        break;
                    case 1:
                        team.SF.cur_pos = 6;
                        break;
                    case 2:
                        team.SF.cur_pos = 8;
                        break;
                    case 3:
                        team.SF.cur_pos = 9;
                        break;
                    case 4:
                        team.SF.cur_pos = 8;
                        break;
                    case 5:
                        team.SF.cur_pos = 4;
                        break;
                    case 6:
                        team.SF.cur_pos = 5;
                        break;
                    default:
                        team.SF.cur_pos = 2;
                        break;
                }
            }
            else if (temp < team.SF.inside + 30 - team.shot_long * 10 + team.SF.fg + team.SF.n3pts - n3 + team.shot_long * 10 - 30 && team.SF.fullName() != raz.fullName())
            {
                // This band's width is n3pts - n3 + shot_long*10 - 30. Example: with lead 30 in
                // effect and shot_long 5, the width is 30 + 50 - 30 = 50, while the inside band
                // loses 20. In the table, 4 and 5 each take 2/8, and 1, 9, 2 and 8 take 1/8 each.
                temp = rand.Next(8);
                switch (temp)
                {
                    case 0:
                        team.SF.cur_pos = 1;
                        break;
                    case 1:
                        team.SF.cur_pos = 4;
                        break;
                    case 2:
                        team.SF.cur_pos = 5;
                        break;
                    case 3:
                        team.SF.cur_pos = 4;
                        break;
                    case 4:
                        team.SF.cur_pos = 5;
                        break;
                    case 5:
                        team.SF.cur_pos = 9;
                        break;
                    case 6:
                        team.SF.cur_pos = 2;
                        break;
                    default:
                        team.SF.cur_pos = 8;
                        break;
                }
            }
            else  if (team.SF.fullName() != raz.fullName())
            {
                // If SF is raz, none of these branches runs, so SF keeps whatever cur_pos it
                // already held, and that old value drives the linking below.
                team.SF.cur_pos = rand.Next(9) + 1;
            }
            // SF is linked after C and PF, so any opponent they took is already flagged and the
            // fallback opponent, or none, may apply.
            if (NandT.def_per < 3)
            {
                // No draw here gives 0. This test can only match an SF that is raz and kept a 0
                // written by raz.cur_pos at the end of an earlier call.
                if (team.SF.cur_pos == 0)
                    if (NandT.PG.avaliable == tt)
                    {
                        team.SF.pers_def = NandT.PG;       
                        NandT.PG.avaliable = false;
                    }
                    else if (NandT.SG.avaliable == tt)
                    {
                        team.SF.pers_def = NandT.SG;      
                        NandT.SG.avaliable = false;
                    }
                if (team.SF.cur_pos == 1)
                    if (NandT.PG.avaliable == tt)
                    {
                        team.SF.pers_def = NandT.PG;      
                        NandT.PG.avaliable = false;
                    }
                    else if (NandT.SG.avaliable == tt)
                    {
                        team.SF.pers_def = NandT.SG;       
                        NandT.SG.avaliable = false;
                    }
                if (team.SF.cur_pos == 4)
                    if (NandT.PG.avaliable == tt)
                    {
                        team.SF.pers_def = NandT.PG;       
                        NandT.PG.avaliable = false;
                    }
                    else if (NandT.SG.avaliable == tt)
                    {
                        team.SF.pers_def = NandT.SG;      
                        NandT.SG.avaliable = false;
                    }
                if (team.SF.cur_pos == 5)
                    if (NandT.PG.avaliable == tt)
                    {
                        team.SF.pers_def = NandT.PG;       
                        NandT.PG.avaliable = false;
                    }
                    else if (NandT.SG.avaliable == tt)
                    {
                        team.SF.pers_def = NandT.SG;       
                        NandT.SG.avaliable = false;
                    }
                if (team.SF.cur_pos == 2)
                    if (NandT.SF.avaliable == tt)
                    {
                        team.SF.pers_def = NandT.SF;  
                        NandT.SF.avaliable = false;
                    }
                    else if (NandT.SG.avaliable == tt)
                    {
                        team.SF.pers_def = NandT.SG;  
                        NandT.SG.avaliable = false;
                    }
                if (team.SF.cur_pos == 8)
                    if (NandT.SF.avaliable == tt)
                    {
                        team.SF.pers_def = NandT.SF;      
                        NandT.SF.avaliable = false;
                    }
                    else if (NandT.PF.avaliable == tt)
                    {
                        team.SF.pers_def = NandT.PF;      
                        NandT.PF.avaliable = false;
                    }
                if (team.SF.cur_pos == 9)
                    if (NandT.SF.avaliable == tt)
                    {
                        team.SF.pers_def = NandT.SF;     
                        NandT.SF.avaliable = false;
                    }
                    else if (NandT.PF.avaliable == tt)
                    {
                        team.SF.pers_def = NandT.PF;  
                        NandT.PF.avaliable = false;
                    }
                if (team.SF.cur_pos == 3)
                    if (NandT.C.avaliable == tt)
                    {
                        team.SF.pers_def = NandT.C;  
                        NandT.C.avaliable = false;
                    }
                    else if (NandT.PF.avaliable == tt)
                    {
                        team.SF.pers_def = NandT.PF;  
                        NandT.PF.avaliable = false;
                    }
                if (team.SF.cur_pos == 6)
                    if (NandT.C.avaliable == tt)
                    {
                        team.SF.pers_def = NandT.C;  
                        NandT.C.avaliable = false;
                    }
                    else if (NandT.PF.avaliable == tt)
                    {
                        team.SF.pers_def = NandT.PF;  
                        NandT.PF.avaliable = false;
                    }
                if (team.SF.cur_pos == 7)
                    if (NandT.C.avaliable == tt)
                    {
                        team.SF.pers_def = NandT.C;     
                        NandT.C.avaliable = false;
                    }
                    else if (NandT.PF.avaliable == tt)
                    {
                        team.SF.pers_def = NandT.PF;      
                        NandT.PF.avaliable = false;
                    }
            }
            // SG uses its own n3_2 with the same 20..79 rule, so SG's lead replaces n3pts in that
            // range.
            n3_2 = 0;
            if (team.SG.n3pts < 80 && team.SG.n3pts > 19)
            {
                n3_2 = team.SG.n3pts - team.SG.lead;
            }
            // As for SF, the bound reduces to inside + fg + n3pts - n3_2 + 50, with shot_long
            // shifting weight between the inside and n3pts bands.
            temp = rand.Next(team.SG.inside + 30 - team.shot_long * 10 + team.SG.fg + team.SG.n3pts - n3_2 + team.shot_long * 10 - 30 + 50);
            // SG
            if (temp < team.SG.inside + 30 - team.shot_long * 10 && team.SG.fullName() != raz.fullName())
            {
                // SG's inside table is the same nine-outcome table as SF's: 8, 9 and 2 twice each,
                // and 6, 3 and 7 once each.
                temp = rand.Next(9);
                switch (temp)
                {
                    case 0:
                        team.SG.cur_pos = 6;
                        break;
                    case 1:
                        team.SG.cur_pos = 3;
                        break;
                    case 2:
                        team.SG.cur_pos = 7;
                        break;
                    case 3:
                        team.SG.cur_pos = 8;
                        break;
                    case 4:
                        team.SG.cur_pos = 9;
                        break;
                    case 5:
                        team.SG.cur_pos = 2;
                        break;
                    case 6:
                        team.SG.cur_pos = 8;
                        break;
                    case 7:
                        team.SG.cur_pos = 9;
                        break;
                    default:
                        team.SG.cur_pos = 2;
                        break;
                }
            }
            else if (temp < team.SG.inside + 30 - team.shot_long * 10 + team.SG.fg && team.SG.fullName() != raz.fullName())
            {
                // In SG's fg band, 9, 8 and 2 come up twice each in nine outcomes, and 4, 5 and 1
                // once each.
                temp = rand.Next(9);
                switch (temp)
                {
                    case 0:
                        team.SG.cur_pos = 9;
                        break;
                    case 1:
                        team.SG.cur_pos = 2;
                        break;
                    case 2:
                        team.SG.cur_pos = 8;
                        break;
                    case 3:
                        team.SG.cur_pos = 9;
                        break;
                    case 4:
                        team.SG.cur_pos = 8;
                        break;
                    case 5:
                        team.SG.cur_pos = 4;
                        break;
                    case 6:
                        team.SG.cur_pos = 5;
                        break;
                    case 7:
                        team.SG.cur_pos = 1;
                        break;
                    default:
                        team.SG.cur_pos = 2;
                        break;
                }
            }
            else if (temp < team.SG.inside + 30 - team.shot_long * 10 + team.SG.fg + team.SG.n3pts - n3_2 + team.shot_long * 10 - 30 && team.SG.fullName() != raz.fullName())
            {
                // SG's n3pts band only yields 4 or 5, each 2/5, or 1 at 1/5. Each of these picks
                // the opponent's PG first.
                temp = rand.Next(5);
                switch (temp)
                {
                    case 0:
                        team.SG.cur_pos = 5;
                        break;
                    case 1:
                        team.SG.cur_pos = 4;
                        break;
                    case 2:
                        team.SG.cur_pos = 5;
                        break;
                    case 3:
                        team.SG.cur_pos = 4;
                        break;
                    default:
                        team.SG.cur_pos = 1;
                        break;
                }
            }
            else if (team.SG.fullName() != raz.fullName())
            {
                // An SG that is raz keeps its earlier cur_pos, as SF does.
                team.SG.cur_pos = rand.Next(9) + 1;
            }
            // SG is linked fourth, after C, PF and SF have made their picks.
            if (NandT.def_per < 3)
            {
                if (team.SG.cur_pos == 0)
                    if (NandT.PG.avaliable == tt)
                    {
                        team.SG.pers_def = NandT.PG;      
                        NandT.PG.avaliable = false;
                    }
                    else if (NandT.SG.avaliable == tt)
                    {
                        team.SG.pers_def = NandT.SG; 
                        NandT.SG.avaliable = false;
                    }
                if (team.SG.cur_pos == 1)
                    if (NandT.PG.avaliable == tt)
                    {
                        team.SG.pers_def = NandT.PG;   
                        NandT.PG.avaliable = false;
                    }
                    else if (NandT.SG.avaliable == tt)
                    {
                        team.SG.pers_def = NandT.SG;  
                        NandT.SG.avaliable = false;
                    }
                if (team.SG.cur_pos == 4)
                    if (NandT.PG.avaliable == tt)
                    {
                        team.SG.pers_def = NandT.PG;     
                        NandT.PG.avaliable = false;
                    }
                    else if (NandT.SG.avaliable == tt)
                    {
                        team.SG.pers_def = NandT.SG;     
                        NandT.SG.avaliable = false;
                    }
                if (team.SG.cur_pos == 5)
                    if (NandT.PG.avaliable == tt)
                    {
                        team.SG.pers_def = NandT.PG;      
                        NandT.PG.avaliable = false;
                    }
                    else if (NandT.SG.avaliable == tt)
                    {
                        team.SG.pers_def = NandT.SG;     
                        NandT.SG.avaliable = false;
                    }
                if (team.SG.cur_pos == 2)
                    if (NandT.SF.avaliable == tt)
                    {
                        team.SG.pers_def = NandT.SF;      
                        NandT.SF.avaliable = false;
                    }
                    else if (NandT.SG.avaliable == tt)
                    {
                        team.SG.pers_def = NandT.SG;       
                        NandT.SG.avaliable = false;
                    }
                if (team.SG.cur_pos == 8)
                    if (NandT.SF.avaliable == tt)
                    {
                        team.SG.pers_def = NandT.SF;      
                        NandT.SF.avaliable = false;
                    }
                    else if (NandT.PF.avaliable == tt)
                    {
                        team.SG.pers_def = NandT.PF;     
                        NandT.PF.avaliable = false;
                    }
                if (team.SG.cur_pos == 9)
                    if (NandT.SF.avaliable == tt)
                    {
                        team.SG.pers_def = NandT.SF;       
                        NandT.SF.avaliable = false;
                    }
                    else if (NandT.PF.avaliable == tt)
                    {
                        team.SG.pers_def = NandT.PF;        
                        NandT.PF.avaliable = false;
                    }
                if (team.SG.cur_pos == 3)
                    if (NandT.C.avaliable == tt)
                    {
                        team.SG.pers_def = NandT.C;      
                        NandT.C.avaliable = false;
                    }
                    else if (NandT.PF.avaliable == tt)
                    {
                        team.SG.pers_def = NandT.PF;   
                        NandT.PF.avaliable = false;
                    }
                if (team.SG.cur_pos == 6)
                    if (NandT.C.avaliable == tt)
                    {
                        team.SG.pers_def = NandT.C;      
                        NandT.C.avaliable = false;
                    }
                    else if (NandT.PF.avaliable == tt)
                    {
                        team.SG.pers_def = NandT.PF;       
                        NandT.PF.avaliable = false;
                    }
                if (team.SG.cur_pos == 7)
                    if (NandT.C.avaliable == tt)
                    {
                        team.SG.pers_def = NandT.C;   
                        NandT.C.avaliable = false;
                    }
                    else if (NandT.PF.avaliable == tt)
                    {
                        team.SG.pers_def = NandT.PF;       
                        NandT.PF.avaliable = false;
                    }
            }
            
            // n3 is reset and reused for PG, with a narrower range. Only n3pts 60..79 swaps in
            // lead, so a PG with n3pts 50 keeps the full 50 in the n3pts band.
            n3 = 0;
            if (team.PG.n3pts < 80 && team.PG.n3pts > 59)
            {
                n3 = team.PG.n3pts - team.PG.lead;
            }
            // PG
            temp = rand.Next(team.PG.inside + 30 - team.shot_long * 10 + team.PG.fg + team.PG.n3pts - n3 + team.shot_long * 10 - 30 + 50);
            // The bound above again reduces to inside + fg + n3pts - n3 + 50. As before, a PG that
            // is raz fails every band test here.
            if (temp < team.PG.inside + 30 - team.shot_long * 10 && team.PG.fullName() != raz.fullName())
            {
                // In PG's inside band, 9 and 2 each come up 3 times in 9, 8 twice, and 3 once.
                temp = rand.Next(9);
                switch (temp)
                {
                    case 0:
                        team.PG.cur_pos = 9;
                        break;
                    case 1:
                        team.PG.cur_pos = 3;
                        break;
                    case 2:
                        team.PG.cur_pos = 2;
                        break;
                    case 3:
                        team.PG.cur_pos = 8;
                        break;
                    case 4:
                        team.PG.cur_pos = 9;
                        break;
                    case 5:
                        team.PG.cur_pos = 2;
                        break;
                    case 6:
                        team.PG.cur_pos = 8;
                        break;
                    case 7:
                        team.PG.cur_pos = 9;
                        break;
                    default:
                        team.PG.cur_pos = 2;
                        break;
                }
            }
            else if (temp < team.PG.inside + 30 - team.shot_long * 10 + team.PG.fg && team.PG.fullName() != raz.fullName())
            {
                // PG's fg table is identical to SG's: 9, 8 and 2 twice each in nine outcomes, and
                // 4, 5 and 1 once each.
                temp = rand.Next(9);
                switch (temp)
                {
                    case 0:
                        team.PG.cur_pos = 9;
                        break;
                    case 1:
                        team.PG.cur_pos = 2;
                        break;
                    case 2:
                        team.PG.cur_pos = 8;
                        break;
                    case 3:
                        team.PG.cur_pos = 9;
                        break;
                    case 4:
                        team.PG.cur_pos = 8;
                        break;
                    case 5:
                        team.PG.cur_pos = 4;
                        break;
                    case 6:
                        team.PG.cur_pos = 5;
                        break;
                    case 7:
                        team.PG.cur_pos = 1;
                        break;
                    default:
                        team.PG.cur_pos = 2;
                        break;
                }
            }
            else if (temp < team.PG.inside + 30 - team.shot_long * 10 + team.PG.fg + team.PG.n3pts - n3 + team.shot_long * 10 - 30 && team.PG.fullName() != raz.fullName())
            {
                // In PG's n3pts band, 4 and 5 each take 2/5 and 1 takes 1/5, all pointing first at
                // the opponent's PG.
                temp = rand.Next(5);
                switch (temp)
                {
                    case 0:
                        team.PG.cur_pos = 4;
                        break;
                    case 1:
                        team.PG.cur_pos = 4;
                        break;
                    case 2:
                        team.PG.cur_pos = 5;
                        break;
                    case 3:
                        team.PG.cur_pos = 5;
                        break;
                    default:
                        team.PG.cur_pos = 1;
                        break;
                }
            }
            else if (team.PG.fullName() != raz.fullName())
            {
                // A PG that is raz keeps its earlier cur_pos.
                team.PG.cur_pos = rand.Next(9) + 1;
            }
            // PG is linked last, so both of its candidate opponents may already be taken. In that
            // case pers_def stays as it was and the catch-all below handles it.
            if (NandT.def_per < 3)
            {
                if (team.PG.cur_pos == 0)
                    if (NandT.PG.avaliable == tt)
                    {
                        team.PG.pers_def = NandT.PG;       
                        NandT.PG.avaliable = false;
                    }
                    else if (NandT.SG.avaliable == tt)
                    {
                        team.PG.pers_def = NandT.SG;       
                        NandT.SG.avaliable = false;
                    }
                if (team.PG.cur_pos == 1)
                    if (NandT.PG.avaliable == tt)
                    {
                        team.PG.pers_def = NandT.PG;       
                        NandT.PG.avaliable = false;
                    }
                    else if (NandT.SG.avaliable == tt)
                    {
                        team.PG.pers_def = NandT.SG;     
                        NandT.SG.avaliable = false;
                    }
                if (team.PG.cur_pos == 4)
                    if (NandT.PG.avaliable == tt)
                    {
                        team.PG.pers_def = NandT.PG;        
                        NandT.PG.avaliable = false;
                    }
                    else if (NandT.SG.avaliable == tt)
                    {
                        team.PG.pers_def = NandT.SG;           
                        NandT.SG.avaliable = false;
                    }
                if (team.PG.cur_pos == 5)
                    if (NandT.PG.avaliable == tt)
                    {
                        team.PG.pers_def = NandT.PG;            
                        NandT.PG.avaliable = false;
                    }
                    else if (NandT.SG.avaliable == tt)
                    {
                        team.PG.pers_def = NandT.SG;         
                        NandT.SG.avaliable = false;
                    }
                if (team.PG.cur_pos == 2)
                    if (NandT.SF.avaliable == tt)
                    {
                        team.PG.pers_def = NandT.SF;         
                        NandT.SF.avaliable = false;
                    }
                    else if (NandT.SG.avaliable == tt)
                    {
                        team.PG.pers_def = NandT.SG;        
                        NandT.SG.avaliable = false;
                    }
                if (team.PG.cur_pos == 8)
                    if (NandT.SF.avaliable == tt)
                    {
                        team.PG.pers_def = NandT.SF;       
                        NandT.SF.avaliable = false;
                    }
                    else if (NandT.PF.avaliable == tt)
                    {
                        team.PG.pers_def = NandT.PF;       
                        NandT.PF.avaliable = false;
                    }
                if (team.PG.cur_pos == 9)
                    if (NandT.SF.avaliable == tt)
                    {
                        team.PG.pers_def = NandT.SF;     
                        NandT.SF.avaliable = false;
                    }
                    else if (NandT.PF.avaliable == tt)
                    {
                        team.PG.pers_def = NandT.PF;          
                        NandT.PF.avaliable = false;
                    }
                if (team.PG.cur_pos == 3)
                    if (NandT.C.avaliable == tt)
                    {
                        team.PG.pers_def = NandT.C;           
                        NandT.C.avaliable = false;
                    }
                    else if (NandT.PF.avaliable == tt)
                    {
                        team.PG.pers_def = NandT.PF;        
                        NandT.PF.avaliable = false;
                    }
                if (team.PG.cur_pos == 6)
                    if (NandT.C.avaliable == tt)
                    {
                        team.PG.pers_def = NandT.C;     
                        NandT.C.avaliable = false;
                    }
                    else if (NandT.PF.avaliable == tt)
                    {
                        team.PG.pers_def = NandT.PF;     
                        NandT.PF.avaliable = false;
                    }
                if (team.PG.cur_pos == 7)
                    if (NandT.C.avaliable == tt)
                    {
                        team.PG.pers_def = NandT.C;        
                        NandT.C.avaliable = false;
                    }
                    else if (NandT.PF.avaliable == tt)
                    {
                        team.PG.pers_def = NandT.PF;       
                        NandT.PF.avaliable = false;
                    }
            }

            // This runs after all cur_pos-based linking, so raz's opponent was chosen from the
            // value raz held before this line. A raz that is SF, SG or PG keeps this 0 into the
            // next call, where the value-0 tests can match it.
            raz.cur_pos = 0;
            
            //раздаем защиту тех, кто остались без персонального защищающего
            if (team.C.pers_def == null)
            {
                // This is the catch-all for a null pers_def only. It tries the opponent's C, PF,
                // SF and SG in that order. Example: with def_per 3 and all pers_def null, C takes
                // C, PF finds C taken and takes PF, SF takes SF, SG takes SG and PG takes PG.
                if (NandT.C.avaliable == tt)
                {
                    team.C.pers_def = NandT.C;           
                    NandT.C.avaliable = false;
                }
                else if (NandT.PF.avaliable == tt)
                {
                    team.C.pers_def = NandT.PF;        
                    NandT.PF.avaliable = false;
                }
                else if (NandT.SF.avaliable == tt)
                {
                    team.C.pers_def = NandT.SF;     
                    NandT.SF.avaliable = false;
                }
                else if (NandT.SG.avaliable == tt)
                {
                    team.C.pers_def = NandT.SG;        
                    NandT.SG.avaliable = false;
                }
                else
                {
                    // When the other four are taken, PG is given without testing its flag. Every
                    // player that reaches this cascade therefore leaves with a non-null pers_def.
                    team.C.pers_def = NandT.PG;         
                    NandT.PG.avaliable = false;
                }
            }
            // PF runs the same cascade after C, so C's pick here, or in the cur_pos-based step, is
            // already flagged.
            if (team.PF.pers_def == null)
            {
                if (NandT.C.avaliable == tt)
                {
                    team.PF.pers_def = NandT.C;           
                    NandT.C.avaliable = false;
                }
                else if (NandT.PF.avaliable == tt)
                {
                    team.PF.pers_def = NandT.PF;       
                    NandT.PF.avaliable = false;
                }
                else if (NandT.SF.avaliable == tt)
                {
                    team.PF.pers_def = NandT.SF;       
                    NandT.SF.avaliable = false;
                }
                else if (NandT.SG.avaliable == tt)
                {
                    team.PF.pers_def = NandT.SG;     
                    NandT.SG.avaliable = false;
                }
                else
                {
                    team.PF.pers_def = NandT.PG;       
                    NandT.PG.avaliable = false;
                }
            }
            // SF's catch-all runs third, using the same C, PF, SF, SG order with PG as the final
            // choice.
            if (team.SF.pers_def == null)
            {
                if (NandT.C.avaliable == tt)
                {
                    team.SF.pers_def = NandT.C;            
                    NandT.C.avaliable = false;
                }
                else if (NandT.PF.avaliable == tt)
                {
                    team.SF.pers_def = NandT.PF;         
                    NandT.PF.avaliable = false;
                }
                else if (NandT.SF.avaliable == tt)
                {
                    team.SF.pers_def = NandT.SF;      
                    NandT.SF.avaliable = false;
                }
                else if (NandT.SG.avaliable == tt)
                {
                    team.SF.pers_def = NandT.SG;      
                    NandT.SG.avaliable = false;
                }
                else
                {
                    team.SF.pers_def = NandT.PG;          
                    NandT.PG.avaliable = false;
                }
            }
            // SG's catch-all runs fourth. By now at most one or two opponents are usually still
            // free.
            if (team.SG.pers_def == null)
            {
                if (NandT.C.avaliable == tt)
                {
                    team.SG.pers_def = NandT.C;             
                    NandT.C.avaliable = false;
                }
                else if (NandT.PF.avaliable == tt)
                {
                    team.SG.pers_def = NandT.PF;           
                    NandT.PF.avaliable = false;
                }
                else if (NandT.SF.avaliable == tt)
                {
                    team.SG.pers_def = NandT.SF;      
                    NandT.SF.avaliable = false;
                }
                else if (NandT.SG.avaliable == tt)
                {
                    team.SG.pers_def = NandT.SG;        
                    NandT.SG.avaliable = false;
                }
                else
                {
                    team.SG.pers_def = NandT.PG;        
                    NandT.PG.avaliable = false;
                }
            }
            // PG's catch-all runs last. If a single opponent is still free, the cascade finds it;
            // if none is, the else hands over PG.
            if (team.PG.pers_def == null)
            {
                if (NandT.C.avaliable == tt)
                {
                    team.PG.pers_def = NandT.C;        
                    NandT.C.avaliable = false;
                }
                else if (NandT.PF.avaliable == tt)
                {
                    team.PG.pers_def = NandT.PF;      
                    NandT.PF.avaliable = false;
                }
                else if (NandT.SF.avaliable == tt)
                {
                    team.PG.pers_def = NandT.SF;     
                    NandT.SF.avaliable = false;
                }
                else if (NandT.SG.avaliable == tt)
                {
                    team.PG.pers_def = NandT.SG;      
                    NandT.SG.avaliable = false;
                }
                else
                {
                    team.PG.pers_def = NandT.PG;          
                    NandT.PG.avaliable = false;
                }
            }
        }
    }
}
