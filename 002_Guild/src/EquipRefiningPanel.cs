/*
 * Drives an equipment-refining panel with eight equipment parts, each of which can be raised a
 * level using materials. ComponentStart must run first: it looks up every UI node under the panel,
 * wires the click handlers and draws the first view. UpdatePanel then reads the selected part's
 * level from EquipRefiningManager and the next level's cost from EquipIntensify, and rebuilds the
 * property rows, the part labels and the cumulative bonus list. The improve button sends a
 * single-part request, and the one-key button sends a request for every lowest-level part once the
 * user confirms. ShowOneKeyImprovePanel applies the server's one-key reply to the manager and to
 * the role properties.
 */
using Common;
using Database;
using Foundation;
using Goods;
using Locale;
using Network;
using Network.Messages;
using System;
using System.Collections.Generic;
using System.Text;
using UICommon;
using UniScene;
using UnityEngine;

public class EquipRefiningPanel : UIScene
{
    const int maxAttributeNum = 10;
    const int nameWidth = 72;
    const int chineseWidth = 18;

    int currentLevel = 0;
    /// <summary>
    /// Index of the selected part, 0 to 7. It matches the child names under Parts/ScrollView/Grid
    /// and is also used as the slot index in the dress container.
    /// </summary>
    int currentType = 0;
    /// <summary>
    /// Item id of the material for the next level, filled by UpdatePanel and read by
    /// OnClick_Material to show its tips.
    /// </summary>
    int materialId;
    int materialCost;
    int goldCost;
    bool bMaxLevel = false;
    bool improveLvMax = true;
    bool goldEnough = true;
    /// <summary>
    /// Object created by ItemSet.SetEquip on the current icon. UpdatePanel destroys it first on
    /// every refresh, so only one exists at a time.
    /// </summary>
    GameObject itemObj;

    Transform equipImprove;
    EquipInfo m_equipInfo;
    GameObject m_selectItem;
    GameObject m_improveBtn;
    UILabel m_gold;
    UILabel m_bindGold;
    UILabel m_goldCost;
    GameObject m_materialOneObj;
    UISprite m_materialOneIcon;
    UILabel m_materialOneNum;

    Transform m_top;
    /// <summary>
    /// Zero when the material for the next level is sufficient; otherwise the material's id, which
    /// makes OnClick_Improve open the item jump panel instead of sending a request.
    /// </summary>
    int materialNoEnoughId = 0;

    UISprite m_currentIcon;
    UILabel m_currentName;
    UILabel m_currentLevel;
    UILabel m_nextLevel;
    GameObject m_allBonusTemplate;
    UILabel m_allBonusItemIndex;
    GameObject m_allBonusGrid;
    GameObject m_allBonusGridTotal;
    GameObject m_partsGrid;
    UILabel m_propertyBeforeValue;
    UILabel m_propertyAfterValue;
    UILabel m_propertyName;
    UILabel m_allBonusLab;
    UILabel m_allBonusTotalLab;
    GameObject m_propertyItem;
    Transform m_property;
    UIScrollView m_scrollView;
    UIScrollView m_propertyView;
    UIScrollView m_allBonusGridScro;
    UIGrid m_propertyGrid;

    GameObject oneKeyImprovePanel;
    GameObject oneKeyImproveBtn;
    Transform oneKeyGrid;
    GameObject closeOneKeyImprovePanelBtn;
    UILabel oneKeyTips;

    GameObject noShowSelectFlag;
    GameObject noShowSelect;

