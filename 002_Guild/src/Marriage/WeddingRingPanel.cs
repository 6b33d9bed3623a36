/*
 * Shows the player's wedding ring: its level, progress toward the next level, attributes and
 * blessing item count. It also has buttons to teleport, use blessing items and divorce, and for an
 * unmarried player, to book a wedding or travel to an NPC. Open reuses an existing instance by
 * reactivating it. Start caches widgets and wires handlers, then sets hasInit before calling
 * UpdateUI, through which every later refresh and both ring handlers pass. UpdateUI reads ring
 * level and exp from MarriageManager and WeddingRing rows and stores toNextLvExp for the
 * bulk-blessing button, while currSelectRing picks which ring the attribute area describes.
 */
using Common;
using Database;
using Goods;
using HUD;
using Locale;
using Marriage.Topic;
using Network;
using Network.Messages;
using Protocol;
using System;
using System.Collections.Generic;
using UnityEngine;
using UniScene;
using UICommon;
using JsonFx.Json;
using PlatformHelper;

namespace Marriage
{
    public class WeddingRingPanel : UIScene
    {
        private UILabel lblAtt1;
        private UILabel lblAtt2;
        private UILabel lblDesc;
        private UILabel lblExpAdd;
        private UILabel lblPartner;
        private UISlider sliderExp;
        private UILabel lblExp;
        private UILabel lblLv1;
        private UILabel lblLv2;
        private UILabel lblMaterialNum;
        private UILabel lblBachelor;
        private UILabel lblBtnBachelor;

        private Transform transRing1;
        private Transform transRing2;
        private UISprite spMaterial;

        /// <summary>
        /// 0 selects the current ring and 1 the next-level ring; UpdateUI forces it back to 0 when
        /// no next level exists.
        /// </summary>
        private int currSelectRing;
        /// <summary>
        /// Holds the exp still needed for the next level as of the last UpdateUI, or 0 at the top
        /// level; BtnBlessingAllHandler sizes its batch from it.
        /// </summary>
        private int toNextLvExp;
        /// <summary>
        /// UpdateUI can be called before Start has cached the widgets, and this flag turns such
        /// calls into no-ops.
        /// </summary>
        private bool hasInit;

        public static WeddingRingPanel Open()
        {
            WeddingRingPanel panel = UIManager.Instance.FindUISceneByType<WeddingRingPanel>();
            if (panel == null)
                panel = UIManager.Instance.OpenScene<WeddingRingPanel>("UI/Panel/Marriage/WeddingRingPanel", true, true, true);
            else
                panel.gameObject.SetActive(true);

            return panel;
        }

        public void Start()
        {
            // The 3D camera opened here is closed again in OnPreDestroy.
            UIManager.Instance.OpenCamera(Common.CameraType.ThreeD);
            Transform tfSPLeft = transform.Find("GoRing");
            UIEventListener.Get(transform.Find("Base/Close").gameObject).onClick += OnClose;
            UIEventListener.Get(tfSPLeft.Find("BtnBlink").gameObject).onClick += BtnBlinkHandler;
            UIEventListener.Get(tfSPLeft.Find("BtnBlessing").gameObject).onClick += BtnBlessingHandler;
            UIEventListener.Get(tfSPLeft.Find("BtnBlessingAll").gameObject).onClick += BtnBlessingAllHandler;
            UIEventListener.Get(tfSPLeft.Find("BtnDivorce").gameObject).onClick += BtnDivorceHandler;
            UIEventListener.Get(transform.Find("SpBachelor/BtnGo").gameObject).onClick += BtnGoHandler;

            lblAtt1 = tfSPLeft.Find("SpRight/LblAtt1").GetComponent<UILabel>();
            lblAtt2 = tfSPLeft.Find("SpRight/LblAtt2").GetComponent<UILabel>();
            lblDesc = tfSPLeft.Find("SpRight/LblDesc").GetComponent<UILabel>();
            lblExpAdd = tfSPLeft.Find("SpRight/LblExpAdd").GetComponent<UILabel>();
            lblPartner = tfSPLeft.Find("LblPartner").GetComponent<UILabel>();
            sliderExp = tfSPLeft.FindChild("SpProgress").GetComponent<UISlider>();
            lblExp = tfSPLeft.FindChild("SpProgress/Label").GetComponent<UILabel>();
            transRing1 = tfSPLeft.Find("SpLeft/SpRing1");
            transRing2 = tfSPLeft.Find("SpLeft/SpRing2");
            UIEventListener.Get(transRing1.gameObject).onClick += ClickRing1Handler;
            UIEventListener.Get(transRing2.gameObject).onClick += ClickRing2Handler;
            spMaterial = tfSPLeft.FindChild("Material/Icon").GetComponent<UISprite>();
            UIEventListener.Get(spMaterial.gameObject).onClick += OnClick_Material;
            lblLv1 = tfSPLeft.Find("SpLeft/LblLv1").GetComponent<UILabel>();
            lblLv2 = tfSPLeft.Find("SpLeft/LblLv2").GetComponent<UILabel>();
            lblMaterialNum = tfSPLeft.Find("Material/Num").GetComponent<UILabel>();
            lblBachelor = transform.Find("SpBachelor/Label").GetComponent<UILabel>();
            lblBtnBachelor = transform.Find("SpBachelor/BtnGo/Label").GetComponent<UILabel>();

            lblDesc.text = TextManager.GetText_S(TextDef.wedding_privilege);

            // hasInit is set only after every field is assigned, so the UpdateUI below is the
            // first refresh that does any work.
            base.Start();
            hasInit = true;

            UpdateUI();
        }

