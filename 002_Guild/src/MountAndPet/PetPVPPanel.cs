/*
 * Drives the pet PvP territory screen. It asks the server for battle info when the panel opens,
 * and again whenever the refresh button passes its cooldown. It then fills the map, the battle
 * report list, the rank list, the player's own counters and the income-time labels from Sig signal
 * handlers, reading shared counters from PetActivityManager. Each list uses a hidden template node
 * named "0" that is itself reused as the first entry, and clones named by index are found again by
 * name on later refreshes. A collapsible info bar tweens between two heights, enlarges its
 * collider while open and schedules a delayed panel rebuild. Handlers added in Awake are removed
 * in OnPreDestroy, which also destroys clones and cancels that rebuild.
 */
using System;
using System.Collections.Generic;
using Common;
using Database;
using Game;
using Locale;
using Network;
using Network.Messages;
using UnityEngine;

namespace MountAndPet
{
    public class PetPVPPanel : UIScene
    {
        private Transform m_cityList = null;

        private Transform m_cityNode = null;

        private GameObject m_citySelected = null;

        /// <summary>
        /// Protection window read from "petpvp_pro"; a city shows its protect mark while server
        /// time minus its CityTime is below this value.
        /// </summary>
        private ulong m_protectTime = 0;

        /// <summary>
        /// Refresh cooldown read from "petpvp_refresh" and handed to OperateCD on each refresh
        /// click; stays 0 when the setting is absent.
        /// </summary>
        private float m_updateCD = 0;

        private UILabel m_captureNum = null;

        private UILabel m_point = null;

        private UILabel m_sack = null;

        /// <summary>
        /// Design-time text of the sack label, kept as the format string DisplaySack fills with the
        /// count.
        /// </summary>
        private string m_sackStrText = string.Empty;

        private Transform m_reportList = null;

        private Transform m_reportNode = null;

        /// <summary>
        /// Y of the report template, where the first report entry goes before later entries stack
        /// downward.
        /// </summary>
        private float m_reportFirstY = 0;

        private Transform m_rankList = null;

        private Transform m_rankNode = null;

        private float m_rankFirstY = 0;

        /// <summary>
        /// Cap on rank rows from "petpvp_rank"; stays 0 when the setting is absent, and then
        /// DisplayRank shows no rows.
        /// </summary>
        private int m_rankMaxCount = 0;

        private UISprite m_buttonChange = null;

        private Transform m_myInfoBar = null;

        private UISprite m_back = null;

        private float m_infoBarDefaultY = 0;

        /// <summary>
        /// Bar Y while expanded; m_infoBarDefaultY holds the collapsed Y captured in Awake.
        /// </summary>
        private float m_infoBarDestY = 15.0f;

        private float m_buttonChangeY = 0;

        private bool m_isExpand = false;

        /// <summary>
        /// One label per income slot, filled by DisplayIncomeTime in the order of
        /// PetActivityManager.IncomeTime.
        /// </summary>
        private UILabel[] m_cityTime = new UILabel[4];

        /// <summary>
        /// Collider size of the collapsed bar, restored by OnButtonChange after the enlarged size
        /// was used.
        /// </summary>
        private Vector3 m_boxSize = Vector3.zero;

