/*
 * Shows the end-of-battle result screen: each map's top guild scores, plus the player's own score
 * and the reward items it earns. Open reuses an open instance or opens the prefab, and the caller
 * then passes the server message to NotifyResult. Awake caches up to six result rows and loads the
 * goods-node template that DisplayItems clones. Reward nodes are looked up by name, so later calls
 * reuse them, and OnPreDestroy removes them. m_curSelectedGift holds the reward node whose
 * "Selected" marker is currently shown.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Network;
using Network.Messages;
using PelnoTra;
using Common;
using JsonFx.Json;
using UICommon;
using DarkLand;
using UnityTransform = UnityEngine.Transform;
using UnityGameObject = UnityEngine.GameObject;

namespace Guild
{
    /// <summary>
    /// 公会争夺-结束, 个人积分显示
    /// </summary>
    public class GuildGrabResult : UIScene
    {
        /// <summary>
        /// Template loaded once in Awake and cloned for each reward slot that has no node yet.
        /// </summary>
        private UnityEngine.Object m_itemNode;

        private UnityTransform m_giftlist;
        private UnityGameObject m_curSelectedGift;
        /// <summary>
        /// Result rows found in Awake; index i shows entry i of m_finalInfoList.
        /// </summary>
        private List<UnityTransform> m_resultList = new List<UnityTransform>();
        /// <summary>
        /// Scratch list that DisplayItems clears and refills through GetDropItemInfo on every call.
        /// </summary>
        private List<PveItem> ItemInfo = new List<PveItem>();

        /// <summary>
        /// An existing instance is reactivated, not opened a second time; the returned panel stays
        /// empty until NotifyResult is called.
        /// </summary>
        public static GuildGrabResult Open()
        {
            GuildGrabResult panel = UIManager.Instance.FindUISceneByType<GuildGrabResult>();
            if (null == panel)
            {
                panel = UIManager.Instance.OpenScene<GuildGrabResult>(
                    "UI/Panel/GuildBattle/GuildGrabResult", true, true);
            }
            else
            {
                panel.gameObject.SetActive(true);
            }
            return panel;
        }		

        /// <summary>
        /// DisplaySelf also fills the reward items, because it hands the player's score and
        /// threshold on to DisplayItems.
        /// </summary>
        public void NotifyResult(GS2U_ExpeditionFinalInfo info)
        {
            DisplayResult(info);
            DisplaySelf(info);
        }	

        private void Awake()
        {
            UIEventListener.Get(transform.Find("Anchor/ButtonClose").gameObject).onClick += OnClose;

            UnityTransform team = transform.Find("Anchor/Team");
            // Only children that exist are added, so m_resultList can hold fewer than six rows;
            // DisplayResult is bounded by its Count.
            for (int idx = 0; idx < 6; ++idx)
            {
                UnityTransform trans = team.Find(idx.ToString());
                if (trans != null)
                {
                    trans.gameObject.SetActive(false);
                    m_resultList.Add(trans);
                }
            }

            m_giftlist = transform.Find("Anchor/Reward/Items");
            m_itemNode = ResourcesManager.sharedInstance.SyncLoadUIAsset<UnityEngine.Object>("UI/Panel/Diamond/GoodsNode", null);
        }

        protected override void OnPreDestroy()
        {
            // Walks the reward container from last child to first and destroys every node,
            // including those cloned by DisplayItems.
            for (int idx = m_giftlist.childCount - 1; idx >= 0; --idx)
            {
                Destroy(m_giftlist.GetChild(idx).gameObject);
            }
        }
        private void OnClose(UnityGameObject go)
        {
            UIManager.Instance.CloseScene(this);
        }
        
        private void DisplayResult(GS2U_ExpeditionFinalInfo info)
        {
            // Hides every row first, so rows filled by an earlier, longer result do not stay
            // visible.
            for (int idx = 0; idx < m_resultList.Count; ++idx)
            {
                m_resultList[idx].gameObject.SetActive(false);
            }

            // Fills min(row count, entry count) rows; a null message or list leaves all rows
            // hidden. With six rows and four entries, rows 0–3 are shown and rows 4–5 stay hidden.
            for (int idx = 0; info != null && info.m_finalInfoList != null && idx < m_resultList.Count && idx < info.m_finalInfoList.Count; ++idx)
            {
                DisplayResultOne(m_resultList[idx],
                    info.m_finalInfoList[idx]);
            }
        }

        private void DisplayResultOne(UnityTransform trans, ExpeditionFinalInfo data)
        {
            trans.gameObject.SetActive(true);
            // The label stays empty when the map id has no Mapsetting entry.
            string name = string.Empty;
            Database.Mapsetting mapData = Database.Mapsetting.Get((int)data.m_mapid);  
            if (null != mapData)
            {
                name = mapData.show_name;
            }
            trans.Find("Name").GetComponent<UILabel>().text = name;

            // Fills at most three guilds into the row's children "0", "1" and "2"; a missing child
            // is skipped.
            for (int idx = 0; data != null && data.m_topGuildInfoList != null && idx < data.m_topGuildInfoList.Count && idx < 3; ++idx)
            {
                ExpeditionGuildBattleInfo one = (ExpeditionGuildBattleInfo)data.m_topGuildInfoList[idx];
                UnityTransform panel = trans.Find(idx.ToString());
                if (panel != null)
                {
                    panel.Find("Label").GetComponent<UILabel>().text = one.m_guildName;
                    panel.Find("Value").GetComponent<UILabel>().text = one.m_guildScore.ToString();
                }
            }
        }

        /// <summary>
        /// curValue below conditionValue selects the "sixwar_reward_item" table, otherwise
        /// "sixwar_reward_basegift". Each table row is [minimum level, gift id].
        /// </summary>
        private void DisplayItems(int curValue, int conditionValue)
        {

            // Stays 0 when the setting or table is missing or when no row's level is met.
            int giftID = 0;
            Common.DataTable dataTable = null;
            Database.GlobalSetup setting = Database.GlobalSetup.Get(curValue < conditionValue ? "sixwar_reward_item" : "sixwar_reward_basegift");
            if (null != setting)
            {
                dataTable = setting.setpara;
            }
            
            int roleLevel = 0;
            if (PelnoTra.LPersistentData.props != null)
            {
                roleLevel = PelnoTra.LPersistentData.props.GetBaseProp<int>(RolebaseAttribute.Level);
            }
            // Keeps the gift of the last row whose level the role reaches and stops at the first
            // row it does not, so the rows must ascend by level. With rows (1,100), (30,200),
            // (60,300) and level 45, giftID ends as 200.
            for (int idx = 0; dataTable != null && idx < dataTable.GetArrayCount(); ++idx)
            {
                Common.DataTable one = dataTable.GetTable(idx);
                // Rows with fewer than two values are skipped and do not end the search.
                if (one == null || one.GetArrayCount() < 2)
                {
                    continue;
                }

                int condValue = one.GetInteger(0);
                if (roleLevel >= condValue)
                {
                    giftID = one.GetInteger(1);
                }
                else
                    break;
            }

            // Cleared first because GetDropItemInfo adds to the list passed by ref.
            ItemInfo.Clear();
            DarkLandRewardPanel.GetDropItemInfo(ref ItemInfo, giftID);

            // goodsidx counts only items that have a Database.Item entry, so shown nodes get no
            // gaps. Each node is named by its index and placed 90 units apart, so the third shown
            // item sits at x = 180.
            int goodsidx = 0;
            for (int idx = 0; idx < ItemInfo.Count; ++idx)
            {
                PveItem one = ItemInfo[idx];
                
                Database.Item item = Database.Item.Get((int)one.m_id);  
                if (null == item)
                {
                    continue;
                }

                UnityTransform tempNode = m_giftlist.Find(goodsidx.ToString());
                if (null == tempNode)
                {
                    GameObject goodsGo = GameObject.Instantiate(m_itemNode) as GameObject;
                    tempNode = goodsGo.transform;

                    tempNode.name = goodsidx.ToString();
                    tempNode.parent = m_giftlist;
                    tempNode.localScale = Vector3.one;
                }
                tempNode.localPosition = new Vector3(goodsidx * 90, 0f, 0f);

                Goods.ItemInfo GoodsData = new Goods.ItemInfo();
                GoodsData.isBind = false;
                GoodsData.m_id = (uint)one.m_id;
                GoodsData.m_count = (uint)one.m_num;
                // The item data is kept on the node, where OnSelectedGift reads it back.
                UICustomDataHolder.Get(tempNode.gameObject).data = GoodsData;
                tempNode.GetComponent<GoodsNodeInfo>().UpdateData(null, null);

                // Plain assignment, not +=, so a reused node keeps a single click handler.
                UIEventListener.Get(tempNode.gameObject).onClick = OnSelectedGift;

                goodsidx++;
            }
        }
        /// <summary>
        /// Shows the item tip, then moves the "Selected" marker from the previously chosen node to
        /// this one.
        /// </summary>
        private void OnSelectedGift(UnityGameObject go)
        {
            Goods.GoodsInfoBase goodsInfo = UICustomDataHolder.Get(go).data as Goods.GoodsInfoBase;
            if (null != goodsInfo)
            {
                BaseTips.Instance.TipsPanelShow((int)goodsInfo.m_id, go);
            }

            if (null != m_curSelectedGift)
            {
                m_curSelectedGift.transform.Find("Selected").gameObject.SetActive(false);
            }

            m_curSelectedGift = go;
            if (null != m_curSelectedGift)
            {
                m_curSelectedGift.transform.Find("Selected").gameObject.SetActive(true);
            }
        }
        /// <summary>
        /// The threshold is the first value of "sixwar_reward_base", or 0 if that setting is
        /// missing. The same score and threshold go to DisplayItems, so one comparison picks both
        /// the status text and the reward table. With score 120 and threshold 200, MRG_26 is
        /// appended and the "sixwar_reward_item" table is used.
        /// </summary>
        private void DisplaySelf(GS2U_ExpeditionFinalInfo info)
		{
            if (info != null)
            {
                int value = 0;
                Database.GlobalSetup setting = Database.GlobalSetup.Get("sixwar_reward_base");
                if (null != setting)
                {
                    value = setting.setpara.Get<int>(0);
                }

                UILabel label = transform.Find("Anchor/Reward/Label").GetComponent<UILabel>();
                string txt = string.Format(Locale.TextManager.GetText_S(Locale.TextDef.MRG_82), info.m_selfTotalScore, value);
                // A score of 0 gets no status suffix, but DisplayItems is still called.
                if (info.m_selfTotalScore > 0)
                {
                    txt = string.Format("{0}     {1}", txt, (int)info.m_selfTotalScore < value ? Locale.TextManager.GetText_S(Locale.TextDef.MRG_26) : Locale.TextManager.GetText_S(Locale.TextDef.MRG_83));
                }
                label.text = txt;
                DisplayItems((int)info.m_selfTotalScore, value);
            }
		}		
    }
}
