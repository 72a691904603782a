using System;
using System.Drawing;
using System.Windows.Forms;

namespace TBM2010
{
    public partial class Form1
    {
        /// <summary>
        /// Start of a new game after MyGame.Initialize: the user's new club and posts (FormNewClub),
        /// the first season's staff and prospects, the pre-season free-agent window, then the
        /// schedule, as a new season ends (startseasonToolStripMenuItem_Click).
        /// </summary>
        private void newgameToolStripMenuItem_Click()
        {
            // The club dialog comes first; everything after it needs the club and posts it sets.
            using (FormNewClub fn = new FormNewClub(eng))
            {
                fn.SetIcon(_icon);
                if (fn.ShowDialog() != DialogResult.OK)
                {
                    // Cancel drops the game made by MyGame.Initialize and clears both references
                    // to it, so Proverki then runs with no game loaded.
                    MyGame.Dispose();
                    MyGame = null;
                    CMyDoc.MyGame = null;
                    Proverki();
                    return;
                }
                NewGame(fn);
            }
            // the club is staffed and signs its players in the pre-season free-agent window, as
            // a new season does
            using (FormFA FormFA = new FormFA(eng))
            {
                FormFA.pres = true;
                FormFA.MyGame = MyGame;
                // The window lasts this many days; the loop below counts it down to 0.
                FormFA.days = 31;
                // A manager signs free agents. A president who is not also the manager only hires
                // staff.
                if (MyGame.user.manager)
                    FormFA.Load_FA();
                if (MyGame.user.president && (!MyGame.user.manager))
                    FormFA.Load_Perc();
                // With neither post, the window runs hidden: both pools are filled and every day
                // is simulated.
                if (MyGame.user.president || MyGame.user.manager)
                    FormFA.ShowDialog();
                else
                {
                    FormFA.Zapolnit_FA();
                    FormFA.Zapolnit_Perc();
                    FormFA.Loading();
                    // SimulateDay has to lower days, or this loop never ends.
                    while (FormFA.days > 0)
                        FormFA.SimulateDay(true);
                    FormFA.Exit();
                }
            }
            NewGameSchedule();
        }