        void Awake()
        {
            // The city template "0" is hidden at once; DisplayCityAll shows it again as the first
            // city.
            m_cityList = this.transform.Find("Map/List");
            m_cityNode = m_cityList.Find("0");
            m_cityNode.gameObject.SetActive(false);

            // 刷新按钮
            UIEventListener.Get(transform.Find("DetailPanel/ButtonUpdate").gameObject).onClick += OnButtonUpdate;

            // 注册监听
            Sig.MountAndPet.slot_NoticeCityList += DisplayCityAll;
            Sig.MountAndPet.slot_NoticeCityOne += UpdateCityOne;
            Sig.PetRoundBattle.slot_PetBattleSceneQuit += PetBattleSceneQuit;

            GlobalSetup setting = GlobalSetup.Get("petpvp_pro");
            if (setting != null)
            {
                m_protectTime = (ulong)setting.setpara.Get<int>(0);
            }

            setting = GlobalSetup.Get("petpvp_refresh");
            if (setting != null)
            {
                m_updateCD = (float)(ulong)(setting.setpara.Get<float>(0));
            }

            // 申请
            U2GS_PvpBattleInfo cmd = new U2GS_PvpBattleInfo();
            // The handlers are registered before this request goes out, so a reply arriving
            // through those signals finds them in place. Unlike the refresh button, this first
            // request skips the cooldown check.
            Networker.Instance.SendMessage(cmd);

            // 个人信息
            UISprite icon = transform.Find("DetailPanel/Bar/MyInfo/PointIcon").GetComponent<UISprite>();
            UIResourPath.SetAllSprite(ResourceType.Item, icon, "item_207");

            m_captureNum = transform.Find("DetailPanel/Bar/MyInfo/MyCapture").GetComponent<UILabel>();
            m_captureNum.text = string.Empty;
            m_point = transform.Find("DetailPanel/Bar/MyInfo/Point").GetComponent<UILabel>();
            m_point.text = string.Empty;
            m_sack = transform.Find("DetailPanel/Bar/MyInfo/Number").GetComponent<UILabel>();
            // The label's design-time text is saved as a format template before the label is
            // cleared.
            m_sackStrText = m_sack.text;
            m_sack.text = string.Empty;
            UIEventListener.Get(transform.Find("DetailPanel/Bar/MyInfo/ButtonBuy").gameObject).onClick += OnBuy;
            Sig.MountAndPet.slot_NoticeSackNum += DisplaySack;

            // 战报数据
            m_reportList = transform.Find("DetailPanel/Bar/ListBattle/List");
            m_reportNode = m_reportList.Find("0");
            m_reportNode.gameObject.SetActive(false);
            m_reportFirstY = m_reportNode.localPosition.y;
            Sig.MountAndPet.slot_NoticeBattleReport += DisplayReport;

            // 排行数据
            m_rankList = transform.Find("DetailPanel/Bar/ListRank/List");
            m_rankNode = m_rankList.Find("0");
            m_rankNode.gameObject.SetActive(false);
            m_rankFirstY = m_reportNode.localPosition.y;
            Sig.Rank.slot_OnRecvRankInfo += OnRecvRankInfo;

            setting = GlobalSetup.Get("petpvp_rank");
            if (setting != null)
            {
                m_rankMaxCount = setting.setpara.Get<int>(0);
            }
            // Shows cached rank data of type 11 straight away. m_rankMaxCount has to be read
            // before this call, since DisplayRank stops at that count.
            DisplayRank(RankPanel.GetDatas(11));

            // 据点收益时间点
            for (int i = 1; i <= 4; ++i)
            {
                // Labels under Time/1 to Time/4 are stored at indices 0 to 3.
                m_cityTime[i - 1] = transform.Find(string.Format("Time/{0}/Value", i)).GetComponent<UILabel>();
                m_cityTime[i - 1].text = string.Empty;
            }

            // 最前面显示
            m_myInfoBar = transform.Find("DetailPanel/Bar");
            m_back = transform.Find("DetailPanel/Bar").GetComponent<UISprite>();
            // The collapsed position and collider size are captured here so OnButtonChange can
            // restore them.
            m_infoBarDefaultY = m_myInfoBar.localPosition.y;
            m_buttonChange = transform.Find("DetailPanel/Bar/ButtonExpansion").GetComponent<UISprite>();
            m_buttonChangeY = m_buttonChange.transform.localRotation.y;
            m_boxSize = m_myInfoBar.GetComponent<BoxCollider>().size;
            UIEventListener.Get(transform.Find("DetailPanel/Bar/ButtonExpansion").gameObject).onClick += OnButtonChange;
            // Clicks on the bar itself go to OnScreenClose, which expands the bar when collapsed
            // and closes it on taps outside the background.
            UIEventListener.Get(m_myInfoBar.gameObject).onClick += OnScreenClose;

            // 物品图片填充
            UIResourPath.SetAllIcon(ResourceType.Item, m_myInfoBar.Find("MyInfo/Icon").GetComponent<UISprite>(), "522");

            // 清除缓存的红点
            MainPrompt.SetPrompt(TMenuType.PetPVE, false, 0);
        }


