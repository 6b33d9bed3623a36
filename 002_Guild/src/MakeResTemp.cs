/*
 * Base crafting page. A subclass fills the recipe list in InitItemList, and choosing an ItemTinker
 * recipe calls UpdateDetail. UpdateDetail shows the result icon and spreads the recipe's NeedItem
 * costs over six material slots and two currency slots. Costs with a negative id fill currency
 * slots, ids below 30000 fill plain item slots, and larger ids fill equipment slots. An equipment
 * slot takes a backpack piece and records its uid in m_equpmentUIDList. The make button checks the
 * costs with ResourceMakeManager.GetNoEnoughMaterialId. It then either jumps to a source for the
 * first short material or sends U2GS_EqupmentCombin with the recipe id and the recorded uids.
 * UpdatePrompt and UpdateAllItemPrompt redraw the detail and the list's markers after a successful
 * craft.
 */
using Locale;
using Common;
using Network;
using System;
using Goods;
using Network.Messages;
using System.Collections.Generic;
using UnityEngine;
using UICommon;
using UniScene;
using Database;
using GALVOTIX_Engine;
using System.Linq;

public delegate void EquipInfoDel(EquipInfo info);

public class MakeResTemp : UIScene
{
    /// <summary>
    /// Icon of the recipe's result, built by SetTargetInfo; it is destroyed and rebuilt each time a
    /// recipe is shown.
    /// </summary>
    protected GameObject curTargetObj;
    protected GameObject targetParentObj;
    /// <summary>
    /// Parent of the recipe rows, set by a subclass's InitItemList. UpdateAllItemPrompt does
    /// nothing while it is null, and it reads each child row's name as an ItemTinker id.
    /// </summary>
    protected Transform m_itemListParent;
    /// <summary>
    /// Recipe now shown in the detail area. It stays null until the first UpdateDetail, and the
    /// make button does nothing while it is null.
    /// </summary>
    protected ItemTinker curInfo;
    protected Transform detailTrs;
    protected string m_BGTexturePath = "Textures/UI/wing_panel";

    /// <summary>
    /// Uids of the backpack equipment placed in the equipment slots of the current recipe. The list
    /// is sent with the combine message and cleared on every UpdateDetail, and it is checked so one
    /// piece is never put into two slots.
    /// </summary>
    protected List<ulong> m_equpmentUIDList = new List<ulong>();
    /// <summary>
    /// Slots are filled in the order the currency costs appear in NeedItem. A third or later
    /// currency cost gets a null slot and is not shown.
    /// </summary>
    protected MoneyShowInfo[] moneyShowInfo = new MoneyShowInfo[2];    //[0]:金币；[1]:钻石				//保存界面显示信息
    /// <summary>
    /// Item and equipment costs share these six slots in cost order, so a seventh or later
    /// non-currency cost is not shown.
    /// </summary>
    protected MaterialShowInfo[] materialShowInfo = new MaterialShowInfo[6];

    /// <summary>
    /// Cached parts of one material slot. itemObj holds the icon made for the current recipe so
    /// that ClearAllMaterial can destroy it.
    /// </summary>
    protected class MaterialShowInfo
    {
        public GameObject obj;
        public Transform getBtnTrs;
        public UILabel getBtnLab;
        public GameObject itemObj;

        /// <summary>
        /// The slot object must have a GetBtn child that holds a Name label.
        /// </summary>
        public MaterialShowInfo(Transform trs)
        {
            obj = trs.gameObject;
            getBtnTrs = trs.FindChild("GetBtn");
            getBtnLab = getBtnTrs.FindChild("Name").GetComponent<UILabel>();
        }
    }

    /// <summary>
    /// Cached parts of one currency slot: its root, the Num label and the Icon sprite.
    /// </summary>
    protected class MoneyShowInfo
    {
        public Transform trs;
        public UILabel numLab;
        public UISprite iconSpr;

        public MoneyShowInfo(Transform trs)
        {
            this.trs = trs;
            numLab = trs.FindChild("Num").GetComponent<UILabel>();
            iconSpr = trs.FindChild("Icon").GetComponent<UISprite>();
        }
    }

