/*
 * Checks CPersonal and CPlayer generation and ratings without any form. Tests that call gen_vse(1)
 * or genBio first put a new CMyDoc in the static CMyDoc.MyGame, so no state from another test
 * carries in.
 */
using System.Linq;
using Xunit;

namespace TBM2010.Tests
{
    public class ModelTests
    {
        [Fact]
        public void StaffMemberOfEveryRoleIsRatedByItsOwnSkills()
        {
            CMyDoc.MyGame = new CMyDoc();
            var codes = new System.Collections.Generic.HashSet<int>();
            // 400 draws are enough for every role code from 1 to 10 to come up in the set.
            for (int i = 0; i < 400; i++)
            {
                var p = new CPersonal();
                p.gen_vse(1);
                Assert.False(string.IsNullOrEmpty(p.fullName()));
                Assert.Equal(50, p.myTeam);
                // Only non-presidents are held to an Overall between 1 and 99.
                if (!p.president)
                    Assert.InRange(p.Overall(), 1, 99);
                Assert.NotEqual("", p.Specialnost(true));
                codes.Add(p.Specialnost());
            }
            // every role that Sort_Perc orders, and the president, is made
            Assert.Equal(new[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10 }, codes.OrderBy(c => c));

            var doc = new CPersonal { doctor = true, legk = 30, sredn = 60, tyazh = 90 };
            // A doctor with 30, 60 and 90 rates 60, the average of the three.
            Assert.Equal(60, doc.Overall());
            Assert.Equal(4, doc.Specialnost());
            var coach = new CPersonal { headCoach = true, manager = true, tran = 80, motiv = 60, obmen = 10, contr = 20 };
            // A head coach who is also manager rates (80 + 60) / 2 = 70 from tran and motiv alone,
            // with obmen and contr left out, and takes role code 1.
            Assert.Equal(70, coach.Overall());
            Assert.Equal(1, coach.Specialnost());
        }

        [Fact]
        public void ExecutiveOfTheAskedRoleIsComplete()
        {
            var m = new CPersonal();
            m.gen_vse(false, true, false);
            // The second argument asks for a manager, and the result must carry both manager
            // skills, a wage wish and at least one year wanted.
            Assert.True(m.manager);
            Assert.True(m.obmen > 0 && m.contr > 0);
            Assert.True(m.wageWant() > 0);
            Assert.True(m.want_years() >= 1);
        }

        [Fact]
        public void AwardsKeepATrailingNull()
        {
            var p = new CPersonal();
            for (int i = 0; i < 100; i++)
                p.Add_award("a" + i);
            // After 100 adds the last slot is still null, and GetNumAwards counts every other
            // slot.
            Assert.Null(p.awards[p.awards.Length - 1]);
            Assert.Equal(p.awards.Length - 1, p.GetNumAwards());
        }

        [Fact]
        public void GenBioFeedsGenRat()
        {
            CMyDoc.MyGame = new CMyDoc();
            CMyDoc.MyGame.eng = true;
            var pl = new CPlayer();
            pl.genBio(1);
            Assert.Contains(pl.pos1, new[] { "C", "PF", "SF", "SG", "PG" });
            Assert.InRange(pl.foot, 5, 7);
            Assert.InRange(pl.age, 19, 22);
            // genRat is called after genBio, and the player it rates must come out above 0.
            pl.genRat(1);
            Assert.True(pl.Overall() > 0);
        }
    }
}
