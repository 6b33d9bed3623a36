/*
 * Runs the wardrobe screen: a rotatable 3D preview of the local character, three slot buttons for
 * main hand, off hand and clothes fashions, a list of wardrobe entries filtered by the chosen
 * category, and buttons to wear, take off, buy, reset and hide fashions. Awake builds the preview
 * model from the dress container and the role's fashion attributes, wires the buttons and
 * subscribes to fashion and attribute signals, which OnPreDestroy removes again. Wear, take-off,
 * reset and hide send requests to the server, and the panel redraws when the change comes back
 * through OnChangeFashion, OnUpdateFashionList or OnHideFlag. m_curSelected, either a list entry
 * or a slot button, drives the preview and, through UpdateButton, the state of the Use and Buy
 * buttons.
 */
using UnityEngine;
using System;
using System.Text;
using System.Collections.Generic;
using Game;
using PelnoTra;
using Locale;
using UICommon;
using Network;
using Network.Messages;
using Goods;
using Common;
using Common.BaseParam;
using Database;

namespace Fashion
{
    public class FashionPanel : UIScene
    {
        /// <summary>
        /// Preview model of the local character; it is created in Awake, ticked every frame in
        /// Update and destroyed in OnPreDestroy.
        /// </summary>
        RoleSkinUI m_roleSkinUi;

        Transform m_roleMode;            //模型预览父节点
        Transform m_majorButton;         //主手武器预览
        Transform m_minorButton;         //副手武器预览
        Transform m_clothesBotton;       //服装预览

        /// <summary>
        /// Category shown in the list, parsed from the name ("6", "7" or "8") of the active option
        /// toggle.
        /// </summary>
        FashionType m_curType;
        /// <summary>
        /// State of the Use button computed by UpdateButton: 0 means disabled, 1 means wear and 2
        /// means take off; OnUse sends nothing while it is 0.
        /// </summary>
        int m_userState = 0;          //当前编辑币状态

        /// <summary>
        /// Either a wardrobe list entry (its parent is m_list) or one of the three slot buttons;
        /// code checks the parent to tell the two apart.
        /// </summary>
        GameObject m_curSelected = null;//当前选中装备

        #region 衣橱列表
        /// <summary>
        /// Container of the list entries; its child "0" is the template m_node itself, and clones
        /// are named by their index.
        /// </summary>
        Transform m_list;
        /// <summary>
        /// Template entry; it is reused as entry 0 and is never destroyed by UpdateList or
        /// OnPreDestroy.
        /// </summary>
        Transform m_node;
        /// <summary>
        /// Y position of entry 0; entry n is placed n collider heights below it.
        /// </summary>
        float m_firstNodeY;
        #endregion

        #region 操作按钮
        Transform m_buyButton;      //购买按钮
        Transform m_useButton;      //使用、卸下按钮
        Transform m_resetBotton;    //重置按钮
        Transform m_hideButton;     //时装显隐按钮
        ButtonInformation m_unloadOp = new ButtonInformation();
        #endregion

        /// <summary>
        /// Reuses an existing panel by reactivating it, so only one instance is kept; otherwise it
        /// loads the panel from its resource path.
        /// </summary>
        public static FashionPanel Open()
        {
            var panel = UIManager.Instance.FindUISceneByType<FashionPanel>();
            if (panel == null)
            {
                panel = UIManager.Instance.OpenScene<FashionPanel>("UI/Panel/Fashion/FashionPanel", true, true, true);
            }
            else
            {
                panel.gameObject.SetActive(true);
            }
            return panel;
        }

