using System.Collections.Generic;

namespace Goods
{
    /// <summary>
    /// One container's goods by slot.
    /// </summary>
    public class Backpack
    {
        public readonly Dictionary<byte, GoodsInfoBase> m_goodsOfIndex = new Dictionary<byte, GoodsInfoBase>();
    }
}
