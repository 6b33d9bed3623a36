using UnityEngine;

/// <summary>
/// The parts of a goods cell.
/// </summary>
public static class ItemManagement
{
    /// <summary>The cell's count label.</summary>
    public static UILabel GetItemNum(Transform cell)
    {
        return cell.Find("Num").GetComponent<UILabel>();
    }
}
