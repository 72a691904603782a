/*
 * Holds one staff member's identity, role flags, per-role ratings and contract data, and derives
 * numbers from them. gen_vse fills a new instance at random, choosing the role and rolling only
 * that role's ratings. Overall averages the ratings of the first set role flag, and wageWant and
 * AllowToUpQualityAndPrice are built on that value. Ratings and BetterQualify raise or lower
 * ratings afterwards, each clamped to 99 at most. The awards array is the only reference Dispose
 * releases.
 */
using System;

namespace TBM2010
{
    /// <summary>
    /// A staff member: president, manager, head coach, one of the trainers (offence, defence,
    /// technique, fitness), psychologist, scout or doctor. Public fields only, so that
    /// XmlSerializer saves it with the game.
    /// </summary>
    public class CPersonal : IDisposable
    {
        public string name;
        public string surname;
        public uint ID;
        public int age;
        public int myTeam;                 //50 - без команды
        public int greed;
        public int years;
        public double wage;                //млн в год
        public bool president, manager, headCoach;
        public bool off_tren, def_tren, tec_tren, fit_tren, psyholog, scout, doctor;
        public int tran, motiv;            //главный тренер
        public int obmen, contr;           //менеджер
        public int inside, fg, n3pts, ft, dunk, offReb;    //тренер атаки
        public int defReb, posit, block, steal, defAw;     //тренер защиты
        public int drib, avoid, pass, passCre, dunkCre;    //тренер техники
        public int speed, jump, agil, hard, fat;           //тренер фитнесса
        public int lead, aggr;             //психолог
        public int ratings, potenc;        //скаут
        public int legk, sredn, tyazh;     //врач
        public int itogo;
        public bool tr_avaliable;
        public bool avaliable;
        public bool ne_prodlit;
        public int zadolbali;
        public int days_left;
        public int bestPr_team;
        public double bestPr_wage;
        public int last_team, last_wins, last_budget, last_overall;
        public double last_vse_contr;
        public string[] awards;

        public CPersonal()
        {
            // Each new instance takes the next value of the shared static counter, so IDs rise in
            // creation order.
            this.ID = CMyDoc.personalEnumeratorX;
            CMyDoc.personalEnumeratorX++;
            this.myTeam = 50;
            this.bestPr_team = 50;
            this.bestPr_wage = 0;
            this.tr_avaliable = true;
            this.zadolbali = 15;
            // Thirty slots; Add_award fills them in order from the first empty one.
            this.awards = new string[30];
        }

        //полное имя в строке
        public string fullName()
        {
            if (surname != null && surname != "")
                return name + " " + surname;
            return name;
        }

        //короткое имя в строке
        public string shortName()
        {
            // The short form is the first letter of the first name, a dot and the surname; it
            // falls back to fullName when either part is missing.
            if (surname != null && surname != "" && name != null && name != "")
                return name.Remove(1) + ". " + surname;
            return fullName();
        }

        //рейтинг по основной специальности (среднее своих рейтингов)
        public int Overall()
        {
            // The flags are checked in this order, so a person with several flags is rated by the
            // first one that is set. Integer division truncates: tran 75 and motiv 80 give 77.
            if (headCoach) return (tran + motiv) / 2;
            if (manager) return (obmen + contr) / 2;
            if (off_tren) return (inside + fg + n3pts + ft + dunk + offReb) / 6;
            if (def_tren) return (defReb + posit + block + steal + defAw) / 5;
            if (tec_tren) return (drib + avoid + pass + passCre + dunkCre) / 5;
            if (fit_tren) return (speed + jump + agil + hard + fat) / 5;
            if (psyholog) return (lead + aggr) / 2;
            if (scout) return (ratings + potenc) / 2;
            if (doctor) return (legk + sredn + tyazh) / 3;
            // No role flag set, including a president, gives 0.
            return 0;
        }

        //рейтинг как менеджера (true) или как главного тренера (false)
        public int Overall(bool man)
        {
            return man ? (obmen + contr) / 2 : (tran + motiv) / 2;
        }

