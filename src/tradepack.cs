/*
 * Models one proposed trade between two teams of CMyDoc.MyGame.NBATeams. Each of the predl and
 * otvet sides has five player slots, five pick slots, a sum of money and five display strings.
 * AddPlayer/AddPick fill the slots and call AddString, while RemovePlayer/RemovePick empty them
 * and rebuild the strings through ReNewStrings. AddToTeam registers a finished pack and sets its
 * waiting days. Proverka (for computer-decided trades) or ProverkaForUser (dialog-driven) then
 * checks it against rosters, budgets, vacancies and the TrueInteres score. Accept moves every
 * object between the two teams, and CancelTrade undoes the counters and flags that registration
 * set.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace TBM2010
{
    /// <summary>
    /// The object arrays are marked XmlIgnore, so only the parallel ID arrays, the strings and the
    /// scalar fields go through XML serialization. Dispose releases the held players and drops
    /// every array, and after that no other method of the pack can run without a
    /// NullReferenceException.
    /// </summary>
    [Serializable]
    public class TradePack : IDisposable
    {
        // дней до пересмотра
        public int days;
        // прдлагающая сторона
        public int predl;
        // отвечающая сторона
        public int otvet;
        // флаг нереального игрока
        public bool special;
        // таблица инетересов игроков
        public string talent;
        // количество денег к обмену
        public decimal finance_predl;
        /// <summary>
        /// Accept multiplies both finance fields by 1000000 before adding them to or subtracting
        /// them from a team budget. Proverka treats values at or below 0.001 as no money offered.
        /// </summary>
        public decimal finance_otvet;
        // массивы для игроков и пиков
        public string[] orderList_predl;
        /// <summary>
        /// Display text for each side. ReNewStrings keeps it compacted with players first and then
        /// picks, and Zapolnit copies it into a ListBox.
        /// </summary>
        public string[] orderList_otvet;
        /// <summary>
        /// Only the ID arrays below survive serialization, so after loading a saved game these
        /// references must be filled in again from the IDs.
        /// </summary>
        [XmlIgnore]
        public CPlayer[] buffer_pl_predl;
        [XmlIgnore]
        public CPlayer[] buffer_pl_otvet;
        [XmlIgnore]
        public DraftPick[] buffer_pick_predl;
        [XmlIgnore]
        public DraftPick[] buffer_pick_otvet;
        /// <summary>
        /// Slot j of each ID array mirrors slot j of the matching object array. AddPlayer/AddPick
        /// write the cast ID, and RemovePlayer/RemovePick reset it to 0.
        /// </summary>
        public int[] buffer_pl_predl_ID;
        public int[] buffer_pl_otvet_ID;
        public int[] buffer_pick_predl_ID;
        public int[] buffer_pick_otvet_ID;
        /// <summary>
        /// Every loop in the class runs to exactly 5, so all these arrays must keep length five.
        /// </summary>
        public TradePack()
        {
            days = 0;
            special = false;
            // Accept compares talent with "otvet" and "predl" to set big_trade on one team. The
            // default text matches neither, so by default no team gets the flag.
            talent = "no one";
            finance_predl = 0;
            finance_otvet = 0;
            // The object slots start null, and null is the "empty" marker that AddPlayer/AddPick
            // search for.
            buffer_pl_predl = new CPlayer[5];
            buffer_pl_otvet = new CPlayer[5];
            buffer_pick_predl = new DraftPick[5];
            buffer_pick_otvet = new DraftPick[5];
            orderList_predl = new string[5];
            orderList_otvet = new string[5];
            buffer_pl_predl_ID = new int[5];
            buffer_pl_otvet_ID = new int[5];
            buffer_pick_predl_ID = new int[5];
            buffer_pick_otvet_ID = new int[5];
        }

        // копирование всех объектов
        public void CopyTradePack(TradePack tp)
        {
            // Clear_pack("all") makes the players this pack currently holds available again before
            // their slots are overwritten. Without it those players would stay flagged unavailable
            // while no pack referenced them.
            Clear_pack("all");
            days = tp.days;
            predl = tp.predl;
            otvet = tp.otvet;
            finance_predl = tp.finance_predl;
            finance_otvet = tp.finance_otvet;
            for (int i = 0; i < 5; i++)
            {
                if (tp.buffer_pl_predl[i] != null)
                {
                    // The copied players are now referenced by this pack too, so they are flagged
                    // unavailable even when the source pack had released them.
                    tp.buffer_pl_predl[i].avaliable = false;
                }
                if (tp.buffer_pl_otvet[i] != null)
                {
                    tp.buffer_pl_otvet[i].avaliable = false;
                }
                // Only element references are copied: both packs then point at the same CPlayer
                // and DraftPick objects, while each keeps its own arrays.
                buffer_pl_predl[i] = tp.buffer_pl_predl[i];
                buffer_pl_otvet[i] = tp.buffer_pl_otvet[i];
                buffer_pick_predl[i] = tp.buffer_pick_predl[i];
                buffer_pick_otvet[i] = tp.buffer_pick_otvet[i];
                orderList_predl[i] = tp.orderList_predl[i];
                orderList_otvet[i] = tp.orderList_otvet[i];
                buffer_pl_predl_ID[i] = tp.buffer_pl_predl_ID[i];
                buffer_pl_otvet_ID[i] = tp.buffer_pl_otvet_ID[i];
                buffer_pick_predl_ID[i] = tp.buffer_pick_predl_ID[i];
                buffer_pick_otvet_ID[i] = tp.buffer_pick_otvet_ID[i];
            }
        }
        // уничтожение всех массивов
        void dn()
        {
            // Called only through Dispose(true). For each held player it sets avaliable back to
            // true and removes the other side's team index that AddToTeam put into inTradeList,
            // and then it drops every array.
            for (int j = 0; j < 5; j++)
            {
                if (buffer_pl_predl[j] != null)
                {
                    buffer_pl_predl[j].avaliable = true;
                    // Players on the predl side were tagged with otvet by AddToTeam (and otvet
                    // players with predl). Only that one entry is removed, so tags from other
                    // pending packs stay.
                    if (buffer_pl_predl[j].inTradeList.Contains(otvet))
                    {
                        buffer_pl_predl[j].inTradeList.Remove(otvet);
                    }
                }
                if (buffer_pl_otvet[j] != null)
                {
                    buffer_pl_otvet[j].avaliable = true;
                    if (buffer_pl_otvet[j].inTradeList.Contains(predl))
                    {
                        buffer_pl_otvet[j].inTradeList.Remove(predl);
                    }
                }
            }
            // After these assignments AddPlayer, Count, Proverka and every other method that
            // indexes the arrays will throw, so the pack is finished once disposed.
            buffer_pl_predl = null;
            buffer_pl_otvet = null;
            buffer_pick_predl = null;
            buffer_pick_otvet = null;
            orderList_predl = null;
            orderList_otvet = null;
            buffer_pl_predl_ID = null;
            buffer_pl_otvet_ID = null;
            buffer_pick_predl_ID = null;
            buffer_pick_otvet_ID = null;
        }
        /// <summary>
        /// Count(who) adds up players and picks, so a side can hold five objects in total, not five
        /// of each. For example, 3 players and 2 picks give 5 &gt; 4, and the call returns false.
        /// Otherwise the player goes into the first null slot of the side. A who other than "predl"
        /// or "otvet" makes Count 0, finds no slot and still returns true.
        /// </summary>
        public bool AddPlayer(string who, CPlayer pl)
        {
            // если заполнены все строки
            if (Count(who) > 4)
            {
                return false;
            }
            for (int j = 0; j < 5; j++)
            {
                // если прдлагающая сторона, то ищем пустые места в массиве предлагаемых игроков
                if (who == "predl" && buffer_pl_predl[j] == null)
                {
                    buffer_pl_predl[j] = pl;
                    // The ID is stored at the same index as the object so the ID arrays stay
                    // parallel for serialization.
                    buffer_pl_predl_ID[j] = (int)pl.ID;
                    // The player is marked unavailable while it sits in a pack being built.
                    pl.avaliable = false;
                    // AddString must run after the slot is filled, because it picks the side by
                    // searching buffer_pl_otvet for this player.
                    AddString(pl);
                    break; // добавляем
                }
                else if (who == "otvet" && buffer_pl_otvet[j] == null) // иначе добавляем игрока, как запрашиваемого
                {
                    buffer_pl_otvet[j] = pl;
                    buffer_pl_otvet_ID[j] = (int)pl.ID;
                    pl.avaliable = false;
                    AddString(pl);
                    break;
                }
            }
            // Reaching this line means only that the size check passed; the method does not report
            // whether a slot was actually found.
            return true;
        }
        /// <summary>
        /// Follows the same rules as AddPlayer with the same shared five-object limit per side, but
        /// picks have no avaliable flag to change.
        /// </summary>
        public bool AddPick(string who, DraftPick pick)
        {
            if (Count(who) > 4)
            {
                return false;
            }
            for (int j = 0; j < 5; j++)
            {
                // если прдлагающая сторона, то ищем пустые места в массиве предлагаемых игроков
                if (who == "predl" && buffer_pick_predl[j] == null)
                {
                    buffer_pick_predl[j] = pick;
                    buffer_pick_predl_ID[j] = (int)pick.ID;
                    // As with players, the pick's side is found by AddString looking it up in
                    // buffer_pick_otvet, so the slot must already be set.
                    AddString(pick);
                    break; // добавляем
                }
                else if (who == "otvet" && buffer_pick_otvet[j] == null) // иначе добавляем игрока, как запрашиваемого
                {
                    buffer_pick_otvet[j] = pick;
                    buffer_pick_otvet_ID[j] = (int)pick.ID;
                    AddString(pick);
                    break;
                }
            }
            return true;
        }
        /// <summary>
        /// The search runs over both sides and clears only the first slot that holds this player,
        /// resetting its ID to 0 and its availability. ReNewStrings then rebuilds both string lists
        /// from the remaining objects. If the player is not found, only the rebuild happens.
        /// </summary>
        public void RemovePlayer(CPlayer pl)
        {
            for (int j = 0; j < 5; j++)
            {
                if (buffer_pl_predl[j] == pl)
                {
                    pl.avaliable = true;
                    buffer_pl_predl[j] = null;
                    buffer_pl_predl_ID[j] = 0;
                    break;
                }
                else if (buffer_pl_otvet[j] == pl)
                {
                    pl.avaliable = true;
                    buffer_pl_otvet[j] = null;
                    buffer_pl_otvet_ID[j] = 0 ;
                    break;
                }
            }
            // The strings are rebuilt rather than removed one by one, so the order stays players
            // first, then picks, with no gaps.
            ReNewStrings();
        }
        /// <summary>
        /// Mirrors RemovePlayer for picks: the first matching slot on either side is emptied, its
        /// ID is set to 0, and the strings are rebuilt.
        /// </summary>
        public void RemovePick(DraftPick pick)
        {
            for (int j = 0; j < 5; j++)
            {
                if (buffer_pick_predl[j] == pick)
                {
                    buffer_pick_predl[j] = null;
                    buffer_pick_predl_ID[j] = 0;
                    break;
                }
                else if (buffer_pick_otvet[j] == pick)
                {
                    buffer_pick_otvet[j] = null;
                    buffer_pick_otvet_ID[j] = 0;
                    break;
                }
            }
            ReNewStrings();
        }
        /// <summary>
        /// Frees the players of one side and blanks that side's strings. Unlike Clear_pack, it
        /// leaves picks, IDs and the side's money untouched. Any other value of who does nothing.
        /// </summary>
        public void Clear(string who)
        {
            if (who == "predl")
            {
                for (int j = 0; j < 5; j++)
                {
                    if (buffer_pl_predl[j] != null)
                    {
                        buffer_pl_predl[j].avaliable = true;
                    }
                    buffer_pl_predl[j] = null;
                }
                // The strings are wiped while picks may remain, so a caller that keeps picks has
                // to call ReNewStrings to show them again.
                Array.Clear(orderList_predl, 0, 5);
            }
            else if (who == "otvet")
            {
                for (int i = 0; i < 5; i++)
                {
                    if (buffer_pl_otvet[i] != null)
                    {
                        buffer_pl_otvet[i].avaliable = true;
                    }
                    buffer_pl_otvet[i] = null;
                }
                Array.Clear(orderList_otvet, 0, 5);
            }
        }

        /// <summary>
        /// Counts players only, unlike Count which also adds picks. The tally is kept in a short
        /// and widened to int on return.
        /// </summary>
        public int PlayerCount(string who)
        {
            int i;
            short kol = 0; // подсчитаем, сколько же игроков имеется в обмене
            for (i = 0; i < 5; i++)
            {
                if (who == "predl" && buffer_pl_predl[i] != null)
                {
                    kol++;
                }
                if (who == "otvet" && buffer_pl_otvet[i] != null)
                {
                    kol++;
                }
            }
            return kol;
        }
        /// <summary>
        /// The comparison is by reference, so only this exact CPlayer object matches. Proverka uses
        /// it to find other packs of the otvet team that want the same player.
        /// </summary>
        public bool IfInTrade(CPlayer pl)
        {
            for (int i = 0; i < 5; i++)
            {
                if (buffer_pl_predl[i] == pl)
                {
                    return true;
                }
                if (buffer_pl_otvet[i] == pl)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Checks by reference whether this exact pick sits on either side of the pack.
        /// </summary>
        public bool IfInTrade(DraftPick pick)
        {
            for (int i = 0; i < 5; i++)
            {
                if (buffer_pick_predl[i] == pick)
                {
                    return true;
                }
                if (buffer_pick_otvet[i] == pick)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Gives players plus picks for one side. AddPlayer and AddPick refuse a sixth object based
        /// on this total, and ProverkaForUser treats 0 on both sides as an empty offer. An unknown
        /// who yields 0.
        /// </summary>
        public short Count(string who)
        {
            short qwe = 0;
            for (int i = 0; i < 5; i++)
            {
                if (who == "predl" && buffer_pick_predl[i] != null)
                {
                    qwe++;
                }
                if (who == "otvet" && buffer_pick_otvet[i] != null)
                {
                    qwe++;
                }
                if (who == "predl" && buffer_pl_predl[i] != null)
                {
                    qwe++;
                }
                if (who == "otvet" && buffer_pl_otvet[i] != null)
                {
                    qwe++;
                }
            }
            return qwe;
        }
        /// <summary>
        /// Accepts "otvet", "predl" or "all". For the chosen side it frees the players, empties
        /// picks and strings, and sets that side's money to the short zero in k. The ID arrays are
        /// left as they are.
        /// </summary>
        public void Clear_pack(string str)
        {
            short k = 0;
            if (str == "otvet" || str == "all")
            {
                for (int j = 0; j < 5; j++)
                {
                    if (buffer_pl_otvet[j] != null)
                    {
                        buffer_pl_otvet[j].avaliable = true;
                        buffer_pl_otvet[j] = null;
                    }
                    buffer_pick_otvet[j] = null;
                    orderList_otvet[j] = null;
                    // The money reset sits inside the loop, so it runs five times but leaves the
                    // same 0 each time.
                    finance_otvet = k;
                }
            }
            if (str == "predl" || str == "all")
            {
                for (int i = 0; i < 5; i++)
                {
                    if (buffer_pl_predl[i] != null)
                    {
                        buffer_pl_predl[i].avaliable = true;
                        buffer_pl_predl[i] = null;
                    }
                    buffer_pick_predl[i] = null;
                    orderList_predl[i] = null;
                    finance_predl = k;
                }
            }
        }
        /// <summary>
        /// The side is decided by whether dp is already in buffer_pick_otvet; any other pick goes
        /// to the predl list. The text goes into the first null string slot, and if all five are
        /// taken nothing is added.
        /// </summary>
        public void AddString(DraftPick dp)
        {
            short d;
            bool flag = false;
            for (d = 0; d < 5; d++)
            {
                // The loop does not stop at a match, so flag only records whether the pick appears
                // anywhere in the otvet slots.
                if (buffer_pick_otvet[d] == dp)
                {
                    flag = true;
                }
            }
            if (flag)
            {
                for (d = 0; d < 5; d++)
                {
                    if (orderList_otvet[d] == null)
                    {
                        orderList_otvet[d] = dp.str;
                        break;
                    }
                }
            }
            else
            {
                for (d = 0; d < 5; d++)
                {
                    if (orderList_predl[d] == null)
                    {
                        orderList_predl[d] = dp.str;
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Works like the pick overload, using fullName() as the display text and buffer_pl_otvet
        /// to choose the side.
        /// </summary>
        public void AddString(CPlayer pl)
        {
            short d;
            bool flag = false;
            for (d = 0; d < 5; d++)
            {
                if (buffer_pl_otvet[d] == pl)
                {
                    flag = true;
                }
            }
            if (flag)
            {
                for (d = 0; d < 5; d++)
                {
                    if (orderList_otvet[d] == null)
                    {
                        orderList_otvet[d] = pl.fullName();
                        break;
                    }
                }
            }
            else
            {
                for (d = 0; d < 5; d++)
                {
                    if (orderList_predl[d] == null)
                    {
                        orderList_predl[d] = pl.fullName();
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Builds fresh five-element arrays holding every string that is not equal to dp.str,
        /// keeping their order and closing gaps. Because the match is on text and covers both
        /// sides, every entry with the same text disappears, not just one.
        /// </summary>
        public void RemoveString(DraftPick dp)
        {
            string[] final_predl = new string[5];
            string[] str_otvet = new string[5];
            short new_index_otvet = 0;
            short new_index_predl = 0;
            for (short d = 0; d < 5; d++)
            {
                // String != in C# compares contents, so a different object with identical str also
                // matches and is dropped.
                if (orderList_otvet[d] != null && orderList_otvet[d] != dp.str)
                {
                    str_otvet[new_index_otvet] = orderList_otvet[d];
                    new_index_otvet++;
                }
                if (orderList_predl[d] != null && orderList_predl[d] != dp.str)
                {
                    final_predl[new_index_predl] = orderList_predl[d];
                    new_index_predl++;
                }
            }
            // The fields now point at new arrays, so any other holder of the old arrays no longer
            // sees changes made through this pack.
            orderList_predl = null;
            orderList_predl = final_predl;
            orderList_otvet = null;
            orderList_otvet = str_otvet;
        }
        /// <summary>
        /// Works like the pick overload but matches on pl.fullName(), calling it again for each
        /// slot and each side.
        /// </summary>
        public void RemoveString(CPlayer pl)
        {
            string[] final_predl = new string[5];
            string[] str_otvet = new string[5];
            short new_index_otvet = 0;
            short new_index_predl = 0;
            for (short d = 0; d < 5; d++)
            {
                if (orderList_otvet[d] != null && orderList_otvet[d] != pl.fullName())
                {
                    str_otvet[new_index_otvet] = orderList_otvet[d];
                    new_index_otvet++;
                }
                if (orderList_predl[d] != null && orderList_predl[d] != pl.fullName())
                {
                    final_predl[new_index_predl] = orderList_predl[d];
                    new_index_predl++;
                }
            }
            orderList_predl = null;
            orderList_predl = final_predl;
            orderList_otvet = null;
            orderList_otvet = str_otvet;
        }
        /// <summary>
        /// Rebuilds both lists from the object slots: first all players in slot order, then all
        /// picks. For example, if predl has players in slots 1 and 3 and a pick in slot 0, the
        /// result is [player1, player3, pick0, null, null].
        /// </summary>
        public void ReNewStrings()
        {
            short i = 0;
            short k = 0;
            // The separate indexes i and k keep writing where the player pass stopped. With more
            // than five objects on a side they would run past the array, and the shared limit in
            // AddPlayer/AddPick keeps that from happening.
            Array.Clear(orderList_predl, 0, 5);
            Array.Clear(orderList_otvet, 0, 5);
            for (short j = 0; j < 5; j++)
            {
                if (buffer_pl_predl[j] != null)
                {
                    orderList_predl[i] = buffer_pl_predl[j].fullName();
                    i++;
                }
                if (buffer_pl_otvet[j] != null)
                {
                    orderList_otvet[k] = buffer_pl_otvet[j].fullName();
                    k++;
                }
            }
            // The pick pass runs after the player pass so picks always appear after players in the
            // list.
            for (short d = 0; d < 5; d++)
            {
                if (buffer_pick_predl[d] != null)
                {
                    orderList_predl[i] = buffer_pick_predl[d].str;
                    i++;
                }
                if (buffer_pick_otvet[d] != null)
                {
                    orderList_otvet[k] = buffer_pick_otvet[d].str;
                    k++;
                }
            }
        }
        /// <summary>
        /// The list box is emptied first, and null entries are skipped. Any who other than "otvet"
        /// shows the predl side.
        /// </summary>
        public void Zapolnit(string who, ListBox lb)
        {
            lb.Items.Clear();
            if (who == "otvet")
            {
                for (int j = 0; j < 5; j++)
                {
                    if (this.orderList_otvet[j] != null)
                    {
                        lb.Items.Add(this.orderList_otvet[j]);
                    }
                }
            }
            else
            {
                for (int i = 0; i < 5; i++)
                {
                    if (this.orderList_predl[i] != null)
                    {
                        lb.Items.Add(this.orderList_predl[i]);
                    }
                }
            }
        }
        /// <summary>
        /// Registers a completed pack. UpInTradeForAll raises the inTrade counter of every object,
        /// each player is tagged with the other team's index and made available again, and days is
        /// set from the interest score. For example, TrueInteres 3 gives 8 - 3 = 5 days, 10 gives
        /// -2 clamped to 1, and -4 gives 12.
        /// </summary>
        public void AddToTeam()
        {
            UpInTradeForAll();
            for (int i = 0; i < 5; i++)
            {
                if (this.buffer_pl_predl[i] != null)
                {
                    // ProverkaForUser reads these tags to refuse a new offer that contains a
                    // player already pending between the same two teams.
                    this.buffer_pl_predl[i].inTradeList.Add(otvet);
                    this.buffer_pl_predl[i].avaliable = true;
                }
                if (this.buffer_pl_otvet[i] != null)
                {
                    this.buffer_pl_otvet[i].inTradeList.Add(predl);
                    this.buffer_pl_otvet[i].avaliable = true;
                }
            }
            // A higher interest means fewer days before the pack is reviewed again, with one day
            // as the floor.
            short rez = (short)TrueInteres();
            days = 8 - rez;
            if (days < 1)
            {
                days = 1;
            }
        }
        /// <summary>
        /// Runs its checks in a fixed order: ownership of every object, money against budgets,
        /// salary limits, roster vacancies, randomized interest and finally competing packs. Each
        /// failed check calls CancelTrade, posts a message when the predl team has the manager
        /// flag, and returns false. A postponement by a competing pack returns false without
        /// CancelTrade.
        /// </summary>
        public bool Proverka(bool pora)
        {
            short i, j, k, p;
            System.Random rnd;
            string str = null;
            bool peregovor = true;
            bool lost = false;
            // All team data is read from the shared CMyDoc.MyGame instance; eng chooses between
            // the English and Russian texts.
            CMyDoc m_pGame = CMyDoc.MyGame;
            bool eng = m_pGame.eng;
            // проверка на реальность обмена
            // сначала по игрокам
            for (i = 0; i < 5; i++)
            {
                // Ownership check: each predl player must still be one of the 15 roster slots of
                // the predl team. A roster with another size would be read only up to index 14.
                if (buffer_pl_predl[i] != null)
                {
                    // peregovor is reset to true for each object and becomes false when a roster
                    // slot holds the same reference.
                    peregovor = true;
                    for (p = 0; p < 15; p++)
                    {
                        if (m_pGame.NBATeams[this.predl].roster[p] == this.buffer_pl_predl[i])
                        {
                            peregovor = false;
                        }
                    }
                    if (peregovor)
                    {
                        str = this.buffer_pl_predl[i].fullName();
                        lost = true;
                        // lost makes the following three loops skip entirely, so str names the
                        // first missing object found.
                        break;
                    }
                }
            }
            // Checks the otvet players against the otvet roster in the same way.
            for (k = 0; k < 5 && !lost; k++)
            {
                if (buffer_pl_otvet[k] != null)
                {
                    peregovor = true;
                    for (p = 0; p < 15; p++)
                    {
                        if (m_pGame.NBATeams[this.otvet].roster[p] == this.buffer_pl_otvet[k])
                        {
                            peregovor = false;
                        }
                    }
                    if (peregovor)
                    {
                        str = this.buffer_pl_otvet[k].fullName();
                        lost = true;
                        break;
                    }
                }
            }
            // теперь по пикам
            for (j = 0; j < 5 && !lost; j++)
            {
                // A predl pick must still be in the predl team's draftPicks array, searched over
                // its full length.
                if (buffer_pick_predl[j] != null)
                {
                    peregovor = true;
                    for (p = 0; p < m_pGame.NBATeams[this.predl].draftPicks.Length; p++)
                    {
                        if (m_pGame.NBATeams[this.predl].draftPicks[p] == this.buffer_pick_predl[j])
                        {
                            peregovor = false;
                        }
                    }
                    if (peregovor)
                    {
                        str = this.buffer_pick_predl[j].str;
                        lost = true;
                        break;
                    }
                }
            }
            // Checks the otvet picks against the otvet team's draftPicks.
            for (i = 0; i < 5 && !lost; i++)
            {
                if (buffer_pick_otvet[i] != null)
                {
                    peregovor = true;
                    for (p = 0; p < m_pGame.NBATeams[this.otvet].draftPicks.Length; p++)
                    {
                        if (m_pGame.NBATeams[this.otvet].draftPicks[p] == this.buffer_pick_otvet[i])
                        {
                            peregovor = false;
                        }
                    }
                    if (peregovor)
                    {
                        str = this.buffer_pick_otvet[i].str;
                        break;
                    }
                }
            }
            // peregovor is true here when a loop stopped at a missing object, or when no loop saw
            // any object at all, because it starts true. So a pack with no players and no picks
            // also ends here.
            if (peregovor)
            {
                CancelTrade();
                // если прдлагающий клуб рулится игроком, то сообщаем
                if (m_pGame.NBATeams[this.predl].manager)
                {
                    string mess;
                    if (!eng)
                    {
                        mess = "К сожалению, наша сделка не может состояться, так как один из её объектов (" + str + ") более не принадлежит клубу. "
                                + "Однако, мы готовы к сотрудничеству и выслушаем любые Ваши предложения";
                    }
                    else
                    {
                        mess = "Unfortunately, our deal cannot take place as one of its objects (" + str + ") any more does not belong to the club. "
                                + "However, we are ready to cooperation and we will listen to any your offers";
                    }
                    string mes;
                    if (!eng)
                    {
                        mes = "Обмены";
                    }
                    else
                    {
                        mes = "Trades";
                    }
                    // The notice is credited to the otvet team's bot_manager with the team
                    // abbreviation in brackets.
                    m_pGame.MessageAdd(mes, m_pGame.NBATeams[this.otvet].bot_manager.fullName() 
                        + " (" + m_pGame.NBATeams[this.otvet].abbr + ")", mess);
                }
                // Every failing branch from here on returns before any later check runs.
                return false;
            }
            // далее проверка на финансы и бюджет
            // для начала рассмотрим ситуацию, когда прдлагающий клуб солидарен на определённую сумму выплат, но всё упирается в реальность
            if ((double)this.finance_predl > 0.001 && m_pGame.NBATeams[this.predl].Budget() < (double)this.finance_predl)
            {
                // The predl team offered more money than Budget() reports. The message goes out
                // only when the team has both the manager and president flags.
                CancelTrade();
                if (m_pGame.NBATeams[this.predl].manager && m_pGame.NBATeams[predl].president)
                {
                    string mess;
                    if (!eng)
                    {
                        mess = "Ваш клуб заявил слишком высокую сумму для Вашего бюджета и не может её выплатить. К сожалению, на данный момент наша сделка не может состояться";
                    }
                    else
                    {
                        mess = "Your club has declared too high sum for your budget and cannot pay it. Unfortunately, at present our deal cannot take place";
                    }
                    string mes;
                    if (!eng)
                    {
                        mes = "Обмены";
                    }
                    else
                    {
                        mes = "Trades";
                    }
                    m_pGame.MessageAdd(mes, m_pGame.NBATeams[this.otvet].bot_manager.fullName() 
                        + " (" + m_pGame.NBATeams[this.otvet].abbr + ")", mess);
                }
                return false;
            }
            // For a predl team with the manager flag but without the president flag, the offered
            // money is compared with free_money() instead, and the notice comes from that team's
            // bot_president.
            if ((double)this.finance_predl > 0.001 && m_pGame.NBATeams[this.predl].manager && !m_pGame.NBATeams[predl].president 
                && m_pGame.NBATeams[predl].free_money() < this.finance_predl)
            {
                CancelTrade();
                if (m_pGame.NBATeams[this.predl].manager)
                {
                    string mes;
                    if (!eng)
                    {
                        mes = "Обмены";
                    }
                    else
                    {
                        mes = "Trades";
                    }
                    string str1;
                    if (!eng)
                    {
                        str1 = "Наш клуб переживает сейчас нелёгкие времена, и сделка с ";
                    }
                    else
                    {
                        str1 = "Our club has hard times and the deal with the ";
                    }
                    string str2;
                    if (!eng)
                    {
                        str2 = " не может состояться из-за нехватки суммы, заявленной в обмене";
                    }
                    else
                    {
                        str2 = " cannot take place because of shortage of the sum declared in the trade";
                    }
                    m_pGame.MessageAdd(mes, m_pGame.NBATeams[this.predl].bot_president.fullName()
                        + " (" + m_pGame.NBATeams[this.predl].abbr + ")", str1 + m_pGame.NBATeams[this.otvet].fullName() + str2);
                }
                return false;
            }
            // The otvet team offered more money than its Budget(). The notice still goes to the
            // predl side, since that is where the manager flag is checked.
            if ((double)this.finance_otvet > 0.001 && m_pGame.NBATeams[this.otvet].Budget() < (double)this.finance_otvet)
            {
                CancelTrade();
                if (m_pGame.NBATeams[this.predl].manager)
                {
                    string mes;
                    if (!eng)
                    {
                        mes = "Сожалеем, но сделку придётся отменить из-за недостатка заявленных нашим клубом средств. Приносим глубочайшие извинения и надеемся на продолжение сотрудничества";
                    }
                    else
                    {
                        mes = "We regret, but the deal between our clubs should be cancelled because of shortage of the means declared by our club. We apologize profusely and we hope for cooperation continuation";
                    }
                    string mess;
                    if (!eng)
                    {
                        mess = "Обмены";
                    }
                    else
                    {
                        mess = "Trades";
                    }
                    m_pGame.MessageAdd(mess, m_pGame.NBATeams[this.otvet].bot_manager.fullName()
                        + " (" + m_pGame.NBATeams[this.otvet].abbr + ")", mes);
                }
                return false;
            }
            // cap is predl wages minus otvet wages, rounded to one decimal: a positive cap is
            // salary the otvet team gains. For example, predl wages 8.0 and 2.5 against an otvet
            // wage of 6.0 give 4.5.
            double cap = (double)TrueBudget();
            // kapcount is the salary the predl team would take on from the otvet players, and it
            // feeds the veto test below.
            double kapcount = 0;
            for (i = 0; i < 5; i++)
            {
                if (buffer_pl_otvet[i] != null)
                {
                    kapcount += buffer_pl_otvet[i].wage;
                }
            }
            // A negative free budget is counted as zero so it cannot add to the shortfall.
            double free_b = CMyDoc.MyGame.NBATeams[predl].free_budget();
            if (free_b < 0)
            {
                free_b = 0;
            }
            // The otvet team is blocked when the added salary pushes real_free_budget more than
            // half a limit below zero. For example, with limit 10, real_free_budget 1 and cap 7: 1
            // - 7 = -6 < -5, so the trade is cancelled.
            if (m_pGame.NBATeams[otvet].real_free_budget() - cap < -m_pGame.limit / 2 && cap > 0)
            {
                CancelTrade();
                if (m_pGame.NBATeams[predl].manager)
                {
                    string mes;
                    if (!eng)
                    {
                        mes = "Обмены";
                    }
                    else
                    {
                        mes = "Trades";
                    }
                    string str1;
                    if (!eng)
                    {
                        str1 = "В результате сделки корзина зарплат нашего клуба будет непозволительно превышать верхний предел в ";
                    }
                    else
                    {
                        str1 = "As a result of the deal our team salary will exceed the top limit in ";
                    }
                    string str2;
                    if (!eng)
                    {
                        str2 = " M$, и, следовательно, обмен не может быть завершён";
                    }
                    else
                    {
                        str2 = " m $ and hence the trade cannot be completed";
                    }
                    // The figure shown is limit * 3 / 2 rounded to one decimal, not the threshold
                    // -limit / 2 used in the condition.
                    m_pGame.MessageAdd(mes, m_pGame.NBATeams[this.otvet].bot_president.fullName(), 
                        str1 + Math.Round((decimal)(m_pGame.limit * 3 / 2), 1) + str2);
                }
                return false;
            }
            // Mirrors the otvet test for the predl team when it gains salary (cap < 0). For
            // example, with limit 10, real_free_budget -2 and cap -4: -6 < -5 gives a cancel.
            if (m_pGame.NBATeams[predl].real_free_budget() + cap < -m_pGame.limit / 2 && cap < 0)
            {
                CancelTrade();
                if (m_pGame.NBATeams[predl].manager)
                {
                    string mes;
                    if (!eng)
                    {
                        mes = "Обмены";
                    }
                    else
                    {
                        mes = "Trades";
                    }
                    string maess;
                    if (!eng)
                    {
                        maess = "В результате сделки Вашего клуба с ";
                    }
                    else
                    {
                        maess = "As a result of the deal with the ";
                    }
                    string middle;
                    if (!eng)
                    {
                        middle = " корзина контрактов будет превышать верхний предел в ";
                    }
                    else
                    {
                        middle = " the team salary cap will exceed the top limit in ";
                    }
                    string str1;
                    if (!eng)
                    {
                        str1 = " M$, что является недопустимым, и, вследствие чего, обмен не может состояться";
                    }
                    else
                    {
                        str1 = " m $, hence the trade cannot take place";
                    }
                    string messs;
                    if (!eng)
                    {
                        messs = "Руководство лиги";
                    }
                    else
                    {
                        messs = "League board";
                    }
                    m_pGame.MessageAdd(mes, messs, 
                        maess + m_pGame.NBATeams[this.otvet].fullName() + middle + Math.Round((decimal)(m_pGame.limit * 3 / 2), 1) + str1);
                }
                return false;
            }
            // A predl team without the president flag vetoes a trade that adds salary beyond
            // free_b + budget / 10,000,000 + kapcount / 5. For example, with free_b 2, budget
            // 30,000,000 (3) and kapcount 10 (2), the allowance is 7, so cap -8 is vetoed and -6
            // passes.
            if (cap <= 0 && free_b + m_pGame.NBATeams[this.predl].budget / 10000000.0 + (double)kapcount / 5 < -cap
                && !m_pGame.NBATeams[this.predl].president)
            {
                CancelTrade();
                if (m_pGame.NBATeams[this.predl].manager)
                {
                    string mes;
                    if (!eng)
                    {
                        mes = "Обмены";
                    }
                    else
                    {
                        mes = "Trades";
                    }
                    string str1;
                    if (!eng)
                    {
                        str1 = "Если мы заключим сделку с ";
                    }
                    else
                    {
                        str1 = "If we will make the deal with the ";
                    }
                    string str2;
                    if (!eng)
                    {
                        str2 = ", то сумма контрактов игроков будет значительно превышать бюджетный рубеж, обусловленный в начале сезона, "
                                        + "поэтому я накладываю вето на этот обмен";
                    }
                    else
                    {
                        str2 = " our team salary will exceed considerably the cap defined at the beginning of this season, therefore I veto this trade";
                    }
                    m_pGame.MessageAdd(mes, m_pGame.NBATeams[this.predl].bot_president.fullName()
                        + " (" + m_pGame.NBATeams[this.predl].abbr + ")", str1 + m_pGame.NBATeams[this.otvet].fullName() + str2);
                }
                return false;
            }
            // если обмен успешен, то наносим последний удар - проверяем наличие свободных мест
            if (!this.Vacancy(ref str))
            {
                // Vacancy writes its explanation into str, and that text is reused as the message
                // body.
                CancelTrade();
                if (m_pGame.NBATeams[this.predl].manager)
                {
                    string mes;
                    if (!eng)
                    {
                        mes = "Обмены";
                    }
                    else
                    {
                        mes = "Trades";
                    }
                    m_pGame.MessageAdd(mes, m_pGame.NBATeams[this.otvet].bot_manager.fullName()
                        + " (" + m_pGame.NBATeams[this.otvet].abbr + ")", str);
                }
                return false;
            }
            // если планируется принятие решения сейчас и сделка положительная со сторона отвечающего
            // для начала определим стратегию поведения
            rnd = new System.Random();
            // проверяем интерес
            short interes = (short)(this.TrueInteres() + rnd.Next(m_pGame.kolvo_teams / 10 + 2 - m_pGame.NBATeams[this.predl].prestige_place / 10));
            // interes is TrueInteres plus a random bonus from 0 to kolvo_teams / 10 + 1 -
            // prestige_place / 10. For example, kolvo_teams 30 and prestige_place 5 give Next(5),
            // so the bonus is 0 to 4. Random.Next returns 0 for an argument of 0 and throws for a
            // negative one.
            if (interes <= 0)
            {
                CancelTrade();
                // A total of exactly 0 gets the mildest reply. Every non-positive total cancels
                // the trade whether a message is sent or not.
                if (m_pGame.NBATeams[this.predl].manager && interes == 0)
                {
                    string mes;
                    if (!eng)
                    {
                        mes = "Обмены";
                    }
                    else
                    {
                        mes = "Trades";
                    }
                    string messs;
                    if (!eng)
                    {
                        messs = "Мы хорошо обдумали Ваше предложение. Оно нас привлекает, но пока что не достаточно выгодно. "
                                        + "Мы готовы продолжать переговоры и ждём Ваших предложений";
                    }
                    else
                    {
                        messs = "We have well considered your offer. It attracts us, but meanwhile it is not favourable enough. "
                                        + "We are ready to continue negotiations and we wait for your offers";
                    }
                    m_pGame.MessageAdd(mes, m_pGame.NBATeams[this.otvet].bot_manager.fullName()
                        + " (" + m_pGame.NBATeams[this.otvet].abbr + ")", messs);
                }
                else
                {
                    // Exactly -1 always gets this reply. For lower values a fresh coin flip
                    // decides, and each tier below draws its own flip, so the wording for a given
                    // score varies.
                    if (m_pGame.NBATeams[this.predl].manager && (interes == -1 || rnd.Next(2) == 0))
                    {
                        string mes;
                        if (!eng)
                        {
                            mes = "Обмены";
                        }
                        else
                        {
                            mes = "Trades";
                        }
                        string reply;
                        if (!eng)
                        {
                            reply = "Ваше предложение не достаточно интересно, чтобы продолжать переговоры. Подумайте над его улучшением";
                        }
                        else
                        {
                            reply = "Your offer is not interesting enough for negotiation continuation. Think about its improvement";
                        }
                        m_pGame.MessageAdd(mes, m_pGame.NBATeams[this.otvet].bot_manager.fullName()
                            + " (" + m_pGame.NBATeams[this.otvet].abbr + ")", reply);
                    }
                    else
                    {
                        // This tier is certain at -2 and otherwise depends on another coin flip.
                        if (m_pGame.NBATeams[this.predl].manager && (interes == -2 || rnd.Next(2) == 1))
                        {
                            string mes;
                            if (!eng)
                            {
                                mes = "Обмены";
                            }
                            else
                            {
                                mes = "Trades";
                            }
                            string reply;
                            if (!eng)
                            {
                                reply = "Мы рассмотрели Ваше предложение, но не считаем его выгодным нашему клубу. Если Вы всё ещё проявляете интерес к этой сделке, то мы готовы к новым переговорам";
                            }
                            else
                            {
                                reply = "We have considered your offer, but we don't find its favourable to our club. If you still show interest to this deal, we are ready to new negotiations";
                            }
                            m_pGame.MessageAdd(mes, m_pGame.NBATeams[this.otvet].bot_manager.fullName()
                                + " (" + m_pGame.NBATeams[this.otvet].abbr + ")", reply);
                        }
                        else
                        {
                            // Here TrueInteres is recomputed without the random bonus, so a bad
                            // random draw alone does not produce this reply when the base score is
                            // -5 or lower.
                            if (m_pGame.NBATeams[this.predl].manager && interes < -2 && TrueInteres() > -6)
                            {
                                string mes;
                                if (!eng)
                                {
                                    mes = "Обмены";
                                }
                                else
                                {
                                    mes = "Trades";
                                }
                                string reply;
                                if (!eng)
                                {
                                    reply = "Ваше предложение невыгодно нашему клубу. Оно нуждается в определённой доработке";
                                }
                                else
                                {
                                    reply = "Your offer is unprofitable to our club. It requires certain completion";
                                }
                                m_pGame.MessageAdd(mes, m_pGame.NBATeams[this.otvet].bot_manager.fullName()
                                    + " (" + m_pGame.NBATeams[this.otvet].abbr + ")", reply);
                            }
                            else
                            {
                                // The harshest reply is reached only when interes is below -5 and
                                // every earlier branch passed over it.
                                if (m_pGame.NBATeams[this.predl].manager && interes < -5)
                                {
                                    string mes;
                                    if (!eng)
                                    {
                                        mes = "Обмены";
                                    }
                                    else
                                    {
                                        mes = "Trades";
                                    }
                                    string reply;
                                    if (!eng)
                                    {
                                        reply = "Предложение подобного рода не может рассматриваться нами всерьёз";
                                    }
                                    else
                                    {
                                        reply = "This offer cannot be considered seriously";
                                    }
                                    m_pGame.MessageAdd(mes, m_pGame.NBATeams[this.otvet].bot_manager.fullName()
                                       + " (" + m_pGame.NBATeams[this.otvet].abbr + ")", reply);
                                }
                            }
                        }
                    }
                }
                // With no manager flag on the predl team, no message is posted, but the trade is
                // still cancelled.
                return false;
            }
            // если сделка решается отдельной генерацией
            if (!pora)
            {
                // смотрим, есть ли у AI игра, в котором участвует претендент из предлагаемых и она вероятнее
                for (i = 0; i < m_pGame.NBATeams[this.otvet].tradePacks.Length; i++)
                {
                    // When pora is false, this pack yields to any other pack of the otvet team
                    // that wants one of the same otvet players and has a higher TrueInteres. Empty
                    // entries and this pack itself are skipped.
                    if (m_pGame.NBATeams[this.otvet].tradePacks[i] == null || m_pGame.NBATeams[this.otvet].tradePacks[i] == this)
                    {
                        continue; // объект пуст или проверяемый объект - искомый
                    }
                    // смотрим, затрагивает ли другая сделка хоть одного претендента
                    for (k = 0; k < 5; k++)
                    {
                        if (this.buffer_pl_otvet[k] != null)
                        {
                            if (m_pGame.NBATeams[this.otvet].tradePacks[i].IfInTrade(this.buffer_pl_otvet[k]))
                            {
                                // если заинтересованность в этой сделке выше
                                if (m_pGame.NBATeams[this.otvet].tradePacks[i].TrueInteres() > this.TrueInteres())
                                {
                                    // The pack is postponed to one day after the competing pack
                                    // and stays registered, because CancelTrade is not called
                                    // here. For example, if the other pack has days 3, this one
                                    // gets 4.
                                    this.days = m_pGame.NBATeams[this.otvet].tradePacks[i].days + 1;
                                    return false;
                                }
                            }
                        }
                    }
                }
            }
            // True means every check passed and the trade may be handed to Accept.
            return true;
        }
        /// <summary>
        /// Checks an offer built by a person, using blocking MessageBox dialogs instead of game
        /// messages. It neither cancels nor registers anything, so it runs before AddToTeam. The
        /// checks are: empty offer, players already pending, vacancies, the otvet salary limit, a
        /// predl salary warning and a final confirmation.
        /// </summary>
        public bool ProverkaForUser()
        {
            bool eng = CMyDoc.MyGame.eng;
            // Both sides empty, counting players and picks, means there is nothing to trade.
            if (this.Count("predl") < 1 && this.Count("otvet") < 1)
            {
                string mes;
                if (!eng)
                {
                    mes = "Ваше предложение нелепо";
                }
                else
                {
                    mes = "Your offer is ridiculous";
                }
                MessageBox.Show(mes, CMyDoc.MyGame.NBATeams[this.otvet].bot_manager.fullName());
                return false;
            }
            // players stays null unless some player is already tagged toward the other team, and
            // it then collects short names joined by ", ".
            String players = null;
            double cap = (double)TrueBudget();
            double kapcount_predl = 0, kapcount_otvet = 0;
            for (short i = 0; i < 5; i++)
            {
                if (this.buffer_pl_predl[i] != null)
                {
                    kapcount_predl += this.buffer_pl_predl[i].wage;
                    if (this.buffer_pl_predl[i].inTradeList.Contains(otvet))
                    {
                        players += this.buffer_pl_predl[i].shortName() + ", ";
                    }
                }
                if (this.buffer_pl_otvet[i] != null)
                {
                    kapcount_otvet += this.buffer_pl_otvet[i].wage;
                    if (this.buffer_pl_otvet[i].inTradeList.Contains(predl))
                    {
                        players += this.buffer_pl_otvet[i].shortName() + ", ";
                    }
                }
            }
            if (players != null)
            {
                // Removes the trailing ", " left by the last name appended.
                players = players.Substring(0, players.Length - 2);
                string mes;
                if (!eng)
                {
                    mes = "Следующие игроки уже участвуют в обмене между нашими клубами :\r\n";
                }
                else
                {
                    mes = "Following players are participating in the trade between our clubs already :\r\n";
                }
                string str;
                if (!eng)
                {
                    str = ".\r\nМы не можем принять это предложение, пока не рассмотрим предыдущее";
                }
                else
                {
                    str = ".\r\nWe cannot accept this offer until we will not consider the previous";
                }
                MessageBox.Show(mes + players + str, CMyDoc.MyGame.NBATeams[otvet].bot_manager.fullName());
                return false;
            }
            // players is null at this point, and Vacancy fills it with the refusal text when the
            // rosters lack room.
            if (!this.Vacancy(ref players))
            {
                MessageBox.Show(players, CMyDoc.MyGame.NBATeams[otvet].bot_manager.fullName());
                return false;
            }
            // before is the predl free budget, and before2 is the otvet free budget plus budget /
            // 10,000,000. Both are clamped at zero below.
            double before = CMyDoc.MyGame.NBATeams[predl].free_budget();
            double before2 = CMyDoc.MyGame.NBATeams[otvet].free_budget() + CMyDoc.MyGame.NBATeams[otvet].budget / 10000000.0;
            if (before < 0)
            {
                before = 0;
            }
            if (before2 < 0)
            {
                before2 = 0;
            }
            // The otvet team refuses when its allowance plus a fifth of the incoming predl wages
            // is smaller than the salary it gains. For example, before2 3 with kapcount_predl 10
            // gives 5, so cap 6 is refused. It also refuses when free_budget - cap falls below
            // -limit * 3 / 2.
            if ((cap > 0 && before2 + kapcount_predl / 5 < cap) || CMyDoc.MyGame.NBATeams[otvet].free_budget() - cap < -CMyDoc.MyGame.limit * 3 / 2)
            {
                string str;
                if (!eng)
                {
                    str = "В результате предложенной Вами сделки сумма контрактов\r\nигроков нашей команды будет непозволительно\r\nпревышать определённый на этот сезон бюджет";
                }
                else
                {
                    str = "As a result of the deal offered by you the salary of our\r\nteam will overflow the budget defined for this season";
                }
                MessageBox.Show(str, CMyDoc.MyGame.NBATeams[otvet].bot_manager.fullName());
                return false;
            }
            // Unlike the otvet test, going over on the predl side is only a warning that the user
            // may override by answering Yes.
            if (cap < 0 && before + kapcount_otvet / 5 < -cap)
            {
                string Caption;
                if (!eng)
                {
                    Caption = "Предупреждение";
                }
                else
                {
                    Caption = "Caution";
                }
                string mess;
                if (!eng)
                {
                    mess = "Данная сделка превышает определённую Вашим клубом корзину зарплат.\r\n\t\tВы настаиваете на продолжении ?";
                }
                else
                {
                    mess = "Current trade exceeds the salaries cap defined by your club\r\n\t\t       Proceed ?";
                }
                // Answering No ends the check here; Yes falls through to the final confirmation.
                DialogResult neresult = MessageBox.Show(mess, Caption, MessageBoxButtons.YesNo);
                if (neresult == DialogResult.No)
                {
                    return false;
                }
            }
            string Capti;
            if (!eng)
            {
                Capti = "Сделка";
            }
            else
            {
                Capti = "Accept";
            }
            string mesto;
            if (!eng)
            {
                mesto = "Вы подтверждаете все перечисленные условия ?";
            }
            else
            {
                mesto = "Do you confirm all listed conditions ?";
            }
            // Returns true only when the user confirms the conditions in this last dialog.
            DialogResult result = MessageBox.Show(mesto, Capti, MessageBoxButtons.YesNo);
            if (result == DialogResult.No)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// Carries out the trade in this order: flags, captaincy, removal from both rosters and
        /// pick lists, cross insertion, money transfer, reordering, a news item and finally
        /// GiveForPlayerForTeam for both teams. It runs no checks itself, so Proverka or
        /// ProverkaForUser must pass first.
        /// </summary>
        public void Accept()
        {
            CMyDoc m_pGame = CMyDoc.MyGame;
            // Only the exact texts "otvet" or "predl" set big_trade on that team.
            if (this.talent == "otvet")
            {
                m_pGame.NBATeams[this.otvet].big_trade = true;
            }
            else
            {
                if (this.talent == "predl")
                {
                    m_pGame.NBATeams[this.predl].big_trade = true;
                }
            }
            int j, k, i;
            // перво-наперво убираем капитанов в команде
            for (j = 0; j < 5; j++)
            {
                // inTradeList is cleared completely, dropping the tags of every pending pack for
                // this player and not only this one. CheckForCapitaning runs while the player is
                // still on the old roster.
                if (this.buffer_pl_predl[j] != null)
                {
                    this.buffer_pl_predl[j].inTradeList.Clear();
                    this.buffer_pl_predl[j].CheckForCapitaning();
                }
                if (this.buffer_pl_otvet[j] != null)
                {
                    this.buffer_pl_otvet[j].inTradeList.Clear();
                    this.buffer_pl_otvet[j].CheckForCapitaning();
                }
            }
            // теперь временно удаляем всех участников
            for (j = 0; j < 5; j++)
            {
                // Roster slots are matched by reference and set to null, and add_player below
                // places the players on the other team. Only the first 15 slots are searched.
                if (this.buffer_pl_predl[j] != null)
                {
                    for (k = 0; k < 15; k++)
                    {
                        if (m_pGame.NBATeams[this.predl].roster[k] == this.buffer_pl_predl[j])
                        {
                            m_pGame.NBATeams[this.predl].roster[k] = null;
                        }
                    }
                }
            }
            for (int l = 0; l < 5; l++)
            {
                if (this.buffer_pl_otvet[l] != null)
                {
                    for (k = 0; k < 15; k++)
                    {
                        if (m_pGame.NBATeams[this.otvet].roster[k] == this.buffer_pl_otvet[l])
                        {
                            m_pGame.NBATeams[this.otvet].roster[k] = null;
                        }
                    }
                }
            }
            // убираем пики прдлагающего клуба
            for (k = 0; k < 5; k++)
            {
                // Matching pick slots are nulled in the owner's draftPicks array, whose full
                // length is searched.
                if (this.buffer_pick_predl[k] != null)
                {
                    for (j = 0; j < (short)m_pGame.NBATeams[this.predl].draftPicks.Length; j++)
                    {
                        if (m_pGame.NBATeams[this.predl].draftPicks[j] == this.buffer_pick_predl[k])
                        {
                            m_pGame.NBATeams[this.predl].draftPicks[j] = null;
                        }
                    }
                }
            }
            // убираем пики отвечающего клуба
            for (i = 0; i < 5; i++)
            {
                if (this.buffer_pick_otvet[i] != null)
                {
                    for (j = 0; j < (short)m_pGame.NBATeams[this.otvet].draftPicks.Length; j++)
                    {
                        if (m_pGame.NBATeams[this.otvet].draftPicks[j] == this.buffer_pick_otvet[i])
                        {
                            m_pGame.NBATeams[this.otvet].draftPicks[j] = null;
                        }
                    }
                }
            }
            // flag stays true only if no moved player has Overall() above 74; a false flag forces
            // the news item below.
            bool flag = true;
            // добавляем в отвечающий клуб контракты прдлагающего
            for (i = 0; i < 5; i++)
            {
                if (this.buffer_pl_predl[i] != null)
                {
                    this.buffer_pl_predl[i].inTrade = 0;
                    this.buffer_pl_predl[i].avaliable = true;
                    // inTrade is reset to 0 outright, even when other packs had raised it as well.
                    m_pGame.NBATeams[this.otvet].add_player(this.buffer_pl_predl[i], 1);
                    // Overall() is read after add_player, so the rating is the one the player has
                    // on the new team.
                    if (this.buffer_pl_predl[i].Overall() > 74)
                    {
                        flag = false;
                    }
                }
            }
            // а теперь другие контракты
            for (i = 0; i < 5; i++)
            {
                if (this.buffer_pl_otvet[i] != null)
                {
                    this.buffer_pl_otvet[i].inTrade = 0;
                    this.buffer_pl_otvet[i].avaliable = true;
                    m_pGame.NBATeams[this.predl].add_player(this.buffer_pl_otvet[i], 1);
                    if (this.buffer_pl_otvet[i].Overall() > 74)
                    {
                        flag = false;
                    }
                }
            }
            // добавляем пики
            for (i = 0; i < 5; i++)
            {
                if (this.buffer_pick_predl[i] != null)
                {
                    this.buffer_pick_predl[i].inTrade = 0;
                    // Picks go to the other team through AddDraftPick after their counter is
                    // reset.
                    m_pGame.NBATeams[this.otvet].AddDraftPick(this.buffer_pick_predl[i]);
                }
            }
            for (i = 0; i < 5; i++)
            {
                if (this.buffer_pick_otvet[i] != null)
                {
                    this.buffer_pick_otvet[i].inTrade = 0;
                    m_pGame.NBATeams[this.predl].AddDraftPick(this.buffer_pick_otvet[i]);
                }
            }
            // Each team gains the other's money and loses its own, scaled by 1000000 and truncated
            // by the long cast. For example, finance_predl 2.5 moves 2,500,000 from the predl
            // budget to the otvet budget.
            m_pGame.NBATeams[this.predl].budget = (long)(m_pGame.NBATeams[this.predl].budget + (double)this.finance_otvet * 1000000);
            m_pGame.NBATeams[this.otvet].budget = (long)(m_pGame.NBATeams[this.otvet].budget + (double)this.finance_predl * 1000000);
            m_pGame.NBATeams[this.predl].budget = (long)(m_pGame.NBATeams[this.predl].budget - (double)this.finance_predl * 1000000);
            m_pGame.NBATeams[this.otvet].budget = (long)(m_pGame.NBATeams[this.otvet].budget - (double)this.finance_otvet * 1000000);
            // Teams with the headCoach flag keep their own order, and only the others are
            // reordered automatically.
            if (!m_pGame.NBATeams[this.predl].headCoach)
            {
                m_pGame.NBATeams[this.predl].reorder();
            }
            if (!m_pGame.NBATeams[this.otvet].headCoach)
            {
                m_pGame.NBATeams[this.otvet].reorder();
            }
            // Both flags are cleared because each team's pick list now has gaps and new entries.
            m_pGame.NBATeams[this.predl].sortedDraftPicks = false;
            m_pGame.NBATeams[this.otvet].sortedDraftPicks = false;
            // собираем объекты для отчёта о сделке
            string players1, players2;
            // The summary uses short names then pick texts, joined by ", ", and marks the moved
            // players as no longer on the transfer list.
            players1 = players2 = "";
            for (i = 0; i < 5; i++)
            {
                if (this.buffer_pl_predl[i] != null)
                {
                    players1 += this.buffer_pl_predl[i].shortName() + ", ";
                    this.buffer_pl_predl[i].transfer_list = false;
                }
                if (this.buffer_pl_otvet[i] != null)
                {
                    players2 += this.buffer_pl_otvet[i].shortName() + ", ";
                    this.buffer_pl_otvet[i].transfer_list = false;
                }
            }
            for (j = 0; j < 5; j++)
            {
                if (this.buffer_pick_predl[j] != null)
                {
                    players1 += this.buffer_pick_predl[j].str + ", ";
                }
                if (this.buffer_pick_otvet[j] != null)
                {
                    players2 += this.buffer_pick_otvet[j].str + ", ";
                }
            }
            // Removes the trailing ", " only when something was appended.
            if (players1.Length > 0)
            {
                players1 = players1.Remove(players1.Length - 2);
            }
            if (players2.Length > 0)
            {
                players2 = players2.Remove(players2.Length - 2);
            }
            // в новости об отношениях объекты выводятся для чтения ПК игрока, но только если у игроков нет прямого участия в сделке
            bool eng = m_pGame.eng;
            // проверяем на участие игрока-человека
            if (!m_pGame.NBATeams[this.predl].manager)
            {
                // News is posted only when the predl team lacks the manager flag, and then only
                // for a star (flag false) or when soobschat_ob_obmenah is set. There are three
                // wordings: objects on both sides, objects only from otvet (predl paid
                // finance_predl), or objects only from predl (otvet paid finance_otvet). A
                // money-only deal produces no item.
                if (!flag || m_pGame.soobschat_ob_obmenah)
                {
                    if (!eng)
                    {
                        if (players1.Length > 0 && players2.Length > 0)
                        {
                            m_pGame.MessageAdd("Обмены", "Новости", m_pGame.NBATeams[this.predl].fullName() + " и " 
                                + m_pGame.NBATeams[this.otvet].fullName()
                                + " провели обмен, в результате которого " + m_pGame.NBATeams[this.predl].name + " приобрели " + players2 + ", а " 
                                + m_pGame.NBATeams[this.otvet].name + " получили за это " + players1);
                        }
                        else
                        {
                            if (players1.Length == 0 && players2.Length > 0)
                            {
                                m_pGame.MessageAdd("Обмены", "Новости", m_pGame.NBATeams[this.predl].fullName() + " и " 
                                    + m_pGame.NBATeams[this.otvet].fullName()
                                    + " заключили сделку по которой " + m_pGame.NBATeams[this.predl].name + " получили " + players2 
                                    + ", заплатив за это " + Math.Round(this.finance_predl, 1) + " m$");
                            }
                            else
                            {
                                if (players1.Length > 0 && players2.Length == 0)
                                {
                                    m_pGame.MessageAdd("Обмены", "Новости", m_pGame.NBATeams[this.otvet].fullName() 
                                        + " выкупили у " 
                                        + m_pGame.NBATeams[this.predl].fullName() + " " + players1 + " за " + Math.Round(this.finance_otvet, 1) 
                                        + " m$");
                                }
                            }
                        }
                    }
                    else
                    {
                        if (players1.Length > 0 && players2.Length > 0)
                        {
                            m_pGame.MessageAdd("Trades", "News", m_pGame.NBATeams[this.predl].fullName() + " and "
                                 + m_pGame.NBATeams[this.otvet].fullName()
                                 + " have completed the deal in which result " + m_pGame.NBATeams[this.predl].name 
                                 + " have received " + players2 + " and "
                                 + m_pGame.NBATeams[this.otvet].name + " have gotten " + players1);
                        }
                        else
                        {
                            if (players1.Length == 0 && players2.Length > 0)
                            {
                                m_pGame.MessageAdd("Trades", "News", m_pGame.NBATeams[this.predl].fullName() + " and " 
                                    + m_pGame.NBATeams[this.otvet].fullName()
                                    + " have finished the transaction in which result " + m_pGame.NBATeams[this.predl].name 
                                    + " have received "
                                    + players2 + ", having paid " + Math.Round(this.finance_predl, 1) + " m $ for that.");
                            }
                            else
                            {
                                if (players1.Length > 0 && players2.Length == 0)
                                {
                                    m_pGame.MessageAdd("Trades", "News", "The " + m_pGame.NBATeams[this.otvet].fullName() 
                                        + " have bought " + players1 
                                        + " from the " + m_pGame.NBATeams[this.predl].fullName() + " for " + Math.Round(this.finance_otvet, 1) + " m $");
                                }
                            }
                        }
                    }
                }
            }
            // Both teams are passed to GiveForPlayerForTeam after the rosters have changed.
            m_pGame.GiveForPlayerForTeam(this.predl, m_pGame.NBATeams[this.predl], false);
            m_pGame.GiveForPlayerForTeam(this.otvet, m_pGame.NBATeams[this.otvet], false);
        }

        /// <summary>
        /// The inTrade counter of every object goes up by one per registered pack containing it;
        /// AddToTeam calls this method.
        /// </summary>
        public void UpInTradeForAll()
        {
            for (int i = 0; i < 5; i++)
            {
                if (this.buffer_pl_otvet[i] != null)
                {
                    this.buffer_pl_otvet[i].inTrade++;
                }
                if (this.buffer_pl_predl[i] != null)
                {
                    this.buffer_pl_predl[i].inTrade++;
                }
                if (this.buffer_pick_otvet[i] != null)
                {
                    this.buffer_pick_otvet[i].inTrade++;
                }
                if (this.buffer_pick_predl[i] != null)
                {
                    this.buffer_pick_predl[i].inTrade++;
                }
            }
        }
        /// <summary>
        /// Undoes UpInTradeForAll but never takes a counter below zero, so calling it twice for one
        /// pack cannot make a counter negative.
        /// </summary>
        public void DownInTradeForAll()
        {
            for (int i = 0; i < 5; i++)
            {
                if (this.buffer_pl_otvet[i] != null)
                {
                    if (this.buffer_pl_otvet[i].inTrade > 0)
                    {
                        this.buffer_pl_otvet[i].inTrade--;
                    }
                }
                if (this.buffer_pl_predl[i] != null)
                {
                    if (this.buffer_pl_predl[i].inTrade > 0)
                    {
                        this.buffer_pl_predl[i].inTrade--;
                    }
                }
                if (this.buffer_pick_otvet[i] != null)
                {
                    if (this.buffer_pick_otvet[i].inTrade > 0)
                    {
                        this.buffer_pick_otvet[i].inTrade--;
                    }
                }
                if (this.buffer_pick_predl[i] != null)
                {
                    if (this.buffer_pick_predl[i].inTrade > 0)
                    {
                        this.buffer_pick_predl[i].inTrade--;
                    }
                }
            }
        }
        /// <summary>
        /// Lowers the counters, makes every player available again and removes one occurrence of
        /// the other team's index from each player's inTradeList. The slots and money of the pack
        /// stay filled.
        /// </summary>
        public void CancelTrade()
        {
            DownInTradeForAll();
            for (int i = 0; i < 5; i++)
            {
                if (this.buffer_pl_predl[i] != null)
                {
                    this.buffer_pl_predl[i].avaliable = true;
                    this.buffer_pl_predl[i].inTradeList.Remove(this.otvet);
                }
                if (this.buffer_pl_otvet[i] != null)
                {
                    this.buffer_pl_otvet[i].avaliable = true;
                    this.buffer_pl_otvet[i].inTradeList.Remove(this.predl);
                }
            }
        }
        /// <summary>
        /// Adds up the wages of one side only; an unknown who returns 0.
        /// </summary>
        public double TotalWages(string who)
        {
            int j;
            double cap = 0;
            for (j = 0; j < 5; j++)
            {
                if (this.buffer_pl_predl[j] != null && who == "predl")
                {
                    cap += this.buffer_pl_predl[j].wage;
                }
                if (this.buffer_pl_otvet[j] != null && who == "otvet")
                {
                    cap += this.buffer_pl_otvet[j].wage;
                }
            }
            return cap;
        }
        /// <summary>
        /// Adds predl wages and subtracts otvet wages, then rounds to one decimal. A positive
        /// result is salary moving to the otvet team, and Proverka and ProverkaForUser read its
        /// sign that way.
        /// </summary>
        public decimal TrueBudget()
        {
            int j;
            double cap = 0;
            // проверка на участие в обмене
            for (j = 0; j < 5; j++)
            {
                if (this.buffer_pl_predl[j] != null)
                {
                    cap += this.buffer_pl_predl[j].wage;
                }
                if (this.buffer_pl_otvet[j] != null)
                {
                    cap -= this.buffer_pl_otvet[j].wage;
                }
            }
            // Math.Round on a decimal with a digit count uses banker's rounding, so 4.25 becomes
            // 4.2 and 4.35 becomes 4.4.
            return Math.Round((decimal)cap, 1);
        }
        /// <summary>
        /// Scores the trade from the otvet team's view: predl players add their lastInteresForMe
        /// entry for otvet, otvet players subtract theirs, pick values and money are added or
        /// subtracted by side, and the total is rounded. For example, 7 - 5 + 2 - 1.5 = 2.5 rounds
        /// to 2, because Math.Round on a decimal rounds halves to even.
        /// </summary>
        public int TrueInteres()
        {
            decimal lastWeekResult;
            short j;
            lastWeekResult = 0;
            for (int i = 0; i < 5; i++)
            {
                if (this.buffer_pl_predl[i] != null)
                {
                    lastWeekResult += this.buffer_pl_predl[i].lastInteresForMe[this.otvet];
                }
                if (this.buffer_pl_otvet[i] != null)
                {
                    // For otvet players the index depends on the manager flag of the predl team:
                    // otvet when it is set, predl otherwise.
                    if (CMyDoc.MyGame.NBATeams[this.predl].manager)
                    {
                        lastWeekResult -= this.buffer_pl_otvet[i].lastInteresForMe[this.otvet];
                    }
                    else
                    {
                        lastWeekResult -= this.buffer_pl_otvet[i].lastInteresForMe[this.predl];
                    }
                }
            }
            for (j = 0; j < 5; j++)
            {
                if (this.buffer_pick_predl[j] != null)
                {
                    lastWeekResult += CMyDoc.MyGame.DraftPickValue(buffer_pick_predl[j]);
                }
                if (this.buffer_pick_otvet[j] != null)
                {
                    lastWeekResult -= CMyDoc.MyGame.DraftPickValue(buffer_pick_otvet[j]);
                }
            }
            lastWeekResult += this.finance_predl;
            lastWeekResult -= this.finance_otvet;
            // The score feeds AddToTeam's days, Proverka's acceptance test and the comparison
            // between competing packs.
            return (int)Math.Round(lastWeekResult);
        }
        /// <summary>
        /// Counts the players each side gives up, since picks take no roster space, and checks that
        /// each team's FreeSpace stays non-negative after the swap. On failure str receives a text
        /// for the failing side and the method returns false; str is left untouched on success.
        /// </summary>
        public bool Vacancy(ref string str)
        {
            int i;
            short freeplace_predl;
            short freeplace_otvet;
            freeplace_predl = 0;
            freeplace_otvet = 0;
            for (i = 0; i < 5; i++)
            {
                if (this.buffer_pl_predl[i] != null)
                {
                    freeplace_predl++;
                }
                if (this.buffer_pl_otvet[i] != null)
                {
                    freeplace_otvet++;
                }
            }
            bool eng = CMyDoc.MyGame.eng;
            // For example, a predl team with FreeSpace 0 that gives 1 player and receives 2 gets 0
            // + 1 - 2 = -1 and fails.
            if (CMyDoc.MyGame.NBATeams[this.predl].FreeSpace() + freeplace_predl - freeplace_otvet < 0)
            {
                string mes;
                if (!eng)
                {
                    mes = "У Вашей команды не хватает вакансий для игроков, чтобы заключить сделку";
                }
                else
                {
                    mes = "Your team doesn't have enough vacancies for players to conclude the trade";
                }
                str = mes;
                return false;
            }
            // The otvet team is checked only after the predl team passes, so at most one message
            // is produced.
            if (CMyDoc.MyGame.NBATeams[this.otvet].FreeSpace() - freeplace_predl + freeplace_otvet < 0)
            {
                string mes;
                if (!eng)
                {
                    mes = "У нашей команды не хватает вакансий для игроков, чтобы заключить сделку";
                }
                else
                {
                    mes = "Our team doesn't have enough vacancies for players to conclude the trade";
                }
                str = mes;
                return false;
            }
            else
            {
                return true;
            }
        }
        // фунции подсчёта цены на обмен
        public string CalcFinance()
        {
            // Adds the Value_min of the predl players, each divided by 1,000,000 and rounded to
            // one decimal, subtracts the same for the otvet players, then adds finance_predl and
            // subtracts finance_otvet. The sign picks the format and the magnitude is shown. For
            // example, 3.0 - 5.0 + 0.5 = -1.5 gives "+ 1.5 -".
            decimal pr = 0;
            short mullet = -1;
            for (short i = 0; i < 5; i++)
            {
                if (this.buffer_pl_predl[i] != null)
                {
                    // Each player value is rounded on its own before summing, so the total can
                    // differ from rounding the sum once.
                    decimal pr2 = Convert.ToDecimal((double)this.buffer_pl_predl[i].Value_min() / 1000000.0);
                    decimal pr3 = Decimal.Round(pr2, 1);
                    pr += pr3;
                }
                if (this.buffer_pl_otvet[i] != null)
                {
                    decimal pr2 = Convert.ToDecimal((double)this.buffer_pl_otvet[i].Value_min() / 1000000.0);
                    decimal pr3 = Decimal.Round(pr2, 1);
                    pr -= pr3;
                }
            }
            // плюс внесённые выплаты
            pr += this.finance_predl;
            pr -= this.finance_otvet;
            decimal pre1 = pr;
            decimal pre2 = pre1;
            if (pre1 < 0)
            {
                pre2 = pre1 * (decimal)mullet;
            }
            // The sign is tested before rounding, so 0.04 shows as "- 0.0 +", while only an exact
            // zero gives "0".
            if (pr > 0)
            {
                decimal ish1 = Decimal.Round(pre2, 1);
                return "- " + ish1.ToString() + " +";
            }
            else
            {
                if (pr < 0)
                {
                    decimal ish2 = Decimal.Round(pre2, 1);
                    return "+ " + ish2.ToString() + " -";
                }
            }
            return "0";
        }
        /// <summary>
        /// Uses the same wage difference as TrueBudget but without early rounding, and formats it
        /// like CalcFinance: positive gives "- x +" and negative gives "+ x -". For example, wages
        /// 4.0 against 6.5 give "+ 2.5 -".
        /// </summary>
        public string CalcBudget()
        {
            short i;
            decimal pr;
            double cap = 0;
            // проверка на участие в обмене
            for (i = 0; i < 5; i++)
            {
                if (this.buffer_pl_predl[i] != null)
                {
                    cap += this.buffer_pl_predl[i].wage;
                }
                if (this.buffer_pl_otvet[i] != null)
                {
                    cap -= this.buffer_pl_otvet[i].wage;
                }
            }
            pr = (decimal)cap;
            decimal mullet = -1;
            decimal pre1 = pr;
            decimal pre2 = pre1;
            if (pre1 < 0)
            {
                pre2 = pre1 * mullet;
            }
            // mullet turns a negative difference into its magnitude so only the surrounding signs
            // show the direction.
            if (pr < 0)
            {
                decimal ish1 = Decimal.Round(pre2, 1);
                return "+ " + ish1.ToString() + " -";
            }
            else
            {
                if (pr > 0)
                {
                    decimal ish2 = Decimal.Round(pre2, 1);
                    return "- " + ish2.ToString() + " +";
                }
            }
            return "0";
        }
        /// <summary>
        /// Repeats the TrueInteres sum but returns it as text: a positive rounded value gets "+ "
        /// in front, a negative one gets "- " and its magnitude, and zero becomes "0". For example,
        /// -3.6 rounds to -4 and shows as "- 4".
        /// </summary>
        public string CalcInteres()
        {
            short rip;
            int i;
            rip = 0;
            decimal pr = (decimal)rip;
            // проверка на участие в обмене
            for (i = 0; i < 5; i++)
            {
                if (this.buffer_pl_predl[i] != null)
                {
                    pr += (decimal)this.buffer_pl_predl[i].lastInteresForMe[this.otvet];
                }
                if (this.buffer_pl_otvet[i] != null)
                {
                    if (CMyDoc.MyGame.NBATeams[this.predl].manager)
                    {
                        pr -= (decimal)this.buffer_pl_otvet[i].lastInteresForMe[this.otvet];
                    }
                    else
                    {
                        pr -= (decimal)this.buffer_pl_otvet[i].lastInteresForMe[this.predl];
                    }
                }
            }
            for (i = 0; i < 5; i++)
            {
                if (buffer_pick_predl[i] != null)
                {
                    int ragga = CMyDoc.MyGame.DraftPickValue(buffer_pick_predl[i]);
                    pr += ragga;
                }
                if (buffer_pick_otvet[i] != null)
                {
                    int ragga = CMyDoc.MyGame.DraftPickValue(buffer_pick_otvet[i]);
                    pr -= ragga;
                }
            }
            pr += this.finance_predl;
            pr -= this.finance_otvet;
            // Math.Round without digits rounds halves to even here as well, so 2.5 shows as "+ 2",
            // matching the integer that TrueInteres returns.
            string result = Math.Round(pr).ToString();
            if (Math.Round(pr) > 0)
            {
                result = "+ " + Math.Round(pr).ToString();
            }
            else
            {
                if (Math.Round(pr) < 0)
                {
                    decimal btr = -1;
                    result = "- " + Math.Round(pr) * btr;
                }
            }
            return result;
        }

        // очистка памяти
        protected virtual void Dispose(bool disp)
        {
            // dn runs only on an explicit Dispose call.
            if (disp)
            {
                this.dn();
            }
        }
        /// <summary>
        /// Releases the held players and drops the arrays through dn. SuppressFinalize keeps the
        /// runtime from finalizing an already disposed object.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
