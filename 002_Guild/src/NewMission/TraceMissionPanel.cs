namespace NewMission
{
    /// <summary>The mission trace overlay (main missions).</summary>
    public class TraceMissionPanel : UIScene
    {
    }
}
