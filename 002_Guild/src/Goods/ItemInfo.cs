namespace Goods
{
    /// <summary>
    /// A stack of items, and whether it is bound to the role.
    /// </summary>
    public class ItemInfo : GoodsInfoBase
    {
        public bool isBind;
    }
}
