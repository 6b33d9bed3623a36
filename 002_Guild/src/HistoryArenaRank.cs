using System.Collections.Generic;
using Network.Messages;
using UnityEngine;

/// <summary>
/// The cross-server arena's best rankings of all time (a page of ArenaRankPanel): a row copied from RankItemClone for each player, with
/// place, name, server, career, arena value, wins and losses.
/// </summary>
public class HistoryArenaRank : MonoBehaviour
{
    public void ComponentStart(List<CrosArenaBattleHighRank> ranks)
    {
        var texts = new List<string[]>();
        for (int i = 0; ranks != null && i < ranks.Count; i++)
        {
            texts.Add(CurArenaRank.RowTexts(i + 1, ranks[i].m_name, ranks[i].m_servername, ranks[i].m_career, ranks[i].m_arenaVal, ranks[i].m_win, ranks[i].m_fail));
        }

        CurArenaRank.ShowRows(transform, texts);
    }
}
