#region 模块信息
/*************************************************************************************
   * 文件名称：        ArenaRankPanel.cs
   * 文件描述：        跨服竞技场排行榜
   * 创建时间：        2016/7/13 10:11:53
   **************************************************************************************/
#endregion
using Common;
using Locale;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shows the cross-server arena rankings in one panel with several tabs. Only the overload taking
/// the current-ranks message creates or reactivates the scene; the high-ranks and record overloads
/// update an instance that is already open, and otherwise do nothing and return null.
/// CrossServerArenaManager routes the current-ranks and high-ranks server replies to these Open
/// overloads. The switch buttons and OpenCrossArenaRankPanel send their requests through static
/// cooldown timestamps, so each kind of request goes out at most once per 10 seconds of Time.time,
/// even if the panel is closed and reopened. Awake must run before any SetInfo, because it caches
/// anchorTrs and the widgets for the records list.
/// </summary>
public class ArenaRankPanel : UIScene
{
    #region 成员

    private GameObject fumoRankPanel;   //伏魔录排行面板
    private GameObject fumoRankTmp;     //伏魔录排行模板
    private UIGrid fumoGrid;            //伏魔录排名刷新
    private UILabel fumoMyRank;         //伏魔录我的排名

    /// <summary>
    /// Each field holds the earliest Time.time at which its request may be sent again. One is used
    /// by OpenCrossArenaRankPanel, Two by the history button and Three by the records button. They
    /// start at 0, so the first request of each kind always goes through.
    /// </summary>
    private static float requireTimeOne = 0;
    private static float requireTimeTwo = 0;
    private static float requireTimeThree = 0;
    #endregion
    #region properties

    #endregion
    private Transform anchorTrs;
    #region Public Method
    /// <summary>
    /// 打开界面
    /// </summary>
    /// <param name="info"></param>
    public static ArenaRankPanel Open(Network.Messages.GS2U_CrosArenaBattleRanks info)
    {
        var instance = Singleton<UIManager>.Instance.FindUISceneByType<ArenaRankPanel>();
        if (instance == null)
        {
            instance = Singleton<UIManager>.Instance.OpenScene<ArenaRankPanel>("UI/Panel/CrossServerArena/ArenaRankPanel", true, true, true);
        }
        else
        {
            instance.gameObject.SetActive(true);
        }
        instance.SetInfo(info);
        return instance;
    }
    /// <summary>
    /// This overload never opens the panel: if it is closed, the high-ranks data is dropped and
    /// null is returned.
    /// </summary>
    public static ArenaRankPanel Open(Network.Messages.GS2U_CrosArenaBattleHighRanks info)
    {
        var instance = Singleton<UIManager>.Instance.FindUISceneByType<ArenaRankPanel>();
        if (instance != null)
        {
            instance.SetInfo(info);
        }
        return instance;
    }
    /// <summary>
    /// As with the high-ranks overload, records that arrive while the panel is closed are dropped.
    /// </summary>
    public static ArenaRankPanel Open(Network.Messages.GS2U_CrosAttachBattleRecords info)
    {
        var instance = Singleton<UIManager>.Instance.FindUISceneByType<ArenaRankPanel>();
        if (instance != null)
        {
            instance.SetFumoRank(info);
        }
        return instance;
    }
    /// <summary>
    /// 关闭界面
    /// </summary>
    public static void Close()
    {
        var instance = Singleton<UIManager>.Instance.FindUISceneByType<ArenaRankPanel>();
        if (instance != null)
            Singleton<UIManager>.Instance.CloseScene(instance);
    }
    #endregion
    #region Mono
    private void Awake()
    {
        anchorTrs = transform.FindChild("Anchor");
        UIEventListener.Get(anchorTrs.FindChild("ButtonClose").gameObject).onClick += (GameObject _go) =>
        {
            Singleton<UIManager>.Instance.CloseScene(this);
        };

        // These paths are fixed; if a node is missing, Awake throws here.
        fumoRankPanel = anchorTrs.Find("Content/FumoRank").gameObject;
        fumoRankTmp = anchorTrs.Find("Content/FumoRank/RankItemClone").gameObject;
        fumoGrid = anchorTrs.Find("Content/FumoRank/List/Grid").GetComponent<UIGrid>();
        fumoMyRank = anchorTrs.Find("Content/FumoRank/Info/Value").GetComponent<UILabel>();

        // InitComponent reads anchorTrs, so it has to come after the assignment above.
        InitComponent();
    }

