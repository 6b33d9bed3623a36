// Stand-in for NGUI's UILabel: keeps its text; nothing is drawn.
public class UILabel : UIWidget
{
    public string text = string.Empty;

    /// <summary>Whether [color] codes in the text are read as codes (nothing is drawn here).</summary>
    public bool supportEncoding = true;
}
