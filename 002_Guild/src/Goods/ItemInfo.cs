namespace Goods
{
    /// <summary>
    /// A stack of items.
    /// </summary>
    public class ItemInfo : GoodsInfoBase
    {
    }
}
