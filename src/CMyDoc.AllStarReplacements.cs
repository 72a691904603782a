/*
 * Replaces injured All-Star contest entrants before the contests are held. Each of the three
 * contest arrays is checked: six three-point shooters, four dunkers and four skills entrants. An
 * injured entrant is swapped in place for the best healthy player found on any team roster who is
 * not already in that contest. Each contest ranks candidates by its own score and threshold, and
 * each swap posts one message through MessageAdd, in Russian or English depending on eng.
 */
using System;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Management;

namespace TBM2010                       // раздел - название Пространства имён документа
{
    public partial class CMyDoc : IDisposable   // класс описывающий логику объектов
    {
        // функции All_Star_***
        public void All_Star_Proverki()
        {
            string predel;
            for (int w = 0; w < 6; ++w) // проверка трешечников
            {
                if (n3pointShoot[w].injured)
                {
                    // Best three-pointers-made count found so far. Because it starts at 0, a
                    // candidate needs at least one made three to be picked. The strict comparison
                    // keeps the first player found on a tie, in team order and then roster-slot
                    // order.
                    int n3m=0;
                    // The injured entrant's label must be built before the scan, because the scan
                    // overwrites this slot.
                    predel = n3pointShoot[w].shortName() + " (" + n3pointShoot[w].position() + " " + NBATeams[n3pointShoot[w].myTeam].abbr + ")";
                    for (int j=0; j<kolvo_teams; ++j)
                    {
                        // Each roster is walked as 15 fixed slots, and empty slots are null.
                        for (int i = 0; i < 15; ++i)
                            if (NBATeams[j].roster[i] != null)
                            {
                                // The injured entrant is still in the array, so this check also
                                // excludes him, as the injury test does.
                                bool Proverka = false;
                                for (int j1 = 0; j1 < 6; ++j1) // проверяем не участвовал ли уже он в этом конкурсе
                                    if (NBATeams[j].roster[i] == n3pointShoot[j1])
                                        Proverka = true;
                                if (!Proverka)
                                    if (!NBATeams[j].roster[i].injured)
                                    {
                                        // Season stats are indexed by seasons since the player's
                                        // first year, so year - first_year selects the current
                                        // season's row. For example, first_year 3 and year 5
                                        // select row 2.
                                        if ((NBATeams[j].roster[i].player_stats[year - NBATeams[j].roster[i].first_year].s_n3p_made) > n3m)
                                        {
                                            n3m = NBATeams[j].roster[i].player_stats[year - NBATeams[j].roster[i].first_year].s_n3p_made;
                                            // The slot is overwritten at once, so when the scan
                                            // ends it holds the best candidate.
                                            n3pointShoot[w] = NBATeams[j].roster[i];
                                        }
                                    }
                            }
                    }
                    // Built from the updated slot, so myTeam here is the replacement's own team.
                    string replace = n3pointShoot[w].shortName() + " (" + n3pointShoot[w].position() + " " + NBATeams[n3pointShoot[w].myTeam].abbr + ")";
                    // Only the message text depends on eng; the replacement itself is the same in
                    // both languages.
                    if (!eng)
                        MessageAdd("Травмы","Организаторы Матча Всех Звёзд", "Из-за травмы в соревновании 3-очковых снайперов не сможет принять участие " + predel + ". Вместо него был выбран " + replace);
                    else
                        MessageAdd("Injuries", "News", "Because of the received injury " + predel + " cannot participate in the 3-point competition. He will be replaced by " + replace);
                }
            }
            for (int d=0; d<4; ++d)
                if (slamDunk[d].injured) // замена для конкурса бросков сверху
                {
                    // Dunk candidates need dunkCre above 69 and are ranked by dunk + dunkCre +
                    // jump. For example, 80 + 75 + 70 gives 225, which beats an earlier 220, while
                    // a later 225 does not replace it.
                    int d3 = 0;
                    predel = slamDunk[d].shortName() + " (" + slamDunk[d].position() + " " + NBATeams[slamDunk[d].myTeam].abbr + ")";
                    for (int q = 0; q < kolvo_teams; ++q)
                    {
                        for (int x = 0; x < 15; ++x)
                            if (NBATeams[q].roster[x] != null)
                            {
                                bool Proverka = false;
                                // This loop runs over four slots because the dunk and skills
                                // arrays hold four entrants each, against six for the three-point
                                // contest.
                                for (int j1 = 0; j1 < 4; ++j1) // проверяем не участвовал ли уже он в этом конкурсе
                                    if (NBATeams[q].roster[x] == slamDunk[j1])
                                        Proverka = true;
                                if (!Proverka)
                                    if (!NBATeams[q].roster[x].injured)
                                    {
                                        if (NBATeams[q].roster[x].dunkCre > 69)
                                        {
                                            int stats = NBATeams[q].roster[x].dunk + NBATeams[q].roster[x].dunkCre + NBATeams[q].roster[x].jump;
                                            if (stats > d3)
                                            {
                                                d3 = stats;
                                                slamDunk[d] = NBATeams[q].roster[x];
                                            }
                                        }
                                    }
                            }
                    }
                    string replace = slamDunk[d].shortName() + " (" + slamDunk[d].position() + " " + NBATeams[slamDunk[d].myTeam].abbr + ")";
                    if (!eng)
                        MessageAdd("Травмы", "Организаторы Матча Всех Звёзд", "Из-за травмы в соревновании по броскам сверху не сможет принять участие " + predel + ". Вместо него был выбран " + replace);
                    else
                        MessageAdd("Injuries", "News", "Because of the received injury, " + predel + " cannot participate in the slamdunk contest. He will be replaced by " + replace);

                }
            for (int c = 0; c < 4; ++c)
                if (skills[c].injured) // замена для конкурса умений
                {
                    // Skills candidates need drib above 69 and are ranked by drib + passCre +
                    // speed. For example, 85 + 70 + 75 gives 230.
                    int tex = 0;
                    predel = skills[c].shortName() + " (" + skills[c].position() + " " + NBATeams[skills[c].myTeam].abbr + ")";
                    for (int j = 0; j < kolvo_teams; ++j)
                    {
                        for (int i = 0; i < 15; ++i)
                            if (NBATeams[j].roster[i] != null)
                            {
                                bool Proverka = false;
                                for (int j1 = 0; j1 < 4; ++j1) // проверяем не участвовал ли уже он в этом конкурсе
                                   if (NBATeams[j].roster[i] == skills[j1])
                                      Proverka = true;
                                if (!Proverka)
                                    if (!NBATeams[j].roster[i].injured)
                                     if (NBATeams[j].roster[i].drib > 69)
                                     {
                                       int stats = NBATeams[j].roster[i].drib + NBATeams[j].roster[i].passCre + NBATeams[j].roster[i].speed;
                                       if (stats > tex)
                                       {
                                               tex = stats;
                                               skills[c] = NBATeams[j].roster[i];
                                       }
                                     }
                            }
                    }
                    // As in the other contests, this label comes from the overwritten slot, while
                    // predel still describes the injured entrant.
                    string replace = skills[c].shortName() + " (" + skills[c].position() + " " + NBATeams[skills[c].myTeam].abbr + ")";
                    if (!eng)
                        MessageAdd("Травмы", "Организаторы Матча Всех Звёзд", "Из-за травмы в соревновании технического мастерства не сможет принять участие " + predel + ". Вместо него был выбран " + replace);
                    else
                        MessageAdd("Injuries", "News", "Because of the received injury, " + predel + " cannot participate in the skills competition. He will be replaced by " + replace);
                }
        }
    }
}
