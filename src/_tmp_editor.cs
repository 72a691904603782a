// TEMPORARY placeholder: replaced by the real FormRedactorTeam / FormRedactorPlayer parts.
using System.Data; using System.Drawing; using System.Windows.Forms;
namespace TBM2010 {
public partial class FormRedactorTeam : Form { public FormRedactorTeam(bool e) {} public void SetIcon(Icon i) {} public DataSet ds; }
}
namespace TBM2010 {
public partial class FormRedactorPlayer : System.Windows.Forms.Form {
 public FormRedactorPlayer(bool e) {} public bool eng, created; public System.Data.DataSet ds; public System.Data.DataRow dr; public string[] files; public byte[] image_buf; FormRedactorFind frf;
 public CPlayer rookie; public System.Windows.Forms.TextBox textBox_name, textBox_last_name; void DestroyComponents() {}
 System.Windows.Forms.NumericUpDown numericUpDown_variation, numericUpDown_3p, numericUpDown_aggr, numericUpDown_agil, numericUpDown_avoid, numericUpDown_block, numericUpDown_defAw, numericUpDown_defReb, numericUpDown_drib, numericUpDown_dunk, numericUpDown_dunkCre, numericUpDown_fat, numericUpDown_fg, numericUpDown_flair, numericUpDown_flove, numericUpDown_ft, numericUpDown_greed, numericUpDown_hard, numericUpDown_inside, numericUpDown_jump, numericUpDown_lead, numericUpDown_offReb, numericUpDown_pass, numericUpDown_passCre, numericUpDown_posit, numericUpDown_potDef, numericUpDown_potFit, numericUpDown_potOff, numericUpDown_potPer, numericUpDown_potTec, numericUpDown_speed, numericUpDown_steal;
 System.Windows.Forms.CheckBox linkLabel_3p, linkLabel_aggr, linkLabel_agil, linkLabel_avoid, linkLabel_block, linkLabel_defAw, linkLabel_defReb, linkLabel_drib, linkLabel_dunk, linkLabel_dunkCre, linkLabel_fat, linkLabel_fg, linkLabel_flair, linkLabel_flove, linkLabel_ft, linkLabel_greed, linkLabel_hard, linkLabel_inside, linkLabel_jump, linkLabel_lead, linkLabel_offReb, linkLabel_pass, linkLabel_passCre, linkLabel_posit, linkLabel_potDef, linkLabel_potFit, linkLabel_potOff, linkLabel_potPer, linkLabel_potTec, linkLabel_speed, linkLabel_steal;
}}
