/*
 * A rune management screen with four main tabs: player runes, pet runes, melt (levelling one
 * target rune by consuming material runes) and cast (re-rolling one random property of a main rune
 * using a material rune). Every tab shares one bag grid, and the grid's two bag tabs switch
 * between player and pet runes. Awake caches the widgets of every tab, then a coroutine builds the
 * bag cells over several frames; UpdateBag draws nothing until that finishes. Each tab keeps its
 * own selection fields, and UpdateBagBtn reads them together with currMainTabIndex to decide which
 * bag action buttons are visible. Equip, unequip, melt and cast requests go to the server as
 * network messages, and the public UpdateUI, CheckSelectRune and CheckMeltList let outside code
 * refresh this state.
 */
using Common;
using Network;
using Network.Messages;
using System.Collections;
using System.Collections.Generic;
using UI.PetSkin;
using UI.RoleSkin;
using UICommon;
using UnityEngine;
using UniScene;

namespace Rune
{
    /// <summary>
    /// 符文面板
    /// </summary>
    public class RunePanel : UIScene
    {
        #region 施法界面数据
        /// <summary>
        /// Active cast slot: 0 is the main-rune slot (LeftRuneItem1) and 1 is the material slot
        /// (LeftRuneItem2). It decides which slot the put-in button fills and which slot's rune a
        /// repeated click shows tips for.
        /// </summary>
        internal int cast_currSelectedPos;
        /// <summary>
        /// Rune currently picked in the bag or a cast slot while on the cast tab; 0 means none.
        /// UpdateBagBtn compares it with the two slot UIDs to choose between the put-in and unload
        /// buttons.
        /// </summary>
        internal ulong cast_currSelectedRuneUID;
        /// <summary>
        /// Main rune placed in slot 0. It is sent as the cast target, and its random properties
        /// fill the attribute list and the property toggles.
        /// </summary>
        internal ulong cast_currSelectedRuneUID1;
        /// <summary>
        /// Material rune placed in slot 1. It is sent as the cast material, and its config row sets
        /// cast_cost.
        /// </summary>
        internal ulong cast_currSelectedRuneUID2;
        /// <summary>
        /// Index into the main rune's sorted m_randProps that picks the property sent as
        /// m_indexNumber. BtnFRHandler resets it to 0 whenever a new main rune is placed.
        /// </summary>
        internal int cast_currCBIndex;
        #endregion

        #region 施法界面组件
        private Transform cast_transItem1;
        private Transform cast_transItem2;
        /// <summary>
        /// Seven toggles, SpCB0 to SpCB6, one per random-property row. Toggle i stands for
        /// m_randProps[i] after the sort in UpdateCastUI.
        /// </summary>
        private List<Transform> cast_listTransCB = new List<Transform>();
        /// <summary>
        /// Single highlight sprite. UpdateCastCB moves it onto the selected toggle's local position
        /// rather than swapping sprites on each toggle.
        /// </summary>
        private Transform cast_transCBon;
        private UILabel cast_lblAtt1;
        private UILabel cast_lblAtt2;
        private UILabel cast_lblCost;
        /// <summary>
        /// Gold cost last computed from the material rune in UpdateCastUI. cast_BtnDoHandler checks
        /// it against the player's gold before sending.
        /// </summary>
        private int cast_cost;
        #endregion

        #region 施法
        /// <summary>
        /// 初始化施法界面的Ui
        /// </summary>
        private void InitCastComponents()
        {
            #region ItemRune
            cast_transItem1 = base.transform.FindChild("Pages/Cast/LeftRuneItem1");
            cast_transItem2 = base.transform.FindChild("Pages/Cast/LeftRuneItem2");
            #endregion

            #region Att
            cast_lblAtt1 = base.transform.FindChild("Pages/Cast/SpAtt1/Lbl2").GetComponent<UILabel>();
            cast_lblAtt2 = base.transform.FindChild("Pages/Cast/SpAtt1/Lbl3").GetComponent<UILabel>();
            #endregion

            #region Cost
            cast_lblCost = base.transform.FindChild("Pages/Cast/LblCost").GetComponent<UILabel>();
            #endregion

            #region Btn
            UIEventListener.Get(base.transform.FindChild("Pages/Cast/BtnDo").gameObject).onClick += cast_BtnDoHandler;
            #endregion

            #region 施法位置响应
            // The slot index stored in the listener's parameter (0 or 1) is read back in
            // OnClickCastRuneItem to tell the two slots apart, since both share one handler.
            UIEventListener uiListener = UIEventListener.Get(cast_transItem1.gameObject);
            uiListener.onClick += OnClickCastRuneItem;
            uiListener.parameter = 0;
            uiListener = UIEventListener.Get(cast_transItem2.gameObject);
            uiListener.onClick += OnClickCastRuneItem;
            uiListener.parameter = 1;
            #endregion

            #region CB
            // All seven toggles start hidden. UpdateCastCB later shows only as many as the main
            // rune has random properties; each toggle's own index is kept in its listener
            // parameter for OnClickCastCB.
            for (int i = 0; i < 7; i++)
            {
                cast_listTransCB.Add(base.transform.FindChild("Pages/Cast/SpAtt1/SpCB" + i));
                uiListener = UIEventListener.Get(cast_listTransCB[i].gameObject);
                uiListener.onClick += OnClickCastCB;
                uiListener.parameter = i;
                cast_listTransCB[i].gameObject.SetActive(false);
            }
            cast_transCBon = base.transform.FindChild("Pages/Cast/SpAtt1/SpCBon");
            cast_transCBon.gameObject.SetActive(false);
            #endregion

            // Static captions come from localized text IDs and are set once here; no later code
            // rewrites them.
            base.transform.Find("Pages/Cast/LeftRuneItem1/LblDesc").GetComponent<UILabel>().text = Locale.TextManager.GetText_S(373565);
            base.transform.Find("Pages/Cast/LeftRuneItem2/LblDesc").GetComponent<UILabel>().text = Locale.TextManager.GetText_S(430370);
            base.transform.Find("Pages/Cast/SpAtt1/Lbl1").GetComponent<UILabel>().text = Locale.TextManager.GetText_S(90262);

            base.transform.Find("Pages/Cast/LblTips").GetComponent<UILabel>().text = Locale.TextManager.GetText_S(91875);
            base.transform.Find("Pages/Cast/BtnDo/Label").GetComponent<UILabel>().text = Locale.TextManager.GetText_S(337044);
        }

        /// <summary>
        /// 清除施法界面的相关数据
        /// </summary>
        private void ClearCastUIData()
        {
            // Clears both slots, the property index and the active slot. cast_currSelectedRuneUID
            // is left as is, so the bag selection survives a switch to the cast tab.
            cast_currSelectedPos = 0;
            cast_currSelectedRuneUID1 = 0;
            cast_currSelectedRuneUID2 = 0;
            cast_currCBIndex = 0;
        }

        /// <summary>
        /// 检测当前选择的符文是否还存在
        /// </summary>
        public void CheckSelectRune()
        {
            // Zeroes either slot whose rune RuneManager no longer returns. It changes fields only,
            // so the caller has to redraw afterwards, for example through UpdateUI.
            RuneInfo rune1 = RuneManager.Instance.GetRuneInfo(cast_currSelectedRuneUID1);
            if (rune1 == null) cast_currSelectedRuneUID1 = 0;

            RuneInfo rune2 = RuneManager.Instance.GetRuneInfo(cast_currSelectedRuneUID2);
            if (rune2 == null) cast_currSelectedRuneUID2 = 0;
        }

        /// <summary>
        /// 更新施法界面
        /// </summary>
        private void UpdateCastUI()
        {
            #region 选择框
            // Frames the active slot. Exactly one of the two SpSelected sprites is on whenever
            // cast_currSelectedPos is 0 or 1.
            cast_transItem1.FindChild("SpSelected").gameObject.SetActive(cast_currSelectedPos == 0);
            cast_transItem2.FindChild("SpSelected").gameObject.SetActive(cast_currSelectedPos == 1);
            #endregion

            #region 设置符文条目信息
            // A UID of 0 makes SetItemData blank the slot, so an empty slot is drawn the same way
            // as a cleared one.
            SetItemData(cast_transItem1, cast_currSelectedRuneUID1);
            SetItemData(cast_transItem2, cast_currSelectedRuneUID2);
            #endregion

            #region 处理属性
            // The attribute list always describes the main rune (slot 0), never the material.
            RuneInfo info = RuneManager.Instance.GetRuneInfo(cast_currSelectedRuneUID1);
            if (info != null)
            {
                // With no random-property list the method returns here, so neither the toggles nor
                // the cost section below is refreshed in that case.
                if (info.m_randProps == null) return;

                // 排序属性
                info.m_randProps.Sort((RuneRandProp a, RuneRandProp b) =>
                {
                    if (a.m_indexNumber < b.m_indexNumber) return -1;
                    return 0;
                });

                string strAtt = string.Empty;
                string strValue = string.Empty;
                // Builds two parallel newline-separated strings, names for cast_lblAtt1 and
                // formatted values for cast_lblAtt2, so line n of each label describes the same
                // property. Example: two properties give "A\nB\n" and "10\n5\n". The calcType==1
                // flag is passed through to the formatter.
                for (int i = 0; i < info.m_randProps.Count; i++)
                {
                    Database.BattlePropInfo rb = Database.BattlePropInfo.Get(info.m_randProps[i].m_prop.m_prop);
                    string value = UIData.GetAttributrInfo(rb.display, info.m_randProps[i].m_prop.m_value, info.m_randProps[i].m_prop.m_calcType == 1);
                    strAtt = string.Format("{0}{1}\n", strAtt, rb.desc);
                    strValue = string.Format("{0}{1}\n", strValue, value);
                }
                cast_lblAtt1.text = strAtt;
                cast_lblAtt2.text = strValue;
            }
            else
            {
                cast_lblAtt1.text = string.Empty;
                cast_lblAtt2.text = string.Empty;
            }
            #endregion

            #region 属性培养条目
            // Called with the main rune, or null when slot 0 is empty, in which case every toggle
            // and the highlight are hidden.
            UpdateCastCB(info);
            #endregion

            #region 消耗
            // The cost depends only on the material rune's config row, looked up through
            // RuneSmeltcost.GetCost. An empty material slot blanks the label but leaves cast_cost
            // at its last value.
            info = RuneManager.Instance.GetRuneInfo(cast_currSelectedRuneUID2);
            if (info != null)
            {
                if (info.m_randProps == null) return;
                Database.Rune runeInfo = Database.Rune.Get((int)info.m_runeID);
                cast_cost = Database.RuneSmeltcost.GetCost(runeInfo);
                UILabelTool.SetMaterial(cast_lblCost, -1, cast_cost);
            }
            else
            {
                cast_lblCost.text = string.Empty;
            }
            #endregion
        }

        /// <summary>
        /// 更新施法的属性培养条目
        /// </summary>
        /// <param name="ri"></param>
        private void UpdateCastCB(RuneInfo ri)
        {
            // The highlight is visible whenever a main rune exists, even before the loop below
            // moves it.
            cast_transCBon.gameObject.SetActive(ri != null);
            // Rows below the property count are shown and the rest hidden. Example: 3 properties
            // with cast_currCBIndex 1 shows SpCB0 to SpCB2, hides SpCB3 to SpCB6 and moves the
            // highlight onto SpCB1. If the index is at or past the count, the highlight keeps its
            // previous position.
            for (int i = 0; i < 7; i++)
            {
                if (ri == null)
                {
                    cast_listTransCB[i].gameObject.SetActive(false);
                }
                else if (i < ri.m_randProps.Count)
                {
                    cast_listTransCB[i].gameObject.SetActive(true);
                    if (cast_currCBIndex == i)
                    {
                        cast_transCBon.localPosition = cast_listTransCB[i].localPosition;
                    }
                }
                else
                {
                    cast_listTransCB[i].gameObject.SetActive(false);
                }
            }
        }

        /// <summary>
        /// 设置符文信息
        /// </summary>
        /// <param name="trans"></param>
        /// <param name="runeUID"></param>
        private void SetItemData(Transform trans, ulong runeUID)
        {
            // 没有选择符文的情况
            if (runeUID == 0)
            {
                // Empty slot: text and sprites are blanked and the "used" marker hidden, so a slot
                // that is reused shows nothing of its old rune.
                trans.FindChild("LblLv").GetComponent<UILabel>().text = string.Empty;
                trans.FindChild("LblName").GetComponent<UILabel>().text = string.Empty;
                trans.FindChild("SpItem").GetComponent<UISprite>().spriteName = string.Empty;
                trans.FindChild("SpQuality").GetComponent<UISprite>().spriteName = string.Empty;
                trans.FindChild("SpUsed").gameObject.SetActive(false);
                return;
            }

            // A non-zero UID is expected to resolve through RuneManager, since ri is used without
            // a null check.
            RuneInfo ri = RuneManager.Instance.GetRuneInfo(runeUID);
            Database.Rune rune = Database.Rune.Get((int)ri.m_runeID);

            trans.FindChild("LblLv").GetComponent<UILabel>().text = "LV." + ri.m_level;
            trans.FindChild("LblName").GetComponent<UILabel>().text = string.Empty;

            UIResourPath.SetAllIcon(ResourceType.Rune, trans.FindChild("SpItem").GetComponent<UISprite>(), "" + rune.Icon);
            UISprite sp = trans.Find("SpQuality").GetComponent<UISprite>();
            // Quality 0 shows no frame; otherwise the frame sprite is "Gridbak_" plus the quality,
            // for example quality 3 gives "Gridbak_3". The same rule is repeated in SetEatItemData
            // and UpdateMeltUI.
            if (rune.quality == 0)
                sp.spriteName = string.Empty;
            else
                UIResourPath.SetAllSprite(ResourceType.Public, sp, "Gridbak_" + rune.quality);
            trans.FindChild("SpUsed").gameObject.SetActive(true);
        }

