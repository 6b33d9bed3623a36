/*
 * Drives the left-hand buttons of the main HUD: team, mount, backpack, settings, activity and egg
 * tips, red envelopes and the wedding invitation. Awake finds the children by path, hooks click
 * handlers, and subscribes to player, property, mission and team signals on Game.Sig; Destroy
 * removes those subscriptions. Update runs several timed effects. It blinks the backpack's
 * new-item marker, hides the egg tip after m_waitTime seconds, loops the red-envelope button
 * between its home spot and m_TargetPos, and hides the invitation once no engagement exists.
 * Mount-button visibility is recomputed from MainMenuPanel.IsMenuActive whenever level or task
 * signals fire.
 */
using UnityEngine;

public class MainLeft : MonoBehaviour
{
    private readonly Vector3 teamOne = new Vector3(60f, -210f, 0f);
    private readonly Vector3 teamTwo = new Vector3(60f, -210f, 0f);

    private readonly Vector3 backpackOne = new Vector3(60f, -290f, 0f);
    private readonly Vector3 backpackTwo = new Vector3(480f, 70f, 0f);

    private readonly Vector3 mountOne = new Vector3(60f, -375f, 0f);
    private readonly Vector3 mountTwo = new Vector3(560f, 65f, 0f);

    private readonly Vector3 systemOne = new Vector3(165f, -210f, 0f);
    private readonly Vector3 systemTwo = new Vector3(165f, -210f, 0f);
    private readonly Vector3 bossBatRankOne = new Vector3(150f, -250f, 0f);
    private readonly Vector3 bossBatRankTwo = new Vector3(645f, 65f, 0f);
    // 0.5s闪动一次
    private const float twinkTime = 0.5f;
    private bool m_isOne;

    private Transform offset = null;
    private GameObject m_mount = null;
    private GameObject m_team = null;
    private GameObject m_activityTips = null;
    private GameObject m_btnRedTips = null;
    private GameObject btnEggsTips = null;
    private GameObject m_systemSet = null;
    private Transform m_bossBatRank = null;
    private Transform m_kingWarWorldRank = null;
    private GameObject m_btnOpenKorGooglePlay = null;
    private UISprite m_prompt = null;
    private UISprite m_promptBg = null;
    /// <summary>
    /// Blink state for the backpack marker: OnGoodsPrompt sets isPrompt, and Update flips twink
    /// each interval, stamping time.
    /// </summary>
    private bool isPrompt = false;
    private bool twink = false;
    private float time = 0.0f;
    private GameObject m_backpackBtn = null;
    private GameObject m_btnInvitation = null;
    private UISprite b_backpackSpr;

    /// <summary>
    /// Set by SetEggsTipsBtn; Update hides the egg tip once m_waitTime seconds have passed since
    /// this stamp.
    /// </summary>
    private float m_initTime;
    private float m_waitTime = 10f;
    /// <summary>
    /// Remembered from SetActivityTipsBtn and passed to MainMenuFunc when the activity tip is
    /// clicked.
    /// </summary>
    private int m_DaliyIndex;
    /// <summary>
    /// These two flags form a handshake with the tween-finish callbacks that loops the red-envelope
    /// button back and forth.
    /// </summary>
    private bool m_isMoveOver;
    private bool m_isMoveToTarget;
    private Vector3 m_TargetPos = new Vector3(1056.69f, -435f, 0);
    /// <summary>
    /// Home position of the red-envelope button, captured in Awake before any tween moves it.
    /// </summary>
    private Vector3 m_SpritePos;
    /// <summary>
    /// Resting position of the invitation button, used as the end point of its slide-in.
    /// </summary>
    private Vector3 m_BtnInvitationPos;

    public void SetMainStyle(bool isOne)
    {
        // The settings button is visible only when LocalVersion reports a developer build.
        NGUITools.SetActive(m_systemSet, Singleton<LocalVersion>.Instance.developer);

        if (m_btnOpenKorGooglePlay != null)
        {
            m_btnOpenKorGooglePlay.SetActive(false);
        }
    }

