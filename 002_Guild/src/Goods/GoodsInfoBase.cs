namespace Goods
{
    /// <summary>
    /// A stack of goods: the item's id, how many, and its unique id in the bag.
    /// </summary>
    public class GoodsInfoBase
    {
        public uint m_id;
        public uint m_count;
        public ulong m_uid;
    }
}
