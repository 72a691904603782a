/*
 * Drives the league editor forms through their private controls, reached by reflection, on a
 * league from TestGame.League, and checks what ends up in the DataSet or in a game loaded from a
 * saved file. The round-trip test edits a club and one player, deletes another, saves with
 * FormRedactorTeam.SaveFile and reads the file back as LoadRst does: the schema from Form1's
 * "schema" resource, then the Deflate-compressed XML, then CMyDoc.Initialize. The other tests
 * check that saving an untouched player leaves his row as it was, that the rookie editor only
 * renames and repositions, and what the find-similar search returns and in which order.
 */
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using Xunit;

namespace TBM2010.Tests
{
    /// <summary>
    /// The league editor (FormRedactorTeam, FormRedactorPlayer), driven through its controls.
    /// Needs the X display.
    /// </summary>
    public class EditorTests
    {
        /// <summary>
        /// GetField returns null when no private instance field has that name, so GetValue then
        /// throws; a renamed designer control fails the test here, not at a later assertion.
        /// </summary>
        static T Get<T>(object form, string field)
        {
            return (T)form.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>Form1's load-from-file path, without its file dialog.</summary>
        static CMyDoc LoadRst(string file)
        {
            var ds = new DataSet();
            // The schema is read before the data so ReadXml puts the values into the declared
            // columns and types instead of inferring them.
            ds.ReadXmlSchema(new StringReader(new ResourceManager(typeof(Form1)).GetString("schema")));
            // The file holds raw Deflate data; disposing the DeflateStream also closes the file
            // stream it wraps.
            using (var z = new DeflateStream(File.OpenRead(file), CompressionMode.Decompress))
                ds.ReadXml(z);
            var g = new CMyDoc();
            g.eng = true;
            g.Initialize(ds);
            return g;
        }

        [Fact]
        public void EditedLeagueSavedAsRstLoadsBackWithTheEdits()
        {
            // GetTempFileName creates an empty file that SaveFile then writes over; it is deleted
            // once LoadRst has read it.
            string file = Path.GetTempFileName();
            DataSet ds = TestGame.League();
            using (var ft = new FormRedactorTeam(true))
            {
                ft.ds = ds;
                ft.Show();
                // The year set here comes back as g.first after the reload.
                Get<NumericUpDown>(ft, "numericUpDown_year").Value = 2012;
                Get<TextBox>(ft, "textBox_name").Text = "Renamed";
                // Both rows are taken before any change: dr is edited through the player form, and
                // gone is deleted only after that form is closed, so the reloaded club 0 is
                // expected to hold 12 players.
                DataRow dr = ds.Tables["Players"].Select("team_id=0")[0];
                DataRow gone = ds.Tables["Players"].Select("team_id=0")[1];
                using (var fp = new FormRedactorPlayer(true))
                {
                    fp.ds = ds;
                    fp.dr = dr;
                    fp.Show();
                    fp.textBox_name.Text = "Edited";
                    Get<NumericUpDown>(fp, "numericUpDown_inside").Value = 99;
                    Get<NumericUpDown>(fp, "numericUpDown_potPer").Value = 37;
                    // Pressing save writes the controls back into dr and sets created, which the
                    // next line checks.
                    Get<Button>(fp, "button_save").PerformClick();
                    Assert.True(fp.created);
                }
                gone.Delete();
                // The club combo is switched before saving, and the reloaded club 0 must still
                // carry the renamed club and the edited player.
                Get<ComboBox>(ft, "comboBox_team").SelectedIndex = 1;
                ft.SaveFile(file);
            }
            CMyDoc g = LoadRst(file);
            File.Delete(file);
            Assert.Equal(2012, g.first);
            Assert.Equal("Renamed", g.NBATeams[0].name);
            CPlayer p = g.NBATeams[0].roster[0];
            Assert.Equal("Edited", p.name);
            Assert.Equal(99, p.inside);
            // The value 37 set in numericUpDown_potPer at the player form comes back as menpot.
            Assert.Equal(37, p.menpot);
            Assert.Equal(12, System.Array.FindAll(g.NBATeams[0].roster, x => x != null).Length);
            Assert.Equal(13, System.Array.FindAll(g.NBATeams[1].roster, x => x != null).Length);
        }

        [Fact]
        public void PlayerSavedUnchangedKeepsEveryValue()
        {
            DataSet ds = TestGame.League();
            // Two rows from different team_id groups, so more than one club's data is checked.
            foreach (DataRow dr in new[] { ds.Tables["Players"].Select("team_id=50")[0], ds.Tables["Players"].Select("team_id=3")[4] })
            {
                // ItemArray returns a fresh array of the row's values; any value that a control
                // changes on load or write-back makes the comparison after the save fail.
                object[] before = dr.ItemArray;
                using (var fp = new FormRedactorPlayer(true))
                {
                    fp.ds = ds;
                    fp.dr = dr;
                    fp.Show();
                    Get<Button>(fp, "button_save").PerformClick();
                }
                Assert.Equal(before, dr.ItemArray);
            }
        }

        [Fact]
        public void RookieEditorRenamesTheProspectAndKeepsHisRatings()
        {
            var g = new CMyDoc();
            g.eng = true;
            g.Initialize(TestGame.League());
            CPlayer r = g.NBATeams[2].roster[3];
            // A known starting position is forced so the change to C can be seen; amplua follows
            // pos1, 1 here for PG and 5 after C is chosen.
            r.pos1 = "PG"; r.amplua = 1;
            int[] before = { r.inside, r.fg, r.n3pts, r.flove, r.greed, r.offpot, r.menpot, r.foot, r.duym, r.weight, r.age };
            using (var fp = new FormRedactorPlayer(true))
            {
                // Only rookie is set, with no ds or dr, and the form then hides its find button.
                fp.rookie = r;
                fp.Show();
                Assert.False(Get<Button>(fp, "button_find").Visible);
                fp.textBox_name.Text = "Newname";
                Get<ComboBox>(fp, "comboBox_pos1").SelectedItem = "C";
                Get<Button>(fp, "button_save").PerformClick();
                Assert.True(fp.created);
            }
            Assert.Equal("Newname", r.name);
            Assert.Equal("C", r.pos1);
            Assert.Equal(5, r.amplua);
            // Every rating, size and age value must equal what it was before the save, so the
            // rookie editor changes only the name and position.
            Assert.Equal(before, new[] { r.inside, r.fg, r.n3pts, r.flove, r.greed, r.offpot, r.menpot, r.foot, r.duym, r.weight, r.age });
        }

        [Fact]
        public void FindSimilarListsClubPlayersFreeAgentsAndLegendsButNotThePlayerHimself()
        {
            DataSet ds = TestGame.League();
            using (var ft = new FormRedactorTeam(true))
            {
                ft.ds = ds;
                ft.Show();
                DataRow dr = ds.Tables["Players"].Select("team_id=0")[0];
                using (var fp = new FormRedactorPlayer(true))
                {
                    fp.ds = ds;
                    fp.dr = dr;
                    // The search uses the file list that the team form holds, handed on before the
                    // player form is shown.
                    fp.files = ft.files;
                    fp.Show();
                    Get<CheckBox>(fp, "linkLabel_fg").Checked = true;
                    // With variation 99 and the fg criterion on, every other row in Players
                    // matches, so the result holds the whole table minus the player himself.
                    Get<NumericUpDown>(fp, "numericUpDown_variation").Value = 99;
                    Get<Button>(fp, "button_find").PerformClick();
                    DataRow[] found = Get<FormRedactorFind>(fp, "frf").rows;
                    Assert.Equal(ds.Tables["Players"].Rows.Count - 1, found.Length);
                    Assert.DoesNotContain(found, x => (string)x["first_name"] + x["last_name"] == (string)dr["first_name"] + dr["last_name"]);
                    // Only the two ends are compared: the first row's temp is at most the last
                    // one's, as an ascending order gives.
                    Assert.True((int)found[0]["temp"] <= (int)found[found.Length - 1]["temp"]);
                }
            }
        }
    }
}
