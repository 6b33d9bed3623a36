#region 模块信息
/*************************************************************************************
   * 文件名称：        ArenaResultPanel.cs
   * 文件描述：        跨服竞技场结算界面
   * 创建时间：        2016/6/22 10:10:52
   **************************************************************************************/
#endregion

using System.Collections;
using System.Collections.Generic;

using UnityEngine;

using Common;
using Locale;

/// <summary>
/// Shows the result screen at the end of a cross-server arena battle. SetInfo clears old rows,
/// reads the leave countdown from the current map's settings, finds the local player's camp, shows
/// win or lose, and starts a coroutine that adds one row per frame. Each row is built by writing
/// values into a hidden template and then cloning it, so the template works as a scratch buffer.
/// Update counts the remaining time down every frame. When it reaches zero, or when the leave
/// button is clicked, LeaveCopyMap closes the scene and sends the leave-map message.
/// </summary>
public class ArenaResultPanel : UIScene
{
    #region Constants
    /// <summary>
    /// Vertical spacing between rows. Row n is placed at y = -n * 60; for example, the third row
    /// (index 2) sits at -120.
    /// </summary>
    const float spaceIng = 60;
    #endregion

    #region Variables
    private GameObject m_leaveBtn;
    private UILabel m_leaveBtnLab;
    private UILabel m_battleInfoLab;
    /// <summary>
    /// The battle list from the last message. The coroutine reads it across several frames.
    /// </summary>
    private List<Network.Messages.ArenaBattle> m_result = null;

    private UIScrollView m_scrollView;
    private GameObject m_rankListParent;
    private GameObject m_rankCloneItem;

    private UISprite m_cloneItemBG;
    /// <summary>
    /// The six labels of the template, found under children named "0" to "5".
    /// </summary>
    private UILabel[] m_rankInfoLab = new UILabel[6];

    /// <summary>
    /// Seconds left before leaving automatically. It stays 0 if UpdateLeaveTime finds no matching
    /// map setting, and in that case the next Update leaves at once.
    /// </summary>
    private float m_restTime = 0;
    /// <summary>
    /// Index of the next list entry to load. SetInfo resets it to 0.
    /// </summary>
    private int loadNum;
    #endregion

    #region public Method
    /// <summary>
    /// 打开结算界面
    /// </summary>
    /// <param name="info"></param>
    public static ArenaResultPanel Open(Network.Messages.GS2U_ArenaBattleList info)
    {
        var instance = Singleton<UIManager>.Instance.FindUISceneByType<ArenaResultPanel>();
        if (instance == null)
        {
            instance = Singleton<UIManager>.Instance.OpenScene<ArenaResultPanel>("UI/Panel/CrossServerArena/ArenaResultPanel", true, true, true);
        }
        else
        {
            instance.gameObject.SetActive(true);
        }
        instance.SetInfo(info);
        return instance;
    }

    /// <summary>
    /// 关闭结算界面
    /// </summary>
    public static void Close()
    {
        var instance = Singleton<UIManager>.Instance.FindUISceneByType<ArenaResultPanel>();
        if (instance != null)
            Singleton<UIManager>.Instance.CloseScene(instance);
    }
    #endregion

    #region Functions
    private void Awake()
    {
        var anchorTrs = transform.FindChild("Anchor");
        m_leaveBtn = anchorTrs.FindChild("Button").gameObject;
        m_leaveBtnLab = anchorTrs.FindChild("Button/Label").GetComponent<UILabel>();
        m_battleInfoLab = anchorTrs.FindChild("Info/Value").GetComponent<UILabel>();

        m_scrollView = anchorTrs.FindChild("Rank/List").GetComponent<UIScrollView>();
        m_rankListParent = anchorTrs.FindChild("Rank/List/Grid").gameObject;
        var rankCloneItemTrs = anchorTrs.FindChild("Rank/RankItemClone");
        // A zero scale keeps the template invisible while it is used to build rows.
        rankCloneItemTrs.localScale = Vector3.zero;
        m_rankCloneItem = rankCloneItemTrs.gameObject;
        m_cloneItemBG = rankCloneItemTrs.GetComponent<UISprite>();
        for (int i = 0, count = m_rankInfoLab.Length; i < count; i++)
        {
            m_rankInfoLab[i] = rankCloneItemTrs.FindChild(i.ToString()).GetComponent<UILabel>();
        }

        UIEventListener.Get(anchorTrs.FindChild("ButtonClose").gameObject).onClick += (GameObject _go) =>
        {
            Singleton<UIManager>.Instance.CloseScene(this);
        };
        UIEventListener.Get(m_leaveBtn.gameObject).onClick += LeaveCopyMap;
    }

