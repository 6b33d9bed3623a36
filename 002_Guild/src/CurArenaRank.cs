using System.Collections.Generic;
using Network.Messages;
using UnityEngine;

/// <summary>
/// The cross-server arena's current ranking (a page of ArenaRankPanel): a row copied from RankItemClone for each player, with
/// place, name, server, career, arena value, wins and losses.
/// </summary>
public class CurArenaRank : MonoBehaviour
{
    public void ComponentStart(List<CrosArenaBattleRank> ranks)
    {
        var texts = new List<string[]>();
        for (int i = 0; ranks != null && i < ranks.Count; i++)
        {
            texts.Add(RowTexts(ranks[i].m_rankID, ranks[i].m_name, ranks[i].m_servername, ranks[i].m_career, ranks[i].m_arenaVal, ranks[i].m_win, ranks[i].m_fail));
        }

        ShowRows(transform, texts);
    }

    /// <summary>A ranking row's texts: place, name, server, career, and arena value with wins/losses.</summary>
    public static string[] RowTexts(int place, string name, string server, int career, uint arenaVal, uint win, uint fail)
    {
        return new[] { place.ToString(), name, Database.ServerStrings.ParseNotice(server), Goods.GoodsValue.GetEquipCareer(career), arenaVal + " (" + win + "/" + fail + ")" };
    }

    /// <summary>A row copied from the page's RankItemClone into List/Grid for each entry, its labels 0, 1, ... showing the entry's texts.</summary>
    public static void ShowRows(Transform page, List<string[]> entries)
    {
        List<Transform> rows = UIHelps.MakeRows(page.Find("List/Grid"), page.Find("RankItemClone").gameObject, entries.Count);
        for (int i = 0; i < rows.Count; i++)
        {
            for (int c = 0; c < entries[i].Length; c++)
            {
                rows[i].Find(c.ToString()).GetComponent<UILabel>().text = entries[i][c];
            }
        }
    }
}
