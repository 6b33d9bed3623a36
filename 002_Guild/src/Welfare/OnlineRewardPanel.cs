using UnityEngine;

namespace Welfare
{
    /// <summary>
    /// The reward for time online of the welfare hub (WelfarePanel puts it on its page).
    /// </summary>
    public class OnlineRewardPanel : MonoBehaviour
    {
    }
}
