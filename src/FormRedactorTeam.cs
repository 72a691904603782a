/*
 * Edits the roster data set handed in through ds: the league options, each club's fields and logo,
 * its executives in a grid, and the players of a club or of the draft class, free agents and
 * legends pools. On load the form builds ids, which runs in step with the team combo, and adds a
 * Teams row for each missing pool. Before a switch to another entry, StoreTeam writes the shown
 * club's edits back, and then the executives view and the player list are rebuilt. Edit, delete
 * and move all index players by the list box selection. Saving stores the shown club once more,
 * then writes the whole data set to the chosen file.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;

namespace TBM2010
{
	/// <summary>
	/// The league editor: options, clubs, rosters and executives of the roster data set ds, saved
	/// as a *.rst file (the data set's XML, raw-deflated), the form both loaders read.
	/// </summary>
	public class FormRedactorTeam : Form
	{
		/// <summary>
		/// Chooses English captions and messages when true and Russian ones when false; it is
		/// passed on to the player editor.
		/// </summary>
		public Boolean eng;
		/// <summary>
		/// Must be set before the form is shown: Load reads row 0 of Options and the Teams, Boards
		/// and Players tables from it.
		/// </summary>
		public DataSet ds;
		// Logo files picked in this session, by team_id; FormRedactorFind shows them.
		public String[] files = new String[30];
		/// <summary>
		/// Bytes of the last logo read; they are handed to the player editor along with files.
		/// </summary>
		public byte[] image_buf;
		// team_id of each entry of comboBox_team: the clubs, then draft class, free agents, legends.
		private byte[] ids;
		// The Teams row of the club shown; null for the draft class, free agents and legends.
		private DataRow team;
		/// <summary>
		/// Rows behind listBox_players, in the same order, so list index i is players[i];
		/// ShowPlayers rebuilds it.
		/// </summary>
		private DataRow[] players;
		/// <summary>
		/// Set while StoreTeam rewrites a combo entry, so any SelectedIndexChanged that this raises
		/// returns at once instead of storing and reloading.
		/// </summary>
		private bool filling;
		private System.Windows.Forms.NumericUpDown numericUpDown_year;
		private System.Windows.Forms.CheckBox checkBox_draft;
		private System.Windows.Forms.TextBox textBox_league;
		private System.Windows.Forms.ComboBox comboBox_team;
		private System.Windows.Forms.TextBox textBox_name;
		private System.Windows.Forms.TextBox textBox_city;
		private System.Windows.Forms.TextBox textBox_abbr;
		private System.Windows.Forms.ComboBox comboBox_division;
		private System.Windows.Forms.NumericUpDown numericUpDown_prestige;
		private System.Windows.Forms.PictureBox pictureBox_logo;
		private System.Windows.Forms.Button button_logo;
		private System.Windows.Forms.Label label_boards;
		private System.Windows.Forms.DataGridView dataGridView_boards;
		private System.Windows.Forms.ListBox listBox_players;
		private System.Windows.Forms.Button button_edit;
		private System.Windows.Forms.Button button_add;
		private System.Windows.Forms.Button button_delete;
		private System.Windows.Forms.ComboBox comboBox_move;
		private System.Windows.Forms.Button button_move;
		private System.Windows.Forms.Button button_save;
		private System.Windows.Forms.Button button_exit;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// eng is set before InitializeComponent because the captions are chosen there.
		/// </summary>
		public FormRedactorTeam(Boolean engl)
		{
			eng = engl;
			InitializeComponent();
			this.ShowInTaskbar = false;
		}

		protected override void Dispose(Boolean disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Field row i goes at y = 12 + i * 26 and its caption 3 pixels lower; prestige, at i = 8,
		/// lands at y 220.
		/// </summary>
		private void InitializeComponent()
		{
			this.numericUpDown_year = new System.Windows.Forms.NumericUpDown();
			this.checkBox_draft = new System.Windows.Forms.CheckBox();
			this.textBox_league = new System.Windows.Forms.TextBox();
			this.comboBox_team = new System.Windows.Forms.ComboBox();
			this.textBox_name = new System.Windows.Forms.TextBox();
			this.textBox_city = new System.Windows.Forms.TextBox();
			this.textBox_abbr = new System.Windows.Forms.TextBox();
			this.comboBox_division = new System.Windows.Forms.ComboBox();
			this.numericUpDown_prestige = new System.Windows.Forms.NumericUpDown();
			this.pictureBox_logo = new System.Windows.Forms.PictureBox();
			this.button_logo = new System.Windows.Forms.Button();
			this.label_boards = new System.Windows.Forms.Label();
			this.dataGridView_boards = new System.Windows.Forms.DataGridView();
			this.listBox_players = new System.Windows.Forms.ListBox();
			this.button_edit = new System.Windows.Forms.Button();
			this.button_add = new System.Windows.Forms.Button();
			this.button_delete = new System.Windows.Forms.Button();
			this.comboBox_move = new System.Windows.Forms.ComboBox();
			this.button_move = new System.Windows.Forms.Button();
			this.button_save = new System.Windows.Forms.Button();
			this.button_exit = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// options, club and its fields: captions on the left, fields beside them
			// 
			this.numericUpDown_year.Minimum = new decimal(1950);
			this.numericUpDown_year.Maximum = new decimal(2100);
			this.numericUpDown_year.Value = new decimal(2010);
			this.comboBox_team.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_team.Width = 250;
			this.comboBox_team.SelectedIndexChanged += new System.EventHandler(this.comboBox_team_SelectedIndexChanged);
			this.comboBox_division.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_division.Items.AddRange(new object[] { "Atlantic", "Central", "Southeast", "Pacific", "Southwest", "Northwest" });
			this.numericUpDown_prestige.Maximum = new decimal(43);
			String[] captions;
			if (!eng)
				captions = new String[] { "Год", "Драфт", "Лига", "Клуб", "Название", "Город", "Сокращение", "Дивизион", "Престиж" };
			else
				captions = new String[] { "Year", "Draft", "League", "Club", "Name", "City", "Abbreviation", "Division", "Prestige" };
			Control[] fields = { this.numericUpDown_year, this.checkBox_draft, this.textBox_league, this.comboBox_team,
				this.textBox_name, this.textBox_city, this.textBox_abbr, this.comboBox_division, this.numericUpDown_prestige };
			for (int i = 0; i < fields.Length; i++)
			{
				Label caption = new Label();
				caption.AutoSize = true;
				caption.Location = new System.Drawing.Point(12, 15 + i * 26);
				caption.Text = captions[i];
				fields[i].Location = new System.Drawing.Point(100, 12 + i * 26);
				if (fields[i] is TextBox) fields[i].Width = 150;
				this.Controls.Add(caption);
				this.Controls.Add(fields[i]);
			}
			// 
			// pictureBox_logo, button_logo
			// 
			this.pictureBox_logo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox_logo.Location = new System.Drawing.Point(270, 110);
			this.pictureBox_logo.Size = new System.Drawing.Size(80, 80);
			this.pictureBox_logo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.button_logo.Location = new System.Drawing.Point(270, 194);
			this.button_logo.Size = new System.Drawing.Size(80, 23);
			this.button_logo.Text = (!eng) ? "логотип..." : "logo...";
			this.button_logo.Click += new System.EventHandler(this.button_logo_Click);
			// 
			// label_boards, dataGridView_boards: president, manager, head coach, in this order
			// 
			this.label_boards.Location = new System.Drawing.Point(12, 360);
			this.label_boards.Size = new System.Drawing.Size(696, 16);
			if (!eng)
				this.label_boards.Text = "Руководство: президент; менеджер (рейтинг1 - обмены, рейтинг2 - контракты); тренер (тренировки, мотивация)";
			else
				this.label_boards.Text = "Executives: president; manager (rating1 - trades, rating2 - contracts); head coach (training, motivation)";
			this.dataGridView_boards.AllowUserToAddRows = false;
			this.dataGridView_boards.AllowUserToDeleteRows = false;
			this.dataGridView_boards.Location = new System.Drawing.Point(12, 378);
			this.dataGridView_boards.Size = new System.Drawing.Size(696, 110);
			this.dataGridView_boards.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dataGridView_boards_DataBindingComplete);
			// 
			// listBox_players and the roster buttons
			// 
			this.listBox_players.Location = new System.Drawing.Point(370, 12);
			this.listBox_players.Size = new System.Drawing.Size(338, 290);
			this.listBox_players.DoubleClick += new System.EventHandler(this.button_edit_Click);
			this.button_edit.Location = new System.Drawing.Point(370, 300);
			this.button_edit.Size = new System.Drawing.Size(110, 23);
			this.button_edit.Click += new System.EventHandler(this.button_edit_Click);
			this.button_add.Location = new System.Drawing.Point(484, 300);
			this.button_add.Size = new System.Drawing.Size(110, 23);
			this.button_add.Click += new System.EventHandler(this.button_add_Click);
			this.button_delete.Location = new System.Drawing.Point(598, 300);
			this.button_delete.Size = new System.Drawing.Size(110, 23);
			this.button_delete.Click += new System.EventHandler(this.button_delete_Click);
			this.comboBox_move.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_move.Location = new System.Drawing.Point(484, 329);
			this.comboBox_move.Width = 224;
			this.button_move.Location = new System.Drawing.Point(370, 328);
			this.button_move.Size = new System.Drawing.Size(110, 23);
			this.button_move.Click += new System.EventHandler(this.button_move_Click);
			this.button_save.Location = new System.Drawing.Point(12, 500);
			this.button_save.Size = new System.Drawing.Size(110, 23);
			this.button_save.Click += new System.EventHandler(this.button_save_Click);
			this.button_exit.Location = new System.Drawing.Point(128, 500);
			this.button_exit.Size = new System.Drawing.Size(110, 23);
			this.button_exit.Click += new System.EventHandler(this.button_exit_Click);
			if (!eng)
			{
				this.button_edit.Text = "изменить";
				this.button_add.Text = "добавить";
				this.button_delete.Text = "удалить";
				this.button_move.Text = "перевести в";
				this.button_save.Text = "сохранить...";
				this.button_exit.Text = "выход";
			}
			else
			{
				this.button_edit.Text = "edit";
				this.button_add.Text = "add";
				this.button_delete.Text = "delete";
				this.button_move.Text = "move to";
				this.button_save.Text = "save...";
				this.button_exit.Text = "exit";
			}
			// 
			// FormRedactorTeam
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.MistyRose;
			this.ClientSize = new System.Drawing.Size(720, 535);
			this.Controls.Add(this.pictureBox_logo);
			this.Controls.Add(this.button_logo);
			this.Controls.Add(this.label_boards);
			this.Controls.Add(this.dataGridView_boards);
			this.Controls.Add(this.listBox_players);
			this.Controls.Add(this.button_edit);
			this.Controls.Add(this.button_add);
			this.Controls.Add(this.button_delete);
			this.Controls.Add(this.comboBox_move);
			this.Controls.Add(this.button_move);
			this.Controls.Add(this.button_save);
			this.Controls.Add(this.button_exit);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "FormRedactorTeam";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			if (!eng)
				this.Text = "Редактор лиги";
			else
				this.Text = "League editor";
			this.Load += new System.EventHandler(this.FormRedactorTeam_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		public void SetIcon(Icon icon)
		{
			this.Icon = icon;
		}

		private void FormRedactorTeam_Load(object sender, EventArgs e)
		{
			// The options are loaded first so that the StoreTeam run set off by SelectedIndex = 0
			// writes the same values back.
			DataRow options = ds.Tables["Options"].Rows[0];
			numericUpDown_year.Value = (Int16)options["year"];
			checkBox_draft.Checked = (bool)options["draft"];
			textBox_league.Text = options["league"] as String;
			// Teams rows in the order ReadXML takes them.
			DataRow[] rows = ds.Tables["Teams"].Select("team_id<30");
			// Three extra slots hold the pools: with 30 clubs, combo indexes 30, 31 and 32 map to
			// ids 49, 50 and 99.
			ids = new byte[rows.Length + 3];
			for (int i = 0; i < rows.Length; i++)
			{
				ids[i] = (Byte)rows[i]["team_id"];
				comboBox_team.Items.Add(TeamName(rows[i]));
			}
			ids[rows.Length] = 49;
			ids[rows.Length + 1] = 50;
			ids[rows.Length + 2] = 99;
			if (!eng)
				comboBox_team.Items.AddRange(new object[] { "Новички", "Свободные Агенты", "Живые Легенды" });
			else
				comboBox_team.Items.AddRange(new object[] { "Draft Class", "Free Agents", "Live Legends" });
			// FormRedactorFind names the team of every player it finds by its Teams row.
			for (int i = rows.Length; i < ids.Length; i++)
				if (ds.Tables["Teams"].Select("team_id=" + ids[i]).Length == 0)
				{
					// The team_id<30 filter above keeps these rows out of the club entries when
					// the form is opened again, and only ids not yet present are added.
					DataRow pseudo = ds.Tables["Teams"].NewRow();
					pseudo["team_id"] = ids[i];
					pseudo["team_name"] = comboBox_team.Items[i];
					pseudo["team_city"] = "";
					pseudo["team_abbr"] = (ids[i] == 49) ? "DC" : (ids[i] == 50) ? "FA" : "LL";
					pseudo["prestige"] = 0;
					ds.Tables["Teams"].Rows.Add(pseudo);
				}
			// The move combo gets the same entries in the same order, so ids maps its indexes too.
			foreach (object item in comboBox_team.Items)
				comboBox_move.Items.Add(item);
			comboBox_team.SelectedIndex = 0;
		}

		private static String TeamName(DataRow row)
		{
			return (String)row["team_city"] + " " + (String)row["team_name"];
		}

		/// <summary>
		/// Writes the options and the shown club's fields back into ds.
		/// </summary>
		private void StoreTeam()
		{
			DataRow options = ds.Tables["Options"].Rows[0];
			options["year"] = numericUpDown_year.Value;
			options["draft"] = checkBox_draft.Checked;
			options["league"] = textBox_league.Text;
			// Validate and EndEdit commit a cell still open in the executives grid, and
			// EndCurrentEdit pushes it into the Boards row before the view is replaced.
			this.Validate();
			dataGridView_boards.EndEdit();
			if (dataGridView_boards.DataSource != null)
				this.BindingContext[dataGridView_boards.DataSource].EndCurrentEdit();
			// For a pool, only the options and the executives are stored.
			if (team == null)
				return;
			team["team_name"] = textBox_name.Text;
			team["team_city"] = textBox_city.Text;
			team["team_abbr"] = textBox_abbr.Text;
			team["division"] = comboBox_division.Text;
			team["prestige"] = numericUpDown_prestige.Value;
			filling = true;
			// Array.IndexOf finds the combo entry of this club through ids and refreshes its text
			// after a rename.
			comboBox_team.Items[Array.IndexOf(ids, (Byte)team["team_id"])] = TeamName(team);
			filling = false;
		}

		private void comboBox_team_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (filling)
				return;
			// Stores first, while team still holds the club being left.
			StoreTeam();
			byte id = ids[comboBox_team.SelectedIndex];
			// Assumes every club id in ids has its Teams row; [0] throws otherwise.
			team = (id < 30) ? ds.Tables["Teams"].Select("team_id=" + id)[0] : null;
			foreach (Control c in new Control[] { textBox_name, textBox_city, textBox_abbr, comboBox_division, numericUpDown_prestige, button_logo })
				c.Enabled = team != null;
			// Cleared so that a pool shows empty fields and no logo.
			textBox_name.Text = textBox_city.Text = textBox_abbr.Text = "";
			pictureBox_logo.Image = null;
			if (team != null)
			{
				textBox_name.Text = (String)team["team_name"];
				textBox_city.Text = (String)team["team_city"];
				textBox_abbr.Text = (String)team["team_abbr"];
				comboBox_division.SelectedItem = (String)team["division"];
				numericUpDown_prestige.Value = (Byte)team["prestige"];
				if (team["logo"] != DBNull.Value)
					pictureBox_logo.Image = Image.FromStream(new MemoryStream((byte[])team["logo"]));
			}
			// The executives are edited in place; their order (president, manager, head coach) is kept.
			DataView boards = new DataView(ds.Tables["Boards"], "team_id=" + id, "", DataViewRowState.CurrentRows);
			// The view shows only this entry's executives; edits in the grid write straight into
			// the Boards rows.
			dataGridView_boards.DataSource = boards;
			ShowPlayers();
		}

		private void dataGridView_boards_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
		{
			// team_id is hidden because the view already filters on it.
			if (dataGridView_boards.Columns.Contains("team_id"))
				dataGridView_boards.Columns["team_id"].Visible = false;
		}

		private void ShowPlayers()
		{
			// The selected combo entry gives the id; the array and the list are filled in the same
			// order.
			players = ds.Tables["Players"].Select("team_id=" + ids[comboBox_team.SelectedIndex]);
			listBox_players.Items.Clear();
			foreach (DataRow p in players)
				listBox_players.Items.Add((String)p["first_name"] + " " + (String)p["last_name"] + " (" + (String)p["pos1"] + "/" + (String)p["pos2"] + ")");
		}

		/// <summary>
		/// ReadXML takes at most 15 players a club and 90 prospects.
		/// </summary>
		private bool Full(byte id)
		{
			// For example, club 7 gets 15 places, id 49 gets 90, and ids 50 and 99 have no limit.
			int max = (id < 30) ? 15 : (id == 49) ? 90 : int.MaxValue;
			if (ds.Tables["Players"].Select("team_id=" + id).Length < max)
				return false;
			if (!eng)
				MessageBox.Show("Нет мест: не больше " + max + " игроков.");
			else
				MessageBox.Show("No room: at most " + max + " players.");
			return true;
		}

		private void button_edit_Click(object sender, EventArgs e)
		{
			if (listBox_players.SelectedIndex < 0)
				return;
			// The index is kept so the same entry is selected again after the list is rebuilt.
			int i = listBox_players.SelectedIndex;
			using (FormRedactorPlayer fp = new FormRedactorPlayer(eng))
			{
				fp.SetIcon(this.Icon);
				fp.ds = ds;
				// The dialog edits this row in place, so only the list text needs refreshing
				// afterwards.
				fp.dr = players[i];
				fp.files = files;
				fp.image_buf = image_buf;
				fp.ShowDialog();
			}
			ShowPlayers();
			listBox_players.SelectedIndex = i;
		}

		private void button_add_Click(object sender, EventArgs e)
		{
			byte id = ids[comboBox_team.SelectedIndex];
			if (Full(id))
				return;
			DataTable table = ds.Tables["Players"];
			DataRow p = table.NewRow();
			// New key is one above the largest: with keys up to 41 it gets 42, and on an empty
			// table it gets 1.
			p["key"] = (table.Rows.Count == 0) ? 1 : (int)table.Compute("max(key)", "") + 1;
			p["team_id"] = id;
			p["first_name"] = (!eng) ? "Новый" : "New";
			p["last_name"] = (!eng) ? "Игрок" : "Player";
			p["pos1"] = "SF";
			p["pos2"] = "";
			p["sixth_man"] = false;
			p["height_foot"] = 6;
			p["height_inch"] = 6;
			p["weight"] = 210;
			p["country"] = "USA";
			p["age"] = 20;
			p["experience"] = 0;
			p["role_in_team"] = 2;
			p["contract_wage"] = 1.0;
			p["contract_length"] = 1;
			p["contract_percent"] = 0;
			p["drafted"] = "";
			// Every rating column starts at 30.
			foreach (String column in FormRedactorPlayer.rat_columns)
				p[column] = 30;
			table.Rows.Add(p);
			ShowPlayers();
			// The last entry of the rebuilt list is selected and the editor opens on it.
			listBox_players.SelectedIndex = players.Length - 1;
			button_edit_Click(sender, e);
		}

		private void button_delete_Click(object sender, EventArgs e)
		{
			if (listBox_players.SelectedIndex < 0)
				return;
			// Delete marks the row; Select then skips it, so it drops out of the list.
			players[listBox_players.SelectedIndex].Delete();
			ShowPlayers();
		}

		private void button_move_Click(object sender, EventArgs e)
		{
			if (listBox_players.SelectedIndex < 0 || comboBox_move.SelectedIndex < 0)
				return;
			byte id = ids[comboBox_move.SelectedIndex];
			if (Full(id))
				return;
			// Changing team_id moves the player; the list shows only rows still on the current
			// entry.
			players[listBox_players.SelectedIndex]["team_id"] = id;
			ShowPlayers();
		}

		private void button_logo_Click(object sender, EventArgs e)
		{
			using (OpenFileDialog fd = new OpenFileDialog())
			{
				fd.Filter = "Images (*.bmp;*.gif;*.jpg;*.png)|*.bmp;*.gif;*.jpg;*.png";
				if (fd.ShowDialog() != DialogResult.OK)
					return;
				try
				{
					image_buf = File.ReadAllBytes(fd.FileName);
					pictureBox_logo.Image = Image.FromStream(new MemoryStream(image_buf));
					// team is never null here, since button_logo is disabled for the pools;
					// team_id below 30 fits the 30 slots of files.
					team["logo"] = image_buf;
					files[(Byte)team["team_id"]] = fd.FileName;
				}
				catch (Exception ee)
				{
					MessageBox.Show(ee.Message);
				}
			}
		}

		private void button_save_Click(object sender, EventArgs e)
		{
			// Stores first, so edits to the shown club and the grid reach ds before it is written.
			StoreTeam();
			using (SaveFileDialog fd = new SaveFileDialog())
			{
				fd.Filter = "Rosters Files (*.rst)|*.rst";
				if (fd.ShowDialog() != DialogResult.OK)
					return;
				try
				{
					SaveFile(fd.FileName);
				}
				catch (Exception ee)
				{
					MessageBox.Show(ee.Message);
				}
			}
		}

		/// <summary>
		/// Writes ds as raw-deflated XML without the schema: the loaders read the schema from
		/// their resources.
		/// </summary>
		public void SaveFile(String file_name)
		{
			// FileMode.Create overwrites an existing file; the deflate stream is disposed first,
			// flushing its last block before the file closes.
			using (FileStream file = new FileStream(file_name, FileMode.Create))
			using (DeflateStream dstr = new DeflateStream(file, CompressionMode.Compress))
			{
				ds.WriteXml(dstr, XmlWriteMode.IgnoreSchema);
			}
		}

		private void button_exit_Click(object sender, EventArgs e)
		{
			this.Close();
		}
	}
}
