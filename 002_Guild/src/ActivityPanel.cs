/*
 * Builds and runs the HUD's activity menu, a set of shortcut buttons cloned from MainMenu config
 * rows into two rows, MenuOne and MenuTwo, along with several map-dependent widgets. Awake builds
 * the buttons, wires the click handlers and subscribes to scene, mission, property, activity and
 * prompt signals. Most signals lead to ResetUIVisible. It sets each button's visibility, refreshes
 * the map-dependent widgets, lays out the MenuTwo row and then updates the recharge ring. Buttons
 * are looked up by menu type through GetObjByType, which caches its hits. Destroy must be called
 * to remove the signal handlers that Awake adds.
 */
using UnityEngine;
using System.Collections.Generic;
using Common;
using CommonTools;
using Designer.Table;
using Game;
using Welfare;
using Daily;
using PelnoTra;
using System;

public class ActivityPanel : UIScene
{

    /// <summary>
    /// Depth passed to AddBtnVfx for every ring effect this panel creates.
    /// </summary>
    const int SkillEffectDepth = 12;
    Transform offsettrans;
    GameObject m_miniMap = null;
    Transform m_upDownBtn = null;

    GameObject m_btnLeaveCopyMap;
    GameObject m_helpBtn;
    GameObject m_faceBookBtn;
    GameObject m_bossBattle;
    GameObject m_KingWarWorldRank;

    GameObject m_dailyObjVfx;
    GameObject m_welfareObjVfx;
    GameObject m_dailyActiveVfx;
    GameObject m_achieveObjVfx;

    GameObject m_guildMonsterCall = null;

    UILabel m_helpTxt;
    float m_helpCd;

    /// <summary>
    /// Collapsed MenuTwo buttons are moved here instead of being deactivated, so activeSelf still
    /// reports them as shown at the next layout pass.
    /// </summary>
    readonly Vector3 uiImpossiblePos = new Vector3(1000, 0, 0);
    /// <summary>
    /// Column count of the MenuTwo grid; buttons are spaced 75 units apart.
    /// </summary>
    readonly int maxCount = 9;
    /// <summary>
    /// Shown position of the NewMsg badge, read from the MenuTwo template in InitActivity. Badges
    /// sit at zero when hidden and move back here when shown.
    /// </summary>
    Vector3 promptSrcPos = Vector3.zero;

    MenuBtnInfo[] m_topMenuInfo;
    MenuBtnInfo[] m_hideMenuInfo;
    GameObject m_hideParent;
    GameObject m_topMenuParent;
    /// <summary>
    /// True while the collapsible MenuTwo buttons are parked off screen. The up/down button flips
    /// it.
    /// </summary>
    bool m_isAllDown = true;

    /// <summary>
    /// Lazy cache for GetObjByType. Only successful lookups are stored.
    /// </summary>
    Dictionary<TMenuType, GameObject> allCloneObjext = new Dictionary<TMenuType, GameObject>();
    #region mono function
    /// <summary>
    /// The order matters. The parents and the up/down button must be found before InitActivity
    /// clones into them. InitEvent needs m_upDownBtn. ResetUIVisible and UpdateUpDownBtns(true)
    /// then set the first visibility and the collapsed layout.
    /// </summary>
    void Awake()
    {
        offsettrans = this.transform;

        m_miniMap = offsettrans.FindChild("MapName").gameObject;

        // Both rank widgets live two levels up, under Left, outside this panel's own hierarchy.
        m_bossBattle = base.transform.parent.parent.Find("Left/BossBattleRank").gameObject;
        m_KingWarWorldRank = base.transform.parent.parent.Find("Left/KingWarWorldRank").gameObject;

        m_hideParent = offsettrans.FindChild("MenuTwo").gameObject;
        m_topMenuParent = offsettrans.FindChild("MenuOne").gameObject;
        m_faceBookBtn = m_hideParent.transform.FindChild("FaceBook").gameObject;
        m_upDownBtn = m_hideParent.transform.FindChild("UpDownBtn");

        // Hidden at start. ResetFunctionState shows it only on the map id held by DailyManager.
        m_KingWarWorldRank.SetActive(false);
        InitActivity();

        Sig.scene.slot_EnterScene += SceneChanged;
        Sig.scene.slot_ChangeMap += OnChangeMap;
        Sig.mission.slot_AddNewCompleteTask += ResetUIVisible;
        Sig.mission.slot_AddNewAcceptTask += ResetUIVisible;
        Sig.mission.slot_SyncTaskWithServer += ResetUIVisible;
        Sig.property.slot_AttributeChange_int += ResetUIVisible;
        Sig.OperatorActivity.slot_OnActStateChanged += OnActStateChange;
        Sig.player.slot_PlayerPrompt += OnGoodsPrompt;

        // Uses = rather than +=, so it replaces any click handler already on the button.
        UIEventListener.Get(m_faceBookBtn).onClick = (go) => PlatformInterface.FacebookShare();
        
        // Sets the initial ring effects from the managers' current state. At this point the
        // buttons already exist because InitActivity has run.
        SetWelfareState(WelfareManager.Instance.GetAllVfxState());
        SetDailyActiveState(DailyActiveManager.Instance.haveNoGetedReward);

        InitEvent();

        ResetUIVisible();
        UpdateUpDownBtns(true);
    }

