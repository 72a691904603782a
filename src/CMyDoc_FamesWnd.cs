/*
 * Scores one player for the fame table, then re-ranks every hall-of-fame slot. ReCalcStatsFames
 * first checks the first twenty slots of many record tables of CMyDoc and adds points to
 * fs.total_rec for each slot the player holds. It then copies career totals and the CalcAllAwards
 * result into fs. Next it ranks the entries of the parallel arrays hallFame and famesStats in
 * seven categories, using each CPlayer's avaliable flag as scratch state, and derives an overall
 * rank from the sum of those seven ranks. Last it finds the run of the player's stat rows with the
 * largest combined total and stores that team's full name in fs.bestTeam.
 */
using System;
using System.Windows.Forms;

namespace TBM2010
{
    public partial class CMyDoc : IDisposable
    {
        /// <summary>
        /// Fills fs for player pl and rewrites rank fields in famesStats. The record and career
        /// steps write only to fs. The ranking steps read totals from famesStats and write ranks
        /// there, so they use whatever totals those entries hold at call time. Needs
        /// pl.player_stats[0] to be non-null. hallFame must have at least three entries for any
        /// ranking round to run, because the ranked range stops two short of its length.
        /// </summary>
        public void ReCalcStatsFames(CPlayer pl, FamesStats fs)
        {
            // Slot index shared by every record table in the scan below. It runs from 0 to 19, and
            // slot 0 carries the largest weight.
            ushort ushort_val = 0;

            #region Records
            // Each table slot the player holds adds 20 minus its index: slot 0 gives 20, slot 5
            // gives 15, slot 19 gives 1. A player found in several tables, or in several slots of
            // one table, collects points for every hit. The sum is added onto whatever
            // fs.total_rec already holds, since nothing in this method sets it back to zero first.
            while (ushort_val < 20) // Осталемые Рекорды
            {
                // The null check comes before reading unic, so unfilled slots add nothing. A slot
                // counts as the player's only when its unic equals pl.ID. Every test in this loop
                // has this same shape and differs only in the table it reads.
                if (plRecSeasonGamePoints[ushort_val] != null && plRecSeasonGamePoints[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecSeasonGameOffRebs[ushort_val] != null && plRecSeasonGameOffRebs[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecSeasonGameDefRebs[ushort_val] != null && plRecSeasonGameDefRebs[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecSeasonGameRebounds[ushort_val] != null && plRecSeasonGameRebounds[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecSeasonGameAssists[ushort_val] != null && plRecSeasonGameAssists[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecSeasonGameSteals[ushort_val] != null && plRecSeasonGameSteals[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecSeasonGameBlocks[ushort_val] != null && plRecSeasonGameBlocks[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecSeasonGameTurnovs[ushort_val] != null && plRecSeasonGameTurnovs[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecSeasonGameFGm[ushort_val] != null && plRecSeasonGameFGm[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecSeasonGame3Pm[ushort_val] != null && plRecSeasonGame3Pm[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecSeasonGameFTm[ushort_val] != null && plRecSeasonGameFTm[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecSeasonGameFGa[ushort_val] != null && plRecSeasonGameFGa[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecSeasonGame3Pa[ushort_val] != null && plRecSeasonGame3Pa[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecSeasonGameFTa[ushort_val] != null && plRecSeasonGameFTa[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                // The plRecPlayOffGame tables use the same slot test and the same 20 minus index
                // weight. All of them feed the one fs.total_rec counter, so a hit in one table
                // weighs the same as a hit in any other.
                if (plRecPlayOffGamePoints[ushort_val] != null && plRecPlayOffGamePoints[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecPlayOffGameOffRebs[ushort_val] != null && plRecPlayOffGameOffRebs[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecPlayOffGameDefRebs[ushort_val] != null && plRecPlayOffGameDefRebs[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecPlayOffGameRebounds[ushort_val] != null && plRecPlayOffGameRebounds[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecPlayOffGameAssists[ushort_val] != null && plRecPlayOffGameAssists[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecPlayOffGameSteals[ushort_val] != null && plRecPlayOffGameSteals[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecPlayOffGameBlocks[ushort_val] != null && plRecPlayOffGameBlocks[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecPlayOffGameTurnovs[ushort_val] != null && plRecPlayOffGameTurnovs[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecPlayOffGameFGm[ushort_val] != null && plRecPlayOffGameFGm[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecPlayOffGame3Pm[ushort_val] != null && plRecPlayOffGame3Pm[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecPlayOffGameFTm[ushort_val] != null && plRecPlayOffGameFTm[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecPlayOffGameFGa[ushort_val] != null && plRecPlayOffGameFGa[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecPlayOffGame3Pa[ushort_val] != null && plRecPlayOffGame3Pa[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecPlayOffGameFTa[ushort_val] != null && plRecPlayOffGameFTa[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                // The plRecSeasonPG and plRecPlayOffPG tables, including the FGperc, 3Pperc and
                // FTperc ones, are weighted exactly like the count tables above. Slot position is
                // all that matters, not the kind of stat stored.
                if (plRecSeasonPGPoints[ushort_val] != null && plRecSeasonPGPoints[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecSeasonPGOffRebs[ushort_val] != null && plRecSeasonPGOffRebs[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecSeasonPGDefRebs[ushort_val] != null && plRecSeasonPGDefRebs[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecSeasonPGRebounds[ushort_val] != null && plRecSeasonPGRebounds[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecSeasonPGAssists[ushort_val] != null && plRecSeasonPGAssists[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecSeasonPGSteals[ushort_val] != null && plRecSeasonPGSteals[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecSeasonPGBlocks[ushort_val] != null && plRecSeasonPGBlocks[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecSeasonPGTurnovs[ushort_val] != null && plRecSeasonPGTurnovs[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecSeasonPGFGperc[ushort_val] != null && plRecSeasonPGFGperc[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecSeasonPG3Pperc[ushort_val] != null && plRecSeasonPG3Pperc[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecSeasonPGFTperc[ushort_val] != null && plRecSeasonPGFTperc[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecPlayOffPGPoints[ushort_val] != null && plRecPlayOffPGPoints[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecPlayOffPGOffRebs[ushort_val] != null && plRecPlayOffPGOffRebs[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecPlayOffPGDefRebs[ushort_val] != null && plRecPlayOffPGDefRebs[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecPlayOffPGRebounds[ushort_val] != null && plRecPlayOffPGRebounds[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecPlayOffPGAssists[ushort_val] != null && plRecPlayOffPGAssists[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecPlayOffPGSteals[ushort_val] != null && plRecPlayOffPGSteals[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecPlayOffPGBlocks[ushort_val] != null && plRecPlayOffPGBlocks[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecPlayOffPGTurnovs[ushort_val] != null && plRecPlayOffPGTurnovs[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecPlayOffPGFGperc[ushort_val] != null && plRecPlayOffPGFGperc[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecPlayOffPG3Pperc[ushort_val] != null && plRecPlayOffPG3Pperc[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecPlayOffPGFTperc[ushort_val] != null && plRecPlayOffPGFTperc[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                // The plRecSeasonTotal tables, ending with DD, TD and PotG, follow the same 20
                // minus index rule.
                if (plRecSeasonTotalPoints[ushort_val] != null && plRecSeasonTotalPoints[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecSeasonTotalOffRebs[ushort_val] != null && plRecSeasonTotalOffRebs[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecSeasonTotalDefRebs[ushort_val] != null && plRecSeasonTotalDefRebs[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecSeasonTotalRebounds[ushort_val] != null && plRecSeasonTotalRebounds[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecSeasonTotalAssists[ushort_val] != null && plRecSeasonTotalAssists[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecSeasonTotalSteals[ushort_val] != null && plRecSeasonTotalSteals[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecSeasonTotalBlocks[ushort_val] != null && plRecSeasonTotalBlocks[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecSeasonTotalTurnovs[ushort_val] != null && plRecSeasonTotalTurnovs[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecSeasonTotalFGm[ushort_val] != null && plRecSeasonTotalFGm[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecSeasonTotal3Pm[ushort_val] != null && plRecSeasonTotal3Pm[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecSeasonTotalFTm[ushort_val] != null && plRecSeasonTotalFTm[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecSeasonTotalDD[ushort_val] != null && plRecSeasonTotalDD[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecSeasonTotalTD[ushort_val] != null && plRecSeasonTotalTD[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecSeasonTotalPotG[ushort_val] != null && plRecSeasonTotalPotG[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                // Rec3pSO and RecSkills are the only tables here with a flat weight. A held slot
                // adds 1 whatever its position, so slot 0 and slot 19 count alike. Over all twenty
                // slots these two tables can add at most 20 together, while a single weighted
                // table can add up to 210.
                if (Rec3pSO[ushort_val] != null && Rec3pSO[ushort_val].unic == pl.ID)
                    fs.total_rec++;
                if (RecSkills[ushort_val] != null && RecSkills[ushort_val].unic == pl.ID)
                    fs.total_rec++;
                // The plRecAllStarGame tables, and the plRecRookieGame tables after them, go back
                // to the 20 minus index weight.
                if (plRecAllStarGamePoints[ushort_val] != null && plRecAllStarGamePoints[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecAllStarGameOffRebs[ushort_val] != null && plRecAllStarGameOffRebs[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecAllStarGameDefRebs[ushort_val] != null && plRecAllStarGameDefRebs[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecAllStarGameRebounds[ushort_val] != null && plRecAllStarGameRebounds[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecAllStarGameAssists[ushort_val] != null && plRecAllStarGameAssists[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecAllStarGameSteals[ushort_val] != null && plRecAllStarGameSteals[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecAllStarGameBlocks[ushort_val] != null && plRecAllStarGameBlocks[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecAllStarGameTurnovs[ushort_val] != null && plRecAllStarGameTurnovs[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecAllStarGameFGm[ushort_val] != null && plRecAllStarGameFGm[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecAllStarGame3Pm[ushort_val] != null && plRecAllStarGame3Pm[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecAllStarGameFTm[ushort_val] != null && plRecAllStarGameFTm[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecAllStarGameFGa[ushort_val] != null && plRecAllStarGameFGa[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecAllStarGame3Pa[ushort_val] != null && plRecAllStarGame3Pa[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecAllStarGameFTa[ushort_val] != null && plRecAllStarGameFTa[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecRookieGamePoints[ushort_val] != null && plRecRookieGamePoints[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecRookieGameOffRebs[ushort_val] != null && plRecRookieGameOffRebs[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecRookieGameDefRebs[ushort_val] != null && plRecRookieGameDefRebs[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecRookieGameRebounds[ushort_val] != null && plRecRookieGameRebounds[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecRookieGameAssists[ushort_val] != null && plRecRookieGameAssists[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecRookieGameSteals[ushort_val] != null && plRecRookieGameSteals[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecRookieGameBlocks[ushort_val] != null && plRecRookieGameBlocks[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecRookieGameTurnovs[ushort_val] != null && plRecRookieGameTurnovs[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecRookieGameFGm[ushort_val] != null && plRecRookieGameFGm[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecRookieGame3Pm[ushort_val] != null && plRecRookieGame3Pm[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecRookieGameFTm[ushort_val] != null && plRecRookieGameFTm[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecRookieGameFGa[ushort_val] != null && plRecRookieGameFGa[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecRookieGame3Pa[ushort_val] != null && plRecRookieGame3Pa[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecRookieGameFTa[ushort_val] != null && plRecRookieGameFTa[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                // The plRecCareerSeason tables, both the PG and the Total kinds, continue with the
                // same weight and the same test.
                if (plRecCareerSeasonPGPoints[ushort_val] != null && plRecCareerSeasonPGPoints[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecCareerSeasonPGOffRebs[ushort_val] != null && plRecCareerSeasonPGOffRebs[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecCareerSeasonPGDefRebs[ushort_val] != null && plRecCareerSeasonPGDefRebs[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecCareerSeasonPGRebounds[ushort_val] != null && plRecCareerSeasonPGRebounds[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecCareerSeasonPGAssists[ushort_val] != null && plRecCareerSeasonPGAssists[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecCareerSeasonPGSteals[ushort_val] != null && plRecCareerSeasonPGSteals[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecCareerSeasonPGBlocks[ushort_val] != null && plRecCareerSeasonPGBlocks[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecCareerSeasonPGTurnovs[ushort_val] != null && plRecCareerSeasonPGTurnovs[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecCareerSeasonPGFGperc[ushort_val] != null && plRecCareerSeasonPGFGperc[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecCareerSeasonPG3Pperc[ushort_val] != null && plRecCareerSeasonPG3Pperc[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecCareerSeasonPGFTperc[ushort_val] != null && plRecCareerSeasonPGFTperc[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecCareerSeasonTotalPoints[ushort_val] != null && plRecCareerSeasonTotalPoints[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecCareerSeasonTotalOffRebs[ushort_val] != null && plRecCareerSeasonTotalOffRebs[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecCareerSeasonTotalDefRebs[ushort_val] != null && plRecCareerSeasonTotalDefRebs[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecCareerSeasonTotalRebounds[ushort_val] != null && plRecCareerSeasonTotalRebounds[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecCareerSeasonTotalAssists[ushort_val] != null && plRecCareerSeasonTotalAssists[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecCareerSeasonTotalSteals[ushort_val] != null && plRecCareerSeasonTotalSteals[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecCareerSeasonTotalBlocks[ushort_val] != null && plRecCareerSeasonTotalBlocks[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecCareerSeasonTotalTurnovs[ushort_val] != null && plRecCareerSeasonTotalTurnovs[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecCareerSeasonTotalFGm[ushort_val] != null && plRecCareerSeasonTotalFGm[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecCareerSeasonTotal3Pm[ushort_val] != null && plRecCareerSeasonTotal3Pm[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecCareerSeasonTotalFTm[ushort_val] != null && plRecCareerSeasonTotalFTm[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecCareerSeasonTotalDD[ushort_val] != null && plRecCareerSeasonTotalDD[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecCareerSeasonTotalTD[ushort_val] != null && plRecCareerSeasonTotalTD[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecCareerSeasonTotalQD[ushort_val] != null && plRecCareerSeasonTotalQD[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecCareerSeasonTotalAll1[ushort_val] != null && plRecCareerSeasonTotalAll1[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecCareerSeasonTotalAll2[ushort_val] != null && plRecCareerSeasonTotalAll2[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecCareerSeasonTotalAll3[ushort_val] != null && plRecCareerSeasonTotalAll3[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecCareerSeasonTotalDef1[ushort_val] != null && plRecCareerSeasonTotalDef1[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecCareerSeasonTotalDef2[ushort_val] != null && plRecCareerSeasonTotalDef2[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecCareerSeasonTotalSkillsCh[ushort_val] != null && plRecCareerSeasonTotalSkillsCh[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecCareerSeasonTotal3PSOCh[ushort_val] != null && plRecCareerSeasonTotal3PSOCh[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecCareerSeasonTotalSDCCh[ushort_val] != null && plRecCareerSeasonTotalSDCCh[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecCareerSeasonTotalASGpart[ushort_val] != null && plRecCareerSeasonTotalASGpart[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecCareerSeasonTotalASGmvp[ushort_val] != null && plRecCareerSeasonTotalASGmvp[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecCareerSeasonTotalSmvp[ushort_val] != null && plRecCareerSeasonTotalSmvp[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecCareerSeasonTotalSixth[ushort_val] != null && plRecCareerSeasonTotalSixth[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecCareerSeasonTotalBDP[ushort_val] != null && plRecCareerSeasonTotalBDP[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecCareerSeasonTotalGames[ushort_val] != null && plRecCareerSeasonTotalGames[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecCareerSeasonTotalPotG[ushort_val] != null && plRecCareerSeasonTotalPotG[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecCareerSeasonTotalPotW[ushort_val] != null && plRecCareerSeasonTotalPotW[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecCareerSeasonTotalPotM[ushort_val] != null && plRecCareerSeasonTotalPotM[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                // The plRecCareerPlayOff PG and Total tables are the last ones checked at each
                // slot.
                if (plRecCareerPlayOffPGPoints[ushort_val] != null && plRecCareerPlayOffPGPoints[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecCareerPlayOffPGOffRebs[ushort_val] != null && plRecCareerPlayOffPGOffRebs[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecCareerPlayOffPGDefRebs[ushort_val] != null && plRecCareerPlayOffPGDefRebs[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecCareerPlayOffPGRebounds[ushort_val] != null && plRecCareerPlayOffPGRebounds[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecCareerPlayOffPGAssists[ushort_val] != null && plRecCareerPlayOffPGAssists[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecCareerPlayOffPGSteals[ushort_val] != null && plRecCareerPlayOffPGSteals[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecCareerPlayOffPGBlocks[ushort_val] != null && plRecCareerPlayOffPGBlocks[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecCareerPlayOffPGTurnovs[ushort_val] != null && plRecCareerPlayOffPGTurnovs[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecCareerPlayOffPGFGperc[ushort_val] != null && plRecCareerPlayOffPGFGperc[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecCareerPlayOffPG3Pperc[ushort_val] != null && plRecCareerPlayOffPG3Pperc[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecCareerPlayOffPGFTperc[ushort_val] != null && plRecCareerPlayOffPGFTperc[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecCareerPlayOffTotalPoints[ushort_val] != null && plRecCareerPlayOffTotalPoints[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecCareerPlayOffTotalOffRebs[ushort_val] != null && plRecCareerPlayOffTotalOffRebs[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecCareerPlayOffTotalDefRebs[ushort_val] != null && plRecCareerPlayOffTotalDefRebs[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecCareerPlayOffTotalRebounds[ushort_val] != null && plRecCareerPlayOffTotalRebounds[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecCareerPlayOffTotalAssists[ushort_val] != null && plRecCareerPlayOffTotalAssists[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecCareerPlayOffTotalSteals[ushort_val] != null && plRecCareerPlayOffTotalSteals[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecCareerPlayOffTotalBlocks[ushort_val] != null && plRecCareerPlayOffTotalBlocks[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecCareerPlayOffTotalTurnovs[ushort_val] != null && plRecCareerPlayOffTotalTurnovs[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecCareerPlayOffTotalFGm[ushort_val] != null && plRecCareerPlayOffTotalFGm[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecCareerPlayOffTotal3Pm[ushort_val] != null && plRecCareerPlayOffTotal3Pm[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecCareerPlayOffTotalFTm[ushort_val] != null && plRecCareerPlayOffTotalFTm[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecCareerPlayOffTotalDD[ushort_val] != null && plRecCareerPlayOffTotalDD[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecCareerPlayOffTotalTD[ushort_val] != null && plRecCareerPlayOffTotalTD[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecCareerPlayOffTotalQD[ushort_val] != null && plRecCareerPlayOffTotalQD[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecCareerPlayOffTotalFmvp[ushort_val] != null && plRecCareerPlayOffTotalFmvp[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecCareerPlayOffTotalChamp[ushort_val] != null && plRecCareerPlayOffTotalChamp[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecCareerPlayOffTotalGames[ushort_val] != null && plRecCareerPlayOffTotalGames[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                if (plRecCareerPlayOffTotalPotG[ushort_val] != null && plRecCareerPlayOffTotalPotG[ushort_val].unic == pl.ID)
                    fs.total_rec += (short)(20 - ushort_val);
                // Since ushort_val goes up to 19, every table read above needs at least 20 slots,
                // or indexing it throws.
                ushort_val++;
            }
            // Unlike total_rec, this is a plain assignment, so it replaces any earlier value in
            // fs.total_award.
            fs.total_award = pl.CalcAllAwards();
            // Each career figure is the season sum plus the playoff sum for the same stat. For
            // example, 12000 season points and 1500 playoff points give a total_score of 13500.
            // These are assignments, so calling again for the same player gives the same values.
            fs.total_score = pl.points_season_career() + pl.points_playoff_career();
            fs.total_reb = pl.rebounds_season_career() + pl.rebounds_playoff_career();
            fs.total_ass = pl.assist_season_career() + pl.assist_playoff_career();
            fs.total_steal = pl.steals_season_career() + pl.steals_playoff_career();
            fs.total_block = pl.block_season_career() + pl.block_playoff_career();
            #endregion

            // Holds the best total seen so far in the current ranking scan. Each round sets it
            // again to its starting value.
            int st_max = 0;
            // Only indices 0 through Length minus 3 of hallFame take part in ranking. With 12
            // entries, i_max is 10, so slots 0 to 9 are ranked, and slots 10 and 11 never have
            // their flags or ranks touched. famesStats is read with the same index i, so it must
            // line up slot for slot with hallFame and have at least i_max entries.
            int i_max = hallFame.Length - 1 - 1;
            // Holds the pick of the latest round. It is not cleared between rounds, so a round in
            // which no slot beats st_max leaves it on the previous pick, and that pick is marked
            // unavailable again.
            CPlayer usr_max = null;
            // Every ranked slot must start out available. The passes below use the flag to skip
            // slots that already have a rank in the current category.
            for (int i = 0; i < i_max; i++)
            {
                hallFame[i].avaliable = true;
            }
            #region po ochkam
            // Ranks slots by points with repeated selection. Round i1 scans the available slots
            // for the largest total_score and then retires that slot, so its score field ends as
            // i1 + 1. The pass runs i_max rounds, one for each ranked slot.
            for (int i1 = 0; i1 < i_max; i1++)
            {
                // Starting at 0 with the strict comparison below means a slot whose total_score is
                // 0 never qualifies. Its score field keeps whatever it held before the call.
                st_max = 0;
                for (int i = 0; i < i_max; i++)
                {
                    // On equal totals the lower index is seen first, and a later equal value does
                    // not pass the strict greater-than. So the lower index gets the earlier rank.
                    if (hallFame[i].avaliable && famesStats[i].total_score > st_max)
                    {
                        usr_max = hallFame[i];
                        // The rank is written to each slot that becomes the running maximum, not
                        // only to the round's final winner. Take totals 5, 9, 7 at slots 0, 1, 2.
                        // Round 1 writes 1 to slots 0 and 1 and retires slot 1. Round 2 writes 2
                        // to slots 0 and 2 and retires slot 2. Round 3 writes 3 to slot 0. The
                        // final ranks are 3, 1, 2, because each provisional value is overwritten
                        // when that slot is itself picked.
                        famesStats[i].score = (short)(i1 + 1);
                        st_max = famesStats[i].total_score;
                    }
                }
                // Retiring the pick only after the inner scan finishes is what lets the next round
                // find the next-largest total. If this were moved inside the scan, a provisional
                // maximum would be retired before a larger total was reached.
                usr_max.avaliable = false;
            }
            // Sets the flags back to true so the rebound pass can consider every slot again.
            // Without this, slots retired by the points pass would be skipped and keep stale
            // rebound ranks.
            for (int i = 0; i < i_max; i++)
            {
                hallFame[i].avaliable = true;
            }
            #endregion
            #region po podboram
            // Ranks slots by rebounds with the same selection scheme, writing into
            // famesStats[i].rebound. As with points, a slot with a total of 0 is never written.
            for (int i1 = 0; i1 < i_max; i1++)
            {
                st_max = 0;
                for (int i = 0; i < i_max; i++)
                {
                    // Compares total_reb, which comes from the career rebound sums, for slots
                    // whose totals were filled earlier.
                    if (hallFame[i].avaliable && famesStats[i].total_reb > st_max)
                    {
                        usr_max = hallFame[i];
                        famesStats[i].rebound = (short)(i1 + 1);
                        st_max = famesStats[i].total_reb;
                    }
                }
                usr_max.avaliable = false;
            }
            // Restores availability before the assist pass, for the same reason as after the
            // points pass.
            for (int i = 0; i < i_max; i++)
            {
                hallFame[i].avaliable = true;
            }
            #endregion
            #region po peredacham
            // Ranks slots by assists in the same way, writing into famesStats[i].assist. It starts
            // again at a threshold of 0.
            for (int i1 = 0; i1 < i_max; i1++)
            {
                st_max = 0;
                for (int i = 0; i < i_max; i++)
                {
                    if (hallFame[i].avaliable && famesStats[i].total_ass > st_max)
                    {
                        usr_max = hallFame[i];
                        famesStats[i].assist = (short)(i1 + 1);
                        st_max = famesStats[i].total_ass;
                    }
                }
                usr_max.avaliable = false;
            }
            // Restores the flags before the steal pass.
            for (int i = 0; i < i_max; i++)
            {
                hallFame[i].avaliable = true;
            }
            #endregion
            #region po perehvatam
            // Ranks slots by steals in the same way, writing into famesStats[i].steal.
            for (int i1 = 0; i1 < i_max; i1++)
            {
                st_max = 0;
                for (int i = 0; i < i_max; i++)
                {
                    if (hallFame[i].avaliable && famesStats[i].total_steal > st_max)
                    {
                        usr_max = hallFame[i];
                        famesStats[i].steal = (short)(i1 + 1);
                        st_max = famesStats[i].total_steal;
                    }
                }
                usr_max.avaliable = false;
            }
            // Restores the flags before the block pass.
            for (int i = 0; i < i_max; i++)
            {
                hallFame[i].avaliable = true;
            }
            #endregion
            #region po blokam
            // Ranks slots by blocks in the same way, writing into famesStats[i].block.
            for (int i1 = 0; i1 < i_max; i1++)
            {
                st_max = 0;
                for (int i = 0; i < i_max; i++)
                {
                    if (hallFame[i].avaliable && famesStats[i].total_block > st_max)
                    {
                        usr_max = hallFame[i];
                        famesStats[i].block = (short)(i1 + 1);
                        st_max = famesStats[i].total_block;
                    }
                }
                usr_max.avaliable = false;
            }
            // Restores the flags before the record pass.
            for (int i = 0; i < i_max; i++)
            {
                hallFame[i].avaliable = true;
            }
            #endregion
            #region po recordam
            // Ranks slots by total_rec, the weighted record count built for each player by the
            // loop at the top of this method.
            for (int i1 = 0; i1 < i_max; i1++)
            {
                // A start of -1 instead of 0 lets slots with total_rec 0 qualify too. So every
                // ranked slot gets a fresh record rank on each call, and slots with no records
                // fill the last places in index order.
                st_max = -1;
                for (int i = 0; i < i_max; i++)
                {
                    if (hallFame[i].avaliable && famesStats[i].total_rec > st_max)
                    {
                        usr_max = hallFame[i];
                        famesStats[i].record = (short)(i1 + 1);
                        st_max = famesStats[i].total_rec;
                    }
                }
                usr_max.avaliable = false;
            }
            // Restores the flags before the award pass.
            for (int i = 0; i < i_max; i++)
            {
                hallFame[i].avaliable = true;
            }
            #endregion
            #region po awardam
            // Ranks slots by total_award, the value from CalcAllAwards. It also starts at -1, so
            // slots with 0 are still ranked.
            for (int i1 = 0; i1 < i_max; i1++)
            {
                // Same -1 start as the record pass. A slot whose award total is 0 still receives a
                // rank.
                st_max = -1;
                for (int i = 0; i < i_max; i++)
                {
                    if (hallFame[i].avaliable && famesStats[i].total_award > st_max)
                    {
                        usr_max = hallFame[i];
                        famesStats[i].award = (short)(i1 + 1);
                        st_max = famesStats[i].total_award;
                    }
                }
                usr_max.avaliable = false;
            }
            #endregion
            // This loop both restores the flags after the award pass and builds total_ov. It must
            // run after all seven category passes and before the overall pass, which reads
            // total_ov.
            for (int i = 0; i < i_max; i++)
            {
                hallFame[i].avaliable = true;
                // total_ov is the sum of the seven rank numbers, so a lower sum means a better
                // overall standing. For example, ranks 1, 2, 3, 1, 4, 2, 1 give 14. A rank field
                // that was not written on this call still adds its earlier value.
                famesStats[i].total_ov = famesStats[i].award + famesStats[i].record
                    + famesStats[i].score + famesStats[i].rebound + famesStats[i].assist
                    + famesStats[i].steal + famesStats[i].block;
            }
            #region po сумме
            // The overall pass reverses the comparison. Each round picks the smallest total_ov, so
            // the slot with the lowest rank sum gets overall 1.
            for (int i1 = 0; i1 < i_max; i1++)
            {
                // This start value is larger than any sum of seven short ranks, so in each round
                // the first available slot always qualifies.
                st_max = 1000000000;
                for (int i = 0; i < i_max; i++)
                {
                    // Strict less-than keeps the lower index ahead when two slots have the same
                    // rank sum.
                    if (hallFame[i].avaliable && famesStats[i].total_ov < st_max)
                    {
                        usr_max = hallFame[i];
                        // As in the other passes, provisional ranks are written to each running
                        // minimum and overwritten when that slot is picked in a later round.
                        famesStats[i].overall = (short)(i1 + 1);
                        st_max = famesStats[i].total_ov;
                    }
                }
                // No reset follows this pass, so slots retired here are still marked unavailable
                // when the method returns. The next call sets them back to true before its first
                // ranking pass.
                usr_max.avaliable = false;
            }
            #endregion

            #region Лучшая команда
            // AllTeams holds the team of each consecutive run of the player's stat rows, and
            // calc_stats holds that run's total at the same index. Index team_cnt + 1 is written
            // as an end marker, so at most 26 runs fit in the 27 slots.
            string[] AllTeams = new string[27];
            int[] calc_stats = new int[27];
            // Seeding slot 0 with the first row's team means the first row never starts a new run.
            // This read needs pl.player_stats[0] to be non-null.
            AllTeams[0] = pl.player_stats[0].team;
            calc_stats[0] = 0;
            int team_cnt = 0;
            // Walks the stat rows until the first null. player_stats therefore needs a null after
            // its last used row; otherwise the walk runs off the end of the array and throws.
            for (int i = 0; pl.player_stats[i] != null; i++)
            {
                // A new run starts only when the team differs from the current run's team. A team
                // that comes back after another team gets a second, separate entry instead of
                // being merged. For example, rows for A, A, B, A give runs A, B, A, each with its
                // own sum.
                if (AllTeams[team_cnt] != pl.player_stats[i].team)
                {
                    team_cnt++;
                    AllTeams[team_cnt] = pl.player_stats[i].team;
                    calc_stats[team_cnt] = 0;
                    // Marks the end of the list for the search below. With a single run, slot 1 is
                    // already null from array creation.
                    AllTeams[team_cnt + 1] = null;
                }
                // Each row adds its playoff total plus its season total to the current run's sum.
                calc_stats[team_cnt] += (pl.player_stats[i].PlayOff_total() + pl.player_stats[i].Season_total());
            }
            // Starts at 0 with a strict comparison, so only a run with a positive sum can be
            // chosen. Among tied runs, the first one wins.
            st_max = 0;
            // Starts the chosen index at i_max. It stays there only when no run has a positive
            // sum.
            int t_max = i_max;
            // Stops at the null marker written above, so only filled runs are compared.
            for (int i = 0; AllTeams[i] != null; i++)
            {
                if (calc_stats[i] > st_max)
                {
                    t_max = i;
                    st_max = calc_stats[i];
                }
            }
            // Turns the chosen team name into a full name by scanning the first kolvo_teams
            // entries of NBATeams. The first entry whose name matches is used.
            for (int i = 0; i < kolvo_teams; i++)
            {
                // If no entry matches, fs.bestTeam keeps whatever value it had before the call.
                if (NBATeams[i].name == AllTeams[t_max])
                {
                    fs.bestTeam = NBATeams[i].fullName();
                    break;
                }
            }
            // Drops the local references to the two work arrays before the method ends.
            AllTeams = null;
            calc_stats = null;
            #endregion
        }
    }
}
