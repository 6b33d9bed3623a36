namespace NewMission
{
    /// <summary>The mission trace overlay (repeating missions).</summary>
    public class CycleTracePanel : UIScene
    {
    }
}
