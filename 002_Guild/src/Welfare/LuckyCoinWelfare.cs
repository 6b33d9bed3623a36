using UnityEngine;

namespace Welfare
{
    /// <summary>
    /// The friends' lottery page of the welfare hub (WelfarePanel puts it on its page).
    /// </summary>
    public class LuckyCoinWelfare : MonoBehaviour
    {
    }
}