    /// <summary>
    /// InitShowInfo must build the slots before InitItemList runs, because a subclass may call
    /// UpdateDetail on its first row while it fills the list, and UpdateDetail writes into those
    /// slots.
    /// </summary>
    void Awake()
    {
        detailTrs = transform.FindChild("Detail");

        targetParentObj = detailTrs.FindChild("TargetItem").gameObject;

        InitShowInfo();
        InitItemList();
        InitBgPic();

        //制作按钮
        UIEventListener.Get(detailTrs.FindChild("MakeButton").gameObject).onClick = (GameObject _go) =>
        {
            if (curInfo != null)
            {
                List<int> noEnoughId = null;
                bool enough = ResourceMakeManager.GetNoEnoughMaterialId(curInfo.NeedItem, out noEnoughId);
                // Any short material blocks the request: a prompt is shown and the player is sent
                // to the source of the first short id only.
                if (noEnoughId != null && noEnoughId.Count > 0)
                {
                    //预请求系统提示
                    SinglePanelMgr.Instance.MessagePanel(MsgType.SystemPrompt, TextManager.GetText_S(TextDef.prompt_materialNotEnough), null);
                    ItemJumpPanel.ItemJump(noEnoughId[0], UIPanelName.ResourceMakePanel);
                }
                else
                {
                    // The message gets the recipe id and the list object itself, not a copy,
                    // holding the uids of the backpack pieces shown in the equipment slots.
                    U2GS_EqupmentCombin msg = new U2GS_EqupmentCombin();
                    msg.m_combinID = (uint)curInfo.id;
                    msg.m_equpmentUIDList = m_equpmentUIDList;
                    Networker.Instance.SendMessage(msg);
                }
            }
        };
    }

    #region 材料
    /// <summary>
    /// 初始化贴图
    /// </summary>
    void InitBgPic()
    {
        // Loading is asynchronous, so the callback can run after the panel is destroyed. `this !=
        // null` uses Unity's destroyed-object check, and in that case the texture is unloaded
        // instead of being kept.
        TextureLoader.AsyncLoadTexture(m_BGTexturePath, (UnityEngine.Object retObject) =>
        {
            Texture2D loadObj = retObject as Texture2D;
            if (this != null)
            {
                UITexture texture = detailTrs.FindChild("BgTexture").GetComponent<UITexture>();
                if (texture != null && loadObj != null)
                {
                    texture.mainTexture = loadObj;
                }

                // The texture is added to the inherited m_dynaUsedTextures list whenever the panel
                // is alive, even if no BgTexture widget took it.
                m_dynaUsedTextures.Add(loadObj);
            }
            else
            {
                TextureLoader.UnloadTexture(ref loadObj);
            }
        });
    }

    /// <summary>
    /// Slot objects are found by index name, NeedMaterial/0 to 5 and NeedMoney/0 to 1, which
    /// matches the two array lengths.
    /// </summary>
    protected void InitShowInfo()
    {
        Transform itemParent = detailTrs.FindChild("NeedMaterial");
        for (int i = 0; i < materialShowInfo.Length; i++)
        {
            materialShowInfo[i] = new MaterialShowInfo(itemParent.FindChild(i.ToString()));
        }

        Transform moneyParent = detailTrs.FindChild("NeedMoney");
        for (int i = 0; i < moneyShowInfo.Length; i++)
        {
            moneyShowInfo[i] = new MoneyShowInfo(moneyParent.FindChild(i.ToString()));

            // The tip comes from the Database.Item that SetMoneyInfo stores as the listener
            // parameter. If the parameter is not a Database.Item, the click does nothing.
            UIEventListener.Get(moneyShowInfo[i].trs.gameObject).onClick = (GameObject _go) =>
            {
                if (null != _go)
                {
                    UIEventListener get = UIEventListener.Get(_go);
                    Database.Item info = get.parameter as Database.Item;
                    if (null != info)
                    {
                        Singleton<BaseTips>.Instance.TipsPanelShow(info, _go, true);
                    }
                }
            };
        }
    }

    /// <summary>
    /// Hook for subclasses to build the recipe list. Awake calls it after the slots exist.
    /// </summary>
    protected virtual void InitItemList() { }

    /// <summary>
    /// Click handler for list rows. It reads the ItemTinker stored as the row's listener parameter,
    /// and the overload below ignores a row without one.
    /// </summary>
    protected void UpdateDetail(GameObject go)
    {
        if (go != null)
        {
            UIEventListener get = UIEventListener.Get(go);
            UpdateDetail(get.parameter as ItemTinker);
        }
    }

