// Stand-in for NGUI's UILabel: keeps its text; nothing is drawn.
public class UILabel : UIWidget
{
    public string text = string.Empty;
}
