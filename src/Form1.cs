/*
 * Main game window. It builds a two-language menu bar and toolbar, then Proverki enables or
 * disables them depending on whether a CMyDoc game is loaded in MyGame, which roles (president,
 * manager, head coach) the user holds, and the current day. Most handlers open a modal child form,
 * pass it MyGame, eng and the icon, then refresh and run Proverki again. A new game is built by
 * inflating a compressed roster archive, either the embedded one or a .rst file, into a DataSet
 * for MyGame.Initialize; loaded games get their images through LoadData.
 * startseasonToolStripMenuItem_Click drives the whole off-season in a fixed order. At startup and
 * on exit the form also manages extracted font files and a compressed config.cnf that stores
 * window state and two key numbers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO.Compression;
using System.Resources;
using System.IO;
using System.Security.Cryptography;

namespace TBM2010
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Manager items (transfer list, free agents, next draft), built in Form1_Load. These items
        /// and those in pres and coach are shared by the toolbar drop-down buttons and the My club
        /// submenus. Adding a ToolStripItem to another collection takes it away from its previous
        /// owner, so the drop-down handlers move these arrays back and forth instead of copying
        /// them.
        /// </summary>
        public ToolStripItem[] man;
        /// <summary>
        /// President items (finances, staff), shared in the same way between
        /// toolStripDropDownButton_pres and presidentToolStripMenuItem.
        /// </summary>
        public ToolStripItem[] pres;
        /// <summary>
        /// Head coach items (strategy, training), shared between toolStripDropDownButton_coach and
        /// headCToolStripMenuItem.
        /// </summary>
        public ToolStripItem[] coach;
        /// <summary>
        /// Icon loaded from the "icon" resource in Form1_Load. It is handed to most child dialogs
        /// and stored on MyGame by LoadData.
        /// </summary>
        public System.Drawing.Icon _icon;
        /// <summary>
        /// Folder of the game picked in the load dialog, copied from FormSave after a successful
        /// load. On closing, its "temp" subfolder is deleted if it exists.
        /// </summary>
        public string saveDir;
        /// <summary>
        /// Background image from the "main" resource. OnPaint stretches it over the client area
        /// below the toolbar.
        /// </summary>
        public Image fon;
        public Graphics graph;
        /// <summary>
        /// Language switch passed to every child form. The constructor sets it to true before
        /// InitializeComponent runs, and InitializeComponent picks every text from it, so the
        /// Russian strings there take effect only if it is false at that moment.
        /// </summary>
        public bool eng;
        /// <summary>
        /// Set by proverochkanah once a config failure has been handled. proverochkanah runs from
        /// both Form1_Load and Actived, and this flag keeps the corrupted-configuration message box
        /// from appearing a second time.
        /// </summary>
        public bool m_bIsShowed2;
        /// <summary>
        /// Window state applied at the end of Form1_Load. It starts as Normal and proverochkanah
        /// switches it to Maximized when byte 0 of config.cnf is non-zero.
        /// </summary>
        public FormWindowState fws;
        private ToolStripMenuItem teamToolStripMenuItem;
        private ToolStripMenuItem tradeToolStripMenuItem;
        private ToolStripMenuItem russianToolStripMenuItem;
        private ToolStripMenuItem rosterToolStripMenuItem;
        private ToolStripMenuItem calendarToolStripMenuItem;
        private ToolStripMenuItem seasonToolStripMenuItem;
        private ToolStripMenuItem playoffToolStripMenuItem;
        /// <summary>
        /// The current game, or null when none is loaded. Proverki keys the whole menu state on
        /// this null check, and most handlers dereference it without checking because their menu
        /// items are enabled only while a game exists.
        /// </summary>
        public CMyDoc MyGame;
        private ToolStripMenuItem myCToolStripMenuItem;
        private ToolStripMenuItem presidentToolStripMenuItem;
        private ToolStripMenuItem managerToolStripMenuItem;
        private ToolStripMenuItem headCToolStripMenuItem;
        private ToolStripMenuItem financesToolStripMenuItem;
        private ToolStripMenuItem personalToolStripMenuItem;
        private ToolStripMenuItem signToolStripMenuItem;
        private ToolStripMenuItem tacticsToolStripMenuItem;
        private ToolStripMenuItem awardsToolStripMenuItem;
        private ToolStripMenuItem teamstandToolStripMenuItem;
        private ToolStripMenuItem leadersToolStripMenuItem;
        private ToolStripMenuItem historyToolStripMenuItem;
        private ToolStripMenuItem recordsToolStripMenuItem;
        private ToolStripMenuItem hallToolStripMenuItem;
        private ToolStripMenuItem mymailToolStripMenuItem;
        private ToolStripMenuItem pastgamesToolStripMenuItem;
        private ToolStripMenuItem rosterToolStripMenuItem1;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem startseasonToolStripMenuItem;
        private ToolStripMenuItem transferkistToolStripMenuItem;
        private ToolStripMenuItem alltradesToolStripMenuItem;
        private ToolStripMenuItem editRookiesToolStripMenuItem;
        private ToolStripMenuItem skipGamesToolStripMenuItem;
        private ToolStripMenuItem draftToolStripMenuItem;
        private ToolStripMenuItem livelegendsToolStripMenuItem;
        private ToolStripMenuItem redactorToolStripMenuItem;
        private ToolStripMenuItem rBMToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem1;
        private ToolStripMenuItem aboutToolStripMenuItem1;
        private ToolStripMenuItem optionsToolStripMenuItem1;
        private ToolStripMenuItem russian2ToolStripMenuItem;
        private ToolStripMenuItem all_messagesToolStripMenuItem;
        private ToolStripMenuItem help_ToolStripMenuItem;
        private ToolStripMenuItem allrussiansToolStripMenuItem;
        private ToolStripMenuItem defaultleagueToolStripMenuItem;
        private ToolStripMenuItem loadfromfileToolStripMenuItem;
        private ToolStripMenuItem purchaseToolStripMenuItem;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButton_mail;
        private ToolStripButton toolStripButton_team;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripDropDownButton toolStripDropDownButton_pres;
        private ToolStripDropDownButton toolStripDropDownButton_man;
        private ToolStripDropDownButton toolStripDropDownButton_coach;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton toolStripButton_season;
        private ToolStripButton toolStripButton_playoff;
        private ToolStripMenuItem trainingsToolStripMenuItem;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem newgameToolStripMenuItem;
        private ToolStripMenuItem loadToolStripMenuItem;
        private ToolStripMenuItem saveasToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem exitToolStripMenuItem;
        /// <summary>
        /// Designer container. InitializeComponent never assigns it, so it stays null and Dispose
        /// skips it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        public Form1()
        {
            // Setup order matters: fonts are extracted before any control is built, and eng is
            // fixed before InitializeComponent reads it.
            try
            {
                // Must be assigned before InitializeComponent, which evaluates eng once to choose
                // every menu and button caption.
                eng = true;
                // Writes the embedded fonts to disk and registers them in the static CMyDoc.pfc
                // before controls that may use them are created.
                AddFonts();
                InitializeComponent();
                // No game at start; Form1_Load ends with Proverki, which disables every
                // game-dependent item while MyGame is null.
                MyGame = null;
                saveDir = null;
                m_bIsShowed2 = false;
            }
            catch
            {
                // On any failure in setup the partly built form is released before the original
                // exception is rethrown to the caller.
                Dispose();
                throw;
            }
        }
        /// <summary>
        /// First key number, last read from config.cnf or just entered. The value 9999999 is stored
        /// after a successful activation, telling Form1_FormClosing not to rewrite config.cnf with
        /// the old numbers.
        /// </summary>
        public long _val1;
        /// <summary>
        /// Second key number; Form1_FormClosing writes it back together with _val1 unless an
        /// activation has just happened.
        /// </summary>
        public long _val2;

        /// <summary>
        /// Releases designer components (none are registered here) and then the form's own
        /// resources through the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the menu tree and the toolbar. Every caption is chosen from eng at the moment
        /// this runs. The My club, League, Schedule and History menus start disabled. Options,
        /// Help, About and Register are created but not attached here: Actived adds them to the TBM
        /// menu on Shown. The toolbar drop-down buttons get their items in Form1_Load. Load, Shown
        /// and FormClosing are wired to Form1_Load, Actived and Form1_FormClosing.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newgameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.defaultleagueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadfromfileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.redactorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.myCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rosterToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mymailToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.presidentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.financesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.personalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.managerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.transferkistToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.signToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.draftToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.headCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tacticsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.trainingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.livelegendsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.teamToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rosterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.awardsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.teamstandToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.leadersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.calendarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.seasonToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.playoffToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.startseasonToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.historyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.recordsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pastgamesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hallToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rBMToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.russianToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.alltradesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editRookiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.skipGamesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.allrussiansToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.help_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.purchaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton_mail = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_team = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripDropDownButton_pres = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripDropDownButton_man = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripDropDownButton_coach = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_season = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_playoff = new System.Windows.Forms.ToolStripButton();
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();

            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.fileToolStripMenuItem,
                this.myCToolStripMenuItem,
                this.teamToolStripMenuItem,
                this.calendarToolStripMenuItem,
                this.historyToolStripMenuItem,
                this.rBMToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(592, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";

            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.newgameToolStripMenuItem,
                this.loadToolStripMenuItem,
                this.saveasToolStripMenuItem,
                this.redactorToolStripMenuItem,
                this.toolStripSeparator1,
                this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(45, 20);
            this.fileToolStripMenuItem.Text = !eng ? "Файл" : "File";

            this.newgameToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.defaultleagueToolStripMenuItem,
                this.loadfromfileToolStripMenuItem});
            this.newgameToolStripMenuItem.Name = "newgameToolStripMenuItem";
            this.newgameToolStripMenuItem.ShowShortcutKeys = false;
            this.newgameToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.newgameToolStripMenuItem.Text = !eng ? "Новая игра" : "New game";

            this.defaultleagueToolStripMenuItem.Name = "defaultleagueToolStripMenuItem";
            this.defaultleagueToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.defaultleagueToolStripMenuItem.Text = !eng ? "Лига по умолчанию" : "Default league";
            this.defaultleagueToolStripMenuItem.Click += new System.EventHandler(this.defaultleagueToolStripMenuItem_Click_1);

            this.loadfromfileToolStripMenuItem.Name = "loadfromfileToolStripMenuItem";
            this.loadfromfileToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.loadfromfileToolStripMenuItem.Text = !eng ? "Загрузить из файла..." : "Load from file...";
            this.loadfromfileToolStripMenuItem.Click += new System.EventHandler(this.loadfromfileToolStripMenuItem_Click);

            this.loadToolStripMenuItem.Name = "loadToolStripMenuItem";
            this.loadToolStripMenuItem.ShowShortcutKeys = false;
            this.loadToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.loadToolStripMenuItem.Text = !eng ? "Загрузка..." : "Load game...";
            this.loadToolStripMenuItem.Click += new System.EventHandler(this.loadToolStripMenuItem_Click);

            this.saveasToolStripMenuItem.Name = "saveasToolStripMenuItem";
            this.saveasToolStripMenuItem.ShowShortcutKeys = false;
            this.saveasToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.saveasToolStripMenuItem.Text = !eng ? "Сохранение..." : "Save game...";
            this.saveasToolStripMenuItem.Click += new System.EventHandler(this.saveasToolStripMenuItem_Click);

            this.redactorToolStripMenuItem.Name = "redactorToolStripMenuItem";
            this.redactorToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.redactorToolStripMenuItem.Text = !eng ? "Редактор" : "League editor";
            this.redactorToolStripMenuItem.Click += new System.EventHandler(this.redactorToolStripMenuItem_Click);

            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(152, 6);

            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.ShowShortcutKeys = false;
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.exitToolStripMenuItem.Text = !eng ? "Выход" : "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);

            this.myCToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.rosterToolStripMenuItem1,
                this.mymailToolStripMenuItem,
                this.presidentToolStripMenuItem,
                this.managerToolStripMenuItem,
                this.headCToolStripMenuItem});
            this.myCToolStripMenuItem.Enabled = false;
            this.myCToolStripMenuItem.Name = "myCToolStripMenuItem";
            this.myCToolStripMenuItem.Size = new System.Drawing.Size(66, 20);
            this.myCToolStripMenuItem.Text = !eng ? "Мой клуб" : "My club";
            this.myCToolStripMenuItem.DropDownOpening += new System.EventHandler(this.myCToolStripMenuItem_DropDownOpening);
            this.myCToolStripMenuItem.DropDownClosed += new System.EventHandler(this.myCToolStripMenuItem_DropDownClosed);

            this.rosterToolStripMenuItem1.Name = "rosterToolStripMenuItem1";
            this.rosterToolStripMenuItem1.Size = new System.Drawing.Size(169, 22);
            this.rosterToolStripMenuItem1.Text = !eng ? "Состав" : "Roster";
            this.rosterToolStripMenuItem1.Click += new System.EventHandler(this.rosterToolStripMenuItem_Click);

            this.mymailToolStripMenuItem.Name = "mymailToolStripMenuItem";
            this.mymailToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.mymailToolStripMenuItem.Text = !eng ? "Моя почта" : "My mail";
            this.mymailToolStripMenuItem.Click += new System.EventHandler(this.mymailToolStripMenuItem_Click);

            this.presidentToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.financesToolStripMenuItem,
                this.personalToolStripMenuItem});
            this.presidentToolStripMenuItem.Name = "presidentToolStripMenuItem";
            this.presidentToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.presidentToolStripMenuItem.Text = !eng ? "Президент" : "President";

            this.financesToolStripMenuItem.Name = "financesToolStripMenuItem";
            this.financesToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
            this.financesToolStripMenuItem.Text = !eng ? "Финансы" : "Finances";
            this.financesToolStripMenuItem.Click += new System.EventHandler(this.financesToolStripMenuItem_Click);

            this.personalToolStripMenuItem.Name = "personalToolStripMenuItem";
            this.personalToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
            this.personalToolStripMenuItem.Text = !eng ? "Персонал" : "Free stuff";
            this.personalToolStripMenuItem.Click += new System.EventHandler(this.personalToolStripMenuItem_Click_1);

            this.managerToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.transferkistToolStripMenuItem,
                this.signToolStripMenuItem,
                this.draftToolStripMenuItem});
            this.managerToolStripMenuItem.Name = "managerToolStripMenuItem";
            this.managerToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.managerToolStripMenuItem.Text = !eng ? "Менеджер" : "Manager";

            this.transferkistToolStripMenuItem.Name = "transferkistToolStripMenuItem";
            this.transferkistToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.transferkistToolStripMenuItem.Text = !eng ? "Трансферный лист" : "Transfer list";
            this.transferkistToolStripMenuItem.Click += new System.EventHandler(this.transferkistToolStripMenuItem_Click);

            this.signToolStripMenuItem.Name = "signToolStripMenuItem";
            this.signToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.signToolStripMenuItem.Text = !eng ? "Свободные агенты" : "Free agents";
            this.signToolStripMenuItem.Click += new System.EventHandler(this.faToolStripMenuItem_Click_1);

            this.draftToolStripMenuItem.Name = "draftToolStripMenuItem";
            this.draftToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.draftToolStripMenuItem.Text = !eng ? "Предстоящий драфт" : "Next draft";
            this.draftToolStripMenuItem.Click += new System.EventHandler(this.draftToolStripMenuItem_Click);

            this.headCToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.tacticsToolStripMenuItem,
                this.trainingsToolStripMenuItem});
            this.headCToolStripMenuItem.Name = "headCToolStripMenuItem";
            this.headCToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.headCToolStripMenuItem.Text = !eng ? "Главный тренер" : "Head coach";

            this.tacticsToolStripMenuItem.Name = "tacticsToolStripMenuItem";
            this.tacticsToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.tacticsToolStripMenuItem.Text = !eng ? "Тактика" : "Strategy";
            this.tacticsToolStripMenuItem.Click += new System.EventHandler(this.tacticsToolStripMenuItem_Click);

            this.trainingsToolStripMenuItem.Name = "trainingsToolStripMenuItem";
            this.trainingsToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.trainingsToolStripMenuItem.Text = !eng ? "Тренировки" : "Training";
            this.trainingsToolStripMenuItem.Click += new System.EventHandler(this.trainingsToolStripMenuItem_Click);

            this.livelegendsToolStripMenuItem.Name = "livelegendsToolStripMenuItem";
            this.livelegendsToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.livelegendsToolStripMenuItem.Text = !eng ? "Живые Легенды" : "Live Legends";
            this.livelegendsToolStripMenuItem.Click += new System.EventHandler(this.livelegendsToolStripMenuItem_Click);

            this.teamToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.rosterToolStripMenuItem,
                this.awardsToolStripMenuItem,
                this.teamstandToolStripMenuItem,
                this.leadersToolStripMenuItem});
            this.teamToolStripMenuItem.Enabled = false;
            this.teamToolStripMenuItem.Name = "teamToolStripMenuItem";
            this.teamToolStripMenuItem.Size = new System.Drawing.Size(43, 20);
            this.teamToolStripMenuItem.Text = !eng ? "Лига" : "League";

            this.rosterToolStripMenuItem.Name = "rosterToolStripMenuItem";
            this.rosterToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.rosterToolStripMenuItem.Text = !eng ? "Команды" : "Teams";
            this.rosterToolStripMenuItem.Click += new System.EventHandler(this.rosterToolStripMenuItem_Click);

            this.awardsToolStripMenuItem.Name = "awardsToolStripMenuItem";
            this.awardsToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.awardsToolStripMenuItem.Text = !eng ? "Награды" : "Awards";
            this.awardsToolStripMenuItem.Click += new System.EventHandler(this.Awards_Click);

            this.teamstandToolStripMenuItem.Name = "teamstandToolStripMenuItem";
            this.teamstandToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.teamstandToolStripMenuItem.Text = !eng ? "Положение команд" : "Standings";
            this.teamstandToolStripMenuItem.Click += new System.EventHandler(this.teamstandToolStripMenuItem_Click);

            this.leadersToolStripMenuItem.Name = "leadersToolStripMenuItem";
            this.leadersToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.leadersToolStripMenuItem.Text = !eng ? "Лидеры" : "Leaders";
            this.leadersToolStripMenuItem.Click += new System.EventHandler(this.Leaders);

            this.calendarToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.seasonToolStripMenuItem,
                this.playoffToolStripMenuItem,
                this.toolStripSeparator3,
                this.startseasonToolStripMenuItem});
            this.calendarToolStripMenuItem.Enabled = false;
            this.calendarToolStripMenuItem.Name = "calendarToolStripMenuItem";
            this.calendarToolStripMenuItem.Size = new System.Drawing.Size(75, 20);
            this.calendarToolStripMenuItem.Text = !eng ? "Календарь" : "Schedule";

            this.seasonToolStripMenuItem.Name = "seasonToolStripMenuItem";
            this.seasonToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.seasonToolStripMenuItem.Text = !eng ? "Сезон" : "Season";
            this.seasonToolStripMenuItem.Click += new System.EventHandler(this.seasonToolStripMenuItem_Click);

            this.playoffToolStripMenuItem.Name = "playoffToolStripMenuItem";
            this.playoffToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.playoffToolStripMenuItem.Text = !eng ? "Плэй-Офф" : "Playoffs";
            this.playoffToolStripMenuItem.Click += new System.EventHandler(this.Playoff);

            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(185, 6);

            this.startseasonToolStripMenuItem.Enabled = false;
            this.startseasonToolStripMenuItem.Name = "startseasonToolStripMenuItem";
            this.startseasonToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.startseasonToolStripMenuItem.Text = !eng ? "Начать новый сезон" : "Begin new season";
            this.startseasonToolStripMenuItem.Click += new System.EventHandler(this.startseasonToolStripMenuItem_Click);

            this.historyToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.recordsToolStripMenuItem,
                this.pastgamesToolStripMenuItem,
                this.hallToolStripMenuItem,
                this.livelegendsToolStripMenuItem});
            this.historyToolStripMenuItem.Enabled = false;
            this.historyToolStripMenuItem.Name = "historyToolStripMenuItem";
            this.historyToolStripMenuItem.Size = new System.Drawing.Size(61, 20);
            this.historyToolStripMenuItem.Text = !eng ? "История" : "History";

            this.recordsToolStripMenuItem.Name = "recordsToolStripMenuItem";
            this.recordsToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.recordsToolStripMenuItem.Text = !eng ? "Рекорды" : "Records";
            this.recordsToolStripMenuItem.Click += new System.EventHandler(this.recordsToolStripMenuItem_Click);

            this.pastgamesToolStripMenuItem.Name = "pastgamesToolStripMenuItem";
            this.pastgamesToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.pastgamesToolStripMenuItem.Text = !eng ? "Матчи прошлых лет" : "Past games";
            this.pastgamesToolStripMenuItem.Click += new System.EventHandler(this.pastgamesToolStripMenuItem_Click);

            this.hallToolStripMenuItem.Name = "hallToolStripMenuItem";
            this.hallToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.hallToolStripMenuItem.Text = !eng ? "Зал Славы" : "Hall of Fame";
            this.hallToolStripMenuItem.Click += new System.EventHandler(this.hallToolStripMenuItem_Click);

            this.rBMToolStripMenuItem.Name = "rBMToolStripMenuItem";
            this.rBMToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
            this.rBMToolStripMenuItem.Text = "TBM";

            this.aboutToolStripMenuItem1.Name = "aboutToolStripMenuItem1";
            this.aboutToolStripMenuItem1.Size = new System.Drawing.Size(137, 22);
            this.aboutToolStripMenuItem1.Text = !eng ? "О программе..." : "About...";
            this.aboutToolStripMenuItem1.Click += new System.EventHandler(this.aboutToolStripMenuItem1_Click);

            this.purchaseToolStripMenuItem.Name = "purchaseToolStripMenuItem1";
            this.purchaseToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
            this.purchaseToolStripMenuItem.Text = !eng ? "Купить..." : "Register / Activate...";
            this.purchaseToolStripMenuItem.Click += new System.EventHandler(this.purchaseToolStripMenuItem_Click);

            this.optionsToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.alltradesToolStripMenuItem,
                this.allrussiansToolStripMenuItem,
                this.editRookiesToolStripMenuItem,
                this.skipGamesToolStripMenuItem});
            if (!eng)
            {
                this.optionsToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                    this.russianToolStripMenuItem,
                    this.alltradesToolStripMenuItem,
                    this.allrussiansToolStripMenuItem});
            }
            this.optionsToolStripMenuItem1.Name = "optionsToolStripMenuItem1";
            this.optionsToolStripMenuItem1.Size = new System.Drawing.Size(137, 22);
            this.optionsToolStripMenuItem1.Text = !eng ? "Опции" : "Options";
            this.optionsToolStripMenuItem1.DropDownOpening += new System.EventHandler(this.optionsToolStripMenuItem1_DropDownOpening);

            this.russianToolStripMenuItem.CheckOnClick = true;
            this.russianToolStripMenuItem.Name = "russianToolStripMenuItem";
            this.russianToolStripMenuItem.ShowShortcutKeys = false;
            this.russianToolStripMenuItem.Size = new System.Drawing.Size(248, 22);
            this.russianToolStripMenuItem.Text = "Русский язык по умолчанию";
            this.russianToolStripMenuItem.ToolTipText = "Везде, где это возможно, будет\r\nприменяться русскоязычная терминология";
            this.russianToolStripMenuItem.Click += new System.EventHandler(this.russianToolStripMenuItem_Click);

            this.alltradesToolStripMenuItem.CheckOnClick = true;
            this.alltradesToolStripMenuItem.Name = "alltradesToolStripMenuItem";
            this.alltradesToolStripMenuItem.Size = new System.Drawing.Size(248, 22);
            this.alltradesToolStripMenuItem.Text = !eng ? "Сообщать обо всех обменах" : "All trades messages";
            this.alltradesToolStripMenuItem.ToolTipText = !eng
                ? "Если опция не включена, сообщения будут\r\nприходить только об обменах ключевыми игроками"
                : "If this option is off, messages will\r\ncome only about trades of key players";
            this.alltradesToolStripMenuItem.Click += new System.EventHandler(this.alltradesToolStripMenuItem_Click);

            this.skipGamesToolStripMenuItem.CheckOnClick = true;
            this.skipGamesToolStripMenuItem.Name = "skipGamesToolStripMenuItem";
            this.skipGamesToolStripMenuItem.Size = new System.Drawing.Size(248, 22);
            this.skipGamesToolStripMenuItem.Text = !eng ? "Пропускать игры" : "Allow to skip games";
            this.skipGamesToolStripMenuItem.ToolTipText = !eng
                ? "Если опция включена, Вы сможете\r\nбыстро симулировать матчи"
                : "If this option is on, you can simulate games fast";
            this.skipGamesToolStripMenuItem.Click += new System.EventHandler(this.skipGamesToolStripMenuItem_Click);

            this.editRookiesToolStripMenuItem.CheckOnClick = true;
            this.editRookiesToolStripMenuItem.Name = "editRookiesToolStripMenuItem";
            this.editRookiesToolStripMenuItem.Size = new System.Drawing.Size(248, 22);
            this.editRookiesToolStripMenuItem.Text = !eng ? "Редактировать новичков" : "Allow to edit rookies";
            this.editRookiesToolStripMenuItem.ToolTipText = !eng
                ? "Если опция включена, Вы сможете\r\nредактировать новичков"
                : "If this option is on, you can edit rookies";
            this.editRookiesToolStripMenuItem.Click += new System.EventHandler(this.editRookiesToolStripMenuItem_Click);

            this.allrussiansToolStripMenuItem.CheckOnClick = true;
            this.allrussiansToolStripMenuItem.Name = "allrussiansToolStripMenuItem";
            this.allrussiansToolStripMenuItem.Size = new System.Drawing.Size(248, 22);
            this.allrussiansToolStripMenuItem.Text = !eng ? "Сохранять комментарии игр" : "Save games comments";
            if (!eng)
                this.allrussiansToolStripMenuItem.ToolTipText = "Текстовые комментарии всех игр будут сохраняться" +
                    "\r\nв файлы в ''...\\TBM 2010\\saves\\'текущая игра'\\matches''" +
                    "\r\nЭто потребует дополнительного места на жестком диске";
            else
                this.allrussiansToolStripMenuItem.ToolTipText = "Text comments of each game will be saved in" +
                    "\r\n''...\\TBM 2011\\saves\\'current game'\\matches''" +
                    "\r\nIt will require more hard disk space";
            this.allrussiansToolStripMenuItem.Click += new System.EventHandler(this.allrussiansToolStripMenuItem_Click);

            this.helpToolStripMenuItem1.Name = "helpToolStripMenuItem1";
            this.helpToolStripMenuItem1.Size = new System.Drawing.Size(137, 22);
            this.helpToolStripMenuItem1.Text = !eng ? "Помощь..." : "Help...";
            this.helpToolStripMenuItem1.Click += new System.EventHandler(this.helpToolStripMenuItem1_Click);

            this.help_ToolStripMenuItem.Name = "help_ToolStripMenuItem";
            this.help_ToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
            this.help_ToolStripMenuItem.Text = "Помощь...";

            this.toolStrip1.BackColor = System.Drawing.Color.Silver;
            this.menuStrip1.BackColor = System.Drawing.Color.LightGray;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.toolStripButton_mail,
                this.toolStripButton_team,
                this.toolStripSeparator2,
                this.toolStripDropDownButton_pres,
                this.toolStripDropDownButton_man,
                this.toolStripDropDownButton_coach,
                this.toolStripSeparator4,
                this.toolStripButton_season,
                this.toolStripButton_playoff});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(592, 25);
            this.toolStrip1.Stretch = true;
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";

            this.toolStripButton_mail.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_mail.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_mail.Name = "toolStripButton_mail";
            this.toolStripButton_mail.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_mail.Text = !eng ? "Почта" : "Mail";

            this.toolStripButton_team.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_team.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_team.Name = "toolStripButton_team";
            this.toolStripButton_team.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_team.Text = !eng ? "Команда" : "Team";

            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);

            this.toolStripDropDownButton_pres.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripDropDownButton_pres.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton_pres.Name = "toolStripDropDownButton_pres";
            this.toolStripDropDownButton_pres.Size = new System.Drawing.Size(13, 22);
            this.toolStripDropDownButton_pres.Text = !eng ? "Президент" : "President";

            this.toolStripDropDownButton_man.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripDropDownButton_man.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton_man.Name = "toolStripDropDownButton_man";
            this.toolStripDropDownButton_man.Size = new System.Drawing.Size(13, 22);
            this.toolStripDropDownButton_man.Text = !eng ? "Менеджер" : "Manager";

            this.toolStripDropDownButton_coach.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripDropDownButton_coach.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton_coach.Name = "toolStripDropDownButton_coach";
            this.toolStripDropDownButton_coach.Size = new System.Drawing.Size(13, 22);
            this.toolStripDropDownButton_coach.Text = !eng ? "Тренер" : "Coach";

            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);

            this.toolStripButton_season.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_season.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_season.Name = "toolStripButton_season";
            this.toolStripButton_season.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_season.Text = !eng ? "Сезон" : "Season";

            this.toolStripButton_playoff.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_playoff.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_playoff.Name = "toolStripButton_playoff";
            this.toolStripButton_playoff.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_playoff.Text = !eng ? "Плей-офф" : "Playoffs";

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 529);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "True Basketball Manager 2011";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Shown += new System.EventHandler(this.Actived);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Paint handler that forces any invalidated regions to be drawn immediately instead of
        /// waiting for the message queue.
        /// </summary>
        private void Painting(object sender, PaintEventArgs e)
        {
            this.Update();
        }

        /// <summary>
        /// Shown handler, so it runs once after the first display. It fills the TBM menu, and the
        /// result of proverochkanah decides whether the Register item is included.
        /// </summary>
        private void Actived(object sender, EventArgs e)
        {
            // proverochkanah re-reads config.cnf here (Form1_Load read it already). A passing
            // check gives Options, Help, About; a failing one inserts the Register item between
            // Help and About.
            if (proverochkanah())
                rBMToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {optionsToolStripMenuItem1,
                                                                                 helpToolStripMenuItem1,
                                                                                 aboutToolStripMenuItem1});
            else
                rBMToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {optionsToolStripMenuItem1,
                                                                                 helpToolStripMenuItem1,
                                                                                 purchaseToolStripMenuItem,
                                                                                 aboutToolStripMenuItem1});
        }

        /// <summary>
        /// Focus handler that invalidates and repaints the whole form at once.
        /// </summary>
        private void AllFocus(object sender, EventArgs e)
        {
            this.Refresh();
        }

        /// <summary>
        /// Picks a random picture for a FormWait dialog from the resources wait_0 to wait_9.
        /// </summary>
        private System.Drawing.Image wait_picture()
        {
            Random rnd = new Random();
            // Next(10) yields 0 to 9, so all ten resources must exist; for example 7 loads
            // "wait_7". A new Random is created per call and seeded from the clock.
            int num = rnd.Next(10);
            System.Resources.ResourceManager resourcesWait = new System.Resources.ResourceManager(this.GetType());
            return (System.Drawing.Image)(resourcesWait.GetObject("wait_" + num));
        }

        #region Методы-события для элементов ToolStrip

        /// <summary>
        /// Load game: shows FormSave in load mode and, if a different game comes back, makes it
        /// current and attaches its images.
        /// </summary>
        private void loadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Keeps the previous reference so the code can tell afterwards whether the dialog
            // actually replaced the game.
            CMyDoc oldGame = MyGame;
            this.Refresh();
            using (FormSave FormS = new FormSave(eng))
            {
                if (!eng)
                    FormS.button1.Text = "Назад";
                else
                    FormS.button1.Text = "Back";
                FormS.Owner = this;
                FormS.Icon = _icon;
                FormS.f1 = this;
                // false selects load mode (the save handler passes true). FormSave_Load sets ok,
                // and when it is false here the dialog is never shown.
                FormS.FormSave_Load(false, MyGame);
                if (!FormS.ok)
                    return;
                FormS.ShowDialog();
                this.Refresh();
                // The form's game becomes current even if unchanged, and the static CMyDoc.MyGame
                // is updated to the same reference so code that reads the static sees the same
                // object.
                MyGame = FormS.MyGame;
                CMyDoc.MyGame = MyGame;
                // Only a new game object with ok set gets its save folder stored and its logos and
                // award pictures loaded from this form's resources.
                if (MyGame != oldGame && FormS.ok)
                {
                    saveDir = FormS.saveDir;
                    System.Resources.ResourceManager resourcesForm = new System.Resources.ResourceManager(this.GetType());
                    LoadData(resourcesForm);
                }
                // Runs whether or not a game was loaded, so the menus always match the final state
                // of MyGame.
                Proverki();
            }
        }

        /// <summary>
        /// Save game: opens FormSave in save mode on the current game; nothing on this form changes
        /// afterwards.
        /// </summary>
        private void saveasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            using (FormSave FormS = new FormSave(eng))
            {
                if (!eng)
                    FormS.button1.Text = "Назад";
                else
                    FormS.button1.Text = "Back";
                FormS.Icon = _icon;
                // true selects save mode. Owner is set only after this call here, the reverse of
                // the load handler.
                FormS.FormSave_Load(true, MyGame);
                FormS.Owner = this;
                FormS.ShowDialog();
                this.Refresh();
            }
        }

        /// <summary>
        /// Close raises Form1_FormClosing, which can cancel the close through its save prompt, so
        /// execution may continue past this call with the form still open.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            Close();
            this.Refresh();
        }

        #region menu_my_club

        /// <summary>
        /// Shows team rosters starting at the user's team; the toolbar team button is wired to this
        /// handler too.
        /// </summary>
        private void rosterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            using (FormTeam FormT = new FormTeam(eng)) // Форма составов команд
            {
                
                FormT.MyGame = MyGame;
                // team is set both before and after Loading(), so Loading works on MyTeam and the
                // dialog also opens on MyTeam.
                FormT.team = MyGame.MyTeam;
                FormT.Loading();
                FormT.team = MyGame.MyTeam;
                // Season label; for example year 2012 shows "2012/2013".
                FormT.comboBox_year.Text = (MyGame.year).ToString() + "/" + (MyGame.year + 1).ToString();
                FormT.comboBox_team.Text = MyGame.NBATeams[MyGame.MyTeam].fullName();
                FormT.ShowDialog();
                this.Refresh();
                // If the roster dialog set prognat_fa, every team gets one simulated free-agent
                // day in season mode.
                if (FormT.prognat_fa)
                {
                    using(FormFA FormFA = new FormFA(eng))
                    {
                        
                        FormFA.MyGame = MyGame;
                        FormFA.Zapolnit_FA();
                        FormFA.season = true;
                        // Runs SimulateDay(true) once per team index from 0 to kolvo_teams - 1,
                        // setting FormFA.team before each call.
                        for (int i = 0; i < MyGame.kolvo_teams; i++)
                        {
                            FormFA.team = i;
                            FormFA.SimulateDay(true);
                        }
                    }
                }
                Proverki();
            }
        }

        private void personalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
        }

        private void tradeToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// CheckOnClick has already flipped Checked before Click is raised, so the value copied to
        /// MyGame.russian is the new state.
        /// </summary>
        private void russianToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            MyGame.russian = this.russianToolStripMenuItem.Checked;
            this.Refresh();
        }
        /// <summary>
        /// Opens the season schedule. Proverki runs afterwards because played games can change
        /// cur_day and with it the allowed menus.
        /// </summary>
        private void seasonToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            using (FormSeason FormS = new FormSeason(eng))
            {
                FormS.MyGame = MyGame;
                FormS.ShowDialog();
                this.Refresh();
                Proverki();
            }
        }
        /// <summary>
        /// Opens the playoff view, also used by the playoff toolbar button; Proverki follows for
        /// the same reason as the season view.
        /// </summary>
        private void Playoff(object sender, EventArgs e)
        {
            this.Refresh();
            using (FormPlayOff FormPlayOff = new FormPlayOff(eng))
            {
                FormPlayOff.MyGame = MyGame;
                FormPlayOff.ShowDialog();
                this.Refresh();
                Proverki();
            }
        }
        /// <summary>
        /// Hands the award dialog the league name, the first and current years, the awards array
        /// and the team array before showing it.
        /// </summary>
        private void Awards_Click(object sender, EventArgs e)
        {
            this.Refresh();
            using (FormAwards FormA = new FormAwards(MyGame.league_name,eng)) 
            {
                FormA.SetIcon(_icon);
                FormA.year = MyGame.year;
                FormA.first = MyGame.first;
                FormA.awards = MyGame.awards;
                FormA.NBATeams = MyGame.NBATeams;
                FormA.ShowDialog();
                this.Refresh();
            }
        }
        private void teamstandToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            using (FormStandings FormS = new FormStandings(eng))
            {
                FormS.MyGame = MyGame;
                FormS.ShowDialog();
                this.Refresh();
            }
        }
        /// <summary>
        /// Shows league leaders, first recomputing statistics behind a wait dialog.
        /// </summary>
        private void Leaders(object sender, EventArgs e)
        {
            this.Refresh();
            using (FormWait fw = new FormWait())
            {
                fw.pictureBox1.Image = wait_picture();
                if (!eng)
                    fw.label1.Text = "Подсчёт статистики ...";
                else
                    fw.label1.Text = "Stats calculating ...";

                fw.MyGame = MyGame;
                // The calculation is attached to Activated, so it starts once the wait dialog is
                // on screen. FormLeaders opens only after that dialog closes and so sees the
                // finished figures.
                fw.Activated += new System.EventHandler(fw.Calc_leaders);
                fw.ShowDialog();
                this.Refresh();
                using (FormLeaders FormL = new FormLeaders(eng))
                {
                    FormL.MyGame = MyGame;
                    FormL.ShowDialog();
                    this.Refresh();
                }
            }
        }
        /// <summary>
        /// Opens the records view on the current game.
        /// </summary>
        private void recordsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            using (FormRecords FormR = new FormRecords(eng))
            {
                FormR.MyGame = MyGame;
                FormR.ShowDialog();
                this.Refresh();
            }
        }
        /// <summary>
        /// Opens the mailbox, also bound to the mail toolbar button in Form1_Load.
        /// </summary>
        private void mymailToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            using (FormMail FormM = new FormMail(eng))
            {
                FormM.MyGame = MyGame;
                FormM.ShowDialog();
                this.Refresh();
            }
        }
        private void pastgamesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            using (FormAllGames FormAG = new FormAllGames(eng))
            {
                FormAG.MyGame = MyGame;
                // FormAllGames_Load must be called by hand before showing, because the dialog is
                // handed MyGame only after construction.
                FormAG.FormAllGames_Load();
                FormAG.ShowDialog();
                this.Refresh();
            }
            
        }
        /// <summary>
        /// Runs the whole off-season in one pass: new-season setup, vacancies after a firing, award
        /// and stats arrays, optional expansion, lottery, debt sales, re-signing, user contracts,
        /// draft, budgets, free agency, staff upgrades, trades, schedule and preseason moves. The
        /// steps depend on each other's results, so their order must be kept.
        /// </summary>
        private void startseasonToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
            this.Refresh();
            DraftPick d;
            // Must come first; everything below works on the state that GenerateNewSeason leaves.
            MyGame.GenerateNewSeason();
            // One generator, seeded from the clock, shared by the vacancy search and the
            // expansion-team draws.
            Random r = new Random();
            MyRandom rand;
            #region Назначение новых менеджера и главного тренера
             // When MyGame.uvoln is set and user.years is below 1, the user loses all roles and is
             // offered up to three teams missing a bot head coach or bot manager.
             if (MyGame.uvoln && MyGame.user.years < 1)
            {
                int ik1 = 0;
                // Caps the search at ten draws per team; for example 30 teams allow 300 draws.
                int ik2 = MyGame.kolvo_teams * 10;
                CTeam t1 = null;
                CTeam t2 = null;
                CTeam t3 = null;
                CTeam t0 = null;
                while ((t1 == null || t2 == null ||t3 == null) && (ik1 < ik2)) 
                {
                    ik1++;
                    int o= r.Next(MyGame.kolvo_teams);
                    // A drawn team becomes the candidate t0 only if it lacks a bot head coach or
                    // manager. Otherwise the previous t0 stays, and the duplicate checks below
                    // keep it from filling a second slot.
                    if (MyGame.NBATeams[o].bot_headCoach == null || MyGame.NBATeams[o].bot_manager == null)
                    {
                        t0 = MyGame.NBATeams[o];
                    }
                    // During the first 199 draws, if t1 and t2 both lack only a head coach, a
                    // candidate lacking only a head coach is skipped. The next check does the same
                    // for manager-only vacancies, so the three offers tend to mix both kinds.
                    if (ik1 < 200 && t1 != null && t2 != null && t1.bot_headCoach == null 
                        && t1.bot_manager != null && t2.bot_headCoach == null && t2.bot_manager != null 
                        && t0.bot_manager != null)
                        continue;
                    if (ik1 < 200 && t1 != null && t2 != null && t1.bot_headCoach != null 
                        && t1.bot_manager == null && t2.bot_headCoach != null && t2.bot_manager == null && t0.bot_headCoach != null)
                        continue;
                    // Fills the first empty slot with t0 unless t0 already sits in another slot.
                    // While every slot is null, a null t0 equals t2 and is not stored.
                    if (t1 == null && (t0 != t2) && (t0 != t3))
                        t1 = t0;
                    else if (t2 == null && (t0 != t1) && (t0 != t3))
                        t2 = t0;
                    else if (t3 == null && (t0 != t1) && (t0 != t2))
                        t3 = t0;
                }
                // If the search found nothing at all, the user's own team is offered as the first
                // vacancy.
                if (t1 == null)
                    t1 = MyGame.NBATeams[MyGame.user.myTeam];
                // Removes the user from the own team's bot slots and clears the role flags on both
                // the team and the user before FormVacancy assigns new ones.
                if(MyGame.NBATeams[MyGame.user.myTeam].bot_headCoach == MyGame.user)
                    MyGame.NBATeams[MyGame.user.myTeam].bot_headCoach = null;
                if (MyGame.NBATeams[MyGame.user.myTeam].bot_manager == MyGame.user)
                    MyGame.NBATeams[MyGame.user.myTeam].bot_manager = null;
                MyGame.NBATeams[MyGame.user.myTeam].manager = false;
                MyGame.NBATeams[MyGame.user.myTeam].headCoach = false;
                MyGame.user.headCoach = false;
                MyGame.user.manager = false;

                // t2 and t3 may still be null when fewer vacancies were found.
                using (FormVacancy FormV = new FormVacancy(eng))
                {
                    FormV.t1 = t1;
                    FormV.t2 = t2;
                    FormV.t3 = t3;
                    FormV.MyGame = MyGame;
                    FormV.ShowDialog();
                    this.Refresh();
                }
            }
             #endregion
            // Makes each of the 10 staff slots of the user's team available again (tr_avaliable);
            // empty slots are skipped.
            for (int i = 0; i < 10; i++)
            {
                CPersonal per = MyGame.NBATeams[MyGame.MyTeam].personal[i];
                if(per != null)
                    per.tr_avaliable = true;
            }
            // From here on, every year-based index uses the new year.
            MyGame.year++;
            // Grows the awards array by one. The copy stops at the first null entry, so awards
            // must be filled contiguously from index 0.
            CAwards[] tmp = new CAwards[MyGame.awards.Length + 1];

            for (int i = 0; MyGame.awards[i] !=null; i++)
                tmp[i] = MyGame.awards[i];

            MyGame.awards = tmp;
            // Index is the number of seasons since the first one; for example first 2010 and new
            // year 2012 put the new CAwards at index 2.
            MyGame.awards[MyGame.year - MyGame.first] = new CAwards();
            // Each team's stats array grows by one in the same way, copying until the first null.
            for (int i = 0; i < MyGame.kolvo_teams; i++)
            {
                CStats[] new_stats = null;
                new_stats = new CStats[MyGame.NBATeams[i].team_stats.Length + 1];
                for (int j1 = 0; MyGame.NBATeams[i].team_stats[j1] != null; j1++)
                    new_stats[j1] = MyGame.NBATeams[i].team_stats[j1];
                MyGame.NBATeams[i].team_stats = new_stats;
                // Indexed by seasons since the team was founded; for example establish 2008 and
                // year 2012 give index 4, stamped with year 2012.
                MyGame.NBATeams[i].team_stats[MyGame.year - MyGame.NBATeams[i].establish] = new CStats();
                MyGame.NBATeams[i].team_stats[MyGame.year - MyGame.NBATeams[i].establish].year = MyGame.year;
            }
            #region Расширение лиги
            // Expansion happens only while rashir is set and fewer than 42 teams exist, and only
            // in a year listed in rash[0] to rash[12].
            bool rasshirenie = false;
            if (MyGame.rashir && MyGame.kolvo_teams < 42)
            {
                for (int i = 0; i < 13; i++)
                    if (MyGame.year == MyGame.rash[i])
                        rasshirenie = true;
            }
            if (rasshirenie)
            {
                    // The new team takes the first free slot, index kolvo_teams, and is counted
                    // only at the end of this block.
                    MyGame.NBATeams[MyGame.kolvo_teams] = new CTeam();
                    // limit is in millions; for example 58.5 gives a player budget of 58,500,000,
                    // which also becomes the starting budget.
                    MyGame.NBATeams[MyGame.kolvo_teams].budget_pl = (int) (MyGame.limit * 1000000);
                    MyGame.NBATeams[MyGame.kolvo_teams].budget = MyGame.NBATeams[MyGame.kolvo_teams].budget_pl;
                    int k;
                    // Draws a name index 0 to 23 until the name is unused. lodo_ind stores the
                    // same index so LoadData can restore the matching logo, and a new bot
                    // president is generated on every draw.
                    while (true)
                    {
                        k = r.Next(24);
                        MyGame.NBATeams[MyGame.kolvo_teams].lodo_ind = (byte)k;
                        MyGame.NBATeams[MyGame.kolvo_teams].bot_president = new CPersonal();
                        MyGame.NBATeams[MyGame.kolvo_teams].bot_president.gen_vse(true, false, false);
                        bool prov = false;
                        for (int i = 0; i < 42; i++)
                        {
                            if (MyGame.NBATeams[i] != null)
                                if (MyGame.team_names[k] == MyGame.NBATeams[i].name) 
                                    break;
                            // prov becomes true only when the scan reaches slot 41 without finding
                            // the name, so all 42 slots are checked.
                            if (i == 41) prov = true;
                        }
                        if (prov) break;
                    }
                    MyGame.NBATeams[MyGame.kolvo_teams].name = MyGame.team_names[k];
                    MyGame.NBATeams[MyGame.kolvo_teams].logo = MyGame.logos[k];
                    int c_d, a_d, s_e, n_w, p_a, s_w;
                    s_w = p_a = n_w =  s_e = a_d = c_d = 0;
                    // Counts current teams per division; these counts choose the emptiest division
                    // in the matching conference.
                    for (int i = 0; i < MyGame.kolvo_teams; i++)
                    {
                        if (MyGame.NBATeams[i].division == "Atlantic")
                            a_d += 1;
                        else if (MyGame.NBATeams[i].division == "Central")
                            c_d += 1;
                        else if (MyGame.NBATeams[i].division == "Southeast")
                            s_e += 1;
                        else if (MyGame.NBATeams[i].division == "Northwest")
                            n_w += 1;
                        else if (MyGame.NBATeams[i].division == "Pacific")
                            p_a += 1;
                        else if (MyGame.NBATeams[i].division == "Southwest")
                            s_w += 1;
                    }
                    string div = "";
                    string s = null;
                    while (true)
                    {
                        // The conference of the last existing team decides the side: after a West
                        // team the new club goes to Atlantic, Central or Southeast, otherwise to
                        // Northwest, Pacific or Southwest.
                        if (MyGame.NBATeams[MyGame.kolvo_teams - 1].WestConf())
                        {
                            // Ties go to the division tested first. For example, with Atlantic 5,
                            // Central 5 and Southeast 5, Atlantic is chosen.
                            if (a_d <= c_d && a_d <= s_e)
                            {
                                div = "Atlantic";
                                // Each division draws from a fixed slice of its city list:
                                // Atlantic indices 3 to 9, Central and Southeast 5 to 9, Northwest
                                // and Pacific 4 to 9, Southwest 5 to 8.
                                s = MyGame.cityesAtl[r.Next(7) + 3];
                            }
                            else if (c_d <= s_e && c_d <= a_d)
                            {
                                div = "Central";
                                s = MyGame.cityesCentr[r.Next(5) + 5];
                            }
                            else if (s_e <= c_d && s_e <= a_d)
                            {
                                div = "Southeast";
                                s = MyGame.cityesSE[r.Next(5) + 5];
                            }
                        }
                        else
                        {
                            if (n_w <= p_a && n_w <= s_w)
                            {
                                div = "Northwest";
                                s = MyGame.cityesNW[r.Next(6) + 4];
                            }
                            else if (p_a <= n_w && p_a <= s_w)
                            {
                                div = "Pacific";
                                s = MyGame.cityesPac[r.Next(6) + 4];
                            }
                            else if (s_w <= p_a && s_w <= n_w)
                            {
                                div = "Southwest";
                                s = MyGame.cityesSW[r.Next(4) + 5];
                            }
                        }
                        // The draw repeats until the city belongs to none of the 42 slots; prov is
                        // set the same way as in the name check.
                        bool prov = false;
                        for (int i =0; i < 42; i++)
                        {
                            if (MyGame.NBATeams[i] != null)
                                if (s == MyGame.NBATeams[i].city)
                                    break;
                            if (i == 41)
                                prov = true;
                        }
                        if (prov) break;
                    }

                    // The default abbreviation is the city's first three letters. The two-word
                    // cities below use their initials plus the first letter of the nickname; for
                    // example "Las Vegas" with a nickname starting with "X" gives "LVX".
                    String abbr = s.Substring(0, 3);
                    if (s == "San Francisco")
                        abbr = "SF" + MyGame.team_names[k].Substring(0, 1);
                    if (s == "San Diego")
                        abbr = "SD" + MyGame.team_names[k].Substring(0, 1);
                    if (s == "San Jose")
                        abbr = "SJ" + MyGame.team_names[k].Substring(0, 1);
                    if (s == "Las Vegas")
                        abbr = "LV" + MyGame.team_names[k].Substring(0, 1);
                    if (s == "El Paso")
                        abbr = "EP" + MyGame.team_names[k].Substring(0, 1);
                    if (s == "St. Louis")
                        abbr = "SL" + MyGame.team_names[k].Substring(0, 1);
                    if (s == "Little Rock")
                        abbr = "LR" + MyGame.team_names[k].Substring(0, 1);
                    if (s == "Kansas City")
                        abbr = "KC" + MyGame.team_names[k].Substring(0, 1);
                    // St. Paul and St. Petersburg would both give "SP" plus the same letter. When
                    // the other city already has a team whose nickname starts with that letter,
                    // "SPa" or "SPe" is used instead.
                    if (s == "St. Paul")
                    {
                        bool SPe = true;
                        for (int i = 0; i < MyGame.kolvo_teams; i++)
                            if (MyGame.NBATeams[i].city == "St. Petersburg" &&
                                MyGame.NBATeams[i].name.Substring(0, 1) == MyGame.team_names[k].Substring(0, 1))
                                SPe = false;
                        if (SPe)
                            abbr = "SP" + MyGame.team_names[k].Substring(0, 1);
                        else
                            abbr = "SPa";
                    }
                    if (s == "St. Petersburg")
                    {
                        bool SPa = true;
                        for (int i = 0; i < MyGame.kolvo_teams; i++)
                            if (MyGame.NBATeams[i].city == "St. Paul" &&
                                MyGame.NBATeams[i].name.Substring(0, 1) == MyGame.team_names[k].Substring(0, 1))
                                SPa = false;
                        if (SPa)
                            abbr = "SP" + MyGame.team_names[k].Substring(0, 1);
                        else
                            abbr = "SPe";
                    }
                    // If the abbreviation is still taken, it falls back to "T" plus the new team
                    // count; for example, a 31st team (kolvo_teams 30) becomes "T31".
                    for (int i = 0; i < MyGame.kolvo_teams; i++)
                    {
                        if (MyGame.NBATeams[i].abbr == abbr)
                        {
                            abbr = "T" + (MyGame.kolvo_teams + 1);
                            break;
                        }
                    }
                    MyGame.NBATeams[MyGame.kolvo_teams].abbr = abbr;
                    MyGame.NBATeams[MyGame.kolvo_teams].city = s;
                    MyGame.NBATeams[MyGame.kolvo_teams].division = div;
                    // Founded in the current year, so its stats entry for this season is index 0,
                    // and it starts ranked last in both standings and prestige.
                    MyGame.NBATeams[MyGame.kolvo_teams].unic_num = MyGame.kolvo_teams;
                    MyGame.NBATeams[MyGame.kolvo_teams].establish = MyGame.year;
                    MyGame.NBATeams[MyGame.kolvo_teams].team_stats[0] = new CStats();
                    MyGame.NBATeams[MyGame.kolvo_teams].place = (short)(MyGame.kolvo_teams + 1);
                    MyGame.NBATeams[MyGame.kolvo_teams].prestige_place = MyGame.kolvo_teams + 1;
                    
                    // Gives the new team first- and second-round picks for the current and the
                    // next two drafts. The lottery step below then removes this year's picks and
                    // adds year+3 for every team, including this one.
                    d = new DraftPick();
                    d.round = 1;
                    d.year = MyGame.year;
                    d.team = (short)(MyGame.kolvo_teams);
                    if (!eng)
                        d.str = d.round + "-й выбор " + MyGame.NBATeams[d.team].name + " в "
                                + d.year + "-м";
                    else
                        d.str = d.round + "st pick " + MyGame.NBATeams[d.team].name + " in draft "
                                + d.year;
                    MyGame.NBATeams[MyGame.kolvo_teams].AddDraftPick(d);
                    d = new DraftPick();
                    d.round = 1;
                    d.year = MyGame.year + 1;
                    d.team = (short)(MyGame.kolvo_teams);
                    if (!eng)
                        d.str = d.round + "-й выбор " + MyGame.NBATeams[d.team].name + " в "
                                + d.year + "-м";
                    else
                        d.str = d.round + "st pick " + MyGame.NBATeams[d.team].name + " in draft "
                                + d.year;
                    MyGame.NBATeams[MyGame.kolvo_teams].AddDraftPick(d);
                    d = new DraftPick();
                    d.round = 1;
                    d.year = MyGame.year + 2;
                    d.team = (short)(MyGame.kolvo_teams);
                    if (!eng)
                        d.str = d.round + "-й выбор " + MyGame.NBATeams[d.team].name + " в "
                                + d.year + "-м";
                    else
                        d.str = d.round + "st pick " + MyGame.NBATeams[d.team].name + " in draft "
                                + d.year;
                    MyGame.NBATeams[MyGame.kolvo_teams].AddDraftPick(d);
                    d = new DraftPick();
                    d.round = 2;
                    d.year = MyGame.year;
                    d.team = (short)(MyGame.kolvo_teams);
                    if (!eng)
                        d.str = d.round + "-й выбор " + MyGame.NBATeams[d.team].name + " в "
                                + d.year + "-м";
                    else
                        d.str = d.round + "nd pick " + MyGame.NBATeams[d.team].name + " in draft "
                                + d.year;
                    MyGame.NBATeams[MyGame.kolvo_teams].AddDraftPick(d);
                    d = new DraftPick();
                    d.round = 2;
                    d.year = MyGame.year + 1;
                    d.team = (short)(MyGame.kolvo_teams);
                    if (!eng)
                        d.str = d.round + "-й выбор " + MyGame.NBATeams[d.team].name + " в "
                                + d.year + "-м";
                    else
                        d.str = d.round + "nd pick " + MyGame.NBATeams[d.team].name + " in draft "
                                + d.year;
                    MyGame.NBATeams[MyGame.kolvo_teams].AddDraftPick(d);
                    d = new DraftPick();
                    d.round = 2;
                    d.year = MyGame.year + 2;
                    d.team = (short)(MyGame.kolvo_teams);
                    if (!eng)
                        d.str = d.round + "-й выбор " + MyGame.NBATeams[d.team].name + " в "
                                + d.year + "-м";
                    else
                        d.str = d.round + "nd pick " + MyGame.NBATeams[d.team].name + " in draft "
                                + d.year;
                    MyGame.NBATeams[MyGame.kolvo_teams].AddDraftPick(d);
                    // The new team is counted only now, after its setup, so loops up to
                    // kolvo_teams skipped its slot until here.
                    MyGame.kolvo_teams += 1;
            }
            #endregion
            // Records how many teams played this season in its awards entry.
            MyGame.awards[MyGame.year - MyGame.first].kolvo_teams = MyGame.kolvo_teams;
            // The user's team index is looked up again, because the vacancy dialog may have moved
            // the user. If several teams match, the last one wins.
            for (int i = 0; i < MyGame.kolvo_teams; i++)
                  if (MyGame.NBATeams[i].manager || MyGame.NBATeams[i].headCoach || MyGame.NBATeams[i].president)
                  {
                            MyGame.MyTeam = i;
                            MyGame.user.myTeam = i;
                   }
            this.Refresh();
            using (FormLottery FormL = new FormLottery(eng)) // Формирование драфт-листа и лотерея
            {
                FormL.MyGame = MyGame;
                if (!eng)
                    FormL.Text = "Лотерея драфта " + MyGame.year + " года";
                else
                    FormL.Text = (Convert.ToString(MyGame.year)) + " draft lottery";
                // Fills the lottery lists before the dialog shows them; the draft order used later
                // comes from this step.
                MyGame.draft_lottery(FormL.listBox1, FormL.listBox2, FormL.listBox_numb1,
                    FormL.listBox_numb2, FormL.listBox_second);
                FormL.ShowDialog();
                this.Refresh();
                // Rolls every team's pick window: this year's picks are removed and picks for
                // year+3 are added, for example 2015 picks when the new year is 2012.
                for (int i = 0; i < MyGame.kolvo_teams; i++)
                {
                    MyGame.NBATeams[i].RemoveDraftPicks(MyGame.year);
                    d = new DraftPick();
                    d.round = 1;
                    d.year = (MyGame.year) + 3;
                    d.team = (short)i;
                    if (!eng)
                        d.str = d.round + "-й выбор " + MyGame.NBATeams[d.team].name + " в "
                                + d.year + "-м";
                    else
                        d.str = d.round + "st pick " + MyGame.NBATeams[d.team].name + " in draft "
                                + d.year;
                    MyGame.NBATeams[i].AddDraftPick(d);
                    d = new DraftPick();
                    d.round = 2;
                    d.year = (MyGame.year) + 3;
                    d.team = (short)i;
                    if (!eng)
                        d.str = d.round + "-й выбор " + MyGame.NBATeams[d.team].name + " в "
                                + d.year + "-м";
                    else
                        d.str = d.round + "nd pick " + MyGame.NBATeams[d.team].name + " in draft "
                                + d.year;
                    MyGame.NBATeams[i].AddDraftPick(d);
                }
                #region Погашение долгов
                // Teams ending with a negative budget sell players to cover the debt; teams the
                // user manages are then skipped for automatic re-signing.
                for (int i = 0; i < MyGame.kolvo_teams; i++)
                {
                    if (MyGame.NBATeams[i].budget < 0)
                    {
                        // The debt is passed as a positive amount; for example a budget of
                        // -4,000,000 asks Pogasit_Dolgi to raise 4,000,000.
                        Pogasit_Dolgi(MyGame.NBATeams[i], (int)(-1 * MyGame.NBATeams[i].budget));
                        // Teams the user does not run as president get half the budget left after
                        // the sales as their player budget.
                        if (!MyGame.NBATeams[i].president)
                            MyGame.NBATeams[i].budget_pl = (int)(MyGame.NBATeams[i].budget / 2);
                    }
                    if (MyGame.NBATeams[i].manager)
                        continue;
                    for (int j1 = 0; j1 < 15; j1++)
                    {
                        int pizda;
                        // Only players whose contracts have run out (years == 0) are considered;
                        // empty slots are skipped.
                        if (MyGame.NBATeams[i].roster[j1] == null || MyGame.NBATeams[i].roster[j1].years != 0)
                            continue;
                        // Decides from the player's seasons in the league, year - first_year - 1.
                        // A result of 0 sends him to free agency, 2 to add_to_HF, and any other
                        // value leaves him for resign().
                        pizda = MyGame.NBATeams[i].roster[j1].Player_want_for_bot((MyGame.year - MyGame.NBATeams[i].roster[j1].first_year - 1));
                        if (pizda == 0)
                            MyGame.add_to_FA(i, j1);
                        if (pizda == 2)
                            MyGame.add_to_HF(i, j1);
                    }
                    MyGame.NBATeams[i].resign();
                    // Anyone still at years == 0 after resign() goes to free agency and their slot
                    // is cleared. The first pass never clears slots, so this pass is what frees
                    // them.
                    for (int j1 = 0; j1 < 15; j1++)
                    {
                        if (MyGame.NBATeams[i].roster[j1] != null && MyGame.NBATeams[i].roster[j1].years == 0)
                        {
                            MyGame.add_to_FA(i, j1);
                            MyGame.NBATeams[i].roster[j1] = null;
                        }
                    }
                }
                #endregion
                // Contract form for the user's own expiring players; the three combo items are the
                // role choices for a contract.
                using (FormContract FormC = new FormContract(eng)) // Подписание всех возможных контрактов
                {
                    FormC.MyGame = MyGame;
                    FormC.comboBox1.Items.Clear();
                    if (!eng)
                    {
                        FormC.comboBox1.Items.Add("стартовый");
                        FormC.comboBox1.Items.Add("запасной");
                        FormC.comboBox1.Items.Add("резервный");
                    }
                    else
                    {
                        FormC.comboBox1.Items.Add("start");
                        FormC.comboBox1.Items.Add("bench");
                        FormC.comboBox1.Items.Add("reserve");
                    }
                    #region Подписание собственных игроков
                    // The first team with manager set becomes FormC.x. If none has it, x keeps
                    // whatever FormContract set.
                    for (int i = 0; i < MyGame.kolvo_teams; i++)
                        if (MyGame.NBATeams[i].manager == true)
                        {
                            FormC.x = i;
                            break;
                        }
                    int kol = 0;
                    for (int j1 = 0; j1 < 15; j1++)
                    {
                        if (MyGame.NBATeams[FormC.x].roster[j1] == null || MyGame.NBATeams[FormC.x].roster[j1].years != 0)
                            continue;
                        kol += 1;
                    }
                    // Shows the form only when the user is the manager and at least one expiring
                    // player exists. cur_pl holds the roster slots of those players in order.
                    if (kol != 0 && MyGame.user.manager)
                    {
                        FormC.max = kol;
                        FormC.cur_pl = new int[kol];
                        kol = 0;
                        for (int j1 = 0; j1 < 15; j1++)
                        {
                            if (MyGame.NBATeams[FormC.x].roster[j1] == null || MyGame.NBATeams[FormC.x].roster[j1].years != 0)
                                continue;
                            // Computes each player's demands with the team's prestige rank before
                            // the form displays them.
                            MyGame.NBATeams[FormC.x].roster[j1].Player_want(false, MyGame.NBATeams[FormC.x].prestige_place, eng);
                            FormC.cur_pl[kol] = j1;
                            kol += 1;
                        }
                        // Opens on the first player with "previous" disabled; "next" is disabled
                        // too when only one player is listed.
                        FormC.Zapolnitel_prodl_pl(FormC.cur_pl[0]);
                        FormC.linkLabel_previsius.Enabled =false;
                        if (FormC.max < 2)
                            FormC.linkLabel_next.Enabled = false;
                        FormC.ShowDialog();
                        this.Refresh();
                    }
                    #endregion
                    using (FormDraft FormD = new FormDraft(eng)) // Процедура драфта
                    {
                        // When the team in draftOrder[1] is user-managed, the draft starts with
                        // the user's manual buttons enabled and the automatic ones disabled.
                        if (MyGame.NBATeams[MyGame.draftOrder[1]].manager)
                        {
                            FormD.button_draft.Enabled = true;
                            FormD.button_foreight.Enabled = true;
                            FormD.button_next.Enabled = false;
                            FormD.button_human.Enabled = false;
                        }
                        FormD.MyGame = MyGame;
                        FormD.Zapolnit();
                        if (!eng)
                            FormD.Text = "Драфт " + MyGame.year + " года";
                        else
                            FormD.Text = "Draft " + MyGame.year + "";
                        System.Resources.ResourceManager resourcesForm = new System.Resources.ResourceManager(this.GetType());
                        FormD.fon_eng = (System.Drawing.Image)(resourcesForm.GetObject("fon_eng"));
                        FormD.fon_rus = (System.Drawing.Image)(resourcesForm.GetObject("fon_rus"));
                        FormD.ShowDialog();
                        this.Refresh();
                        // New_Game3 runs immediately; New_Game2 runs once the dialog is activated.
                        // The dialog is disposed by hand because it is not in a using block.
                        FormWait fw = new FormWait(); // Формирование контрактной ведомости
                        fw.MyGame = MyGame;
                        fw.New_Game3();
                        this.Refresh();
                        if (!eng)
                            fw.label1.Text = "Подача заявок на Драфт " + (MyGame.year + 1) + " ...";
                        else
                            fw.label1.Text = "Creating draft list " + (MyGame.year + 1) + " ...";
                        fw.pictureBox1.Image = wait_picture();
                        fw.Activated += new System.EventHandler(fw.New_Game2);
                        fw.ShowDialog();
                        this.Refresh();
                        if (fw != null) ((IDisposable)(fw)).Dispose();
                        // The new salary limit is the average total contract sum (in millions)
                        // over all teams; for example totals of 60, 70 and 80 give 70.
                        MyGame.limit = 0;
                        for (int i = 0; i < MyGame.kolvo_teams; i++)
                            MyGame.limit += MyGame.NBATeams[i].Vse_ContrD();
                        MyGame.limit /= (double)MyGame.kolvo_teams;
                        // Non-president teams get exactly limit × 1,000,000. User-presidented
                        // teams keep their own budget unless it exceeds 1.5 × limit millions,
                        // 105,000,000 for a limit of 70.
                        for (int i = 0; i < MyGame.kolvo_teams; i++)
                            if (!MyGame.NBATeams[i].president)
                                MyGame.NBATeams[i].budget_pl = (int)(MyGame.limit * 1000000);
                            else
                            {
                                if (MyGame.limit * 1500000 < MyGame.NBATeams[i].budget_pl)
                                    MyGame.NBATeams[i].budget_pl = (int)(MyGame.limit * 1500000);
                            }
                        using (FormFA FormFA = new FormFA(eng)) // Формирование списка свободных игроков и сборов комиссионных
                        {
                            FormFA.pres = true;
                            FormFA.MyGame = MyGame;
                            MyGame.Sort_FA();
                            MyGame.Sort_Perc();
                            // Free agency lasts 31 days. A managing user sees the player list, a
                            // president who is not manager sees the staff list, and with neither
                            // role every day is simulated without showing the form.
                            FormFA.days = 31;
                            if (MyGame.user.manager)
                                FormFA.Load_FA();
                            if (MyGame.user.president && (!MyGame.user.manager))
                                FormFA.Load_Perc();
                            if (MyGame.user.president || MyGame.user.manager)
                            {
                                FormFA.ShowDialog();
                                this.Refresh();
                            }
                            else
                            {
                                FormFA.Zapolnit_FA();
                                FormFA.Zapolnit_Perc();
                                FormFA.Loading();
                                while (FormFA.days > 0)
                                    FormFA.SimulateDay(true);
                                FormFA.Exit();
                            }
                            #region Онова: выборы новых менеджеров и главных тренеров для позаюзерских команд
                            // If the user is president and the team's bot manager or head coach
                            // slot is empty, the user fills it and gets a mail from the league.
                            // Both language branches apply the same three cases.
                            if (!eng)
                            {
                                if (MyGame.user.president && MyGame.NBATeams[MyGame.user.myTeam].bot_headCoach == null
                                    && MyGame.NBATeams[MyGame.user.myTeam].bot_manager == null)
                                {
                                    MyGame.NBATeams[MyGame.user.myTeam].bot_manager = MyGame.user;
                                    MyGame.NBATeams[MyGame.user.myTeam].bot_headCoach = MyGame.NBATeams[MyGame.user.myTeam].bot_manager;
                                    MyGame.NBATeams[MyGame.user.myTeam].manager = true;
                                    MyGame.NBATeams[MyGame.user.myTeam].headCoach = true;
                                    MyGame.MessageAdd("Контракты", "Комиссионер лиги", "Обязанности менеджера и главного тренера Вашего клуба прийдётся" +
                                        " исполнять Вам до тех пор, пока не найдёте подходящие кандидатуры на эти посты");
                                }
                                else if (MyGame.user.president && MyGame.NBATeams[MyGame.user.myTeam].bot_headCoach == null)
                                {
                                    MyGame.NBATeams[MyGame.user.myTeam].bot_headCoach = MyGame.user;
                                    MyGame.NBATeams[MyGame.user.myTeam].headCoach = true;
                                    MyGame.MessageAdd("Контракты", "Комиссионер лиги", "Обязанности главного тренера Вашего клуба прийдётся" +
                                        " исполнять Вам до тех пор, пока не найдёте подходящую кандидатуру на этот пост");
                                }
                                else if (MyGame.user.president && MyGame.NBATeams[MyGame.user.myTeam].bot_manager == null)
                                {
                                    MyGame.NBATeams[MyGame.user.myTeam].bot_manager = MyGame.user;
                                    MyGame.NBATeams[MyGame.user.myTeam].manager = true;
                                    MyGame.MessageAdd("Контракты", "Комиссионер лиги", "Обязанности менеджера Вашего клуба прийдётся" +
                                        " исполнять Вам до тех пор, пока не найдёте подходящую кандидатуру на этот пост");
                                }
                            }
                            else
                            {
                                if (MyGame.user.president && MyGame.NBATeams[MyGame.user.myTeam].bot_headCoach == null
                                    && MyGame.NBATeams[MyGame.user.myTeam].bot_manager == null)
                                {
                                    MyGame.NBATeams[MyGame.user.myTeam].bot_manager = MyGame.user;
                                    MyGame.NBATeams[MyGame.user.myTeam].bot_headCoach = MyGame.NBATeams[MyGame.user.myTeam].bot_manager;
                                    MyGame.NBATeams[MyGame.user.myTeam].manager = true;
                                    MyGame.NBATeams[MyGame.user.myTeam].headCoach = true;
                                    MyGame.MessageAdd("Contracts", "League director", "Duties of the manager and the head coach of your" +
                                        " club should be executing by you, until you will find a suitable candidacy for these posts");
                                }
                                else if (MyGame.user.president && MyGame.NBATeams[MyGame.user.myTeam].bot_headCoach == null)
                                {
                                    MyGame.NBATeams[MyGame.user.myTeam].bot_headCoach = MyGame.user;
                                    MyGame.NBATeams[MyGame.user.myTeam].headCoach = true;
                                    MyGame.MessageAdd("Contracts", "League director", "Duties of the head coach of your" +
                                        " club should be executing by you, until then will not find a suitable candidacy for this post");
                                }
                                else if (MyGame.user.president && MyGame.NBATeams[MyGame.user.myTeam].bot_manager == null)
                                {
                                    MyGame.NBATeams[MyGame.user.myTeam].bot_manager = MyGame.user;
                                    MyGame.NBATeams[MyGame.user.myTeam].manager = true;
                                    MyGame.MessageAdd("Contracts", "League director", "Duties of the manager of your" +
                                        " club should be executing by you, until then will not find a suitable candidacy for this post");
                                }
                            }
                            #endregion
                            this.Refresh();
                            #region Реорганизация бейдж, улучшение квалификации и внедрение новичков в ротацию у ботов
                            // Bot-run teams with a budget above their total contracts in dollars
                            // pay to raise staff quality. Roles the user holds on that team are
                            // skipped, and teams with a president flag are left out entirely.
                            for (int i = 0; i < MyGame.kolvo_teams; i++)
                            {
                                if (MyGame.NBATeams[i].president)
                                    continue;
                                // Vse_ContrD is in millions; for example 65.2 means the budget
                                // must exceed 65,200,000.
                                if (MyGame.NBATeams[i].budget > MyGame.NBATeams[i].Vse_ContrD() * 1000000)
                                {
                                    int prase_m, prase_t, prase_p;
                                    prase_m = MyGame.NBATeams[i].bot_manager.AllowToUpQualityAndPrice();
                                    prase_t = MyGame.NBATeams[i].bot_headCoach.AllowToUpQualityAndPrice();
                                    // An upgrade happens only when AllowToUpQualityAndPrice
                                    // returns a non-zero price, which is then deducted from the
                                    // budget.
                                    if (!MyGame.NBATeams[i].manager)
                                        if (prase_m != 0)
                                        {
                                            MyGame.NBATeams[i].budget -= prase_m;
                                            MyGame.NBATeams[i].bot_manager.BetterQualify();
                                        }
                                    if (!MyGame.NBATeams[i].headCoach)
                                        if (prase_t != 0)
                                        {
                                            MyGame.NBATeams[i].budget -= prase_t;
                                            MyGame.NBATeams[i].bot_headCoach.BetterQualify();
                                        }
                                    for (int j1 = 0; j1 < 10; j1++)
                                        if (MyGame.NBATeams[i].personal[j1] != null)
                                        {
                                            prase_p = MyGame.NBATeams[i].personal[j1].AllowToUpQualityAndPrice();
                                            if (prase_p != 0)
                                            {
                                                MyGame.NBATeams[i].budget -= prase_p;
                                                MyGame.NBATeams[i].personal[j1].BetterQualify();
                                            }
                                        }
                                }
                            }
                            #endregion
                            this.Refresh();
                            // ne_pokaz_soob is cleared here, after the automatic off-season steps
                            // above.
                            MyGame.ne_pokaz_soob = false;
                            #region Очистка роутеров
                            // Every team's roster is reordered before the final contract step and
                            // the trades.
                            for (int i = 0; i < MyGame.kolvo_teams; i++)
                                MyGame.NBATeams[i].reorder();
                            #endregion
                            #region Раздача мусорных контрактов
                            MyGame.GiveForPlayerForAll();
                            #endregion
                            #region Главные решения для позаюзерских команд
                            // A user manager handles trades personally through the transfer list.
                            // Otherwise the bot trade days are run for team pairs.
                            if (MyGame.NBATeams[MyGame.MyTeam].manager)
                            {
                                using (FormTransferList FormT = new FormTransferList(eng))
                                {
                                    FormT.SetIcon(_icon);
                                    FormT.MyGame = MyGame;
                                    FormT.ShowDialog();
                                    this.Refresh();
                                }
                            }
                            else
                            {
                                // MyRandom is reset to the team count. The outer loop draws
                                // kolvo_teams times; for each drawn team a fresh sequence calls
                                // TradeDay against every further draw, and a draw of 50 stops it.
                                rand = new MyRandom();
                                rand.Reset(MyGame.kolvo_teams);
                                
                                for (short i = 0; i < MyGame.kolvo_teams; i++)
                                {
                                    short j1;
                                    
                                    j1 = (short)rand.Next();
                                    if (j1 != 50)
                                    {
                                        MyRandom rand2 = new MyRandom();
                                        rand2.Reset(MyGame.kolvo_teams);
                                        short j2;
                                        j2 = (short)rand2.Next();
                                        while (j2 != 50)
                                        {
                                            MyGame.TradeDay(j1, j2);
                                            j2 = (short)rand2.Next();
                                        }
                                    }
                                }
                            }
                            #endregion
                            #region Поставить время увольнения у всех свободных агентов
                            // Every free agent and free staff member gets zadolbali = 10. Both
                            // lists are scanned until the first null entry.
                            for (int i = 0; MyGame.freeAgents[i] != null; i++)
                                MyGame.freeAgents[i].zadolbali = 10;
                            for (int i = 0; MyGame.freePerconal[i] != null; i++)
                                MyGame.freePerconal[i].zadolbali = 10;
                            #endregion
                            // Standings are recalculated before the schedule is built.
                            MyGame.Standings();
                            this.Refresh();
                            fw = new FormWait();
                            fw.MyGame = MyGame;
                            fw.pictureBox1.Image = wait_picture();
                            if (!eng)
                                fw.label1.Text = "Составление расписания ...";
                            else
                                fw.label1.Text = "Generating schedule ...";
                            // Schedule generation runs once the wait dialog is activated, then the
                            // dialog is disposed by hand.
                            fw.Activated += new System.EventHandler(fw.GenShadule);
                            fw.ShowDialog();
                            this.Refresh();
                            if (fw != null) ((IDisposable)(fw)).Dispose();
                            MyGame.Sort_Perc();
                            MyGame.Sort_FA();
                            #region Преконтрактная диспозиция
                            // Preseason pass per team: reorder the roster, train bot-coached
                            // teams, then one free-agent day in season mode.
                            using (FormFA FormFA1 = new FormFA(eng))
                            {
                                FormFA1.MyGame = MyGame;
                                FormFA1.season = true;
                                for (int i = 0; i < MyGame.kolvo_teams; i++)
                                {
                                    MyGame.NBATeams[i].reorder();
                                    if(!MyGame.NBATeams[i].headCoach)
                                        MyGame.NBATeams[i].ProvestiTrenerovki();
                                    FormFA1.team = i;
                                    FormFA1.SimulateDay(true);
                                    this.Refresh();
                                }
                                // Final season setup (SithiX), then Proverki to unlock the menus
                                // for the new year.
                                MyGame.SithiX();
                                Proverki();
                            }
                            #endregion
                        }
                    }
                }
            }
            
        }
        /// <summary>
        /// Sells players of a team in debt to teams with enough cap room at each player's minimum
        /// value until ostatok is covered, 45 rounds pass, or the roster is empty. Sales to the
        /// user's team need confirmation when the user runs it as manager or president. At the end
        /// the sold players are listed in a news mail.
        /// </summary>
        private void Pogasit_Dolgi(CTeam team, int ostatok)
        {
            int pl_min = 0;
            string per = null;
            CPlayer cpl;
            // The first round starts scanning buyers at the user's team index.
            int zamen = MyGame.MyTeam;
            int na = 0;
            // Records sold players in order; only the filled prefix is used for the message.
            CPlayer[] zama = new CPlayer[15]; 
            bool hr = false;
            bool vopros_o_sdelkah = false;
            Random rnd = new Random();
            // Each round asks the seller for a player worth about the remaining debt, then tries
            // buyers from zamen upward; the first buyer found ends the round.
            while (ostatok > 0 && na < 45)
            {
                cpl = team.Podobrat_na_summu(ostatok, "any");
                for (int i = zamen; i < MyGame.kolvo_teams; i++)
                {
                    // Skips the seller itself, and the user's team once the user has declined a
                    // deal.
                    if (MyGame.NBATeams[i] == team || (((i == MyGame.user.myTeam) && vopros_o_sdelkah)))
                        continue;
                    // A buyer needs cap room (budget minus contracts in dollars) of at least the
                    // player's minimum value and a free roster spot. Its select_roookie position
                    // must also be among the player's positions, but from round 15 on that
                    // position check is dropped.
                    if ((((MyGame.NBATeams[i].budget - (int)(MyGame.NBATeams[i].Vse_ContrD() * 1000000) >= cpl.Value_min())
                        && (MyGame.NBATeams[i].FreeSpace() > 0) && (cpl.position().Contains(MyGame.NBATeams[i].select_roookie())))) 
                        || (MyGame.NBATeams[i].budget - (int)(MyGame.NBATeams[i].Vse_ContrD() * 1000000) >= cpl.Value_min() &&
                            MyGame.NBATeams[i].FreeSpace() > 0 && na > 14))
                        {
                        // Sales to other teams, or to the user's team when the user is neither its
                        // manager nor president, go through without asking.
                        if ((i != MyGame.user.myTeam) || (!MyGame.NBATeams[MyGame.user.myTeam].manager && !MyGame.NBATeams[MyGame.user.myTeam].president))
                        {
                            MyGame.NBATeams[i].add_player(cpl, MyGame.cur_day);
                            MyGame.NBATeams[i].budget -= cpl.Value_min();
                            team.CutPlayer(cpl);
                            // If the target was halved earlier, it is doubled back before the
                            // price is subtracted. For example 1,500,000 becomes 3,000,000, and a
                            // 1,000,000 sale leaves 2,000,000; two rounds are also given back.
                            if (hr)
                            {
                                ostatok *= 2;
                                hr = false;
                                na -= 2;
                            }
                            ostatok -= cpl.Value_min();
                            team.budget += cpl.Value_min();
                            zama[pl_min] = cpl;
                            pl_min += 1;
                        }
                        else
                        {
                            using (FormBuy FormB = new FormBuy(eng))
                            {
                                FormB.SetIcon(_icon);
                                if (!eng)
                                {
                                    if (MyGame.NBATeams[MyGame.user.myTeam].manager)
                                        per = "Ваш президент считает, что клубу следует заключить сделку. Вы согласитесь с ним ?";
                                    if (MyGame.NBATeams[MyGame.user.myTeam].president)
                                        per = "Ваш менеджер считает, что клубу следует заключить сделку. Вы готовы выделить на это деньги ?";
                                    if(MyGame.NBATeams[MyGame.user.myTeam].president && MyGame.NBATeams[MyGame.user.myTeam].manager)
                                        per = "Клуб предлагает Вам заключить сделку. Вы согласны ?";
                                    FormB.label1.Text = team.fullName() + " не смогли рассчитаться с долгами к концу сезона" +
                                    " и вынуждены продать некоторых игроков по их минимальной цене. " + per;
                                }
                                else
                                {
                                    if (MyGame.NBATeams[MyGame.user.myTeam].manager)
                                        per = "Our president considers that the club should make the deal. Are you agree with him ?";
                                    if (MyGame.NBATeams[MyGame.user.myTeam].president)
                                        per = "Our manager considers that the club should make the deal. Are you ready to allocate money for it ?";
                                    if (MyGame.NBATeams[MyGame.user.myTeam].president && MyGame.NBATeams[MyGame.user.myTeam].manager)
                                        per = "The club suggest you to make the deal. Are you agree ?";
                                    FormB.label1.Text = "The " + team.fullName() + " could not pay debts by the end of the season" +
                                    " and are forced to sell some players for the minimal cost. " + per;
                                }
                                int ch2 = 0;
                                ch2 = cpl.Value_min();
                                FormB.label_summa.Text = F(ch2.ToString());
                                FormB.pl = cpl;
                                FormB.linkLabel1.Text = cpl.fullName();
                                FormB.MyGame = MyGame;

                                FormB.ShowDialog();
                                this.Refresh();
                                // A refusal sets vopros_o_sdelkah, so the user is not asked again
                                // during this debt sale, and the scan moves on to the next team.
                                if (!FormB.soglasen)
                                {
                                    vopros_o_sdelkah = true;
                                    continue;
                                }
                                MyGame.NBATeams[MyGame.user.myTeam].add_player(cpl, MyGame.cur_day);
                                MyGame.NBATeams[MyGame.user.myTeam].budget -= cpl.Value_min();
                                team.CutPlayer(cpl);
                                if (hr)
                                {
                                    ostatok *= 2;
                                    hr = false;
                                    na -= 2;
                                }
                                ostatok -= cpl.Value_min();
                                team.budget += cpl.Value_min();
                                zama[pl_min] = cpl;
                                pl_min += 1;
                            }
                            // After the user accepts, the round ends just like after an automatic
                            // sale.
                            break;
                        }
                        break;
                    }
                    continue;
                }
                // Rounds 1 to 9 start the buyer scan at a random team; from round 10 the scan
                // starts at team 0.
                na += 1;
                if (na < 10)
                    zamen = rnd.Next(MyGame.kolvo_teams);
                else
                    zamen = 0;
                // After round 29, a remaining debt is halved once so that cheaper, easier-to-sell
                // players are requested.
                if (na > 29 && ostatok > 0 && (!hr))
                {
                    hr = true;
                    ostatok /= 2;
                }
                // FreeSpace 15 means an empty roster, so nothing is left to sell.
                if (team.FreeSpace() == 15)
                    break;
            }
            // Builds "short name (team)" entries separated by commas, naming each sold player's
            // team from his myTeam.
            string pl_men = "";
            for(int i =0; i < 15; i++)
            {
                if ((zama[i] != null) && (pl_men == ""))
                    pl_men = zama[i].shortName() + " (" + MyGame.NBATeams[zama[i].myTeam].name + ")";
                else if ((zama[i] != null) && (pl_men != ""))
                    pl_men = pl_men + ", " + zama[i].shortName() + " (" + MyGame.NBATeams[zama[i].myTeam].name + ")";
                else if (zama[i] == null)
                    break;
            }
            // The message box appears only when the user's own team was the seller; the news mail
            // is added for any team that sold at least one player.
            if (!eng)
            {
                if (zama[0] != null && team == MyGame.NBATeams[MyGame.user.myTeam])
                    System.Windows.Forms.MessageBox.Show("Некоторые игроки вашей команды были проданы. Проверьте вашу почту.");
                if (zama[0] != null)
                    MyGame.MessageAdd("Обмены", "Новости", team.fullName() + " не смогли рассчитаться" +
                        " со своими игроками и лигой по окончании сезона. Чтобы не допустить банкротства клуба, ассоциацией была устроена распродажа некоторых" +
                        " игроков в пользу погашения задолжности. Клуб поменяли следующие игроки : " + pl_men);
            }
            else
            {
                if (zama[0] != null && team == MyGame.NBATeams[MyGame.user.myTeam])
                    System.Windows.Forms.MessageBox.Show("Some players of your team has been sold. Check up your mail.");
                if (zama[0] != null)
                    MyGame.MessageAdd("Trades", "News", "The " + team.fullName() + " could not pay off with players" +
                        " and league by the season end. Some players have been sold from auction in favour of debt payment. Following players" +
                        " have been signed : " + pl_men);
            }
        }
        /// <summary>
        /// Groups digits in threes from the right and appends " $"; for example "1234567" becomes
        /// "1 234 567 $" and "123" becomes "123 $". It handles up to five groups.
        /// </summary>
        private string F(string str)
        {
            string str1 = str;
            if (str1.Length > 3)
            {
                str1 = str1.Insert(str1.Length - 3, " ");
            }
            if (str1.Length > 7)
            {
                str1 = str1.Insert(str1.Length - 7, " ");
            }
            if (str1.Length > 11)
            {
                str1 = str1.Insert(str1.Length - 11, " ");
            }
            if (str1.Length > 15)
            {
                str1 = str1.Insert(str1.Length - 15, " ");
            }
            string str2 = str1 + " $";
            return str2;
        }
        #endregion

        #region Finance
        /// <summary>
        /// Opens the finance view of the current game.
        /// </summary>
        private void financesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            using (FormFinance ff = new FormFinance(eng))
            {
                ff.MyGame = MyGame;
                ff.ShowDialog();
                this.Refresh();
            }
        }

        #region Статический персонал
        /// <summary>
        /// Staff hiring outside the off-season: FormFA in non-president, season mode. The player
        /// list is sorted too when the user is also manager.
        /// </summary>
        private void personalToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            this.Refresh();
            using (FormFA FormFA = new FormFA(eng))
            {
                FormFA.MyGame = MyGame;
                FormFA.pres = false;
                FormFA.season = true;
                if (MyGame.user.manager)
                    MyGame.Sort_FA();
                MyGame.Sort_Perc();
                FormFA.Load_Perc();
                FormFA.ShowDialog();
                this.Refresh();
            }
        }
        #endregion

        #region ФА
        /// <summary>
        /// Free agents outside the off-season; staff is sorted as well when the user is also
        /// president.
        /// </summary>
        private void faToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            this.Refresh();
            using (FormFA FormFA = new FormFA(eng))
            {
                FormFA.MyGame = MyGame;
                FormFA.pres = false;
                FormFA.season = true;
                if (MyGame.user.president)
                    MyGame.Sort_Perc();
                MyGame.Sort_FA();
                FormFA.Load_FA();
                FormFA.ShowDialog();
                this.Refresh();
            }
        }
        #endregion
        #endregion

        #region Чистки всех трюков
        /// <summary>
        /// Sets the enabled and visible state of every game-dependent menu and toolbar item from
        /// MyGame, the user's roles and the current day. It runs after nearly every dialog.
        /// </summary>
        private void Proverki()
        {
            if (MyGame != null)
            {
                optionsToolStripMenuItem1.Enabled = true;
                saveasToolStripMenuItem.Enabled = true;
                // The league editor is available only while no game is loaded.
                redactorToolStripMenuItem.Enabled = false;
                if (MyGame.arcade)
                    livelegendsToolStripMenuItem.Enabled = true;
                else
                    livelegendsToolStripMenuItem.Enabled = false;
                // New season can start once the current year's awards entry has NBAChamp other
                // than 50.
                if (MyGame.awards[MyGame.year - MyGame.first].NBAChamp != 50)
                    startseasonToolStripMenuItem.Enabled = true;
                else
                    startseasonToolStripMenuItem.Enabled = false;
                // In the first season, playoffs stay closed before day 182; in later seasons they
                // are always open.
                if (MyGame.year == MyGame.first && MyGame.cur_day < 182)
                {
                    playoffToolStripMenuItem.Enabled = false;
                    toolStripButton_playoff.Enabled = false;
                }
                else
                {
                    playoffToolStripMenuItem.Enabled = true;
                    toolStripButton_playoff.Enabled = true;
                }

                toolStripButton_team.Enabled = true;
                toolStripButton_mail.Enabled = true;
                myCToolStripMenuItem.Enabled = true;
                toolStripButton_season.Enabled = true;
                calendarToolStripMenuItem.Enabled = true;
                teamToolStripMenuItem.Enabled = true;
                historyToolStripMenuItem.Enabled = true;
                if (MyGame.user.headCoach)
                {
                    headCToolStripMenuItem.Enabled = true;
                    toolStripDropDownButton_coach.Enabled = true;
                    tacticsToolStripMenuItem.Enabled = true;
                    trainingsToolStripMenuItem.Enabled = true;
                    skipGamesToolStripMenuItem.Visible = true;
                }
                else
                {
                    skipGamesToolStripMenuItem.Visible = false;
                    headCToolStripMenuItem.Enabled = false;
                    toolStripDropDownButton_coach.Enabled = false;
                    tacticsToolStripMenuItem.Enabled = false;
                    trainingsToolStripMenuItem.Enabled = false;
                }
                if (MyGame.user.manager)
                {
                    managerToolStripMenuItem.Enabled = true;
                    toolStripDropDownButton_man.Enabled = true;
                    signToolStripMenuItem.Enabled = true;
                    transferkistToolStripMenuItem.Enabled = true;
                    draftToolStripMenuItem.Enabled = true;
                    editRookiesToolStripMenuItem.Visible = true;
                }
                else
                {
                    managerToolStripMenuItem.Enabled = false;
                    toolStripDropDownButton_man.Enabled = false;
                    signToolStripMenuItem.Enabled = false;
                    transferkistToolStripMenuItem.Enabled = false;
                    draftToolStripMenuItem.Enabled = false;
                    editRookiesToolStripMenuItem.Visible = false;
                }
                if (MyGame.user.president)
                {
                    toolStripDropDownButton_pres.Enabled = true;
                    presidentToolStripMenuItem.Enabled = true;
                    financesToolStripMenuItem.Enabled = true;
                    personalToolStripMenuItem.Enabled = true;
                }
                else
                {
                    toolStripDropDownButton_pres.Enabled = false;
                    presidentToolStripMenuItem.Enabled = false;
                    financesToolStripMenuItem.Enabled = false;
                    personalToolStripMenuItem.Enabled = false;
                }
                // Day limit overrides roles: after day 117 free agents and the transfer list close
                // even for a manager. For example, on day 150 both are disabled.
                if (MyGame.cur_day > 117)
                {
                    signToolStripMenuItem.Enabled = false;
                    transferkistToolStripMenuItem.Enabled = false;
                }
                else
                    if (MyGame.user.manager)
                    {
                        signToolStripMenuItem.Enabled = true;
                        transferkistToolStripMenuItem.Enabled = true;
                    }
                // Staff hiring needs the president role and a day no later than 181.
                if (MyGame.cur_day > 181 || (!MyGame.user.president))
                    personalToolStripMenuItem.Enabled = false;
                else
                    personalToolStripMenuItem.Enabled = true;
            }
            else
            {
                // Without a game everything except the editor, file items and the TBM menu is
                // disabled.
                redactorToolStripMenuItem.Enabled = true;
                toolStripButton_season.Enabled = false;
                toolStripButton_playoff.Enabled = false;
                toolStripButton_mail.Enabled = false;
                toolStripButton_team.Enabled = false;
                toolStripDropDownButton_coach.Enabled = false;
                toolStripDropDownButton_man.Enabled = false;
                toolStripDropDownButton_pres.Enabled = false;
                optionsToolStripMenuItem1.Enabled = false;
                saveasToolStripMenuItem.Enabled = false;
                optionsToolStripMenuItem1.Enabled = false;
                startseasonToolStripMenuItem.Enabled = false;
                myCToolStripMenuItem.Enabled = false;
                calendarToolStripMenuItem.Enabled = false;
                teamToolStripMenuItem.Enabled = false;
                historyToolStripMenuItem.Enabled = false;
                headCToolStripMenuItem.Enabled = false;
                tacticsToolStripMenuItem.Enabled = false;
                trainingsToolStripMenuItem.Enabled = false;
                managerToolStripMenuItem.Enabled = false;
                signToolStripMenuItem.Enabled = false;
                presidentToolStripMenuItem.Enabled = false;
                financesToolStripMenuItem.Enabled = false;
                personalToolStripMenuItem.Enabled = false;
                draftToolStripMenuItem.Enabled = false;
                livelegendsToolStripMenuItem.Enabled = false;

            }
        }
        #endregion

        /// <summary>
        /// Strategy editor: passes the five starters and the current freq, tactic and otobr
        /// settings, then writes the dialog's values back.
        /// </summary>
        private void tacticsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
            this.Refresh();
            using (FormTactics FormTa = new FormTactics(eng))
            {
                FormTa.SetIcon(_icon);
                FormTa.team = new string[5];
                FormTa.MyGame = MyGame;
                // Only roster slots 0 to 4 are named; empty slots leave null entries in team.
                if (MyGame.NBATeams[MyGame.MyTeam].roster[0] != null)
                    FormTa.team[0] = MyGame.NBATeams[MyGame.MyTeam].roster[0].fullName();
                if (MyGame.NBATeams[MyGame.MyTeam].roster[1] != null)
                    FormTa.team[1] = MyGame.NBATeams[MyGame.MyTeam].roster[1].fullName();
                if (MyGame.NBATeams[MyGame.MyTeam].roster[2] != null)
                    FormTa.team[2] = MyGame.NBATeams[MyGame.MyTeam].roster[2].fullName();
                if (MyGame.NBATeams[MyGame.MyTeam].roster[3] != null)
                    FormTa.team[3] = MyGame.NBATeams[MyGame.MyTeam].roster[3].fullName();
                if (MyGame.NBATeams[MyGame.MyTeam].roster[4] != null)
                    FormTa.team[4] = MyGame.NBATeams[MyGame.MyTeam].roster[4].fullName();
                FormTa.freq = MyGame.freq;
                FormTa.tactic = MyGame.tactic;
                FormTa.otobr = MyGame.otobr;
                FormTa.button2.Visible = false;
                FormTa.ShowDialog();
                this.Refresh();
                // Values are copied back after the dialog closes, whether or not they were
                // changed.
                MyGame.freq = FormTa.freq;
                MyGame.tactic = FormTa.tactic;
                MyGame.otobr = FormTa.otobr;
            }
        }

        /// <summary>
        /// Opens the training form of the current game.
        /// </summary>
        private void trainingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            using (FormTraning FormT = new FormTraning(eng))
            {
                FormT.MyGame = MyGame;
                FormT.ShowDialog();
                this.Refresh();
            }
        }


        /// <summary>
        /// Opens the transfer list of the current game.
        /// </summary>
        private void transferkistToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            using (FormTransferList FormT = new FormTransferList(eng))
            {
                FormT.SetIcon(_icon);
                FormT.MyGame = MyGame;
                FormT.ShowDialog();
                this.Refresh();
            }
        }

        private void Loading(object sender, EventArgs e)
        {

        }
        #region Чек-боксы в меню Оптион + Скиппинг
        /// <summary>
        /// As with the other CheckOnClick options, Checked already holds the new state when Click
        /// fires.
        /// </summary>
        private void alltradesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            MyGame.soobschat_ob_obmenah = alltradesToolStripMenuItem.Checked;
            this.Refresh();
        }
        private void editRookiesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            MyGame.editDraft = editRookiesToolStripMenuItem.Checked;
            this.Refresh();
        }
        private void skipGamesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            MyGame.skipGames = skipGamesToolStripMenuItem.Checked;
            this.Refresh();
        }
        #endregion
        /// <summary>
        /// Upcoming draft view; it gets both background images so it can use the one for either
        /// language.
        /// </summary>
        private void draftToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            using (FormRookies FormR = new FormRookies(eng))
            {
                FormR.MyGame = MyGame;
                System.Resources.ResourceManager resourcesForm = new System.Resources.ResourceManager(this.GetType());
                FormR.fon_eng = (System.Drawing.Image)(resourcesForm.GetObject("fon_eng"));
                FormR.fon_rus = (System.Drawing.Image)(resourcesForm.GetObject("fon_rus"));
                FormR.ShowDialog();
                this.Refresh();
            }

        }
        /// <summary>
        /// Live Legends require the manager role and at least one entry in arcade_players.
        /// </summary>
        private void livelegendsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            if (!MyGame.user.manager)
            {
                if (!eng)
                    System.Windows.Forms.MessageBox.Show("Только менеджер имеет доступ к 'Живым Легендам'");
                else
                    System.Windows.Forms.MessageBox.Show("Only the manager has access to 'Live Legends'");
            }
            else if(MyGame.arcade_players.Count <1)
            {
                if (!eng)
                    System.Windows.Forms.MessageBox.Show("Нет доступных Легенд !");
                else
                    System.Windows.Forms.MessageBox.Show("There are no available Legends !");
            }
            else
            {
                using (FormLegend FormL = new FormLegend(eng))
                {
                    FormL.MyGame = MyGame;
                    FormL.ShowDialog();
                    this.Refresh();
                }
            }
        }
        /// <summary>
        /// League editor: passes the embedded "originals" archive and its "schema" to a chooser,
        /// and opens the team editor only if the chooser produced a DataSet.
        /// </summary>
        private void redactorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            FormRedactorChooseSource ChooseS = new FormRedactorChooseSource(eng);
            ChooseS.SetIcon(_icon);
            System.Resources.ResourceManager resourcesFile = new System.Resources.ResourceManager(this.GetType());
            byte[] source = (byte[])resourcesFile.GetObject("originals");
            // The stream wraps the resource bytes; clearing source afterwards drops only the local
            // reference.
            Stream mems = new MemoryStream(source, 0, source.Length);
            TextReader tr = new StringReader(resourcesFile.GetString("schema"));
            ChooseS.trS = tr;
            ChooseS.ums = (MemoryStream)mems;
            source = null;
            ChooseS.ShowDialog();
            this.Refresh();
            // Both streams are disposed after the chooser closes, so the chooser must finish
            // reading them inside ShowDialog.
            if (mems != null) ((IDisposable)(mems)).Dispose();
            if (tr != null) ((IDisposable)(tr)).Dispose();
            if (ChooseS.ds != null)
            {

                using (FormRedactorTeam FormR = new FormRedactorTeam(eng))
                {
                    FormR.SetIcon(_icon);
                    FormR.ds = ChooseS.ds;
                    FormR.ShowDialog();
                    this.Refresh();
                }
            }
            if (ChooseS != null) ((IDisposable)(ChooseS)).Dispose();
        }
        /// <summary>
        /// Saving match comments needs a named, already saved game. Otherwise MyGame.saveGames
        /// stays unchanged, and the options menu resets the box from it next time.
        /// </summary>
        private void allrussiansToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MyGame.gameName == null)
            {
                string str;
                if (!eng)
                    str = "Сначала сохраните игру !";
                else
                    str = "Save your game first !";
                System.Windows.Forms.MessageBox.Show(str);
            }
            else
                MyGame.saveGames = allrussiansToolStripMenuItem.Checked;
        }
        /// <summary>
        /// Opens help.chm from the program's folder with the program the shell associates with it.
        /// </summary>
        private void helpToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(GetRootDirectory() + "\\help.chm");
        }
        private void aboutToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            using (FormAbout_Credits f2 =  new FormAbout_Credits(eng))
            {
                f2.SetIcon(this.Icon);
                f2.ShowDialog();
            }
        }
        #endregion

        #region Окраска
        /// <summary>
        /// Draws the background under the toolbar; with Opaque set in Form1_Load nothing else fills
        /// that area.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int yPos;
            Graphics graph = e.Graphics;
            // For example, the toolbar at y 24 with height 25 gives 49. With a 640×529 client area
            // the image is drawn 640×480 starting at y 49.
            yPos =
                this.toolStrip1.Location.Y +
                this.toolStrip1.Size.Height;
            Rectangle r1 = this.ClientRectangle;
            Rectangle r2 = this.ClientRectangle;
            graph.DrawImage(fon, 0, yPos, r2.Width, r1.Height - yPos);
        }
        #endregion

        #region Form1_Load
        /// <summary>
        /// Startup: loads the icon, runs the registration check with an optional activation dialog,
        /// then sets up the background, toolbar images, window state, shared drop-down items and
        /// toolbar click handlers, and ends with Proverki.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(this.GetType());
            _icon = (System.Drawing.Icon)(resources.GetObject("icon"));
            Icon = _icon;
            // Default state. proverochkanah, called just below, switches it to Maximized when
            // config.cnf says so.
            fws = FormWindowState.Normal;
                // Unregistered copies get an offer to activate. The exception thrown at the end of
                // that branch is swallowed by the empty catch, so the rest of Load runs either
                // way.
                try
                {
                    //check if demo
                    if (!proverochkanah())
                    {
                        DialogResult dr;
                        string mess;
                        if (!eng)
                            mess = "\tВаша версия продукта не зарегистрирована.\r\nХотите зарегистрироваться сейчас и убрать все ограничения ?";
                        else
                            mess = "           Your version of the product is incomplete.\r\nWould you like to register it now to get the full version ?";
                        dr = MessageBox.Show(mess, "True Basketball Manager 2011", MessageBoxButtons.YesNo);
                        if (dr == DialogResult.Yes)
                        {
                            using (FormBrowser f1 = new FormBrowser(eng))
                            {
                                f1.SetIcon(Icon);
                                f1.FirstShow();
                                f1.ShowDialog();
                                if (f1.click)
                                {
                                    // Unparsable text leaves 0. Either number below 100000 is
                                    // rejected before any further check.
                                    long val1 = 0;
                                    long val2 = 0;
                                    long.TryParse(f1.textBox_key1.Text, out val1);
                                    long.TryParse(f1.textBox2.Text, out val2);
                                    if (val1 < 100000 || val2 < 100000)
                                    {
                                        string messw;
                                        if (eng)
                                            messw = "Your key is wrong !";
                                        else
                                            messw = "Ключ отклонён !";
                                        MessageBox.Show(messw);
                                    }
                                    else
                                    {
                                        // Builds the check array from the first 24 characters of
                                        // GetStatistic(), "-" and GetRes(), skipping dashes. That
                                        // string must be at least 24 characters long, with no more
                                        // than 20 of them other than '-'.
                                        string input;
                                        int diskSerialnum;
                                        int[] output = new int[20];
                                        input = CMyDoc.GetStatistic() + "-" + GetRes();
                                        diskSerialnum = 0;
                                        for (int i = 0; i < 24; i++)
                                        {
                                            if (input[i] != '-')
                                            {
                                                output[diskSerialnum] = (byte)input[i];
                                                diskSerialnum++;
                                            }
                                        }
                                        // Both Module1 checks must pass, and callmyname must write
                                        // config.cnf, before activation is reported.
                                        if (Module1.calc2(output, val2) && Module1.calc1(output, val1))
                                        {
                                            if (callmyname(val1, val2))
                                            {
                                                // Marks the activation so Form1_FormClosing does not
                                                // overwrite the new config.cnf, then asks for a
                                                // restart.
                                                _val1 = 9999999;
                                                MessageBox.Show("Successful activation! Please, restart the application.");
                                                Application.Exit();
                                            }
                                        }
                                        else
                                        {
                                            string mess2;
                                            if (eng)
                                                mess2 = "Your key is wrong !";
                                            else
                                                mess2 = "Ключ отклонён !";
                                            MessageBox.Show(mess2);
                                        }
                                    }
                                }
                            }
                        }
                        string messss;
                        if (!eng)
                            messss = "Ограничение бесплатной версии";
                        else
                            messss = "Limitation of the free version";
                        // Caught immediately by the empty catch below; the message is never shown.
                        Exception exp = new Exception(messss);
                        throw exp;
                    }
                }
                catch (Exception)
                {
                }
                
            #region Картинки и стили
            fon = (System.Drawing.Image)(resources.GetObject("main"));
            // Opaque skips background erasing before OnPaint, ResizeRedraw repaints on every
            // resize, and double buffering avoids flicker.
            SetStyle(ControlStyles.Opaque | ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            #endregion

            this.toolStripButton_mail.Image = (System.Drawing.Image)(resources.GetObject("menu_mail"));
            this.toolStripButton_season.Image = (System.Drawing.Image)(resources.GetObject("menu_season"));
            this.toolStripButton_playoff.Image = (System.Drawing.Image)(resources.GetObject("menu_playoff"));
            this.toolStripButton_team.Image = (System.Drawing.Image)(resources.GetObject("menu_team"));
            this.toolStripDropDownButton_pres.Image = (System.Drawing.Image)(resources.GetObject("menu_pres"));
            this.toolStripDropDownButton_man.Image = (System.Drawing.Image)(resources.GetObject("menu_man"));
            this.toolStripDropDownButton_coach.Image = (System.Drawing.Image)(resources.GetObject("menu_coach"));
            // Applies the state read from config.cnf; this is where a saved maximized window takes
            // effect.
            this.WindowState = fws;
            pres = new ToolStripItem[2] {financesToolStripMenuItem,
                                         personalToolStripMenuItem};

            man = new ToolStripItem[3] {transferkistToolStripMenuItem,
                                        signToolStripMenuItem,
                                        draftToolStripMenuItem};

            coach = new ToolStripItem[2] {tacticsToolStripMenuItem,
                                          trainingsToolStripMenuItem};

            #region Initialize DropDowns
            // The shared items start on the toolbar buttons; opening the My club menu moves them
            // there and closing it moves them back.
            this.toolStripDropDownButton_pres.DropDownItems.AddRange(pres);
            this.toolStripDropDownButton_man.DropDownItems.AddRange(man);
            this.toolStripDropDownButton_coach.DropDownItems.AddRange(coach);
            #endregion
            #region Buttons' click events
            // Toolbar buttons reuse the menu handlers, so they behave exactly like the matching
            // menu items.
            toolStripButton_team.Click += new System.EventHandler(rosterToolStripMenuItem_Click);
            toolStripButton_season.Click += new System.EventHandler(seasonToolStripMenuItem_Click);
            toolStripButton_playoff.Click += new System.EventHandler(Playoff);
            toolStripButton_mail.Click += new System.EventHandler(mymailToolStripMenuItem_Click);
            #endregion
            Proverki();
        }
        #endregion

        #region Русский в опциях
        /// <summary>
        /// Syncs the option check marks from the current game each time the menu opens; with no
        /// game, Options is disabled and this returns early.
        /// </summary>
        private void optionsToolStripMenuItem1_DropDownOpening(object sender, EventArgs e)
        {
            this.Refresh();
            if (!optionsToolStripMenuItem1.Enabled)
                return;
            if (MyGame.russian)
                this.russianToolStripMenuItem.Checked = true;
            else
                this.russianToolStripMenuItem.Checked = false;


            allrussiansToolStripMenuItem.Checked = MyGame.saveGames;
            if (MyGame.soobschat_ob_obmenah)
                alltradesToolStripMenuItem.Checked = true;
            else
                alltradesToolStripMenuItem.Checked = false;
            editRookiesToolStripMenuItem.Checked = MyGame.editDraft;
            skipGamesToolStripMenuItem.Checked = MyGame.skipGames;
            this.Refresh();
        }
        #endregion

        /// <summary>
        /// Attaches images from this form's resources to MyGame: the 24 logo table, team logos for
        /// slots 30 and up, four special team slots, and the award and UI pictures.
        /// </summary>
        private void LoadData(System.Resources.ResourceManager rm)
        {
            MyGame.icon = _icon;
            // Table index 0 to 23 holds "logo_1" to "logo_24"; expansion teams refer to it through
            // lodo_ind.
            MyGame.logos = new Image[24];
            MyGame.logos[0] = (System.Drawing.Image)(rm.GetObject("logo_1"));
            MyGame.logos[1] = (System.Drawing.Image)(rm.GetObject("logo_2"));
            MyGame.logos[2] = (System.Drawing.Image)(rm.GetObject("logo_3"));
            MyGame.logos[3] = (System.Drawing.Image)(rm.GetObject("logo_4"));
            MyGame.logos[4] = (System.Drawing.Image)(rm.GetObject("logo_5"));
            MyGame.logos[5] = (System.Drawing.Image)(rm.GetObject("logo_6"));
            MyGame.logos[6] = (System.Drawing.Image)(rm.GetObject("logo_7"));
            MyGame.logos[7] = (System.Drawing.Image)(rm.GetObject("logo_8"));
            MyGame.logos[8] = (System.Drawing.Image)(rm.GetObject("logo_9"));
            MyGame.logos[9] = (System.Drawing.Image)(rm.GetObject("logo_10"));
            MyGame.logos[10] = (System.Drawing.Image)(rm.GetObject("logo_11"));
            MyGame.logos[11] = (System.Drawing.Image)(rm.GetObject("logo_12"));
            MyGame.logos[12] = (System.Drawing.Image)(rm.GetObject("logo_13"));
            MyGame.logos[13] = (System.Drawing.Image)(rm.GetObject("logo_14"));
            MyGame.logos[14] = (System.Drawing.Image)(rm.GetObject("logo_15"));
            MyGame.logos[15] = (System.Drawing.Image)(rm.GetObject("logo_16"));
            MyGame.logos[16] = (System.Drawing.Image)(rm.GetObject("logo_17"));
            MyGame.logos[17] = (System.Drawing.Image)(rm.GetObject("logo_18"));
            MyGame.logos[18] = (System.Drawing.Image)(rm.GetObject("logo_19"));
            MyGame.logos[19] = (System.Drawing.Image)(rm.GetObject("logo_20"));
            MyGame.logos[20] = (System.Drawing.Image)(rm.GetObject("logo_21"));
            MyGame.logos[21] = (System.Drawing.Image)(rm.GetObject("logo_22"));
            MyGame.logos[22] = (System.Drawing.Image)(rm.GetObject("logo_23"));
            MyGame.logos[23] = (System.Drawing.Image)(rm.GetObject("logo_24"));
            string path_logo = Application.ExecutablePath;
            int i;
            int pos = 0;
            for (i = 0; i < path_logo.Length; i++)
                if (path_logo[i] == Path.DirectorySeparatorChar)
                    pos = i;
            path_logo = path_logo.Remove(pos);
            path_logo += @"\logos\logo_";
            //для вдолбленных команд
            for (i = 30; i < MyGame.kolvo_teams; i++)
            {
                // Teams from slot 30 up get their table logo when lodo_ind is below 100; others
                // keep their current logo.
                CTeam team;
                team = MyGame.NBATeams[i];
                if (team.lodo_ind < 100)
                    team.logo = MyGame.logos[team.lodo_ind];
            }
            //для Ast, Aso, Rok, Sop
            MyGame.NBATeams[42].logo = (System.Drawing.Image)(rm.GetObject("logo_ase"));
            // Slots 42 to 45 get fixed logos, so NBATeams must have at least 46 slots.
            MyGame.NBATeams[43].logo = (System.Drawing.Image)(rm.GetObject("logo_asw"));
            MyGame.NBATeams[44].logo = (System.Drawing.Image)(rm.GetObject("logo_rok"));
            MyGame.NBATeams[45].logo = (System.Drawing.Image)(rm.GetObject("logo_sop"));
            MyGame.logo_empty = (System.Drawing.Image)(rm.GetObject("logo_empty"));
            MyGame.nba_logo = (System.Drawing.Image)(rm.GetObject("logo_nba"));
            MyGame.all_rok1 = (System.Drawing.Image)(rm.GetObject("all_rok1"));
            MyGame.all_rok2 = (System.Drawing.Image)(rm.GetObject("all_rok2"));
            MyGame.def1 = (System.Drawing.Image)(rm.GetObject("def1"));
            MyGame.def2 = (System.Drawing.Image)(rm.GetObject("def2"));
            MyGame.league1 = (System.Drawing.Image)(rm.GetObject("league1"));
            MyGame.league2 = (System.Drawing.Image)(rm.GetObject("league2"));
            MyGame.mvp = (System.Drawing.Image)(rm.GetObject("MVP"));
            MyGame.final_mvp = (System.Drawing.Image)(rm.GetObject("final_mvp"));
            MyGame.bench = (System.Drawing.Image)(rm.GetObject("bench"));
            MyGame.all_s_mvp = (System.Drawing.Image)(rm.GetObject("all_star_mvp"));
            MyGame.rok_mvp = (System.Drawing.Image)(rm.GetObject("rookie_mvp"));
            MyGame.defense = (System.Drawing.Image)(rm.GetObject("defense"));
            MyGame.improved = (System.Drawing.Image)(rm.GetObject("improved"));
            MyGame.champ = (System.Drawing.Image)(rm.GetObject("champ"));
            MyGame.rookie = (System.Drawing.Image)(rm.GetObject("rookie"));
            MyGame.n3point = (System.Drawing.Image)(rm.GetObject("n3point"));
            MyGame.dunk = (System.Drawing.Image)(rm.GetObject("dunk"));
            MyGame.skills_image = (System.Drawing.Image)(rm.GetObject("skills"));
            MyGame.ball = (System.Drawing.Image)(rm.GetObject("ball"));
            MyGame.money_ball = (System.Drawing.Image)(rm.GetObject("moneyball"));
            MyGame.whisle = (System.Drawing.Image)(rm.GetObject("whisle"));
            MyGame.logo_asg = (System.Drawing.Image)(rm.GetObject("logo_asg"));
            MyGame.logo_rch = (System.Drawing.Image)(rm.GetObject("logo_rch"));
            MyGame.logo_3p = (System.Drawing.Image)(rm.GetObject("logo_3p"));
            MyGame.deadline = (System.Drawing.Image)(rm.GetObject("deadline"));
            MyGame.sports = (System.Drawing.Image)(rm.GetObject("sports"));
        }

        /// <summary>
        /// New game from the built-in league: after confirmation it releases the old game, inflates
        /// the embedded archive into a DataSet, initializes a new CMyDoc from it and passes on to
        /// newgameToolStripMenuItem_Click.
        /// </summary>
        private void defaultleagueToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            this.Refresh();
            if (MyGame != null)
            {
                string dialog;
                string caption;
                if (!eng)
                {
                    dialog  = "Текущая игра будет потеряна.\r\n\tПродолжить ?";
                    caption = "Новая игра...";
                }
                else
                {
                    dialog = "    Current game will be lost.\r\n\t  Confirm ?";
                    caption = "New game...";
                }
                DialogResult result = MessageBox.Show(dialog, caption, MessageBoxButtons.YesNo);
                if (result == DialogResult.No)
                    return;
                // Logos of slots 0 to 29 are released, plus slot 30 when more than 30 teams exist;
                // then the user's picture and the game itself.
                if (MyGame.kolvo_teams > 30)
                {
                    if (MyGame.NBATeams[30].logo != null)
                        MyGame.NBATeams[30].logo.Dispose();
                }
                for (int i = 0; i < 30; i++)
                {
                    if (MyGame.NBATeams[i].logo != null)
                        MyGame.NBATeams[i].logo.Dispose();
                }
                if (MyGame.MyFace != null)
                    MyGame.MyFace.Dispose();
                MyGame.Dispose();
            }
            this.Refresh();
            MyGame = new CMyDoc();
            MyGame.eng = eng;
            #region Загрузка составов из архива
            System.Resources.ResourceManager resourceSchema = new System.Resources.ResourceManager(this.GetType());
            TextReader tr = new StringReader(resourceSchema.GetString("schema"));
            byte[] sib;
            sib = (byte[])resourceSchema.GetObject("originals");
            MemoryStream mc = new MemoryStream(sib, 0, sib.Length);
            sib = null;
            // leaveOpen is true so the memory stream survives this first pass, which only counts
            // the inflated size.
            DeflateStream gzi = new DeflateStream(mc, CompressionMode.Decompress, true);
            long g = 100000;
            uint n1 = 1;
            uint n2 = 0;
            sib = new byte[g];
            // Reads in 100000-byte chunks until Read returns 0. For example, 250000 bytes come out
            // as 100000, 100000, 50000 and 0, so n2 is 250000.
            while (n1 != 0)
            {
                n1 = (uint)(gzi.Read(sib, 0, (int)g));
                n2 += (uint)n1;
            }
            if (gzi != null) ((IDisposable)(gzi)).Dispose();
            // Second pass: rewind and inflate again into a buffer of exactly n2 bytes, looping
            // because one Read may return fewer bytes.
            sib = new byte[n2];
            mc.Position = 0;
            gzi = new DeflateStream(mc, CompressionMode.Decompress);
            int got = 0, n;
            while (got < (int)n2 && (n = gzi.Read(sib, got, (int)n2 - got)) > 0)
                got += n;
            MemoryStream mdata;
            mdata = new MemoryStream(sib, 0, (int)n2);
            DataSet ds = new DataSet();
            // The schema from the "schema" resource is loaded first so ReadXml maps the data onto
            // typed tables.
            ds.ReadXmlSchema(tr);
            if (tr != null) ((IDisposable)(tr)).Dispose();
            ds.ReadXml(mdata);
            sib = null;
            if (mdata != null) ((IDisposable)(mdata)).Dispose();
            if (gzi != null) ((IDisposable)(gzi)).Dispose();
            #endregion
            // Initialize runs before the DataSet is disposed; newgameToolStripMenuItem_Click then
            // continues the new game setup.
            MyGame.Initialize(ds);
            newgameToolStripMenuItem_Click();
            if (ds != null) ((IDisposable)(ds)).Dispose();
        }

        /// <summary>
        /// New game from a .rst roster file: same inflate-and-initialize steps as the built-in
        /// league, with the data read from disk.
        /// </summary>
        private void loadfromfileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            if (MyGame != null)
            {
                string dialog;
                string caption;
                if (!eng)
                {
                    dialog = "Текущая игра будет потеряна.\r\n\tПродолжить ?";
                    caption = "Новая игра...";
                }
                else
                {
                    dialog = "    Current game will be lost.\r\n\t  Confirm ?";
                    caption = "New game...";
                }
                DialogResult result = MessageBox.Show(dialog, caption, MessageBoxButtons.YesNo);
                if (result == DialogResult.No)
                    return;
                if (MyGame.kolvo_teams > 30)
                {
                    if (MyGame.NBATeams[30].logo != null)
                        MyGame.NBATeams[30].logo.Dispose();
                }
                for (int i = 0; i < 30; i++)
                {
                    if (MyGame.NBATeams[i].logo != null)
                        MyGame.NBATeams[i].logo.Dispose();
                    
                }
                if(MyGame.MyFace!= null)
                    MyGame.MyFace.Dispose();
                if(MyGame != null)
                    MyGame.Dispose();
            }
            this.Refresh();
            // The old game is already disposed at this point, so cancelling or a failed read below
            // leaves the form with no game.
            MyGame = new CMyDoc();
            MyGame.eng = eng;
            System.Resources.ResourceManager resourceSchema = new System.Resources.ResourceManager(this.GetType());
            TextReader tr = new StringReader(resourceSchema.GetString("schema"));
            OpenFileDialog fd;
           using( fd  = new OpenFileDialog())
           {
                fd.Filter = "Rosters Files (*.rst)|*.rst";
                if (fd.ShowDialog() == DialogResult.OK) //если в окне была нажата кнопка "ОК"
                {
                    this.Refresh();
                    try
                    {
                        // The whole file is read into memory and closed before inflating, using
                        // the same two-pass count-then-read method as the built-in league.
                        FileStream f1 = new FileStream(fd.FileName, FileMode.Open, FileAccess.Read);
                        byte[] b1 = new byte[f1.Length];
                        f1.Read(b1, 0, b1.Length);
                        MemoryStream m1 = new MemoryStream(b1, 0, b1.Length);
                        b1 = null;
                        f1.Close();
                        if (f1 !=null) ((IDisposable)(f1)).Dispose();
                        DeflateStream gz1 = new DeflateStream(m1, CompressionMode.Decompress, true);
                        long l = 100000;
                        uint n1 = 1;
                        uint n2 = 0;
                        b1 = new byte[l];
                        while (n1 != 0)
                        {
                            n1 = (uint)gz1.Read(b1, 0, (int)l);
                            n2 += (uint)n1;
                        }
                        if (gz1 != null) ((IDisposable)(gz1)).Dispose();
                        b1 = new byte[n2];
                        m1.Position = 0;
                        gz1 = new DeflateStream(m1, CompressionMode.Decompress);
                        int got = 0, n;
                        while (got < (int)n2 && (n = gz1.Read(b1, got, (int)n2 - got)) > 0)
                            got += n;
                        MemoryStream m2;
                        m2 = new MemoryStream(b1, 0, (int)n2);
                        DataSet ds = new System.Data.DataSet();
                        ds.ReadXmlSchema(tr);
                        ds.ReadXml(m2);
                        MyGame.Initialize(ds);
                        b1 = null;
                        if (m2 != null) ((IDisposable)(m2)).Dispose();
                        if (gz1 != null) ((IDisposable)(gz1)).Dispose();
                        if (ds != null) ((IDisposable)(ds)).Dispose();
                    }
                    catch (Exception d)
                    {
                        // Any failure while reading or initializing shows the message, discards
                        // the new game and resets the menus to the no-game state.
                        MessageBox.Show(d.Message);
                        if (MyGame != null) ((IDisposable)(MyGame)).Dispose();
                        if (tr != null) ((IDisposable)(tr)).Dispose();
                        MyGame = null;
                        Proverki();
                        return;
                    }
                }
                else //если в окне была нажата кнопка "Cancel", то
                {
                    // Cancel also discards the new, still empty game.
                    if (tr != null) ((IDisposable)(tr)).Dispose();
                   if (MyGame != null) ((IDisposable)(MyGame)).Dispose();
                    MyGame = null;
                    Proverki();
                    return;
                }
                if (tr != null) ((IDisposable)(tr)).Dispose();
                // Reached only after a successful read.
                newgameToolStripMenuItem_Click();
           }
        }

        #region MyCLub
        /// <summary>
        /// Moves the shared president, manager and coach items into the My club submenus while that
        /// menu is open.
        /// </summary>
        private void myCToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            presidentToolStripMenuItem.DropDownItems.AddRange(pres);
            managerToolStripMenuItem.DropDownItems.AddRange(man);
            headCToolStripMenuItem.DropDownItems.AddRange(coach);
        }

        /// <summary>
        /// Gives the shared items back to the toolbar drop-down buttons when the My club menu
        /// closes.
        /// </summary>
        private void myCToolStripMenuItem_DropDownClosed(object sender, EventArgs e)
        {
            toolStripDropDownButton_pres.DropDownItems.AddRange(pres);
            toolStripDropDownButton_man.DropDownItems.AddRange(man);
            toolStripDropDownButton_coach.DropDownItems.AddRange(coach);
        }
        #endregion



        private void hallToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            // A hallFame array of length exactly 2 is treated as an empty hall.
            if (MyGame.hallFame.Length - 2 != 0)
            {
                using (FormFames f11 = new FormFames(eng))
                {
                    f11.MyGame = MyGame;
                    f11.ShowDialog();
                    this.Refresh();
                }
            }
            else
            {
                if (eng)
                    System.Windows.Forms.MessageBox.Show("Hall of Fame is empty !");
                else
                    System.Windows.Forms.MessageBox.Show("Зал Славы пуст !");
            }
        }

        #region Учимся закрываться
        /// <summary>
        /// Exit path: rewrites config.cnf unless an activation just happened, offers to save, then
        /// releases images and removes the temp and fonts folders.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Persists the current window state with the stored key numbers; skipped after
            // activation so the new key file is kept.
            if (_val1 != 9999999)
                callmyname(_val1, _val2);
            this.Refresh();
            if (MyGame != null)
            {
                DialogResult result;
                // Cancel aborts closing. Yes opens the save dialog: a cancelled save asks the
                // question again, a failed save aborts closing, and a successful save continues.
                // No continues without saving.
                while (true)
                {
                    if (!eng)
                        result = MessageBox.Show("Сохранить игру перед выходом ?", "Выход из игры ...", MessageBoxButtons.YesNoCancel);
                    else
                        result = MessageBox.Show("Do you want to save the game before exit ?", "Closing ...", MessageBoxButtons.YesNoCancel);
                    if (result == DialogResult.Cancel)
                    {
                        e.Cancel = true;
                        return;
                    }
                    if (result == DialogResult.Yes)
                    {
                        using (FormSave FormS = new FormSave(eng))
                        {
                            FormS.Icon = _icon;
                            FormS.Owner = this;
                            FormS.FormSave_Load(true, MyGame);
                            FormS.ShowDialog();
                            this.Refresh();
                            if (FormS.dr != DialogResult.Cancel)
                            {
                                if (!FormS.ok)
                                {
                                    e.Cancel = true;
                                    return;
                                }
                                break;
                            }
                        }
                    }
                    else break;
                }
            }
            // Releases the user's picture and the logos of slots 0 to 30 before the process ends.
            if (MyGame != null)
            {
                if (MyGame.MyFace != null)
                    MyGame.MyFace.Dispose();
                for (int i = 0; i < 30; i++)
                {
                    if (MyGame.NBATeams[i].logo != null)
                        MyGame.NBATeams[i].logo.Dispose();
                }
                if (MyGame.NBATeams[30] != null)
                   if (MyGame.NBATeams[30].logo != null) ((IDisposable)(MyGame.NBATeams[30].logo)).Dispose();
            }
            // Removes the loaded game's temp folder if it exists.
            if (saveDir != null && System.IO.Directory.Exists(saveDir + "\\temp"))
                System.IO.Directory.Delete(saveDir + "\\temp", true);
            try
            {
                // Deletes the extracted fonts; any error is ignored so closing is never blocked.
                System.IO.Directory.Delete(GetRootDirectory() + "\\fonts", true);
            }
            catch(Exception)
            {
            }
        }
        #endregion

        #region Получить контаминацию
        /// <summary>
        /// Returns the executable's folder without a trailing separator; for example
        /// "C:\Games\TBM\tbm.exe" gives "C:\Games\TBM".
        /// </summary>
        private string GetRootDirectory()
        {
            int index;

            string root_directory = Application.ExecutablePath;
            // Scans backwards to the last separator, then cuts the string there.
            for (index = root_directory.Length - 1; root_directory[index] != Path.DirectorySeparatorChar; index--)
                ;
            root_directory = root_directory.Remove(index);
            return root_directory;
        }
        /// <summary>
        /// Writes three embedded fonts as font0, font1 and font2 into a hidden "fonts" folder next
        /// to the executable and registers each with the shared CMyDoc.pfc collection. Any error is
        /// only shown in a message box.
        /// </summary>
        private void AddFonts()
        {
            CMyDoc.pfc = new FontSet();
            System.Resources.ResourceManager f1 = new System.Resources.ResourceManager(this.GetType());
            string path = GetRootDirectory();
            try
            {
                // CreateDirectory does nothing if the folder already exists; the file streams
                // below overwrite earlier copies with FileMode.Create.
                System.IO.Directory.CreateDirectory(path + "\\fonts");
                System.IO.File.SetAttributes(path + "\\fonts", System.IO.FileAttributes.Hidden);
                byte[] balls;
                // Each resource is written and its stream closed before AddFontFile reads the file
                // back from disk.
                balls = (byte[])f1.GetObject("refsan");
                FileStream fs = new FileStream(path + "\\fonts\\font0", FileMode.Create);
                fs.Write(balls, 0, balls.Length);
                balls = null;
                fs.Close();
                if (fs != null) ((IDisposable)(fs)).Dispose();
                CMyDoc.pfc.AddFontFile(path + "\\fonts\\font0");
                balls = (byte[])f1.GetObject("nina");
                fs = new FileStream(path + "\\fonts\\font1", FileMode.Create);
                fs.Write(balls, 0, balls.Length);
                balls = null;
                fs.Close();
                if (fs != null) ((IDisposable)(fs)).Dispose();
                CMyDoc.pfc.AddFontFile(path + "\\fonts\\font1");
                balls = (byte[])f1.GetObject("lucida");
                fs = new FileStream(path + "\\fonts\\font2", FileMode.Create);
                fs.Write(balls, 0, balls.Length);
                balls = null;
                fs.Close();
                if (fs != null) ((IDisposable)(fs)).Dispose();
                CMyDoc.pfc.AddFontFile(path + "\\fonts\\font2");
            }
            catch (Exception a)
            {
                MessageBox.Show(a.Message);
            }
        }
        #endregion

        #region Проверка наличия настроек FILESTREAM

        /// <summary>
        /// Reads config.cnf and reports whether the stored key numbers pass both Module1 checks. It
        /// also sets fws from the saved window flag and stores the numbers in _val1 and _val2. A
        /// missing or unreadable file gives false.
        /// </summary>
        public bool proverochkanah()
        {
            int kv;
            FileStream fs;
            string path = GetRootDirectory() + "\\temp";
            try
            {
                // The file holds a Deflate-compressed block; like the roster archives, it is
                // inflated twice, first to find its size, in 100-byte steps.
                fs = new FileStream(GetRootDirectory() + "\\config.cnf", FileMode.Open);
                DeflateStream gz1 = new DeflateStream(fs, CompressionMode.Decompress);
                byte[] temp;
                int l = 100;
                temp = new byte[100];
                uint n1 = 1;
                uint n2 = 0;
                int pos;
                while (n1 != 0)
                {
                    n1 = (uint)gz1.Read(temp, 0, l);
                    n2 += (uint)n1;
                }
                if (gz1 != null) ((IDisposable)(gz1)).Dispose();
                temp = new byte[n2];
                fs = new FileStream(GetRootDirectory() + "\\config.cnf", FileMode.Open);
                gz1 = new DeflateStream(fs, CompressionMode.Decompress);
                // The second pass reads the n2 bytes with a single Read call.
                gz1.Read(temp, 0, (int)n2);
                if (fs != null) ((IDisposable)(fs)).Dispose();
                if (gz1 != null) ((IDisposable)(gz1)).Dispose();

                // Layout written by callmyname: byte 0 is the maximized flag, bytes 1 to 8 the
                // first number, bytes 9 to 16 the second.
                pos = 0;
                if (Convert.ToBoolean(temp[pos]))
                    fws = FormWindowState.Maximized;
                pos += 1;
                long val1;
                long val2;
                val1 = (int)BitConverter.ToInt64(temp, pos);
                pos += 8;
                val2 = (int)BitConverter.ToInt64(temp, pos);
                temp = null;
                string input;
                int diskSerialnum;
                int[] output = new int[20];
                input = CMyDoc.GetStatistic() + "-" + GetRes();
                diskSerialnum = 0;
                // Same check array as in activation: the first 24 characters of GetStatistic(),
                // "-" and GetRes(), with dashes skipped.
                for (int i = 0; i < 24; i++)
                {
                    if (input[i] != '-')
                    {
                        output[diskSerialnum] = (byte)input[i];
                        diskSerialnum++;
                    }
                }
                // Kept so Form1_FormClosing can write the same numbers back together with the
                // current window state.
                _val1 = val1;
                _val2 = val2;
                // An existing "temp" folder next to the executable is removed if it is empty;
                // errors are ignored.
                if (Directory.Exists(path))
                {
                    try
                    {
                        Directory.Delete(path);
                    }
                    catch (Exception)
                    {
                    }
                }
                if (Module1.calc2(output, val2) && Module1.calc1(output, val1))
                    kv = 1;
                else
                    kv = 0;
            }
            catch (Exception)
            {
                // On failure, an existing temp folder suppresses the message and is removed.
                // Otherwise the message appears once, since m_bIsShowed2 is then set.
                if (Directory.Exists(path))
                {
                    m_bIsShowed2 = true;
                    try
                    {
                        Directory.Delete(path);
                    }
                    catch(Exception)
                    {
                    }
                }
                if (!m_bIsShowed2)
                {
                    MessageBox.Show("The configuration file has been corrupted. If you have already registered,\r\n" +
                                    "   please, enter the received licence key again in the \"Activation\" menu.");
                }
                m_bIsShowed2 = true;
                return false;
            }
            return kv != 0;
        }
        #endregion

        #region Добыча ресурсов
        /// <summary>
        /// Derives a four-character string: it decrypts the "ambas" resource with Rijndael, taking
        /// the key and IV as the UTF-16 bytes of resources "key1" and "key2". Characters 16, 17, 18
        /// and 4 of the result are returned in that order.
        /// </summary>
        public string GetRes()
        {
            RijndaelManaged cdc;
            int ch;
            cdc = new RijndaelManaged();
            System.Resources.ResourceManager r1 = new System.Resources.ResourceManager(this.GetType());
            cdc.Key = Encoding.Unicode.GetBytes(r1.GetString("key1"));
            cdc.IV = Encoding.Unicode.GetBytes(r1.GetString("key2"));
            byte[] temp = Encoding.Unicode.GetBytes(r1.GetString("ambas"));
            MemoryStream ms = new MemoryStream(temp);
            byte[] result = new byte[64];
            ICryptoTransform NewDecrypt;
            NewDecrypt = cdc.CreateDecryptor(cdc.Key, cdc.IV);
            // Reads 64 decrypted bytes, which become 32 UTF-16 characters.
            CryptoStream cripStream = new CryptoStream(ms, NewDecrypt, CryptoStreamMode.Read);
            cripStream.Read(result, 0, 64);
            // Zeroes every odd byte from 1 to 63, the high byte of each UTF-16 unit, so every
            // character decoded below is in the range 0 to 255.
            for (ch = 1; ch <= 63; ch++)
                if (ch % 2 != 0)
                    result[ch] = 0;
            string final = Encoding.Unicode.GetString(result);
            result = null;
            cdc.Clear();
            char[] ind = new char[4];
            ind[0] = final[16];
            ind[1] = final[17];
            ind[2] = final[18];
            ind[3] = final[4];
            string input;
            input = new string(ind);
            return input;
        }

        #endregion

        /// <summary>
        /// Register menu: same key entry and checks as the startup offer, but after success the
        /// program keeps running until the user restarts it.
        /// </summary>
        private void purchaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (FormBrowser f1 = new FormBrowser(eng))
            {
                f1.SetIcon(Icon);
                f1.ShowDialog();
                if (!f1.click)
                    return;

                long val1 = 0;
                long val2 = 0;
                long.TryParse(f1.textBox_key1.Text, out val1);
                long.TryParse(f1.textBox2.Text, out val2);
                // Empty or non-numeric fields parse to 0 and are rejected here together with any
                // value under 100000.
                if (val1 < 100000 || val2 < 100000)
                {
                    string messw;
                    if (eng)
                        messw = "Your key is wrong !";
                    else
                        messw = "Ключ отклонён !";
                    MessageBox.Show(messw);
                }
                else
                {
                    string input;
                    int diskSerialnum;
                    int[] output = new int[20];
                    input = CMyDoc.GetStatistic() + "-" + GetRes();
                    diskSerialnum = 0;
                    for (int i = 0; i < 24; i++)
                    {
                        if (input[i] != '-')
                        {
                            output[diskSerialnum] = (byte)input[i];
                            diskSerialnum++;
                        }
                    }
                    if (Module1.calc2(output, val2) && Module1.calc1(output, val1))
                    {
                        // config.cnf is written only after both checks pass; _val1 then stops the
                        // closing handler from overwriting it.
                        if (callmyname(val1, val2))
                        {
                            _val1 = 9999999;
                            MessageBox.Show("Successful activation! Please, restart the application.");
                        }
                    }
                    else
                    {
                        string mess2;
                        if (eng)
                            mess2 = "Your key is wrong !";
                        else
                            mess2 = "Ключ отклонён !";
                        MessageBox.Show(mess2);
                    }
                }
            }
        }

        /// <summary>
        /// Writes config.cnf as a Deflate-compressed 17-byte block: the maximized flag, then val1
        /// and val2 as 8 bytes each. Returns true on success and false after showing any error.
        /// </summary>
        public bool callmyname(long val1, long val2)
        {
            int dida;
            try
            {
                FileStream f1 = new FileStream(GetRootDirectory() + "\\config.cnf", FileMode.Create);
                DeflateStream gz1 = new DeflateStream(f1, CompressionMode.Compress);
                byte[] ar = new byte[1 + 16];
                dida = 1;
                byte cyk;
                if (WindowState == FormWindowState.Maximized)
                    cyk = 1;
                else
                    cyk = 0;
                // GetBytes on a bool gives a single byte, 1 or 0, which fills byte 0.
                byte[] balls = BitConverter.GetBytes(cyk != 0);
                ar[0] = balls[0];
                balls = BitConverter.GetBytes(val1);
                // Bytes 1 to 8 take val1 and bytes 9 to 16 take val2, in BitConverter order, which
                // proverochkanah reads back with ToInt64 at offsets 1 and 9.
                for (int i = dida; i < dida + 8; i++)
                    ar[i] = balls[i - 1];
                dida += 8;
                balls = BitConverter.GetBytes(val2);
                for (int i = dida; i < dida + 8; i++)
                    ar[i] = balls[i - 9];
                gz1.Write(ar, 0, 1 + 16);
                ar = null;
                // Disposing the DeflateStream flushes the compressed data and also closes the file
                // stream it wraps.
                if (gz1 != null) ((IDisposable)(gz1)).Dispose();
                return true;
            }
            catch (Exception a)
            {
                MessageBox.Show(a.Message);
            }
            return false;
        }
    }
}
