/*
 * Copies one player's state into another and runs a scouting countdown. SetScoutTarget stores a
 * scout, a mode and a day count, and each DayLeft call counts down. When the count reaches zero,
 * DayLeft runs a potential scout or a rating scout, then frees the scout. Award scoring and the
 * turnover check both walk player_stats, which is read as a list of seasons that ends at the first
 * null entry. Small helper types average position ratings, take training percentages from the
 * current game, and give draft picks IDs from a shared counter.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
namespace TBM2010
{
public partial class CPlayer : IDisposable
{
/// <summary>
/// Plain fields are assigned to p directly. Array fields are copied element by element into p's
/// existing arrays with CopyTo. So p's arrays must already exist and be at least as long as this
/// player's arrays, or CopyTo throws.
/// </summary>
public void CopyToPlayer(CPlayer p, bool withStats)
{
p.sixth = sixth;
p.name = name;
p.surname = surname;
p.nation = nation;
p.pos1 = pos1;
p.pos2 = pos2;
p.drafted = drafted;
p.foot = foot;
p.duym = duym;
p.weight = weight;
p.expir = expir;
p.age = age;
p.team_love = team_love;
p.first_year = first_year;
p.myTeam = myTeam;
p.amplua = amplua;
p.captain = captain;
p.so_capt = so_capt;
p.inTrade = inTrade;
p.tradeWithUser = tradeWithUser;
p.legend = legend;
// Trade-list entries are added to the end of p's list rather than replacing it, so anything p
// already held stays before the copied entries.
int num = inTradeList.Count;
for (int i = 0; i < num; i++)
{
p.inTradeList.Add(inTradeList[i]);
}
p.transfer_list = transfer_list;
p.total_week_points = total_week_points;
p.total_week_rebs = total_week_rebs;
p.total_week_ass = total_week_ass;
p.total_week_steals = total_week_steals;
p.total_week_blocks = total_week_blocks;
p.total_week_games = total_week_games;
p.total_month_points = total_month_points;
p.total_month_rebs = total_month_rebs;
p.total_month_ass = total_month_ass;
p.total_month_steals = total_month_steals;
p.total_month_blocks = total_month_blocks;
p.total_month_games = total_month_games;
p.final_score = final_score;
// Writes from index 0 of p.injuries; any extra slots in a longer target array keep their old
// values.
injuries.CopyTo(p.injuries, 0);
p.NULL = NULL;
p.avaliable = avaliable;
p.injured = injured;
p.injury = injury;
p.inj_days = inj_days;
p.stamina = stamina;
p.reability = reability;
p.min_in_inj = min_in_inj;
p.inj_inside = inj_inside;
p.inj_fg = inj_fg;
p.inj_n3pts = inj_n3pts;
p.inj_ft = inj_ft;
p.inj_dunk = inj_dunk;
p.inj_offReb = inj_offReb;
p.inj_defReb = inj_defReb;
p.inj_steal = inj_steal;
p.inj_block = inj_block;
p.inj_defAw = inj_defAw;
p.inj_posit = inj_posit;
p.inj_speed = inj_speed;
p.inj_jump = inj_jump;
p.inj_hard = inj_hard;
p.inj_fat = inj_fat;
p.inj_agil = inj_agil;
p.inj_pass = inj_pass;
p.inj_drib = inj_drib;
p.inj_avoid = inj_avoid;
p.inj_passCre = inj_passCre;
p.inj_dunkCre = inj_dunkCre;
lastInteresForMe.CopyTo(p.lastInteresForMe, 0);
p.lastTeamWantValue = lastTeamWantValue;
p.role_in_team = role_in_team;
p.want_role = want_role;
p.last_Over = last_Over;
p.wage = wage;
p.years = years;
p.percent = percent;
p.prev_role = prev_role;
p.prev_years = prev_years;
p.prev_wage = prev_wage;
p.prev_percent = prev_percent;
p.want_years = want_years;
p.want_wage = want_wage;
p.want_percent = want_percent;
p.fa_want_years = fa_want_years;
p.predl_years = predl_years;
p.predl_role = predl_role;
p.predl_perc = predl_perc;
p.bestPr_team = bestPr_team;
p.bestPr_wage = bestPr_wage;
p.days_left = days_left;
p.valuable = valuable;
p.ne_primet = ne_primet;
otsenki1.CopyTo(p.otsenki1, 0);
otsenki2.CopyTo(p.otsenki2, 0);
p.pomoschnik = pomoschnik;
p.round1 = round1;
p.round2 = round2;
p.skillsRound1 = skillsRound1;
p.skillsRound2 = skillsRound2;
p.spornyy = spornyy;
p.zadolbali = zadolbali;
Rack1.CopyTo(p.Rack1, 0);
Rack2.CopyTo(p.Rack2, 0);
Rack3.CopyTo(p.Rack3, 0);
Rack4.CopyTo(p.Rack4, 0);
Rack5.CopyTo(p.Rack5, 0);
p.inside = inside;
p.fg = fg;
p.n3pts = n3pts;
p.ft = ft;
p.dunk = dunk;
p.offReb = offReb;
p.defReb = defReb;
p.steal = steal;
p.block = block;
p.defAw = defAw;
p.posit = posit;
p.speed = speed;
p.jump = jump;
p.hard = hard;
p.fat = fat;
p.agil = agil;
p.pass = pass;
p.drib = drib;
p.avoid = avoid;
p.passCre = passCre;
p.dunkCre = dunkCre;
p.lead = lead;
p.flove = flove;
p.aggr = aggr;
p.flair = flair;
p.greed = greed;
p.max_inside = max_inside;
p.max_fg = max_fg;
p.max_n3pts = max_n3pts;
p.max_ft = max_ft;
p.max_dunk = max_dunk;
p.max_offReb = max_offReb;
p.max_defReb = max_defReb;
p.max_steal = max_steal;
p.max_block = max_block;
p.max_defAw = max_defAw;
p.max_posit = max_posit;
p.max_speed = max_speed;
p.max_jump = max_jump;
p.max_hard = max_hard;
p.max_fat = max_fat;
p.max_agil = max_agil;
p.max_pass = max_pass;
p.max_drib = max_drib;
p.max_avoid = max_avoid;
p.max_passCre = max_passCre;
p.max_dunkCre = max_dunkCre;
p.max_lead = max_lead;
p.max_flove = max_flove;
p.max_aggr = max_aggr;
p.max_flair = max_flair;
p.max_greed = max_greed;
p.sixth_man = sixth_man;
p.propustil = propustil;
p.in_da_zone = in_da_zone;
p.sh_3 = sh_3;
p.sh_3_koef = sh_3_koef;
p.def_ = def_;
p.def_koef = def_koef;
p.inits_ = inits_;
p.inits_koef = inits_koef;
p.ne_folit_min = ne_folit_min;
p.ne_foli = ne_foli;
p.aft_reb = aft_reb;
p.need = need;
p.in_aggr = in_aggr;
p.started = started;
p.min_in_aggr = min_in_aggr;
p.cur_pos = cur_pos;
p.ustal = ustal;
p.pers_def = pers_def;
p.last_pass = last_pass;
p.st_points = st_points;
p.st_tec_foul = st_tec_foul;
p.st_fg_made = st_fg_made;
p.st_fg_attem = st_fg_attem;
p.st_n3p_made = st_n3p_made;
p.st_n3p_attem = st_n3p_attem;
p.st_ft_made = st_ft_made;
p.st_ft_attem = st_ft_attem;
p.st_def_reb = st_def_reb;
p.st_off_reb = st_off_reb;
p.st_rebounds = st_rebounds;
p.st_assist = st_assist;
p.st_steal = st_steal;
p.st_block = st_block;
p.st_turnover = st_turnover;
p.st_fouls = st_fouls;
p.st_minutes = st_minutes;
p.st_startedC = st_startedC;
p.st_startedPF = st_startedPF;
p.st_startedSF = st_startedSF;
p.st_startedSG = st_startedSG;
p.st_startedPG = st_startedPG;
p.s_top_points = s_top_points;
p.s_top_rebounds = s_top_rebounds;
p.s_top_offReb = s_top_offReb;
p.s_top_defReb = s_top_defReb;
p.s_top_assists = s_top_assists;
p.s_top_fouls = s_top_fouls;
p.s_top_steals = s_top_steals;
p.s_top_blocks = s_top_blocks;
p.s_top_fgMade = s_top_fgMade;
p.s_top_fgAttempt = s_top_fgAttempt;
p.s_top_3made = s_top_3made;
p.s_top_3attempt = s_top_3attempt;
p.s_top_ftMade = s_top_ftMade;
p.s_top_ftAttempt = s_top_ftAttempt;
p.s_top_minutes = s_top_minutes;
p.s_top_turnover = s_top_turnover;
p.p_top_points = p_top_points;
p.p_top_rebounds = p_top_rebounds;
p.p_top_offReb = p_top_offReb;
p.p_top_defReb = p_top_defReb;
p.p_top_assists = p_top_assists;
p.p_top_fouls = p_top_fouls;
p.p_top_steals = p_top_steals;
p.p_top_blocks = p_top_blocks;
p.p_top_fgMade = p_top_fgMade;
p.p_top_fgAttempt = p_top_fgAttempt;
p.p_top_3made = p_top_3made;
p.p_top_3attempt = p_top_3attempt;
p.p_top_ftMade = p_top_ftMade;
p.p_top_ftAttempt = p_top_ftAttempt;
p.p_top_minutes = p_top_minutes;
p.p_top_turnover = p_top_turnover;
p.training_days = training_days;
p.cur_traning = cur_traning;
p.trener = trener;
p.tr_inside = tr_inside;
p.tr_fg = tr_fg;
p.tr_n3pts = tr_n3pts;
p.tr_ft = tr_ft;
p.tr_dunk = tr_dunk;
p.tr_offReb = tr_offReb;
p.tr_defReb = tr_defReb;
p.tr_steal = tr_steal;
p.tr_block = tr_block;
p.tr_defAw = tr_defAw;
p.tr_posit = tr_posit;
p.tr_speed = tr_speed;
p.tr_jump = tr_jump;
p.tr_hard = tr_hard;
p.tr_fat = tr_fat;
p.tr_agil = tr_agil;
p.tr_pass = tr_pass;
p.tr_drib = tr_drib;
p.tr_avoid = tr_avoid;
p.tr_passCre = tr_passCre;
p.tr_dunkCre = tr_dunkCre;
p.tr_lead = tr_lead;
p.tr_aggr = tr_aggr;
p.trS_inside = trS_inside;
p.trS_fg = trS_fg;
p.trS_n3pts = trS_n3pts;
p.trS_ft = trS_ft;
p.trS_dunk = trS_dunk;
p.trS_offReb = trS_offReb;
p.trS_defReb = trS_defReb;
p.trS_steal = trS_steal;
p.trS_block = trS_block;
p.trS_defAw = trS_defAw;
p.trS_posit = trS_posit;
p.trS_speed = trS_speed;
p.trS_jump = trS_jump;
p.trS_hard = trS_hard;
p.trS_fat = trS_fat;
p.trS_agil = trS_agil;
p.trS_pass = trS_pass;
p.trS_drib = trS_drib;
p.trS_avoid = trS_avoid;
p.trS_passCre = trS_passCre;
p.trS_dunkCre = trS_dunkCre;
p.trS_lead = trS_lead;
p.trS_aggr = trS_aggr;
p.offpot = offpot;
p.defpot = defpot;
p.tecpot = tecpot;
p.phipot = phipot;
p.menpot = menpot;
p.sc_potenc = sc_potenc;
p.compare = compare;
p.prognoz = prognoz;
p.sc_inside = sc_inside;
p.sc_fg = sc_fg;
p.sc_n3pts = sc_n3pts;
p.sc_ft = sc_ft;
p.sc_dunk = sc_dunk;
p.sc_offReb = sc_offReb;
p.sc_defReb = sc_defReb;
p.sc_steal = sc_steal;
p.sc_block = sc_block;
p.sc_defAw = sc_defAw;
p.sc_posit = sc_posit;
p.sc_speed = sc_speed;
p.sc_jump = sc_jump;
p.sc_hard = sc_hard;
p.sc_fat = sc_fat;
p.sc_agil = sc_agil;
p.sc_pass = sc_pass;
p.sc_drib = sc_drib;
p.sc_passCre = sc_passCre;
p.sc_avoid = sc_avoid;
p.sc_dunkCre = sc_dunkCre;
p.sc_lead = sc_lead;
p.sc_flove = sc_flove;
p.sc_aggr = sc_aggr;
p.sc_flair = sc_flair;
p.sc_greed = sc_greed;
p.Player_want_str = Player_want_str;
p.tic = tic;
}
/// <summary>
/// A count of zero or less returns at once, so a finished or never-set countdown does nothing. The
/// count is decremented before the test, so a count of 3 runs the scout on the third call, and a
/// count of 1 runs it on the first.
/// </summary>
public void DayLeft()
{
if (days_scout <= 0)
return;
if (--days_scout == 0)
{
// The countdown still reaches zero without a target; only the report and the release of the scout
// are skipped.
if (scoutTarget != null)
{
if (potencial_scouting)
{
PotencScout(scoutTarget);
}
else
{
RatingScout(scoutTarget);
}
// Marks the scout available again and clears both the reference and its stored ID, which undoes
// what SetScoutTarget set.
scoutTarget.tr_avaliable = true;
scoutTarget = null;
scoutTarget_ID = 0;
}
}
}
/// <summary>
/// The scout must not be null, because its ID is read here. The scout stays marked unavailable
/// until DayLeft finishes the countdown; calling this again replaces the current target without
/// freeing the old one.
/// </summary>
public void SetScoutTarget(CPersonal scout, bool potencial, int days)
{
days_scout = days;
scoutTarget = scout;
// The stored ID is the scout's ID cast to int.
scoutTarget_ID = (int)scout.ID;
potencial_scouting = potencial;
scout.tr_avaliable = false;
}
/// <summary>
/// Adds weighted points over every season entry up to the first null. The array must contain a null
/// after the last season, or indexing runs past its end. Example: one season with 2 weekly awards,
/// an MVP and a title gives 2*2 + 5 + 5 = 14.
/// </summary>
public int CalcAllAwards()
{
int ret = 0;
for (int i = 0; player_stats[i] != null; i++)
{
ret += player_stats[i].pl_week * 2;
ret += player_stats[i].pl_month * 3;
if (player_stats[i].mvp)
ret += 5;
if (player_stats[i].big_dp)
ret += 4;
if (player_stats[i].all_s_game)
ret += 2;
if (player_stats[i].all_s_mvp)
ret += 3;
if (player_stats[i].all_rok_game)
ret += 1;
if (player_stats[i].all_rok_mvp)
ret += 2;
if (player_stats[i].slam_dunk)
ret += 2;
if (player_stats[i].skills_challenge)
ret += 2;
if (player_stats[i].n3_shootout)
ret += 2;
if (player_stats[i].sportsmanship)
ret += 2;
if (player_stats[i].improvd)
ret += 2;
if (player_stats[i].rookie)
ret += 3;
if (player_stats[i].leag_1st)
ret += 4;
if (player_stats[i].leag_2nd)
ret += 3;
if (player_stats[i].leag_3rd)
ret += 2;
if (player_stats[i].def_1st)
ret += 3;
if (player_stats[i].def_2nd)
ret += 2;
if (player_stats[i].rok_1st)
ret += 2;
if (player_stats[i].rok_2nd)
ret += 1;
if (player_stats[i].bench)
ret += 2;
if (player_stats[i].playOff_mvp)
ret += 5;
if (player_stats[i].champion)
ret += 5;
}
return ret;
}
/// <summary>
/// Returns true only when the last recorded season averages more than 2 turnovers per game.
/// </summary>
public bool toManyPotters()
{
int c = 0;
CStats s;
do
{
s = player_stats[c];
c++;
}while(s != null);
// The loop leaves c one past the first null, so subtracting 2 gives the last non-null entry.
// Example: entries at 0 to 2 with a null at 3 end the loop at c = 4, giving 2. At least one season
// entry must exist, or c becomes -1.
c -= 2;
// A season with no games returns false before any division by zero.
if (player_stats[c].games <= 0) return false;
var res = player_stats[c].s_turnover / player_stats[c].games;
if (res > 2) return true;
else return false;
}
#region IDisposable Members
/// <summary>
/// dl runs only on an explicit Dispose call (disposing true).
/// </summary>
protected virtual void Dispose(bool disposing)
{
if (disposing)
{
dl();
}
}
public void Dispose()
{
Dispose(true);
GC.SuppressFinalize(this);
}
#endregion
}
public class PosInfo
{
/// <summary>
/// Weights the primary position twice as much as the secondary one. Example: pos1count 3, pos2count
/// 2, overall_1 240 and overall_2 150 give d = 8 and (480+150)/8 = 78, after integer division drops
/// the .75. No counts at all returns 0 instead of dividing by zero.
/// </summary>
public uint MidOverall()
{
int d = (pos1count*2+pos2count);
if(d == 0)
return 0;
return (uint)((overall_1*2+overall_2)/d);
}
public string position;
public int overall_1;
public int overall_2;
public int pos1count;
public int pos2count;
}
public class Trenirovka
{
/// <summary>
/// Takes the four training percentages from CMyDoc.MyGame, which must be set before any Trenirovka
/// is built.
/// </summary>
public Trenirovka()
{
CMyDoc doc = CMyDoc.MyGame;
off_tran_percent = doc.off_tran_percent;
def_tran_percent = doc.def_tran_percent;
tec_tran_percent = doc.tec_tran_percent;
fit_tran_percent = doc.fit_tran_percent;
}
public Int16 GetTotal()
{
// The four values are added as int and then cast to Int16, so a sum above 32767 wraps without an
// error. Example: 25 each gives 100.
return (Int16)(off_tran_percent+def_tran_percent+tec_tran_percent+fit_tran_percent);
}
public Int16 off_tran_percent;
public Int16 def_tran_percent;
public Int16 tec_tran_percent;
public Int16 fit_tran_percent;
}
public class DraftPick : IDisposable
{
public UInt32 ID;
public Int16 round;
public Int16 team;
public Int32 year;
public Int16 inTrade;
public string str;
/// <summary>
/// Each new pick takes the current value of the static counter as its ID and then moves the counter
/// up by one, so IDs follow creation order. A new pick starts with inTrade at 0.
/// </summary>
public DraftPick()
{
inTrade = 0;
ID = CMyDoc.draftPickEnumeratorX++;
}
private void dm()
{
}
#region IDisposable Members
/// <summary>
/// dm runs only on an explicit Dispose call.
/// </summary>
protected virtual void Dispose(bool disposing)
{
if (disposing)
{
dm();
}
}
public void Dispose()
{
Dispose(true);
GC.SuppressFinalize(this);
}
#endregion
}
}
