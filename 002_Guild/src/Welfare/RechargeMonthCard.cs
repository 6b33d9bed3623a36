using UnityEngine;

namespace Welfare
{
    /// <summary>
    /// The month card page of the welfare hub (WelfarePanel puts it on its page).
    /// </summary>
    public class RechargeMonthCard : MonoBehaviour
    {
    }
}
