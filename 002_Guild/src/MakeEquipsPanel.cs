/// <summary>The equipment tab of crafting.</summary>
public class MakeEquipsPanel : RecipeListPanel
{
    protected override int SourceType
    {
        get { return TinkerConstData.NEWTINKRE_SOURCETYPE_EQUIP; }
    }
}
