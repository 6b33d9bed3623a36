/*
 * Shows the warrior trial status: the current stage, the record against the maximum, the coin
 * count, the boss's name and attack, the first-kill reward, and a boss model the player can turn
 * by dragging. Awake caches the widgets, wires the buttons, binds the init and sweep replies,
 * sends the init request and opens the 3D camera. Both replies end in UpdateWarriortrialData,
 * which redraws from m_WarriorMsg. A sweep reply first copies its record, stage and coins into
 * that message, so it relies on the init reply having arrived. ClosePanel clears state and closes
 * the scene, and OnPreDestroy unbinds the replies and closes the camera that Awake opened.
 */
using System.Collections.Generic;
using UnityEngine;

using PelnoTra;
using Network;
using Network.Messages;

using Goods;
using Common;
using GoodsDatas;
using Locale;
using UniScene;
using Game;

public class BraveTrialsPanel : UIScene
{
    UILabel              m_Checkpoint;
    GameObject           m_FirstKillReward;
    MonsterSkinUI        m_monsterSkinUI;
    Transform            m_model;

    UILabel              m_highestCheckpoint;
    UILabel              m_IronCoinsNum;
    UILabel              m_curCheckPoint;
    /// <summary>
    /// Stage label text as the prefab has it; every redraw formats the stage number into its {0}.
    /// </summary>
    string               m_curCheckPointFormat;
    UILabel              m_Attack;
    GameObject           m_TxtHaveReceived;

    GameObject           m_btnSweepCheckpoint;
    GameObject           m_btnCheckPoint;
    GameObject           m_btnTheCharts;

    GameObject           m_btnRandReward;

    int                  m_BossId; 

    /// <summary>
    /// Latest replies from the server. The sweep button does nothing while m_WarriorMsg is null.
    /// </summary>
    GS2U_SweepWarriorTrialSuccess m_SweepMsg;
    GS2U_InitWarriorTrialAck      m_WarriorMsg; 
    Database.Warriortrial         m_warriortrial;

    GameObject  m_ButtonClose;
    UILabel     m_BOSSname;

    public static int WarriorTrialId = 394;
    public static int WarriorTrialMapId = 5500;
    public static BraveTrialsPanel Open()
    {
        BraveTrialsPanel scene = UIManager.Instance.FindUISceneByType<BraveTrialsPanel>();
        if (scene == null)
        {
            scene = UIManager.Instance.OpenScene<BraveTrialsPanel>("UI/Panel/BraveTrialsPanel/BraveTrialsPanel", false, true,true);
        }
        else
        {
            scene.gameObject.SetActive(true);
        }
        return scene;

    }
    NetMessageReg m_msgReg;
    /// <summary>
    /// Number of stages in the Warriortrial table, used as the upper bound for the current stage.
    /// </summary>
    private     int m_WarriortrialCount = 0;

