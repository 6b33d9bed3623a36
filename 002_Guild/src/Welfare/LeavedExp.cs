using UnityEngine;

namespace Welfare
{
    /// <summary>
    /// The page of the experience gathered while away (the server's record of it).
    /// </summary>
    public class LeavedExp : MonoBehaviour
    {
        public void UpdateLeavedInfo()
        {
            uint exp;
            GameSettingData.Instance.TryGetServerDataFromDict((ushort)GameSetting.LocalPresetIds.LAID_LEAVEDEXP, out exp);
            transform.Find("Exp").GetComponent<UILabel>().text = exp.ToString();
        }
    }
}