    /// <summary>
    /// Sorts config rows by effect value. Rows with 20 or 21 go to the MenuTwo row
    /// (m_hideMenuInfo), rows with 2 go to the MenuOne row (m_topMenuInfo), and all other values
    /// are skipped. Each list is ordered by ascending sort and cloned from that row's Clone
    /// template.
    /// </summary>
    void InitActivity()
    {

        List<int> keys = Database.MainMenu.GetKeys();
        List<Database.MainMenu> temp_oneM = new List<Database.MainMenu>();
        List<Database.MainMenu> temp_twoM = new List<Database.MainMenu>();


        int top_effect = 2;
        int hide_effect = 21;
        int hide_effect2 = 20;

        for (int i = 0; i < keys.Count; i++ )
        {
            Database.MainMenu cfg = Database.MainMenu.Get(keys[i]);
            // Get can return null for a listed key; such rows are skipped.
            if (cfg == null)
            {
                continue;
            }

            if (cfg.effect == hide_effect || cfg.effect == hide_effect2)
            {
                temp_oneM.Add(cfg);
            }
            else if (cfg.effect == top_effect)
            {
                temp_twoM.Add(cfg);
            }
        }

        GameObject clone = m_hideParent.transform.FindChild("Clone").gameObject;
        UISprite spr = clone.transform.FindChild("Icon").GetComponent<UISprite>();
        UILabel lab = clone.transform.FindChild("Name").GetComponent<UILabel>();


        // The badge position is saved before the template badge is zeroed and its tween stopped.
        // Every clone therefore starts with its badge hidden, and OnGoodsPrompt can restore the
        // saved position later.
        Transform newTrans = clone.transform.FindChild("NewMsg");
        promptSrcPos = newTrans.localPosition;
        newTrans.localPosition = Vector3.zero;

        newTrans.GetComponent<TweenAlpha>().enabled = false;
      
        // Ascending by sort: rows with sort 3 and 7 come out as 3, then 7.
        temp_oneM.Sort((a, b) =>
            {
                return a.sort - b.sort;
            });

        m_hideMenuInfo = new MenuBtnInfo[temp_oneM.Count];
        for (int i = 0; i < temp_oneM.Count; ++i)
        {
            // needDown is true only for effect 21 rows. Those are the buttons SortActiveBtns parks
            // when collapsed, while effect 20 rows are always laid out.
            m_hideMenuInfo[i] = new MenuBtnInfo(temp_oneM[i], OnAddMenu(temp_oneM[i], m_hideParent, clone, spr, lab), temp_oneM[i].effect == hide_effect);
        }

        // The template is disabled only after all clones are made. Its label and sprite are
        // rewritten before each clone, so the template itself must not stay visible.
        clone.SetActive(false);

        clone = m_topMenuParent.transform.FindChild("Clone").gameObject;
        spr = clone.transform.FindChild("Icon").GetComponent<UISprite>();
        lab = clone.transform.FindChild("Name").GetComponent<UILabel>();

        temp_twoM.Sort((a, b) =>
        {
            return a.sort - b.sort;
        });

        m_topMenuInfo = new MenuBtnInfo[temp_twoM.Count];
        for (int i = 0; i < temp_twoM.Count; ++i)
        {
            GameObject obj = OnAddMenu(temp_twoM[i], m_topMenuParent, clone, spr, lab);
            m_topMenuInfo[i] = new MenuBtnInfo(temp_twoM[i], obj, false);
            // MenuOne buttons get fixed slots from right to left, 90 units apart: index 0 at x=0,
            // index 2 at x=-180. Unlike MenuTwo, they are never re-laid out when some are hidden.
            obj.transform.localPosition = new Vector3(-90 * i, 0, 0);
        }

        clone.SetActive(false);
    }

    /// <summary>
    /// Writes the row's name and icon into the shared template label and sprite, then clones the
    /// template, so each clone keeps that row's text and icon. The clone is named with the config
    /// id, and the click handler parses the name back into a TMenuType. Renaming a clone therefore
    /// breaks its click.
    /// </summary>
    GameObject OnAddMenu(Database.MainMenu cfg, GameObject parent, GameObject clone, UISprite spr, UILabel lab)
    {
        lab.text = cfg.Name;
        UIResourPath.SetAllSprite(ResourceType.MainMenu, spr, "MenuIcon_" + cfg.icon);

        GameObject obj = NGUITools.AddChild(parent, clone);
        obj.name = cfg.id.ToString();

        UIEventListener.Get(obj).onClick = (_go) =>
            {
                int _id = int.Parse(_go.name);
                MainMenuPanel.MainMenuFunc((TMenuType)_id);
            };

        // These three menu types get a ring effect as soon as they are created.
        switch ((TMenuType)cfg.id)
        {
            case TMenuType.RechargeActivity:
            case TMenuType.SecretShop:
            case TMenuType.LotteryForm:
                {
                    AddBtnVfx(obj, SkillEffectDepth);
                }
                break;
            default:
                break;
        }

        return obj;
    }
    #endregion

