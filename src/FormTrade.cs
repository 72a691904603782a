/*
 * Builds one trade pack between the user's club and a partner club, and then settles it or sends
 * it. Load lists every other club in komandy and creates a blank pack if none was passed in.
 * Obnovit redraws all controls from predlTP: the rosters without the items already in the pack,
 * both sides of the pack, the money, and three calculated figures. Each edit (adding or removing
 * an item, changing money or changing the partner) goes through Izmenen, which clears
 * predlozhenie, so an edited computer offer is sent to the partner instead of being settled. When
 * the form closes, the pack is disposed unless it was sent.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace TBM2010
{
    /// <summary>
    /// One trade between the user's club (predlTP.predl) and another club (predlTP.otvet). It is
    /// opened with a computer club's offer (TradeDay), with a listed player (FormTransferList), or
    /// blank: then the form makes its own pack and the user picks the partner.
    /// </summary>
    public class FormTrade : System.Windows.Forms.Form
    {
        public bool eng;
        public CMyDoc MyGame;
        public TradePack predlTP;
        // a computer club's offer not changed by the user: accepting it settles the trade at once
        private bool predlozhenie;
        // the pack went to the other club (AddTP), so closing must not drop it
        private bool otpravlen;
        /// <summary>
        /// True while Load or Obnovit fill controls, so that the money and partner handlers ignore
        /// the change events this raises.
        /// </summary>
        private bool zagruzka;
        /// <summary>
        /// Runs parallel to the items of listBox_sostav_predl: item i maps to obj_predl[i], which
        /// is a CPlayer or a DraftPick. obj_otvet does the same for the partner's list.
        /// </summary>
        private List<object> obj_predl = new List<object>();
        private List<object> obj_otvet = new List<object>();
        /// <summary>
        /// Maps a comboBox_otvet index to a club index. The user's club is skipped, so with MyTeam
        /// 2 the combo index 2 is club 3.
        /// </summary>
        private List<int> komandy = new List<int>();
        private Label label_predl;
        private ComboBox comboBox_otvet;
        private ListBox listBox_sostav_predl;
        private ListBox listBox_sostav_otvet;
        private Button button_add_predl;
        private Button button_add_otvet;
        private ListBox listBox_predl;
        private ListBox listBox_otvet;
        private Button button_del_predl;
        private Button button_del_otvet;
        private Label label_money;
        private NumericUpDown numeric_predl;
        private NumericUpDown numeric_otvet;
        private Label label_info;
        private CheckBox checkBox1;
        private Button button_ok;
        private Button button_cancel;
        private System.ComponentModel.Container components = null;

        public FormTrade(bool engl)
        {
            eng = engl;
            InitializeComponent();
            this.ShowInTaskbar = false;
        }

        /// <summary>
        /// Both money boxes allow 0..100 with one decimal place. The text of button_ok is set later
        /// in Obnovit, because it depends on predlozhenie.
        /// </summary>
        private void InitializeComponent()
        {
            this.label_predl = new System.Windows.Forms.Label();
            this.comboBox_otvet = new System.Windows.Forms.ComboBox();
            this.listBox_sostav_predl = new System.Windows.Forms.ListBox();
            this.listBox_sostav_otvet = new System.Windows.Forms.ListBox();
            this.button_add_predl = new System.Windows.Forms.Button();
            this.button_add_otvet = new System.Windows.Forms.Button();
            this.listBox_predl = new System.Windows.Forms.ListBox();
            this.listBox_otvet = new System.Windows.Forms.ListBox();
            this.button_del_predl = new System.Windows.Forms.Button();
            this.button_del_otvet = new System.Windows.Forms.Button();
            this.label_money = new System.Windows.Forms.Label();
            this.numeric_predl = new System.Windows.Forms.NumericUpDown();
            this.numeric_otvet = new System.Windows.Forms.NumericUpDown();
            this.label_info = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.button_ok = new System.Windows.Forms.Button();
            this.button_cancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_predl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_otvet)).BeginInit();
            this.SuspendLayout();
            // 
            // label_predl
            // 
            this.label_predl.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.label_predl.Location = new System.Drawing.Point(12, 12);
            this.label_predl.Name = "label_predl";
            this.label_predl.Size = new System.Drawing.Size(260, 21);
            // 
            // comboBox_otvet
            // 
            this.comboBox_otvet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_otvet.Location = new System.Drawing.Point(290, 10);
            this.comboBox_otvet.Name = "comboBox_otvet";
            this.comboBox_otvet.Size = new System.Drawing.Size(260, 21);
            this.comboBox_otvet.SelectedIndexChanged += new System.EventHandler(this.comboBox_otvet_SelectedIndexChanged);
            // 
            // listBox_sostav_predl
            // 
            this.listBox_sostav_predl.Location = new System.Drawing.Point(12, 40);
            this.listBox_sostav_predl.Name = "listBox_sostav_predl";
            this.listBox_sostav_predl.Size = new System.Drawing.Size(260, 160);
            // 
            // listBox_sostav_otvet
            // 
            this.listBox_sostav_otvet.Location = new System.Drawing.Point(290, 40);
            this.listBox_sostav_otvet.Name = "listBox_sostav_otvet";
            this.listBox_sostav_otvet.Size = new System.Drawing.Size(260, 160);
            // 
            // button_add_predl
            // 
            this.button_add_predl.Location = new System.Drawing.Point(12, 205);
            this.button_add_predl.Name = "button_add_predl";
            this.button_add_predl.Size = new System.Drawing.Size(260, 23);
            if (!eng) this.button_add_predl.Text = "отдать"; else this.button_add_predl.Text = "give";
            this.button_add_predl.Click += new System.EventHandler(this.button_add_predl_Click);
            // 
            // button_add_otvet
            // 
            this.button_add_otvet.Location = new System.Drawing.Point(290, 205);
            this.button_add_otvet.Name = "button_add_otvet";
            this.button_add_otvet.Size = new System.Drawing.Size(260, 23);
            if (!eng) this.button_add_otvet.Text = "запросить"; else this.button_add_otvet.Text = "ask for";
            this.button_add_otvet.Click += new System.EventHandler(this.button_add_otvet_Click);
            // 
            // listBox_predl
            // 
            this.listBox_predl.BackColor = System.Drawing.Color.MistyRose;
            this.listBox_predl.Location = new System.Drawing.Point(12, 236);
            this.listBox_predl.Name = "listBox_predl";
            this.listBox_predl.Size = new System.Drawing.Size(260, 82);
            // 
            // listBox_otvet
            // 
            this.listBox_otvet.BackColor = System.Drawing.Color.Honeydew;
            this.listBox_otvet.Location = new System.Drawing.Point(290, 236);
            this.listBox_otvet.Name = "listBox_otvet";
            this.listBox_otvet.Size = new System.Drawing.Size(260, 82);
            // 
            // button_del_predl
            // 
            this.button_del_predl.Location = new System.Drawing.Point(12, 322);
            this.button_del_predl.Name = "button_del_predl";
            this.button_del_predl.Size = new System.Drawing.Size(260, 23);
            if (!eng) this.button_del_predl.Text = "убрать"; else this.button_del_predl.Text = "remove";
            this.button_del_predl.Click += new System.EventHandler(this.button_del_predl_Click);
            // 
            // button_del_otvet
            // 
            this.button_del_otvet.Location = new System.Drawing.Point(290, 322);
            this.button_del_otvet.Name = "button_del_otvet";
            this.button_del_otvet.Size = new System.Drawing.Size(260, 23);
            if (!eng) this.button_del_otvet.Text = "убрать"; else this.button_del_otvet.Text = "remove";
            this.button_del_otvet.Click += new System.EventHandler(this.button_del_otvet_Click);
            // 
            // numeric_predl
            // 
            this.numeric_predl.DecimalPlaces = 1;
            this.numeric_predl.Location = new System.Drawing.Point(12, 354);
            this.numeric_predl.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.numeric_predl.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.numeric_predl.Name = "numeric_predl";
            this.numeric_predl.Size = new System.Drawing.Size(60, 20);
            this.numeric_predl.ValueChanged += new System.EventHandler(this.numeric_ValueChanged);
            // 
            // label_money
            // 
            this.label_money.Location = new System.Drawing.Point(78, 356);
            this.label_money.Name = "label_money";
            this.label_money.Size = new System.Drawing.Size(400, 18);
            this.label_money.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            if (!eng) this.label_money.Text = "< деньги, млн $ >"; else this.label_money.Text = "< money, m $ >";
            // 
            // numeric_otvet
            // 
            this.numeric_otvet.DecimalPlaces = 1;
            this.numeric_otvet.Location = new System.Drawing.Point(490, 354);
            this.numeric_otvet.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.numeric_otvet.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.numeric_otvet.Name = "numeric_otvet";
            this.numeric_otvet.Size = new System.Drawing.Size(60, 20);
            this.numeric_otvet.ValueChanged += new System.EventHandler(this.numeric_ValueChanged);
            // 
            // label_info
            // 
            this.label_info.ForeColor = System.Drawing.Color.Navy;
            this.label_info.Location = new System.Drawing.Point(12, 384);
            this.label_info.Name = "label_info";
            this.label_info.Size = new System.Drawing.Size(538, 44);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(12, 436);
            this.checkBox1.Name = "checkBox1";
            if (!eng) this.checkBox1.Text = "больше не предлагать обменов"; else this.checkBox1.Text = "don't offer me trades any more";
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // button_ok
            // 
            this.button_ok.BackColor = System.Drawing.Color.PaleGreen;
            this.button_ok.Location = new System.Drawing.Point(344, 432);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new System.Drawing.Size(100, 23);
            this.button_ok.UseVisualStyleBackColor = false;
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            // 
            // button_cancel
            // 
            this.button_cancel.BackColor = System.Drawing.Color.Pink;
            this.button_cancel.Location = new System.Drawing.Point(450, 432);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(100, 23);
            if (!eng) this.button_cancel.Text = "отказаться"; else this.button_cancel.Text = "decline";
            this.button_cancel.UseVisualStyleBackColor = false;
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            // 
            // FormTrade
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(562, 466);
            this.Controls.Add(this.label_predl);
            this.Controls.Add(this.comboBox_otvet);
            this.Controls.Add(this.listBox_sostav_predl);
            this.Controls.Add(this.listBox_sostav_otvet);
            this.Controls.Add(this.button_add_predl);
            this.Controls.Add(this.button_add_otvet);
            this.Controls.Add(this.listBox_predl);
            this.Controls.Add(this.listBox_otvet);
            this.Controls.Add(this.button_del_predl);
            this.Controls.Add(this.button_del_otvet);
            this.Controls.Add(this.numeric_predl);
            this.Controls.Add(this.label_money);
            this.Controls.Add(this.numeric_otvet);
            this.Controls.Add(this.label_info);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.button_ok);
            this.Controls.Add(this.button_cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormTrade";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            if (!eng) this.Text = "Обмен"; else this.Text = "Trade";
            this.Load += new System.EventHandler(this.FormTrade_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormTrade_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.numeric_predl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_otvet)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void FormTrade_Load(object sender, EventArgs e)
        {
            zagruzka = true;
            // TradeDay fills both sides; the transfer list asks for one player only.
            predlozhenie = predlTP != null && predlTP.Count("predl") > 0 && predlTP.Count("otvet") > 0;
            for (int i = 0; i < MyGame.kolvo_teams; i++)
            {
                if (i != MyGame.MyTeam)
                {
                    komandy.Add(i);
                    comboBox_otvet.Items.Add(MyGame.NBATeams[i].fullName());
                }
            }
            // The partner is fixed when a pack is passed in. A blank pack starts with the first
            // other club.
            comboBox_otvet.Enabled = predlTP == null;
            if (predlTP == null)
            {
                predlTP = new TradePack();
                predlTP.predl = MyGame.MyTeam;
                predlTP.otvet = komandy[0];
            }
            // zagruzka is still true here, so setting the index does not clear the pack through
            // comboBox_otvet_SelectedIndexChanged.
            comboBox_otvet.SelectedIndex = komandy.IndexOf(predlTP.otvet);
            label_predl.Text = MyGame.NBATeams[predlTP.predl].fullName();
            checkBox1.Visible = predlozhenie;
            Obnovit();
        }

        /// <summary>
        /// Setting numeric Value outside 0..100 throws, so finance_predl and finance_otvet must
        /// stay in that range.
        /// </summary>
        private void Obnovit()
        {
            zagruzka = true;
            Sostav(predlTP.predl, listBox_sostav_predl, obj_predl);
            Sostav(predlTP.otvet, listBox_sostav_otvet, obj_otvet);
            predlTP.Zapolnit("predl", listBox_predl);
            predlTP.Zapolnit("otvet", listBox_otvet);
            numeric_predl.Value = predlTP.finance_predl;
            numeric_otvet.Value = predlTP.finance_otvet;
            if (!eng)
            {
                label_info.Text = "рыночная стоимость : " + predlTP.CalcFinance() + "\r\nзарплаты : " + predlTP.CalcBudget() +
                    "\r\nинтерес партнёра : " + predlTP.CalcInteres();
                if (predlozhenie) button_ok.Text = "принять"; else button_ok.Text = "предложить";
            }
            else
            {
                label_info.Text = "market value : " + predlTP.CalcFinance() + "\r\nwages : " + predlTP.CalcBudget() +
                    "\r\npartner's interest : " + predlTP.CalcInteres();
                if (predlozhenie) button_ok.Text = "accept"; else button_ok.Text = "offer";
            }
            zagruzka = false;
        }

        // The club's players and picks that are not in the pack yet.
        private void Sostav(int t, ListBox lb, List<object> obj)
        {
            lb.Items.Clear();
            obj.Clear();
            for (int i = 0; i < 15; i++)
            {
                CPlayer p = MyGame.NBATeams[t].roster[i];
                if (p != null && !predlTP.IfInTrade(p))
                {
                    obj.Add(p);
                    lb.Items.Add(p.position() + " " + p.fullName() + " (" + p.Overall() + "), " + decimal.Round(new decimal(p.wage), 2) + (!eng ? " млн $" : " m $"));
                }
            }
            for (int i = 0; i < MyGame.NBATeams[t].draftPicks.Length; i++)
            {
                DraftPick dp = MyGame.NBATeams[t].draftPicks[i];
                if (dp != null && !predlTP.IfInTrade(dp))
                {
                    obj.Add(dp);
                    lb.Items.Add(dp.str);
                }
            }
        }

        private void Izmenen()
        {
            predlozhenie = false;
            checkBox1.Visible = false;
            Obnovit();
        }

        /// <summary>
        /// Nothing happens if no item is selected. Otherwise the object type decides between
        /// AddPlayer and AddPick.
        /// </summary>
        private void Dobavit(string who, ListBox lb, List<object> obj)
        {
            if (lb.SelectedIndex < 0) return;
            if (obj[lb.SelectedIndex] is CPlayer)
                predlTP.AddPlayer(who, (CPlayer)obj[lb.SelectedIndex]);
            else
                predlTP.AddPick(who, (DraftPick)obj[lb.SelectedIndex]);
            Izmenen();
        }

        /// <summary>
        /// Finds the item by comparing the displayed text with each player's fullName and each
        /// pick's str in slots 0..4 of that side's buffers. In each slot the player is checked
        /// before the pick, and the first match is removed. If nothing matches, nothing is removed,
        /// but the view is still redrawn.
        /// </summary>
        private void Ubrat(string who, ListBox lb)
        {
            if (lb.SelectedItem == null) return;
            string s = (string)lb.SelectedItem;
            CPlayer[] pl = who == "predl" ? predlTP.buffer_pl_predl : predlTP.buffer_pl_otvet;
            DraftPick[] dp = who == "predl" ? predlTP.buffer_pick_predl : predlTP.buffer_pick_otvet;
            for (int i = 0; i < 5; i++)
            {
                if (pl[i] != null && pl[i].fullName() == s) { predlTP.RemovePlayer(pl[i]); break; }
                if (dp[i] != null && dp[i].str == s) { predlTP.RemovePick(dp[i]); break; }
            }
            Izmenen();
        }

        private void button_add_predl_Click(object sender, EventArgs e)
        {
            Dobavit("predl", listBox_sostav_predl, obj_predl);
        }

        private void button_add_otvet_Click(object sender, EventArgs e)
        {
            Dobavit("otvet", listBox_sostav_otvet, obj_otvet);
        }

        private void button_del_predl_Click(object sender, EventArgs e)
        {
            Ubrat("predl", listBox_predl);
        }

        private void button_del_otvet_Click(object sender, EventArgs e)
        {
            Ubrat("otvet", listBox_otvet);
        }

        private void numeric_ValueChanged(object sender, EventArgs e)
        {
            if (zagruzka) return;
            // Both amounts are read every time, whichever box changed.
            predlTP.finance_predl = numeric_predl.Value;
            predlTP.finance_otvet = numeric_otvet.Value;
            Izmenen();
        }

        private void comboBox_otvet_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (zagruzka) return;
            // The items asked for belonged to the old partner, so that side of the pack is emptied
            // before the partner is switched.
            predlTP.Clear_pack("otvet");
            predlTP.otvet = komandy[comboBox_otvet.SelectedIndex];
            Izmenen();
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // The flag is written as soon as the box is ticked, whether or not the offer is then
            // accepted.
            MyGame.ne_pokaz_soob = checkBox1.Checked;
        }

        /// <summary>
        /// A computer club's own offer is settled at once; any other pack goes to the other club,
        /// which answers on the following days (CMyDoc.TradeProgresses).
        /// </summary>
        private void button_ok_Click(object sender, EventArgs e)
        {
            // If the check fails, the form stays open and nothing changes.
            if (!predlTP.ProverkaForUser()) return;
            if (predlozhenie)
            {
                predlTP.Accept();
            }
            else
            {
                MyGame.NBATeams[predlTP.otvet].AddTP(predlTP);
                // Tells FormClosed to keep the pack, because the partner club now holds it.
                otpravlen = true;
            }
            Close();
        }

        private void button_cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Runs on every close, including decline and acceptance. After Accept the pack is disposed
        /// too, since only a sent pack sets otpravlen.
        /// </summary>
        private void FormTrade_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (!otpravlen && predlTP != null)
            {
                predlTP.Dispose();
                predlTP = null;
            }
        }

        public void SetIcon(Icon icon)
        {
            this.Icon = icon;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
