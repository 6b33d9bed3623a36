/// <summary>
/// The sky city defence's logic (its panels are not part of this client): the seconds left
/// until it opens, counted down by the tick; PanelLogicManager runs its lifecycle hooks.
/// </summary>
public class GuardSkyCityPanelLogic
{
    public float remainSeconds;

    public void SetRemainSeconds(uint seconds)
    {
        remainSeconds = seconds;
    }

    public void EnterGameCreateMsg()
    {
    }

    public void QuitGameDestoryMsg()
    {
    }

    public void Tick(float deltaTime)
    {
        remainSeconds = remainSeconds > deltaTime ? remainSeconds - deltaTime : 0;
    }
}
