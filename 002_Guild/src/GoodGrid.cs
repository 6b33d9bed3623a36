/*
 * Implements a clickable grid cell built from one shared prefab that shows one of several data
 * kinds: a goods-info record, an item, an equipment, a rune, or nothing. The Create overloads
 * instantiate the prefab, add this component, whose Awake finds the child widgets and wires the
 * click, and then call the matching Set. Each Set stores the data with a type tag and redraws
 * through SetupUI, which first re-enables the shared widgets, then fills the icon and count for
 * the kind and finally sets the quality frame. A click goes to a custom delegate if one is
 * assigned; otherwise it opens a tip or a pet panel chosen by the stored type. SetEffect can
 * attach an extra effect prefab as a child named "effect".
 */
using System;
using System.Text;
using UnityEngine;
using Protocol;
using Common;
using Game;
using Database;
using UICommon;
using UIWidgets;

class GoodGrid : MonoBehaviour
{
    public enum TDataType
    {
        EDType_Empty,
        EDType_GoodBaseInfo,
        EDType_Item,
        EDType_Equipment,
        EDType_Rune,
    }

    private UIEventListener.VoidDelegate m_goodDelegate = null;

    private UISprite m_sprIcon = null;
    private UISprite m_sprQuality = null;
    private UISprite m_sprQualityBg = null;
    private UISprite m_sprBind = null;
    private UISprite m_Bg = null;
    private UILabel m_lbNum = null;

    private Goods.GoodsInfoBase m_good = null;
    private Equipment m_equip = null;
    private Item m_item = null;
    private Database.Rune m_rune = null;
    private int m_param = 0;
    private TDataType m_dataType = TDataType.EDType_Empty;

    /// <summary>
    /// Loaded once, when the type is first used, and shared by every Create overload.
    /// </summary>
    private readonly static GameObject prefab = ResourcesManager.sharedInstance.SyncLoadUIAsset<GameObject>("UI/Panel/ChatSystem/Item"); 

    /// <summary>
    /// Returns null if instantiation yields no GameObject. The param value becomes the item count
    /// when the record is an item.
    /// </summary>
    public static GoodGrid Create(Goods.GoodsInfoBase good, int param = 0)
    {
        GameObject go = UnityEngine.Object.Instantiate(prefab) as GameObject;
        if (go != null)
        {
            GoodGrid gridItem = go.AddComponent<GoodGrid>();
            gridItem.Set(good, param);

            return gridItem;
        }
        return null;
    }
    /// <summary>
    /// A num above 0 is shown on the count label; 0 hides it.
    /// </summary>
    public static GoodGrid Create(Item item, int num = 0)
    {
        GameObject go = UnityEngine.Object.Instantiate(prefab) as GameObject;
        if (go != null)
        {
            GoodGrid gridItem = go.AddComponent<GoodGrid>();
            gridItem.Set(item, num);

            return gridItem;
        }
        return null;
    }
    /// <summary>
    /// For equipment, param doubles as the quality index for the frame and is passed to the
    /// equipment tip on click.
    /// </summary>
    public static GoodGrid Create(Equipment equip, int param = 0)
    {
        GameObject go = UnityEngine.Object.Instantiate(prefab) as GameObject;
        if (go != null)
        {
            GoodGrid gridItem = go.AddComponent<GoodGrid>();
            gridItem.Set(equip, param);

            return gridItem;
        }
        return null;
    }
    public static GoodGrid CreateEmpty()
    {
        GameObject go = UnityEngine.Object.Instantiate(prefab) as GameObject;
        if (go != null)
        {
            GoodGrid gridItem = go.AddComponent<GoodGrid>();
            gridItem.SetEmpty();

            return gridItem;
        }
        return null;
    }

    public UISprite sprQualityBg
    {
        get
        {
            return m_sprQualityBg;
        }
    }

    public UISprite sprBg
    {
        get
        {
            return m_Bg;
        }
    }

    public UISprite sprBind
    {
        get
        {
            return m_sprBind;
        }
    }

    public UILabel lbNum
    {
        get
        {
            return m_lbNum;
        }
    }

