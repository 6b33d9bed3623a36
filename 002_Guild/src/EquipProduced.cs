using Goods;

/// <summary>
/// Makes equipment that the role does not have, to show what a recipe makes or needs.
/// </summary>
public static class EquipProduced
{
    /// <summary>A piece of that equipment id of the quality (or, for -1, the table's).</summary>
    public static EquipInfo ProduceEquip(int id, int quality, bool bind)
    {
        Database.Equipment row = Database.Equipment.Get(id);
        return new EquipInfo { m_id = (uint)id, m_count = 1, isBind = bind, m_quality = quality >= 0 || row == null ? quality : row.quality };
    }
}
