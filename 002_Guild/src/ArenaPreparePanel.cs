using System.Collections.Generic;
using Common;
using Network;
using Network.Messages;
using UnityEngine;

/// <summary>
/// The cross-server arena's team before a match: a row for each member (name, level, power, arena
/// value, and Prepare while they are ready), Matching while the team is being matched, and, for the
/// leader once all are ready, the start button (U2GS_StartArena).
/// </summary>
public class ArenaPreparePanel : UIScene
{
    /// <summary>Opens the panel with the team (asking the server for it when there is none yet).</summary>
    public static ArenaPreparePanel Open()
    {
        ArenaPreparePanel panel = UIManager.Instance.FindUISceneByType<ArenaPreparePanel>();
        if (panel == null)
        {
            panel = UIManager.Instance.OpenScene<ArenaPreparePanel>("UI/Panel/CrossServerArena/ArenaPreparePanel");
        }

        panel.gameObject.SetActive(true);
        CrossServerArenaManager.Instance.GetArenaPlayerData(true);
        panel.UpdatePlayerInfo(null, CrossServerArenaManager.Instance.isMatch);
        return panel;
    }

    public static void Close()
    {
        ArenaPreparePanel panel = UIManager.Instance.FindUISceneByType<ArenaPreparePanel>();
        if (panel != null)
        {
            UIManager.Instance.CloseScene(panel, true);
        }
    }

    void Awake()
    {
        UIEventListener.Get(transform.Find("ButtonClose").gameObject).onClick = go => UIManager.Instance.CloseScene(this, true);
        UIEventListener.Get(transform.Find("ButtonStart").gameObject).onClick = go => Networker.Instance.SendMessage(new U2GS_StartArena());
    }

    /// <summary>Shows the member's row again, or, for null, all the team's rows; then the match state.</summary>
    public void UpdatePlayerInfo(CrossServerArenaManager.ArenaPlayerData info, bool isMatch)
    {
        Transform grid = transform.Find("Grid");
        Transform row = info == null ? null : grid.Find(info.id.ToString());
        if (row != null)
        {
            ShowPlayer(row, info);
        }
        else
        {
            List<CrossServerArenaManager.ArenaPlayerData> players = CrossServerArenaManager.Instance.GetArenaPlayerData(false);
            List<Transform> rows = UIHelps.MakeRows(grid, players.Count);
            for (int i = 0; i < rows.Count; i++)
            {
                rows[i].name = players[i].id.ToString();
                ShowPlayer(rows[i], players[i]);
            }
        }
        UpdateIsMatch(isMatch);
    }

    /// <summary>Shows whether the team is being matched; the leader can start once all are ready and it is not.</summary>
    public void UpdateIsMatch(bool isMatch)
    {
        CrossServerArenaManager manager = CrossServerArenaManager.Instance;
        transform.Find("Matching").gameObject.SetActive(isMatch);
        transform.Find("ButtonStart").gameObject.SetActive(!isMatch && manager.LPIsLeader() && manager.AllPlayerIsPrepare());
    }

    static void ShowPlayer(Transform row, CrossServerArenaManager.ArenaPlayerData player)
    {
        row.Find("Name").GetComponent<UILabel>().text = player.name;
        row.Find("Level").GetComponent<UILabel>().text = player.level.ToString();
        row.Find("Force").GetComponent<UILabel>().text = player.force.ToString();
        row.Find("ArenaVal").GetComponent<UILabel>().text = player.arenaVal.ToString();
        row.Find("Prepare").gameObject.SetActive(player.isPrepare);
    }
}
