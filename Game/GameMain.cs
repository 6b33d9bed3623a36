using System;
using System.IO;
using System.Text.Json;
using Common;
using Database;
using Network;
using UnityEngine;

/// <summary>
/// The game's own start, a script on the root object: reads the settings, creates the singletons,
/// connects to the server, and runs the network once a frame.
/// </summary>
public class GameMain : MonoBehaviour
{
    /// <summary>The settings: the server's host and port, and the language.</summary>
    public static string settingsFile = Path.Combine(AppContext.BaseDirectory, "Resources", "settings.json");

    class Settings
    {
        public string host;
        public int port;
        public string language;
    }

    void Awake()
    {
        gameObject.AddComponent<Root>();
        var settings = JsonSerializer.Deserialize<Settings>(File.ReadAllText(settingsFile), new JsonSerializerOptions { IncludeFields = true });
        Localize.language = (LanguageType)Enum.Parse(typeof(LanguageType), settings.language);
        UIManager.Instance.Initialize();
        GameObjectPool.Instance.Initialize();
        Networker.Instance.Connect(settings.host, settings.port);
    }

    void Update()
    {
        Networker.Instance.Update();
    }

    void OnDestroy()
    {
        Networker.Instance.Disconnect();
        GameObjectPool.Instance.Uninitialize();
        UIManager.Instance.Uninitialize();
    }
}
