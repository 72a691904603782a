/*
 * Runs a two-round rookie draft in a Windows Forms dialog over the shared game object MyGame,
 * which the caller must assign before the form loads and before Zapolnit fills the grid. Cur_pick
 * is the 1-based pick number. It indexes MyGame.draftOrder to find the team on the clock, feeds
 * Contract, and ends the draft when it reaches twice the team count plus one. Computer teams pick
 * one at a time from button_next_Click or in a run from button_human_Click, while a managed team
 * picks through button_draft_Click or skips through button_foreight_Click. Each of these paths
 * writes the roster, the rookie record, the pick log list box and the grid, then sets which
 * buttons are live. button_OK_Click sets rookie roles, sends unpicked rookies to free agency and
 * closes the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Management;

namespace TBM2010
{
	public class FormDraft : System.Windows.Forms.Form
	{
		/// <summary>
		/// Language switch read by InitializeComponent and by every handler: true chooses English
		/// text, false chooses Russian.
		/// </summary>
		public bool eng;
		public System.Windows.Forms.DataGridView dataGridView1;
		private System.Windows.Forms.DataGridViewTextBoxColumn Pos;
		private System.Windows.Forms.DataGridViewTextBoxColumn Select;
		private System.Windows.Forms.DataGridViewButtonColumn Info;
		private System.Windows.Forms.ListBox listBox1;
		public System.Windows.Forms.Button button_draft;
		private System.Windows.Forms.DataGridViewTextBoxColumn Name;
		private System.Windows.Forms.DataGridViewTextBoxColumn Progn;
		private System.Windows.Forms.Button button_OK;
		public System.Windows.Forms.Button button_next;
		public System.Windows.Forms.Button button_human;
		public System.Windows.Forms.Button button_uvolit;
		public System.Windows.Forms.Button button_foreight;
		/// <summary>
		/// Starts at 1. Valid picks run from 1 to kolvo_teams*2, and the value kolvo_teams*2+1
		/// marks the draft as over; with 30 teams, picks 1 to 30 are the first round and 31 to 60
		/// the second.
		/// </summary>
		public int Cur_pick;		// Номер текущего пика
		/// <summary>
		/// Background images handed on unchanged to the rookie scouting dialog opened from the Info
		/// column.
		/// </summary>
		public System.Drawing.Image fon_rus;
		public System.Drawing.Image fon_eng;
		/// <summary>
		/// Shared game state that the caller must set before the form is shown, since
		/// FormDraft_Load and Zapolnit read it straight away.
		/// </summary>
		public CMyDoc MyGame;
		private System.ComponentModel.Container components = null;

		public FormDraft(System.Boolean engl)
		{			
		eng=engl;
		if (true)
		{
			// eng is assigned first because InitializeComponent chooses every button and header
			// caption from it.
			InitializeComponent();			
			Cur_pick=1;
			ShowInTaskbar =false;// Убираем кнопку главной формы
			
		}  
	}
			
		/// <summary>
		/// Fills one grid row per rookie, kolvo_teams*3 rows in all, so a row index equals the
		/// index into MyGame.rookies that every handler relies on. The Drafted column is left blank
		/// here and is filled as picks are made.
		/// </summary>
		public void Zapolnit()
		{		
			
		// RowCount must be set before the loop, because the loop indexes rows directly.
		this.dataGridView1.RowCount=(MyGame.kolvo_teams*3);
		for (int i=0;i<MyGame.kolvo_teams*3;i++)
		{
			this.dataGridView1.Rows[i].DefaultCellStyle.BackColor= System.Drawing.Color.Snow;
			this.dataGridView1.Rows[i].Cells[0].Value=MyGame.rookies[i].fullName();
			this.dataGridView1[1,i].Value=MyGame.rookies[i].position();
			this.dataGridView1[2,i].Value=MyGame.rookies[i].prognoz;
			if (!eng)
			{
				// Column 4 is the Info button column, so this cell value becomes the button
				// caption.
				this.dataGridView1[4,i].Value="Детали...";
			}
			else
			{
				this.dataGridView1[4,i].Value="Details...";
			}
		}
		}	
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		private void ei()
		{
			if(components != null)
			{
				components.Dispose();
			}

		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.dataGridView1 = new System.Windows.Forms.DataGridView();
			this.listBox1 = new System.Windows.Forms.ListBox();
			this.button_OK = new System.Windows.Forms.Button();
			this.button_next = new System.Windows.Forms.Button();
			this.button_human = new System.Windows.Forms.Button();
			this.button_uvolit = new System.Windows.Forms.Button();
			this.button_foreight = new System.Windows.Forms.Button();
			this.button_draft = new System.Windows.Forms.Button();
			this.Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Pos = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Progn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Select = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Info = new System.Windows.Forms.DataGridViewButtonColumn();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
			this.SuspendLayout();
			// 
			// dataGridView1
			// 
			this.dataGridView1.AllowUserToAddRows = false;
			this.dataGridView1.AllowUserToDeleteRows = false;
			this.dataGridView1.AllowUserToResizeColumns = false;
			this.dataGridView1.AllowUserToResizeRows = false;
			this.dataGridView1.BackgroundColor = System.Drawing.Color.BlueViolet;
			this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Name,
            this.Pos,
            this.Progn,
            this.Select,
            this.Info});
			this.dataGridView1.GridColor = System.Drawing.Color.BlueViolet;
			this.dataGridView1.Location = new System.Drawing.Point(0, 0);
			this.dataGridView1.MultiSelect = false;
			this.dataGridView1.Name = "dataGridView1";
			this.dataGridView1.ReadOnly = true;
			this.dataGridView1.RowHeadersVisible = false;
			this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridView1.Size = new System.Drawing.Size(421, 329);
			this.dataGridView1.TabIndex = 0;
			this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnCell_Click);
			// 
			// listBox1
			// 
			this.listBox1.BackColor = System.Drawing.Color.BlueViolet;
			this.listBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.listBox1.ForeColor = System.Drawing.Color.White;
			this.listBox1.FormattingEnabled = true;
			this.listBox1.Location = new System.Drawing.Point(427, 4);
			this.listBox1.Name = "listBox1";
			this.listBox1.ScrollAlwaysVisible = true;
			this.listBox1.SelectionMode = System.Windows.Forms.SelectionMode.None;
			this.listBox1.Size = new System.Drawing.Size(160, 234);
			this.listBox1.TabIndex = 1;
			// 
			// button_OK
			// 
			this.button_OK.Enabled = false;
			this.button_OK.Location = new System.Drawing.Point(510, 301);
			this.button_OK.Name = "button_OK";
			this.button_OK.Size = new System.Drawing.Size(77, 23);
			this.button_OK.TabIndex = 2;
			if (!eng)
			{
				this.button_OK.Text = "Выход";
			}
			else
			{
				this.button_OK.Text = "End";
			}
			this.button_OK.UseVisualStyleBackColor = true;
			this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
			// 
			// button_next
			// 
			this.button_next.Location = new System.Drawing.Point(427, 243);
			this.button_next.Name = "button_next";
			this.button_next.Size = new System.Drawing.Size(77, 23);
			this.button_next.TabIndex = 3;
			if (!eng)
			{
				this.button_next.Text = "Следующий";
			}
			else
			{
				this.button_next.Text = "Next pick";
			}
			this.button_next.UseVisualStyleBackColor = true;
			this.button_next.Click += new System.EventHandler(this.button_next_Click);
			// 
			// button_human
			// 
			this.button_human.Location = new System.Drawing.Point(510, 243);
			this.button_human.Name = "button_human";
			this.button_human.Size = new System.Drawing.Size(77, 23);
			this.button_human.TabIndex = 4;
			if (!eng)
			{
				this.button_human.Text = "Мой выбор";
			}
			else
			{
				this.button_human.Text = "My pick";
			}
			this.button_human.UseVisualStyleBackColor = true;
			this.button_human.Click += new System.EventHandler(this.button_human_Click);
			// 
			// button_uvolit
			// 
			this.button_uvolit.Location = new System.Drawing.Point(427, 301);
			this.button_uvolit.Name = "button_uvolit";
			this.button_uvolit.Size = new System.Drawing.Size(77, 23);
			this.button_uvolit.TabIndex = 5;
			if (!eng)
			{
				this.button_uvolit.Text = "Уволить ...";
			}
			else
			{
				this.button_uvolit.Text = "Roster";
			}
			this.button_uvolit.UseVisualStyleBackColor = true;
			this.button_uvolit.Click += new System.EventHandler(this.button_uvolit_Click);
			// 
			// button_foreight
			// 
			this.button_foreight.Enabled = false;
			this.button_foreight.Location = new System.Drawing.Point(510, 272);
			this.button_foreight.Name = "button_foreight";
			this.button_foreight.Size = new System.Drawing.Size(77, 23);
			this.button_foreight.TabIndex = 6;
			if (!eng)
			{
				this.button_foreight.Text = "Пропустить";
			}
			else
			{
				this.button_foreight.Text = "Skip pick";
			}
			this.button_foreight.UseVisualStyleBackColor = true;
			this.button_foreight.Click += new System.EventHandler(this.button_foreight_Click);
			// 
			// button_draft
			// 
			this.button_draft.Enabled = false;
			this.button_draft.Location = new System.Drawing.Point(427, 272);
			this.button_draft.Name = "button_draft";
			this.button_draft.Size = new System.Drawing.Size(77, 23);
			this.button_draft.TabIndex = 7;
			if (!eng)
			{
				this.button_draft.Text = "Выбрать !";
			}
			else
			{
				this.button_draft.Text = "Select !";
			}
			this.button_draft.UseVisualStyleBackColor = true;
			this.button_draft.Click += new System.EventHandler(this.button_draft_Click);
			// 
			// Name
			// 
			this.Name.FillWeight = 115F;
			if (!eng)
			{
				this.Name.HeaderText = "Имя Игрока";
			}
			else
			{
				this.Name.HeaderText = "Player's name";
			}
			this.Name.MinimumWidth = 115;
			this.Name.Name = "Name";
			this.Name.ReadOnly = true;
			this.Name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.Name.Width = 115;
			// 
			// Pos
			// 
			if (!eng)
			{
				this.Pos.HeaderText = "Позиция";
			}
			else
			{
				this.Pos.HeaderText = "Position";
			}
			this.Pos.MinimumWidth = 50;
			this.Pos.Name = "Pos";
			this.Pos.ReadOnly = true;
			this.Pos.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.Pos.Width = 50;
			// 
			// Progn
			// 
			this.Progn.FillWeight = 125F;
			if (!eng)
			{
				this.Progn.HeaderText = "Прогноз";
			}
			else
			{
				this.Progn.HeaderText = "Prospect";
			}
			this.Progn.MinimumWidth = 125;
			this.Progn.Name = "Progn";
			this.Progn.ReadOnly = true;
			this.Progn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.Progn.Width = 125;
			// 
			// Select
			// 
			if (!eng)
			{
				this.Select.HeaderText = "Выбран";
			}
			else
			{
				this.Select.HeaderText = "Drafted";
			}
			this.Select.MinimumWidth = 50;
			this.Select.Name = "Select";
			this.Select.ReadOnly = true;
			this.Select.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.Select.Width = 50;
			// 
			// Info
			// 
			if (!eng)
			{
				this.Info.HeaderText = "Инфо";
			}
			else
			{
				this.Info.HeaderText = "Info";
			}
			this.Info.MinimumWidth = 63;
			this.Info.Name = "Info";
			this.Info.ReadOnly = true;
			this.Info.Width = 63;
			// 
			// FormDraft
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.BlueViolet;
			this.ClientSize = new System.Drawing.Size(592, 328);
			this.ControlBox = false;
			this.MaximizeBox = false;
			this.Controls.Add(this.button_draft);
			this.Controls.Add(this.button_foreight);
			this.Controls.Add(this.button_uvolit);
			this.Controls.Add(this.button_human);
			this.Controls.Add(this.button_next);
			this.Controls.Add(this.button_OK);
			this.Controls.Add(this.listBox1);
			this.Controls.Add(this.dataGridView1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "FormDraft";
			this.Load += new System.EventHandler(this.FormDraft_Load);
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Marks every rookie as available before any pick. The handlers treat avaliable==false as
		/// drafted, both when choosing players and when colouring rows pink.
		/// </summary>
		private void FormDraft_Load(object sender, System.EventArgs e)
		{ 
			this.Icon = MyGame.icon;
			for (int i=0;i<MyGame.kolvo_teams*3;i++)
			{
				MyGame.rookies[i].avaliable=true;				
			}

			// When the user's team is not managed, nothing will stop a simulated run, so the run
			// button is relabelled to go to the end and the roster dialog is switched off.
			if (!MyGame.NBATeams[MyGame.user.myTeam].manager)
			{
				if (!eng)
				{
					this.button_human.Text = "До конца";
				}
				else
				{
					this.button_human.Text = "Sim to end";
				}
				this.button_uvolit.Enabled=false;
			}
		} 
		
		/// <summary>
		/// Sets the rookie's deal from the current pick, so it must run before Cur_pick is
		/// advanced. First-round picks get four years at 1 + (kolvo_teams - pick) * 0.083: with 30
		/// teams, pick 1 gives 3.407 and pick 30 gives 1.0. Second-round picks get two years at 0.3
		/// + (2*kolvo_teams - pick) * 0.017: pick 31 gives 0.793 and pick 60 gives 0.3.
		/// </summary>
		private void Contract(CPlayer pla)
		{
			if (Cur_pick<=MyGame.kolvo_teams)
			{
				pla.years=4;	
				pla.wage = 1+(MyGame.kolvo_teams-Cur_pick)*0.083;
			}
			else
			{
				pla.years=2;
				pla.wage = 0.3 + (MyGame.kolvo_teams*2 - Cur_pick)*0.017;
			}
			pla.percent=5;
		}

		/// <summary>
		/// Makes at most one computer pick per click. If the team on the clock is managed, it only
		/// hands the controls to the user. Otherwise select_roookie gives either "any" or a wanted
		/// position, and the chosen rookie is placed on the roster, swapped in for the team's worst
		/// player, or the pick is logged as skipped.
		/// </summary>
		private void button_next_Click(object sender, System.EventArgs e)
		{
			
			// draftOrder is indexed by pick number and yields the index of the team on the clock.
			// This relies on Cur_pick not having passed the last pick, which holds because the end
			// state disables this button.
			if ((MyGame.NBATeams[MyGame.draftOrder[Cur_pick]].manager==true))
			{		
				button_next.Enabled=false;
				button_draft.Enabled=true;
				button_human.Enabled=false;
				button_foreight.Enabled=true;							
			}
			else
			{
			// A team asking for "any" goes straight to the first-available branch further down.
			bool anyRookie = MyGame.NBATeams[MyGame.draftOrder[Cur_pick]].select_roookie() == "any";
			if (!anyRookie)
			{
				// numOvr and totOvr hold the index and Overall of the first available rookie in
				// grid order; they serve as the fallback choice and as the yardstick for a
				// positional pick.
				int numOvr=0;
				int totOvr=0;
				bool isLast=false;

				for (int i=0;i<MyGame.kolvo_teams*3;i++)
				{					
					if (MyGame.rookies[i].avaliable==false)
					{
						continue;
						
					}
					totOvr=MyGame.rookies[i].Overall();
					numOvr=i;
					break;
				}
				// Walks the pool for an available rookie whose pos1 or pos2 matches the wanted
				// position. A match 5 or more Overall points below the first available rookie is
				// passed over in favour of the first-available branch: with totOvr 70, a match at
				// 66 is taken (66+5 = 71 > 70) but one at 65 is not (70 <= 70).
				for (int i=0;i<MyGame.kolvo_teams*3;i++)
				{						
					// The last index is not tested for position. Reaching it means no close match
					// was found, so i jumps back to the first available rookie.
					if (i==(MyGame.kolvo_teams*3-1))
					{
						isLast=true;
					}
					else
					{
						if (MyGame.rookies[i].avaliable==false||MyGame.rookies[i].pos1!=MyGame.NBATeams[MyGame.draftOrder[Cur_pick]].select_roookie()&&MyGame.rookies[i].pos2 !=MyGame.NBATeams[MyGame.draftOrder[Cur_pick]].select_roookie())
						{
							continue;
						}
						else
						{
							if ((MyGame.rookies[i].Overall()+5<=totOvr))
							{
								anyRookie=true;
								break;
							}							
						}							  
					}
					if (isLast==true)
					{
						isLast=false;
						i = numOvr;
					}						
					// add_player returning 1 means the rookie fitted on the roster.
					if (MyGame.NBATeams[MyGame.draftOrder[Cur_pick]].add_player(MyGame.rookies[i],1)==1)
					{
						MyGame.rookies[i].avaliable=false;
						listBox1.Items.Add(Cur_pick.ToString()+" "+MyGame.NBATeams[MyGame.draftOrder[Cur_pick]].abbr+" "+MyGame.rookies[i].position()+" "+MyGame.rookies[i].shortName());
						this.dataGridView1["Select",i].Value=MyGame.NBATeams[MyGame.draftOrder[Cur_pick]].abbr;							
						MyGame.rookies[i].drafted = "Drafted "+Cur_pick.ToString()+CMyDoc.end_of_numb(Cur_pick)+" in "+MyGame.year.ToString()+" by "+MyGame.NBATeams[MyGame.draftOrder[Cur_pick]].fullName();
						MyGame.rookies[i].myTeam=MyGame.draftOrder[Cur_pick];
						Contract(MyGame.rookies[i]);
						Contract(MyGame.rookies[i]);
						Cur_pick += 1;							
							
					}
					else 
					{
					// worst_pl gives the index of the team's weakest player, or 16 when there is
					// none to drop. The rookie replaces that player, who goes to free agency, only
					// if his total_ovr beats the player's by more than 4: a rookie at 60 displaces
					// a player at 55 but not one at 56.
					int worst = MyGame.NBATeams[MyGame.draftOrder[Cur_pick]].worst_pl();
					if ((worst != 16) && (MyGame.rookies[i].total_ovr() > MyGame.NBATeams[MyGame.draftOrder[Cur_pick]].roster[worst].total_ovr()+4))
					{
						MyGame.add_to_FA(MyGame.draftOrder[Cur_pick],worst);
						MyGame.NBATeams[MyGame.draftOrder[Cur_pick]].add_player(MyGame.rookies[i],1);
						MyGame.rookies[i].avaliable=false;
						listBox1.Items.Add(Cur_pick.ToString()+" "+MyGame.NBATeams[MyGame.draftOrder[Cur_pick]].abbr+" "+MyGame.rookies[i].position()+" "+MyGame.rookies[i].shortName());
						this.dataGridView1["Select",i].Value=MyGame.NBATeams[MyGame.draftOrder[Cur_pick]].abbr;							
						MyGame.rookies[i].drafted = "Drafted "+Cur_pick.ToString()+CMyDoc.end_of_numb(Cur_pick)+" in "+MyGame.year.ToString()+" by "+MyGame.NBATeams[MyGame.draftOrder[Cur_pick]].fullName();
						MyGame.rookies[i].myTeam=MyGame.draftOrder[Cur_pick];
						Contract(MyGame.rookies[i]);
						Contract(MyGame.rookies[i]);
						Cur_pick += 1;							
					}
					else
					{
						// With neither a roster spot nor a swap, the pick is used up with a log
						// line and no rookie changes hands.
						if (!eng)
						{
							listBox1.Items.Add(Cur_pick.ToString()+" "+MyGame.NBATeams[MyGame.draftOrder[Cur_pick]].abbr+" Пропустили выбор");
						}
						else
						{
							listBox1.Items.Add(Cur_pick.ToString()+" "+MyGame.NBATeams[MyGame.draftOrder[Cur_pick]].abbr+" have skipped a pick");
						}
						Cur_pick += 1;
						break;
					}
					}
					// If the next team is managed, control passes to the user before the next
					// click.
					if (Cur_pick<(MyGame.kolvo_teams*2+1) && MyGame.NBATeams[MyGame.draftOrder[Cur_pick]].manager==true)
					{		
						button_next.Enabled=false;
						button_draft.Enabled=true;
						button_human.Enabled=false;
						button_foreight.Enabled=true;															
					}
					// Leaves after the first candidate, so this branch handles at most one pick
					// per click.
					break;		
				}

			}
			// Reached for an "any" request, or for a positional request whose only match is too
			// weak. It takes the first available rookie in grid order under the same roster, swap
			// or skip rules.
			if (anyRookie)
			{
				for (int i=0;i<MyGame.kolvo_teams*3;i++)
				{
					if (MyGame.rookies[i].avaliable==false)
					{
						continue;
					}

					  if (MyGame.NBATeams[MyGame.draftOrder[Cur_pick]].add_player(MyGame.rookies[i],1)==1)
						{
							MyGame.rookies[i].avaliable=false;
							listBox1.Items.Add(Cur_pick.ToString()+" "+MyGame.NBATeams[MyGame.draftOrder[Cur_pick]].abbr+" "+MyGame.rookies[i].position()+" "+MyGame.rookies[i].shortName());
							this.dataGridView1["Select",i].Value=MyGame.NBATeams[MyGame.draftOrder[Cur_pick]].abbr;							
							MyGame.rookies[i].drafted = "Drafted "+Cur_pick.ToString()+CMyDoc.end_of_numb(Cur_pick)+" in "+MyGame.year.ToString()+" by "+MyGame.NBATeams[MyGame.draftOrder[Cur_pick]].fullName();
							MyGame.rookies[i].myTeam=MyGame.draftOrder[Cur_pick];
							Contract(MyGame.rookies[i]);							
							Cur_pick += 1;								
							
						}
						else
						if ((MyGame.NBATeams[MyGame.draftOrder[Cur_pick]].worst_pl() != 16) && (MyGame.rookies[i].total_ovr() > MyGame.NBATeams[MyGame.draftOrder[Cur_pick]].roster[MyGame.NBATeams[MyGame.draftOrder[Cur_pick]].worst_pl()].total_ovr()+4))
						{
							MyGame.add_to_FA(MyGame.draftOrder[Cur_pick],MyGame.NBATeams[MyGame.draftOrder[Cur_pick]].worst_pl());
							MyGame.NBATeams[MyGame.draftOrder[Cur_pick]].add_player(MyGame.rookies[i],1);
							MyGame.rookies[i].avaliable=false;
							listBox1.Items.Add(Cur_pick.ToString()+" "+MyGame.NBATeams[MyGame.draftOrder[Cur_pick]].abbr+" "+MyGame.rookies[i].position()+" "+MyGame.rookies[i].shortName());
							this.dataGridView1["Select",i].Value=MyGame.NBATeams[MyGame.draftOrder[Cur_pick]].abbr;							
							MyGame.rookies[i].drafted = "Drafted "+Cur_pick.ToString()+CMyDoc.end_of_numb(Cur_pick)+" in "+MyGame.year.ToString()+" by "+MyGame.NBATeams[MyGame.draftOrder[Cur_pick]].fullName();
							MyGame.rookies[i].myTeam=MyGame.draftOrder[Cur_pick];
							Contract(MyGame.rookies[i]);							
							Contract(MyGame.rookies[i]);
							Cur_pick += 1;								
						}
						else
						{
							if (!eng)
							{
								listBox1.Items.Add(Cur_pick.ToString()+" "+MyGame.NBATeams[MyGame.draftOrder[Cur_pick]].abbr+" Пропустили выбор");
							}
							else
							{
								listBox1.Items.Add(Cur_pick.ToString()+" "+MyGame.NBATeams[MyGame.draftOrder[Cur_pick]].abbr+" have skipped a pick");
							}
							
							Cur_pick += 1;
							break;
						}
					
					if (Cur_pick<(MyGame.kolvo_teams*2+1) && MyGame.NBATeams[MyGame.draftOrder[Cur_pick]].manager==true)
					{		
						button_next.Enabled=false;
						button_draft.Enabled=true;
						button_human.Enabled=false;
						button_foreight.Enabled=true;							
					}
					break;
				}
			}
			// Once the pick counter passes the last pick, only the End button stays live.
			if (Cur_pick==MyGame.kolvo_teams*2+1)
			{
				button_next.Enabled=false;
				button_draft.Enabled=false;
				button_human.Enabled=false;
				button_foreight.Enabled=false;
				button_OK.Enabled=true;
			}

			// Checked again here because the skip paths break out of the loops before the in-loop
			// check runs.
			if (Cur_pick<MyGame.kolvo_teams*2+1 && MyGame.NBATeams[MyGame.draftOrder[Cur_pick]].manager ==true)
			{
				button_next.Enabled=false;
				button_draft.Enabled=true;
				button_human.Enabled=false;
				button_foreight.Enabled=true;									
			}


			// Recolours every drafted row pink so the grid matches rookies[].avaliable after the
			// pick.
			for (int i=0;i<(MyGame.kolvo_teams*3);i++)
			{
				if (MyGame.rookies[i].avaliable==false)
				{
					this.dataGridView1.Rows[i].DefaultCellStyle.BackColor= System.Drawing.Color.LightPink;
				}
			}
			}
		}		

		/// <summary>
		/// Opens the scouting dialog for the grid's current row when a cell in the Info column is
		/// clicked; clicks in other columns do nothing. The dialog is modal and is disposed on
		/// return, and its scouting button is disabled, so from the draft screen reports can only
		/// be viewed.
		/// </summary>
		private void OnCell_Click(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			if (e.ColumnIndex == this.dataGridView1.Columns["Info"].Index)
			{
				bool ii =true;
				using (FormRookieScout form_RookieScout = new FormRookieScout(eng))
				{
					form_RookieScout.MyGame=MyGame;					
					form_RookieScout.fon_eng = fon_eng;
					form_RookieScout.fon_rus = fon_rus;
					if (MyGame.russian==ii)
					{
						form_RookieScout.rus=true;
					}
					form_RookieScout.Load2();
					// The rookie is chosen by grid row index, which equals its index in
					// MyGame.rookies.
					form_RookieScout.comboBox1.SelectedIndex=this.dataGridView1.CurrentRow.Index;
					form_RookieScout.button_scout.Enabled=false;
					form_RookieScout.ShowDialog();
				}				
			}
		}

		/// <summary>
		/// Drafts the selected grid row for the user's team, MyGame.MyTeam, after a Yes/No
		/// confirmation. An already drafted rookie only gets a message, and a full roster shows a
		/// message without using up the pick.
		/// </summary>
		private void button_draft_Click(object sender, System.EventArgs e)
		{
			int pick = MyGame.MyTeam;
			System.Windows.Forms.DialogResult result;
			string Str = null;
			if (!MyGame.rookies[this.dataGridView1.CurrentRow.Index].avaliable)
			{
				if (!eng)
				{
					MessageBox.Show("Игрок уже выбран !");
				}
				else
				{
					MessageBox.Show("The player is already drafted !");
				}
			}
			else
			{
				if (!eng)
				{
					Str =" - Вы уверены ?" ;
				}
				else
				{
					Str =" - Are you sure ?" ;
				}	
			result = MessageBox.Show(MyGame.rookies[this.dataGridView1.CurrentRow.Index].position()+" "+
				MyGame.rookies[this.dataGridView1.CurrentRow.Index].fullName()+ Str,
				MyGame.NBATeams[pick].fullName(),System.Windows.Forms.MessageBoxButtons.YesNo);			
			if (result==System.Windows.Forms.DialogResult.No)
			{
				return;
			}
			else
			if (result==System.Windows.Forms.DialogResult.Yes)
			{
				// 18 is a marker meaning no free slot. The loop looks for the first null entry
				// among roster slots 0 to 14 and adds the rookie as soon as it finds one.
				int pos=18;
				for (int j=0;j<15;j++)
				{									
					if (MyGame.NBATeams[pick].roster[j]!=null)
					{
						continue;
					}							
					pos=j;
					MyGame.NBATeams[pick].add_player(MyGame.rookies[this.dataGridView1.CurrentRow.Index],1);
					break;	
				}
				// Only a found slot makes the pick count: the grid, log, rookie record and
				// contract are updated and Cur_pick advances.
				if (pos!=18)
				{
					this.dataGridView1["Select",this.dataGridView1.CurrentRow.Index].Value=MyGame.NBATeams[pick].abbr;
					listBox1.Items.Add(Cur_pick.ToString()+" "+MyGame.NBATeams[pick].abbr+" "+MyGame.rookies[this.dataGridView1.CurrentRow.Index].position()+" "+MyGame.rookies[this.dataGridView1.CurrentRow.Index].shortName());
					this.dataGridView1["Select",this.dataGridView1.CurrentRow.Index].Value=MyGame.NBATeams[pick].abbr;
					MyGame.rookies[this.dataGridView1.CurrentRow.Index].drafted = "Drafted "+Cur_pick.ToString()+CMyDoc.end_of_numb(Cur_pick)+" in "+MyGame.year.ToString()+" by "+MyGame.NBATeams[pick].fullName();
					MyGame.rookies[this.dataGridView1.CurrentRow.Index].myTeam=pick;
					MyGame.rookies[this.dataGridView1.CurrentRow.Index].avaliable=false;
					Contract(MyGame.rookies[this.dataGridView1.CurrentRow.Index]);
					Cur_pick += 1;
					// Button state after the pick: End alone when the draft is over, the user
					// controls again if the next team is also managed, and otherwise the computer
					// buttons.
					if (Cur_pick==MyGame.kolvo_teams*2+1)
					{
						button_next.Enabled=false;
						button_draft.Enabled=false;
						button_human.Enabled=false;
						button_foreight.Enabled=false;
						button_OK.Enabled=true;
					}
					else
					if (Cur_pick<(MyGame.kolvo_teams*2+1) && MyGame.NBATeams[MyGame.draftOrder[Cur_pick]].manager ==true)
					{
						button_next.Enabled=false;
						button_draft.Enabled=true;
						button_human.Enabled=false;
						button_foreight.Enabled=true;									
					}
					else
					{
						button_draft.Enabled=false;
						button_foreight.Enabled=false;
						button_next.Enabled=true;
						button_human.Enabled=true;
					}											
				}
				else
				{
					if (!eng)
					{
						MessageBox.Show("Состав переполнен");
					}
					else
					{
						MessageBox.Show("Roster is full !");
					}
					
				}
			}
			}
		// Runs after every path that does not return, including the already-drafted message, so
		// row colours stay current.
		for (int i=0;i<(MyGame.kolvo_teams*3);i++)
		{
			if (MyGame.rookies[i].avaliable==false)
			{
				this.dataGridView1.Rows[i].DefaultCellStyle.BackColor= System.Drawing.Color.LightPink;
			}
		}
		}


		/// <summary>
		/// Simulates computer picks in a row until a managed team is on the clock or the draft
		/// ends. Each pass repeats the single-pick logic of button_next_Click; k only counts
		/// passes, while every lookup uses Cur_pick.
		/// </summary>
		private void button_human_Click(object sender, System.EventArgs e)
		{
			bool called=false;
			for (int k = Cur_pick;k < MyGame.kolvo_teams*2 + 1; k++)
			{
				// A managed team on the clock stops the run at once and leaves the user controls
				// live.
				if ((MyGame.NBATeams[MyGame.draftOrder[Cur_pick]].manager==true))
				{
					button_next.Enabled=false;
					button_draft.Enabled=true;
					button_human.Enabled=false;
					button_foreight.Enabled=true;
					break;			
				}
				else
				{
				bool anyRookie = MyGame.NBATeams[MyGame.draftOrder[Cur_pick]].select_roookie() == "any";
				if (!anyRookie)
				{
					int numOvr=0;
					int totOvr=0;
					bool isLast=false;

					for (int i=0;i<MyGame.kolvo_teams*3;i++)
					{					
						if (MyGame.rookies[i].avaliable==false)
						{
							continue;
						
						}
						totOvr=MyGame.rookies[i].Overall();
						numOvr=i;
						break;
					}
					for (int i=0;i<MyGame.kolvo_teams*3;i++)
					{						
						if (i==(MyGame.kolvo_teams*3-1))
						{
							isLast=true;
						}
						else
						{
							if (MyGame.rookies[i].avaliable==false||MyGame.rookies[i].pos1!=MyGame.NBATeams[MyGame.draftOrder[Cur_pick]].select_roookie()&&MyGame.rookies[i].pos2 !=MyGame.NBATeams[MyGame.draftOrder[Cur_pick]].select_roookie())
							{
								continue;
							}
							else
							{
								if ((MyGame.rookies[i].Overall()+5<=totOvr))
								{
									anyRookie=true;
									break;
								}							
							}							  
						}
						if (isLast==true)
						{
							isLast=false;
							i = numOvr;
						}
						if (MyGame.NBATeams[MyGame.draftOrder[Cur_pick]].add_player(MyGame.rookies[i],1)==1)
						{
							MyGame.rookies[i].avaliable=false;
							listBox1.Items.Add(Cur_pick.ToString()+" "+MyGame.NBATeams[MyGame.draftOrder[Cur_pick]].abbr+" "+MyGame.rookies[i].position()+" "+MyGame.rookies[i].shortName());
							this.dataGridView1["Select",i].Value=MyGame.NBATeams[MyGame.draftOrder[Cur_pick]].abbr;							
							MyGame.rookies[i].drafted = "Drafted "+Cur_pick.ToString()+CMyDoc.end_of_numb(Cur_pick)+" in "+MyGame.year.ToString()+" by "+MyGame.NBATeams[MyGame.draftOrder[Cur_pick]].fullName();
							MyGame.rookies[i].myTeam=MyGame.draftOrder[Cur_pick];
							Contract(MyGame.rookies[i]);
							Contract(MyGame.rookies[i]);
							Cur_pick += 1;							
							
						}
						else 
						{
						int worst = MyGame.NBATeams[MyGame.draftOrder[Cur_pick]].worst_pl();
						if ((worst != 16) && (MyGame.rookies[i].total_ovr() > MyGame.NBATeams[MyGame.draftOrder[Cur_pick]].roster[worst].total_ovr()+4))
						{
							MyGame.add_to_FA(MyGame.draftOrder[Cur_pick],worst);
							MyGame.NBATeams[MyGame.draftOrder[Cur_pick]].add_player(MyGame.rookies[i],1);
							MyGame.rookies[i].avaliable=false;
							listBox1.Items.Add(Cur_pick.ToString()+" "+MyGame.NBATeams[MyGame.draftOrder[Cur_pick]].abbr+" "+MyGame.rookies[i].position()+" "+MyGame.rookies[i].shortName());
							this.dataGridView1["Select",i].Value=MyGame.NBATeams[MyGame.draftOrder[Cur_pick]].abbr;							
							MyGame.rookies[i].drafted = "Drafted "+Cur_pick.ToString()+CMyDoc.end_of_numb(Cur_pick)+" in "+MyGame.year.ToString()+" by "+MyGame.NBATeams[MyGame.draftOrder[Cur_pick]].fullName();
							MyGame.rookies[i].myTeam=MyGame.draftOrder[Cur_pick];
							Contract(MyGame.rookies[i]);	
							Contract(MyGame.rookies[i]);
							Cur_pick += 1;							
						}
						else
						{
							if (!eng)
							{
								listBox1.Items.Add(Cur_pick.ToString()+" "+MyGame.NBATeams[MyGame.draftOrder[Cur_pick]].abbr+" Пропустили выбор");
							}
							else
							{
								listBox1.Items.Add(Cur_pick.ToString()+" "+MyGame.NBATeams[MyGame.draftOrder[Cur_pick]].abbr+" have skipped a pick");
							}
							Cur_pick += 1;
							break;
						}
						}
     					// called records that the next team is managed, so the outer loop stops
     					// after this pick. A skipped pick leaves it false, and the run goes on.
     					if (Cur_pick<(MyGame.kolvo_teams*2+1) && MyGame.NBATeams[MyGame.draftOrder[Cur_pick]].manager==true)
						{		
							button_next.Enabled=false;
							button_draft.Enabled=true;
							button_human.Enabled=false;
							button_foreight.Enabled=true;													
							called=true;
						}
						break;		
					}

				}
				if (anyRookie)
				{
					for (int i=0;i<MyGame.kolvo_teams*3;i++)
					{
						if (MyGame.rookies[i].avaliable==false)
						{
							continue;
						}

						if (MyGame.NBATeams[MyGame.draftOrder[Cur_pick]].add_player(MyGame.rookies[i],1)==1)
						{
							MyGame.rookies[i].avaliable=false;
							listBox1.Items.Add(Cur_pick.ToString()+" "+MyGame.NBATeams[MyGame.draftOrder[Cur_pick]].abbr+" "+MyGame.rookies[i].position()+" "+MyGame.rookies[i].shortName());
							this.dataGridView1["Select",i].Value=MyGame.NBATeams[MyGame.draftOrder[Cur_pick]].abbr;							
							MyGame.rookies[i].drafted = "Drafted "+Cur_pick.ToString()+CMyDoc.end_of_numb(Cur_pick)+" in "+MyGame.year.ToString()+" by "+MyGame.NBATeams[MyGame.draftOrder[Cur_pick]].fullName();
							MyGame.rookies[i].myTeam=MyGame.draftOrder[Cur_pick];
							Contract(MyGame.rookies[i]);
							Contract(MyGame.rookies[i]);
							Cur_pick += 1;															
						}
						else
						if ((MyGame.NBATeams[MyGame.draftOrder[Cur_pick]].worst_pl() != 16) && (MyGame.rookies[i].total_ovr() > MyGame.NBATeams[MyGame.draftOrder[Cur_pick]].roster[MyGame.NBATeams[MyGame.draftOrder[Cur_pick]].worst_pl()].total_ovr()+4))
						{
							MyGame.add_to_FA(MyGame.draftOrder[Cur_pick],MyGame.NBATeams[MyGame.draftOrder[Cur_pick]].worst_pl());
							MyGame.NBATeams[MyGame.draftOrder[Cur_pick]].add_player(MyGame.rookies[i],1);
							MyGame.rookies[i].avaliable=false;
							listBox1.Items.Add(Cur_pick.ToString()+" "+MyGame.NBATeams[MyGame.draftOrder[Cur_pick]].abbr+" "+MyGame.rookies[i].position()+" "+MyGame.rookies[i].shortName());
							this.dataGridView1["Select",i].Value=MyGame.NBATeams[MyGame.draftOrder[Cur_pick]].abbr;							
							MyGame.rookies[i].drafted = "Drafted "+Cur_pick.ToString()+CMyDoc.end_of_numb(Cur_pick)+" in "+MyGame.year.ToString()+" by "+MyGame.NBATeams[MyGame.draftOrder[Cur_pick]].fullName();
							MyGame.rookies[i].myTeam=MyGame.draftOrder[Cur_pick];
							Contract(MyGame.rookies[i]);	
							Contract(MyGame.rookies[i]);
							Cur_pick += 1;							
						}
						else
						{
							if (!eng)
							{
								listBox1.Items.Add(Cur_pick.ToString()+" "+MyGame.NBATeams[MyGame.draftOrder[Cur_pick]].abbr+" Пропустили выбор");
							}
							else
							{
								listBox1.Items.Add(Cur_pick.ToString()+" "+MyGame.NBATeams[MyGame.draftOrder[Cur_pick]].abbr+" have skipped a pick");
							}
							Cur_pick += 1;
							break;
						}
					
						if (Cur_pick<(MyGame.kolvo_teams*2+1) && MyGame.NBATeams[MyGame.draftOrder[Cur_pick]].manager==true)
						{		
							button_next.Enabled=false;
							button_draft.Enabled=true;
							button_human.Enabled=false;
							button_foreight.Enabled=true;						
							called=true;
						}
						break;
					}
				}
				}
				if (called	) 
				{
					break;
				}
			}
			// After a run that meets no managed team, the counter reaches the end and only End is
			// enabled.
			if (Cur_pick==MyGame.kolvo_teams*2+1)
			{
				button_next.Enabled=false;
				button_draft.Enabled=false;
				button_human.Enabled=false;
				button_foreight.Enabled=false;
				button_OK.Enabled=true;
			}
			
			for (int i=0;i<(MyGame.kolvo_teams*3);i++)
			{
				if (MyGame.rookies[i].avaliable==false)
				{
					this.dataGridView1.Rows[i].DefaultCellStyle.BackColor= System.Drawing.Color.LightPink;
				}
			}

		}

		/// <summary>
		/// Skips the current pick for the user after confirmation. The team named in the prompt and
		/// in the log is the last team in index order with manager set, because the scan below has
		/// no break. No player or roster changes; only the log and Cur_pick move.
		/// </summary>
		private void button_foreight_Click(object sender, System.EventArgs e)
		{
			int pick=0;
			bool ii = true;
			for (int i=0;i<MyGame.kolvo_teams;i++)
			{
				if (MyGame.NBATeams[i].manager==ii  )
				{
					pick = i;
				}
			}
			System.Windows.Forms.DialogResult result;
			if (!eng)
			{
				result = MessageBox.Show("Пропустить выбор ?",MyGame.NBATeams[pick].fullName(),System.Windows.Forms.MessageBoxButtons.YesNo);
			}
			else
			{
				result = MessageBox.Show("Do you want to skip a pick ?",MyGame.NBATeams[pick].fullName(),System.Windows.Forms.MessageBoxButtons.YesNo);
			}
			if (result==System.Windows.Forms.DialogResult.No)
			{
				return;
			}
			else 
				if (result==System.Windows.Forms.DialogResult.Yes)
			{
				string a;
				if (!eng)
				{
					a = " Пропустили выбор";
				}
				else
				{
					a = " have skipped a pick";
				}
				listBox1.Items.Add(Cur_pick.ToString()+" "+MyGame.NBATeams[pick].abbr+a);
				Cur_pick += 1;
				if (Cur_pick==MyGame.kolvo_teams*2+1)
				{
					button_next.Enabled=false;
					button_draft.Enabled=false;
					button_human.Enabled=false;
					button_foreight.Enabled=false;
					button_OK.Enabled=true;
				}
				else
					if (Cur_pick<(MyGame.kolvo_teams*2+1) && MyGame.NBATeams[MyGame.draftOrder[Cur_pick]].manager ==true)
				{
					button_next.Enabled=false;
					button_draft.Enabled=true;
					button_human.Enabled=false;
					button_foreight.Enabled=true;									
				}
				else
				{
					button_draft.Enabled=false;
					button_foreight.Enabled=false;
					button_next.Enabled=true;
					button_human.Enabled=true;
				}

			}

		}
		/// <summary>
		/// Finishes the draft. Rookies at pool index below kolvo_teams get role 1 and the rest role
		/// 2, going by pool position rather than by pick. Every rookie gets the current year as
		/// first_year, and any rookie still available is marked Undrafted and sent to free agency.
		/// Each team is then reordered before the form closes.
		/// </summary>
		private void button_OK_Click(object sender, System.EventArgs e)
		{
			bool i =true;
			
				for (int j=0;j<MyGame.kolvo_teams*3;j++)
				{					
					if (j < MyGame.kolvo_teams)
						MyGame.rookies[j].role_in_team = 1;
					else
						MyGame.rookies[j].role_in_team = 2;

					MyGame.rookies[j].first_year = MyGame.year;
					if (MyGame.rookies[j].avaliable == i)
					{
						MyGame.rookies[j].drafted = "Undrafted";
						MyGame.add_to_FA(MyGame.rookies[j]);
					}										
				}
			
			
				for (int k=0;k< MyGame.kolvo_teams;k++)
				{
					MyGame.NBATeams[k].reorder();
				}
		
			Close();
		}

		/// <summary>
		/// Opens the user's team dialog so the roster can be changed during the draft. It refuses
		/// while the team's first stats entry is null.
		/// </summary>
		private void button_uvolit_Click(object sender, System.EventArgs e)
		{
			if (this.MyGame.NBATeams[MyGame.MyTeam].team_stats[0]==null)
			{
				if (!eng)
				{
					MessageBox.Show("Сейчас недоступно");
				}
				else
				{
					MessageBox.Show("Currently is not available");
				}
			return;
			}
			using (FormTeam formTeam = new FormTeam(eng))
			{	
				formTeam.MyGame = MyGame;
				formTeam.mozhno =true;
				formTeam.team= MyGame.MyTeam;
				formTeam.Loading();
				formTeam.team= MyGame.MyTeam;
				formTeam.linkLabel1.Enabled=false;
				int g;
				int gg;
				// Season label: once the game is past its first year, year Y shows as Y-1/Y; in
				// the first year it shows as Y/Y+1.
				if (MyGame.first<MyGame.year)
				{
					formTeam.comboBox_year.Text = (MyGame.year-1)+"/"+MyGame.year;
				}
				else
				{
					g = MyGame.year;
					gg = g+1;
					formTeam.comboBox_year.Text = g+"/"+gg;
				}
				// The team combo is fixed to the user's team, so the dialog cannot switch to
				// another roster.
				formTeam.comboBox_team.Text=MyGame.NBATeams[MyGame.MyTeam].fullName();
				formTeam.comboBox_team.Enabled=false;
				formTeam.ShowDialog();
			}
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool dispo )
		{
			// On explicit disposal the designer components are released first, and the finally
			// makes sure base disposal still runs if that step throws.
			if(dispo)
			{
				try
				{
					this.ei();
				}
				finally
				{
					base.Dispose(true);					
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
}
