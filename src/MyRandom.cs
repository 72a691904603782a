/*
 * Builds a random serving order for teams: Reset fills arr with each index from 0 to kolvo_t minus
 * one once, and Next returns them in turn.
 */
using System;
using System.Collections;  
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Resources;

namespace TBM2010
{
    /*************************************************************
     * Класс для генерации порядка обслуживания команд
    *************************************************************/
    public class MyRandom
    {
        public readonly ArrayList arr = new ArrayList();
        /// <summary>
        /// Shared by all instances, so with more than one team the first index of a new order
        /// differs from the first index of the previous Reset.
        /// </summary>
        static public int lastRand;
        public short kolvo_teams;
        public short index;

        // реинициализация
        public void Reset(int kolvo_t)
        {
            kolvo_teams = (short)kolvo_t;
            index = 0;

            int cnt;
            int i = cnt = 0;
            Random rnd = new Random();

            arr.Clear();	// сброс

            i = rnd.Next(kolvo_t);
            while (kolvo_t > 1 && i == lastRand)
                i = rnd.Next(kolvo_t);
            lastRand = i;

            arr.Add(i);

            while (arr.Count != kolvo_teams)
            {
                cnt = rnd.Next((int)kolvo_teams);

                if (!arr.Contains(cnt))
                    arr.Add(cnt);
                else
                {
                    // On a repeat, probe forward with wrap-around to the next unused index; e.g.
                    // with 4 teams and 2, 0 taken, a draw of 2 yields 3.
                    while (arr.Contains(cnt))
                    {
                        cnt++;
                        if (cnt >= kolvo_teams)
                            cnt = 0;
                    }
                    arr.Add(cnt);
                }
            }
        }

        public int Next()
        {
            if (index < kolvo_teams)
                return (int)arr[index++];
            else
                return 50;
        }
    }
}
