/*
 * Shows a dungeon sweep panel: it checks the player's level before opening, shows the remaining
 * daily sweeps and their cost, and sends one sweep request per click or a repeating series of
 * them. Every successful server ack adds a clone of a hidden reward row to a scroll view. Looping
 * works through two flags: isLoopSweep is the user's on/off toggle, and loopSweepRet arms Update
 * to send the next request. Each send clears loopSweepRet, and only a successful ack sets it
 * again, so at most one request is in flight. When an action is passed in, the panel runs that
 * action in place of the network request and uses a separate set of buttons.
 */
using Database;
using Game;
using Goods;
using Locale;
using Network.Messages;
using Packages;
using System.Collections.Generic;
using UICommon;
using UIPlatform;
using UnityEngine;

public class CopyClearPanel : UIScene
{
    /// <summary>
    /// Number of reward icons per row in a reward block; also the divisor in the row and column
    /// math.
    /// </summary>
    private const int lineMaxNum = 8;
    /// <summary>
    /// Pixel step between icons both across and down, and the side length of each item's click
    /// collider.
    /// </summary>
    private const float spaceIng = 90f;

    /// <summary>
    /// Cached sweep cost; RefreshRestTimes looks it up again on every call while it is 0 or less.
    /// </summary>
    private int costMoney;
    private string desc = string.Empty;
    private int sweepTimes;
    private int mapId;
    private int allTimes;
    /// <summary>
    /// Y position for the next reward block; it moves down by each block's height.
    /// </summary>
    private float posY = 0f;
    /// <summary>
    /// Height of the template row background, read in Awake before any clone is resized.
    /// </summary>
    private int bgHeight;
    /// <summary>
    /// Earliest Time.time at which Update may send the next looped request.
    /// </summary>
    private float sweepTime;
    private bool isLoopSweep;
    private bool loopSweepRet;
    /// <summary>
    /// Callback passed to OpenCopyClearPanel; when it is non-null the panel is in action mode.
    /// </summary>
    private System.Action tempAction;

    //挂件
    private Transform offsetTrs;
    private Transform dropParent;
    private UIScrollView dropView;
    private GameObject dropClone;
    private UILabel m_sweepTimes;
    private UISprite m_dropBg;
    private UILabel m_resetInfo;
    private UILabel m_dropExp;
    private UILabel m_dropGold;
    private GameObject m_dropItemBg;
    private GameObject m_Prompt;
    private GameObject m_noPrompt;
    private GameObject m_warriortrialBtn;
    private GameObject m_btnInfo;
    private GameObject m_btnSweep;
    private GameObject m_ClearOne;
    private GameObject m_ClearAll;

    /// <summary>
    /// Progress value taken from GS2U_SweepWarriorTrialSuccess; action mode calls tempAction only
    /// while this is below m_allPoint.
    /// </summary>
    public int m_curPoint;
    private int m_allPoint;
    private Network.NetMessageReg m_msgReg;

    //获取扫荡等级
    public static int getSweepLv
    {
        // Used by Open: a map can be swept only if its minimum entry level is at most the player's
        // level minus this value.
        get { return Goods.GoodsValue.GetValue<int>("sweep_level", 8); }
    }
    public static int getSweepOpenMinLv
    {
        // Lowest player level at which Open allows sweeping at all.
        get { return Goods.GoodsValue.GetValue<int>("sweeplv", 35); }
    }

