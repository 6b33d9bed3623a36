using System;
using System.IO;
using System.Text.Json;
using Common;
using Database;
using Network;
using Network.Messages;
using PelnoTra;
using UnityEngine;

/// <summary>
/// The game's own start, a script on the root object: reads the settings, creates the singletons,
/// connects to the server and runs the game's lifecycle (PanelLogicManager): the login data and
/// the UI's handlers at the start, the managers once the game is entered (the server has sent the
/// role) with the main screen, the tick and the network once a frame, and the teardown on quit.
/// The world (WorldState) starts and stops the panel logics with each scene.
/// </summary>
public class GameMain : MonoBehaviour
{
    /// <summary>The settings: the server's host and port, the language, and the folder reports go to.</summary>
    public static string settingsFile = Path.Combine(AppContext.BaseDirectory, "Resources", "settings.json");

    NetMessageReg m_msgReg;
    bool m_entered;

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
        {
            CrashReporter.reportPath = settings.reportPath;
        }

        UIManager.Instance.Initialize();
        GameObjectPool.Instance.Initialize();
        GameTime.Initialize();
        LPersistentData.Initialize();
        WorldState.Initialize();
        PanelLogicManager.Instance.EnterToLoginInitData();
        PanelLogicManager.Instance.RegisterUINetMsg();
        m_msgReg = new NetMessageReg(NetMessageReg.Bind<GS2U_RoleProperties>(OnNetMessage));
        Networker.Instance.Connect(settings.host, settings.port);
    }

    /// <summary>The first role the server sends enters the game.</summary>
    void OnNetMessage(GS2U_RoleProperties msg)
    {
        if (m_entered)
        {
            return;
        }

        m_entered = true;
        PanelLogicManager.Instance.EnterGameCreateMsg();
        MainPanel main = SinglePanelMgr.Instance.mainPanel;
        // The daily list, once the role (its level) and the main screen are there.
        Daily.DailyManager.Instance.InitDailyInfo();
    }

    void Update()
    {
        Networker.Instance.Update();
        GameTime.Update();
        PanelLogicManager.Instance.Tick(Time.deltaTime);
        Daily.DailyManager.Instance.Update();
    }

    void OnDestroy()
    {
        Networker.Instance.Disconnect();
        m_msgReg.Dispose();
        if (m_entered)
        {
            PanelLogicManager.Instance.QuitGameDestoryMsg();
        }

        PanelLogicManager.Instance.BackToLoginClearData();
        PanelLogicManager.Instance.DisposeUINetMsg();
        WorldState.Uninitialize();
        LPersistentData.Uninitialize();
        GameTime.Uninitialize();
        GameObjectPool.Instance.Uninitialize();
        UIManager.Instance.Uninitialize();
    }
}
