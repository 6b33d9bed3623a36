/*
 * Shows another player's runes, the attributes they give and a rotatable 3D model, either for the
 * player's character or for one of their pets. OpenWithRole and OpenWithPet get the single panel
 * through Open, store the remote data in fields and then refresh. The isRole flag they set decides
 * which rune slots appear, which key the runes are looked up by, and whether a role or a pet model
 * is built. Models are created hidden and shown by the UpdateSkin coroutine after a short delay.
 * ClearSkins runs before each model is created, so at most one model exists at a time.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using PelnoTra;

using Common;
using Game;
using Database;
using Goods;
using Network.Messages;
using UICommon;

namespace Rune
{
    /// <summary>
    /// 远程玩家符文界面
    /// </summary>
    public class RemotePlayerRunePanel : UIScene
    {
        /// <summary>
        /// 远程玩家职业
        /// </summary>
        byte career;
        /// <summary>
        /// 远程玩家翅膀等级
        /// </summary>
        int wingLevel;
        /// <summary>
        /// 远程玩家装备信息
        /// </summary>
        EquipInfo[] arrEquip;
        /// <summary>
        /// 远程玩家装备部位强化等级
        /// </summary>
        List<EquipRefineLevel> listEquipPartLv;
        /// <summary>
        /// 远程宠物id
        /// </summary>
        ushort petId;
        /// <summary>
        /// 宠物转生等级
        /// </summary>
        byte petRaw;
        /// <summary>
        /// 符文列表
        /// </summary>
        List<Transform> listTransRuneItem = new List<Transform>();
        /// <summary>
        /// 属性列表
        /// </summary>
        List<Transform> listTransAtt = new List<Transform>();
        /// <summary>
        /// 用于挂模型的节点
        /// </summary>
        Transform transSkinRoot;
        /// <summary>
        /// 角色模型
        /// </summary>
        RoleSkinUI roleSkin;
        /// <summary>
        /// 宠物模型
        /// </summary>
        PetSkin petSkin;
        /// <summary>
        /// 传入的参数是角色一类还是宠物一类
        /// </summary>
        bool isRole = true;
        bool hasShowRoleSkin = false;

        /// <summary>
        /// 根据传入的参数创建远程玩家符文界面
        /// </summary>
        /// <returns></returns>
        public static RemotePlayerRunePanel Open()
        {
            // If the UI manager already tracks a panel of this type, it is reactivated instead of
            // being opened a second time.
            RemotePlayerRunePanel ui = Singleton<UIManager>.Instance.FindUISceneByType<RemotePlayerRunePanel>();
            if (ui == null)
            {
                ui = Singleton<UIManager>.Instance.OpenScene<RemotePlayerRunePanel>("UI/Panel/Rune/RemotePlayerRunePanel", true, true, true);
            }
            else
            {
                ui.gameObject.SetActive(true);
            }

            return ui;
        }

        public static RemotePlayerRunePanel OpenWithPet(ushort petId, byte petRaw)
        {
            RemotePlayerRunePanel ui = Open();
            // The fields must be set before UpdateForPet, because UpdateRune and ShowPetSkin read
            // isRole, petId and petRaw. isRole is set explicitly because the reused panel may have
            // been showing a role.
            ui.isRole = false;
            ui.petId = petId;
            ui.petRaw = petRaw;
            ui.UpdateForPet();
            return ui;
        }

        public static RemotePlayerRunePanel OpenWithRole(byte career, int wingLevel, EquipInfo[] arrEquip, List<EquipRefineLevel> listEquipPartLv)
        {
            RemotePlayerRunePanel ui = Open();
            // arrEquip must hold at least three entries, because ShowRoleSkin reads indexes 0 to 2
            // without checking the length.
            ui.isRole = true;
            ui.career = career;
            ui.wingLevel = wingLevel;
            ui.arrEquip = arrEquip;
            ui.listEquipPartLv = listEquipPartLv;
            ui.UpdateForRole();
            return ui;
        }

        void OnClose(GameObject go)
        {
            Singleton<UIManager>.Instance.CloseScene(this, true);
        }

        void Awake()
        {
            // This is paired with CloseCamera in OnPreDestroy, so the 3D camera is opened and
            // closed once per panel instance.
            Singleton<UIManager>.Instance.OpenCamera(Common.CameraType.ThreeD);
            UIEventListener.Get(transform.Find("BtnClose").gameObject).onClick += OnClose;
            // Dragging over SkinRoot/Drag rotates whichever model is shown. onDrag is assigned
            // rather than added, so it replaces any earlier handler.
            UIEventListener.Get(transform.Find("SkinRoot/Drag").gameObject).onDrag = OnDragWhirl;
            transSkinRoot = transform.FindChild("SkinRoot/Role");

            //符文列表
            for (int i = 0; i < 6; i++)
            {
                listTransRuneItem.Add(transform.FindChild("RuneItem" + i));
                UIEventListener listener = UIEventListener.Get(listTransRuneItem[i].gameObject);
                listener.onClick += OnClickRuneItem;
                // The slot index stored as the parameter is read back in OnClickRuneItem to find
                // which rune was clicked.
                listener.parameter = i;
            }

            //属性列表
            listTransAtt.Add(transform.FindChild("SpAtt/Grid/AttItem"));
            // The single AttItem in the prefab is the template that UpdateRune clones for extra
            // attribute rows, so it starts hidden and is kept as row 0.
            listTransAtt[0].gameObject.SetActive(false);
        }

        protected override void OnPreDestroy()
        {
            // The manager may already be null when this runs, so the camera is closed only if the
            // manager still exists.
            if (Singleton<UIManager>.Instance != null)
            {
                Singleton<UIManager>.Instance.CloseCamera(Common.CameraType.ThreeD);
            }
        }

        /// <summary>
        /// 点击符文物品查看Tips
        /// </summary>
        /// <param name="go"></param>
        void OnClickRuneItem(GameObject go)
        {
            UIEventListener listener = UIEventListener.Get(go);
            // This uses the same slot-to-rune mapping as UpdateRune: role runes use key 1 and the
            // slot index directly, while pet runes use the pet id and the slot index minus one.
            // For example, pet slot 1 reads rune 0.
            RuneInfo ri = Singleton<RuneManager>.Instance.GetRPRuneInfo((uint)(isRole ? 1 : petId), isRole ? (int)listener.parameter : (int)listener.parameter - 1);
            // An empty slot has no rune, so clicking it shows no tips.
            if (ri == null) return;
            Singleton<BaseTips>.Instance.RuneTipsShow(go, ri, true, false);
        }

        /// <summary>
        /// 更新界面（角色）
        /// </summary>
        void UpdateForRole()
        {
            UpdateRune();
            ShowRoleSkin();
        }

        /// <summary>
        /// 更新界面（宠物）
        /// </summary>
        void UpdateForPet()
        {
            UpdateRune();
            //显示宠物
            Database.Pet petDb = Database.Pet.Get(petId);
            ShowPetSkin(petDb, petRaw);
        }

        /// <summary>
        /// 更新符文信息
        /// </summary>
        void UpdateRune()
        {
            //查询符文基础属性
            List<RuneBaseProp> listBaseProp = new List<RuneBaseProp>();
            // There are six slots, and slot 0 is for roles only. For a pet it is hidden and
            // skipped, slots 1 to 5 show pet runes 0 to 4, and slot 1 moves from x=170 to x=0.
            for (int i = 0; i < 6; i++)
            {
                Transform trans = listTransRuneItem[i];
                if (i == 0)
                {
                    trans.gameObject.SetActive(isRole);
                    if (!isRole) continue;
                }
                else if (i == 1)
                {
                    trans.localPosition = new Vector3(isRole ? 170 : 0, 180, 0);
                }
                Transform transSpLocked = trans.FindChild("SpLocked");
                // The locked marker is always hidden on this read-only view.
                transSpLocked.gameObject.SetActive(false);
                UISprite spItem = trans.FindChild("SpItem").GetComponent<UISprite>();
                UILabel lblName = trans.FindChild("LblName").GetComponent<UILabel>();
                UILabel lblLv = trans.FindChild("LblLv").GetComponent<UILabel>();
                UISprite spQuality = trans.FindChild("SpQuality").GetComponent<UISprite>();
                RuneInfo ri = Singleton<RuneManager>.Instance.GetRPRuneInfo((uint)(isRole ? 1 : petId), isRole ? i : i - 1);
                if (ri != null)
                {
                    Database.Rune r = Database.Rune.Get((int)ri.m_runeID);
                    UIResourPath.SetAllIcon(ResourceType.Rune, spItem, r.Icon.ToString());
                    lblName.text = string.Empty;
                    lblLv.text = "LV." + ri.m_level;
                    UIResourPath.SetAllSprite(ResourceType.Public, spQuality, "Gridbak_" + r.quality.ToString());
                    // The fixed and random properties of every filled slot go into one list, so
                    // the attribute list below reflects all runes together.
                    RuneManager.CollectBaseProps(ri.m_baseProps, listBaseProp);
                    RuneManager.CollectBaseProps(ri.m_randProps, listBaseProp);
                }
                else
                {
                    // Every widget is cleared because the slot may still show a rune from a player
                    // or pet displayed earlier.
                    spItem.spriteName = string.Empty;
                    lblName.text = string.Empty;
                    lblLv.text = string.Empty;
                    spQuality.spriteName = string.Empty;
                }
            }
            //转换成字符串表示的属性与对应的数值
            Dictionary<string, string> mapBasePropStr = RuneManager.GetStrBaseProps(listBaseProp, null);

            //显示属性
            int usedAttsCount = 0;
            foreach (string str in mapBasePropStr.Keys)
            {
                // Rows are reused across refreshes, and a new one is cloned only when there are
                // more attributes than rows. Each clone is placed 40 units lower per index: the
                // third row (usedAttsCount 2) gets y = -80.
                if (usedAttsCount >= listTransAtt.Count)
                {
                    GameObject obj = (GameObject)Instantiate(listTransAtt[0].gameObject);
                    // Assigning parent keeps the world transform, which can change the local
                    // scale, so the scale is reset to one afterwards.
                    obj.transform.parent = listTransAtt[0].parent;
                    obj.transform.localScale = Vector3.one;
                    obj.transform.localPosition = Vector3.down * 40 * usedAttsCount;
                    listTransAtt.Add(obj.transform);
                }
                //激活与使用
                listTransAtt[usedAttsCount].gameObject.SetActive(true);
                SetAtt(listTransAtt[usedAttsCount], str, mapBasePropStr[str]);
                usedAttsCount++;
            }
            //把用不到的节点都隐藏起来
            for (int i = usedAttsCount; i < listTransAtt.Count; i++)
            {
                // Rows left over from an earlier refresh with more attributes are hidden, not
                // destroyed.
                listTransAtt[i].gameObject.SetActive(false);
            }
        }
        /// <summary>
        /// 显示属性（文本）
        /// </summary>
        /// <param name="trans"></param>
        /// <param name="desc"></param>
        /// <param name="value"></param>
        void SetAtt(Transform trans, string desc, string value)
        {
            UILabel lblDesc = trans.FindChild("LblDesc").GetComponent<UILabel>();
            lblDesc.text = desc;
            UILabel lblValue = trans.FindChild("LblValue").GetComponent<UILabel>();
            lblValue.text = value;
        }
        /// <summary>
        /// 显示角色模型
        /// </summary>
        void ShowRoleSkin()
        {
            // Only the first three equipment entries are passed to the model, and a null entry
            // leaves its id at 0.
            int[] arrEquipId = new int[3];
            for (byte i = 0; i <= 2; i++)
            {
                if (arrEquip[i] != null)
                {
                    arrEquipId[i] = (int)arrEquip[i].m_id;
                }
            }

            int equipRefineLevel = 0;
            // The enhance level is the lowest refine level across all parts, but only when at
            // least eight parts are reported; otherwise it stays 0. For example, levels 5, 3, 7,
            // 9, 4, 6, 8 and 5 give 3.
            if (listEquipPartLv != null && listEquipPartLv.Count >= 8)
            {
                equipRefineLevel = int.MaxValue;
                for (int i = 0; i < listEquipPartLv.Count; i++)
                {
                    if (listEquipPartLv[i].m_level < equipRefineLevel)
                    {
                        equipRefineLevel = listEquipPartLv[i].m_level;
                    }
                }
            }

            // Any earlier role or pet model is destroyed first, so only one model sits under
            // transSkinRoot.
            ClearSkins();
            roleSkin = new RoleSkinUI((Career)career, arrEquipId[0], arrEquipId[1], arrEquipId[2]);
            roleSkin.SetServerWingData(wingLevel);
            roleSkin.SetEnhanceLevel(equipRefineLevel);

            if (roleSkin.root != null)
            {
                roleSkin.root.parent = transSkinRoot;
                roleSkin.root.Reset();
                // The model is scaled to 180 and kept hidden until UpdateSkin activates it.
                roleSkin.root.localScale = Vector3.one * 180;
                roleSkin.root.gameObject.SetActive(false);
                StartCoroutine(UpdateSkin());
            }
        }
        /// <summary>
        /// 显示宠物模型
        /// </summary>
        /// <param name="petDb"></param>
        /// <param name="reBorn"></param>
        void ShowPetSkin(Database.Pet petDb, int reBorn)
        {
            ClearSkins();
            petSkin = new PetSkinUI(petDb.id);
            if (petSkin != null && petSkin.root != null)
            {
                Transform trans = petSkin.root;
                trans.parent = transSkinRoot;
                float yOffset = 90 * petDb.UIModelScale;
                // The scale grows with the pet's UIModelScale: a value of 1.5 gives 1.5 × 110 =
                // 165. The model is also turned 40 degrees about Y and raised 10 units.
                trans.localScale = petDb.UIModelScale * Vector3.one * 110f;
                trans.localRotation = Quaternion.Euler(0, 40, 0);
                trans.localPosition = Vector3.up * 10f;

                NGUITools.SetLayer(trans.gameObject, UniScene.LayerUtils.UIRole);
                MountAndPet.MAndPInfoBasePanel.ResetMaterials(trans);
                petSkin.SetEquipData(1, reBorn);
                StartCoroutine(UpdateSkin());
            }
        }
        /// <summary>
        /// 移除已显示的模型
        /// </summary>
        void ClearSkins()
        {
            if (roleSkin != null)
            {
                roleSkin.Destroy();
            }
            // The fields are set to null so that UpdateSkin and OnDragWhirl, which test them,
            // ignore destroyed models.
            roleSkin = null;
            if (petSkin != null)
            {
                petSkin.Destroy();
            }
            petSkin = null;
        }
        /// <summary>
        /// 根据传入的类型更新模型
        /// </summary>
        /// <returns></returns>
        IEnumerator UpdateSkin()
        {
            // The coroutine waits for the end of the frame plus half a second, then shows a model
            // only if its Update returns true. It does not retry, so if Update returns false the
            // model stays hidden.
            yield return new WaitForEndOfFrame();
            yield return new WaitForSeconds(0.5f);

            if (roleSkin != null && roleSkin.Update() && roleSkin.root != null)
            {
                roleSkin.root.gameObject.SetActive(true);
                roleSkin.UpdateAnimation();

                Animation anim = roleSkin.root.GetComponent<Animation>();
                anim.Play("idle");
                // The idle clip's wrap mode is set to Loop, so the model keeps idling after the
                // first playthrough.
                anim["idle"].wrapMode = WrapMode.Loop;
            }
            else if (petSkin != null && petSkin.Update() && petSkin.root != null)
            {
                petSkin.root.gameObject.SetActive(true);
                Animation animation = petSkin.root.GetComponent<Animation>();
                if (animation != null)
                {
                    animation.Play("idle");
                    animation["idle"].wrapMode = WrapMode.Loop;
                }
            }
        }

        /// <summary>
        /// 拖拽旋转模型
        /// </summary>
        /// <param name="go"></param>
        /// <param name="delta"></param>
        void OnDragWhirl(GameObject go, Vector2 delta)
        {
            if (roleSkin != null && roleSkin.root != null)
            {
                // A horizontal drag spins the model about its vertical axis by minus delta.x
                // degrees; a 10-unit drag to the right turns it -10 degrees. Vertical movement is
                // ignored.
                roleSkin.root.transform.Rotate(0, -delta.x, 0);
            }
            else if (petSkin != null && petSkin.root != null)
            {
                petSkin.root.transform.Rotate(0, -delta.x, 0);
            }
        }
    }
}