    /// <summary>
    /// Lays out the active MenuTwo buttons in a grid of maxCount columns, running right to left and
    /// then downward, 75 units apart. Active needDown buttons are parked while collapsed and take
    /// no slot. For example, the 4th laid-out button (sortCount 3) lands at (-225, 0), and the 10th
    /// (sortCount 9) starts a second row at (0, -75).
    /// </summary>
    void SortActiveBtns()
    {
        int sortCount = 0;
        bool hasMore = false;
        for (int i = 0; i < m_hideMenuInfo.Length; ++i)
        {
            if (m_hideMenuInfo[i].obj.activeSelf)
            {
                if (m_hideMenuInfo[i].needDown && m_isAllDown)
                {
                    hasMore = true;
                    m_hideMenuInfo[i].obj.transform.localPosition = uiImpossiblePos;
                }
                else
                {
                    m_hideMenuInfo[i].obj.transform.localPosition = new Vector3(-75 * (sortCount % maxCount), -75 * (sortCount / maxCount), 0);
                    ++sortCount;
                }
            }
        }

        // The up/down button takes the slot after the last one in the first row, capped at
        // maxCount. With 4 buttons laid out its x is -300; with 12 it is -675.
        Vector3 upDownBtnPos = new Vector3(-75 * (sortCount <= maxCount ? sortCount : maxCount), 0, 0);
        // The up/down button is needed only if something was parked or the row is expanded. When
        // it shows, the share button moves 50 units further left.
        if (hasMore || !m_isAllDown)
        {
            m_upDownBtn.gameObject.SetActive(true);
            m_upDownBtn.localPosition = upDownBtnPos;

            upDownBtnPos.x -= 50;
        }
        else
        {
            m_upDownBtn.gameObject.SetActive(false);
        }

        // The share button shows only in the collapsed state and only when its menu is active. It
        // takes the up/down slot when no up/down button is shown.
        m_faceBookBtn.SetActive(m_isAllDown && MainMenuPanel.IsMenuActive(TMenuType.FaceBook));
        if (m_isAllDown)
        {
            m_faceBookBtn.transform.localPosition = upDownBtnPos;
        }
    }

    /// <summary>
    /// A 180 degree rotation turns the arrow for the collapsed state. The layout is redone at once
    /// so that positions follow the new flag.
    /// </summary>
    void UpdateUpDownBtns(bool isAllDown)
    {
        m_isAllDown = isAllDown;
        m_upDownBtn.localEulerAngles = isAllDown ? new Vector3(0, 0, 180) : Vector3.zero;
        SortActiveBtns();
    }

    /// <summary>
    /// Checks the cache first, then MenuTwo, then MenuOne, and caches the first button whose config
    /// id matches. A miss is not cached, so looking up an absent type rescans both arrays each
    /// time. The button is returned whether or not it is active.
    /// </summary>
    GameObject GetObjByType(TMenuType type)
    {
        GameObject obj = null;

        if (allCloneObjext.TryGetValue(type, out obj))
        {
            return obj;
        }

        int eType = (int)type;
        for (int i = 0; i < m_hideMenuInfo.Length; ++i)
        {
            if (m_hideMenuInfo[i].menu.id == eType)
            {
                obj = m_hideMenuInfo[i].obj;
                allCloneObjext[type] = obj;
                return obj;
            }
        }

        for (int i = 0; i < m_topMenuInfo.Length; ++i)
        {
            if (m_topMenuInfo[i].menu.id == eType)
            {
                obj = m_topMenuInfo[i].obj;
                allCloneObjext[type] = obj;
                return obj;
            }
        }

        return null;
    }


    public bool GetDailyOpen()
    {
        // Uses Unity's object-to-bool conversion. It is true whenever config produced a Daily
        // button, even if that button is hidden.
        return GetObjByType(TMenuType.Daily) ? true : false;
    }