        /// <summary>
        /// 点击施法的符文位置
        /// </summary>
        /// <param name="go"></param>
        private void OnClickCastRuneItem(GameObject go)
        {
            // The listener parameter holds the slot index set in InitCastComponents.
            UIEventListener ls = UIEventListener.Get(go);
            // 点击的是相同位置
            if (cast_currSelectedPos == (int)ls.parameter)
            {
                // 如果选择了这个的符文
                if (cast_currSelectedRuneUID != 0)
                {
                    // 点击的是位置1，并且选中了该位置的符文
                    if ((cast_currSelectedPos == 0 && cast_currSelectedRuneUID == cast_currSelectedRuneUID1)
                        // 点击的是位置2，并且选中了该位置的符文
                        || (cast_currSelectedPos == 1 && cast_currSelectedRuneUID == cast_currSelectedRuneUID2))
                    {
                        // 显示提示
                        BaseTips.Instance.RuneTipsShow(go, RuneManager.Instance.GetRuneInfo(cast_currSelectedRuneUID));
                    }
                }
                return;
            }

            // Switching slots: the active index and the frames are updated first, so the button
            // refresh below sees the new slot.
            cast_currSelectedPos = (int)ls.parameter;
            cast_transItem1.FindChild("SpSelected").gameObject.SetActive(cast_currSelectedPos == 0);
            cast_transItem2.FindChild("SpSelected").gameObject.SetActive(cast_currSelectedPos == 1);
            // If the newly active slot holds a rune other than the current selection, that rune
            // becomes the selection and the whole bag is redrawn. Example: slot 1 holds UID 42 and
            // the selection is 7, so the selection becomes 42. Otherwise only the buttons change,
            // because FR visibility depends on the active slot.
            if ((cast_currSelectedPos == 0 && cast_currSelectedRuneUID1 != 0 && cast_currSelectedRuneUID1 != cast_currSelectedRuneUID)
                || (cast_currSelectedPos == 1 && cast_currSelectedRuneUID2 != 0 && cast_currSelectedRuneUID2 != cast_currSelectedRuneUID))
            {
                cast_currSelectedRuneUID = cast_currSelectedPos == 0 ? cast_currSelectedRuneUID1 : cast_currSelectedRuneUID2;
                UpdateBag();
            }
            // 刷新按钮
            else
            {
                UpdateBagBtn();
            }
        }

        /// <summary>
        /// 点击属性培养条目
        /// </summary>
        /// <param name="go"></param>
        private void OnClickCastCB(GameObject go)
        {
            // The toggle's listener parameter is its row index. Re-clicking the current row is
            // ignored.
            UIEventListener ls = UIEventListener.Get(go);
            int index = (int)ls.parameter;
            if (index == cast_currCBIndex) return;

            // Only the toggles are redrawn, to move the highlight; the attribute labels do not
            // depend on the chosen row.
            cast_currCBIndex = index;
            RuneInfo ri = RuneManager.Instance.GetRuneInfo(cast_currSelectedRuneUID1);
            UpdateCastCB(ri);
        }

        /// <summary>
        /// 卸载符文
        /// </summary>
        private void cast_UnloadRune()
        {
            // Local-only unload with no network message: it empties whichever slot or slots hold
            // the bag selection.
            if (cast_currSelectedRuneUID1 == 0 && cast_currSelectedRuneUID2 == 0) return;

            // The two checks are independent. If the selection matches neither slot, nothing is
            // removed, but the cast view and the bag are still redrawn.
            if (cast_currSelectedRuneUID == cast_currSelectedRuneUID1)
            {
                cast_currSelectedRuneUID1 = 0;
            }
            if (cast_currSelectedRuneUID == cast_currSelectedRuneUID2)
            {
                cast_currSelectedRuneUID2 = 0;
            }

            UpdateCastUI();
            UpdateBag();
        }

        /// <summary>
        /// Checks run in order: main rune present, material present, main rune has random
        /// properties, enough gold. Only when all pass is U2GS_RuneCast sent.
        /// </summary>
        private void cast_BtnDoHandler(GameObject go)
        {
            // 未选择主符文
            if (cast_currSelectedRuneUID1 == 0)
            {
                SinglePanelMgr.Instance.MessagePanel(MsgType.SystemPrompt, Locale.TextManager.GetText_S(198511), null, null, 0);
                return;
            }

            // 未选择副符文
            if (cast_currSelectedRuneUID2 == 0)
            {
                SinglePanelMgr.Instance.MessagePanel(MsgType.SystemPrompt, Locale.TextManager.GetText_S(124191), null, null, 0);
                return;
            }

            RuneInfo ri = RuneManager.Instance.GetRuneInfo(cast_currSelectedRuneUID1);
            if (ri.m_randProps == null)
            {
                Marriage.ConfirmPanel.OpenWith("主符文没有随机属性，需检查，id=" + cast_currSelectedRuneUID1);
                return;
            }

            // Gold counts as 0 when the player property component is missing, so any positive cost
            // is refused in that case.
            int _gold = 0;
            if (PelnoTra.LPersistentData.props != null)
                _gold = PelnoTra.LPersistentData.props.GetBaseProp<int>(RolebaseAttribute.Gold);
            if (cast_cost > _gold)
            {
                SinglePanelMgr.Instance.MessagePanel(MsgType.SystemPrompt, Locale.TextManager.GetText_S(181823), null, null, 0);
                return;
            }

            // 发包
            U2GS_RuneCast cast = new U2GS_RuneCast();
            cast.m_targetUID = cast_currSelectedRuneUID1;
            cast.m_materialUID = cast_currSelectedRuneUID2;
            // Reads the sorted list at cast_currCBIndex. This relies on the index being below the
            // property count, which the visible toggles from UpdateCastCB allow.
            cast.m_indexNumber = ri.m_randProps[cast_currCBIndex].m_indexNumber;
            Network.Networker.Instance.SendMessage(cast);
            // The effect plays at the chosen row as the request is sent, without waiting for any
            // server reply.
            Singleton<VFXManager>.Instance.PlayAt("ui/g_26", cast_listTransCB[cast_currCBIndex].position, LayerUtils.UITop);
        }

        /// <summary>
        /// 显示属性比对效果
        /// </summary>
        public void ShowPropEffect()
        {
            // Public hook that replays the cast effect on the selected property row. It does
            // nothing unless the cast tab (index 3) is active.
            if (this.currMainTabIndex == 3)
            {
                Singleton<VFXManager>.Instance.PlayAt("ui/g_26", cast_listTransCB[cast_currCBIndex].position, LayerUtils.UITop);
            }
        }
        #endregion

        #region 进化界面数据
        /// <summary>
        /// Rune being levelled on the melt tab; 0 means no target. UpdateMeltUI zeroes it when the
        /// rune can no longer be found.
        /// </summary>
        internal ulong melt_currUID;
        /// <summary>
        /// Rune currently picked in the bag or a melt slot on the melt tab. Put-in, unload and tips
        /// all act on it.
        /// </summary>
        internal ulong melt_currBagUID;
        /// <summary>
        /// Material runes in the order they were added. melt_BtnFRHandler caps the list at 10 by
        /// dropping the oldest, and each entry maps to one of the ten material slots.
        /// </summary>
        internal List<ulong> melt_listSelectedUID = new List<ulong>();
        /// <summary>
        /// Total gold for the pending melt, recalculated by ComputeChange on each UpdateMeltUI with
        /// a target. melt_BtnDoHandler compares it with the player's gold.
        /// </summary>
        private uint melt_cost;
        #endregion

        #region 进化界面组件
        private Transform melt_transLeftRuneItem;
        private List<Transform> melt_listTransAtt = new List<Transform>();
        private List<Transform> melt_listTransEatItem = new List<Transform>();
        private UISlider melt_sliderExp;
        private UISlider melt_sliderExpNext;
        private UILabel melt_lblExp;
        private UILabel melt_lblCost;
        private UILabel melt_lblTips;
        #endregion

        #region 进化
      
        private void InitMeltComponents()
        {
            melt_transLeftRuneItem = base.transform.FindChild("Pages/Melt/LeftRuneItem");
            UIEventListener.Get(melt_transLeftRuneItem.gameObject).onClick += OnClickMeltRuneItem;
            melt_sliderExp = base.transform.FindChild("Pages/Melt/SpProgress").GetComponent<UISlider>();
            melt_sliderExpNext = base.transform.FindChild("Pages/Melt/SpProgressGetExp").GetComponent<UISlider>();
            melt_lblExp = base.transform.FindChild("Pages/Melt/SpProgress/Label").GetComponent<UILabel>();
            melt_lblCost = base.transform.FindChild("Pages/Melt/LblCost").GetComponent<UILabel>();
            melt_lblTips = base.transform.FindChild("Pages/Melt/LblTips").GetComponent<UILabel>();

            // Five attribute rows: one for the level line and up to four for base properties,
            // since UpdateMeltUI stops filling at five.
            for (int i = 0; i < 5; i++)
            {
                melt_listTransAtt.Add(base.transform.FindChild("Pages/Melt/SpAtt/AttItem" + i));
            }

            UIEventListener ls;
            // Ten material slots. The index in each listener's parameter maps slot i to
            // melt_listSelectedUID[i].
            for (int i = 0; i < 10; i++)
            {
                melt_listTransEatItem.Add(base.transform.FindChild("Pages/Melt/Items/LeftRuneItem" + i));
                ls = UIEventListener.Get(melt_listTransEatItem[i].gameObject);
                ls.onClick += OnClickMeltEatRuneItem;
                ls.parameter = i;
            }

            UIEventListener.Get(base.transform.FindChild("Pages/Melt/BtnDo").gameObject).onClick += melt_BtnDoHandler;

            base.transform.Find("Pages/Melt/SpAtt/Lbl1").GetComponent<UILabel>().text = Locale.TextManager.GetText_S(463577);
            base.transform.Find("Pages/Melt/BtnDo/Label").GetComponent<UILabel>().text = Locale.TextManager.GetText_S(462969);
        }

        /// <summary>
        /// 点击进化符文
        /// </summary>
        /// <param name="go"></param>
        private void OnClickMeltRuneItem(GameObject go)
        {
            // Click on the target slot: the first click makes the target the bag selection and
            // redraws; a second click shows its tips.
            if (melt_currUID == 0) return;

            // 将被进化的符文为背包中的
            if (melt_currUID != melt_currBagUID)
            {
                melt_currBagUID = melt_currUID;
                UpdateBag();
            }
            else
            {
                BaseTips.Instance.RuneTipsShow(go, RuneManager.Instance.GetRuneInfo(melt_currBagUID));
            }
        }

        /// <summary>
        /// 点击进化消耗材料中的符文
        /// </summary>
        /// <param name="go"></param>
        private void OnClickMeltEatRuneItem(GameObject go)
        {
            UIEventListener ls = UIEventListener.Get(go);
            int index = (int)ls.parameter;
            // Only slots that hold a material react. As with the target slot, the first click
            // selects the rune and a repeated click opens its tips.
            if (index < melt_listSelectedUID.Count)
            {
                if (melt_listSelectedUID[index] != melt_currBagUID)
                {
                    melt_currBagUID = melt_listSelectedUID[index];
                    UpdateBag();
                }
                else
                {
                    BaseTips.Instance.RuneTipsShow(go, RuneManager.Instance.GetRuneInfo(melt_currBagUID));
                }
            }
        }

        /// <summary>
        /// 清除进化界面的相关数据
        /// </summary>
        private void ClearMeltUIData()
        {
            // Clears the target and the materials. melt_currBagUID is kept, so the bag selection
            // carries over into the melt tab.
            melt_currUID = 0;
            melt_listSelectedUID.Clear();
        }

        /// <summary>
        /// 检测需要被消耗的符文列表
        /// </summary>
        public void CheckMeltList()
        {
            // Drops materials that RuneManager no longer returns. Stepping i back after RemoveAt
            // re-checks the element that slid into position i; example [a,b,c] with b missing
            // removes b at i=1 and then checks c at i=1.
            for (int i = 0; i < melt_listSelectedUID.Count; i++)
            {
                RuneInfo rune = RuneManager.Instance.GetRuneInfo(melt_listSelectedUID[i]);
                if (rune == null)
                {
                    melt_listSelectedUID.RemoveAt(i);
                    i--;
                }
            }
        }