    /// <summary>
    /// 初始化成员
    /// </summary>
    private void InitComponent()
    {
        Transform switchTrs = anchorTrs.FindChild("SwitchButton");
        GameObject rankBtn = switchTrs.FindChild("HistoryArenaRank").gameObject;
        UIEventListener.Get(rankBtn).onClick = (GameObject _go) =>
        {
            // A request is sent only while the history component has not been created. Once
            // SetInfo(high ranks) has created it, later clicks send nothing. The request also has
            // its own 10 s cooldown. m_type is 1 here and 0 in OpenCrossArenaRankPanel.
            if (m_historyArenaRank == null && Time.time > requireTimeTwo)
            {
                Network.Messages.U2GS_RequestCrosArenaRanks msg = new Network.Messages.U2GS_RequestCrosArenaRanks();
                msg.m_type = 1;
                Network.Networker.Instance.SendMessage(msg);
                requireTimeTwo = Time.time + 10;
            }
        };
        GameObject fumoRankBtn = switchTrs.FindChild("FumoRank").gameObject;
        if (fumoRankBtn != null)
        {
            UIEventListener.Get(fumoRankBtn).onClick = FumoRankClick;
        }
    }

    private void FumoRankClick(GameObject obj)
    {
        // For example, a click at t=5.0 sends the request and blocks further sends until t=15.0.
        // Clicks during that time are silently ignored, with no prompt.
        if (Time.time > requireTimeThree)
        {
            CrossSerPVEManager.Instance.RequestFumoRankInfo();
            requireTimeThree = Time.time + 10;
        }
    }

    /// <summary>
    /// 设置伏魔录排行
    /// </summary>
    /// <param name="fumoRank">伏魔录排行内容</param>
    private void SetFumoRank(Network.Messages.GS2U_CrosAttachBattleRecords fumoRank)
    {
        #region//清除旧的内容
        foreach (Transform tmp in fumoGrid.transform)
        {
            Object.Destroy(tmp.gameObject);
        }
        #endregion

        List<Network.Messages.CrosAttachBattleRecord> ranksList = fumoRank.m_ranks;
        // A null list leaves the grid empty and shows only the default label.
        if (ranksList == null)
        {
            fumoMyRank.text = TextManager.GetText_S(TextDef.ArenaRank_Label);
            return;
        }
        
        // Sorts the message's own list in place, by ascending m_rankID.
        ranksList.Sort(SortFumoResult);//排个名……
        string myRankStr = string.Empty;
        for (int i = 0; i < ranksList.Count; i++)
        {
            var ranks=ranksList[i];
            if (ranks.m_roleID == PelnoTra.LPersistentData.lpRoleId)
            {
                myRankStr = string.Format(TextManager.GetText_S(TextDef.ArenaRank_Desc),ranks.m_rankID.ToString());
            }
            
            int rank=ranks.m_rankID;
            GameObject go = NGUITools.AddChild(fumoGrid.gameObject, fumoRankTmp);
            go.SetActive(true);
            Transform trs = go.transform;
            UISprite icon = trs.Find("Icon").GetComponent<UISprite>();
            // Ranks 1 and 2 get their own sprites. Rank 3, and also any rank of 0 or below, falls
            // to the default copper sprite. The number label is blanked in all these cases.
            if (rank <= 3)
            {
                trs.Find("0").GetComponent<UILabel>().text = string.Empty;
                switch (rank)
                {
                    case 1:
                        icon.spriteName = "rank_rich";//金色
                        break;
                    case 2:
                        icon.spriteName = "rank_white";//白色
                        break;
                    default:
                        icon.spriteName = "rank_black";//铜色
                        break;
                }
            }
            else
            {
                // Ranks above 3 show the number as text and hide the icon. Each row is a fresh
                // clone of the template, so an icon hidden here never carries over to another row.
                trs.Find("0").GetComponent<UILabel>().text = rank.ToString();
                icon.gameObject.SetActive(false);
            }
            trs.Find("1").GetComponent<UILabel>().text = ranks.m_name;
            trs.Find("2").GetComponent<UILabel>().text = Database.ServerStrings.ParseNotice(ranks.m_servername);
            trs.Find("3").GetComponent<UILabel>().text = Goods.GoodsValue.GetEquipCareer(ranks.m_career);
            trs.Find("4").GetComponent<UILabel>().text = ranks.m_record.ToString();
        }
        // Asks the UIGrid to lay out the new children on its next update.
        fumoGrid.repositionNow = true;
        fumoMyRank.text = string.IsNullOrEmpty(myRankStr) ? TextManager.GetText_S(TextDef.ArenaRank_Label) : myRankStr;
    }

