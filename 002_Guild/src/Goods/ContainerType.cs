namespace Goods
{
    /// <summary>
    /// The role's containers of goods: what it wears, and its bag.
    /// </summary>
    public enum ContainerType : byte
    {
        Item_Location_Bag = 1,
        Item_Location_Dress = 2,
    }
}
