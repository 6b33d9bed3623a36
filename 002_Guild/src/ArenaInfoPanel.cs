using System.Collections.Generic;
using Common;
using Network.Messages;

/// <summary>
/// The cross-server arena's match, open while it is fought: the number of players who died in it
/// (GS2U_ArenaRoleList carries no players in this client, so there are none to list).
/// </summary>
public class ArenaInfoPanel : UIScene
{
    readonly List<ulong> m_dead = new List<ulong>();

    public static ArenaInfoPanel Open(GS2U_ArenaRoleList msg)
    {
        ArenaInfoPanel panel = UIManager.Instance.FindUISceneByType<ArenaInfoPanel>();
        if (panel == null)
        {
            panel = UIManager.Instance.OpenScene<ArenaInfoPanel>("UI/Panel/CrossServerArena/ArenaInfoPanel");
        }

        panel.gameObject.SetActive(true);
        panel.m_dead.Clear();
        panel.ShowDead();
        return panel;
    }

    public static void Close()
    {
        ArenaInfoPanel panel = UIManager.Instance.FindUISceneByType<ArenaInfoPanel>();
        if (panel != null)
        {
            UIManager.Instance.CloseScene(panel, true);
        }
    }

    void Awake()
    {
        UIEventListener.Get(transform.Find("ButtonClose").gameObject).onClick = go => UIManager.Instance.CloseScene(this, true);
    }

    /// <summary>Counts the player (by role id) as dead.</summary>
    public void PlayerDead(ulong id)
    {
        if (!m_dead.Contains(id))
        {
            m_dead.Add(id);
        }

        ShowDead();
    }

    void ShowDead()
    {
        transform.Find("Dead").GetComponent<UILabel>().text = m_dead.Count.ToString();
    }
}