    /// <summary>
    /// 活动入口提示
    /// </summary>
    public void SetActivityTipsBtn(int index, bool isShow)
    {
        // The index is kept even when the tip is hidden, so a later click uses the latest value.
        m_DaliyIndex = index;
        m_activityTips.SetActive(isShow);
    }

    /// <summary>
    /// 彩蛋活动入口提示
    /// </summary>
    public void SetEggsTipsBtn(bool isShow)
    {
        // Restamping restarts the countdown in Update, even if the tip is already showing.
        m_initTime = Time.time;
        btnEggsTips.SetActive(isShow);
    }

    /// <summary>
    /// 设置领取红包
    /// </summary>
    public void SetRedTips(bool show, int num = 0)
    {
        m_btnRedTips.SetActive(show);
        // Writes the count with a "×" prefix, so num 3 shows "×3" and the default shows "×0".
        m_btnRedTips.transform.FindChild("num").GetComponent<UILabel>().text = "×" + num.ToString();
    }

    public void SetBtnInvitation(bool show)
    {
        // The early return prevents the slide-in tween from restarting when the state is
        // unchanged.
        if (m_btnInvitation.activeSelf == show) return;

        m_btnInvitation.SetActive(show);
        if (show)
        {
            // The button starts 200 units to the right of its resting spot and slides back over
            // 0.5 seconds.
            m_btnInvitation.transform.localPosition = m_BtnInvitationPos + Vector3.right * 200;
            TweenPosition.Begin(m_btnInvitation, 0.5f, m_BtnInvitationPos);
        }
    }

    void Awake()
    {
        offset = transform;
        m_mount = offset.FindChild("Mount").gameObject;
        m_activityTips = offset.FindChild("btnActivityTips").gameObject;
        m_activityTips.SetActive(false);
        m_btnRedTips = offset.FindChild("btnRedTips").gameObject;
        m_btnRedTips.SetActive(false);
        m_SpritePos = m_btnRedTips.transform.localPosition;
        btnEggsTips = offset.FindChild("btnEggsTips").gameObject;
        // The egg tip starts visible while m_initTime is still 0, so Update hides it once game
        // time passes 10 seconds, unless SetEggsTipsBtn restamps it first.
        btnEggsTips.SetActive(true);
        Common.UnityUtils.SetRenderOrder(m_activityTips.transform, -2, true);

        m_systemSet = offset.FindChild("SystemSet").gameObject;
        m_bossBatRank = offset.FindChild("BossBattleRank");
        m_kingWarWorldRank = offset.FindChild("KingWarWorldRank");

        m_team = offset.FindChild("TeamInfo").gameObject;

        var goTeamFollow = offset.FindChild("TeamFollow").gameObject;
        if (goTeamFollow != null)
        {
            UIEventListener.Get(goTeamFollow).onClick = OnTeamFollowClick;
        }

        m_backpackBtn = offset.FindChild("BeibaoButton").gameObject;
        m_btnInvitation = offset.FindChild("BtnInvitation").gameObject;
        m_btnInvitation.SetActive(false);
        m_BtnInvitationPos = m_btnInvitation.transform.localPosition;
        b_backpackSpr = offset.FindChild("BeibaoButton/Sprite").GetComponent<UISprite>();
        m_prompt = offset.FindChild("BeibaoButton/NewMsg").GetComponent<UISprite>();
        m_promptBg = offset.FindChild("BeibaoButton/NewMsg/Bg").GetComponent<UISprite>();
        // The new-item marker starts invisible until OnGoodsPrompt turns it on.
        m_prompt.alpha = 0f;

        // These handlers are assigned with "=", replacing any existing onClick, while the handlers
        // below are added with "+=".
        UIEventListener.Get(m_backpackBtn).onClick = (_go) =>
        {
            Singleton<SinglePanelMgr>.Instance.Character.SetPanelTrue(CharacterPanel.PanelType.RolePackage);
        };

        UIEventListener.Get(m_btnInvitation).onClick = (_go) =>
        {
            Marriage.WeddingBookingPanel.Open();
        };


        // The backpack icon starts from the current full or not-full state.
        SetBackPack(Singleton<Goods.BackpackInfoManager>.Instance.BackPackIsfull());

        if (m_mount != null)
        {
            UIEventListener.Get(m_mount).onClick += OnMountClick;
        }

        if (m_team != null)
        {
            UIEventListener.Get(m_team).onClick += OnTeamClick;
        }

        if (m_activityTips != null)
        {
            UIEventListener.Get(m_activityTips).onClick += OnActivityClick;
        }
        if (m_btnRedTips != null)
        {
            UIEventListener.Get(m_btnRedTips).onClick += btnRedTipsHandler;
        }
        if (btnEggsTips != null)
        {
            UIEventListener.Get(btnEggsTips).onClick += OnEggsClick;
        }
        if (m_btnOpenKorGooglePlay != null)
        {
            UIEventListener.Get(m_btnOpenKorGooglePlay).onClick += btnOpenKorGooglePlayHandler;
        }


        m_systemSet = gameObject.transform.FindChild("SystemSet").gameObject;
        if (m_systemSet != null)
        {
            UIEventListener.Get(m_systemSet).onClick += delegate(GameObject go)
                {
                    CameraSetting panel = Singleton<SinglePanelMgr>.Instance.CameraSettingPanel;
                };
        }



        // Each subscription here is removed in Destroy.
        Game.Sig.player.slot_PlayerPrompt += OnGoodsPrompt;
        Game.Sig.property.slot_AttributeChange_int += OnLpPropertyChanged;
        Game.Sig.mission.slot_AddNewCompleteTask += OnTaskChanged;
        Game.Sig.mission.slot_AddNewAcceptTask += OnTaskChanged;
        Game.Sig.mission.slot_SyncTaskWithServer += OnTaskChanged;

        Game.Sig.Team.slot_TeamMemberChanged += OnTeamMemberChanged;
        Game.Sig.Team.slot_PrepareEnterCopy += OnPrepareToEnterCopy;
        Game.Sig.Team.slot_SampleTeamApplySuccess += StartPrepareTeam;

        InitMountBtn();

        // Initial refresh from the current team info, with no specific member reported as changed.
        OnTeamMemberChanged(Singleton<TeamManager>.Instance.m_teamInfo, 0);

        SetupFollowState();

    }

