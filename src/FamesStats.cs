using System.Windows.Forms;
using System.Data.SqlClient;
using System.Resources;

namespace TBM2010
{
    /*************************************************************
     * Класс для выходных данных команды мероприятия
    *************************************************************/
    public class FamesStats
    {
        // лучший бомбардир
        public short score;
        /// <summary>
        /// Each short field names the holder of a category and the int field after it holds that
        /// holder's total. The pairs are set together, so a total always belongs to the short above
        /// it.
        /// </summary>
        public int total_score;
        // лучший подборщик
        public short rebound;
        public int total_reb;
        // лучший ассистент
        public short assist;
        public int total_ass;
        // лучший перехватчик
        public short steal;
        public int total_steal;
        // лучший блокировщик
        public short block;
        public int total_block;
        // лучший при наградах
        public short award;
        public int total_award;
        // лучший при рекордах
        public short record;
        public int total_rec;
        // лучший колл-во очков набрано
        public short overall;
        public int total_ov;
        // лучшая команда федерации
        public string bestTeam;

        /// <summary>
        /// Every short holder starts at 0 and every total at 0. bestTeam is not set here, so it
        /// stays null until assigned.
        /// </summary>
        public FamesStats()
        {
            // лучший бомбардир
            score = 0;
            total_score = 0;
            // лучший подборщик
            rebound = 0;
            total_reb = 0;
            // лучший ассистент
            assist = 0;
            total_ass = 0;
            // лучший перехватчик
            steal = 0;
            total_steal = 0;
            // лучший блокировщик
            block = 0;
            total_block = 0;
            // лучший при наградах
            award = 0;
            total_award = 0;
            // лучший при рекордах
            record = 0;
            total_rec = 0;
            // лучший колл-во очков набрано
            overall = 0;
            total_ov = 0;
        }
    };
}
