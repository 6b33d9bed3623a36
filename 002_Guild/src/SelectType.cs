/// <summary>
/// What SinglePanelMgr.EquipSelectpanel lists equipment for: another piece in place of one.
/// </summary>
public enum SelectType
{
    OtherEquips,
}
