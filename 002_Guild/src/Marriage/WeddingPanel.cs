/*
 * Drives the in-wedding overlay: a countdown to the current wedding's end, the couple's names,
 * gift and invitation buttons, and scrolling barrage text. Awake asks the server for gift counts
 * and, when MarriageManager has no current engagement yet, also for the engagement list. UpdateUI
 * and Update keep asking MarriageManager until it returns a cell, then cache it in nowCell.
 * Barrage labels are pooled in listBarrageItem, up to 20 of them, each reused once its tween time
 * has run out; strings that find no free label wait in listBarrageWait. The candy and flower
 * buttons show the diamond cost in a confirm dialog, then send their request followed by a new
 * gift count request.
 */
namespace Marriage
{
    using Common;
    using Database;
    using Locale;
    using Network;
    using Network.Messages;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using UnityEngine;

    public class WeddingPanel : UIScene
    {
        /// <summary>
        /// Cap on pooled barrage labels. Each pooled label gets its own row, 27 units below the
        /// previous one.
        /// </summary>
        private const int MAX_BARRAGE_COUNT = 20;
        private List<BarrageItem> listBarrageItem = new List<BarrageItem>();
        /// <summary>
        /// First-in, first-out queue of strings that found no free label.
        /// </summary>
        private List<string> listBarrageWait = new List<string>();
        private GameObject goBarragePrefab;
        private UILabel lblTime;
        private UILabel lblName;
        /// <summary>
        /// Current engagement, filled lazily because the engagement list may arrive after the panel
        /// opens.
        /// </summary>
        private EngagementCell nowCell;
        /// <summary>
        /// Pixel size adjustment from UIRoot. 1 means it has not been fetched yet, so ShowBarrage
        /// fetches it again whenever the real value is also 1.
        /// </summary>
        private float uiScale = 1f;
        /// <summary>
        /// Time gathered toward the next one-second countdown refresh.
        /// </summary>
        private float deltaTime;

        public static WeddingPanel Open()
        {
            WeddingPanel uISceneByType = Singleton<UIManager>.Instance.FindUISceneByType<WeddingPanel>();
            if (uISceneByType == null)
            {
                uISceneByType = Singleton<UIManager>.Instance.OpenScene<WeddingPanel>("UI/Panel/Marriage/WeddingPanel", false, true, true);
            }
            else
            {
                uISceneByType.gameObject.SetActive(true);
            }
            return uISceneByType;
        }

        public static void Close()
        {
            WeddingPanel uISceneByType = Singleton<UIManager>.Instance.FindUISceneByType<WeddingPanel>();
            Singleton<UIManager>.Instance.CloseScene(uISceneByType, true);
        }

        private void Awake()
        {
            // Gift counts are requested as soon as the panel wakes.
            U2GS_MarriageWeddingGiftCount_Request msg = new U2GS_MarriageWeddingGiftCount_Request();
            Networker.Instance.SendMessage(msg);
            ScreenLog.Log("enter send:U2GS_MarriageWeddingGiftCount_Request");
            UIEventListener.Get(base.transform.FindChild("Left/BtnInvitation").gameObject).onClick += new UIEventListener.VoidDelegate(this.BtnInvitationHandler);
            UIEventListener.Get(base.transform.FindChild("BottomRight/BtnBlessing").gameObject).onClick += new UIEventListener.VoidDelegate(this.BtnBlessingHandler);
            UIEventListener.Get(base.transform.FindChild("BottomRight/BtnFlower").gameObject).onClick += new UIEventListener.VoidDelegate(this.BtnFlowerHandler);
            UIEventListener.Get(base.transform.FindChild("BottomRight/BtnCandies").gameObject).onClick += new UIEventListener.VoidDelegate(this.BtnCandiesHandler);
            UIEventListener.Get(base.transform.FindChild("TopRight/BtnExit").gameObject).onClick += new UIEventListener.VoidDelegate(ActivityPanel.OnClickLeaveCopyMap);
            this.goBarragePrefab = base.transform.FindChild("Barrage/Item").gameObject;
            this.goBarragePrefab.SetActive(false);
            this.lblTime = base.transform.FindChild("TopRight/Label").GetComponent<UILabel>();
            this.lblTime.text = "00:00";
            this.lblName = base.transform.FindChild("TopRight/SpName/Label").GetComponent<UILabel>();
            this.lblName.text = string.Empty;
            this.nowCell = Singleton<MarriageManager>.Instance.GetNowEngagementCell();
            // With no current engagement known, the list is requested so that a later UpdateUI
            // call or Update tick can find it.
            if (this.nowCell == null)
            {
                U2GS_MarriageEngagementList_Request request2 = new U2GS_MarriageEngagementList_Request();
                Networker.Instance.SendMessage(request2);
            }
            this.UpdateUI();
        }