    /// <summary>
    /// Resets any toggle to off, then assumes children named Icon, Num, Quality, QualityBG, Bind
    /// and BG exist. Clicks are caught on BG only. SetupUI here draws whatever data type is stored
    /// at this point, Empty by default, and the bind mark starts hidden.
    /// </summary>
    void Awake()
    {
        UIToggle toggle = transform.GetComponent<UIToggle>();
        if (toggle != null)
        {
            toggle.value = false;
        }

        m_sprIcon = transform.FindChild("Icon").GetComponent<UISprite>();
        m_lbNum = transform.FindChild("Num").GetComponent<UILabel>();
        m_sprQuality = transform.FindChild("Quality").GetComponent<UISprite>();
        m_sprQualityBg = transform.FindChild("QualityBG").GetComponent<UISprite>();
        m_sprBind = transform.FindChild("Bind").GetComponent<UISprite>();
        m_Bg = transform.FindChild("BG").GetComponent<UISprite>();

        UIEventListener listener = UIEventListener.Get(m_Bg.gameObject);
        listener.onClick = OnClickGood;

        SetupUI();
        SetBind(false);
    }

    /// <summary>
    /// The same record, count and type return early without a redraw. A grid whose own object is
    /// inactive stores the data but is not redrawn here and keeps its old look.
    /// </summary>
    public void Set(Goods.GoodsInfoBase good, int num)
    {
        if (m_good == good && m_param == num && m_dataType == TDataType.EDType_GoodBaseInfo)
        {
            return;
        }
        m_dataType = TDataType.EDType_GoodBaseInfo;
        m_good = good;
        m_param = num;
        if (this.gameObject.activeSelf)
        {
            SetupUI();
            SetBind(good.isBind);
        }
    }

    /// <summary>
    /// Bind state is only shown for goods-info records through Set; other callers must set it
    /// themselves.
    /// </summary>
    public void SetBind(bool bind)
    {
        if (m_sprBind)
        {
            m_sprBind.gameObject.SetActive(bind);
        }
    }

    public void Set(Equipment equip, int param)
    {
        if (m_equip == equip && m_param == param && m_dataType == TDataType.EDType_Equipment)
        {
            return;
        }
        m_dataType = TDataType.EDType_Equipment;
        m_equip = equip;
        m_param = param;
        if (this.gameObject.activeSelf)
        {
            SetupUI();
        }
    }
    /// <summary>
    /// Unlike the goods and equipment setters, this one and the rune setter redraw even when the
    /// grid is inactive.
    /// </summary>
    public void Set(Item item, int num)
    {
        if (m_item == item && m_param == num && m_dataType == TDataType.EDType_Item)
        {
            return;
        }
        m_dataType = TDataType.EDType_Item;
        m_item = item;
        m_param = num;
        SetupUI();
    }
    public void Set(Database.Rune rune, int param)
    {
        if (m_rune == rune && m_param == param && m_dataType == TDataType.EDType_Rune)
        {
            return;
        }
        m_dataType = TDataType.EDType_Rune;
        m_rune = rune;
        m_param = param;
        SetupUI();
    }

