/// <summary>The side tip shown while the player is in the dark land; it closes on any other map.</summary>
public class DarkLandSideTipPanel : UIScene
{
}
