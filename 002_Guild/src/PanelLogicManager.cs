/*
 * A singleton that owns a set of panel-logic objects and drives the lifecycle of those objects and
 * of many manager singletons. Initialize subscribes to scene signals and initializes a subset of
 * the logic objects, and Uninitialize undoes both. EnterGameCreateMsg and QuitGameDestoryMsg set
 * up and tear down per-game state, EnterToLoginInitData and BackToLoginClearData handle the login
 * boundary, and Tick forwards frame time. Scene signals go to private handlers that open or close
 * panels depending on the map type.
 */
using Common;
using UnityEngine;
using Goods;
using Game;
using Daily;
using Database;
using Locale;
using Lib.json;
using PelnoTra;
using Protocol;
using DataProcess;
using Welfare;
using Redpoint;
using EquipIdenfity;
using UnityEngine.UI;
using EquipEnchase;
using EquipOperate;
using cmenu;
using Pet;
using RelationSystem;
using Login;
using PlayerInfo;
using Map;
using Mining;
using HUD;
using RedEnvelope;
using PetExplore;

internal class PanelLogicManager : Singleton<PanelLogicManager>
{
    /// <summary>
    /// Each logic object is created once with the singleton and reused across login and game
    /// cycles; each lifecycle method below calls a different subset of them.
    /// </summary>
    public CharacterAttributePLogic characterAttributePLogic = new CharacterAttributePLogic();
    public SkillPanelLogic skillPanelLogic = new SkillPanelLogic();
    public MailPanelLogic mailPanelLogic = new MailPanelLogic();
    public GuidePanelLogic guidePanelLogic = new GuidePanelLogic();
    public CountDownPanelLogic countDownPanelLogic = new CountDownPanelLogic();
    public LuckyCoinLogic luckyCoinLogic = new LuckyCoinLogic();
    public PersonalityPanelLogic personalityPanelLogic = new PersonalityPanelLogic();
    public KingWarWorldPanelLogic kingWarWorldPanelLogic = new KingWarWorldPanelLogic();
    public GuardSkyCityPanelLogic guardSkyCityLogic = new GuardSkyCityPanelLogic();
    public PartnerPanelLogic partnerLogic = new PartnerPanelLogic();
    public GuildPVPLogic guildPVPLogic = new GuildPVPLogic();
    public FixedEquipExchangeLogic fixedEquipExchangeLogic = new FixedEquipExchangeLogic();
    public PetRoundBattleResultLogic petRoundBettleResult = new PetRoundBattleResultLogic();
    public DarkLandLogic darkLandLogic = new DarkLandLogic();
    public DeadLostLogic deadLostLogic = new DeadLostLogic();
    public WingPanelLogic wingPanelLogic = new WingPanelLogic();
    public Marriage.WeddingPanelLogic weddingPanelLogic = new Marriage.WeddingPanelLogic();


    /// <summary>
    /// Created lazily by RegisterUINetMsg and set back to null by DisposeUINetMsg.
    /// </summary>
    private UIRegisterNetMessage m_uiRegisterNetMsg;
    /// <summary>
    /// Subscribes to scene signals, then initializes the skill, mail, guild PVP, wing and wedding
    /// logic; Uninitialize is its counterpart and removes the subscriptions.
    /// </summary>
    public override void Initialize()
    {
        //注册面板属性更新消息
        RegisteredMsg();
        skillPanelLogic.Initialize();
        mailPanelLogic.Initialize();

        guildPVPLogic.Initialize();
        wingPanelLogic.Initialize();
        weddingPanelLogic.Initialize();
    }

    /// <summary>
    /// Removes the scene subscriptions first, then runs the world map teleport check and
    /// uninitializes the same five logic objects that Initialize set up.
    /// </summary>
    public override void Uninitialize()
    {
        UnRegisteredMsg();
        WorldMap.AutoCheckTeleportRequesting();
        mailPanelLogic.Uninitialize();
        skillPanelLogic.UnInitialize();
        guildPVPLogic.Uninitialize();
        wingPanelLogic.Uninitialize();
        weddingPanelLogic.UnInitialize();
    }

