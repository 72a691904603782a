// TEMPORARY placeholder: replaced by the real start of a new game.
namespace TBM2010 { public partial class Form1 { void newgameToolStripMenuItem_Click() {} } }
