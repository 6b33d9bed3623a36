using UnityEngine;

namespace Welfare
{
    /// <summary>
    /// The reward for updating the game's resources of the welfare hub (WelfarePanel puts it on its page).
    /// </summary>
    public class ResUpdateReward : MonoBehaviour
    {
    }
}