    private void RegisteredMsg()
    {
        // Each += here has a matching -= in UnRegisteredMsg; calling this twice without
        // unregistering would subscribe every handler twice.
        Sig.scene.slot_QuitToLogin += ClearPreMap;
        Sig.scene.slot_ChangeMap += ChangeMap;
        Sig.scene.slot_EnterScene += EnterSence;
    }

    private void UnRegisteredMsg()
    {
        Sig.scene.slot_QuitToLogin -= ClearPreMap;
        Sig.scene.slot_ChangeMap -= ChangeMap;
        Sig.scene.slot_EnterScene -= EnterSence;
    }

    //进入游戏时数据初始化
    public void EnterGameCreateMsg()
    {
        // Sets up four logic objects, then 32 manager singletons in a fixed order, then wing
        // logic; QuitGameDestoryMsg uninitializes the same logic objects and the same 32 managers.
        characterAttributePLogic.EnterGameCreateMsg();
        skillPanelLogic.EnterGameCreateMsg();
        guardSkyCityLogic.EnterGameCreateMsg();
        petRoundBettleResult.EnterGameCreateMsg();
        Singleton<BackpackInfoManager>.Instance.Initialize();
        Singleton<WelfareManager>.Instance.Initialize();
        Singleton<DailyManager>.Instance.Initialize();
        Singleton<EquipResolveManager>.Instance.Initialize();
        Singleton<HUDManager>.Instance.Initialize();
        Singleton<LookInfoRPAttribute>.Instance.Initialize();
        Singleton<SkillManager>.Instance.Initialize();
        Singleton<EquipRefiningManager>.Instance.Initialize();
        Singleton<TransformManager>.Instance.Initialize();
        Singleton<WeaponImproveManager>.Instance.Initialize();

        Singleton<PetRoundBattlePanelManager>.Instance.Initialize();
        Singleton<ArenaPanelManager>.Instance.Initialize();
        Singleton<GameSettingData>.Instance.Initialize();
        Singleton<HUDTextMonoBehaviour>.Instance.Initialize();
        Singleton<SimpleNetDelay>.Instance.Initialize();
        Singleton<WorldMapInfoReader>.Instance.Initialize();
        Singleton<SceneViewPathInfoReader>.Instance.Initialize();
        Singleton<DailyActiveManager>.Instance.Initialize();
        Singleton<CrossServerArenaManager>.Instance.Initialize();
        Singleton<ResourceMakeManager>.Instance.Initialize();
        Singleton<Rune.RuneManager>.Instance.Initialize();
        Singleton<RedEnvelopeManager>.Instance.Initialize();
        Singleton<PetExploreTreasureManager>.Instance.Initialize();
        Singleton<CrossSerPVEManager>.Instance.Initialize();
        Singleton<Marriage.MarriageManager>.Instance.Initialize();
        Singleton<Guild.GuildBattleManager>.Instance.Initialize();
        Singleton<Guild.GuildManager>.Instance.Initialize();
        Singleton<MountAndPet.MAndPManager>.Instance.Initialize();
        Singleton<Fashion.FashionManager>.Instance.Initialize();
        Singleton<TeamManager>.Instance.Initialize();
        Singleton<MountAndPet.PetActivityManager>.Instance.Initialize();
        Singleton<RankManager>.Instance.Initialize();
        
        // Wing logic is set up after every manager and is likewise the last step of
        // QuitGameDestoryMsg.
        wingPanelLogic.EnterGameCreateMsg();
    }