    /// <summary>
    /// Caches the widgets, wires up the buttons and registers the two server message handlers. The
    /// Clone row is hidden and used only as a template for SetSweepResult.
    /// </summary>
    void Awake()
    {
        offsetTrs = transform.FindChild("Anchor/Offset");
        dropParent = offsetTrs.FindChild("Items/DropItem");
        dropView = dropParent.GetComponent<UIScrollView>();
        dropClone = dropParent.FindChild("Clone").gameObject;
        m_dropBg = dropClone.GetComponent<UISprite>();
        m_sweepTimes = dropClone.transform.FindChild("SweepTimes").GetComponent<UILabel>();
        m_dropExp = dropClone.transform.FindChild("Exp").GetComponent<UILabel>();
        m_dropGold = dropClone.transform.FindChild("Gold").GetComponent<UILabel>();
        m_dropItemBg = dropClone.transform.FindChild("Items/0").gameObject;
        m_Prompt = offsetTrs.transform.FindChild("Prompt").gameObject;
        m_resetInfo = offsetTrs.FindChild("Prompt/TimesDesc").GetComponent<UILabel>();
        m_noPrompt = offsetTrs.transform.FindChild("NoPrompt").gameObject;
        m_warriortrialBtn = offsetTrs.transform.FindChild("warriortrialBtn").gameObject;
        m_warriortrialBtn.SetActive(false);
        m_btnInfo = m_warriortrialBtn.transform.FindChild("btnInfo").gameObject;
        m_btnSweep = m_warriortrialBtn.transform.FindChild("btnSweep").gameObject;
        m_ClearAll = offsetTrs.transform.FindChild("ClearAll").gameObject;
        m_ClearOne = offsetTrs.transform.FindChild("ClearOne").gameObject;
        UIEventListener.Get(m_ClearOne).onClick = _go => { SendSweepCopyMsg(); };
        UIEventListener.Get(m_btnSweep).onClick = _go =>
        {
            // Both loop flags are set to the same value, so turning the loop on arms Update right
            // away and turning it off disarms it.
            isLoopSweep = !isLoopSweep;
            loopSweepRet = isLoopSweep;
            RefreshClearAllState();
        };
        UIEventListener.Get(m_btnInfo).onClick = btnOnClick_ExplainHandler;
        UIEventListener.Get(offsetTrs.FindChild("Close").gameObject).onClick = _go =>
        {
            Common.UIManager.Instance.CloseScene(this, true);
        };

        dropClone.SetActive(false);
        // Read while the template still has its original size, because SetSweepResult sizes each
        // block as this base height plus extra rows.
        bgHeight = m_dropBg.height;
        m_msgReg = new Network.NetMessageReg(new KeyValuePair<Network.Messages.MessageType, Network.NetMessageHandler>[]
        {
            Network.NetMessageReg.Bind<Network.Messages.GS2U_SweepWarriorTrialSuccess>(OnNetMessage),
            Network.NetMessageReg.Bind<Network.Messages.GS2U_RequestAutoDealAck>(SetSweepResult)
        });      
    }

    /// <summary>
    /// m_sweepTimes belongs to the template row, so this count appears on reward blocks cloned
    /// afterwards.
    /// </summary>
    void OnNetMessage(Network.Messages.GS2U_SweepWarriorTrialSuccess msg)
    {
        m_sweepTimes.text = string.Format(TextManager.GetText_S(TextDef.common_wipe_titleInfo), msg.m_cur);
        m_curPoint = msg.m_cur;
    }

    /// <summary>
    /// The message box is looked up after MessagePanel is called, so it already exists when its
    /// text pivot is set to left-aligned.
    /// </summary>
    void btnOnClick_ExplainHandler(GameObject go)
    {
        SinglePanelMgr.Instance.MessagePanel(MsgType.SystemMsg,TextManager.GetText_S(TextDef.Dekaron_30),null,null,0,MsgPriority.Low,true);
        MessageBoxPanel mpTemp = Common.UIManager.Instance.FindUISceneByType<MessageBoxPanel>();
        if(mpTemp!=null)
        {
            mpTemp.transform.Find("Anchor/Offset/InformationText/Text").GetComponent<UIWidget>().pivot = UIWidget.Pivot.Left;
        }
    }
    /// <summary>
    /// A send that fails its checks returns false, which no longer matches isLoopSweep, so the loop
    /// turns itself off and the button label is reset. A successful send waits at least one second,
    /// and also waits for an ack to set loopSweepRet again.
    /// </summary>
    void Update()
    {
        if (loopSweepRet && Time.time > sweepTime)
        {
            if (isLoopSweep != SendSweepCopyMsg())
            {
                isLoopSweep = !isLoopSweep;
                RefreshClearAllState();
            }
            else
            {
                sweepTime = Time.time + 1f;
            }
        }
    }

    #region 公共方法

