using UnityEngine;

namespace Welfare
{
    /// <summary>
    /// The growth gift page of the welfare hub (WelfarePanel puts it on its page).
    /// </summary>
    public class GrowGift : MonoBehaviour
    {
    }
}
