// TEMPORARY placeholder: replaced by the real league and history forms.
using System.Drawing; using System.Windows.Forms;
namespace TBM2010 {
public partial class FormMail : Form { public FormMail(bool e) {} public CMyDoc MyGame; }
public partial class FormStandings : Form { public FormStandings(bool e) {} public CMyDoc MyGame; }
public partial class FormLeaders : Form { public FormLeaders(bool e) {} public CMyDoc MyGame; }
public partial class FormFames : Form { public FormFames(bool e) {} public CMyDoc MyGame; }
public partial class FormAwards : Form { public FormAwards(string l, bool e) {} public void SetIcon(Icon i) {} public int year, first; public CAwards[] awards; public CTeam[] NBATeams; }
}
