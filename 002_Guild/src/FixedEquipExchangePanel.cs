/// <summary>The fixed equipment exchange panel; it closes on maps other than wild and mining maps.</summary>
public class FixedEquipExchangePanel : UIScene
{
}