    /// <summary>
    /// Set by OneKeyImproveClick and read later by OnekeyImproveFunc when the confirm button is
    /// pressed, so they describe the last one-key prompt shown.
    /// </summary>
    bool materialEnough;
    Item materialItem;
    /// <summary>
    /// Looks up child nodes by fixed paths, so renaming a node in the prefab throws here. It hooks
    /// up the handlers, then draws the view before hiding the templates.
    /// </summary>
    public void ComponentStart()
    {
        equipImprove = gameObject.transform;
        m_improveBtn = equipImprove.FindChild("ImproveBtn").gameObject;
        m_gold = equipImprove.FindChild("Money/Gold/Label").GetComponent<UILabel>();
        m_bindGold = equipImprove.FindChild("Money/BindGold/Label").GetComponent<UILabel>();
        m_scrollView = equipImprove.FindChild("Parts/ScrollView").GetComponent<UIScrollView>();

        Transform tempCost = equipImprove.FindChild("Cost");
        m_goldCost = tempCost.FindChild("Money/Num").GetComponent<UILabel>();
        m_materialOneObj = tempCost.FindChild("MaterialOne").gameObject;
        m_materialOneIcon = tempCost.FindChild("MaterialOne/Icon").GetComponent<UISprite>();
        m_materialOneNum = tempCost.FindChild("MaterialOne/Num").GetComponent<UILabel>();

        // 当前装备信息
        m_currentIcon = equipImprove.FindChild("ImproveInfo/Top/Icon").GetComponent<UISprite>();
        m_currentName = equipImprove.FindChild("ImproveInfo/Top/Name").GetComponent<UILabel>();
        m_currentLevel = equipImprove.FindChild("ImproveInfo/Top/CurrentLevel").GetComponent<UILabel>();
        m_nextLevel = equipImprove.FindChild("ImproveInfo/Top/NextLevel").GetComponent<UILabel>();

        // 属性信息
        m_propertyView = equipImprove.FindChild("ImproveInfo/PropertyInfo/Panel").GetComponent<UIScrollView>();
        m_propertyItem = equipImprove.FindChild("ImproveInfo/PropertyInfo/Panel/Template").gameObject;
        m_propertyBeforeValue = equipImprove.FindChild("ImproveInfo/PropertyInfo/Panel/Template/BeforeValue").GetComponent<UILabel>();
        m_propertyAfterValue = equipImprove.FindChild("ImproveInfo/PropertyInfo/Panel/Template/AfterValue").GetComponent<UILabel>();
        m_propertyName = equipImprove.FindChild("ImproveInfo/PropertyInfo/Panel/Template/Name").GetComponent<UILabel>();
        m_property = equipImprove.FindChild("ImproveInfo/PropertyInfo/Panel/Grid");
        m_propertyGrid = m_property.GetComponent<UIGrid>();

        m_allBonusLab = equipImprove.FindChild("AllBonus/Title/Label").GetComponent<UILabel>();
        m_allBonusTotalLab = equipImprove.FindChild("AllBonus/Title/AllLabel").GetComponent<UILabel>();
        m_allBonusGrid = equipImprove.FindChild("AllBonus/Panel/Grid").gameObject;
        m_allBonusGridTotal = equipImprove.FindChild("AllBonus/Panel/GridTwo").gameObject;
        m_allBonusTemplate = equipImprove.FindChild("AllBonus/Panel/Template").gameObject;
        m_allBonusItemIndex = equipImprove.FindChild("AllBonus/Panel/Template/Index").GetComponent<UILabel>();

        m_partsGrid = equipImprove.FindChild("Parts/ScrollView/Grid").gameObject;

        UIEventListener.Get(m_currentIcon.gameObject).onClick += OnClick_Icon;
        UIEventListener.Get(m_improveBtn).onClick += OnClick_Improve;
        UIEventListener.Get(m_materialOneObj).onClick += OnClick_Material;

        // The eight part buttons are named "0" to "7". OnClick_Part parses that name back into the
        // part type, so the names must stay numeric.
        for (int i = 0; i < 8; i++)
        {
            UIEventListener.Get(equipImprove.FindChild(string.Format("Parts/ScrollView/Grid/{0}", i)).gameObject).onClick += OnClick_Part;
        }

        UIEventListener.Get(equipImprove.FindChild("Parts/ArrowUp").gameObject).onClick += OnClick_Up;
        UIEventListener.Get(equipImprove.FindChild("Parts/ArrowDown").gameObject).onClick += OnClick_Down;
        // These use assignment rather than +=, so they replace any earlier handler on the two tab
        // labels.
        UIEventListener.Get(m_allBonusLab.gameObject).onClick = (GameObject _go) => { ChangeShowBonusInfo(false); };
        UIEventListener.Get(m_allBonusTotalLab.gameObject).onClick = (GameObject _go) => { ChangeShowBonusInfo(true); };

        // The first call runs while the bonus grid is empty, so it creates one row per level.
        // UpdatePanel calls it again through UpdateProperty, and that second call finds the
        // existing rows by name.
        UpdateAllBonusInfo();
        UpdatePanel();

        // Scaling the templates to zero hides them in place, and rows are cloned from them later.
        m_propertyItem.transform.localScale = Vector3.zero;
        m_allBonusTemplate.transform.localScale = Vector3.zero;

        // ChangeShowBonusInfo resets this scroll view, so it must be assigned before that call and
        // before either tab label is clicked. The total tab is shown by default.
        m_allBonusGridScro = equipImprove.FindChild("AllBonus/Panel").GetComponent<UIScrollView>();
        m_allBonusGridScro.ResetPosition();
        ChangeShowBonusInfo(true);

        oneKeyImprovePanel = equipImprove.Find("oneKeyImprovePanel").gameObject;
        oneKeyTips = equipImprove.Find("oneKeyImprovePanel/tips").GetComponent<UILabel>();
        oneKeyImproveBtn = equipImprove.Find("oneKeyImproveBtn").gameObject;
        if (oneKeyImproveBtn)
        {
            UIEventListener.Get(oneKeyImproveBtn).onClick = OneKeyImproveClick;
        }
        oneKeyGrid = equipImprove.Find("oneKeyImprovePanel/grid");
        closeOneKeyImprovePanelBtn = equipImprove.Find("oneKeyImprovePanel/sureBtn").gameObject;
        if (closeOneKeyImprovePanelBtn)
        {
            // Hides every result row before hiding the panel, so the next one-key reply only shows
            // rows for its own parts.
            UIEventListener.Get(closeOneKeyImprovePanelBtn).onClick = (GameObject o) => { for (int i = 0; i < oneKeyGrid.childCount; i++) { oneKeyGrid.GetChild(i).gameObject.SetActive(false); } oneKeyImprovePanel.SetActive(false); };
        }

        noShowSelect = equipImprove.Find("oneKeyImprovePanel/noShowSelect/Switch").gameObject;
        noShowSelectFlag = equipImprove.Find("oneKeyImprovePanel/noShowSelect/Switch/selected").gameObject;
        if (noShowSelect)
        {
            // Flips the check mark and the manager's show-result flag together, so the two stay in
            // step only while nothing else changes either one. ShowOneKeyImprovePanel reads the
            // flag to decide whether the result panel appears.
            UIEventListener.Get(noShowSelect).onClick =
                (GameObject o) =>
                {
                    noShowSelectFlag.SetActive(!noShowSelectFlag.activeSelf);
                    EquipRefiningManager.Instance.isShowOnekeyEquipRefiningResultPanel = !EquipRefiningManager.Instance.isShowOnekeyEquipRefiningResultPanel;
                };
        }
    }

