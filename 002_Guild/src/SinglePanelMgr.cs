using Common;

/// <summary>
/// The game's message box, and the panels that one of a kind is open of, found or opened by
/// name.
/// </summary>
public class SinglePanelMgr : Singleton<SinglePanelMgr>
{
    /// <summary>
    /// Shows a message: a prompt goes by itself, any other type waits in a box with an OK button
    /// (ok, or a plain OK when none is given) and, when given, a Cancel button.
    /// </summary>
    public void MessagePanel(MsgType type, string text, ButtonInformation ok = null, ButtonInformation cancel = null, int countDown = 0, MsgPriority priority = MsgPriority.Low, bool force = false)
    {
        MessageBox.Show(type, text, ok, cancel);
    }

    static T Find<T>() where T : UIScene
    {
        return UIManager.Instance.FindUISceneByType<T>();
    }

    /// <summary>The open panel of type T, or a newly opened one from its prefab.</summary>
    static T FindOrOpen<T>(string prefabPath) where T : UIScene
    {
        T panel = Find<T>();
        if (panel == null)
        {
            panel = UIManager.Instance.OpenScene<T>(prefabPath);
        }

        panel.gameObject.SetActive(true);
        return panel;
    }

    /// <summary>Destroys the open panel of type T, if there is one.</summary>
    public static void ClosePanel<T>() where T : UIScene
    {
        T panel = Find<T>();
        if (panel != null)
        {
            UIManager.Instance.CloseScene(panel, true);
        }
    }

    public GuildPVPShowPanel TryGetGuildPVPShowPanel()
    {
        return Find<GuildPVPShowPanel>();
    }

    public GuildPVPShowPanel GetGuildPVPShowPanel()
    {
        return FindOrOpen<GuildPVPShowPanel>("UI/Panel/GuildPVP/GuildPVPShowPanel");
    }

    public GuildPVPResultPanel GetGuildPVPResultPanel()
    {
        return FindOrOpen<GuildPVPResultPanel>("UI/Panel/GuildPVP/GuildPVPResultPanel");
    }

    public GuildPVPPanel GetGuildPVPPanel()
    {
        return FindOrOpen<GuildPVPPanel>("UI/Panel/GuildPVP/GuildPVPPanel");
    }

    public ManualSelectionPanel manualSelectionPanel
    {
        get { return FindOrOpen<ManualSelectionPanel>("UI/Panel/ManualSelectionPanel/ManualSelectionPanel"); }
    }

    /// <summary>Lets the player pick one piece of the equipment (by its name) and hands it to onSelect.</summary>
    public void EquipSelectpanel(EquipInfoDel onSelect, SelectType type, System.Collections.Generic.List<Goods.EquipInfo> equips)
    {
        System.Collections.Generic.List<ManualSelectionPanel.Btn> buttons = null;
        ManualSelectionPanel.CreateNewPanel(equips.Count, ref buttons);
        for (int i = 0; buttons != null && i < equips.Count; i++)
        {
            Goods.EquipInfo equip = equips[i];
            Database.Equipment row = Database.Equipment.Get((int)equip.m_id);
            buttons[i].SetButton(row == null ? equip.m_id.ToString() : row.name, go => onSelect(equip));
        }
    }

    public WorldMap worldMapPanel
    {
        get { return FindOrOpen<WorldMap>("UI/Panel/WorldMap/WorldMap"); }
    }

    /// <summary>The welfare hub, opened when it is not.</summary>
    public Welfare.WelfarePanel WelfarePanel
    {
        get { return FindOrOpen<Welfare.WelfarePanel>("UI/Panel/Welfare/WelfarePanel"); }
    }

    /// <summary>The equipment improving panel (it has one page, ImproveManagement.PanelType.Equip).</summary>
    public UIScene ImprovePanel(int panelType)
    {
        return global::ImprovePanel.Open();
    }

    public TransformPanel getTransformPanel()
    {
        return FindOrOpen<TransformPanel>("UI/Panel/Transform/TransformPanel");
    }

    /// <summary>The marquee: the text goes by at the top of the screen, times times (here once, as a prompt).</summary>
    public void MarqueeShow(string text, int times)
    {
        MessagePanel(MsgType.SystemPrompt, text);
    }

    /// <summary>The main screen, opened when it is not.</summary>
    public MainPanel mainPanel
    {
        get { return FindOrOpen<MainPanel>("UI/Panel/MainPanel/MainPanel"); }
    }

    public CharacterPanel Character
    {
        get { return FindOrOpen<CharacterPanel>("UI/Panel/Character/CharacterPanel"); }
    }

    public CountDownPanel countDownPanel
    {
        get { return FindOrOpen<CountDownPanel>("UI/Panel/CountDownPanel/CountDownPanel"); }
    }

    public CountDownPanel TryGetCountDownPanel()
    {
        return Find<CountDownPanel>();
    }

    public DailyPanel DailyPanel
    {
        get { return FindOrOpen<DailyPanel>("UI/Panel/DailyPanel/DailyPanel"); }
    }

    public DailyPanel TryDailyPanel()
    {
        return Find<DailyPanel>();
    }

    public BattlePanel battlePanel
    {
        get { return FindOrOpen<BattlePanel>("UI/Panel/BattlePanel/BattlePanel"); }
    }

    public BattleRankPanel battleRankPanel
    {
        get { return FindOrOpen<BattleRankPanel>("UI/Panel/BattleRankPanel/BattleRankPanel"); }
    }

    public KingAttributePanel KingAttributePanel
    {
        get { return FindOrOpen<KingAttributePanel>("UI/Panel/KingAttributePanel/KingAttributePanel"); }
    }

    public KingAttributePanel TryGetKingAttributePanel
    {
        get { return Find<KingAttributePanel>(); }
    }

    public ForServantsPanel GetForServantsPanel
    {
        get { return FindOrOpen<ForServantsPanel>("UI/Panel/ForServantsPanel/ForServantsPanel"); }
    }

    public PlunderPanel GetPlunderPanel
    {
        get { return FindOrOpen<PlunderPanel>("UI/Panel/PlunderPanel/PlunderPanel"); }
    }

    public PersonalityPanel TryGetPersonalityPanel()
    {
        return Find<PersonalityPanel>();
    }

    public DarkLandSideTipPanel GetDarkLandSideTipPanel()
    {
        return FindOrOpen<DarkLandSideTipPanel>("UI/Panel/DarkLandSideTipPanel/DarkLandSideTipPanel");
    }

    public CameraSetting CameraSettingPanel
    {
        get { return FindOrOpen<CameraSetting>("UI/Panel/CameraSetting/CameraSetting"); }
    }

    public WingPanel TryGetWingPanel()
    {
        return Find<WingPanel>();
    }
}