    void Awake()
    {
        Transform info = transform.Find("Anchor/Offset/InfoPanel");
        m_model             = info.Find("MAPInfoBasePanel/Info/Preview/Role");
        m_Checkpoint        = info.Find("MAPInfoBasePanel/Info/Checkpoint").GetComponent<UILabel>();
        m_FirstKillReward   = info.Find("MAPInfoBasePanel/Info/Reward").gameObject;
        m_TxtHaveReceived   = info.Find("MAPInfoBasePanel/Info/TxtHaveReceived").gameObject;
        m_TxtHaveReceived.SetActive(false);
        m_Attack            = info.Find("MAPInfoBasePanel/Text/bt").GetComponent<UILabel>();

        Transform param = transform.Find("Anchor/Offset/ListPanel");
        m_highestCheckpoint = param.Find("Atrribute/List/0/Value").GetComponent<UILabel>();
        m_IronCoinsNum      = param.Find("Atrribute/List/1/Value").GetComponent<UILabel>();
        m_curCheckPoint     = param.Find("Atrribute/List/2/Value").GetComponent<UILabel>();
        // Read before any redraw, so the original format string is kept.
        m_curCheckPointFormat = m_curCheckPoint.text;

        m_btnTheCharts      = param.Find("btnTheCharts").gameObject;
        m_btnRandReward     = param.Find("btnRandReward").gameObject;

        UIEventListener.Get(m_btnTheCharts).onClick  = btnTheChartsHandler;
        UIEventListener.Get(m_btnRandReward).onClick = btnRandRewardHandler;

        Transform param1           = transform.Find("Anchor/Offset/ListPanel1");
        m_btnSweepCheckpoint       = param1.Find("Atrribute/btnSweepCheckPoint").gameObject;
        m_btnCheckPoint            = param1.Find("Atrribute/btnCheckPoint").gameObject;

        Transform param2           = transform.Find("Anchor/Offset/InfoPanel/MAPInfoBasePanel");
        m_BOSSname  = param2.Find("BOSSname").GetComponent<UILabel>();

        UIEventListener.Get(m_btnSweepCheckpoint).onClick = btnSweepCheckPointHandler;
        UIEventListener.Get(m_btnCheckPoint).onClick      = btnCheckPointHandler;

        UIEventListener.Get(param2.Find("Info/Preview/Drag").gameObject).onDrag    = OnDrag;

        m_ButtonClose = transform.Find("Anchor/Offset/ButtonClose").gameObject;
        UIEventListener.Get(m_ButtonClose).onClick = ClosePanel;

        m_msgReg = new NetMessageReg(new System.Collections.Generic.KeyValuePair<MessageType, NetMessageHandler>[]
        {
            NetMessageReg.Bind<GS2U_SweepWarriorTrialSuccess>(OnNetMessage),
            NetMessageReg.Bind<GS2U_InitWarriorTrialAck>(OnNetMessage)
        });
        
        // The reply is handled later through m_msgReg, which is already bound above.
        WarriorTrialInit();

        UIManager.Instance.OpenCamera(Common.CameraType.ThreeD);

        m_WarriortrialCount = Database.Warriortrial.GetKeys().Count;
    }
    
    public void Start()
    {
        // The background loads asynchronously. The callback looks the panel up again because it
        // may have closed in the meantime; if it has, or no texture came back, the texture is
        // unloaded.
        TextureLoader.AsyncLoadTexture("Textures/UI/playerback",
            (retObject) =>
            {
                var scene = UIManager.Instance.FindUISceneByType<BraveTrialsPanel>();
                var tex = retObject as Texture2D;
                if (scene != null && tex != null)
                {
                    UITexture uiTexture = scene.transform.FindChild("Anchor/Offset/Static/Texture1").GetComponent<UITexture>();
                    if (uiTexture != null)
                    {
                        uiTexture.mainTexture = tex;
                        TextureLoader.ResizeUIByObj(uiTexture, retObject);
                    }
                    // The texture is kept in m_dynaUsedTextures; only textures that no live panel
                    // takes are unloaded here.
                    m_dynaUsedTextures.Add(tex);
                }
                else
                    TextureLoader.UnloadTexture(ref tex);
            });
    }

    #region 挑战测试

    /// <summary>
    /// 初始化挑战数据
    /// </summary>
    private void WarriorTrialInit()
    {
        U2GS_WarriorTrialInit sendMsg = new U2GS_WarriorTrialInit();
        Networker.Instance.SendMessage(sendMsg);
    }
    /// <summary>
    /// 扫荡成功不跳弹出扫荡结果界面，直接刷新信息
    /// </summary>
    /// <param name="msg"></param>
    private void OnNetMessage(GS2U_SweepWarriorTrialSuccess msg)
    {
        m_SweepMsg = msg;
        SweepUpdateData();
    }