        /// <summary>
        /// The new game as FormNewClub's OK set it up.
        /// </summary>
        public void NewGame(FormNewClub fn)
        {
            MyGame.arcade = fn.check_arcade.Checked;
            MyGame.uvoln = fn.checkBox_uvoln.Checked;
            MyGame.rashir = fn.checkBox_rassir.Checked;
            #region Новый клуб
            // The new club takes the next free slot, so NBATeams must already have room for index
            // t.
            int t = MyGame.kolvo_teams;
            CTeam team = new CTeam();
            MyGame.NBATeams[t] = team;
            team.city = fn.textBox_city.Text;
            team.name = fn.textBox_team.Text;
            team.abbr = fn.textBox_abbr.Text;
            if (fn.radio_atlantic.Checked) team.division = "Atlantic";
            else if (fn.radio_central.Checked) team.division = "Central";
            else if (fn.radio_se.Checked) team.division = "Southeast";
            else if (fn.radio_pacif.Checked) team.division = "Pacific";
            else if (fn.radio_sw.Checked) team.division = "Southwest";
            else team.division = "Northwest";
            team.logo = fn.pictureBox1.Image;
            team.lodo_ind = 100;
            team.unic_num = t;
            team.establish = MyGame.year;
            team.team_stats[0] = new CStats();
            // The club starts last in both rankings: with 30 clubs already, t = 30 and it is 31st.
            team.place = (short)(t + 1);
            team.prestige_place = t + 1;
            // limit is in millions: 58.5 gives 58,500,000, and the cast drops any fraction of a
            // unit.
            team.budget_pl = (int)(MyGame.limit * 1000000);
            team.budget = team.budget_pl;
            // Rounds 1 and 2 for each of the three drafts after first, six picks in all.
            for (int round = 1; round < 3; round++)
                for (int y = MyGame.first + 1; y < MyGame.first + 4; y++)
                {
                    DraftPick d = new DraftPick();
                    d.round = (short)round;
                    d.year = y;
                    d.team = (short)t;
                    // Gives e.g. "1st pick <name> in draft <year>", or "1-й выбор <name> в
                    // <year>-м" in Russian.
                    d.str = d.round + (eng ? (round == 1 ? "st pick " : "nd pick ") : "-й выбор ") + team.name + (eng ? " in draft " : " в ") + d.year + (eng ? "" : "-м");
                    team.AddDraftPick(d);
                }
            // The count rises only once the club is filled in. rookies then holds three per club
            // (31 clubs, 93 slots), and its existing entries stay.
            MyGame.kolvo_teams = t + 1;
            Array.Resize(ref MyGame.rookies, MyGame.kolvo_teams * 3);
            MyGame.awards[0].kolvo_teams = MyGame.kolvo_teams;
            MyGame.created_team = true;
            #endregion
            #region Должности пользователя
            CPersonal user = MyGame.user;
            // Each chained assignment sets the club's post flag and the user's to the same
            // checkbox.
            team.president = user.president = fn.checkBox_president.Checked;
            team.manager = user.manager = fn.checkBox_manager.Checked;
            team.headCoach = user.headCoach = fn.checkBox_headCoach.Checked;
            if (user.president) team.bot_president = user;
            if (user.manager) team.bot_manager = user;
            if (user.headCoach) team.bot_headCoach = user;
            user.gen_vse(user.president, user.manager, user.headCoach);
            user.myTeam = MyGame.MyTeam = t;
            user.years = MyGame.contr_years;
            #endregion
            if (MyGame.rashir)
                for (int i = 0; i < MyGame.rash.Length; i++)
                    MyGame.rash[i] = MyGame.first + 2 * (i + 1);
            MyGame.MyFace = new Bitmap(70, 70);
            LoadData(new System.Resources.ResourceManager(this.GetType()));
            FormWait fw = new FormWait();
            fw.MyGame = MyGame;
            fw.pictureBox1.Image = wait_picture();
            if (!eng)
                fw.label1.Text = "Формирование персонала клубов ...";
            else
                fw.label1.Text = "Creating clubs' staff ...";
            // The staff are built in New_Game when the dialog activates; ShowDialog returns once
            // it closes.
            fw.Activated += new System.EventHandler(fw.New_Game);
            fw.ShowDialog();
            fw.Dispose();
            // the free staff pool, as a new season fills it (FormWait.Tickaet2): a candidate per
            // rookie slot, presidents left out
            for (int i = 0; i < MyGame.rookies.Length; i++)
            {
                CPersonal n = new CPersonal();
                n.gen_vse(1);
                if (n.president == false)
                    MyGame.add_to_FPerc(n);
            }
            MyGame.Standings();
            fw = new FormWait();
            fw.MyGame = MyGame;
            // Runs straight away, with no dialog shown.
            fw.New_Game3();
            fw.Dispose();
            // Both pools are sorted only after every addition above.
            MyGame.Sort_Perc();
            MyGame.Sort_FA();
        }

        /// <summary>
        /// The first season's schedule, after the pre-season free-agent window.
        /// </summary>
        public void NewGameSchedule()
        {
            FormWait fw = new FormWait();
            fw.MyGame = MyGame;
            fw.pictureBox1.Image = wait_picture();
            if (!eng)
                fw.label1.Text = "Составление расписания ...";
            else
                fw.label1.Text = "Generating schedule ...";
            // The schedule is built in GenShadule once the dialog activates.
            fw.Activated += new System.EventHandler(fw.GenShadule);
            fw.ShowDialog();
            fw.Dispose();
            MyGame.Sort_Perc();
            MyGame.Sort_FA();
            for (int i = 0; i < MyGame.kolvo_teams; i++)
            {
                MyGame.NBATeams[i].reorder();
                // Clubs without the headCoach flag hold their training here.
                if (!MyGame.NBATeams[i].headCoach)
                    MyGame.NBATeams[i].ProvestiTrenerovki();
            }
            Proverki();
        }
    }
}
