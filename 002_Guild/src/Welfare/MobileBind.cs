using UnityEngine;

namespace Welfare
{
    /// <summary>
    /// The page for binding a mobile number (done outside this client): its button shows while
    /// the hub shows its page as open.
    /// </summary>
    public class MobileBind : MonoBehaviour
    {
        public void ChangeBtnState()
        {
            WelfareInfo info = WelfareManager.Instance.m_dailyInfo.Find(i => i.type == WelfareType.MobileBind);
            transform.Find("BindButton").gameObject.SetActive(info != null && info.showType != WelfareShowType.GrayShow);
        }
    }
}
