using System;

namespace TBM2010
{
    public partial class CPlayer : IDisposable
    {
        /// <summary>
        /// This instance is separate from the Random in CPersonal. GenName uses it for both players
        /// and staff.
        /// </summary>
        static readonly Random bioRand = new Random();
        static readonly string[] firstNames = { "Alan", "Brent", "Calvin", "Dale", "Elton", "Floyd", "Grant", "Harold", "Ivan", "Jerome", "Keith", "Lamar", "Marcus", "Nolan", "Oscar", "Percy", "Quentin", "Roland", "Stanley", "Terrell", "Vernon", "Wesley", "Xavier", "Boris", "Dmitri", "Pierre", "Tunde", "Sipho", "Nigel", "Carlos" };
        static readonly string[] lastNames = { "Abbott", "Barlow", "Carver", "Dunmore", "Ellison", "Fairley", "Gaines", "Holloway", "Ingram", "Jessup", "Kimball", "Lockett", "Mayfield", "Norwood", "Oakley", "Prescott", "Quarles", "Redding", "Sutter", "Thorne", "Upshaw", "Vickers", "Whitlock", "Yardley", "Zeller", "Petrov", "Durand", "Okafor", "Ndlovu", "Ashby" };
        /// <summary>
        /// nationsEng and nationsRus are read with the same index, so they must keep the same
        /// length and the same order.
        /// </summary>
        static readonly string[] nationsEng = { "USA", "RSA", "France", "Nigeria", "England", "Spain", "Brazil", "Russia" };
        static readonly string[] nationsRus = { "США", "ЮАР", "Франция", "Нигерия", "Англия", "Испания", "Бразилия", "Россия" };
        static readonly string[] positions = { "PG", "SG", "SF", "PF", "C" };

        //случайные имя и фамилия (игроки и персонал)
        public static void GenName(out string first, out string last)
        {
            first = firstNames[bioRand.Next(firstNames.Length)];
            last = lastNames[bioRand.Next(lastNames.Length)];
        }

        //биография нового игрока (драфт): имя, страна, позиции, рост, вес, возраст
        public void genBio(int wait)
        {
            GenName(out name, out surname);
            // Two times in three the first nation is used. Otherwise any of the eight can come up,
            // the first included, so index 0 is chosen with probability 17/24.
            int n = (bioRand.Next(3) == 0) ? bioRand.Next(nationsEng.Length) : 0;
            // The nation is stored as text in the language active at generation time and does not
            // change if the language changes later.
            nation = CMyDoc.MyGame.eng ? nationsEng[n] : nationsRus[n];
            int p = bioRand.Next(5);
            pos1 = positions[p];
            // pos2 is the neighbouring position with the lower index, so an SF gets SG, with a 50%
            // chance. A PG never gets a second position. No second position is stored as "", not
            // null.
            pos2 = (p > 0 && bioRand.Next(2) == 0) ? positions[p - 1] : "";
            // рост в дюймах: от 72 (PG) до 84 (C), разброс +-3
            int inches = 72 + p * 3 + bioRand.Next(7) - 3;
            // Example: a C (p = 4) who rolls 6 gets 87 inches, stored as 7 ft 3. Heights run from
            // 69..75 for a PG to 81..87 for a C.
            foot = inches / 12;
            duym = inches % 12;
            // Weights run from 155..185 for a PG to 215..245 for a C. Ages run from 19 to 22.
            weight = 170 + p * 15 + bioRand.Next(31) - 15;
            age = bioRand.Next(4) + 19;
        }
    }
}
