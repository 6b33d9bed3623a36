/*
 * Shows the pet spirit page: its attribute bonuses, its skills, and a point bar with a 3D model
 * that can be dragged to rotate. All three parts read MAndPManager.Instance.PetSpiriteInfo, using
 * level 0 when it is null, and the PetFairyLevel entry for that level. Turning the Spirite toggle
 * on sends U2GS_QueryPetFairyInfo. The slot_PetSpirite signal, subscribed in Awake and removed in
 * OnDestroy, reruns PetSpirite to redraw everything. Awake opens the 3D camera and OnDestroy
 * closes it, and the loaded model is unloaded before each reload and on destroy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Common;
using Locale;
using Property;

namespace MountAndPet
{
    public class PetSpiritePanel : MonoBehaviour
    {
        /// <summary>
        /// Parent under which the spirit model is placed. m_loadModel is the currently loaded
        /// model, kept so it can be unloaded later.
        /// </summary>
        Transform m_model = null;
        Transform m_loadModel = null;

        UISlider m_slider = null;
        UILabel m_valueLable = null;
        UILabel m_level = null;

        Transform m_list = null;
        Transform m_node = null;

        Transform m_listSkill = null;
        Transform m_nodeSkill = null;

        void Awake()
        {
            // Each list keeps child "0" as a hidden template. The Display methods reuse it by name
            // as the first row and clone the rest.
            m_list = transform.Find("Property/Proper/List");
            m_node = transform.Find("Property/Proper/List/0");
            m_node.gameObject.SetActive(false);

            m_listSkill = transform.Find("Property/Skill/List");
            m_nodeSkill = transform.Find("Property/Skill/List/0");
            m_nodeSkill.gameObject.SetActive(false);

            // Opened here and closed in OnDestroy, so the two calls stay paired.
            UIManager.Instance.OpenCamera(Common.CameraType.ThreeD);
            
            UIEventListener.Get(transform.Find("Preview/Colider").gameObject).onDrag = OnDrag;

            m_model = transform.Find("Preview/Model");
            m_slider = transform.Find("Preview/Slider").GetComponent<UISlider>();
            m_valueLable = transform.Find("Preview/Slider/Value").GetComponent<UILabel>();
            m_level = transform.Find("Preview/Slider/Level/value").GetComponent<UILabel>();
            m_valueLable.text = string.Empty;
            m_level.text = string.Empty;

            // Listens on the sibling Spirite toggle under the parent, so this panel relies on that
            // layout.
            transform.parent.Find("Option/Spirite").GetComponent<UIToggle>().onChange.Add(new EventDelegate(OnChangeToggle));

            // Subscribed once here and removed in OnDestroy; PetSpirite is then called directly to
            // draw the initial state.
            Game.Sig.MountAndPet.slot_PetSpirite += PetSpirite;
            
            PetSpirite();
        }

        void OnDestroy()
        {
            // Both loops stop at index 1 so each list's template child at index 0 is left in
            // place.
            for (int i = m_list.childCount - 1; i > 0; i--)
                GameObject.Destroy(m_list.GetChild(i).gameObject);
            for (int i = m_listSkill.childCount - 1; i > 0; i--)
                GameObject.Destroy(m_listSkill.GetChild(i).gameObject);

            if (m_loadModel != null) UniScene.GameAssetsLoader.Unload(ref m_loadModel);

            UIManager.Instance.CloseCamera(Common.CameraType.ThreeD);

            Game.Sig.MountAndPet.slot_PetSpirite -= PetSpirite;
        }

        void OnChangeToggle()
        {
            // Only the toggle turning on sends the query; turning it off does nothing.
            if (UIToggle.current.value)
            {
                Network.Messages.U2GS_QueryPetFairyInfo net = new Network.Messages.U2GS_QueryPetFairyInfo();
                Network.Networker.Instance.SendMessage(net);
            }
        }

        void PetSpirite()
        {
            DisplayAttribute();
            DisplaySkill();
            DisplayDiamond();
        }

        void DisplayAttribute()
        {
            int level = 0;
            if (MAndPManager.Instance.PetSpiriteInfo != null)
                level = (int)MAndPManager.Instance.PetSpiriteInfo.m_level;

            // Bouns is a table of entries. A usable entry holds at least three values: a
            // BattlePropInfo ID, a number, and a flag that is passed to GetAttributrInfo as true
            // when it equals 1.
            DataTable bounsData = null;
            Database.PetFairyLevel lvData = Database.PetFairyLevel.Get(level);
            if (lvData != null)
                bounsData = lvData.Bouns;

            // The template is hidden first, and it is shown again only if at least one bonus row
            // is produced, since row 0 reuses it.
            m_node.gameObject.SetActive(false);

            Vector3 size = m_node.GetComponent<BoxCollider>().size;
            float h = size.y;
            // Row 0 sits at the top of the clip region and each later row is h lower. E.g. clip
            // height 300 and row height 60 give rows at 120, 60 and 0.
            float offsetY = (m_list.GetComponent<UIPanel>().baseClipRegion.w - h) / 2f;
            int i = 0;
            for (int j = 0; bounsData != null && j < bounsData.GetArrayCount(); j++)
            {
                DataTable bonus = bounsData.GetTable(j);

                // Entries with fewer than three values, or with an unknown property ID, are
                // skipped without using up a row index.
                if (bonus == null || bonus.GetArrayCount() < 3)
                    continue;

                Database.BattlePropInfo info = Database.BattlePropInfo.Get(bonus.GetInteger(0));
                if (info == null)
                    continue;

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

                obj.Find("Label").GetComponent<UILabel>().text = info.desc;
                obj.Find("Value").GetComponent<UILabel>().text = UIData.GetAttributrInfo(info.display, (float)bonus.GetNumber(1), bonus.GetNumber(2) == 1);
                ++i;
            }

            // Removes rows left over from an earlier, longer list, while Math.Max(i, 1) keeps the
            // template at index 0 even when no rows were made. E.g. 5 children and 3 rows destroy
            // indices 4 and 3.
            for (int j = m_list.childCount - 1, count = Math.Max(i, 1); j >= count; j--)
                GameObject.Destroy(m_list.GetChild(j).gameObject);

            UIScrollView sv = m_list.GetComponent<UIScrollView>();
            sv.ResetPosition();
        }

        void DisplaySkill()
        {
            int level = 0;
            if (MAndPManager.Instance.PetSpiriteInfo != null)
                level = (int)MAndPManager.Instance.PetSpiriteInfo.m_level;

            DataTable skillData = null;
            // skill holds plain skill IDs, all treated as open at the current level. skill1 holds
            // pairs of a skill ID and the level at which it opens.
            DataTable skillData1 = null;
            Database.PetFairyLevel lvData = Database.PetFairyLevel.Get(level);
            if (lvData != null)
            {
                skillData = lvData.skill;
                skillData1 = lvData.skill1;
            }

            int i = 0;
            m_nodeSkill.gameObject.SetActive(false);

            Vector3 size = m_nodeSkill.GetComponent<BoxCollider>().size;
            Vector4 regin = m_listSkill.GetComponent<UIPanel>().baseClipRegion;
            float w = size.x;
            float h = size.y;
            // Cells fill a grid of five columns that starts at the top-left of the clip region.
            // E.g. index 7 goes to column 2, row 1, at (offsetX + 2w, offsetY - h).
            float offsetX = (w - regin.z) / 2f;
            float offsetY = (regin.w - h) / 2f;
            for (int j = 0; skillData != null && j < skillData.GetArrayCount(); j++)
            {
                SkillNode node = new SkillNode();
                node.SkillID = skillData.GetInteger(j);
                // OpenLv equals the current level, so the Hide overlay is never shown for this
                // group.
                node.OpenLv = level;

                Transform obj = m_listSkill.Find(i.ToString());
                if (obj == null)
                {
                    GameObject copy = GameObject.Instantiate(m_nodeSkill.gameObject) as GameObject;
                    obj = copy.transform;
                    obj.name = i.ToString();
                    obj.parent = m_listSkill;
                    obj.localScale = Vector3.one;
                }

                obj.localPosition = new Vector3(offsetX + i % 5 * w, offsetY - i / 5 * h, 0);
                obj.gameObject.SetActive(true);
                // Hide is shown when the skill opens at a higher level than the current one.
                obj.FindChild("Hide").gameObject.SetActive(level < node.OpenLv);

                Database.Skill skillInfo = Database.Skill.Get(node.SkillID);
                if (skillInfo != null)
                {
                    UIResourPath.SetAllIcon(ResourceType.Skill, obj.FindChild("Icon").GetComponent<UISprite>(), skillInfo.SkillIcon.ToString());
                }

                // The node is stored on the cell so OnSelected can read the skill ID and opening
                // level back.
                UICustomDataHolder.Get(obj.gameObject).data = node;
                UIEventListener.Get(obj.gameObject).onClick = OnSelected;
                ++i;
            }

            // Index i carries on from the first group, so these cells follow it in the same grid.
            for (int j = 0; skillData1 != null && j < skillData1.GetArrayCount(); j++)
            {
                DataTable data = skillData1.GetTable(j);
                SkillNode node = new SkillNode();
                // A missing or short entry leaves SkillID and OpenLv at 0. A cell is still made
                // for it with Hide off, and its icon is set only if Skill.Get(0) returns an entry.
                if (data != null && data.GetArrayCount() >= 2)
                {
                    node.SkillID = data.GetInteger(0);
                    node.OpenLv = data.GetInteger(1);
                }

                Transform obj = m_listSkill.Find(i.ToString());
                if (obj == null)
                {
                    GameObject copy = GameObject.Instantiate(m_nodeSkill.gameObject) as GameObject;
                    obj = copy.transform;
                    obj.name = i.ToString();
                    obj.parent = m_listSkill;
                    obj.localScale = Vector3.one;
                }
                obj.localPosition = new Vector3(offsetX + i % 5 * w, offsetY - i / 5 * h, 0);
                obj.gameObject.SetActive(true);
                obj.FindChild("Hide").gameObject.SetActive(level < node.OpenLv);

                Database.Skill skillInfo = Database.Skill.Get(node.SkillID);
                if (skillInfo != null)
                {
                    UIResourPath.SetAllIcon(ResourceType.Skill, obj.FindChild("Icon").GetComponent<UISprite>(), skillInfo.SkillIcon.ToString());
                }
                
                UICustomDataHolder.Get(obj.gameObject).data = node;
                UIEventListener.Get(obj.gameObject).onClick = OnSelected;
                ++i;
            }

            // Same trimming as the attribute list: leftover cells are destroyed and the template
            // is kept.
            for (int j = m_listSkill.childCount - 1, count = Math.Max(i, 1); j >= count; j--)
                GameObject.Destroy(m_listSkill.GetChild(j).gameObject);

            UIScrollView sv = m_listSkill.GetComponent<UIScrollView>();
            sv.ResetPosition();
        }

        void DisplayDiamond()
        {
            int point = 0;
            int level = 0;

            if (MAndPManager.Instance.PetSpiriteInfo != null)
            {
                point = (int)MAndPManager.Instance.PetSpiriteInfo.m_point;
                level = (int)MAndPManager.Instance.PetSpiriteInfo.m_level;
            }

            Database.PetFairyLevel lvData = Database.PetFairyLevel.Get(level);
            // At the highest level there is no next entry, so the current level's point value
            // becomes the target.
            Database.PetFairyLevel nextLvData = Database.PetFairyLevel.Get(level + 1);

            if (nextLvData == null)
                nextLvData = lvData;

            int val = 0;
            if (nextLvData != null)
                val = nextLvData.point;

            m_valueLable.text = string.Format(TextManager.GetText_S(TextDef.MerlintctStringLevelStringString), point, val);
            // Fill is the ratio of points to the target, e.g. 30 of 120 gives 0.25.
            m_slider.value =  (float)point/(float)val;

            m_level.text = level.ToString();

            // The previous model is unloaded and any remaining children of m_model are destroyed
            // before the new model loads.
            if (m_loadModel != null) UniScene.GameAssetsLoader.Unload(ref m_loadModel);
            m_loadModel = null;

            for (int i = m_model.childCount - 1; i >= 0; i--)
                GameObject.Destroy(m_model.GetChild(i).gameObject);

            // D1 gives at least one digit, so Model_G 3 gives "elf_3"; when the level entry is
            // missing, 0 is used.
            string path = string.Format("Prefab/role/elf/elf_{0:D1}", lvData == null ? 0 : lvData.Model_G);

            UniScene.ResHolder res = UniScene.GameAssetsLoader.LoadModelFromFile(path);
            // The model is kept and placed only when it loaded and the level entry exists, since
            // placing it reads modelY and effects_G.
            if (res  && lvData != null)
            {
                m_loadModel = res;
                
                // Effect components on the model are pointed at the UI 3D camera.
                Xft.XffectComponent[] xffectcs = m_loadModel.GetComponentsInChildren<Xft.XffectComponent>();
                for (int i = 0; i < xffectcs.Length; i++)
                {
                    if (xffectcs[i] != null)
                    {
                        xffectcs[i].MyCamera = UIManager.Instance.Camera3D;
                    }
                }

                m_loadModel.parent = m_model;
                
                // Uniform scale is effects_G times 384, e.g. 0.5 gives 192 on every axis.
                float k = 384 * lvData.effects_G;
                m_loadModel.localPosition = new Vector3(0, lvData.modelY, 0);
                m_loadModel.localScale = k * Vector3.one;
                m_loadModel.localRotation = Quaternion.Euler(0, 180f, 0);
                m_loadModel.gameObject.SetLayer(UniScene.LayerUtils.UIRole);
                MAndPInfoBasePanel.ResetMaterials(m_loadModel);
                Animation ani = m_loadModel.GetComponent<Animation>();
                if (ani != null)
                {
                    ani.wrapMode = WrapMode.Loop;
                    ani.Play("move");
                }
            }
        }

        void OnSelected(GameObject go)
        {
            int level = 0;
            if (MAndPManager.Instance.PetSpiriteInfo != null)
                level = (int)MAndPManager.Instance.PetSpiriteInfo.m_level;

            SkillNode node = UICustomDataHolder.Get(go).data as SkillNode;
            if (node != null)
            {
                // The open text is shown when the required level is reached; otherwise it is "Lv"
                // plus the level followed by the level-requirement text, e.g. "Lv5" and that text.
                string info = node.OpenLv <= level ?
                    TextManager.GetText_S(TextDef.PetOpen) : "Lv" + node.OpenLv + TextManager.GetText_S(TextDef.PetOpenLevel);
                SkillDetailPanel.Open(node.SkillID, info, go, 0);
            }
        }

        void OnDrag(GameObject go, Vector2 delta)
        {
            // A horizontal drag turns the model about Y by half the drag distance, in the opposite
            // direction.
            if (m_loadModel != null)
                m_loadModel.Rotate(0, -delta.x / 2, 0);
        }

        /// <summary>
        /// Per-cell data: the skill ID and the level at which it opens.
        /// </summary>
        public class SkillNode
        {
            public int SkillID;
            public int OpenLv;
        }
    }
}