        /// <summary>
        /// 更新进化界面
        /// </summary>
        private void UpdateMeltUI()
        {
            // A missing target, including one that was consumed or deleted, puts the tab into its
            // empty state and zeroes melt_currUID.
            RuneInfo ri = RuneManager.Instance.GetRuneInfo(melt_currUID);

            // 没有进化的符文
            if (ri == null)
            {
                // Empty state: cost, bars and labels reset, target visuals blanked, all attribute
                // rows hidden and all ten material slots cleared with UID 0.
                melt_cost = 0;
                melt_currUID = 0;
                melt_sliderExp.value = 0;
                melt_sliderExpNext.value = 0;
                melt_lblExp.text = string.Empty;
                melt_lblCost.text = string.Empty;
                melt_lblTips.text = Locale.TextManager.GetText_S(223920);

                melt_transLeftRuneItem.FindChild("LblLv").GetComponent<UILabel>().text = string.Empty;
                melt_transLeftRuneItem.FindChild("LblName").GetComponent<UILabel>().text = string.Empty;

                melt_transLeftRuneItem.FindChild("SpItem").GetComponent<UISprite>().spriteName = string.Empty;
                melt_transLeftRuneItem.FindChild("SpQuality").GetComponent<UISprite>().spriteName = string.Empty;

                for (int i = 0; i < 5; i++)
                {
                    melt_listTransAtt[i].gameObject.SetActive(false);
                }
                for (int i = 0; i < 10; i++)
                {
                    SetEatItemData(melt_listTransEatItem[i], 0);
                }
            }
            // 正在进化的符文
            else
            {
                // ComputeChange gives the experience after consuming all materials and the gold
                // cost. The level row for the current level gives the experience needed, and
                // GetAddedExpLevel turns the added experience into the level it would reach.
                Database.Rune rune = Database.Rune.Get((int)ri.m_runeID);
                uint expChanged;    // 进化后的经验
                uint expNextLevelUp = 1;
                melt_cost = 0;      // 进化消耗的金币数
                int targetLv;
                bool isChange = ComputeChange(ri, rune, out expChanged, out melt_cost);
                Database.RuneLevel rl = Database.RuneLevel.GetByIdAndLevel(rune.exp_group_id, ri.m_level);
                expNextLevelUp = (uint)rl.Exp;
                targetLv = Database.RuneLevel.GetAddedExpLevel(rune.exp_group_id, ri.m_level, (int)expChanged);

                // Both bars share the current level's requirement as their denominator: the first
                // shows current experience and the second the total after melting. Example: m_exp
                // 30, requirement 100 and materials worth 50 give 0.3 and 0.8, and the label
                // "30[00ff00](+50)[-]/100".
                melt_sliderExp.value = (float)ri.m_exp / (float)expNextLevelUp;
                melt_sliderExpNext.value = (float)expChanged / (float)expNextLevelUp;
                melt_lblExp.text = string.Format("{0}[00ff00]{1}[-]/{2}", ri.m_exp, (isChange ? "(+" + (expChanged - ri.m_exp) + ")" : string.Empty), expNextLevelUp);
                UILabelTool.SetMaterial(melt_lblCost, -1, melt_cost);
                // The tip text is formatted with the number of materials currently chosen.
                melt_lblTips.text = string.Format(Locale.TextManager.GetText_S(519851), melt_listSelectedUID.Count.ToString());

                melt_transLeftRuneItem.FindChild("LblLv").GetComponent<UILabel>().text = "LV." + ri.m_level;
                melt_transLeftRuneItem.FindChild("LblName").GetComponent<UILabel>().text = string.Empty;

                UIResourPath.SetAllIcon(ResourceType.Rune, melt_transLeftRuneItem.FindChild("SpItem").GetComponent<UISprite>(), "" + rune.Icon);
                UISprite sp = melt_transLeftRuneItem.FindChild("SpQuality").GetComponent<UISprite>();
                if (rune.quality == 0)
                    sp.spriteName = string.Empty;
                else
                    UIResourPath.SetAllSprite(ResourceType.Public, sp, "Gridbak_" + rune.quality);

                // The first row is always the level row. At or above the first parameter of the
                // "rune_maxsmelt" setting it uses the max-level text; otherwise it shows the
                // current level plus "▶" and the target level when materials are present.
                Dictionary<string, string> dictAtt = new Dictionary<string, string>();
                if (ri.m_level >= Database.GlobalSetup.Get("rune_maxsmelt").setpara.Get<int>(0))
                {
                    dictAtt.Add(Locale.TextManager.GetText_S(439317), string.Format(Locale.TextManager.GetText_S(418835), ri.m_level.ToString()));
                }
                else
                {
                    dictAtt.Add(Locale.TextManager.GetText_S(439317), string.Format("{0}[00ff00]{1}[-]", ri.m_level, (isChange ? ("▶" + targetLv) : string.Empty)));
                }
                // One row per base property, showing the current value and, when materials are
                // present, "▶" with the value GetTargetAtt predicts at the target level. Property
                // descriptions must be distinct, because Dictionary.Add throws on a repeated key.
                for (int i = 0; i < ri.m_baseProps.Count; i++)
                {
                    Database.BattlePropInfo rb = Database.BattlePropInfo.Get(ri.m_baseProps[i].m_prop);
                    string intitial = UIData.GetAttributrInfo(rb.display, ri.m_baseProps[i].m_value, ri.m_baseProps[i].m_calcType == 1);
                    string changed = string.Empty;
                    if (isChange)
                    {
                        float target = Database.RuneLevel.GetTargetAtt(rune.exp_group_id, ri.m_level, targetLv, ri.m_baseProps[i].m_value);
                        changed = "▶" + UIData.GetAttributrInfo(rb.display, target, ri.m_baseProps[i].m_calcType == 1);
                    }
                    dictAtt.Add(rb.desc, string.Format("{0}[00ff00]{1}[-]", intitial, changed));
                }

                // Rows fill in the dictionary's enumeration order and stop at five; the remaining
                // rows are hidden by the loop after.
                int index = 0;
                foreach (string key in dictAtt.Keys)
                {
                    melt_listTransAtt[index].gameObject.SetActive(true);
                    SetAtt(melt_listTransAtt[index], key, dictAtt[key]);
                    index++;
                    if (index >= 5) break;
                }
                for (int i = index; i < 5; i++)
                {
                    melt_listTransAtt[i].gameObject.SetActive(false);
                }

                // Slot i shows material i; slots beyond the list get UID 0 and are hidden.
                for (int i = 0; i < 10; i++)
                {
                    if (i < melt_listSelectedUID.Count)
                        SetEatItemData(melt_listTransEatItem[i], melt_listSelectedUID[i]);
                    else
                        SetEatItemData(melt_listTransEatItem[i], 0);
                }
            }
        }

        /// <summary>
        /// 计算
        /// </summary>
        /// <param name="ri"></param>
        /// <param name="outExp"></param>
        /// <returns>是否产生了变化</returns>
        private bool ComputeChange(RuneInfo ri, Database.Rune r, out uint outExp, out uint outCost)
        {
            // Starts from the target's current experience and zero cost. With no materials it
            // returns false, and UpdateMeltUI then shows no delta, no arrow and a zero cost.
            outExp = ri.m_exp;
            outCost = 0;
            if (melt_listSelectedUID.Count == 0) return false;
            for (int i = 0; i < melt_listSelectedUID.Count; i++)
            {
                RuneInfo meltRi = RuneManager.Instance.GetRuneInfo(melt_listSelectedUID[i]);

                Database.Rune meltRuneInfo = Database.Rune.Get((int)meltRi.m_runeID);
                // Each material adds the experience GetLevelExp gives for its exp group, level and
                // experience, plus the Cost of its own level row, or 0 when that row is missing.
                // Example: materials worth 20 and 30 costing 100 and 150 give m_exp+50 and 250.
                outExp += (uint)Database.RuneLevel.GetLevelExp(meltRuneInfo.exp_group_id, meltRi.m_level, (int)meltRi.m_exp);
                Database.RuneLevel rl = Database.RuneLevel.GetByIdAndLevel(meltRuneInfo.exp_group_id, meltRi.m_level);
                outCost += (uint)(rl != null ? rl.Cost : 0);
            }
            return true;
        }

        /// <summary>
        /// 卸载符文
        /// </summary>
        private void melt_UnloadRune()
        {
            // 操作的符文为当前进化位置的，直接取消进化
            if (melt_currBagUID == melt_currUID)
            {
                // Unloading the target unlocks its bag cell, clears the target and also drops
                // every material. The bag is fully redrawn only when there were materials to
                // unmark.
                RuneBagItem item = GetRuneBagItem(melt_currUID);
                if (item != null)
                    item.SetLocked(false);
                melt_currUID = 0;
                UpdateMeltUI();
                // 清除消耗的列表
                if (melt_listSelectedUID.Count > 0)
                {
                    melt_listSelectedUID.Clear();
                    UpdateBag();
                }
                else
                {
                    UpdateBagBtn();
                }
            }
            else if (melt_listSelectedUID.Contains(melt_currBagUID))
            {
                melt_listSelectedUID.Remove(melt_currBagUID);
                RuneBagItem item = GetRuneBagItem(melt_currBagUID);
                if (item != null)
                    item.SetUsed(false);
                UpdateMeltUI();
                UpdateBagBtn();
            }
        }


        private void melt_BtnDoHandler(GameObject go)
        {
            // Checks run in order: target present, below the "rune_maxsmelt" level, at least one
            // material, enough gold.
            if (melt_currUID == 0)
            {
                SinglePanelMgr.Instance.MessagePanel(MsgType.SystemPrompt, Locale.TextManager.GetText_S(459212), null, null, 0);
                return;
            }
            RuneInfo ri = RuneManager.Instance.GetRuneInfo(melt_currUID);
            if (ri.m_level >= Database.GlobalSetup.Get("rune_maxsmelt").setpara.Get<int>(0))
            {
                SinglePanelMgr.Instance.MessagePanel(MsgType.SystemPrompt, Locale.TextManager.GetText_S(163662), null, null, 0);
                return;
            }
            if (melt_listSelectedUID.Count == 0)
            {
                SinglePanelMgr.Instance.MessagePanel(MsgType.SystemPrompt, Locale.TextManager.GetText_S(124191), null, null, 0);
                return;
            }
            int _gold = 0;
            if (PelnoTra.LPersistentData.props != null)
                _gold = PelnoTra.LPersistentData.props.GetBaseProp<int>(RolebaseAttribute.Gold);
            if (melt_cost > _gold)
            {
                SinglePanelMgr.Instance.MessagePanel(MsgType.SystemPrompt, Locale.TextManager.GetText_S(181823), null, null, 0);
                return;
            }
            // 发包
            U2GS_RuneMelt melt = new U2GS_RuneMelt();
            melt.m_targetRuneUID = melt_currUID;
            // The message gets the panel's own material list object rather than a new list.
            melt.m_materialUIDS = melt_listSelectedUID;
            Network.Networker.Instance.SendMessage(melt);
            // 播放特效
            Singleton<VFXManager>.Instance.PlayAt("ui/g_26", melt_listTransEatItem[0].position, LayerUtils.UITop);
        }

        /// <summary>
        /// 设置消耗物品信息
        /// </summary>
        /// <param name="trans"></param>
        /// <param name="runeUID"></param>
        private void SetEatItemData(Transform trans, ulong runeUID)
        {
            // UID 0 hides the slot entirely; a filled slot shows level, icon and quality frame the
            // same way SetItemData does.
            if (runeUID == 0)
            {
                trans.gameObject.SetActive(false);
            }
            else
            {
                trans.gameObject.SetActive(true);
                RuneInfo ri = RuneManager.Instance.GetRuneInfo(runeUID);
                Database.Rune rune = Database.Rune.Get((int)ri.m_runeID);
                trans.FindChild("LblLv").GetComponent<UILabel>().text = "LV." + ri.m_level;
                UIResourPath.SetAllIcon(ResourceType.Rune, trans.FindChild("SpItem").GetComponent<UISprite>(), "" + rune.Icon);
                UISprite sp = trans.Find("SpQuality").GetComponent<UISprite>();
                if (rune.quality == 0)
                    sp.spriteName = string.Empty;
                else
                    UIResourPath.SetAllSprite(ResourceType.Public, sp, "Gridbak_" + rune.quality);
            }
        }

