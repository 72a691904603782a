// TEMPORARY placeholder: replaced by the real FormPlayer / FormTactics.
using System.Drawing; using System.Windows.Forms;
namespace TBM2010 {
public partial class FormPlayer : Form {
 public FormPlayer(CMyDoc g, bool e) {} public CPlayer pla; public void SetIcon(Icon i) {} public void FormPlayer_Load() {} public void FormPlayer_Load_lang() {}
 public ComboBox comboBox_team = new ComboBox(), comboBox_player = new ComboBox(); public string playerNeedToSelect; public void ShowFromRow(string a, string b, CPlayer c) {}
 public PictureBox pictureBox1 = new PictureBox(); public TabPage tabPage1 = new TabPage(); public Button button_traning = new Button();
 public Label label_age, label_contr, label_drafted, label_expir, label_role, label5, label8; }
public partial class FormTactics : Form {
 public FormTactics(bool e) {} public void SetIcon(Icon i) {} public CMyDoc MyGame; public string[] team; public short freq, tactic, otobr; public Button button2 = new Button(); }
}
