// TEMPORARY placeholder: replaced by the real match engine steps.
namespace TBM2010 {
public partial class CMyDoc { public void Next_quat() {} public void continue_attack(CTeam a, CTeam d) {} public void Block(CTeam a, int p) {} public int Sporny(CPlayer a, CPlayer b) { return 0; } }
}
