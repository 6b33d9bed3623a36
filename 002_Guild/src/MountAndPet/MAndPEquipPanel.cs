namespace MountAndPet
{
    /// <summary>
    /// The mount and pet equipment panel: the effect that marks a chosen slot.
    /// </summary>
    public class MAndPEquipPanel : UIScene
    {
        public const string EffectPath = "ui/ef_select_slot";
    }
}
