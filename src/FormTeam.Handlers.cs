/*
 * Event handlers for a team screen that edit the selected team in MyGame.NBATeams and then redraw
 * the screen through Zapolnitel or Zapolnitel_capt. The shared field team is the index of the team
 * shown, set from comboBox_team. Every roster action uses the current grid row of dataGridView1
 * directly as the roster slot index. Context menus over the roster grid move a player into a fixed
 * slot, release him, or toggle the transfer list. The captain combos flag players and adjust their
 * lead value. The staff grid dataGridView3 drives a staff menu and the choice of the person held
 * in pers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TBM2010
{
	/// <summary>
	/// Summary description for FormTeam.
	/// </summary>
	public partial class FormTeam : System.Windows.Forms.Form
	{
		/// <summary>
		/// Opens the substitution menu only when the clicked cell is in the "role" column, the
		/// row's slot holds a player, the team's headCoach flag is set and cur_day is above 0. It
		/// stores that player in currentPl and makes the sixth_man item's check mark match his
		/// sixth flag. The menu opens 10 px right and 5 px below the mouse position, relative to
		/// the grid.
		/// </summary>
		public void Substitute_show(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Point point=new Point(e.X + 10, e.Y + 5);
	
			if ((dataGridView1.CurrentCell.ColumnIndex==dataGridView1.Columns["role"].Index)&&(MyGame.NBATeams[team].roster[dataGridView1.CurrentRow.Index]!=null))
				if ((MyGame.NBATeams[team].headCoach)&&(MyGame.cur_day > 0))
				{
					currentPl = MyGame.NBATeams[team].roster[dataGridView1.CurrentRow.Index];
					if (currentPl.sixth)
					{
						sixth_man.Checked=true;
					}
					else
					{
						sixth_man.Checked=false;
					}
					
					contextMenuStrip1.Show((Control)dataGridView1, point);
				}
		}
        /// <summary>
        /// Closes the substitution menu and the manager menu alike, so one Cancel item can serve
        /// either.
        /// </summary>
        public void Cancel_click(System.Object sender, System.EventArgs e)
        {
            contextMenuStrip1.Close();
            contextMenuStrip2.Close();
        }

        /// <summary>
        /// Swaps the current row's roster slot with slot 4. Each Substitute_ and Reserv_ handler
        /// below does the same with its own fixed slot. Example: current row 7 and slot 4 swap
        /// contents, so the player from 7 now sits in 4. If slot 4 is empty, nothing changes. If
        /// the current row is 4, the swap leaves the roster as it was.
        /// </summary>
        public void Substitute_PG(object sender, System.EventArgs e)
		{
			
		
			// The guard checks only the target slot. An empty current-row slot still lets the swap
			// run, which moves the target player into that row and leaves the target slot null.
			if(MyGame.NBATeams[team].roster[4] == null)
			{
				return;
			}

			CPlayer temporary = MyGame.NBATeams[team].roster[4];
			MyGame.NBATeams[team].roster[4] = MyGame.NBATeams[team].roster[dataGridView1.CurrentRow.Index ];
			MyGame.NBATeams[team].roster[dataGridView1.CurrentRow.Index] = temporary;
			
			
			Zapolnitel_capt();
		}

        /// <summary>
        /// Same swap, targeting slot 0.
        /// </summary>
        public void Substitute_C(System.Object sender, System.EventArgs e)
		{
			if(MyGame.NBATeams[team].roster[0] == null)
			{
				return;
			}
			
			CPlayer temporary = MyGame.NBATeams[team].roster[0];
			MyGame.NBATeams[team].roster[0] = MyGame.NBATeams[team].roster[dataGridView1.CurrentRow.Index ];
			MyGame.NBATeams[team].roster[dataGridView1.CurrentRow.Index] = temporary;
			
			Zapolnitel_capt();
		}

        /// <summary>
        /// Same swap, targeting slot 1.
        /// </summary>
        public void Substitute_PF(object sender, System.EventArgs e)
		{
			
			
			if(MyGame.NBATeams[team].roster[1] == null)
			{
				return;
			}

			CPlayer temporary = MyGame.NBATeams[team].roster[1];
			MyGame.NBATeams[team].roster[1] = MyGame.NBATeams[team].roster[dataGridView1.CurrentRow.Index ];
			MyGame.NBATeams[team].roster[dataGridView1.CurrentRow.Index] = temporary;
			
			Zapolnitel_capt();
		}

        /// <summary>
        /// Same swap, targeting slot 2.
        /// </summary>
        public void Substitute_SF(object sender, System.EventArgs e)
		{
			if(MyGame.NBATeams[team].roster[2] == null)
			{
				return;
			}
			CPlayer temporary = MyGame.NBATeams[team].roster[2];
			MyGame.NBATeams[team].roster[2] = MyGame.NBATeams[team].roster[dataGridView1.CurrentRow.Index ];
			MyGame.NBATeams[team].roster[dataGridView1.CurrentRow.Index] = temporary;
			
			
			Zapolnitel_capt();
		}

        /// <summary>
        /// Same swap, targeting slot 3.
        /// </summary>
        public void Substitute_SG(object sender, System.EventArgs e)
		{
			
			
			if(MyGame.NBATeams[team].roster[3] == null)
			{
				return;
			}

			CPlayer temporary = MyGame.NBATeams[team].roster[3];
			MyGame.NBATeams[team].roster[3] = MyGame.NBATeams[team].roster[dataGridView1.CurrentRow.Index ];
			MyGame.NBATeams[team].roster[dataGridView1.CurrentRow.Index] = temporary;
			
			
			Zapolnitel_capt();
		}

        /// <summary>
        /// Same swap, targeting slot 5. Substitute_2 to Substitute_7 follow in order and target
        /// slots 6 to 11.
        /// </summary>
        public void Substitute_1(object sender, System.EventArgs e)
		{
			
			
			if(MyGame.NBATeams[team].roster[5] == null)
			{
				return;
			}

			CPlayer temporary = MyGame.NBATeams[team].roster[5];
			MyGame.NBATeams[team].roster[5] = MyGame.NBATeams[team].roster[dataGridView1.CurrentRow.Index ];
			MyGame.NBATeams[team].roster[dataGridView1.CurrentRow.Index] = temporary;
			
			
			Zapolnitel_capt();
		}

        public void Substitute_2(object sender, System.EventArgs e)
		{
			if(MyGame.NBATeams[team].roster[6] == null)
			{
				return;
			}	
			
			CPlayer temporary = MyGame.NBATeams[team].roster[6];
			MyGame.NBATeams[team].roster[6] = MyGame.NBATeams[team].roster[dataGridView1.CurrentRow.Index ];
			MyGame.NBATeams[team].roster[dataGridView1.CurrentRow.Index] = temporary;
			
			
			Zapolnitel_capt();
		}

        public void Substitute_3(object sender, System.EventArgs e)
		{
			
			if(MyGame.NBATeams[team].roster[7] == null)
			{
				return;
			}
			CPlayer temporary = MyGame.NBATeams[team].roster[7];
			MyGame.NBATeams[team].roster[7] = MyGame.NBATeams[team].roster[dataGridView1.CurrentRow.Index ];
			MyGame.NBATeams[team].roster[dataGridView1.CurrentRow.Index] = temporary;
			
			
			Zapolnitel_capt();
		}

        public void Substitute_4(object sender, System.EventArgs e)
		{
			
			
			if(MyGame.NBATeams[team].roster[8] == null)
			{
				return;
			}

			CPlayer temporary = MyGame.NBATeams[team].roster[8];
			MyGame.NBATeams[team].roster[8] = MyGame.NBATeams[team].roster[dataGridView1.CurrentRow.Index ];
			MyGame.NBATeams[team].roster[dataGridView1.CurrentRow.Index] = temporary;
			
			
			Zapolnitel_capt();
		}

        public void Substitute_5(object sender, System.EventArgs e)
		{
			
			
			if(MyGame.NBATeams[team].roster[9] == null)
			{
				return;
			}

			CPlayer temporary = MyGame.NBATeams[team].roster[9];
			MyGame.NBATeams[team].roster[9] = MyGame.NBATeams[team].roster[dataGridView1.CurrentRow.Index ];
			MyGame.NBATeams[team].roster[dataGridView1.CurrentRow.Index] = temporary;
			
			
			Zapolnitel_capt();
		}

        public void Substitute_6(object sender, System.EventArgs e)
		{
			if(MyGame.NBATeams[team].roster[10] == null)
			{
				return;
			}	
			
			CPlayer temporary = MyGame.NBATeams[team].roster[10];
			MyGame.NBATeams[team].roster[10] = MyGame.NBATeams[team].roster[dataGridView1.CurrentRow.Index ];
			MyGame.NBATeams[team].roster[dataGridView1.CurrentRow.Index] = temporary;
			
			
			Zapolnitel_capt();
		}

        public void Substitute_7(object sender, System.EventArgs e)
		{
			if(MyGame.NBATeams[team].roster[11] == null)
			{
				return;
			}

			CPlayer temporary = MyGame.NBATeams[team].roster[11];
			MyGame.NBATeams[team].roster[11] = MyGame.NBATeams[team].roster[dataGridView1.CurrentRow.Index ];
			MyGame.NBATeams[team].roster[dataGridView1.CurrentRow.Index] = temporary;
			
			
			Zapolnitel_capt();
		}

        /// <summary>
        /// Same swap, targeting slot 12. Reserv_2 and Reserv_3 target slots 13 and 14.
        /// </summary>
        public void Reserv_1(object sender, System.EventArgs e)
		{
			
			
			if(MyGame.NBATeams[team].roster[12] == null)
			{
				return;
			}

			CPlayer temporary = MyGame.NBATeams[team].roster[12];
			MyGame.NBATeams[team].roster[12] = MyGame.NBATeams[team].roster[dataGridView1.CurrentRow.Index ];
			MyGame.NBATeams[team].roster[dataGridView1.CurrentRow.Index] = temporary;
			
			
			Zapolnitel_capt();
		}

        public void Reserv_2(object sender, System.EventArgs e)
		{
			
			
			if(MyGame.NBATeams[team].roster[13] == null)
			{
				return;
			}

			CPlayer temporary = MyGame.NBATeams[team].roster[13];
			MyGame.NBATeams[team].roster[13] = MyGame.NBATeams[team].roster[dataGridView1.CurrentRow.Index ];
			MyGame.NBATeams[team].roster[dataGridView1.CurrentRow.Index] = temporary;
			
			
			Zapolnitel_capt();
		}

        public void Reserv_3(object sender, System.EventArgs e)
		{
			if(MyGame.NBATeams[team].roster[14] == null)
			{
				return;
			}	
			
			CPlayer temporary = MyGame.NBATeams[team].roster[14];
			MyGame.NBATeams[team].roster[14] = MyGame.NBATeams[team].roster[dataGridView1.CurrentRow.Index ];
			MyGame.NBATeams[team].roster[dataGridView1.CurrentRow.Index] = temporary;
			
			
			Zapolnitel_capt();
		}
		
			
		/// <summary>
		/// Handles a click on the "info" column. It opens a modal FormPlayer for the row's player.
		/// Rows with an empty slot are ignored.
		/// </summary>
		public void Info_clicked(object sender,DataGridViewCellEventArgs e)
		{
			string s;
	
			// Before the season starts (cur_day 0), a player whose first stats entry is still null
			// gets a message instead of the player form.
			if ((MyGame.cur_day == 0)&&
				(e.ColumnIndex == dataGridView1.Columns["info"].Index)&&
				(MyGame.NBATeams[team].roster[dataGridView1.CurrentRow.Index]!=null)&&
                (MyGame.NBATeams[team].roster[dataGridView1.CurrentRow.Index].player_stats[0] == null))
			{
					if (!eng)
				{
					s = "Информация сейчас не доступна";
				}
				else
				{
					s = "Information is not available for now";
				}
				MessageBox.Show(s);
				return;
			}	
			
			if (e.ColumnIndex == dataGridView1.Columns["info"].Index)
			{
				if (MyGame.NBATeams[team].roster[dataGridView1.CurrentRow.Index] != null)
				{
					CPlayer cur_player;
					// The using block disposes the player form once ShowDialog returns.
					using (FormPlayer information_playerT = new FormPlayer(MyGame,eng))
					{
						// The form is given its player and loaded before the team text and the
						// player to select are set. pla is assigned again after those steps.
						information_playerT.SetIcon(this.Icon);
						cur_player=MyGame.NBATeams[team].roster[dataGridView1.CurrentRow.Index];
						information_playerT.pla=cur_player;
						information_playerT.FormPlayer_Load();
						information_playerT.FormPlayer_Load_lang();
						information_playerT.comboBox_team.Text=MyGame.NBATeams[team].fullName();
						information_playerT.playerNeedToSelect=MyGame.NBATeams[team].roster[dataGridView1.CurrentRow.Index].position()+" "+MyGame.NBATeams[team].roster[dataGridView1.CurrentRow.Index].shortName();
						information_playerT.pla=cur_player;
						information_playerT.comboBox_player.SelectedIndex=-1;
						// On day 0 the team combo in the player form is locked, so only this
						// team's players can be browsed.
						if (MyGame.cur_day==0)
						{
							information_playerT.comboBox_team.Enabled=false;
						}
						information_playerT.ShowDialog();
					}
				}
			}
		}
		
		/// <summary>
		/// Switching teams clears the staff-grid selection and points team at the new index. pers
		/// becomes the bot head coach, or the bot president if there is no head coach. just_ch is
		/// true only when a head coach exists.
		/// </summary>
		private void comboBox_team_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (dataGridView3.CurrentRow != null)
				dataGridView3.CurrentRow.Selected = false;
			team = comboBox_team.SelectedIndex;
			if (MyGame.NBATeams[team].bot_headCoach != null)
				pers = MyGame.NBATeams[team].bot_headCoach;
			else
				pers = MyGame.NBATeams[team].bot_president;
			just_ch = MyGame.NBATeams[team].bot_headCoach != null;
		
			Zapolnitel_capt();
		}

		/// <summary>
		/// Lets the team's own reorder method arrange the roster, then redraws.
		/// </summary>
		private void linkLabel1_LinkClicked(object sender, System.EventArgs e)
		{
			MyGame.NBATeams[team].reorder();
			Zapolnitel_capt();
		}

		/// <summary>
		/// Applies a new captain from combo_cap. When the team's headCoach flag is off, it only
		/// redraws.
		/// </summary>
		private void combo_cap_SelectedIndexChanged(object sender, System.EventArgs e)
		{
	
			if (!MyGame.NBATeams[team].headCoach)
			{
				Zapolnitel();
				return;
			}
			
			// 50 lies outside the 0..14 slots and marks "none found". If several players carry a
			// flag, the loop keeps the last slot.
			int captain_ord = 50;
			int so_capt_ord = 50;
			int k = 0;
			for (int i = 0; i < 15; i++)
			{
				if (MyGame.NBATeams[team].roster[i] != null)
					if (MyGame.NBATeams[team].roster[i].so_capt)
					{
						so_capt_ord = i ;
					}
				if (MyGame.NBATeams[team].roster[i]!= null)
					if (MyGame.NBATeams[team].roster[i].captain)
					{		
						captain_ord = i ;
					}
			}
			
			// A player who is already second captain cannot also be captain. The combo goes back
			// to the current captain, or to no selection if there is none.
			if ((so_capt_ord!=50)&&(combo_cap.Text ==MyGame.NBATeams[team].roster[so_capt_ord].shortName()))
			{
				string s;
				if (!eng)
				{
					s = " - сокапитан.\r\nВыберите другого капитана";
				}
				else
				{
					s = " John is 2nd captain.\r\nSelect another team captain";
				}
				MessageBox.Show(MyGame.NBATeams[team].roster[so_capt_ord].shortName() +s);
				if (captain_ord != 50)
				{
					combo_cap.Text = MyGame.NBATeams[team].roster[captain_ord].shortName();
				}
				else
				{
					combo_cap.SelectedIndex =-1;
				}
				
			}	
			else
			{
				
				// The old captain loses the flag and 10 lead before the new one is looked up.
				// Re-choosing the same player nets zero lead (-10 then +10). A name with no match
				// leaves the team without a captain.
				if (captain_ord != 50)
				{
					MyGame.NBATeams[team].roster[captain_ord].captain = false;				
					MyGame.NBATeams[team].roster[captain_ord].lead = MyGame.NBATeams[team].roster[captain_ord].lead - 10;
				}
				
				// Finds the chosen player by short name; if two players share a short name, the
				// last matching slot wins. If nothing matches, no player is made captain.
				k = -1;
				for (int i =0 ;i<15 ;i++)
				{
					if (MyGame.NBATeams[team].roster[i] != null)
						if (combo_cap.Text == MyGame.NBATeams[team].roster[i].shortName())
					{
						k = i;
					}
				}
				if (k < 0)
				{
					Zapolnitel();
					return;
				}
				MyGame.NBATeams[team].roster[k].captain = true;
				MyGame.NBATeams[team].roster[k].lead = MyGame.NBATeams[team].roster[k].lead + 10;
				Zapolnitel();
			}
		}

		/// <summary>
		/// Mirror of combo_cap_SelectedIndexChanged for the second captain, with a lead bonus of 5
		/// instead of 10. When the headCoach flag is off, it returns without redrawing.
		/// </summary>
		private void combo_so_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			
			if (!MyGame.NBATeams[team].headCoach)
			{
				return;
			}
			
			int captain_ord = 50;
			int so_capt_ord = 50;
			int k = 0;
			for (int i = 0; i< 15; i++)
			{
				if (MyGame.NBATeams[team].roster[i]!= null)
					if (MyGame.NBATeams[team].roster[i].so_capt)
				{
					so_capt_ord = i ;
				}
				if (MyGame.NBATeams[team].roster[i]!= null)
					if (MyGame.NBATeams[team].roster[i].captain)
				{       
					captain_ord = i ;
				}
			}
			
			// The current captain cannot be second captain. The combo is restored to the existing
			// second captain or cleared.
			if ((captain_ord !=50)&&(combo_so.Text ==MyGame.NBATeams[team].roster[captain_ord].shortName()))
			{
				string s;
				if (!eng)
				{
					s = " - капитан.\r\nВыберите другого сокапитана";
				}
				else
				{
					s = " is team captain.\rSelect another 2nd captain";
				}
				MessageBox.Show(MyGame.NBATeams[team].roster[captain_ord].shortName() +s);
				if (so_capt_ord!= 50)
				{
					combo_so.Text = MyGame.NBATeams[team].roster[so_capt_ord].shortName();
				}
				else 
				{
					combo_so.SelectedIndex =-1;
				}
			}	
			else
			{
				// The previous second captain loses the flag and 5 lead before the lookup.
				// Re-picking him nets zero, and a failed lookup leaves the role empty.
				if (so_capt_ord != 50)
				{
					MyGame.NBATeams[team].roster[so_capt_ord].so_capt = false;				
					MyGame.NBATeams[team].roster[so_capt_ord].lead = MyGame.NBATeams[team].roster[so_capt_ord].lead - 5;
				}
				// If nothing matches, no player is made second captain.
				k = -1;
						for (int i =0 ;i<15 ;i++)
						{
							if (MyGame.NBATeams[team].roster[i]!= null)
							{
								if (combo_so.Text == MyGame.NBATeams[team].roster[i].shortName())
							{
								k = i;
							}
							}
						}
						if (k < 0)
						{
							Zapolnitel();
							return;
						}
						MyGame.NBATeams[team].roster[k].so_capt = true;
						MyGame.NBATeams[team].roster[k].lead = MyGame.NBATeams[team].roster[k].lead + 5;
						Zapolnitel();
			}
		}

		/// <summary>
		/// A new year choice only needs a redraw, which reads the combo itself.
		/// </summary>
		private void comboBox_year_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			Zapolnitel();
		}

		/// <summary>
		/// Toggles season_st between season and playoff views. The label reads "Playoff"/"Плэй-Офф"
		/// while season_st is true and "Season"/"Сезон" while it is false, in the language chosen
		/// by eng.
		/// </summary>
		private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			string s;
			if (!season_st)
			{
				if (!eng)
				{
					s ="Плэй-Офф";
				}
				else
				{
					s = "Playoff";
				}
				linkLabel2.Text = s;
				season_st = true;
			}
			else
			{
				if (!eng)
				{
					s = "Сезон";
				}
				else
				{
					s = "Season";
				}
				
				linkLabel2.Text =s;
				season_st = false;
			}
			Zapolnitel();
		}
		/// <summary>
		/// Opens the manager menu on the "name" column for a filled slot when the team's manager
		/// flag is set. It also needs cur_day above 0 or mozhno to be true. The strip_sold check
		/// mark mirrors the player's transfer_list flag.
		/// </summary>
		public void Manager_menu(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			bool gg =true;
			if ((MyGame.NBATeams[team].roster[dataGridView1.CurrentRow.Index] != null)&&(dataGridView1.CurrentCell.ColumnIndex==dataGridView1.Columns["name"].Index)&&(MyGame.NBATeams[team].manager))
				if ((MyGame.cur_day > 0)||(mozhno))
				{
					if (MyGame.NBATeams[team].roster[dataGridView1.CurrentRow.Index].transfer_list==gg)
					{
						strip_sold.Checked = true;
					}
					else
					{
						strip_sold.Checked = false;
					}
				
					Point point= new Point(e.X + 10,e.Y + 5);
					contextMenuStrip2.Show((Control)dataGridView1, point);
				}
		}
        /// <summary>
        /// Releases the current row's player after confirmation. The Russian and English branches
        /// run the same checks in the same order and differ only in their messages.
        /// </summary>
        public void Realese(object sender, System.EventArgs e)
        {
            string s;
            if (!eng)
			{
				
            // Releases are refused after day 117. Day 117 itself is allowed.
            if (MyGame.cur_day > 117)
            {
                MessageBox.Show("Период дозаявок игроков закончен,\r\nсостав изменять нельзя", "Действие невыполнимо");
                return;
            }
            // Needs at least 9 players, so a release can leave no fewer than 8.
            if (MyGame.NBATeams[team].kolvo_players() <= 8)
            {
                MessageBox.Show("Команда должна иметь в составе не менее 8-ми игроков", "Действие невыполнимо");
                return;
            }

            // Vyplata and wage are in millions and are converted to whole dollars by truncation.
            // Example: 2.345 gives 2345000. The penalty in the prompt is Vyplata rounded to 2
            // decimals.
            int cena_kontr = (int)((double)MyGame.NBATeams[team].roster[dataGridView1.CurrentRow.Index].Vyplata()*1000000);
			int cena_kontr2 = (int)((double)MyGame.NBATeams[team].roster[dataGridView1.CurrentRow.Index].wage*1000000);
			
			DialogResult result=MessageBox.Show("\tКонтракт игрока "+MyGame.NBATeams[team].roster[dataGridView1.CurrentRow.Index].fullName()+" аннулируется.\r\nКлуб должен выплатить ему неустойку в размере "+decimal.Round(MyGame.NBATeams[team].roster[dataGridView1.CurrentRow.Index].Vyplata(),2)+" млн $\r\n\t\t      Вы уверены ?", "Увольнение игрока", MessageBoxButtons.YesNo);
                    if (result == DialogResult.Yes)
			{
				// First check: the penalty must fit in the raw budget.
				if (MyGame.NBATeams[team].budget < cena_kontr)
				{
                    MessageBox.Show("В бюджете клуба не хватает средств для выплаты неустойки","Действие невыполнимо");
					return;
				}	
				// Second check, applied only when the team's president flag is off. The budget
				// minus all contracts (Vse_ContrD, in millions) must still cover the penalty.
				if (((MyGame.NBATeams[team].budget - MyGame.NBATeams[team].Vse_ContrD()*1000000 < cena_kontr)) && (!MyGame.NBATeams[team].president))
				{
                    MessageBox.Show("       Президент Вашего клуба не позволяет уволить игрока,\r\nтак как в бюджете не хватает средств для выплаты неустойки.", "Действие невыполнимо");
					return;
				}
				// Both costs are read from the player before add_to_FA is given the team and slot.
				// zadolbali is reset to 0 first.
				MyGame.NBATeams[team].roster[dataGridView1.CurrentRow.Index].zadolbali = 0;
				MyGame.add_to_FA(team,dataGridView1.CurrentRow.Index);	
				
				if (MyGame.cur_day >0)
				{
                    // The reorder here runs on the user's own team (MyGame.user.myTeam), not
                    // necessarily on team. It is skipped on day 0.
                    MyGame.NBATeams[MyGame.user.myTeam].reorder();
				}
									
				// Without the president flag, the planned budget budget_pl drops by the player's
				// wage, not by the penalty.
				if (!MyGame.NBATeams[team].president)
				{
					MyGame.NBATeams[team].budget_pl = MyGame.NBATeams[team].budget_pl - cena_kontr2;
				}
				Zapolnitel();
				// A release made on day 117 sets prognat_fa.
				if (MyGame.cur_day == 117)
				{
					prognat_fa = true;
				}
				
			}	
				
			}
            else
            {
                // English branch; same day-117 limit as the Russian branch.
                if (MyGame.cur_day > 117)
                {
                    MessageBox.Show("You can't dismiss the players after the trade deadline", "Action is impossible");
                    return;
                }
                if (MyGame.NBATeams[team].kolvo_players() <= 8)
                {
                    MessageBox.Show("Team should have not less than eight players", "Action is impossible");
                    return;
                }
                int cena_kontr = (int)((double)MyGame.NBATeams[team].roster[dataGridView1.CurrentRow.Index].Vyplata() * 1000000);
                int cena_kontr2 = (int)((double)MyGame.NBATeams[team].roster[dataGridView1.CurrentRow.Index].wage * 1000000);

                DialogResult result = MessageBox.Show("\t" + MyGame.NBATeams[team].roster[dataGridView1.CurrentRow.Index].fullName() + "'s contract will be cancelled.\r\nThe club should pay the penalty to him at a rate of " + decimal.Round(MyGame.NBATeams[team].roster[dataGridView1.CurrentRow.Index].Vyplata(), 2) + " m $\r\n\t\t       Confirm ?", "Player sacking", MessageBoxButtons.YesNo);
                if (result == DialogResult.Yes)
                {
                    if (MyGame.NBATeams[team].budget < cena_kontr)
                    {
                        MessageBox.Show("In the club budget there are no funds for the penalty payment", "Action is impossible");
                        return;
                    }
                    // Same president-dependent budget check as the Russian branch.
                    if (((MyGame.NBATeams[team].budget - MyGame.NBATeams[team].Vse_ContrD() * 1000000 < cena_kontr)) && (!MyGame.NBATeams[team].president))
                    {
                        MessageBox.Show("The president of your club does not allow to dismiss this player,\r\nbecause in the club budget there are no funds for the penalty payment.", "Action is impossible");
                        return;
                    }
                    MyGame.NBATeams[team].roster[dataGridView1.CurrentRow.Index].zadolbali = 0;
                    MyGame.add_to_FA(team, dataGridView1.CurrentRow.Index);

                    if (MyGame.cur_day > 0)
                    {
                        MyGame.NBATeams[MyGame.user.myTeam].reorder();

                    }

                    if (!MyGame.NBATeams[team].president)
                    {
                        MyGame.NBATeams[team].budget_pl = MyGame.NBATeams[team].budget_pl - cena_kontr2;
                    }
                    Zapolnitel();
                    if (MyGame.cur_day == 117)
                    {
                        prognat_fa = true;
                    }

                }

            }
            

        }
        
        /// <summary>
        /// Toggles the player between transfer-list states. A player not listed goes through
        /// add_to_sold; a listed one goes through remove_from_Sold.
        /// </summary>
        public void Sold(System.Object sender, System.EventArgs e)
        {
            if (MyGame.NBATeams[team].roster[dataGridView1.CurrentRow.Index].transfer_list==false)
            {
                MyGame.add_to_sold(MyGame.NBATeams[team].roster[dataGridView1.CurrentRow.Index]);
            }
            else
            {
                MyGame.remove_from_Sold(MyGame.NBATeams[team].roster[dataGridView1.CurrentRow.Index]);
            }
            
        }

        private void ddi(object sender, ToolStripItemClickedEventArgs e)
        {
           
        }

        private void add_roster(ToolStripMenuItem menu)
        {
        }
		/// <summary>
		/// Builds the staff context menu for dataGridView3 each time it opens. Row 0, column 3, and
		/// teams without the president flag never get a menu. Row 1 (manager) and row 2 (head
		/// coach) also get none when the slot is empty or holds the user, compared by reference.
		/// </summary>
		private void Personal_menu(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			CPersonal person = null;
			int min;
			if ((dataGridView3.CurrentRow.Index <=0)||(dataGridView3.CurrentCell.ColumnIndex == 3)||(!MyGame.NBATeams[team].president)||
				((dataGridView3.CurrentRow.Index == 2)&&(((object)MyGame.NBATeams[team].bot_headCoach == (object)MyGame.user)||(MyGame.NBATeams[team].bot_headCoach == null)))||
				((dataGridView3.CurrentRow.Index == 1)&&((MyGame.NBATeams[team].bot_manager == null)||((object)MyGame.NBATeams[team].bot_manager == (object)MyGame.user))))
				return;
			
			// The menu is rebuilt from scratch so items from an earlier row never linger. Cancel
			// is always the first item.
			contextMenuStrip3.Items.Clear();
			contextMenuStrip3.Items.Add(strip_cancel3);
			
			// strip_action is offered only when the person has fewer than 2 years left on their
			// contract.
			if (dataGridView3.CurrentRow.Index == 1)
			{
				if (MyGame.NBATeams[team].bot_manager.years < 2)
				{
					contextMenuStrip3.Items.Add(strip_action);
				}
				person = MyGame.NBATeams[team].bot_manager;
	
			}
			else if (dataGridView3.CurrentRow.Index == 2)
			{
				if (MyGame.NBATeams[team].bot_headCoach.years < 2)
				{
					contextMenuStrip3.Items.Add(strip_action);
				}
				person = MyGame.NBATeams[team].bot_headCoach;
			}
			else if (dataGridView3.CurrentRow.Index > 2 )
			{
				// Rows above 2 map to personal[row - 3]. Example: row 5 maps to personal[2]. An
				// empty staff slot shows no menu.
				if (MyGame.NBATeams[team].personal[dataGridView3.CurrentRow.Index - 3] == null)
					return;
				{
					if (MyGame.NBATeams[team].personal[dataGridView3.CurrentRow.Index - 3].years < 2)
					{
						contextMenuStrip3.Items.Add(strip_action);
					}
				}
				person = MyGame.NBATeams[team].personal[dataGridView3.CurrentRow.Index - 3];
			}

			// strip_better appears when AllowToUpQualityAndPrice returns a nonzero value.
			// strip_uvol appears only before day 182.
			min = person.AllowToUpQualityAndPrice();
			if (min != 0)
			{
				contextMenuStrip3.Items.Add(strip_better);
			}
			if ( MyGame.cur_day < 182)
			{
				contextMenuStrip3.Items.Add(strip_uvol);
			}

			// If only Cancel was added, there is nothing to offer, so no menu is shown.
			if (contextMenuStrip3.Items.Count == 1)
				return;// нет контекстного меню

			Point point = new Point(e.X + 10,e.Y + 5);
			
			contextMenuStrip3.Show(dataGridView3, point);
		}


		/// <summary>
		/// Selects the clicked staff row and makes its person the one shown in pers. just_ch is set
		/// to false and the screen is redrawn. Row 0 maps to the president, row 1 to the manager,
		/// row 2 to the head coach, and higher rows to personal[row - 3]. An empty slot leaves pers
		/// unchanged.
		/// </summary>
		private void Info_clicked_pers(object sender,System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			pictureBox_polzo.Visible = false;
			dataGridView3.CurrentRow.Selected = true;
			if ((dataGridView3.CurrentRow.Index > 2)&&(MyGame.NBATeams[team].personal[dataGridView3.CurrentRow.Index - 3] != null))
			{
					pers = MyGame.NBATeams[team].personal[dataGridView3.CurrentRow.Index - 3];	
					just_ch = false;  
					Zapolnitel();
			}
			if ((dataGridView3.CurrentRow.Index == 0)&&(MyGame.NBATeams[team].bot_president != null))
			{
					pers = MyGame.NBATeams[team].bot_president;	
					just_ch = false;  
					Zapolnitel();
			}
			if ((dataGridView3.CurrentRow.Index == 1)&&(MyGame.NBATeams[team].bot_manager != null))
			{
					pers = MyGame.NBATeams[team].bot_manager;	
					just_ch = false;  
					Zapolnitel();
			}
			if ((dataGridView3.CurrentRow.Index == 2)&&(MyGame.NBATeams[team].bot_headCoach != null))
			{
					pers = MyGame.NBATeams[team].bot_headCoach;	
					just_ch = false;  
					Zapolnitel();
			}
		}
		/// <summary>
		/// Closes the team form.
		/// </summary>
		private void OnExit(object sender, System.EventArgs e)
		{
			Close();
		}
	}
}
