/*
 * Advances the free-agency period one day while days remain, or shows a localized end notice. The
 * picture opens a team dialog fixed on the user's team, then refills the list for the selected
 * radio button.
 */
using System;
using System.Windows.Forms;

namespace TBM2010
{
	public partial class FormFA : System.Windows.Forms.Form
	{
		private void button_next_Click(object sender, System.EventArgs e)
		{
			// At zero days the button only reports that the period is over.
			if (days > 0)
			{
				SimulateDay(false);
			}
			else
			{
				string s;
				
				if (!eng)
				{
					s = "Окончен период набора свободных агентов";
				}
				else
				{
					s = "Free agency period is over";
				}
				
				MessageBox.Show(s);
			}
		}
		
		private void pictureBox1_Click(object sender, System.EventArgs e)
		{
			FormTeam form = new FormTeam(eng);
			
			using (form)
			{
				form.MyGame = MyGame;
				form.team = MyGame.user.myTeam;
				form.Loading();
				form.team = MyGame.user.myTeam;
				
				if (MyGame.year != MyGame.first)
				{
					// After the first year the label ends in the current year, so 2011 gives
					// "2010/2011".
					form.comboBox_year.Text = (MyGame.year - 1).ToString() + "/" + MyGame.year.ToString();
				}
				else
				{
					form.comboBox_year.Text = MyGame.year.ToString() + "/" + (MyGame.year + 1).ToString();
				}
				
				form.comboBox_team.Text = MyGame.NBATeams[MyGame.user.myTeam].fullName();
				form.comboBox_team.Enabled = false;
				
				if (radioButton2.Checked == true)
					form.tabControl1.SelectedIndex = 4;
				
				form.mozhno = true;
				form.ShowDialog();
				// Runs after the modal dialog closes.
				if (radioButton1.Checked == true)
					Zapolnit_FA();
				else
					Zapolnit_Perc();
				
				if (MyGame.user.manager == true)
				{
					radioButton1.Enabled = true;
				}
			}
		}
	}
}
