// Stand-in for NGUI's UIDragScrollView: the scroll view a drag on the object moves.
using UnityEngine;

public class UIDragScrollView : MonoBehaviour
{
    public UIScrollView scrollView;
}