    void Start()
    {
        InitPanelFont();
    }

    public GameObject teamBtn
    {
        get { return m_team; }
    }


    public GameObject systemSet
    {
        get { return m_systemSet; }
    }

    /// <summary>
    /// A public method, not Unity's OnDestroy, so the owner must call it to detach these handlers
    /// from Game.Sig.
    /// </summary>
    public void Destroy()
    {
        Game.Sig.player.slot_PlayerPrompt -= OnGoodsPrompt;
        Game.Sig.property.slot_AttributeChange_int -= OnLpPropertyChanged;
        Game.Sig.mission.slot_AddNewCompleteTask -= OnTaskChanged;
        Game.Sig.mission.slot_AddNewAcceptTask -= OnTaskChanged;
        Game.Sig.mission.slot_SyncTaskWithServer -= OnTaskChanged;

        Game.Sig.Team.slot_TeamMemberChanged -= OnTeamMemberChanged;
        Game.Sig.Team.slot_PrepareEnterCopy -= OnPrepareToEnterCopy;
        Game.Sig.Team.slot_SampleTeamApplySuccess -= StartPrepareTeam;
    }

    void StartPrepareTeam()
    {
        // Writes the "team forming" text into the team button's name label, if both exist.
        UILabel label = m_team != null ? m_team.transform.FindChild("Name").GetComponent<UILabel>() : null;
        if (label)
        {
            label.text = Locale.TextManager.GetText_S(Locale.TextDef.tips_team_coming_forming);
        }
    }

    void OnPrepareToEnterCopy(int time)
    {
        UILabel label = m_team != null ? m_team.transform.FindChild("Name").GetComponent<UILabel>() : null;
        if (label)
        {
            label.text = Locale.TextManager.GetText_S(Locale.TextDef.copy_prepare);
        }
    }

