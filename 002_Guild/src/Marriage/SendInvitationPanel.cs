/*
 * Shows a confirmation dialog with a gold label and OK, Cancel and close buttons. Open reuses an
 * existing instance by reactivating it, or loads the prefab. Awake wires the close and Cancel
 * buttons to OnClose, which closes the scene through UIManager, and wires the OK button to
 * BtnOkHandler.
 */
using Common;
using UnityEngine;
namespace Marriage
{
    public class SendInvitationPanel : UIScene
    {
        private UILabel lblGold;
        public static SendInvitationPanel Open()
        {
            SendInvitationPanel sendInvitationPanel = Singleton<UIManager>.Instance.FindUISceneByType<SendInvitationPanel>();
            if (sendInvitationPanel == null)
            {
                sendInvitationPanel = Singleton<UIManager>.Instance.OpenScene<SendInvitationPanel>("UI/Panel/Marriage/SendInvitationPanel", true, true, true);
            }
            else
            {
                sendInvitationPanel.gameObject.SetActive(true);
            }
            return sendInvitationPanel;
        }
        private void OnClose(GameObject go)
        {
            Singleton<UIManager>.Instance.CloseScene(this, true);
        }
        private void Awake()
        {
            UIEventListener.Get(base.transform.Find("Base/Close").gameObject).onClick += new UIEventListener.VoidDelegate(this.OnClose);
            UIEventListener.Get(base.transform.Find("BtnOk").gameObject).onClick += new UIEventListener.VoidDelegate(this.BtnOkHandler);
            UIEventListener.Get(base.transform.Find("BtnCancel").gameObject).onClick += new UIEventListener.VoidDelegate(this.OnClose);
            // Every lookup here is by child path. A missing child makes Awake throw when
            // .gameObject or GetComponent is reached on null.
            this.lblGold = base.transform.FindChild("SpGold/Label").GetComponent<UILabel>();
            this.Start();
        }
        private void BtnOkHandler(GameObject go)
        {
        }
    }
}
