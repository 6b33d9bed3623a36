/// <summary>The item tab of crafting.</summary>
public class MakeItemsPanel : RecipeListPanel
{
    protected override int SourceType
    {
        get { return TinkerConstData.NEWTINKRE_SOURCETYPE_ITEM; }
    }
}
