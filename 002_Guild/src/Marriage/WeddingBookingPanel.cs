/*
 * Lets the player book a wedding slot or, once a booking exists, view and manage it. Awake
 * requests the engagement list from the server, fills both wedding type cards from the WeddingType
 * table and builds one row per WeddingTime entry, leaving both the booking view and the waiting
 * view hidden. UpdateUI then shows the booking view when MarriageManager reports no engagement of
 * the player's own, and the waiting view otherwise. Selection state lives in currSelectType and
 * currSelectTimeId: the type and time click handlers set it, and BtnOkHandler reads it when it
 * sends the build request. Cancel and invite each go through a confirm dialog before their request
 * is sent.
 */
namespace Marriage
{
    using Common;
    using Database;
    using PelnoTra;
    using Locale;
    using Network;
    using Network.Messages;
    using System;
    using System.Collections.Generic;
    using UnityEngine;

    public class WeddingBookingPanel : UIScene
    {
        private UILabel lblName;
        private UILabel lblType;
        private UILabel lblTime;
        private UILabel lblDesc;
        private Transform transGrid;
        /// <summary>
        /// Selected slot id, made of the day start in seconds plus the WeddingTime key. 0 means
        /// nothing is selected, which BtnOkHandler rejects with a prompt.
        /// </summary>
        private int currSelectTimeId;
        /// <summary>
        /// Selected wedding type key, 1 or 2, matching the WeddingType rows shown on the two type
        /// cards. Awake sets it to 1 by default.
        /// </summary>
        private uint currSelectType;
        private GameObject goBook;
        private GameObject goWait;
        private UILabel lblTitle;
        private List<Transform> listTransTimeItem = new List<Transform>();

        /// <summary>
        /// Hooks the three buttons of the waiting view and caches its labels. It must run before
        /// UpdateWaitItem, which writes to these labels.
        /// </summary>
        private void InitWaitComponents()
        {
            UIEventListener.Get(base.transform.Find("GoWait/BtnCancel").gameObject).onClick += new UIEventListener.VoidDelegate(this.BtnCancelClickHandler);
            UIEventListener.Get(base.transform.Find("GoWait/BtnInvite").gameObject).onClick += new UIEventListener.VoidDelegate(this.BtnInviteClickHandler);
            UIEventListener.Get(base.transform.Find("GoWait/BtnGo").gameObject).onClick += new UIEventListener.VoidDelegate(this.BtnGoClickHandler);
            this.lblName = base.transform.Find("GoWait/SpBg/LblName").GetComponent<UILabel>();
            this.lblType = base.transform.Find("GoWait/SpBg/LblType").GetComponent<UILabel>();
            this.lblTime = base.transform.Find("GoWait/SpBg/LblTime").GetComponent<UILabel>();
            this.lblDesc = base.transform.Find("GoWait/SpBg/LblDesc").GetComponent<UILabel>();
        }

        private void UpdateWaitItem(EngagementCell cell)
        {
            this.lblName.text = string.Format(TextManager.GetText_S(TextDef.WeddingBookingPanel_9), cell.m_inviteeRoleName, cell.m_suitorRoleName);
            // Wedding type 1 gets one text and any other type gets the second text.
            this.lblType.text = string.Format(TextManager.GetText_S(TextDef.WeddingBookingPanel_10), (cell.m_weddingType == 1) ? TextManager.GetText_S(TextDef.WeddingBookingPanel_11) : TextManager.GetText_S(TextDef.WeddingBookingPanel_12));
            // The low two decimal digits of the wedding id are the WeddingTime key, because ids
            // are built as day start plus key. For example, id 172803 gives key 3.
            WeddingTime time = WeddingTime.Get((int) (cell.m_weddingID % 100));
            this.lblTime.text = string.Format(TextManager.GetText_S(TextDef.WeddingBookingPanel_13), time.start_time, time.end_time);
            this.lblDesc.text = TextManager.GetText_S(TextDef.WeddingBookingPanel_15);
        }

