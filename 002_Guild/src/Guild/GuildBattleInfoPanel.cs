/*
 * The running fortress battle's panel, reused when it is already open. Each server notice
 * refreshes one list under Anchor through Fill, which reuses rows in order, clones the list's
 * first child for any more it needs, and hides the rest. The time left is kept as an end time on
 * the engine's clock, and each frame's Update redraws it as minutes and seconds.
 */
using System.Collections.Generic;
using Common;
using Network.Messages;
using UnityEngine;

namespace Guild
{
    /// <summary>
    /// The running fortress battle: the guilds' points, the flags' holders, the time left, and the
    /// guild's cannons, each of which opens the choice of its target.
    /// </summary>
    public class GuildBattleInfoPanel : UIScene
    {
        float m_endTime;

        public static GuildBattleInfoPanel Open()
        {
            GuildBattleInfoPanel panel = UIManager.Instance.FindUISceneByType<GuildBattleInfoPanel>();
            if (panel == null)
            {
                panel = UIManager.Instance.OpenScene<GuildBattleInfoPanel>("UI/Panel/GuildBattle/GuildBattleInfoPanel");
            }

            panel.gameObject.SetActive(true);
            return panel;
        }

        public static void Close()
        {
            SinglePanelMgr.ClosePanel<GuildBattleInfoPanel>();
        }

        /// <summary>Rows cloned from the list's first child, one for each entry.</summary>
        static void Fill<T>(Transform list, List<T> entries, System.Action<Transform, T> show)
        {
            Transform template = list.GetChild(0);
            // A null list counts as empty, so the second loop then hides every row, the template
            // included.
            int n = entries == null ? 0 : entries.Count;
            for (int i = 0; i < n; i++)
            {
                // Existing children are reused first; with one child and three entries, rows 1 and
                // 2 are cloned from the template.
                Transform row = i < list.childCount ? list.GetChild(i) : Object.Instantiate(template.gameObject).transform;
                row.name = i.ToString();
                row.parent = list;
                row.gameObject.SetActive(true);
                show(row, entries[i]);
            }
            // Rows past the entries are hidden, not destroyed, so a later, longer list can reuse
            // them.
            for (int i = n; i < list.childCount; i++)
            {
                list.GetChild(i).gameObject.SetActive(false);
            }
        }

        public void NotifyRank(List<GuildWarRank> ranks)
        {
            Fill(transform.Find("Anchor/Rank"), ranks, (row, r) => row.GetComponent<UILabel>().text = r.m_guildName + " " + r.m_integral);
        }

        public void NotifyPebble(List<PebbleState> pebbles)
        {
            Fill(transform.Find("Anchor/Pebble"), pebbles, (row, p) => row.GetComponent<UILabel>().text = p.m_index + " " + p.m_guildName);
        }

        public void NotifyRemainTime(ulong seconds)
        {
            m_endTime = Time.time + seconds;
            // Draws the clock at once instead of waiting for the next frame.
            Update();
        }

        public void NotifyCannon(List<ulong> cannons)
        {
            Fill(transform.Find("Anchor/Cannon"), cannons, (row, code) =>
                UIEventListener.Get(row.gameObject).onClick = go => GuildBattleManager.Instance.RequestGuildBattle(code));
        }

        void Update()
        {
            // The cast truncates and Max keeps it at zero or more, so 125.7 seconds left shows
            // 02:05.
            int left = Mathf.Max(0, (int)(m_endTime - Time.time));
            transform.Find("Anchor/Time").GetComponent<UILabel>().text = string.Format("{0:D2}:{1:D2}", left / 60, left % 60);
        }
    }
}
