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
    static List<CrosBattleExploitInfo> s_ranks;

    /// <summary>Keeps the ranking and shows it on the open panel, if there is one.</summary>
    public static void SetRankInfo(List<CrosBattleExploitInfo> ranks)
    {
        s_ranks = ranks;
        CrossServerRankPanel panel = UIManager.Instance.FindUISceneByType<CrossServerRankPanel>();
        if (panel != null)
            panel.Show();
    }

    void Awake()
    {
        UIEventListener.Get(transform.Find("ButtonClose").gameObject).onClick = go => UIManager.Instance.CloseScene(this, true);
        Show();
    }

    void Show()
    {
        Transform grid = transform.Find("Grid");
        GameObject template = grid.GetChild(0).gameObject;
        for (int i = grid.childCount - 1; i > 0; --i)
            Destroy(grid.GetChild(i).gameObject);
        for (int i = 0; s_ranks != null && i < s_ranks.Count; i++)
        {
            GameObject row = NGUITools.AddChild(grid.gameObject, template);
            row.SetActive(true);
            row.transform.Find("Rank").GetComponent<UILabel>().text = (i + 1).ToString();
        }
        grid.GetComponent<UIGrid>().repositionNow = true;
    }
}