    //退出游戏时销毁数据
    public void QuitGameDestoryMsg()
    {
        // The order matches setup except among the first managers, where Daily and Welfare come
        // after LookInfoRPAttribute; adding a manager to one method needs its counterpart in the
        // other.
        skillPanelLogic.QuitGameDestoryMsg();
        characterAttributePLogic.QuitGameDestoryMsg();
        guardSkyCityLogic.QuitGameDestoryMsg();
        petRoundBettleResult.QuitGameDestoryMsg();
        
        Singleton<BackpackInfoManager>.Instance.Uninitialize();
        Singleton<EquipResolveManager>.Instance.Uninitialize();
        Singleton<HUDManager>.Instance.Uninitialize();
        Singleton<LookInfoRPAttribute>.Instance.Uninitialize();
        Singleton<DailyManager>.Instance.Uninitialize();
        Singleton<WelfareManager>.Instance.Uninitialize();
        Singleton<SkillManager>.Instance.Uninitialize();
        Singleton<EquipRefiningManager>.Instance.Uninitialize();
        Singleton<TransformManager>.Instance.Uninitialize();
        Singleton<WeaponImproveManager>.Instance.Uninitialize();



        Singleton<PetRoundBattlePanelManager>.Instance.Uninitialize();
        Singleton<ArenaPanelManager>.Instance.Uninitialize();
        Singleton<GameSettingData>.Instance.Uninitialize();
        Singleton<HUDTextMonoBehaviour>.Instance.Uninitialize();
        Singleton<SimpleNetDelay>.Instance.Uninitialize();
        Singleton<WorldMapInfoReader>.Instance.Uninitialize();
        Singleton<SceneViewPathInfoReader>.Instance.Uninitialize();
        Singleton<DailyActiveManager>.Instance.Uninitialize();
        Singleton<CrossServerArenaManager>.Instance.Uninitialize();
        Singleton<ResourceMakeManager>.Instance.Uninitialize();
        Singleton<Rune.RuneManager>.Instance.Uninitialize();
        Singleton<RedEnvelopeManager>.Instance.Uninitialize();
        Singleton<PetExploreTreasureManager>.Instance.Uninitialize();
        Singleton<CrossSerPVEManager>.Instance.Uninitialize();
        Singleton<Marriage.MarriageManager>.Instance.Uninitialize();
        Singleton<Guild.GuildBattleManager>.Instance.Uninitialize();
        Singleton<Guild.GuildManager>.Instance.Uninitialize();
        Singleton<MountAndPet.MAndPManager>.Instance.Uninitialize();
        Singleton<Fashion.FashionManager>.Instance.Uninitialize();
        Singleton<TeamManager>.Instance.Uninitialize();
        Singleton<MountAndPet.PetActivityManager>.Instance.Uninitialize();
        Singleton<RankManager>.Instance.Uninitialize();
        wingPanelLogic.QuitGameDestoryMsg();
    }

    //登陆入口数据初始化
    public void EnterToLoginInitData()
    {
        //拥有伙伴初始化
        partnerLogic.EnterToLoginInitData();
        // Each logic object prepared here is cleared again in BackToLoginClearData, which also
        // runs guidePanelLogic.QuitGameData.
        characterAttributePLogic.EnterToLoginInitData();
        skillPanelLogic.EnterToLoginInitData();
        countDownPanelLogic.EnterToLoginInitData();
        mailPanelLogic.EnterToLoginInitData();
        personalityPanelLogic.EnterToLoginInitData();
        guildPVPLogic.EnterToLoginInitData();
        fixedEquipExchangeLogic.EnterToLoginInitData();
        petRoundBettleResult.EnterToLoginInitData();
        darkLandLogic.EnterToLoginInitData();
        wingPanelLogic.EnterToLoginInitData();
        weddingPanelLogic.EnterToLoginInitData();
    }