        protected override void OnPreDestroy()
        {
            // Removes each of the six handlers added in Awake, so signals raised later don't reach
            // this panel's destroyed labels.
            Sig.MountAndPet.slot_NoticeCityList -= DisplayCityAll;
            Sig.MountAndPet.slot_NoticeCityOne -= UpdateCityOne;
            Sig.PetRoundBattle.slot_PetBattleSceneQuit -= PetBattleSceneQuit;
            Sig.MountAndPet.slot_NoticeSackNum -= DisplaySack;
            Sig.MountAndPet.slot_NoticeBattleReport -= DisplayReport;
            Sig.Rank.slot_OnRecvRankInfo -= OnRecvRankInfo;

            // 清空所有克隆体
            for (int i = m_cityList.childCount - 1; i > 1; --i)
            {
                // Destroys city clones from the end down, leaving the first two children. The
                // report loop below leaves only child 0, the template.
                GameObject.Destroy(m_cityList.GetChild(i).gameObject);
            }

            for (int i = m_reportList.childCount - 1; i > 0; --i)
            {
                GameObject.Destroy(m_reportList.GetChild(i).gameObject);
            }

            // 取消刷新
            CancelInvoke("SetDirtyPanel");
        }

        void Start()
        {
            base.Start();

            // Loads the map background asynchronously. The callback can run after the panel is
            // destroyed, so it checks this and transform before touching them.
            TextureLoader.AsyncLoadTexture("Textures/UI/map_territory",
                (UnityEngine.Object retObject) =>
                {
                    Texture2D texObj = retObject as Texture2D;
                    if (texObj != null)
                    {
                        if (m_dynaUsedTextures != null && this != null && transform != null)
                        {
                            // A texture added to m_dynaUsedTextures stays with this panel; when
                            // the panel is already gone, the loaded texture is unloaded right away
                            // instead.
                            m_dynaUsedTextures.Add(texObj);
                            //图片被占用的时候，销毁
                            Transform bgTextureTfm = transform.FindChild("Map/List/Texture");
                            if (bgTextureTfm != null)
                            {
                                UITexture texture = bgTextureTfm.GetComponent<UITexture>();
                                if (texture != null)
                                {
                                    texture.mainTexture = texObj;
                                }
                            }
                        }
                        else
                        {
                            TextureLoader.UnloadTexture(ref texObj);
                        }
                    }
                }
                );
        }

        // 刷新所有据点
        void DisplayCityAll(List<CityInfo> ary)
        {
            m_cityNode.gameObject.SetActive(false);

            int index = 0;
            for (int i = 0; i < ary.Count; ++i)
            {
                CityInfo city = ary[i];
                // Nodes are looked up by index name, so the template "0" becomes the first city
                // and later calls reuse earlier clones. Nodes beyond the new count are left as
                // they are.
                Transform child = m_cityList.Find(index.ToString());
                if (child == null)
                {
                    GameObject go = UnityEngine.Object.Instantiate(m_cityNode.gameObject) as GameObject;
                    child = go.transform;
                    child.name = index.ToString();
                    child.parent = m_cityList;
                    child.localScale = Vector3.one;
                }
                child.localPosition = city.Postion;
                // The node index is written into the CityInfo so UpdateCityOne can find the same
                // node by name later.
                city.Index = index;

                // 显示数据
                child.gameObject.SetActive(true);
                DisplayCityOne(city, child);
                Common.UICustomDataHolder.Get(child.gameObject).data = city;
                // Assigned with = rather than +=, so refreshing a reused node doesn't stack click
                // handlers.
                UIEventListener.Get(child.gameObject).onClick = OnCitySelected;

                // 自身信息
                m_captureNum.text = Singleton<PetActivityManager>.Instance.CaptureCityCount.ToString();
                m_point.text = Singleton<PetActivityManager>.Instance.Point.ToString();

                ++index;
            }

            // 收益时间
            DisplayIncomeTime();
        }

