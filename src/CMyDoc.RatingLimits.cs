/*
 * Clamps the ratings of every rostered player across 30 teams into fixed bounds, gives an English
 * ordinal suffix for a number, and disposes the document through the two-step Dispose pattern.
 * Check edits the player objects in place, so the rest of the document sees the clamped values.
 * Dispose() routes into the virtual Dispose(bool), which runs dx and then disposes mt.
 */
namespace TBM2010
{
    using System;
    using System.Runtime.InteropServices;
    using System.Security.Cryptography;
    using System.Xml.Serialization;

    public partial class CMyDoc : IDisposable
    {
        /// <summary>
        /// Static, so one value is shared by every document; XmlIgnore keeps it out of XML
        /// serialization.
        /// </summary>
        [XmlIgnore]
        public static string statistic = null;

        /// <summary>
        /// Indexes teams 0 to 29 and roster slots 0 to 14, so NBATeams and each roster must hold at
        /// least that many entries. Empty slots and players flagged NULL are skipped. Low ratings
        /// are raised to a floor, so an offReb of 3 becomes 5. The five potentials are capped at
        /// 99. Values already inside their bounds are left unchanged.
        /// </summary>
        public void Check()
        {
            for (byte num = 0; num < 30; num++)
            {
                CTeam team = this.NBATeams[num];
                for (int num2 = 0; num2 < 15; num2++)
                {
                    CPlayer player = team.roster[num2];
                    if ((player == null) || player.NULL)
                    {
                        continue;
                    }
                    if (player.offReb < 5)
                    {
                        player.offReb = 5;
                    }
                    if (player.defReb < 10)
                    {
                        player.defReb = 10;
                    }
                    if (player.steal < 10)
                    {
                        player.steal = 10;
                    }
                    if (player.drib < 20)
                    {
                        player.drib = 20;
                    }
                    if (player.passCre < 20)
                    {
                        player.passCre = 20;
                    }
                    if (player.avoid < 20)
                    {
                        player.avoid = 20;
                    }
                    if (player.jump < 20)
                    {
                        player.jump = 20;
                    }
                    if (player.fat < 10)
                    {
                        player.fat = 10;
                    }
                    if (player.lead < 50)
                    {
                        player.lead = 50;
                    }
                    if (player.flair < 50)
                    {
                        player.flair = 50;
                    }
                    if (player.flove < 50)
                    {
                        player.flove = 50;
                    }
                    if (player.offpot > 0x63)
                    {
                        player.offpot = 0x63;
                    }
                    if (player.defpot > 0x63)
                    {
                        player.defpot = 0x63;
                    }
                    if (player.tecpot > 0x63)
                    {
                        player.tecpot = 0x63;
                    }
                    if (player.phipot > 0x63)
                    {
                        player.phipot = 0x63;
                    }
                    if (player.menpot > 0x63)
                    {
                        player.menpot = 0x63;
                    }
                }
            }
        }

        public static string DecryptKeyExchange(byte[] rgbData, RSA rsaKey)
        {
            string text;
            text = null;
            return text;
        }

        /// <summary>
        /// Picks the suffix from the last digit and sends 11, 12 and 13 to th: 22 gives nd, 12
        /// gives th and 3 gives rd. A negative value leaves a remainder between -9 and 0, so it
        /// always falls through to th.
        /// </summary>
        public static string end_of_numb(int val)
        {
            string text;
            if (((val % 10) == 1) && (val != 11))
            {
                text = "st";
            }
            else if (((val % 10) == 2) && (val != 12))
            {
                text = "nd";
            }
            else if (((val % 10) == 3) && (val != 13))
            {
                text = "rd";
            }
            else
            {
                text = "th";
            }
            return text;
        }

        /// <summary>
        /// Does work only when disposing is true; the finally makes the Dispose call on mt run even
        /// if dx throws.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    dx();
                    return;
                }
                finally
                {
                    this.mt.Dispose();
                }
            }
        }

        /// <summary>
        /// Disposes through the virtual overload with disposing set to true, then tells the garbage
        /// collector not to run a finalizer for this object.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
