/// <summary>
/// A career's name (its player_desc job name) and the sprites of its head and its icon.
/// </summary>
public static class PlayerCareer
{
    /// <summary>The career's name, empty for an unknown one.</summary>
    public static string GetCareerName(int career)
    {
        Database.PlayerDesc desc = Database.PlayerDesc.Get(career);
        return desc == null ? string.Empty : desc.jobname;
    }

    /// <summary>The sprite of a role's head of that career.</summary>
    public static string GetCareerHead(int career)
    {
        return "Head/" + career;
    }

    /// <summary>The sprite of the career's icon.</summary>
    public static string GetCareerHeadIcon(int career)
    {
        return "CareerIcon/" + career;
    }
}