    void Update()
    {
        // Uses deltaTime, so the countdown follows scaled game time. The label shows the truncated
        // value, for example 4.7 is shown as 4.
        m_restTime -= Time.deltaTime;
        if (m_restTime <= 0)
        {
            LeaveCopyMap(null);
        }
        else
        {
            m_leaveBtnLab.text = string.Format(TextManager.GetText_S(TextDef.ScreenTyrant), (int)m_restTime);
        }
    }

    /// <summary>
    /// 离开副本
    /// </summary>
    /// <param name="go"></param>
    private void LeaveCopyMap(GameObject go)
    {
        // The scene is closed before the leave message is sent.
        Singleton<UIManager>.Instance.CloseScene(this);

        Network.Messages.U2GS_LeaveCopyMap leaveMap = new Network.Messages.U2GS_LeaveCopyMap();
        Network.Networker.Instance.SendMessage(leaveMap);
    }

    /// <summary>
    /// 更新离开时间
    /// </summary>
    private void UpdateLeaveTime()
    {
        PelnoTra.Scene scene = WorldState.activeScene;
        var temSetting = Database.Mapsetting.Get(scene.mapId);
        // Only a map of type 3 whose subtype is CrossServerArena sets the countdown, using
        // finish_time as the number of seconds.
        if (temSetting != null && temSetting.type == 3 && temSetting.subtype == (int)SceneSubType_Copy.CrossServerArena)
        {
            m_restTime = temSetting.finish_time;
        }
    }

    /// <summary>
    /// 更新排行
    /// </summary>
    /// <param name="myCamp"></param>
    private IEnumerator UpdateRank(int myCamp)
    {
        if (m_result != null)
        {
            int index = 0;
            //循环加载service 当中的 PlayerInfo  
            while (loadNum < m_result.Count)
            {
                var temInfo = m_result[loadNum];
                if (temInfo != null)
                {
                    // The template is green for the local player's camp and red for any other. Its
                    // labels are filled before each clone, so every clone keeps the values from
                    // its own entry.
                    m_cloneItemBG.color = (myCamp == temInfo.m_camp) ? Color.green : Color.red;
                    m_rankInfoLab[0].text = temInfo.m_name;
                    m_rankInfoLab[1].text = Database.ServerStrings.ParseNotice(temInfo.m_servername);
                    m_rankInfoLab[2].text = temInfo.m_killnum.ToString();
                    m_rankInfoLab[3].text = temInfo.m_force.ToString();
                    m_rankInfoLab[4].text = temInfo.m_hurt.ToString();
                    m_rankInfoLab[5].text = temInfo.m_arenaVal.ToString();

                    GameObject item = NGUITools.AddChild(m_rankListParent, m_rankCloneItem);
                    if (item != null)
                    {
                        // index counts only the rows actually added, so null entries leave no
                        // gaps, while loadNum walks every entry.
                        item.transform.localPosition = new Vector3(0, -index * spaceIng, 0);
                        ++index;

                        // Yields after each added row, which spreads the list over several frames.
                        yield return new WaitForEndOfFrame();
                    }
                }
                ++loadNum;
            }
        }
        // Runs once after the last row, to scroll the list back to its start.
        m_scrollView.ResetPosition();
    }

    /// <summary>
    /// 清空排行
    /// </summary>
    private void ClearItemInfo()
    {
        Transform tra = m_rankListParent.transform;
        // Destroy is deferred until the end of the frame, so childCount stays the same during the
        // loop and every child is reached.
        for (int i = 0; i < tra.childCount; i++)
        {
            Object.Destroy(tra.GetChild(i).gameObject);
        }
    }

    /// <summary>
    /// 打开界面
    /// </summary>
    /// <param name="info"></param>
    private void SetInfo(Network.Messages.GS2U_ArenaBattleList info)
    {
        if (info != null)
        {
            ClearItemInfo();
            UpdateLeaveTime();
            loadNum = 0;

            // Camp 2 is the default when the local role is missing from the list or the list is
            // null.
            int myCamp = 2;
            ulong lpRoleId = PelnoTra.LPersistentData.lpRoleId;
            var myInfo = info.m_bList != null ? info.m_bList.Find(t => t.m_id == lpRoleId) : null;
            if (myInfo != null)
            {
                myCamp = myInfo.m_camp;
            }
            // Shows win when m_res equals the local camp, and lose otherwise.
            m_battleInfoLab.text = TextManager.GetText_S(info.m_res == myCamp ? TextDef.Activity_Win : TextDef.Activity_Lose);

            m_result = info.m_bList;
            if (m_result != null)
            {
                StartCoroutine(UpdateRank(myCamp));
            }
        }
    }
    #endregion
}
