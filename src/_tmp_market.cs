// TEMPORARY placeholder: replaced by the real FormTrade / FormBuy / FormFA members.
using System.Drawing; using System.Windows.Forms;
namespace TBM2010 {
public partial class FormTrade : Form { public FormTrade(bool e) {} public CMyDoc MyGame; public TradePack predlTP; public void SetIcon(Icon i) {} }
public partial class FormBuy : Form { public FormBuy(bool e) {} public CMyDoc MyGame; public CPlayer pl; public bool soglasen; public void SetIcon(Icon i) {} public Label label1, label_summa; public LinkLabel linkLabel1; }
public partial class FormFA : Form {
 public FormFA(bool e) {} public bool season, pres; public int team; public short days;
 void ez() {} public void Load_FA() {} public void Load_Perc() {} public void Loading() {}
 LinkLabel linkLabel1; NumericUpDown numericUpDown1, numericUpDown2, numericUpDown3; ComboBox comboBox1; Label label2, label4, label_bud, label_day; }
}
