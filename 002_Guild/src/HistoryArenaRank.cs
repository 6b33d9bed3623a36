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
        Transform grid = transform.Find("List/Grid");
        foreach (Transform row in grid)
            Destroy(row.gameObject);
        GameObject template = transform.Find("RankItemClone").gameObject;
        for (int i = 0; ranks != null && i < ranks.Count; i++)
        {
            CrosArenaBattleHighRank r = ranks[i];
            Transform row = NGUITools.AddChild(grid.gameObject, template).transform;
            row.gameObject.SetActive(true);
            row.Find("0").GetComponent<UILabel>().text = (i + 1).ToString();
            row.Find("1").GetComponent<UILabel>().text = r.m_name;
            row.Find("2").GetComponent<UILabel>().text = Database.ServerStrings.ParseNotice(r.m_servername);
            row.Find("3").GetComponent<UILabel>().text = Goods.GoodsValue.GetEquipCareer(r.m_career);
            row.Find("4").GetComponent<UILabel>().text = r.m_arenaVal + " (" + r.m_win + "/" + r.m_fail + ")";
        }
        grid.GetComponent<UIGrid>().repositionNow = true;
    }
}
