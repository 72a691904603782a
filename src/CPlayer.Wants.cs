/*
 * Works out display values, contract demands and end-of-season rating changes for one player in
 * the partial class CPlayer. Small helpers format height, weight, names and positions. rost turns
 * the foot-inch text from height into centimeters, and Rounding formats the wage that Player_want
 * puts into its demand text. Player_want and Player_want_for_bot follow one pattern: an age-based
 * retirement roll, then a wage, raise percent, role and term written to want_wage, want_percent,
 * want_role and want_years, capped by age and cut when stronger, younger teammates in
 * CMyDoc.MyGame share the position. Season_popr adjusts ratings, potentials, loyalty, greed and
 * leadership from one player_stats entry, then calls Stareem and Prover_Rat. The career methods
 * add up player_stats entries from index 0 until the first null slot.
 */
using System;

namespace TBM2010
    {
    public partial class CPlayer : IDisposable
        {
        //рассчитываем приблизительный рост игрока в сантиметрах
        public string rost()
            {
            // Looks up the text from height() in a fixed list running from 5'3 to 7'6 and returns
            // the centimeter value as a string. Inches are not zero-padded, so 6 feet 0 inches
            // arrives as "6'0" and matches that branch. Any string that is not in the list falls
            // to the final branch and yields "230". Example: foot 6 and duym 2 give "6'2", which
            // returns "188".
            string size;
            string str_height = height();

            // Сравнение и присвоение размера
            if (str_height == "5'3")
                {
                size = "160";
                }
            else if (str_height == "5'4")
                {
                size = "163";
                }
            else if (str_height == "5'5")
                {
                size = "165";
                }
            else if (str_height == "5'6")
                {
                size = "168";
                }
            else if (str_height == "5'7")
                {
                size = "170";
                }
            else if (str_height == "5'8")
                {
                size = "173";
                }
            else if (str_height == "5'9")
                {
                size = "175";
                }
            else if (str_height == "5'10")
                {
                size = "178";
                }
            else if (str_height == "5'11")
                {
                size = "180";
                }
            else if (str_height == "6'0")
                {
                size = "183";
                }
            else if (str_height == "6'1")
                {
                size = "185";
                }
            else if (str_height == "6'2")
                {
                size = "188";
                }
            else if (str_height == "6'3")
                {
                size = "190";
                }
            else if (str_height == "6'4")
                {
                size = "193";
                }
            else if (str_height == "6'5")
                {
                size = "195";
                }
            else if (str_height == "6'6")
                {
                size = "198";
                }
            else if (str_height == "6'7")
                {
                size = "200";
                }
            else if (str_height == "6'8")
                {
                size = "203";
                }
            else if (str_height == "6'9")
                {
                size = "205";
                }
            else if (str_height == "6'10")
                {
                size = "208";
                }
            else if (str_height == "6'11")
                {
                size = "210";
                }
            else if (str_height == "7'0")
                {
                size = "213";
                }
            else if (str_height == "7'1")
                {
                size = "215";
                }
            else if (str_height == "7'2")
                {
                size = "218";
                }
            else if (str_height == "7'3")
                {
                size = "220";
                }
            else if (str_height == "7'4")
                {
                size = "223";
                }
            else if (str_height == "7'5")
                {
                size = "225";
                }
            else if (str_height == "7'6")
                {
                size = "228";
                }
            else size = "230";

            // Возвращение размера
            return size;
            }

        // Конвертация в цифру
        public int rost2()
            {
            // Every branch of rost() returns digits only, so int.Parse always succeeds here.
            // Example: "183" becomes 183.
            int result = int.Parse(rost());
            return result;
            }

        //рассчитываем вес игрока
        public string ves()
            {
            string ves_iii;
            int ves_i;
            double ves_o;
            // Multiplies weight by 0.452, and the int cast truncates toward zero. Example: weight
            // 220 gives 99.44, which returns "99".
            ves_o = weight * 0.452;
            ves_i = (int)ves_o;
            ves_iii = Convert.ToString(ves_i);
            return ves_iii;
            }

        //строка с позицией игрока
        public string position()
            {
            string pozic;
            // Joins pos1 and pos2 with a slash. Player_want and Player_want_for_bot search this
            // string with Contains to find teammates who share either position, so changing the
            // separator changes those matches.
            pozic = pos1 + "/" + pos2;
            return pozic;
            }
       
        //полное имя игрока в строке
        public string fullName()
            {
            string name_ful;
            // A null or empty surname yields the first name alone. Otherwise the two names are
            // joined by one space.
            if (surname != null && surname != "")
                {
                name_ful = name + " " + surname;
                }
            else
                {
                name_ful = name;
                }
            return name_ful;
            }

        //короткое имя игрока в строке
        public string shortName()
            {
            string name_sh;
            if (surname != null && surname != "")
                {
                // name.Remove(1) keeps only the first character, so the result is that initial, a
                // period, a space and the surname. String.Remove(1) throws on an empty string, so
                // name needs at least one character whenever surname is set.
                name_sh = Convert.ToString(name.Remove(1)) + ". " + surname;
                }
            else
                {
                name_sh = name;
                }
            return name_sh;
            }

        //рост игрока строка
        public string height()
            {
            string growth;
            // Builds "foot'duym" with no padding and no inch mark. rost() compares against this
            // exact form, so any change to the format here changes every rost() and rost2()
            // result.
            growth = Convert.ToString(foot) + "'" + Convert.ToString(duym);
            return growth;
            }
     
        /// <summary>
        /// Returns wage as a decimal rounded to one place. decimal.Round without a mode rounds
        /// halves to even, so 2.25 becomes 2.2 and 2.35 becomes 2.4.
        /// </summary>
        public decimal RoundWage()
            {
            decimal x = new decimal(wage);
            x = decimal.Round(x, 1);
            return x;
            }

        //округление зарплат игроков до двух знаков
        public string Rounding(double dec)
            {
            // Rounds to two places with the same half-to-even rule. Convert.ToString then formats
            // with the current culture, so the decimal separator follows regional settings.
            // Example: 21.756 gives "21.76" under a culture that uses a period.
            decimal x = new decimal(dec);
            x = decimal.Round(x, 2);
            string str = Convert.ToString(x);
            return str;
            }

        /* Расчет настроения игрока */
        public void Player_want(bool fa, int prestizh, bool eng)
            {
            // Decides whether the player retires, refuses, or makes a contract demand. It writes
            // Player_want_str and, on a demand, want_wage, want_percent, want_role, want_years and
            // fa_want_years. fa selects the free-agent formulas, prestizh feeds them, and eng
            // selects English text over Russian. rand_show, a value from 0 to 99, is the one
            // retirement roll that the matching age branch compares against.
            Random rand = new Random();
            int per;
            var rand_show = rand.Next(100);

            // Если игроку 33 года
            if (age == 33)
                {
                // Рассчет вероятности ухода на пенсию
                int perc = 99 - rand.Next(inj_days + 1);
                System.Threading.Thread.Sleep(1);

                // The player retires when the roll is above perc. rand.Next(inj_days + 1) lowers
                // perc by 0 to inj_days, so injury days raise the chance. At 33 with inj_days 0,
                // perc is 99 and no roll from 0 to 99 is above it. Any inj_days below -1 makes
                // Random.Next throw.
                if (rand_show > perc)
                    {
                    // Расчет выбора языка
                    if (eng == false)
                        {
                        // The age branches only ever write the retirement text. When the roll
                        // fails, Player_want_str keeps whatever an earlier call left there, and
                        // the checks after the age branches read that value.
                        Player_want_str = "Игрок завершил карьеру";
                        }
                    else
                        {
                        Player_want_str = "The player has retired";
                        }
                    System.Threading.Thread.Sleep(1);
                    }
                }
            else if (age == 34)
                {
                // Рассчет вероятности ухода на пенсию
                int perc = 95 - rand.Next(inj_days + 1);
                System.Threading.Thread.Sleep(1);

                // At 34 the base is 95, so with no injury days the rolls 96 to 99 retire the
                // player, a 4 in 100 chance.
                if (rand_show > perc)
                    {
                    // Расчет выбора языка
                    if (eng == false)
                        {
                        Player_want_str = "Игрок завершил карьеру";
                        }
                    else
                        {
                        Player_want_str = "The player has retired";
                        }
                    System.Threading.Thread.Sleep(1);
                    }
                }
            else if (age == 35)
                {
                // Рассчет вероятности ухода на пенсию
                int perc = 80 - rand.Next(inj_days + 1);
                System.Threading.Thread.Sleep(1);

                // At 35 the base is 80: rolls 81 to 99 retire, 19 in 100 with no injury days.
                if (rand_show > perc)
                    {
                    // Расчет выбора языка
                    if (eng == false)
                        {
                        Player_want_str = "Игрок завершил карьеру";
                        }
                    else
                        {
                        Player_want_str = "The player has retired";
                        }
                    System.Threading.Thread.Sleep(1);
                    }
                }
            else if (age == 36)
                {
                // Рассчет вероятности ухода на пенсию
                int perc = 60 - rand.Next(inj_days + 1);
                System.Threading.Thread.Sleep(1);

                // At 36 the base is 60: rolls 61 to 99 retire, 39 in 100 with no injury days.
                if (rand_show > perc)
                    {
                    // Расчет выбора языка
                    if (eng == false)
                        {
                        Player_want_str = "Игрок завершил карьеру";
                        }
                    else
                        {
                        Player_want_str = "The player has retired";
                        }
                    System.Threading.Thread.Sleep(1);
                    }
                }
            else if (age == 37)
                {
                // Рассчет вероятности ухода на пенсию
                int perc;

                // At 37 the base is half of Overall() in integer division, but not below 40.
                // Example: Overall() 90 gives 45, so rolls 46 to 99 retire. Overall() 70 gives 35,
                // which is raised to 40.
                if (Overall()/2 > 40)
                    {
                    perc = Overall() / 2 - rand.Next(inj_days + 1);
                    }
                else
                    perc = 40 - rand.Next(inj_days + 1);

                System.Threading.Thread.Sleep(1);

                if (rand_show > perc)
                    {
                    // Расчет выбора языка
                    if (eng == false)
                        {
                        Player_want_str = "Игрок завершил карьеру";
                        }
                    else
                        {
                        Player_want_str = "The player has retired";
                        }
                    System.Threading.Thread.Sleep(1);
                    }
                }
            else if (age == 38)
                {
                // Рассчет вероятности ухода на пенсию
                int perc = Overall() / 2- rand.Next(inj_days + 1);
                System.Threading.Thread.Sleep(1);

                // From 38 to 42 the base is half of Overall() with no floor. Example: a 70-rated
                // player at 38 with no injury days retires on rolls 36 to 99.
                if (rand_show > perc)
                    {
                    // Расчет выбора языка
                    if (eng == false)
                        {
                        Player_want_str = "Игрок завершил карьеру";
                        }
                    else
                        {
                        Player_want_str = "The player has retired";
                        }
                    System.Threading.Thread.Sleep(1);
                    }
                }
            else if (age == 39)
                {
                // Рассчет вероятности ухода на пенсию
                int perc = Overall() / 2 - rand.Next(inj_days + 1);
                System.Threading.Thread.Sleep(1);

                if (rand_show > perc)
                    {
                    // Расчет выбора языка
                    if (eng == false)
                        {
                        Player_want_str = "Игрок завершил карьеру";
                        }
                    else
                        {
                        Player_want_str = "The player has retired";
                        }
                    System.Threading.Thread.Sleep(1);
                    }
                }
            else if (age == 40)
                {
                // Рассчет вероятности ухода на пенсию
                int perc = Overall() / 2 - rand.Next(inj_days + 1);
                System.Threading.Thread.Sleep(1);

                if (rand_show > perc)
                    {
                    // Расчет выбора языка
                    if (eng == false)
                        {
                        Player_want_str = "Игрок завершил карьеру";
                        }
                    else
                        {
                        Player_want_str = "The player has retired";
                        }
                    System.Threading.Thread.Sleep(1);
                    }
                }
            else if (age == 41)
                {
                // Рассчет вероятности ухода на пенсию
                int perc = Overall() / 2-rand.Next(inj_days + 1);
                System.Threading.Thread.Sleep(1);

                if (rand_show > perc)
                    {
                    // Расчет выбора языка
                    if (eng == false)
                        {
                        Player_want_str = "Игрок завершил карьеру";
                        }
                    else
                        {
                        Player_want_str = "The player has retired";
                        }
                    System.Threading.Thread.Sleep(1);
                    }
                }
            else if (age == 42)
                {
                // Рассчет вероятности ухода на пенсию
                int perc = Overall() / 2 - rand.Next(inj_days + 1);
                System.Threading.Thread.Sleep(1);

                // Each age from 38 to 42 is its own branch with the same formula, so a change to
                // the rule must be repeated in every one of them and in Player_want_for_bot.
                if (rand_show > perc)
                    {
                    // Расчет выбора языка
                    if (eng == false)
                        {
                        Player_want_str = "Игрок завершил карьеру";
                        }
                    else
                        {
                        Player_want_str = "The player has retired";
                        }
                    System.Threading.Thread.Sleep(1);
                    }
                }
            else if (age > 42)
                {
                // Расчет выбора языка
                if (eng == false)
                    {
                    // Past 42 there is no roll, and the retirement text is always set.
                    Player_want_str = "Игрок завершил карьеру";
                    }
                else
                    {
                    Player_want_str = "The player has retired";
                    }
                }

            // Расчет выбора языка
            if (eng == false)
                {
                // Если нет лоялности
                if (team_love < 30 && fa == false && Player_want_str != "Игрок завершил карьеру")
                    {
                    // A contracted player with team_love under 30 who has not retired gets only
                    // this refusal text. want_wage and the other want fields keep their earlier
                    // values.
                    Player_want_str = "Игрок не заинтересован в продлении контракта";
                    }
                else if (Player_want_str != "Игрок завершил карьеру" || fa == true)
                    {
                    // Высчитываем требуемую зарплату
                    per = Overall();
                    // This branch runs unless the player has retired, but a free agent reaches it
                    // even after retiring, and the demand text below then replaces the retirement
                    // text. The base wage is (0.9 - greed/100) × Overall(). Example: greed 50 and
                    // Overall() 80 give 0.4 × 80 = 32. Greed above 90 makes the base negative.
                    double per_2 = -((((double)greed / 100d - 0.9) * per));

                    if (fa == false)
                        {
                        // For a contracted player the wage is base × (0.8 - team_love/1000), so
                        // loyalty trims it slightly. Example: base 32 with team_love 50 gives 32 ×
                        // 0.75 = 24.
                        want_wage = (per_2) - ((per_2 * (team_love)) / 1000) - (per_2 / 5);
                        }
                    else
                        {
                        // For a free agent, prestizh takes the place of loyalty: base × (0.8 - (42
                        // - prestizh)/100). Example: base 32 with prestizh 30 gives 32 × 0.68 =
                        // 21.76. A prestizh above 42 pushes the wage above 80% of the base.
                        want_wage = (per_2) - ((per_2 * (42 - (prestizh))) / 100) - (per_2 / 5);
                        }

                    per = Overall();

                    // Если общий рейтинг меньше 75
                    if (per < 75)
                        {
                        // Below a rating of 75 the wage is halved. If expir is over 9, a wage
                        // under 1 gets 1 added. If expir is under 4, the wage is halved again.
                        // Example: 20.72 becomes 10.36, then 5.18 when expir is 3.
                        want_wage /= 2;

                        if (expir > 9 && want_wage < 1)
                            {
                            want_wage = 1 + want_wage;
                            }

                        if (expir < 4)
                            {
                            want_wage /= 2;
                            }
                        }
                    // Если общий рейтинг меньше 80
                    else if (per < 80)
                        {
                        // From 75 to 79 the wage is divided by 1.5, with the same expir
                        // adjustments. A rating of 80 or above leaves it unchanged, so 24 stays
                        // 24.
                        want_wage /= 1.5;

                        if (expir > 9 && want_wage < 1)
                            {
                            want_wage = 1 + want_wage;
                            }

                        if (expir < 4)
                            {
                            want_wage /= 2;
                            }
                        }

                    // The floor and the cap keep the demand between 0.301 and 30, whatever the
                    // branches above produced, including a negative base.
                    if (want_wage < 0.3)
                        {
                        want_wage = 0.301;
                        }

                    if (want_wage > 30) // если слишком много, то любой ноунейм захочет 30 млн
                        {
                        want_wage = 30;
                        }

                    // Если не свободный агент
                    if (fa == false)
                        {
                        // Uses integer division. Example: team_love 60 gives 40/10 + 1 = 5 percent
                        // a year, so lower loyalty asks for a larger yearly raise.
                        want_percent = (100 - team_love) / 10 + 1;
                        }
                    // Для свободного агента
                    else
                        {
                        // A free agent's raise grows with prestizh and greed. Example: prestizh 30
                        // and greed 50 give 3 + 5 - 6 = 2. Any result below 1 is lifted to 1 next.
                        want_percent = (prestizh) / 10 + (greed) / 10 - 6;
                        }

                    if (want_percent < 1)
                        {
                        want_percent = 1;
                        }

                    // Если общий рейтинг меньше 70
                    if (Overall() < 70)
                        {
                        // want_role is 1 when Overall() is below 70 and 0 otherwise.
                        // Player_want_for_bot applies the same rule.
                        want_role = 1;
                        }
                    else
                        {
                        want_role = 0;
                        }

                    // Если свободный агент и требуемое к-во лет уже есть
                    if (fa == true && fa_want_years > 0)
                        {
                        // A free agent's first computed term is stored in fa_want_years at the end
                        // of the else branch. Later calls reuse that term instead of rolling
                        // again, and they also skip the age caps and the roster scan.
                        want_years = fa_want_years;
                        }
                    else
                        {
                        // Если не свободный агент
                        if (fa == false)
                            {
                            // For team_love from 0 to 99, integer division gives a base from 0 to
                            // 9.
                            want_years = team_love / 10;
                            }
                        // Если свободный агент
                        else
                            {
                            // For a free agent, lower prestizh gives a higher base. Example:
                            // prestizh 23 gives 20/10 + 4 = 6.
                            want_years = (43 - prestizh) / 10 + 4;
                            }

                        int dienew = rand.Next(2);
                        System.Threading.Thread.Sleep(5);

                        // сколько лет хочет контракт
                        switch (want_years - 4)
                            {
                            // rand.Next(n) returns 0 to n - 1. So cases 0 to 5 map bases 4 to 9
                            // onto terms of 1 to 2, 1 to 3, 2 to 4, 3 to 5, 4 to 6 and 5 to 7
                            // years. Any other base, including 0 to 3, falls to default and gives
                            // 1 or 2. Example: team_love 65 gives base 6, which hits case 2 and
                            // yields 2 to 4 years.
                            case 0:
                                want_years = 2 - rand.Next(2);

                                break;

                            case 1:
                                want_years = 3 - rand.Next(3);

                                break;

                            case 2:
                                want_years = 4 - rand.Next(3);

                                break;

                            case 3:
                                want_years = 5 - rand.Next(3);

                                break;

                            case 4:
                                want_years = 6 - rand.Next(3);

                                break;

                            case 5:
                                want_years = 7 - rand.Next(3);

                                break;

                            default:
                                want_years = rand.Next(2) + 1;

                                break;
                            }

                        // Если несколько игроков на позиции
                        if (role_in_team > 0 && want_years > 4)
                            {
                            // When role_in_team is above 0, a term over 4 years is cut to 3 or 4.
                            want_years = 4 - rand.Next(2);
                            }

                        // Если возраст больше 33
                        if (age > 33 && want_years > 4)
                            {
                            // The age caps run in order and can only lower the term: above 33 it
                            // is at most 4, above 35 at most 2, and above 37 at most 1.
                            want_years = 4;
                            }

                        // Если возраст больше 35
                        if (age > 35 && want_years > 2)
                            {
                            // At 36 or 37 the term is cut to 2. A term already at 2 or under is
                            // left as it is.
                            want_years = 2;
                            }

                        // Если возраст больше 37
                        if (age > 37 && want_years > 1)
                            {
                            want_years = 1;
                            }

                        per = Overall();
                        // Если общий рейтинг больше 69 и НЕ переходит в другой клуб
                        if (per > 69 && myTeam < 50)
                            {
                            // The roster scan runs only for players rated above 69 whose myTeam is
                            // under 50. It reads the 15 roster slots of team myTeam in
                            // CMyDoc.MyGame, looking for teammates who share a position.
                            CMyDoc Team = CMyDoc.MyGame; //для ростера своей команды
                            var position_1 = 0;
                            var position_2 = 0;

                            for (int i = 0; i < 15; i++)
                                {
                                // Empty slots are skipped. So are teammates whose years is 0 while
                                // their team_love is below 30.
                                if (Team.NBATeams[myTeam].roster[i] == null || (Team.NBATeams[myTeam].roster[i].years == 0 && Team.NBATeams[myTeam].roster[i].team_love < 30))
                                    {
                                    continue;
                                    }

                                // Основная позиция
                                if (Team.NBATeams[myTeam].roster[i].position().Contains(pos1))
                                {
                                    // The score is the teammate's rating edge plus how much
                                    // younger the teammate is. Example: a teammate rated 80 aged
                                    // 25, against this player rated 75 aged 30, scores 80 - 75 +
                                    // 30 - 25 = 10. Both maxima start at 0, so only positive
                                    // scores count, and an entry equal to this player scores 0.
                                    int per2 = Team.NBATeams[myTeam].roster[i].Overall() - per + age - Team.NBATeams[myTeam].roster[i].age;

                                    if (per2 > position_1)
                                        {
                                        position_1 = per2;
                                        }
                                    }

                                // Второстепенная позиция
                                else if (Team.NBATeams[myTeam].roster[i].position().Contains(pos2))
                                {
                                    // Because of the else, teammates already matched on pos1 are
                                    // never checked against pos2. Contains matches substrings of
                                    // the slash-joined position text.
                                    int per4 = Team.NBATeams[myTeam].roster[i].Overall() - per + age - Team.NBATeams[myTeam].roster[i].age;

                                    if (per4 > position_2)
                                        {
                                        position_2 = per4;
                                        }
                                    }
                                }

                            // В своей команде рейтинг игрока почти равен или он стабильно выступает - готов на игру со скамейки
                            if ((position_1 > 5 && position_2 > 10) || sixth == true)
                                {
                                // The term drops to 1 year only when the best pos1 score is above
                                // 5 and the best pos2 score is above 10, or when sixth is true.
                                want_years = 1;
                                }
                            }

                        // Every player who reaches this point has the term stored, not only free
                        // agents, but only the free-agent path reads it back.
                        fa_want_years = want_years;
                        }

                    string s = " года (";

                    // Picks the Russian plural form: 1 takes "год", 5 to 7 take "лет", and the
                    // default "года" covers 2 to 4. The computed terms run from 1 to 7.
                    if (want_years == 5 || want_years == 6 || want_years == 7)
                        {
                        s = " лет (";
                        }
                    else if (want_years == 1)
                        {
                        s = " год (";
                        }

                    // Example: wage 21.76, 3 years and 2 percent give "Требование игрока : 21.76*3
                    // года (2% в год)", with the decimal separator following the current culture.
                    Player_want_str = "Требование игрока : " + Rounding(want_wage) + "*" + want_years + s + want_percent + "% в год)";

                    // Если игрок уже завершил карьеру
                    if (Player_want_str == "Игрок завершил карьеру")
                        {
                        want_years = 1;
                        want_wage = 1;
                        }
                    }
                }
            else
                {
                // Если нет лоялности
                if (team_love < 30 && fa == false && Player_want_str != "The player has retired")
                    {
                    // The English branch repeats the Russian one step for step, with English text.
                    // Its retirement checks compare only against the English retirement string.
                    Player_want_str = "The player is not interested in contract extension";
                    }
                else if (Player_want_str != "The player has retired" || fa == true)
                    {
                    // Высчитываем требуемую зарплату
                    per = Overall();
                    // Uses the same base wage as the Russian branch. Any change to this formula
                    // needs the same change there and in Player_want_for_bot.
                    double per_2 = -((((double)greed / 100d - 0.9) * per));

                    // Если не свободный агент
                    if (fa == false)
                        {
                        // Example: base 28 and team_love 60 give 28 × 0.74 = 20.72.
                        want_wage = (per_2) - ((per_2 * (team_love)) / 1000)- (per_2 / 5);
                        }
                    // Для свободного агента
                    else
                        {
                        // Example: prestizh 42 removes the middle term, leaving 80% of the base.
                        want_wage = (per_2) - ((per_2 * (42 - (prestizh))) / 100) - (per_2 / 5);
                        }

                    per = Overall();

                    // Если общий рейтинг меньше 75
                    if (per < 75)
                        {
                        // Example for Overall() 70: 20.72 halves to 10.36. With expir 12 nothing
                        // more changes, since the wage is not under 1.
                        want_wage /= 2;

                        if (expir > 9 && want_wage < 1)
                            {
                            want_wage = 1 + want_wage;
                            }

                        if (expir < 4)
                            {
                            want_wage /= 2;
                            }
                        }
                    // Если общий рейтинг меньше 80
                    else if (per < 80)
                        {
                        // Example for Overall() 78: 24 divided by 1.5 gives 16, which is halved to
                        // 8 when expir is under 4.
                        want_wage /= 1.5;

                        if (expir > 9 && want_wage < 1)
                            {
                            want_wage = 1 + want_wage;
                            }

                        if (expir < 4)
                            {
                            want_wage /= 2;
                            }
                        }

                    if (want_wage < 0.3)
                        {
                        want_wage = 0.301;
                        }

                    if (want_wage > 30) // если слишком много, то любой ноунейм захочет 30 млн
                        {
                        want_wage = 30;
                        }

                    // Если не свободный агент
                    if (fa == false)
                        {
                        // Example: team_love 90 gives 10/10 + 1 = 2 percent, and team_love 99
                        // gives 0 + 1 = 1.
                        want_percent = (100 - team_love) / 10 + 1;
                        }
                    // Для свободного агента
                    else
                        {
                        // Example: prestizh 60 and greed 80 give 6 + 8 - 6 = 8 percent.
                        want_percent = (prestizh) / 10 + (greed) / 10 - 6;
                        }

                    if (want_percent < 1)
                        {
                        want_percent = 1;
                        }

                    // Если общий рейтинг меньше 70
                    if (Overall() < 70)
                        {
                        want_role = 1;
                        }
                    else
                        {
                        want_role = 0;
                        }

                    // Если свободный агент и требуемое к-во лет уже есть
                    if (fa == true && fa_want_years > 0)
                        {
                        want_years = fa_want_years;
                        }
                    else
                        {
                        // Если не свободный агент
                        if (fa == false)
                            {
                            // Example: team_love 42 gives base 4, so case 0 below yields 1 or 2
                            // years.
                            want_years = team_love / 10;
                            }
                        // Если свободный агент
                        else
                            {
                            // Example: prestizh 43 gives base 4. Prestizh 60 gives -17/10, which
                            // truncates to -1; adding 4 gives 3, which falls to default.
                            want_years = (43 - prestizh) / 10 + 4;
                            }

                        int dienew = rand.Next(2);
                        System.Threading.Thread.Sleep(5);

                        // сколько лет хочет контракт
                        switch (want_years - 4)
                            {
                            // Uses the same table as the Russian branch. Base 9 lands on case 5
                            // and gives 5 to 7 years.
                            case 0:
                                want_years = 2 - rand.Next(2);

                                break;

                            case 1:
                                want_years = 3 - rand.Next(3);

                                break;

                            case 2:
                                want_years = 4 - rand.Next(3);

                                break;

                            case 3:
                                want_years = 5 - rand.Next(3);

                                break;

                            case 4:
                                want_years = 6 - rand.Next(3);

                                break;

                            case 5:
                                want_years = 7 - rand.Next(3);

                                break;

                            default:
                                want_years = rand.Next(2) + 1;

                                break;
                            }

                        // Если несколько игроков на позиции
                        if (role_in_team > 0 && want_years > 4)
                            {
                            want_years = 4 - rand.Next(2);
                            }

                        // Если возраст больше 33
                        if (age > 33 && want_years > 4)
                            {
                            want_years = 4;
                            }

                        // Если возраст больше 35
                        if (age > 35 && want_years > 2)
                            {
                            want_years = 2;
                            }

                        // Если возраст больше 37
                        if (age > 37 && want_years > 1)
                            {
                            want_years = 1;
                            }

                        per = Overall();
                        // Если общий рейтинг больше 69 и НЕ переходит в другой клуб
                        if (per > 69 && myTeam < 50)
                            {
                            // Runs the same roster scan as the Russian branch, reading team myTeam
                            // of CMyDoc.MyGame.
                            CMyDoc Team = CMyDoc.MyGame; //для ростера своей команды
                            var position_1 = 0;
                            var position_2 = 0;

                            for (int i = 0; i < 15; i++)
                                {
                                if (Team.NBATeams[myTeam].roster[i] == null || (Team.NBATeams[myTeam].roster[i].years == 0 && Team.NBATeams[myTeam].roster[i].team_love < 30))
                                    {
                                    continue;
                                    }

                                // Основная позиция
                                if(Team.NBATeams[myTeam].roster[i].position().Contains(pos1))
                                {
                                    int per2 = Team.NBATeams[myTeam].roster[i].Overall() - per + age - Team.NBATeams[myTeam].roster[i].age;

                                    if (per2 > position_1)
                                        {
                                        position_1 = per2;
                                        }
                                    }

                                // Второстепенная позиция
                                else if(Team.NBATeams[myTeam].roster[i].position().Contains(pos2))
                                {
                                    int per4 = Team.NBATeams[myTeam].roster[i].Overall() - per + age - Team.NBATeams[myTeam].roster[i].age;

                                    if (per4 > position_2)
                                        {
                                        position_2 = per4;
                                        }
                                    }
                                }

                            // В своей команде рейтинг игрока почти равен или он стабильно выступает - готов на игру со скамейки
                            if ((position_1 > 5 && position_2 > 10) || sixth == true)
                                {
                                // Example: a best pos1 score of 8 and a best pos2 score of 12 give
                                // a one-year term.
                                want_years = 1;
                                }
                            }

                        // The term is stored here as well, so switching eng between calls keeps
                        // the same free-agent term.
                        fa_want_years = want_years;
                        }

                    string s = " years (";

                    // English only tells 1 apart from every other count.
                    if (want_years == 1)
                        {
                        s = " year (";
                        }

                    // Example: "Player wants : 16*2 years (3% per year)".
                    Player_want_str = "Player wants : " + Rounding(want_wage) + "*" + want_years + s + want_percent + "% per year)";

                    // Если игрок уже завершил карьеру
                    if (Player_want_str == "The player has retired")
                        {
                        want_years = 1;
                        want_wage = 1;
                        }
                    }
                }
            }

        /* Расчет выплат */
        public decimal Vyplata()
            {
            // Totals the wage over the contract. When years is above 1, each year's wage is added
            // and then raised by percent for the next year. Example: wage 10, percent 5 and years
            // 3 give 10 + 10.5 + 11.025 = 31.525. When years is 1, 0 or negative, the single wage
            // is returned.
            double wg = wage;
            double wg2 = 0;

            if (years > 1)
                {
                for (int i = 0; i < years; i++)
                    {
                    wg2 = wg2 + wg;
                    wg += wg * (percent) / 100;
                    }
                }
            else
                {
                wg2 = wg;
                }

            decimal x = new decimal(wg2);

            return x;
            }

        //рассчитываем сезонный бонус по этому сезону
        public void Season_popr(int year)
            {
            // Applies one season's results from player_stats[year - first_year], so year must lie
            // between first_year and the last filled season. The steps run in order: ft, the
            // unplayed-season decline, fat, flove and lead, team_love, greed, passCre, avoid, a
            // low-minutes decline, then Stareem and Prover_Rat. Later steps read ratings that
            // earlier steps have already changed.
            System.Random random_x;
            random_x = new Random();
            bool not_play = false;

            // Если в сезоне игрок НЕ отыграл ни минуты
            if (player_stats[year-first_year].s_minutes <= 0)
                {
                // Zero or negative minutes mark the season as unplayed. That flag selects the
                // decline step below and blocks the low-minutes step at the end.
                not_play = true;
                }

            // Если игрок отыграл минимум 1 минуту в сезоне
            if (not_play == false)
                {
                // Если общее кол-во попыток штрафных в сезоне больше 9
                if (player_stats[year-first_year].s_ft_attem > 9)
                    {
                    // Сопоставляем имеющийся уровень штрафных и показатель в сезоне
                    var x = (double)player_stats[year-first_year].s_ft_made * 100 / (double)player_stats[year-first_year].s_ft_attem;
                    // Computes free-throw percentage when there are at least 10 attempts, rounded
                    // half to even to a whole number. Example: 60 made of 80 attempts gives 75.
                    decimal y = new decimal(x);
                    y = decimal.Round(y, 0);

                    // Сохраняем "лишние" очки - для будущих сезонов (потенциал)
                    offpot +=(ft-(int)y);
                    // ft is reset to the season percentage, and the gap goes into offpot. Example:
                    // ft 80 and a 75 season add 5 to offpot.
                    ft=(int)y;

                    // Движок из потенциала в способность
                    if (offpot < 0)
                        {
                        // A negative offpot is paid out of ft and then cleared. Example: ft 70, a
                        // 78 season and offpot 3 leave offpot at -5, so ft ends at 73 and offpot
                        // at 0.
                        ft += offpot;
                        offpot = 0;
                        }

                    if (player_stats[year-first_year].s_ft_attem < 30 && ft > 90)
                        {
                        // With fewer than 30 attempts, ft may not exceed 90, and the excess is
                        // banked in offpot.
                        offpot +=(ft - 90);
                        ft = 90;
                        }
                    }

                // Если трехочки намного выше штрафных
                if ((n3pts - 10) > ft)
                    {
                    // When ft trails n3pts by more than 10, ft is raised to n3pts - 10, capped at
                    // 80 once n3pts is 90 or above. Example: n3pts 85 lifts ft 70 to 75, and n3pts
                    // 95 lifts it to 80.
                    if (n3pts > 89)
                        {
                        ft = 80;
                        }
                    else
                        {
                        ft = n3pts - 10;
                        }
                    }
                }

            // Если не отыграл ни минуты
            if (not_play == true)
                {
                // An unplayed season lowers each listed rating by 2 plus rand.Next(10 -
                // rating/10). Example: a rating of 75 loses 2 to 4, and any rating from 100 to 109
                // loses exactly 2. A rating of 110 or more makes the argument negative, and
                // Random.Next throws. dunk is not in this list.
                fg -= random_x.Next(10 - (fg / 10)) + 2;
                n3pts-= random_x.Next(10 - (n3pts / 10)) + 2;
                inside-= random_x.Next(10 - (inside / 10)) + 2;
                ft -= random_x.Next(10 - (ft / 10)) + 2;

                offReb -= random_x.Next(10 - (offReb / 10)) + 2;
                defReb -= random_x.Next(10 - (defReb / 10)) + 2;

                defAw -= random_x.Next(10 - (defAw / 10)) + 2;
                block -= random_x.Next(10 - (block / 10)) + 2;

                posit -= random_x.Next(10 - (posit / 10)) + 2;
                steal -= random_x.Next(10 - (steal / 10)) + 2;

                pass -= random_x.Next(10 - (pass / 10)) + 2;
                }

            if (player_stats[year-first_year].s_minutes > 0)
                {
                // Minutes set a target for fat: minutes × 100 / 3936 + 10, rounded half to even.
                // Example: 1968 minutes give 60.
                var x = (double)player_stats[year-first_year].s_minutes*100/(3166+770)+10;
                decimal y = new decimal(x);

                y = decimal.Round(y, 0);

                phipot +=(fat-(int)y);
                // As with ft and offpot, fat is reset to the target and the difference goes into
                // phipot. A negative phipot is then taken out of fat.
                fat=(int)y;

                if (phipot < 0)
                    {
                    fat += phipot;
                    phipot = 0;
                    }

                if (player_stats[year-first_year].games < 62 && age < 30)
                    {
                    // Players under 30 who played fewer than 62 games get half the missed games
                    // added. Example: 50 games add 16.
                    fat +=(82 - player_stats[year-first_year].games)/2;
                    }

                if (fat > 90)
                    {
                    // Above 90, the excess is taken from phipot, which is not allowed to go below
                    // 0. fat itself keeps its value.
                    phipot -=(fat - 90);

                    if (phipot < 0)
                        {
                        phipot = 0;
                        }
                    }

                string s1 = player_stats[year-first_year].points_per_game_season();

                if (s1 == "0.0")
                    {
                    // "0.0" is replaced with "0" before double.Parse, which follows the current
                    // culture.
                    s1 = "0";
                    }

                double d = double.Parse(s1);
                // Sets a second floor for fat from scoring and starts. Example: Overall() 80, age
                // 26, 20 points per game and 70 starts give 27 + 40 - 12 - 6 = 49.
                int s = (int)(((Overall() - age) / 2) + d*2 - (82-player_stats[year-first_year].s_started) - (age-20));

                // Если s > fat - берем s
                if (fat < s)
                    {
                    fat = s;
                    }

                // The third floor is the smaller of Overall() - 10 and the season's starts. fat
                // ends at no less than the larger of this floor and the one above.
                int s2 = Overall() - 10;

                // Если s2 больше стартов - берем старты
                if (s2 > player_stats[year-first_year].s_started)
                    {
                    s2 = player_stats[year-first_year].s_started;
                    }

                // Если s2 больше fat - берем s2
                if (fat < s2)
                    {
                    fat = s2;
                    }
                }

            // Если год не первый
            if (year > first_year)
                {
                // Runs only from the second season on, and it reads the player_stats slot one
                // back. flove moves by the change in Season_total() since last season, divided by
                // 100 in integer arithmetic.
                flove +=(player_stats[year-first_year].Season_total() - player_stats[year-first_year-1].Season_total()) / 100;
                // Example: Season_total() 2460 gives a floor of 2460/82 + 40 = 70 for flove. The
                // floor for lead is that value minus 10 for captain or minus 5 for so_capt;
                // so_capt is checked last, so it wins when both are set.
                int s = player_stats[year-first_year].Season_total()/82 + 40;
                // lead is also raised to at least Overall() - (amplua + 5). Example: amplua 2 and
                // Overall() 80 give 73.
                int s2 = Overall() - (amplua + 5);

                if (lead < s2)
                    {
                    lead = s2;
                    }

                if (flove < s)
                    {
                    flove = s;
                    }

                int s3 = 0;

                // Если капитан
                if (captain == true)
                    {
                    s3 = 10;
                    }

                // Если заместитель капитана
                if (so_capt == true)
                    {
                    s3 = 5;
                    }

                // Расчет лидерства
                if (lead < s - s3)
                    {
                    lead = s - s3;
                    }
                }

            // Если позиция в команде - старт
            if (role_in_team == 0)
                {
                // team_love grows by starts/10 for role 0, games/10 for role 1 and games/5 for
                // role 2, all in integer division. Example: role 2 with 60 games adds 12. Other
                // roles add nothing.
                team_love +=(player_stats[year-first_year].s_started)/ 10;
                }

            // Позиция в команде - сильный скамеечник
            if (role_in_team == 1)
                {
                team_love+=(player_stats[year-first_year].games) / 10;
                }

            // Позиция в команде - слабый скамеечник
            if (role_in_team == 2)
                {
                team_love+=(player_stats[year-first_year].games) / 5;
                }

            // Если лояльность больше 99
            if (team_love > 99)
                {
                // team_love is capped at 99 after the gain; no lower bound is applied here.
                team_love = 99;
                }

            // Изменение жадности по изменению рейтинга
            greed+=(last_Over - Overall());

            // Если срок договора меньше 5 лет
            if (expir < 5)
                {
                // Если общий рейтинг больше расчетного
                if (Overall() > (expir * 4 + 65))
                    {
                    // Учитываем старты в последнем заполненном из первых четырех сезонов
                    for (int i = 3; i >= 0; i--)
                        {
                        // When the rating beats expir × 4 + 65, greed drops by starts/30 taken
                        // from the highest filled slot among player_stats[0] to [3]. Example:
                        // expir 3 sets the threshold at 77, and 90 starts lower greed by 3.
                        if (player_stats[i] == null)
                            {
                            continue;
                            } 

                        greed-=(player_stats[i].s_started)/ 30;
                        break;
                        }
                    }

                // Any expir under 5 lowers greed by one more point. Before this, greed has already
                // moved by last_Over - Overall(), so a 5-point rating gain cut it by 5.
                greed--;
                }

            // last_Over is refreshed after the greed change and before the greed bounds, so the
            // next season compares against this rating.
            last_Over = Overall();

            // Если жадность больше расчетной
            if (greed > (110 - last_Over/2 + expir))
                {
                // The ceiling is 110 - last_Over/2 + expir. Example: last_Over 80 and expir 3 give
                // 73.
                greed = 110 - last_Over/2 + expir;
                }

            if ((last_Over < 90) && (greed < (80 - player_stats[year-first_year].s_started/8 - last_Over/10)))
                {
                // This floor applies only below a rating of 90: 80 - starts/8 - last_Over/10.
                // Example: 40 starts and 80 give 67. It runs after the ceiling, so it wins when
                // the two overlap.
                greed = 80 - player_stats[year-first_year].s_started/8 - last_Over/10;
                }

            // Расчет связки
            var x2 = passCre;
            if ((passCre < pass && pass < flove) || (pass > 39 && passCre < (last_Over - amplua * 4)))
                {
                // passCre gains last_Over/10, taken from tecpot. This happens when passCre trails
                // pass while pass trails flove, or when pass is over 39 and passCre is below
                // last_Over - amplua × 4.
                passCre +=(last_Over)/ 10;
                tecpot -=(last_Over)/ 10;
                if (passCre > (pass * 2-10))
                    {
                    // passCre may not exceed pass × 2 - 10, and the excess goes back to tecpot.
                    // Example: pass 45 caps it at 80.
                    tecpot +=(passCre - pass * 2 + 10);
                    passCre = pass * 2 - 10;
                    }

                if (passCre < x2)
                    {
                    // passCre never ends this step below the value it had before the step.
                    passCre = x2;
                    }
                }

            // Расчет способности избегать завала
            var avg = (fg + inside) / 2;

            // Если амплуа меньше 4
            if (amplua < 4)
                {
                // For amplua under 4, avoid only rises toward avg, the integer mean of fg and
                // inside. If n3pts is above avg and under 60, avoid becomes avg - n3pts + 60;
                // otherwise it becomes avg. Example: fg 48, inside 52 and n3pts 55 give avg 50 and
                // avoid 55.
                if (avg > avoid)
                    {
                    // Если трехочковые больше текущего и меньше 60
                    if (n3pts > avg && n3pts < 60)
                        {
                        avoid = avg - n3pts + 60;
                        }
                    else
                        {
                        avoid = avg;
                        }
                    }
                }

            // Лояльность
            int s4 = (int)polezn();

            // flove is floored at polezn(), truncated to int.
            if (flove < s4)
                {
                flove = s4;
                }

            // На отыгранных минутах, расчет выносливости, последствия
            if ((player_stats[year-first_year].s_minutes < 900 && Overall() > 69 && not_play == false) || 
                ((player_stats[year-first_year].s_minutes < 1900) && (Overall() > 79) && (not_play == false)))
                {
                // This decline hits a player who played, if rated above 69 with under 900 minutes,
                // or rated above 79 with under 1900 minutes. Each listed rating loses 0 to 10 -
                // rating/10 points. Example: a rating of 85 loses 0 to 2. Overall() here reflects
                // every change made above.
                fg -=(random_x.Next(10 - (fg / 10) + 1));
                n3pts-=(random_x.Next(10 - (n3pts / 10) + 1));
                inside-=(random_x.Next(10 - (inside / 10) + 1));
                ft-=(random_x.Next(10 - (ft / 10) + 1));
                dunk-=(random_x.Next(10 - (dunk / 10) + 1));
                offReb-=(random_x.Next(10 - (offReb / 10) + 1));
                defReb-=(random_x.Next(10 - (defReb / 10) + 1));
                defAw-=(random_x.Next(10 - (defAw / 10) + 1));
                block-=(random_x.Next(10 - (block / 10) + 1));
                posit-=(random_x.Next(10 - (posit / 10) + 1));
                steal-=(random_x.Next(10 - (steal / 10) + 1));
                pass-=(random_x.Next(10 - (pass / 10) + 1));
                passCre-=(random_x.Next(10 - (passCre / 10) + 1));
                dunkCre-=(random_x.Next(10 - (dunkCre / 10) + 1));
                drib-=(random_x.Next(10 - (drib / 10) + 1));
                avoid-=(random_x.Next(10 - (avoid / 10) + 1));
                lead-=(random_x.Next(10 - (lead / 10) + 1));
                aggr-=(random_x.Next(10 - (aggr / 10) + 1));
                }

            // Stareem and Prover_Rat run last, after every rating above has been updated.
            Stareem(year);

            Prover_Rat();
            }

        /* Расчет призыва капитаном */
        public int Capt()
            {
            int sleb = 0;

            // Лидерство
            sleb = lead;

            // Returns lead unchanged.
            return sleb;
            }

        /* Взвешенная сумма навыков игрока */
        public int rookie_w()
            {
            // In this weighted sum, block counts three times. inside, fg, n3pts, defReb, defAw,
            // pass, avoid and lead count twice. dunk and dunkCre are halved with integer division,
            // so a dunk of 75 adds 37. Every other rating counts once.
            int x = inside*2+fg*2+n3pts*2+ft+offReb+defReb*2
                +steal+block*3+defAw*2+posit+speed+jump+hard+fat+agil
                +pass*2+drib+avoid*2+passCre+lead*2+flove+aggr+flair + dunk / 2 + dunkCre / 2;

            return x;
            }

        /* Расчет настроения игрока для бота */
        public int Player_want_for_bot(int stats)
            {
            // The bot version of the retirement and contract roll. It returns 2 when the player
            // retires, 0 when no demand is made, and 1 when want_wage, want_role, want_percent and
            // want_years are set. stats indexes the player_stats entry used for the production
            // check. It writes neither Player_want_str nor fa_want_years, and it always uses the
            // contracted-player formulas.
            System.Random rand = new Random();
            var rand_show = rand.Next(100);
            int loh;

            // Если игроку 33 года
            if (age == 33)
                {
                // Рассчет вероятности ухода на пенсию
                int perc = 99 - rand.Next(inj_days + 1);
                System.Threading.Thread.Sleep(1);

                // Если случайное значение не больше расчетного
                if (rand_show <= perc)
                    {
                    // Uses the same thresholds as Player_want with the test reversed: a roll at or
                    // below perc continues, and anything above returns 2 at once.
                    loh = 0;
                    }
                else
                    {
                    return 2;
                    }
                }
            else if (age == 34)
                {
                // Рассчет вероятности ухода на пенсию
                int perc = 95 - rand.Next(inj_days + 1);
                System.Threading.Thread.Sleep(1);

                // Если случайное значение не больше расчетного
                if (rand_show <= perc)
                    {
                    loh = 0;
                    }
                else 
                    {
                    return 2;
                    }
                }
            else if (age == 35)
                {
                // Рассчет вероятности ухода на пенсию
                int perc = 80 - rand.Next(inj_days + 1);
                System.Threading.Thread.Sleep(1);

                // Если случайное значение не больше расчетного
                if (rand_show <= perc)
                    {
                    loh = 0;
                    }
                else
                    {
                    return 2;
                    }
                }
            else if (age == 36)
                {
                // Рассчет вероятности ухода на пенсию
                int perc = 60 - rand.Next(inj_days + 1);
                System.Threading.Thread.Sleep(1);

                // Если случайное значение не больше расчетного
                if (rand_show <= perc)
                    {
                    loh = 0;
                    }
                else
                    {
                    return 2;
                    }
                }
            else if (age == 37)
                {
                // Рассчет вероятности ухода на пенсию
                int perc;

                // At 37, again uses half of Overall() with a floor of 40.
                if (Overall()/2 > 40)
                    {
                    perc = Overall() / 2 - rand.Next(inj_days + 1);
                    }
                else
                    perc = 40 - rand.Next(inj_days + 1);

                System.Threading.Thread.Sleep(1);

                // Если случайное значение не больше расчетного
                if (rand_show <= perc)
                    {
                    loh = 0;
                    }
                else
                    {
                    return 2;
                    }
                }
            else if (age == 38)
                {
                // Рассчет вероятности ухода на пенсию
                int perc = Overall() / 2 - rand.Next(inj_days + 1);
                System.Threading.Thread.Sleep(1);

                // Если случайное значение не больше расчетного
                if (rand_show <= perc)
                    {
                    loh = 0;
                    }
                else
                    {
                    return 2;
                    }
                }
            else if (age == 39)
                {
                // Рассчет вероятности ухода на пенсию
                int perc = Overall() / 2 - rand.Next(inj_days + 1);
                System.Threading.Thread.Sleep(1);

                // Если случайное значение не больше расчетного
                if (rand_show <= perc)
                    {
                    loh = 0;
                    }
                else
                    {
                    return 2;
                    }
                }
            else if (age == 40)
                {
                // Рассчет вероятности ухода на пенсию
                int perc = Overall() / 2 - rand.Next(inj_days + 1);
                System.Threading.Thread.Sleep(1);

                // Если случайное значение не больше расчетного
                if (rand_show <= perc)
                    {
                    loh = 0;
                    }
                else
                    {
                    return 2;
                    }
                }
            else if (age == 41)
                {
                // Рассчет вероятности ухода на пенсию
                int perc = Overall() / 2 - rand.Next(inj_days + 1);
                System.Threading.Thread.Sleep(1);

                // Если случайное значение не больше расчетного
                if (rand_show <= perc)
                    {
                    loh = 0;
                    }
                else
                    {
                    return 2;
                    }
                }
            else if (age == 42)
                {
                // Рассчет вероятности ухода на пенсию
                int perc = Overall()/2 - rand.Next(inj_days+1);
                System.Threading.Thread.Sleep(1);

                // Если случайное значение не больше расчетного
                if (rand_show <= perc)
                    {
                    loh = 0;
                    }
                else
                    {
                    return 2;
                    }
                }
            else if(age > 42)
                {
                // Past 42 the method always returns 2.
                return 2;
                }

            // Если лояльность меньше 30
            if (team_love < 30)
                {
                // team_love under 30 ends with 0 and no demand.
                loh = 0;
                }
            // Если 30 и больше
            else
                {
                // Сумма статистики
                int loh2 = 0;
                // Production is the season's points, assists, blocks, rebounds and steals from
                // player_stats[stats]. A sum under 100 returns 0.
                loh2 += player_stats[stats].points_season();
                loh2 += player_stats[stats].s_assist;
                loh2 += player_stats[stats].s_block;
                loh2 += player_stats[stats].rebounds_season();
                loh2 += player_stats[stats].s_steal;

                // Если сумма статистики меньше 100
                if (loh2 < 100)
                    {
                    loh = 0;
                    }
                else
                    {
                    int s2 = Overall();
                    // Uses the same base wage as Player_want. Example: greed 40 and Overall() 70
                    // give 0.5 × 70 = 35.
                    double d = -((((double)greed/100d-0.9)*s2));

                    want_wage = (d)-((d*(team_love))/1000)-(d/5);
                    int s1 = Overall();
                    // Unlike Player_want, expir under 4 halves the wage once here even at a rating
                    // of 80 or above, and a rating under 75 halves it only once whatever expir is.
                    // Example: team_love 60 gives 35 × 0.74 = 25.9, halved to 12.95.
                    if ((expir < 4) || (s1 < 75))
                        {
                        want_wage /= 2;
                        if (expir > 9 && want_wage < 1)
                            {
                            want_wage = 1 + want_wage;
	                        }
	                    }
                    else
                        {
                        if (s1 < 80)
                            {
                            // With a rating from 75 to 79 and expir of 4 or more, the wage is
                            // divided by 1.5.
                            want_wage /= 1.5;
                            if (expir > 9 && want_wage < 1)
                                {
                                want_wage = 1 + want_wage;
		                        }
		                    }
	                    }

                    if (want_wage < 0.3)
                        {
                        want_wage = 0.301;
	                    }

                    if (want_wage > 30) // если слишком много, то любой ноунейм захочет 30 млн
                        {
                        want_wage = 30;
	                    }

                    // Если общий рейтинг меньше 70
                    if (Overall() < 70)
                        {
                        want_role = 1;
                        }
                    else
                        {
                        want_role = 0;
                        }

                    // team_love from 30 to 99 gives 8 down to 1 percent and a base of 3 to 9
                    // years.
                    want_percent = (100 - team_love) / 10 + 1;
                    want_years = team_love / 10;

                    int dienew = rand.Next(2);
                    System.Threading.Thread.Sleep(5);

                    // сколько лет хочет контракт
                    switch (want_years - 3)
                        {
                        // The offset is 3 rather than 4, yet for bases 3 to 9 the ranges match
                        // Player_want: 3 and 4 give 1 or 2, 5 gives 1 to 3, and so on up to 9,
                        // which gives 5 to 7. A base outside the cases is reachable only with
                        // team_love of 100 or more, and it returns 0.
                        case 0:
                            want_years = rand.Next(2) + 1;
                            break;

                        case 1:
                            want_years = 2-rand.Next(2);
                            break;

                        case 2:
                            want_years = 3-rand.Next(3);
                            break;

                        case 3:
                            want_years = 4-rand.Next(3);
                            break;

                        case 4:
                            want_years = 5-rand.Next(3);
                            break;

                        case 5:
                            want_years = 6-rand.Next(3);
                            break;

                        case 6:
                            want_years = 7-rand.Next(3);
                            break;

                        default:
                            loh = 0;
                            return loh;
                        }

                    // Если несколько игроков на позиции
                    if (role_in_team > 0 && want_years > 4)
                        {
                        want_years = 4 - rand.Next(2);
                        }

                    // Если возраст больше 33
                    if (age > 33 && want_years > 4)
                        {
                        want_years = 4;
                        }

                    // Если возраст больше 35
                    if (age > 35 && want_years > 2)
                        {
                        want_years = 2;
                        }

                    // Если возраст больше 37
                    if (age > 37 && want_years > 1)
                        {
                        want_years = 1;
                        }

                    s1 = Overall();
                    // Если рейтинг больше 69 и НЕ переходит в другую команду
                    if (s1 > 69 && myTeam < 50)
                        {
                        // Runs the same roster scan and one-year rule as Player_want, with ill and
                        // ill2 holding the best pos1 and pos2 scores.
                        CMyDoc Team = CMyDoc.MyGame; //для ростера своей команды
                        var ill = 0;
                        var ill2 = 0;

                        for (int i = 0; i < 15; i++)
                            {
                            if (Team.NBATeams[myTeam].roster[i]==null || ((Team.NBATeams[myTeam].roster[i].years == 0)
                                && (Team.NBATeams[myTeam].roster[i].team_love < 30)))
                                {
                                continue;
                                }

                            // Основная позиция
                            if (Team.NBATeams[myTeam].roster[i].position().Contains(pos1))
                                {
                                int s5 = Team.NBATeams[myTeam].roster[i].Overall() - s1 + age - Team.NBATeams[myTeam].roster[i].age;

                                if (s5 > ill)
                                    {
                                    ill = s5;
	                                }
	                            }
                            else
                                {
                                // Второстепенная позиция
                                if (Team.NBATeams[myTeam].roster[i].position().Contains(pos2))
                                    {
                                    int s6 = Team.NBATeams[myTeam].roster[i].Overall() - s1 + age - Team.NBATeams[myTeam].roster[i].age;

                                    if (s6 > ill2)
                                        {
                                        ill2 = s6;
	                                    }
	                                }
	                            }
	                        }

                        if ((ill > 5 && ill2 > 10) || sixth == true) // если разница в силе с теми, кто на этой позиции меньше 5/10 - скамейка
                            {
                            want_years = 1;
	                        }
                        }

                    // Reaching this point means a full demand has been set.
                    loh = 1;
                    }
                }

            return loh;
            }

        // Свойства игроков
        public int points_season_career()
            {
            // Sums points_season() over player_stats from index 0 and stops at the first null
            // slot. Entries after a gap are not counted, and an empty first slot returns 0.
            int i;
            int points=0;
            for (i=0;player_stats[i] != null; i++)
                {
                points+=player_stats[i].points_season();
                }

            return points;
            }

        public int points_playoff_career()
            {
            // The playoff counterpart, summing points_playoff() with the same walk that stops at
            // the first null slot.
            int i;
            int points=0;

            for (i=0;player_stats[i] != null;i++)
                {
                points+=player_stats[i].points_playoff();
                }

            return points;
            }

            public int rebounds_season_career()
            {
                // Sums rebounds_season() with the same walk that stops at the first null slot.
                int i;
                int rebounds = 0;

                for(i=0; player_stats[i] != null; i++)
                {
                    rebounds += player_stats[i].rebounds_season();
                }

                return rebounds;
            }

            public int rebounds_playoff_career()
            {
                // Sums rebounds_playoff() with the same walk that stops at the first null slot.
                int i;
                int rebounds = 0;

                for (i = 0; player_stats[i] != null; i++)
                {
                    rebounds += player_stats[i].rebounds_playoff();
                }

                return rebounds;
            }

            public int steals_season_career()
            {
                // Reads s_steal directly. Across these methods, season totals use the s_ fields
                // and playoff totals the p_ fields.
                int i;
                int steal = 0;

                for (i = 0; player_stats[i] != null; i++)
                {
                    steal += player_stats[i].s_steal;
                }

                return steal;
            }

            public int steals_playoff_career()
            {
                // Playoff steals, summed from p_steal.
                int i;
                int steal = 0;

                for (i = 0; player_stats[i] != null; i++)
                {
                    steal += player_stats[i].p_steal;
                }

                return steal;
            }

            public int block_season_career()
            {
                // The local block hides the rating field of the same name inside this method; the
                // sum comes only from s_block.
                int i;
                int block = 0;

                for (i = 0; player_stats[i] != null; i++)
                {
                    block += player_stats[i].s_block;
                }

                return block;
            }

            public int block_playoff_career()
            {
                // The local block again hides the rating field; the sum comes from p_block.
                int i;
                int block = 0;

                for (i = 0; player_stats[i] != null; i++)
                {
                    block += player_stats[i].p_block;
                }

                return block;
            }

            public int assist_season_career()
            {
                // Sums s_assist over the filled slots.
                int i;
                int assist = 0;

                for (i = 0; player_stats[i] != null; i++)
                {
                    assist += player_stats[i].s_assist;
                }

                return assist;
            }

            public int assist_playoff_career()
            {
                // Sums p_assist over the filled slots.
                int i;
                int assist = 0;

                for (i = 0; player_stats[i] != null; i++)
                {
                    assist += player_stats[i].p_assist;
                }

                return assist;
            }

            public int turnov_season_career()
            {
                // Sums s_turnover, stopping at the first null slot.
                int i;
                int turnover = 0;

                for (i = 0; player_stats[i] != null; i++)
                {
                    turnover += player_stats[i].s_turnover;
                }

                return turnover;
            }

            public int turnov_playoff_career()
            {
                // Sums p_turnover, stopping at the first null slot.
                int i;
                int turnover = 0;

                for (i = 0; player_stats[i] != null; i++)
                {
                    turnover += player_stats[i].p_turnover;
                }

                return turnover;
            }

            public int fouls_season_career()
            {
                // Sums s_fouls over the filled slots.
                int i;
                int fouls = 0;

                for (i = 0; player_stats[i] != null; i++)
                {
                    fouls += player_stats[i].s_fouls;
                }

                return fouls;
            }

            public int fouls_playoff_career()
            {
                // Sums p_fouls over the filled slots.
                int i;
                int fouls = 0;

                for (i = 0; player_stats[i] != null; i++)
                {
                    fouls += player_stats[i].p_fouls;
                }

                return fouls;
            }

            public int offReb_season_career()
            {
                // The local offReb hides the rating field of the same name inside this method; the
                // sum comes only from s_off_reb.
                int i;
                int offReb = 0;

                for (i = 0; player_stats[i] != null; i++)
                {
                    offReb += player_stats[i].s_off_reb;
                }

                return offReb;
            }

            public int offReb_playoff_career()
            {
                // The local offReb again hides the rating field; the sum comes from p_off_reb.
                int i;
                int offReb = 0;

                for (i = 0; player_stats[i] != null; i++)
                {
                    offReb += player_stats[i].p_off_reb;
                }

                return offReb;
            }

            public int defReb_season_career()
            {
                // The local defReb hides the rating field of the same name; the sum comes only
                // from s_def_reb.
                int i;
                int defReb = 0;

                for (i = 0; player_stats[i] != null; i++)
                {
                    defReb += player_stats[i].s_def_reb;
                }

                return defReb;
            }
        }
    }
