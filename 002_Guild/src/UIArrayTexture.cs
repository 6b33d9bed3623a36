using UnityEngine;

/// <summary>
/// A text drawn from a row of character textures (numbers of combat texts): its content and
/// colour.
/// </summary>
public class UIArrayTexture : MonoBehaviour
{
    public string content = string.Empty;
    public Color color = Color.white;

    public void SetStrContent(string text, Color textColor)
    {
        content = text;
        color = textColor;
    }
}