    void SetupFollowState()
    {
        // The follow button is hidden here; its label still changes between the follow and
        // unfollow texts according to TeamManager's flag.
        var goTeamFollow = offset.FindChild("TeamFollow").gameObject;
        if (goTeamFollow != null)
        {
            goTeamFollow.SetActive(false);

            var isAutoEnterLeadersCopy = Singleton<TeamManager>.Instance.IsAutoEnterLeadersCopy();

            UILabel lblTeamFollow = goTeamFollow.transform.FindChild("Text").GetComponent<UILabel>();
            lblTeamFollow.text = Locale.TextManager.GetText_S(isAutoEnterLeadersCopy ? Locale.TextDef.follow_leader_copy : Locale.TextDef.unfollow_leader_copy);
        }
    }

    public void SetBackPack(bool isfFull)
    {
        // Chooses the "full" backpack sprite or the normal one.
        if (isfFull)
        {
            UIResourPath.SetAllSprite(ResourceType.MainMenu, b_backpackSpr, "MenuIcon_full_2");
        }
        else
        {
            UIResourPath.SetAllSprite(ResourceType.MainMenu, b_backpackSpr, "MenuIcon_2");
        }
    }

    public void OnTeamMemberChanged(TeamManager.TeamInfo data, ulong whoChanged)
    {
        // update number of members
        if (m_team != null)
        {
            var scene = WorldState.activeScene;
            var localPlayer = scene != null ? scene.GetLocalPlayer() : null;
            // With no local player, selfId is 0, so the leader icon shows only if the leader ID is
            // also 0.
            ulong selfId = (ulong)(localPlayer != null ? localPlayer.props.GetBaseProp<ulong>(RolebaseAttribute.RoleID) : 0);

            var numBtn = m_team.transform.FindChild("Num");
            UILabel numLabel = numBtn == null ? null : numBtn.GetComponent<UILabel>();
            if (numLabel)
            {
                // Shows the member count over a fixed 3: two members display "2/3", and a null
                // team shows nothing.
                numLabel.text = data == null ? string.Empty : data.m_members.Count + "/" + 3;
            }

            // display "L" on the team icon if player is a team leader
            var leaderIcon = m_team.transform.FindChild("Leader");
            if (leaderIcon != null)
            {
                leaderIcon.gameObject.SetActive(data != null && selfId == data.m_leaderID);
            }

            // reset team name when no member in team
            if (data == null)
            {
                UILabel teamName = m_team.transform.FindChild("Name").GetComponent<UILabel>();
                if (teamName)
                {
                    teamName.text = (Locale.TextManager.GetText_S(Locale.TextDef.copy_prepare));
                }
            }
        }

        // Runs whether or not m_team exists, so the follow text stays in step with team changes.
        SetupFollowState();
    }

    private void OnGoodsPrompt(TMenuType type, bool isPrompt)
    {
        // Only Bag prompts matter here; the background is set at once, while the marker itself
        // then blinks in Update.
        if (type == TMenuType.Bag)
        {
            this.isPrompt = isPrompt;
            m_prompt.alpha = isPrompt ? 1 : 0;
            m_promptBg.alpha = isPrompt ? 1 : 0;
        }
    }

    void Update()
    {
        // The marker's alpha flips every 0.5 seconds, so one full on-and-off cycle takes 1 second.
        // Only m_prompt blinks; m_promptBg keeps the alpha set in OnGoodsPrompt.
        if (isPrompt && Time.time - time > twinkTime)
        {
            m_prompt.alpha = twink ? 1 : 0;
            twink = !twink;
            time = Time.time;
        }

        if (btnEggsTips.activeSelf)
        {
            if (Time.time - m_initTime >= m_waitTime)
            {
                btnEggsTips.SetActive(false);
            }
        }
        // While the button is visible, each leg of its loop takes 0.5 seconds. A cleared
        // m_isMoveToTarget starts the outward tween; its finish sets m_isMoveOver, which starts
        // the return; the return's finish clears m_isMoveToTarget, and the next frame goes out
        // again.
        if (m_btnRedTips.activeSelf)
        {
            if (!m_isMoveToTarget)
            {
                m_isMoveToTarget = true;
                MoveToTarget(m_TargetPos);
            }
            if (m_isMoveOver)
            {
                m_isMoveOver = false;
                MoveToBack(m_SpritePos);
            }
        }
        if (m_btnInvitation.activeSelf)
        {
            // The invitation is hidden as soon as the marriage manager no longer has an engagement
            // for this player.
            if (Singleton<Marriage.MarriageManager>.Instance.GetMyEngagementCell() == null)
            {
                m_btnInvitation.SetActive(false);
            }
        }
    }