    protected void UpdateDetail(ItemTinker info)
    {
        if (info == null)
            return;
        curInfo = info;

        SetTargetInfo(info.itemid, info.Quality, info.sourceType);

        // Every slot is hidden and emptied before refilling. The uid list is cleared so that
        // equipment taken for the previous recipe is neither sent nor kept from selection.
        ClearAllMaterial();
        m_equpmentUIDList.Clear();
        // Each counter moves only when its setter reports success, so a bad cost leaves no gap.
        // For example, costs {-1, 101, 30005} fill money slot 0, item slot 0 and item slot 1.
        int itemIndex = 0;
        int moneyIndex = 0;
        if (curInfo.NeedItem != null)
        {
            for (int i = 0; i < curInfo.NeedItem.Length; i++)
            {
                Database.Materialcost material = curInfo.NeedItem[i];
                if (material == null)
                    continue;
                // A negative id marks a currency cost, and its negation is cast to WealthType in
                // SetMoneyInfo; id -2 becomes WealthType value 2.
                if (material.id < 0)
                {
                    MoneyShowInfo showInfo = moneyIndex >= moneyShowInfo.Length ? null : moneyShowInfo[moneyIndex];
                    if (SetMoneyInfo(showInfo, material))
                        moneyIndex++;
                }
                else
                {
                    MaterialShowInfo showInfo = itemIndex >= materialShowInfo.Length ? null : materialShowInfo[itemIndex];
                    if (material.id < 30000)
                    {
                        if (SetItemInfo(showInfo, material))
                            itemIndex++;
                    }
                    else
                    {
                        if (SetEquipInfo(showInfo, material, null))
                            itemIndex++;
                    }
                }
            }
        }
    }

    /// <summary>
    /// 设置目标物品信息
    /// </summary>
    /// <param name="quality">-1：不在装备铸造列表中时，随机；其他不做限制</param>
    protected bool SetTargetInfo(int itemId, int quality, int sourceType)
    {
        bool ret = false;
        //1.清除原有的图标
        if (curTargetObj != null)
        {
            // DestroyImmediate removes the old icon at once, before the new one is added under
            // targetParentObj. Destroy would leave it until the end of the frame.
            GameObject.DestroyImmediate(curTargetObj);
            curTargetObj = null;
        }

        // The click handler below captures equip, so the tip shows the same generated EquipInfo
        // the icon displays.
        EquipInfo equip = null;
        //2.生成目标物品
        if (sourceType == TinkerConstData.NEWTINKRE_SOURCETYPE_ITEM || sourceType == TinkerConstData.NEWTINKRE_SOURCETYPE_RUNE)    //物品生成
        {
            curTargetObj = ItemSet.SetItem(targetParentObj, itemId, 1, true);
        }
        else if (sourceType == TinkerConstData.NEWTINKRE_SOURCETYPE_EQUIP || sourceType == TinkerConstData.NEWTINKRE_SOURCETYPE_ARTIFACT)
        {
            equip = EquipProduced.ProduceEquip(itemId, quality, true);
            curTargetObj = ItemSet.SetEquip(targetParentObj, equip, false);
        }
        if (curTargetObj != null)
        {
            // A 100 by 100 collider lets the icon take clicks; the material icons use the same
            // size.
            BoxCollider collider = curTargetObj.AddComponent<BoxCollider>();
            collider.size = new Vector3(100f, 100f, 0f);
            UIEventListener.Get(curTargetObj).onClick = (GameObject _go) =>
            {
                if (sourceType == TinkerConstData.NEWTINKRE_SOURCETYPE_ITEM || sourceType == TinkerConstData.NEWTINKRE_SOURCETYPE_RUNE)    //物品生成
                {
                    Singleton<BaseTips>.Instance.TipsPanelShow(itemId, curTargetObj, true);
                }
                else if (sourceType == TinkerConstData.NEWTINKRE_SOURCETYPE_EQUIP || sourceType == TinkerConstData.NEWTINKRE_SOURCETYPE_ARTIFACT)
                {
                    Singleton<BaseTips>.Instance.TipsPanelShow(equip, curTargetObj);
                }
            };

            ret = true;
        }
        return ret;
    }

    /* 设置货币形式物品的信息
     */
    protected bool SetMoneyInfo(MoneyShowInfo showInfo, Database.Materialcost material)
    {
        bool ret = false;
        if (showInfo != null && material != null)
        {
            // The cost id is negated to get the WealthType, which maps to the item whose icon and
            // tip stand for that currency.
            int firstWealthyId = ItemSet.GetWealthyItemId((WealthType)(-material.id));
            Database.Item info = Database.Item.Get(firstWealthyId);
            if (info != null)
            {
                // Scale one shows a slot that ClearAllMaterial hid with scale zero. Storing the
                // Item as the listener parameter lets the handler from InitShowInfo show its tip.
                showInfo.trs.localScale = Vector3.one;
                UIResourPath.SetAllIcon(ResourceType.Item, showInfo.iconSpr, info.iconPath.ToString());
                //计算出当前已经拥有的对应货币的数量，并设置该物品的显示数量
                UIEventListener.Get(showInfo.trs.gameObject).parameter = info;
                UILabelTool.SetMaterial(showInfo.numLab, (WealthType)(-material.id), material.needNum);

                ret = true;
            }
        }
        return ret;
    }

