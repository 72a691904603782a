/*
 * Finds players whose checked ratings and potentials lie within a chosen tolerance of the values
 * entered on this form, ranks them by how close they are, and lists them in a separate find
 * window. button_find_Click first builds one DataTable filter string from every checked link
 * label, runs it against the Players table of ds, and copies the matches into a new DataSet built
 * from the embedded "schema" resource. Each copied row gets a "temp" score, which is the sum of
 * its absolute differences from the targets, and the rows are passed to frf sorted by that score.
 * The form's ds, files and image_buf are handed to frf, and FromFile refills image_buf whenever it
 * loads a picture. Dispose runs DestroyComponents before the base form is disposed.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace TBM2010
{
    public partial class FormRedactorPlayer : Form
    {
        private void button_find_Click(object sender, EventArgs e)
        {
            // The same tolerance applies to every criterion: a player matches a criterion when its
            // value lies within plus or minus variat of the entered value, inclusive at both ends.
            decimal variat = numericUpDown_variation.Value; //Вариация найденных игроков

            // Grows into the AND-joined filter expression for DataTable.Select, one range clause
            // per checked criterion, in the fixed order of the blocks below.
            string new_where = "";
            // Ends up holding the column of the last checked criterion in block order. It is
            // passed on together with the count i, so it names the only criterion just when
            // exactly one box is checked.
            string find_column = "";

            // Starts false so the first checked criterion adds no leading " and ". Every block
            // sets it to true, so each later clause is joined to the one before it.
            bool or_is = false; //Было ли объединение AND
            // Counts the checked criteria. Zero switches the filter to the key-only form further
            // down, and one makes frf receive true as its single-criterion flag.
            int i = 0;

            //Собираем Where
            if (linkLabel_inside.Checked)
            {
                // Both bounds come from the same spinner. With numericUpDown_inside at 60 and
                // variat at 5, limit_down is "55" and limit_up is "65".
                decimal limit = numericUpDown_inside.Value - variat;
                string limit_down = limit.ToString();
                limit = numericUpDown_inside.Value + variat;
                string limit_up = limit.ToString();

                if (or_is) { new_where += " and "; }
                // With the example values this appends "rating_inside>=55 and rating_inside<=65".
                // Any later checked block prefixes its own clause with " and ".
                new_where += "rating_inside>=" + limit_down + " and rating_inside<=" + limit_up;
                or_is = true;
                i++;
                // Every block below repeats this pattern for its own spinner and column, and each
                // overwrites find_column, so the last checked one wins.
                find_column = "rating_inside";
            }

            if (linkLabel_fg.Checked)
            {
                decimal limit = numericUpDown_fg.Value - variat;
                string limit_down = limit.ToString();
                limit = numericUpDown_fg.Value + variat;
                string limit_up = limit.ToString();

                if (or_is) { new_where += " and "; }
                new_where += "rating_fg>=" + limit_down + " and rating_fg<=" + limit_up;
                or_is = true;
                i++;
                find_column = "rating_fg";
            }

            if (linkLabel_3p.Checked)
            {
                decimal limit = numericUpDown_3p.Value - variat;
                string limit_down = limit.ToString();
                limit = numericUpDown_3p.Value + variat;
                string limit_up = limit.ToString();

                if (or_is) { new_where += " and "; }
                new_where += "rating_3p>=" + limit_down + " and rating_3p<=" + limit_up;
                or_is = true;
                i++;
                find_column = "rating_3p";
            }

            if (linkLabel_ft.Checked)
            {
                decimal limit = numericUpDown_ft.Value - variat;
                string limit_down = limit.ToString();
                limit = numericUpDown_ft.Value + variat;
                string limit_up = limit.ToString();

                if (or_is) { new_where += " and "; }
                new_where += "rating_ft>=" + limit_down + " and rating_ft<=" + limit_up;
                or_is = true;
                i++;
                find_column = "rating_ft";
            }

            if (linkLabel_dunk.Checked)
            {
                decimal limit = numericUpDown_dunk.Value - variat;
                string limit_down = limit.ToString();
                limit = numericUpDown_dunk.Value + variat;
                string limit_up = limit.ToString();

                if (or_is) { new_where += " and "; }
                new_where += "rating_dunk>=" + limit_down + " and rating_dunk<=" + limit_up;
                or_is = true;
                i++;
                find_column = "rating_dunk";
            }

            if (linkLabel_offReb.Checked)
            {
                decimal limit = numericUpDown_offReb.Value - variat;
                string limit_down = limit.ToString();
                limit = numericUpDown_offReb.Value + variat;
                string limit_up = limit.ToString();

                if (or_is) { new_where += " and "; }
                new_where += "rating_offReb>=" + limit_down + " and rating_offReb<=" + limit_up;
                or_is = true;
                i++;
                find_column = "rating_offReb";
            }

            if (linkLabel_defReb.Checked)
            {
                decimal limit = numericUpDown_defReb.Value - variat;
                string limit_down = limit.ToString();
                limit = numericUpDown_defReb.Value + variat;
                string limit_up = limit.ToString();

                if (or_is) { new_where += " and "; }
                new_where += "rating_defReb>=" + limit_down + " and rating_defReb<=" + limit_up;
                or_is = true;
                i++;
                find_column = "rating_defReb";
            }

            if (linkLabel_posit.Checked)
            {
                decimal limit = numericUpDown_posit.Value - variat;
                string limit_down = limit.ToString();
                limit = numericUpDown_posit.Value + variat;
                string limit_up = limit.ToString();

                if (or_is) { new_where += " and "; }
                new_where += "rating_posit>=" + limit_down + " and rating_posit<=" + limit_up;
                or_is = true;
                i++;
                find_column = "rating_posit";
            }

            if (linkLabel_block.Checked)
            {
                decimal limit = numericUpDown_block.Value - variat;
                string limit_down = limit.ToString();
                limit = numericUpDown_block.Value + variat;
                string limit_up = limit.ToString();

                if (or_is) { new_where += " and "; }
                new_where += "rating_block>=" + limit_down + " and rating_block<=" + limit_up;
                or_is = true;
                i++;
                find_column = "rating_block";
            }

            if (linkLabel_steal.Checked)
            {
                decimal limit = numericUpDown_steal.Value - variat;
                string limit_down = limit.ToString();
                limit = numericUpDown_steal.Value + variat;
                string limit_up = limit.ToString();

                if (or_is) { new_where += " and "; }
                new_where += "rating_steal>=" + limit_down + " and rating_steal<=" + limit_up;
                or_is = true;
                i++;
                find_column = "rating_steal";
            }

            if (linkLabel_defAw.Checked)
            {
                decimal limit = numericUpDown_defAw.Value - variat;
                string limit_down = limit.ToString();
                limit = numericUpDown_defAw.Value + variat;
                string limit_up = limit.ToString();

                if (or_is) { new_where += " and "; }
                new_where += "rating_defAw>=" + limit_down + " and rating_defAw<=" + limit_up;
                or_is = true;
                i++;
                find_column = "rating_defAw";
            }

            if (linkLabel_drib.Checked)
            {
                decimal limit = numericUpDown_drib.Value - variat;
                string limit_down = limit.ToString();
                limit = numericUpDown_drib.Value + variat;
                string limit_up = limit.ToString();

                if (or_is) { new_where += " and "; }
                new_where += "rating_drib>=" + limit_down + " and rating_drib<=" + limit_up;
                or_is = true;
                i++;
                find_column = "rating_drib";
            }

            if (linkLabel_avoid.Checked)
            {
                decimal limit = numericUpDown_avoid.Value - variat;
                string limit_down = limit.ToString();
                limit = numericUpDown_avoid.Value + variat;
                string limit_up = limit.ToString();

                if (or_is) { new_where += " and "; }
                new_where += "rating_avoid>=" + limit_down + " and rating_avoid<=" + limit_up;
                or_is = true;
                i++;
                find_column = "rating_avoid";
            }

            if (linkLabel_pass.Checked)
            {
                decimal limit = numericUpDown_pass.Value - variat;
                string limit_down = limit.ToString();
                limit = numericUpDown_pass.Value + variat;
                string limit_up = limit.ToString();

                if (or_is) { new_where += " and "; }
                new_where += "rating_pass>=" + limit_down + " and rating_pass<=" + limit_up;
                or_is = true;
                i++;
                find_column = "rating_pass";
            }

            if (linkLabel_passCre.Checked)
            {
                decimal limit = numericUpDown_passCre.Value - variat;
                string limit_down = limit.ToString();
                limit = numericUpDown_passCre.Value + variat;
                string limit_up = limit.ToString();

                if (or_is) { new_where += " and "; }
                new_where += "rating_passCre>=" + limit_down + " and rating_passCre<=" + limit_up;
                or_is = true;
                i++;
                find_column = "rating_passCre";
            }

            if (linkLabel_dunkCre.Checked)
            {
                decimal limit = numericUpDown_dunkCre.Value - variat;
                string limit_down = limit.ToString();
                limit = numericUpDown_dunkCre.Value + variat;
                string limit_up = limit.ToString();

                if (or_is) { new_where += " and "; }
                new_where += "rating_dunkCre>=" + limit_down + " and rating_dunkCre<=" + limit_up;
                or_is = true;
                i++;
                find_column = "rating_dunkCre";
            }

            if (linkLabel_speed.Checked)
            {
                decimal limit = numericUpDown_speed.Value - variat;
                string limit_down = limit.ToString();
                limit = numericUpDown_speed.Value + variat;
                string limit_up = limit.ToString();

                if (or_is) { new_where += " and "; }
                new_where += "rating_speed>=" + limit_down + " and rating_speed<=" + limit_up;
                or_is = true;
                i++;
                find_column = "rating_speed";
            }

            if (linkLabel_jump.Checked)
            {
                decimal limit = numericUpDown_jump.Value - variat;
                string limit_down = limit.ToString();
                limit = numericUpDown_jump.Value + variat;
                string limit_up = limit.ToString();

                if (or_is) { new_where += " and "; }
                new_where += "rating_jump>=" + limit_down + " and rating_jump<=" + limit_up;
                or_is = true;
                i++;
                find_column = "rating_jump";
            }

            if (linkLabel_agil.Checked)
            {
                decimal limit = numericUpDown_agil.Value - variat;
                string limit_down = limit.ToString();
                limit = numericUpDown_agil.Value + variat;
                string limit_up = limit.ToString();

                if (or_is) { new_where += " and "; }
                new_where += "rating_agil>=" + limit_down + " and rating_agil<=" + limit_up;
                or_is = true;
                i++;
                find_column = "rating_agil";
            }

            if (linkLabel_hard.Checked)
            {
                decimal limit = numericUpDown_hard.Value - variat;
                string limit_down = limit.ToString();
                limit = numericUpDown_hard.Value + variat;
                string limit_up = limit.ToString();

                if (or_is) { new_where += " and "; }
                new_where += "rating_hard>=" + limit_down + " and rating_hard<=" + limit_up;
                or_is = true;
                i++;
                find_column = "rating_hard";
            }

            if (linkLabel_fat.Checked)
            {
                decimal limit = numericUpDown_fat.Value - variat;
                string limit_down = limit.ToString();
                limit = numericUpDown_fat.Value + variat;
                string limit_up = limit.ToString();

                if (or_is) { new_where += " and "; }
                new_where += "rating_fat>=" + limit_down + " and rating_fat<=" + limit_up;
                or_is = true;
                i++;
                find_column = "rating_fat";
            }

            if (linkLabel_lead.Checked)
            {
                decimal limit = numericUpDown_lead.Value - variat;
                string limit_down = limit.ToString();
                limit = numericUpDown_lead.Value + variat;
                string limit_up = limit.ToString();

                if (or_is) { new_where += " and "; }
                new_where += "rating_lead>=" + limit_down + " and rating_lead<=" + limit_up;
                or_is = true;
                i++;
                find_column = "rating_lead";
            }

            if (linkLabel_aggr.Checked)
            {
                decimal limit = numericUpDown_aggr.Value - variat;
                string limit_down = limit.ToString();
                limit = numericUpDown_aggr.Value + variat;
                string limit_up = limit.ToString();

                if (or_is) { new_where += " and "; }
                new_where += "rating_aggr>=" + limit_down + " and rating_aggr<=" + limit_up;
                or_is = true;
                i++;
                find_column = "rating_aggr";
            }

            if (linkLabel_flair.Checked)
            {
                decimal limit = numericUpDown_flair.Value - variat;
                string limit_down = limit.ToString();
                limit = numericUpDown_flair.Value + variat;
                string limit_up = limit.ToString();

                if (or_is) { new_where += " and "; }
                new_where += "rating_flair>=" + limit_down + " and rating_flair<=" + limit_up;
                or_is = true;
                i++;
                find_column = "rating_flair";
            }

            if (linkLabel_greed.Checked)
            {
                decimal limit = numericUpDown_greed.Value - variat;
                string limit_down = limit.ToString();
                limit = numericUpDown_greed.Value + variat;
                string limit_up = limit.ToString();

                if (or_is) { new_where += " and "; }
                new_where += "rating_greed>=" + limit_down + " and rating_greed<=" + limit_up;
                or_is = true;
                i++;
                find_column = "rating_greed";
            }

            if (linkLabel_flove.Checked)
            {
                decimal limit = numericUpDown_flove.Value - variat;
                string limit_down = limit.ToString();
                limit = numericUpDown_flove.Value + variat;
                string limit_up = limit.ToString();

                if (or_is) { new_where += " and "; }
                new_where += "rating_flove>=" + limit_down + " and rating_flove<=" + limit_up;
                or_is = true;
                i++;
                find_column = "rating_flove";
            }

            // From here on, the four potential blocks filter pot_* columns instead of rating_*
            // columns. Their clauses are built in exactly the same way.
            if (linkLabel_potOff.Checked)
            {
                decimal limit = numericUpDown_potOff.Value - variat;
                string limit_down = limit.ToString();
                limit = numericUpDown_potOff.Value + variat;
                string limit_up = limit.ToString();

                if (or_is) { new_where += " and "; }
                new_where += "pot_off>=" + limit_down + " and pot_off<=" + limit_up;
                or_is = true;
                i++;
                find_column = "pot_off";
            }

            if (linkLabel_potDef.Checked)
            {
                decimal limit = numericUpDown_potDef.Value - variat;
                string limit_down = limit.ToString();
                limit = numericUpDown_potDef.Value + variat;
                string limit_up = limit.ToString();

                if (or_is) { new_where += " and "; }
                new_where += "pot_def>=" + limit_down + " and pot_def<=" + limit_up;
                or_is = true;
                i++;
                find_column = "pot_def";
            }

            if (linkLabel_potTec.Checked)
            {
                decimal limit = numericUpDown_potTec.Value - variat;
                string limit_down = limit.ToString();
                limit = numericUpDown_potTec.Value + variat;
                string limit_up = limit.ToString();

                if (or_is) { new_where += " and "; }
                new_where += "pot_tec>=" + limit_down + " and pot_tec<=" + limit_up;
                or_is = true;
                i++;
                find_column = "pot_tec";
            }

            if (linkLabel_potFit.Checked)
            {
                decimal limit = numericUpDown_potFit.Value - variat;
                string limit_down = limit.ToString();
                limit = numericUpDown_potFit.Value + variat;
                string limit_up = limit.ToString();

                if (or_is) { new_where += " and "; }
                new_where += "pot_fit>=" + limit_down + " and pot_fit<=" + limit_up;
                or_is = true;
                i++;
                find_column = "pot_fit";
            }

            if (linkLabel_potPer.Checked)
            {
                decimal limit = numericUpDown_potPer.Value - variat;
                string limit_down = limit.ToString();
                limit = numericUpDown_potPer.Value + variat;
                string limit_up = limit.ToString();

                if (or_is) { new_where += " and "; }
                new_where += "pot_per>=" + limit_down + " and pot_per<=" + limit_up;
                or_is = true;
                i++;
                find_column = "pot_per";
            }

            // The final filter always excludes the row whose key equals the key of dr, so that row
            // never appears among its own matches.
            string where = "";
            
            // With criteria the key test is ANDed onto them, for example "rating_fg>=65 and
            // rating_fg<=75 and key<>12". Without criteria every other player matches.
            if (i != 0)
            {
                // The unboxing cast needs dr["key"] to hold an int. A different stored type throws
                // InvalidCastException before any search runs.
                int key = (int)dr["key"];
                where = new_where + " and key<>" + key;
            }
            else
            {
                int key = (int)dr["key"];
                where = "key<>" + key;
            }

            // Select uses DataTable expression syntax, so the column names written into the
            // clauses above must match the Players table of ds exactly.
            DataRow[] dr_find = ds.Tables["Players"].Select(where);

            // Matches are copied into this separate DataSet instead of being ranked in place, so
            // the extra scoring column never touches the Players table of ds.
            DataSet ds_find = new DataSet();

            // The table layout comes from the string resource "schema" of this form's type.
            // ReadXmlSchema creates the Players and Teams tables used below from it.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(GetType());
            TextReader tr = new StringReader(resources.GetString("schema"));

            ds_find.ReadXmlSchema(tr);

            // The empty using block disposes the reader straight away, after the schema has been
            // read from it.
            using (tr) { }

            // Removing the relations leaves Players and Teams as independent tables inside
            // ds_find.
            ds_find.Relations.Clear();

            DataTable players = ds_find.Tables["Players"];

            // The added "temp" column holds each copied row's distance score. Its default of 0 is
            // the starting point the scoring blocks add to.
            DataColumn index = new DataColumn("temp", typeof(int));
            index.DefaultValue = 0;
            players.Columns.Add(index);

            DataTable teams = ds_find.Tables["Teams"];

            // The Teams table gets 33 rows: team_id 0 through 29 with prestige equal to the id,
            // then the three single rows added below.
            for (int id = 0; id < 30; id++)
            {
                DataRow data_team = teams.NewRow();

                data_team["team_id"] = id;
                data_team["prestige"] = id;

                teams.Rows.Add(data_team);
            }

            {
                DataRow data_team = teams.NewRow();

                data_team["team_id"] = 50;
                data_team["prestige"] = 50;

                teams.Rows.Add(data_team);
            }

            {
                DataRow data_team = teams.NewRow();

                data_team["team_id"] = 99;
                data_team["prestige"] = 99;

                teams.Rows.Add(data_team);
            }

            {
                // Unlike the rows before it, this row's prestige differs from its team_id: id 49
                // gets prestige 98.
                DataRow data_team = teams.NewRow();

                data_team["team_id"] = 49;
                data_team["prestige"] = 98;

                teams.Rows.Add(data_team);
            }

            // Each matching row is copied field by field, so only the columns listed here carry
            // values into ds_find. Any other column keeps its schema default.
            foreach (DataRow data in dr_find)
            {
                DataRow new_data = players.NewRow();

                new_data["team_id"] = data["team_id"];
                new_data["first_name"] = data["first_name"];
                new_data["last_name"] = data["last_name"];
                new_data["pos1"] = data["pos1"];
                new_data["pos2"] = data["pos2"];
                new_data["height_foot"] = data["height_foot"];
                new_data["height_inch"] = data["height_inch"];
                new_data["weight"] = data["weight"];
                new_data["country"] = data["country"];
                new_data["age"] = data["age"];
                new_data["experience"] = data["experience"];
                new_data["role_in_team"] = data["role_in_team"];
                new_data["contract_wage"] = data["contract_wage"];
                new_data["contract_length"] = data["contract_length"];
                new_data["contract_percent"] = data["contract_percent"];
                new_data["drafted"] = data["drafted"];
                new_data["rating_inside"] = data["rating_inside"];
                new_data["rating_fg"] = data["rating_fg"];
                new_data["rating_3p"] = data["rating_3p"];
                new_data["rating_ft"] = data["rating_ft"];
                new_data["rating_dunk"] = data["rating_dunk"];
                new_data["rating_offReb"] = data["rating_offReb"];
                new_data["rating_defReb"] = data["rating_defReb"];
                new_data["rating_posit"] = data["rating_posit"];
                new_data["rating_block"] = data["rating_block"];
                new_data["rating_steal"] = data["rating_steal"];
                new_data["rating_defAw"] = data["rating_defAw"];
                new_data["rating_drib"] = data["rating_drib"];
                new_data["rating_avoid"] = data["rating_avoid"];
                new_data["rating_pass"] = data["rating_pass"];
                new_data["rating_passCre"] = data["rating_passCre"];
                new_data["rating_dunkCre"] = data["rating_dunkCre"];
                new_data["rating_speed"] = data["rating_speed"];
                new_data["rating_jump"] = data["rating_jump"];
                new_data["rating_agil"] = data["rating_agil"];
                new_data["rating_hard"] = data["rating_hard"];
                new_data["rating_fat"] = data["rating_fat"];
                new_data["rating_lead"] = data["rating_lead"];
                new_data["rating_aggr"] = data["rating_aggr"];
                new_data["rating_flair"] = data["rating_flair"];
                new_data["rating_greed"] = data["rating_greed"];
                new_data["rating_flove"] = data["rating_flove"];
                new_data["pot_off"] = data["pot_off"];
                new_data["pot_def"] = data["pot_def"];
                new_data["pot_tec"] = data["pot_tec"];
                new_data["pot_fit"] = data["pot_fit"];
                new_data["pot_per"] = data["pot_per"];

                // The row is attached to players before scoring, and each checked criterion then
                // adds to its "temp" value in place.
                players.Rows.Add(new_data);

                // Scoring uses the same checked set as the filter and adds the absolute difference
                // per criterion. With inside target 60 and value 57, plus fg target 70 and value
                // 72, temp ends at 3 + 2 = 5.
                if (linkLabel_inside.Checked)
                {
                    // The unboxing casts must match the stored types exactly: rating_inside is
                    // read as Int16, and every other column below is read as byte. Any other
                    // stored type throws InvalidCastException.
                    decimal data_decimal = (Int16)new_data["rating_inside"];
                    decimal sum = Math.Abs(numericUpDown_inside.Value - data_decimal);
                    // Decimal.ToInt32 truncates any fractional part of the difference toward zero
                    // before it is added to the running total.
                    new_data["temp"] = Decimal.ToInt32(sum) + (int)new_data["temp"];
                }

                if (linkLabel_fg.Checked)
                {
                    decimal data_decimal = (byte)new_data["rating_fg"];
                    decimal sum = Math.Abs(numericUpDown_fg.Value - data_decimal);
                    new_data["temp"] = Decimal.ToInt32(sum) + (int)new_data["temp"];
                }

                if (linkLabel_3p.Checked)
                {
                    decimal data_decimal = (byte)new_data["rating_3p"];
                    decimal sum = Math.Abs(numericUpDown_3p.Value - data_decimal);
                    new_data["temp"] = Decimal.ToInt32(sum) + (int)new_data["temp"];
                }

                if (linkLabel_ft.Checked)
                {
                    decimal data_decimal = (byte)new_data["rating_ft"];
                    decimal sum = Math.Abs(numericUpDown_ft.Value - data_decimal);
                    new_data["temp"] = Decimal.ToInt32(sum) + (int)new_data["temp"];
                }

                if (linkLabel_dunk.Checked)
                {
                    decimal data_decimal = (byte)new_data["rating_dunk"];
                    decimal sum = Math.Abs(numericUpDown_dunk.Value - data_decimal);
                    new_data["temp"] = Decimal.ToInt32(sum) + (int)new_data["temp"];
                }

                if (linkLabel_offReb.Checked)
                {
                    decimal data_decimal = (byte)new_data["rating_offReb"];
                    decimal sum = Math.Abs(numericUpDown_offReb.Value - data_decimal);
                    new_data["temp"] = Decimal.ToInt32(sum) + (int)new_data["temp"];
                }

                if (linkLabel_defReb.Checked)
                {
                    decimal data_decimal = (byte)new_data["rating_defReb"];
                    decimal sum = Math.Abs(numericUpDown_defReb.Value - data_decimal);
                    new_data["temp"] = Decimal.ToInt32(sum) + (int)new_data["temp"];
                }

                if (linkLabel_posit.Checked)
                {
                    decimal data_decimal = (byte)new_data["rating_posit"];
                    decimal sum = Math.Abs(numericUpDown_posit.Value - data_decimal);
                    new_data["temp"] = Decimal.ToInt32(sum) + (int)new_data["temp"];
                }

                if (linkLabel_block.Checked)
                {
                    decimal data_decimal = (byte)new_data["rating_block"];
                    decimal sum = Math.Abs(numericUpDown_block.Value - data_decimal);
                    new_data["temp"] = Decimal.ToInt32(sum) + (int)new_data["temp"];
                }

                if (linkLabel_steal.Checked)
                {
                    decimal data_decimal = (byte)new_data["rating_steal"];
                    decimal sum = Math.Abs(numericUpDown_steal.Value - data_decimal);
                    new_data["temp"] = Decimal.ToInt32(sum) + (int)new_data["temp"];
                }

                if (linkLabel_defAw.Checked)
                {
                    decimal data_decimal = (byte)new_data["rating_defAw"];
                    decimal sum = Math.Abs(numericUpDown_defAw.Value - data_decimal);
                    new_data["temp"] = Decimal.ToInt32(sum) + (int)new_data["temp"];
                }

                if (linkLabel_drib.Checked)
                {
                    decimal data_decimal = (byte)new_data["rating_drib"];
                    decimal sum = Math.Abs(numericUpDown_drib.Value - data_decimal);
                    new_data["temp"] = Decimal.ToInt32(sum) + (int)new_data["temp"];
                }

                if (linkLabel_avoid.Checked)
                {
                    decimal data_decimal = (byte)new_data["rating_avoid"];
                    decimal sum = Math.Abs(numericUpDown_avoid.Value - data_decimal);
                    new_data["temp"] = Decimal.ToInt32(sum) + (int)new_data["temp"];
                }

                if (linkLabel_pass.Checked)
                {
                    decimal data_decimal = (byte)new_data["rating_pass"];
                    decimal sum = Math.Abs(numericUpDown_pass.Value - data_decimal);
                    new_data["temp"] = Decimal.ToInt32(sum) + (int)new_data["temp"];
                }

                if (linkLabel_passCre.Checked)
                {
                    decimal data_decimal = (byte)new_data["rating_passCre"];
                    decimal sum = Math.Abs(numericUpDown_passCre.Value - data_decimal);
                    new_data["temp"] = Decimal.ToInt32(sum) + (int)new_data["temp"];
                }

                if (linkLabel_dunkCre.Checked)
                {
                    decimal data_decimal = (byte)new_data["rating_dunkCre"];
                    decimal sum = Math.Abs(numericUpDown_dunkCre.Value - data_decimal);
                    new_data["temp"] = Decimal.ToInt32(sum) + (int)new_data["temp"];
                }

                if (linkLabel_speed.Checked)
                {
                    decimal data_decimal = (byte)new_data["rating_speed"];
                    decimal sum = Math.Abs(numericUpDown_speed.Value - data_decimal);
                    new_data["temp"] = Decimal.ToInt32(sum) + (int)new_data["temp"];
                }

                if (linkLabel_jump.Checked)
                {
                    decimal data_decimal = (byte)new_data["rating_jump"];
                    decimal sum = Math.Abs(numericUpDown_jump.Value - data_decimal);
                    new_data["temp"] = Decimal.ToInt32(sum) + (int)new_data["temp"];
                }

                if (linkLabel_agil.Checked)
                {
                    decimal data_decimal = (byte)new_data["rating_agil"];
                    decimal sum = Math.Abs(numericUpDown_agil.Value - data_decimal);
                    new_data["temp"] = Decimal.ToInt32(sum) + (int)new_data["temp"];
                }

                if (linkLabel_hard.Checked)
                {
                    decimal data_decimal = (byte)new_data["rating_hard"];
                    decimal sum = Math.Abs(numericUpDown_hard.Value - data_decimal);
                    new_data["temp"] = Decimal.ToInt32(sum) + (int)new_data["temp"];
                }

                if (linkLabel_fat.Checked)
                {
                    decimal data_decimal = (byte)new_data["rating_fat"];
                    decimal sum = Math.Abs(numericUpDown_fat.Value - data_decimal);
                    new_data["temp"] = Decimal.ToInt32(sum) + (int)new_data["temp"];
                }

                if (linkLabel_lead.Checked)
                {
                    decimal data_decimal = (byte)new_data["rating_lead"];
                    decimal sum = Math.Abs(numericUpDown_lead.Value - data_decimal);
                    new_data["temp"] = Decimal.ToInt32(sum) + (int)new_data["temp"];
                }

                if (linkLabel_aggr.Checked)
                {
                    decimal data_decimal = (byte)new_data["rating_aggr"];
                    decimal sum = Math.Abs(numericUpDown_aggr.Value - data_decimal);
                    new_data["temp"] = Decimal.ToInt32(sum) + (int)new_data["temp"];
                }

                if (linkLabel_flair.Checked)
                {
                    decimal data_decimal = (byte)new_data["rating_flair"];
                    decimal sum = Math.Abs(numericUpDown_flair.Value - data_decimal);
                    new_data["temp"] = Decimal.ToInt32(sum) + (int)new_data["temp"];
                }

                if (linkLabel_greed.Checked)
                {
                    decimal data_decimal = (byte)new_data["rating_greed"];
                    decimal sum = Math.Abs(numericUpDown_greed.Value - data_decimal);
                    new_data["temp"] = Decimal.ToInt32(sum) + (int)new_data["temp"];
                }

                if (linkLabel_flove.Checked)
                {
                    decimal data_decimal = (byte)new_data["rating_flove"];
                    decimal sum = Math.Abs(numericUpDown_flove.Value - data_decimal);
                    new_data["temp"] = Decimal.ToInt32(sum) + (int)new_data["temp"];
                }

                // The potential columns are scored like the ratings, against their own spinners,
                // using the same byte unboxing.
                if (linkLabel_potOff.Checked)
                {
                    decimal data_decimal = (byte)new_data["pot_off"];
                    decimal sum = Math.Abs(numericUpDown_potOff.Value - data_decimal);
                    new_data["temp"] = Decimal.ToInt32(sum) + (int)new_data["temp"];
                }

                if (linkLabel_potDef.Checked)
                {
                    decimal data_decimal = (byte)new_data["pot_def"];
                    decimal sum = Math.Abs(numericUpDown_potDef.Value - data_decimal);
                    new_data["temp"] = Decimal.ToInt32(sum) + (int)new_data["temp"];
                }

                if (linkLabel_potTec.Checked)
                {
                    decimal data_decimal = (byte)new_data["pot_tec"];
                    decimal sum = Math.Abs(numericUpDown_potTec.Value - data_decimal);
                    new_data["temp"] = Decimal.ToInt32(sum) + (int)new_data["temp"];
                }

                if (linkLabel_potFit.Checked)
                {
                    decimal data_decimal = (byte)new_data["pot_fit"];
                    decimal sum = Math.Abs(numericUpDown_potFit.Value - data_decimal);
                    new_data["temp"] = Decimal.ToInt32(sum) + (int)new_data["temp"];
                }

                if (linkLabel_potPer.Checked)
                {
                    decimal data_decimal = (byte)new_data["pot_per"];
                    decimal sum = Math.Abs(numericUpDown_potPer.Value - data_decimal);
                    new_data["temp"] = Decimal.ToInt32(sum) + (int)new_data["temp"];
                }
            }

            // A single find window is reused while it exists. A new one, built with eng and given
            // this form's icon, is created only before the first search or after the previous one
            // was disposed.
            if (frf == null || frf.IsDisposed)
            {
                frf = new FormRedactorFind(eng);
                frf.SetIcon(this.Icon);
            }
            // The previous results are cleared before the shared data and the new rows are handed
            // over.
            frf.Clear();

            // ds, files and image_buf are passed by reference. For image_buf this is whichever
            // buffer FromFile last set at the moment of the click.
            frf.ds = ds;

            frf.files = files;

            frf.image_buf = image_buf;

            // find becomes 1 only when exactly one criterion was checked. It reaches Fill as a
            // bool, alongside find_column.
            byte find = 0;
            if (i == 1) { find = 1; }
            // An empty filter selects every copied row, and the sort "temp ASC" puts the smallest
            // total difference first, so the closest players lead the list.
            frf.Fill(players.Select("", "temp ASC"), find == 1, find_column);

            // The window is shown, owned by this form, only if it is not already open. An open
            // window just receives the refreshed results.
            if (!frf.IsOpen)
            {
                frf.Show(this);
            }

            // The empty using block disposes ds_find once its rows have been passed to Fill.
            using (ds_find) { }
        }

        /// <summary>
        /// Replaces this form's icon. The search handler passes the same icon to the find window it
        /// creates.
        /// </summary>
        public void SetIcon(Icon icon)
        {
            this.Icon = icon;
        }

        /// <summary>
        /// Reads the whole file into image_buf and decodes the image from that buffer. It returns
        /// null after showing the exception message if opening, reading or decoding fails.
        /// </summary>
        public Image FromFile(string file_name)
        {
            try
            {
                // The path is opened read-only. A missing or locked file throws here and ends in
                // the catch below.
                FileStream file = new FileStream(@file_name, FileMode.Open, FileAccess.Read);
                if (image_buf != null)
                {
                    image_buf = null;
                }

                // A new array sized to the file replaces the previous buffer, so a reference to
                // the old array held elsewhere keeps the earlier image bytes. The int cast limits
                // files to int.MaxValue bytes.
                image_buf = new byte[(int)file.Length];

                // A single Read call is made for the full length, and its return value is not
                // checked.
                file.Read(image_buf, 0, (int)file.Length);

                // Once the bytes are in image_buf, the empty using block closes the file stream.
                using (file) { }

                // The stream wraps image_buf itself, so the bytes held on the form are the same
                // ones the image was decoded from.
                // The stream stays open, because the image reads from it for its whole lifetime.
                MemoryStream stream = new MemoryStream(image_buf);
                return Image.FromStream(stream);
            }
            catch (Exception e)
            {
                // Any failure is reported to the user in a message box, and the method returns
                // null instead of rethrowing, so callers must handle a null image.
                MessageBox.Show(e.Message);
                return null;
            }
        }

        /// <summary>
        /// With disposing true, managed cleanup runs through DestroyComponents first. With false,
        /// only the base form's cleanup runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The finally block ensures base.Dispose(true) still runs if DestroyComponents
                // throws. The exception then continues to the caller.
                try
                {
                    DestroyComponents();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                // No component teardown happens on this path. Only the base form's own disposal
                // runs.
                base.Dispose(false);
            }
        }
    }
}
