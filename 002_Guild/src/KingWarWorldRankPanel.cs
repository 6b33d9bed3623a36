using System.Collections.Generic;
using Common;
using Network.Messages;
using UnityEngine;

/// <summary>
/// The world war's ranking on its map: the ranking's type and a row for each entry (its place),
/// and the player's own place, damage and kill count.
/// </summary>
public class KingWarWorldRankPanel : UIScene
{
    public static KingWarWorldRankPanel Open(GS2U_ActivityMapRankData msg)
    {
        KingWarWorldRankPanel panel = UIManager.Instance.FindUISceneByType<KingWarWorldRankPanel>();
        if (panel == null)
        {
            panel = UIManager.Instance.OpenScene<KingWarWorldRankPanel>("UI/Panel/KingWarWorld/KingWarWorldRankPanel");
        }

        panel.gameObject.SetActive(true);
        panel.transform.Find("Type").GetComponent<UILabel>().text = msg.m_type.ToString();
        List<Transform> rows = UIHelps.MakeRows(panel.transform.Find("Grid"), msg.m_data == null ? 0 : msg.m_data.Count);
        for (int i = 0; i < rows.Count; i++)
        {
            rows[i].Find("Rank").GetComponent<UILabel>().text = (i + 1).ToString();
        }

        return panel;
    }

    void Awake()
    {
        UIEventListener.Get(transform.Find("ButtonClose").gameObject).onClick = go => UIManager.Instance.CloseScene(this, true);
    }

    /// <summary>Shows the player's place and damage.</summary>
    public void SetMyRankingAndDamage(GS2U_MyRankingAndDamage msg)
    {
        transform.Find("MyRanking").GetComponent<UILabel>().text = msg.m_ranking.ToString();
        transform.Find("MyDamage").GetComponent<UILabel>().text = msg.m_damage.ToString();
    }

    /// <summary>Shows the player's kill count.</summary>
    public void SetMyKillNumber(GS2U_MyKillNumber msg)
    {
        transform.Find("MyKillNumber").GetComponent<UILabel>().text = msg.m_killNumber.ToString();
    }
}
