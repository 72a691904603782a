/*
 * Stores one record: its numeric value, who set it, team, opponent, date text, year and day
 * numbers, and an optional match; public Dispose calls Dispose(true), which runs cleanup only for
 * that flag.
 */
using System;

namespace TBM2010
{
    public class CRecord:IDisposable
    {
        public double record;
        public string who;
        public string team;
        public string date;
        public string opponent;
        public int when_year;
        public int when_day;
        public bool avaliable;
        public CMatch game;
        public int unic;
        public CRecord()
        {
            // A new record starts with no linked match.
            this.game = null;
        }
        private void dw()
        {

        }

        protected virtual void Dispose(bool d)
        {
            if (d)
            {
                dw();
            }
        }

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            // Tells the runtime not to finalize this object.
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
