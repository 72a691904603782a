/*
 * Shows a small window with three choices and leaves the chosen league data in the public DataSet
 * ds for the caller to read after the window closes. The caller sets trS (the schema reader) and,
 * for a new league, ums (the compressed default data) before showing the form. Both load paths
 * decompress Deflate data twice: once to count the bytes and once to fill a buffer of exactly that
 * size. The XML in that buffer is then read into ds. ds ends as null after "exit" or any failure.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Xml;

namespace TBM2010
{
	/// <summary>
	/// Summary description for FormRedactorChooseSource.
	/// </summary>
	public class FormRedactorChooseSource : Form
	{
		public Boolean eng;
		public DataSet ds;
		/// <summary>
		/// Deflate-compressed XML used by "create new". Its Position is reset to 0 between the two
		/// passes, so it must be seekable, and it stays open after use.
		/// </summary>
		public MemoryStream ums;
		/// <summary>
		/// Schema reader that every load path applies to a fresh DataSet before any data is read
		/// into it.
		/// </summary>
		public TextReader trS;
		private System.Windows.Forms.Button button_load;
		private System.Windows.Forms.Button button_new;
		private System.Windows.Forms.Button button_exit;
		private System.ComponentModel.Container components;
		
		
		public FormRedactorChooseSource(Boolean engl)
		{
			eng = engl;
			//
			// Required for Windows Form Designer support
			//
			this.InitializeComponent();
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
			this.button_load = new System.Windows.Forms.Button();
			this.button_new = new System.Windows.Forms.Button();
			this.button_exit = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// button_load
			// 
			this.button_load.Location = new System.Drawing.Point(12, 40);
			this.button_load.Name = "button_load";
			this.button_load.Size = new System.Drawing.Size(140, 23);
			this.button_load.TabIndex = 2;
			if(!eng)
				this.button_load.Text = "загрузить из файла";
			else
				this.button_load.Text = "load from file";
			this.button_load.UseVisualStyleBackColor = true;
			this.button_load.Click += new System.EventHandler(this.button_browse_Click);
			// 
			// button_new
			// 
			this.button_new.Location = new System.Drawing.Point(12, 12);
			this.button_new.Name = "button_new";
			this.button_new.Size = new System.Drawing.Size(140, 22);
			this.button_new.TabIndex = 3;
			if(!eng)
				this.button_new.Text = "создать новую";
			else
				this.button_new.Text = "create new league";
			this.button_new.UseVisualStyleBackColor = true;
			this.button_new.Click += new System.EventHandler(this.button_new_Click);
			// 
			// button_exit
			// 
			this.button_exit.Location = new System.Drawing.Point(12, 69);
			this.button_exit.Name = "button_exit";
			this.button_exit.Size = new System.Drawing.Size(140, 22);
			this.button_exit.TabIndex = 4;
			if(!eng)
				this.button_exit.Text = "выход";
			else
				this.button_exit.Text = "back";
			this.button_exit.UseVisualStyleBackColor = true;
			this.button_exit.Click += new System.EventHandler(this.button_exit_Click);
			// 
			// FormRedactorChooseSource
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.MistyRose;
			this.ClientSize = new System.Drawing.Size(166, 101);
			this.ControlBox = false;
			this.MaximizeBox = false;
			this.Controls.Add(this.button_exit);
			this.Controls.Add(this.button_new);
			this.Controls.Add(this.button_load);
			this.Load += new System.EventHandler(this.FormFA_Load);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "FormRedactorChooseSource";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			if(!eng)
				this.Text = "Выбор базы данных";
			else
				this.Text = "Source selection";
			this.ResumeLayout(false);

		}
		#endregion

		private void FormFA_Load(object sender, System.EventArgs e)
		{
			
		}

		private void button_browse_Click(object sender, System.EventArgs e)
		{
			using(OpenFileDialog fd = new OpenFileDialog())
			{
				fd.Filter = "Rosters Files (*.rst)|*.rst";
				if (fd.ShowDialog() == DialogResult.OK)
				{
					try
					{
						ds = new DataSet();
						ds.ReadXmlSchema(trS);
						StreamReader sr = new StreamReader(fd.FileName);
						DeflateStream dstr = new DeflateStream(sr.BaseStream, CompressionMode.Decompress, true);
						int BufSize = 100000;
						// next starts at 1 only so the counting loop runs at least once. all
						// collects the total decompressed size.
						uint next = 1, all=0;
						Byte[] buffer = new byte[BufSize];
						while(next!=0)
						{
							next = (uint)dstr.Read(buffer, 0, BufSize);
							all += next;
						}
						buffer = null;
						dstr.Dispose();
						buffer = new byte[all];
						// Rewinds the file to the start of the compressed data so that a second
						// DeflateStream can decode it again into the sized buffer.
						sr.BaseStream.Position = 0;
						// leaveOpen is false here, so disposing dstr also closes the file opened
						// by sr.
						dstr = new DeflateStream(sr.BaseStream, CompressionMode.Decompress, false);
						// Read is repeated until all bytes are in the buffer or the stream ends.
						int got = 0, n;
						while(got < (int)all && (n = dstr.Read(buffer, got, (int)all - got)) > 0)
							got += n;
						using(MemoryStream ums = new MemoryStream(buffer, 0, (int)(all)))
						{
							XmlReaderSettings settings = new XmlReaderSettings();
							// A file that contains a DTD raises an exception, and the catch below
							// then leaves ds null.
							settings.DtdProcessing = DtdProcessing.Prohibit;
							settings.XmlResolver = null;
							using(XmlReader xr = XmlReader.Create(ums, settings))
							{
								ds.ReadXml(xr);
							}
						}
						buffer = null;
						dstr.Dispose();
					}
					catch(Exception ee)
					{
						// Setting ds to null tells the caller that nothing was loaded. If the user
						// cancels the file dialog, the form stays open and ds is unchanged.
						ds = null;
						this.Close();
						MessageBox.Show(ee.Message);
						return;
					}
					this.Close();
					return;
				}
			}
		}

		private void button_new_Click(object sender, System.EventArgs e)
		{
			ds = new DataSet();
			ds.ReadXmlSchema(trS);
			try
			{
				DeflateStream dstr = new DeflateStream(this.ums, CompressionMode.Decompress, true);
				int bufSize = 100000;
				uint ret=1, all=0;
				Byte[] bufer = new byte[bufSize];
				while(ret!=0)
				{
					ret = (uint)dstr.Read(bufer, 0, bufSize);
					all = all + ret;
				}
				bufer = null;
				dstr.Dispose();
				bufer = new byte[all];
				this.ums.Position = 0;
				// Same two-pass scheme as loading from a file. leaveOpen is true, so ums remains
				// usable for a later call.
				dstr = new DeflateStream(this.ums, CompressionMode.Decompress, true);
				int got = 0, n;
				while(got < (int)all && (n = dstr.Read(bufer, got, (int)all - got)) > 0)
					got += n;
				using(MemoryStream ms = new MemoryStream(bufer, 0, (int)(all)))
				{
					ds.ReadXml(ms);
				}
				bufer = null;
				dstr.Dispose();
				this.Close();
			}
			catch(Exception ee)
			{
				ds = null;
				this.Close();
				MessageBox.Show(ee.Message);
			}
		}
		
		private void button_exit_Click(object sender, System.EventArgs e)
		{
			// "Back" closes with no data, the same outcome the caller sees on a failed load.
			ds = null;
			this.Close();
		}

		public void SetIcon(System.Drawing.Icon icon)
		{
			this.Icon = icon;
		}
	}
}
