using System.Collections.Generic;
using Common;
using Network.Messages;
using UnityEngine;

/// <summary>
/// The cross-server battle's ranking: the last one the server sent, a row for each entry (its
/// place).
/// </summary>
public class CrossServerRankPanel : UIScene
{
    static List<CrosBattleExploitInfo> m_ranks;

    /// <summary>Keeps the ranking and shows it on the open panel, if there is one.</summary>
    public static void SetRankInfo(List<CrosBattleExploitInfo> ranks)
    {
        m_ranks = ranks;
        CrossServerRankPanel panel = UIManager.Instance.FindUISceneByType<CrossServerRankPanel>();
        if (panel != null)
        {
            panel.Show();
        }
    }

    void Awake()
    {
        UIEventListener.Get(transform.Find("ButtonClose").gameObject).onClick = go => UIManager.Instance.CloseScene(this, true);
        Show();
    }

    void Show()
    {
        List<Transform> rows = UIHelps.MakeRows(transform.Find("Grid"), m_ranks == null ? 0 : m_ranks.Count);
        for (int i = 0; i < rows.Count; i++)
        {
            rows[i].Find("Rank").GetComponent<UILabel>().text = (i + 1).ToString();
        }
    }
}