    //退回到登陆界面时释放数据
    public void BackToLoginClearData()
    {
        // Clears per-account data in the logic objects and calls UninitializeData on a subset of
        // managers, whereas QuitGameDestoryMsg calls Uninitialize.
        guildPVPLogic.BackToLoginClearData();
        partnerLogic.BackToLoginClearData();
        countDownPanelLogic.BackToLoginClearData();
        //新手引导下线数据清理
        guidePanelLogic.QuitGameData();
        mailPanelLogic.BackToLoginClearData();

        skillPanelLogic.BackToLoginClearData();
        characterAttributePLogic.BackToLoginClearData();
        personalityPanelLogic.BackToLoginClearData();
        fixedEquipExchangeLogic.BackToLoginClearData();
        petRoundBettleResult.BackToLoginClearData();
        darkLandLogic.BackToLoginClearData();
        ItemCheck.UnInitialize();
        Singleton<WelfareManager>.Instance.UninitializeData();
        Singleton<BackpackInfoManager>.Instance.UninitializeData();
        Singleton<TransformManager>.Instance.UninitializeData();
        Singleton<EquipResolveManager>.Instance.UninitializeData();
        Singleton<WeaponImproveManager>.Instance.UninitializeData();
        TitleSystemPanel.ClearTitleData();
        Singleton<DailyActiveManager>.Instance.UninitializeData();
        Singleton<CrossServerArenaManager>.Instance.UninitializeData();
        Singleton<ResourceMakeManager>.Instance.UninitializeData();
        Singleton<HUDTextMonoBehaviour>.Instance.UninitializeData();
        Singleton<Rune.RuneManager>.Instance.UninitializeData();
        wingPanelLogic.BackToLoginClearData();
        weddingPanelLogic.BackToLoginClearData();
        // These two managers are reset through ClearData and
        // ResetShowOnekeyEquipRefiningResultPanel rather than UninitializeData.
        Singleton<CrossSerPVEManager>.Instance.ClearData();
        Singleton<EquipRefiningManager>.Instance.ResetShowOnekeyEquipRefiningResultPanel();
    }
    //更新数据
    public void Tick(float deltaTime)
    {
        // Forwards the frame's deltaTime to seven logic objects and to GameSettingData.OnUpdate;
        // skill, guild PVP and wedding logic are not ticked here.
        mailPanelLogic.Tick(deltaTime);
        guidePanelLogic.Tick(deltaTime);
        countDownPanelLogic.Tick(deltaTime);
        personalityPanelLogic.Tick(deltaTime);
        guardSkyCityLogic.Tick(deltaTime);
        darkLandLogic.Tick(deltaTime);
        wingPanelLogic.Tick(deltaTime);
        Singleton<GameSettingData>.Instance.OnUpdate(deltaTime);
    }

    /// <summary>
    /// The handler object is created once and reused, but RegisterNetMessageHandler runs on every
    /// call; after DisposeUINetMsg the next call creates a new one.
    /// </summary>
    public void RegisterUINetMsg()
    {
        if (m_uiRegisterNetMsg == null)
        {
            m_uiRegisterNetMsg = new UIRegisterNetMessage();
        }
        m_uiRegisterNetMsg.RegisterNetMessageHandler();
    }

    public void DisposeUINetMsg()
    {
        // Does nothing if nothing was registered; the field is set to null after disposing, so a
        // repeated call also does nothing.
        if (m_uiRegisterNetMsg != null)
        {
            m_uiRegisterNetMsg.DisposeMessage();
            m_uiRegisterNetMsg = null;
        }
    }

    /// <summary>
    /// Handler for the quit-to-login signal; it delegates to LPersistentData.ClearPreMap.
    /// </summary>
    private void ClearPreMap()
    {
        PelnoTra.LPersistentData.ClearPreMap();
    }

    /// <summary>
    /// Closes FixedEquipExchangePanel on entering any map that is neither wild nor mining; a null
    /// mapInfo leaves the panel as it is.
    /// </summary>
    private void ChangeMap(Mapsetting mapInfo)
    {
        if (mapInfo != null && (mapInfo.GetMapType() != TMapType.MAPTYPE_WILD && mapInfo.GetMapType() != TMapType.MAPTYPE_MINING))
        {
            SinglePanelMgr.ClosePanel<FixedEquipExchangePanel>();
        }
    }

    /// <summary>
    /// An id for which Mapsetting.Get returns null is ignored. A dark land map opens the side tip
    /// panel and closes SelectBtnPanel; any other map closes the tip panel and clears the dark land
    /// logic data.
    /// </summary>
    private void EnterSence(int mapid)
    {
        Mapsetting mapsetting = Mapsetting.Get(mapid);
        if (null == mapsetting)
        {
            return;
        }
        if (Database.MapUtil.MapIsDarkLand(mapsetting))
        {
            Singleton<SinglePanelMgr>.Instance.GetDarkLandSideTipPanel();
            SinglePanelMgr.ClosePanel<SelectBtnPanel>();
        }
        else
        {
            SinglePanelMgr.ClosePanel<DarkLandSideTipPanel>();
            darkLandLogic.ClearData();
        }
    }

}
