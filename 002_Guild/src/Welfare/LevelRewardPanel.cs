using UnityEngine;

namespace Welfare
{
    /// <summary>
    /// The rewards by role level of the welfare hub (WelfarePanel puts it on its page).
    /// </summary>
    public class LevelRewardPanel : MonoBehaviour
    {
    }
}