    private void OnNetMessage(GS2U_InitWarriorTrialAck msg)
    {
        m_WarriorMsg = msg;
        InitData();
    }
    /// <summary>
    /// 更新Warriortrial的数据
    /// </summary>
    private void UpdateWarriortrialData()
    {
        // Clamps the stage to the table size, e.g. stage 52 with 50 stages becomes 50. The clamped
        // value is written back into m_WarriorMsg, so the sweep button sees it too.
        if (m_WarriorMsg.m_cur >= m_WarriortrialCount)
        {
            m_WarriorMsg.m_cur = (ushort)m_WarriortrialCount;
        }

        m_warriortrial = Database.Warriortrial.Get((int)m_WarriorMsg.m_cur);

        m_curCheckPoint.text = string.Format(m_curCheckPointFormat, m_WarriorMsg.m_cur);
        m_highestCheckpoint.text = m_WarriorMsg.m_record + "/" + m_WarriorMsg.m_max;
        m_IronCoinsNum.text = m_WarriorMsg.m_coin + "";

        m_Attack.text = m_warriortrial.attack + "";

        m_BOSSname.text = m_warriortrial.name;
        
        // The received marker shows when the record has reached the current stage: record 12 with
        // stage 10 shows it, and record 9 with stage 10 hides it.
        if (m_WarriorMsg.m_record >= m_WarriorMsg.m_cur)
        {
            m_TxtHaveReceived.SetActive(true);
        }
        else
        {
            m_TxtHaveReceived.SetActive(false);
        }

        // Clears the old reward icons. Destroy takes effect at the end of the frame, so childCount
        // and GetChild stay valid during this loop.
        int iChildCnt = m_FirstKillReward.transform.childCount;
        for (int i = 0; i < iChildCnt; ++i)
            Destroy(m_FirstKillReward.transform.GetChild(i).gameObject);

        GoodGrid good = null;

        Database.Item TempItem = null;
        Database.Equipment TempEquip = null;
        // Only the first first-kill entry is shown. Ids below 30000 are read from the Item table
        // and all others from the Equipment table, and GoodGrid.Create gets the matching row
        // together with the amount.
        bool bitem = m_warriortrial.firstkillaward[0].m_id < 30000;
        
        if (bitem)
        {
            TempItem = Database.Item.Get(m_warriortrial.firstkillaward[0].m_id);
        }
        else
        {
            TempEquip = Database.Equipment.Get(m_warriortrial.firstkillaward[0].m_id);
        }

        if (bitem)
        {
            good = GoodGrid.Create(TempItem, m_warriortrial.firstkillaward[0].m_num);
        }
        else
        {
            good = GoodGrid.Create(TempEquip, m_warriortrial.firstkillaward[0].m_num);
        }
        good.name = m_warriortrial.firstkillaward[0].m_id.ToString();
        // The icon gets the higher depth so it is drawn above its background.
        good.transform.Find("Icon").GetComponent<UISprite>().depth = 10;
        good.transform.Find("BG").GetComponent<UISprite>().depth = 9;

        Transform goodTrans = good.transform;
        // After reparenting, the local position, rotation and scale are reset so the icon sits at
        // the reward slot's origin at unit size.
        goodTrans.parent = m_FirstKillReward.transform;
        goodTrans.localPosition = Vector3.zero;
        goodTrans.localRotation = Quaternion.identity;
        goodTrans.localScale = Vector3.one;

        // Only the icon root's layer is set to the slot's layer; its children keep their own
        // layers.
        good.gameObject.layer = m_FirstKillReward.layer;

        // The boss model is rebuilt on every redraw, including after a sweep.
        PreviewModel();
    }

    private void InitData()
    {
        UpdateWarriortrialData();
    }

    private void SweepUpdateData()
    {
        m_WarriorMsg.m_record = m_SweepMsg.m_record;
        m_WarriorMsg.m_cur = m_SweepMsg.m_cur;
        m_WarriorMsg.m_coin = m_SweepMsg.m_coin;
        UpdateWarriortrialData();
    }
    #endregion
    
    /// <summary>
    /// 点击 查看奖励 按钮
    /// </summary>
    private void btnRandRewardHandler(GameObject go)
    {
        WarriorTrialRewardPanel.Open();
    }
    /// <summary>
    /// 点击 查看排行 按钮
    /// </summary>
    private void btnTheChartsHandler(GameObject go)
    {
        RankPanel.Open(RankPanel.TRankType.WarriorTrial);
        ClosePanel();
    }

