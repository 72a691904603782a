/*
 * Builds the main window, checks its fonts and resources, and checks that the TBM menu offers the
 * purchase item when proverochkanah reports false, reading private menu fields by reflection.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace TBM2010.Tests
{
    public class StartTests
    {
        static object Field(Form1 f, string name)
        {
            // Reads a Form1 field of any visibility by name, such as a designer menu item.
            return typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(f);
        }

        [Fact]
        public void MainWindowBuildsWithItsResourcesAndOffersRegistrationWithoutConfig()
        {
            var f = new Form1();
            // AddFonts: three font families for the forms' pfc.Families[1] and [2]
            Assert.Equal(3, CMyDoc.pfc.Families.Length);
            var rm = new System.Resources.ResourceManager(typeof(Form1));
            Assert.NotNull(rm.GetObject("icon") as System.Drawing.Icon);
            Assert.NotNull(rm.GetObject("main") as System.Drawing.Image);

            // no config.cnf: the free version, and the TBM menu offers the purchase item
            f.m_bIsShowed2 = true;
            Assert.False(f.proverochkanah());
            // The Actived handler is invoked with a null sender and EventArgs.Empty, as an
            // activation event would call it.
            typeof(Form1).GetMethod("Actived", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { null, EventArgs.Empty });
            var tbm = (ToolStripMenuItem)Field(f, "rBMToolStripMenuItem");
            Assert.Contains((ToolStripItem)Field(f, "purchaseToolStripMenuItem"), tbm.DropDownItems.Cast<ToolStripItem>());
        }
    }
}