        /// <summary>
        /// 放入进化
        /// </summary>
        private void melt_BtnFRHandler()
        {
            // Put-in on the melt tab; it does nothing without a bag selection.
            if (melt_currBagUID == 0) return;

            // With no target yet, the selection becomes the target and any old materials are
            // discarded.
            if (melt_currUID == 0)
            {
                melt_currUID = melt_currBagUID;
                melt_listSelectedUID.Clear();
                UpdateBag();
                UpdateMeltUI();
            }
            else if (!melt_listSelectedUID.Contains(melt_currBagUID))
            {
                RuneInfo ri = RuneManager.Instance.GetRuneInfo(melt_currUID);
                if (ri.m_level >= Database.GlobalSetup.Get("rune_maxsmelt").setpara.Get<int>(0))
                {
                    SinglePanelMgr.Instance.MessagePanel(MsgType.SystemPrompt, Locale.TextManager.GetText_S(163662), null, null, 0);
                    return;
                }

                // Materials must be of the same type as the target according to
                // RuneManager.IsSameType; a mismatch only shows a message.
                if (RuneManager.Instance.IsSameType(melt_currUID, melt_currBagUID))
                {
                    melt_listSelectedUID.Add(melt_currBagUID);
                    RuneBagItem item = GetRuneBagItem(melt_currBagUID);
                    if (item != null)
                        item.SetUsed(true);
                    // Keeps at most 10 materials by dropping the oldest. Example: adding an 11th
                    // removes and unmarks the entry at index 0, so the newest ten remain.
                    if (melt_listSelectedUID.Count > 10)
                    {
                        item = GetRuneBagItem(melt_listSelectedUID[0]);
                        if (item != null)
                            item.SetUsed(false);
                        melt_listSelectedUID.RemoveAt(0);
                    }
                    UpdateBagBtn();
                    UpdateMeltUI();
                }
                else
                {
                    SinglePanelMgr.Instance.MessagePanel(MsgType.SystemPrompt, Locale.TextManager.GetText_S(511536), null, null, 0);
                }
            }
        }
        #endregion

        #region 主界面数据
        /// <summary>
        /// Bag cells created by InitItem. They are shared by both bag tabs, with surplus cells
        /// hidden per tab.
        /// </summary>
        private List<RuneBagItem> listRuneBagItem = new List<RuneBagItem>();
        /// <summary>
        /// 0 player, 1 pet, 2 melt, 3 cast, as set in OnMainTabChange. Most handlers branch on it.
        /// </summary>
        internal int currMainTabIndex;
        /// <summary>
        /// 0 shows player runes and 1 shows pet runes in the bag grid; the value is passed to
        /// GetRuneInfoList.
        /// </summary>
        internal int currBagTabIndex;
        /// <summary>
        /// Set when InitItem has built every cell. Until then UpdateBag only refreshes the buttons.
        /// </summary>
        private bool hasInitItem;
        #endregion

        #region 主界面组件
        /// <summary>
        /// Each button is bound in InitComponents to the handler with the same suffix, and
        /// UpdateBagBtn alone decides which of them are visible.
        /// </summary>
        private GameObject goBtnTJXQ;
        private GameObject goBtnQBXX;
        private GameObject goBtnXX;
        private GameObject goBtnXQ;
        private GameObject goBtnFR;
        private GameObject goBtnYJFR;
        private UILabel lblInfo;
        #endregion

        #region 主界面函数
        /// <summary>
        /// 打开界面
        /// </summary>
        public static RunePanel Open()
        {
            // Reuses an open instance by reactivating it, which also triggers OnEnable; otherwise
            // the scene is loaded from its resource path.
            var ui = Common.UIManager.Instance.FindUISceneByType<RunePanel>();
            if (ui == null)
            {
                ui = Common.UIManager.Instance.OpenScene<RunePanel>("UI/Panel/Rune/RunePanel", true);
            }
            else
            {
                ui.gameObject.SetActive(true);
            }

            return ui;
        }
        #endregion
        #region 通用
        /// <summary>
        /// 关闭界面
        /// </summary>
        private void OnClose(GameObject go)
        {
            Common.UIManager.Instance.CloseScene(this);
        }
        #endregion

        #region 组件函数
        /// <summary>
        /// 唤醒
        /// </summary>
        private void Awake()
        {
            // Opens the 3D camera for the character and pet models. OnPreDestroy closes it again.
            Common.UIManager.Instance.OpenCamera(Common.CameraType.ThreeD);

            // Every tab's widgets are cached before the first draw, because UpdatePlayerUI and
            // UpdateBagBtn read fields from all tabs.
            InitComponents();
            InitPlayerComponents();
            InitPetComponents();
            InitMeltComponents();
            InitCastComponents();

            // One set of cells serves both bags, so the count is the larger of the two grid
            // maximums. Cells are created over several frames by the coroutine.
            StartCoroutine(InitItem(System.Math.Max(RuneManager.Instance.playerGridMax, RuneManager.Instance.petGridMax)));

            // The player tab is drawn first because currMainTabIndex starts at 0.
            UpdatePlayerUI();
        }
        protected override void OnPreDestroy()
        {
            // Closes the camera opened in Awake, guarded by a null check on the manager, then
            // destroys whichever models were created.
            if (null != Common.UIManager.Instance)
            {
                Common.UIManager.Instance.CloseCamera(Common.CameraType.ThreeD);
            }

            if (pet_petSkin != null)
            {
                pet_petSkin.Destroy();
            }
            if (player_roleSkin != null)
            {
                player_roleSkin.Destroy();
            }
        }

        /// <summary>
        /// 初始化显示
        /// </summary>
        private void InitComponents()
        {
            goBtnTJXQ = transform.Find("BgBag/BtnTJXQ").gameObject;
            goBtnQBXX = transform.Find("BgBag/BtnQBXX").gameObject;
            goBtnXX = transform.Find("BgBag/BtnXX").gameObject;
            goBtnXQ = transform.Find("BgBag/BtnXQ").gameObject;
            goBtnFR = transform.Find("BgBag/BtnFR").gameObject;
            goBtnYJFR = transform.Find("BgBag/BtnYJFR").gameObject;
            lblInfo = transform.Find("BgBag/InfoBg/Label").GetComponent<UILabel>();

            UIEventListener.Get(transform.Find("BtnClose").gameObject).onClick += OnClose;
            UIEventListener.Get(goBtnTJXQ).onClick += BtnTJXQHandler;
            UIEventListener.Get(goBtnQBXX).onClick += BtnQBXXHandler;
            UIEventListener.Get(goBtnXX).onClick += BtnXXHandler;
            UIEventListener.Get(goBtnXQ).onClick += BtnXQHandler;
            UIEventListener.Get(goBtnFR).onClick += BtnFRHandler;
            UIEventListener.Get(goBtnYJFR).onClick += BtnYJFRHandler;

            // All four main toggles share OnMainTabChange and both bag toggles share
            // OnBagTabChange; the handlers tell them apart by the toggle object's name.
            transform.Find("Tab/Player").GetComponent<UIToggle>().onChange.Add(new EventDelegate(OnMainTabChange));
            transform.Find("Tab/Pet").GetComponent<UIToggle>().onChange.Add(new EventDelegate(OnMainTabChange));
            transform.Find("Tab/Melt").GetComponent<UIToggle>().onChange.Add(new EventDelegate(OnMainTabChange));
            transform.Find("Tab/Cast").GetComponent<UIToggle>().onChange.Add(new EventDelegate(OnMainTabChange));
            transform.Find("BgBag/TabPlayer").GetComponent<UIToggle>().onChange.Add(new EventDelegate(OnBagTabChange));
            transform.Find("BgBag/TabPet").GetComponent<UIToggle>().onChange.Add(new EventDelegate(OnBagTabChange));

            transform.Find("Tab/Player/Label").GetComponent<UILabel>().text = Locale.TextManager.GetText_S(329074);
            transform.Find("Tab/Pet/Label").GetComponent<UILabel>().text = Locale.TextManager.GetText_S(134571);
            transform.Find("Tab/Melt/Label").GetComponent<UILabel>().text = Locale.TextManager.GetText_S(462969);
            transform.Find("Tab/Cast/Label").GetComponent<UILabel>().text = Locale.TextManager.GetText_S(337044);
            transform.Find("BgBag/TabPlayer/Label").GetComponent<UILabel>().text = Locale.TextManager.GetText_S(370460);
            transform.Find("BgBag/TabPet/Label").GetComponent<UILabel>().text = Locale.TextManager.GetText_S(474573);
            transform.Find("BgBag/BtnTJXQ/Label").GetComponent<UILabel>().text = Locale.TextManager.GetText_S(211501);
            transform.Find("BgBag/BtnQBXX/Label").GetComponent<UILabel>().text = Locale.TextManager.GetText_S(358602);
            transform.Find("BgBag/BtnXX/Label").GetComponent<UILabel>().text = Locale.TextManager.GetText_S(160751);
            transform.Find("BgBag/BtnXQ/Label").GetComponent<UILabel>().text = Locale.TextManager.GetText_S(13650);
            transform.Find("BgBag/BtnFR/Label").GetComponent<UILabel>().text = Locale.TextManager.GetText_S(277293);
            transform.Find("BgBag/BtnYJFR/Label").GetComponent<UILabel>().text = Locale.TextManager.GetText_S(475144);
        }

        /// <summary>
        /// 初始条目
        /// </summary>
        /// <param name="count"></param>
        /// <returns></returns>
        IEnumerator InitItem(int count)
        {
            Transform transParent = transform.Find("BgBag/Grid");

            for (int i = 0; i < count; i++)
            {
                // The cell prefab is loaded from Resources on every iteration and then
                // instantiated.
                Object o = Resources.Load("UI/Panel/Rune/RuneItem");
                GameObject go = (GameObject)Object.Instantiate(o);

                listRuneBagItem.Add(go.AddComponent<RuneBagItem>());
                go.transform.parent = transParent;
                go.transform.localScale = Vector3.one;
                // Lays cells out in 5 columns 90 units apart, from x=-178 and y=170 downward.
                // Example: i=7 is column 2, row 1, at x=2, y=80.
                go.transform.localPosition = new Vector3((float)(i % 5) * 90 - 178, -(i / 5) * 90 + 170, 0);
                UIEventListener ls = UIEventListener.Get(go);
                ls.onClick += OnClickItem;
                ls.parameter = i;
                // Each cell starts cleared until UpdateBag fills it.
                listRuneBagItem[i].Clear();

                // Yields after items 0, 5, 10 and so on, so creation is spread over frames instead
                // of blocking one frame.
                if (i % 5 == 0)
                    yield return new WaitForEndOfFrame();
            }
            // Only after the flag is set does UpdateBag fill the cells, which draws the bag for
            // whatever tab is active by then.
            hasInitItem = true;
            UpdateBag();
        }

        /// <summary>
        /// 更新背包列表
        /// </summary>
        private void UpdateBag()
        {
            // Buttons are refreshed even before the cells exist.
            UpdateBagBtn();
            if (!hasInitItem) return;

            // curr is the number of unlocked cells and max the number shown for the active bag;
            // the list holds that bag's runes.
            int curr = currBagTabIndex == 0 ? RuneManager.Instance.playerGridCurr : RuneManager.Instance.petGridCurr;
            int max = currBagTabIndex == 0 ? RuneManager.Instance.playerGridMax : RuneManager.Instance.petGridMax;
            List<Network.Messages.RuneInfo> list = RuneManager.Instance.GetRuneInfoList(currBagTabIndex, true);
            int count = listRuneBagItem.Count;
            // Cells at or past max are hidden, those at or past curr are shown locked, then runes
            // fill from the start and the rest are left empty. Example: max 40, curr 30, 12 runes:
            // cells 0-11 filled, 12-29 empty, 30-39 locked, 40 onward hidden.
            for (int i = 0; i < count; i++)
            {
                // 超出格子上限
                if (i >= max)
                {
                    listRuneBagItem[i].gameObject.SetActive(false);
                    continue;
                }

                listRuneBagItem[i].gameObject.SetActive(true);
                if (i >= curr)
                {
                    listRuneBagItem[i].SetClosed(true);
                }
                else if (i >= list.Count)
                {
                    listRuneBagItem[i].Clear();
                }
                else
                {
                    listRuneBagItem[i].SetData(list[i], this);
                }
            }
        }

