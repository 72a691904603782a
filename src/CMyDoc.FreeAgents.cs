/*
 * Moves players and staff between teams, the free-agent and free-staff pools and the hall of fame,
 * adjusts transfer-list standing, picks a team's main ball handler and builds the season schedule.
 * The two free pools, freeAgents and freePerconal, are arrays filled from the front and ended by a
 * null, with x_freeAgents and x_freePerconal used as their lengths. Each insert counts the
 * entries, grows or shrinks the array by one, then fills the first null, so at least one null slot
 * always remains after an insert. A retiring player goes through add_to_HF, which may turn him
 * into a staff member via add_to_FPerc and then either drops him or adds him to hallFame, with a
 * famesStats entry at the same index. GenerateShedule reads the current season's all-star and
 * rookies games from awards, fixes each team's home opponents, then spreads those matches over
 * match_days, which Proverit_den and IsItHome later read.
 */
#region Исходные данные

using System;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;


#endregion


namespace TBM2010
{
    //-------------------
    /// <summary>
    /// Создает для текущей игры информацию по движку.
    /// </summary>
    public partial class CMyDoc : IDisposable
    {
        #region Public-Методы

        /// <summary>
        /// Releases roster player play of team team into the free-agent pool. The player is put
        /// into freeAgents first, then taken off the roster, and then his contract, role and team
        /// ties are reset. The value 50 in myTeam and bestPr_team is the no-team value, the same
        /// one add_to_FPerc checks before indexing NBATeams.
        /// </summary>
        public void add_to_FA(int team, int play)
        {
            CPlayer pl;
            int z = 0;
            int a, aa;
            int p = 0;
            // Counts the entries before the first null. The loop relies on the array holding a
            // null, which the resizing below keeps true.
            while (freeAgents[p] != null)
            {
                z++;
                p++;
            }
            // A full array with one spare slot, for example x_freeAgents 10 and z 9, is rebuilt
            // with length 11. After the insert one null is still left.
            if (z + 1 == x_freeAgents)
            {
                CPlayer[] s = new CPlayer[z];

                for (aa = 0; aa < z; aa++)
                {
                    s[aa] = freeAgents[aa];
                }
                x_freeAgents++;

                freeAgents = new CPlayer[x_freeAgents];

                for (a = 0; a < z; a++)
                {
                    freeAgents[a] = s[a];
                }
            }
            else if (z + 2 < x_freeAgents)
            {
                // With three or more free slots the array is shrunk by one slot per call, so it
                // trims down gradually over several calls, never all at once. The z live entries
                // are copied in order.
                CPlayer[] s = new CPlayer[z];

                for (aa = 0; aa < z; aa++)
                {
                    s[aa] = freeAgents[aa];
                }
                x_freeAgents--;

                freeAgents = new CPlayer[x_freeAgents];

                for (a = 0; a < z; a++)
                {
                    freeAgents[a] = s[a];
                }
            }
            // After the resize the first null is at index z, so the new agent is appended after
            // the existing ones.
            aa = 0;
            while (freeAgents[aa] != null)
            {
                aa++;
            }
            freeAgents[aa] = NBATeams[team].roster[play];


            

            // The reference is taken before remove_pl is called on that index, so the resets below
            // act on this player whatever remove_pl does to the roster slot.
            pl = NBATeams[team].roster[play];

            NBATeams[team].remove_pl(play);


            pl.myTeam = 50;
            pl.bestPr_team = 50;
            pl.team_love = 0;
            pl.wage = 0;
            pl.years = 0;
            pl.percent = 0;
            pl.role_in_team = 4;
            pl.sixth = false;
            pl.compare_ID = 0;
            // A player in training frees his trainer for other work and drops his training
            // progress. Players with no trainer skip this.
            if (pl.trener != null)
            {
                pl.trener.tr_avaliable = true;
                pl.training_days = 0;
                pl.trener = null;
                pl.trener_ID = 0;
            }
            pl.transfer_list = false;

            fa_update = 3;
        }