    void MoveToTarget(Vector3 pos)
    {
        TweenPosition tween = TweenPosition.Begin(m_btnRedTips.gameObject, 0.5f, pos);
        // Clearing first ensures only this leg's callback fires when the reused TweenPosition
        // finishes.
        tween.onFinished.Clear();
        tween.onFinished.Add(new EventDelegate(OnMoveToTargetFinish));
    }

    void MoveToBack(Vector3 pos)
    {
        TweenPosition tween = TweenPosition.Begin(m_btnRedTips.gameObject, 0.5f, pos);
        tween.onFinished.Clear();
        tween.onFinished.Add(new EventDelegate(OnMoveToBackFinish));
    }

    void OnMoveToTargetFinish()
    {
        m_isMoveOver = true;
    }

    void OnMoveToBackFinish()
    {
        m_isMoveToTarget = false;
    }

    void OnLpPropertyChanged(PelnoTra.Character character, RolebaseAttribute type, int value, bool relativeValue)
    {
        // Reacts only to level changes of the local character.
        if (character != null && character.IsLocal())
        {
            if (type == RolebaseAttribute.Level)
            {
                m_mount.SetActive(MainMenuPanel.IsMenuActive(TMenuType.Mount));
            }
        }
    }

    void OnTaskChanged(int id)
    {
        m_mount.SetActive(MainMenuPanel.IsMenuActive(TMenuType.Mount));
    }

    /// <summary>
    /// Overload for the mission signals that pass no task ID.
    /// </summary>
    void OnTaskChanged()
    {
        m_mount.SetActive(MainMenuPanel.IsMenuActive(TMenuType.Mount));
    }

    //显示成就
    void btnOpenKorGooglePlayHandler(GameObject go)
    {
        PlatformInterface.ShowAchievements();
    }

    //处理上坐骑按钮
    void InitMountBtn()
    {
        // The mount button changes only when a scene and a local player exist; otherwise it keeps
        // its prefab state.
        if (m_mount != null)
        {
            var scene = WorldState.activeScene;
            if (scene != null)
            {
                var localPlayer = scene.GetLocalPlayer();
                if (localPlayer != null)
                {
                    m_mount.SetActive(MainMenuPanel.IsMenuActive(TMenuType.Mount));
                }
            }
        }
    }

    void OnActivityClick(GameObject go)
    {
        bool isShow = true;
        var scene = WorldState.activeScene;
        if (scene != null)
        {
            Database.Mapsetting setting = Database.Mapsetting.Get(scene.mapId);
            // On guild-grab maps the daily panel is blocked and a wait message is shown instead.
            if (setting != null && Database.MapUtil.MapIsGuildGrab(setting))
            {
                isShow = false;
            }
        }
        if (isShow)
        {
            var panel = Singleton<SinglePanelMgr>.Instance.DailyPanel;
            MainMenuPanel.MainMenuFunc(TMenuType.Daily, m_DaliyIndex);
        }
        else
        {
            Singleton<SinglePanelMgr>.Instance.MessagePanel(
                MsgType.SystemPrompt,
                Locale.TextManager.GetText_S(Locale.TextDef.guild_grab_wait),
                null,
                null,
                0,
                MsgPriority.Low,
                true);
        }
    }
    void btnRedTipsHandler(GameObject go)
    {
        // Does nothing when the envelope list is null or empty; otherwise it uses the last
        // envelope in the list.
        if (Singleton<RedEnvelope.RedEnvelopeManager>.Instance.m_RedEnvelopeList != null &&
            Singleton<RedEnvelope.RedEnvelopeManager>.Instance.m_RedEnvelopeList.Count > 0)
        {
            int index = Singleton<RedEnvelope.RedEnvelopeManager>.Instance.m_RedEnvelopeList.Count - 1;
            ulong uid = Singleton<RedEnvelope.RedEnvelopeManager>.Instance.m_RedEnvelopeList[index].m_redUID;
            Network.Messages.U2GS_ConfigRedEnvelopeInfo message = new Network.Messages.U2GS_ConfigRedEnvelopeInfo();
            message.m_redUID = uid;
            message.m_canRob = true;
            Network.Networker.Instance.SendMessage(message);
        }
    }