    /// <summary>
    /// Finds the lowest refining level across all parts and stops with a prompt if that level is
    /// already the maximum. Otherwise it counts the parts at that level, takes the first material
    /// of the next level's EquipIntensify entry and multiplies the two. It then asks for
    /// confirmation with the material name, the total and the target level.
    /// </summary>
    private void OneKeyImproveClick(GameObject obj)
    {
        int lowestLevel = EquipRefiningManager.Instance.GetLowestLevel();
        int nextLowestLevel = lowestLevel + 1;
        if (EquipRefiningManager.Instance.maxLevel == lowestLevel)
        {
            SinglePanelMgr.Instance.MessagePanel(MsgType.SystemPrompt, Locale.TextManager.GetText_S(334220), null, null, 200, MsgPriority.Low);
            return;
        }
        int improveCount = GetImproveCount(lowestLevel);
        EquipIntensify maxIntensLevel = EquipIntensify.Get(nextLowestLevel);
        int materialCost = 0;
        int materialId = 0;
        if (maxIntensLevel != null && maxIntensLevel.materialcost != null)
        {
            materialId = maxIntensLevel.materialcost[0].id;
            materialCost = maxIntensLevel.materialcost[0].needNum;
        }

        long materialNum = 0;
        // A positive id is a pack item. A negative id names a wealth type: it is counted from the
        // wealth container by its negated value, then swapped for that wealth's item id so
        // Item.Get can supply a name.
        if (materialId > 0)
        {
            materialNum = BackpackInfoManager.GetItemNum(ContainerType.Item_Location_Pack, materialId);
        }
        else if (materialId < 0)
        {
            materialNum = BackpackInfoManager.GetItemNum(ContainerType.Item_Location_WealthyType, -materialId, true);
            materialId = ItemSet.GetWealthyItemId((WealthType)(-materialId));
        }

        // For example, if the lowest level is 3, four parts are at level 3 and level 4 needs 5 of
        // the material, then 4 × 5 = 20 are needed.
        int needMaterialNum = materialCost * improveCount;
        Item item = Item.Get(materialId);
        materialItem = item;
        materialEnough = materialNum >= needMaterialNum;
        ButtonInformation _btnInfo1 = new ButtonInformation();
        _btnInfo1.buttonName = Singleton<TextManager>.Instance.GetTextConfirm();
        _btnInfo1.buttonFunc = OnekeyImproveFunc;
        ButtonInformation _btnInfo2 = new ButtonInformation();
        _btnInfo2.buttonName = Singleton<TextManager>.Instance.GetTextCancel();
        _btnInfo2.buttonFunc = null;
        SinglePanelMgr.Instance.MessagePanel(MsgType.SystemMsg, string.Format(Locale.TextManager.GetText_S(253687), item.name, needMaterialNum.ToString(), nextLowestLevel.ToString()), _btnInfo1, _btnInfo2, 0, MsgPriority.Low);
    }