        // 刷新一个据点
        void DisplayCityOne(CityInfo info, Transform node)
        {
            UISprite icon = node.GetComponent<UISprite>();
            icon.spriteName = info.Icon;
            icon.MakePixelPerfect();

            node.Find("Level/Value").GetComponent<UILabel>().text = info.Level.ToString();
            // Owner details show for any non-zero RoleID. The flag shows only when that id equals
            // the local player's role id.
            node.Find("Other").gameObject.SetActive(info.RoleID != 0);
            if (info.RoleID > 0)
            {
                // 标志
                ulong roleID = PelnoTra.LPersistentData.props.GetBaseProp<UInt64>(RolebaseAttribute.RoleID);
                Transform flagTrans = node.Find("Other/Flag");
                flagTrans.gameObject.SetActive(roleID == info.RoleID);
                flagTrans.GetComponent<Animation>().Stop();
                // Example: with m_protectTime 3600, a city whose CityTime is 10000 shows the
                // protect mark until server time reaches 13600.
                node.Find("Other/Protect").gameObject.SetActive(((ulong)GameTime.GetCurServeTime - info.CityTime) < m_protectTime);
                node.Find("Other/Name").GetComponent<UILabel>().text = info.RoleName;
                UISprite slider = node.Find("Other/Slider/Front").GetComponent<UISprite>();
                // Float division, so CityHp 300 of CityMax 1000 fills 0.3 of the bar.
                slider.fillAmount = (float)info.CityHp / (float)info.CityMax;
            }
        }

        // 刷新一个据点
        void UpdateCityOne(CityInfo info)
        {
            // Relies on info.Index set by DisplayCityAll. If no node has that name, the city is
            // skipped, but the capture count still updates.
            Transform child = m_cityList.Find(info.Index.ToString());
            if (child != null)
            {
                DisplayCityOne(info, child);
            }

            // 自身信息
            m_captureNum.text = Singleton<PetActivityManager>.Instance.CaptureCityCount.ToString();
        }

        // 点击据点
        void OnCitySelected(GameObject go)
        {
            // 显示或隐藏提示
            CityInfo info = null;
            if (go != null)
            {
                // Reads back the CityInfo attached in DisplayCityAll and opens the battle panel
                // with it; nodes without one do nothing.
                info = Common.UICustomDataHolder.Get(go).data as CityInfo; 
                if (info != null)
                {
                    PetPVPBattlePanel.Open(info);
                }
            }
        }

        // 刷新，PetPveIn
        void OnButtonUpdate(GameObject go)
        {
            // The request is sent only when OperateCD allows slot 0 with m_updateCD as the
            // cooldown.
            if (!OperateCD.OpCdHandle(0, true, m_updateCD))
            {
                return;
            }

            // 情况请求
            U2GS_PvpBattleInfo cmd = new U2GS_PvpBattleInfo();
            Networker.Instance.SendMessage(cmd);
        }

        void PetBattleSceneQuit()
        {

        }

        // 显示体力
        void DisplaySack(int num)
        {
            m_sack.text = string.Format(m_sackStrText, num);
        }

        void OnBuy(GameObject go)
        {
            // Today's enter count for map 34 picks the price tier.
            int times = Singleton<Daily.DailyManager>.Instance.GetMapEnterCount((ushort)0, 34);
            GlobalSetup setting = GlobalSetup.Get("petpvp_money");
            if (setting != null && setting.setpara != null)
            {
                // Clamps to the last tier: with 3 tiers, times 1 picks tier 1 and times 5 picks
                // tier 2.
                int sortIndex = setting.setpara.GetArrayCount() <= times ? (setting.setpara.GetArrayCount() - 1) : times;
                DataTable dta = setting.setpara.GetTable(sortIndex);
                // A tier is used only if it holds exactly two values. The first picks the text (2
                // selects PetPVP_BuySack1, anything else PetPVP_BuySack), and the second is
                // inserted into that text.
                if (dta != null && dta.GetArrayCount() == 2)
                {
                    ButtonInformation oKInfo = new ButtonInformation();
                    oKInfo.buttonName = Singleton<TextManager>.Instance.GetTextConfirm();
                    // Only the confirm button sends U2GS_BuyReel; the cancel button is given no
                    // callback.
                    oKInfo.buttonFunc = new EventDelegate.Callback(ComfirmBuyHandle);

                    ButtonInformation cancelInfo = new ButtonInformation();
                    cancelInfo.buttonName = Singleton<TextManager>.Instance.GetTextCancel();
                    cancelInfo.buttonFunc = null;

                    string str = string.Format(dta.GetInteger(0) != 2 ? Locale.TextManager.GetText_S(TextDef.PetPVP_BuySack) : Locale.TextManager.GetText_S(TextDef.PetPVP_BuySack1), dta.GetInteger(1));
                    Singleton<SinglePanelMgr>.Instance.MessagePanel(MsgType.SystemMsg, str, oKInfo, cancelInfo, 0);
                }
            }
        }

