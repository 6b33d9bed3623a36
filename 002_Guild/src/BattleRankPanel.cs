using System.Collections.Generic;
using Common;
using Daily;
using UnityEngine;

/// <summary>
/// The battlefield's kill ranking: a row for each player (place, name, kills) and the player's
/// own place and kill count.
/// </summary>
public class BattleRankPanel : UIScene
{
    void Awake()
    {
        UIEventListener.Get(transform.Find("ButtonClose").gameObject).onClick = go => UIManager.Instance.CloseScene(this, true);
    }

    /// <summary>Shows the player's place and kill count.</summary>
    public void UpdateBattleInfo(int rank, int count)
    {
        transform.Find("MyRank").GetComponent<UILabel>().text = rank.ToString();
        transform.Find("MyCount").GetComponent<UILabel>().text = count.ToString();
    }

    /// <summary>A row for each player of the ranking.</summary>
    public void SetRankInfo(List<BattleInfo> infos)
    {
        List<Transform> rows = UIHelps.MakeRows(transform.Find("Grid"), infos == null ? 0 : infos.Count);
        for (int i = 0; i < rows.Count; i++)
        {
            rows[i].Find("Rank").GetComponent<UILabel>().text = infos[i].m_rankPos.ToString();
            rows[i].Find("Name").GetComponent<UILabel>().text = infos[i].m_name;
            rows[i].Find("KillCount").GetComponent<UILabel>().text = infos[i].m_killCount.ToString();
        }
    }
}