        protected override void OnPreDestroy()
        {
            if (UIManager.Instance != null)
                UIManager.Instance.CloseCamera(Common.CameraType.ThreeD);
        }

        public void UpdateUI()
        {
            if (!hasInit)
                return;
            // A partner id of 0 means unmarried: the bachelor section replaces the ring section,
            // its text and button depend on whether the player already has an engagement, and
            // nothing ring-related is refreshed.
            if (MarriageManager.Instance.partnerRoleID == 0)
            {
                transform.FindChild("SpBachelor").gameObject.SetActive(true);
                transform.FindChild("GoRing").gameObject.SetActive(false);
                if (MarriageManager.Instance.GetMyEngagementCell() != null)
                {
                    lblBachelor.text = TextManager.GetText_S(TextDef.wedding_hasBooking);
                    lblBtnBachelor.text = TextManager.GetText_S(TextDef.wedding_btnHasBooking);
                }
                else
                {
                    lblBachelor.text = TextManager.GetText_S(TextDef.wedding_goBooking);
                    lblBtnBachelor.text = TextManager.GetText_S(TextDef.map_transfer_to);
                }
                return;
            }
            else
            {
                transform.FindChild("SpBachelor").gameObject.SetActive(false);
                transform.FindChild("GoRing").gameObject.SetActive(true);
            }

            lblPartner.text = string.Format(TextManager.GetText_S(TextDef.wedding_partner), MarriageManager.Instance.partnerRoleName);

            // A null row for level+1 marks the top level: the slider reads full, the exp text,
            // second ring and arrow are hidden, and toNextLvExp becomes 0.
            WeddingRing currWeddingRingData = WeddingRing.Get((int)MarriageManager.Instance.weddingRingLv);
            WeddingRing nextWeddingRingData = WeddingRing.Get((int)MarriageManager.Instance.weddingRingLv + 1);
            lblLv1.text = string.Format("Lv.{0}", MarriageManager.Instance.weddingRingLv);
            lblLv2.text = nextWeddingRingData != null ? string.Format("Lv.{0}", MarriageManager.Instance.weddingRingLv + 1) : string.Empty;
            // Example: exp 30 toward a next row needing 120 gives a slider of 0.25 and the text
            // 30/120; a next row with exp 0 is treated like the top level.
            sliderExp.value = nextWeddingRingData != null && nextWeddingRingData.exp != 0 ? (float)MarriageManager.Instance.weddingRingExp / nextWeddingRingData.exp : 1;
            lblExp.text = nextWeddingRingData != null && nextWeddingRingData.exp != 0 ? string.Format("{0}/{1}", MarriageManager.Instance.weddingRingExp, nextWeddingRingData != null ? nextWeddingRingData.exp : 0) : string.Empty;
            transform.FindChild("GoRing/SpLeft/SpRing2").gameObject.SetActive(nextWeddingRingData != null && nextWeddingRingData.exp != 0);
            transform.FindChild("GoRing/SpLeft/SpArrow").gameObject.SetActive(nextWeddingRingData != null && nextWeddingRingData.exp != 0);
            currSelectRing = nextWeddingRingData != null ? currSelectRing : 0;

            SetRingIcon(currWeddingRingData, transRing1, currSelectRing == 0);
            SetRingIcon(nextWeddingRingData, transRing2, currSelectRing == 1);

            // The attribute area follows the selected ring, so choosing the second ring previews
            // the next level's bonuses.
            UpdateAttUI(currSelectRing != 0 ? nextWeddingRingData : currWeddingRingData);
            UpdateBlessingItemUI();

            // Example: the next row needs 120 and the player has 30, so 90 remains.
            toNextLvExp = nextWeddingRingData != null ? nextWeddingRingData.exp - (int)MarriageManager.Instance.weddingRingExp : 0;
        }