        //код специальности, в порядке Sort_Perc
        public int Specialnost()
        {
            if (headCoach) return 1;
            if (manager) return 2;
            if (president) return 3;
            if (doctor) return 4;
            if (scout) return 5;
            if (psyholog) return 6;
            if (fit_tren) return 7;
            if (tec_tren) return 8;
            if (def_tren) return 9;
            if (off_tren) return 10;
            return 0;
        }

        public string Specialnost(bool eng)
        {
            switch (Specialnost())
            {
                case 1: return eng ? "Head coach" : "Главный тренер";
                case 2: return eng ? "Manager" : "Менеджер";
                case 3: return eng ? "President" : "Президент";
                case 4: return eng ? "Doctor" : "Врач";
                case 5: return eng ? "Scout" : "Скаут";
                case 6: return eng ? "Psychologist" : "Психолог";
                case 7: return eng ? "Fitness trainer" : "Тренер фитнесса";
                case 8: return eng ? "Technic trainer" : "Тренер техники";
                case 9: return eng ? "Defensive trainer" : "Тренер защиты";
                case 10: return eng ? "Offensive trainer" : "Тренер атаки";
            }
            // Code 0 (no role) gets an empty label.
            return "";
        }

        //желаемая зарплата, млн в год
        public double wageWant()
        {
            // A president has no role ratings, so a fixed 50 stands in for Overall.
            int over = president ? 50 : Overall();
            // The demand grows with the square of the rating and with greed: rating 60 and greed
            // 50 give 3600 / 2000 * 1.5 = 2.7.
            double w = (over * over) / 2000.0 * (1 + greed / 100.0);
            // Leaders ask three times as much, so the same head coach would want 8.1.
            if (headCoach || manager || president) w = w * 3;
            // The floor of 0.1 keeps low-rated staff from asking nothing; the result is rounded to
            // two decimals.
            return Math.Round(Math.Max(w, 0.1), 2);
        }

        public int want_years()
        {
            // Older staff want shorter deals: above 60 one year, 51 to 60 two, 41 to 50 three,
            // younger four.
            if (age > 60) return 1;
            if (age > 50) return 2;
            if (age > 40) return 3;
            return 4;
        }

        /// <summary>
        /// One generator is shared by every instance and both gen_vse overloads.
        /// </summary>
        static readonly Random rnd = new Random();

        //случайный руководитель
        public void gen_vse(bool pres, bool man, bool coach)
        {
            CPlayer.GenName(out name, out surname);
            // Leaders are 35 to 64 years old with greed 0 to 99.
            age = rnd.Next(30) + 35;
            greed = rnd.Next(100);
            president = pres;
            manager = man;
            headCoach = coach;
            // Only the roles passed in get ratings, each in the range 30 to 89; the other flags
            // and ratings are left as they are.
            if (man)
            {
                obmen = rnd.Next(60) + 30;
                contr = rnd.Next(60) + 30;
            }
            if (coach)
            {
                tran = rnd.Next(60) + 30;
                motiv = rnd.Next(60) + 30;
            }
        }

        //случайный сотрудник любой специальности
        public void gen_vse(int mode)
        {
            // r runs from 0 to 30: 28 makes a head coach, 29 a manager and 30 a president, each
            // through the leaders' overload.
            int r = rnd.Next(31);
            if (r >= 28)
            {
                gen_vse(r == 30, r == 29, r == 28);
                return;
            }
            CPlayer.GenName(out name, out surname);
            age = rnd.Next(35) + 28;
            greed = rnd.Next(100);
            // r / 4 maps 0-27 onto seven roles of four values each: r 9 gives 2, a technique
            // trainer, and 24-27 reach the doctor branch.
            switch (r / 4)
            {
                case 0:
                    off_tren = true;
                    inside = R(); fg = R(); n3pts = R(); ft = R(); dunk = R(); offReb = R();
                    break;
                case 1:
                    def_tren = true;
                    defReb = R(); posit = R(); block = R(); steal = R(); defAw = R();
                    break;
                case 2:
                    tec_tren = true;
                    drib = R(); avoid = R(); pass = R(); passCre = R(); dunkCre = R();
                    break;
                case 3:
                    fit_tren = true;
                    speed = R(); jump = R(); agil = R(); hard = R(); fat = R();
                    break;
                case 4:
                    psyholog = true;
                    lead = R(); aggr = R();
                    break;
                case 5:
                    scout = true;
                    ratings = R(); potenc = R();
                    break;
                default:
                    doctor = true;
                    legk = R(); sredn = R(); tyazh = R();
                    break;
            }
        }

