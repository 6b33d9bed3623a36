namespace NewMission
{
    /// <summary>The mission trace overlay (epic missions).</summary>
    public class EpicTracePanel : UIScene
    {
    }
}