    /// <summary>
    /// 扫荡当前关卡
    /// </summary>
    private void btnSweepCheckPointHandler(GameObject go)
    {

        // Does nothing until the init reply has arrived, or when the stage is past the table's
        // stage count.
        if (m_WarriorMsg == null)
            return;

        if (m_WarriorMsg.m_cur > m_WarriortrialCount)
            return;

        Database.Warriortrial point = Database.Warriortrial.Get((int)m_WarriorMsg.m_cur);
        // Both the stage row and its map are needed; if either is missing the button does nothing.
        Database.Mapsetting map = point != null ? Database.Mapsetting.Get(point.mapid) : null;
        if (map != null)
        {
            // The sweep request is sent only from the clear panel's confirm callback, with the map
            // id cut to ushort. The stage is handed to that panel after it opens.
            Game.GlobalUI.sharedInstance.Get<CopyClearPanel>().OpenCopyClearPanel(map, delegate()
                {
                    U2GS_SweepWarriorTrial msg = new U2GS_SweepWarriorTrial();
                    msg.m_mapID = (ushort)point.mapid;
                    Networker.Instance.SendMessage(msg);
                });
            Game.GlobalUI.sharedInstance.Get<CopyClearPanel>().m_curPoint = (int)m_WarriorMsg.m_cur;
        }
    }

    /// <summary>
    /// 进入挑战
    /// </summary>
    private void btnCheckPointHandler(GameObject go)
    {
        // The begin request carries no fields, and the panel closes right after sending it without
        // waiting for a reply.
        U2GS_BeginWarriorTrial msg = new U2GS_BeginWarriorTrial();
        Networker.Instance.SendMessage(msg);

        ClosePanel();
    }
    /// <summary>
    /// 拖动
    /// </summary>
    private void OnDrag(GameObject go, Vector2 delta)
    {
        // Half a degree of yaw per pixel, against the drag: dragging 40 pixels right turns the
        // model -20 degrees about y.
        if (m_monsterSkinUI != null && m_monsterSkinUI.root != null)
            m_monsterSkinUI.root.transform.Rotate(0f, -delta.x / 2, 0f);
    }
    /// <summary>
    /// 显示模型
    /// </summary>
    void PreviewModel()
    {
        // The old model is destroyed first, so each redraw leaves one boss model under m_model.
        if (m_monsterSkinUI != null)
        {
            m_monsterSkinUI.Destroy();
        }
        m_monsterSkinUI = new MonsterSkinUI(m_warriortrial.bossid);

        if (m_monsterSkinUI != null)
        {
            m_monsterSkinUI.PostUIInfo(m_model, 350f, "idle", UnityEngine.WrapMode.Loop, true);
        }
    }

    public void SetData()
    {

    }

    /// <summary>
    /// 关闭界面时，移除按钮事件回调函数
    /// </summary>
    void ClosePanel(GameObject go = null)
    {
        // Only the sweep and challenge handlers are removed; the rank, reward and close handlers
        // stay attached.
        UIEventListener.Get(m_btnSweepCheckpoint).onClick -= btnSweepCheckPointHandler;
        UIEventListener.Get(m_btnCheckPoint).onClick -= btnCheckPointHandler;

        // Clearing m_WarriorMsg makes any later sweep click return early.
        m_SweepMsg = null;
        m_WarriorMsg = null;
        m_warriortrial = null;

        if (m_monsterSkinUI != null)
        {
            m_monsterSkinUI.Destroy();
        }

        Common.UIManager.Instance.CloseScene(this, true);
    }
    protected override void OnPreDestroy()
    {
        if (m_msgReg != null)
        {
            // Disposing the registration stops the two replies from reaching this panel once it is
            // gone.
            m_msgReg.Dispose();
            m_msgReg = null;
        }
        // Pairs with the OpenCamera call in Awake.
        UIManager.Instance.CloseCamera(Common.CameraType.ThreeD);
    }
    void Update()
    {
        // Drives the preview model every frame while one exists.
        if (m_monsterSkinUI != null)
        {
            m_monsterSkinUI.Update();
        }
    }
}
