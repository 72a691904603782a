/*
 * Holds game-wide state for a partial class: teams, player and staff pools, awards, many record
 * tables, live match state, and a 99-slot in-game mailbox with award scoring. XmlSerializer writes
 * and reads the public instance fields that lack [XmlIgnore]. Images, UI controls, the timer, the
 * random source and live match pointers are [XmlIgnore], so they live only at run time. The
 * constructor makes every new instance the static current game. The mailbox methods share four
 * parallel string arrays and cur_message; MessageAdd filters by topic, compacts the slots and
 * appends, and the other Message methods walk or clear the slots, treating a slot as used when its
 * text is non-null.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Drawing.Text;
using System.Threading;
using System.Collections;
using Microsoft.VisualC;


namespace TBM2010
{
	/// <summary>
	/// Game in use
	/// </summary>
	public partial class CMyDoc: IDisposable
	{
		/// <summary>
		/// XmlSerializer ignores static fields anyway, so these counters, all starting at 1, never
		/// reach a save file; only the public instance fields that follow are serialized.
		/// </summary>
		[XmlIgnore]
        public static uint playerEnumeratorX = 1;
		[XmlIgnore]
		public static uint personalEnumeratorX = 1;
		[XmlIgnore]
		public static uint draftPickEnumeratorX = 1;
		[XmlIgnore]
		public static uint MatchEnumeratorX = 1;

		/// <summary>
		/// Public instance counterparts of the static counters above; unlike the statics, these are
		/// written to and read from the XML save.
		/// </summary>
		public uint _playerEnumeratorX;
		public uint _personalEnumeratorX;
		public uint _draftPickEnumeratorX;
		public uint _MatchEnumeratorX;

		public int year;
        public int first;
		public string gameName;
		public string league_name;
		[XmlIgnore]
		public string loaded_game;//нужен для указания, какой файл грузить при изменении языка
		public CMatchDay[] match_days;
		public CAwards[] awards; //массив по годам в регулярном сезоне
		public int  cur_day;
		public bool skip_draft; // пропуск драфта по окончании сезона
		public bool need_to_calc_stand; // если след. день простой, то при установленном флаге заходим в фукцию OnTimer
		public bool tradeProgress; //осуществляются ли обмены в данный момент
		public short fa_update; // флаг обновления списка FA (0 - не требуется, 1-нужно обновить, 2 - уже обновили)
		[XmlIgnore]
		public static CMyDoc MyGame = null;
		// новая или загруженная игра становится текущей (CMyDoc.MyGame, Program.MyGame)
		public CMyDoc()
		{
			// XmlSerializer also calls this parameterless constructor when it loads a save, so a
			// freshly deserialized game replaces the previous one here before its fields are
			// filled in.
			MyGame = this;
		}
        [XmlIgnore]
        public static FontSet pfc;
		public bool eng;
		public double limit;
		public bool editDraft;
		public bool skipGames;
		public bool russian;
		public bool ne_pokaz_soob;
		public bool soobschat_ob_obmenah;
		/// <summary>
		/// The four mail arrays are parallel: index i of each belongs to the same message, and a
		/// slot counts as occupied only when mail_text[i] is non-null. MessageAdd keeps the total
		/// at 99 or fewer.
		/// </summary>
		public string[] mail_text = new string[99];
		public string[] mail_name = new string[99];
		public string[] mail_from = new string[99];
		public string[] mail_date = new string[99];
		public int cur_message;
		public bool mail_injuries;
		public bool mail_trades;
		public bool mail_contracts;
		public bool mail_finans;
		public bool mail_awards;
		public bool mail_records;
		public bool mail_traning;
		public bool mail_selection;
		public int points;
		public int recordPoints;
		public int winPoints;
		public int awardPoints;
		public ArrayList arcade_players;
		[XmlIgnore]
		public CPersonal user;
		public int user_ID;
		public int get_loan;
		public string get_loan_year;//год, когда был взят кредит
		[XmlIgnore]
		public Image MyFace;
		public int MyTeam;
		public int tickets_season;
		public int tickets_important;
		public int tickets_playoff;
		public int tickets_finals;
		public bool uvoln;
		public bool arcade;
		public bool rashir;
		public int contr_years;

		public short off_tran_percent; //процент получения опыта для атаки
		public short def_tran_percent; //для защиты
		public short tec_tran_percent; //для фунд.
		public short fit_tran_percent; //для кондиции

		public short freq;
		public short tactic;
		public short otobr;
		public int[] stra_rep;
		[XmlIgnore]
		public TacticsOrder to;	// index of tactic pause during match
		public bool created_team;	// flag to protect the may be unwanted change of team
		public CPlayer[] hallFame;
		public int x_hallFame;
		public FamesStats[] famesStats;
		public CPlayer[] rookies;
		[XmlIgnore]
		public short[] draftOrder;
		public CPlayer[] freeAgents;
		public int x_freeAgents;
		public CPersonal[] freePerconal;
		public int x_freePerconal;
		public int[] rash;
		public int kolvo_teams;
		public bool all_star_game;
		public bool all_rookie_game;
		public CTeam[] NBATeams;
		// Skills Competitions
		[XmlIgnore]
		public CPlayer[] n3pointShoot; // QFD
		[XmlIgnore]
		public CPlayer[] slamDunk; // QFD:(4.5.45) Layups
		[XmlIgnore]
		public CPlayer[] skills;  // CMyDoc -> QFD Layups
		public int[] n3pointShoot_ID; // QFD
		public int[] slamDunk_ID; // QFD: (4.5.45) Layups
		public int[] skills_ID; // QFD Layups
		public string[] cityesSW;
		public string[] cityesNW;
		public string[] cityesPac;
		public string[] cityesSE;
		public string[] cityesAtl;
		public string[] cityesCentr;				
		// Game records Check func AddNewAchiev
		//QD:(4.5.32 Triples) Add field to point season record for accurate check Franchise point record
		public int season_points_record;
		/// <summary>
		/// Every CRecord[] from here to the end of the records block is a public instance field, so
		/// each table is part of the XML save.
		/// </summary>
		public CRecord[] RecSeasonGamePoints;
		public CRecord[] RecSeasonGamePointsAgainst;
		public CRecord[] RecSeasonGameOffRebs;
		public CRecord[] RecSeasonGameDefRebs;
		public CRecord[] RecSeasonGameRebounds;
		public CRecord[] RecSeasonGameAssists;
		public CRecord[] RecSeasonGameSteals;
		public CRecord[] RecSeasonGameBlocks;
		public CRecord[] RecSeasonGameTurnovs;
		public CRecord[] RecSeasonGameFGm;
		public CRecord[] RecSeasonGame3Pm;
		public CRecord[] RecSeasonGameFTm;

		public CRecord[] RecSeasonGameFGa;
		public CRecord[] RecSeasonGame3Pa;
		public CRecord[] RecSeasonGameFTa;
		public CRecord[] RecSeasonGameFastbreak; //QD:(4.5.32 Triples) fastb made Check func AddNewAchiev
		// Team records. Player for Game
		public CRecord[] plRecSeasonGamePoints;
		public CRecord[] plRecSeasonGameOffRebs;
		public CRecord[] plRecSeasonGameDefRebs;
		public CRecord[] plRecSeasonGameRebounds;
		public CRecord[] plRecSeasonGameAssists;
		public CRecord[] plRecSeasonGameSteals;
		public CRecord[] plRecSeasonGameBlocks;
		public CRecord[] plRecSeasonGameTurnovs;

		public CRecord[] plRecSeasonGameFGm;
		public CRecord[] plRecSeasonGame3Pm;
		public CRecord[] plRecSeasonGameFTm;

		public CRecord[] plRecSeasonGameFGa;
		public CRecord[] plRecSeasonGame3Pa;
		public CRecord[] plRecSeasonGameFTa;

		public CRecord[] RecPlayOffGamePoints;
		public CRecord[] RecPlayOffGamePointsAgainst;
		public CRecord[] RecPlayOffGameOffRebs;
		public CRecord[] RecPlayOffGameDefRebs;
		public CRecord[] RecPlayOffGameRebounds;
		public CRecord[] RecPlayOffGameAssists;
		public CRecord[] RecPlayOffGameSteals;
		public CRecord[] RecPlayOffGameBlocks;
		public CRecord[] RecPlayOffGameTurnovs;

		public CRecord[] RecPlayOffGameFGm;
		public CRecord[] RecPlayOffGame3Pm;
		public CRecord[] RecPlayOffGameFTm;

		public CRecord[] RecPlayOffGameFGa;
		public CRecord[] RecPlayOffGame3Pa;
		public CRecord[] RecPlayOffGameFTa;
		public CRecord[] RecPlayOffGameFastbreak;

		public CRecord[] plRecPlayOffGamePoints;
		public CRecord[] plRecPlayOffGameOffRebs;
		public CRecord[] plRecPlayOffGameDefRebs;
		public CRecord[] plRecPlayOffGameRebounds;
		public CRecord[] plRecPlayOffGameAssists;
		public CRecord[] plRecPlayOffGameSteals;
		public CRecord[] plRecPlayOffGameBlocks;
		public CRecord[] plRecPlayOffGameTurnovs;

		public CRecord[] plRecPlayOffGameFGm;
		public CRecord[] plRecPlayOffGame3Pm;
		public CRecord[] plRecPlayOffGameFTm;

		public CRecord[] plRecPlayOffGameFGa;
		public CRecord[] plRecPlayOffGame3Pa;
		public CRecord[] plRecPlayOffGameFTa;
		// Team records. Player for season per game
		public CRecord[] RecSeasonPGPoints;
		public CRecord[] RecSeasonPGPointsAgainst;
		public CRecord[] RecSeasonPGOffRebs;
		public CRecord[] RecSeasonPGDefRebs;
		public CRecord[] RecSeasonPGRebounds;
		public CRecord[] RecSeasonPGAssists;
		public CRecord[] RecSeasonPGSteals;
		public CRecord[] RecSeasonPGBlocks;
		public CRecord[] RecSeasonPGTurnovs;
		public CRecord[] RecSeasonPGFGperc;
		public CRecord[] RecSeasonPG3Pperc;
		public CRecord[] RecSeasonPGFTperc;

		public CRecord[] plRecSeasonPGPoints; 
		public CRecord[] plRecSeasonPGOffRebs;
		public CRecord[] plRecSeasonPGDefRebs;
		public CRecord[] plRecSeasonPGRebounds;
		public CRecord[] plRecSeasonPGAssists;
		public CRecord[] plRecSeasonPGSteals;
		public CRecord[] plRecSeasonPGBlocks;
		public CRecord[] plRecSeasonPGTurnovs;
		public CRecord[] plRecSeasonPGFGperc;
		public CRecord[] plRecSeasonPG3Pperc;
		public CRecord[] plRecSeasonPGFTperc;

		public CRecord[] RecPlayOffPGPoints;
		public CRecord[] RecPlayOffPGPointsAgainst;
		public CRecord[] RecPlayOffPGOffRebs;
		public CRecord[] RecPlayOffPGDefRebs;
		public CRecord[] RecPlayOffPGRebounds;
		public CRecord[] RecPlayOffPGAssists;
		public CRecord[] RecPlayOffPGSteals;
		public CRecord[] RecPlayOffPGBlocks;
		public CRecord[] RecPlayOffPGTurnovs;
		public CRecord[] RecPlayOffPGFGperc;
		public CRecord[] RecPlayOffPG3Pperc;
		public CRecord[] RecPlayOffPGFTperc;

		public CRecord[] plRecPlayOffPGPoints;
		public CRecord[] plRecPlayOffPGOffRebs;
		public CRecord[] plRecPlayOffPGDefRebs;
		public CRecord[] plRecPlayOffPGRebounds;
		public CRecord[] plRecPlayOffPGAssists;
		public CRecord[] plRecPlayOffPGSteals;
		public CRecord[] plRecPlayOffPGBlocks;
		public CRecord[] plRecPlayOffPGTurnovs;
		public CRecord[] plRecPlayOffPGFGperc;
		public CRecord[] plRecPlayOffPG3Pperc;
		public CRecord[] plRecPlayOffPGFTperc;
		// Team records. Player for season total
		public CRecord[] RecSeasonTotalPoints;
		public CRecord[] RecSeasonTotalPointsAgainst;
		public CRecord[] RecSeasonTotalOffRebs;
		public CRecord[] RecSeasonTotalDefRebs;
		public CRecord[] RecSeasonTotalRebounds;
		public CRecord[] RecSeasonTotalAssists;
		public CRecord[] RecSeasonTotalSteals;
		public CRecord[] RecSeasonTotalBlocks;
		public CRecord[] RecSeasonTotalTurnovs;

		public CRecord[] RecSeasonTotalFGm;
		public CRecord[] RecSeasonTotal3Pm;
		public CRecord[] RecSeasonTotalFTm;
		public CRecord[] RecSeasonTotalWins;
		public CRecord[] RecSeasonTotalWinStreak;

		public CRecord[] plRecSeasonTotalPoints;
		public CRecord[] plRecSeasonTotalOffRebs;
		public CRecord[] plRecSeasonTotalDefRebs;
		public CRecord[] plRecSeasonTotalRebounds;
		public CRecord[] plRecSeasonTotalAssists;
		public CRecord[] plRecSeasonTotalSteals;
		public CRecord[] plRecSeasonTotalBlocks;
		public CRecord[] plRecSeasonTotalTurnovs;

		public CRecord[] plRecSeasonTotalFGm;
		public CRecord[] plRecSeasonTotal3Pm;
		public CRecord[] plRecSeasonTotalFTm;

		public CRecord[] plRecSeasonTotalDD;
		public CRecord[] plRecSeasonTotalTD;
		public CRecord[] plRecSeasonTotalPotG;

		public CRecord[] RecPlayOffTotalLoses;
		public CRecord[] RecPlayOffChampionship;
		// Skills Competitions
		public CRecord[] Rec3pSO;
		public CRecord[] RecSkills;

		public CRecord[] RecAllStarGamePoints;
		public CRecord[] RecAllStarGamePointsAgainst;
		public CRecord[] RecAllStarGameOffRebs;
		public CRecord[] RecAllStarGameDefRebs;
		public CRecord[] RecAllStarGameRebounds;
		public CRecord[] RecAllStarGameAssists;
		public CRecord[] RecAllStarGameSteals;
		public CRecord[] RecAllStarGameBlocks;
		public CRecord[] RecAllStarGameTurnovs;

		public CRecord[] RecAllStarGameFGm;
		public CRecord[] RecAllStarGame3Pm;
		public CRecord[] RecAllStarGameFTm;

		public CRecord[] RecAllStarGameFGa;
		public CRecord[] RecAllStarGame3Pa;
		public CRecord[] RecAllStarGameFTa;

		public CRecord[] plRecAllStarGamePoints;
		public CRecord[] plRecAllStarGameOffRebs;
		public CRecord[] plRecAllStarGameDefRebs;
		public CRecord[] plRecAllStarGameRebounds;
		public CRecord[] plRecAllStarGameAssists;
		public CRecord[] plRecAllStarGameSteals;
		public CRecord[] plRecAllStarGameBlocks;
		public CRecord[] plRecAllStarGameTurnovs;

		public CRecord[] plRecAllStarGameFGm;
		public CRecord[] plRecAllStarGame3Pm;
		public CRecord[] plRecAllStarGameFTm;

		public CRecord[] plRecAllStarGameFGa;
		public CRecord[] plRecAllStarGame3Pa;
		public CRecord[] plRecAllStarGameFTa;
	
		public CRecord[] RecRookieGamePoints;
		public CRecord[] RecRookieGamePointsAgainst;
		public CRecord[] RecRookieGameOffRebs;
		public CRecord[] RecRookieGameDefRebs;
		public CRecord[] RecRookieGameRebounds;
		public CRecord[] RecRookieGameAssists;
		public CRecord[] RecRookieGameSteals;
		public CRecord[] RecRookieGameBlocks;
		public CRecord[] RecRookieGameTurnovs;

		public CRecord[] RecRookieGameFGm;
		public CRecord[] RecRookieGame3Pm;
		public CRecord[] RecRookieGameFTm;

		public CRecord[] RecRookieGameFGa;
		public CRecord[] RecRookieGame3Pa;
		public CRecord[] RecRookieGameFTa;

		public CRecord[] plRecRookieGamePoints;
		public CRecord[] plRecRookieGameOffRebs;
		public CRecord[] plRecRookieGameDefRebs;
		public CRecord[] plRecRookieGameRebounds;
		public CRecord[] plRecRookieGameAssists;
		public CRecord[] plRecRookieGameSteals;
		public CRecord[] plRecRookieGameBlocks;
		public CRecord[] plRecRookieGameTurnovs;

		public CRecord[] plRecRookieGameFGm;
		public CRecord[] plRecRookieGame3Pm;
		public CRecord[] plRecRookieGameFTm;

		public CRecord[] plRecRookieGameFGa;
		public CRecord[] plRecRookieGame3Pa;
		public CRecord[] plRecRookieGameFTa;
		// Player career in season records. Per game
		public CRecord[] plRecCareerSeasonPGPoints;
		public CRecord[] plRecCareerSeasonPGOffRebs;
		public CRecord[] plRecCareerSeasonPGDefRebs;
		public CRecord[] plRecCareerSeasonPGRebounds;
		public CRecord[] plRecCareerSeasonPGAssists;
		public CRecord[] plRecCareerSeasonPGSteals;
		public CRecord[] plRecCareerSeasonPGBlocks;
		public CRecord[] plRecCareerSeasonPGTurnovs;
		public CRecord[] plRecCareerSeasonPGFGperc;
		public CRecord[] plRecCareerSeasonPG3Pperc;
		public CRecord[] plRecCareerSeasonPGFTperc;
		// QD (4.5.31 Achievements) season total records
		public CRecord[] plRecCareerSeasonTotalPoints;
		public CRecord[] plRecCareerSeasonTotalOffRebs;
		public CRecord[] plRecCareerSeasonTotalDefRebs;
		public CRecord[] plRecCareerSeasonTotalRebounds;
		public CRecord[] plRecCareerSeasonTotalAssists;
		public CRecord[] plRecCareerSeasonTotalSteals;
		public CRecord[] plRecCareerSeasonTotalBlocks;
		public CRecord[] plRecCareerSeasonTotalTurnovs;

		public CRecord[] plRecCareerSeasonTotalFGm;
		public CRecord[] plRecCareerSeasonTotal3Pm;
		public CRecord[] plRecCareerSeasonTotalFTm;

		public CRecord[] plRecCareerSeasonTotalDD;
		public CRecord[] plRecCareerSeasonTotalTD;
		public CRecord[] plRecCareerSeasonTotalQD;
		public CRecord[] plRecCareerSeasonTotalAll1; //All-League1		// qf
		public CRecord[] plRecCareerSeasonTotalAll2; //All-League2		// qf
		public CRecord[] plRecCareerSeasonTotalAll3; //All-League3		// qf
		public CRecord[] plRecCareerSeasonTotalDef1; // def 1
		public CRecord[] plRecCareerSeasonTotalDef2; // def 2

		public CRecord[] plRecCareerSeasonTotalSkillsCh;  //За участие в Вы/Ска, QFD
		public CRecord[] plRecCareerSeasonTotal3PSOCh;  //За участие в 3 Byrn, QFD
		public CRecord[] plRecCareerSeasonTotalSDCCh;  //За участие в SDC tour ( Layups), QFD

		public CRecord[] plRecCareerSeasonTotalASGpart; //For. ASG part  
		public CRecord[] plRecCareerSeasonTotalASGmvp; //For. ASG mvp
		public CRecord[] plRecCareerSeasonTotalSmvp; // Skills MVP
		public CRecord[] plRecCareerSeasonTotalSixth; // 6th man of the year
		public CRecord[] plRecCareerSeasonTotalBDP; // best defensive player

		public CRecord[] plRecCareerSeasonTotalGames;
		public CRecord[] plRecCareerSeasonTotalPotG;
		public CRecord[] plRecCareerSeasonTotalPotW;
		public CRecord[] plRecCareerSeasonTotalPotM;
		// Player career in playoff records. Per game
		public CRecord[] plRecCareerPlayOffPGPoints;
		public CRecord[] plRecCareerPlayOffPGOffRebs;
		public CRecord[] plRecCareerPlayOffPGDefRebs;
		public CRecord[] plRecCareerPlayOffPGRebounds;
		public CRecord[] plRecCareerPlayOffPGAssists;
		public CRecord[] plRecCareerPlayOffPGSteals;
		public CRecord[] plRecCareerPlayOffPGBlocks;
		public CRecord[] plRecCareerPlayOffPGTurnovs;
		public CRecord[] plRecCareerPlayOffPGFGperc;
		public CRecord[] plRecCareerPlayOffPG3Pperc;
		public CRecord[] plRecCareerPlayOffPGFTperc;
		// QD (4.5.31 Achievements) playoff records
		public CRecord[] plRecCareerPlayOffTotalPoints;
		public CRecord[] plRecCareerPlayOffTotalOffRebs;
		public CRecord[] plRecCareerPlayOffTotalDefRebs;
		public CRecord[] plRecCareerPlayOffTotalRebounds;
		public CRecord[] plRecCareerPlayOffTotalAssists;
		public CRecord[] plRecCareerPlayOffTotalSteals;
		public CRecord[] plRecCareerPlayOffTotalBlocks;
		public CRecord[] plRecCareerPlayOffTotalTurnovs;

		public CRecord[] plRecCareerPlayOffTotalFGm;
		public CRecord[] plRecCareerPlayOffTotal3Pm;
		public CRecord[] plRecCareerPlayOffTotalFTm;

		public CRecord[] plRecCareerPlayOffTotalDD;
		public CRecord[] plRecCareerPlayOffTotalTD;
		public CRecord[] plRecCareerPlayOffTotalQD;
		public CRecord[] plRecCareerPlayOffTotalFmvp; // Fin_MVP
		public CRecord[] plRecCareerPlayOffTotalChamp; // Championship

		public CRecord[] plRecCareerPlayOffTotalGames;
		public CRecord[] plRecCareerPlayOffTotalPotG;

		// end game and player records
		[XmlIgnore]
		public Image nba_logo;
		[XmlIgnore]
		public Image all_rok1;
		[XmlIgnore]
		public Image all_rok2;
		[XmlIgnore]
		public Image league1;
		[XmlIgnore]
		public Image league2;
		[XmlIgnore]
		public Image def1;
		[XmlIgnore]
		public Image def2;
		[XmlIgnore]
		public Image mvp;
		[XmlIgnore]
		public Image final_mvp;
		[XmlIgnore]
		public Image all_s_mvp;
		[XmlIgnore]
		public Image rok_mvp;
		[XmlIgnore]
		public Image bench;
		[XmlIgnore]
		public Image coach;
		[XmlIgnore]
		public Image defense;
		[XmlIgnore]
		public Image improved;
		[XmlIgnore]
		public Image rookie;
		[XmlIgnore]
		public Image dunk;
		[XmlIgnore]
		public Image n3point;
		[XmlIgnore]
		public Image skills_image;
		[XmlIgnore]
		public Image champ;
		[XmlIgnore]
		public Image logo_empty;
		[XmlIgnore] public Image ball;
		[XmlIgnore] public Image money_ball;
		[XmlIgnore] public Image whisle;
		[XmlIgnore] public Image logo_asg;
		[XmlIgnore] public Image logo_rch;
		[XmlIgnore] public Image logo_3p;
		[XmlIgnore] public Image deadline;

		[XmlIgnore] public Image sports;

		[XmlIgnore]
		public Image[] logos;
		public string[] team_names;
		public int judgeIndex;
		/// <summary>
		/// If a save holds this element, loading replaces this initial array with the saved one;
		/// otherwise the initializer's contents remain.
		/// </summary>
		public string[] judgesSlamDunk = {
			"Олег Варнавин",
			"Дэн Кроуфилд"
		};
		public string[] judgesSlamDunkAll = {
			"Олег Варнавин",
			"Дэн Кроуфилд",
			"Спенсер Хейвуд",
			"Майкл Джордан",
			"Кевин Толбот",
			"Игорь Самсонов"
		};
		public short index_JudgesSlamDunkAll;
		//cur game vars
		[XmlIgnore]
		public readonly CMyTimer mt = new CMyTimer();
		[XmlIgnore]
		public CMatch thisGame = new CMatch();
		[XmlIgnore]
		public CTeam home_t, away_t;
		[XmlIgnore]
		public CPlayer[] home_subs, away_subs;
		[XmlIgnore]
		public CPlayer awC, hoC, awPF, hoPF, awSF, hoSF, awSG, hoSG, awPG, hoPG, raz;
		[XmlIgnore]
		public bool home_attack;
		/// <summary>
		/// Unlike most per-match fields around them, these two are saved, so a loaded game keeps
		/// its tick interval and its play-at-once flag.
		/// </summary>
		public int wait, action; // wait - interval between gaming ticks; action - flag that program should play game at once
		//determinates contollers
		[XmlIgnore]
		public ListBox ekran;
		[XmlIgnore]
		public Label lbl;
		[XmlIgnore]
		public Label lbl_shot;
		[XmlIgnore]
		public Label lbl_away_sch;
		[XmlIgnore]
		public Label lbl_home_sch;
		[XmlIgnore]
		public Button but;
		[XmlIgnore]
		public Button but_timeout;
		[XmlIgnore]
		public Button but_subs;
		[XmlIgnore]
		public Button but_strat;
		[XmlIgnore]
		public Icon icon;
		public int vbras;		// voznja balla
		public int quat;		// index of quarter
//QD(**) Исправление отработки post2pass
        public int passPost;      // guard or forward (0 - F, 1 - G)
		[XmlIgnore]
		public bool aft_zaslon;		// zaslon
		public bool aft_tecnical; //технический фол после нарушения, если тираж 1-1, то только при нарушении в момент штрафного
		[XmlIgnore]
		public bool play_schema;	// cur round type
		[XmlIgnore]
		public CPlayer sporn; // model[56,57] serarch controversial player
		public bool sporny_ball; // model[56,57] serarch controversial player
		public bool end; // timeout X tik is array vpt[xxx,XX]
		public bool timeout; // timeout X tik is array vpt[xxx,XX]
		public bool game_st; // start or stop game
		public bool hrenvam;
		public bool aft_reb; // flag that we are watching rebound
		public bool aft_out;		// promah broska
		public bool playOff_game; // isn't in playoff atm
		public bool slam_dunk;		// ловля паса в прыжке и исполнения данка, включая альпо
		public bool fastbr;		// фастбрейк
		public bool alley_oop;		// alley pass near basket
		[XmlIgnore]
		public CPlayer cur_pl; // cur player who is checked
		public bool EXIT;
		[XmlIgnore]
		public readonly Random rand = new Random();
		[XmlIgnore]
		public Thread th; // temp thread for saving the game result at exit
		[XmlIgnore]
		public TextWriter Tfile;
		[XmlIgnore]
		public bool showEkran; //=true - для использования CMyDoc без экрана (для расчета результата матча)
		public bool saveGames;

	private void dx()
	{}

		///<summary>
		///Добавляем новое сообщение в почтовый почтовый ящик
		///</summary>
		///<param name="name">Тема сообщения</param>
		///<param name="from">От кого или откуда</param>
		///<param name="text">Сообщение</param>
		public void MessageAdd(string name,string from,string text)  // добавить сообщение (если достигнуто МАКС кол-во, то стираем самое старое)
		{
			//сохраняем комментарии в зависимости от установок для писем
			if(!eng)
			{
				// Russian-language topic names are checked while eng is false. A message whose
				// topic's mail flag is off is dropped before any slot changes. Topics with no flag
				// are always stored.
				if(name == "Награды" && !mail_awards)
					return;
				if(name == "Контракты" && !mail_contracts)
					return;
				if(name == "Травмы" && !mail_injuries)
					return;
				if(name == "Финансы" && !mail_finans)
					return;
				if(name == "Рекорды" && !mail_records)
					return;
				if(name == "Селекция" && !mail_selection)
					return;
				if(name == "Обмены" && !mail_trades)
					return;
				if(name == "Тренировки" && !mail_traning)
					return;
			}
			else if(eng)
			{
				// English topic names mirror the Russian set above and use the same flags. A name
				// from the other language's set matches no check and is stored regardless of the
				// flags.
				if(name == "Awards" && !mail_awards)
					return;
				if(name == "Contracts" && !mail_contracts)
					return;
				if(name == "Injuries" && !mail_injuries)
					return;
				if(name == "Finances" && !mail_finans)
					return;
				if(name == "Records" && !mail_records)
					return;
				if(name == "Scouting" && !mail_selection)
					return;
				if(name == "Trades" && !mail_trades)
					return;
				if(name == "Trainings" && !mail_traning)
					return;
			}

		
			// With all 99 slots used, slot 0 is emptied to make room. After earlier compactions
			// that slot holds the earliest kept message, so the oldest one is dropped.
			if(MessageTotal() > 98)
			{
				mail_text[0] = null;
				mail_name[0] = null;
				mail_from[0] = null;
				mail_date[0] = null;
			}
			int i, num, l, cur;
			// Temporary copies keep each occupied message at its original index while the real
			// arrays are cleared and refilled.
			string[] mail2 = new string[99];
			string[] from2 = new string[99];
			string[] name2 = new string[99];
			string[] date2 = new string[99];
			
			// Only slots with non-null text are copied; a slot whose text is null but whose name
			// or date is set is lost here.
			for(i = 0;i < 99;i++)
				if(mail_text[i] != null)
				{
					mail2[i] = mail_text[i];
					name2[i] = mail_name[i];
					from2[i] = mail_from[i];
					date2[i] = mail_date[i];
				}
			cur = 0;
			num = MessageTotal();
			// All four arrays are wiped so the compaction below can refill them from index 0
			// without leftovers.
			Array.Clear(mail_text,0,99);
			Array.Clear(mail_from,0,99);
			Array.Clear(mail_name,0,99);
			Array.Clear(mail_date,0,99);
			// Each pass takes the next occupied source slot at or after cur, so messages keep
			// their order and none is used twice. Example: occupied slots 1, 4, 7 become 0, 1, 2.
			for(i = 0;i < num;i++)
			{
				for(l = cur;l < 99;l++)
					if(mail2[l] != null)
					{
						mail_text[i] = mail2[l];
						mail_from[i] = from2[l];
						mail_name[i] = name2[l];
						mail_date[i] = date2[l];
						cur = l + 1;
						break;
					}
			}
			
			// After compaction the count equals the first free index, so the new message goes
			// right after the last kept one (index 3 in the example above).
			num = MessageTotal();

			// num is at most 98 here, because a full box had slot 0 cleared above. The write stays
			// inside the 99-slot arrays.
			mail_name[num] = name;
			mail_from[num] = from;
			mail_text[num] = text;
			mail_date[num] = ReturnDate();
			// The new message becomes the selected one, so a viewer that reads cur_message shows
			// it next.
			cur_message = num;
		}
		
		///<summary>Кол-во мэйлов</summary>
		public int MessageTotal()
		{
			// Counts by mail_text alone; holes left by MessageDelete are not counted even if other
			// arrays still hold values.
			int i, num = 0;

			for(i = 0;i < 99;i++)
			{
				if(mail_text[i] != null)
					num++;
			}
			return num;
		}
		
		///<summary>Кол-во мэйлов до тек</summary>
		public int MessageCurNumber()
		{
			int i, num = 0;
			
			// Counts used slots from 0 through cur_message inclusive, giving a 1-based position
			// that skips holes. Example: slots 0, 2, 3 used and cur_message = 3 gives 3.
			for(i = 0;i <= cur_message;i++)
			{
				if(mail_text[i] != null)
					num++;
			}
			return num;
		}
		
		///<summary>Пследнее сообщение</summary>
		public void MessageShowLast()
		{
			// Ends with cur_message on the highest used slot; on an empty box cur_message keeps
			// its old value.
			for(int i = 0;i < 99;i++)
				if(mail_text[i] != null)
					cur_message = i;
		}
		
		///<summary>Следующее сообщение в очереди</summary>
		public bool MessageNext()
		{
			// Skips empty slots, so deleted messages are stepped over. Returns false and leaves
			// cur_message unchanged when nothing follows.
			for(int i = cur_message + 1;i < 99;i++)
				if(mail_text[i] != null)
				{
					cur_message = i;
					return true;
				}
			return false;
		}
		
		///<summary>Предыдущее сообщение в очереди</summary>
		public bool MessagePrev()
		{
			// Mirror of MessageNext going backwards; at the first used slot it returns false and
			// leaves cur_message where it is.
			for(int i = cur_message - 1;i >= 0;i--)
				if(mail_text[i] != null)
				{
					cur_message = i;
					return true;
				}
			return false;
		}
		
		///<summary>Удалить выбранное сообщение из очереди</summary>
		public void MessageDelete()
		{
			// Leaves a hole at cur_message and does not move the selection. The hole is closed
			// only by the next MessageAdd compaction, and MessageNext and MessagePrev step over it
			// meanwhile.
			mail_from[cur_message] = null;
			mail_text[cur_message] = null;
			mail_name[cur_message] = null;
			mail_date[cur_message] = null;
		}
		
		///<summary>Удалить всю очередь мэйлов</summary>
		public void MessageDeleteAll()
		{
			// Clears every used slot and resets the selection to 0, so the next MessageAdd starts
			// filling from the front.
			for(int i = 0;i < 99;i++)
				if(mail_text[i] != null)
				{
					mail_text[i] = null;
					mail_name[i] = null;
					mail_from[i] = null;
					mail_date[i] = null;
				}
			cur_message = 0;
			return ;
		}
		
		///<summary>Есть ли сообщение в очереди</summary>
		///<param name="str">Сообщение для поиска</param>
		///<return>сообщение есть</return>
		public bool MessageContains(string str)
		{	
			// Matches on message text only, by value equality of strings, not on topic or sender.
			// Callers can use it to avoid adding the same text twice.
			for(int i = 0;i < 99;i++)
				if(mail_text[i] != null && mail_text[i] == str)
					return true;
			
			return false;
		}
		
		public void AddAwardPoints(int val)
		{
			// Each award unit adds 30 to both the award total and the overall points. Example: val
			// = 2 adds 60 to each; a negative val subtracts.
			awardPoints = awardPoints + (val * 30);
			points = points + (val * 30);
		}
		
	}
}
