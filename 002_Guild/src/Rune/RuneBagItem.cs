/*
 * Represents one rune slot in a bag grid. Awake caches the child widgets. SetData(info) fills the
 * icon, level, bind flag and quality frame and clears every overlay. SetData(info, panel) then
 * sets the selected, locked and used markers and the power-comparison arrow from the RunePanel's
 * current tabs and selections. runeUID is the only value kept from the data, and Clear returns the
 * slot to empty with runeUID 0.
 */
using UnityEngine;

using Common;
using Database;
using Network.Messages;

namespace Rune
{
    public class RuneBagItem : MonoBehaviour
    {
        /// <summary>
        /// 符文唯一标识
        /// </summary>
        public ulong runeUID;

        UISprite spBg;
        UISprite spItem;
        UILabel lblLv;
        GameObject goSelected;
        GameObject goLocked;
        GameObject goClosed;
        GameObject goUsed;
        GameObject goBind;
        UISprite spQuality;
        UISprite spArrow;

        void Awake()
        {
            Transform trans = transform;
            // If any of these children is missing from the prefab, the chained lookup throws here
            // in Awake rather than later.
            spBg = trans.GetComponent<UISprite>();
            spItem = trans.FindChild("SpItem").GetComponent<UISprite>();
            lblLv = trans.FindChild("LblLv").GetComponent<UILabel>();
            goSelected = trans.FindChild("SpSelected").gameObject;
            goLocked = trans.FindChild("SpLocked").gameObject;
            goClosed = trans.FindChild("SpClosed").gameObject;
            goUsed = trans.FindChild("SpUsed").gameObject;
            goBind = trans.FindChild("SpBind").gameObject;
            spQuality = trans.FindChild("SpQuality").GetComponent<UISprite>();
            spArrow = trans.FindChild("SpArrow").GetComponent<UISprite>();
        }

        /// <summary>
        /// 设置数据
        /// </summary>
        /// <param name="info"></param>
        public void SetData(RuneInfo info)
        {
            // runeUID is the value that the two-argument SetData compares against the panel's
            // selected UIDs.
            runeUID = info.m_runeUID;
            Database.Rune r = Database.Rune.Get((int)info.m_runeID);
            UIResourPath.SetAllIcon(ResourceType.Rune, spItem, r.Icon.ToString());
            lblLv.text = "Lv." + info.m_level;
            // All overlays are reset so a reused slot carries nothing over from the rune it showed
            // before.
            goSelected.SetActive(false);
            goLocked.SetActive(false);
            goClosed.SetActive(false);
            goUsed.SetActive(false);
            goBind.SetActive(false);
            spArrow.gameObject.SetActive(false);
            SetBind(info.m_isBind);

            // Quality 0 shows no frame. Any other quality picks the Gridbak_ sprite with that
            // number, so quality 3 uses Gridbak_3.
            if (r.quality == 0)
            {
                spQuality.spriteName = string.Empty;
            }
            else
            {
                UIResourPath.SetAllSprite(ResourceType.Public, spQuality, "Gridbak_" + r.quality);
            }
        }
        /// <summary>
        /// 设置数据+图片
        /// </summary>
        /// <param name="info"></param>
        /// <param name="panel"></param>
        public void SetData(RuneInfo info, RunePanel panel)
        {
            SetData(info);
            // The main tab decides which selection fields apply. Tabs 0 and 1 mark the selected
            // rune and show the arrow only when the bag tab index equals the main tab index. Tab 2
            // marks the bag selection, shows the current melt rune as locked and listed melt
            // selections as used. Tab 3 maps three separate cast selections onto the three
            // markers. Any other tab value leaves only the base data.
            switch (panel.currMainTabIndex)
            {
                //符文
                case 0:
                    SetSelected(runeUID == panel.player_currSelectedRuneUID);
                    if (panel.currBagTabIndex == 0)
                        ShowArrow(info, panel);
                    break;
                //宠物符文
                case 1:
                    SetSelected(runeUID == panel.pet_currSelectedRuneUID);
                    if (panel.currBagTabIndex == 1)
                        ShowArrow(info, panel);
                    break;
                //融合符文
                case 2:
                    SetSelected(runeUID == panel.melt_currBagUID);
                    SetLocked(runeUID == panel.melt_currUID);
                    SetUsed(panel.melt_listSelectedUID.Contains(runeUID));
                    break;
                //铸造符文
                case 3:
                    SetSelected(runeUID == panel.cast_currSelectedRuneUID);
                    SetLocked(runeUID == panel.cast_currSelectedRuneUID1);
                    SetUsed(runeUID == panel.cast_currSelectedRuneUID2);
                    break;
            }
        }
        /// <summary>
        /// 显示箭头信息
        /// </summary>
        /// <param name="ri"></param>
        /// <param name="panel"></param>
        void ShowArrow(RuneInfo ri, RunePanel panel)
        {
            Database.Rune r = Database.Rune.Get((int)ri.m_runeID);
            int power = Singleton<RuneManager>.Instance.GetRuneInfoPower(ri);
            // The comparison rune is the one the owner has in the same Subtype slot. The owner key
            // is 1 on main tab 0 and the selected pet id otherwise.
            RuneInfo ri1 = Singleton<RuneManager>.Instance.GetRuneInfo((uint)(panel.currMainTabIndex == 0 ? 1 : panel.pet_currSelectedPetId), r.Subtype);
            // dSum is the power gain over that rune, or the full power if the slot is empty. Power
            // 120 against 100 gives 20, which shows a green arrow turned +90 degrees about Z.
            // Power 80 against 100 gives -20, which shows a red arrow turned -90. Equal power
            // hides the arrow.
            int dSum = ri1 != null ? power - Singleton<RuneManager>.Instance.GetRuneInfoPower(ri1) : power;
            spArrow.gameObject.SetActive(dSum != 0);
            if (dSum != 0)
            {
                spArrow.color = dSum <= 0 ? Color.red : Color.green;
                // The rotation is reset to identity before turning, so repeated calls do not add
                // up.
                spArrow.transform.rotation = Quaternion.identity;
                spArrow.transform.Rotate(Vector3.forward * (dSum <= 0 ? -90 : 90));
            }
        }
        /// <summary>
        /// 设置选中
        /// </summary>
        /// <param name="b"></param>
        public void SetSelected(bool b)
        {
            goSelected.SetActive(b);
        }
        /// <summary>
        /// 设置是否上锁
        /// </summary>
        /// <param name="b"></param>
        public void SetLocked(bool b)
        {
            goLocked.SetActive(b);
        }
        /// <summary>
        /// 设置是否关闭
        /// </summary>
        /// <param name="b"></param>
        public void SetClosed(bool b)
        {
            goClosed.SetActive(b);
        }
        /// <summary>
        /// 设置是否已使用
        /// </summary>
        /// <param name="b"></param>
        public void SetUsed(bool b)
        {
            goUsed.SetActive(b);
        }
        /// <summary>
        /// 设置是否绑定
        /// </summary>
        /// <param name="b"></param>
        public void SetBind(bool b)
        {
            goBind.SetActive(b);
        }
        /// <summary>
        /// 清理
        /// </summary>
        public void Clear()
        {
            // runeUID 0 marks the slot as empty.
            runeUID = 0;
            spItem.spriteName = string.Empty;
            lblLv.text = string.Empty;
            goSelected.SetActive(false);
            goLocked.SetActive(false);
            goClosed.SetActive(false);
            goUsed.SetActive(false);
            goBind.SetActive(false);
            spQuality.spriteName = string.Empty;
            spArrow.gameObject.SetActive(false);
        }
    }
}