        int R()
        {
            // Role ratings from this helper fall in 20 to 89.
            return rnd.Next(70) + 20;
        }

        //изменение рейтингов тренера (по победам) или менеджера (по рейтингу на миллион)
        public void Ratings(double res)
        {
            int d;
            if (headCoach)
            {
                // For a head coach res is measured against 41 in steps of 8, truncated toward
                // zero: 57 gives +2, 30 gives -1, and 34 to 48 give 0.
                d = (int)((res - 41) / 8);
                // Both ratings are kept within 0 to 99.
                tran = Math.Min(99, Math.Max(0, tran + d));
                motiv = Math.Min(99, Math.Max(0, motiv + d));
            }
            else if (manager)
            {
                // For a manager any res above 1 adds a point and anything else takes one away.
                d = (res > 1) ? 1 : -1;
                obmen = Math.Min(99, Math.Max(0, obmen + d));
                contr = Math.Min(99, Math.Max(0, contr + d));
            }
        }

        public void Add_award(string aw)
        {
            // The new award goes into the first empty slot.
            int i = GetNumAwards();
            if (i < awards.Length - 1)
                awards[i] = aw;
        }

        public int GetNumAwards()
        {
            // Counting stops at the first null, so only the filled slots at the front are counted.
            int i = 0;
            while (i < awards.Length && awards[i] != null) i++;
            return i;
        }

        //цена курса повышения квалификации в долларах, 0 - нельзя
        public int AllowToUpQualityAndPrice()
        {
            // A course is refused with 0 for a president, anyone over 65 or a rating above 90.
            if (president || age > 65 || Overall() > 90) return 0;
            // The price rises with the rating: Overall 70 costs (70 + 10) * 10000 = 800000.
            return (Overall() + 10) * 10000;
        }

        //повышение квалификации, успех не гарантирован
        public void BetterQualify()
        {
            // One call in three does nothing, and the paid course is then lost.
            if (rnd.Next(3) == 0) return;
            // On success the same gain of 1 to 5 points goes to every rating of the person's
            // roles.
            int d = rnd.Next(5) + 1;
            tran = Up(tran, headCoach, d); motiv = Up(motiv, headCoach, d);
            obmen = Up(obmen, manager, d); contr = Up(contr, manager, d);
            inside = Up(inside, off_tren, d); fg = Up(fg, off_tren, d); n3pts = Up(n3pts, off_tren, d);
            ft = Up(ft, off_tren, d); dunk = Up(dunk, off_tren, d); offReb = Up(offReb, off_tren, d);
            defReb = Up(defReb, def_tren, d); posit = Up(posit, def_tren, d); block = Up(block, def_tren, d);
            steal = Up(steal, def_tren, d); defAw = Up(defAw, def_tren, d);
            drib = Up(drib, tec_tren, d); avoid = Up(avoid, tec_tren, d); pass = Up(pass, tec_tren, d);
            passCre = Up(passCre, tec_tren, d); dunkCre = Up(dunkCre, tec_tren, d);
            speed = Up(speed, fit_tren, d); jump = Up(jump, fit_tren, d); agil = Up(agil, fit_tren, d);
            hard = Up(hard, fit_tren, d); fat = Up(fat, fit_tren, d);
            lead = Up(lead, psyholog, d); aggr = Up(aggr, psyholog, d);
            ratings = Up(ratings, scout, d); potenc = Up(potenc, scout, d);
            legk = Up(legk, doctor, d); sredn = Up(sredn, doctor, d); tyazh = Up(tyazh, doctor, d);
        }

        static int Up(int v, bool role, int d)
        {
            // Ratings of roles the person does not hold come back unchanged; those of held roles
            // stop at 99.
            return role ? Math.Min(99, v + d) : v;
        }

        public void Dispose()
        {
            // Only the awards array is released; the other fields keep their values.
            awards = null;
        }
    }
}
