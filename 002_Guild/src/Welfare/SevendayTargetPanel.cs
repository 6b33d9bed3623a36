using UnityEngine;

namespace Welfare
{
    /// <summary>
    /// The seven-day targets page of the welfare hub (WelfarePanel puts it on its page).
    /// </summary>
    public class SevendayTargetPanel : MonoBehaviour
    {
    }
}
