/*
 * Keeps the client's copy of the player's runes, rune suit properties and rune grid counts, built
 * up from game-server messages, and answers rune queries for the UI. Initialize binds one
 * OnNetMessage overload per message type. Those handlers merge or replace entries by rune UID,
 * delete consumed runes, and then refresh RunePanel if it is open. The query methods scan
 * listRuneInfo in a linear pass and look up each rune's static table row by its rune ID to read
 * its type, subtype and quality. Position 0 is the value the query and filter code treats as
 * unplaced.
 */
using System.Collections.Generic;
using Network;
using Network.Messages;
using Database;
using Common;
using UICommon;
using MountAndPet;
using Rune.Guide;
using Goods;

namespace Rune
{
    /// <summary>
    /// Reached through Singleton&lt;RuneManager&gt;.Instance. Until Initialize runs, no server
    /// message updates any of the state below.
    /// </summary>
    public class RuneManager : Singleton<RuneManager>
    {
        #region 数据

        /// <summary>
        /// Stays null until the first GS2U_RuneInfoList or GS2U_RuneCompoundAck arrives. Most
        /// readers return an empty list or null in that case, but HasRuneInfo and the
        /// three-argument GetRuneInfo index it without a null check.
        /// </summary>
        public List<RuneInfo> listRuneInfo;
        /// <summary>
        /// Set only by the GS2U_RuneGrid handler: owner ID 1 fills the two player fields, and any
        /// other owner ID fills the two pet fields.
        /// </summary>
        public ushort playerGridCurr;
        public ushort playerGridMax;
        public ushort petGridCurr;
        public ushort petGridMax;
        /// <summary>
        /// Merged by suit ID in the GS2U_RuneSuitPropList handler. UninitializeData clears it but
        /// keeps the list object.
        /// </summary>
        public List<RuneSuitProp> listRuneSuitProp;
        /// <summary>
        /// A second rune set held apart from listRuneInfo. Each GS2U_RPRuneInfoList message
        /// replaces it whole, and only the RP query methods read it.
        /// </summary>
        public List<RuneInfo> listRPRuneInfo;

        #endregion

        #region 消息处理

        /// <summary>
        /// Holds the bindings made in Initialize. Disposing it in Uninitialize stops the handlers
        /// from receiving further messages.
        /// </summary>
        private NetMessageReg m_msgReg;

        /// <summary>
        /// Set by callers before they send a rune tips query. The tips ack anchors the tips to this
        /// object and then clears it, so a later ack cannot reuse a stale anchor.
        /// </summary>
        public UnityEngine.GameObject goForTips;

        public RuneManager()
        {
        }

        public override void Initialize()
        {
            // Each Bind routes one message type to the OnNetMessage overload that matches its
            // parameter type, so adding a message requires both a new overload and a new entry
            // here.
            m_msgReg = new NetMessageReg(
                NetMessageReg.Bind<GS2U_QueryRuneTipsAck>(OnNetMessage),
                NetMessageReg.Bind<GS2U_RuneGrid>(OnNetMessage),
                NetMessageReg.Bind<DeleteRunes>(OnNetMessage),
                NetMessageReg.Bind<GS2U_RuneInfoList>(OnNetMessage),
                NetMessageReg.Bind<GS2U_RuneSuitPropList>(OnNetMessage),
                NetMessageReg.Bind<GS2U_RuneEmbedOffAck>(OnNetMessage),
                NetMessageReg.Bind<GS2U_RuneEmbedOnAck>(OnNetMessage),
                NetMessageReg.Bind<GS2U_RuneMeltAck>(OnNetMessage),
                NetMessageReg.Bind<GS2U_RuneCastProp>(OnNetMessage),
                NetMessageReg.Bind<GS2U_RuneCastAck>(OnNetMessage),
                NetMessageReg.Bind<GS2U_RuneCompoundAck>(OnNetMessage),
                NetMessageReg.Bind<GS2U_RPRuneInfoList>(OnNetMessage));
        }

        public override void Uninitialize()
        {
            if (m_msgReg != null)
            {
                m_msgReg.Dispose();
                m_msgReg = null;
            }
        }

        /// <summary>
        /// Resets the rune data without touching the message bindings. listRuneInfo becomes null,
        /// so the next GS2U_RuneInfoList is adopted as the new list instead of being merged. The
        /// grid counters and listRPRuneInfo are left as they are.
        /// </summary>
        public void UninitializeData()
        {
            if (listRuneInfo != null)
            {
                listRuneInfo.Clear();
            }
            listRuneInfo = null;
            if (listRuneSuitProp != null)
            {
                listRuneSuitProp.Clear();
            }
        }

