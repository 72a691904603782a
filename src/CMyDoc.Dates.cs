/*
 * Picks the slam dunk judges and each dunker's assistant, and turns the season day counter into
 * display dates. The methods share the CMyDoc state cur_day, year, eng, rand and the team and
 * contest arrays. Day 0 is the preseason, days 1 to 30 are November, and the later months follow
 * in fixed blocks: 31, 31, 28, 31, 30, 31 days, then June from day 213. From January on, the dates
 * use year + 1, so year is the year in which the season starts.
 */
using System;
using System.Xml.Serialization;

namespace TBM2010
{
    public partial class CMyDoc : IDisposable
    {
        /// <summary>
        /// Выбор судей случайным образом из базы
        /// </summary>
        public void OpredJudges()
        {
            // Resets the first five judge slots so the duplicate check below does not match judges
            // left over from a previous call.
            Array.Clear(judgesSlamDunk, 0, 5);
            for (int q = 0; q < 5; q++)
            {
                // Draws from indexes 0 to 14 only, so just the first fifteen entries of
                // judgesSlamDunkAll can ever be chosen.
                judgesSlamDunk[q] = judgesSlamDunkAll[rand.Next(15)];
                for (int i = 0; i < 5; i++)
                {
                    // Compares the new pick with every other slot. On a match, q-- makes the outer
                    // loop redraw the same slot. This only ends if the first fifteen entries hold
                    // at least five distinct judges.
                    if (judgesSlamDunk[q] == judgesSlamDunk[i] && q != i)
                    {
                        q--;
                        break;
                    }
                }
            }
            // Gives each of the four contestants an assistant from his own team: the teammate with
            // the highest passCre.
            for (int p = 0; p < 4; p++)
            {
                // max starts at 0 and the test below is strict, so a player with passCre of 0 or
                // less is never chosen. If no teammate qualifies, pomoschnik keeps whatever value
                // it already had.
                var max = 0;
                int z;
                var z1 = 0;
                var s = "";
                // The break at the end of the body means the body runs once per contestant.
                while (true)
                {
                    z1++;
                    // Scans roster slots 1 to 11, so slot 0 is never considered.
                    for (z = 1; z < 12; z++)
                    {
                        // The object cast makes this a reference comparison, which leaves out the
                        // contestant himself. Because the test is strict, a tie keeps the earlier
                        // roster slot.
                        if (NBATeams[slamDunk[p].myTeam].roster[z] != null && (object)NBATeams[slamDunk[p].myTeam].roster[z] != slamDunk[p] && NBATeams[slamDunk[p].myTeam].roster[z].passCre > max && (NBATeams[slamDunk[p].myTeam].roster[z].fullName() != s || z1 > 10))
                        {
                            max = NBATeams[slamDunk[p].myTeam].roster[z].passCre;
                            slamDunk[p].pomoschnik = NBATeams[slamDunk[p].myTeam].roster[z].fullName();
                        }
                        for (var u = 0; u < 4; u++)
                        {
                            // Checks whether another contestant already has the same assistant
                            // name.
                            if (slamDunk[p].pomoschnik != null && slamDunk[u].pomoschnik == slamDunk[p].pomoschnik && u != p)
                            {
                                // On a clash, the name is stored in s and max drops to 0. Later
                                // roster slots can then replace it with any positive passCre
                                // player whose name differs from s. Example: if both contestants 0
                                // and 1 picked "A" by slot 3, slots 4 to 11 can switch contestant
                                // 1 to the best of the rest.
                                s = slamDunk[p].pomoschnik;
                                max = 0;
                                continue;
                            }
                        }
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Определение даты для календаря игр
        /// </summary>
        /// <returns>Строку с датой</returns>
        public string ReturnDate()
        {
            string ll = null;
            // Each check below overwrites ll, so the last range that matches wins. Example:
            // cur_day 100 passes the > 92 test and fails > 120, so the result is 100 - 92 = 8,
            // giving "8.02." plus year + 1.
            if (cur_day < 31)
            {
                ll = cur_day + ".11." + year;
            }
            // Day 0 first matches the November test above and is then overwritten here with the
            // preseason label, for example year 2010 gives "Preseason 2010/2011".
            if (cur_day == 0)
            {
                var k1 = year + 1;
                var k2 = year;
                string preseason;
                if (!eng)
                {
                    preseason = "Предсезонье ";
                }
                else
                {
                    preseason = "Preseason ";
                }
                ll = preseason + k2 + "/" + k1;
            }
            // Days 31 to 61 map to December 1 to 31 of the starting year, the only month after
            // November that does not use year + 1.
            if (cur_day > 30)
            {
                var k4 = year;
                var k3 = cur_day - 30;
                ll = k3 + ".12." + k4;
            }
            if (cur_day > 61)
            {
                var k6 = year + 1;
                var k5 = cur_day - 61;
                ll = k5 + ".01." + k6;
            }
            if (cur_day > 92)
            {
                var j1 = year + 1;
                var j21 = cur_day - 92;
                ll = j21 + ".02." + j1;
            }
            // February always has 28 days here (days 93 to 120). Leap years are not considered.
            if (cur_day > 120)
            {
                var j3 = year + 1;
                var j4 = cur_day - 120;
                ll = j4 + ".03." + j3;
            }
            if (cur_day > 151)
            {
                var j5 = year + 1;
                var j6 = cur_day - 151;
                ll = j6 + ".04." + j5;
            }
            if (cur_day > 181)
            {
                var j7 = year + 1;
                var j8 = cur_day - 181;
                ll = j8 + ".05." + j7;
            }
            // Every day above 212 is labeled June with no upper limit, so day 243 gives "31.06.".
            // A negative day falls through to the November branch as a negative day number.
            if (cur_day > 212)
            {
                var j9 = year + 1;
                var j10 = cur_day - 212;
                ll = j10 + ".06." + j9;
            }
            // Day and month are concatenated without zero-padding, giving "5.11.2010" rather than
            // "05.11.2010".
            var o = ll;
            return o;
        }

        /// <summary>
        /// Определение даты для календаря игр
        /// </summary>
        /// <param name="day">День</param>
        /// <returns>Строку с датой</returns>
        public string ReturnDateStr(int day)
        {
            string ll = null;
            // Uses the same day ranges as ReturnDate, but gives a month name and the day and
            // leaves out the year. There is no preseason case, so day 0 gives "November, 0" or
            // "Ноябрь, 0".
            if (day < 31)
            {
                var z1 = day;
                string november;
                // eng selects the English names; otherwise the Russian names are used.
                if (!eng)
                {
                    november = "Ноябрь, ";
                }
                else
                {
                    november = "November, ";
                }
                ll = november + z1;
            }
            if (day > 30)
            {
                var z11 = day - 30;
                string december;
                if (!eng)
                {
                    december = "Декабрь, ";
                }
                else
                {
                    december = "December, ";
                }
                ll = december + z11;
            }
            if (day > 61)
            {
                var z21 = day - 61;
                string january;
                if (!eng)
                {
                    january = "Январь, ";
                }
                else
                {
                    january = "January, ";
                }
                ll = january + z21;
            }
            if (day > 92)
            {
                var z2 = day - 92;
                string february;
                if (!eng)
                {
                    february = "Феврвль, ";
                }
                else
                {
                    february = "February, ";
                }
                ll = february + z2;
            }
            if (day > 120)
            {
                var z3 = day - 120;
                string march;
                if (!eng)
                {
                    march = "Март, ";
                }
                else
                {
                    march = "March, ";
                }
                ll = march + z3;
            }
            if (day > 151)
            {
                var z4 = day - 151;
                string april;
                if (!eng)
                {
                    april = "Апрель, ";
                }
                else
                {
                    april = "April, ";
                }
                ll = april + z4;
            }
            if (day > 181)
            {
                var z5 = day - 181;
                string may;
                if (!eng)
                {
                    may = "Май, ";
                }
                else
                {
                    may = "May, ";
                }
                ll = may + z5;
            }
            // As in ReturnDate, every day above 212 falls into June.
            if (day > 212)
            {
                var z6 = day - 212;
                string june;
                if (!eng)
                {
                    june = "Июнь, ";
                }
                else
                {
                    june = "June, ";
                }
                ll = june + z6;
            }
            var o1 = ll;
            return o1;
        }

        /// <summary>
        /// Определение даты для календаря игр со дня 
        /// </summary>
        /// <returns>Строку с датой</returns>
        public string ReturnDateStr()
        {
            string ll = null;
            // Day 0 gives "November, 0" here as well, unlike ReturnDate, which shows the preseason
            // label.
            if (cur_day < 31)
            {
                var z1 = cur_day;
                string november;
                if (!eng)
                {
                    november = "Ноябрь, ";
                }
                else
                {
                    november = "November, ";
                }
                ll = november + z1;
            }
            if (cur_day > 30)
            {
                var z11 = cur_day - 30;
                string december;
                if (!eng)
                {
                    december = "Декабрь, ";
                }
                else
                {
                    december = "December, ";
                }
                ll = december + z11;
            }
            if (cur_day > 61)
            {
                var z21 = cur_day - 61;
                string january;
                if (!eng)
                {
                    january = "Январь, ";
                }
                else
                {
                    january = "January, ";
                }
                ll = january + z21;
            }
            if (cur_day > 92)
            {
                var z2 = cur_day - 92;
                string february;
                if (!eng)
                {
                    february = "Феврвль, ";
                }
                else
                {
                    february = "February, ";
                }
                ll = february + z2;
            }
            if (cur_day > 120)
            {
                var z3 = cur_day - 120;
                string march;
                if (!eng)
                {
                    march = "Март, ";
                }
                else
                {
                    march = "March, ";
                }
                ll = march + z3;
            }
            if (cur_day > 151)
            {
                var z4 = cur_day - 151;
                string april;
                if (!eng)
                {
                    april = "Апрель, ";
                }
                else
                {
                    april = "April, ";
                }
                ll = april + z4;
            }
            if (cur_day > 181)
            {
                var z5 = cur_day - 181;
                string may;
                if (!eng)
                {
                    may = "Май, ";
                }
                else
                {
                    may = "May, ";
                }
                ll = may + z5;
            }
            if (cur_day > 212)
            {
                var z6 = cur_day - 212;
                string june;
                if (!eng)
                {
                    june = "Июнь, ";
                }
                else
                {
                    june = "June, ";
                }
                ll = june + z6;
            }
            var o1 = ll;
            return o1;
        }
    }
}
