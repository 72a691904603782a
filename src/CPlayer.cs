/*
 * Holds one player's full state in public fields for XmlSerializer to write; [XmlIgnore] marks the
 * match-time counters, scratch arrays and object links that stay out of the XML. The constructor
 * takes a unique ID from the shared static counter CMyDoc.playerEnumeratorX and sets defaults that
 * a load then overwrites field by field. RealOverall folds the base skills and their inj_
 * adjustments into one rating capped at 99, and UpdateMaximum raises the max_ fields toward the
 * current skills. One_Training_Day turns the assigned trainer's rating and the player's flair into
 * slow skill growth drawn from five potential pools, and writes back into that trainer through
 * itogo and tr_avaliable. dl disposes the filled player_stats entries and drops the array
 * references.
 */
using System;
using System.Collections;
using System.Xml.Serialization;

namespace TBM2010
{
    /// <summary>
    /// Игрок
    /// </summary>
    public partial class CPlayer : IDisposable
    {
        public string name;
        public string surname;
        public string nation;
        public string pos1;
        public string pos2;
        public string drafted;
        /// <summary>
        /// Set by the constructor from CMyDoc.playerEnumeratorX, which it then increments, so
        /// players created in a row get consecutive values. XmlSerializer runs that constructor
        /// when loading too, so each load also advances the counter before any serialized ID is
        /// assigned over the fresh one.
        /// </summary>
        public uint ID;
        public int foot;
        public int duym;
        public int weight;
        public int expir;
        /// <summary>
        /// Возраст игрока
        /// </summary>
        public int age;
        public int team_love;
        public int first_year;
        /// <summary>
        /// The constructor starts it at 50, the same value it gives bestPr_team.
        /// </summary>
        public int myTeam;
        public int amplua;
        public bool captain;
        public bool so_capt;
        public short inTrade;
        public bool tradeWithUser;
        public bool legend;
        public bool sixth;
        public short mustBeIn;
        /// <summary>
        /// The constructor creates it empty. It is untyped, so any object can be added, and dl
        /// disposes it only if the object behind it implements IDisposable.
        /// </summary>
        public ArrayList inTradeList;
        /// <summary>
        /// На трансфере
        /// </summary>
        public bool transfer_list;
        /// <summary>
        /// Weekly counters with no [XmlIgnore], so unlike the st_ counters further down they are
        /// saved with the player.
        /// </summary>
        public int total_week_points;
        public int total_week_rebs;
        public int total_week_ass;
        public int total_week_steals;
        public int total_week_blocks;
        public int total_week_games;
        /// <summary>
        /// Набрано очков за последний месяц
        /// </summary>
        public int total_month_points;
        /// <summary>
        /// Набрано подборов за последний месяц
        /// </summary>
        public int total_month_rebs;
        /// <summary>
        /// Набрано ассистов за последний месяц
        /// </summary>
        public int total_month_ass;
        /// <summary>
        /// Набрано перехватов за последний месяц
        /// </summary>
        public int total_month_steals;
        /// <summary>
        /// Набрано блокшотов за последний месяц
        /// </summary>
        public int total_month_blocks;
        /// <summary>
        /// Сыграно матчай за последний месяц
        /// </summary>
        public int total_month_games;
        public int final_score;
        /// <summary>
        /// Его статистика
        /// </summary>
        public CStats[] player_stats;
        /// <summary>
        /// Получал ли он уже данную травму
        /// </summary>
        public string[] injuries;
        /// <summary>
        /// Пустой
        /// </summary>
        public bool NULL;
        public bool avaliable;
        public bool injured;
        /// <summary>
        /// Какая получена травма
        /// </summary>
        public string injury;
        /// <summary>
        /// Дней на восстановление после последней травмы
        /// </summary>
        public int inj_days;
        /// <summary>
        /// Starts at 999. Each training day subtracts a tenth of the trainer's rating for the
        /// trained skill, so trainer 70 costs 7, and One_Training_Day sets no lower bound.
        /// </summary>
        public int stamina;
        /// <summary>
        /// Способность к восстановлению
        /// </summary>
        public int reability;
        public int min_in_inj;
        /// <summary>
        /// Изменения во время травмы
        /// </summary>
        public int inj_inside;
        /// <summary>
        /// RealOverall adds each inj_ value to its base skill before averaging; inj_dunk and
        /// inj_dunkCre are the only inj_ fields it never reads.
        /// </summary>
        public int inj_fg;
        public int inj_n3pts;
        public int inj_ft;
        public int inj_dunk;
        public int inj_offReb;
        public int inj_defReb;
        public int inj_steal;
        public int inj_block;
        public int inj_defAw;
        public int inj_posit;
        public int inj_speed;
        public int inj_jump;
        public int inj_hard;
        public int inj_fat;
        public int inj_agil;
        public int inj_pass;
        public int inj_drib;
        public int inj_avoid;
        public int inj_passCre;
        public int inj_dunkCre;
        /// <summary>
        /// Интерес ИИ-клубов к игроку
        /// </summary>
        public decimal[] lastInteresForMe;
        /// <summary>
        /// Реакция команды на предложение к игроку
        /// </summary>
        public decimal lastTeamWantValue;
        public int role_in_team;
        /// <summary>
        /// Желаемый объём контракта
        /// </summary>
        public int want_role;
        public int last_Over;
        public double wage;
        public int years;
        /// <summary>
        /// Процент от потолка зарплат
        /// </summary>
        public int percent;
        /// <summary>
        /// Бывший объём контракта
        /// </summary>
        public int prev_role;
        /// <summary>
        /// Бывшее число лет
        /// </summary>
        public int prev_years;
        /// <summary>
        /// Бывшая зарплата
        /// </summary>
        public double prev_wage;
        /// <summary>
        /// Бывший процент от потолка зарплат
        /// </summary>
        public int prev_percent;
        public int want_years;
        public double want_wage;
        public int want_percent;
        public int fa_want_years;
        /// <summary>
        /// Предложенное число лет
        /// </summary>
        public int predl_years;
        /// <summary>
        /// Предложенный объём контракта
        /// </summary>
        public int predl_role;
        /// <summary>
        /// Предложенный процент от потолка зарплат
        /// </summary>
        public int predl_perc;
        /// <summary>
        /// Лучшее предложение в подписанный контракт - тим ИД
        /// </summary>
        public int bestPr_team;
        /// <summary>
        /// Лучшее предложение в подписанный контракт - зарплата
        /// </summary>
        public double bestPr_wage;
        /// <summary>
        /// Дней осталось на раздачу предложений о контракте данному игроку
        /// </summary>
        public int days_left;
        public bool valuable;
        public bool ne_primet;
        /// <summary>
        /// otsenki1, otsenki2 and the five Rack arrays are not saved. The constructor gives each a
        /// new five-element array, so after a load they hold default zeros or false values, not the
        /// values in use before saving.
        /// </summary>
        [XmlIgnore]
        public int[] otsenki1;
        [XmlIgnore]
        public int[] otsenki2;
        [XmlIgnore]
        public string pomoschnik;
        [XmlIgnore]
        public int round1;
        [XmlIgnore]
        public int round2;
        [XmlIgnore]
        public double skillsRound1;
        [XmlIgnore]
        public double skillsRound2;
        [XmlIgnore]
        public int spornyy;
        /// <summary>
        /// Saved, unlike its neighbours. The constructor sets it to 15 - aggr / 10 with integer
        /// division from whatever aggr holds at that moment, so aggr 55 would give 15 - 5 = 10.
        /// </summary>
        public int zadolbali;
        [XmlIgnore]
        public bool[] Rack1;
        [XmlIgnore]
        public bool[] Rack2;
        [XmlIgnore]
        public bool[] Rack3;
        [XmlIgnore]
        public bool[] Rack4;
        [XmlIgnore]
        public bool[] Rack5;

