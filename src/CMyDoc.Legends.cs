using System;

using System.Xml.Serialization;
namespace TBM2010 
{
	public partial class CMyDoc: System.IDisposable
	{
		public void AddToLegends(CPlayer pl)
		{
			if (pl.legend) return;

			arcade_players.Add(pl);
			pl.legend = true;

			pl.inside = pl.max_inside;
			pl.fg = pl.max_fg;
			pl.n3pts = pl.max_n3pts;
			pl.ft = pl.max_ft;
			pl.dunk = pl.max_dunk;
			
			pl.offReb = pl.max_offReb;
			pl.defReb = pl.max_defReb;
			pl.steal = pl.max_steal;
			pl.block = pl.max_block;
			pl.defAw = pl.max_defAw;

			pl.posit = pl.max_posit;
			pl.speed = pl.max_speed;
			pl.jump = pl.max_jump;
			pl.hard = pl.max_hard;
			pl.fat = (pl.max_fat-5);
			
			pl.agil = pl.max_agil;

			pl.pass = pl.max_pass;
			pl.drib = pl.max_drib;
			pl.avoid = pl.max_avoid;

			pl.passCre = pl.max_passCre;
			pl.dunkCre = pl.max_dunkCre;

			pl.lead = (pl.max_lead-10);
			pl.flove = pl.max_flove;
			pl.aggr = pl.max_aggr;
			pl.flair = pl.max_flair;

			pl.greed = 99;

			pl.inTradeList.Clear();
			Array.Clear(pl.lastInteresForMe, 0, 42);
			Array.Clear(pl.injuries, 0, 50);
		}
	}
}