        /// <summary>
        /// Retires a player who is no longer on a roster. He may first be turned into a staff
        /// member and added to the free-staff pool. He is then either disposed of or added to the
        /// hall of fame, the slam-dunk judges list and the legends.
        /// </summary>
        public void add_to_HF(CPlayer pl)
        {
            CPersonal perc = new CPersonal();


            // The roles are tried in order, and each test draws its own new random number. A
            // player with offOvr 85 therefore becomes an offensive trainer with chance 1 in 5. If
            // that roll fails he can still qualify for a later role. At most one role is assigned.
            if (pl.offOvr() > 79 && rand.Next(5) == 0)
            {
                perc.name = pl.name;
                perc.surname = pl.surname;
                perc.age = pl.age;
                perc.off_tren = true;
                perc.greed = pl.greed;
                perc.inside = pl.inside;
                perc.fg = pl.fg;
                perc.n3pts = pl.n3pts;
                perc.ft = pl.ft;
                perc.dunk = pl.dunk;
                perc.offReb = pl.offReb;
            }
            else if (pl.defOvr() > 79 && rand.Next(5) == 1)
            {
                perc.name = pl.name;
                perc.surname = pl.surname;
                perc.age = pl.age;
                perc.def_tren = true;
                perc.greed = pl.greed;
                perc.defReb = pl.defReb;
                perc.posit = pl.posit;
                perc.block = pl.block;
                perc.steal = pl.steal;
                perc.defAw = pl.defAw;
            }
            else if (pl.tecOvr() > 79 && rand.Next(5) == 2)
            {
                perc.name = pl.name;
                perc.surname = pl.surname;
                perc.age = pl.age;
                perc.tec_tren = true;
                perc.greed = pl.greed;
                perc.drib = pl.drib;
                perc.pass = pl.pass;
                perc.passCre = pl.passCre;
                perc.dunkCre = pl.dunkCre;
                perc.avoid = pl.avoid;
            }
            else if (pl.phiOvr() > 79 && rand.Next(5) == 3)
            {
                perc.name = pl.name;
                perc.surname = pl.surname;
                perc.age = pl.age;
                perc.fit_tren = true;
                perc.greed = pl.greed;
                perc.speed = pl.speed;
                perc.jump = pl.jump;
                perc.agil = pl.agil;
                perc.hard = pl.hard;
                perc.fat = pl.fat;
            }
            else if (pl.menOvr() > 89 && rand.Next(5) == 4)
            {
                perc.name = pl.name;
                perc.surname = pl.surname;
                perc.age = pl.age;
                perc.psyholog = true;
                perc.greed = pl.greed;
                perc.aggr = pl.aggr;
                perc.lead = pl.lead;
            }
            else if (pl.Overall() > 79 && rand.Next(10) == 1)
            {
                perc.name = pl.name;
                perc.surname = pl.surname;
                perc.age = pl.age;
                perc.headCoach = true;
                perc.greed = pl.greed;
                // The coaching rating is the mean of the five sub-ratings plus 10. For example,
                // sub-ratings 80, 70, 75, 85 and 90 give 400 / 5 + 10 = 90.
                perc.tran = (pl.menOvr() + pl.phiOvr() + pl.offOvr() + pl.defOvr() + pl.tecOvr()) / 5 + 10;
                // Motivation is menOvr minus 0 to 18.
                perc.motiv = pl.menOvr() - rand.Next(19);
            }
            else if (pl.Overall() > 79 && rand.Next(10) == 0)
            {
                perc.name = pl.name;
                perc.surname = pl.surname;
                perc.age = pl.age;
                perc.manager = true;
                perc.greed = pl.greed;
                // Trade skill is age plus 0 to 40, and contract skill is 40 to 80.
                perc.obmen = pl.age + rand.Next(41);
                perc.contr = rand.Next(41) + 40;
            }
            else if (pl.Overall() > 59 && rand.Next(pl.age) == 10)
            {
                perc.name = pl.name;
                perc.surname = pl.surname;
                perc.age = pl.age;
                perc.scout = true;
                perc.greed = pl.greed;
                // ratings falls in 20 to menOvr - 1 and potenc in age / 2 to menOvr - 1; age 36
                // and menOvr 70 give 20 to 69 and 18 to 69. A low menOvr (it falls with age)
                // gives the bottom of the range.
                perc.ratings = rand.Next(Math.Max(1, pl.menOvr() - 20)) + 20;
                perc.potenc = pl.age / 2 + rand.Next(Math.Max(1, pl.menOvr() - pl.age / 2));
            }

            // The name is only set inside a role branch, so a non-null name shows that one
            // matched. Otherwise the unused staff object is disposed.
            if (perc.name != null)
            {
                add_to_FPerc(perc);
            }
            else perc.Dispose();

            int stat;

            // The career points needed for the hall grow by 2500 per season of the saved game and
            // are capped at 30000 from the twelfth season on. For example, year - first = 3 gives
            // 4 * 2500 = 10000.
            if (year - first + 1 >= 12) stat = 30000;

            else stat = (year - first + 1) * 2500;



            // A player below the threshold, or one already marked legend, is disposed of and gets
            // no hall, dunk-judge or legends entry.
            if (pl.Career_season_total() + pl.Career_playoff_total() < stat || pl.legend == true)
            {
                pl.Dispose();
                pl = null;
            }
            else
            {
                // The new array is one longer than the old one. Only the run of entries before the
                // first null is copied, so the search that follows always finds a free slot.
                CPlayer[] ssz = new CPlayer[hallFame.Length + 1];
                int i = 0;
                while (hallFame[i] != null)
                {
                    ssz[i] = hallFame[i];
                    i++;
                }
                hallFame = null;
                hallFame = ssz;
                int y = 0;
                while (hallFame[y] != null)
                {
                    y++;
                }
                hallFame[y] = pl;

                // Array.Resize keeps the existing stats. The new entry goes at index y, the same
                // index the player got in hallFame, which keeps the two arrays matched by index.
                Array.Resize(ref famesStats, famesStats.Length + 1);


                famesStats[y] = new FamesStats();
                ReCalcStatsFames(pl, famesStats[y]);



                bool Dunk = false;
                // A max_dunk above 79 qualifies directly. Otherwise the award history is searched
                // for a slam-dunk contest entry.
                if (pl.max_dunk > 79) Dunk = true;

                // The search starts 25 seasons back, or at season 0 in younger games, and stops at
                // the first season without awards or without a first slam-dunk entry.
                int ffy = year - first - 25;
                if (ffy<0) ffy=0;
                for (int ff = ffy; awards[ff] != null && awards[ff].slamDunk[0] != null; ff++)
                {
                    if (!Dunk)
                    {
                        for (int i2 = 0; i2 < 4; i2++)
                        {
                            // Each of the four slam-dunk entries of a season is matched by
                            // substring, so the full name only has to appear somewhere in the
                            // stored text.
                            if (awards[ff].slamDunk[i2].Contains(pl.fullName()))
                            {
                                Dunk = true;
                                break;
                            }
                        }
                    }
                    else
                    {
                        break;
                    }
                }

                if (Dunk)
                {
                    // judgesSlamDunkAll is used as a ring of 15 names. Index 14 is written, the
                    // index becomes 15 and wraps to 0, so the 16th name overwrites the oldest one.
                    judgesSlamDunkAll[index_JudgesSlamDunkAll] = pl.fullName();
                    index_JudgesSlamDunkAll++;
                    if (index_JudgesSlamDunkAll == 15)
                        index_JudgesSlamDunkAll = 0;
                }


                AddToLegends(pl);
            }
        }

