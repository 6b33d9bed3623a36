// Plain stand-in for UniScene.IEntitySkinPlugin: what a skin tells of its model's changes.
namespace UniScene
{
    public interface IEntitySkinPlugin
    {
        void OnEquipVisualChangeJustDone();
    }
}