        /// <summary>
        /// Current skill ratings. RealOverall averages them, and One_Training_Day raises them
        /// through the tr_ accumulators; its daily gain scales with 99 minus the skill, so gains
        /// shrink as a skill nears 99 and stop at 99.
        /// </summary>
        public int inside;

        public int fg;

        public int n3pts;

        public int ft;

        public int dunk;

        public int offReb;

        public int defReb;

        public int steal;

        public int block;

        public int defAw;

        public int posit;

        public int speed;

        public int jump;

        public int hard;

        public int fat;

        public int agil;

        public int pass;

        public int drib;

        public int avoid;

        public int passCre;

        public int dunkCre;

        public int lead;

        public int flove;

        public int aggr;

        public int flair;

        public int greed;

        /// <summary>
        /// Highest value each skill has reached. UpdateMaximum only ever raises these to the
        /// current skill, and it leaves them unchanged for legend players.
        /// </summary>
        public int max_inside;

        public int max_fg;

        public int max_n3pts;

        public int max_ft;

        public int max_dunk;

        public int max_offReb;

        public int max_defReb;

        public int max_steal;

        public int max_block;

        public int max_defAw;

        public int max_posit;

        public int max_speed;

        public int max_jump;

        public int max_hard;

        public int max_fat;

        public int max_agil;

        public int max_pass;

        public int max_drib;

        public int max_avoid;

        public int max_passCre;

        public int max_dunkCre;

        public int max_lead;

        public int max_flove;

        public int max_aggr;

        public int max_flair;

        public int max_greed;

        public int sixth_man;

        public int propustil;

        /// <summary>
        /// From here to the s_top_ fields everything is [XmlIgnore] and is not saved. After a load
        /// these fields hold constructor values again: ustal 999, the counters 0, the flags false
        /// and the CPlayer links null.
        /// </summary>
        [XmlIgnore]
        public int in_da_zone;

        [XmlIgnore]
        public int sh_3;

        [XmlIgnore]
        public int sh_3_koef;

        [XmlIgnore]
        public int def_;

        [XmlIgnore]
        public int def_koef;

        [XmlIgnore]
        public int inits_;

        [XmlIgnore]
        public int inits_koef;

        [XmlIgnore]
        public int ne_folit_min;

        [XmlIgnore]
        public bool ne_foli;

        [XmlIgnore]
        public bool aft_reb;

        [XmlIgnore]
        public bool need;

        [XmlIgnore]
        public bool in_aggr;

        [XmlIgnore]
        public bool started;

        [XmlIgnore]
        public int min_in_aggr;

        [XmlIgnore]
        public int cur_pos;

        [XmlIgnore]
        public int ustal;

        [XmlIgnore]
        public CPlayer pers_def;

        [XmlIgnore]
        public CPlayer last_pass;

        [XmlIgnore]
        public int st_points;

        [XmlIgnore]
        public int st_tec_foul;

        [XmlIgnore]
        public int st_fg_made;

        [XmlIgnore]
        public int st_fg_attem;

        [XmlIgnore]
        public int st_n3p_made;

        [XmlIgnore]
        public int st_n3p_attem;

        [XmlIgnore]
        public int st_ft_made;

        [XmlIgnore]
        public int st_ft_attem;

        [XmlIgnore]
        public int st_off_reb;

        [XmlIgnore]
        public int st_def_reb;

        [XmlIgnore]
        public int st_rebounds;

        [XmlIgnore]
        public int st_assist;

        [XmlIgnore]
        public int st_steal;

        [XmlIgnore]
        public int st_block;

        [XmlIgnore]
        public int st_turnover;

        [XmlIgnore]
        public int st_fouls;

        [XmlIgnore]
        public int st_minutes;

        [XmlIgnore]
        public bool st_startedC;

