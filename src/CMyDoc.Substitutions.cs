/*
 * Runs in-game substitutions for one team, swapping players between the five court slots (C, PF,
 * SF, SG, PG) and that side's seven-slot bench. Substitude first snapshots the court lineup. It
 * then makes two passes of rule-based swaps driven by ustal, fouls measured against quat, injuries
 * and started-at flags, and reports each slot whose occupant changed through S. Next it forces
 * emergency swaps for players under 300 ustal or injured, picking replacements by best_cand score,
 * and sets need flags. It then rebuilds defensive assignments. Each swap updates the team slot,
 * the bench array and the matching references in mt together, while RedirectDef keeps the opposing
 * side's pers_def pointing at whoever is now on court.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace TBM2010
{
	public partial class CMyDoc :IDisposable {

               // Points the first opposing defender guarding the outgoing player at the incoming one.
               private void RedirectDef(CTeam opp, CPlayer outgoing, CPlayer incoming)
               {
                       // The casts to object make == test reference identity. The checks stop at
                       // the first match in C, PF, SF, SG, PG order, so if two opposing players
                       // guard the outgoing one, only the first is moved to the incoming player.
                       if (opp.C.pers_def == (object)outgoing) { opp.C.pers_def = incoming; } else if (opp.PF.pers_def == (object)outgoing) { opp.PF.pers_def = incoming; } else if (opp.SF.pers_def == (object)outgoing) { opp.SF.pers_def = incoming; } else if (opp.SG.pers_def == (object)outgoing) { opp.SG.pers_def = incoming; } else if (opp.PG.pers_def == (object)outgoing) { opp.PG.pers_def = incoming; }
               }

  //*CHANGE PLAY*//
               public void Substitude(CTeam team)
               {
                       // ar carries the outgoing player's name for the emergency-swap messages; cc
                       // and cn hold the joining text and the prefix, chosen by eng each time a
                       // message is built.
                       string   cc, cn, ar = null;
                       // Named constants used in place of true and false in all the flag
                       // comparisons below.
                       bool yes = true, no = false;

// Snapshot of each court slot before any swap. The report after the passes compares against it,
// checking pass as well as full name, so a change is still seen when the new player shares the old
// one's name but not his pass value.
int passC = team.C.pass, passPF = team.PF.pass, passSF = team.SF.pass, passSG = team.SG.pass, passPG = team.PG.pass;
string nameC = team.C.fullName(),
namePF = team.PF.fullName(),
nameSF = team.SF.fullName(),
nameSG = team.SG.fullName(),
namePG = team.PG.fullName();

// Two full passes over the bench. A swap in the first pass puts the replaced player into the bench
// slot, so the second pass can test that player again as a candidate.
for (int tim = 0; tim < 2; tim++) {

// Seven bench slots per side; null entries are skipped by the guards below.
for (int i = 0; i < 7; i++)
  {
  // Only the bench of the team passed in is used. injured is checked once here, before the five
  // position tests for this slot, and is not re-checked after a swap changes what the slot holds.
  if (team == away_t && away_subs[i] != null && away_subs[i].injured == no) {
                   // Candidate test for C. The bench player must list C as pos1 or pos2 and must
                   // not have started at any other position. His ustal must exceed stamina minus
                   // 100, and his fouls must be below quat+1. Example: with stamina 800, ustal
                   // must be above 700; in quat 2 he may have at most 2 fouls.
                   if ((away_subs[i].pos1 == "C" || away_subs[i].pos2 == "C") && away_subs[i].st_startedPF == no && away_subs[i].st_startedSF == no && away_subs[i].st_startedSG == no && away_subs[i].st_startedPG == no && away_subs[i].ustal > (away_subs[i].stamina - 100) && away_subs[i].st_fouls < (quat+1))
                  {
                  // Timing gate: any quat other than 4 passes. In quat 4 the swap goes ahead only
                  // when mt.minute is below -1 or the bench player's need flag is set.
                  if (quat < 4 || (quat == 4 && mt.minute < -1) || (quat > 4 || away_subs[i].need == yes) ) { 
                    // Swap trigger on the current C. Any one of these is enough: ustal under 600
                    // while team.headCoach is false; fouls at or above quat+1 before quarter 4, or
                    // in quarter 4 once mt.minute is above 12; the candidate started at C; or the
                    // current C is injured. With headCoach true, the ustal trigger is off but the
                    // others still apply.
                    if ((team.C.ustal < 600 && team.headCoach == no) || (team.C.st_fouls >= (quat+1) && (quat < 4 || (quat == 4 && mt.minute > 12))) || (away_subs[i].st_startedC == yes || team.C.injured == yes)) { 
              CPlayer temp;
              temp = team.C;
              // mt.awC is set to the incoming player and then read back into team.C, so the team
              // slot and mt end up on the same object.
              mt.awC = away_subs[i];
              // temp still names the outgoing player, so the home_t defender who was guarding him
              // is moved onto the incoming one.
              RedirectDef(home_t, temp, away_subs[i]);
              // The outgoing player takes the bench slot in both away_subs and mt.aw_subs, and the
              // incoming player inherits his pers_def. Because away_subs[i] now holds the player
              // just taken off, the later position checks for this same i test that player.
              team.C = mt.awC; away_subs[i] = temp; mt.aw_subs[i] = temp; team.C.pers_def = temp.pers_def; } } } 
                   // Same rules for PF. SF, SG and PG repeat them with only the position letters
                   // and the mt field changed, and the home branch mirrors all five, so a rule
                   // change must be made in all ten blocks.
                   if ((away_subs[i].pos1 == "PF" || away_subs[i].pos2 == "PF") && away_subs[i].st_startedC == no && away_subs[i].st_startedSF == no && away_subs[i].st_startedSG == no && away_subs[i].st_startedPG == no && away_subs[i].ustal > (away_subs[i].stamina - 100) && away_subs[i].st_fouls < (quat+1))
                  {
                  if (quat < 4 || (quat == 4 && mt.minute < -1) || (quat > 4 || away_subs[i].need == yes) ) { 
                    // Same trigger as for C, read from team.PF and the candidate's st_startedPF
                    // flag.
                    if ((team.PF.ustal < 600 && team.headCoach == no) || (team.PF.st_fouls >= (quat+1) && (quat < 4 || (quat == 4 && mt.minute > 12))) || (away_subs[i].st_startedPF == yes || team.PF.injured == yes)) { 
              CPlayer temp;
              temp = team.PF;
              mt.awPF = away_subs[i];
              RedirectDef(home_t, temp, away_subs[i]);
              team.PF = mt.awPF; away_subs[i] = temp; mt.aw_subs[i] = temp; team.PF.pers_def = temp.pers_def; } } } 
                  if ((away_subs[i].pos1 == "SF" || away_subs[i].pos2 == "SF") && away_subs[i].st_startedC == no && away_subs[i].st_startedPF == no && away_subs[i].st_startedSG == no && away_subs[i].st_startedPG == no && away_subs[i].ustal > (away_subs[i].stamina - 100) && away_subs[i].st_fouls < (quat+1))
                  {
                  if (quat < 4 || (quat == 4 && mt.minute < -1) || (quat > 4 || away_subs[i].need == yes)) { 
                    if ((team.SF.ustal < 600 && team.headCoach == no) || (team.SF.st_fouls >= (quat+1) && (quat < 4 || (quat == 4 && mt.minute > 12))) || (away_subs[i].st_startedSF == yes || team.SF.injured == yes)) { 
              CPlayer temp;
              temp = team.SF;
              mt.awSF = away_subs[i];
              RedirectDef(home_t, temp, away_subs[i]);
              team.SF = mt.awSF; away_subs[i] = temp; mt.aw_subs[i] = temp; team.SF.pers_def = temp.pers_def; } } }
                  if ((away_subs[i].pos1 == "SG" || away_subs[i].pos2 == "SG") && away_subs[i].st_startedC == no && away_subs[i].st_startedSF == no && away_subs[i].st_startedPF == no && away_subs[i].st_startedPG == no && away_subs[i].ustal > (away_subs[i].stamina - 100) && away_subs[i].st_fouls < (quat+1))
                  {
                  if (quat < 4 || (quat == 4 && mt.minute < -1) || (quat > 4 || away_subs[i].need == yes)) { 
                    if ((team.SG.ustal < 600 && team.headCoach == no) || (team.SG.st_fouls >= (quat+1) && (quat < 4 || (quat == 4 && mt.minute > 12))) || (away_subs[i].st_startedSG == yes || team.SG.injured == yes)) { 
              CPlayer temp;
              temp = team.SG;
              mt.awSG = away_subs[i];
              RedirectDef(home_t, temp, away_subs[i]);
              team.SG = mt.awSG; away_subs[i] = temp; mt.aw_subs[i] = temp; team.SG.pers_def = temp.pers_def; } } }
                  if ((away_subs[i].pos1 == "PG" || away_subs[i].pos2 == "PG") && away_subs[i].st_startedC == no && away_subs[i].st_startedSF == no && away_subs[i].st_startedSG == no && away_subs[i].st_startedPF == no && away_subs[i].ustal > (away_subs[i].stamina - 100) && away_subs[i].st_fouls < (quat+1))
                  {
                  if (quat < 4 || (quat == 4 && mt.minute < -1) || (quat > 4 || away_subs[i].need == yes)) { 
                    if ((team.PG.ustal < 600 && team.headCoach == no) || (team.PG.st_fouls >= (quat+1) && (quat < 4 || (quat == 4 && mt.minute > 12))) || (away_subs[i].st_startedPG == yes || team.PG.injured == yes)) { 
              CPlayer temp;
              temp = team.PG;
              mt.awPG = away_subs[i];
              RedirectDef(home_t, temp, away_subs[i]);
              team.PG = mt.awPG; away_subs[i] = temp; mt.aw_subs[i] = temp; team.PG.pers_def = temp.pers_def; } } }
                }
                // Mirror of the away branch for the home team. It writes mt.ho* and mt.ho_subs and
                // moves away_t defenders onto the incoming player.
                if (team == home_t && home_subs[i] != null && home_subs[i].injured == no) {
                  if ((home_subs[i].pos1 == "C" || home_subs[i].pos2 == "C") && home_subs[i].st_startedPF == no && home_subs[i].st_startedSF == no && home_subs[i].st_startedSG == no && home_subs[i].st_startedPG == no && home_subs[i].ustal > (home_subs[i].stamina - 100) && home_subs[i].st_fouls < (quat+1))
                  {
                  if (quat < 4 || (quat == 4 && mt.minute < -1) || (quat > 4 || home_subs[i].need == yes)) { 
                    if ((team.C.ustal < 600 && team.headCoach == no) || (team.C.st_fouls >= (quat+1) && (quat < 4 || (quat == 4 && mt.minute > 12)))|| (home_subs[i].st_startedC == yes || team.C.injured == yes)) { 
              CPlayer temp; 
              temp = team.C;
              mt.hoC = home_subs[i];
              // Opposing defenders here belong to away_t, since the team being changed is home_t.
              RedirectDef(away_t, temp, home_subs[i]);
              team.C = mt.hoC; home_subs[i] = temp; mt.ho_subs[i] = temp; team.C.pers_def = temp.pers_def; } } }
                  if ((home_subs[i].pos1 == "PF" || home_subs[i].pos2 == "PF") && home_subs[i].st_startedC == no && home_subs[i].st_startedSF == no && home_subs[i].st_startedSG == no && home_subs[i].st_startedPG == no && home_subs[i].ustal > (home_subs[i].stamina - 100) && home_subs[i].st_fouls < (quat+1))
                  {
                  if (quat < 4 || (quat == 4 && mt.minute < -1) || (quat > 4 || home_subs[i].need == yes)) { 
                    if ((team.PF.ustal < 600 && team.headCoach == no) || (team.PF.st_fouls >= (quat+1) && (quat < 4 || (quat == 4 && mt.minute > 12))) || (home_subs[i].st_startedPF == yes || team.PF.injured == yes)) { 
              CPlayer temp;
              temp = team.PF;
              mt.hoPF = home_subs[i];
              RedirectDef(away_t, temp, home_subs[i]);
              team.PF = mt.hoPF; home_subs[i] = temp; mt.ho_subs[i] = temp; team.PF.pers_def = temp.pers_def; } } }
                  if ((home_subs[i].pos1 == "SF" || home_subs[i].pos2 == "SF") && home_subs[i].st_startedPF == no && home_subs[i].st_startedC == no && home_subs[i].st_startedSG == no && home_subs[i].st_startedPG == no && home_subs[i].ustal > (home_subs[i].stamina - 100) && home_subs[i].st_fouls < (quat+1))
                  {
                  if (quat < 4 || (quat == 4 && mt.minute < -1) || (quat > 4 || home_subs[i].need == yes)) { 
                    if ((team.SF.ustal < 600 && team.headCoach == no)|| (team.SF.st_fouls >= (quat+1) && (quat < 4 || (quat == 4 && mt.minute > 12))) || (home_subs[i].st_startedSF == yes || team.SF.injured == yes)) { 
              CPlayer temp;
              temp = team.SF;
              mt.hoSF = home_subs[i];
              RedirectDef(away_t, temp, home_subs[i]);
              team.SF = mt.hoSF; home_subs[i] = temp; mt.ho_subs[i] = temp; team.SF.pers_def = temp.pers_def; } } }
                  if ((home_subs[i].pos1 == "SG" || home_subs[i].pos2 == "SG") && home_subs[i].st_startedPF == no && home_subs[i].st_startedSF == no && home_subs[i].st_startedC == no && home_subs[i].st_startedPG == no && home_subs[i].ustal > (home_subs[i].stamina - 100) && home_subs[i].st_fouls < (quat+1))
                  {
                  if (quat < 4 || (quat == 4 && mt.minute < -1) || (quat > 4 || home_subs[i].need == yes)) { 
                    if ((team.SG.ustal < 600 && team.headCoach == no)|| (team.SG.st_fouls >= (quat+1) && (quat < 4 || (quat == 4 && mt.minute > 12))) || (home_subs[i].st_startedSG == yes || team.SG.injured == yes)) { 
              CPlayer temp;
              temp = team.SG;
              mt.hoSG = home_subs[i];
              RedirectDef(away_t, temp, home_subs[i]);
              team.SG = mt.hoSG; home_subs[i] = temp; mt.ho_subs[i] = temp; team.SG.pers_def = temp.pers_def; } } }
                  if ((home_subs[i].pos1 == "PG" || home_subs[i].pos2 == "PG") && home_subs[i].st_startedPF == no && home_subs[i].st_startedSF == no && home_subs[i].st_startedSG == no && home_subs[i].st_startedC == no && home_subs[i].ustal > (home_subs[i].stamina - 100) && home_subs[i].st_fouls < (quat+1))
                  {
                  if (quat < 4 || (quat == 4 && mt.minute < -1) || (quat > 4 || home_subs[i].need == yes)) { 
                    if ((team.PG.ustal < 600 && team.headCoach == no)|| (team.PG.st_fouls >= (quat+1) && (quat < 4 || (quat == 4 && mt.minute > 12))) || (home_subs[i].st_startedPG == yes || team.PG.injured == yes)) { 
              CPlayer temp;
              temp = team.PG;
              mt.hoPG = home_subs[i];
              RedirectDef(away_t, temp, home_subs[i]);
              team.PG = mt.hoPG; home_subs[i] = temp; mt.ho_subs[i] = temp; team.PG.pers_def = temp.pers_def; } } }
                }
  }

                 
 
// Players still on court with ustal under 500 are flagged need. The flag stays on the player
// object, and the quarter-4 timing gate reads it once that player sits on the bench.
if (team.C.ustal < 500) { team.C.need = yes; }
if (team.PF.ustal < 500) { team.PF.need = yes; }
if (team.SF.ustal < 500) { team.SF.need = yes; }
if (team.SG.ustal < 500) { team.SG.need = yes; }
if (team.PG.ustal < 500) { team.PG.need = yes; }
                  } 

// One message per slot whose occupant differs from the snapshot. It names the new player and the
// one who held the slot before both passes, so a player swapped out and back in, or an
// intermediate occupant, is not reported.
if (nameC != team.C.fullName() || passC != team.C.pass) {
// Text is English when eng is true and Russian otherwise; the assembled line is passed to S.
cc = eng ? " replaces " : " вместо "; cn = eng ? "Substitute in the " + team.name + " team : " : "Замена в команде " + team.name + " : "; S(cn + team.C.fullName() + cc + nameC); }
if (namePF != team.PF.fullName() || passPF != team.PF.pass) {
cc = eng ? " replaces " : " вместо "; cn = eng ? "Substitute in the " + team.name + " team : " : "Замена в команде " + team.name + " : "; S(cn + team.PF.fullName() + cc + namePF); }
if (nameSF != team.SF.fullName() || passSF != team.SF.pass) {
cc = eng ? " replaces " : " вместо "; cn = eng ? "Substitute in the " + team.name + " team : " : "Замена в команде " + team.name + " : "; S(cn + team.SF.fullName() + cc + nameSF); }
if (nameSG != team.SG.fullName() || passSG != team.SG.pass) {
cc = eng ? " replaces " : " вместо "; cn = eng ? "Substitute in the " + team.name + " team : " : "Замена в команде " + team.name + " : "; S(cn + team.SG.fullName() + cc + nameSG); }
if (namePG != team.PG.fullName() || passPG != team.PG.pass) {
cc = eng ? " replaces " : " вместо "; cn = eng ? "Substitute in the " + team.name + " team : " : "Замена в команде " + team.name + " : "; S(cn + team.PG.fullName() + cc + namePG); }

                  

              // Emergency swap for C when ustal is under 300 or the player is injured. It ignores
              // the position, started-at, stamina and foul rules of the passes above and picks
              // purely on best_candC.
              if (team.C.ustal < 300 || team.C.injured == yes) {
              // max starts at 0 and the comparison below is strict, so a candidate needs a score
              // above 0, and ties keep the earliest slot. If none qualifies, cen stays null and
              // nothing changes.
              int max = 0;
              CPlayer cen = (CPlayer)null;
              int pa = 0;
              for (int i = 0; i < 7; i++)
              {
               // Scans the bench of the team passed in, scoring only uninjured players. Example:
               // scores 5, 9, 9 in slots 0 to 2 leave cen at slot 1 and pa = 1.
               if (team == home_t && home_subs[i] != null && home_subs[i].injured == no && (home_subs[i].best_candC()) > max) { cen = (CPlayer)home_subs[i]; max = home_subs[i].best_candC(); pa = i; }
               else if(team == away_t && away_subs[i] != null && away_subs[i].injured == no && (away_subs[i].best_candC()) > max) { cen = (CPlayer)away_subs[i]; max = away_subs[i].best_candC(); pa = i; }             
                  }
                    


              // The outgoing C is written into the bench slot first, so the opposing-defender
              // search that compares against away_subs[pa] finds whoever guarded the outgoing
              // player. This is the same first-match rule as RedirectDef.
              if (cen != (object)null && team == away_t)
                {away_subs [pa] = (CPlayer)team.C; mt.aw_subs [pa] = away_subs [pa]; team.C = cen; mt.awC = cen; team.C.pers_def = away_subs [pa].pers_def; if (home_t.C.pers_def == (object)away_subs [pa]) { home_t.C.pers_def = cen; } else if (home_t.PF.pers_def == (object)away_subs [pa]) { home_t.PF.pers_def = cen; } else if (home_t.SF.pers_def == (object)away_subs [pa]) { home_t.SF.pers_def = cen; } else if (home_t.SG.pers_def == (object)away_subs [pa]) { home_t.SG.pers_def = cen; } else if (home_t.PG.pers_def == (object)away_subs [pa]) { home_t.PG.pers_def = cen; } }
                  
              // Home-team mirror: the player benched goes to home_subs and mt.ho_subs, and the
              // away_t defender is redirected.
              if (cen != (object)null && team == home_t)
                {home_subs [pa] = (CPlayer)team.C; mt.ho_subs [pa] = home_subs [pa]; team.C = cen; mt.hoC = cen; team.C.pers_def = home_subs [pa].pers_def; if (away_t.C.pers_def == (object)home_subs [pa]) { away_t.C.pers_def = cen; } else if (away_t.PF.pers_def == (object)home_subs [pa]) { away_t.PF.pers_def = cen; } else if (away_t.SF.pers_def == (object)home_subs [pa]) { away_t.SF.pers_def = cen; } else if (away_t.SG.pers_def == (object)home_subs [pa]) { away_t.SG.pers_def = cen; } else if (away_t.PG.pers_def == (object)home_subs [pa]) { away_t.PG.pers_def = cen; } }

              // Read after the swap, so ar is the name of the player just benched.
              if (cen != (object)null && team == away_t) { ar = away_subs [pa].fullName(); }
              if (cen != (object)null && team == home_t) { ar = home_subs [pa].fullName(); }
              // Reported here and not by the snapshot comparison above, which has already run
              // before these emergency swaps.
              if (cen != (object)null) { cc = eng ? " replaces " : " вместо "; cn = eng ? "Substitute in the " + team.name + " team : " : "Замена в команде " + team.name + " : "; S(cn + team.C.fullName() + cc + ar); }
              } 


              // Same emergency procedure for PF using best_candPF; fresh locals max, cen and pa
              // keep each position's search separate.
              if (team.PF.ustal < 300 || team.PF.injured == yes) {
              int max = 0;
              CPlayer cen = (CPlayer)null;
              int pa = 0;
              for (int i = 0; i < 7; i++)
              {
               if (team == home_t && home_subs[i] != null && home_subs[i].injured == no && (home_subs[i].best_candPF()) > max) { cen = (CPlayer)home_subs[i]; max = home_subs[i].best_candPF(); pa = i; }
               else if(team == away_t && away_subs[i] != null && away_subs[i].injured == no && (away_subs[i].best_candPF()) > max) { cen = (CPlayer)away_subs[i]; max = away_subs[i].best_candPF(); pa = i; }             
                  }
                    


              if (cen != (object)null && team == away_t)
                {away_subs [pa] = (CPlayer)team.PF; mt.aw_subs [pa] = away_subs [pa]; team.PF = cen; mt.awPF = cen;team.PF.pers_def = away_subs [pa].pers_def; if (home_t.C.pers_def == (object)away_subs [pa]) { home_t.C.pers_def = cen; } else if (home_t.PF.pers_def == (object)away_subs [pa]) { home_t.PF.pers_def = cen; } else if (home_t.SF.pers_def == (object)away_subs [pa]) { home_t.SF.pers_def = cen; } else if (home_t.SG.pers_def == (object)away_subs [pa]) { home_t.SG.pers_def = cen; } else if (home_t.PG.pers_def == (object)away_subs [pa]) { home_t.PG.pers_def = cen; } }
                  
              if (cen != (object)null && team == home_t)
                {home_subs [pa] = (CPlayer)team.PF; mt.ho_subs [pa] = home_subs [pa]; team.PF = cen; mt.hoPF = cen; team.PF.pers_def = home_subs [pa].pers_def; if (away_t.C.pers_def == (object)home_subs [pa]) { away_t.C.pers_def = cen; } else if (away_t.PF.pers_def == (object)home_subs [pa]) { away_t.PF.pers_def = cen; } else if (away_t.SF.pers_def == (object)home_subs [pa]) { away_t.SF.pers_def = cen; } else if (away_t.SG.pers_def == (object)home_subs [pa]) { away_t.SG.pers_def = cen; } else if (away_t.PG.pers_def == (object)home_subs [pa]) { away_t.PG.pers_def = cen; } }

              if (cen != (object)null && team == away_t) { ar = away_subs [pa].fullName(); }
              if (cen != (object)null && team == home_t) { ar = home_subs [pa].fullName(); }
              if (cen != (object)null) { cc = eng ? " replaces " : " вместо "; cn = eng ? "Substitute in the " + team.name + " team : " : "Замена в команде " + team.name + " : "; S(cn + team.PF.fullName() + cc + ar); }
              } 

              // Emergency procedure for SF using best_candSF. A player moved in for C or PF above
              // is no longer on the bench and cannot be picked again.
              if (team.SF.ustal < 300 || team.SF.injured == yes) {
              int max = 0;
              CPlayer cen = (CPlayer)null;
              int pa = 0;
              for (int i = 0; i < 7; i++)
              {
               if (team == home_t && home_subs[i] != null && home_subs[i].injured == no && (home_subs[i].best_candSF()) > max) { cen = (CPlayer)home_subs[i]; max = home_subs[i].best_candSF(); pa = i; }
               else if(team == away_t && away_subs[i] != null && away_subs[i].injured == no && (away_subs[i].best_candSF()) > max) { cen = (CPlayer)away_subs[i]; max = away_subs[i].best_candSF(); pa = i; }             
                  }
                    


              if (cen != (object)null && team == away_t)
                {away_subs [pa] = (CPlayer)team.SF; mt.aw_subs [pa] = away_subs [pa]; team.SF = cen; mt.awSF = cen; team.SF.pers_def = away_subs [pa].pers_def;  if (home_t.C.pers_def == (object)away_subs [pa]) { home_t.C.pers_def = cen; } else if (home_t.PF.pers_def == (object)away_subs [pa]) { home_t.PF.pers_def = cen; } else if (home_t.SF.pers_def == (object)away_subs [pa]) { home_t.SF.pers_def = cen; } else if (home_t.SG.pers_def == (object)away_subs [pa]) { home_t.SG.pers_def = cen; } else if (home_t.PG.pers_def == (object)away_subs [pa]) { home_t.PG.pers_def = cen; } }
                  
              if (cen != (object)null && team == home_t)
                {home_subs [pa] = (CPlayer)team.SF; mt.ho_subs [pa] = home_subs [pa]; team.SF = cen; mt.hoSF = cen; team.SF.pers_def = home_subs [pa].pers_def; if (away_t.C.pers_def == (object)home_subs [pa]) { away_t.C.pers_def = cen; } else if (away_t.PF.pers_def == (object)home_subs [pa]) { away_t.PF.pers_def = cen; } else if (away_t.SF.pers_def == (object)home_subs [pa]) { away_t.SF.pers_def = cen; } else if (away_t.SG.pers_def == (object)home_subs [pa]) { away_t.SG.pers_def = cen; } else if (away_t.PG.pers_def == (object)home_subs [pa]) { away_t.PG.pers_def = cen; } }

              if (cen != (object)null && team == away_t) { ar = away_subs [pa].fullName(); }
              if (cen != (object)null && team == home_t) { ar = home_subs [pa].fullName(); }
              if (cen != (object)null) { cc = eng ? " replaces " : " вместо "; cn = eng ? "Substitute in the " + team.name + " team : " : "Замена в команде " + team.name + " : "; S(cn + team.SF.fullName() + cc + ar); }
              } 

              // Emergency procedure for SG using best_candSG, under the same under-300-or-injured
              // trigger.
              if (team.SG.ustal < 300 || team.SG.injured == yes) {
              int max = 0;
              CPlayer cen = (CPlayer)null;
              int pa = 0;
              for (int i = 0; i < 7; i++)
              {
               if (team == home_t && home_subs[i] != null && home_subs[i].injured == no && (home_subs[i].best_candSG()) > max) { cen = (CPlayer)home_subs[i]; max = home_subs[i].best_candSG(); pa = i; }
               else if(team == away_t && away_subs[i] != null && away_subs[i].injured == no && (away_subs[i].best_candSG()) > max) { cen = (CPlayer)away_subs[i]; max = away_subs[i].best_candSG(); pa = i; }             
                  }
                    


              if (cen != (object)null && team == away_t)
                {away_subs [pa] = (CPlayer)team.SG; mt.aw_subs [pa] = away_subs [pa]; team.SG = cen; mt.awSG = cen; team.SG.pers_def = away_subs [pa].pers_def;  if (home_t.C.pers_def == (object)away_subs [pa]) { home_t.C.pers_def = cen; } else if (home_t.PF.pers_def == (object)away_subs [pa]) { home_t.PF.pers_def = cen; } else if (home_t.SF.pers_def == (object)away_subs [pa]) { home_t.SF.pers_def = cen; } else if (home_t.SG.pers_def == (object)away_subs [pa]) { home_t.SG.pers_def = cen; } else if (home_t.PG.pers_def == (object)away_subs [pa]) { home_t.PG.pers_def = cen; } }
                  
              if (cen != (object)null && team == home_t)
                {home_subs [pa] = (CPlayer)team.SG; mt.ho_subs [pa] = home_subs [pa]; team.SG = cen; mt.hoSG = cen; team.SG.pers_def = home_subs [pa].pers_def; if (away_t.C.pers_def == (object)home_subs [pa]) { away_t.C.pers_def = cen; } else if (away_t.PF.pers_def == (object)home_subs [pa]) { away_t.PF.pers_def = cen; } else if (away_t.SF.pers_def == (object)home_subs [pa]) { away_t.SF.pers_def = cen; } else if (away_t.SG.pers_def == (object)home_subs [pa]) { away_t.SG.pers_def = cen; } else if (away_t.PG.pers_def == (object)home_subs [pa]) { away_t.PG.pers_def = cen; } }

              if (cen != (object)null && team == away_t) { ar = away_subs [pa].fullName(); }
              if (cen != (object)null && team == home_t) { ar = home_subs [pa].fullName(); }
              if (cen != (object)null) { cc = eng ? " replaces " : " вместо "; cn = eng ? "Substitute in the " + team.name + " team : " : "Замена в команде " + team.name + " : "; S(cn + team.SG.fullName() + cc + ar); }
              } 

              // Emergency procedure for PG using best_candPG, the last position checked, so it
              // chooses from whatever the earlier emergency swaps left on the bench.
              if (team.PG.ustal < 300 || team.PG.injured == yes) {
              int max = 0;
              CPlayer cen = (CPlayer)null;
              int pa = 0;
              for (int i = 0; i < 7; i++)
              {
               if (team == home_t && home_subs[i] != null && home_subs[i].injured == no && (home_subs[i].best_candPG()) > max) { cen = (CPlayer)home_subs[i]; max = home_subs[i].best_candPG(); pa = i; }
               else if(team == away_t && away_subs[i] != null && away_subs[i].injured == no && (away_subs[i].best_candPG()) > max) { cen = (CPlayer)away_subs[i]; max = away_subs[i].best_candPG(); pa = i; }             
                  }
                    


              if (cen != (object)null && team == away_t)
                {away_subs [pa] = (CPlayer)team.PG; mt.aw_subs [pa] = away_subs [pa]; team.PG = cen; mt.awPG = cen; team.PG.pers_def = away_subs [pa].pers_def;  if (home_t.C.pers_def == (object)away_subs [pa]) { home_t.C.pers_def = cen; } else if (home_t.PF.pers_def == (object)away_subs [pa]) { home_t.PF.pers_def = cen; } else if (home_t.SF.pers_def == (object)away_subs [pa]) { home_t.SF.pers_def = cen; } else if (home_t.SG.pers_def == (object)away_subs [pa]) { home_t.SG.pers_def = cen; } else if (home_t.PG.pers_def == (object)away_subs [pa]) { home_t.PG.pers_def = cen; } }
                  
              if (cen != (object)null && team == home_t)
                {home_subs [pa] = (CPlayer)team.PG; mt.ho_subs [pa] = home_subs [pa]; team.PG = cen; mt.hoPG = cen; team.PG.pers_def = home_subs [pa].pers_def; if (away_t.C.pers_def == (object)home_subs [pa]) { away_t.C.pers_def = cen; } else if (away_t.PF.pers_def == (object)home_subs [pa]) { away_t.PF.pers_def = cen; } else if (away_t.SF.pers_def == (object)home_subs [pa]) { away_t.SF.pers_def = cen; } else if (away_t.SG.pers_def == (object)home_subs [pa]) { away_t.SG.pers_def = cen; } else if (away_t.PG.pers_def == (object)home_subs [pa]) { away_t.PG.pers_def = cen; } }

              if (cen != (object)null && team == away_t) { ar = away_subs [pa].fullName(); }
              if (cen != (object)null && team == home_t) { ar = home_subs [pa].fullName(); }
              if (cen != (object)null) { cc = eng ? " replaces " : " вместо "; cn = eng ? "Substitute in the " + team.name + " team : " : "Замена в команде " + team.name + " : "; S(cn + team.PG.fullName() + cc + ar); }
              } 


               // After all swaps, on-court players at or over the quat+1 foul limit are flagged
               // need. This is the same foul threshold used in the candidate and trigger tests
               // above. Example: in quat 3, three fouls set the flag.
               if (team.C.st_fouls >= (quat+1)) { team.C.need = yes; }
               if (team.PF.st_fouls >= (quat+1)) { team.PF.need = yes; }
               if (team.SF.st_fouls >= (quat+1)) { team.SF.need = yes; }
               if (team.SG.st_fouls >= (quat+1)) { team.SG.need = yes; }
               if (team.PG.st_fouls >= (quat+1)) { team.PG.need = yes; }

              // Def_matchUp runs for each team whose headCoach is false, against its opponent, no
              // matter which team was substituted; away runs first, then home.
              if (away_t.headCoach == no) { away_t.Def_matchUp(home_t); }
              if (home_t.headCoach == no) { home_t.Def_matchUp(away_t); }

            // If any pers_def on the substituted team is still null, all five are reset to guard
            // the opponent's player in the same slot. This runs last, so it replaces Def_matchUp's
            // result for this team whenever a null is left.
            if ((team.PG.pers_def == null || team.SG.pers_def == null || team.SF.pers_def == null || team.PF.pers_def == null || team.C.pers_def == null) && team == home_t)
             	{ team.PG.pers_def = away_t.PG; team.SG.pers_def = away_t.SG; team.SF.pers_def = away_t.SF; team.PF.pers_def = away_t.PF; team.C.pers_def = away_t.C; }
            else if ((team.PG.pers_def == null || team.SG.pers_def == null || team.SF.pers_def == null || team.PF.pers_def == null || team.C.pers_def == null) && team == away_t)
             	{ team.PG.pers_def = home_t.PG; team.SG.pers_def = home_t.SG; team.SF.pers_def = home_t.SF; team.PF.pers_def = home_t.PF; team.C.pers_def = home_t.C; }
               }
              
	}
}