    /// <summary>
    /// Counts how many parts sit at the lowest level. At level 0 a part counts when equipRefines
    /// has no entry of its type: j reaches the list's length only if no entry matched before the
    /// break. For example, with entries for types 0 and 3 the result is 6. At higher levels it
    /// counts the entries whose level equals lowestLevel.
    /// </summary>
    int GetImproveCount(int lowestLevel)
    {
        int count = 0;
        if (lowestLevel == 0)
        {
            for (int i = 0; i < 8; i++)
            {
                int j = 0;
                for (int k = 0; k < EquipRefiningManager.Instance.equipRefines.Count; k++)
                {
                    if (i == EquipRefiningManager.Instance.equipRefines[k].m_type)
                    {
                        break;
                    }
                    else if (i != EquipRefiningManager.Instance.equipRefines[k].m_type)
                    {
                        j++;
                    }
                }
                if (j == EquipRefiningManager.Instance.equipRefines.Count)
                {
                    count++;
                }
            }
        }
        else
        {
            for (int i = 0; i < EquipRefiningManager.Instance.equipRefines.Count; i++)
            {
                if (EquipRefiningManager.Instance.equipRefines[i].m_level== lowestLevel)
                {
                    count++;
                }
            }
        }
        return count;
    }

    /// <summary>
    /// Confirm callback for the one-key prompt. It relies on the materialEnough and materialItem
    /// values that OneKeyImproveClick stored just before. The request itself carries no fields.
    /// </summary>
    void OnekeyImproveFunc()
    {
        if (!materialEnough)
        {
            SinglePanelMgr.Instance.MessagePanel(MsgType.SystemPrompt, string.Format(Locale.TextManager.GetText_S(482736), materialItem.name), null, null, 200, MsgPriority.Low);
            return;
        }
        Network.Messages.U2GS_EquipRefineOneKey msg = new Network.Messages.U2GS_EquipRefineOneKey();
        Networker.Instance.SendMessage(msg);
    }

    /// <summary>
    /// Applies a one-key result. Every part type in the list shares the same old and new level. For
    /// the local player, the first entry plays the effect and sound, sets the title and opens the
    /// panel according to the show flag, and each entry fills the grid child with the same index.
    /// oneKeyGrid therefore needs at least as many children as the list has entries. For any other
    /// character in the scene, only its base property is updated.
    /// </summary>
    public void ShowOneKeyImprovePanel(GS2U_EquipRefineResultOneKey msg)
    {
        if (msg == null)
            return;
        System.Collections.Generic.List<byte> typeList = msg.m_typeList;
        if (typeList == null)
            return;
        byte oldLevel = msg.m_levelOld, newLevel = msg.m_levelNew;
        ulong code = msg.m_code;
        bool isFirst = false;
        for (int i = 0; i < typeList.Count; i++)
        {
            isFirst = i == 0;
            // The property id for a part is 20041 plus that part's type byte.
            RolebaseAttribute type = (RolebaseAttribute)20041 + typeList[i];

            if (code == PelnoTra.LPersistentData.playerCode)
            {
                if (isFirst)
                {
                    VFXManager.Instance.PlayAt("ui/g_10", new Vector3(0, 0, 0), LayerUtils.UITop, null, 1, false, true);
                    EventSound.play(EventSound.TEvent.EquipImprove);
                    oneKeyTips.text = string.Format(Locale.TextManager.GetText_S(131388), "[00ff00]" + newLevel + "[-]");
                    oneKeyImprovePanel.SetActive(EquipRefiningManager.Instance.isShowOnekeyEquipRefiningResultPanel);
                }
                Transform child = oneKeyGrid.GetChild(i);
                child.gameObject.SetActive(true);
                child.Find("name").GetComponent<UILabel>().text = EquipRefiningManager.Instance.GetImproveNamebyType(typeList[i]);
                child.Find("oldLv").GetComponent<UILabel>().text = string.Format(Locale.TextManager.GetText_S(207588), oldLevel.ToString());
                child.Find("newLv").GetComponent<UILabel>().text = string.Format(Locale.TextManager.GetText_S(207588), newLevel.ToString());
                // Keeps the manager's level for this part in step with the server before the role
                // property is written.
                EquipRefiningManager.Instance.OnRefiningResult(typeList[i], newLevel);
                PelnoTra.LPersistentData.props.SetBaseProp(type, (int)newLevel);
            }
            else
            {
                PelnoTra.Character _player = WorldState.activeScene.Find<PelnoTra.Character>(code);
                if (_player != null && _player.props != null)
                {
                    _player.props.SetBaseProp(type, (int)newLevel);
                }
            }
        }

    }