    /// <summary>
    /// Wires clicks for the map label, leave, help, rank, up/down and guild-monster widgets. It
    /// also applies the current map at once, in case a scene was already loaded before this panel
    /// existed.
    /// </summary>
    private void InitEvent()
    {
        if (this.m_miniMap != null)
        {
            UIEventListener.Get(this.m_miniMap).onClick += (GameObject go) =>
            {
                WorldMap map = SinglePanelMgr.Instance.worldMapPanel;
            };

            GameObject go_name = this.m_miniMap.transform.FindChild("BackPanel/Name").gameObject;
            if (go_name != null)
            {
                UILabel lb = go_name.GetComponent<UILabel>();
                if (lb != null)
                {
                    lb.supportEncoding = true;
                    // Shows the name for map id 0 until SceneChanged supplies the real id.
                    lb.text = WorldMap.GetMapNameByID(0);
                }
            }
        }

        Transform trans_leaveCopyMap = offsettrans.FindChild("LeaveCopyMap");
        if (trans_leaveCopyMap != null)
        {
            m_btnLeaveCopyMap = trans_leaveCopyMap.gameObject;
            UIEventListener.Get(trans_leaveCopyMap.gameObject).onClick += OnClickLeaveCopyMap;
        }

        Transform trans_helpbutton = offsettrans.FindChild("Help");
        if (trans_helpbutton != null)
        {
            m_helpBtn = trans_helpbutton.gameObject;
            UIEventListener.Get(m_helpBtn).onClick = o =>
                {
                    // A click sends only while the cooldown is negative. m_helpCd starts at 0, and
                    // Update pushes it below zero once the button is active, so the first click
                    // can work after one frame. Otherwise a localized prompt is shown.
                    if (m_helpCd < 0)
                    {
                        // Id 0 means there is no active scene, so nothing is sent and the cooldown
                        // is not restarted.
                        int mapId = WorldState.activeScene != null ? WorldState.activeScene.mapId : 0;
                        if (mapId != 0)
                        {
                            Network.Messages.U2GS_EnterCopyMapWithSos msg = new Network.Messages.U2GS_EnterCopyMapWithSos();
                            msg.m_copyMapID = (System.UInt16)mapId;
                            msg.m_isAutoSendSOS = true;
                            Network.Networker.Instance.SendMessage(msg);

                            Database.GlobalSetup cfg = Database.GlobalSetup.Get("qingyi_time");
                            if (cfg != null)
                            {
                                // The cooldown length is the first parameter of the qingyi_time
                                // setup row, or 10 when that row is missing.
                                m_helpCd = cfg.setpara.Get<float>(0);
                            }
                            else
                            {
                                m_helpCd = 10;
                            }
                        }
                    }
                    else
                    {
                        SinglePanelMgr.Instance.MessagePanel(MsgType.SystemPrompt, Locale.TextManager.GetText_S(323099), null);
                    }
                };

            if (m_helpBtn != null)
            {
                // Label that Update uses to show the countdown.
                m_helpTxt = m_helpBtn.transform.FindChild("Label").GetComponent<UILabel>();
            }
        }

        if (m_bossBattle != null)
        {
            UIEventListener.Get(m_bossBattle).onClick = (_go) => { BossBattleRankPanel.Open(); };
        }

        if (m_KingWarWorldRank != null)
        {
            UIEventListener.Get(m_KingWarWorldRank).onClick = (_go) => 
            {
                Network.Messages.U2GS_RequestActivityMapRank _msg = new Network.Messages.U2GS_RequestActivityMapRank();
                _msg.m_type = 5;
                Network.Networker.Instance.SendMessage(_msg); 
            };
        }
   
        Scene scene = WorldState.activeScene;
        if (scene != null)
        {
            Database.Mapsetting cfg = Database.Mapsetting.Get(scene.mapId);
            // OnChangeMap defers its work by 0.5 s, so this startup call takes effect a little
            // after Awake.
            OnChangeMap(cfg);
        }

        UIEventListener.Get(m_upDownBtn.gameObject).onClick += go => { UpdateUpDownBtns(!m_isAllDown); };

        Transform trans_GuildMonsterCall = offsettrans.FindChild("GuildMonsterCall");
        if (trans_GuildMonsterCall != null)
        {
            // The anchor needs the UI camera to place itself against the screen.
            trans_GuildMonsterCall.GetComponent<UIAnchor>().uiCamera = UIManager.Instance.camera;
            m_guildMonsterCall = trans_GuildMonsterCall.gameObject;
            UIEventListener.Get(m_guildMonsterCall).onClick += go =>
            {
                Network.Messages.guild_monster_info msg = new Network.Messages.guild_monster_info();
                Network.Networker.Instance.SendMessage(msg);
            };
        }
    }

    /// <summary>
    /// Static entry for other code. It does nothing when there is no MainPanel or it has no
    /// activity panel.
    /// </summary>
    static public void ResetUI()
    {
        MainPanel mainPanel = UIManager.Instance.FindUISceneByType<MainPanel>();
        ActivityPanel actPanel = mainPanel != null ? mainPanel.activityPanel : null;
        if (actPanel != null)
        {
            actPanel.ResetUIVisible();
        }
    }
    #region 信号
    /// <summary>
    /// Adapter for the mission signals, whose int argument is ignored.
    /// </summary>
    void ResetUIVisible(int param)
    {
        ResetUIVisible();
    }

    /// <summary>
    /// Refreshes only for the local player, and only on a level change or a PriProp_PreRecharge
    /// change. The latter also sets the RechargeReturn button directly: a value of 0 hides it, any
    /// other value shows it.
    /// </summary>
    void ResetUIVisible(PelnoTra.Character character, RolebaseAttribute type, int value, bool relativeValue)
    {
        bool isResetUI = false;
        if (character != null && character.IsLocalPlayer())
        {
            switch (type)
            {
                case RolebaseAttribute.Level:
                  
                    isResetUI = true;
                    break;
                case RolebaseAttribute.PriProp_PreRecharge:
                    
                    isResetUI = true;
                    GameObject rechargeReturn = GetObjByType(TMenuType.RechargeReturn);
                    if (rechargeReturn != null)
                    {
                        rechargeReturn.SetActive(value == 0 ? false : true);
                    }

                    break;
                default:
                    break;
            }
        }

        if (isResetUI)
        {
            ResetUIVisible();
        }
      
    }
    #endregion


