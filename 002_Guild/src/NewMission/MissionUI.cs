namespace NewMission
{
    /// <summary>
    /// Plain stand-in for the mission system's panels (the mission trace): whether they show.
    /// </summary>
    public class MissionUI
    {
        public bool missionPanelVisible = true;

        public void SetMissionPanelVisible(bool visible)
        {
            missionPanelVisible = visible;
        }
    }
}
