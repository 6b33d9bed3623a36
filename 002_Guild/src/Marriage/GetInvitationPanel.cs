/*
 * Opens or reactivates the invitation panel. The close and cancel buttons both close the scene,
 * and the OK button enters copy map 6040 through PelnoTra.Scene without closing the panel.
 */
using Common;
using UnityEngine;

namespace Marriage
{
    public class GetInvitationPanel : UIScene
    {
        private UILabel lblTips;

        /// <summary>
        /// Reactivates an instance UIManager already has rather than opening another one.
        /// </summary>
        public static GetInvitationPanel Open()
        {
            GetInvitationPanel cp = Singleton<UIManager>.Instance.FindUISceneByType<GetInvitationPanel>();
            if (cp == null)
            {
                cp = Singleton<UIManager>.Instance.OpenScene<GetInvitationPanel>("UI/Panel/Marriage/GetInvitationPanel", true, true, true);
            }
            else
            {
                cp.gameObject.SetActive(true);
            }
            return cp;
        }

        private void OnClose(GameObject go)
        {
            Singleton<UIManager>.Instance.CloseScene(this, true);
        }

        void Awake()
        {
            UIEventListener.Get(transform.Find("Base/Close").gameObject).onClick += OnClose;
            UIEventListener.Get(transform.Find("BtnOk").gameObject).onClick += BtnOkHandler;
            UIEventListener.Get(transform.Find("BtnCancel").gameObject).onClick += OnClose;

            lblTips = transform.FindChild("TxtTips").GetComponent<UILabel>();

            Start();
        }

        void BtnOkHandler(GameObject go)
        {
            PelnoTra.Scene.EnterCopyMap(6040);
        }
    }
}
