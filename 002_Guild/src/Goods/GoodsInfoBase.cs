namespace Goods
{
    /// <summary>
    /// A stack of goods: the item's id, how many, its unique id, whether it is bound or locked,
    /// and when it runs out (0 for never).
    /// </summary>
    public class GoodsInfoBase
    {
        public uint m_id;
        public uint m_count;
        public ulong m_uid;
        public bool isBind;
        public bool isLock;
        public uint endTime;
    }
}
