/*
 * Shows an old and a new rune property side by side and sends the player's accept or decline
 * choice to the server. OpenWith reuses or opens the panel, stores the flag ID and fills both
 * property labels. Either button then sends a U2GS_RuneCastAffirm carrying that ID and closes the
 * panel.
 */
using UnityEngine;
using Network;
using Network.Messages;
using Common;
using Database;

namespace Rune
{
    public class RuneCastEndPanel : UIScene
    {
        /// <summary>
        /// Set only in OpenWith and echoed back in both replies. Opening with Open alone keeps the
        /// value from any earlier OpenWith, or zero on a fresh panel.
        /// </summary>
        ulong flagID;
        UILabel lblAtt1;
        UILabel lblAtt2;
        UILabel lblCost;

        void Awake()
        {
            lblAtt1 = transform.FindChild("lblAtt1").GetComponent<UILabel>();
            lblAtt2 = transform.FindChild("lblAtt2").GetComponent<UILabel>();
            lblCost = transform.FindChild("LblCost").GetComponent<UILabel>();
            
            // The cost tip is the localized format string filled with the first setpara entry of
            // the rune_regain global setup, read as a string.
            lblCost.text = string.Format(Locale.TextManager.GetText_S(Locale.TextDef.cast_ok_tips),Database.GlobalSetup.Get("rune_regain").setpara.Get<string>(0) );
            // BtnClose shares the OK handler, so closing the panel confirms the new property
            // instead of declining it.
            UIEventListener.Get(transform.FindChild("BtnClose").gameObject).onClick += BtnOkHandler;
            UIEventListener.Get(transform.FindChild("BtnOk").gameObject).onClick += BtnOkHandler;
            UIEventListener.Get(transform.FindChild("BtnCancel").gameObject).onClick += BtnCancelHandler;

            transform.Find("TxtTitle").GetComponent<UILabel>().text = Locale.TextManager.GetText_S(Locale.TextDef.cast_ok);
            transform.Find("LblInfo1").GetComponent<UILabel>().text = Locale.TextManager.GetText_S(Locale.TextDef.old_prop);
            transform.Find("LblInfo2").GetComponent<UILabel>().text = Locale.TextManager.GetText_S(Locale.TextDef.new_prop);
            transform.Find("BtnOk/Label").GetComponent<UILabel>().text = Locale.TextManager.GetText_S(Locale.TextDef.D_4);
            transform.Find("BtnCancel/Label").GetComponent<UILabel>().text = Locale.TextManager.GetText_S(Locale.TextDef.attribute_totelRecover_show);

        }
        public static RuneCastEndPanel Open()
        {
            // An existing instance is reactivated rather than duplicated, so at most one panel is
            // open and each call overwrites its labels.
            var scene = Singleton<Common.UIManager>.Instance.FindUISceneByType<RuneCastEndPanel>();
            if (scene == null)
            {
                scene = Singleton<Common.UIManager>.Instance.OpenScene<RuneCastEndPanel>("UI/Panel/Rune/RuneCastEndPanel", true, true, true);
            }
            else
            {
                scene.gameObject.SetActive(true);
            }
           
            return scene;
        }
        public static RuneCastEndPanel OpenWith(ulong _flagID, RuneBaseProp _oldprop, RuneBaseProp _newprop)
        {
            var scene = RuneCastEndPanel.Open();
            scene.flagID = _flagID;
            var oldinfo = BattlePropInfo.Get((int)_oldprop.m_prop);
            // A calcType of 1 is passed as true to GetAttributrInfo. Each label is then built as
            // the property description, a space and this formatted value.
            string figure =UIData.GetAttributrInfo(oldinfo.display, _oldprop.m_value,_oldprop.m_calcType == 1);
            var newInfo = BattlePropInfo.Get((int)_newprop.m_prop);
            string newFigure = UIData.GetAttributrInfo(newInfo.display, _newprop.m_value, _newprop.m_calcType == 1);
            
            scene.lblAtt1.text = oldinfo.desc + " " + figure;
            scene.lblAtt2.text = newInfo.desc + " " + newFigure; 
            return scene;
        }

        private void BtnOkHandler(GameObject go)
        {
            U2GS_RuneCastAffirm _oMsg = new U2GS_RuneCastAffirm();
            _oMsg.m_flagID = flagID;
            _oMsg.m_isAffirm = true;
            Networker.Instance.SendMessage(_oMsg);
            // The reply is sent before the scene is closed.
            Singleton<Common.UIManager>.Instance.CloseScene(this, true);
        }
        private void BtnCancelHandler(GameObject go)
        {
            U2GS_RuneCastAffirm _oMsg = new U2GS_RuneCastAffirm();
            _oMsg.m_flagID = flagID;
            _oMsg.m_isAffirm = false;
            Networker.Instance.SendMessage(_oMsg);
            Singleton<Common.UIManager>.Instance.CloseScene(this, true);
            // Only declining asks an open RunePanel to ShowPropEffect; if no RunePanel is found,
            // nothing more happens.
            var scene = Singleton<Common.UIManager>.Instance.FindUISceneByType<RunePanel>();
            if (scene != null)
            {
                scene.ShowPropEffect();
            }
        }
        
    }
}