        private void BtnCancelClickHandler(GameObject go)
        {
            ConfirmPanel.CallbackDelegate callback = null;
            // The minimum order time setting is read as a string and placed inside the confirm
            // text.
            string orderTime = Database.GlobalSetup.Get("wedding_order_time_min").setpara.Get<string>(0);
            if (callback == null)
            {
                callback = delegate (bool isOk) {
                    if (isOk)
                    {
                        // The engagement is looked up when the player confirms, not when the
                        // dialog opens, so the id sent is the one current at that moment.
                        EngagementCell myEngagementCell = Singleton<MarriageManager>.Instance.GetMyEngagementCell();
                        U2GS_MarriageEngagementCancel_Request msg = new U2GS_MarriageEngagementCancel_Request();
                        msg.m_weddingID = myEngagementCell.m_weddingID;
                        Networker.Instance.SendMessage(msg);
                    }
                };
            }
            ConfirmPanel.OpenWith(string.Format(TextManager.GetText_S(TextDef.WeddingBookingPanel_3), orderTime), TextManager.GetText_S(TextDef.PlayerDetailPanel_12), TextManager.GetText_S(TextDef.PlayerDetailPanel_14), callback, -1, false);
        }

        private void BtnInviteClickHandler(GameObject go)
        {
            ConfirmPanel.OpenWith(TextManager.GetText_S(TextDef.WeddingBookingPanel_2), TextManager.GetText_S(TextDef.PlayerDetailPanel_12), TextManager.GetText_S(TextDef.PlayerDetailPanel_14), delegate (bool isOk) {
                if (isOk)
                {
                    U2GS_MarriageWeddingInvite_Request msg = new U2GS_MarriageWeddingInvite_Request();
                    // The invite request is sent with no fields set.
                    Networker.Instance.SendMessage(msg);
                }
            }, -1, false);
        }

        private void BtnGoClickHandler(GameObject go)
        {
            Scene.EnterCopyMap(6040);
        }

        public static WeddingBookingPanel Open()
        {
            // An already open instance is reactivated instead of loading the prefab again.
            WeddingBookingPanel uISceneByType = Singleton<UIManager>.Instance.FindUISceneByType<WeddingBookingPanel>();
            if (uISceneByType == null)
            {
                uISceneByType = Singleton<UIManager>.Instance.OpenScene<WeddingBookingPanel>("UI/Panel/Marriage/WeddingBookingPanel", true, true, true);
            }
            else
            {
                uISceneByType.gameObject.SetActive(true);
            }
            return uISceneByType;
        }

        private void OnClose(GameObject go)
        {
            Singleton<UIManager>.Instance.CloseScene(this, true);
        }

        private void Awake()
        {
            // The engagement list is requested first. The panel shows neither view until a later
            // UpdateUI call decides which one applies.
            U2GS_MarriageEngagementList_Request msg = new U2GS_MarriageEngagementList_Request();
            Networker.Instance.SendMessage(msg);
            UIEventListener.Get(base.transform.Find("Base/Close").gameObject).onClick += new UIEventListener.VoidDelegate(this.OnClose);
            UIEventListener.Get(base.transform.Find("GoBook/BtnOk").gameObject).onClick += new UIEventListener.VoidDelegate(this.BtnOkHandler);
            UIEventListener.Get(base.transform.Find("GoBook/SpTypeBg/TypeItem1").gameObject).onClick += new UIEventListener.VoidDelegate(this.TypeItem1ClickHandler);
            UIEventListener.Get(base.transform.Find("GoBook/SpTypeBg/TypeItem2").gameObject).onClick += new UIEventListener.VoidDelegate(this.TypeItem2ClickHandler);
            this.transGrid = base.transform.FindChild("GoBook/SpTimeBg/Grid");
            // Type cards 1 and 2 are filled from WeddingType rows 1 and 2, showing the name, order
            // cost, show time and description.
            Database.WeddingType type = Database.WeddingType.Get(1);
            base.transform.Find("GoBook/SpTypeBg/TypeItem1/Label").GetComponent<UILabel>().text = type.name;
            base.transform.Find("GoBook/SpTypeBg/TypeItem1/Sprite/Label").GetComponent<UILabel>().text = type.order_cost.ToString();
            base.transform.Find("GoBook/SpTypeBg/TypeItem1/LblTime").GetComponent<UILabel>().text = string.Format(TextManager.GetText_S(TextDef.WeddingBookingPanel_4), type.show_time);
            base.transform.Find("GoBook/SpTypeBg/TypeItem1/LblDesc").GetComponent<UILabel>().text = type.describe;
            type = Database.WeddingType.Get(2);
            base.transform.Find("GoBook/SpTypeBg/TypeItem2/Label").GetComponent<UILabel>().text = type.name;
            base.transform.Find("GoBook/SpTypeBg/TypeItem2/Sprite/Label").GetComponent<UILabel>().text = type.order_cost.ToString();
            base.transform.Find("GoBook/SpTypeBg/TypeItem2/LblTime").GetComponent<UILabel>().text = string.Format(TextManager.GetText_S(TextDef.WeddingBookingPanel_4), type.show_time);
            base.transform.Find("GoBook/SpTypeBg/TypeItem2/LblDesc").GetComponent<UILabel>().text = type.describe;
            this.lblTitle = base.transform.Find("Base/Title/Label").GetComponent<UILabel>();
            this.goBook = base.transform.Find("GoBook").gameObject;
            this.goWait = base.transform.Find("GoWait").gameObject;
            this.goBook.SetActive(false);
            this.goWait.SetActive(false);
            // The book button is shown only while the player has no partner (partnerRoleID is 0).
            base.transform.Find("GoBook/BtnOk").gameObject.SetActive(Singleton<MarriageManager>.Instance.partnerRoleID == 0UL);
            this.InitWaitComponents();
            // Passing null selects type 1 by default; the handler does not use its argument.
            this.TypeItem1ClickHandler(null);
            this.UpdateTimeItem();
            this.Start();
        }

