// Stand-in for NGUI's UIGrid: lays its active children out in cells, in order, maxPerLine to a
// row (0: one column).
using UnityEngine;

public class UIGrid : MonoBehaviour
{
    public float cellWidth = 200f;
    public float cellHeight = 200f;
    public int maxPerLine = 0;
    /// <summary>Set to lay the children out at the next frame's update.</summary>
    public bool repositionNow = false;

    public void Reposition()
    {
        repositionNow = false;
        int i = 0;
        foreach (Transform child in transform)
        {
            if (!child.gameObject.activeSelf)
            {
                continue;
            }

            int x = maxPerLine > 0 ? i % maxPerLine : 0;
            int y = maxPerLine > 0 ? i / maxPerLine : i;
            child.localPosition = new Vector3(x * cellWidth, -y * cellHeight, 0);
            ++i;
        }
    }

    void Update()
    {
        if (repositionNow)
        {
            Reposition();
        }
    }
}
