/// <summary>The artifact tab of crafting.</summary>
public class MadeaArtifactPanel : RecipeListPanel
{
    protected override int SourceType
    {
        get { return TinkerConstData.NEWTINKRE_SOURCETYPE_ARTIFACT; }
    }
}
