/*
 * Shows either the free-agent players or the free staff in dataGridView1 and completes that market
 * when the form closes. Zapolnit_FA and Zapolnit_Perc each fill the grid, a vacancy label and a
 * money label from the shared MyGame state. They also load the first entry's terms into the offer
 * controls. The two radio-button handlers clear the grid, call one of these fill methods, and set
 * linkLabel1 to offer or dismiss. button1 closes the form only when Exit returns 1. Exit checks
 * that the roster and staff are complete, runs the remaining days, moves every entry with
 * avaliable false to its bestPr_team, and gives every team any missing bot staff.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace TBM2010
{
    public partial class FormFA : Form
    {
        /// <summary>
        /// The two branches do the same steps, Russian when eng is false and English otherwise.
        /// freeAgents is read up to its first null entry. The grid gets Length - 1 rows, so agents
        /// fill the top rows and any rows after the first null stay empty.
        /// </summary>
        public void Zapolnit_FA()
        {
            if (!eng)
            {
                comboBox1.Enabled = true;
                numericUpDown3.Enabled = true;
                // A user who is not a manager gets the offer link disabled here. Nothing in this
                // method enables it again.
                if (MyGame.user.manager == false)
                {
                    linkLabel1.Enabled = false;
                }
                dataGridView1.RowCount = MyGame.freeAgents.Length - 1;
                string stroka1 = "";               
                // Starts from the team's free roster spots. Each agent already held for the user's
                // team (avaliable false, bestPr_team equal to myTeam) takes one spot away below.
                int vacFreeSpace = MyGame.NBATeams[MyGame.user.myTeam].FreeSpace();
                for (int i = 0; MyGame.freeAgents[i] != null; i++)
                {
                    dataGridView1[0, i].Value = "Инфо...";
                    // Player_want recomputes this agent's want_* fields from the user's team
                    // prestige_place. It has to run before the day-based limits below and before
                    // the grid text that reads those fields.
                    MyGame.freeAgents[i].Player_want(true, MyGame.NBATeams[MyGame.user.myTeam].prestige_place,eng);
                    // After day 0, an agent asking more than 1 is capped at 0.99 and marked
                    // valuable. If Overall is above 69 the term drops to 1 year, otherwise it
                    // shrinks by one year but not below 1. Example: wage 1.4, years 3, Overall 65
                    // becomes 0.99 for 2 years; the same agent with Overall 72 becomes 0.99 for 1
                    // year.
                    if (MyGame.cur_day > 0 && MyGame.freeAgents[i].want_wage > 1)
                    {
                        MyGame.freeAgents[i].valuable = true;
                        MyGame.freeAgents[i].want_wage = 0.99;
                        if (MyGame.freeAgents[i].Overall() > 69)
                        {
                            MyGame.freeAgents[i].want_years = 1;
                        }
                        else
                        {
                            if (MyGame.freeAgents[i].want_years > 1)
                            {
                                MyGame.freeAgents[i].want_years--;
                            }
                        }
                    }
                    dataGridView1[1, i].Value = MyGame.freeAgents[i].position();
                    dataGridView1[2, i].Value = MyGame.freeAgents[i].shortName() +
                    " (" + MyGame.freeAgents[i].Overall() + ")";
                    // stroka1 is declared outside the loop. A want_role other than 0 or 1 keeps
                    // the suffix left by the previous row, which is empty for the first row.
                    if (MyGame.freeAgents[i].want_role == 0)
                    {
                        stroka1 = " старт";
                    }
                    else if (MyGame.freeAgents[i].want_role == 1)
                    {
                        stroka1 = " запас";
                    }
                    // On day 0 this column shows Player_want_str without its first 20 characters,
                    // followed by the role suffix. From day 1 the block below overwrites it.
                    dataGridView1[3, i].Value = MyGame.freeAgents[i].Player_want_str.Remove(0, 20) + stroka1;

                    // The column becomes wage*years plus the yearly percent. The year word follows
                    // Russian plural forms: "год" for 1, "лет" for 5 to 7, and "года" for every
                    // other value. Example: wage 0.99, years 2, percent 5, role 1 gives "0.99*2
                    // года (5% в год) запас".
                    if (MyGame.cur_day > 0)
                    {
                        string stroka = " года (";
                        // The double wage is converted to Decimal so that rounding to 2 places
                        // gives exact text for the grid.
                        Decimal Decprom = new Decimal(MyGame.freeAgents[i].want_wage);
                        if (MyGame.freeAgents[i].want_years == 5 || MyGame.freeAgents[i].want_years == 6 || MyGame.freeAgents[i].want_years == 7)
                        {
                            stroka = " лет (";
                        }
                        else
                        {
                            if (MyGame.freeAgents[i].want_years == 1)
                            {
                                stroka = " год (";
                            }
                        }
                        string stroka2 = Decimal.Round(Decprom, 2) + "*" + MyGame.freeAgents[i].want_years + stroka +
                            MyGame.freeAgents[i].want_percent + "% в год)";
                        dataGridView1[3, i].Value = stroka2 + stroka1;
                    }

                    // Agents with avaliable false are the ones Exit later moves to bestPr_team.
                    // Their team goes in column 5 and column 4 is cleared. Available agents show
                    // bestPr_team in column 4, except that a value of 50 leaves it blank.
                    if (!MyGame.freeAgents[i].avaliable)
                    {
                        dataGridView1[5, i].Value = MyGame.NBATeams[MyGame.freeAgents[i].bestPr_team].abbr;
                        dataGridView1[4, i].Value = "";
                    }
                    else
                    {
                        if (MyGame.freeAgents[i].bestPr_team != 50)
                        {
                            dataGridView1[4, i].Value = MyGame.NBATeams[MyGame.freeAgents[i].bestPr_team].abbr;
                        }
                        else
                        {
                            dataGridView1[4, i].Value = "";
                        }
                    }

                    if (MyGame.freeAgents[i].avaliable == false && MyGame.freeAgents[i].bestPr_team == MyGame.user.myTeam)
                    {
                        vacFreeSpace--;
                    }
                }
                // Only the first agent's terms are loaded into the wage, years, percent and role
                // controls. label2 gets the matching year word, using the same plural rule as the
                // grid.
                if (MyGame.freeAgents[0] != null)
                {
                    Decimal srok = (Decimal)MyGame.freeAgents[0].want_wage;
                    numericUpDown1.Value = srok;
                    Decimal godi = MyGame.freeAgents[0].want_years; //сколько игрок хочет контракт сроком в годов
                    numericUpDown2.Value = godi;
                    Decimal procent = MyGame.freeAgents[0].want_percent;
                    numericUpDown3.Value = procent;
                    comboBox1.SelectedIndex = MyGame.freeAgents[0].want_role;

                    string slovo = "года,";
                    if (MyGame.freeAgents[0].want_years == 5 || MyGame.freeAgents[0].want_years == 6 || MyGame.freeAgents[0].want_years == 7)
                    {
                        slovo = "лет,";
                    }
                    else
                    {
                        if (MyGame.freeAgents[0].want_years == 1)
                        {
                            slovo = "год,";
                        }
                    }
                    label2.Text = slovo;
                }
                // The label is red only when exactly zero spots remain. Any other count, negative
                // included, shows green.
                label4.Text = "вакансии : " + vacFreeSpace;
                if (vacFreeSpace == 0)
                {
                    label4.ForeColor = Color.Red;
                }
                else
                {
                    label4.ForeColor = Color.Green;
                }

                //пересчитем деньги в бюджете
                double doh = MyGame.NBATeams[MyGame.user.myTeam].Budget_pl() - MyGame.NBATeams[MyGame.user.myTeam].Vse_ContrD();
                // The money left is Budget_pl() minus Vse_ContrD(), minus the bestPr_wage of every
                // agent held for the user's team. Example: 10 - 7 = 3, and one held agent at 1.5
                // leaves 1.5.
                for (int i = 0; MyGame.freeAgents[i] != null; i++)
                {
                    if (!MyGame.freeAgents[i].avaliable && MyGame.freeAgents[i].bestPr_team == MyGame.user.myTeam)
                    {
                        doh = doh - MyGame.freeAgents[i].bestPr_wage;
                    }
                }
                // Converting to Decimal and rounding to 2 places keeps the label from showing long
                // binary fractions of the double.
                Decimal balans = new Decimal(doh);
                balans = Decimal.Round(balans, 2);
                label_bud.Text = "свободные средства в бюджете для игроков : " + balans + " млн.$";
            }
            else
            {
                // English copy of the steps above. Its year word is singular only for 1, and the
                // role suffixes are " start" and " bench".
                comboBox1.Enabled = true;
                numericUpDown3.Enabled = true;
                if (MyGame.user.manager == false)
                {
                    linkLabel1.Enabled = false;
                }
                dataGridView1.RowCount = MyGame.freeAgents.Length - 1;
                string stroka1 = "";                
                int vacFreeSpace = MyGame.NBATeams[MyGame.user.myTeam].FreeSpace();
                for (int i = 0; MyGame.freeAgents[i] != null; i++)
                {
                    dataGridView1[0, i].Value = "Info...";
                    MyGame.freeAgents[i].Player_want(true, MyGame.NBATeams[MyGame.user.myTeam].prestige_place,eng);
                    if (MyGame.cur_day > 0 && MyGame.freeAgents[i].want_wage > 1)
                    {
                        MyGame.freeAgents[i].want_wage = 0.99;
                        MyGame.freeAgents[i].valuable = true;
                        if (MyGame.freeAgents[i].Overall() > 69)
                        {
                            MyGame.freeAgents[i].want_years = 1;
                        }
                        else
                        {
                            if (MyGame.freeAgents[i].want_years > 1)
                            {
                                MyGame.freeAgents[i].want_years--;
                            }
                        }
                    }
                    dataGridView1[1, i].Value = MyGame.freeAgents[i].position();
                    dataGridView1[2, i].Value = MyGame.freeAgents[i].shortName() +
                    " (" + MyGame.freeAgents[i].Overall() + ")";
                    if (MyGame.freeAgents[i].want_role == 0)
                    {
                        stroka1 = " start";
                    }
                    else if (MyGame.freeAgents[i].want_role == 1)
                    {
                        stroka1 = " bench";
                    }
                    // The English Player_want_str loses its first 15 characters, where the Russian
                    // one loses 20.
                    dataGridView1[3, i].Value = MyGame.freeAgents[i].Player_want_str.Remove(0, 15) + stroka1;

                    if (MyGame.cur_day > 0)
                    {
                        string stroka = " years (";
                        Decimal Decprom = new Decimal(MyGame.freeAgents[i].want_wage);
                        // English needs only two forms, so every term except 1 reads "years".
                        if (MyGame.freeAgents[i].want_years == 1)
                        {
                            stroka = " year (";
                        }
                        string stroka2 = Decimal.Round(Decprom, 2) + "*" + MyGame.freeAgents[i].want_years + stroka +
                            MyGame.freeAgents[i].want_percent + "% per year)";
                        dataGridView1[3, i].Value = stroka2 + stroka1;
                    }

                    if (!MyGame.freeAgents[i].avaliable)
                    {
                        dataGridView1[5, i].Value = MyGame.NBATeams[MyGame.freeAgents[i].bestPr_team].abbr;
                        dataGridView1[4, i].Value = "";
                    }
                    else
                    {
                        if (MyGame.freeAgents[i].bestPr_team != 50)
                        {
                            dataGridView1[4, i].Value = MyGame.NBATeams[MyGame.freeAgents[i].bestPr_team].abbr;
                        }
                        else
                        {
                            dataGridView1[4, i].Value = "";
                        }
                    }

                    if (MyGame.freeAgents[i].avaliable == false && MyGame.freeAgents[i].bestPr_team == MyGame.user.myTeam)
                    {
                        vacFreeSpace--;
                    }
                }
                if (MyGame.freeAgents[0] != null)
                {
                    Decimal srok = (Decimal)MyGame.freeAgents[0].want_wage;
                    numericUpDown1.Value = srok;
                    Decimal godi = MyGame.freeAgents[0].want_years; //сколько игрок хочет контракт сроком в годов
                    numericUpDown2.Value = godi;
                    Decimal procent = MyGame.freeAgents[0].want_percent;
                    numericUpDown3.Value = procent;
                    comboBox1.SelectedIndex = MyGame.freeAgents[0].want_role;

                    string slovo = "years,";
                    if (MyGame.freeAgents[0].want_years == 1)
                    {
                        slovo = "year,";
                    }
                    
                    label2.Text = slovo;
                }
                label4.Text = "vacancies : " + vacFreeSpace;
                if (vacFreeSpace == 0)
                {
                    label4.ForeColor = Color.Red;
                }
                else
                {
                    label4.ForeColor = Color.Green;
                }

                //пересчитем деньги в бюджете
                double doh = MyGame.NBATeams[MyGame.user.myTeam].Budget_pl() - MyGame.NBATeams[MyGame.user.myTeam].Vse_ContrD();
                for (int i = 0; MyGame.freeAgents[i] != null; i++)
                {
                    if (!MyGame.freeAgents[i].avaliable && MyGame.freeAgents[i].bestPr_team == MyGame.user.myTeam)
                    {
                        doh = doh - MyGame.freeAgents[i].bestPr_wage;
                    }
                }
                Decimal balans = new Decimal(doh);
                balans = Decimal.Round(balans, 2);
                // The amount is the same sum as in the Russian branch: planned budget minus
                // current contracts, minus the wages of held agents.
                label_bud.Text = "your cap rom is : " + balans + " m $";
            }
        }

        /// <summary>
        /// Fills the grid from freePerconal, read up to its first null, in the same column layout
        /// as Zapolnit_FA. Column 1 holds the speciality and column 3 the yearly wage. comboBox1
        /// and numericUpDown3 are turned off here, and Zapolnit_FA turns them on again. The offer
        /// link is disabled when the user is not president.
        /// </summary>
        public void Zapolnit_Perc()
        {
            // The years control in this view is always set to this fixed 2, whatever the staff
            // member asks for.
            int STAB = 2;
            comboBox1.Enabled = false;
            numericUpDown3.Enabled = false;
            if (MyGame.user.president == false)
            {
                linkLabel1.Enabled = false;
            }
            dataGridView1.RowCount = MyGame.freePerconal.Length - 1;
            string stroka1 = "";
            int vac = MyGame.NBATeams[MyGame.user.myTeam].FreeSpacePers();
            for (int i = 0; MyGame.freePerconal[i] != null; i++)
            {
                // Unlike the player list, the text is reset on each row, so no value carries over
                // from the previous entry.
                stroka1 = "";               
                if (!eng)
                {
                    stroka1 = "Инфо...";
                }
                else
                {
                    stroka1 = "Info...";
                }
                dataGridView1[0, i].Value = stroka1;
                // wageWant() gives the asked yearly wage. It is rounded to 2 places for the text
                // in column 3.
                double doh = MyGame.freePerconal[i].wageWant();
                Decimal balans = new Decimal(doh);
                dataGridView1[1, i].Value = MyGame.freePerconal[i].Specialnost(eng);
                dataGridView1[2, i].Value = MyGame.freePerconal[i].shortName() + " (" + MyGame.freePerconal[i].Overall() + ")";
                if (!eng)
                {
                    balans = Decimal.Round(balans, 2);
                    dataGridView1[3, i].Value = balans + " млн.$ в год";
                }
                else
                {
                    balans = Decimal.Round(balans, 2);
                    dataGridView1[3, i].Value = balans + " m $ per year";
                }
                // A held entry (avaliable false) whose bestPr_team is not 50 goes to column 5.
                // Otherwise a bestPr_team other than 50 goes to column 4. If bestPr_team is 50,
                // column 4 is blank whether or not the entry is held.
                if (!MyGame.freePerconal[i].avaliable && MyGame.freePerconal[i].bestPr_team != 50)
                {
                    dataGridView1[5, i].Value = MyGame.NBATeams[MyGame.freePerconal[i].bestPr_team].abbr;
                    dataGridView1[4, i].Value = "";
                }
                else if (MyGame.freePerconal[i].bestPr_team != 50)
                {
                    dataGridView1[4, i].Value = MyGame.NBATeams[MyGame.freePerconal[i].bestPr_team].abbr;
                }
                else
                {
                    dataGridView1[4, i].Value = "";
                }
                // Held head coaches and managers do not use up a vacancy. Only other staff held
                // for the user's team lower the FreeSpacePers count.
                if (!MyGame.freePerconal[i].avaliable && MyGame.freePerconal[i].bestPr_team == MyGame.user.myTeam &&
                    !MyGame.freePerconal[i].headCoach && !MyGame.freePerconal[i].manager)
                {
                    vac--;
                }
            }
            // Only the wage control is loaded from the first entry. The years control gets STAB
            // below.
            if (MyGame.freePerconal[0] != null)
            {
                Decimal srok = (Decimal)MyGame.freePerconal[0].wageWant();
                numericUpDown1.Value = srok;
            }
            Decimal godi = (Decimal)STAB;
            numericUpDown2.Value = godi;
            if (!eng)
            {
                label4.Text = "вакансии : " + vac;
            }
            else
            {
                label4.Text = "vacancies : " + vac;
            }
            if (vac == 0)
            {
                label4.ForeColor = Color.Red;
            }
            else
            {
                label4.ForeColor = Color.Green;
            }

            // This view shows the club's total Budget(), not the player cap figure that
            // Zapolnit_FA shows.
            double denegiMy = MyGame.NBATeams[MyGame.user.myTeam].Budget();
            Decimal denegiKlub = new Decimal(denegiMy);
            denegiKlub = Decimal.Round(denegiKlub, 2);
            if (!eng)
            {
                label_bud.Text = "общие средства клуба : " + denegiKlub + " млн.$";
            }
            else
            {
                label_bud.Text = "your total money is : " + denegiKlub + " m $";
            }
        }
        /// <summary>
        /// Setting RowCount to 0 first throws away the other list's cell values before the grid is
        /// sized and filled again. The link says dismiss (red) when the first agent's bestPr_team
        /// is MyGame.MyTeam, and offer (blue) otherwise.
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            dataGridView1.RowCount = 0;
            Zapolnit_FA();
            linkLabel1.LinkColor = Color.Blue;
            if (!eng)
            {
                if (MyGame.freeAgents[0].bestPr_team != MyGame.MyTeam)
                {
                    linkLabel1.Text = "предложить";
                    linkLabel1.LinkColor = Color.Blue;
                }
                else
                {
                    linkLabel1.Text = "отказать";
                    linkLabel1.LinkColor = Color.Red;
                }
            }
            else
            {
                if (MyGame.freeAgents[0].bestPr_team != MyGame.MyTeam)
                {
                    linkLabel1.Text = "offer";
                    linkLabel1.LinkColor = Color.Blue;
                }
                else
                {
                    linkLabel1.Text = "dismiss";
                    linkLabel1.LinkColor = Color.Red;
                }
            }
        }

        /// <summary>
        /// Same switch for the staff list: the grid is cleared, refilled by Zapolnit_Perc, and the
        /// link is labelled from freePerconal[0].
        /// </summary>
        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            dataGridView1.RowCount = 0;
            Zapolnit_Perc();
            if (!eng)
            {
                if (MyGame.freePerconal[0].bestPr_team != MyGame.MyTeam)
                {
                    linkLabel1.Text = "предложить";
                    linkLabel1.LinkColor = Color.Blue;
                }
                else
                {
                    linkLabel1.Text = "отказать";
                    linkLabel1.LinkColor = Color.Red;
                }
            }
            else
            {
                if (MyGame.freePerconal[0].bestPr_team != MyGame.MyTeam)
                {
                    linkLabel1.Text = "offer";
                    linkLabel1.LinkColor = Color.Blue;
                }
                else
                {
                    linkLabel1.Text = "dismiss";
                    linkLabel1.LinkColor = Color.Red;
                }
            }
        }

        /// <summary>
        /// Exit returns only 0 or 1. A 0 keeps the form open after a warning or a No answer.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (Exit()==0)
            {
            }
            else
            {
                Close();
            }
        }

        /// <summary>
        /// The whole completion runs only when pres is true. Otherwise only the missing bot staff
        /// are created at the end and 1 is returned. The checks and the confirmation run only while
        /// days are left, and each failure returns 0 before any day is simulated.
        /// </summary>
        public int Exit()
        {
            //состояния
            //0-пересекламом
            //1-все ок,закрыли окно
            if (pres)
            {
                if (days > 0)
                {
                    // The roster rule applies only when the team's manager flag is true. Players
                    // already on the team and player_plus must add up to at least 8. Example: 6 +
                    // 1 = 7 blocks closing.
                    if (MyGame.NBATeams[MyGame.user.myTeam].manager == true &&
                        MyGame.NBATeams[MyGame.user.myTeam].kolvo_players() + MyGame.NBATeams[MyGame.user.myTeam].player_plus < 8)
                    {
                        if (!eng)
                        {
                            MessageBox.Show("В команде должно быть не менее 8 игроков");
                        }
                        else
                        {
                            MessageBox.Show("Your team should have 8 players at least");
                        }
                        return 0;
                    }
                    
                    // These record whether a free head coach or manager is held for the user's
                    // team. Because of the else-if, an entry flagged as both only sets head_end.
                    bool head_end = false;
                    bool man_end = false;
                    for (int i = 0; MyGame.freePerconal[i] != null; i++)
                    {
                        if (!MyGame.freePerconal[i].avaliable && MyGame.freePerconal[i].headCoach &&
                            MyGame.freePerconal[i].bestPr_team == MyGame.user.myTeam)
                        {
                            head_end = true;
                        }
                        else if (!MyGame.freePerconal[i].avaliable && MyGame.freePerconal[i].manager &&
                            MyGame.freePerconal[i].bestPr_team == MyGame.user.myTeam)
                        {
                            man_end = true;
                        }
                    }
                    
                    if (!eng)
                    {
                        // A president must have a manager and a head coach, either on the team as
                        // bot staff or held in the free list. The manager is checked first, so
                        // only one message shows at a time.
                        if (MyGame.NBATeams[MyGame.user.myTeam].president == true &&
                            MyGame.NBATeams[MyGame.user.myTeam].bot_manager == null && !man_end)
                        {
                            MessageBox.Show("В Вашей команде нет главного менеджера");
                            return 0;
                        }
                        else if (MyGame.NBATeams[MyGame.user.myTeam].president == true &&
                            MyGame.NBATeams[MyGame.user.myTeam].bot_headCoach == null && !head_end)
                        {
                            MessageBox.Show("В Вашей команде нет главного тренера");
                            return 0;
                        }
                        // Answering No returns 0 before any day is simulated, so the form stays
                        // open with the state unchanged.
                        DialogResult result = MessageBox.Show("Просимулировать остальные дни ?", "Подтвердите действие", MessageBoxButtons.YesNo);
                        if (result == DialogResult.No)
                        {
                            return 0;
                        }
                    }
                    else
                    {
                        if (MyGame.NBATeams[MyGame.user.myTeam].president == true &&
                            MyGame.NBATeams[MyGame.user.myTeam].bot_manager == null && !man_end)
                        {
                            MessageBox.Show("Your team doesn't have manager");
                            return 0;
                        }
                        else if (MyGame.NBATeams[MyGame.user.myTeam].president == true &&
                            MyGame.NBATeams[MyGame.user.myTeam].bot_headCoach == null && !head_end)
                        {
                            MessageBox.Show("Your team doesn't have head coach");
                            return 0;
                        }
                        DialogResult result = MessageBox.Show("Do you want to skip all other days ?", "", MessageBoxButtons.YesNo);
                        if (result == DialogResult.No)
                        {
                            return 0;
                        }
                    }
                    
                }
                // The loop ends only once SimulateDay has brought days to 0 or below. If no days
                // are left it is skipped.
                while (days > 0)
                {
                    SimulateDay(true);
                }
                
                // After each move, i is set to 0. The loop's i++ then makes it 1, and on the next
                // pass povtor puts it back to 0. So the scan starts again from the front after
                // every transfer.
                bool povtor = false;
                for (int i = 0; MyGame.freeAgents[i] != null; i++)
                {
                    if (povtor)
                    {
                        i = 0;
                    }
                    povtor = false;
                    if (!MyGame.freeAgents[i].avaliable)
                    {
                        MyGame.freeAgents[i].avaliable = true;
                        // Contract terms come from the want_ fields, but the wage comes from
                        // bestPr_wage. Each value is copied into its prev_ field as well.
                        MyGame.freeAgents[i].percent = MyGame.freeAgents[i].want_percent;
                        MyGame.freeAgents[i].prev_percent = MyGame.freeAgents[i].percent;
                        MyGame.freeAgents[i].wage = MyGame.freeAgents[i].bestPr_wage;
                        MyGame.freeAgents[i].prev_wage = MyGame.freeAgents[i].wage;
                        // greed is set only on day 0. It is (1 - want_wage / Overall) * 100 - stab
                        // - 2 * want_years, cut to an int. stab is 20 when expir is below 4 and 10
                        // otherwise. Example: wage 5, Overall 50, years 3, expir 5 gives 90 - 10 -
                        // 6 = 74.
                        int stab = 10;
                        if (MyGame.freeAgents[i].expir < 4)
                        {
                            stab = 20;
                        }
                        if (MyGame.cur_day == 0)
                        {
                            MyGame.freeAgents[i].greed = (int)((1 - (MyGame.freeAgents[i].want_wage / MyGame.freeAgents[i].Overall())) * 100 -
                                stab - ((MyGame.freeAgents[i].want_years) * 2));
                        }
                        MyGame.freeAgents[i].years = MyGame.freeAgents[i].want_years;
                        MyGame.freeAgents[i].prev_years = MyGame.freeAgents[i].years;
                        MyGame.freeAgents[i].role_in_team = MyGame.freeAgents[i].want_role;
                        MyGame.freeAgents[i].prev_role = MyGame.freeAgents[i].role_in_team;
                        // A predl_perc of 0 or more replaces percent, years and role with the
                        // predl_ values. The wage is not replaced. A negative predl_perc keeps the
                        // want_ terms.
                        if (MyGame.freeAgents[i].predl_perc >= 0)
                        {
                            MyGame.freeAgents[i].percent = MyGame.freeAgents[i].predl_perc;
                            MyGame.freeAgents[i].prev_percent = MyGame.freeAgents[i].percent;
                            MyGame.freeAgents[i].years = MyGame.freeAgents[i].predl_years;
                            MyGame.freeAgents[i].prev_years = MyGame.freeAgents[i].years;
                            MyGame.freeAgents[i].role_in_team = MyGame.freeAgents[i].predl_role;
                            MyGame.freeAgents[i].prev_role = MyGame.freeAgents[i].role_in_team;
                        }
                        // The agent is handed to the team held in bestPr_team, after avaliable is
                        // set back to true and the contract fields are filled in.
                        MyGame.FAtoTeam(MyGame.freeAgents[i],
                            MyGame.freeAgents[i].bestPr_team);
                        povtor = true;
                        i = 0;
                    }
                }

                for (int i = 0; MyGame.freePerconal[i] != null; i++)
                {
                    if (povtor)
                    {
                        i = 0;
                    }
                    povtor = false;
                    if (!MyGame.freePerconal[i].avaliable)
                    {
                        MyGame.freePerconal[i].avaliable = true;
                        // The team's current bot head coach is replaced unless that coach is the
                        // user. The budget is charged wage * 1,000,000 * years, cut to a long, and
                        // the old coach goes back to the free list. Example: wage 2 for 3 years
                        // takes 6,000,000.
                        if (MyGame.freePerconal[i].headCoach && MyGame.NBATeams[MyGame.freePerconal[i].bestPr_team].bot_headCoach != null &&
                            MyGame.NBATeams[MyGame.freePerconal[i].bestPr_team].bot_headCoach != MyGame.user)
                        {
                            MyGame.NBATeams[MyGame.freePerconal[i].bestPr_team].budget = (long)(MyGame.NBATeams[MyGame.freePerconal[i].bestPr_team].budget -
                                MyGame.NBATeams[MyGame.freePerconal[i].bestPr_team].bot_headCoach.wage * 1000000 *
                                MyGame.NBATeams[MyGame.freePerconal[i].bestPr_team].bot_headCoach.years);
                            MyGame.add_to_FPerc(MyGame.NBATeams[MyGame.freePerconal[i].bestPr_team].bot_headCoach);
                        }
                        // The same replacement rule applies to a bot manager who is not the user.
                        if (MyGame.freePerconal[i].manager && MyGame.NBATeams[MyGame.freePerconal[i].bestPr_team].bot_manager != null &&
                            MyGame.NBATeams[MyGame.freePerconal[i].bestPr_team].bot_manager != MyGame.user)
                        {
                            MyGame.NBATeams[MyGame.freePerconal[i].bestPr_team].budget = (long)(MyGame.NBATeams[MyGame.freePerconal[i].bestPr_team].budget -
                                MyGame.NBATeams[MyGame.freePerconal[i].bestPr_team].bot_manager.wage * 1000000 *
                                MyGame.NBATeams[MyGame.freePerconal[i].bestPr_team].bot_manager.years);
                            MyGame.add_to_FPerc(MyGame.NBATeams[MyGame.freePerconal[i].bestPr_team].bot_manager);
                        }
                        // Moving a staff member restarts the scan from index 0, as in the player
                        // loop.
                        MyGame.PerstoTeam(MyGame.freePerconal[i],
                            MyGame.freePerconal[i].bestPr_team);
                        povtor = true;
                        i = 0;
                    }
                }

                //делаем нормальнтных тренера и менеджера
                if (MyGame.NBATeams[MyGame.user.myTeam].headCoach == false)
                {
                    // The user loses the head-coach role when the team's headCoach flag is false.
                    // Only if that flag is true is the manager flag checked next, by the else-if.
                    MyGame.user.headCoach = false;
                }
                else if (MyGame.NBATeams[MyGame.user.myTeam].manager == false)
                {
                    MyGame.user.manager = false;
                }
                // For every team, uporyadochit_perc is called and the per-market counters
                // player_plus, budget_plus and the five pred* counts are set back to 0.
                for (int i = 0; i < MyGame.kolvo_teams; i++)
                {
                    MyGame.NBATeams[i].uporyadochit_perc();
                    MyGame.NBATeams[i].player_plus = 0;
                    MyGame.NBATeams[i].budget_plus = 0;
                    MyGame.NBATeams[i].predC = 0;
                    MyGame.NBATeams[i].predPF = 0;
                    MyGame.NBATeams[i].predSF = 0;
                    MyGame.NBATeams[i].predSG = 0;
                    MyGame.NBATeams[i].predPG = 0;
                }
            }
            // This runs whether or not pres is set. Every team missing a bot head coach, manager
            // or president gets a new CPersonal with a one-year contract at its wageWant(). A new
            // head coach or manager also clears the team's matching flag.
            for (int i = 0; i < MyGame.kolvo_teams; i++)
            {
                if (MyGame.NBATeams[i].bot_headCoach == null)
                {
                    MyGame.NBATeams[i].bot_headCoach = new CPersonal();
                    MyGame.NBATeams[i].bot_headCoach.gen_vse(false, false, true);
                    MyGame.NBATeams[i].bot_headCoach.myTeam = i;
                    MyGame.NBATeams[i].bot_headCoach.wage = MyGame.NBATeams[i].bot_headCoach.wageWant();
                    MyGame.NBATeams[i].bot_headCoach.years = 1;
                    MyGame.NBATeams[i].headCoach = false;
                }
                if (MyGame.NBATeams[i].bot_manager == null)
                {
                    MyGame.NBATeams[i].bot_manager = new CPersonal();
                    MyGame.NBATeams[i].bot_manager.gen_vse(false, true, false);
                    MyGame.NBATeams[i].bot_manager.myTeam = i;
                    MyGame.NBATeams[i].bot_manager.wage = MyGame.NBATeams[i].bot_manager.wageWant();
                    MyGame.NBATeams[i].bot_manager.years = 1;
                    MyGame.NBATeams[i].manager = false;
                }
                if (MyGame.NBATeams[i].bot_president == null)
                {
                    MyGame.NBATeams[i].bot_president = new CPersonal();
                    MyGame.NBATeams[i].bot_president.gen_vse(true, false, false);
                    MyGame.NBATeams[i].bot_president.myTeam = i;
                    MyGame.NBATeams[i].bot_president.wage = MyGame.NBATeams[i].bot_president.wageWant();
                    MyGame.NBATeams[i].bot_president.years = 1;
                }
            }
            // Reaching this point always closes the form in button1_Click.
            return 1;
        }
    }
}