        void ComfirmBuyHandle()
        {
            U2GS_BuyReel cmd = new U2GS_BuyReel();
            Networker.Instance.SendMessage(cmd);
        }

        // 刷新战报
        void DisplayReport(List<PvpBattleReportInfo> ary)
        {
            float startPos = m_reportFirstY;
            m_reportNode.gameObject.SetActive(false);

            int index = 0;
            for (int i = 0; i < ary.Count; ++i)
            {
                PvpBattleReportInfo info = ary[i];
                // Reports whose city is not found are skipped without using an index, so the shown
                // entries stay contiguous.
                CityInfo city = Singleton<PetActivityManager>.Instance.GetCityInfoByID(info.m_cityID);
                if (city == null)
                {
                    continue;
                }
                Transform child = m_reportList.Find(index.ToString());
                if (child == null)
                {
                    GameObject go = UnityEngine.Object.Instantiate(m_reportNode.gameObject) as GameObject;
                    child = go.transform;
                    child.name = index.ToString();
                    child.parent = m_reportList;
                    child.localScale = Vector3.one;
                }
                // Each entry is placed at the running startPos, stacking downward from the
                // template's Y.
                child.localPosition = new Vector3(m_reportNode.localPosition.x, startPos, 0);

                // 显示数据
                child.gameObject.SetActive(true);
                DateTime time = GameTime.GetYouWantTime(info.m_time);
                string strTime = GameTime.GetTimeMDHM(time);
                UILabel label = child.GetComponent<UILabel>();
                switch (info.m_type)
                {
                    // Types 1 and 6 use the same text. Unknown types get empty text but still take
                    // up space.
                    case 1:
                        label.text = string.Format(Locale.TextManager.GetText_S(TextDef.PetPvp_Acpetion4), strTime, city.Name, city.Level);
                        break;
                    case 2:
                        string itemName = string.Empty;
                        // Looks up the same city id again. A first-reward id below 12 is named as
                        // a wealth type, and any other id is named from the Item table; the name
                        // stays empty if no lookup succeeds.
                        CityInfo endCity = Singleton<PetActivityManager>.Instance.GetCityInfoByID(info.m_cityID);
                        if (endCity != null)
                        {
                            if (endCity.RewardOne.ID < 12)
                                itemName = Common.RoleDefine.GetNameOfWealthyType(endCity.RewardOne.ID);
                            else
                            {
                                Item dbItem = Item.Get(endCity.RewardOne.ID);
                                if (dbItem != null)
                                    itemName = dbItem.name;
                            }
                        }
                        label.text = string.Format(TextManager.GetText_S(TextDef.PetPvp_Acpetion2), strTime, city.Name, city.Level, itemName);
                        break;
                    case 3:
                        label.text = string.Format(Locale.TextManager.GetText_S(TextDef.POTALGUILD_MSG2), strTime, info.m_roleName, city.Name, city.Level);
                        break;
                    case 4:
                        label.text = string.Format(Locale.TextManager.GetText_S(TextDef.PetPVP_Ac3), strTime, city.Name, city.Level);
                        break;
                    case 5:
                        label.text = string.Format(Locale.TextManager.GetText_S(TextDef.PetPVP_Ac2), strTime, info.m_roleName, city.Name, city.Level);
                        break;
                    case 6:
                        label.text = string.Format(Locale.TextManager.GetText_S(TextDef.PetPvp_Acpetion4), strTime, city.Name, city.Level);
                        break;
                    default:
                        label.text = string.Empty;
                        break;
                }
                // Adds 10 to the label height as spacing and moves the next entry down by the new
                // height, so a 30-high label puts the next entry 40 lower.
                label.height += 10;
                startPos -= label.height;

                ++index;
            }

            // 隐藏多余
            for (int i = m_reportList.childCount - 1, num = Math.Max(index, 1); i >= num; --i)
            {
                // Destroys clones beyond the entries written. Math.Max always keeps child 0, the
                // template, which stays hidden when nothing was shown.
                GameObject.Destroy(m_reportList.GetChild(i).gameObject);
            }

            // 滑动归零，不然会挡住
            UIScrollView view = m_reportList.GetComponent<UIScrollView>();
            // Resets the scroll view so the refreshed list starts at its top.
            view.ResetPosition();
        }