    /// <summary>
    /// Visibility is set first because both ResetFunctionState and SortActiveBtns read the
    /// resulting state. The layout uses activeSelf. The closing call refreshes the recharge ring,
    /// and its arguments are unused.
    /// </summary>
    void ResetUIVisible()
    {
        for (int i = 0; i < m_hideMenuInfo.Length ; ++i)
        {
            SetMenuInfoActice(m_hideMenuInfo[i]);
        }

        for (int i = 0; i < m_topMenuInfo.Length; ++i)
        {
            SetMenuInfoActice(m_topMenuInfo[i]);
        }


        Database.Mapsetting map = WorldState.activeScene != null ? Database.Mapsetting.Get(WorldState.activeScene.mapId) : null;

        ResetFunctionState(map);

        SortActiveBtns();

        OnActStateChange(0, false);
    }

    /// <summary>
    /// Returns quietly on incomplete info. Rank is shown only when its server flag is false.
    /// LotteryForm and RechargeActivity need both an active menu and a true flag. TreasureTower
    /// ignores MainMenuPanel and follows WelfareManager alone. Every other type uses
    /// MainMenuPanel.IsMenuActive.
    /// </summary>
    void SetMenuInfoActice(MenuBtnInfo info)
    {
        if (info == null || info.menu == null || info.obj == null)
        {
            return;
        }
        
        bool b = true;
        TMenuType state = (TMenuType)info.menu.id;
        switch (state)
        {
            case TMenuType.Rank:
                b = Singleton<GameSettingData>.Instance.TryGetEnumIndexedServerDataFromDict_Bool(1673605);
                info.obj.SetActive(MainMenuPanel.IsMenuActive(TMenuType.Rank) && !b);
                break;
            case TMenuType.LotteryForm:
                b = Singleton<GameSettingData>.Instance.TryGetEnumIndexedServerDataFromDict_Bool(1673613);
                info.obj.SetActive(MainMenuPanel.IsMenuActive(TMenuType.LotteryForm) && b);
                break;
            case TMenuType.RechargeActivity:
                b = Singleton<GameSettingData>.Instance.TryGetEnumIndexedServerDataFromDict_Bool(1673614);
                info.obj.SetActive(MainMenuPanel.IsMenuActive(TMenuType.RechargeActivity) && b);
                break;
            case TMenuType.TreasureTower:
                info.obj.SetActive(Singleton<WelfareManager>.Instance.isActivityStart);
                break;
            default:
                info.obj.SetActive(MainMenuPanel.IsMenuActive(state));
                break;
        }
    }

    /// <summary>
    /// The boss widget updates even for a null map. The MenuOne row shows only on normal maps, and
    /// the world-rank widget only on DailyManager's world map id. With a null map both keep their
    /// current state.
    /// </summary>
    private void ResetFunctionState(Database.Mapsetting map)
    {
        this.UpdateBossBattleState();

        if (map != null)
        {
            this.m_topMenuParent.SetActive(map.GetMapType() == Database.TMapType.NorMap);
            if (m_KingWarWorldRank != null)
            {
                m_KingWarWorldRank.SetActive(map.id == Singleton<Daily.DailyManager>.Instance.m_KingWarWorldMapId);
            }
        }
    }

    /// <summary>
    /// All the work is deferred 0.5 s through Root.PostCall and runs on the map captured by the
    /// closure. A null map changes nothing.
    /// </summary>
    private void OnChangeMap(Database.Mapsetting map)
    {
        System.Action action = () =>
            {
                if (map != null)
                {
                    Database.TMapType mapType = map.GetMapType();

                    if (m_btnLeaveCopyMap != null)
                    {
                        // The leave button shows on instance maps, lvexing maps and union maps
                        // whose subtype is not Guild. Whenever it ends up shown, any open message
                        // box is closed.
                        m_btnLeaveCopyMap.SetActive(mapType == Database.TMapType.InstanceMap 
                            || mapType == Database.TMapType.lvexing || (mapType == Database.TMapType.UnionMap && map.subtype != (int)Database.TMapSubType.Guild));

                        if (m_btnLeaveCopyMap.activeSelf)
                        {
                            Singleton<MessageBoxManager>.Instance.ClosePanel();
                        }

                        UILabel label = m_btnLeaveCopyMap.transform.FindChild("Label").GetComponent<UILabel>();
                        if (label)
                        {
                            // The label is set even while the button is hidden.
                            label.text = GetLeaveBtnName(mapType);
                        }
                    }

                    if (m_helpBtn != null)
                    {
                        Database.GlobalSetup cfg = Database.GlobalSetup.Get("qingyi_maxlevel");
                        // A missing qingyi_maxlevel row gives a limit of 0, which hides the help
                        // button for any positive level.
                        int levelLimit = cfg != null ? cfg.setpara.Get<int>(0) : 0;
                        int level = PelnoTra.LPersistentData.props.GetBaseProp<int>(RolebaseAttribute.Level);

                        // The help button needs all four: a level at or under the limit, an
                        // instance map, if_single equal to 0, and a team.
                        m_helpBtn.SetActive(level <= levelLimit && mapType == Database.TMapType.InstanceMap && map.if_single == 0 && Singleton<TeamManager>.Instance.isInTeam());
                    }

                    if (m_guildMonsterCall != null && PelnoTra.LPersistentData.props != null)
                    {
                        bool act = false;

                        // The call button needs a guild id above zero, a guild level of Champion
                        // or Warrior, and a map that is a guild-grab or guild PVP map. Otherwise
                        // it is hidden.
                        if (PelnoTra.LPersistentData.props.GetBaseProp<ulong>(RolebaseAttribute.GuildID) > 0)
                        {
                            int lv = PelnoTra.LPersistentData.props.GetBaseProp<int>(RolebaseAttribute.GuildLevel);
                            if (lv == (int)Guild.GuildLevelCfg.Champion || lv == (int)Guild.GuildLevelCfg.Warrior)
                            {
                                if (Database.MapUtil.MapIsGuildGrab(map) || Database.MapUtil.MapIsGuildPVPBattle(map))
                                {
                                    act = true;
                                }
                            }
                        }

                        m_guildMonsterCall.SetActive(act);
                    }

                    ResetFunctionState(map);
                }
            };

        Root.PostCall(action, 0.5f);
    }