        /// <summary>
        /// 更新相关按钮
        /// </summary>
        private void UpdateBagBtn()
        {
            // The first two buttons belong to the player and pet tabs only.
            goBtnTJXQ.SetActive(currMainTabIndex == 0 || currMainTabIndex == 1);
            goBtnQBXX.SetActive(currMainTabIndex == 0 || currMainTabIndex == 1);

            // Selected player and pet runes are resolved once. Rune.Get is given 0 when a rune is
            // missing, and the conditions below null-check both lookups.
            RuneInfo rune = RuneManager.Instance.GetRuneInfo(player_currSelectedRuneUID);
            Database.Rune runeInfo = Database.Rune.Get((int)(rune != null ? rune.m_runeID : 0));
            RuneInfo pRune = RuneManager.Instance.GetRuneInfo(pet_currSelectedRuneUID);
            Database.Rune pRuneInfo = Database.Rune.Get((int)(pRune != null ? pRune.m_runeID : 0));
            // Unload shows when the selection is attached to the current tab's holder. m_pos is 1
            // for the player and the pet ID for a pet; on melt the selection is the target or a
            // material, on cast it sits in a slot.
            goBtnXX.SetActive(
                (currMainTabIndex == 0 && rune != null && rune.m_pos == 1)
                || (currMainTabIndex == 1 && pRune != null && pRune.m_pos == pet_currSelectedPetId)
                || (currMainTabIndex == 2 && melt_currBagUID != 0 && (melt_currUID == melt_currBagUID || melt_listSelectedUID.Contains(melt_currBagUID)))
                || (currMainTabIndex == 3 && cast_currSelectedRuneUID != 0 && (cast_currSelectedRuneUID == cast_currSelectedRuneUID1 || cast_currSelectedRuneUID == cast_currSelectedRuneUID2))
                );

            // Equip shows when the viewed bag matches the tab, the rune is unequipped (m_pos 0),
            // and its config Type fits the tab: 0 for player, 1 for pet.
            goBtnXQ.SetActive((currMainTabIndex == 0 && currBagTabIndex == 0 && rune != null && rune.m_pos == 0 && runeInfo != null && runeInfo.Type == 0)
                || (currMainTabIndex == 1 && currBagTabIndex == 1 && pRune != null && pRune.m_pos == 0 && pRuneInfo != null && pRuneInfo.Type == 1));

            // Put-in on melt: the selection is not the target, and either no target exists yet or
            // it is not already a material. On cast: the selection differs from the rune in the
            // active slot.
            goBtnFR.SetActive(
                (currMainTabIndex == 2 && melt_currBagUID != 0 && (melt_currUID != melt_currBagUID && (melt_currUID == 0 || melt_listSelectedUID.Contains(melt_currBagUID) == false)))
                || (currMainTabIndex == 3 && cast_currSelectedRuneUID != 0 && ((cast_currSelectedPos == 0 && cast_currSelectedRuneUID1 != cast_currSelectedRuneUID) || (cast_currSelectedPos == 1 && cast_currSelectedRuneUID2 != cast_currSelectedRuneUID)))
                );

            // The fill-all button needs a melt target and fewer than 10 materials.
            goBtnYJFR.SetActive(currMainTabIndex == 2 && melt_currUID != 0 && melt_listSelectedUID.Count < 10);

            // If both would show, put-in wins. For example, on cast with slot 1 active, a
            // selection already in slot 0 satisfies both conditions.
            if (goBtnXX.activeSelf && goBtnFR.activeSelf)
            {
                goBtnXX.SetActive(false);
            }
        }

        /// <summary>
        /// 更新UI
        /// </summary>
        public void UpdateUI()
        {
            // Public refresh: redraws only the active tab, then the bag and buttons.
            switch (currMainTabIndex)
            {
                case 0:
                    UpdatePlayerUI();
                    break;
                case 1:
                    UpdatePetRuneUI();
                    break;
                case 2:
                    UpdateMeltUI();
                    break;
                case 3:
                    UpdateCastUI();
                    break;
            }

            UpdateBag();
        }

        /// <summary>
        /// 切换到进化或施法界面
        /// </summary>
        /// <param name="index"></param>
        /// <param name="runeUID"></param>
        public void SwitchToMeltOrCast(int index, ulong runeUID)
        {
            // Jumps to the melt (2) or cast (3) tab with a given rune and sets the fields after
            // the toggle switch.
            switch (index)
            {
                case 2:
                    transform.Find("Tab/Melt").GetComponent<UIToggle>().SetValue(true);
                    // The rune becomes both the melt target and the bag selection.
                    melt_currBagUID = melt_currUID = runeUID;
                    UpdateMeltUI();
                    break;
                case 3:
                    transform.Find("Tab/Cast").GetComponent<UIToggle>().SetValue(true);
                    // The rune goes into the main slot, while the material slot becomes active so
                    // the next put-in fills it.
                    cast_currSelectedRuneUID = cast_currSelectedRuneUID1 = runeUID;
                    cast_currSelectedPos = 1;
                    UpdateCastUI();
                    break;
            }
        }
        #endregion

        #region 事件处理
        /// <summary>
        /// 点击条目
        /// </summary>
        /// <param name="go"></param>
        private void OnClickItem(GameObject go)
        {
            // Empty or locked cells carry UID 0 and are ignored.
            RuneBagItem bi = go.GetComponent<RuneBagItem>();
            if (bi.runeUID == 0) return;

            // The info line is updated on every click on a rune, before any tab-specific handling.
            ShowRuneInfo(bi.runeUID);

            // On every tab a second click on the current selection only opens tips. Player and pet
            // selections redraw their tab, while melt and cast selections only affect the bag and
            // buttons.
            switch (currMainTabIndex)
            {
                case 0:
                    if (player_currSelectedRuneUID == bi.runeUID)
                    {
                        BaseTips.Instance.RuneTipsShow(go, RuneManager.Instance.GetRuneInfo(bi.runeUID));
                        return;
                    }
                    player_currSelectedRuneUID = bi.runeUID;
                    UpdatePlayerUI();
                    break;
                case 1:
                    if (pet_currSelectedRuneUID == bi.runeUID)
                    {
                        BaseTips.Instance.RuneTipsShow(go, RuneManager.Instance.GetRuneInfo(bi.runeUID));
                        return;
                    }
                    pet_currSelectedRuneUID = bi.runeUID;
                    UpdatePetRuneUI();
                    break;
                case 2:
                    if (melt_currBagUID == bi.runeUID)
                    {
                        BaseTips.Instance.RuneTipsShow(go, RuneManager.Instance.GetRuneInfo(bi.runeUID));
                        return;
                    }
                    melt_currBagUID = bi.runeUID;
                    break;
                case 3:
                    if (cast_currSelectedRuneUID == bi.runeUID)
                    {
                        BaseTips.Instance.RuneTipsShow(go, RuneManager.Instance.GetRuneInfo(bi.runeUID));
                        return;
                    }
                    cast_currSelectedRuneUID = bi.runeUID;
                    break;
            }
            UpdateBag();
        }

        /// <summary>
        /// 推荐装备
        /// </summary>
        /// <param name="go"></param>
        private void BtnTJXQHandler(GameObject go)
        {
            // Only player and pet tabs set the list; the button is hidden on the other tabs. The
            // target is 1 for the player or the selected pet ID.
            List<RuneInfo> list = null;
            switch (currMainTabIndex)
            {
                case 0:
                    list = RuneManager.Instance.GetTJXQ(1);
                    break;
                case 1:
                    list = RuneManager.Instance.GetTJXQ(pet_currSelectedPetId);
                    break;
            }

            // An empty recommendation shows a message and sends nothing.
            if (list.Count == 0)
            {
                SinglePanelMgr.Instance.MessagePanel(MsgType.SystemPrompt, Locale.TextManager.GetText_S(250036), null, null, 0);
                return;
            }

            List<ulong> uids = new List<ulong>();
            for (int i = 0; i < list.Count; i++)
                uids.Add(list[i].m_runeUID);
            RuneEmbedOn reo = new RuneEmbedOn();
            reo.m_runeUIDs = new List<ulong>();
            reo.m_runeUIDs = uids;
            // The target ID follows the same convention as m_pos: 1 for the player, otherwise the
            // pet ID.
            reo.m_targetID = (uint)(currMainTabIndex == 0 ? 1 : pet_currSelectedPetId);

            // RuneManager is told which target and runes are being equipped before the request is
            // sent.
            RuneManager.Instance.EmbedOffBeforeOn(reo.m_targetID, reo.m_runeUIDs);
            Networker.Instance.SendMessage(reo);
        }

        /// <summary>
        /// 全部卸下
        /// </summary>
        /// <param name="go"></param>
        private void BtnQBXXHandler(GameObject go)
        {
            // Collects every UID equipped on the current holder and sends one unequip message,
            // only when that list is non-empty.
            List<ulong> list = null;
            switch (currMainTabIndex)
            {
                case 0:
                    list = RuneManager.Instance.GetRuneUIDs(1);
                    break;
                case 1:
                    list = RuneManager.Instance.GetRuneUIDs(pet_currSelectedPetId);
                    break;
            }

            if (list != null && list.Count > 0)
            {
                U2GS_RuneEmbedOff reo = new U2GS_RuneEmbedOff();
                reo.m_runeUIDs = list;
                Networker.Instance.SendMessage(reo);
            }
        }

        /// <summary>
        /// 卸下符文
        /// </summary>
        /// <param name="go"></param>
        private void BtnXXHandler(GameObject go)
        {
            // Player and pet unequip go to the server. Melt and cast only clear local slots
            // through their unload helpers.
            switch (currMainTabIndex)
            {
                case 0:
                    // 符文在穿戴中
                    if (player_currSelectedRuneUID != 0 && RuneManager.Instance.GetRuneInfo(player_currSelectedRuneUID).m_pos == 1)
                    {
                        U2GS_RuneEmbedOff reo = new U2GS_RuneEmbedOff();
                        reo.m_runeUIDs = new List<ulong>();
                        reo.m_runeUIDs.Add(player_currSelectedRuneUID);
                        Networker.Instance.SendMessage(reo);
                    }
                    break;
                // 宠物
                case 1:
                    // Pet unequip requires a selected pet and a selected rune whose m_pos equals
                    // that pet's ID.
                    if (pet_currSelectedPetId != 0 && pet_currSelectedRuneUID != 0 && RuneManager.Instance.GetRuneInfo(pet_currSelectedRuneUID).m_pos == pet_currSelectedPetId)
                    {
                        U2GS_RuneEmbedOff reo = new U2GS_RuneEmbedOff();
                        reo.m_runeUIDs = new List<ulong>();
                        reo.m_runeUIDs.Add(pet_currSelectedRuneUID);
                        Networker.Instance.SendMessage(reo);
                    }
                    break;
                case 2:
                    melt_UnloadRune();
                    break;
                case 3:
                    cast_UnloadRune();
                    break;
            }
        }

        /// <summary>
        /// 装备符文
        /// </summary>
        /// <param name="go"></param>
        private void BtnXQHandler(GameObject go)
        {
            // Equips the single selected rune on the player (target 1) or the selected pet, with
            // the same pre-notification to RuneManager as the recommendation button.
            switch (currMainTabIndex)
            {
                case 0:
                    if (player_currSelectedRuneUID != 0)
                    {
                        RuneEmbedOn reo = new RuneEmbedOn();
                        reo.m_runeUIDs = new List<ulong>();
                        reo.m_runeUIDs.Add(player_currSelectedRuneUID);
                        reo.m_targetID = 1;
                        RuneManager.Instance.EmbedOffBeforeOn(reo.m_targetID, reo.m_runeUIDs);
                        Networker.Instance.SendMessage(reo);
                    }
                    break;
                case 1:
                    if (pet_currSelectedPetId != 0 && pet_currSelectedRuneUID != 0)
                    {
                        RuneEmbedOn reo = new RuneEmbedOn();
                        reo.m_runeUIDs = new List<ulong>();
                        reo.m_runeUIDs.Add(pet_currSelectedRuneUID);
                        reo.m_targetID = pet_currSelectedPetId;
                        RuneManager.Instance.EmbedOffBeforeOn(reo.m_targetID, reo.m_runeUIDs);
                        Networker.Instance.SendMessage(reo);
                    }
                    break;
            }
        }

        /// <summary>
        /// 放入进化或属性界面
        /// </summary>
        /// <param name="go"></param>
        private void BtnFRHandler(GameObject go)
        {
            // 进化界面
            if (currMainTabIndex == 2)
            {
                melt_BtnFRHandler();
            }
            // 施法界面
            else if (currMainTabIndex == 3)
            {
                RuneInfo ri = RuneManager.Instance.GetRuneInfo(cast_currSelectedRuneUID);
                // On cast, a rune without random properties cannot go in either slot.
                if (ri == null || ri.m_randProps == null)
                {
                    SinglePanelMgr.Instance.MessagePanel(MsgType.SystemPrompt, Locale.TextManager.GetText_S(382602), null, null, 0);
                    return;
                }
                // Placing in the main slot resets the property choice to row 0. The material slot
                // is cleared if it held the same rune, or if its type no longer matches the new
                // main rune.
                if (cast_currSelectedPos == 0 && cast_currSelectedRuneUID1 != cast_currSelectedRuneUID)
                {
                    cast_currCBIndex = 0;
                    cast_currSelectedRuneUID1 = cast_currSelectedRuneUID;
                    if (cast_currSelectedRuneUID1 == cast_currSelectedRuneUID2)
                    {
                        cast_currSelectedRuneUID2 = 0;
                    }
                    if (cast_currSelectedRuneUID1 != 0 && cast_currSelectedRuneUID2 != 0)
                    {
                        if (!RuneManager.Instance.IsSameType(cast_currSelectedRuneUID1, cast_currSelectedRuneUID2))
                        {
                            cast_currSelectedRuneUID2 = 0;
                        }
                    }
                    UpdateCastUI();
                    UpdateBag();
                }
                else if (cast_currSelectedPos == 1 && cast_currSelectedRuneUID2 != cast_currSelectedRuneUID)
                {
                    if (cast_currSelectedRuneUID1 != 0 && !RuneManager.Instance.IsSameType(cast_currSelectedRuneUID1, cast_currSelectedRuneUID))
                    {
                        SinglePanelMgr.Instance.MessagePanel(MsgType.SystemPrompt, Locale.TextManager.GetText_S(511536), null, null, 0);
                        return;
                    }
                    cast_currSelectedRuneUID2 = cast_currSelectedRuneUID;
                    if (cast_currSelectedRuneUID1 == cast_currSelectedRuneUID2)
                    {
                        cast_currSelectedRuneUID1 = 0;
                    }
                    UpdateCastUI();
                    UpdateBag();
                }
            }
        }

