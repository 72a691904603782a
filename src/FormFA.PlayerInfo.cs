/*
 * Handles a cell click on the form's grid. The selected radio button decides which list the
 * clicked row is read from. With radioButton1 checked, a click in the first column opens a modal
 * FormPlayer for the free agent in MyGame.freeAgents at the current row index. With radioButton2
 * checked, it builds a multi-line summary of the staff member in MyGame.freePerconal at that index
 * and shows it in the shared tooltip tt. The summary is in Russian or English depending on eng.
 * The grid row index is used directly as the list index, so the grid's rows must stay in the same
 * order as the list that the checked radio button selects.
 */
namespace TBM2010
{
    using System;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;

    public partial class FormFA : Form
    {
        /// <summary>
        /// Language switch: true picks the English texts and age wording, false picks the Russian
        /// ones. It is also handed to FormPlayer, so the dialog uses the same language.
        /// </summary>
        public bool eng;
        /// <summary>
        /// Tooltip that shows the staff summary. It must be assigned before a staff-mode click
        /// reaches the final Show call.
        /// </summary>
        public ToolTip tt;
        /// <summary>
        /// Game state that supplies the freeAgents and freePerconal lists, indexed by grid row, and
        /// kolvo_teams, which is used as a team combo index.
        /// </summary>
        public CMyDoc MyGame;
        /// <summary>
        /// When checked, a first-column click is treated as a free-agent row and opens the player
        /// dialog.
        /// </summary>
        private RadioButton radioButton1;
        /// <summary>
        /// When checked, a first-column click is treated as a staff row and shows the tooltip
        /// summary.
        /// </summary>
        private RadioButton radioButton2;
        /// <summary>
        /// Grid whose CurrentRow.Index maps straight into freeAgents or freePerconal, and whose
        /// CurrentCell.ColumnIndex must be 0 for anything to happen.
        /// </summary>
        private DataGridView dataGridView1;
        /// <summary>
        /// Has the shape of a cell event handler, but it ignores sender and e and reads the row and
        /// column from the grid's current row and cell instead.
        /// </summary>
        private void info_Click(object sender, DataGridViewCellEventArgs e)
        {
            // Stays null when none of the role flags checked below is set on the staff member, and
            // that null is what gets passed to the tooltip.
            string text = null;
            // Only non-negative row indexes are used to index the lists. Clicks outside both radio
            // modes, or outside column 0, fall through and do nothing.
            if (dataGridView1.CurrentRow.Index >= 0)
            {
                // Both conditions are needed: free-agent mode and a click in the first column.
                // Clicks in any other column are ignored.
                if (radioButton1.Checked && (dataGridView1.CurrentCell.ColumnIndex == 0))
                {
                    // The dialog gets the shared game object and the language flag, so any changes
                    // it makes act on the same MyGame.
                    FormPlayer formPlayer = new FormPlayer(MyGame, eng);
                    // The try/finally disposes the dialog after ShowDialog returns, and also if
                    // any setup step throws.
                    try
                    {
                        // Gives the dialog this form's icon.
                        formPlayer.SetIcon(Icon);
                        // For an agent that is not available, myTeam is overwritten with
                        // bestPr_team before the dialog opens. This changes the shared agent
                        // object itself, not a copy local to the dialog.
                        if (!MyGame.freeAgents[dataGridView1.CurrentRow.Index].avaliable)
                        {
                            MyGame.freeAgents[dataGridView1.CurrentRow.Index].myTeam = MyGame.freeAgents[dataGridView1.CurrentRow.Index].bestPr_team;
                        }
                        // The agent is handed to the dialog before either load method runs.
                        formPlayer.pla = MyGame.freeAgents[dataGridView1.CurrentRow.Index];
                        // Both load calls come before the combo boxes are set below, so the
                        // selections made afterwards are the ones left when the dialog opens.
                        formPlayer.FormPlayer_Load();
                        formPlayer.FormPlayer_Load_lang();
                        // Selects the team entry at position kolvo_teams. The next lines then fill
                        // in the player text and disable the team box, so the user cannot switch
                        // teams in the dialog.
                        formPlayer.comboBox_team.SelectedIndex = MyGame.kolvo_teams;
                        // The player combo text is the position, a single space, then the short
                        // name, all taken from the same freeAgents entry.
                        formPlayer.comboBox_player.Text = MyGame.freeAgents[dataGridView1.CurrentRow.Index].position() + " " + MyGame.freeAgents[dataGridView1.CurrentRow.Index].shortName();
                        formPlayer.comboBox_team.Enabled = false;
                        // Blocks until the user closes the dialog; disposal follows in the finally
                        // block.
                        formPlayer.ShowDialog();
                    }
                    finally
                    {
                        ((IDisposable)formPlayer).Dispose();
                    }
                }
                else if (radioButton2.Checked && (dataGridView1.CurrentCell.ColumnIndex == 0))
                {
                    // Russian branch. The age wording follows the last digit of the age.
                    if (!eng)
                    {
                        // The default form covers every last digit that is not 1 to 4. For
                        // example, age 25 gives 25 % 10 = 5, which keeps " лет"; age 21 gives 1
                        // and becomes " год"; age 23 gives 3 and becomes " года".
                        string ageSuffix = " лет";
                        if ((MyGame.freePerconal[dataGridView1.CurrentRow.Index].age % 10) == 1)
                        {
                            ageSuffix = " год";
                        }
                        else if ((((MyGame.freePerconal[dataGridView1.CurrentRow.Index].age % 10) == 2) || ((MyGame.freePerconal[dataGridView1.CurrentRow.Index].age % 10) == 3)) || ((MyGame.freePerconal[dataGridView1.CurrentRow.Index].age % 10) == 4))
                        {
                            ageSuffix = " года";
                        }
                        // Role flags are tested in a fixed order: head coach, manager, offence,
                        // defence, technique, fitness, psychologist, scout, doctor. Only the first
                        // flag that is true is shown, even if several are set.
                        if (MyGame.freePerconal[dataGridView1.CurrentRow.Index].headCoach)
                        {
                            // Each summary has the same layout: full name, a comma, age with
                            // suffix, a CRLF, the role with Overall() in parentheses, then one
                            // CRLF-separated line per role attribute.
                            text = MyGame.freePerconal[dataGridView1.CurrentRow.Index].fullName() + ", " + MyGame.freePerconal[dataGridView1.CurrentRow.Index].age + ageSuffix + "\r\nГлавный тренер (" + MyGame.freePerconal[dataGridView1.CurrentRow.Index].Overall().ToString() + ")\r\nТренировки " + MyGame.freePerconal[dataGridView1.CurrentRow.Index].tran + "\r\nМотивирование " + MyGame.freePerconal[dataGridView1.CurrentRow.Index].motiv;
                        }
                        else if (MyGame.freePerconal[dataGridView1.CurrentRow.Index].manager)
                        {
                            text = MyGame.freePerconal[dataGridView1.CurrentRow.Index].fullName() + ", " + MyGame.freePerconal[dataGridView1.CurrentRow.Index].age + ageSuffix + "\r\nМенеджер (" + MyGame.freePerconal[dataGridView1.CurrentRow.Index].Overall().ToString() + ")\r\nВедение переговоров " + MyGame.freePerconal[dataGridView1.CurrentRow.Index].contr + "\r\nОбмен игроками " + MyGame.freePerconal[dataGridView1.CurrentRow.Index].obmen;
                        }
                        else if (MyGame.freePerconal[dataGridView1.CurrentRow.Index].off_tren)
                        {
                            // In the Russian text the trainer role names are Russian, but the
                            // attribute labels in the offence, defence, technique, fitness and
                            // psychologist summaries are in English.
                            text = MyGame.freePerconal[dataGridView1.CurrentRow.Index].fullName() + ", " + MyGame.freePerconal[dataGridView1.CurrentRow.Index].age + ageSuffix + "\r\nТренер атаки (" + MyGame.freePerconal[dataGridView1.CurrentRow.Index].Overall().ToString() + ")\r\nInside Scoring " + MyGame.freePerconal[dataGridView1.CurrentRow.Index].inside + "\r\nField Goal " + MyGame.freePerconal[dataGridView1.CurrentRow.Index].fg + "\r\n3-Point Shot " + MyGame.freePerconal[dataGridView1.CurrentRow.Index].n3pts + "\r\nFree Throw " + MyGame.freePerconal[dataGridView1.CurrentRow.Index].ft + "\r\nDunk " + MyGame.freePerconal[dataGridView1.CurrentRow.Index].dunk + "\r\nOffensive Rebound " + MyGame.freePerconal[dataGridView1.CurrentRow.Index].offReb;
                        }
                        else if (MyGame.freePerconal[dataGridView1.CurrentRow.Index].def_tren)
                        {
                            text = MyGame.freePerconal[dataGridView1.CurrentRow.Index].fullName() + ", " + MyGame.freePerconal[dataGridView1.CurrentRow.Index].age + ageSuffix + "\r\nТренер защиты (" + MyGame.freePerconal[dataGridView1.CurrentRow.Index].Overall().ToString() + ")\r\nDefensive Rebound " + MyGame.freePerconal[dataGridView1.CurrentRow.Index].defReb + "\r\nPositioning " + MyGame.freePerconal[dataGridView1.CurrentRow.Index].posit + "\r\nBlock " + MyGame.freePerconal[dataGridView1.CurrentRow.Index].block + "\r\nSteal " + MyGame.freePerconal[dataGridView1.CurrentRow.Index].steal + "\r\nDefensive Awareness " + MyGame.freePerconal[dataGridView1.CurrentRow.Index].defAw;
                        }
                        else if (MyGame.freePerconal[dataGridView1.CurrentRow.Index].tec_tren)
                        {
                            text = MyGame.freePerconal[dataGridView1.CurrentRow.Index].fullName() + ", " + MyGame.freePerconal[dataGridView1.CurrentRow.Index].age + ageSuffix + "\r\nТренер техники (" + MyGame.freePerconal[dataGridView1.CurrentRow.Index].Overall().ToString() + ")\r\nDribble " + MyGame.freePerconal[dataGridView1.CurrentRow.Index].drib + "\r\nDefender Avoiding " + MyGame.freePerconal[dataGridView1.CurrentRow.Index].avoid + "\r\nPass " + MyGame.freePerconal[dataGridView1.CurrentRow.Index].pass + "\r\nPassing Creativity " + MyGame.freePerconal[dataGridView1.CurrentRow.Index].passCre + "\r\nDunk Variety " + MyGame.freePerconal[dataGridView1.CurrentRow.Index].dunkCre;
                        }
                        else if (MyGame.freePerconal[dataGridView1.CurrentRow.Index].fit_tren)
                        {
                            text = MyGame.freePerconal[dataGridView1.CurrentRow.Index].fullName() + ", " + MyGame.freePerconal[dataGridView1.CurrentRow.Index].age + ageSuffix + "\r\nТренер фитнесса (" + MyGame.freePerconal[dataGridView1.CurrentRow.Index].Overall().ToString() + ")\r\nSpeed " + MyGame.freePerconal[dataGridView1.CurrentRow.Index].speed + "\r\nJump " + MyGame.freePerconal[dataGridView1.CurrentRow.Index].jump + "\r\nAgility " + MyGame.freePerconal[dataGridView1.CurrentRow.Index].agil + "\r\nPower " + MyGame.freePerconal[dataGridView1.CurrentRow.Index].hard + "\r\nFatigue " + MyGame.freePerconal[dataGridView1.CurrentRow.Index].fat;
                        }
                        else if (MyGame.freePerconal[dataGridView1.CurrentRow.Index].psyholog)
                        {
                            text = MyGame.freePerconal[dataGridView1.CurrentRow.Index].fullName() + ", " + MyGame.freePerconal[dataGridView1.CurrentRow.Index].age + ageSuffix + "\r\nПсихолог (" + MyGame.freePerconal[dataGridView1.CurrentRow.Index].Overall().ToString() + ")\r\nLeadership " + MyGame.freePerconal[dataGridView1.CurrentRow.Index].lead + "\r\nAggression " + MyGame.freePerconal[dataGridView1.CurrentRow.Index].aggr;
                        }
                        else if (MyGame.freePerconal[dataGridView1.CurrentRow.Index].scout)
                        {
                            // The scout summary lists two values, ratings and potenc, under
                            // Russian labels.
                            text = MyGame.freePerconal[dataGridView1.CurrentRow.Index].fullName() + ", " + MyGame.freePerconal[dataGridView1.CurrentRow.Index].age + ageSuffix + "\r\nСкаут (" + MyGame.freePerconal[dataGridView1.CurrentRow.Index].Overall().ToString() + ")\r\nРейтинги " + MyGame.freePerconal[dataGridView1.CurrentRow.Index].ratings + "\r\nПотенциал " + MyGame.freePerconal[dataGridView1.CurrentRow.Index].potenc;
                        }
                        else if (MyGame.freePerconal[dataGridView1.CurrentRow.Index].doctor)
                        {
                            // The doctor summary lists three values, legk, sredn and tyazh, in
                            // that order.
                            text = MyGame.freePerconal[dataGridView1.CurrentRow.Index].fullName() + ", " + MyGame.freePerconal[dataGridView1.CurrentRow.Index].age + ageSuffix + "\r\nВрач (" + MyGame.freePerconal[dataGridView1.CurrentRow.Index].Overall().ToString() + ")\r\nЛёгкие травмы " + MyGame.freePerconal[dataGridView1.CurrentRow.Index].legk + "\r\nСредние травмы " + MyGame.freePerconal[dataGridView1.CurrentRow.Index].sredn + "\r\nТяжёлые травмы " + MyGame.freePerconal[dataGridView1.CurrentRow.Index].tyazh;
                        }
                    }
                    else
                    {
                        // The English branch uses one suffix for every age, with no last-digit
                        // rule.
                        string ageSuffix = " years old";
                        // Same order of role checks and the same attribute fields as the Russian
                        // branch; only the labels differ, so edits to one branch need to be
                        // mirrored in the other.
                        if (MyGame.freePerconal[dataGridView1.CurrentRow.Index].headCoach)
                        {
                            // For the head coach, tran is labelled Training and motiv is labelled
                            // Psychology.
                            text = MyGame.freePerconal[dataGridView1.CurrentRow.Index].fullName() + ", " + MyGame.freePerconal[dataGridView1.CurrentRow.Index].age + ageSuffix + "\r\nHead coach (" + MyGame.freePerconal[dataGridView1.CurrentRow.Index].Overall().ToString() + ")\r\nTraining " + MyGame.freePerconal[dataGridView1.CurrentRow.Index].tran + "\r\nPsychology " + MyGame.freePerconal[dataGridView1.CurrentRow.Index].motiv;
                        }
                        else if (MyGame.freePerconal[dataGridView1.CurrentRow.Index].manager)
                        {
                            text = MyGame.freePerconal[dataGridView1.CurrentRow.Index].fullName() + ", " + MyGame.freePerconal[dataGridView1.CurrentRow.Index].age + ageSuffix + "\r\nManager (" + MyGame.freePerconal[dataGridView1.CurrentRow.Index].Overall().ToString() + ")\r\nNegotiations " + MyGame.freePerconal[dataGridView1.CurrentRow.Index].contr + "\r\nTrades " + MyGame.freePerconal[dataGridView1.CurrentRow.Index].obmen;
                        }
                        else if (MyGame.freePerconal[dataGridView1.CurrentRow.Index].off_tren)
                        {
                            text = MyGame.freePerconal[dataGridView1.CurrentRow.Index].fullName() + ", " + MyGame.freePerconal[dataGridView1.CurrentRow.Index].age + ageSuffix + "\r\nOffensive trainer (" + MyGame.freePerconal[dataGridView1.CurrentRow.Index].Overall().ToString() + ")\r\nInside Scoring " + MyGame.freePerconal[dataGridView1.CurrentRow.Index].inside + "\r\nField Goal " + MyGame.freePerconal[dataGridView1.CurrentRow.Index].fg + "\r\n3-Point Shot " + MyGame.freePerconal[dataGridView1.CurrentRow.Index].n3pts + "\r\nFree Throw " + MyGame.freePerconal[dataGridView1.CurrentRow.Index].ft + "\r\nDunk " + MyGame.freePerconal[dataGridView1.CurrentRow.Index].dunk + "\r\nOffensive Rebound " + MyGame.freePerconal[dataGridView1.CurrentRow.Index].offReb;
                        }
                        else if (MyGame.freePerconal[dataGridView1.CurrentRow.Index].def_tren)
                        {
                            text = MyGame.freePerconal[dataGridView1.CurrentRow.Index].fullName() + ", " + MyGame.freePerconal[dataGridView1.CurrentRow.Index].age + ageSuffix + "\r\nDefensive trainer (" + MyGame.freePerconal[dataGridView1.CurrentRow.Index].Overall().ToString() + ")\r\nDefensive Rebound " + MyGame.freePerconal[dataGridView1.CurrentRow.Index].defReb + "\r\nPositioning " + MyGame.freePerconal[dataGridView1.CurrentRow.Index].posit + "\r\nBlock " + MyGame.freePerconal[dataGridView1.CurrentRow.Index].block + "\r\nSteal " + MyGame.freePerconal[dataGridView1.CurrentRow.Index].steal + "\r\nDefensive Awareness " + MyGame.freePerconal[dataGridView1.CurrentRow.Index].defAw;
                        }
                        else if (MyGame.freePerconal[dataGridView1.CurrentRow.Index].tec_tren)
                        {
                            text = MyGame.freePerconal[dataGridView1.CurrentRow.Index].fullName() + ", " + MyGame.freePerconal[dataGridView1.CurrentRow.Index].age + ageSuffix + "\r\nTechnic trainer (" + MyGame.freePerconal[dataGridView1.CurrentRow.Index].Overall().ToString() + ")\r\nDribble " + MyGame.freePerconal[dataGridView1.CurrentRow.Index].drib + "\r\nDefender Avoiding " + MyGame.freePerconal[dataGridView1.CurrentRow.Index].avoid + "\r\nPass " + MyGame.freePerconal[dataGridView1.CurrentRow.Index].pass + "\r\nPassing Creativity " + MyGame.freePerconal[dataGridView1.CurrentRow.Index].passCre + "\r\nDunk Variety " + MyGame.freePerconal[dataGridView1.CurrentRow.Index].dunkCre;
                        }
                        else if (MyGame.freePerconal[dataGridView1.CurrentRow.Index].fit_tren)
                        {
                            text = MyGame.freePerconal[dataGridView1.CurrentRow.Index].fullName() + ", " + MyGame.freePerconal[dataGridView1.CurrentRow.Index].age + ageSuffix + "\r\nFitness trainer (" + MyGame.freePerconal[dataGridView1.CurrentRow.Index].Overall().ToString() + ")\r\nSpeed " + MyGame.freePerconal[dataGridView1.CurrentRow.Index].speed + "\r\nJump " + MyGame.freePerconal[dataGridView1.CurrentRow.Index].jump + "\r\nAgility " + MyGame.freePerconal[dataGridView1.CurrentRow.Index].agil + "\r\nPower " + MyGame.freePerconal[dataGridView1.CurrentRow.Index].hard + "\r\nFatigue " + MyGame.freePerconal[dataGridView1.CurrentRow.Index].fat;
                        }
                        else if (MyGame.freePerconal[dataGridView1.CurrentRow.Index].psyholog)
                        {
                            text = MyGame.freePerconal[dataGridView1.CurrentRow.Index].fullName() + ", " + MyGame.freePerconal[dataGridView1.CurrentRow.Index].age + ageSuffix + "\r\nPsychologist (" + MyGame.freePerconal[dataGridView1.CurrentRow.Index].Overall().ToString() + ")\r\nLeadership " + MyGame.freePerconal[dataGridView1.CurrentRow.Index].lead + "\r\nAggression " + MyGame.freePerconal[dataGridView1.CurrentRow.Index].aggr;
                        }
                        else if (MyGame.freePerconal[dataGridView1.CurrentRow.Index].scout)
                        {
                            text = MyGame.freePerconal[dataGridView1.CurrentRow.Index].fullName() + ", " + MyGame.freePerconal[dataGridView1.CurrentRow.Index].age + ageSuffix + "\r\nScout (" + MyGame.freePerconal[dataGridView1.CurrentRow.Index].Overall().ToString() + ")\r\nRatings " + MyGame.freePerconal[dataGridView1.CurrentRow.Index].ratings + "\r\nPotential " + MyGame.freePerconal[dataGridView1.CurrentRow.Index].potenc;
                        }
                        else if (MyGame.freePerconal[dataGridView1.CurrentRow.Index].doctor)
                        {
                            // Doctor summary in English, with legk, sredn and tyazh labelled as
                            // light, medium and serious injuries.
                            text = MyGame.freePerconal[dataGridView1.CurrentRow.Index].fullName() + ", " + MyGame.freePerconal[dataGridView1.CurrentRow.Index].age + ageSuffix + "\r\nDoctor (" + MyGame.freePerconal[dataGridView1.CurrentRow.Index].Overall().ToString() + ")\r\nLight injuries " + MyGame.freePerconal[dataGridView1.CurrentRow.Index].legk + "\r\nMedium injuries " + MyGame.freePerconal[dataGridView1.CurrentRow.Index].sredn + "\r\nSerious injuries " + MyGame.freePerconal[dataGridView1.CurrentRow.Index].tyazh;
                        }
                    }
                    // Uses the ToolTip.Show overload that takes text, the window, x and y relative
                    // to that window, and a duration in milliseconds. It shows at offset 60, 340
                    // from this form for 0x1388, which is 5000 ms.
                    tt.Show(text, this, 60, 340, 0x1388);
                }
            }
        }
    }
}
