/*
 * Shows a reusable yes/no dialog and reports the choice through a callback. OpenWith reuses an
 * open instance or opens a new one, then sets the texts and an optional countdown. Update ticks
 * the countdown once per second on the chosen button's label and presses that button when it
 * reaches zero. Either handler invokes the callback at most once and closes the scene.
 */
using Common;
using UnityEngine;

namespace Marriage
{
    public class ConfirmPanel : UIScene
    {
        private UILabel lblInfo;
        private UILabel lblOk;
        private UILabel lblCancel;

        /// <summary>
        /// Seconds left on the countdown. Any value at or below zero turns the countdown off, and
        /// -1 is the default.
        /// </summary>
        private int timeOut = -1;
        private string strOk;
        private string strCancel;
        /// <summary>
        /// Picks which button shows the countdown and is pressed when it expires.
        /// </summary>
        private bool timeOutForOk = true;

        private float timeDelta = 0f;

        public delegate void CallbackDelegate(bool isOk);

        private CallbackDelegate callback;

        /// <summary>
        /// Reactivates an instance UIManager already has rather than opening a second one.
        /// </summary>
        public static ConfirmPanel Open()
        {
            ConfirmPanel cp = Singleton<UIManager>.Instance.FindUISceneByType<ConfirmPanel>();
            if (cp == null)
            {
                cp = Singleton<UIManager>.Instance.OpenScene<ConfirmPanel>("UI/Panel/Marriage/ConfirmPanel", true, true, true);
            }
            else
            {
                cp.gameObject.SetActive(true);
            }
            return cp;
        }

        public static ConfirmPanel OpenWith(string info, string _strOk, string _strCancel, CallbackDelegate _callback = null, int _timeOut = -1, bool _timeOutForOk = true)
        {
            ConfirmPanel cp = Open();
            cp.lblInfo.text = info;
            cp.lblOk.text = _strOk;
            cp.lblCancel.text = _strCancel;
            cp.callback = _callback;
            cp.timeOut = _timeOut;
            cp.strOk = _strOk;
            cp.strCancel = _strCancel;
            cp.timeOutForOk = _timeOutForOk;
            // Resets the partial second so a reused dialog starts its countdown from a full
            // second.
            cp.timeDelta = 0f;
            return cp;
        }

        public static ConfirmPanel OpenWith(string info, CallbackDelegate _callback = null)
        {
            // Uses localized default button texts with no countdown.
            return OpenWith(info, Locale.TextManager.GetText_S(Locale.TextDef.FID_347677), Locale.TextManager.GetText_S(Locale.TextDef.FID_471776), _callback);
        }

        void Awake()
        {
            UIEventListener.Get(transform.Find("BtnOk").gameObject).onClick += BtnOkHandler;
            UIEventListener.Get(transform.Find("BtnCancel").gameObject).onClick += BtnCancelHandler;

            lblInfo = transform.FindChild("LblInfo").GetComponent<UILabel>();
            lblOk = transform.FindChild("BtnOk/Label").GetComponent<UILabel>();
            lblCancel = transform.FindChild("BtnCancel/Label").GetComponent<UILabel>();

            Start();
        }

        void Update()
        {
            // Worked example: timeOut 3 shows "(3)" after the button text. Each full second of
            // accumulated deltaTime lowers the count by one, and at 0 the chosen handler fires.
            // The count then stays at 0, so Update does nothing more.
            if (timeOut > 0)
            {
                if(timeOutForOk)
                    lblOk.text = strOk + "(" + timeOut + ")";
                else
                    lblCancel.text = strCancel + "(" + timeOut + ")";

                timeDelta += Time.deltaTime;
                if (timeDelta > 1f)
                {
                    timeDelta -= 1f;
                    timeOut--;
                }
                if (timeOut <= 0)
                {
                    if(timeOutForOk)
                        BtnOkHandler(null);
                    else
                        BtnCancelHandler(null);
                }
            }
        }

        void BtnOkHandler(GameObject go)
        {
            if (callback != null)
            {
                callback(true);
                // Clearing the callback means a click after the countdown has already fired cannot
                // report a second answer.
                callback = null;
            }
            Singleton<UIManager>.Instance.CloseScene(this, true);
        }

        void BtnCancelHandler(GameObject go)
        {
            if (callback != null)
            {
                callback(false);
                callback = null;
            }
            Singleton<UIManager>.Instance.CloseScene(this, true);
        }
    }
}