        [XmlIgnore]
        public bool st_startedPF;

        [XmlIgnore]
        public bool st_startedSF;

        [XmlIgnore]
        public bool st_startedSG;

        [XmlIgnore]
        public bool st_startedPG;

        /// <summary>
        /// The s_top_ and p_top_ counters carry no [XmlIgnore], so they are saved and survive a
        /// load, unlike the st_ counters above.
        /// </summary>
        public int s_top_points;

        public int s_top_rebounds;

        public int s_top_offReb;

        public int s_top_defReb;

        public int s_top_assists;

        public int s_top_fouls;

        public int s_top_steals;

        public int s_top_blocks;

        public int s_top_fgMade;

        public int s_top_fgAttempt;

        public int s_top_3made;

        public int s_top_3attempt;

        public int s_top_ftMade;

        public int s_top_ftAttempt;

        public int s_top_minutes;

        public int s_top_turnover;

        public int p_top_points;

        public int p_top_rebounds;

        public int p_top_offReb;

        public int p_top_defReb;

        public int p_top_assists;

        public int p_top_fouls;

        public int p_top_steals;

        public int p_top_blocks;

        public int p_top_fgMade;

        public int p_top_fgAttempt;

        public int p_top_3made;

        public int p_top_3attempt;

        public int p_top_ftMade;

        public int p_top_ftAttempt;

        public int p_top_minutes;

        public int p_top_turnover;

        /// <summary>
        /// Days left in the current course. One_Training_Day subtracts one per call and releases
        /// the trainer once it falls below 1; outside head-coach mode it first forces the count to
        /// 1 when the potential pool is empty, so that same call ends the course.
        /// </summary>
        public int training_days;

        /// <summary>
        /// One_Training_Day picks its branch by exact, case-sensitive string equality with names
        /// such as "Inside Scoring" or "Power". Null or any other text matches no branch and only
        /// runs the day countdown.
        /// </summary>
        public string cur_traning;

        /// <summary>
        /// Not saved; trener_ID is the serialized counterpart. One_Training_Day dereferences it in
        /// every matched branch and again when the countdown ends, so it must be assigned before
        /// training starts.
        /// </summary>
        [XmlIgnore]
        public CPersonal trener;

        public int trener_ID;

        /// <summary>
        /// Training progress kept in hundredths of a skill point. Each day adds flair * trainer
        /// rating * (99 - skill) / 10000 in integer maths, moves whole hundreds into the skill when
        /// the pool allows, and keeps the remainder below 100. Because these fields are saved,
        /// partial progress survives a load.
        /// </summary>
        public int tr_inside;

        public int tr_fg;

        public int tr_n3pts;

        public int tr_ft;

        public int tr_dunk;

        public int tr_offReb;

        public int tr_defReb;

        public int tr_steal;

        public int tr_block;

        public int tr_defAw;

        public int tr_posit;

        public int tr_speed;

        public int tr_jump;

        public int tr_hard;

        public int tr_fat;

        public int tr_agil;

        public int tr_pass;

        public int tr_drib;

        public int tr_avoid;

        public int tr_passCre;

        public int tr_dunkCre;

        public int tr_lead;

        public int tr_aggr;

        /// <summary>
        /// trS_ fields share the tr_ names but are not saved, and One_Training_Day does not read or
        /// write them.
        /// </summary>
        [XmlIgnore]
        public int trS_inside;

        [XmlIgnore]
        public int trS_fg;

        [XmlIgnore]
        public int trS_n3pts;

        [XmlIgnore]
        public int trS_ft;

        [XmlIgnore]
        public int trS_dunk;

        [XmlIgnore]
        public int trS_offReb;

        [XmlIgnore]
        public int trS_defReb;

        [XmlIgnore]
        public int trS_steal;

        [XmlIgnore]
        public int trS_block;

        [XmlIgnore]
        public int trS_defAw;

        [XmlIgnore]
        public int trS_posit;

        [XmlIgnore]
        public int trS_speed;

        [XmlIgnore]
        public int trS_jump;

        [XmlIgnore]
        public int trS_hard;

        [XmlIgnore]
        public int trS_fat;

        [XmlIgnore]
        public int trS_agil;

        [XmlIgnore]
        public int trS_pass;

        [XmlIgnore]
        public int trS_drib;

        [XmlIgnore]
        public int trS_avoid;

        [XmlIgnore]
        public int trS_passCre;

        [XmlIgnore]
        public int trS_dunkCre;

        [XmlIgnore]
        public int trS_lead;

        [XmlIgnore]
        public int trS_aggr;

        /// <summary>
        /// Potential pools spent by One_Training_Day. offpot pays for inside, fg, n3pts, ft, dunk
        /// and offReb; defpot for defReb, defAw, posit, steal and block; tecpot for drib, pass,
        /// passCre, dunkCre and avoid; phipot for speed, jump, agil, hard and fat; menpot for lead
        /// and aggr.
        /// </summary>
        public int offpot;

        public int defpot;

        public int tecpot;

        public int phipot;

        public int menpot;

        public string sc_potenc;

        /// <summary>
        /// Not saved; compare_ID is the saved counterpart, and the constructor starts them at null
        /// and 0.
        /// </summary>
        [XmlIgnore]
        public CPlayer compare;

        public int compare_ID;

        public string prognoz;

        /// <summary>
        /// The constructor sets every sc_ rating to 0 one by one, including flove, flair and greed,
        /// which have no tr_ or training branch.
        /// </summary>
        public int sc_inside;

        public int sc_fg;

        public int sc_n3pts;

        public int sc_ft;

        public int sc_dunk;

        public int sc_offReb;

        public int sc_defReb;

        public int sc_steal;

        public int sc_block;

        public int sc_defAw;

        public int sc_posit;

        public int sc_speed;

        public int sc_jump;

        public int sc_hard;