        void Awake()
        {
            UIManager.Instance.OpenCamera(Common.CameraType.ThreeD);
            UIEventListener.Get(transform.Find("Anchor/Offset/ButtonClose").gameObject).onClick += OnClose;
            UIEventListener.Get(transform.Find("Anchor/Offset/ButtonReturn").gameObject).onClick += OnClose;
            var roleProps = LPersistentData.props;

            #region 武器预览
            //按钮
            m_majorButton = transform.Find("Anchor/Offset/Preview/BagTag/6");
            // The slot button names 6, 7 and 8 match the option toggle names used for the list
            // categories.
            m_minorButton = transform.Find("Anchor/Offset/Preview/BagTag/7");
            m_clothesBotton = transform.Find("Anchor/Offset/Preview/BagTag/8");

            m_majorButton.Find("Selected").gameObject.SetActive(false);
            m_minorButton.Find("Selected").gameObject.SetActive(false);
            m_clothesBotton.Find("Selected").gameObject.SetActive(false);

            // Item ids of dress container slots 0 to 2, passed to the preview model as its base
            // equipment; an empty slot leaves its id at 0.
            int[] arrEquipID = new int[3];
            var goodContainer = BackpackInfoManager.Instance.GetBackpackInfoByType(Goods.ContainerType.Item_Location_Dress);
            if (goodContainer.m_goodsOfIndex != null)
            {
                for (byte i = 0; i <= 2; i++)
                {
                    var tmpGoods = BackpackInfoManager.Instance.GetGoodsByIndex(Goods.ContainerType.Item_Location_Dress, i);
                    if (tmpGoods != null)
                    {
                        arrEquipID[i] = (int)tmpGoods.m_id;
                    }
                }
            }

            UIEventListener.Get(transform.Find("Anchor/Offset/Preview/Preview/Drag").gameObject).onDrag = OnDragWhirl;

            //武器roleSkinUI
            m_roleMode = transform.Find("Anchor/Offset/Preview/Preview/Role");
            // The career attribute is cast to Career so the model uses the right body; the three
            // ids come from the loop above.
            m_roleSkinUi = new RoleSkinUI((Career)roleProps.GetBaseProp<int>(RolebaseAttribute.Career), arrEquipID[0], arrEquipID[1], arrEquipID[2]);
            // The model is only animated and attached when it actually created a root transform;
            // later code repeats this check before touching the root.
            if (m_roleSkinUi != null && m_roleSkinUi.root != null)
            {
                m_roleSkinUi.SetWingModelId(roleProps.GetBaseProp<int>(RolebaseAttribute.EquipWingModelID));
                m_roleSkinUi.Play("idle", WrapMode.Loop, true, 0.1f, 1.0f, 0.0f);
                m_roleSkinUi.root.parent = m_roleMode;
                // Resets the root's local transform so the model sits at the origin of the Role
                // node.
                UnityUtils.Reset(m_roleSkinUi.root);
            }

            //更新按钮状态
            UpdateFashion(RolebaseAttribute._FashionBegin, roleProps.GetBaseProp<int>(RolebaseAttribute._FashionBegin));
            // Fills each slot button and puts the worn fashion on the model; this needs
            // m_roleSkinUi to exist first.
            UpdateFashion(RolebaseAttribute.FashionMinorHand, roleProps.GetBaseProp<int>(RolebaseAttribute.FashionMinorHand));
            UpdateFashion(RolebaseAttribute.FashionClothes, roleProps.GetBaseProp<int>(RolebaseAttribute.FashionClothes));
            #endregion

            #region 编辑框
            m_list = transform.Find("Anchor/Offset/Package/List");
            m_node = transform.Find("Anchor/Offset/Package/List/0");
            // Read before any clones exist, so it is the template's own position.
            m_firstNodeY = m_node.localPosition.y;

            m_buyButton = transform.Find("Anchor/Offset/Package/ButtonTwo/Buy");
            m_resetBotton = transform.Find("Anchor/Offset/Package/ButtonTwo/Reset");
            m_useButton = transform.Find("Anchor/Offset/Package/ButtonTwo/Use");
            m_hideButton = transform.Find("Anchor/Offset/ButtonHide");
            UIEventListener.Get(m_buyButton.gameObject).onClick = OnBuy;
            UIEventListener.Get(m_resetBotton.gameObject).onClick = OnReset;
            UIEventListener.Get(m_useButton.gameObject).onClick = OnUse;
            UIEventListener.Get(m_hideButton.gameObject).onClick = OnHide;
            UIEventListener.Get(transform.FindChild("Anchor/Offset/ShowProperty").gameObject).onClick = OnShowProperty;

            // onChange fires both for the toggle turning off and the one turning on, so
            // OnChoiceType filters on the current value.
            transform.Find("Anchor/Offset/Package/Option/6").GetComponent<UIToggle>().onChange.Add(new EventDelegate(OnChoiceType));
            transform.Find("Anchor/Offset/Package/Option/7").GetComponent<UIToggle>().onChange.Add(new EventDelegate(OnChoiceType));
            transform.Find("Anchor/Offset/Package/Option/8").GetComponent<UIToggle>().onChange.Add(new EventDelegate(OnChoiceType));

            // These subscriptions must be undone in OnPreDestroy, or the signals would keep
            // calling into a destroyed panel.
            Sig.fashion.slot_UpdateFashion += OnUpdateFashionList;
            Sig.fashion.slot_ChangeFashion += OnChangeFashion;
            Sig.property.slot_AttributeChange_int += OnHideFlag;
            // The button states are set even though nothing is selected yet, so Use and Buy start
            // disabled.
            UpdateButton();
            UpdateHideButton();
            #endregion
        }

