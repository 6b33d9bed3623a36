/*
 * Lets the player use a skill-book item on the pet now in battle by choosing which of its skills
 * to replace. Open checks that a battle pet exists and has at least one unlocked type-1 skill,
 * then reuses or opens the panel and stores the item ID. Awake builds one row per such skill, and
 * each row's button leads to OnButtonOP. OnButtonOP reads the skill stored on the row, keeps it in
 * m_curSelectedSkill and shows a confirm dialog. Confirming runs ComfirmOpHandle, which sends
 * U2GS_UsePetSkillBook with the pet ID, the chosen skill ID and the item ID, then closes the
 * panel.
 */
using System.Collections.Generic;
using UnityEngine;
using Common;
using Locale;

namespace MountAndPet
{
    public class PetSkillReplacePanel : UIScene
    {
        /// <summary>
        /// 通过itemID打开
        /// </summary>
        /// <param name="itemID"></param>
        /// <returns></returns>
        public static PetSkillReplacePanel Open(int itemID)
        {
            // With no battle pet, a prompt is shown and null is returned, so callers must handle a
            // null result.
            MAPNode mapNode = MAndPManager.Instance.CurBattleInfo;
            if (mapNode == null)
            {
                SinglePanelMgr.Instance.MessagePanel(MsgType.SystemPrompt, TextManager.GetText_S(TextDef.PetNotInBattle), null, null, 0, MsgPriority.Low, true);
                return null;
            }

            // Set when any skill has type 1 and a nonzero unlock flag. These are the same rows
            // DisplaySkillList shows, so this check keeps the panel from opening with an empty
            // list.
            bool petSkillLock = false;
            if (mapNode.SkillList != null)
            {
                for (int i = 0; i < mapNode.SkillList.Count; i++)
                {
                    Network.Messages.PetSkillBaseInfo info = mapNode.SkillList[i];
                    if (info.m_petSkillType == 1 && info.m_petSkillIsUnlock != 0)
                    {
                        petSkillLock = true;
                        break;
                    }
                }
            }

            if (!petSkillLock)
            {
                SinglePanelMgr.Instance.MessagePanel(MsgType.SystemPrompt, TextManager.GetText_S(TextDef.PetNOHaveSkill), null, null, 0, MsgPriority.Low, true);
                return null;
            }
            
            // An existing instance is reactivated instead of opening a second one; on reuse Awake
            // does not run again, so the row list is not rebuilt.
            PetSkillReplacePanel inst = UIManager.Instance.FindUISceneByType<PetSkillReplacePanel>();
            if (inst == null)
                inst = UIManager.Instance.OpenScene<PetSkillReplacePanel>("UI/Panel/MountAndPet/PetSkillReplacePanel", true, true, true);
            else
                inst.gameObject.SetActive(true);

            // ItemID is set after the scene is opened, but only OnButtonOP and ComfirmOpHandle
            // read it, so it only needs to be set before a row is clicked.
            inst.ItemID = itemID;
            return inst;
        }
        
        void Awake()
        {
            UIEventListener.Get(transform.Find("Offset/ButtonClose").gameObject).onClick = OnClose;
            
            //技能列表相关
            m_list = transform.Find("Offset/List");
            // Child "0" is the hidden row template. DisplaySkillList finds "0" by name and reuses
            // it as the first row, then clones further rows named "1", "2" and so on.
            m_node = m_list.Find("0");
            m_node.gameObject.SetActive(false);
            
            m_petName = transform.Find("Offset/Name").GetComponent<UILabel>();

            //加载技能列表
            DisplaySkillList();
        }

        /// <summary>
        /// The loop counts down to index 1, so index 0 (the template row) survives while the cloned
        /// rows are destroyed.
        /// </summary>
        protected override void OnPreDestroy()
        {
            //清空动态数据
            for (int i = m_list.childCount - 1; i > 0; i--)
                GameObject.Destroy(m_list.GetChild(i).gameObject);
        }
        
        private void OnClose(GameObject go)
        {
            UIManager.Instance.CloseScene(this, true);
        }

        private void OnButtonOP(GameObject go)
        {
            // The data holder is set on the row object, while the click comes from its ButtonOp
            // child, hence the parent lookup.
            m_curSelectedSkill = UICustomDataHolder.Get(go.transform.parent.gameObject).data as Network.Messages.PetSkillBaseInfo;
            if (m_curSelectedSkill != null && MAndPManager.Instance.CurBattleInfo != null)
            {
                // The old skill comes from the chosen row, and the new skill ID is the item's
                // useParam1; the dialog is shown only when the item and both skills are found.
                Database.Skill oldSkill = Database.Skill.Get((int)m_curSelectedSkill.m_petSkillId);
                Database.Item newSkillItem = Database.Item.Get(ItemID);
                if (newSkillItem != null && oldSkill != null)
                {
                    Database.Skill newSkill = Database.Skill.Get(newSkillItem.useParam1);

                    if(newSkill != null)
                    {
                        ButtonInformation btnConfirm = new ButtonInformation();
                        btnConfirm.buttonName = TextManager.Instance.GetTextConfirm();
                        // Confirm runs ComfirmOpHandle. Cancel has no handler, so
                        // m_curSelectedSkill stays set until the next click overwrites it.
                        btnConfirm.buttonFunc = ComfirmOpHandle;

                        ButtonInformation btnCancel = new ButtonInformation();
                        btnCancel.buttonName = TextManager.Instance.GetTextCancel();
                        btnCancel.buttonFunc = null;
                        string newskillStrength = string.Empty;
                        // A positive useParam2 adds a level suffix, e.g. 3 gives "(lv.3)";
                        // otherwise the suffix is empty.
                        if (newSkillItem.useParam2 > 0f)
                        {
                            newskillStrength = string.Format("(lv.{0})", newSkillItem.useParam2);
                        }

                        // Format arguments in order: new skill name, level suffix, pet name, old
                        // skill name, old skill level.
                        string hint = string.Format(TextManager.GetText_S(TextDef.PetSkillRemove),
                            newSkill.SkillName, newskillStrength,
                            MAndPManager.Instance.CurBattleInfo.Name,
                            oldSkill.SkillName, m_curSelectedSkill.m_petSkillLv);
                        SinglePanelMgr.Instance.MessagePanel(MsgType.SystemMsg, hint, btnConfirm, btnCancel, 0, MsgPriority.Low, true);
                    }
                }
            }
        }

