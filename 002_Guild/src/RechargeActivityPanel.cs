using System;
using Common;
using UnityEngine;

/// <summary>
/// The recharge activities panel: its page Suggest (RechargeSuggest) offers the seven-day and
/// accumulated recharge rewards.
/// </summary>
public class RechargeActivityPanel : UIScene
{
    /// <summary>The open panel, which runs its pages' coroutines.</summary>
    public static RechargeActivityPanel panel;

    /// <summary>The time the activities have left, as shown; empty while the server has not told when they end.</summary>
    public static string remainSec
    {
        get
        {
            uint end;
            if (!GameSettingData.Instance.TryGetServerDataFromDict((ushort)GameSetting.LocalPresetIds.LAID_RECHARGEACTIVITYEND, out end))
            {
                return string.Empty;
            }

            TimeSpan left = GameTime.GetYouWantTime(end) - GameTime.GetCurDateTime;
            if (left < TimeSpan.Zero)
            {
                left = TimeSpan.Zero;
            }

            return string.Format("{0}d {1:00}:{2:00}:{3:00}", left.Days, left.Hours, left.Minutes, left.Seconds);
        }
    }

    /// <summary>Whether the recharge activities are running: the server has told when they end, and that is to come.</summary>
    public static bool HasActivty()
    {
        uint end;
        return GameSettingData.Instance.TryGetServerDataFromDict((ushort)GameSetting.LocalPresetIds.LAID_RECHARGEACTIVITYEND, out end)
            && GameTime.GetYouWantTime(end) > GameTime.GetCurDateTime;
    }

    public static RechargeActivityPanel Open()
    {
        RechargeActivityPanel scene = UIManager.Instance.FindUISceneByType<RechargeActivityPanel>();
        if (scene == null)
        {
            scene = UIManager.Instance.OpenScene<RechargeActivityPanel>("UI/Panel/Recharge/RechargeActivityPanel");
        }

        scene.gameObject.SetActive(true);
        return scene;
    }

    void Awake()
    {
        panel = this;
        UIEventListener.Get(transform.Find("ButtonClose").gameObject).onClick = go => UIManager.Instance.CloseScene(this, true);
    }

    protected override void OnPreDestroy()
    {
        panel = null;
    }
}
