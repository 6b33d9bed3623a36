/*
 * Collects a blessing text from an input field, sends it to the server as a wedding blessing
 * request, then closes the panel. Open returns the existing instance after reactivating it, or
 * loads the prefab. Awake wires the send button to the handler and wires a click on the panel's
 * own root object to closing it.
 */
using Common;
using Network;
using UnityEngine;
namespace Marriage
{
    public class SendBlessingPanel : UIScene
    {
        private UIInput inputBlessing;
        public static SendBlessingPanel Open()
        {
            SendBlessingPanel sendBlessingPanel = Singleton<UIManager>.Instance.FindUISceneByType<SendBlessingPanel>();
            if (sendBlessingPanel == null)
            {
                sendBlessingPanel = Singleton<UIManager>.Instance.OpenScene<SendBlessingPanel>("UI/Panel/Marriage/SendBlessingPanel", true, true, true);
            }
            else
            {
                sendBlessingPanel.gameObject.SetActive(true);
            }
            return sendBlessingPanel;
        }
        private void Awake()
        {
            this.inputBlessing = base.transform.FindChild("Input").GetComponent<UIInput>();
            UIEventListener.Get(base.transform.FindChild("BtnSend").gameObject).onClick += new UIEventListener.VoidDelegate(this.BtnSendClickHandler);
            UIEventListener.Get(base.gameObject).onClick += new UIEventListener.VoidDelegate(this.OnClose);
        }
        private void OnClose(GameObject go)
        {
            Singleton<UIManager>.Instance.CloseScene(this, true);
        }
        private void BtnSendClickHandler(GameObject go)
        {
            // Empty input sends nothing and leaves the panel open.
            if (this.inputBlessing == null || string.IsNullOrEmpty(this.inputBlessing.value))
            {
                return;
            }
            Network.Messages.U2GS_MarriageWeddingBelessing_Request uniMessage = new Network.Messages.U2GS_MarriageWeddingBelessing_Request();
            // The text passes through the keyword filter before it goes out, so the server
            // receives the replaced version.
            uniMessage.m_belessing = WordFilter.ReplaceKeyWords(this.inputBlessing.value, TFilterType.FILTER_TYPE_0);
            Networker.Instance.SendMessage(uniMessage);
            // Clearing the field before closing means a reopened, reused instance starts empty.
            this.inputBlessing.value = string.Empty;
            this.OnClose(go);
        }
    }
}
