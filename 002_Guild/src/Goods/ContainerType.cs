namespace Goods
{
    /// <summary>
    /// The role's containers of goods: its bag (three names for one container), what it wears,
    /// the storage, the equipment and gem bags (two names each) and storages; and its money,
    /// which is no container.
    /// </summary>
    public enum ContainerType : byte
    {
        Item_Location_Package = 1,
        Item_Location_Bag = Item_Location_Package,
        Item_Location_Pack = Item_Location_Package,
        Item_Location_Dress = 2,
        Item_Location_Storage = 3,
        Item_Location_Equip_Package = 4,
        Item_Location_Equip_Bag = Item_Location_Equip_Package,
        Item_Location_Equip_Storage = 5,
        Item_Location_Gem_Package = 6,
        Item_Location_Gem_Bag = Item_Location_Gem_Package,
        Item_Location_Gem_Storage = 7,
        Item_Location_WealthyType = 8,
    }
}