        // 刷新排行
        void DisplayRank(List<RankInfo> ary)
        {
            // A null list leaves the current rows untouched.
            if (ary == null)
            {
                return;
            }

            m_rankNode.gameObject.SetActive(false);

            int index = 0;
            BoxCollider boxColl = m_rankNode.GetComponent<BoxCollider>();
            // Stops at the shorter of the data and m_rankMaxCount.
            for (int i = 0; i < ary.Count && i < m_rankMaxCount; ++i)
            {
                RankInfo info = ary[i];
                Transform child = m_rankList.Find(index.ToString());
                if (child == null)
                {
                    GameObject go = UnityEngine.Object.Instantiate(m_rankNode.gameObject) as GameObject;
                    child = go.transform;
                    child.name = index.ToString();
                    child.parent = m_rankList;
                    child.localScale = Vector3.one;
                }
                // Rows are spaced by the template collider's height: with height 40, the third row
                // (index 2) sits 80 below the first.
                child.localPosition = new Vector3(0, m_rankFirstY - index * boxColl.size.y, 0);

                // 显示数据
                child.gameObject.SetActive(true);
                UILabel rank = child.Find("Rank").GetComponent<UILabel>();
                UILabel name = child.Find("Name").GetComponent<UILabel>();
                UILabel value = child.Find("Value").GetComponent<UILabel>();
                rank.text = info.m_rankSort.ToString();
                name.text = info.m_name;
                value.text = info.m_rankValue1.ToString();

                ++index;
            }

            // 隐藏多余
            for (int i = m_rankList.childCount - 1, num = Math.Max(index, 1); i >= num; --i)
            {
                // Same trimming as the report list: clones past the last row are destroyed and
                // child 0 is kept.
                GameObject.Destroy(m_rankList.GetChild(i).gameObject);
            }
        }

        // 响应事件
        void OnRecvRankInfo(byte type)
        {
            // Redraws rank type 11 on every rank notification, whatever type arrived.
            DisplayRank(RankPanel.GetDatas(11));
        }

        void OnButtonChange(GameObject go)
        {
            m_isExpand = !m_isExpand;
            // The bar tweens over 0.2 s to the expanded Y or back to the Y saved in Awake.
            TweenPosition tp = TweenPosition.Begin(m_myInfoBar.gameObject, 0.2f, new Vector3(m_myInfoBar.localPosition.x, m_isExpand ? m_infoBarDestY : m_infoBarDefaultY, 0));
            tp.style = UITweener.Style.Once;
            BoxCollider boxColl = m_myInfoBar.GetComponent<BoxCollider>();
            // While open, the collider grows to 1200 by 2000 so taps around the bar reach
            // OnScreenClose; collapsing restores the size saved in Awake.
            boxColl.size = m_isExpand ? new Vector3(1200, 2000, 0.0f)/*新的尺寸*/ : m_boxSize;
            m_buttonChange.transform.localRotation = new Quaternion(0.0f, 0.0f, m_isExpand ? 0 : -180.0f, 0);

            // 刷新显示
            if (m_isExpand)
            {
                // Cancels any pending rebuild first, so quick toggles leave one scheduled call.
                // The 0.5 s delay outlasts the 0.2 s tween.
                CancelInvoke("SetDirtyPanel");
                // 0.5f比Tween动作慢，等待完成
                Invoke("SetDirtyPanel", 0.5f);
            }
        }