        void ComfirmOpHandle()
        {
            // The send is skipped if either value is null, but the panel still closes.
            if (m_curSelectedSkill != null && MAndPManager.Instance.CurBattleInfo != null)
            {
                Network.Messages.U2GS_UsePetSkillBook net = new Network.Messages.U2GS_UsePetSkillBook();
                net.m_petID = MAndPManager.Instance.CurBattleInfo.ID;
                net.m_petSkillId = m_curSelectedSkill.m_petSkillId;
                // ItemID is narrowed to ushort for the message, so a value above 65535 wraps.
                net.m_itemid = (ushort)ItemID;
                Network.Networker.Instance.SendMessage(net);
            }

            OnClose(null);
        }

        private void DisplaySkillList()
        {
            MAPNode pet = MAndPManager.Instance.CurBattleInfo;
            if (pet == null) return;
            m_petName.text = string.Format(TextManager.GetText_S(TextDef.PetSkillTitle), pet.Name);

            int i = 0;

            // Row height comes from the template's BoxCollider, and offsetY places row 0 at the
            // top of the clip region. E.g. clip height 400 and row height 80 gives offsetY 159,
            // and row 2 sits at 159 - 160 = -1.
            Vector3 size = m_node.GetComponent<BoxCollider>().size;
            float h = size.y;
            float offsetY = (m_list.GetComponent<UIPanel>().baseClipRegion.w - h) / 2f - 1;

            for (int j = 0; pet != null && j < pet.SkillList.Count; j++)
            {
                Network.Messages.PetSkillBaseInfo info = pet.SkillList[j];
                // Only unlocked type-1 skills get rows. i counts the rows shown, while j walks the
                // whole skill list.
                if (info.m_petSkillType != 1 || info.m_petSkillIsUnlock == 0)
                    continue;

                // Rows are looked up by name so existing clones are reused; a row is cloned from
                // the template only when it is missing.
                Transform obj = m_list.Find(i.ToString());
                if (obj == null)
                {
                    GameObject copy = GameObject.Instantiate(m_node.gameObject) as GameObject;
                    obj = copy.transform;
                    obj.name = i.ToString();
                    obj.parent = m_list;
                    obj.localScale = Vector3.one;
                }

                obj.localPosition = new Vector3(m_node.localPosition.x, offsetY - h * i, 0);
                obj.gameObject.SetActive(true);

                //设置技能信息
                int quality = 0;
                // Quality stays 0 when no PetSkill entry is found, and it picks the icon
                // background colour.
                if (info.m_petSkillType == 1)
                {
                    Database.PetSkill skill = Database.PetSkill.Get((int)info.m_petSkillId);
                    if (skill != null)
                        quality = skill.Quality;
                }
                obj.Find("Level").GetComponent<UILabel>().text = info.m_petSkillLv.ToString();
                obj.Find("IconBack").GetComponent<UISprite>().color = Goods.GoodsValue.GetColor(quality);
                Database.Skill skillInfo = Database.Skill.Get((int)info.m_petSkillId);
                if (skillInfo != null)
                {
                    UIResourPath.SetAllIcon(ResourceType.Skill, obj.Find("Icon").GetComponent<UISprite>(), skillInfo.SkillIcon.ToString());
                    obj.Find("Name").GetComponent<UILabel>().text = skillInfo.SkillName;
                    // A SkillInfo of "0" is treated as no description; the text is filled in from
                    // SkillData at the pet's skill level.
                    obj.Find("Des").GetComponent<UILabel>().text = SkillPanelLogic.NewReplaceString(skillInfo.SkillInfo == "0" ? string.Empty : skillInfo.SkillInfo, skillInfo.SkillData, info.m_petSkillLv);
                }

                UIEventListener.Get(obj.Find("ButtonOp").gameObject).onClick = OnButtonOP;
                // The row stores its skill info so OnButtonOP can read it back through the
                // button's parent.
                UICustomDataHolder.Get(obj.gameObject).data = info;
                ++i;
            }
        }

        Transform m_list = null;
        Transform m_node = null;

        UILabel m_petName = null;

        /// <summary>
        /// Skill-book item ID set by Open. It is used to look up the new skill and is sent in the
        /// message.
        /// </summary>
        public int ItemID = 0;
        Network.Messages.PetSkillBaseInfo m_curSelectedSkill = null;
    }
}
