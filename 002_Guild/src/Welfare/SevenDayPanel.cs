using UnityEngine;

namespace Welfare
{
    /// <summary>
    /// The seven-day sign-in page of the welfare hub: one button a day (1 to 7), showing whether
    /// its reward is to be taken or taken.
    /// </summary>
    public class SevenDayPanel : MonoBehaviour
    {
        public void ChangeBtnState(int index, CheckState state)
        {
            Transform day = transform.Find(index.ToString());
            day.Find("CanGet").gameObject.SetActive(state == CheckState.CanGet);
            day.Find("HasGot").gameObject.SetActive(state == CheckState.HasGot);
        }
    }
}