    /// <summary>
    /// Each arrow click shifts the parts list by 90 units, then clamps it to its bounds so repeated
    /// clicks stop at either end.
    /// </summary>
    void OnClick_Up(GameObject go)
    {
        m_scrollView.MoveRelative(new Vector3(0, -90f, 0));
        m_scrollView.RestrictWithinBounds(true);
    }

    void OnClick_Down(GameObject go)
    {
        m_scrollView.MoveRelative(new Vector3(0, 90f, 0));
        m_scrollView.RestrictWithinBounds(true);
    }

    /// <summary>
    /// Shows tips for the item worn in the slot of the current part. The as cast yields null if
    /// that slot does not hold EquipInfo.
    /// </summary>
    void OnClick_Icon(GameObject go)
    {
        GoodsInfoBase _info = (GoodsInfoBase)BackpackInfoManager.Instance.GetGoodsByIndex(ContainerType.Item_Location_Dress, (byte)this.currentType);
        BaseTips.Instance.TipsPanelShow(_info as EquipInfo, gameObject);
    }

    /// <summary>
    /// Names that do not parse are ignored, and clicking the part already selected skips the
    /// refresh.
    /// </summary>
    void OnClick_Part(GameObject go)
    {
        int nType = -1;
        if (int.TryParse(go.name, out nType))
        {
            if (currentType != nType)
            {
                currentType = nType;
                UpdatePanel();
            }
        }
    }

    /// <summary>
    /// materialNoEnoughId comes from the last UpdatePanel, so the choice between sending the
    /// request and jumping to the material's source reflects the data as of that refresh.
    /// </summary>
    void OnClick_Improve(GameObject go)
    {
        if (materialNoEnoughId == 0)
        {
            U2GS_EquipRefine msg = new U2GS_EquipRefine();
            msg.m_type = (byte)currentType;
            Network.Networker.Instance.SendMessage(msg);
        }
        else
        {
            ItemJumpPanel.ItemJump(materialNoEnoughId, new Common.UIPanelName[] { UIPanelName.ImprovePanel });
        }
    }

    void OnClick_Material(GameObject go)
    {
        BaseTips.Instance.TipsPanelShow(materialId, go);
    }

