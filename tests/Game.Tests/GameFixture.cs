using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using Common;
using GameServer;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The started program: the server's stand-in on a free port, and GameMain on the root object
    /// connected to it, as the host starts it. On connecting, the stand-in sends the clock
    /// (Tuesday 2026-12-15 20:30), the role (10001 "Arin", level 30, in guild 501 "Wolves" as its
    /// leader, job 9) and the map (6030). Tests add reply rules, send messages and run frames.
    /// </summary>
    public class GameFixture : IDisposable
    {
        public const ulong Tuesday2030 = 1797366600;
        public const string Role = "{\"m_props\": [{\"m_attribute\": 1, \"m_value\": 10001}, {\"m_attribute\": 2, \"m_text\": \"Arin\"}, {\"m_attribute\": 3, \"m_value\": 30}, " +
            "{\"m_attribute\": 5, \"m_value\": 501}, {\"m_attribute\": 6, \"m_text\": \"Wolves\"}, {\"m_attribute\": 7, \"m_value\": 9}]}";

        public readonly StringWriter serverLog = new StringWriter();
        public readonly List<ReplyRule> replies = new List<ReplyRule>();
        readonly StandInServer m_server;
        readonly GameObject m_root;

        public GameFixture()
        {
            Reply("on connect send GS2U_ServerTime {\"m_serverTime\": " + Tuesday2030 + "}");
            Reply("on connect send GS2U_RoleProperties " + Role);
            Reply("on connect send GS2U_EnterMap {\"m_mapId\": 6030}");
            m_server = new StandInServer(0, replies, serverLog);
            m_server.Start();
            string settings = Path.GetTempFileName();
            File.WriteAllText(settings, "{\"host\": \"127.0.0.1\", \"port\": " + m_server.Port + ", \"language\": \"English\"}");
            GameMain.settingsFile = settings;
            m_root = new GameObject("GameMain");
            m_root.AddComponent<GameMain>();
            Assert.True(RunUntil(() => WorldState.activeScene != null && PelnoTra.LPersistentData.props != null));
            Pump();
            heartBeatsAtEntry = Count("recv U2GS_HeartBeat");
        }

        /// <summary>The heartbeats the server had received when the game was entered.</summary>
        public readonly int heartBeatsAtEntry;

        /// <summary>Sends a message to the client, as the server does unasked, and runs frames until it has arrived.</summary>
        public void Send(string type, string json)
        {
            int sent = Count("send " + type);
            m_server.Send(type, json);
            RunUntil(() => Count("send " + type) > sent);
            Pump();
        }

        /// <summary>Runs frames for a moment of real time, so that what the server sent has arrived.</summary>
        public void Pump()
        {
            var watch = Stopwatch.StartNew();
            RunUntil(() => watch.ElapsedMilliseconds > 150, 0.01f);
        }

        /// <summary>How many lines of the server's log start with that text.</summary>
        public int Count(string start)
        {
            lock (serverLog)
            {
                return Array.FindAll(serverLog.ToString().Split('\n'), l => l.StartsWith(start)).Length;
            }
        }

        /// <summary>The fields the server last received of a message type, as JSON, or null.</summary>
        public string LastReceived(string type)
        {
            string[] lines;
            lock (serverLog)
            {
                lines = serverLog.ToString().Split('\n');
            }

            string last = Array.FindLast(lines, l => l.StartsWith("recv " + type + " "));
            return last == null ? null : last.Substring(("recv " + type + " ").Length).Trim();
        }

        /// <summary>Runs frames until the server has received a message of that type after count earlier ones.</summary>
        public string Received(string type, int before)
        {
            Assert.True(RunUntil(() => Count("recv " + type + " ") > before), "the server did not receive " + type);
            return LastReceived(type);
        }

        /// <summary>Adds a reply line: on TYPE send TYPE JSON.</summary>
        public void Reply(string line)
        {
            lock (replies)
            {
                replies.AddRange(ReplyRule.Parse(new[] { line }));
            }
        }

        /// <summary>Runs frames of dt seconds until done says so (false after 5 s of real time).</summary>
        public bool RunUntil(Func<bool> done, float dt = 0.05f)
        {
            var watch = Stopwatch.StartNew();
            while (!done())
            {
                if (watch.ElapsedMilliseconds > 5000)
                {
                    return false;
                }

                EngineLoop.RunFrame(dt);
                System.Threading.Thread.Sleep(2);
            }
            return true;
        }

        /// <summary>Runs frames covering that many seconds of game time.</summary>
        public void Wait(float seconds, float dt = 0.1f)
        {
            for (float t = 0; t < seconds; t += dt)
            {
                EngineLoop.RunFrame(dt);
            }
        }

        /// <summary>Clicks the object at a path under a panel, as the host's click does.</summary>
        public static void Click(Component panel, string path)
        {
            Transform node = panel.transform.Find(path);
            Assert.True(node != null, "no object at " + path);
            UICamera.Click(node.gameObject);
        }

        /// <summary>Destroys every panel, so that a test starts with none open.</summary>
        public void CloseAllPanels()
        {
            foreach (UIScene panel in Root.root.GetComponentsInChildren<UIScene>(true))
            {
                UIManager.Instance.CloseScene(panel, true);
            }

            Wait(0.1f);
        }

        public static T Panel<T>() where T : UIScene
        {
            T panel = UIManager.Instance.FindUISceneByType<T>();
            Assert.True(panel != null, "no " + typeof(T).Name + " is open");
            return panel;
        }

        /// <summary>Whether the object at a path under a panel is there and switched on.</summary>
        public static bool Shown(Component panel, string path)
        {
            Transform node = panel.transform.Find(path);
            return node != null && node.gameObject.activeSelf;
        }

        public static string Label(Component panel, string path)
        {
            return panel.transform.Find(path).GetComponent<UILabel>().text;
        }

        public void Dispose()
        {
            UnityEngine.Object.Destroy(m_root);
            EngineLoop.RunFrame(0.01f);
            m_server.Stop();
        }
    }

    [CollectionDefinition("Game")]
    public class GameCollection : ICollectionFixture<GameFixture>
    {
    }
}