        /// <summary>
        /// Retires the player still sitting at roster slot play of team team, using the same role,
        /// hall and dunk rules as the CPlayer overload. In either outcome the roster slot ends up
        /// null, and remove_pl is never called.
        /// </summary>
        public void add_to_HF(int team, int play)
        {
            CPlayer pl;
            CPersonal perc = new CPersonal();

            pl = NBATeams[team].roster[play];

            if (pl.offOvr() > 79 && rand.Next(5) == 0)
            {
                perc.name = pl.name;
                perc.surname = pl.surname;
                perc.age = pl.age;
                perc.off_tren = true;
                perc.greed = pl.greed;
                perc.inside = pl.inside;
                perc.fg = pl.fg;
                perc.n3pts = pl.n3pts;
                perc.ft = pl.ft;
                perc.dunk = pl.dunk;
                perc.offReb = pl.offReb;
            }
            else if (pl.defOvr() > 79 && rand.Next(5) == 1)
            {
                perc.name = pl.name;
                perc.surname = pl.surname;
                perc.age = pl.age;
                perc.def_tren = true;
                perc.greed = pl.greed;
                perc.defReb = pl.defReb;
                perc.posit = pl.posit;
                perc.block = pl.block;
                perc.steal = pl.steal;
                perc.defAw = pl.defAw;
            }
            else if (pl.tecOvr() > 79 && rand.Next(5) == 2)
            {
                perc.name = pl.name;
                perc.surname = pl.surname;
                perc.age = pl.age;
                perc.tec_tren = true;
                perc.greed = pl.greed;
                perc.drib = pl.drib;
                perc.pass = pl.pass;
                perc.passCre = pl.passCre;
                perc.dunkCre = pl.dunkCre;
                perc.avoid = pl.avoid;
            }
            else if (pl.phiOvr() > 79 && rand.Next(5) == 3)
            {
                perc.name = pl.name;
                perc.surname = pl.surname;
                perc.age = pl.age;
                perc.fit_tren = true;
                perc.greed = pl.greed;
                perc.speed = pl.speed;
                perc.jump = pl.jump;
                perc.agil = pl.agil;
                perc.hard = pl.hard;
                perc.fat = pl.fat;
            }
            else if (pl.menOvr() > 89 && rand.Next(5) == 4)
            {
                perc.name = pl.name;
                perc.surname = pl.surname;
                perc.age = pl.age;
                perc.psyholog = true;
                perc.greed = pl.greed;
                perc.aggr = pl.aggr;
                perc.lead = pl.lead;
            }
            else if (pl.Overall() > 79 && rand.Next(10) == 1)
            {
                perc.name = pl.name;
                perc.surname = pl.surname;
                perc.age = pl.age;
                perc.headCoach = true;
                perc.greed = pl.greed;
                perc.tran = (pl.menOvr() + pl.phiOvr() + pl.offOvr() + pl.defOvr() + pl.tecOvr()) / 5 + 10;
                perc.motiv = pl.menOvr() - rand.Next(19);
            }
            else if (pl.Overall() > 79 && rand.Next(10) == 0)
            {
                perc.name = pl.name;
                perc.surname = pl.surname;
                perc.age = pl.age;
                perc.manager = true;
                perc.greed = pl.greed;
                perc.obmen = pl.age + rand.Next(41);
                perc.contr = rand.Next(41) + 40;
            }
            else if (pl.Overall() > 59 && rand.Next(pl.age) == 10)
            {
                perc.name = pl.name;
                perc.surname = pl.surname;
                perc.age = pl.age;
                perc.scout = true;
                perc.greed = pl.greed;
                // Same scout rating and potential ranges as in the CPlayer overload.
                perc.ratings = rand.Next(Math.Max(1, pl.menOvr() - 20)) + 20;
                perc.potenc = pl.age / 2 + rand.Next(Math.Max(1, pl.menOvr() - pl.age / 2));
            }

            if (perc.name != null)
            {
                add_to_FPerc(perc);
            }
            else perc.Dispose();

            int stat;
            // This overload does not add 1 to the season count. For example, year - first = 3
            // gives 3 * 2500 = 7500, and 0 gives a threshold of 0.
            if (year - first >= 12) stat = 30000;

            else stat = (year - first) * 2500;

            if (NBATeams[team].roster[play].Career_season_total() + NBATeams[team].roster[play].Career_playoff_total() < stat || NBATeams[team].roster[play].legend == true)
            {
                // A rejected player is disposed of in place, and his roster slot is cleared.
                NBATeams[team].roster[play].Dispose();
                NBATeams[team].roster[play] = null;
            }
            else
            {
                CPlayer[] ssz = new CPlayer[hallFame.Length + 1];
                int i = 0;
                while (hallFame[i] != null)
                {
                    ssz[i] = hallFame[i];
                    i++;
                }
                hallFame = null;
                hallFame = ssz;
                int y = 0;
                while (hallFame[y] != null)
                {
                    y++;
                }
                // The hall keeps the same player object that the roster slot held until it is
                // cleared at the end.
                hallFame[y] = NBATeams[team].roster[play];


                Array.Resize(ref famesStats, famesStats.Length + 1);


                famesStats[y] = new FamesStats();
                ReCalcStatsFames(hallFame[y], famesStats[y]);


                bool Dunk = false;
                if (NBATeams[team].roster[play].max_dunk > 79) Dunk = true;
                int ffy = year - first - 25;
                if (ffy<0) ffy=0;
                for (int ff = ffy; awards[ff] != null && awards[ff].slamDunk[0] != null; ff++)
                {
                    if (!Dunk)
                    {
                        for (int i2 = 0; i2 < 4; i2++)
                        {
                            if (awards[ff].slamDunk[i2].Contains(NBATeams[team].roster[play].fullName()))
                            {
                                Dunk = true;
                                break;
                            }
                        }
                    }
                    else
                    {
                        break;
                    }
                }

                if (Dunk)
                {
                    judgesSlamDunkAll[index_JudgesSlamDunkAll] = NBATeams[team].roster[play].fullName();
                    index_JudgesSlamDunkAll++;
                    if (index_JudgesSlamDunkAll == 15)
                        index_JudgesSlamDunkAll = 0;
                }


                AddToLegends(NBATeams[team].roster[play]);
                // The slot is cleared only after AddToLegends has received the player.
                NBATeams[team].roster[play] = null;
            }
        }