        /// <summary>
        /// Fills two columns from the comma-separated ring_buff_explain, alternating entries; with
        /// five entries there are (5+1)/2 = 3 rows, the left label gets entries 0, 2 and 4 and the
        /// right gets 1 and 3. A null row leaves all three labels empty.
        /// </summary>
        private void UpdateAttUI(Database.WeddingRing wr)
        {
            lblAtt1.text = lblAtt2.text = lblExpAdd.text = string.Empty;

            if (wr == null)
                return;

            string[] contents = wr.ring_buff_explain.Split(',');
            int line = (contents.Length + 1) / 2;
            for (int i = 0; i < line; i++)
            {
                lblAtt1.text += contents[i * 2] + "\n";
                if (i * 2 + 1 < contents.Length)
                    lblAtt2.text += contents[i * 2 + 1] + "\n";
            }
            // extra_exp is scaled by 0.1 and truncated, so 155 is shown as 15.
            lblExpAdd.text = string.Format(TextManager.GetText_S(TextDef.wedding_teamExpAdd), (int)(wr.extra_exp * 0.1f));
        }

        private void UpdateBlessingItemUI()
        {
            // Sums the counts of every stack in the item list fetched with 32; the icon comes from
            // the item whose id is the first value of the ring_item setting.
            List<ItemInfo> itemList = BackpackInfoManager.Instance.GetItemList(32);
            uint totleCount = 0;
            for (int i = 0; i < itemList.Count; i++)
            {
                totleCount += itemList[i].m_count;
            }
            lblMaterialNum.text = totleCount.ToString();

            Database.Item item = Database.Item.Get(Database.GlobalSetup.Get("ring_item").setpara.Get<int>(0));
            UIResourPath.SetAllIcon(ResourceType.Item, spMaterial, item.iconPath.ToString());
        }

        private void OnClose(GameObject go)
        {
            UIManager.Instance.CloseScene(this);
        }

        /// <summary>
        /// A null row blanks the icon and quality sprites and hides the selection frame; otherwise
        /// ring_level picks a frame named Gridbak_ plus the level, and level 0 shows no frame.
        /// </summary>
        private void SetRingIcon(WeddingRing wr, Transform trans, bool isSelected)
        {
            if (wr == null)
            {
                trans.FindChild("Icon").GetComponent<UISprite>().spriteName = string.Empty;
                trans.FindChild("Quality").GetComponent<UISprite>().spriteName = string.Empty;
                trans.FindChild("SpSelect").gameObject.SetActive(false);
            }
            else
            {
                UIResourPath.SetAllIcon(ResourceType.Item, trans.FindChild("Icon").GetComponent<UISprite>(), wr.icon.ToString());
                UISprite spQuality = trans.Find("Quality").GetComponent<UISprite>();
                if (wr.ring_level == 0)
                    spQuality.spriteName = string.Empty;
                else
                    UIResourPath.SetAllSprite(ResourceType.Public, spQuality, "Gridbak_" + wr.ring_level);
                trans.FindChild("SpSelect").gameObject.SetActive(isSelected);
            }
        }

        private void ClickRing1Handler(GameObject go)
        {
            if (currSelectRing == 0)
                return;

            currSelectRing = 0;
            UpdateUI();
        }

        /// <summary>
        /// Selecting the second ring is refused at the top level, where no next row exists.
        /// </summary>
        private void ClickRing2Handler(GameObject go)
        {
            if (currSelectRing == 1)
                return;
            Database.WeddingRing wr = Database.WeddingRing.Get((int)MarriageManager.Instance.weddingRingLv + 1);
            if (wr == null)
                return;

            currSelectRing = 1;
            UpdateUI();
        }

        private void BtnBlinkHandler(GameObject go)
        {
            // 请求传送
            U2GS_MarriageTeleportation_Request msg = new U2GS_MarriageTeleportation_Request();
            Networker.Instance.SendMessage(msg);
        }