    /// <summary>
    /// Has an effect only for item grids. Unlike SetupItem, it shows the label even for 0.
    /// </summary>
    public void SetNumber(int num)
    {
        if (m_dataType == TDataType.EDType_Item)
        {
            m_param = num;
            if (m_lbNum)
            {
                m_lbNum.text = num.ToString();
                m_lbNum.gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Setting m_param to 0 means a later redraw through SetupItem replaces this custom text with
    /// "0" and hides the label.
    /// </summary>
    public void SetNumber(string param, Color color)
    {
        if (m_dataType == TDataType.EDType_Item)
        {
            m_param = 0;
            if(m_lbNum)
            {
                m_lbNum.text = param;
                m_lbNum.color = color;
                m_lbNum.gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Clearing the delegate makes later clicks fall back to OnClickItem, which does nothing for an
    /// empty grid.
    /// </summary>
    public void SetEmpty()
    {
        m_dataType = TDataType.EDType_Empty;
        m_goodDelegate = null;
        m_good = null;
        m_equip = null;
        m_item = null;
        m_rune = null;
        if (this.gameObject.activeSelf)
        {
            SetupUI();
        }
    }

    public void DisableEffect()
    {
        SetEffect(string.Empty);
    }

    /// <summary>
    /// Any existing "effect" child is destroyed immediately, so an empty or null name only removes
    /// the old effect. A new effect takes the grid's layer, gets a zeroed local transform, has
    /// every particle system started and every UITexture set to depth 10.
    /// </summary>
    public void SetEffect(string effect)
    {
        Transform trans = this.transform.FindChild("effect");
        if (trans)
        {
            DestroyImmediate(trans.gameObject);
        }

        if (!string.IsNullOrEmpty(effect))
        {
            UnityEngine.Object prefabObj = ResourcesManager.sharedInstance.SyncLoadUIAsset<UnityEngine.Object>(effect);
            if (prefabObj != null)
            {
                GameObject res = UnityEngine.Object.Instantiate(prefabObj) as GameObject;

                ModifyModelLayer(res.transform, gameObject.layer);

                res.name = "effect";
                res.transform.parent = this.transform;
                res.transform.localPosition = Vector3.zero;
                res.transform.localScale = Vector3.one;
                res.transform.localRotation = Quaternion.identity;
                if (res != null)
                {
                    res.SetActive(true);
                    foreach (ParticleSystem particle in res.transform.GetComponentsInChildren<ParticleSystem>(true))
                    {
                        particle.Play();
                    }

                    foreach (UITexture t in res.transform.GetComponentsInChildren<UITexture>(true))
                    {
                        t.depth = 10;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Recurses depth-first so the whole effect hierarchy gets the grid's layer, not just its root.
    /// </summary>
    private void ModifyModelLayer(Transform trans, int layer)
    {
        if (trans != null)
        {
            trans.gameObject.layer = layer;
            for (int i = 0; i < trans.childCount; ++i)
            {
                ModifyModelLayer(trans.GetChild(i), layer);
            }
        }
    }

    public TDataType type
    {
        get
        {
            return m_dataType;
        }
    }
    public Goods.GoodsInfoBase good
    {
        get
        {
            return m_good;
        }
    }
    public Equipment equip
    {
        get
        {
            return m_equip;
        }
    }
    public Item item
    {
        get
        {
            return m_item;
        }
    }
    public int param
    {
        get
        {
            return m_param;
        }
    }

    public UIEventListener.VoidDelegate OnClick
    {
        get
        {
            return m_goodDelegate;
        }
        set
        {
            m_goodDelegate = value;
        }
    }

    /// <summary>
    /// iQuality starts at -1, which hides both quality sprites, and keeps that value only for the
    /// Empty case and unrecognised goods records. SetupEmpty(false) runs first so each kind starts
    /// from visible widgets.
    /// </summary>
    void SetupUI()
    {
        int iQuality = -1;
        SetupEmpty(false);
        switch (m_dataType)
        {
            case TDataType.EDType_Empty:
                {
                    SetupEmpty(true);
                }
                break;
            case TDataType.EDType_Item:
                {
                    SetupItem(m_item);
                    // A missing item still yields quality 0. SetupQuality(0) then shows the frame
                    // background again even though SetupEmpty(true) hid it along with the icon.
                    iQuality = (null != m_item) ? m_item.quality : 0;
                }
                break;
            case TDataType.EDType_Rune:
                {
                    SetupRune(m_rune);
                    iQuality = (null != m_rune) ? m_rune.quality : 0;
                }
                break;
            case TDataType.EDType_Equipment:
                {
                    SetupEquip(m_equip);
                    // Equipment quality is taken from m_param, not from the equipment record.
                    iQuality = m_param;
                }
                break;
            case TDataType.EDType_GoodBaseInfo:
                {
                    // The goods record's m_id is looked up in the Item table or the Equipment
                    // table. An item's count label uses m_param, while an equipment's quality
                    // comes from the record's own m_quality.
                    Goods.ItemInfo itemInfo = m_good as Goods.ItemInfo;
                    Goods.EquipInfo itemEquip = m_good as Goods.EquipInfo;
                    if (itemInfo != null)
                    {
                        Item item = (null != itemInfo) ? Item.Get((int)itemInfo.m_id) : null;
                        SetupItem(item);
                        iQuality = (null != item) ? item.quality : 0;
                    }
                    else if (itemEquip != null)
                    {
                        Equipment equip = (null != itemEquip) ? Equipment.Get((int)itemEquip.m_id) : null;
                        SetupEquip(equip);
                        iQuality = itemEquip.m_quality;
                    }
                    else
                    {
                        SetupEmpty(true);
                    }
                }
                break;
        }

        SetupQuality(iQuality);
    }

    /// <summary>
    /// Sprite names are built from the index, so q = 3 selects "Grid_3" and "Gridbak_3". Negative
    /// values hide both sprites.
    /// </summary>
    void SetupQuality(int q)
    {
        if (m_sprQuality)
        {
            m_sprQuality.gameObject.SetActive(q >= 0);
            if (q >= 0)
            {
                UIResourPath.SetAllSprite(ResourceType.Public, m_sprQuality, "Grid_" + q);
            }
        }
        if(m_sprQualityBg)
        {
            m_sprQualityBg.gameObject.SetActive(q >= 0);
            if (q >= 0)
            {
                UIResourPath.SetAllSprite(ResourceType.Public, m_sprQualityBg, "Gridbak_"+q);
            }
        }
    }

    void SetupEquip(Equipment equip)
    {
        if (equip != null)
        {
            if (m_sprIcon != null)
            {
                UIResourPath.SetAllIcon(ResourceType.Equip,m_sprIcon, equip.Icon.ToString());
            }
            if (m_lbNum != null)
            {
                m_lbNum.gameObject.SetActive(false);
            }
        }
        else
        {
            SetupEmpty(true);
        }
    }

    void SetupItem(Item item)
    {
        if (item != null)
        {
            if (m_sprIcon != null)
            {
                UIResourPath.SetAllIcon(ResourceType.Item,m_sprIcon, item.iconPath.ToString());
            }

            if (m_lbNum != null)
            {
                m_lbNum.text = m_param.ToString();
                // The count is shown only when positive, so a single unnumbered item shows no
                // label.
                m_lbNum.gameObject.SetActive(m_param > 0);
            }
        }
        else
        {
            SetupEmpty(true);
        }
    }

    void SetupRune(Database.Rune rune)
    {
        if (rune != null)
        {
            if (m_sprIcon != null)
            {
                UIResourPath.SetAllIcon(ResourceType.Rune, m_sprIcon, rune.Icon.ToString());
            }

            // For example, param 5 gives "Lv.5". The label stays visible from SetupEmpty(false).
            m_lbNum.text = "Lv." + param;
        }
        else
        {
            SetupEmpty(true);
        }
    }

    /// <summary>
    /// Passing false re-enables the icon, count and quality background; passing true also hides the
    /// bind mark. Each setup then hides whichever of them it does not need.
    /// </summary>
    void SetupEmpty(bool isEmpty)
    {
        if (m_sprIcon != null)
        {
            m_sprIcon.gameObject.SetActive(!isEmpty);
        }
        if (m_lbNum != null)
        {
            m_lbNum.gameObject.SetActive(!isEmpty);
        }
        if (m_sprQualityBg != null)
        {
            m_sprQualityBg.gameObject.SetActive(!isEmpty);
        }
        if (m_sprBind && isEmpty)
        {
            m_sprBind.gameObject.SetActive(!isEmpty);
        }
    }

    /// <summary>
    /// The delegate receives the grid's own GameObject, not the BG that was clicked.
    /// </summary>
    void OnClickGood(GameObject go)
    {
        if (null != m_goodDelegate)
        {
            m_goodDelegate(this.gameObject);
        }
        else
        {
            OnClickItem(this.gameObject);
        }
    }

    void OnClickItem(GameObject go)
    {
        if (go != null)
        {
            GoodGrid grid = go.transform.GetComponent<GoodGrid>();
            // Called with the grid's own object, so this lookup returns this component.
            switch (grid.type)
            {
                case GoodGrid.TDataType.EDType_Item:
                    {
                        if (grid.item != null)
                        {
                            if (grid.item.useType == 14)
                            {
                                RechargeShowPetPanel.Open(grid.item);
                            }
                            else
                            {
                                Singleton<BaseTips>.Instance.TipsPanelShow(grid.item.id, go, false, null, null, true);
                            }
                        }
                    }
                    break;
                case GoodGrid.TDataType.EDType_Equipment:
                    {
                        if (grid.equip != null)
                        {
                            // Equipment tips also receive the param value.
                            Singleton<BaseTips>.Instance.TipsPanelShow(grid.equip.id, grid.param, false, go);
                        }
                    }
                    break;
                case GoodGrid.TDataType.EDType_GoodBaseInfo:
                    {
                        Goods.GoodsInfoBase goodBase = grid.good;
                        Goods.ItemInfo goodItem = goodBase as Goods.ItemInfo;
                        Goods.EquipInfo goodEquip = goodBase as Goods.EquipInfo;
                        if (goodItem != null)
                        {
                            // Goods records open the tip by their m_uid rather than by their table
                            // id.
                            Singleton<BaseTips>.Instance.TipsPanelShow(goodItem.m_uid, go, null, null, true);
                        }
                        else if (goodEquip != null)
                        {
                            Singleton<BaseTips>.Instance.TipsPanelShow(goodEquip.m_uid, go, null, null, true);
                        }
                    }
                    break;
            }
        }
    }
}