        /// <summary>
        /// Hides the base Start, so base.Start must be called here explicitly.
        /// </summary>
        new void Start()
        {
            base.Start();

            if (m_roleSkinUi != null && m_roleSkinUi.root != null)
            {
                var posObj = UIHelps.GetGameObject(transform, "Anchor/Offset/Preview/Preview/RolePos");
                if (posObj != null)
                {
                    Vector3 pos = posObj.transform.position;
                    // Converts the RolePos marker's position on the UI camera into a point on the
                    // 3D camera, with 12 as the distance argument, and moves the model there only
                    // when the conversion succeeds.
                    if (UIHelps.GetGameObjectPositionFromUICameraToTagCamera(posObj, UIManager.Instance.CameraUITop, UIManager.Instance.Camera3D, ref pos, 12f))
                    {
                        m_roleSkinUi.root.position = pos;
                    }
                }
            }

            // The background texture loads asynchronously, so the panel may already be gone when
            // the callback runs.
            TextureLoader.AsyncLoadTexture(@"Textures/UI/Mount_bak", (retObject) =>
            {
                Texture2D texture = retObject as Texture2D;
                if (texture != null)
                {
                    // Unity's overloaded comparison makes this equal null after the panel is
                    // destroyed; in that case the texture is unloaded at once instead of being
                    // registered with the panel.
                    if (m_dynaUsedTextures != null && this != null && transform != null)
                    {
                        m_dynaUsedTextures.Add(texture);

                        Transform backObj = transform.FindChild("Anchor/Offset/Static/Texture1");
                        if (backObj != null)
                        {
                            UITexture uiTexture = backObj.GetComponent<UITexture>();
                            if (uiTexture != null)
                            {
                                uiTexture.mainTexture = texture;
                            }
                        }
                    }
                    else
                    {
                        TextureLoader.UnloadTexture(ref texture);
                    }
                }
            }
            );
        }

        protected override void OnPreDestroy()
        {
            Sig.fashion.slot_ChangeFashion -= OnChangeFashion;
            Sig.fashion.slot_UpdateFashion -= OnUpdateFashionList;
            Sig.property.slot_AttributeChange_int -= OnHideFlag;

            // Counts down and stops before index 0 so that the template m_node stays in place.
            for (int i = m_list.childCount - 1; i > 0; --i)
            {
                Destroy(m_list.GetChild(i).gameObject);
            }

            //3D 模型销毁处理
            if (m_roleSkinUi != null)
            {
                m_roleSkinUi.Destroy();
            }
        }

        void Update()
        {
            // The model only animates when these two calls run each frame.
            if (m_roleSkinUi != null)
            {
                m_roleSkinUi.Update();
                m_roleSkinUi.UpdateAnimation();
            }
        }

        /// <summary>
        /// 关闭界面
        /// </summary>
        void OnClose(GameObject go)
        {
            RolePropertyComponent roleProps = null;
            roleProps = LPersistentData.props;
            // When no fashion is worn in any of the three slots but at least one wardrobe entry
            // still has time left, a one-time hint about the wardrobe is shown before closing.
            if (roleProps != null
                && roleProps.GetBaseProp<int>(RolebaseAttribute._FashionBegin) == 0
                && roleProps.GetBaseProp<int>(RolebaseAttribute.FashionMinorHand) == 0
                && roleProps.GetBaseProp<int>(RolebaseAttribute.FashionClothes) == 0)
            {
                var fashionList = FashionManager.Instance.FashionList;
                for (int i = 0; i < fashionList.Count; ++i)
                {
                    if (fashionList[i].Time > 0)
                    {
                        SinglePanelMgr.Instance.MessagePanel(MsgType.SystemPrompt,
                                                             TextManager.GetText_S(TextDef.FashionPanel_WardrobeIntro),
                                                             null, null, 0, MsgPriority.Low,true);
                        break;
                    }
                }
            }
            // After closing, the character panel's equipment view is told to leave fashion mode,
            // if that panel is open.
            UIManager.Instance.CloseScene(this, true);

            var panel = UIManager.Instance.FindUISceneByType<CharacterPanel>();
            if (panel != null && panel.roleEquipPanel != null)
            {
                panel.roleEquipPanel.QuitFashion();
            }
        }

