/*
 * Fills the contract-offer controls from the clicked row of a grid that lists either free agents
 * or free staff, depending on the radio buttons. It also keeps the unit word after the years field
 * in the right Russian or English form. Cell_Click copies the stored wishes into the numeric
 * fields and combo box, and sets the action link to a red dismiss or a blue offer. Changing the
 * years field through numericUpDown2_ValueChanged updates the unit label on its own. Both handlers
 * read the eng flag to choose the language.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace TBM2010
{
	public partial class FormFA : Form
	{
        /// <summary>
        /// Relabels the years field after every value change, whether typed by the user or set from
        /// Cell_Click; the locals hold the compared values 1 to 7 under the names they are given.
        /// </summary>
        private void numericUpDown2_ValueChanged(object sender, EventArgs e)
        {
            int zero = 1;
            int one = 2;
            int two = 3;
            int three = 4;
            int four = 5;
            int five = 6;
            int six = 7;
            // Russian plural choice: 1 gives "год,", 2 to 4 give "года,", 5 to 7 give "лет,"; any
            // other value leaves label2 as it was.
            if (eng == false)
            {
                if (numericUpDown2.Value == zero) label2.Text = "год,";
                if (numericUpDown2.Value == one) label2.Text = "года,";
                if (numericUpDown2.Value == two) label2.Text = "года,";
                if (numericUpDown2.Value == three) label2.Text = "года,";
                if (numericUpDown2.Value == four) label2.Text = "лет,";
                if (numericUpDown2.Value == five) label2.Text = "лет,";
                if (numericUpDown2.Value == six) label2.Text = "лет,";
            }
            else
            {
                // English needs only singular for 1 and plural for everything else, so 2 or 0 both
                // give "years,".
                if (numericUpDown2.Value == zero) label2.Text = "year,";
                else label2.Text = "years,";
            }
        }
        /// <summary>
        /// Selecting a cell loads that person's wishes as the default offer, then decides whether
        /// the link should withdraw or make an offer.
        /// </summary>
        private void Cell_Click(object sender, DataGridViewCellEventArgs e)
        {
            int two = 2;
            if (radioButton1.Checked)
            {
                // The grid row index is used directly as the index into MyGame.freeAgents, so the
                // grid rows must stay in the same order as that list.
                if (dataGridView1.CurrentRow.Index >= 0)
                {
                    // NumericUpDown.Value throws if the assigned number is outside the control's
                    // Minimum and Maximum, so stored wishes must fit those ranges.
                    numericUpDown1.Value = (decimal)MyGame.freeAgents[dataGridView1.CurrentRow.Index].want_wage;
                    numericUpDown2.Value = MyGame.freeAgents[dataGridView1.CurrentRow.Index].want_years;
                    numericUpDown3.Value = MyGame.freeAgents[dataGridView1.CurrentRow.Index].want_percent;
                    comboBox1.SelectedIndex = MyGame.freeAgents[dataGridView1.CurrentRow.Index].want_role;
                    if (eng == false)
                    {
                        // label2 is set here directly because ValueChanged fires only when the
                        // value actually changes; for example, reselecting another 3-year agent
                        // keeps "года,".
                        string year = "года,";
                        if (MyGame.freeAgents[dataGridView1.CurrentRow.Index].want_years == 5 ||
                            MyGame.freeAgents[dataGridView1.CurrentRow.Index].want_years == 6 ||
                            MyGame.freeAgents[dataGridView1.CurrentRow.Index].want_years == 7)
                        {
                            year = "лет,";
                        }
                        else
                        {
                            if (MyGame.freeAgents[dataGridView1.CurrentRow.Index].want_years == 1)
                            {
                                year = "год,";
                            }
                        }
                        label2.Text = year;
                    }
                    else
                    {
                        string year = "years,";
                        if (MyGame.freeAgents[dataGridView1.CurrentRow.Index].want_years == 1)
                        {
                            year = "year,";
                        }
                        label2.Text = year;
                    }
                }
                else return;
            }
            else
            {
                // Staff rows take their wage from wageWant() and a fixed two-year term; label2 is
                // not set directly here, so it follows ValueChanged.
                numericUpDown1.Value = (decimal)MyGame.freePerconal[dataGridView1.CurrentRow.Index].wageWant();
                numericUpDown2.Value = two;
            }
            if (radioButton1.Checked)
            {
                // Clicks in column 0 leave the link text and colour unchanged.
                if (dataGridView1.CurrentCell.ColumnIndex > 0 &&  dataGridView1.CurrentCell.RowIndex >= 0)
                {
                    // An available person whose bestPr_team is the user's team already holds the
                    // user's offer, so the link becomes a red withdrawal; otherwise it is a blue
                    // offer.
                    if (MyGame.freeAgents[dataGridView1.CurrentRow.Index].avaliable == true && MyGame.freeAgents[dataGridView1.CurrentRow.Index].bestPr_team == MyGame.user.myTeam)
                    {
                        string outM = "отказать";
                        if (eng == true)
                        {
                            outM = "dismiss";
                        }
                        linkLabel1.Text = outM;
                        System.Drawing.Color red = System.Drawing.Color.Red;
                        linkLabel1.LinkColor = red;
                    }
                    else
                    {
                        string outM = "предложить";
                        if (eng == true)
                        {
                            outM = "offer";
                        }
                        linkLabel1.Text = outM;
                        System.Drawing.Color blue = System.Drawing.Color.Blue;
                        linkLabel1.LinkColor = blue;
                    }
                }
            }
            // Same link logic as above, but read from MyGame.freePerconal when the staff list is
            // shown.
            if (radioButton2.Checked)
            {
                if (dataGridView1.CurrentCell.ColumnIndex > 0 && dataGridView1.CurrentCell.RowIndex >= 0)
                {
                    if (MyGame.freePerconal[dataGridView1.CurrentRow.Index].avaliable == true && MyGame.freePerconal[dataGridView1.CurrentRow.Index].bestPr_team == MyGame.user.myTeam)
                    {
                        string outM = "отказать";
                        if (eng == true)
                        {
                            outM = "dismiss";
                        }
                        linkLabel1.Text = outM;
                        System.Drawing.Color red = System.Drawing.Color.Red;
                        linkLabel1.LinkColor = red;
                    }
                    else
                    {
                        string outM = "предложить";
                        if (eng == true)
                        {
                            outM = "offer";
                        }
                        linkLabel1.Text = outM;
                        System.Drawing.Color blue = System.Drawing.Color.Blue;
                        linkLabel1.LinkColor = blue;
                    }
                }
            }
        }
	}
}