        /// <summary>
        /// 一键放入
        /// </summary>
        /// <param name="go"></param>
        private void BtnYJFRHandler(GameObject go)
        {
            // Only reachable with a melt target, since the button needs melt_currUID; the target
            // is looked up without a null check.
            Network.Messages.RuneInfo rii = RuneManager.Instance.GetRuneInfo(melt_currUID);
            Database.Rune ri = Database.Rune.Get((int)rii.m_runeID);
            // Candidates are requested with the target's config Type, and the target's own UID is
            // also passed; the result replaces the current materials instead of being appended.
            List<RuneInfo> list = RuneManager.Instance.GetRuneByMaxQualityAndPos(2, 0, ri.Type, 10, melt_currUID);
            if (list.Count == 0)
            {
                SinglePanelMgr.Instance.MessagePanel(MsgType.SystemPrompt, Locale.TextManager.GetText_S(169815), null, null, 0);
                return;
            }
            // Old materials are not unmarked one by one; the UpdateBag call that follows redraws
            // every cell.
            melt_listSelectedUID.Clear();
            for (int i = 0; i < list.Count; i++)
                melt_listSelectedUID.Add(list[i].m_runeUID);
            UpdateBag();
            UpdateMeltUI();

            if (melt_listSelectedUID.Count > 0)
                SinglePanelMgr.Instance.MessagePanel(MsgType.SystemPrompt, Locale.TextManager.GetText_S(498439), null, null, 0);
        }
        #endregion

        #region 工具函数
        /// <summary>
        /// 获取背包符文条目
        /// </summary>
        /// <param name="runeUID"></param>
        /// <returns></returns>
        private RuneBagItem GetRuneBagItem(ulong runeUID)
        {
            // Linear search over the bag cells. It returns null for UID 0 or for runes not shown
            // in the current bag, so callers null-check.
            if (runeUID == 0) return null;
            for (int i = 0; i < listRuneBagItem.Count; i++)
            {
                if (listRuneBagItem[i].runeUID == runeUID)
                {
                    return listRuneBagItem[i];
                }
            }
            return null;
        }

        /// <summary>
        /// 主界面页签切换
        /// </summary>
        private void OnMainTabChange()
        {
            // Toggles fire when switched off as well as on; only the toggle turning on is handled.
            if (UIToggle.current.value)
            {
                // The info line is cleared and the entered tab's selection reset. Melt and cast
                // use their clear helpers, player and pet only drop the selected rune.
                lblInfo.text = string.Empty;
                switch (UIToggle.current.name)
                {
                    case "Player":
                        player_currSelectedRuneUID = 0;
                        UpdatePlayerUI();
                        currMainTabIndex = 0;
                        break;
                    case "Pet":
                        pet_currSelectedRuneUID = 0;
                        currMainTabIndex = 1;
                        UpdatePetUI();
                        UpdatePetRuneUI();
                        break;
                    case "Melt":
                        ClearMeltUIData();
                        UpdateMeltUI();
                        currMainTabIndex = 2;
                        break;
                    case "Cast":
                        ClearCastUIData();
                        UpdateCastUI();
                        currMainTabIndex = 3;
                        break;
                }
                // The bag is redrawn after currMainTabIndex is updated, so the buttons match the
                // new tab.
                UpdateBag();
            }
        }

        /// <summary>
        /// 背包页签切换
        /// </summary>
        private void OnBagTabChange()
        {
            // Switching bags changes only which runes are listed; every tab's selection is kept.
            if (UIToggle.current.value)
            {
                switch (UIToggle.current.name)
                {
                    case "TabPlayer":
                        currBagTabIndex = 0;
                        break;
                    case "TabPet":
                        currBagTabIndex = 1;
                        break;
                }
                UpdateBag();
            }
        }


        /// <summary>
        /// 显示符文信息
        /// </summary>
        /// <param name="uid"></param>
        private void ShowRuneInfo(ulong uid)
        {
            // Builds "LV.level  [color]name[-]  label:power", with the name coloured by quality.
            // The rune must exist, since ri is used unchecked.
            RuneInfo ri = RuneManager.Instance.GetRuneInfo(uid);
            Database.Rune rInfo = Database.Rune.Get((int)ri.m_runeID);
            int power = RuneManager.Instance.GetRuneInfoPower(ri);
            string content = string.Format("LV.{0}  [{1}]{2}[-]  {3}:{4}",
                                            ri.m_level,
                                            Goods.GoodsValue.GetRGBColor(rInfo.quality),
                                            rInfo.Name,
                                            Locale.TextManager.GetText_S(263848),
                                            power);
            // For an unequipped rune on the player or pet tab, the power is compared with the rune
            // the current holder has for the same Subtype. Example: 120 against 100 appends a
            // green "(+20)". A missing rune or an equal power appends nothing.
            if (ri.m_pos == 0)
            {
                if (currMainTabIndex == 0 || currMainTabIndex == 1)
                {
                    RuneInfo prev = RuneManager.Instance.GetRuneInfo((uint)(currMainTabIndex == 0 ? 1 : pet_currSelectedPetId), rInfo.Subtype);
                    int diff = prev != null ? power - RuneManager.Instance.GetRuneInfoPower(prev) : 0;
                    if (diff != 0)
                    {
                        content = string.Format("{0}([{1}]{2}[-])", content, NGUIText.EncodeColor(diff > 0 ? Color.green : Color.red), diff > 0 ? "+" + diff : diff.ToString());
                    }
                }
            }
            lblInfo.text = content;
        }

        /// <summary>
        /// 设置属性条目
        /// </summary>
        /// <param name="trans"></param>
        /// <param name="desc"></param>
        /// <param name="value"></param>
        private void SetAtt(Transform trans, string desc, string value)
        {
            // Fills the LblDesc and LblValue children of an attribute row.
            UILabel lblDesc = trans.FindChild("LblDesc").GetComponent<UILabel>();
            lblDesc.text = desc;
            UILabel lblValue = trans.FindChild("LblValue").GetComponent<UILabel>();
            lblValue.text = value;
        }

        /// <summary>
        /// Drives the player model each frame. The pet model is not ticked here.
        /// </summary>
        private void Update()
        {
            if (player_roleSkin != null)
            {
                player_roleSkin.Update();
                player_roleSkin.UpdateAnimation();
            }
        }
        #endregion

        #region 宠物符文组件
        private GameObject pet_goNoRuneTips;
        private GameObject pet_goPetItemPrefab;
        private Transform pet_transPetSkinRoot;
        #endregion

        #region 宠物符文数据
        /// <summary>
        /// Selected pet ID; 0 means none. UpdatePetUI picks the first eligible pet in its sorted
        /// list when it is 0.
        /// </summary>
        internal ushort pet_currSelectedPetId;
        internal ulong pet_currSelectedRuneUID;
        private List<Transform> pet_listTransLeftRuneItem = new List<Transform>();
        private List<Transform> pet_listTransAtt = new List<Transform>();
        /// <summary>
        /// Pet model currently shown. It is rebuilt only when the selected pet differs from
        /// pet_lastPetSkinId.
        /// </summary>
        private PetSkinUI pet_petSkin = null;
        private ushort pet_lastPetSkinId = 0;
        /// <summary>
        /// Pet slot index mapped to the player level needed to open it, read from the
        /// "rune_openlv_mount" setting.
        /// </summary>
        private Dictionary<int, int> pet_dictOpen = null;
        #endregion

        #region 宠物主界面
        /// <summary>
        /// 初始化宠物界面
        /// </summary>
        private void InitPetComponents()
        {
            // 没有符文提示
            pet_goNoRuneTips = base.transform.FindChild("Pages/Pet/LblNoRuneTips").gameObject;

            // 精灵条目模板
            pet_goPetItemPrefab = base.transform.FindChild("Pages/Pet/Grid/PetItem").gameObject;

            // 模型节点
            pet_transPetSkinRoot = base.transform.FindChild("Pages/Pet/PetSkinRoot/Role");

            // 拖动
            UIEventListener.Get(base.transform.Find("Pages/Pet/PetSkinRoot/Drag").gameObject).onDrag = OnDragPetWhirl;

            // 符文条目
            Transform trans;
            // Five pet rune slots. Each listener parameter holds the slot index passed to
            // GetRuneInfo with the pet ID.
            UIEventListener ls;
            for (int i = 0; i < 5; i++)
            {
                trans = base.transform.FindChild("Pages/Pet/LeftRuneItem" + i);
                pet_listTransLeftRuneItem.Add(trans);
                ls = UIEventListener.Get(trans.gameObject);
                ls.onClick += OnClickPetRuneItem;
                ls.parameter = i;
            }

            // 属性模板条目
            pet_listTransAtt.Add(base.transform.FindChild("Pages/Pet/SpAtt/Grid/AttItem"));
            // The single template attribute row starts hidden, and UpdatePetRuneUI clones it when
            // more rows are needed.
            pet_listTransAtt[0].gameObject.SetActive(false);

            // 初始化符文开放等级
            InitPetDictOpen();
        }

        /// <summary>
        /// 初始化宠物符文开放等级
        /// </summary>
        private void InitPetDictOpen()
        {
            // Built once per panel. UpdatePetRuneUI reads keys 0-4, so the setting must define
            // every slot.
            if (pet_dictOpen != null) return;
            pet_dictOpen = new Dictionary<int, int>();
            Database.GlobalSetup cfg = Database.GlobalSetup.Get("rune_openlv_mount");
            if (cfg != null && cfg.setpara != null)
            {
                int max = cfg.setpara.GetArrayCount();
                Common.DataTable t;
                for (int i = 0; i < max; i++)
                {
                    t = cfg.setpara.GetTable(i);
                    // Each table row gives a slot index (integer 0) and a required level (integer
                    // 1); a repeated slot index makes Add throw.
                    pet_dictOpen.Add(t.GetInteger(0), t.GetInteger(1));
                }
            }
        }

        /// <summary>
        /// 显示UI时
        /// </summary>
        private void OnEnable()
        {
            // Restarts the pet model's looping idle animation whenever the panel is enabled again,
            // for example when Open reactivates it.
            if (pet_petSkin != null && pet_petSkin.root != null)
            {
                Animation anim = pet_petSkin.root.GetComponent<Animation>();
                if (anim != null)
                {
                    anim.wrapMode = WrapMode.Loop;
                    anim.Play("idle");
                    anim.cullingType = AnimationCullingType.BasedOnRenderers;
                }
            }
        }

        /// <summary>
        /// 拖动宠物旋转
        /// </summary>
        /// <param name="go"></param>
        /// <param name="delta"></param>
        private void OnDragPetWhirl(GameObject go, Vector2 delta)
        {
            if (pet_petSkin != null && pet_petSkin.root != null)
            {
                // Horizontal drag turns the model about its Y axis by -delta.x degrees; vertical
                // drag is ignored.
                pet_petSkin.root.transform.Rotate(0f, -delta.x, 0f);
            }
        }

        /// <summary>
        /// 点击宠物符文条目
        /// </summary>
        /// <param name="go"></param>
        private void OnClickPetRuneItem(GameObject go)
        {
            UIEventListener ls = UIEventListener.Get(go);
            // Finds the rune the selected pet has at the clicked slot.
            RuneInfo rune = RuneManager.Instance.GetRuneInfo(pet_currSelectedPetId, (int)ls.parameter);

            // 点击的条目下有符文，并且符文是不被选择的情况
            if (rune != null && rune.m_runeUID != pet_currSelectedRuneUID)
            {
                // Before selecting a new rune, the previous selection's bag cell loses its
                // highlight.
                RuneBagItem bi = GetRuneBagItem(pet_currSelectedRuneUID);
                if (bi != null) bi.SetSelected(false);

                pet_currSelectedRuneUID = rune.m_runeUID;
                UpdateBagBtn();
                UpdatePetRuneUI();
                ShowRuneInfo(pet_currSelectedRuneUID);
            }
            // 点击的条目下有符文，并且符文是被选择的情况
            else if (rune != null && rune.m_runeUID == pet_currSelectedRuneUID)
            {
                // Clicking the already selected rune opens its tips with the two extra flags set.
                BaseTips.Instance.RuneTipsShow(go, rune, true, true);
            }
        }

