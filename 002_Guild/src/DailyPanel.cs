using System.Collections.Generic;
using Common;
using Daily;
using Network.Messages;
using UnityEngine;

/// <summary>
/// The daily activities: a row for each of DailyManager's dailies (its type and, while it can be
/// done now (checked again when the panel opens), a Start button that enters it through
/// DailyManager.OnPanelButtonClick), and the world boss page (m_wildBossPanel: a row for each world
/// boss, its map and the time it comes back).
/// </summary>
public class DailyPanel : UIScene
{
    /// <summary>
    /// The world boss page: a row for each boss of DailyManager.m_wildBossInfo (named after its
    /// map id), with its map and the time it comes back.
    /// </summary>
    public class WildBossPage
    {
        readonly Transform m_grid;

        public WildBossPage(Transform page)
        {
            m_grid = page.Find("Grid");
        }

        /// <summary>A row for each boss.</summary>
        public void Show(List<WildBossInfo> infos)
        {
            List<Transform> rows = UIHelps.MakeRows(m_grid, infos == null ? 0 : infos.Count);
            for (int i = 0; i < rows.Count; i++)
            {
                rows[i].name = infos[i].m_mapID.ToString();
                ShowBoss(rows[i], infos[i]);
            }
        }

        /// <summary>Shows the boss's time again, on the row of its map.</summary>
        public void UpdateBossInfo(WildBossInfo info)
        {
            Transform row = m_grid.Find(info.m_mapID.ToString());
            if (row != null)
            {
                ShowBoss(row, info);
            }
        }

        static void ShowBoss(Transform row, WildBossInfo info)
        {
            Database.Mapsetting map = Database.Mapsetting.Get((int)info.m_mapID);
            row.Find("Map").GetComponent<UILabel>().text = map == null ? info.m_mapID.ToString() : map.show_name;
            row.Find("RefreshTime").GetComponent<UILabel>().text = info.m_refreshTime.ToString();
        }
    }

    /// <summary>The world boss page.</summary>
    public WildBossPage m_wildBossPanel;

    void Awake()
    {
        UIEventListener.Get(transform.Find("ButtonClose").gameObject).onClick = go => UIManager.Instance.CloseScene(this, true);
        m_wildBossPanel = new WildBossPage(transform.Find("WildBoss"));
    }

    protected override void Start()
    {
        // The counts, the clock and the server's states may have changed since the list was
        // checked: each daily is checked again (which sorts the list) before its row is shown.
        foreach (DailyType type in DailyManager.Instance.m_dailyInfo.ConvertAll(d => d.type))
        {
            DailyManager.Instance.ChangeDailyInfo(type);
        }

        List<DailyInfo> dailies = DailyManager.Instance.m_dailyInfo;
        List<Transform> rows = UIHelps.MakeRows(transform.Find("Dailies/Grid"), dailies.Count);
        for (int i = 0; i < rows.Count; i++)
        {
            rows[i].name = ((int)dailies[i].type).ToString();
            ShowDaily(rows[i], dailies[i]);
        }
        m_wildBossPanel.Show(DailyManager.Instance.m_wildBossInfo);
    }

    /// <summary>Shows the daily's row again (its queue changed).</summary>
    public void RefreshQueueNumber(DailyType type)
    {
        Transform row = transform.Find("Dailies/Grid/" + (int)type);
        DailyInfo info = DailyManager.Instance.m_dailyInfo.Find(d => d.type == type);
        if (row != null && info != null)
        {
            ShowDaily(row, info);
        }
    }

    static void ShowDaily(Transform row, DailyInfo info)
    {
        row.Find("Name").GetComponent<UILabel>().text = info.type.ToString();
        GameObject start = row.Find("Start").gameObject;
        start.SetActive(info.isValid && DailyManager.IsDailyActive(info));
        UIEventListener.Get(start).onClick = go => DailyManager.Instance.OnPanelButtonClick(info.type);
    }
}
