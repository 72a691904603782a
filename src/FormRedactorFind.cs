/*
 * Lists search results and opens a player card when an entry is double-clicked. Fill keeps the
 * matched rows and adds one list line per row. The list index therefore maps straight back to
 * rows, as long as the list was emptied with Clear first. A double-click copies that row into a
 * CPlayer and shows it in a FormPlayer. The card's header and visible labels depend on team_id:
 * below 30 means a real team with a logo, 50 means free agents, 49 means the draft class, and any
 * other value means legends. ds must hold a "Teams" table before Fill or a double-click is used.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

namespace TBM2010
{
	/// <summary>
	/// Summary description for FormRedactorFind.
	/// </summary>
	public class FormRedactorFind : Form
	{
		/// <summary>
		/// Bytes of the last image file read by FromFile. The image built from them keeps reading
		/// this array.
		/// </summary>
		public byte[] image_buf;
		/// <summary>
		/// Logo file paths indexed by team_id. A non-null entry takes the place of the logo stored
		/// in the Teams table.
		/// </summary>
		public String[] files;
		public Boolean eng;
		public DataRow[] rows;
		public DataSet ds;
		/// <summary>
		/// Set true on Load and false on FormClosed, so the caller can tell whether the window is
		/// showing.
		/// </summary>
		public bool IsOpen;
		private System.Windows.Forms.ListBox listBox1;
		private System.ComponentModel.Container components;
		public FormRedactorFind(Boolean engl)
		{
			eng = engl;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			IsOpen = false;
			this.ShowInTaskbar = false;
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( Boolean disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.listBox1 = new System.Windows.Forms.ListBox();
			this.SuspendLayout();
			// 
			// listBox1
			// 
			this.listBox1.BackColor = System.Drawing.Color.White;
			this.listBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
			this.listBox1.ForeColor = System.Drawing.Color.DarkBlue;
			this.listBox1.FormattingEnabled = true;
			this.listBox1.ItemHeight = 20;
			this.listBox1.Items.AddRange(new object[] {
            "Shareef Abdur-Rahim (PF/SF 60)",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10"});
			this.listBox1.Location = new System.Drawing.Point(0, 0);
			this.listBox1.Name = "listBox1";
			this.listBox1.Size = new System.Drawing.Size(294, 204);
			this.listBox1.TabIndex = 0;
			this.listBox1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listBox1_MouseDoubleClick);
			// 
			// FormRedactorFind
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(294, 204);
			this.Controls.Add(this.listBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormRedactorFind";
			if(!eng)
				this.Text = "Результаты поиска";
			else
				this.Text = "Search results";
			this.Load += new System.EventHandler(this.FormRedactorFind_Load);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormRedactorFind_FormClosed);
			this.ResumeLayout(false);

		}
		#endregion

		private void listBox1_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(this.listBox1.SelectedIndex<0) return;
			CPlayer cp = new CPlayer();
			// The selected index is used directly on rows, which relies on the list and rows
			// having the same order and length.
			DataRow dr = rows[listBox1.SelectedIndex];
			cp.name = (String)dr["first_name"];
			cp.surname = (String)dr["last_name"];
			cp.drafted = (String)dr["drafted"];
			cp.nation = (String)dr["country"];
			cp.pos1 = (String)dr["pos1"];
			cp.pos2 = (String)dr["pos2"];
			// Each cast must match the column type exactly, or unboxing throws: most ratings are
			// Byte, while rating_inside and weight are Int16.
			cp.foot = (Byte)dr["height_foot"];
			cp.duym = (Byte)dr["height_inch"];
			cp.weight = (Int16)dr["weight"];
			cp.age = (Byte)dr["age"];
			cp.expir = (Byte)dr["experience"];
			cp.role_in_team = (Byte)dr["role_in_team"];
			cp.wage = (Double)dr["contract_wage"];
			cp.years = (Byte)dr["contract_length"];
			cp.percent = (Byte)dr["contract_percent"];
			cp.inside = (Int16)dr["rating_inside"];
			cp.fg = (Byte)dr["rating_fg"];
			cp.n3pts = (Byte)dr["rating_3p"];
			cp.ft = (Byte)dr["rating_ft"];
			cp.dunk = (Byte)dr["rating_dunk"];
			cp.offReb = (Byte)dr["rating_offReb"];
			cp.defReb = (Byte)dr["rating_defReb"];
			cp.posit = (Byte)dr["rating_posit"];
			cp.block = (Byte)dr["rating_block"];
			cp.steal = (Byte)dr["rating_steal"];
			cp.defAw = (Byte)dr["rating_defAw"];
			cp.drib = (Byte)dr["rating_drib"];
			cp.avoid = (Byte)dr["rating_avoid"];
			cp.pass = (Byte)dr["rating_pass"];
			cp.passCre = (Byte)dr["rating_passCre"];
			cp.dunkCre = (Byte)dr["rating_dunkCre"];
			cp.speed = (Byte)dr["rating_speed"];
			cp.jump = (Byte)dr["rating_jump"];
			cp.agil = (Byte)dr["rating_agil"];
			cp.hard = (Byte)dr["rating_hard"];
			cp.fat = (Byte)dr["rating_fat"];
			cp.lead = (Byte)dr["rating_lead"];
			cp.aggr = (Byte)dr["rating_aggr"];
			cp.flair = (Byte)dr["rating_flair"];
			cp.greed = (Byte)dr["rating_greed"];
			cp.flove = (Byte)dr["rating_flove"];
			// Maps the main position to a number from 5 (C) to 1 (PG). Any other pos1 leaves
			// amplua as it was.
			if(cp.pos1=="C") cp.amplua = 5;
			if(cp.pos1=="PF") cp.amplua = 4;
			if(cp.pos1=="SF") cp.amplua = 3;
			if(cp.pos1=="SG") cp.amplua = 2;
			if(cp.pos1=="PG") cp.amplua = 1;
				using(FormPlayer fp = new FormPlayer(null, eng))
				{
					if(((Byte)dr["team_id"])<30)
					{
						// Takes the first Teams row with this id for the header and the stored
						// logo.
						DataRow[] dr2 = this.ds.Tables["Teams"].Select("team_id="+((byte)dr["team_id"]).ToString());
						if(this.files[(Byte)dr["team_id"]]!=null)
						{
							fp.pictureBox1.Image = this.FromFile(this.files[(Byte)dr["team_id"]]);
						}
						else
						{
							if(dr2[0]["logo"]!=DBNull.Value)
							{
								// The stream is left open for the life of the image, since GDI+
								// may still read from it when the image is drawn.
								System.IO.MemoryStream ums = new System.IO.MemoryStream((Byte[])dr2[0]["logo"]);
								{
									fp.pictureBox1.Image = System.Drawing.Image.FromStream(ums);
								}
							}
							else
								fp.pictureBox1.Image = null;
						}
						fp.ShowFromRow((String)dr2[0]["team_abbr"], (String)dr2[0]["team_city"]+" "+(String)dr2[0]["team_name"], cp);
						dr2 = null;
					}
					else
					{
						// Players without a real team have no contract or role, so those labels
						// are hidden.
						fp.label_contr.Visible = false;
						fp.label_role.Visible = false;
						if(((Byte)dr["team_id"])==50)
						{
							String str;
							if(!this.eng) str = "Свободные Агенты";
							else str = "Free Agents";
							fp.ShowFromRow("",str , cp);
						}
						else if(((Byte)dr["team_id"])==49)
						{
							String str;
							if(!this.eng) str = "Новички";
							else str = "Draft Class";
							fp.ShowFromRow("", str, cp);
							fp.label8.Visible = false;
							fp.label_expir.Visible = false;
							fp.label_drafted.Visible = false;

						}
						else
						{
							String str;
							if(!this.eng) str = "Живые Легенды";
							else str = "Live Legends";
							fp.ShowFromRow("", str, cp);
							fp.label5.Visible = false;
							fp.label_age.Visible = false;
						}
					}
					fp.ShowDialog();
					// The player object is disposed only after the modal card has closed.
					cp.Dispose();
			}
		}

		private void FormRedactorFind_Load(object sender, System.EventArgs e)
		{
			this.IsOpen = true;
		}

		public void Clear()
		{
			this.listBox1.Items.Clear();
		}
		
		public void Fill(DataRow[] rs, Boolean one, String oneRat)
		{
			// Keeps rs so that a double-click can find the row for a list index.
			rows = rs;
			int i;
			int count = rows.Length;
			DataTable dt = ds.Tables["Teams"];
			for(i=0; i<count; i++)
			{
				String str2 = "";
				if(one)
				{
					// rating_inside is stored as Int16 and every other rating as Byte, so each
					// needs its own cast.
					if(oneRat=="rating_inside")
					{
						Int16 rat = (Int16)rows[i][oneRat];
						str2 = " "+rat.ToString();
					}
					else
					{
						Byte rat = ((Byte)rows[i][oneRat]);
						str2 = " "+rat.ToString();
					}
				}
				// Reuses rs for the team lookup. If no team matches, the abbreviation is simply
				// left off.
				rs = dt.Select("team_id="+((Byte)rows[i]["team_id"]).ToString());
				// For example, Shareef Abdur-Rahim, PF/SF, with a shown rating of 60, becomes
				// "Shareef Abdur-Rahim (PF/SF 60) " followed by the team abbreviation.
				String str = ((String)rows[i]["first_name"])+" "+((String)rows[i]["last_name"])+" ("+((String)rows[i]["pos1"])+"/"+((String)rows[i]["pos2"])+str2+") "+(rs.Length>0 ? (String)rs[0]["team_abbr"] : "");

				this.listBox1.Items.Add(str);
			}
		}

		private void FormRedactorFind_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			this.IsOpen = false;
		}


		public void SetIcon(Icon icon)
		{
			this.Icon = icon;
		}

		public Image FromFile(String file_name)
		{
			try
			{
				System.IO.FileStream fs;
				fs = new System.IO.FileStream(file_name, System.IO.FileMode.Open, System.IO.FileAccess.Read);
				if(this.image_buf!=null)
				{
					this.image_buf = null;
				}
				// Reads the whole file into a new buffer of its length, replacing any previous
				// one.
				this.image_buf = new Byte[(int)fs.Length];
				fs.Read(this.image_buf, 0, (int)fs.Length);
				fs.Dispose();
				// The memory stream is not disposed, since GDI+ may read from it whenever the
				// image is drawn.
				System.IO.MemoryStream ums = new System.IO.MemoryStream(this.image_buf);
				{
					return System.Drawing.Image.FromStream(ums);
				}
			}
			catch(Exception e)
			{
				// On any error the user sees the message and gets null, so the picture box stays
				// empty.
				MessageBox.Show(e.Message);
				return null;
			}
		}
	}
}