        public void UpdateUI()
        {
            if (this.nowCell == null)
            {
                this.nowCell = Singleton<MarriageManager>.Instance.GetNowEngagementCell();
            }
            bool isMyWeddingTime = Singleton<MarriageManager>.Instance.IsMyWeddingTime;
            bool hasPartner = Singleton<MarriageManager>.Instance.partnerRoleID != 0;
            // Invitation shows only during the player's own wedding time. Blessing shows only at
            // someone else's wedding. Candies show only for a player with a partner during their
            // own wedding time. Flowers show at any known wedding, and the red envelope button
            // stays hidden.
            base.transform.FindChild("Left/BtnInvitation").gameObject.SetActive(isMyWeddingTime);
            base.transform.FindChild("BottomRight/BtnBlessing").gameObject.SetActive((this.nowCell != null) && !isMyWeddingTime);
            base.transform.FindChild("BottomRight/BtnRedEnvelope").gameObject.SetActive(false);
            base.transform.FindChild("BottomRight/BtnCandies").gameObject.SetActive(hasPartner && isMyWeddingTime);
            base.transform.FindChild("BottomRight/BtnFlower").gameObject.SetActive(this.nowCell != null);
            // The names are wrapped in NGUI color tags so that both show in red.
            this.lblName.text = (this.nowCell != null) ? string.Format("[ff0000]{0}[-] & [ff0000]{1}[-]", this.nowCell.m_inviteeRoleName, this.nowCell.m_suitorRoleName) : string.Empty;
        }

        private void Update()
        {
            this.deltaTime += Time.deltaTime;
            if (this.deltaTime >= 1f)
            {
                // Subtracting 1 instead of zeroing keeps the leftover time, so ticks stay one
                // second apart on average.
                this.deltaTime -= 1f;
                if (this.nowCell == null)
                {
                    this.nowCell = Singleton<MarriageManager>.Instance.GetNowEngagementCell();
                }
                if (this.nowCell != null)
                {
                    WeddingTime time = WeddingTime.Get((int) (this.nowCell.m_weddingID % 100));
                    // Seconds left = day start + slot end - current game time; a missing
                    // WeddingTime row counts as an end time of 0. For example, 125 seconds left
                    // shows as "02:05", and negative values are clamped so the label stops at
                    // "00:00".
                    int secondsLeft = ((((int) MarriageManager.GetTodayStartSecond) + ((time != null) ? time.end_time.totalSecond : 0)) - ((int) GameTime.GetCurTime));
                    secondsLeft = (secondsLeft >= 0) ? secondsLeft : 0;
                    int minutes = secondsLeft / 60;
                    int seconds = secondsLeft % 60;
                    this.lblTime.text = string.Format("{0}:{1}", minutes.ToString("00"), seconds.ToString("00"));
                }
            }
        }

        private IEnumerator SendBarrage()
        {
            // Waits a random 0.2 to 5 seconds, then draws random TextDef values until one is
            // defined and shows its text. It then starts itself again, so once started it keeps
            // repeating.
            float s = UnityEngine.Random.Range(0.2f, 5f);
            yield return new WaitForSeconds(s);
            int rand = UnityEngine.Random.Range(10000, 300000);
            while (!Enum.IsDefined(typeof(TextDef), rand))
            {
                rand = UnityEngine.Random.Range(10000, 300000);
            }
            string str = TextManager.GetText_S((TextDef) rand);
            this.ShowBarrage(str);
            base.StartCoroutine(this.SendBarrage());
        }

        public void ShowBarrage(string str)
        {
            if (this.uiScale == 1f)
            {
                // The scale is needed to turn screen pixels into the UI's local units for the
                // positions below.
                this.uiScale = UIRoot.GetPixelSizeAdjustment(base.gameObject);
            }
            BarrageItem barrageItem = this.GetBarrageItem();
            if (barrageItem == null)
            {
                // With all 20 labels busy, the string waits in the queue.
                this.listBarrageWait.Add(str);
            }
            else
            {
                barrageItem.lbl.text = str;
                barrageItem.startTime = Time.time;
                // Duration is 1.5 seconds per character, clamped to 8..25: 3 characters give 8, 10
                // give 15 and 20 give 25.
                barrageItem.delta = str.Length * 1.5f;
                barrageItem.delta = (barrageItem.delta >= 8f) ? barrageItem.delta : 8f;
                barrageItem.delta = (barrageItem.delta <= 25f) ? barrageItem.delta : 25f;
                Vector3 localPosition = barrageItem.lbl.transform.localPosition;
                // The label starts at the right edge and tweens left by the estimated text width
                // (30 per character) plus the screen width, both scaled, so it ends fully off the
                // left side.
                localPosition.x = (((float) Screen.width) * 0.5f) * this.uiScale;
                barrageItem.lbl.transform.localPosition = localPosition;
                TweenPosition.Begin(barrageItem.lbl.gameObject, barrageItem.delta, localPosition + ((Vector3.left * ((str.Length * 30) + Screen.width)) * this.uiScale));
                // Queued strings are drained only here, after a label was free. The oldest is
                // removed and shown recursively; if no label is free by then, it goes to the back
                // of the queue.
                if (this.listBarrageWait.Count > 0)
                {
                    str = this.listBarrageWait[0];
                    this.listBarrageWait.RemoveAt(0);
                    this.ShowBarrage(str);
                }
            }
        }

