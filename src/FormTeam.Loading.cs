/*
 * Fills the team form's pickers from the game state: team names, season labels up to the current
 * year, and the selected team's captain and second-captain choices.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace TBM2010
{
	public partial class FormTeam : System.Windows.Forms.Form
	{
	public void trueLoading(object sender, System.EventArgs e)
	{
 this.Icon=this.MyGame.icon;   		
	// Zapolnitel runs on load only on day zero of the first season.
	if((this.MyGame.year==this.MyGame.first)&&(this.MyGame.cur_day==0)){Zapolnitel();}
	}	
	public void Loading()
	{
	for(int i=0;i<this.MyGame.kolvo_teams;i=i+1)
	comboBox_team.Items.Add(this.MyGame.NBATeams[i].fullName());
	
 	// With first 5 and year 6 the labels are 5/6 and 6/7.
 	for(int i=this.MyGame.first;i<=this.MyGame.year;i=i+1)
    {
    int sled=i+1;
    int rand=i;
	comboBox_year.Items.Add(rand.ToString()+"/"+sled.ToString());
	 	}    	
	pers=this.MyGame.NBATeams[team].bot_headCoach;	
	}
	
	public void Zapolnitel_capt()
	{
	this.combo_cap.Items.Clear();
	this.combo_so.Items.Clear();
    this.listBox1.Items.Clear();this.listBox3.Items.Clear();
    // Null roster slots are skipped, so both combos list the same players.
    for (int i=0;i<15;i=i+1)
    {if(this.MyGame.NBATeams[team].roster[i]!=null)
		{
		this.combo_cap.Items.Add(this.MyGame.NBATeams[team].roster[i].shortName());
		this.combo_so.Items.Add(this.MyGame.NBATeams[team].roster[i].shortName());
		}
    }
    // If several players carry a flag, the last in slot order is shown.
    for (int i=0;i<15;i=i+1)
    {
    if(this.MyGame.NBATeams[team].roster[i]!=null)
    {if(this.MyGame.NBATeams[team].roster[i].captain)
    {
this.combo_cap.Text=this.MyGame.NBATeams[team].roster[i].shortName();    }
			}
			if(this.MyGame.NBATeams[team].roster[i]!=null)
    {if(this.MyGame.NBATeams[team].roster[i].so_capt)
    {
this.combo_so.Text=this.MyGame.NBATeams[team].roster[i].shortName();    }
			}
	}		
    // The captain combos redraw only when a captain is set; a club without one is redrawn here.
    Zapolnitel();
    }
 	}
	}