        // 刷新UIPanel
        void SetDirtyPanel()
        {
            // Forces the bar's parent panel and the report and rank panels to rebuild after the
            // bar has moved, then resets the rank scroll view.
            UIPanel panel = m_myInfoBar.parent.GetComponent<UIPanel>();
            panel.Invalidate(true);
            panel.SetDirty();
            panel.Refresh();

            panel = m_reportList.GetComponent<UIPanel>();
            panel.Invalidate(true);
            panel.SetDirty();
            panel.Refresh();

            panel = m_rankList.GetComponent<UIPanel>();
            panel.Invalidate(true);
            panel.SetDirty();
            panel.Refresh();

            UIScrollView view = m_rankList.GetComponent<UIScrollView>();
            view.ResetPosition();
        }


        // 点空白
        void OnScreenClose(GameObject go)
        {
            if (m_isExpand)
            {
                // Touch position relative to the background's centre on screen, scaled into UI
                // units.
                Vector3 currentTouch = (Vector3)UICamera.currentTouch.pos;
                currentTouch -= UICamera.currentTouch.pressedCam.WorldToScreenPoint(m_back.transform.position);
                currentTouch *= UIRoot.GetPixelSizeAdjustment(this.gameObject);
                // 距离背景图中点2倍距离
                if (Math.Abs(currentTouch.x) * 2 > m_back.width || Math.Abs(currentTouch.y) * 2 > m_back.height)
                {
                    // Closes only when the offset falls outside the background rectangle: with
                    // width 800, an x offset of 450 gives 900 > 800.
                    OnButtonChange(null);
                }
            }
            else
            {
                // While collapsed, any click on the bar expands it.
                OnButtonChange(null);
            }
        }

        // 据点收益时间点
        void DisplayIncomeTime()
        {
            // Writes one label per entry, so IncomeTime may hold at most four values. A zero entry
            // shows as empty text.
            int[] times = Singleton<PetActivityManager>.Instance.IncomeTime;
            for (int i = 0, count = times.Length; i < count; ++i)
            {
                m_cityTime[i].text = GetIncomeTimeStr((uint)times[i]);
            }
        }

        // 获得下次房间据点收获
        public static string GetIncomeTimeStr(uint during)
        {
            // during is unsigned, so this catches only 0, which would otherwise keep the loop
            // below from advancing.
            if (during <= 0)
            {
                return string.Empty;
            }

            uint startTime = Singleton<PetActivityManager>.Instance.PVPStartTime;
            uint endTime = Singleton<PetActivityManager>.Instance.PVPEndTime;
            DateTime curDate = GameTime.beginAt.AddSeconds(GameTime.GetCurTime);
            // Current time of day in seconds, to the minute, taken from GameTime.beginAt plus
            // GetCurTime.
            uint curTime = (uint)(curDate.Hour * 3600 + curDate.Minute * 60);
            // 跨天时转转，时间是在零点前恒成立的
            if ((endTime / 86400) > 0)
            {
                // When endTime reaches a full day or more, the window runs past midnight, so the
                // current time is shifted into the same next-day range.
                curTime += 86400;
            }
            uint nextTime = startTime;
            // Steps from startTime by during until the first slot after now. Example: start 72000
            // (20:00), during 3600, now 20:30 = 73800, which gives 75600.
            while (true)
            {
                nextTime += during;
                // 找到一个比自己就大的时间点
                if (nextTime > curTime)
                {
                    break;
                }
            }
            // 转换成当天时间
            if (nextTime > endTime)
            {
                // A slot past the end of the window falls back to the window's first slot.
                nextTime = startTime + during;
            }
            // Wraps into one day, then splits it: 75600 gives hour 21 and minute 0, shown as
            // "21:00".
            nextTime %= 86400;

            uint hour = nextTime / 3600;
            nextTime %= 3600;

            return string.Format("{0:D2}:{1:D2}", hour, nextTime / 60);
        }
    }
}