    /// <summary>
    /// Map types other than the three listed pass -1 to GetText_S.
    /// </summary>
    string GetLeaveBtnName(Database.TMapType type)
    {
        int nameID = -1;
        switch (type)
        {
            case Database.TMapType.InstanceMap:
                nameID = 211242;
                break;
            case Database.TMapType.lvexing:
                nameID = 243581;
                break;
            case Database.TMapType.UnionMap:
                nameID = 180212;
                break;
        }

        return Locale.TextManager.GetText_S(nameID);
    }

    /// <summary>
    /// Removes exactly the handlers that Awake adds. The name is not a Unity message, so the owner
    /// has to call it.
    /// </summary>
    public void Destroy()
    {
        Sig.scene.slot_EnterScene -= SceneChanged;
        Sig.scene.slot_ChangeMap -= OnChangeMap;
        Sig.mission.slot_AddNewCompleteTask -= ResetUIVisible;
        Sig.mission.slot_AddNewAcceptTask -= ResetUIVisible;
        Sig.mission.slot_SyncTaskWithServer -= ResetUIVisible;
        Sig.property.slot_AttributeChange_int -= ResetUIVisible;
        Sig.OperatorActivity.slot_OnActStateChanged -= OnActStateChange;
        Sig.player.slot_PlayerPrompt -= OnGoodsPrompt;
    }

    /// <summary>
    /// On false the ring is destroyed, but the field is not cleared. A later true call recreates
    /// the ring because Unity compares a destroyed object equal to null.
    /// </summary>
    public void SetDailyState(bool state)
    {
        if (state)
        {
            if (m_dailyObjVfx == null)
            {
                m_dailyObjVfx = AddBtnVfx(GetObjByType(TMenuType.Daily), SkillEffectDepth);
            }
        }
        else
        {
            if (m_dailyObjVfx != null)
            {
                GameObject.Destroy(m_dailyObjVfx);
            }
        }
    }