        /// <summary>
        /// Puts a staff member into the free-staff pool, unless he is the bot president of his
        /// team. A member holding both the manager and head-coach flags keeps only one, chosen at
        /// random. A trainer leaving a team is first unlinked from the player he was training.
        /// </summary>
        public void add_to_FPerc(CPersonal perc)
        {
            int p = 0;
            // myTeam 50 means the member has no team, and the short-circuit test keeps NBATeams
            // from being indexed with it.
            if (perc.myTeam == 50 || NBATeams[perc.myTeam].bot_president != perc)
            {
                // For a member with a team, this test fails only when he is both that team's
                // bot_manager and its bot_headCoach.
                if (perc.myTeam == 50 || NBATeams[perc.myTeam].bot_manager != perc || NBATeams[perc.myTeam].bot_headCoach != perc)
                {
                    // A local Random is used for this coin flip, not the shared rand. One flag is
                    // cleared, each with even odds.
                    if (perc.manager && perc.headCoach)
                    {
                        Random rr = new Random();
                        if (rr.Next(2) != 0)
                            perc.manager = false;
                        else
                            perc.headCoach = false;
                    }
                    // Only plain staff with a team reach this scan. It looks at all 15 roster
                    // slots and unlinks the first player found training with this member.
                    if (!perc.president && !perc.manager && !perc.headCoach && perc.myTeam != 50)
                    {
                        for (int ix = 0; ix < 15; ix++)
                        {
                            if (NBATeams[perc.myTeam].roster[ix] != null)
                                if (NBATeams[perc.myTeam].roster[ix].trener == perc)
                                {
                                    NBATeams[perc.myTeam].roster[ix].training_days = 0;
                                    NBATeams[perc.myTeam].roster[ix].trener = null;
                                    perc.tr_avaliable = true;
                                    NBATeams[perc.myTeam].roster[ix].trener_ID = 0;
                                    break;
                                }
                        }
                    }
                    // Counts the members before the first null. The array is then grown or shrunk
                    // by the same rules as the free-agent pool, which keeps at least one null slot
                    // after the insert.
                    while (freePerconal[p] != null)
                    {
                        p++;
                    }
                    if (p + 1 == x_freePerconal)
                    {
                        CPersonal[] lol = new CPersonal[p];
                        for (int f = 0; f < p; f++)
                        {
                            lol[f] = freePerconal[f];
                        }
                        x_freePerconal++;
                        freePerconal = new CPersonal[x_freePerconal];
                        for (int r = 0; r < p; r++)
                        {
                            freePerconal[r] = lol[r];
                        }
                    }
                    else if (p + 2 < x_freePerconal)
                    {
                        CPersonal[] lol = new CPersonal[p];
                        for (int f = 0; f < p; f++)
                        {
                            lol[f] = freePerconal[f];
                        }
                        x_freePerconal--;
                        freePerconal = new CPersonal[x_freePerconal];
                        for (int r = 0; r < p; r++)
                        {
                            freePerconal[r] = lol[r];
                        }
                    }
                    int uu = 0;
                    while (freePerconal[uu] != null)
                    {
                        uu++;
                    }
                    // The member is appended at the first null, which is index p after any resize.
                    freePerconal[uu] = perc;


                    fa_update = 3;
                    // The member is marked as teamless and available, and any best pending offer
                    // is cleared.
                    perc.bestPr_team = 50;
                    perc.bestPr_wage = 0;
                    perc.myTeam = 50;
                    perc.tr_avaliable = true;
                    perc.avaliable = true;
                }
            }

        }

