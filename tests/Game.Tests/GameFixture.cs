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
    /// connected to it, as the host starts it. Tests add reply rules and run frames.
    /// </summary>
    public class GameFixture : IDisposable
    {
        public readonly StringWriter serverLog = new StringWriter();
        public readonly List<ReplyRule> replies = new List<ReplyRule>();
        readonly StandInServer m_server;
        readonly GameObject m_root;

        public GameFixture()
        {
            m_server = new StandInServer(0, replies, serverLog);
            m_server.Start();
            string settings = Path.GetTempFileName();
            File.WriteAllText(settings, "{\"host\": \"127.0.0.1\", \"port\": " + m_server.Port + ", \"language\": \"English\"}");
            GameMain.settingsFile = settings;
            m_root = new GameObject("GameMain");
            m_root.AddComponent<GameMain>();
            EngineLoop.RunFrame(0.01f);
        }

        /// <summary>Adds a reply line: on TYPE send TYPE JSON.</summary>
        public void Reply(string line)
        {
            lock (replies)
                replies.AddRange(ReplyRule.Parse(new[] { line }));
        }

        /// <summary>Runs frames of dt seconds until done says so (false after 5 s of real time).</summary>
        public bool RunUntil(Func<bool> done, float dt = 0.05f)
        {
            var watch = Stopwatch.StartNew();
            while (!done())
            {
                if (watch.ElapsedMilliseconds > 5000)
                    return false;
                EngineLoop.RunFrame(dt);
                System.Threading.Thread.Sleep(2);
            }
            return true;
        }

        /// <summary>Runs frames covering that many seconds of game time.</summary>
        public void Wait(float seconds, float dt = 0.1f)
        {
            for (float t = 0; t < seconds; t += dt)
                EngineLoop.RunFrame(dt);
        }

        /// <summary>Clicks the object at a path under a panel, as the host's click does.</summary>
        public static void Click(Component panel, string path)
        {
            Transform node = panel.transform.Find(path);
            Assert.True(node != null, "no object at " + path);
            UICamera.Click(node.gameObject);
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