        /// <summary>
        /// 更新宠物主界面
        /// </summary>
        private void UpdatePetUI()
        {
            // Works on a copy of the pet list, so sorting does not reorder the manager's list.
            List<MountAndPet.MAPNode> petlist = new List<MountAndPet.MAPNode>();
            petlist.AddRange(Singleton<MountAndPet.MAndPManager>.Instance.MAPetList);
            petlist.Sort((MountAndPet.MAPNode x, MountAndPet.MAPNode y) =>
            {
                // Pets with Status below 2 come after the rest; among themselves they are ordered
                // by BattleValue, highest first. Pets with Status 2 or above compare as equal
                // among themselves.
                if (x.Status < 2)
                {
                    return y.Status < 2 ? y.BattleValue - x.BattleValue : 1;
                }
                else
                    return y.Status < 2 ? -1 : 0;
            });
            // Only pets with IsLight set and IsSpecial clear get a row.
            int count = 0;
            for (int i = 0; i < petlist.Count; i++)
            {
                if (petlist[i].IsLight && !petlist[i].IsSpecial)
                {
                    count++;
                }
            }
            // Grows the row pool to the eligible count by cloning the template, 90 units apart.
            // The template is itself a child of the grid, so it serves as row 0.
            Transform parent = base.transform.FindChild("Pages/Pet/Grid");
            if (parent.childCount < count)
            {
                for (int i = parent.childCount; i < count; ++i)
                {
                    GameObject item = GameObject.Instantiate(pet_goPetItemPrefab) as GameObject;
                    item.transform.parent = parent;
                    item.transform.localScale = Vector3.one;
                    item.transform.localPosition = new Vector3(0, -90 * i, 0);
                }
            }

            // 显示精灵
            Transform trans;
            int index = 0;

            // Rows past the count are hidden. Each visible row takes the next eligible pet,
            // skipping pets that do not qualify.
            for (int i = 0; i < parent.childCount; i++)
            {
                trans = parent.GetChild(i);
                if (i >= count)
                {
                    trans.gameObject.SetActive(false);
                    continue;
                }

                while (index < petlist.Count && (!petlist[index].IsLight || petlist[index].IsSpecial))
                {
                    ++index;
                }
                if (index >= petlist.Count || !petlist[index].IsLight || petlist[index].IsSpecial)
                {
                    return;
                }
                // If no pet is selected yet, the first eligible pet after sorting becomes the
                // selection.
                if (pet_currSelectedPetId == 0)
                {
                    pet_currSelectedPetId = petlist[index].ID;
                }
                trans.gameObject.SetActive(true);
                UISprite item = trans.FindChild("SpIcon").GetComponent<UISprite>();
                UIResourPath.SetAllIcon(ResourceType.Item, item, "" + petlist[index].Icon);
                UISprite border = trans.GetComponent<UISprite>();
                if (petlist[index].Quality >= 1)
                {
                    UIResourPath.SetAllSprite(ResourceType.Public, border, "Gridbak_" + petlist[index].Quality);
                }
                else
                {
                    border.spriteName = "Grid";
                }
                GameObject sp = trans.FindChild("SpSelected").gameObject;
                sp.SetActive(petlist[index].ID == pet_currSelectedPetId);

                // The pet ID goes in the listener parameter. The handler is assigned rather than
                // added, so repeated calls never stack handlers.
                UIEventListener uiListener = UIEventListener.Get(trans.gameObject);
                uiListener.parameter = petlist[index].ID;
                uiListener.onClick = OnClickPetItem;
                ++index;
            }
        }

        /// <summary>
        /// 更新宠物符文条目
        /// </summary>
        private void UpdatePetRuneUI()
        {
            // props gathers the base and random properties of every rune on the pet, giving its
            // current totals.
            List<RuneBaseProp> props = new List<RuneBaseProp>();

            // 符文装备在坐骑上的情况
            List<RuneBaseProp> exclude = null;
            // When the selected rune is an unequipped pet rune (Type 1), exclude starts with its
            // properties, and bIntersection records whether the pet already has a rune in that
            // Subtype.
            bool bIntersection = false;
            RuneInfo _ri = RuneManager.Instance.GetRuneInfo(pet_currSelectedRuneUID);
            Database.Rune _rune = null;
            if (_ri != null && _ri.m_pos == 0)
            {
                _rune = Database.Rune.Get((int)_ri.m_runeID);
                if (_rune.Type == 1)
                {
                    exclude = new List<RuneBaseProp>();
                    RuneManager.CollectBaseProps(_ri.m_baseProps, exclude);
                    RuneManager.CollectBaseProps(_ri.m_randProps, exclude);

                    RuneInfo ri = RuneManager.Instance.GetRuneInfo((uint)pet_currSelectedPetId, _rune.Subtype);
                    bIntersection = ri != null;
                }
            }
            // Pet slots open by player level; with no player properties the level counts as 0.
            int lv = 0;
            if (PelnoTra.LPersistentData.props != null)
                lv = PelnoTra.LPersistentData.props.GetBaseProp<int>(RolebaseAttribute.Level);
            bool hasRune = false;

            for (int i = 0; i < 5; i++)
            {
                // 条目
                Transform trans = pet_listTransLeftRuneItem[i];
                // 锁
                Transform spLocked = trans.FindChild("SpLocked");
                // 符文是否被选择
                Transform sp = trans.FindChild("SpSelected");
                if (lv < pet_dictOpen[i])
                {
                    spLocked.gameObject.SetActive(true);
                    sp.gameObject.SetActive(false);
                    UILabel lblLocked = spLocked.FindChild("Label").GetComponent<UILabel>();
                    // A locked slot shows the required level and hides its selection frame.
                    lblLocked.text = string.Format(Locale.TextManager.GetText_S(73481), pet_dictOpen[i]);
                }
                else
                {
                    spLocked.gameObject.SetActive(false);
                    UISprite spItem = trans.FindChild("SpItem").GetComponent<UISprite>();
                    UILabel lblName = trans.FindChild("LblName").GetComponent<UILabel>();
                    UILabel lblLv = trans.FindChild("LblLv").GetComponent<UILabel>();
                    UISprite spQuality = trans.FindChild("SpQuality").GetComponent<UISprite>();

                    RuneInfo ri = RuneManager.Instance.GetRuneInfo((uint)pet_currSelectedPetId, i);
                    if (ri != null)
                    {
                        hasRune = true;
                        sp.gameObject.SetActive(ri.m_runeUID == pet_currSelectedRuneUID);
                        Database.Rune runeInfo = Database.Rune.Get((int)ri.m_runeID);
                        UIResourPath.SetAllIcon(ResourceType.Rune, spItem, "" + runeInfo.Icon);
                        lblName.text = string.Empty;
                        lblLv.text = "LV." + ri.m_level;
                        UIResourPath.SetAllSprite(ResourceType.Public, spQuality, "Gridbak_" + runeInfo.quality);

                        // Equipped runes add to props. When exclude is in use they also add to it,
                        // except the one in the selected rune's Subtype when such a rune exists.
                        // Example: runes in Subtypes 0 and 2 with a selected Subtype 2 rune make
                        // exclude the selected rune plus the Subtype 0 rune.
                        RuneManager.CollectBaseProps(ri.m_baseProps, props);
                        RuneManager.CollectBaseProps(ri.m_randProps, props);
                        if (exclude != null)
                        {
                            if (!bIntersection || _rune == null || runeInfo.Subtype != _rune.Subtype)
                            {
                                RuneManager.CollectBaseProps(ri.m_baseProps, exclude);
                                RuneManager.CollectBaseProps(ri.m_randProps, exclude);
                            }
                        }
                    }
                    else
                    {
                        sp.gameObject.SetActive(false);
                        // An empty open slot shows the placeholder "runebak_" plus i+11, so slot 0
                        // uses "runebak_11" (player slots start at "runebak_1").
                        UIResourPath.SetAllIcon(ResourceType.Public, spItem, "runebak_" + (i + 11));
                        lblName.text = string.Empty;
                        lblLv.text = string.Empty;
                        spQuality.spriteName = string.Empty;
                    }
                }
            }

            // The no-rune tip shows when none of the open slots holds a rune.
            pet_goNoRuneTips.SetActive(!hasRune);

            // exclude stays null unless an unequipped pet rune is selected, so the GetStrBaseProps
            // output depends on whether such a rune is selected.
            Dictionary<string, string> dictAtt = RuneManager.GetStrBaseProps(props, exclude);

            int index = 0;
            // Rows are cloned from the template as needed, 40 units apart (row 3 at y=-120); rows
            // beyond the entries are hidden but kept for reuse.
            foreach (string key in dictAtt.Keys)
            {
                if (index >= pet_listTransAtt.Count)
                {
                    GameObject go = (GameObject)GameObject.Instantiate(pet_listTransAtt[0].gameObject);
                    go.transform.parent = pet_listTransAtt[0].parent;
                    go.transform.localScale = Vector3.one;
                    go.transform.localPosition = Vector3.down * 40 * index;
                    pet_listTransAtt.Add(go.transform);
                }
                pet_listTransAtt[index].gameObject.SetActive(true);
                SetAtt(pet_listTransAtt[index], key, dictAtt[key]);
                index++;
            }
            for (int i = index; i < pet_listTransAtt.Count; i++)
            {
                pet_listTransAtt[i].gameObject.SetActive(false);
            }

            UpdatePetSkin();
        }

        /// <summary>
        /// 更新精灵模型
        /// </summary>
        private void UpdatePetSkin()
        {
            // The model is rebuilt only when the selected pet changed since the last build.
            if (pet_currSelectedPetId != pet_lastPetSkinId)
            {
                pet_lastPetSkinId = pet_currSelectedPetId;
                if (pet_petSkin != null) pet_petSkin.Destroy();
                MountAndPet.MAPNode node = Singleton<MountAndPet.MAndPManager>.Instance.GetInfoByID(pet_lastPetSkinId);
                pet_petSkin = new PetSkinUI(pet_currSelectedPetId);
                if (pet_petSkin != null && pet_petSkin.root != null)
                {
                    // Scale is 90 × UIModelScale × 1.25, so a UIModelScale of 1 gives 112.5; the
                    // root is also turned to -155 degrees.
                    float scale = 90f * node.UIModelScale;
                    pet_transPetSkinRoot.localScale = scale * Vector3.one * 1.25f;
                    pet_transPetSkinRoot.localRotation = Quaternion.Euler(0, -155, 0);
                    pet_petSkin.root.parent = pet_transPetSkinRoot;
                    Common.UnityUtils.Reset(pet_petSkin.root);
                    // On screens narrower than 1.5:1 (4:3 is 1.33) the model is shifted left by
                    // 0.5.
                    if (Screen.width < Screen.height * 1.5f)
                    {
                        pet_petSkin.root.localPosition += new Vector3(-0.5f, 0.0f, 0);
                    }
                    pet_petSkin.Play("idle", WrapMode.Loop, true);
                }
                // Enhance level and equip data are applied whether or not the model root exists.
                pet_petSkin.SetEnhanceLevel(PelnoTra.LPersistentData.props.minEnhanceLevel);
                ((EntitySkin)pet_petSkin).SetEquipData(1, node.reBorn);
            }
        }

        /// <summary>
        /// 点击选择宠物
        /// </summary>
        /// <param name="go"></param>
        private void OnClickPetItem(GameObject go)
        {
            // The parameter was set from the pet's ID in UpdatePetUI.
            UIEventListener ls = go.GetComponent<UIEventListener>();
            ushort petID = (ushort)ls.parameter;
            if (petID != pet_currSelectedPetId)
            {
                pet_currSelectedPetId = petID;
                RuneInfo ri = RuneManager.Instance.GetRuneInfo(pet_currSelectedRuneUID);
                // A selected rune equipped on another pet is deselected. An unequipped selection
                // (m_pos 0) is kept so it can still be equipped on the new pet.
                if (ri != null && ri.m_pos != 0 && ri.m_pos != petID)
                {
                    pet_currSelectedRuneUID = 0;
                    UpdateBagBtn();
                }
                UpdatePetUI();
                UpdatePetRuneUI();
            }
        }
        #endregion

        #region 主体符文组件
        private GameObject player_goNoRuneTips;
        private Transform player_transPlayerSkinRoot;
        #endregion

        ///<summary>
        ///主体符文
        ///</summary>
        internal ulong player_currSelectedRuneUID;
        /// <summary>
        /// Six player rune slots, in the same order as their slot indexes.
        /// </summary>
        private List<Transform> player_listTransLeftRuneItem = new List<Transform>();
        private List<Transform> player_listTransAtt = new List<Transform>();
        private PelnoTra.RoleSkinUI player_roleSkin = null;
        /// <summary>
        /// Set on the first ShowRoleSkin call, so the player model is built at most once per panel.
        /// </summary>
        private bool player_hasShowRoleSkin = false;
        /// <summary>
        /// Player slot index mapped to its whole setting row: integer 1 is the condition kind (0
        /// level, 1 VIP) and integer 2 the threshold.
        /// </summary>
        private Dictionary<int, Common.DataTable> player_dictOpen = null;