        /// <summary>
        /// Uses a single item from the first stack only, and the effect plays as soon as the
        /// request is sent, without waiting for a reply.
        /// </summary>
        private void BtnBlessingHandler(GameObject go)
        {
            List<ItemInfo> itemList = BackpackInfoManager.Instance.GetItemList(32);
            if (itemList.Count <= 0)
            {
                Singleton<SinglePanelMgr>.Instance.MessagePanel(MsgType.SystemPrompt, TextManager.GetText_S(TextDef.prompt_materialNotEnough), null, null, 0, MsgPriority.Low, true);
                return;
            }

            BackpackInfoManager.SendPlayerUseItem(itemList[0].m_uid, (int)itemList[0].m_id, 1, true, 0.5f);

            Transform tEffectPos = transform.Find("GoRing/SpLeft/EffectPos");
            Singleton<VFXManager>.Instance.PlayAt("wedding/ef_marry12", tEffectPos.position, LayerUtils.UITop);
        }

        private void BtnBlessingAllHandler(GameObject go)
        {
            List<ItemInfo> goods = BackpackInfoManager.Instance.GetItemList(32);
            if (goods.Count <= 0)
            {
                Singleton<SinglePanelMgr>.Instance.MessagePanel(MsgType.SystemPrompt, TextManager.GetText_S(TextDef.prompt_materialNotEnough), null, null, 0, MsgPriority.Low, true);
                return;
            }
            // Divides the remaining exp by 10 and rounds up: 25 gives 2, then 20 < 25 raises it to
            // 3. At the top level toNextLvExp is 0, so nothing is offered.
            ushort useCount = (ushort)(toNextLvExp / 10);
            if (useCount * 10 < toNextLvExp)
                ++useCount;
            if (useCount == 0)
                return;
            uint totleCount = 0;
            for(int i = 0; i < goods.Count; i++)
            {
                totleCount += goods[i].m_count;
            }
            // Capped at the total owned, so with 3 needed and 2 owned only 2 are offered.
            useCount = (ushort)Math.Min((uint)useCount, totleCount);

            ConfirmPanel.OpenWith(string.Format(TextManager.GetText_S(TextDef.wedding_use), useCount),
                delegate(bool isOk)
                {
                    if (!isOk)
                        return;
                    // Spends whole stacks until one can cover the rest: needing 3 with stacks of 2
                    // and 5 sends 2 from the first, then 1 from the second, and stops. The list
                    // used is the one captured when the button was pressed.
                    for (int j = 0; j < goods.Count; ++j)
                    {
                        if (useCount <= goods[j].m_count)
                        {
                            BackpackInfoManager.SendPlayerUseItem(goods[j].m_uid, (int)goods[j].m_id, useCount, true);
                            break;
                        }
                        BackpackInfoManager.SendPlayerUseItem(goods[j].m_uid, (int)goods[j].m_id, (ushort)goods[j].m_count, true);
                        useCount -= (ushort)goods[j].m_count;
                    }

                    Transform tEffectPos = transform.Find("GoRing/SpLeft/EffectPos");
                    Singleton<VFXManager>.Instance.PlayAt("wedding/ef_marry12", tEffectPos.position, LayerUtils.UITop);
                });
        }

        private void BtnDivorceHandler(GameObject go)
        {
            // The divorce request is sent only after the player confirms; this panel is not
            // refreshed here.
            ConfirmPanel.OpenWith(string.Format(TextManager.GetText_S(TextDef.wedding_isDivorce), MarriageManager.Instance.partnerRoleName),
                delegate(bool isOk)
                {
                    if (!isOk)
                        return;
                    // 离婚
                    U2GS_MarriageCancel_Request msg = new U2GS_MarriageCancel_Request();
                    Networker.Instance.SendMessage(msg);
                });
        }

        /// <summary>
        /// Both branches close this panel first; with an engagement it opens the booking panel,
        /// otherwise it moves the player toward the NPC with id 456.
        /// </summary>
        private void BtnGoHandler(GameObject go)
        {
            if (MarriageManager.Instance.GetMyEngagementCell() != null)
            {
                OnClose(null);
                WeddingBookingPanel.Open();
            }
            else
            {
                OnClose(null);
                Singleton<Daily.DailyManager>.Instance.MoveToNpcById(456);
            }
        }

        private void OnClick_Material(GameObject go)
        {
            // Shows tips for the same item whose icon UpdateBlessingItemUI sets.
            BaseTips.Instance.TipsPanelShow(Database.GlobalSetup.Get("ring_item").setpara.Get<int>(0), go);
        }
    }
}
