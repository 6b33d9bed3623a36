/*
 * Places a tooltip beside the widget that was clicked, working in the screen space of the top UI
 * camera. It puts the tooltip below and to the left of that widget, and switches to its right side
 * or pins it upward when that would cross the left or bottom screen edge.
 */
using UnityEngine;
using Common;
using Common.CommonHelper;

// Tips框的设定帮助
public class TipsSet
{
    /// <summary>
    /// 根据点击的物体或该UI定位tips位置
    /// </summary>
    /// <param name="posObj">若为空则为固定位置</param>
    /// <param name="setTrs"> 定位UI </param>
    /// <param name="widget"> 定位UI的底框 </param>
    public static void SetPos(GameObject posObj, Transform setTrs, UIWidget widget)
    {
        // 获取UI相机
        Camera uiCamera = UIManager.Instance.CameraUITop;
        // Without the camera the transform is left where it is.
        if (uiCamera == null)
        {
            return;
        }

        // 全屏比例偏移值
        float convertNumber = 1 / UIHelps.activeScale;

        Vector3 vec3;
        vec3 = new Vector3();
        float objHeight = 0;
        float objWidth = 0; 

        UIWidget tempWidget;
        if (posObj == null)
        {
            // With no anchor object, a fixed viewport point is used, 85% across and 70% up.
            vec3 = uiCamera.ViewportToScreenPoint(new Vector3(0.85f, 0.7f, 0));
        }
        else
        {
            tempWidget = posObj.GetComponent<UIWidget>();
            if (tempWidget)
            {
                vec3 = uiCamera.WorldToScreenPoint(posObj.transform.position);
                // Widget sizes are in UI units; multiplying by 1/activeScale brings them to the
                // scale of the screen point they are compared with.
                objHeight = tempWidget.height * convertNumber;
                objWidth = tempWidget.width * convertNumber;
            }
            else
            {
                // An anchor without a UIWidget counts as zero-sized, so the anchor point itself is
                // used.
                vec3 = uiCamera.WorldToScreenPoint(posObj.transform.position);
            }
        }


        // 将范围高度计算出来
        float tipsHeight = widget.height * convertNumber;
        // 根据范围高度调整位置
        if (IsTipsPanelHeightOutOfScreen(vec3.y - objHeight/2f, tipsHeight))
        {
            // If the tooltip would pass below the bottom edge, y is pinned at its height; e.g.
            // anchor bottom 100 and height 300 gives 100-300<0, so y becomes 300.
            vec3.y = tipsHeight;
        }
        else
        {
            vec3.y = vec3.y - objHeight / 2f;
        }

        // 将范围宽度计算出来
        float tipsWidth = (widget.width - 10) * convertNumber;
        // 根据范围宽度调整位置
        if (IsTipsPanelWidthOutOfScreen(vec3.x - objWidth / 2f, tipsWidth))
        {
            // If it would pass the left edge, it shifts right by half the two widths combined;
            // otherwise it shifts left by the same amount. The width is taken 10 units narrower.
            vec3.x = vec3.x + (tipsWidth + objWidth) / 2f;
        }
        else
        {
            vec3.x = vec3.x - (tipsWidth + objWidth) / 2f;
        }

        // Converts back to world space; the z of the local position is then forced to -800 to draw
        // it on top.
        setTrs.position = uiCamera.ScreenToWorldPoint(vec3);

        // 将层级提到最上
        setTrs.localPosition = new Vector3(setTrs.localPosition.x, setTrs.localPosition.y, -800);

    }

    private static bool IsTipsPanelHeightOutOfScreen(float tipsPosy, float tipsHeight)
    {
        // A strict comparison: exactly touching the edge does not count as out of screen.
        return tipsPosy - tipsHeight < 0;
    }

    private static bool IsTipsPanelWidthOutOfScreen(float tipsPosX, float tipsWidth)
    {
        return tipsPosX - tipsWidth < 0;
    }
}