        #region 主体符文主界面
        /// <summary>
        /// 初始化玩家界面
        /// </summary>
        private void InitPlayerComponents()
        {
            // 没有符文
            player_goNoRuneTips = base.transform.FindChild("Pages/Player/LblNoRuneTips").gameObject;

            // 玩家模型节点
            player_transPlayerSkinRoot = base.transform.FindChild("Pages/Player/PlayerSkinRoot/Role");

            // 模型拖拽
            UIEventListener.Get(base.transform.Find("Pages/Player/PlayerSkinRoot/Drag").gameObject).onDrag += OnDragPlayerWhirl;

            // 符文条目
            Transform trans;
            UIEventListener ls;
            // Six player slots. Each listener parameter holds the slot index used with target 1.
            for (int i = 0; i < 6; i++)
            {
                trans = base.transform.FindChild("Pages/Player/LeftRuneItem" + i);
                player_listTransLeftRuneItem.Add(trans);
                ls = UIEventListener.Get(trans.gameObject);
                ls.onClick += OnClickPlayerRuneItem;
                ls.parameter = i;
            }

            // 属性条目
            player_listTransAtt.Add(base.transform.FindChild("Pages/Player/SpAtt/Grid/AttItem"));
            // Hidden template row for the player attribute list, cloned by UpdatePlayerUI.
            player_listTransAtt[0].gameObject.SetActive(false);

            //初始化开放
            InitDictOpen();
        }

        /// <summary>
        /// 初始化开放
        /// </summary>
        private void InitDictOpen()
        {
            // Built once from "rune_openlv_player". UpdatePlayerUI reads keys 0-5, which the
            // setting must provide.
            if (player_dictOpen != null) return;
            player_dictOpen = new Dictionary<int, Common.DataTable>();
            Database.GlobalSetup cfg = Database.GlobalSetup.Get("rune_openlv_player");
            if (cfg != null && cfg.setpara != null)
            {
                int max = cfg.setpara.GetArrayCount();
                Common.DataTable t;
                for (int i = 0; i < max; i++)
                {
                    t = cfg.setpara.GetTable(i);
                    // Keyed by integer 0 of each row; a repeated key makes Add throw.
                    player_dictOpen.Add(t.GetInteger(0), t);
                }
            }
        }

        /// <summary>
        /// 点击玩家符文条目
        /// </summary>
        /// <param name="go"></param>
        private void OnClickPlayerRuneItem(GameObject go)
        {
            UIEventListener ls = UIEventListener.Get(go);
            // Player runes are looked up with holder 1 and the clicked slot index.
            RuneInfo rune = RuneManager.Instance.GetRuneInfo(1, (int)ls.parameter);

            // 点击的条目下有符文，并且符文是不被选择的情况
            if (rune != null && rune.m_runeUID != player_currSelectedRuneUID)
            {
                // Unhighlights the previous selection's bag cell before switching, as the pet
                // version does.
                RuneBagItem bi = GetRuneBagItem(player_currSelectedRuneUID);
                if (bi != null) bi.SetSelected(false);

                player_currSelectedRuneUID = rune.m_runeUID;
                UpdateBagBtn();
                UpdatePlayerUI();
                ShowRuneInfo(player_currSelectedRuneUID);
            }
            // 点击的条目下有符文，并且符文是被选择的情况
            else if (rune != null && rune.m_runeUID == player_currSelectedRuneUID)
            {
                BaseTips.Instance.RuneTipsShow(go, rune, true, true);
            }
        }

        /// <summary>
        /// 更新玩家信息
        /// </summary>
        private void UpdatePlayerUI()
        {
            // Level and VIP both stay 0 without player properties, which locks every slot with a
            // positive threshold.
            int lv = 0, vip = 0;
            if (PelnoTra.LPersistentData.props != null)
            {
                lv = PelnoTra.LPersistentData.props.GetBaseProp<int>(RolebaseAttribute.Level);
                vip = Common.VipManager.Instance.VipLevel;
            }
            int openIndex, openValue;
            List<RuneBaseProp> props = new List<RuneBaseProp>();

            // 符文装备在人物身上的情况
            List<RuneBaseProp> exclude = null;
            bool bIntersection = false;
            // Same preview logic as the pet tab, but for unequipped player runes (Type 0) and
            // holder 1.
            RuneInfo _ri = RuneManager.Instance.GetRuneInfo(player_currSelectedRuneUID);
            Database.Rune _rune = null;
            if (_ri != null && _ri.m_pos == 0)
            {
                _rune = Database.Rune.Get((int)_ri.m_runeID);
                if (_rune.Type == 0)
                {
                    exclude = new List<RuneBaseProp>();
                    RuneManager.CollectBaseProps(_ri.m_baseProps, exclude);
                    RuneManager.CollectBaseProps(_ri.m_randProps, exclude);
                    RuneInfo ri = RuneManager.Instance.GetRuneInfo(1, _rune.Subtype);
                    bIntersection = ri != null;
                }
            }
            bool hasRune = false;

            // 更新左侧符文条目
            for (int i = 0; i < 6; i++)
            {
                // 条目
                Transform trans = player_listTransLeftRuneItem[i];
                // 锁
                Transform spLocked = trans.FindChild("SpLocked");
                // 符文是否被选择
                Transform sp = trans.FindChild("SpSelected");

                // Example: kind 1, threshold 3 and VIP 2 lock the slot and show the VIP text;
                // kinds other than 0 and 1 never lock.
                openIndex = player_dictOpen[i].GetInteger(1);
                openValue = player_dictOpen[i].GetInteger(2);
                // 判断开启条件
                if ((openIndex == 0 && lv < openValue) || (openIndex == 1 && vip < openValue))
                {
                    spLocked.gameObject.SetActive(true);
                    sp.gameObject.SetActive(false);
                    UILabel lblLocked = spLocked.FindChild("Label").GetComponent<UILabel>();
                    lblLocked.text = openIndex == 0 ?
                                            string.Format(Locale.TextManager.GetText_S(73481), openValue) :
                                                string.Format(Locale.TextManager.GetText_S(163571), openValue);
                }
                else
                {
                    spLocked.gameObject.SetActive(false);
                    UISprite spItem = trans.FindChild("SpItem").GetComponent<UISprite>();
                    UILabel lblName = trans.FindChild("LblName").GetComponent<UILabel>();
                    UILabel lblLv = trans.FindChild("LblLv").GetComponent<UILabel>();
                    UISprite spQuality = trans.FindChild("SpQuality").GetComponent<UISprite>();

                    RuneInfo ri = RuneManager.Instance.GetRuneInfo(1, i);

                    if (ri != null)
                    {
                        hasRune = true;
                        sp.gameObject.SetActive(ri.m_runeUID == player_currSelectedRuneUID);
                        Database.Rune runeInfo = Database.Rune.Get((int)ri.m_runeID);
                        UIResourPath.SetAllIcon(ResourceType.Rune, spItem, "" + runeInfo.Icon);
                        lblName.text = string.Empty;
                        lblLv.text = "LV." + ri.m_level;
                        UIResourPath.SetAllSprite(ResourceType.Public, spQuality, "Gridbak_" + runeInfo.quality);

                        RuneManager.CollectBaseProps(ri.m_baseProps, props);
                        RuneManager.CollectBaseProps(ri.m_randProps, props);
                        if (exclude != null)
                        {
                            if (!bIntersection || _rune == null || runeInfo.Subtype != _rune.Subtype)
                            {
                                RuneManager.CollectBaseProps(ri.m_baseProps, exclude);
                                RuneManager.CollectBaseProps(ri.m_randProps, exclude);
                            }
                        }
                    }
                    else
                    {
                        sp.gameObject.SetActive(false);
                        // Empty open slots show "runebak_" plus i+1.
                        UIResourPath.SetAllIcon(ResourceType.Public, spItem, "runebak_" + (i + 1));
                        lblName.text = string.Empty;
                        lblLv.text = string.Empty;
                        spQuality.spriteName = string.Empty;
                    }
                }
            }

            // The no-rune tip shows when none of the open slots holds a rune.
            player_goNoRuneTips.SetActive(!hasRune);

            // 处理属性
            Dictionary<string, string> dictAtt = RuneManager.GetStrBaseProps(props, exclude);

            // 更新属性
            int index = 0;
            // Rows grow from the template at 40-unit spacing; extra rows are hidden for reuse.
            foreach (string key in dictAtt.Keys)
            {
                if (index >= player_listTransAtt.Count)
                {
                    GameObject go = (GameObject)GameObject.Instantiate(player_listTransAtt[0].gameObject);
                    go.transform.parent = player_listTransAtt[0].parent;
                    go.transform.localScale = Vector3.one;
                    go.transform.localPosition = Vector3.down * 40 * index;
                    player_listTransAtt.Add(go.transform);
                }
                player_listTransAtt[index].gameObject.SetActive(true);
                SetAtt(player_listTransAtt[index], key, dictAtt[key]);
                index++;
            }
            for (int i = index; i < player_listTransAtt.Count; i++)
            {
                player_listTransAtt[i].gameObject.SetActive(false);
            }

            // 显示玩家模型
            ShowRoleSkin();
        }

        /// <summary>
        /// 显示玩家模型
        /// </summary>
        private void ShowRoleSkin()
        {
            // The flag is set before the property check, so if properties are missing on the first
            // call no model is ever built by this panel.
            if (player_hasShowRoleSkin) return;

            player_hasShowRoleSkin = true;
            PelnoTra.RolePropertyComponent props = PelnoTra.LPersistentData.props;
            if (props == null) return;
            // Three equipment IDs come from dress slots 0 to 2; empty slots stay 0.
            int[] equipIds = new int[3];
            Career career = (Career)props.GetBaseProp<int>(RolebaseAttribute.Career);
            Dictionary<byte, Goods.GoodsInfoBase> dic = Goods.BackpackInfoManager.Instance.GetBackpackInfoByType(Goods.ContainerType.Item_Location_Dress).m_goodsOfIndex;
            if (dic != null)
            {
                for (byte i = 0; i <= 2; ++i)
                {
                    Goods.GoodsInfoBase info = Goods.BackpackInfoManager.Instance.GetGoodsByIndex(Goods.ContainerType.Item_Location_Dress, i);
                    if (info != null)
                        equipIds[i] = (int)info.m_id;
                }
            }

            // 加载模型
            player_roleSkin = new PelnoTra.RoleSkinUI(career, equipIds[0], equipIds[1], equipIds[2]);
            player_roleSkin.SetWingModelId(PelnoTra.LPersistentData.props.GetBaseProp<int>(RolebaseAttribute.EquipWingModelID));
            player_roleSkin.SetEnhanceLevel(props.minEnhanceLevel);
            // The model is parented and scaled but kept inactive until the coroutine finds it
            // ready.
            if (player_roleSkin.root != null)
            {
                player_roleSkin.root.parent = player_transPlayerSkinRoot;
                Common.UnityUtils.Reset(player_roleSkin.root);

                player_roleSkin.root.localScale = Vector3.one * 180f;
                player_roleSkin.root.gameObject.SetActive(false);

                StartCoroutine(UpdatePlayerRoleSkin());
            }
        }

        private IEnumerator UpdatePlayerRoleSkin()
        {
            // Waits for the end of the frame and then half a second, so the model can load, before
            // showing it.
            yield return new WaitForEndOfFrame();
            yield return new WaitForSeconds(0.5f);
            // The model is shown only if RoleSkinUI.Update() returns true at that moment;
            // otherwise it stays inactive.
            if (player_roleSkin != null && player_roleSkin.Update())
            {
                if (player_roleSkin.root != null)
                {
                    player_roleSkin.root.gameObject.SetActive(true);
                    player_roleSkin.UpdateAnimation();
                    Animation idle = player_roleSkin.root.GetComponent<Animation>();
                    idle.Play("idle");
                    idle.animation["idle"].wrapMode = WrapMode.Loop;
                    // Puts the model 8 units from the 3D camera along the same line of sight,
                    // fixing its distance without changing where it appears on screen.
                    Vector3 posRole = player_roleSkin.root.position;
                    Vector3 posCamera = Common.UIManager.Instance.Camera3D.transform.position;
                    Vector3 dir = (posRole - posCamera).normalized;
                    player_roleSkin.root.position = posCamera + dir * 8f;
                    // On screens narrower than 1.5:1 the model is also moved by (-25, 10) in local
                    // space.
                    if (Screen.width < Screen.height * 1.5f)
                    {
                        player_roleSkin.root.localPosition += new Vector3(-25f, 10f, 0);
                    }
                }
            }
        }

        /// <summary>
        /// 旋转选择角色
        /// </summary>
        private void OnDragPlayerWhirl(GameObject go, Vector2 delta)
        {
            // Horizontal drag turns the player model about Y by -delta.x degrees, as on the pet
            // tab.
            if (player_roleSkin != null && player_roleSkin.root != null)
            {
                player_roleSkin.root.transform.Rotate(0f, -delta.x, 0f);
            }
        }
        #endregion
    }
}
