/// <summary>
/// Sets the UI's sprites by their atlas and name (no art here: a sprite is its name).
/// </summary>
public static class UIResourPath
{
    public static void SetAllIcon<T>(ResourceType type, T sprite, string name) where T : UISprite
    {
        sprite.spriteName = string.IsNullOrEmpty(name) ? string.Empty : type + "/" + name;
    }

    public static void SetAllSprite(ResourceType type, UISprite sprite, string name)
    {
        SetAllIcon(type, sprite, name);
    }

    /// <summary>The head of a role of that career.</summary>
    public static void GetHeadByCareer(UISprite sprite, int career)
    {
        sprite.spriteName = PlayerCareer.GetCareerHead(career);
    }

    public static void SetMoneyIcon(WealthType type, UISprite sprite)
    {
        sprite.spriteName = "Money/" + type;
    }
}
