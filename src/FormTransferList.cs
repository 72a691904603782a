/*
 * Shows the league transfer list in a grid and runs a short trading period from it. On load the
 * form fills the grid from MyGame.GetTransfList and, when MyGame.cur_day is 0, simulates one day
 * at once. Further days come from the next button or from the exit prompt, and each simulated day
 * ends by advancing trades and rebuilding the grid. Each row has a respond button that opens a
 * trade offer to the player's team, and a separate button opens an empty trade form. MyGame must
 * be assigned before the form loads, since Load and every handler read it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace TBM2010
{
	public class FormTransferList : System.Windows.Forms.Form
	{
		/// <summary>
		/// Picks Russian (false) or English for every caption, so it must be set before
		/// InitializeComponent runs.
		/// </summary>
		public bool eng = false;
		/// <summary>
		/// Days left in the trading period; Load sets it to 30 and each simulated day from the next
		/// button lowers it by one.
		/// </summary>
		public short day=0;
		/// <summary>
		/// Message count recorded at load and again after the mail dialog closes.
		/// </summary>
		public short lastMail=0;
		
		/// <summary>
		/// Created in Load and reset with the team count; SimulateDay reads the acting team from
		/// it, and a value of 50 switches that round to random pairings.
		/// </summary>
		public MyRandom mRand1 = null;
		
		public CMyDoc MyGame = null;
		/// <summary>
		/// Players currently shown; row i of the grid displays tl[i], so the two must be rebuilt
		/// together.
		/// </summary>
		public CPlayer[] tl = null;
		
		
		public FormTransferList(bool engl)
		{
			//
			// Required for Windows Form Designer support
			//
			try {
			// Assigned before InitializeComponent because that method chooses every caption from
			// eng.
			eng = engl;
			// Button and label fonts come from CMyDoc.pfc.Families[1], so that collection must
			// already hold at least two families.
			InitializeComponent();

			ShowInTaskbar = false ;
			}
			catch { base.Dispose(true); throw; }
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		private void fm()
		{

			  // Releases the form's own resources and is called only from Dispose(true).
			  if(tl!=null){tl=null;}
			  if(mRand1!=null){if(mRand1 as IDisposable!=null) {(mRand1 as IDisposable).Dispose();}}

			  if(components != null)
					{
					if(components as IDisposable!=null){components.Dispose();}
					}

		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Windows.Forms.DataGridViewCellStyle alternatingStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle rowsStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.button_exit = new System.Windows.Forms.Button();
            this.button_next = new System.Windows.Forms.Button();
            this.button1_mail = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.pos = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.team = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.inTrade = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.trade = new System.Windows.Forms.DataGridViewButtonColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            alternatingStyle.BackColor = System.Drawing.Color.White;
            alternatingStyle.ForeColor = System.Drawing.Color.Black;
            alternatingStyle.SelectionBackColor = System.Drawing.Color.White;
            alternatingStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridView1.AlternatingRowsDefaultCellStyle = alternatingStyle;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.DarkRed;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.pos,
            this.name,
            this.rat,
            this.team,
            this.inTrade,
            this.trade});
            this.dataGridView1.GridColor = System.Drawing.Color.DarkRed;
            this.dataGridView1.Location = new System.Drawing.Point(0, 0);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            rowsStyle.BackColor = System.Drawing.Color.White;
            rowsStyle.ForeColor = System.Drawing.Color.Black;
            rowsStyle.SelectionBackColor = System.Drawing.Color.White;
            rowsStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridView1.RowsDefaultCellStyle = rowsStyle;
            this.dataGridView1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridView1.Size = new System.Drawing.Size(420, 243);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            // 
            // button_exit
            // 
            this.button_exit.Font = new System.Drawing.Font(CMyDoc.pfc.Families[1], 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.button_exit.Location = new System.Drawing.Point(343, 249);
            this.button_exit.Name = "button_exit";
            this.button_exit.Size = new System.Drawing.Size(65, 23);
            this.button_exit.TabIndex = 1;
            if (!eng)
            {
                this.button_exit.Text = "выход";
            }
            else
            {
                this.button_exit.Text = "end";
            }
            this.button_exit.UseVisualStyleBackColor = true;
            this.button_exit.Click += new System.EventHandler(this.button_exit_Click);
            // 
            // button_next
            // 
            this.button_next.Font = new System.Drawing.Font(CMyDoc.pfc.Families[1], 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.button_next.Location = new System.Drawing.Point(247, 249);
            this.button_next.Name = "button_next";
            this.button_next.Size = new System.Drawing.Size(90, 23);
            this.button_next.TabIndex = 2;
            if (!eng)
            {
                this.button_next.Text = "следующий";
            }
            else
            {
                this.button_next.Text = "next";
            }
            this.button_next.UseVisualStyleBackColor = true;
            this.button_next.Click += new System.EventHandler(this.button_next_Click);
            // 
            // button1_mail
            // 
            this.button1_mail.Font = new System.Drawing.Font(CMyDoc.pfc.Families[1], 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.button1_mail.Location = new System.Drawing.Point(78, 249);
            this.button1_mail.Name = "button1_mail";
            this.button1_mail.Size = new System.Drawing.Size(80, 23);
            this.button1_mail.TabIndex = 3;
            if (!eng)
            {
                this.button1_mail.Text = "почта (99)";
            }
            else
            {
                this.button1_mail.Text = "mail";
            }
            this.button1_mail.UseVisualStyleBackColor = true;
            this.button1_mail.Click += new System.EventHandler(this.button1_mail_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font(CMyDoc.pfc.Families[1], 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(166, 251);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 20);
            this.label1.TabIndex = 4;
            if (!eng)
            {
                this.label1.Text = "день 23";
            }
            else
            {
                this.label1.Text = "day 23";
            }
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font(CMyDoc.pfc.Families[1], 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.button1.Location = new System.Drawing.Point(12, 249);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(60, 23);
            this.button1.TabIndex = 5;
            if (!eng)
            {
                this.button1.Text = "обмен";
            }
            else
            {
                this.button1.Text = "trade";
            }
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // pos
            // 
            this.pos.FillWeight = 55F;
            if (!eng)
            {
                this.pos.HeaderText = "позиция";
            }
            else
            {
                this.pos.HeaderText = "position";
            }
            this.pos.MinimumWidth = 55;
            this.pos.Name = "pos";
            this.pos.ReadOnly = true;
            this.pos.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.pos.Width = 55;
            // 
            // name
            // 
            this.name.FillWeight = 125F;
            if (!eng)
            {
                this.name.HeaderText = "имя";
            }
            else
            {
                this.name.HeaderText = "name";
            }
            this.name.MinimumWidth = 125;
            this.name.Name = "name";
            this.name.ReadOnly = true;
            this.name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.name.Width = 125;
            // 
            // rat
            // 
            this.rat.FillWeight = 50F;
            if (!eng)
            {
                this.rat.HeaderText = "рейтинг";
            }
            else
            {
                this.rat.HeaderText = "overall";
            }
            this.rat.MinimumWidth = 50;
            this.rat.Name = "rat";
            this.rat.ReadOnly = true;
            this.rat.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.rat.Width = 50;
            // 
            // team
            // 
            this.team.FillWeight = 55F;
            if (!eng)
            {
                this.team.HeaderText = "команда";
            }
            else
            {
                this.team.HeaderText = "team";
            }
            this.team.MinimumWidth = 55;
            this.team.Name = "team";
            this.team.ReadOnly = true;
            this.team.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.team.Width = 55;
            // 
            // inTrade
            // 
            this.inTrade.FillWeight = 60F;
            if (!eng)
            {
                this.inTrade.HeaderText = "в сделке";
            }
            else
            {
                this.inTrade.HeaderText = "in trade";
            }
            this.inTrade.MinimumWidth = 60;
            this.inTrade.Name = "inTrade";
            this.inTrade.ReadOnly = true;
            if (!eng)
            {
                this.inTrade.ToolTipText = "по поводу обмена уже ведутся переговоры ?";
            }
            else
            {
                this.inTrade.ToolTipText = "someone negotiates about this player";
            }
            this.inTrade.Width = 60;
            // 
            // trade
            // 
            this.trade.FillWeight = 55F;
            if (!eng)
            {
                this.trade.HeaderText = "ответ";
            }
            else
            {
                this.trade.HeaderText = "respond";
            }
            this.trade.MinimumWidth = 55;
            this.trade.Name = "trade";
            this.trade.ReadOnly = true;
            if (!eng)
            {
                this.trade.Text = "ответ...";
            }
            else
            {
                this.trade.Text = "respond";
            }
            this.trade.UseColumnTextForButtonValue = true;
            this.trade.Width = 55;
            // 
            // FormTransferList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkRed;
            this.ClientSize = new System.Drawing.Size(420, 281);
            this.ControlBox = false;
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button1_mail);
            this.Controls.Add(this.button_next);
            this.Controls.Add(this.button_exit);
            this.Controls.Add(this.dataGridView1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FormTransferList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            if (!eng)
            {
                this.Text = "Трансферный лист";
            }
            else
            {
                this.Text = "Transfer list";
            }
            this.Load += new System.EventHandler(this.FormTransferList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

        private Button button1;
        private DataGridViewTextBoxColumn pos;
        private DataGridViewTextBoxColumn name;
        private DataGridViewTextBoxColumn rat;
        private DataGridViewTextBoxColumn team;
        private DataGridViewCheckBoxColumn inTrade;
        private DataGridViewButtonColumn trade;
        /// <summary>
        /// Created only when this form runs the simulation; each tick toggles the mail button
        /// colour.
        /// </summary>
        private System.Windows.Forms.Timer tm;
        private DataGridView dataGridView1;
        private Button button_exit;
        private Button button_next;
        private Button button1_mail;
        private Label label1;
        private System.ComponentModel.Container components = null;

        private void button_exit_Click(object sender, System.EventArgs e)
        {
            // The prompt appears only while days remain and only when the form drives the
            // simulation.
            if ((day>0)&&(MyGame.cur_day==0))      {
                                                    string str;
            if(!eng){str="Просимулировать остальные дни ?";}
            else {str="Do you want to skip all other days ?";}
            DialogResult reslt=MessageBox.Show(
                        		str,
                                "",
		                        MessageBoxButtons.YesNo);
		                        if (reslt==DialogResult.No){return ; } 
		                     
		                        // Runs SimulateDay once per remaining day, e.g. day 30 gives 30
		                        // simulated days; day itself stays unchanged.
		                        for(short d=day;d>0;d--)  {SimulateDay();} 
			                   }


			if(tm!=null){if(tm as IDisposable!=null){tm.Dispose();}}
                               
            this.Close();
        }

        private void FormTransferList_Load(object sender, System.EventArgs e)
        {
            day = 30;
            mRand1 = new MyRandom();
            // Resetting with the team count lets Next return team indices for SimulateDay.
            mRand1.Reset(MyGame.kolvo_teams);


            if (!eng) { label1.Text = "день 30"; } else { label1.Text = "day 30"; }
            lastMail = (short)MyGame.MessageTotal();
            Zapolnitel();
            // When cur_day is past 0 the form only lists players and offers trades, so the day
            // controls are hidden.
            if (MyGame.cur_day > 0)
            {
                label1.Visible = false;
                button_next.Visible = false;
                button1_mail.Visible = false;
            }
            else
            {
                // The first day is simulated at load, so the label's "30" counts a day already
                // played.
                SimulateDay();
                tm = new System.Windows.Forms.Timer();
                tm.Tick += new System.EventHandler(Tickaet);
                // At 500 ms the mail button completes one white and green blink each second once
                // the timer runs.
                tm.Interval = 500;
            }

        }

        private void button_next_Click(object sender, System.EventArgs e)
        {
            // day drops before the simulation, so the label shows the new count, e.g. 30 becomes
            // 29.
            day--;
            SimulateDay();
            if (!eng) 
            { label1.Text = "день " + day.ToString(); } 
            else 
            { label1.Text = "day " + day.ToString(); }
        }

        private void button1_mail_Click(object sender, System.EventArgs e)
        {
            // Opening the mail stops the blinking and resets the button colour.
            if (tm != null) { tm.Stop(); }
            button1_mail.BackColor = System.Drawing.Color.White;
            using (FormMail fm = new FormMail(eng))
            {
                fm.MyGame = MyGame;
                fm.ShowDialog();

                int tot = MyGame.MessageTotal();
                if (!eng) { button1_mail.Text = "почта (" + tot.ToString() + ")"; }
                else { button1_mail.Text = "mail (" + tot.ToString() + ")"; }
                lastMail = (short)MyGame.MessageTotal();
            }
        }

        private void Zapolnitel()
        {
            if (tl != null) { tl = null; }
            tl = MyGame.GetTransfList();
            // An empty transfer list is signalled by a null first element; the grid is then
            // emptied.
            if (tl[0] == null) { dataGridView1.RowCount = 0; return; }
            // One row per list entry; Obnovit then writes each cell.
            dataGridView1.RowCount = tl.Length;
            Obnovit();
        }

        private void SimulateDay()
        {
            FormTrade fTrade;     

            // Each simulated day runs two rounds of trade attempts.
            for (int i = 0; i < 2; i++)
            {

                short teamdoing = (short)mRand1.Next();
                if (teamdoing != 50)
                {
                    // A fresh sequence reset with the team count pairs the acting team with other
                    // teams until it returns 50.
                    MyRandom mRand2 = new MyRandom();
                    mRand2.Reset(MyGame.kolvo_teams);
                    int i2 = mRand2.Next();
                    while (i2 != 50)
                    {                        
                        // TradeDay returns a form only when the user must see or answer a trade;
                        // otherwise it returns null.
                        fTrade = MyGame.TradeDay(teamdoing, i2);
                        if (fTrade != null)
                        {
                            fTrade.SetIcon(this.Icon);
                            fTrade.ShowDialog();
                            fTrade.Dispose();
                        }
                        i2 = mRand2.Next();
                    }

                     if(mRand2 as IDisposable!=null) {(mRand2 as IDisposable).Dispose();}
                    
                }
                else
                {
                    // When the acting-team value is 50, the round instead tries one random pair of
                    // teams and then the user's team against a random team.
                    System.Random rand = new Random();
                    int myTeam = rand.Next(MyGame.kolvo_teams);
                    int otTeam = rand.Next(MyGame.kolvo_teams);
                    fTrade = MyGame.TradeDay(myTeam, otTeam);
                    
                    if (fTrade != null)
                    {
                        fTrade.SetIcon(this.Icon);
                        fTrade.ShowDialog();
                        fTrade.Dispose();
                    }

                    myTeam = MyGame.MyTeam;
                    otTeam = rand.Next(MyGame.kolvo_teams);
                    fTrade = MyGame.TradeDay(myTeam, otTeam);
                   
                    if (fTrade != null)
                    {
                        fTrade.ShowDialog();
                        fTrade.Dispose();
                    }
                    
                }
            }

            


            // Once day reaches 0 the next button is disabled, so no more days can be played from
            // it.
            if (day == 0) { button_next.Enabled = false; }
            // Trades advance after both rounds, and the grid reload then shows any changed players
            // and inTrade flags.
            MyGame.TradeProgresses(false, null);
            Zapolnitel();
        }

        private void Obnovit()
        {
            for (short i = 0; i < tl.Length; i++)
            {
                // Obnovit reads every element, so once the first entry is non-null the list must
                // hold no null entries.
                dataGridView1[0, i].Value = tl[i].position();
                dataGridView1[1, i].Value = tl[i].fullName();
                int ov = tl[i].Overall();
                dataGridView1[2, i].Value = ov.ToString();
                // myTeam is used as an index into MyGame.NBATeams.
                dataGridView1[3, i].Value = MyGame.NBATeams[tl[i].myTeam].abbr;
                byte intrade;
                // Any nonzero inTrade value is shown as a ticked checkbox.
                if (tl[i].inTrade != 0)
                { intrade = 1; }
                else
                { intrade = 0; }
                dataGridView1[4, i].Value = (intrade != 0);
            }
            // Refreshing the mail count here updates it after every day and after every trade
            // dialog.
            int tot = MyGame.MessageTotal();
            if (!eng) { button1_mail.Text = "почта (" + tot.ToString() + ")"; }
            else { button1_mail.Text = "mail (" + tot.ToString() + ")"; }
        }

        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Column 5 is the respond button column, and the user cannot send an offer to their
            // own team.
            if (dataGridView1.CurrentCell.ColumnIndex == 5 && tl[dataGridView1.CurrentRow.Index].myTeam != MyGame.MyTeam)
            {
                using (FormTrade fTrade = new FormTrade(eng))
                {
                    fTrade.SetIcon(this.Icon);
                    fTrade.MyGame = MyGame;
                    fTrade.predlTP = new TradePack();
                    // The offer goes from the user's team (predl) to the player's team (otvet),
                    // with the clicked player on the otvet side.
                    fTrade.predlTP.predl = MyGame.MyTeam;
                    fTrade.predlTP.otvet = tl[dataGridView1.CurrentRow.Index].myTeam;
                    fTrade.predlTP.AddPlayer("otvet", tl[dataGridView1.CurrentRow.Index]);
                    fTrade.ShowDialog();
                }
            }
            // The grid is rebuilt after every content click, even when no dialog opened.
            Zapolnitel();
        }

        private void Tickaet(object sender, EventArgs e)
        {
            if (button1_mail.BackColor == System.Drawing.Color.White) { button1_mail.BackColor = System.Drawing.Color.LightGreen; }
            else { button1_mail.BackColor = System.Drawing.Color.White; }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            using (FormTrade fTrade2 = new FormTrade(eng))
            {
                fTrade2.SetIcon(this.Icon);
                fTrade2.MyGame = MyGame;
                fTrade2.ShowDialog();
                // The reload picks up any changes the trade form made to the list.
                Zapolnitel();
            }
        }

        public void SetIcon(Icon icon)
        {
            this.Icon = icon;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                fm();
            }
            base.Dispose(disposing);
        }
	}

	
}
