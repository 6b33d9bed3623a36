using System;
using System.IO;
using System.Text.Json;
using Common;
using Database;
using Fashion;
using Goods;
using HUD;
using Guild;
using MountAndPet;
using Rune;
using Network;
using Network.Messages;
using PelnoTra;
using PetExplore;
using UnityEngine;
using Welfare;

/// <summary>
/// The game's own start, a script on the root object: reads the settings, creates the singletons,
/// connects to the server, and runs the network once a frame.
/// </summary>
public class GameMain : MonoBehaviour
{
    /// <summary>The settings: the server's host and port, the language, and the folder reports go to.</summary>
    public static string settingsFile = Path.Combine(AppContext.BaseDirectory, "Resources", "settings.json");

    readonly GuildPVPLogic m_guildPVPLogic = new GuildPVPLogic();
    NetMessageReg m_uiMsgReg;

    class Settings
    {
        public string host;
        public int port;
        public string language;
        public string reportPath;
    }

    void Awake()
    {
        gameObject.AddComponent<Root>();
        var settings = JsonSerializer.Deserialize<Settings>(File.ReadAllText(settingsFile), new JsonSerializerOptions { IncludeFields = true });
        Localize.language = (LanguageType)Enum.Parse(typeof(LanguageType), settings.language);
        if (!string.IsNullOrEmpty(settings.reportPath))
            CrashReporter.reportPath = settings.reportPath;
        UIManager.Instance.Initialize();
        GameObjectPool.Instance.Initialize();
        GameTime.Initialize();
        LPersistentData.Initialize();
        WorldState.Initialize();
        BackpackInfoManager.Instance.Initialize();
        MAndPManager.Instance.Initialize();
        RuneManager.Instance.Initialize();
        ResourceMakeManager.Instance.Initialize();
        PetExploreTreasureManager.Instance.Initialize();
        GameSettingData.Instance.Initialize();
        SimpleNetDelay.Instance.Initialize();
        WelfareManager.Instance.Initialize();
        HUDManager.Instance.Initialize();
        HUDTextMonoBehaviour.Instance.Initialize();
        FashionManager.Instance.Initialize();
        EquipRefiningManager.Instance.Initialize();
        CrossSerPVEManager.Instance.Initialize();
        GuildManager.Instance.Initialize();
        GuildBattleManager.Instance.Initialize();
        m_guildPVPLogic.Initialize();
        m_uiMsgReg = new NetMessageReg(
            NetMessageReg.Bind<GS2U_WaitReviveTime>(m_guildPVPLogic.OnRecei_WaitReviveTime),
            NetMessageReg.Bind<GS2U_GuildBattlePoint>(m_guildPVPLogic.OnRecei_GuildBattlePoint),
            NetMessageReg.Bind<GS2U_GuildBattleRank>(m_guildPVPLogic.OnRecei_GuildBattleRank),
            NetMessageReg.Bind<GS2U_GuildBattleList>(m_guildPVPLogic.OnRecei_GuildBattleList));
        Networker.Instance.Connect(settings.host, settings.port);
    }

    void Update()
    {
        Networker.Instance.Update();
    }

    void OnDestroy()
    {
        Networker.Instance.Disconnect();
        m_uiMsgReg.Dispose();
        m_guildPVPLogic.Uninitialize();
        GuildBattleManager.Instance.Uninitialize();
        GuildManager.Instance.Uninitialize();
        CrossSerPVEManager.Instance.Uninitialize();
        EquipRefiningManager.Instance.Uninitialize();
        FashionManager.Instance.Uninitialize();
        HUDTextMonoBehaviour.Instance.Uninitialize();
        HUDManager.Instance.Uninitialize();
        WelfareManager.Instance.Uninitialize();
        SimpleNetDelay.Instance.Uninitialize();
        GameSettingData.Instance.Uninitialize();
        PetExploreTreasureManager.Instance.Uninitialize();
        ResourceMakeManager.Instance.Uninitialize();
        RuneManager.Instance.Uninitialize();
        MAndPManager.Instance.Uninitialize();
        BackpackInfoManager.Instance.Uninitialize();
        WorldState.Uninitialize();
        LPersistentData.Uninitialize();
        GameTime.Uninitialize();
        GameObjectPool.Instance.Uninitialize();
        UIManager.Instance.Uninitialize();
    }
}
