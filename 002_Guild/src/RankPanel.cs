using System.Collections.Generic;
using Common;
using Network.Messages;

/// <summary>
/// The rankings panel, opened at the ranking of one kind (rankType); other panels read the
/// rankings through it.
/// </summary>
public class RankPanel : UIScene
{
    public enum TRankType
    {
        WarriorTrial,
    }

    /// <summary>The kind of ranking shown.</summary>
    public TRankType rankType;

    public static RankPanel Open(TRankType type)
    {
        RankPanel panel = UIManager.Instance.FindUISceneByType<RankPanel>();
        if (panel == null)
        {
            panel = UIManager.Instance.OpenScene<RankPanel>("UI/Panel/RankPanel/RankPanel");
        }

        panel.gameObject.SetActive(true);
        panel.rankType = type;
        return panel;
    }

    /// <summary>The ranking of that type (RankManager), or null when none has come.</summary>
    public static List<RankInfo> GetDatas(int type)
    {
        return Singleton<RankManager>.Instance.GetDatas(type);
    }

    void Awake()
    {
        UIEventListener.Get(transform.Find("ButtonClose").gameObject).onClick = go => UIManager.Instance.CloseScene(this, true);
    }
}