        /// <summary>
        /// Puts a player on the transfer list and cuts his team_love by team_love / (Overall / 10).
        /// For example, team_love 60 and Overall 85 give 60 / 8 = 7, leaving 53. The result is kept
        /// at 0 or above.
        /// </summary>
        public void add_to_sold(CPlayer pla)
        {
            pla.team_love = pla.team_love - pla.team_love / (pla.Overall() / 10);
            if (pla.team_love < 0)
            {
                pla.team_love = 0;
            }
            pla.transfer_list = true;
        }




        /// <summary>
        /// Chooses who should handle the ball between pl and the other team's starter with the
        /// clearly best pass + speed + drib sum. A starter only counts when he beats the others by
        /// the margins below. If none does, null is returned.
        /// </summary>
        public CPlayer BestPlayM(CTeam team2, CPlayer pl)
        {
            CPlayer rec = null;
            int n,
                spe,
                s5;
            int s4 = team2.PF.pass + team2.PF.speed + team2.PF.drib;
            s5 = team2.SF.pass + team2.SF.speed + team2.SF.drib;
            spe = team2.SG.pass + team2.SG.speed + team2.SG.drib;
            n = team2.PG.pass + team2.PG.speed + team2.PG.drib;
            // The margins grow with the distance from point guard. The PG must beat SG by more
            // than 10, SF by more than 20 and PF by more than 30. The PF must only be strictly
            // highest. Ties that meet no test leave rec null.
            if (n > spe + 10 && n > s5 + 20 && n > s4 + 30)
            {
                rec = team2.PG;
            }
            else if (spe > n && spe > s5 + 20 && spe > s4 + 30)
            {
                rec = team2.SG;
            }
            else if (s5 > spe && s5 > n && s5 > s4 + 10)
            {
                rec = team2.SF;
            }
            else if (s4 > spe && s4 > s5 && s4 > n)
            {
                rec = team2.PF;
            }

            // pl is kept unless the chosen starter's sum beats his by at least 30. For example,
            // starter 200 and pl 180 give 200 < 210, so pl is returned. Starter 215 against pl 180
            // returns the starter.
            return rec != null && rec.pass + rec.drib + rec.speed < pl.speed + pl.drib + pl.pass + 30 ? pl : rec;
        }


        /// <summary>
        /// Returns the starter whose pass + speed + drib sum clearly stands above the other three,
        /// or null when no one does. The margins are far larger than in the two-argument overload.
        /// </summary>
        public CPlayer BestPlayM(CTeam team)
        {
            int SF3,
                SG3,
                PG3;
            int PF3 = team.PF.pass + team.PF.speed + team.PF.drib;
            SF3 = team.SF.pass + team.SF.speed + team.SF.drib;
            SG3 = team.SG.pass + team.SG.speed + team.SG.drib;
            PG3 = team.PG.pass + team.PG.speed + team.PG.drib;
            // For example, PG3 250, SG3 190, SF3 180 and PF3 170 meet all three PG margins: 250 >
            // 240, 250 > 240 and 250 > 240. The PG is returned.
            return (PG3 > SG3 + 50 && PG3 > SF3 + 60 && PG3 > PF3 + 70)
                       ? team.PG
                       : (SG3 > PG3 + 40 && SG3 > SF3 + 60 && SG3 > PF3 + 70)
                             ? team.SG
                             : (SF3 > SG3 + 50 && SF3 > PG3 + 40 && SF3 > PF3 + 70)
                                   ? team.SF
                                   : (PF3 > SG3 + 50 && PF3 > SF3 + 60 && PF3 > PG3 + 40)
                                         ? team.PF
                                         : null;
        }


        /// <summary>
        /// Takes a player off the transfer list and raises his team_love by a tenth, capped at 99.
        /// For example, 60 becomes 66, and 95 becomes 104, which is then cut to 99.
        /// </summary>
        public void remove_from_Sold(CPlayer pla)
        {
            pla.team_love = pla.team_love + pla.team_love / 10;
            if (pla.team_love > 99)
            {
                pla.team_love = 99;
            }
            pla.transfer_list = false;
        }


