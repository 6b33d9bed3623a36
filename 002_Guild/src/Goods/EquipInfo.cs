namespace Goods
{
    /// <summary>
    /// A piece of equipment, and its quality.
    /// </summary>
    public class EquipInfo : GoodsInfoBase
    {
        public int m_quality;
    }
}
