/*
 * Shows the Hall of Fame in a read-only grid, one row per inductee ordered by overall place.
 * MyGame must be assigned before the form loads, because the Load handler reads hallFame,
 * famesStats and the icon from it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TBM2010
{
	/// <summary>
	/// The Hall of Fame: every inductee (hallFame 0..Length-3) with the totals and places that
	/// ReCalcStatsFames keeps in the parallel famesStats, best overall place first.
	/// </summary>
	public class FormFames : System.Windows.Forms.Form
	{
		public CMyDoc MyGame;
		protected bool eng;

		private System.Windows.Forms.DataGridView dataGridView1;
		private System.Windows.Forms.Button button_exit;
		private System.ComponentModel.Container components = null;

		public FormFames(bool engl)
		{
			eng = engl;
			InitializeComponent();
			this.ShowInTaskbar = false;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.dataGridView1 = new System.Windows.Forms.DataGridView();
			this.button_exit = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
			this.SuspendLayout();
			// 
			// dataGridView1: each category cell is "total (place)"
			// 
			this.dataGridView1.AllowUserToAddRows = false;
			this.dataGridView1.AllowUserToDeleteRows = false;
			this.dataGridView1.AllowUserToResizeRows = false;
			this.dataGridView1.ReadOnly = true;
			this.dataGridView1.RowHeadersVisible = false;
			this.dataGridView1.RowTemplate.Height = 18;
			this.dataGridView1.Location = new System.Drawing.Point(12, 12);
			this.dataGridView1.Size = new System.Drawing.Size(860, 400);
			string[] h = (!eng ? new string[] { "#", "Игрок", "Позиция", "Лучшая команда", "Очки", "Подборы", "Передачи", "Перехваты", "Блок-шоты", "Награды", "Рекорды", "Сумма мест" }
				: new string[] { "#", "Player", "Position", "Best team", "Points", "Rebounds", "Assists", "Steals", "Blocks", "Awards", "Records", "Sum of places" });
			this.dataGridView1.ColumnCount = h.Length;
			for (int c = 0; c < h.Length; c++)
			{
				this.dataGridView1.Columns[c].HeaderText = h[c];
				this.dataGridView1.Columns[c].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			}
			// 
			// button_exit
			// 
			this.button_exit.Location = new System.Drawing.Point(776, 420);
			this.button_exit.Size = new System.Drawing.Size(96, 23);
			this.button_exit.Text = (!eng ? "выход" : "exit");
			this.button_exit.Click += new System.EventHandler(this.button_exit_Click);
			// 
			// FormFames
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.SeaGreen;
			this.ClientSize = new System.Drawing.Size(884, 452);
			this.Controls.Add(this.dataGridView1);
			this.Controls.Add(this.button_exit);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormFames";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = (!eng ? "Зал Славы" : "Hall of Fame");
			this.Load += new System.EventHandler(this.Loading);
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		void Loading(object sender, System.EventArgs e)
		{
			this.Icon = MyGame.icon;
			// the last two slots of hallFame are always empty
			int n = MyGame.hallFame.Length - 2;
			int[] order = new int[n];
			int[] place = new int[n];
			for (int i = 0; i < n; i++)
			{
				order[i] = i;
				place[i] = MyGame.famesStats[i].overall;
			}
			// Sorts place ascending and moves order in step with it, so for overall places {3, 1,
			// 2} the rows come out as inductees 1, 2, 0; equal places land in no fixed order.
			Array.Sort(place, order);
			foreach (int i in order)
			{
				CPlayer pl = MyGame.hallFame[i];
				FamesStats fs = MyGame.famesStats[i];
				// Each category cell pairs the total with its place in brackets, and the first
				// column repeats the overall place used for sorting.
				dataGridView1.Rows.Add(fs.overall.ToString(), pl.fullName(), pl.position(), fs.bestTeam,
					fs.total_score + " (" + fs.score + ")", fs.total_reb + " (" + fs.rebound + ")", fs.total_ass + " (" + fs.assist + ")",
					fs.total_steal + " (" + fs.steal + ")", fs.total_block + " (" + fs.block + ")", fs.total_award + " (" + fs.award + ")",
					fs.total_rec + " (" + fs.record + ")", fs.total_ov.ToString());
			}
			dataGridView1.AutoResizeColumns();
		}

		void button_exit_Click(object sender, System.EventArgs e)
		{
			Close();
		}
	}
}