    /// <summary>
    /// Returns null, with a prompt, if mapInfo is null or the player's level is too low. Example
    /// with 35 and 8 as the two settings: a level 50 player can sweep maps whose minimum entry
    /// level is at most 42, and a map with a minimum of 45 gives a prompt saying level 53.
    /// </summary>
    public static CopyClearPanel Open(Mapsetting mapInfo)
    {
        if (mapInfo != null)
        {
            int openMinLv = getSweepOpenMinLv;
            if (ItemCheck.GetLevel < openMinLv)
            {
                SinglePanelMgr.Instance.MessagePanel(MsgType.SystemPrompt, TextManager.GetText_S(TextDef.common_wipe_open_level) + openMinLv, null, null, 0, MsgPriority.Low, true);
                return null;
            }

            if (mapInfo.playerEnter_MinLevel <= ItemCheck.GetLevel - getSweepLv)
            {
                // Reuses the panel instance held by GlobalUI instead of loading a scene by path.
                var temp = global::Game.GlobalUI.sharedInstance.Get<CopyClearPanel>(global::Game.GlobalUI.GroupId.Default, 0);
                temp.OpenCopyClearPanel(mapInfo);
                return temp;
            }
            else
            {
                SinglePanelMgr.Instance.MessagePanel(MsgType.SystemPrompt, TextManager.GetText_S(TextDef.common_wipe_open_level) + (mapInfo.playerEnter_MinLevel + getSweepLv), null, null, 0, MsgPriority.Low, true);
                return null;
            }
        }
        return null;
    }

    /// <summary>
    /// Switches between action mode (loop button only, progress total from the Warriortrial key
    /// count) and normal mode (prompt and ClearOne/ClearAll). It then stores the map's id and daily
    /// limit, which the checks and the remaining-count text rely on.
    /// </summary>
    public void OpenCopyClearPanel(Mapsetting mapInfo, System.Action action = null)
    {
        tempAction = action;
        if (action != null)
        {
            m_Prompt.SetActive(false);
            m_warriortrialBtn.SetActive(true);
            m_ClearOne.SetActive(false);
            m_ClearAll.SetActive(false);
            m_allPoint = Warriortrial.GetKeys(false).Count;
        }
        else
        {
            m_Prompt.SetActive(true);
            m_warriortrialBtn.SetActive(false);
            m_ClearOne.SetActive(true);
            m_ClearAll.SetActive(true);
        }
        mapId = mapInfo.id;
        allTimes = mapInfo.daily_effectivecount;
        RefreshRestTimes();

        string showName = mapInfo.show_name;
        // Subtype 6 maps get an extra difficulty label added to the title.
        if (mapInfo.subtype == 6)
        {
            showName += "(" + TextManager.GetText_S(TextDef.map_diif_hero) + ")";
        }
        this.offsetTrs.FindChild("Title").GetComponent<UILabel>().text = showName;
        // Assigning onClick replaces any earlier handler, so opening the panel again does not
        // stack toggles.
        UIEventListener.Get(offsetTrs.FindChild("ClearAll").gameObject).onClick = _go =>
        {
            isLoopSweep = !isLoopSweep;
            loopSweepRet = isLoopSweep;
            RefreshClearAllState();

        };
    }

