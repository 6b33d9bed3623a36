/// <summary>
/// What a duel's countdown leads to (the duel passes it to CountDownPanelLogic.SetCountDown);
/// Undefine starts the fight with its sound when the countdown ends.
/// </summary>
public enum DuelCountDownState
{
    Undefine,
}
