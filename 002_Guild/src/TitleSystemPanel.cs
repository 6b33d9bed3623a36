/// <summary>
/// The role's titles panel. No message of this client sends the role's titles, so it holds none
/// and ClearTitleData, which runs on going back to login, has nothing to drop.
/// </summary>
public class TitleSystemPanel : UIScene
{
    public static void ClearTitleData()
    {
    }
}