        public int sc_fat;

        public int sc_agil;

        public int sc_pass;

        public int sc_drib;

        public int sc_avoid;

        public int sc_passCre;

        public int sc_dunkCre;

        public int sc_lead;

        public int sc_flove;

        public int sc_aggr;

        public int sc_flair;

        public int sc_greed;

        public string Player_want_str;

        [XmlIgnore]
        public int tic;

        /// <summary>
        /// Not saved; scoutTarget_ID is written instead, and the constructor starts them at null
        /// and 0.
        /// </summary>
        [XmlIgnore]
        public CPersonal scoutTarget;

        public int scoutTarget_ID;

        public int days_scout;

        public bool potencial_scouting;

        /// <summary>
        /// XmlSerializer needs this parameterless constructor. It allocates every array field and
        /// the trade list, so a new player never holds null collections, then fills in the defaults
        /// that a load later replaces for each serialized field.
        /// </summary>
        public CPlayer()
        {
            this.ID = CMyDoc.playerEnumeratorX;
            CMyDoc.playerEnumeratorX++;
            this.mustBeIn = -1;
            this.inTrade = 0;
            this.legend = false;
            this.days_scout = 0;
            this.sixth = false;
            this.inj_days = 0;
            this.sixth_man = 0;
            this.propustil = 0;
            this.ne_folit_min = 0;
            this.min_in_aggr = 0;
            this.sc_potenc = null;
            this.compare = null;
            this.compare_ID = 0;
            this.trener = null;
            this.trener_ID = 0;
            this.scoutTarget = null;
            this.scoutTarget_ID = 0;
            // Fixed at 42 decimal slots, indices 0 to 41, all starting at 0.
            this.lastInteresForMe = new decimal[42];
            this.tradeWithUser = false;
            this.injured = false;
            this.inTradeList = new ArrayList();
            // injuries gets 50 string slots and player_stats 26 CStats slots, all null until
            // filled; dl relies on the stats being filled from index 0 with no gap.
            this.injuries = new string[50];
            this.player_stats = new CStats[26];
            this.sc_potenc = "?";
            // stamina and ustal both start at 999; only ustal is [XmlIgnore], so a load restores
            // stamina but resets ustal to 999.
            this.stamina = 999;
            this.ustal = 999;
            this.zadolbali = 15 - aggr / 10;
            this.transfer_list = false;
            this.Rack1 = new bool[5];
            this.Rack2 = new bool[5];
            this.Rack3 = new bool[5];
            this.Rack4 = new bool[5];
            this.Rack5 = new bool[5];
            this.otsenki1 = new int[5];
            this.otsenki2 = new int[5];
            this.bestPr_wage = 0;
            this.bestPr_team = 50;
            this.days_left = 0;
            this.myTeam = 50;
            // The three offer fields start at -1 rather than the 0 used for most other numbers, so
            // an unset offer is not confused with a zero one.
            this.predl_years = -1;
            this.predl_role = -1;
            this.predl_perc = -1;
            this.percent = 0;
            this.sc_inside = 0;
            this.sc_fg = 0;
            this.sc_n3pts = 0;
            this.sc_ft = 0;
            this.sc_dunk = 0;
            this.sc_offReb = 0;
            this.sc_defReb = 0;
            this.sc_steal = 0;
            this.sc_block = 0;
            this.sc_defAw = 0;
            this.sc_posit = 0;
            this.sc_speed = 0;
            this.sc_jump = 0;
            this.sc_hard = 0;
            this.sc_fat = 0;
            this.sc_agil = 0;
            this.sc_pass = 0;
            this.sc_drib = 0;
            this.sc_avoid = 0;
            this.sc_passCre = 0;
            this.sc_dunkCre = 0;
            this.sc_lead = 0;
            this.sc_flove = 0;
            this.sc_aggr = 0;
            this.sc_flair = 0;
            this.sc_greed = 0;
        }

