/*
 * Copies the league held by CMyDoc to and from a DataSet whose tables and column types come from
 * an XML schema. CreateXML loads the schema, runs Check, fills the Teams, Players, Boards and
 * Options tables from NBATeams, arcade_players and year, and writes everything to a file as the
 * last step. ReadXML works on an already loaded DataSet: rows with team_id below 30 overwrite the
 * existing team objects, their rosters and their three board members. Players with team_id 50 go
 * to free agency through add_to_FA, team_id 99 rows are appended to arcade_players as legends, and
 * team_id 49 rows fill a new rookies array. It finishes by ranking the 30 teams by av_rat and
 * storing each rank in place.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Xml.Serialization;
using System.Security.Cryptography;
using System.IO;


namespace TBM2010
{
	public partial class CMyDoc
	{
		/// <summary>
		/// The schema must define the Teams, Players, Boards and Options tables with every column
		/// named below. A missing table makes the NewRow call on it throw. Because WriteXml runs
		/// only at the end, a failure partway through leaves the target file untouched.
		/// </summary>
		public void CreateXML(string file, string schema)
		{
			using (DataSet objDS = new DataSet())
			{
				// ReadXmlSchema builds only the table structure, so every row written to the file
				// comes from this method.
				objDS.ReadXmlSchema(schema);

				// Check runs before any team or player is read, so the export reflects whatever
				// state it leaves behind.
				Check();

				DataRow tmp;
				DataTable tmpTable;
				CTeam tmpT;
				CPlayer tmpP;


				// The byte counter doubles as the exported team_id. ReadXML treats ids 0 to 29 as
				// the league teams and reads them back by this same index.
				byte myTeam = 0;
				while (myTeam < 30)
				{
					// The Teams table is fetched again on each pass because tmpTable is switched
					// to Players and then Boards further down the loop.
					tmpTable = objDS.Tables["Teams"];

					tmp = tmpTable.NewRow();
					tmpT = NBATeams[myTeam];

					tmp["team_id"] = myTeam;
					tmp["team_name"] = tmpT.name;
					tmp["team_city"] = tmpT.city;
					tmp["team_abbr"] = tmpT.abbr;
					tmp["division"] = tmpT.division;
					tmp["prestige"] = tmpT.prestige_place;
					tmpTable.Rows.Add(tmp);

					tmpTable = objDS.Tables["Players"];


					// Only the first 15 roster slots are exported. Empty slots and slots flagged
					// NULL are skipped, so a team can have fewer than 15 player rows.
					for (int i = 0; i < 15; i++)
					{
						tmpP = tmpT.roster[i];
						if (tmpP == null || tmpP.NULL)
							continue;

						tmp = tmpTable.NewRow();
						tmp["team_id"] = myTeam;
						tmp["first_name"] = tmpP.name;
						tmp["last_name"] = tmpP.surname;
						tmp["pos1"] = tmpP.pos1;
						tmp["pos2"] = tmpP.pos2;
						// The player's division column is 23 when pos1 is C or PF and 24
						// otherwise. For example, an SF gets 24.
						if (tmpP.pos1 == "C" || tmpP.pos1 == "PF")
							tmp["division"] = 23;
						else
							tmp["division"] = 24;
						// sixth_man and role_in_team are written as false and 0 whatever the
						// player holds. ReadXML reads both back, so a round trip resets them.
						tmp["sixth_man"] = false;
						tmp["height_foot"] = tmpP.foot;
						tmp["height_inch"] = tmpP.duym;
						tmp["weight"] = tmpP.weight;
						tmp["country"] = tmpP.nation;
						tmp["age"] = tmpP.age;
						tmp["experience"] = tmpP.expir;
						tmp["role_in_team"] = 0;
						tmp["contract_wage"] = tmpP.wage;
						tmp["contract_length"] = tmpP.years;
						tmp["contract_percent"] = tmpP.percent;
						tmp["drafted"] = tmpP.drafted;

						tmp["rating_inside"] = tmpP.inside;
						tmp["rating_fg"] = tmpP.fg;
						tmp["rating_3p"] = tmpP.n3pts;
						tmp["rating_ft"] = tmpP.ft;
						tmp["rating_dunk"] = tmpP.dunk;
						tmp["rating_offReb"] = tmpP.offReb;
						tmp["rating_defReb"] = tmpP.defReb;
						tmp["rating_posit"] = tmpP.posit;
						tmp["rating_block"] = tmpP.block;
						tmp["rating_steal"] = tmpP.steal;
						tmp["rating_defAw"] = tmpP.defAw;
						tmp["rating_drib"] = tmpP.drib;
						tmp["rating_avoid"] = tmpP.avoid;
						tmp["rating_pass"] = tmpP.pass;
						tmp["rating_passCre"] = tmpP.passCre;
						tmp["rating_dunkCre"] = tmpP.dunkCre;
						tmp["rating_speed"] = tmpP.speed;
						tmp["rating_jump"] = tmpP.jump;
						tmp["rating_agil"] = tmpP.agil;
						tmp["rating_hard"] = tmpP.hard;
						tmp["rating_fat"] = tmpP.fat;
						tmp["rating_lead"] = tmpP.lead;
						tmp["rating_aggr"] = tmpP.aggr;
						tmp["rating_flair"] = tmpP.flair;
						tmp["rating_greed"] = tmpP.greed;
						tmp["rating_flove"] = tmpP.flove;
						tmp["pot_off"] = tmpP.offpot;
						tmp["pot_def"] = tmpP.defpot;
						tmp["pot_tec"] = tmpP.tecpot;
						tmp["pot_fit"] = tmpP.phipot;
						tmp["pot_per"] = tmpP.menpot;

						tmpTable.Rows.Add(tmp);
					}

					tmpTable = objDS.Tables["Boards"];

					// Writes three identical placeholder board rows per team. ReadXML takes row 0
					// as president, row 1 as manager and row 2 as head coach. Because the names,
					// age, wage and length all match, reading this file back merges the three
					// roles into a single object.
					for (int i = 0; i < 3; i++)
					{
						tmp = tmpTable.NewRow();
						tmp["team_id"] = myTeam;
						tmp["first_name"] = "xx";
						tmp["last_name"] = "xx";
						tmp["contract_wage"] = 0.3;
						tmp["contract_length"] = 1;
						tmp["age"] = 50;
						tmp["rating1"] = 20;
						tmp["rating2"] = 20;
						tmpTable.Rows.Add(tmp);
					}
					myTeam++;
				}

				// FA:
				tmpTable = objDS.Tables["Teams"];
				// Adds the two special teams, 50 and 99, after the league teams. ReadXML selects
				// team_id<30 for the league, so these two rows never land in NBATeams.
				tmp = tmpTable.NewRow(); // 50
				tmp["team_id"] = 50;
				tmp["team_name"] = "Agents";
				tmp["team_city"] = "Free";
				tmp["team_abbr"] = "FA";
				tmp["division"] = (char)110;
				tmp["prestige"] = 0;
				tmpTable.Rows.Add(tmp);

				tmp = tmpTable.NewRow();
				tmp["team_id"] = 99;
				tmp["team_name"] = "Legends";
				tmp["team_city"] = "Live";
				tmp["team_abbr"] = "LL";
				tmp["division"] = (char)110;
				tmp["prestige"] = 99;
				tmpTable.Rows.Add(tmp);

				tmpTable = objDS.Tables["Players"];

				// Arcade players are written under team 99 with age fixed at 30. That matches
				// ReadXML, which loads team 99 rows back into arcade_players. Each element is cast
				// to CPlayer, so any other object in the list throws InvalidCastException.
				for (int i = 0; i < arcade_players.Count; i++)
				{
					tmpP = (CPlayer)arcade_players[i];

					tmp = tmpTable.NewRow();
					tmp["team_id"] = 99;
					tmp["first_name"] = tmpP.name;
					tmp["last_name"] = tmpP.surname;
					tmp["pos1"] = tmpP.pos1;
					tmp["pos2"] = tmpP.pos2;
					if (tmpP.pos1 == "C" || tmpP.pos1 == "PF")
						tmp["division"] = 23;
					else
						tmp["division"] = 24;
					tmp["sixth_man"] = false;
					tmp["height_foot"] = tmpP.foot;
					tmp["height_inch"] = tmpP.duym;
					tmp["weight"] = tmpP.weight;
					tmp["country"] = tmpP.nation;
					tmp["age"] = 30;
					tmp["experience"] = tmpP.expir;
					tmp["role_in_team"] = 0;
					tmp["contract_wage"] = tmpP.wage;
					tmp["contract_length"] = tmpP.years;
					tmp["contract_percent"] = tmpP.percent;
					tmp["drafted"] = tmpP.drafted;

					tmp["rating_inside"] = tmpP.inside;
					tmp["rating_fg"] = tmpP.fg;
					tmp["rating_3p"] = tmpP.n3pts;
					tmp["rating_ft"] = tmpP.ft;
					tmp["rating_dunk"] = tmpP.dunk;
					tmp["rating_offReb"] = tmpP.offReb;
					tmp["rating_defReb"] = tmpP.defReb;
					tmp["rating_posit"] = tmpP.posit;
					tmp["rating_block"] = tmpP.block;
					tmp["rating_steal"] = tmpP.steal;
					tmp["rating_defAw"] = tmpP.defAw;
					tmp["rating_drib"] = tmpP.drib;
					tmp["rating_avoid"] = tmpP.avoid;
					tmp["rating_pass"] = tmpP.pass;
					tmp["rating_passCre"] = tmpP.passCre;
					tmp["rating_dunkCre"] = tmpP.dunkCre;
					tmp["rating_speed"] = tmpP.speed;
					tmp["rating_jump"] = tmpP.jump;
					tmp["rating_agil"] = tmpP.agil;
					tmp["rating_hard"] = tmpP.hard;
					tmp["rating_fat"] = tmpP.fat;
					tmp["rating_lead"] = tmpP.lead;
					tmp["rating_aggr"] = tmpP.aggr;
					tmp["rating_flair"] = tmpP.flair;
					tmp["rating_greed"] = tmpP.greed;
					tmp["rating_flove"] = tmpP.flove;
					tmp["pot_off"] = tmpP.offpot;
					tmp["pot_def"] = tmpP.defpot;
					tmp["pot_tec"] = tmpP.tecpot;
					tmp["pot_fit"] = tmpP.phipot;
					tmp["pot_per"] = tmpP.menpot;

					tmpTable.Rows.Add(tmp);
				}

				tmpTable = objDS.Tables["Options"];
				tmp = tmpTable.NewRow();

				// A single Options row; the draft flag is true only when year equals 2010.
				tmp["draft"] = year == 2010;
				tmp["year"] = year;
				tmpTable.Rows.Add(tmp);

				// Save DataSet as XML
				objDS.WriteXml(file);
			} // always Dipose() before returning control, no matter what
		}

        /// <summary>
        /// Expects NBATeams to hold 30 existing teams whose roster slots already exist, because
        /// values are written into those objects rather than creating new ones. The casts below are
        /// unboxing casts, so each column's schema type must match exactly (byte, short, double,
        /// string or bool). A mismatch or a DBNull in any column other than logo throws
        /// InvalidCastException.
        /// </summary>
        public void ReadXML(DataSet ds)
        {
			DataTable tmpTable;
			DataRow tmp;

			tmpTable = ds.Tables["Teams"];
			// The result is indexed by team number, so it needs one row for each id from 0 to 29,
			// in that order. With fewer than 30 rows, Rows[myTeam] throws
			// IndexOutOfRangeException.
			DataRow[] Rows = tmpTable.Select("team_id<30");

			// teams data

			for (byte myTeam = 0; myTeam < 30; myTeam++)
			{
				CTeam myT = NBATeams[myTeam];
				tmp = Rows[myTeam];

				myT.name = (string)tmp["team_name"];
				myT.city = (string)tmp["team_city"];
				myT.abbr = (string)tmp["team_abbr"];
				myT.division = (string)tmp["division"];
				myT.prestige_place = (byte)tmp["prestige"];
				// The logo is optional and is decoded from its byte column only when present. The
				// MemoryStream stays open because GDI+ needs the source stream for as long as the
				// Image is in use.
				if (tmp["logo"] != DBNull.Value)
				{
					byte[] Logo = (byte[])tmp["logo"];
					MemoryStream ms= new MemoryStream(Logo);
					myT.logo = Image.FromStream(ms);
					Logo = null;
				}

				// players data

				tmpTable = ds.Tables["Players"];
				// The filter string is built from the team number, so team 5 selects "team_id=5".
				DataRow[] Playerss = tmpTable.Select("team_id=" + (myTeam).ToString());

				// Row i goes into roster slot i, so more rows than roster slots throws. Slots past
				// Playerss.Length keep their previous contents and NULL flag.
				for (int i = 0; i < Playerss.Length; i++)
				{
					CPlayer tmpP = myT.roster[i];
					tmpP.NULL = false;

					tmp = Playerss[i];

					tmpP.name = (string)tmp["first_name"];
					tmpP.surname = (string)tmp["last_name"];
					tmpP.pos1 = (string)tmp["pos1"];
					tmpP.pos2 = (string)tmp["pos2"];

					// Maps pos1 to amplua: C 5, PF 4, SF 3, SG 2, PG 1. Any other string leaves
					// amplua at its previous value.
					if (tmpP.pos1 == "C")
						tmpP.amplua = 5;
					else if (tmpP.pos1 == "PF")
						tmpP.amplua = 4;
					else if (tmpP.pos1 == "SF")
						tmpP.amplua = 3;
					else if (tmpP.pos1 == "SG")
						tmpP.amplua = 2;
					else if (tmpP.pos1 == "PG")
						tmpP.amplua = 1;

					tmpP.sixth = (bool)tmp["sixth_man"];
					tmpP.foot = (byte)tmp["height_foot"];
					tmpP.duym = (byte)tmp["height_inch"];
					tmpP.weight = (short)tmp["weight"];
					tmpP.nation = (string)tmp["country"];
					tmpP.age = (byte)tmp["age"];
					tmpP.expir = (byte)tmp["experience"];
					tmpP.role_in_team = (byte)tmp["role_in_team"];
					tmpP.wage = (double)tmp["contract_wage"];
					tmpP.years = (byte)tmp["contract_length"];
					tmpP.percent = (byte)tmp["contract_percent"];
					tmpP.drafted = (string)tmp["drafted"];

					// rating_inside is unboxed as short while the other ratings are bytes; this
					// must follow the schema's column types.
					tmpP.inside = (short)tmp["rating_inside"];
					tmpP.fg = (byte)tmp["rating_fg"];
					tmpP.n3pts = (byte)tmp["rating_3p"];
					tmpP.ft = (byte)tmp["rating_ft"];
					tmpP.dunk = (byte)tmp["rating_dunk"];
					tmpP.offReb = (byte)tmp["rating_offReb"];
					tmpP.defReb = (byte)tmp["rating_defReb"];
					tmpP.posit = (byte)tmp["rating_posit"];
					tmpP.block = (byte)tmp["rating_block"];
					tmpP.steal = (byte)tmp["rating_steal"];
					tmpP.defAw = (byte)tmp["rating_defAw"];
					tmpP.drib = (byte)tmp["rating_drib"];
					tmpP.avoid = (byte)tmp["rating_avoid"];
					tmpP.pass = (byte)tmp["rating_pass"];
					tmpP.passCre = (byte)tmp["rating_passCre"];
					tmpP.dunkCre = (byte)tmp["rating_dunkCre"];
					tmpP.speed = (byte)tmp["rating_speed"];
					tmpP.jump = (byte)tmp["rating_jump"];
					tmpP.agil = (byte)tmp["rating_agil"];
					tmpP.hard = (byte)tmp["rating_hard"];
					tmpP.fat = (byte)tmp["rating_fat"];
					tmpP.lead = (byte)tmp["rating_lead"];
					tmpP.aggr = (byte)tmp["rating_aggr"];
					tmpP.flair = (byte)tmp["rating_flair"];
					tmpP.greed = (byte)tmp["rating_greed"];
					tmpP.flove = (byte)tmp["rating_flove"];
					tmpP.offpot = (byte)tmp["pot_off"];
					tmpP.defpot = (byte)tmp["pot_def"];
					tmpP.tecpot = (byte)tmp["pot_tec"];
					tmpP.phipot = (byte)tmp["pot_fit"];
					tmpP.menpot = (byte)tmp["pot_per"];
				}

				// boards' data

				Playerss = null;

				tmpTable = ds.Tables["Boards"];
				// Needs at least three board rows per team, otherwise Boards[2] throws. They are
				// read by position: 0 president, 1 manager, 2 head coach.
				DataRow[] Boards = tmpTable.Select("team_id=" + (myTeam).ToString());

				myT.bot_manager = new CPersonal();

				myT.bot_manager.name = (string)Boards[1]["first_name"];
				myT.bot_manager.surname = (string)Boards[1]["last_name"];
				myT.bot_manager.wage = (double)Boards[1]["contract_wage"];
				myT.bot_manager.years = (byte)Boards[1]["contract_length"];
				myT.bot_manager.age = (byte)Boards[1]["age"];

				myT.bot_manager.obmen = (byte)Boards[1]["rating1"];
				myT.bot_manager.contr = (byte)Boards[1]["rating2"];
				myT.bot_manager.myTeam = myTeam;
				myT.bot_manager.manager = true;

				// lul is an integer average, truncated toward zero, so ratings of 21 and 20 give
				// 20. The wage division is done in double. With the exported placeholders (wage
				// 0.3, ratings 20 and 20), greed = (int)((1 - 0.3/20) * 75) = (int)73.875 = 73.
				// Only the upper bound of 99 is enforced; a wage above lul makes greed negative.
				int lul = (myT.bot_manager.obmen + myT.bot_manager.contr) / 2;
				myT.bot_manager.greed = (int)((1 - myT.bot_manager.wage / lul) * 75);
				if (myT.bot_manager.greed > 99)
					myT.bot_manager.greed = 99;

				// president:
				myT.bot_president = new CPersonal();
				// The president only gets a name, an age and a team; no wage, contract, ratings or
				// greed are read for that role.
				myT.bot_president.name = (string)Boards[0]["first_name"];
				myT.bot_president.surname = (string)Boards[0]["last_name"];
				myT.bot_president.age = (byte)Boards[0]["age"];
				myT.bot_president.myTeam = myTeam;
				myT.bot_president.president = true;

				// headCoach:
				myT.bot_headCoach = new CPersonal();
				myT.bot_headCoach.name = (string)Boards[2]["first_name"];
				myT.bot_headCoach.surname = (string)Boards[2]["last_name"];
				myT.bot_headCoach.wage = (double)Boards[2]["contract_wage"];
				myT.bot_headCoach.years = (byte)Boards[2]["contract_length"];
				myT.bot_headCoach.age = (byte)Boards[2]["age"];

				myT.bot_headCoach.tran = (byte)Boards[2]["rating1"];
				myT.bot_headCoach.motiv = (byte)Boards[2]["rating2"];
				myT.bot_headCoach.myTeam = myTeam;
				myT.bot_headCoach.headCoach = true;

				// The same greed formula as the manager's, applied to the head coach's tran and
				// motiv.
				lul = (myT.bot_headCoach.tran + myT.bot_headCoach.motiv) / 2;
				myT.bot_headCoach.greed = (int)((1 - myT.bot_headCoach.wage / lul) * 75);
				if (myT.bot_headCoach.greed > 99)
					myT.bot_headCoach.greed = 99;

				Boards = null;

				// Merges roles held by one person. People are matched by full name and age, and
				// the head coach and manager must also match on wage and years. The duplicate
				// object is disposed and one shared CPersonal carries both role flags. Branches
				// are tried in order: president matching manager, president matching head coach,
				// then manager matching head coach.
				if (myT.bot_president.fullName() == myT.bot_manager.fullName() && myT.bot_president.age == myT.bot_manager.age)
				{
					if (myT.bot_president != null)
						myT.bot_president.Dispose();
					myT.bot_president = myT.bot_manager;
					myT.bot_president.president = true;
					if (myT.bot_headCoach.fullName() == myT.bot_manager.fullName() && myT.bot_headCoach.age == myT.bot_manager.age
						&& myT.bot_headCoach.wage == myT.bot_manager.wage && myT.bot_headCoach.years == myT.bot_manager.years)
					{
						myT.bot_headCoach.obmen = myT.bot_manager.obmen;
						myT.bot_headCoach.contr = myT.bot_manager.contr;
						myT.bot_headCoach.manager = true;
						if (myT.bot_manager != null)
							myT.bot_manager.Dispose();
						myT.bot_manager = myT.bot_headCoach;
						// By now president points to the old manager object and manager points to
						// the head coach. This repeated comparison lets all three fields end up
						// referencing the head coach object. With the placeholder board rows from
						// CreateXML, this is the path taken.
						if (myT.bot_headCoach.fullName() == myT.bot_president.fullName() && myT.bot_headCoach.age == myT.bot_president.age)
						{
							if (myT.bot_president != null)
								myT.bot_president.Dispose();
							myT.bot_president = myT.bot_headCoach;
							myT.bot_president.president = true;
						}
					}
				}
				else if (myT.bot_president.fullName() == myT.bot_headCoach.fullName() && myT.bot_president.age == myT.bot_headCoach.age)
				{
					if (myT.bot_president != null)
						myT.bot_president.Dispose();
					myT.bot_president = myT.bot_headCoach;
					myT.bot_president.president = true;
					if (myT.bot_headCoach.fullName() == myT.bot_manager.fullName() && myT.bot_headCoach.age == myT.bot_manager.age
						&& myT.bot_headCoach.wage == myT.bot_manager.wage && myT.bot_headCoach.years == myT.bot_manager.years)
					{
						myT.bot_manager.motiv = myT.bot_headCoach.motiv;
						myT.bot_manager.tran = myT.bot_headCoach.tran;
						myT.bot_manager.headCoach = true;
						if (myT.bot_headCoach != null)
							myT.bot_headCoach.Dispose();
						myT.bot_headCoach = myT.bot_manager;
						if (myT.bot_headCoach.fullName() == myT.bot_president.fullName() && myT.bot_headCoach.age == myT.bot_president.age)
						{
							if (myT.bot_president != null)
								myT.bot_president.Dispose();
							myT.bot_president = myT.bot_headCoach;
							myT.bot_president.president = true;
						}
					}
				}
				else if (myT.bot_headCoach.fullName() == myT.bot_manager.fullName() && myT.bot_headCoach.age == myT.bot_manager.age
					&& myT.bot_headCoach.wage == myT.bot_manager.wage && myT.bot_headCoach.years == myT.bot_manager.years)
				{
					myT.bot_headCoach.obmen = myT.bot_manager.obmen;
					myT.bot_headCoach.contr = myT.bot_manager.contr;
					myT.bot_headCoach.manager = true;
					if (myT.bot_manager != null)
						myT.bot_manager.Dispose();
					myT.bot_manager = myT.bot_headCoach;
				}
			}

			// arcade data

			Rows = null;

			tmpTable = ds.Tables["Players"];
			// Team 50 rows become new CPlayer objects handed to add_to_FA. Contract fields,
			// sixth_man and role_in_team are not read for them.
			DataRow[] Arcades = tmpTable.Select("team_id=50");

			for (int i = 0; i < Arcades.Length; i++)
			{
				CPlayer tmpP = new CPlayer();

				tmp = Arcades[i];

				tmpP.name = (string)tmp["first_name"];
				tmpP.surname = (string)tmp["last_name"];
				tmpP.pos1 = (string)tmp["pos1"];
				tmpP.pos2 = (string)tmp["pos2"];

				if (tmpP.pos1 == "C")
					tmpP.amplua = 5;
				else if (tmpP.pos1 == "PF")
					tmpP.amplua = 4;
				else if (tmpP.pos1 == "SF")
					tmpP.amplua = 3;
				else if (tmpP.pos1 == "SG")
					tmpP.amplua = 2;
				else if (tmpP.pos1 == "PG")
					tmpP.amplua = 1;

				tmpP.foot = (byte)tmp["height_foot"];
				tmpP.duym = (byte)tmp["height_inch"];
				tmpP.weight = (short)tmp["weight"];
				tmpP.nation = (string)tmp["country"];
				tmpP.age = (byte)tmp["age"];
				tmpP.expir = (byte)tmp["experience"];
				tmpP.drafted = (string)tmp["drafted"];

				tmpP.inside = (short)tmp["rating_inside"];
				tmpP.fg = (byte)tmp["rating_fg"];
				tmpP.n3pts = (byte)tmp["rating_3p"];
				tmpP.ft = (byte)tmp["rating_ft"];
				tmpP.dunk = (byte)tmp["rating_dunk"];
				tmpP.offReb = (byte)tmp["rating_offReb"];
				tmpP.defReb = (byte)tmp["rating_defReb"];
				tmpP.posit = (byte)tmp["rating_posit"];
				tmpP.block = (byte)tmp["rating_block"];
				tmpP.steal = (byte)tmp["rating_steal"];
				tmpP.defAw = (byte)tmp["rating_defAw"];
				tmpP.drib = (byte)tmp["rating_drib"];
				tmpP.avoid = (byte)tmp["rating_avoid"];
				tmpP.pass = (byte)tmp["rating_pass"];
				tmpP.passCre = (byte)tmp["rating_passCre"];
				tmpP.dunkCre = (byte)tmp["rating_dunkCre"];
				tmpP.speed = (byte)tmp["rating_speed"];
				tmpP.jump = (byte)tmp["rating_jump"];
				tmpP.agil = (byte)tmp["rating_agil"];
				tmpP.hard = (byte)tmp["rating_hard"];
				tmpP.fat = (byte)tmp["rating_fat"];
				tmpP.lead = (byte)tmp["rating_lead"];
				tmpP.aggr = (byte)tmp["rating_aggr"];
				tmpP.flair = (byte)tmp["rating_flair"];
				tmpP.greed = (byte)tmp["rating_greed"];
				tmpP.flove = (byte)tmp["rating_flove"];
				tmpP.offpot = (byte)tmp["pot_off"];
				tmpP.defpot = (byte)tmp["pot_def"];
				tmpP.tecpot = (byte)tmp["pot_tec"];
				tmpP.phipot = (byte)tmp["pot_fit"];
				tmpP.menpot = (byte)tmp["pot_per"];

				add_to_FA(tmpP);

			}

			// legend; no contract, only arcade
			Rows = null;

			tmpTable = ds.Tables["Players"];
			// Team 99 rows are flagged as legends with age unread and all potentials set to 0.
			// They are appended to arcade_players without clearing it first, so calling ReadXML
			// twice adds each legend twice.
			Arcades = tmpTable.Select("team_id=99");

			for (int i = 0; i < Arcades.Length; i++)
			{
				CPlayer tmpP = new CPlayer();

				tmp = Arcades[i];
				tmpP.legend = true;
				tmpP.name = (string)tmp["first_name"];
				tmpP.surname = (string)tmp["last_name"];
				tmpP.pos1 = (string)tmp["pos1"];
				tmpP.pos2 = (string)tmp["pos2"];
				if (tmpP.pos1 == "C")
					tmpP.amplua = 5;
				else if (tmpP.pos1 == "PF")
					tmpP.amplua = 4;
				else if (tmpP.pos1 == "SF")
					tmpP.amplua = 3;
				else if (tmpP.pos1 == "SG")
					tmpP.amplua = 2;
				else if (tmpP.pos1 == "PG")
					tmpP.amplua = 1;

				tmpP.foot = (byte)tmp["height_foot"];
				tmpP.duym = (byte)tmp["height_inch"];
				tmpP.weight = (short)tmp["weight"];
				tmpP.nation = (string)tmp["country"];
				tmpP.expir = (byte)tmp["experience"];
				tmpP.drafted = (string)tmp["drafted"];

				tmpP.inside = (short)tmp["rating_inside"];
				tmpP.fg = (byte)tmp["rating_fg"];
				tmpP.n3pts = (byte)tmp["rating_3p"];
				tmpP.ft = (byte)tmp["rating_ft"];
				tmpP.dunk = (byte)tmp["rating_dunk"];
				tmpP.offReb = (byte)tmp["rating_offReb"];
				tmpP.defReb = (byte)tmp["rating_defReb"];
				tmpP.posit = (byte)tmp["rating_posit"];
				tmpP.block = (byte)tmp["rating_block"];
				tmpP.steal = (byte)tmp["rating_steal"];
				tmpP.defAw = (byte)tmp["rating_defAw"];
				tmpP.drib = (byte)tmp["rating_drib"];
				tmpP.avoid = (byte)tmp["rating_avoid"];
				tmpP.pass = (byte)tmp["rating_pass"];
				tmpP.passCre = (byte)tmp["rating_passCre"];
				tmpP.dunkCre = (byte)tmp["rating_dunkCre"];
				tmpP.speed = (byte)tmp["rating_speed"];
				tmpP.jump = (byte)tmp["rating_jump"];
				tmpP.agil = (byte)tmp["rating_agil"];
				tmpP.hard = (byte)tmp["rating_hard"];
				tmpP.fat = (byte)tmp["rating_fat"];
				tmpP.lead = (byte)tmp["rating_lead"];
				tmpP.aggr = (byte)tmp["rating_aggr"];
				tmpP.flair = (byte)tmp["rating_flair"];
				tmpP.greed = (byte)tmp["rating_greed"];
				tmpP.flove = (byte)tmp["rating_flove"];
				tmpP.offpot = 0;
				tmpP.defpot = 0;
				tmpP.tecpot = 0;
				tmpP.phipot = 0;
				tmpP.menpot = 0;

				arcade_players.Add(tmpP);

			}

			// draft picks :-)

			Rows = null;
			// rookies is replaced on every call with 90 empty slots. More than 90 team 49 rows
			// throw IndexOutOfRangeException, and unused slots stay null. Experience is forced to
			// 0 and drafted is not read.
			rookies = new CPlayer[90];

			tmpTable = ds.Tables["Players"];
			Arcades = tmpTable.Select("team_id=49");

			for (int i = 0; i < Arcades.Length; i++)
			{
				tmp = Arcades[i];
				CPlayer tmpP = new CPlayer();

				tmpP.name = (string)tmp["first_name"];
				tmpP.surname = (string)tmp["last_name"];
				tmpP.pos1 = (string)tmp["pos1"];
				tmpP.pos2 = (string)tmp["pos2"];
				if (tmpP.pos1 == "C")
					tmpP.amplua = 5;
				else if (tmpP.pos1 == "PF")
					tmpP.amplua = 4;
				else if (tmpP.pos1 == "SF")
					tmpP.amplua = 3;
				else if (tmpP.pos1 == "SG")
					tmpP.amplua = 2;
				else if (tmpP.pos1 == "PG")
					tmpP.amplua = 1;
				tmpP.foot = (byte)tmp["height_foot"];
				tmpP.duym = (byte)tmp["height_inch"];
				tmpP.weight = (short)tmp["weight"];
				tmpP.nation = (string)tmp["country"];
				tmpP.age = (byte)tmp["age"];
				tmpP.expir = 0;

				tmpP.inside = (short)tmp["rating_inside"];
				tmpP.fg = (byte)tmp["rating_fg"];
				tmpP.n3pts = (byte)tmp["rating_3p"];
				tmpP.ft = (byte)tmp["rating_ft"];
				tmpP.dunk = (byte)tmp["rating_dunk"];
				tmpP.offReb = (byte)tmp["rating_offReb"];
				tmpP.defReb = (byte)tmp["rating_defReb"];
				tmpP.posit = (byte)tmp["rating_posit"];
				tmpP.block = (byte)tmp["rating_block"];
				tmpP.steal = (byte)tmp["rating_steal"];
				tmpP.defAw = (byte)tmp["rating_defAw"];
				tmpP.drib = (byte)tmp["rating_drib"];
				tmpP.avoid = (byte)tmp["rating_avoid"];
				tmpP.pass = (byte)tmp["rating_pass"];
				tmpP.passCre = (byte)tmp["rating_passCre"];
				tmpP.dunkCre = (byte)tmp["rating_dunkCre"];
				tmpP.speed = (byte)tmp["rating_speed"];
				tmpP.jump = (byte)tmp["rating_jump"];
				tmpP.agil = (byte)tmp["rating_agil"];
				tmpP.hard = (byte)tmp["rating_hard"];
				tmpP.fat = (byte)tmp["rating_fat"];
				tmpP.lead = (byte)tmp["rating_lead"];
				tmpP.aggr = (byte)tmp["rating_aggr"];
				tmpP.flair = (byte)tmp["rating_flair"];
				tmpP.greed = (byte)tmp["rating_greed"];
				tmpP.flove = (byte)tmp["rating_flove"];
				tmpP.offpot = (byte)tmp["pot_off"];
				tmpP.defpot = (byte)tmp["pot_def"];
				tmpP.tecpot = (byte)tmp["pot_tec"];
				tmpP.phipot = (byte)tmp["pot_fit"];
				tmpP.menpot = (byte)tmp["pot_per"];

				rookies[i] = tmpP;
			}

			Rows = null;

			// pl_team starts as the identity order of team indices and is bubble-sorted so that
			// the highest av_rat comes first.
			short[] pl_team = new short[30];
			for (short i = 0; i < 30; i++)
				pl_team[i] = i;

			for (int u = 0; u < 30; u++)// стукаемся
			{
				bool res = false;
				// Each pass runs left to right. The outer loop stops early once a pass makes no
				// swap, and 30 passes are enough to sort 30 entries.
				for (int i = 1; i < 30; i++) // слева направо
				{
					// The strict less-than means teams with equal av_rat never swap and keep their
					// index order.
					if ((NBATeams[pl_team[i - 1]].av_rat()) < (NBATeams[pl_team[i]].av_rat()))
					{
						short tmp_pos = pl_team[i];
						pl_team[i] = pl_team[i - 1];
						pl_team[i - 1] = tmp_pos;
						res = true;
					}
				}
				if (!res)
					break;
			}

			// Ranks are 1-based: the team at pl_team[0], the one with the highest av_rat, gets
			// place 1, and the lowest gets place 30.
			for (int u = 0; u < 30; u++)
				NBATeams[pl_team[u]].place = (short)(u + 1);

			pl_team = null;
        }
    }
	// END CLASS
}