        void OnChangeFashion(Character character, RolebaseAttribute type, int value)
        {
            // Ignores changes for other characters and for attributes other than the three fashion
            // slots.
            if (character != null && character.IsLocal())
            {
                switch (type)
                {
                    case RolebaseAttribute._FashionBegin:
                    case RolebaseAttribute.FashionMinorHand:
                    case RolebaseAttribute.FashionClothes:
                        {
                            UpdateFashion(type, value);
                            UpdateButton();
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Refreshes one slot button and the model part for that slot; type must be one of the
        /// three fashion attributes, since the button lookup below relies on the switch having
        /// picked one.
        /// </summary>
        void UpdateFashion(RolebaseAttribute type, int value)
        {
            int tmpValue = value;

            if (LPersistentData.props != null)
            {
                // Bit 0 of FashionFlag set means fashions are hidden, so the model receives 0 (no
                // fashion) while the slot icon below still uses the real value.
                int tmpFalg = LPersistentData.props.GetBaseProp<int>(RolebaseAttribute.FashionFlag) & 0x01;
                tmpValue = (tmpFalg != 0) ? 0 : value;
            }

            Transform tempTransform = null;

            switch (type)
            {
                case RolebaseAttribute._FashionBegin:
                    tempTransform = m_majorButton;
                    if (m_roleSkinUi != null)
                    {
                        m_roleSkinUi.SetFashionId(RoleSkin.EquipType.Weapon, tmpValue);
                        // The enhance level is applied again after each fashion change so the
                        // weapon display keeps the role's current level.
                        m_roleSkinUi.SetEnhanceLevel(LPersistentData.props.minEnhanceLevel);
                    }
                    break;
                case RolebaseAttribute.FashionMinorHand:
                    tempTransform = m_minorButton;
                    if (m_roleSkinUi != null)
                    {
                        m_roleSkinUi.SetFashionId(RoleSkin.EquipType.Offhand, tmpValue);
                        m_roleSkinUi.SetEnhanceLevel(LPersistentData.props.minEnhanceLevel);
                    }
                    break;
                case RolebaseAttribute.FashionClothes:
                    tempTransform = m_clothesBotton;
                    if (m_roleSkinUi != null)
                    {
                        m_roleSkinUi.SetFashionId(RoleSkin.EquipType.Body, tmpValue);
                        m_roleSkinUi.SetEnhanceLevel(LPersistentData.props.minEnhanceLevel);
                    }
                    break;
            }
            Transform tempBack = tempTransform.Find("Back");
            tempBack.gameObject.SetActive(true);
            UISprite sprite = tempTransform.Find("Icon").GetComponent<UISprite>();
            // The icon is cleared and the empty "Back" frame shown first; both are replaced only
            // when value names a known fashion, so 0 or an unknown id leaves an empty slot.
            sprite.spriteName = string.Empty;

            FashionData fashion = FashionManager.Instance.GetFashionByID(value);
            if (fashion != null)
            {
                tempBack.gameObject.SetActive(false);
                // IconAry is indexed by career, so each career gets its own icon for the same
                // fashion.
                UIResourPath.SetAllIcon(ResourceType.Item,sprite, fashion.IconAry[LPersistentData.props.GetBaseProp<int>(RolebaseAttribute.Career)].ToString());
            }
            // The slot button keeps the fashion data (or null) so OnSelected, OnUse and
            // UpdateButton can read it back from the button.
            UICustomDataHolder.Get(tempTransform.gameObject).data = fashion;
            UIEventListener.Get(tempTransform.gameObject).onClick = OnSelected;
        }

        /// <summary>
        /// 隐藏显示时装
        /// </summary>
        /// <param name="value"></param>
        void OnHideFlag(Character character, RolebaseAttribute type, int value, bool relativeValue)
        {
            // Reacts only to FashionFlag changes of the local character.
            if (type == RolebaseAttribute.FashionFlag && character != null && character.IsLocal() && character.props != null)
            {
                // bHide is true when bit 0 is clear, the state in which fashions are drawn; when
                // the bit is set all three slots are refreshed with 0, clearing both the model
                // parts and the slot icons.
                bool bHide = ((character.props.GetBaseProp<int>(RolebaseAttribute.FashionFlag) & 0x01) == 0);
                UpdateFashion(RolebaseAttribute._FashionBegin, !bHide ? 0 : character.props.GetBaseProp<int>(RolebaseAttribute._FashionBegin));
                UpdateFashion(RolebaseAttribute.FashionMinorHand, !bHide ? 0 : character.props.GetBaseProp<int>(RolebaseAttribute.FashionMinorHand));
                UpdateFashion(RolebaseAttribute.FashionClothes, !bHide ? 0 : character.props.GetBaseProp<int>(RolebaseAttribute.FashionClothes));
                UpdateHideButton();
            }
        }

        /// <summary>
        /// 拖动旋转
        /// </summary>
        /// <param name="go"></param>
        /// <param name="m"></param>
        void OnDragWhirl(GameObject go, Vector2 m)
        {
            if (m_roleSkinUi != null && m_roleSkinUi.root!=null)
            {
                // Turns the model around its vertical axis by the horizontal drag distance;
                // dragging right by 10 turns it by -10 degrees.
                m_roleSkinUi.root.transform.Rotate(0, -m.x, 0);
            }
        }

        /// <summary>
        /// 时装隐藏显示
        /// </summary>
        /// <param name="go"></param>
        void OnHide(GameObject go)
        {
            // Flips bit 0 of FashionFlag and keeps the other bits: 6 (binary 110) becomes 7 and 7
            // becomes 6.
            if (LPersistentData.props != null)
            {
                uint tmpFalg = (uint)LPersistentData.props.GetBaseProp<int>(RolebaseAttribute.FashionFlag);
                uint tmpHideFlag = (~(tmpFalg & 0x01u)) & 0x01u;
                uint value = (tmpHideFlag | (tmpFalg & (~0x01u)));
                var Msg = new U2GS_IsDisplayFashion();
                Msg.m_flag = (sbyte)value;
                // Nothing on screen changes here; the panel redraws when the FashionFlag change
                // reaches OnHideFlag.
                Network.Networker.Instance.SendMessage(Msg);
            }
        }
        /// <summary>
        /// 装备、卸下时装
        /// </summary>
        /// <param name="go"></param>
        void OnUse(GameObject go)
        {
            // m_userState is 0 for expired entries and for an empty selection, so no request is
            // sent in those cases.
            if (m_curSelected != null && m_userState > 0)
            {
                var fashion = UICustomDataHolder.Get(m_curSelected).data as FashionData;
                if (fashion != null)
                {
                    U2GS_OperateFashion msg = new U2GS_OperateFashion();
                    msg.m_fashionID = (uint)fashion.ID;
                    // For a list entry the flag means wear when the state is 1 and take off when
                    // it is 2; a slot button can only take off what it holds.
                    if (m_curSelected.transform.parent == m_list)
                    {
                        msg.m_flag = (m_userState == 1) ? true : false;
                    }
                    else
                    {
                        msg.m_flag = false;
                    }

                    Networker.Instance.SendMessage(msg);
                }
            }
        }

        /// <summary>
        /// 重置状态
        /// </summary>
        /// <param name="go"></param>
        void OnReset(GameObject go)
        {
            // Sends one take-off request for each slot that holds a fashion; an id of 0 means the
            // slot is empty and is skipped.
            uint fashionID = (uint)LPersistentData.props.GetBaseProp<int>(RolebaseAttribute._FashionBegin);
            if (fashionID > 0)
            {
                U2GS_OperateFashion msg = new U2GS_OperateFashion();
                msg.m_fashionID = fashionID;
                msg.m_flag = false;
                Networker.Instance.SendMessage(msg);
            }

            fashionID = (uint)LPersistentData.props.GetBaseProp<int>(RolebaseAttribute.FashionMinorHand);
            if (fashionID > 0)
            {
                U2GS_OperateFashion msg = new U2GS_OperateFashion();
                msg.m_fashionID = fashionID;
                msg.m_flag = false;
                Networker.Instance.SendMessage(msg);
            }

            fashionID = (uint)LPersistentData.props.GetBaseProp<int>(RolebaseAttribute.FashionClothes);
            if (fashionID > 0)
            {
                U2GS_OperateFashion msg = new U2GS_OperateFashion();
                msg.m_fashionID = fashionID;
                msg.m_flag = false;
                Networker.Instance.SendMessage(msg);
            }

            // The model is cleared locally right away instead of waiting for the server's replies.
            m_roleSkinUi.SetFashionId(RoleSkin.EquipType.Weapon, 0);
            m_roleSkinUi.SetFashionId(RoleSkin.EquipType.Offhand, 0);
            m_roleSkinUi.SetFashionId(RoleSkin.EquipType.Body, 0);

            // A selected list entry would still be previewed on the model, so the selection is
            // cleared; a selected slot button is left as it is.
            if (m_curSelected != null && m_curSelected.transform.parent == m_list)
            {
                OnSelected(null);
            }
        }

        /// <summary>
        /// 购买时装
        /// </summary>
        /// <param name="go"></param>
        void OnBuy(GameObject go)
        {
            // The Buy button's collider is only enabled when UpdateButton finds a buyable or
            // renewable list entry, so slot buttons do not reach this in practice.
            if (m_curSelected != null)
            {
                FashionData fashion = UICustomDataHolder.Get(m_curSelected).data as FashionData;
                if (fashion != null)
                {
                    BuyFashionPanel.Open(fashion);
                }
            }
        }

        /// <summary>
        /// 显示时装属性
        /// </summary>
        /// <param name="go"></param>
        void OnShowProperty(GameObject go)
        {
            //1.服饰数量
            int count = FashionManager.Instance.GetHaveFashionNum;
            // With nothing owned, only a prompt is shown instead of the properties window.
            if (count > 0)
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine(string.Format(TextManager.GetText_S(TextDef.FashionPanel_HadSuit), count));

                // Each collection property is shown multiplied by the number of fashions owned: a
                // value of 5 with 3 fashions is shown as 15, formatted by the property's display
                // and calculation type.
                TProperty[] tProperties = FashionManager.GetColPropertyByCareer(ItemCheck.GetCareer);
                if (tProperties != null)
                {
                    for (int i = 0; i < tProperties.Length; ++i)
                    {
                        BattlePropInfo propBound = BattlePropInfo.Get(tProperties[i].id);
                        if (propBound != null)
                        {
                            sb.Append(propBound.desc + "   +");
                            sb.AppendLine(UIData.GetAttributrInfo((byte)propBound.display, tProperties[i].value * count, tProperties[i].calcType));
                        }
                    }
                }
                ViewPropertiesPanel.Open(TextManager.GetText_S(TextDef.FashionPanel_WardrobeAttr),sb.ToString());
            }
            else
            {
                SinglePanelMgr.Instance.MessagePanel(MsgType.SystemPrompt,
                                                     TextManager.GetText_S(TextDef.FashionPanel_WardrobeNoActive),
                                                     null, null, 0, MsgPriority.Low, true);
            }
        }

        /// <summary>
        /// 分类选择
        /// </summary>
        void OnChoiceType()
        {
            // Only the toggle that became active is handled; the one turning off is ignored.
            if (UIToggle.current.value)
            {
                bool needUnselected = false;
                // A selected list entry may be reused for a different fashion or destroyed by
                // UpdateList, so that selection has to be dropped; a slot button selection
                // survives.
                if (m_curSelected != null && m_curSelected.transform.parent == m_list)
                {
                    needUnselected = true;
                }

                // The toggle's name is its category number.
                m_curType = (FashionType)int.Parse(UIToggle.current.name);
                FashionManager.Instance.SortFashionList();
                UpdateList();

                if (needUnselected)
                {
                    // m_curSelected is cleared first so OnSelected does not try to unmark the old
                    // entry, whose marker UpdateList has already turned off.
                    m_curSelected = null;
                    OnSelected(null);
                }
            }
        }

        /// <summary>
        /// 刷新列表
        /// </summary>
        void OnUpdateFashionList(FashionData data)
        {
            UpdateList();
            // Rebuilds the list and selects the same object again; m_curSelected is cleared first
            // so the call is not treated as a second click, which would show tips and apply the
            // click cooldown.
            GameObject oldItem = m_curSelected;
            m_curSelected = null;
            OnSelected(oldItem);
            // Called again because OnSelected can return early on the cooldown check, for instance
            // when nothing was selected.
            UpdateButton();
        }

        /// <summary>
        /// Lays out one entry per fashion of the current category that is valid for the role's
        /// career, reusing children by index name and cloning the template for missing ones.
        /// </summary>
        void UpdateList()
        {
            List<FashionData> list = FashionManager.Instance.FashionList;
            BoxCollider boxCollider = m_node.GetComponent<BoxCollider>();
            // The template is hidden first and shown again only if at least one entry is listed,
            // so an empty category shows no entries.
            m_node.gameObject.SetActive(false);
            int num = 0;
            int tmpCareer = (int)LPersistentData.props.GetBaseProp<int>(RolebaseAttribute.Career);
            for (int i = 0; i < list.Count; ++i)
            {
                FashionData data = list[i];

                // Isvalid is indexed by career; fashions the career cannot use are skipped and
                // take no index.
                if (data.FashionType != m_curType || !data.Isvalid[tmpCareer])
                {
                    continue;
                }

                Transform item = m_list.Find(num.ToString());
                if (item == null)
                {
                    // Clones are made from the template while it is inactive, so each clone starts
                    // inactive until SetActive below.
                    GameObject go = Instantiate(m_node.gameObject) as GameObject;
                    item = go.transform;
                    item.name = num.ToString();
                    item.parent = m_list;
                    item.localScale = Vector3.one;
                }

                // Entries stack downward by the template's collider height: with a first Y of 100
                // and a height of 110, entry 2 sits at -120.
                item.localPosition = new Vector3(m_node.localPosition.x, (m_firstNodeY - boxCollider.size.y * num), 0f);
                item.gameObject.SetActive(true);
                UICustomDataHolder.Get(item.gameObject).data = data;
                UIEventListener.Get(item.gameObject).onClick = OnSelected;

                UISprite icon = item.Find("GoodsNode/Icon").GetComponent<UISprite>();
                UISprite quality = item.Find("GoodsNode/Quality").GetComponent<UISprite>();
                UILabel name = item.Find("Name").GetComponent<UILabel>();
                UILabel des = item.Find("Des").GetComponent<UILabel>();
                // Every listed entry starts unmarked, so any earlier selection marker is cleared
                // on rebuild.
                item.Find("Selected").gameObject.SetActive(false);

                UIResourPath.SetAllIcon(ResourceType.Item, icon, data.IconAry[tmpCareer].ToString());
                quality.spriteName = "Gridbak_" + data.Quality;
                // Fashions with time left show their time text plainly; others show it in red
                // using the label's color markup.
                if (data.Time > 0)
                {
                    name.text = string.Format("{0}<{1}>", data.Name[tmpCareer], data.TimeDes);
                }
                else
                {
                    name.text = string.Format("{0}[ff0000]<{1}>[-]", data.Name[tmpCareer], data.TimeDes);
                }

                StringBuilder attrb = new StringBuilder();
                // The property text of one fashion is concatenated without separators and wrapped
                // in brackets below.
                TProperty[] tPropertyList = FashionManager.GetPropertyByCareer(Database.Fashion.Get(data.ID), ItemCheck.GetCareer);
                if (tPropertyList != null)
                {
                    for (int j = 0; j < tPropertyList.Length; ++j)
                    {
                        BattlePropInfo propBound = BattlePropInfo.Get(tPropertyList[j].id);
                        if (propBound != null)
                        {
                            attrb.Append(propBound.desc + " +");
                            attrb.Append(UIData.GetAttributrInfo((byte)propBound.display, tPropertyList[j].value, tPropertyList[j].calcType));
                        }
                    }
                }
                des.text = data.OriginDes;
                item.Find("Porperty").GetComponent<UILabel>().text = string.Format("【{0}】", attrb.ToString());
                num++;
            }
            m_node.gameObject.SetActive(num > 0);

            // Removes leftover entries from the previous layout, from the end down to index
            // max(num, 1), so child 0, the template, always stays.
            for (int i = m_list.childCount - 1, len = Math.Max(num, 1); i >= len; --i)
            {
                Destroy(m_list.GetChild(i).gameObject);
            }

            UIScrollView uiScrollView = m_list.GetComponent<UIScrollView>();
            // Scrolls back to the top after the number of entries changes.
            uiScrollView.ResetPosition();
        }

        /// <summary>
        /// 是否穿戴时装
        /// </summary>
        /// <param name="fashionID"></param>
        /// <returns></returns>
        bool IsDress(int fashionID)
        {
            // 0 is the value of an empty slot, so it never counts as worn.
            if (fashionID == 0)
            {
                return false;
            }

            RolePropertyComponent roleProps = null;
            if ((roleProps = LPersistentData.props) != null)
            {
                if (roleProps.GetBaseProp<int>(RolebaseAttribute._FashionBegin) == fashionID)
                {
                    return true;
                }

                if (roleProps.GetBaseProp<int>(RolebaseAttribute.FashionMinorHand) == fashionID)
                {
                    return true;
                }

                if (roleProps.GetBaseProp<int>(RolebaseAttribute.FashionClothes) == fashionID)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 选择物品预览
        /// </summary>
        /// <param name="go"></param>
        void OnSelected(GameObject go)
        {
            // A second click on the current selection is gated by a cooldown with 2 seconds as its
            // argument; when the check fails the click is ignored.
            if (go == m_curSelected)
            {
                if (!OperateCD.OpCdHandle(0, false, 2f))
                {
                    return;
                }
            }

            // A repeated click on the same non-null object opens the tips for its fashion.
            if (m_curSelected != null && go == m_curSelected)
            {
                FashionData data = UICustomDataHolder.Get(go).data as FashionData;
                if (data != null)
                {
                    Singleton<BaseTips>.Instance.FashionTipsShow(go, LPersistentData.props.GetBaseProp<int>(RolebaseAttribute.Career), data, true);
                }
            }

            if (m_curSelected != null)
            {
                // Moves the "Selected" marker from the old object to the new one; a null go just
                // clears it.
                m_curSelected.transform.Find("Selected").gameObject.SetActive(false);
            }

            m_curSelected = go;
            if (m_curSelected != null)
            {
                m_curSelected.transform.Find("Selected").gameObject.SetActive(true);
            }

            //当且仅当在衣橱里面做处理
            if (m_curSelected != null && m_curSelected.transform.parent == m_list)
            {
                // Only list entries change the preview; FashionManager maps the fashion's category
                // to the model part, and 0 is used when bit 0 of FashionFlag hides fashions.
                FashionData fashion = UICustomDataHolder.Get(go).data as FashionData;
                if (fashion != null && m_roleSkinUi != null)
                {
                    bool bHide = true;
                    if (LPersistentData.props != null)
                    {
                        bHide = ((LPersistentData.props.GetBaseProp<int>(RolebaseAttribute.FashionFlag) & 0x01) == 0);
                    }
                    m_roleSkinUi.SetFashionId(FashionManager.GetFashionType((int)fashion.FashionType), !bHide ? 0 : fashion.ID);
                }
            }

            UpdateButton();
        }

        /// <summary>
        /// 刷新按钮
        /// </summary>
        void UpdateButton()
        {
            // Both states start at 0 (disabled) and stay there when nothing is selected or the
            // selection holds no fashion data.
            m_userState = 0;
            int tState = 0;
            if (m_curSelected != null)
            {
                FashionData data = UICustomDataHolder.Get(m_curSelected).data as FashionData;
                if (data != null)
                {
                    if (m_curSelected.transform.parent == m_list)
                    {
                        // A list entry that is worn offers take off (2), otherwise wear (1).
                        m_userState = (!IsDress(data.ID)) ? 1 : 2;

                        //时装已过期状态
                        if (data.Time <= 0)
                        {
                            m_userState = 0; //0 未开放, 1使用, 2卸下
                        }

                        // tState 1 shows Buy and 2 shows Renew (Time of -1); a Time of at least
                        // foreverDay days in seconds gives 0 and disables Buy.
                        tState = (data.Time != -1) ? 1 : 2;
                        if (data.Time >= (FashionManager.SecendsOneDay * FashionManager.Instance.foreverDay))
                        {
                            tState = 0;
                        }

                    }
                    else
                    {
                        // A slot button with a fashion can only be taken off, and tState stays 0,
                        // so Buy is disabled for it.
                        m_userState = 2;
                    }
                }
            }

            // The Use button is greyed out and its collider turned off in state 0; the label reads
            // take off only in state 2.
            m_useButton.GetComponent<UISprite>().color = (m_userState <= 0) ? Color.gray : Color.white;
            m_useButton.GetComponent<BoxCollider>().enabled = (m_userState > 0) ? true : false;
            m_useButton.Find("Name").GetComponent<UILabel>().text = (m_userState > 1) ? TextManager.GetText_S(TextDef.FashionPanel_Off) : TextManager.GetText_S(TextDef.FashionPanel_Wear);

            m_buyButton.GetComponent<UISprite>().color = (tState == 0) ? Color.gray : Color.white;
            m_buyButton.GetComponent<BoxCollider>().enabled = (tState == 0) ? false : true;
            m_buyButton.Find("Name").GetComponent<UILabel>().text = (tState >= 2) ? TextManager.GetText_S(TextDef.FashionPanel_ReNew) : TextManager.GetText_S(TextDef.FashionPanel_Buy);
        }

        /// <summary>
        /// 更新隐藏按钮
        /// </summary>
        void UpdateHideButton()
        {
            bool bHide = true;
            if (LPersistentData.props != null)
            {
                bHide = ((LPersistentData.props.GetBaseProp<int>(RolebaseAttribute.FashionFlag) & 0x01) == 0);
            }

            // The "Hide" child is shown while bit 0 of FashionFlag is clear, that is while
            // fashions are drawn, and "Show" while it is set.
            Transform hideTransform = m_hideButton.Find("Hide");
            Transform showTransform = m_hideButton.Find("Show");
            if (hideTransform != null)
            {
                hideTransform.gameObject.SetActive(bHide);
            }

            if (showTransform != null)
            {
                showTransform.gameObject.SetActive(!bHide);
            }
        }
    }
}
