using UnityEngine;

namespace Welfare
{
    /// <summary>
    /// The daily sign-in page of the welfare hub (WelfarePanel puts it on its page).
    /// </summary>
    public class NewEveryDayPanel : MonoBehaviour
    {
    }
}