    /* 设置一般物品的信息
     * 返回值：是否显示
     *  True：表示这个制作信息的数据合法，制作的时候，此材料显示；
     *  False	：表示这个制作的信息数据出错，制作的时候，此材料不显示
     */
    protected bool SetItemInfo(MaterialShowInfo showInfo, Database.Materialcost material)
    {
        bool ret = false;
        if (showInfo != null && material != null)
        {
            // A null icon leaves the slot hidden and makes the method return false, so
            // UpdateDetail reuses this slot for the next cost.
            GameObject itemObj = ItemSet.SetItem(showInfo.obj, material.id, 1, true);
            if (itemObj != null)
            {
                showInfo.itemObj = itemObj;

                //计算出当前已经拥有的物品的数量
                UILabel numLabel = ItemManagement.GetItemNum(showInfo.itemObj.transform);
                if (numLabel != null)
                {
                    numLabel.enabled = true;
                }

                showInfo.getBtnLab.text = TextManager.GetText_S(TextDef.common_Prompt_Get);
                //设置数量颜色
                bool enough = UILabelTool.SetMaterial(numLabel, material.id, material.needNum);
                // The get button is hidden when SetMaterial reports enough of the material and
                // shown when it does not.
                showInfo.getBtnTrs.localScale = enough ? Vector3.zero : Vector3.one;
                // The handler captures material, so each slot's button jumps to its own item.
                // Assigning onClick replaces the previous recipe's handler instead of adding to
                // it.
                UIEventListener.Get(showInfo.getBtnTrs.gameObject).onClick = (GameObject _go) =>
                {
                    ItemJumpPanel.ItemJump(material.id, UIPanelName.ResourceMakePanel);
                };

                BoxCollider collider = itemObj.AddComponent<BoxCollider>();
                collider.size = new Vector3(100, 100, 0);
                UIEventListener.Get(itemObj).onClick = (GameObject _go) =>
                {
                    Singleton<BaseTips>.Instance.TipsPanelShow(material.id, itemObj, true);
                };

                ret = true;
            }
        }
        return ret;
    }

    /// <summary>
    /// Fills an equipment slot. With a null equip it takes an unclaimed backpack piece with the
    /// cost id. If none is found, it shows a generated piece and a Get button; otherwise it claims
    /// the piece's uid and shows a Replace button.
    /// </summary>
    protected bool SetEquipInfo(MaterialShowInfo showInfo, Database.Materialcost material, EquipInfo equip)
    {
        bool ret = false;
        if (showInfo != null && material != null)
        {
            bool hasEquip = true;
            if (equip == null)
            {
                equip = GetEquipInBag(material.id);
            }
            //如果有装备或者换装备，那么用玩家带入地装备生成
            if (equip == null)
            {
                //不存在这样的装备，那么以默认方式生成
                equip = EquipProduced.ProduceEquip(material.id, -1, true);
                hasEquip = false;
            }
            else
            {
                // Claiming the uid makes GetEquipInBag skip this piece for the next slot with the
                // same id. A recipe needing two of one equipment then gets two different pieces
                // when the backpack holds them.
                if (!m_equpmentUIDList.Contains(equip.m_uid))
                    m_equpmentUIDList.Add(equip.m_uid);
            }

            GameObject itemObj = ItemSet.SetEquip(showInfo.obj, equip, false);
            if (itemObj != null)
            {
                showInfo.itemObj = itemObj;
                // Unlike item slots, the button here is always visible. It reads Replace when an
                // owned piece fills the slot and Get otherwise.
                showInfo.getBtnTrs.localScale = Vector3.one;
                if (hasEquip)
                {
                    showInfo.getBtnLab.text = TextManager.GetText_S(TextDef.common_Prompt_Replace);
                    UIEventListener.Get(showInfo.getBtnTrs.gameObject).onClick = (GameObject _go) =>
                    {
                        // The candidate list is built at click time, so it leaves out every
                        // claimed piece, including the one in this slot. On selection the current
                        // icon is destroyed, the old uid is released, and the slot is refilled
                        // through this method, which claims the new uid.
                        SinglePanelMgr.Instance.EquipSelectpanel(delegate(EquipInfo info)
                        {
                            if (showInfo.itemObj != null)
                            {
                                GameObject.DestroyImmediate(showInfo.itemObj);
                                showInfo.itemObj = null;
                            }

                            if (m_equpmentUIDList.Contains(equip.m_uid))
                                m_equpmentUIDList.Remove(equip.m_uid);

                            // If the selection passes null, this call falls back to GetEquipInBag
                            // like a fresh slot.
                            SetEquipInfo(showInfo, material, info);
                        }, SelectType.OtherEquips, GetCanReplaceEquip(material.id));
                    };
                }
                else
                {
                    showInfo.getBtnLab.text = TextManager.GetText_S(TextDef.common_Prompt_Get);
                    UIEventListener.Get(showInfo.getBtnTrs.gameObject).onClick = (GameObject _go) =>
                    {
                        ItemJumpPanel.ItemJump(material.id, UIPanelName.ResourceMakePanel);
                    };
                }

                BoxCollider collider = itemObj.AddComponent<BoxCollider>();
                collider.size = new Vector3(100, 100, 0);
                UIEventListener.Get(itemObj).onClick = (GameObject _go) =>
                {
                    Singleton<BaseTips>.Instance.TipsPanelShow(equip, itemObj);
                };

                ret = true;
            }
        }
        return ret;
    }