    /// <summary>
    /// Handles the server's sweep ack. An ack for this map that succeeded adds a reward block and
    /// re-arms the loop. A failed ack, or one for another map, stops looping.
    /// </summary>
    public void SetSweepResult(GS2U_RequestAutoDealAck msg)
    {
        if (msg == null)
        {
            return;
        }

        if (msg.m_copyMapID == mapId && msg.m_isSuccess)
        {
            m_noPrompt.SetActive(false);
            sweepTimes++;
            if(tempAction == null)
                m_sweepTimes.text = string.Format(TextManager.GetText_S(TextDef.common_wipe_titleInfo), sweepTimes);
            m_dropExp.text = msg.m_expReward.ToString();
            GameObject drop = NGUITools.AddChild(dropParent.gameObject, dropClone);
            drop.SetActive(true);
            drop.transform.localPosition = new Vector3(0f, posY, 0);

            // num counts placed icons across currency and items, so both share one grid. Example:
            // num 9 goes to x 90, y -90, the second slot of the second row.
            int num = 0;
            GameObject parentObject = drop.transform.FindChild("Items").gameObject;
            if (msg.m_coinReward != null)
            {
                for (int i = 0; i < msg.m_coinReward.Count; i++)
                {
                    if (msg.m_coinReward[i].m_value > 0)
                    {
                        GameObject item = ItemSet.SetWealthyItem(parentObject, (WealthType)msg.m_coinReward[i].m_coinType, msg.m_coinReward[i].m_value);
                        if (item != null)
                        {
                            item.transform.localPosition = new Vector3(num % lineMaxNum * spaceIng, -num / lineMaxNum * spaceIng, 0f);
                            item.AddComponent<UIDragScrollView>();
                            num++;
                        }
                    }
                }
            }

            if (msg.m_dropItems != null)
            {
                for (int i = 0; i < msg.m_dropItems.Count; i++)
                {
                    CopyMapDropItem temp = msg.m_dropItems[i];
                    if (temp.m_number <= 0)
                        continue;
                    GameObject item = null;

                    // Uses SetItem first and falls back to SetEquip when it returns null.
                    if ((item = ItemSet.SetItem(parentObject, (int)temp.m_itemID, (uint)temp.m_number, temp.m_isBind)) == null)
                    {
                        item = ItemSet.SetEquip(parentObject, (int)temp.m_itemID, false, temp.m_isBind, (int)temp.m_quality);
                    }
                    if (item != null)
                    {
                        // Item icons get a collider so a click opens the tips panel for that
                        // item's UID. Currency icons get none.
                        item.AddComponent<BoxCollider>().size = new Vector3(spaceIng, spaceIng, 0f);
                        UIEventListener.Get(item).onClick = _go =>
                        {
                            BaseTips.Instance.TipsPanelShow(temp.m_itemUID, _go);
                        };
                        // Lets a drag that starts on an icon scroll the list instead of being
                        // absorbed by the icon.
                        item.AddComponent<UIDragScrollView>();
                        item.transform.localPosition = new Vector3(num % lineMaxNum * spaceIng, -num / lineMaxNum * spaceIng, 0f);
                        num++;
                    }
                }
            }

            // Adds one step for each row after the first. With 9 icons, (9-1)/8 = 1 gives one
            // extra row. With 0 or 8 icons the block keeps its base height, since C# integer
            // division truncates -1/8 to 0.
            int height = (int)(bgHeight + ((num - 1) / lineMaxNum) * spaceIng);
            drop.GetComponent<UISprite>().height = height;
            posY -= height;
            // Jumps to the end of the list when the content overflows the view; otherwise it stays
            // at the start.
            if (dropView.shouldMoveVertically)
            {
                dropView.SetDragAmount(1f, 1f, false);
            }
            else
            {
                dropView.SetDragAmount(0f, 0f, false);
            }

            RefreshRestTimes();

            // Re-arms Update only if the user has not turned the loop off while the request was
            // pending.
            loopSweepRet = isLoopSweep;
        }
        else
        {
            isLoopSweep = false;
            RefreshClearAllState();
        }
    }

    #endregion

    #region 私有方法

    /// <summary>
    /// Shows the remaining daily sweeps, clamped at 0, with the currency name and cost. Example: a
    /// limit of 10 with 3 entries used shows 7. Cost types other than 6, 2, 1 and 3 leave desc
    /// unchanged.
    /// </summary>
    private void RefreshRestTimes()
    {
        if (costMoney <= 0)
        {
            SweepingDrop temp = SweepingDrop.Get(mapId);
            if (temp != null)
            {
                costMoney = temp.cost_money;
                if (temp.cost_type == 6)
                    desc = TextManager.GetText_S(TextDef.role_BindDiamond);
                else if (temp.cost_type == 2)
                    desc = TextManager.GetText_S(TextDef.role_BindGold);
                else if (temp.cost_type == 1)
                    desc = TextManager.GetText_S(TextDef.role_gold);
                else if (temp.cost_type == 3)
                    desc = TextManager.GetText_S(TextDef.role_diamond);
            }
        }
        int times = allTimes - Daily.DailyManager.Instance.GetMapEnterCount(mapId, 1);
        times = times <= 0 ? 0 : times;
        m_resetInfo.text = string.Format(TextManager.GetText_S(TextDef.common_wipe_baseInfo), times, desc, costMoney);
    }