    /// <summary>
    /// Rebuilds the view for currentType. At the maximum level all costs are zeroed. Otherwise the
    /// first material entry of the next level is used; if that level has no EquipIntensify entry,
    /// materialId and materialCost keep their previous values.
    /// </summary>
    public void UpdatePanel()
    {
        if (itemObj != null) { GameObject.DestroyImmediate(itemObj); }

        currentLevel = EquipRefiningManager.Instance.GetLevelByType(currentType);
        bMaxLevel = EquipRefiningManager.Instance.maxLevel == currentLevel;
        int nextLevel = currentLevel + 1;
        EquipIntensify intensify;
        if (bMaxLevel)
        {
            materialId = 0;
            materialCost = 0;
            goldCost = 0;
        }
        else
        {
            intensify = EquipIntensify.Get(nextLevel);
            if (intensify != null)
            {
                if (intensify.materialcost != null)
                {
                    materialId = intensify.materialcost[0].id;
                    materialCost = intensify.materialcost[0].needNum;
                }
                // The gold cost is 0 on both paths, so the cost label shows 0.
                goldCost = 0;
            }
        }

        // SetMaterial fills the count label. A false result keeps the material id so the improve
        // button can jump to the material's source, and true gives 0.
        materialNoEnoughId = !UILabelTool.SetMaterial(m_materialOneNum, materialId, materialCost) ? materialId : 0;

        itemObj = ItemSet.SetEquip(m_currentIcon.gameObject,
            BackpackInfoManager.Instance.GetGoodsByIndex(ContainerType.Item_Location_Dress, (byte)this.currentType) as EquipInfo);
        UIResourPath.SetAllIcon(ResourceType.Public ,m_currentIcon, "equipback_" + currentType);
        m_goldCost.text = goldCost.ToString();
        ulong gold, bindGold;
        ulong allGlod = 0;
        // Gold and bound gold are read as ints and summed as ulong, and that total is compared
        // with the cost to colour the cost label.
        gold = (ulong)PelnoTra.LPersistentData.props.GetBaseProp<int>(RolebaseAttribute.Gold);
        bindGold = (ulong)PelnoTra.LPersistentData.props.GetBaseProp<int>(RolebaseAttribute.BindGold);
        allGlod = gold + bindGold;
        goldEnough = allGlod >= (ulong)goldCost;
        m_goldCost.color = goldEnough ? Color.white : Color.red;
        m_currentLevel.text = !bMaxLevel ? string.Format(Locale.TextManager.GetText_S(207588), currentLevel) : "MAX";
        m_nextLevel.text = !bMaxLevel ? string.Format(Locale.TextManager.GetText_S(207588), nextLevel) : "MAX";
        m_currentName.text = EquipRefiningManager.Instance.GetImproveNamebyType(currentType);

        // At the maximum level materialId is 0, so the current level's material supplies the icon.
        // materialId then keeps that id for OnClick_Material.
        if (materialId == 0)
        {
            intensify = EquipIntensify.Get(currentLevel);
            if (intensify != null)
            {
                materialId = intensify.materialcost[0].id;
            }
        }
        Item _info = Item.Get(materialId);
        if (_info != null)
        {
            UIResourPath.SetAllIcon(ResourceType.Item , m_materialOneIcon, _info.iconPath.ToString());
        }
        // Rows are rebuilt before the part labels so that both reflect the currentLevel just read.
        UpdateProperty();
        RefreshPartsLevel();
    }

    /// <summary>
    /// Clears the old rows before adding new ones. It then repositions the grid and resets the
    /// scroll view so the new rows start at the top, and refreshes the bonus list.
    /// </summary>
    void UpdateProperty()
    {
        RemoveAllChildren(m_property);
        AddExtraPropertyItems();
        m_propertyGrid.Reposition();
        m_propertyView.ResetPosition();
        UpdateAllBonusInfo();
    }

    /// <summary>
    /// Runs from the last child down to the first. Each child is deactivated first because Destroy
    /// only takes effect at the end of the frame, which keeps the old rows hidden until then.
    /// </summary>
    private void RemoveAllChildren(Transform trans)
    {
        for (int i = trans.childCount - 1; i >= 0; i--)
        {
            trans.GetChild(i).gameObject.SetActive(false);
            GameObject.Destroy(trans.GetChild(i).gameObject);
        }
    }

