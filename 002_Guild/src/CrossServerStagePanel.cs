using Common;
using Network.Messages;
using UnityEngine;

/// <summary>
/// The cross-server battle's stage panel, open on its map: the seconds left in the current stage
/// (from GS2U_HDBattleCD), counting down.
/// </summary>
public class CrossServerStagePanel : UIScene
{
    /// <summary>When the current stage ends, in unscaled time.</summary>
    static float m_endTime;

    /// <summary>The battle's stage (GS2U_HDBattlePhase carries no values in this client).</summary>
    public static void SetStageData(GS2U_HDBattlePhase msg)
    {
    }

    /// <summary>Keeps the seconds left in the current stage; the open panel counts them down.</summary>
    public static void SetRestTime(uint seconds)
    {
        m_endTime = Time.unscaledTime + seconds;
    }

    void Awake()
    {
        UIEventListener.Get(transform.Find("ButtonClose").gameObject).onClick = go => UIManager.Instance.CloseScene(this, true);
    }

    void Update()
    {
        int left = Mathf.Max(0, (int)(m_endTime - Time.unscaledTime));
        transform.Find("RestTime").GetComponent<UILabel>().text = left.ToString();
    }
}