    /// <summary>
    /// The checks short-circuit left to right, so only the first failing check shows its prompt. It
    /// returns true once all checks pass, whether or not tempAction was called. loopSweepRet is
    /// always cleared so Update waits for the next ack.
    /// </summary>
    private bool SendSweepCopyMsg()
    {
        bool ret = false;
        if (CheckTimes() && CheckMoney() && CheckBag())
        {
            if (tempAction != null)
            {
                if (m_curPoint < m_allPoint)
                {
                    tempAction();
                }
            }
            else
            {
                U2GS_RequestAutoDeal data = new U2GS_RequestAutoDeal();
                data.m_mapID = (ushort)mapId;
                Network.Networker.Instance.SendMessage(data);
            }
            ret = true;
        }
        loopSweepRet = false;
        return ret;
    }

    /// <summary>
    /// Unregisters the message handlers so they are not called after the panel is destroyed.
    /// </summary>
    protected override void OnPreDestroy()
    {
        if (m_msgReg != null)
        {
            m_msgReg.Dispose();
            m_msgReg = null;
        }
    }

    /// <summary>
    /// 检验次数
    /// </summary>
    private bool CheckTimes()
    {
        // Uses the same remaining-count calculation as RefreshRestTimes.
        if (allTimes - Daily.DailyManager.Instance.GetMapEnterCount(mapId, 1) > 0)
        {
            return true;
        }
        SinglePanelMgr.Instance.MessagePanel(MsgType.SystemPrompt, TextManager.GetText_S(TextDef.common_wipe_message2), null, null, 0, MsgPriority.Low, true);
        return false;
    }

    /// <summary>
    /// 检验金钱
    /// </summary>
    private bool CheckMoney()
    {
        // Action mode skips the money check.
        if (tempAction != null)
            return true;
        // Adds gold and bound gold into one total. If props is null the total stays 0, so only a
        // cost of 0 passes.
        ulong sumGold = 0;        
        if (PelnoTra.LPersistentData.props != null)
        {
            sumGold += (ulong)PelnoTra.LPersistentData.props.GetBaseProp<int>(RolebaseAttribute.Gold);
            sumGold += (ulong)PelnoTra.LPersistentData.props.GetBaseProp<int>(RolebaseAttribute.BindGold);
        }
        if (sumGold >= (ulong)costMoney)
        {
            return true;
        }
        SinglePanelMgr.Instance.MessagePanel(MsgType.SystemPrompt, TextManager.GetText_S(TextDef.J_2), null, null, 0, MsgPriority.Low, true);
        return false;
    }

    /// <summary>
    /// 检查背包
    /// </summary>
    private bool CheckBag()
    {
        // Needs at least 5 free slots in the equipment bag, the item bag and the gem bag, checked
        // in that order, each with its own prompt.
        if (BackpackInfoManager.Instance.GetBackpackLaveNumByType(Goods.ContainerType.Item_Location_Equip_Bag) >= 5)
        {
            if (BackpackInfoManager.Instance.GetBackpackLaveNumByType(Goods.ContainerType.Item_Location_Bag) >= 5)
            {
                if (BackpackInfoManager.Instance.GetBackpackLaveNumByType(Goods.ContainerType.Item_Location_Gem_Bag) >= 5)
                {
                    return true;
                }
                SinglePanelMgr.Instance.MessagePanel(MsgType.SystemPrompt, TextManager.GetText_S(TextDef.common_backpack_message1), null, null, 0, MsgPriority.Low, true);
            }
            else
            {
                SinglePanelMgr.Instance.MessagePanel(MsgType.SystemPrompt, TextManager.GetText_S(TextDef.common_backpack_message2), null, null, 0, MsgPriority.Low, true);
            }
        }
        else
        {
            SinglePanelMgr.Instance.MessagePanel(MsgType.SystemPrompt, TextManager.GetText_S(TextDef.common_backpack_message3), null, null, 0, MsgPriority.Low, true);
        }
        return false;
    }

    /// <summary>
    /// The ClearAll label shows a stop text while looping and the sweep-all text otherwise.
    /// </summary>
    private void RefreshClearAllState()
    {
        offsetTrs.FindChild("ClearAll").GetComponent<UILabel>().text = isLoopSweep ? TextManager.GetText_S(TextDef.UPDATEPANEL_STOP) : TextManager.GetText_S(TextDef.common_wipe_message3);        
    }

    #endregion
}