        /// <summary>
        /// Builds the season in two stages, and each stage restarts from scratch when its random
        /// search stalls. Stage one gives every team 41 home matches, one slot per entry of its
        /// shedule. Stage two places each of those matches on a day from 1 to 180 in match_days.
        /// </summary>
        public void GenerateShedule(ProgressBar p_bar)
        {
            cur_day = 1;

            // The all-star game is fixed on day 113 and the rookies game on day 111. Each takes
            // the first game slot of its day, before any league match is placed.
            match_days[113].today_games[0] = awards[year - first].all_star_game;
            match_days[111].today_games[0] = awards[year - first].rookies_game;
            match_days[113].today_games_ID[0] = (int)awards[year - first].all_star_game.ID;
            match_days[111].today_games_ID[0] = (int)awards[year - first].rookies_game.ID;
            // One of six city lists is picked with even odds, then one of the first 10 cities in
            // it.
            int random = rand.Next(6);
            if (random == 0)
                awards[year - first].city = cityesAtl[rand.Next(10)];
            if (random == 1)
                awards[year - first].city = cityesCentr[rand.Next(10)];
            if (random == 2)
                awards[year - first].city = cityesSE[rand.Next(10)];
            if (random == 3)
                awards[year - first].city = cityesSW[rand.Next(10)];
            if (random == 4)
                awards[year - first].city = cityesNW[rand.Next(10)];
            if (random == 5)
                awards[year - first].city = cityesPac[rand.Next(10)];
            // The draw that picked the city list also decides home and away between teams 42 and
            // 43. Lists 0 to 2 make 42 the home team, and lists 3 to 5 make 43 the home team.
            if (random < 3)
            {
                awards[year - first].all_star_game.away_team = 43;
                awards[year - first].all_star_game.home_team = 42;
            }
            else
            {
                awards[year - first].all_star_game.away_team = 42;
                awards[year - first].all_star_game.home_team = 43;
            }
            // Stage one is repeated until a pass fills every empty slot without hitting the
            // restart limit.
            while (true)
            {
                for (int m = 0; m < kolvo_teams; m++)
                {
                    for (int k = 0; k < kolvo_teams; k++)
                    {
                        // Reaching opponent index 41 fills every still-empty slot among the first
                        // 41 with a home game against team 41.
                        if (k == 41)
                        {
                            for (int j = 0; j < 41; j++)
                                if (NBATeams[m].team_stats[year - NBATeams[m].establish].shedule[j] == null)
                                {
                                    NBATeams[m].team_stats[year - NBATeams[m].establish].shedule[j] = new CMatch();
                                    NBATeams[m].team_stats[year - NBATeams[m].establish].shedule[j].away_team = 41;
                                    NBATeams[m].team_stats[year - NBATeams[m].establish].shedule[j].home_team = (byte)m;
                                }
                        }
                        else if (m == k)
                            continue;
                        else
                        {

                            // Every other team k gets one home game at slot k. Team m's own slot
                            // stays empty.
                            NBATeams[m].team_stats[year - NBATeams[m].establish].shedule[k] = new CMatch();
                            NBATeams[m].team_stats[year - NBATeams[m].establish].shedule[k].away_team = (byte)k;
                            NBATeams[m].team_stats[year - NBATeams[m].establish].shedule[k].home_team = (byte)m;
                        }


                    }
                    // free works out to 42 - kolvo_teams, the count of slots each team has left
                    // empty. It limits how often the team can be drawn as an extra opponent. For
                    // example, 30 teams give 84 - 60 - 12 = 12.
                    NBATeams[m].free = 84 - kolvo_teams * 2 - (42 - kolvo_teams);
                }
                bool restart = false;
                for (int i = 0; i < kolvo_teams; i++)
                {

                    for (int j = 0; j < 41; j++)
                    {
                        int co = 0;
                        // Each empty slot is filled by drawing opponents until one fits. co counts
                        // the draws and unlocks looser rules as it grows.
                        if (NBATeams[i].team_stats[year - NBATeams[i].establish].shedule[j] == null)
                        {
                            while (true)
                            {
                                co++;
                                // For the last team after 50 draws, with fewer than 41 teams, the
                                // match at slot kolvo_teams of a random team from 20 to 25 is
                                // shared. That team now hosts team i, and team i hosts that team's
                                // former opponent. No free count changes.
                                if (co > 50 && i == kolvo_teams - 1 && kolvo_teams < 41) //конец алгоритма при нечетном кол-ве команд...
                                {
                                    int ot = rand.Next(6) + 20;
                                    if (NBATeams[ot].team_stats[year - NBATeams[ot].establish].shedule[kolvo_teams].away_team != i)
                                    {
                                        NBATeams[i].team_stats[year - NBATeams[i].establish].shedule[j] = new CMatch();
                                        NBATeams[i].team_stats[year - NBATeams[i].establish].shedule[j].home_team = (byte)i;
                                        int oo = NBATeams[ot].team_stats[year - NBATeams[ot].establish].shedule[kolvo_teams].away_team;
                                        NBATeams[ot].team_stats[year - NBATeams[ot].establish].shedule[kolvo_teams].away_team = (byte)i;
                                        NBATeams[i].team_stats[year - NBATeams[i].establish].shedule[j].away_team = (byte)oo;
                                        break;
                                    }

                                }
                                // After 100 draws every team's schedule is wiped and stage one
                                // starts again.
                                if (co > 100)// дополнительные проверки в случае зацикливания...
                                {
                                    for (int ur = 0; ur < kolvo_teams; ur++)
                                        Array.Clear(NBATeams[ur].team_stats[year - NBATeams[ur].establish].shedule, 0, NBATeams[ur].team_stats[year - NBATeams[ur].establish].shedule.Length);
                                    restart = true;
                                    break;
                                }
                                int th;
                                // th holds the opponent in the neighbouring slot, the previous one
                                // or, for slot 0, the next one. This keeps the same opponent out
                                // of two adjacent slots.
                                if (j > 0)//нельзя играть два матчи с одной командой подряд...
                                    th = NBATeams[i].team_stats[year - NBATeams[i].establish].shedule[j - 1].away_team;
                                else
                                    th = NBATeams[i].team_stats[year - NBATeams[i].establish].shedule[j + 1].away_team;
                                int p = rand.Next(kolvo_teams);
                                Thread.Sleep(1);
                                // For teams past index 20 after 5 draws, the draw moves up to the
                                // first later team that still has free slots.
                                if (co > 5 && i > 20)//это предотвращает зацикливание генератора (в случае больших 20 команд)
                                {
                                    for (int ji = p; ji < kolvo_teams; ji++)
                                        if (ji != i && NBATeams[ji].free > 0)
                                        {
                                            p = ji;
                                            break;
                                        }

                                }
                                // After 5 draws th becomes 50, which no longer blocks any drawn
                                // team below 50, so the adjacent-opponent rule is dropped.
                                if (co > 5)
                                    th = 50;
                                // After 20 draws the lowest-indexed team with free slots left is
                                // taken, whatever was drawn.
                                if (co > 20)// дополнительные проверки...
                                {
                                    for (int ji = 0; ji < kolvo_teams; ji++)
                                        if (ji != i && NBATeams[ji].free > 0)
                                        {
                                            p = ji;
                                            break;
                                        }
                                }
                                // Accepting the match makes team i host p and uses up one of p's
                                // free slots.
                                if (th != p && p != i && NBATeams[p].free > 0)
                                {
                                    NBATeams[i].team_stats[year - NBATeams[i].establish].shedule[j] = new CMatch();
                                    NBATeams[i].team_stats[year - NBATeams[i].establish].shedule[j].away_team = (byte)p;
                                    NBATeams[i].team_stats[year - NBATeams[i].establish].shedule[j].home_team = (byte)i;
                                    NBATeams[p].free -= 1;
                                    break;
                                }
                            }
                        }
                        if (restart)
                            break;
                    }
                    if (restart)
                        break;
                    // The bar is set to 0 and then raised to 1 after each team, so it does not add
                    // up across teams.
                    p_bar.Value = 0;
                    p_bar.Value++;
                }
                if (!restart)
                    break;
            }
            // Stage two places every team's 41 home matches on days. Each match is placed only
            // while its home team is processed, so each match is placed once.
            while (true)
            {
                bool restart = false;
                int ccc = 0;
                for (int i = 0; i < kolvo_teams; i++) // основной алгоритм генератора...
                {

                    for (int j = 0; j < 41; j++)
                    {
                        ccc = 0;
                        bool added = false;
                        while (!added)
                        {
                            // Days run from 1 to 180, so the rain - 1 and rain + 1 checks stay
                            // within days 0 to 181.
                            int rain = rand.Next(180) + 1;
                            ccc++;
                            while (true)
                            {
                                bool ff1 = true;
                                bool ff2 = true;
                                bool ff3 = true;
                                    // ff1 turns false if team i or either team of the match
                                    // already plays on day rain. The scan stops at the first empty
                                    // slot, since AddGame fills slots from the front.
                                    for (int s = 0; s < 15; s++)
                                    {
                                        if (match_days[rain].today_games[s] != null)
                                        {
                                            if (match_days[rain].today_games[s].away_team == i ||
                                            match_days[rain].today_games[s].home_team == i)
                                                ff1 = false;
                                            else if (NBATeams[i].team_stats[year - NBATeams[i].establish].shedule[j].home_team == match_days[rain].today_games[s].home_team ||
                                            NBATeams[i].team_stats[year - NBATeams[i].establish].shedule[j].home_team == match_days[rain].today_games[s].away_team ||
                                            NBATeams[i].team_stats[year - NBATeams[i].establish].shedule[j].away_team == match_days[rain].today_games[s].home_team ||
                                            NBATeams[i].team_stats[year - NBATeams[i].establish].shedule[j].away_team == match_days[rain].today_games[s].away_team)
                                                ff1 = false;
                                        }
                                        else break;
                                    }
                                    // ff3 applies the same test to the next day, to avoid games on
                                    // back-to-back days.
                                    for (int s = 0; s < 15; s++)
                                    {
                                        if (match_days[rain + 1].today_games[s] != null)
                                        {
                                            if (match_days[rain + 1].today_games[s].away_team == i ||
                                            match_days[rain + 1].today_games[s].home_team == i)
                                                ff3 = false;
                                            else if (NBATeams[i].team_stats[year - NBATeams[i].establish].shedule[j].home_team == match_days[rain + 1].today_games[s].home_team ||
                                            NBATeams[i].team_stats[year - NBATeams[i].establish].shedule[j].home_team == match_days[rain + 1].today_games[s].away_team ||
                                            NBATeams[i].team_stats[year - NBATeams[i].establish].shedule[j].away_team == match_days[rain + 1].today_games[s].home_team ||
                                            NBATeams[i].team_stats[year - NBATeams[i].establish].shedule[j].away_team == match_days[rain + 1].today_games[s].away_team)
                                                ff3 = false;
                                        }
                                        else break;
                                    }
                                    // The previous-day test ff2 is skipped for day 1, since day 0
                                    // is never given games.
                                    if (rain - 1 != 0)
                                        for (int s = 0; s < 15; s++)
                                        {
                                            if (match_days[rain - 1].today_games[s] != null)
                                            {
                                                if (match_days[rain - 1].today_games[s].away_team == i ||
                                                match_days[rain - 1].today_games[s].home_team == i)
                                                    ff2 = false;
                                                else if (NBATeams[i].team_stats[year - NBATeams[i].establish].shedule[j].home_team == match_days[rain - 1].today_games[s].home_team ||
                                                NBATeams[i].team_stats[year - NBATeams[i].establish].shedule[j].home_team == match_days[rain - 1].today_games[s].away_team ||
                                                NBATeams[i].team_stats[year - NBATeams[i].establish].shedule[j].away_team == match_days[rain - 1].today_games[s].home_team ||
                                                NBATeams[i].team_stats[year - NBATeams[i].establish].shedule[j].away_team == match_days[rain - 1].today_games[s].away_team)
                                                    ff2 = false;
                                            }
                                            else break;
                                        }

                                    // After 400 tries for one match, every day is emptied, the
                                    // all-star and rookies games are put back on days 113 and 111,
                                    // and stage two restarts from the first team.
                                    if (ccc > 400)
                                    {
                                        for (int ji = 0; ji < 182; ji++)
                                        {
                                            if (match_days[ji]!=null)
                                            Array.Clear(match_days[ji].today_games, 0, 15);
                                        }
                                        match_days[113].today_games[0] = awards[year - first].all_star_game;
                                        match_days[111].today_games[0] = awards[year - first].rookies_game;

                                        restart = true;
                                        break;
                                    }

                                    // The rules loosen as ccc grows. Up to 100 tries need a free
                                    // day before, the day itself and the day after. Past 100 the
                                    // day before may be busy, and past 150 only the day itself
                                    // must be free. Past 200 a rejected day slides on to the next
                                    // day instead of a new draw, up to day 180.
                                    if (ff2 && ff3 && ff1 && match_days[rain].AddGame(NBATeams[i].team_stats[year - NBATeams[i].establish].shedule[j]))
                                    {
                                        added = true;
                                        break;
                                    }
                                    else if (ccc > 100 && ff3 && ff1 && match_days[rain].AddGame(NBATeams[i].team_stats[year - NBATeams[i].establish].shedule[j]))
                                    {
                                        added = true;
                                        break;
                                    }
                                    else if (ccc > 150 && ff1 && match_days[rain].AddGame(NBATeams[i].team_stats[year - NBATeams[i].establish].shedule[j]))
                                    {
                                        added = true;
                                        break;
                                    }
                                    else if (ccc > 200 && rain < 180)
                                        rain++;
                                    else break;


                            }
                            if (restart)
                                break;
                        }
                        if (restart)
                            break;
                    }
                    if (restart)
                        break;
                    p_bar.Value = 0;
                    p_bar.Value++;
                }
                if (!restart)
                    break;
            }
        }



