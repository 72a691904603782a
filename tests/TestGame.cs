using System.Data;
using System.IO;
using System.IO.Compression;
using System.Resources;

namespace TBM2010.Tests
{
    /// <summary>
    /// A new game from the shipped default league, through Form1's own new-game set-up
    /// (FormNewClub's choices: a new club "Testville Testers" in the Atlantic division, the user
    /// in every post). CMyDoc.MyGame is the game. Needs the X display and a window manager
    /// (FormWait runs its work on Activated).
    /// </summary>
    public static class TestGame
    {
        public static Form1 Main;

        public static DataSet League()
        {
            var rm = new ResourceManager(typeof(Form1));
            var ds = new DataSet();
            ds.ReadXmlSchema(new StringReader(rm.GetString("schema")));
            using (var z = new DeflateStream(new MemoryStream((byte[])rm.GetObject("originals")), CompressionMode.Decompress))
                ds.ReadXml(z);
            return ds;
        }

        public static CMyDoc Create(bool president = true, bool manager = true, bool headCoach = true, bool schedule = true)
        {
            Main = new Form1();
            Main.MyGame = new CMyDoc();
            Main.MyGame.eng = true;
            Main.MyGame.Initialize(League());
            var fn = new FormNewClub(true);
            fn.textBox_city.Text = "Testville";
            fn.textBox_team.Text = "Testers";
            fn.textBox_abbr.Text = "TST";
            fn.radio_atlantic.Checked = true;
            fn.checkBox_president.Checked = president;
            fn.checkBox_manager.Checked = manager;
            fn.checkBox_headCoach.Checked = headCoach;
            Main.NewGame(fn);
            if (schedule)
                Main.NewGameSchedule();
            return Main.MyGame;
        }
    }
}