        /// <summary>
        /// Disposes each CStats entry in player_stats, then the trade list when it is disposable,
        /// then nulls the scratch and interest arrays. The player_stats array, inTradeList and all
        /// scalar fields keep their references and values.
        /// </summary>
        private void dl()
        {
            // The loop stops at the first null slot, so any entries stored after a gap are not
            // disposed.
            for (int i = 0; i < this.player_stats.Length && this.player_stats[i] != null; i++)
            {
                this.player_stats[i].Dispose();
            }

            // The as cast returns null for a list that is not IDisposable, so Dispose is called
            // only when the object supports it.
            IDisposable tradeList = this.inTradeList as IDisposable;
            if (tradeList != null)
                tradeList.Dispose();
            this.lastInteresForMe = null;
            this.Rack1 = null;
            this.Rack2 = null;
            this.Rack3 = null;
            this.Rack4 = null;
            this.Rack5 = null;
            this.injuries = null;
            this.otsenki1 = null;
            this.otsenki2 = null;

        }
        /// <summary>
        /// Общий умения игрока
        /// </summary>
        /// <returns>int - 0-99</returns>
        public int RealOverall()
        {
            int ret, rRet;
            double zn;
            // The formula depends on amplua: below 4 every base skill weighs the same, and from 4
            // up the weights change. Both branches take the inj_ adjustment of each skill that has
            // one, except inj_dunk and inj_dunkCre.
            if (amplua < 4)
            {
                // Sums the 24 base skills other than dunk and dunkCre plus their inj_ values and
                // divides by 24.0. With all 24 at 60 and no inj_ values this gives 1440 / 24 = 60.
                zn = (inside + fg + n3pts + ft + offReb + defReb + steal + block + defAw + posit + speed + jump + hard + fat + agil + pass + drib + avoid + passCre + lead + flove + aggr + greed + flair
                + inj_inside + inj_fg + inj_n3pts + inj_ft + inj_offReb + inj_defReb + inj_steal + inj_block + inj_defAw + inj_posit + inj_speed + inj_jump + inj_hard + inj_fat + inj_agil + inj_pass + inj_drib + inj_avoid + inj_passCre) / 24.0;
            }
            else
            {
                // inside plus inj_inside counts twice, while n3pts, offReb, posit and passCre,
                // each with its inj_ value added first, count half with integer division, so posit
                // 75 contributes 37. The other skills count once, and the total is divided by
                // 22.0.
                zn = (((inside + inj_inside) * 2) + fg + ((n3pts + inj_n3pts) / 2) + ft + ((offReb + inj_offReb) / 2) + defReb + steal + block + defAw + ((posit + inj_posit) / 2) + speed + jump + hard + fat + agil + pass + drib + avoid + ((passCre + inj_passCre) / 2) + lead + flove + aggr + greed + flair
                + inj_fg + inj_ft + inj_defReb + inj_steal + inj_block + inj_defAw + inj_speed + inj_jump + inj_hard + inj_fat + inj_agil + inj_pass + inj_drib + inj_avoid) / 22.0;
            }

            // Adds a quarter and truncates: an average of 60 gives 75, and 70 gives 87 from 87.5.
            // Any average of 80 or more reaches 100 and is clamped to 99 below; only the upper end
            // is clamped.
            rRet = (int)(zn + (zn * 0.25));
            if (rRet < 100)
                ret = (int)rRet;
            else ret = 99;
            return (ret);
        }
        /// <summary>
        /// Each max_ field becomes the larger of itself and the current skill and is never lowered,
        /// so calling this again without a skill change alters nothing. A legend player returns
        /// before any comparison, so his max_ values stay as they are whatever his skills do.
        /// </summary>
        public void UpdateMaximum()
        {
            if (this.legend)
                return;

            if (this.max_inside < this.inside)
                this.max_inside = this.inside;
            if (this.max_fg < this.fg)
                this.max_fg = this.fg;
            if (this.max_n3pts < this.n3pts)
                this.max_n3pts = this.n3pts;
            if (this.max_ft < this.ft)
                this.max_ft = this.ft;
            if (this.max_dunk < this.dunk)
                this.max_dunk = this.dunk;
            if (this.max_offReb < this.offReb)
                this.max_offReb = this.offReb;
            if (this.max_defReb < this.defReb)
                this.max_defReb = this.defReb;
            if (this.max_steal < this.steal)
                this.max_steal = this.steal;
            if (this.max_block < this.block)
                this.max_block = this.block;
            if (this.max_defAw < this.defAw)
                this.max_defAw = this.defAw;
            if (this.max_posit < this.posit)
                this.max_posit = this.posit;
            if (this.max_speed < this.speed)
                this.max_speed = this.speed;
            if (this.max_jump < this.jump)
                this.max_jump = this.jump;
            if (this.max_hard < this.hard)
                this.max_hard = this.hard;
            if (this.max_fat < this.fat)
                this.max_fat = this.fat;
            if (this.max_agil < this.agil)
                this.max_agil = this.agil;
            if (this.max_pass < this.pass)
                this.max_pass = this.pass;
            if (this.max_drib < this.drib)
                this.max_drib = this.drib;
            if (this.max_avoid < this.avoid)
                this.max_avoid = this.avoid;
            if (this.max_passCre < this.passCre)
                this.max_passCre = this.passCre;
            if (this.max_dunkCre < this.dunkCre)
                this.max_dunkCre = this.dunkCre;
            if (this.max_lead < this.lead)
                this.max_lead = this.lead;
            if (this.max_flove < this.flove)
                this.max_flove = this.flove;
            if (this.max_aggr < this.aggr)
                this.max_aggr = this.aggr;
            if (this.max_flair < this.flair)
                this.max_flair = this.flair;
            if (this.max_greed < this.greed)
                this.max_greed = this.greed;
        }
        /// <summary>
        /// Runs one day of the course named in cur_traning. With headCoach false, an empty pool
        /// ends the course early and the trener link is cleared at the end. With headCoach true,
        /// the pool never shortens the course and trener stays assigned even after tr_avaliable is
        /// set.
        /// </summary>
        public void One_Training_Day(bool headCoach)
        {
            if (this.cur_traning == "Inside Scoring")
            {
                // Day's gain: flair 80, trainer inside 70 and inside 50 give 80 * 70 * 49 / 10000
                // = 27 with integer division, added to tr_inside. At inside 99 the factor is 0 and
                // nothing is added.
                this.tr_inside = this.tr_inside + this.flair * this.trener.inside * (99 - this.inside) / 10000;
                // The same amount goes to the trainer's itogo. It is computed before inside
                // changes, so both lines see the same value and credit equal amounts; moving the
                // skill update above this line would break that.
                this.trener.itogo = this.trener.itogo + this.flair * this.trener.inside * (99 - this.inside) / 10000;

                // Whole hundreds move only while offpot is positive: tr_inside 117 raises inside
                // by 1 and lowers offpot by 1. The full amount moves even when it exceeds the
                // pool, so offpot 1 with tr_inside 250 leaves inside up 2 and offpot at -1.
                if (this.offpot > 0)
                {
                    this.inside = this.inside + this.tr_inside / 100;
                    this.offpot = this.offpot - this.tr_inside / 100;
                }

                // Keeps only the part under 100. When offpot was 0, the whole hundreds are dropped
                // here instead of being banked.
                this.tr_inside = this.tr_inside % 100;
                Prover_Rat();
                // Outside head-coach mode an exhausted pool sets training_days to 1; the decrement
                // at the end of this call turns that into 0, so the course ends today.
                if (this.offpot < 1 && !headCoach)
                    this.training_days = 1;
                // Stamina cost is the trainer's rating for the skill divided by 10 in integer
                // maths, so 70 costs 7 and 9 costs 0, however much was gained.
                this.stamina = this.stamina - this.trener.inside / 10;
            }
            else if (this.cur_traning == "Field Goal")
            {
                // Same steps as Inside Scoring, applied to fg and paid from offpot, with stamina
                // cost trainer fg / 10.
                this.tr_fg = this.tr_fg + this.flair * this.trener.fg * (99 - this.fg) / 10000;
                this.trener.itogo = this.trener.itogo + this.flair * this.trener.fg * (99 - this.fg) / 10000;

                if (this.offpot > 0)
                {
                    this.fg = this.fg + this.tr_fg / 100;
                    this.offpot = this.offpot - this.tr_fg / 100;
                }

                this.tr_fg = this.tr_fg % 100;
                Prover_Rat();
                if (this.offpot < 1 && !headCoach)
                    this.training_days = 1;
                this.stamina = this.stamina - this.trener.fg / 10;
            }
            else if (this.cur_traning == "3-Point Shot")
            {
                // n3pts draws on offpot too; at n3pts 90 with flair 60 and trainer 80 the day adds
                // 60 * 80 * 9 / 10000 = 4.
                this.tr_n3pts = this.tr_n3pts + this.flair * this.trener.n3pts * (99 - this.n3pts) / 10000;
                this.trener.itogo = this.trener.itogo + this.flair * this.trener.n3pts * (99 - this.n3pts) / 10000;

                if (this.offpot > 0)
                {
                    this.n3pts = this.n3pts + this.tr_n3pts / 100;
                    this.offpot = this.offpot - this.tr_n3pts / 100;
                }

                this.tr_n3pts = this.tr_n3pts % 100;
                Prover_Rat();
                if (this.offpot < 1 && !headCoach)
                    this.training_days = 1;
                this.stamina = this.stamina - this.trener.n3pts / 10;
            }
            else if (this.cur_traning == "Free Throw")
            {
                this.tr_ft = this.tr_ft + this.flair * this.trener.ft * (99 - this.ft) / 10000;
                this.trener.itogo = this.trener.itogo + this.flair * this.trener.ft * (99 - this.ft) / 10000;

                if (this.offpot > 0)
                {
                    this.ft = this.ft + this.tr_ft / 100;
                    this.offpot = this.offpot - this.tr_ft / 100;
                }

                this.tr_ft = this.tr_ft % 100;
                Prover_Rat();
                if (this.offpot < 1 && !headCoach)
                    this.training_days = 1;
                this.stamina = this.stamina - this.trener.ft / 10;
            }
            else if (this.cur_traning == "Dunk")
            {
                this.tr_dunk = this.tr_dunk + this.flair * this.trener.dunk * (99 - this.dunk) / 10000;
                this.trener.itogo = this.trener.itogo + this.flair * this.trener.dunk * (99 - this.dunk) / 10000;

                if (this.offpot > 0)
                {
                    this.dunk = this.dunk + this.tr_dunk / 100;
                    this.offpot = this.offpot - this.tr_dunk / 100;
                }

                this.tr_dunk = this.tr_dunk % 100;
                Prover_Rat();
                if (this.offpot < 1 && !headCoach)
                    this.training_days = 1;
                this.stamina = this.stamina - this.trener.dunk / 10;
            }
            else if (this.cur_traning == "Offensive Rebound")
            {
                // Last of the offpot skills; the branches below switch pools.
                this.tr_offReb = this.tr_offReb + this.flair * this.trener.offReb * (99 - this.offReb) / 10000;
                this.trener.itogo = this.trener.itogo + this.flair * this.trener.offReb * (99 - this.offReb) / 10000;

                if (this.offpot > 0)
                {
                    this.offReb = this.offReb + this.tr_offReb / 100;
                    this.offpot = this.offpot - this.tr_offReb / 100;
                }

                this.tr_offReb = this.tr_offReb % 100;
                Prover_Rat();
                if (this.offpot < 1 && !headCoach)
                    this.training_days = 1;
                this.stamina = this.stamina - this.trener.offReb / 10;
            }
            else if (this.cur_traning == "Defensive Rebound")
            {
                // From here defpot pays for defReb, defAw, posit, steal and block, and an empty
                // defpot is what ends the course early.
                this.tr_defReb = this.tr_defReb + this.flair * this.trener.defReb * (99 - this.defReb) / 10000;
                this.trener.itogo = this.trener.itogo + this.flair * this.trener.defReb * (99 - this.defReb) / 10000;

                if (this.defpot > 0)
                {
                    this.defReb = this.defReb + this.tr_defReb / 100;
                    this.defpot = this.defpot - this.tr_defReb / 100;
                }

                this.tr_defReb = this.tr_defReb % 100;
                Prover_Rat();
                if (this.defpot < 1 && !headCoach)
                    this.training_days = 1;
                this.stamina = this.stamina - this.trener.defReb / 10;
            }
            else if (this.cur_traning == "Defensive Awareness")
            {
                // defAw follows the same accumulate, move hundreds, keep remainder steps, paid
                // from defpot.
                this.tr_defAw = this.tr_defAw + this.flair * this.trener.defAw * (99 - this.defAw) / 10000;
                this.trener.itogo = this.trener.itogo + this.flair * this.trener.defAw * (99 - this.defAw) / 10000;

                if (this.defpot > 0)
                {
                    this.defAw = this.defAw + this.tr_defAw / 100;
                    this.defpot = this.defpot - this.tr_defAw / 100;
                }

                this.tr_defAw = this.tr_defAw % 100;
                Prover_Rat();
                if (this.defpot < 1 && !headCoach)
                    this.training_days = 1;
                this.stamina = this.stamina - this.trener.defAw / 10;
            }
            else if (this.cur_traning == "Positioning")
            {
                this.tr_posit = this.tr_posit + this.flair * this.trener.posit * (99 - this.posit) / 10000;
                this.trener.itogo = this.trener.itogo + this.flair * this.trener.posit * (99 - this.posit) / 10000;

                if (this.defpot > 0)
                {
                    this.posit = this.posit + this.tr_posit / 100;
                    this.defpot = this.defpot - this.tr_posit / 100;
                }

                this.tr_posit = this.tr_posit % 100;
                Prover_Rat();
                if (this.defpot < 1 && !headCoach)
                    this.training_days = 1;
                this.stamina = this.stamina - this.trener.posit / 10;
            }
            else if (this.cur_traning == "Steal")
            {
                this.tr_steal = this.tr_steal + this.flair * this.trener.steal * (99 - this.steal) / 10000;
                this.trener.itogo = this.trener.itogo + this.flair * this.trener.steal * (99 - this.steal) / 10000;

                if (this.defpot > 0)
                {
                    this.steal = this.steal + this.tr_steal / 100;
                    this.defpot = this.defpot - this.tr_steal / 100;
                }

                this.tr_steal = this.tr_steal % 100;
                Prover_Rat();
                if (this.defpot < 1 && !headCoach)
                    this.training_days = 1;
                this.stamina = this.stamina - this.trener.steal / 10;
            }
            else if (this.cur_traning == "Block")
            {
                // block is the last defpot skill; progress kept in tr_block is saved between
                // loads.
                this.tr_block = this.tr_block + this.flair * this.trener.block * (99 - this.block) / 10000;
                this.trener.itogo = this.trener.itogo + this.flair * this.trener.block * (99 - this.block) / 10000;

                if (this.defpot > 0)
                {
                    this.block = this.block + this.tr_block / 100;
                    this.defpot = this.defpot - this.tr_block / 100;
                }

                this.tr_block = this.tr_block % 100;
                Prover_Rat();
                if (this.defpot < 1 && !headCoach)
                    this.training_days = 1;
                this.stamina = this.stamina - this.trener.block / 10;
            }
            else if (this.cur_traning == "Dribble")
            {
                // tecpot pays for drib, pass, passCre, dunkCre and avoid, and an empty tecpot ends
                // the course early outside head-coach mode.
                this.tr_drib = this.tr_drib + this.flair * this.trener.drib * (99 - this.drib) / 10000;
                this.trener.itogo = this.trener.itogo + this.flair * this.trener.drib * (99 - this.drib) / 10000;

                if (this.tecpot > 0)
                {
                    this.drib = this.drib + this.tr_drib / 100;
                    this.tecpot = this.tecpot - this.tr_drib / 100;
                }

                this.tr_drib = this.tr_drib % 100;
                Prover_Rat();
                if (this.tecpot < 1 && !headCoach)
                    this.training_days = 1;
                this.stamina = this.stamina - this.trener.drib / 10;
            }
            else if (this.cur_traning == "Passing")
            {
                this.tr_pass = this.tr_pass + this.flair * this.trener.pass * (99 - this.pass) / 10000;
                this.trener.itogo = this.trener.itogo + this.flair * this.trener.pass * (99 - this.pass) / 10000;

                if (this.tecpot > 0)
                {
                    this.pass = this.pass + this.tr_pass / 100;
                    this.tecpot = this.tecpot - this.tr_pass / 100;
                }

                this.tr_pass = this.tr_pass % 100;
                Prover_Rat();
                if (this.tecpot < 1 && !headCoach)
                    this.training_days = 1;
                this.stamina = this.stamina - this.trener.pass / 10;
            }
            else if (this.cur_traning == "Pass Creativity")
            {
                this.tr_passCre = this.tr_passCre + this.flair * this.trener.passCre * (99 - this.passCre) / 10000;
                this.trener.itogo = this.trener.itogo + this.flair * this.trener.passCre * (99 - this.passCre) / 10000;

                if (this.tecpot > 0)
                {
                    this.passCre = this.passCre + this.tr_passCre / 100;
                    this.tecpot = this.tecpot - this.tr_passCre / 100;
                }

                this.tr_passCre = this.tr_passCre % 100;
                Prover_Rat();
                if (this.tecpot < 1 && !headCoach)
                    this.training_days = 1;
                this.stamina = this.stamina - this.trener.passCre / 10;
            }
            else if (this.cur_traning == "Dunk Variety")
            {
                // dunkCre is raised here, though RealOverall does not read dunkCre or inj_dunkCre.
                this.tr_dunkCre = this.tr_dunkCre + this.flair * this.trener.dunkCre * (99 - this.dunkCre) / 10000;
                this.trener.itogo = this.trener.itogo + this.flair * this.trener.dunkCre * (99 - this.dunkCre) / 10000;

                if (this.tecpot > 0)
                {
                    this.dunkCre = this.dunkCre + this.tr_dunkCre / 100;
                    this.tecpot = this.tecpot - this.tr_dunkCre / 100;
                }

                this.tr_dunkCre = this.tr_dunkCre % 100;
                Prover_Rat();
                if (this.tecpot < 1 && !headCoach)
                    this.training_days = 1;
                this.stamina = this.stamina - this.trener.dunkCre / 10;
            }
            else if (this.cur_traning == "Defender Avoiding")
            {
                this.tr_avoid = this.tr_avoid + this.flair * this.trener.avoid * (99 - this.avoid) / 10000;
                this.trener.itogo = this.trener.itogo + this.flair * this.trener.avoid * (99 - this.avoid) / 10000;

                if (this.tecpot > 0)
                {
                    this.avoid = this.avoid + this.tr_avoid / 100;
                    this.tecpot = this.tecpot - this.tr_avoid / 100;
                }

                this.tr_avoid = this.tr_avoid % 100;
                Prover_Rat();
                if (this.tecpot < 1 && !headCoach)
                    this.training_days = 1;
                this.stamina = this.stamina - this.trener.avoid / 10;
            }
            else if (this.cur_traning == "Speed")
            {
                // phipot pays for speed, jump, agil, hard and fat.
                this.tr_speed = this.tr_speed + this.flair * this.trener.speed * (99 - this.speed) / 10000;
                this.trener.itogo = this.trener.itogo + this.flair * this.trener.speed * (99 - this.speed) / 10000;

                if (this.phipot > 0)
                {
                    this.speed = this.speed + this.tr_speed / 100;
                    this.phipot = this.phipot - this.tr_speed / 100;
                }

                this.tr_speed = this.tr_speed % 100;
                Prover_Rat();
                if (this.phipot < 1 && !headCoach)
                    this.training_days = 1;
                this.stamina = this.stamina - this.trener.speed / 10;
            }
            else if (this.cur_traning == "Jump")
            {
                this.tr_jump = this.tr_jump + this.flair * this.trener.jump * (99 - this.jump) / 10000;
                this.trener.itogo = this.trener.itogo + this.flair * this.trener.jump * (99 - this.jump) / 10000;

                if (this.phipot > 0)
                {
                    this.jump = this.jump + this.tr_jump / 100;
                    this.phipot = this.phipot - this.tr_jump / 100;
                }

                this.tr_jump = this.tr_jump % 100;
                Prover_Rat();
                if (this.phipot < 1 && !headCoach)
                    this.training_days = 1;
                this.stamina = this.stamina - this.trener.jump / 10;
            }
            else if (this.cur_traning == "Agility")
            {
                this.tr_agil = this.tr_agil + this.flair * this.trener.agil * (99 - this.agil) / 10000;
                this.trener.itogo = this.trener.itogo + this.flair * this.trener.agil * (99 - this.agil) / 10000;

                if (this.phipot > 0)
                {
                    this.agil = this.agil + this.tr_agil / 100;
                    this.phipot = this.phipot - this.tr_agil / 100;
                }

                this.tr_agil = this.tr_agil % 100;
                Prover_Rat();
                if (this.phipot < 1 && !headCoach)
                    this.training_days = 1;
                this.stamina = this.stamina - this.trener.agil / 10;
            }
            else if (this.cur_traning == "Power")
            {
                // The "Power" course raises hard, paid from phipot.
                this.tr_hard = this.tr_hard + this.flair * this.trener.hard * (99 - this.hard) / 10000;
                this.trener.itogo = this.trener.itogo + this.flair * this.trener.hard * (99 - this.hard) / 10000;

                if (this.phipot > 0)
                {
                    this.hard = this.hard + this.tr_hard / 100;
                    this.phipot = this.phipot - this.tr_hard / 100;
                }

                this.tr_hard = this.tr_hard % 100;
                Prover_Rat();
                if (this.phipot < 1 && !headCoach)
                    this.training_days = 1;
                this.stamina = this.stamina - this.trener.hard / 10;
            }
            else if (this.cur_traning == "Fatigue")
            {
                this.tr_fat = this.tr_fat + this.flair * this.trener.fat * (99 - this.fat) / 10000;
                this.trener.itogo = this.trener.itogo + this.flair * this.trener.fat * (99 - this.fat) / 10000;

                if (this.phipot > 0)
                {
                    this.fat = this.fat + this.tr_fat / 100;
                    this.phipot = this.phipot - this.tr_fat / 100;
                    // On any day phipot is positive and fat, after that day's gain, is above 90,
                    // one extra pool point is spent, even if no whole hundred moved; fat rising to
                    // 91 with a 1-point gain costs phipot 2.
                    if (this.fat > 90)
                        this.phipot = this.phipot - 1;
                }

                this.tr_fat = this.tr_fat % 100;
                Prover_Rat();
                if (this.phipot < 1 && !headCoach)
                    this.training_days = 1;
                this.stamina = this.stamina - this.trener.fat / 10;
            }
            else if (this.cur_traning == "Leadership")
            {
                // menpot pays for lead and aggr, the last two courses.
                this.tr_lead = this.tr_lead + this.flair * this.trener.lead * (99 - this.lead) / 10000;
                this.trener.itogo = this.trener.itogo + this.flair * this.trener.lead * (99 - this.lead) / 10000;

                if (this.menpot > 0)
                {
                    this.lead = this.lead + this.tr_lead / 100;
                    this.menpot = this.menpot - this.tr_lead / 100;
                }

                this.tr_lead = this.tr_lead % 100;
                Prover_Rat();
                if (this.menpot < 1 && !headCoach)
                    this.training_days = 1;
                this.stamina = this.stamina - this.trener.lead / 10;
            }
            else if (this.cur_traning == "Aggression")
            {
                // A higher aggr also changes the value the constructor would compute for
                // zadolbali, but this method does not recompute it.
                this.tr_aggr = this.tr_aggr + this.flair * this.trener.aggr * (99 - this.aggr) / 10000;
                this.trener.itogo = this.trener.itogo + this.flair * this.trener.aggr * (99 - this.aggr) / 10000;

                if (this.menpot > 0)
                {
                    this.aggr = this.aggr + this.tr_aggr / 100;
                    this.menpot = this.menpot - this.tr_aggr / 100;
                }

                this.tr_aggr = this.tr_aggr % 100;
                Prover_Rat();
                if (this.menpot < 1 && !headCoach)
                    this.training_days = 1;
                this.stamina = this.stamina - this.trener.aggr / 10;
            }

            // Every call counts as a day, including one whose cur_traning matched no branch.
            this.training_days = this.training_days - 1;
            // Once the count falls below 1 the trainer is marked available. It is unlinked only
            // outside head-coach mode, so a head coach stays attached to the player.
            if (this.training_days < 1)
            {
                this.trener.tr_avaliable = true;
                if (!headCoach)
                    this.trener = null;
            }
        }
    }
}