        /// <summary>
        /// Returns the opponent of team on the given day. It returns 51 for a training day and 50
        /// when the team plays no game that day.
        /// </summary>
        public int Proverit_den(int team, int day) //проверка не играет ли команда уже
        {
            int i, j;

            if (match_days[day].trenirovochka == true) //проверка на тренировочный день.
            {
                j = 51; //51- спец.код для оповещения о трен. дне...
            }
            else
            {
                j = 50; // 50- спец.код для оповещения о свободном дне...
                // All 15 game slots are checked, not only those before the first empty one.
                for (i = 0; i < 15; i++)
                {
                    if (match_days[day].today_games[i] != null)
                    {
                        if (match_days[day].today_games[i].away_team == team)
                        {
                            j = match_days[day].today_games[i].home_team;
                            break;
                        }
                        if (match_days[day].today_games[i].home_team == team)
                        {
                            j = match_days[day].today_games[i].away_team;
                            break;
                        }
                    }
                }
            }
            return j;
        }

        

        /// <summary>
        /// Returns true only when team hosts a game on that day. An away game and no game both
        /// return false, so Proverit_den is needed to tell them apart.
        /// </summary>
        public bool IsItHome(int team, int day)
        {
            int i;
            for (i = 0; i < 15; i++)
            {
                if (match_days[day].today_games[i] != null)
                    if (match_days[day].today_games[i].home_team == team)
                    {
                        return true;
                    }
            }
            return false;
        }


        #endregion //Методы
    }
}
