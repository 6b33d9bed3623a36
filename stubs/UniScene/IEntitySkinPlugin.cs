// Plain stand-in for UniScene.IEntitySkinPlugin: what a skin tells of its model's changes.
namespace UniScene
{
    public interface IEntitySkinPlugin
    {
        void OnEquipVisualChanged(EntitySkin.EquipInfoData e);
        void OnEquipChanged(EntitySkin.EquipInfoData e);
        void OnEquipVisualChangeJustDone();
        string GetEquipResourcePath(EntitySkin.EquipInfoData e);
    }
}