        private BarrageItem GetBarrageItem()
        {
            // Returns the first label whose previous run has ended. A new item counts as ended
            // until ShowBarrage sets its timing.
            for (int i = 0; i < this.listBarrageItem.Count; i++)
            {
                if (this.listBarrageItem[i].enabled)
                {
                    return this.listBarrageItem[i];
                }
            }
            if (this.listBarrageItem.Count < MAX_BARRAGE_COUNT)
            {
                BarrageItem item = new BarrageItem();
                GameObject go = UnityEngine.Object.Instantiate(this.goBarragePrefab) as GameObject;
                go.SetActive(true);
                go.transform.parent = this.goBarragePrefab.transform.parent;
                go.transform.localScale = Vector3.one;
                // New labels start off-screen at x 9999 and take the next row down: row n is at y
                // = (half screen height - 27n - 120) * uiScale.
                go.transform.localPosition = new Vector3(9999f, ((((Screen.height * 0.5f) - (this.listBarrageItem.Count * 27)) - 120f) * this.uiScale));
                item.lbl = go.GetComponent<UILabel>();
                this.listBarrageItem.Add(item);
                return item;
            }
            // Null means all 20 labels are still scrolling.
            return null;
        }

        private void BtnInvitationHandler(GameObject go)
        {
            WeddingBookingPanel.Open();
        }

        private void BtnCandiesHandler(GameObject go)
        {
            WeddingType type = WeddingType.Get((int) this.nowCell.m_weddingType);
            WeddingTypeCandy candy = WeddingTypeCandy.Get(type.user_candy_type);
            ConfirmPanel.CallbackDelegate callback = null;
            // The confirm shows candy.cost only when the player has no candies left, and 0
            // otherwise.
            int costDiamond = (Singleton<MarriageManager>.Instance.countCandies <= 0) ? candy.cost : 0;
            if (callback == null)
            {
                callback = delegate (bool isOk) {
                    if (isOk)
                    {
                        U2GS_MarriageWeddingCandy_Request msg = new U2GS_MarriageWeddingCandy_Request();
                        Networker.Instance.SendMessage(msg);
                        // Gift counts are requested again right after the gift so the stored
                        // counts can be updated.
                        U2GS_MarriageWeddingGiftCount_Request request2 = new U2GS_MarriageWeddingGiftCount_Request();
                        Networker.Instance.SendMessage(request2);
                        ScreenLog.Log("发喜糖send:U2GS_MarriageWeddingGiftCount_Request");
                    }
                };
            }
            ConfirmPanel.OpenWith(string.Format(TextManager.GetText_S(TextDef.WeddingPanel_3), costDiamond), TextManager.GetText_S(TextDef.PlayerDetailPanel_12), TextManager.GetText_S(TextDef.PlayerDetailPanel_14), callback, -1, false);
        }

        private void BtnBlessingHandler(GameObject go)
        {
            SendBlessingPanel.Open();
        }

        private void BtnFlowerHandler(GameObject go)
        {
            WeddingType type = WeddingType.Get((int) this.nowCell.m_weddingType);
            ConfirmPanel.CallbackDelegate callback = null;
            // The flower cost is the first entry of user_flower_type, shown only when no flowers
            // are left; otherwise it is 0.
            int costDiamond = (Singleton<MarriageManager>.Instance.countFlowers <= 0) ? type.user_flower_type[0] : 0;
            if (callback == null)
            {
                callback = delegate (bool isOk) {
                    if (isOk)
                    {
                        U2GS_MarriageWeddingFlower_Request msg = new U2GS_MarriageWeddingFlower_Request();
                        Networker.Instance.SendMessage(msg);
                        U2GS_MarriageWeddingGiftCount_Request request2 = new U2GS_MarriageWeddingGiftCount_Request();
                        Networker.Instance.SendMessage(request2);
                        ScreenLog.Log("送鲜花send:U2GS_MarriageWeddingGiftCount_Request");
                    }
                };
            }
            ConfirmPanel.OpenWith(string.Format(TextManager.GetText_S(TextDef.WeddingPanel_4), costDiamond), TextManager.GetText_S(TextDef.PlayerDetailPanel_12), TextManager.GetText_S(TextDef.PlayerDetailPanel_14), callback, -1, false);
        }
    }

    /// <summary>
    /// Timing for one pooled barrage label. enabled becomes true once delta seconds have passed
    /// since startTime, which marks the label free for reuse.
    /// </summary>
    internal class BarrageItem
    {
        public UILabel lbl;
        public float startTime;
        public float delta;

        public bool enabled
        {
            get
            {
                return ((Time.time - this.startTime) >= this.delta);
            }
        }
    }
}