    void OnEggsClick(GameObject go)
    {
        // Hides the clicked egg button before sending the message, so it cannot be clicked twice.
        go.SetActive(false);
        Network.Messages.GS2U_TriggerEvent message = new Network.Messages.GS2U_TriggerEvent();
        Network.Networker.Instance.SendMessage(message);
    }

    // 骑乘坐骑
    void OnMountClick(GameObject go)
    {
        // If mounted, the player dismounts. Otherwise the checks run in order: combat, death, and
        // the state or awaken check each show a message; then a running mount-up process is
        // closed; then a missing or sleeping pet is reported; only after all of these is mount-up
        // requested.
        var scene = WorldState.activeScene;
        if (scene == null)
        {
            return;
        }

        PelnoTra.LocalPlayer player = scene.GetLocalPlayer();
        if (player.mounted)
        {
            player.RequestMountDown();
        }
        else
        {
            if (player.props.IsInCombatState())
            {
                Singleton<SinglePanelMgr>.Instance.MessagePanel(MsgType.SystemPrompt, Locale.TextManager.GetText_S(Locale.TextDef.tip_fight_can_not_mount_up), null, null, 0, MsgPriority.Low, true);
            }
            else if (player.IsDead())
            {
                Singleton<SinglePanelMgr>.Instance.MessagePanel(MsgType.SystemPrompt, Locale.TextManager.GetText_S(Locale.TextDef.party_killed), null, null, 0, MsgPriority.Low, true);
            }
            else if (player.pfsm.IsExistState(9u) || player.awakenId > 0)
            {
                Singleton<SinglePanelMgr>.Instance.MessagePanel(MsgType.SystemPrompt, Locale.TextManager.GetText_S(Locale.TextDef.tip_copy_mounts), null, null, 0, MsgPriority.Low, true);
            }
            else
            {
                bool bAlreadyClosed;
                // A result of false counts as "not ended", so the running process is closed
                // instead of mounting.
                if (MountUpProcess.IsEnd(out bAlreadyClosed) != true)
                {
                    MountUpProcess.Close(true);
                }
                else if (player.FindSystemPet() == null)
                {
                    Singleton<SinglePanelMgr>.Instance.MessagePanel(MsgType.SystemPrompt, Locale.TextManager.GetText_S(Locale.TextDef.tip_have_not_mount), null, null, 0, MsgPriority.Low, true);
                }
                else if (player.FindSystemPet().isSleep)
                {
                    Singleton<SinglePanelMgr>.Instance.MessagePanel(MsgType.SystemPrompt, Locale.TextManager.GetText_S(Locale.TextDef.tip_mount_is_exhausted), null, null, 0, MsgPriority.Low, true);
                }
                else
                {
                    player.RequsetMountUpEquiped();
                }
            }
        }
    }

    void OnTeamClick(GameObject go)
    {
        TeamPanel.Open();
    }

    void InitPanelFont()
    {
        UILabel label = Common.CommonHelper.UIHelps.GetComponentInChild<UILabel>(transform, "SystemSet/Label");
        if (label != null)
        {
            label.text = Locale.TextManager.GetText_S(Locale.TextDef.setting_title);
        }
    }

    void OnTeamFollowClick(GameObject go)
    {
        // Flips TeamManager's auto-enter flag and refreshes the follow label to match.
        var isAutoEnterLeadersCopy = Singleton<TeamManager>.Instance.IsAutoEnterLeadersCopy();
        Singleton<TeamManager>.Instance.SetAutoEnterLeadersCopy(!isAutoEnterLeadersCopy);
        SetupFollowState();
    }
}