    /// <summary>
    /// Fills the labels of the single template and then clones it, so each row carries the text set
    /// just before its AddChild. At the maximum level the rows list the current values with "MAX"
    /// as the next value. Otherwise they list the next level's properties, each paired with the
    /// current value that has the same id, or with 0 when the current level has no table.
    /// </summary>
    private void AddExtraPropertyItems()
    {
        int career = 0;
        career = PelnoTra.LPersistentData.props.GetBaseProp<int>(RolebaseAttribute.Career);
        TProperty[] Curtab = EquipRefiningManager.Instance.GetBonusInfoByType(currentLevel, career, currentType);
        TProperty[] Nextab = EquipRefiningManager.Instance.GetBonusInfoByType(currentLevel + 1, career, currentType);
        if (bMaxLevel)
        {
            if (Curtab == null)
                return;
            for (int i = 0; i < Curtab.Length; i++)
            {
                BattlePropInfo _info = BattlePropInfo.Get(Curtab[i].id);
                SetLabel(m_propertyBeforeValue, Curtab[i].value, _info.display);
                m_propertyAfterValue.text = "MAX";
                if (_info != null)
                {
                    m_propertyName.text = _info.desc + Locale.TextManager.GetText_S(369454);
                }
                GameObject last = NGUITools.AddChild(m_property.gameObject, m_propertyItem);
                last.SetActive(true);
            }
        }
        else
        {
            if (Nextab == null)
                return;
            for (int i = 0; i < Nextab.Length; i++)
            {
                BattlePropInfo _info = BattlePropInfo.Get(Nextab[i].id);
                float value = 0;
                if (Curtab != null)
                {
                    for (int j = 0; j < Curtab.Length; j++)
                    {
                        if (Curtab[j].id == Nextab[i].id)
                        {
                            value = Curtab[j].value;
                            SetLabel(m_propertyBeforeValue, value, _info.display);
                            break;
                        }
                    }
                }
                else
                {
                    SetLabel(m_propertyBeforeValue, 0, _info.display);
                }
                value = Nextab[i].value;
                SetLabel(m_propertyAfterValue, value, _info.display);
                if (_info != null)
                {
                    m_propertyName.text = _info.desc + Locale.TextManager.GetText_S(369454);
                }
                GameObject last = NGUITools.AddChild(m_property.gameObject, m_propertyItem);
                last.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Formats a value with its display type through UIData. The label may be null when only the
    /// string is wanted.
    /// </summary>
    private string SetLabel(UILabel label, float value, int type)
    {
        string str = UIData.GetAttributrInfo(type, value, false);
        if (label != null)
        {
            label.text = str;
        }
        return str;
    }

    /// <summary>
    /// For each of the eight parts it writes that part's level, or "MAX", and shows the selection
    /// flag only on the part matching currentType.
    /// </summary>
    private void RefreshPartsLevel()
    {
        for (int i = 0; i < 8; i++)
        {
            GameObject partItem = m_partsGrid.transform.FindChild(string.Format("{0}", i)).gameObject;
            UILabel lvLabel = partItem.transform.FindChild("Level").gameObject.GetComponent<UILabel>();

            bool maxLevel = EquipRefiningManager.Instance.maxLevel == EquipRefiningManager.Instance.GetLevelByType(i);
            lvLabel.text = !maxLevel ?
                string.Format(Locale.TextManager.GetText_S(207588), EquipRefiningManager.Instance.GetLevelByType(i)) : "MAX";
            partItem.transform.FindChild("SelectFlag").gameObject.SetActive(i == currentType);
        }
    }

    /// <summary>
    /// Walks every level key of EquipIntensify and builds one row per level that has an all-parts
    /// bonus. A row is green when the level is at or below the lowest part level and grey
    /// otherwise. Only the reached levels are summed into _property, which then fills the single
    /// total row. For example, with a lowest level of 5 and bonuses at levels 3 and 6, level 3 is
    /// green and counted while level 6 is grey and left out.
    /// </summary>
    void UpdateAllBonusInfo()
    {
        // Rows are created only on the first call. Later calls look them up by the level name that
        // UpdateBonusProperty gives them.
        bool iEmpty = m_allBonusGrid.transform.childCount == 0;
        PelnoTra.RolePropertyComponent rpc = PelnoTra.LPersistentData.props;
        int career = rpc != null ? rpc.GetBaseProp<int>(RolebaseAttribute.Career) : 0;
        int lowesLevel = EquipRefiningManager.Instance.GetLowestLevel();
        float posy = 0;
        List<TProperty> _property = new List<TProperty>();
        List<int> nType;
        int index, level;
        nType = EquipIntensify.GetKeys();
        string t;
        Transform go;
        if (nType != null)
        {
            for (index = 0; index < nType.Count; index++)
            {
                level = nType[index];
                t = GetBonusProperty(level, career, _property, lowesLevel);
                if (string.IsNullOrEmpty(t))
                    continue;
                if (iEmpty)
                {
                    GameObject obj = AddBonusProperty();
                    UpdateBonusProperty(obj, level, t, level <= lowesLevel ? Color.green : Color.grey, false, ref posy);
                }
                else
                {
                    go = m_allBonusGrid.transform.FindChild(level.ToString());
                    UpdateBonusProperty(go.gameObject, level, t, level <= lowesLevel ? Color.green : Color.grey, false, ref posy);
                }
            }
        }
        // The total row starts at the top of its own grid, so the stacking offset starts again
        // from zero.
        posy = 0;
        StringBuilder sb = StringUtils.newStringBuilder;
        for (index = 0; index < _property.Count; index++)
        {
            BattlePropInfo _info = BattlePropInfo.Get(_property[index].id);
            if (_info != null)
                sb.Append(_info.desc).AppendLine(SetLabel(null, _property[index].value, _info.display));
        }
        GameObject totalGO = null;
        if (m_allBonusGridTotal.transform.childCount > 0)
        {
            totalGO = m_allBonusGridTotal.transform.GetChild(0).gameObject;
        }
        else
        {
            // Blanks the index on the template before the total row is cloned, so that row has no
            // number.
            m_allBonusItemIndex.text = string.Empty;
            totalGO = NGUITools.AddChild(m_allBonusGridTotal, m_allBonusTemplate);
        }
        UpdateBonusProperty(totalGO, lowesLevel, sb.ToString(), Color.green, true, ref posy);
    }

    /// <summary>
    /// Asks for the bonus of type 8, which lies outside the 0 to 7 part indices. Every entry is
    /// written into the returned text, but values are added into property only when the level has
    /// been reached. Values with the same id are summed: for example, attack 20 at level 3 plus
    /// attack 30 at level 5, with a lowest level of 5, gives 50.
    /// </summary>
    string GetBonusProperty(int level, int career, List<TProperty> property, int lowesLevel)
    {
        StringBuilder sb = StringUtils.newStringBuilder;
        TProperty[] list = EquipRefiningManager.Instance.GetBonusInfoByType(level, career, 8);
        if (list != null)
        {
            for (int i = 0; i < list.Length; i += 1)
            {
                BattlePropInfo _info = BattlePropInfo.Get(list[i].id);
                if (_info != null)
                    sb.Append(_info.desc).AppendLine(SetLabel(null, list[i].value, _info.display));
                if (level > lowesLevel)
                    continue;
                TProperty _p = property.Find(delegate(TProperty t)
                {
                    return t.id == list[i].id;
                });
                if (_p == null)
                {
                    _p = new TProperty();
                    _p.id = list[i].id;
                    _p.value = list[i].value;
                    property.Add(_p);
                }
                else
                    _p.value += list[i].value;
            }
        }
        return sb.ToString();
    }

    /// <summary>
    /// Places the row at -posy and adds the heights of its title and property labels to posy, so
    /// the next row stacks below it. The row is renamed to the level so UpdateAllBonusInfo can find
    /// it again later.
    /// </summary>
    void UpdateBonusProperty(GameObject go, int level, string text, Color color, bool isAll, ref float posy)
    {
        go.transform.localPosition = new Vector3(0, -posy, 0);
        UILabel _label = go.transform.FindChild("Level").GetComponent<UILabel>();
        if(isAll)
	    {
            _label.transform.localPosition = new Vector3(-20, 0, 0);
	    }
        // A per-level row and the total row use different title texts, and both are formatted with
        // the level.
        _label.text = !isAll ? string.Format(Locale.TextManager.GetText_S(413701), level) : string.Format(Locale.TextManager.GetText_S(131388), level);
        posy += _label.height;
        Transform cnt = go.transform.FindChild("Property");
        // Puts the property text 3 units below the title label.
        cnt.localPosition = new Vector3(cnt.localPosition.x, -_label.height - 3, 0);
        _label = cnt.GetComponent<UILabel>();
        _label.text = text;
        posy += _label.height;
        _label.color = color;
        go.name = level.ToString();
        go.SetActive(true);
    }

    /// <summary>
    /// The index text is set on the template before cloning, so the new row is numbered one past
    /// the rows already in the grid. For example, with two rows present it gets "3.".
    /// </summary>
    GameObject AddBonusProperty()
    {
        int i = m_allBonusGrid.transform.childCount;
        m_allBonusItemIndex.text = string.Format("{0}.", i + 1);
        GameObject info = NGUITools.AddChild(m_allBonusGrid, m_allBonusTemplate);
        return info;
    }

    /// <summary>
    /// Shows either the per-level grid or the total grid, highlights the active tab in green and
    /// resets the scroll position.
    /// </summary>
    void ChangeShowBonusInfo(bool isAll)
    {
        m_allBonusGrid.SetActive(!isAll);
        m_allBonusGridTotal.SetActive(isAll);
        m_allBonusLab.color = isAll ? Color.white : Color.green;
        m_allBonusTotalLab.color = isAll ? Color.green : Color.white;
        m_allBonusGridScro.ResetPosition();
    }

    /// <summary>
    /// Writes the given amounts directly to the gold and bound gold labels.
    /// </summary>
    public void SetGold(uint gold)
    {
        m_gold.text = gold.ToString();
    }
    public void SetBindGold(uint bindGold)
    {
        m_bindGold.text = bindGold.ToString();
    }
}
