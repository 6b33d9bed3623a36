/// <summary>The panel of buttons to pick from; it closes when the player enters the dark land.</summary>
public class SelectBtnPanel : UIScene
{
}