    /// <summary>
    /// 对比排名
    /// </summary>
    /// <param name="c1"></param>
    /// <param name="c2"></param>
    /// <returns></returns>
    private int SortFumoResult(Network.Messages.CrosAttachBattleRecord c1, Network.Messages.CrosAttachBattleRecord c2)
    {
        // Gives ascending order. For example, comparing rank 3 with rank 1 returns 1, so rank 1 is
        // placed first.
        int result = c1.m_rankID.CompareTo(c2.m_rankID);
        return result;
    }

    /// <summary>
    /// 设置跨服排行榜
    /// </summary>
    /// <param name="info"></param>
    private void SetInfo(Network.Messages.GS2U_CrosArenaBattleRanks info)
    {
        if(info == null)
        {
            return;
        }

        // The child component is added to the fixed node only once and then reused. Each message
        // replaces its data through ComponentStart.
        if (m_curArenaRank == null)
        {
            m_curArenaRank = UnityUtils.RequireComponent<CurArenaRank>(anchorTrs.FindChild("Content/CurArenaRank").gameObject);
        }
        if(m_curArenaRank != null)
        {
            m_curArenaRank.ComponentStart(info.m_ranks);
        }
    }
    /// <summary>
    /// 设置历史最高排行榜
    /// </summary>
    /// <param name="info"></param>
    private void SetInfo(Network.Messages.GS2U_CrosArenaBattleHighRanks info)
    {
        if (info == null)
        {
            return;
        }

        if (m_historyArenaRank == null)
        {
            // Creating this component also switches off the history button's request in
            // InitComponent.
            m_historyArenaRank = UnityUtils.RequireComponent<HistoryArenaRank>(anchorTrs.FindChild("Content/HistoryArenaRank").gameObject);
        }
        if (m_historyArenaRank != null)
        {
            m_historyArenaRank.ComponentStart(info.m_ranks);
        }
    }
    /// <summary>
    /// Sends the current-ranks request, m_type 0. The panel itself opens only when the reply
    /// reaches the first Open overload. For example, a call at t=20 sets the next allowed time to
    /// 30, so a call at t=25 shows the too-frequent prompt and sends nothing.
    /// </summary>
    public static void OpenCrossArenaRankPanel()
    {
        if (Time.time > requireTimeOne) //10s调用一次
        {
            Network.Messages.U2GS_RequestCrosArenaRanks msg = new Network.Messages.U2GS_RequestCrosArenaRanks();
            msg.m_type = 0;
            Network.Networker.Instance.SendMessage(msg);
            requireTimeOne = Time.time + 10;
        }
        else
        {
            SinglePanelMgr.Instance.MessagePanel(MsgType.SystemPrompt, TextManager.GetText_S(TextDef.ScreenTyrantFrequent));
        }
    }

    private CurArenaRank m_curArenaRank;
    private HistoryArenaRank m_historyArenaRank;

    #endregion
}