        /// <summary>
        /// Returns the runes whose table type equals the given type. With justBag set, only runes
        /// at position 0 are kept; otherwise every position qualifies.
        /// </summary>
        public List<RuneInfo> GetRuneInfoList(int type, bool justBag)
        {
            List<RuneInfo> outList = new List<RuneInfo>();
            if (listRuneInfo == null)
            {
                return outList;
            }
            for (int i = 0; i < listRuneInfo.Count; i++)
            {
                Database.Rune runeDB = Database.Rune.Get((int)listRuneInfo[i].m_runeID);
                if (runeDB.Type == type)
                {
                    if (!justBag || (justBag && listRuneInfo[i].m_pos == 0))
                    {
                        outList.Add(listRuneInfo[i]);
                    }
                }
            }
            return outList;
        }

        public RuneInfo GetRuneInfo(ulong uid)
        {
            if (listRuneInfo == null)
            {
                return null;
            }
            for (int i = 0; i < listRuneInfo.Count; i++)
            {
                if (listRuneInfo[i].m_runeUID == uid)
                {
                    return listRuneInfo[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the first rune at the given position whose table subtype matches. Because each
        /// match needs a table lookup, cost grows with the number of runes at that position.
        /// </summary>
        public RuneInfo GetRuneInfo(uint pos, int subType)
        {
            if (listRuneInfo == null)
            {
                return null;
            }
            for (int i = 0; i < listRuneInfo.Count; i++)
            {
                if (listRuneInfo[i].m_pos == pos)
                {
                    Database.Rune runeDB = Database.Rune.Get((int)listRuneInfo[i].m_runeID);
                    if (runeDB.Subtype == subType)
                    {
                        return listRuneInfo[i];
                    }
                }
            }
            return null;
        }

        public List<ulong> GetRuneUIDs(uint pos)
        {
            List<ulong> outList = new List<ulong>();
            if (listRuneInfo == null)
            {
                return outList;
            }
            for (int i = 0; i < listRuneInfo.Count; i++)
            {
                if (listRuneInfo[i].m_pos == pos)
                {
                    outList.Add(listRuneInfo[i].m_runeUID);
                }
            }
            return outList;
        }

        /// <summary>
        /// Both UIDs must resolve to held runes, or the result is false. The check compares table
        /// types only, not subtypes.
        /// </summary>
        public bool IsSameType(ulong uid1, ulong uid2)
        {
            RuneInfo info1 = RuneManager.Instance.GetRuneInfo(uid1);
            if (info1 == null)
            {
                return false;
            }
            Database.Rune rune1 = Database.Rune.Get((int)info1.m_runeID);
            RuneInfo info2 = RuneManager.Instance.GetRuneInfo(uid2);
            if (info2 == null)
            {
                return false;
            }
            Database.Rune rune2 = Database.Rune.Get((int)info2.m_runeID);
            return rune1.Type == rune2.Type;
        }

        public bool IsSameTypeAndSubType(ulong uid1, ulong uid2)
        {
            // ulong.MinValue is 0 and is treated as "no rune", so either UID being 0 returns false
            // before any lookup is made.
            if (uid1 == ulong.MinValue || uid2 == ulong.MinValue)
            {
                return false;
            }
            RuneInfo info1 = RuneManager.Instance.GetRuneInfo(uid1);
            if (info1 == null)
            {
                return false;
            }
            Database.Rune rune1 = Database.Rune.Get((int)info1.m_runeID);
            RuneInfo info2 = RuneManager.Instance.GetRuneInfo(uid2);
            if (info2 == null)
            {
                return false;
            }
            Database.Rune rune2 = Database.Rune.Get((int)info2.m_runeID);
            return rune1.Type == rune2.Type && rune1.Subtype == rune2.Subtype;
        }

        /// <summary>
        /// Picks, for each subtype of the matching type, the strongest rune among those unplaced or
        /// already at pos. It then returns only the winners that are unplaced, which are the runes
        /// that would outrank what pos currently holds. Position 0 yields an empty list.
        /// </summary>
        public List<RuneInfo> GetTJXQ(uint pos)
        {
            List<RuneInfo> list = new List<RuneInfo>();
            if (listRuneInfo == null)
            {
                return list;
            }
            if (pos == 0)
            {
                return list;
            }

            // Position 1 selects rune type 0, and every other nonzero position selects type 1, the
            // type that GetRuneInfoPower scores with pet power.
            int type = (pos == 1) ? 0 : 1;
            Dictionary<int, RuneInfo> dicRuneUIDs = new Dictionary<int, RuneInfo>();
            Dictionary<int, int> dicRunePower = new Dictionary<int, int>();
            for (int i = 0; i < listRuneInfo.Count; i++)
            {
                // Runes placed at any other position are ignored, so they never compete.
                if (listRuneInfo[i].m_pos != 0 && listRuneInfo[i].m_pos != pos)
                {
                    continue;
                }
                Database.Rune runeDB = Database.Rune.Get((int)listRuneInfo[i].m_runeID);
                if (runeDB.Type != type)
                {
                    continue;
                }
                int power = GetRuneInfoPower(listRuneInfo[i]);
                if (!dicRunePower.ContainsKey(runeDB.Subtype))
                {
                    dicRuneUIDs.Add(runeDB.Subtype, listRuneInfo[i]);
                    dicRunePower.Add(runeDB.Subtype, power);
                    continue;
                }
                // A higher power always replaces the current pick. On equal power, the rune
                // already at pos wins, so an equal bag rune is not suggested. Example: the
                // occupant has power 100. A bag rune at 100 returns nothing, while one at 120 is
                // returned.
                if (dicRunePower[runeDB.Subtype] < power
                    || dicRunePower[runeDB.Subtype] == power && listRuneInfo[i].m_pos == pos)
                {
                    dicRuneUIDs[runeDB.Subtype] = listRuneInfo[i];
                    dicRunePower[runeDB.Subtype] = power;
                }
            }
            // A winner that is already placed at pos means nothing in the bag beats it for that
            // subtype, so it is skipped.
            foreach (var info in dicRuneUIDs.Values)
            {
                if (info.m_pos == 0)
                {
                    list.Add(info);
                }
            }

            return list;
        }

        public bool HasRuneInfo(uint pos, int subType)
        {
            if (pos == 0)
            {
                return false;
            }
            for (int i = 0; i < listRuneInfo.Count; i++)
            {
                if (listRuneInfo[i].m_pos == pos)
                {
                    Database.Rune runeDB = Database.Rune.Get((int)listRuneInfo[i].m_runeID);
                    if (runeDB.Subtype == subType)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Like the two-argument overload, but it also requires the table type to match.
        /// </summary>
        public RuneInfo GetRuneInfo(uint pos, int type, int subType)
        {
            for (int i = 0; i < listRuneInfo.Count; i++)
            {
                if (listRuneInfo[i].m_pos == pos)
                {
                    Database.Rune runeDB = Database.Rune.Get((int)listRuneInfo[i].m_runeID);
                    if (runeDB.Subtype == subType && runeDB.Type == type)
                    {
                        return listRuneInfo[i];
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Removes only the first entry with the UID and stops there. An unknown UID or a null list
        /// leaves the data unchanged.
        /// </summary>
        void DelRuneInfo(ulong uid)
        {
            if (listRuneInfo == null)
            {
                return;
            }
            for (int i = 0; i < listRuneInfo.Count; i++)
            {
                if (listRuneInfo[i].m_runeUID == uid)
                {
                    listRuneInfo.RemoveAt(i);
                    break;
                }
            }
        }

        /// <summary>
        /// For each rune about to be embedded, finds the rune of the same subtype already at
        /// targetPos and asks the server to take those off. Nothing is sent when no slot is
        /// occupied. The local list is not changed here; it changes only when GS2U_RuneEmbedOffAck
        /// arrives.
        /// </summary>
        public void EmbedOffBeforeOn(uint targetPos, List<ulong> listEmbedOnUID)
        {
            List<ulong> listEmebdOffUID = new List<ulong>();
            for (int i = 0; i < listEmbedOnUID.Count; i++)
            {
                // Each UID in listEmbedOnUID must belong to a held rune, because info is
                // dereferenced without a null check.
                RuneInfo info = GetRuneInfo(listEmbedOnUID[i]);
                Database.Rune runeDB = Database.Rune.Get((int)info.m_runeID);
                RuneInfo posRune = GetRuneInfo(targetPos, runeDB.Subtype);
                if (posRune != null)
                {
                    listEmebdOffUID.Add(posRune.m_runeUID);
                }
            }
            if (listEmebdOffUID.Count > 0)
            {
                U2GS_RuneEmbedOff msg = new U2GS_RuneEmbedOff();
                msg.m_runeUIDs = new List<ulong>();
                msg.m_runeUIDs = listEmebdOffUID;
                Networker.Instance.SendMessage(msg);
            }
        }

        /// <summary>
        /// Sums the scores of the base props and any random props, then scales the sum by the
        /// rune's battlepower_add and rounds half away from zero. Example: props scoring 15 and 10
        /// with battlepower_add 1.5 give 25 × 1.5 = 37.5, which rounds to 38.
        /// </summary>
        public int GetRuneInfoPower(RuneInfo ri)
        {
            int power = 0;
            Database.Rune runeDB1 = Database.Rune.Get((int)ri.m_runeID);
            for (int i = 0; i < ri.m_baseProps.Count; i++)
            {
                // Rune type 1 is scored with the pet power column. Every other type uses the
                // player power column.
                power += GetRuneBaseProPower(ri.m_baseProps[i], runeDB1.Type == 1);
            }
            for (int i = 0; ri.m_randProps != null && i < ri.m_randProps.Count; i++)
            {
                power += GetRuneBaseProPower(ri.m_randProps[i].m_prop, runeDB1.Type == 1);
            }
            return (int)System.Math.Round(power * runeDB1.battlepower_add, System.MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// A calcType of 0 divides the value by standard_addition, and any other calcType divides
        /// by standard_multi. The quotient is multiplied by power or pet_power and rounded half
        /// away from zero. Example: value 50, standard_addition 10 and power 3 give 15.
        /// </summary>
        int GetRuneBaseProPower(RuneBaseProp prop, bool isPet)
        {
            RuneBattlePower battlePowerDB = RuneBattlePower.Get((int)prop.m_prop);
            if (prop.m_calcType == 0)
            {
                return (int)System.Math.Round(prop.m_value / battlePowerDB.standard_addition * (!isPet ? battlePowerDB.power : battlePowerDB.pet_power), System.MidpointRounding.AwayFromZero);
            }
            else
            {
                return (int)System.Math.Round(prop.m_value / battlePowerDB.standard_multi * (!isPet ? battlePowerDB.power : battlePowerDB.pet_power), System.MidpointRounding.AwayFromZero);
            }
        }

        /// <summary>
        /// Collects runes at exactly pos, of the given type, with table quality at or below the
        /// given quality, skipping exceptUID. Results keep list order and stop at maxCount. Since
        /// the count is checked only after adding, a maxCount of 0 still returns one rune.
        /// </summary>
        public List<RuneInfo> GetRuneByMaxQualityAndPos(int quality, int pos, int type, int maxCount, ulong exceptUID)
        {
            List<RuneInfo> list = new List<RuneInfo>();
            if (listRuneInfo == null)
            {
                return list;
            }
            for (int i = 0; i < listRuneInfo.Count; i++)
            {
                if (listRuneInfo[i].m_runeUID == exceptUID || listRuneInfo[i].m_pos != pos)
                {
                    continue;
                }
                Database.Rune runeDB = Database.Rune.Get((int)listRuneInfo[i].m_runeID);
                if (runeDB.quality <= quality && runeDB.Type == type)
                {
                    list.Add(listRuneInfo[i]);
                    if (list.Count >= maxCount)
                    {
                        break;
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Adds up the values of every base and random prop whose property ID equals attType across
        /// all runes placed at petId. Position and pet ID share the same number space here. It
        /// returns 0 when nothing matches.
        /// </summary>
        public float GetPetRuneAtt(int petId, int attType)
        {
            if (listRuneInfo == null)
            {
                return 0;
            }
            float att = 0;
            for (int i = 0; i < listRuneInfo.Count; i++)
            {
                RuneInfo info = listRuneInfo[i];
                if (info.m_pos != petId)
                {
                    continue;
                }
                if (info.m_baseProps != null)
                {
                    for (int j = 0; j < info.m_baseProps.Count; j++)
                    {
                        if (info.m_baseProps[j].m_prop == attType)
                        {
                            att += info.m_baseProps[j].m_value;
                        }
                    }
                }
                if (info.m_randProps != null)
                {
                    for (int j = 0; j < info.m_randProps.Count; j++)
                    {
                        if (info.m_randProps[j].m_prop.m_prop == attType)
                        {
                            att += info.m_randProps[j].m_prop.m_value;
                        }
                    }
                }
            }
            return att;
        }

        /// <summary>
        /// Adds the rune attribute totals of pets that have IsLight set, are not special, and have
        /// a status below MAStatus.Using.
        /// </summary>
        public float GetNoBattlePetRuneAtt(int attType)
        {
            float att = 0;
            List<MAPNode> list = MAndPManager.Instance.MAPetList;
            for (int i = 0; i < list.Count; i++)
            {
                if (!list[i].IsLight || list[i].IsSpecial)
                {
                    continue;
                }
                if (list[i].Status >= MAStatus.Using)
                {
                    continue;
                }
                att += GetPetRuneAtt(list[i].ID, attType);
            }
            return att;
        }

        /// <summary>
        /// Same lookup as GetRuneInfo(pos, subType), but over listRPRuneInfo.
        /// </summary>
        public RuneInfo GetRPRuneInfo(uint pos, int subType)
        {
            if (listRPRuneInfo == null)
            {
                return null;
            }
            for (int i = 0; i < listRPRuneInfo.Count; i++)
            {
                if (listRPRuneInfo[i].m_pos == pos)
                {
                    Database.Rune runeDB = Database.Rune.Get((int)listRPRuneInfo[i].m_runeID);
                    if (runeDB.Subtype == subType)
                    {
                        return listRPRuneInfo[i];
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// True as soon as any RP rune sits at pos. Subtype is not checked.
        /// </summary>
        public bool HasRPRune(uint pos)
        {
            if (listRPRuneInfo == null)
            {
                return false;
            }
            for (int i = 0; i < listRPRuneInfo.Count; i++)
            {
                if (listRPRuneInfo[i].m_pos == pos)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Same summation as GetPetRuneAtt, applied to listRPRuneInfo.
        /// </summary>
        public float GetRPPetRuneAtt(int petId, int attType)
        {
            if (listRPRuneInfo == null)
            {
                return 0;
            }
            float att = 0;
            for (int i = 0; i < listRPRuneInfo.Count; i++)
            {
                RuneInfo info = listRPRuneInfo[i];
                if (info.m_pos != petId)
                {
                    continue;
                }
                if (info.m_baseProps != null)
                {
                    for (int j = 0; j < info.m_baseProps.Count; j++)
                    {
                        if (info.m_baseProps[j].m_prop == attType)
                        {
                            att += info.m_baseProps[j].m_value;
                        }
                    }
                }
                if (info.m_randProps != null)
                {
                    for (int j = 0; j < info.m_randProps.Count; j++)
                    {
                        if (info.m_randProps[j].m_prop.m_prop == attType)
                        {
                            att += info.m_randProps[j].m_prop.m_value;
                        }
                    }
                }
            }
            return att;
        }

        #endregion

        #region 网络消息处理
        void OnNetMessage(GS2U_QueryRuneTipsAck msg)
        {
            // The tips show only if the reply carries info and the anchor is still active in the
            // hierarchy. goForTips is cleared in every case.
            if (msg.m_info != null && goForTips != null && goForTips.activeInHierarchy)
            {
                Singleton<BaseTips>.Instance.RuneTipsShow(goForTips, msg.m_info, true, false);
            }
            goForTips = null;
        }

        void OnNetMessage(GS2U_RuneGrid msg)
        {
            // Owner ID 1 updates the player grid counters. Any other value updates the pet
            // counters.
            if (msg.m_ownerID == 1)
            {
                playerGridCurr = msg.m_cur;
                playerGridMax = msg.m_max;
            }
            else
            {
                petGridCurr = msg.m_cur;
                petGridMax = msg.m_max;
            }
        }

        /// <summary>
        /// UIDs that are not held are ignored by DelRuneInfo. The panel refreshes once, after all
        /// deletions.
        /// </summary>
        void OnNetMessage(DeleteRunes msg)
        {
            for (int i = 0; i < msg.m_runeUIDS.Count; i++)
            {
                DelRuneInfo(msg.m_runeUIDS[i]);
            }
            RunePanel runePanel = UIManager.Instance.FindUISceneByType<RunePanel>();
            if (runePanel != null)
            {
                runePanel.UpdateUI();
            }
        }

        void OnNetMessage(GS2U_RuneInfoList msg)
        {
            if (msg.m_runeList == null)
            {
                return;
            }
            // The first list is adopted as the message's own list object rather than copied. Later
            // lists are merged by UID: held runes are replaced by the server's copy and new runes
            // are appended. Runes absent from the message are never removed here.
            if (listRuneInfo == null)
            {
                listRuneInfo = msg.m_runeList;
            }
            else
            {
                for (int i = 0; i < msg.m_runeList.Count; i++)
                {
                    bool hasRune = false;
                    for (int j = 0; j < listRuneInfo.Count; j++)
                    {
                        if (listRuneInfo[j].m_runeUID == msg.m_runeList[i].m_runeUID)
                        {
                            hasRune = true;
                            listRuneInfo[j] = msg.m_runeList[i];
                            break;
                        }
                    }
                    if (!hasRune)
                    {
                        listRuneInfo.Add(msg.m_runeList[i]);
                        // Only runes new to the client are passed on to the guide panel.
                        // Replacements are not.
                        EquipmentGuidePanel.AddRuneInfo(msg.m_runeList[i]);
                    }
                }
            }
            RunePanel runePanel = UIManager.Instance.FindUISceneByType<RunePanel>();
            if (runePanel != null)
            {
                runePanel.UpdateUI();
            }
        }

        /// <summary>
        /// Merges by suit ID in the same way runes are merged by UID. The first message's list
        /// object is adopted as it is, and suits missing from later messages stay.
        /// </summary>
        void OnNetMessage(GS2U_RuneSuitPropList msg)
        {
            if (listRuneSuitProp == null)
            {
                listRuneSuitProp = msg.m_suitProps;
            }
            else
            {
                for (int i = 0; i < msg.m_suitProps.Count; i++)
                {
                    bool hasProp = false;
                    for (int j = 0; j < listRuneSuitProp.Count; j++)
                    {
                        if (listRuneSuitProp[j].m_suitID == msg.m_suitProps[i].m_suitID)
                        {
                            listRuneSuitProp[j] = msg.m_suitProps[i];
                            hasProp = true;
                            break;
                        }
                    }
                    if (!hasProp)
                    {
                        listRuneSuitProp.Add(msg.m_suitProps[i]);
                    }
                }
            }
            RunePanel runePanel = UIManager.Instance.FindUISceneByType<RunePanel>();
            if (runePanel != null)
            {
                runePanel.UpdateUI();
            }
        }

        /// <summary>
        /// Replaces each returned rune with the server's copy, which carries its new position. UIDs
        /// not found locally are dropped instead of added.
        /// </summary>
        void OnNetMessage(GS2U_RuneEmbedOffAck msg)
        {
            for (int i = 0; i < msg.m_runeList.Count; i++)
            {
                for (int j = 0; j < listRuneInfo.Count; j++)
                {
                    if (listRuneInfo[j].m_runeUID == msg.m_runeList[i].m_runeUID)
                    {
                        listRuneInfo[j] = msg.m_runeList[i];
                        break;
                    }
                }
            }
            RunePanel runePanel = UIManager.Instance.FindUISceneByType<RunePanel>();
            if (runePanel != null)
            {
                runePanel.UpdateUI();
            }
        }

        /// <summary>
        /// Only m_pos is updated, in place, to the ack's target ID. Other fields of the held
        /// RuneInfo objects keep their old values.
        /// </summary>
        void OnNetMessage(GS2U_RuneEmbedOnAck msg)
        {
            for (int i = 0; i < msg.m_runeList.Count; i++)
            {
                RuneInfo info = GetRuneInfo(msg.m_runeList[i].m_runeUID);
                if (info != null)
                {
                    info.m_pos = msg.m_targetID;
                }
            }
            RunePanel runePanel = UIManager.Instance.FindUISceneByType<RunePanel>();
            if (runePanel != null)
            {
                runePanel.UpdateUI();
            }
        }

        /// <summary>
        /// The result rune is replaced before the consumed UIDs are deleted. CheckMeltList runs
        /// before UpdateUI, so the panel's melt selection is rechecked against the data after the
        /// deletions.
        /// </summary>
        void OnNetMessage(GS2U_RuneMeltAck msg)
        {
            if (listRuneInfo == null)
            {
                return;
            }
            for (int i = 0; i < listRuneInfo.Count; i++)
            {
                if (listRuneInfo[i].m_runeUID == msg.m_runeInfo.m_runeUID)
                {
                    listRuneInfo[i] = msg.m_runeInfo;
                    break;
                }
            }
            for (int i = 0; i < msg.m_runeUIDS.Count; i++)
            {
                DelRuneInfo(msg.m_runeUIDS[i]);
            }
            RunePanel runePanel = UIManager.Instance.FindUISceneByType<RunePanel>();
            if (runePanel != null)
            {
                runePanel.CheckMeltList();
                runePanel.UpdateUI();
            }
        }

        /// <summary>
        /// Only forwards the flag and the old and new props to RuneCastEndPanel. The rune list
        /// changes only on GS2U_RuneCastAck.
        /// </summary>
        void OnNetMessage(GS2U_RuneCastProp msg)
        {
            RuneCastEndPanel.OpenWith(msg.m_flagID, msg.m_oldprop, msg.m_newprop);
        }

        /// <summary>
        /// Follows the same pattern as the melt ack: the server's copy of the cast rune replaces
        /// the held one, then the consumed runes are removed, and CheckSelectRune runs before the
        /// panel redraws.
        /// </summary>
        void OnNetMessage(GS2U_RuneCastAck msg)
        {
            if (listRuneInfo == null)
            {
                return;
            }
            for (int i = 0; i < listRuneInfo.Count; i++)
            {
                if (listRuneInfo[i].m_runeUID == msg.m_runeInfo.m_runeUID)
                {
                    listRuneInfo[i] = msg.m_runeInfo;
                    break;
                }
            }
            for (int i = 0; i < msg.m_runeUIDS.Count; i++)
            {
                DelRuneInfo(msg.m_runeUIDS[i]);
            }
            RunePanel runePanel = UIManager.Instance.FindUISceneByType<RunePanel>();
            if (runePanel != null)
            {
                runePanel.CheckSelectRune();
                runePanel.UpdateUI();
            }
        }

        /// <summary>
        /// Creates the list if none exists yet and appends the new rune without checking for an
        /// existing UID. The guide panel is told of it after the refresh.
        /// </summary>
        void OnNetMessage(GS2U_RuneCompoundAck msg)
        {
            if (listRuneInfo == null)
            {
                listRuneInfo = new List<RuneInfo>();
            }
            listRuneInfo.Add(msg.m_runeInfo);
            RunePanel runePanel = UIManager.Instance.FindUISceneByType<RunePanel>();
            if (runePanel != null)
            {
                runePanel.UpdateUI();
            }
            EquipmentGuidePanel.AddRuneInfo(msg.m_runeInfo);
        }

        /// <summary>
        /// Replaced wholesale and adopted by reference, and no UI is refreshed.
        /// </summary>
        void OnNetMessage(GS2U_RPRuneInfoList msg)
        {
            listRPRuneInfo = msg.m_runeList;
        }
        #endregion
        #region 工具函数
        /// <summary>
        /// Qualities 0 to 5 map to localized labels. Any other value gives string.Empty.
        /// </summary>
        public static string GetQualityTex(int quality)
        {
            switch (quality)
            {
                case 0:
                    return Locale.TextManager.GetText_S(Locale.TextDef.UI_rune0);
                case 1:
                    return Locale.TextManager.GetText_S(Locale.TextDef.UI_rune_quality1);
                case 2:
                    return Locale.TextManager.GetText_S(Locale.TextDef.UI_rune_quality2);
                case 3:
                    return Locale.TextManager.GetText_S(Locale.TextDef.UI_rune_quality3);
                case 4:
                    return Locale.TextManager.GetText_S(Locale.TextDef.UI_rune_quality4);
                case 5:
                    return Locale.TextManager.GetText_S(Locale.TextDef.UI_rune_quality5);
            }
            return string.Empty;
        }

        /// <summary>
        /// Subtypes 0 to 5 map to filter labels 1 to 6 in that order. Any other value gives
        /// string.Empty.
        /// </summary>
        public static string GetRuneSubTypeTex(int subType)
        {
            switch (subType)
            {
                case 0:
                    return Locale.TextManager.GetText_S(Locale.TextDef.UI_Rune_Filter_Type1);
                case 1:
                    return Locale.TextManager.GetText_S(Locale.TextDef.UI_Rune_Filter_Type2);
                case 2:
                    return Locale.TextManager.GetText_S(Locale.TextDef.UI_Rune_Filter_Type3);
                case 3:
                    return Locale.TextManager.GetText_S(Locale.TextDef.UI_Rune_Filter_Type4);
                case 4:
                    return Locale.TextManager.GetText_S(Locale.TextDef.UI_Rune_Filter_Type5);
                case 5:
                    return Locale.TextManager.GetText_S(Locale.TextDef.UI_Rune_Filter_Type6);
            }
            return string.Empty;
        }

        /// <summary>
        /// Merges every prop of list into listTarget by property ID. Nothing happens if listTarget
        /// is null, and list itself must not be null.
        /// </summary>
        public static void CollectBaseProps(List<RuneBaseProp> list, List<RuneBaseProp> listTarget)
        {
            if (listTarget == null)
            {
                return;
            }
            for (int i = 0; i < list.Count; i++)
            {
                CollectBaseProps(list[i], listTarget);
            }
        }

        /// <summary>
        /// Adds the base prop inside each random prop. A null list is skipped, and listTarget must
        /// not be null.
        /// </summary>
        public static void CollectBaseProps(List<RuneRandProp> list, List<RuneBaseProp> listTarget)
        {
            if (list == null)
            {
                return;
            }
            for (int i = 0; i < list.Count; i++)
            {
                CollectBaseProps(list[i].m_prop, listTarget);
            }
        }

        /// <summary>
        /// Adds the value into any entry with the same property ID. When none exists, it adds a new
        /// RuneBaseProp copy, so the source props are never changed by later merges. Example: a
        /// target holding ID 3 with value 10, merged with ID 3 value 5, ends with value 15.
        /// </summary>
        static void CollectBaseProps(RuneBaseProp runeBaseProp, List<RuneBaseProp> listTarget)
        {
            bool hasBaseProp = false;
            for (int i = 0; i < listTarget.Count; i++)
            {
                if (runeBaseProp.m_prop == listTarget[i].m_prop)
                {
                    hasBaseProp = true;
                    listTarget[i].m_value += runeBaseProp.m_value;
                }
            }
            if (!hasBaseProp)
            {
                RuneBaseProp newProp = new RuneBaseProp();
                newProp.m_prop = runeBaseProp.m_prop;
                newProp.m_value = runeBaseProp.m_value;
                newProp.m_calcType = runeBaseProp.m_calcType;
                listTarget.Add(newProp);
            }
        }

        /// <summary>
        /// Builds display text for each property, keyed by its BattlePropInfo desc. An old value is
        /// followed by ▶ and the new value, shown in green when it rises and red when it falls. Old
        /// props absent from the replacement show ▶0 in red. Props only in the replacement are
        /// added afterwards. Dictionary.Add throws if two props share the same desc.
        /// </summary>
        public static Dictionary<string, string> GetStrBaseProps(List<RuneBaseProp> listOld, List<RuneBaseProp> listReplaced)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            for (int i = 0; i < listOld.Count; i++)
            {
                RuneBaseProp prop2 = GetBaseProp(listReplaced, listOld[i].m_prop);
                BattlePropInfo info = BattlePropInfo.Get((int)listOld[i].m_prop);
                string desc = UIData.GetAttributrInfo(info.display, listOld[i].m_value, listOld[i].m_calcType == 1);
                // An unchanged value keeps the plain old text with no arrow.
                if (prop2 != null)
                {
                    if (prop2.m_value != listOld[i].m_value)
                    {
                        string v2Str = UIData.GetAttributrInfo(info.display, prop2.m_value, prop2.m_calcType == 1);
                        string color = prop2.m_value > listOld[i].m_value ? "[00ff00]" : "[ff0000]";
                        desc = string.Format("{0}{1}▶{2}[-]", desc, color, v2Str);
                    }
                }
                else if (listReplaced != null)
                {
                    desc = string.Format("{0}[ff0000]▶0[-]", desc);
                }
                dic.Add(info.desc, desc);
            }
            if (listReplaced != null)
            {
                for (int i = 0; i < listReplaced.Count; i++)
                {
                    RuneBaseProp prop2 = GetBaseProp(listOld, listReplaced[i].m_prop);
                    if (prop2 == null)
                    {
                        BattlePropInfo info = BattlePropInfo.Get((int)listReplaced[i].m_prop);
                        string v2Str = UIData.GetAttributrInfo(info.display, listReplaced[i].m_value, listReplaced[i].m_calcType == 1);
                        string desc = string.Format("0[00ff00]▶{1}[-]", info.desc, v2Str);
                        dic.Add(info.desc, desc);
                    }
                }
            }
            return dic;
        }

        /// <summary>
        /// Returns the first prop with the given ID, or null when the list is null or has no match.
        /// </summary>
        static RuneBaseProp GetBaseProp(List<RuneBaseProp> list, int prop)
        {
            if (list == null)
            {
                return null;
            }
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].m_prop == prop)
                {
                    return list[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Wraps each unbound rune at position 0 in a new RuneInfoX on every call. Changes to the
        /// wrappers do not reach listRuneInfo.
        /// </summary>
        public List<GoodsInfoBase> GetUnBindBagRuneInfoX()
        {
            List<GoodsInfoBase> list = new List<GoodsInfoBase>();
            if (listRuneInfo == null)
            {
                return list;
            }
            for (int i = 0; i < listRuneInfo.Count; i++)
            {
                if (!listRuneInfo[i].m_isBind && listRuneInfo[i].m_pos == 0)
                {
                    list.Add(new RuneInfoX(listRuneInfo[i]));
                }
            }
            return list;
        }
        #endregion
    }

    /// <summary>
    /// Presents a RuneInfo as a GoodsInfoBase so runes can be passed to code that works on goods.
    /// </summary>
    public class RuneInfoX : GoodsInfoBase
    {
        public RuneInfoX()
            : base()
        {
        }

        /// <summary>
        /// Copies the rune ID, UID, bind flag and valid seconds into the goods fields and always
        /// marks the item as unlocked.
        /// </summary>
        public RuneInfoX(RuneInfo info)
            : base()
        {
            m_id = info.m_runeID;
            m_uid = info.m_runeUID;
            isBind = info.m_isBind;
            isLock = false;
            endTime = info.m_validSecond;
        }
    }
}