    /// <summary>
    /// Unlike the daily, welfare and daily-active rings, this one is kept and toggled with
    /// SetActive, so at most one instance is ever created.
    /// </summary>
    public void SetAchieveState(bool state)
    {
        if (state)
        {
            if (m_achieveObjVfx == null)
            {
                m_achieveObjVfx = AddBtnVfx(GetObjByType(TMenuType.Achievement), SkillEffectDepth);
            }
            else
            {
                m_achieveObjVfx.SetActive(true);
            }
        }
        else
        {
            if (m_achieveObjVfx != null)
            {
                m_achieveObjVfx.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Same create-once, destroy-on-false pattern as SetDailyState, applied to the Welfare button.
    /// </summary>
    public void SetWelfareState(bool state)
    {
        if (state)
        {
            if (m_welfareObjVfx == null)
            {
                m_welfareObjVfx = AddBtnVfx(GetObjByType(TMenuType.Welfare), SkillEffectDepth);
            }
        }
        else
        {
            if (m_welfareObjVfx != null)
            {
                GameObject.Destroy(m_welfareObjVfx);
            }
        }
    }

    /// <summary>
    /// Same pattern for the DailyActive button.
    /// </summary>
    public void SetDailyActiveState(bool state)
    {
        if (state)
        {
            if (m_dailyActiveVfx == null)
            {
                m_dailyActiveVfx = AddBtnVfx(GetObjByType(TMenuType.DailyActive), SkillEffectDepth);
            }
        }
        else
        {
            if (m_dailyActiveVfx != null)
            {
                GameObject.Destroy(m_dailyActiveVfx);
            }
        }
    }

    /// <summary>
    /// The ring is sized to the button's widget plus 25 units on each axis, so a 60x60 widget gets
    /// 85x85. The size stays null when there is no parent or no widget.
    /// </summary>
    GameObject AddBtnVfx(GameObject parentObj, int effectDepth = 0)
    {
        Vector2? widgetSize = null;
        if (parentObj != null)
        {
            UIWidget widget = parentObj.transform.GetComponent<UIWidget>();
            if (widget != null)
            {
                widgetSize = new Vector2(widget.width + 25, widget.height + 25);
            }
        }

        return UIBtnEffectTool.Instance.AddSkillRingAsChild(parentObj, effectDepth, widgetSize);
    }

    #region sig
    /// <summary>
    /// Replaces the map name set at startup with the name of the map just entered.
    /// </summary>
    void SceneChanged(int mapid)
    {
        GameObject go_name = this.m_miniMap.transform.FindChild("BackPanel/Name").gameObject;
        if (go_name != null)
        {
            UILabel lb = go_name.GetComponent<UILabel>();
            if (lb != null)
            {
                lb.supportEncoding = true;
                lb.text = WorldMap.GetMapNameByID(mapid);
            }
        }
    }
    #endregion
    /// <summary>
    /// Static so it can serve as a plain click handler. Before asking for confirmation it stops the
    /// player's current action and moves the FSM to _Begin; this happens even if the player then
    /// cancels. Confirming clears the controller's blackboard, sends the leave message and closes
    /// the related panels that are open.
    /// </summary>
    public static void OnClickLeaveCopyMap(GameObject go)
    {
        PelnoTra.Scene scene = WorldState.activeScene;
        if (scene == null)
            return;

        PelnoTra.LocalPlayer player = scene.GetLocalPlayer();
        if (player == null)
            return;

        player.actionCmdController.StopAction();
        player.fsm.TryTransTo(UniScene.EntityState._Begin);

        Database.Mapsetting cfg = Database.Mapsetting.Get(scene.mapId);

        ButtonInformation sureInfo = new ButtonInformation();
        ButtonInformation cancelInfo = new ButtonInformation();

        sureInfo.buttonName = Locale.TextManager.Instance.GetText(347677);
        sureInfo.buttonDelegate = (GameObject obj) =>
        {
            // The blackboard exists only when the controller is a PlayerController; otherwise the
            // clearing step is skipped.
            var atController = player.actionCmdController as PelnoTra.PlayerController;
            PelnoTra.PlayerBT.Blackboard bb = atController != null ? atController.blackboard : null;
            if (bb != null)
            {
                bb.EraseAll();
            }

            Network.Messages.U2GS_LeaveCopyMap msg = new Network.Messages.U2GS_LeaveCopyMap();
            Network.Networker.Instance.SendMessage(msg);

            CrossSerPVEBattlePanel panel = UIManager.Instance.FindUISceneByType<CrossSerPVEBattlePanel>();
            if (panel != null)
            {
                panel.ShowMainPanel(true);
                CrossSerPVEBattlePanel.Close();
            }

            if (UIManager.Instance.FindUISceneByType<AuctionPanel>() != null)
            {
                AuctionPanel.Close();
            }

            if (UIManager.Instance.FindUISceneByType<CrossSerPVEResultPanel>() != null)
            {
                CrossSerPVEResultPanel.Close();
            }
            if (UIManager.Instance.FindUISceneByType<AuctionResultPanel>() != null)
            {
                AuctionResultPanel.Close();
            }
            if (UIManager.Instance.FindUISceneByType<ItemTips>() != null)
            {
                UIManager.Instance.CloseScene(UIManager.Instance.FindUISceneByType<ItemTips>());
            }
        };
        cancelInfo.buttonName = Locale.TextManager.Instance.GetText(471776);

        string buttonText = string.Empty;

        // The message depends on the map config: lvexing maps split on the HuangMo subtype, union
        // maps have their own text, and a missing config falls through to the default text.
        if (cfg != null && cfg.type == (int)Database.TMapType.lvexing)
        {
            if (cfg.subtype == (int)Database.TLvXingMapType.HuangMo)
            {
                buttonText = Locale.TextManager.GetText_S(166910);

                // 30 s is used unless the rift_cd setup row supplies a value.
                float cd = 30f;

                Database.GlobalSetup globalRift = Database.GlobalSetup.Get("rift_cd");
                if (globalRift != null)
                {
                    cd = globalRift.setpara.Get<float>(0);
                }

                // The localized text receives the cooldown as {0} and a newline character as {1}.
                buttonText = string.Format(buttonText, cd, '\n');
            }
            else
            {
                buttonText = Locale.TextManager.GetText_S(393329);
            }
                      
        }
        else if (cfg != null && cfg.type == (int)Database.TMapType.UnionMap)
        {
            buttonText = Locale.TextManager.GetText_S(284978);
        }
        else
        {
            buttonText = Locale.TextManager.GetText_S(61184);
        }
        
        SinglePanelMgr.Instance.MessagePanel(MsgType.SystemMsg, buttonText, sureInfo, cancelInfo);
    
    }

    /// <summary>
    /// Read-only access to the leave button, which stays null when LeaveCopyMap is absent.
    /// </summary>
    public GameObject buttonLeaveCopyMap
    {
        get { return m_btnLeaveCopyMap; }
    }

    /// <summary>
    /// Shows the boss rank widget only when boss-battle info exists with m_flag 0 and the map is a
    /// union map of subtype OPBossAttack. A map with Belongto above 0 is judged by that parent
    /// map's config, and only one level is followed.
    /// </summary>
    public void UpdateBossBattleState()
    {
        if (m_bossBattle == null)
        {
            return;
        }

        bool active = false;

        if (WorldState.activeScene != null && DailyManager.Instance.m_bossBattleInfo != null &&
            DailyManager.Instance.m_bossBattleInfo.m_flag == 0)
        {
            Database.Mapsetting cfg = Database.Mapsetting.Get(WorldState.activeScene.mapId);
            if (cfg != null && cfg.Belongto > 0)
            {
                cfg = Database.Mapsetting.Get(cfg.Belongto);
            }
            if (cfg != null && cfg.type == (int)Database.TMapType.UnionMap &&
                cfg.subtype == (int)Database.TMapSubType.OPBossAttack)
            {
                active = true;
            }
        }

        if (m_bossBattle != null)
        {
            m_bossBattle.SetActive(active);
        }
    }

    /// <summary>
    /// Direct override; the next ResetFunctionState with a non-null map sets it again from the map
    /// id.
    /// </summary>
    public void SetKingWarWorldRankState(bool state)
    {
        m_KingWarWorldRank.SetActive(state);
    }

    public UILabel GetTimeLabel()
    {
        // Looked up on every call rather than cached.
        return m_miniMap.transform.FindChild("BackPanel/Time").GetComponent<UILabel>();
    }

    /// <summary>
    /// Its arguments are ignored. The ring is named Light so that later calls find and reuse it
    /// instead of adding another. A ring is created only when an activity exists, and afterwards it
    /// is just shown or hidden.
    /// </summary>
    void OnActStateChange(int id, bool isOpen)
    {
        GameObject go = GetObjByType(TMenuType.RechargeActivity);
        if (go)
        {
            bool show = RechargeActivityPanel.HasActivty();
            Transform effect = go.transform.FindChild("Light");
            if (effect == null)
            {
                if (show)
                {
                    GameObject vfx = AddBtnVfx(go.gameObject, SkillEffectDepth);
                    if (vfx)
                    {
                        vfx.name = "Light";
                        effect = vfx.transform;
                    }
                }
            }

            if (effect != null)
            {
                effect.gameObject.SetActive(show);
            }
        }
    }

    /// <summary>
    /// Shows a badge by moving it to the saved position and starting its alpha tween. Hiding moves
    /// it back to zero and stops the tween, which is the state every clone starts in.
    /// </summary>
    void OnGoodsPrompt(TMenuType type, bool isPrompt)
    {
        GameObject obj = GetObjByType(type);
        if (obj != null)
        {
            Transform tm = NGUITools.FindChildComponent<Transform>(obj.transform, "NewMsg");

            if (tm != null)
            {
                tm.localPosition = isPrompt ? promptSrcPos : Vector3.zero;
                tm.GetComponent<TweenAlpha>().enabled = isPrompt;
            }
        }
    }
    /// <summary>
    /// Puts the message's m_lastCallNumber into the localized prompt. Only the confirm button does
    /// anything, sending the call request through GuildCallConfirm.
    /// </summary>
    public void ReceiveCallData(Network.Messages.guild_monster_info msg)
    {
        ButtonInformation okInfo = new ButtonInformation();
        okInfo.buttonName = Singleton<Locale.TextManager>.Instance.GetTextConfirm();
        okInfo.buttonFunc = GuildCallConfirm;

        ButtonInformation cancelInfo = new ButtonInformation();
        cancelInfo.buttonName = Singleton<Locale.TextManager>.Instance.GetTextCancel();
        cancelInfo.buttonFunc = null;
       

        string formatStr = string.Format(Locale.TextManager.GetText_S(510583), msg.m_lastCallNumber);

        SinglePanelMgr.Instance.MessagePanel(MsgType.SystemMsg, formatStr, okInfo, cancelInfo);
    }

    void GuildCallConfirm()
    {
        Network.Messages.U2GS_callGuildMonster msg = new Network.Messages.U2GS_callGuildMonster();
        Network.Networker.Instance.SendMessage(msg);
    }
    /// <summary>
    /// Counts the help cooldown down only while the help button is active and the value is not yet
    /// negative. A positive value is shown with one decimal, so 3.25 shows as "3.3". At zero or
    /// below, a localized text is shown. The value keeps falling until it turns negative, then
    /// counting stops, which lets the next click send again.
    /// </summary>
    void Update()
    {
        if (m_helpTxt != null && m_helpBtn.activeSelf && m_helpCd >= 0)
        {
            m_helpCd -= Time.deltaTime;

            if (m_helpCd > 0)
            {
                m_helpTxt.text = m_helpCd.ToString("#.0");
            }
            else
            {
                m_helpTxt.text = Locale.TextManager.GetText_S(331737);
            }
        }
    }

    /// <summary>
    /// Pairs a config row with its cloned button. needDown marks the buttons that are parked while
    /// MenuTwo is collapsed.
    /// </summary>
    private class MenuBtnInfo
    {
        public Database.MainMenu menu;
        public GameObject obj;
        public bool needDown;
        public MenuBtnInfo(Database.MainMenu menu, GameObject obj, bool needDown)
        {
            this.menu = menu;
            this.obj = obj;
            this.needDown = needDown;
        }
    }
}
