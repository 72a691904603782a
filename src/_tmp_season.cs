// TEMPORARY placeholder: replaced by the real FormSeason.
using System.Windows.Forms;
namespace TBM2010 {
public partial class FormSeason : Form { public FormSeason(bool e) {} public CMyDoc MyGame; }
}