        public void UpdateUI()
        {
            EngagementCell myEngagementCell = Singleton<MarriageManager>.Instance.GetMyEngagementCell();
            // Exactly one view is active: booking when the player has no engagement, waiting when
            // one exists.
            this.goBook.SetActive(myEngagementCell == null);
            this.goWait.SetActive(myEngagementCell != null);
            if (myEngagementCell != null)
            {
                this.lblTitle.text = TextManager.GetText_S(TextDef.WeddingBookingPanel_5);
                this.UpdateWaitItem(myEngagementCell);
            }
            else
            {
                this.lblTitle.text = TextManager.GetText_S(TextDef.WeddingBookingPanel_6);
                // Rebuilding the rows also clears any time selection made earlier.
                this.UpdateTimeItem();
            }
        }

        private void UpdateTimeItem()
        {
            // The selection is dropped because every row is about to be refreshed.
            this.currSelectTimeId = 0;
            List<int> keys = Database.WeddingTime.GetKeys(false, null);
            int count = keys.Count;
            // The first grid child is the row template. It is cloned until the grid has one row
            // per WeddingTime key; existing rows are reused, and the grid never shrinks.
            GameObject template = this.transGrid.GetChild(0).gameObject;
            template.SetActive(true);
            for (int j = this.transGrid.childCount; j < count; j++)
            {
                GameObject row = UnityEngine.Object.Instantiate(template) as GameObject;
                row.transform.parent = this.transGrid;
                row.transform.localScale = Vector3.one;
                // Each clone sits 50 units below the previous one, so row j is at y = -50 * j.
                row.transform.localPosition = new Vector3(0f, (float) (j * -50));
            }
            ulong getTodayStartSecond = MarriageManager.GetTodayStartSecond;
            for (int i = 0; i < count; i++)
            {
                Transform child = this.transGrid.GetChild(i);
                UIEventListener listener = UIEventListener.Get(child.gameObject);
                listener.onClick += new UIEventListener.VoidDelegate(this.TimeItemClickHandler);
                WeddingTime time = Database.WeddingTime.Get(keys[i]);
                // The row stores day start plus key; day start 172800 and key 3 give 172803. The
                // handlers recover the key with % 100, which holds only while keys stay below 100
                // and the day start is a multiple of 100.
                listener.parameter = (int) getTodayStartSecond + keys[i];
                UILabel label = child.FindChild("Label").GetComponent<UILabel>();
                label.text = time.start_time + "-" + time.end_time;
                // Gray marks a slot whose start time today has already passed. Among future slots,
                // red marks one that is already booked and green marks a free one.
                if ((ulong) ((long) getTodayStartSecond + time.start_time.totalSecond) <= GameTime.GetCurTime)
                {
                    label.color = Color.gray;
                }
                else
                {
                    EngagementCell engagementCellByWeddingTimeId = Singleton<MarriageManager>.Instance.GetEngagementCellByWeddingTimeId(keys[i]);
                    if (engagementCellByWeddingTimeId != null)
                    {
                        label.color = Color.red;
                    }
                    else
                    {
                        label.color = Color.green;
                    }
                }
                UISprite sprite = child.GetComponent<UISprite>();
                // The background is reset to white, so no row looks selected after a rebuild.
                sprite.color = Color.white;
            }
        }

