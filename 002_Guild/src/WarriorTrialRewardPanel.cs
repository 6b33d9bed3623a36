/*
 * Shows the trial's rewards panel. Open returns the scene already present or loads it from its
 * prefab, and the close button hands it back to UIManager.
 */
using Common;

/// <summary>
/// The warrior trial's rewards panel, opened from the trial's lobby (BraveTrialsPanel).
/// </summary>
public class WarriorTrialRewardPanel : UIScene
{
    public static WarriorTrialRewardPanel Open()
    {
        WarriorTrialRewardPanel panel = UIManager.Instance.FindUISceneByType<WarriorTrialRewardPanel>();
        if (panel == null)
        {
            panel = UIManager.Instance.OpenScene<WarriorTrialRewardPanel>("UI/Panel/BraveTrialsPanel/WarriorTrialRewardPanel");
        }

        // Set active on every call, so a found but inactive panel shows again.
        panel.gameObject.SetActive(true);
        return panel;
    }

    void Awake()
    {
        UIEventListener.Get(transform.Find("ButtonClose").gameObject).onClick = go => UIManager.Instance.CloseScene(this, true);
    }
}