    /// <summary>
    /// Returns the last piece with this id whose uid is not claimed, or null when none is left. For
    /// example, with pieces 7 and 9 and uid 7 claimed, it returns 9.
    /// </summary>
    protected EquipInfo GetEquipInBag(int id)
    {
        EquipInfo equip = null;
        List<EquipInfo> equipInBag = BackpackInfoManager.Instance.GetEquipListById(id);
        for (int i = 0; i < equipInBag.Count; i++)
        {
            if (equipInBag[i] != null && !m_equpmentUIDList.Contains(equipInBag[i].m_uid))
            {
                equip = equipInBag[i];
            }
        }
        return equip;
    }

    /// <summary>
    /// Applies the same filter as GetEquipInBag but returns every unclaimed piece in backpack
    /// order, for the selection panel.
    /// </summary>
    protected List<EquipInfo> GetCanReplaceEquip(int id)
    {
        List<EquipInfo> equipLst = new List<EquipInfo>();
        List<EquipInfo> equipInBag = BackpackInfoManager.Instance.GetEquipListById(id);
        for (int i = 0; i < equipInBag.Count; i++)
        {
            if (equipInBag[i] != null && !m_equpmentUIDList.Contains(equipInBag[i].m_uid))
            {
                equipLst.Add(equipInBag[i]);
            }
        }
        return equipLst;
    }

    /// <summary>
    /// Slots are hidden by zero scale, not deactivated, and the setters bring a slot back with
    /// scale one. Item icons are destroyed, and material Get buttons are hidden as well.
    /// </summary>
    protected void ClearAllMaterial()
    {
        for (int i = 0; i < materialShowInfo.Length; i++)
        {
            if (materialShowInfo[i].itemObj != null)
            {
                GameObject.DestroyImmediate(materialShowInfo[i].itemObj);
                materialShowInfo[i].itemObj = null;
            }
            materialShowInfo[i].getBtnTrs.localScale = Vector3.zero;
        }
        for (int i = 0; i < moneyShowInfo.Length; i++)
        {
            moneyShowInfo[i].trs.localScale = Vector3.zero;
        }
    }

    /// <summary>
    /// Rows are matched to recipes by parsing the row name as an ItemTinker id. Rows whose name is
    /// not a number, or that lack CanMake, are skipped. The marker shows only when
    /// GetNoEnoughMaterialId reports every cost met.
    /// </summary>
    public void UpdateAllItemPrompt()
    {
        if (m_itemListParent != null)
        {
            List<int> noEnoughId = null;
            for (int i = 0; i < m_itemListParent.childCount; i++)
            {
                Transform child = m_itemListParent.GetChild(i);
                if (child != null)
                {
                    int id = 0;
                    Transform canMakeTrs = child.FindChild("CanMake");
                    if (canMakeTrs != null && int.TryParse(child.name, out id))
                    {
                        ItemTinker itemTinker = ItemTinker.Get(id);
                        if (itemTinker != null)
                        {
                            canMakeTrs.localScale = ResourceMakeManager.GetNoEnoughMaterialId(itemTinker.NeedItem, out noEnoughId) ? Vector3.one : Vector3.zero;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// The detail is rebuilt only when the given recipe is the one on display, so its slots pick up
    /// the current backpack contents.
    /// </summary>
    public void UpdatePrompt(ItemTinker info)
    {
        if (info != null && curInfo != null && info.id == curInfo.id)
        {
            UpdateDetail(info);
        }
    }
    #endregion
}