        private void UpdateSelectTimeItem()
        {
            // Highlights the row whose stored id equals currSelectTimeId in dark red and sets
            // every other row to white. When currSelectTimeId is 0, no row matches.
            int childCount = this.transGrid.childCount;
            for (int i = 0; i < childCount; i++)
            {
                Transform child = this.transGrid.GetChild(i);
                UIEventListener listener = UIEventListener.Get(child.gameObject);
                UISprite sprite = child.GetComponent<UISprite>();
                sprite.color = (((int) listener.parameter) == this.currSelectTimeId) ? new Color(0.76f, 0f, 0f) : Color.white;
            }
        }

        private string ConvertTime(ulong time)
        {
            // Adds the seconds to the parsed Unix epoch and formats hours and minutes. "hh" is the
            // 12-hour clock, so 13:05 appears as 01:05.
            DateTime epoch = DateTime.Parse("01/01/1970");
            return epoch.AddSeconds((double) time).ToString("hh:mm");
        }

        private void BtnOkHandler(GameObject go)
        {
            // 0 means no slot has been picked, so a prompt is shown and nothing is sent.
            if (this.currSelectTimeId == 0)
            {
                Singleton<SinglePanelMgr>.Instance.MessagePanel(MsgType.SystemPrompt, TextManager.GetText_S(TextDef.WeddingBookingPanel_7), null, null, 0, MsgPriority.Low, true);
            }
            else
            {
                // The booked check looks up the key (id % 100), while the request carries the full
                // id including the day start.
                if (Singleton<MarriageManager>.Instance.GetEngagementCellByWeddingTimeId(this.currSelectTimeId % 100) == null)
                {
                    U2GS_MarriageEngagementBuild_Request msg = new U2GS_MarriageEngagementBuild_Request();
                    msg.m_weddingID = (uint) this.currSelectTimeId;
                    msg.m_weddingType = this.currSelectType;
                    Networker.Instance.SendMessage(msg);
                }
                else
                {
                    Singleton<SinglePanelMgr>.Instance.MessagePanel(MsgType.SystemPrompt, TextManager.GetText_S(TextDef.WeddingBookingPanel_8), null, null, 0, MsgPriority.Low, true);
                }
            }
        }

        private void TypeItem1ClickHandler(GameObject go)
        {
            // Records type 1 as chosen, tints its card pink and clears the other card.
            // TypeItem2ClickHandler does the same for type 2.
            this.currSelectType = 1;
            UISprite typeItem1 = base.transform.Find("GoBook/SpTypeBg/TypeItem1").GetComponent<UISprite>();
            UISprite typeItem2 = base.transform.Find("GoBook/SpTypeBg/TypeItem2").GetComponent<UISprite>();
            typeItem1.color = new Color(1f, 0.7f, 0.7f);
            typeItem2.color = Color.white;
        }

        private void TypeItem2ClickHandler(GameObject go)
        {
            this.currSelectType = 2;
            UISprite typeItem1 = base.transform.Find("GoBook/SpTypeBg/TypeItem1").GetComponent<UISprite>();
            UISprite typeItem2 = base.transform.Find("GoBook/SpTypeBg/TypeItem2").GetComponent<UISprite>();
            typeItem1.color = Color.white;
            typeItem2.color = new Color(1f, 0.7f, 0.7f);
        }

        private void TimeItemClickHandler(GameObject go)
        {
            UIEventListener component = UIEventListener.Get(go);
            int num = (int) component.parameter;
            Database.WeddingTime time = Database.WeddingTime.Get(num % 100);
            // A slot whose start time today is at or before the current game time cannot be
            // chosen.
            if ((ulong) ((long) MarriageManager.GetTodayStartSecond + time.start_time.totalSecond) <= GameTime.GetCurTime)
            {
                Singleton<SinglePanelMgr>.Instance.MessagePanel(MsgType.SystemPrompt, TextManager.GetText_S(TextDef.WeddingBookingPanel_1), null, null, 0, MsgPriority.Low, true);
            }
            else
            {
                // This booked check looks up the engagement by the full stored id.
                EngagementCell cell = Singleton<MarriageManager>.Instance.GetEngagementCell((uint) num);
                if (cell != null)
                {
                    Singleton<SinglePanelMgr>.Instance.MessagePanel(MsgType.SystemPrompt, TextManager.GetText_S(TextDef.WeddingBookingPanel_8), null, null, 0, MsgPriority.Low, true);
                }
                else
                {
                    // Only a future, unbooked slot becomes the selection and gets highlighted.
                    this.currSelectTimeId = num;
                    this.UpdateSelectTimeItem();
                }
            }
        }
    }
}
