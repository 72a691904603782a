/*
 * A Windows Forms dialog that lists the coming draft's rookies in a read-only grid and opens a
 * scout window for a chosen rookie. The constructor stores the language flag before it builds the
 * controls, because every header, the button and the title pick Russian or English text from it.
 * The caller must assign MyGame before the form loads, since the Load handler reads the rookies,
 * the year and the teams from it.
 */
namespace TBM2010
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class FormRookies : Form
    {
        /// <summary>
        /// True selects English text and false selects Russian; InitializeComponent reads it, so it
        /// must be set before that call.
        /// </summary>
        public bool eng2;
        private Button button1;
        public Image fon_rus;
        public Image fon_eng;
        private DataGridViewTextBoxColumn posit;
        private DataGridViewTextBoxColumn name;
        private DataGridViewTextBoxColumn overall;
        private DataGridViewTextBoxColumn potenc;
        private DataGridViewTextBoxColumn compare;
        private DataGridViewButtonColumn more;
        public Image rus;
        public Image eng;
        /// <summary>
        /// Both the Load handler and the scout button dereference this, so it must be assigned
        /// before the form is shown.
        /// </summary>
        public CMyDoc MyGame;
        private DataGridView dataGridView1;
        private Container components;

        public FormRookies(bool engl)
        {
            try
            {
                this.eng2 = engl;
                this.InitializeComponent();
                this.ShowInTaskbar = false;
            }
            catch
            {
                // If building the controls throws, the partly built form is disposed before the
                // exception is rethrown.
                base.Dispose(true);
                throw;
            }
        }

        /// <summary>
        /// Releases the component container when one exists; Dispose(true) calls it before the base
        /// disposal.
        /// </summary>
        private void fn()
        {
            if (this.components != null)
            {
                IDisposable components = this.components;
                if (components != null)
                {
                    components.Dispose();
                }
            }
        }

        private void InitializeComponent()
        {
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            DataGridViewCellStyle style2 = new DataGridViewCellStyle();
            this.dataGridView1 = new DataGridView();
            this.posit = new DataGridViewTextBoxColumn();
            this.name = new DataGridViewTextBoxColumn();
            this.overall = new DataGridViewTextBoxColumn();
            this.potenc = new DataGridViewTextBoxColumn();
            this.compare = new DataGridViewTextBoxColumn();
            this.more = new DataGridViewButtonColumn();
            this.button1 = new Button();
            ((ISupportInitialize)this.dataGridView1).BeginInit();
            base.SuspendLayout();
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            style.BackColor = Color.Honeydew;
            style.ForeColor = Color.Black;
            style.SelectionBackColor = Color.Honeydew;
            style.SelectionForeColor = Color.Black;
            this.dataGridView1.AlternatingRowsDefaultCellStyle = style;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] { this.posit, this.name, this.overall, this.potenc, this.compare, this.more });
            style2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style2.BackColor = Color.MintCream;
            style2.Font = new Font("Tahoma", 8F);
            style2.ForeColor = Color.Black;
            style2.SelectionBackColor = Color.MintCream;
            style2.SelectionForeColor = Color.Black;
            style2.WrapMode = DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = style2;
            this.dataGridView1.Location = new Point(0, 0);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dataGridView1.Size = new Size(560, 0xf3);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellContentClick += new DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            string text;
            string text3;
            string text4;
            string text5;
            string text6;
            string text7;
            string text8;
            string text9;
            if (!this.eng2)
            {
                text = "позиция";
            }
            else
            {
                text = "position";
            }
            this.posit.HeaderText = text;
            this.posit.MinimumWidth = 50;
            this.posit.Name = "posit";
            this.posit.ReadOnly = true;
            this.posit.Resizable = DataGridViewTriState.False;
            this.posit.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.posit.Width = 50;
            if (!this.eng2)
            {
                text3 = "имя игрока";
            }
            else
            {
                text3 = "name";
            }
            this.name.HeaderText = text3;
            this.name.MinimumWidth = 0x7d;
            this.name.Name = "name";
            this.name.ReadOnly = true;
            this.name.Resizable = DataGridViewTriState.False;
            this.name.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.name.Width = 0x7d;
            if (!this.eng2)
            {
                text4 = "рейтинг";
            }
            else
            {
                text4 = "overall";
            }
            this.overall.HeaderText = text4;
            this.overall.MinimumWidth = 50;
            this.overall.Name = "overall";
            this.overall.ReadOnly = true;
            this.overall.Resizable = DataGridViewTriState.False;
            this.overall.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.overall.Width = 50;
            if (!this.eng2)
            {
                text5 = "потенциал";
            }
            else
            {
                text5 = "potential";
            }
            this.potenc.HeaderText = text5;
            this.potenc.MinimumWidth = 90;
            this.potenc.Name = "potenc";
            this.potenc.ReadOnly = true;
            this.potenc.Resizable = DataGridViewTriState.False;
            this.potenc.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.potenc.Width = 90;
            if (!this.eng2)
            {
                text6 = "сравнение";
            }
            else
            {
                text6 = "comparison";
            }
            this.compare.HeaderText = text6;
            this.compare.MinimumWidth = 150;
            this.compare.Name = "compare";
            this.compare.ReadOnly = true;
            this.compare.Resizable = DataGridViewTriState.False;
            this.compare.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.compare.Width = 150;
            if (!this.eng2)
            {
                text7 = "инфо/скаут";
            }
            else
            {
                text7 = "info/scout";
            }
            this.more.HeaderText = text7;
            this.more.MinimumWidth = 0x4b;
            this.more.Name = "more";
            this.more.ReadOnly = true;
            this.more.Resizable = DataGridViewTriState.False;
            if (!this.eng2)
            {
                text8 = "инфо/скаут";
            }
            else
            {
                text8 = "info/scout";
            }
            this.more.Text = text8;
            this.more.UseColumnTextForButtonValue = true;
            this.more.Width = 0x4b;

            this.button1.BackColor = Color.Honeydew;
            this.button1.Dock = DockStyle.Bottom;
            this.button1.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0xcc);
            this.button1.Location = new Point(0, 243);
            this.button1.Name = "button1";
            this.button1.Size = new Size(560, 0x17);
            this.button1.TabIndex = 1;

            if (!this.eng2)
            {
                text9 = "выход";
            }
            else
            {
                text9 = "back";
            }
            this.button1.Text = text9;
            this.button1.TextAlign = ContentAlignment.TopRight;
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new EventHandler(this.button1_Click);
            base.AutoScaleDimensions = new SizeF(6F, 13F);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(560, 266);
            base.ControlBox = false;
            base.MaximizeBox = false;
            base.Controls.Add(this.button1);
            base.Controls.Add(this.dataGridView1);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;

            this.Name = "FormRookies";
            base.StartPosition = FormStartPosition.CenterScreen;
            string str;
            if (!this.eng2)
            {
                str = "Предстоящий драфт";
            }
            else
            {
                str = "Forthcoming draft";
            }
            this.Text = str;
            this.Load += new EventHandler(this.FormRookies_Load);
            ((ISupportInitialize)this.dataGridView1).EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Titles the window with the next season, so a year of 2010 gives "Draft 2011". It then
        /// fills one grid row per rookie.
        /// </summary>
        private void FormRookies_Load(object sender, EventArgs e)
        {
            base.Icon = this.MyGame.icon;
            string str;
            if (!this.eng2)
            {
                str = "Драфт ";
            }
            else
            {
                str = "Draft ";
            }
            this.Text = str + (this.MyGame.year + 1).ToString();
            int length = this.MyGame.rookies.Length;
            // The row count is set before any cell is indexed, so an empty rookie array leaves an
            // empty grid.
            this.dataGridView1.RowCount = length;
            for (int i = 0; i < length; i++)
            {
                this.dataGridView1[0, i].Value = this.MyGame.rookies[i].position();
                this.dataGridView1[1, i].Value = this.MyGame.rookies[i].fullName();
                // The scouted overall appears only when it is above 3; for example, 3 shows "?"
                // and 4 shows "4".
                if (this.MyGame.rookies[i].ScoutOverall() > 3)
                {
                    int num3 = this.MyGame.rookies[i].ScoutOverall();
                    this.dataGridView1[2, i].Value = num3.ToString();
                }
                else
                {
                    this.dataGridView1[2, i].Value = "?";
                }
                if (this.MyGame.rookies[i].sc_potenc != null)
                {
                    this.dataGridView1[3, i].Value = this.MyGame.rookies[i].sc_potenc;
                }
                else
                {
                    this.dataGridView1[3, i].Value = "?";
                }
                if (this.MyGame.rookies[i].compare != null)
                {
                    // Team value 50 is shown as "(FA)" rather than used as an index into NBATeams.
                    if (this.MyGame.rookies[i].compare.myTeam != 50)
                    {
                        this.dataGridView1[4, i].Value = this.MyGame.rookies[i].compare.fullName() + " (" + this.MyGame.NBATeams[this.MyGame.rookies[i].compare.myTeam].abbr + ")";
                    }
                    else
                    {
                        this.dataGridView1[4, i].Value = this.MyGame.rookies[i].compare.fullName() + " (FA)";
                    }
                }
                else
                {
                    this.dataGridView1[4, i].Value = "?";
                }
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // The scout dialog opens only for column 5, the button column; the check reads
            // CurrentCell rather than the event arguments.
            if (this.dataGridView1.CurrentCell.ColumnIndex == 5)
            {
                bool rus = true;
                using (FormRookieScout scout = new FormRookieScout(this.eng2))
                {
                    scout.MyGame = this.MyGame;
                    scout.fon_eng = this.fon_eng;
                    scout.fon_rus = this.fon_rus;
                    scout.editDraft = this.MyGame.editDraft;
                    // scout.rus becomes true only when the game is set to Russian; otherwise it
                    // keeps its default.
                    if (this.MyGame.russian == rus)
                    {
                        scout.rus = true;
                    }
                    // Load2 runs after the shared fields are copied. The combo selection is then
                    // set to the clicked row's index.
                    scout.Load2();
                    scout.comboBox1.SelectedIndex = this.dataGridView1.CurrentRow.Index;
                    scout.ShowDialog();
                }
            }
        }

        /// <summary>
        /// The finally block makes base disposal run even if releasing the components throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.fn();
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
