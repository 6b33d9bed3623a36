/*
 * Lists auction results as rows, newest on top, and keeps a running income total for each
 * currency. Open reuses the existing scene or loads the prefab, and Awake caches the row template,
 * the result grid, the income grid and the slide tween. Each UpdateResult call moves the existing
 * rows down one slot and adds a new row, with an item icon built by CreatItem. It then adds the
 * row's income to incomeDic and rewrites or creates that currency's summary entry. A result also
 * turns on the pulsing scale of the drop-down button; a click while it pulses removes it, and
 * every click toggles the slide tween and the arrow.
 */
using UnityEngine;
using System.Collections.Generic;

public class AuctionResultPanel : UIScene
{
    Transform mTrans;
    Object itemTmp;

    GameObject tmp;
    Transform grid;

    GameObject incomeTmp;
    UIGrid incomeGrid;

    GameObject hideShowBtn;

    bool isShow;
    TweenPosition tp;
    TweenScale btnScale;

    /// <summary>
    /// Scale and local offset given to each item icon that CreatItem places inside a result row.
    /// </summary>
    Vector3 itemScal = Vector3.one * 0.6f;
    Vector3 itemPos = new Vector3(-560, 0, 0);
    Vector3 arrowPos = new Vector3(0, 0, 1);
    /// <summary>
    /// Step between rows: the row k places from the top sits at changePos * k, so each slot is 69
    /// units lower.
    /// </summary>
    Vector3 changePos = new Vector3(0, -69, 0);
    Vector3 moneyIconScale = new Vector3(0.6f, 0.6f, 0.6f);

    /// <summary>
    /// Running income per currency across every result shown since the panel was created; nothing
    /// here clears it.
    /// </summary>
    Dictionary<WealthType, uint> incomeDic = new Dictionary<WealthType, uint>();

    public static AuctionResultPanel Open()
    {
        AuctionResultPanel scene = Common.UIManager.Instance.FindUISceneByType<AuctionResultPanel>();
        if (scene == null)
        {
            scene = Common.UIManager.Instance.OpenScene<AuctionResultPanel>("UI/Panel/AuctionPanel/AuctionResultPanel", false, true,true);
        }
        else
        {
            scene.gameObject.SetActive(true);
        }
        return scene;
    }

    public static void Close()
    {
        AuctionResultPanel auationPanel = Common.UIManager.Instance.FindUISceneByType<AuctionResultPanel>();
        if (auationPanel != null)
        {
            Common.UIManager.Instance.CloseScene(auationPanel);
        }
    }

    void Awake()
    {
        mTrans = this.transform;

        // Template for the item icons; CreatItem instantiates it directly rather than adding it
        // with NGUITools.
        itemTmp = ResourcesManager.sharedInstance.SyncLoadUIAsset<Object>("UI/Panel/Diamond/GoodsNode");

        tp = mTrans.Find("Anchor/Bg").GetComponent<TweenPosition>();

        tmp = mTrans.Find("Anchor/Bg/FumoRank/RankItemClone").gameObject;
        grid = mTrans.Find("Anchor/Bg/FumoRank/List/Grid");

        incomeTmp = mTrans.Find("Anchor/Bg/FumoRank/Info/tmp").gameObject;
        incomeGrid = mTrans.Find("Anchor/Bg/FumoRank/Info/grid").GetComponent<UIGrid>();

        hideShowBtn = mTrans.Find("Anchor/Bg/DropDownButton/Btn").gameObject;
        if (hideShowBtn != null)
        {
            UIEventListener.Get(hideShowBtn).onClick = HideShowClick;
        }

        btnScale = mTrans.Find("Anchor/Bg/DropDownButton").GetComponent<TweenScale>();
    }

    void HideShowClick(GameObject obj)
    {
        if (btnScale != null && btnScale.enabled)
        {
            // The pulse tween is destroyed rather than disabled, so later SetBtnScaleState calls
            // find null and the button stays still; its scale is reset because the tween may have
            // stopped mid-pulse.
            Destroy(btnScale);
            btnScale = null;
            obj.transform.localScale = Vector3.one;
        }

        isShow = !isShow;
        float rot = isShow ? 90 : -90;

        // arrowPos is the z axis, so the arrow turns to +90 degrees when the panel is shown and to
        // -90 when it is hidden.
        hideShowBtn.transform.localRotation = Quaternion.Euler(arrowPos * rot);

        if (isShow)
        {
            tp.enabled = true;
            tp.PlayForward();
        }
        else
        {
            tp.PlayReverse();
        }
    }

    public void UpdateResult(Network.Messages.GS2U_responseAttachAuctEnd msg)
    {
        // A result with no name is dropped: no row is added, the totals don't change and the
        // button doesn't pulse.
        if (string.IsNullOrEmpty(msg.m_name))
        {
            return;
        }
        SetBtnScaleState(true);

        // Rows must be named 1 to childCount. With rows 1 and 2 present, row 2 moves to y -69 and
        // row 1 to y -138, and the new row is named 3 and placed at zero, so the newest row is
        // topmost. This local tp hides the tween field of the same name.
        int tp = 1;
        for (int i = grid.childCount; i > 0; i--)
        {
            grid.Find(i.ToString()).localPosition = changePos * tp;
            ++tp;
        }
        GameObject go = NGUITools.AddChild(grid.gameObject, tmp);
        go.name = grid.childCount.ToString();
        go.SetActive(true);
        Transform tran = go.transform;
        tran.localPosition = Vector3.zero;

        Database.Monster mt = Database.Monster.Get((int)msg.m_monsterID);

        tran.Find("0").GetComponent<UILabel>().text = mt.Name;
        tran.Find("2").GetComponent<UILabel>().text = msg.m_name;
        tran.Find("3").GetComponent<UILabel>().text = msg.m_price.ToString();
        tran.Find("4").GetComponent<UILabel>().text = msg.m_dedu.ToString();
        UILabel incomeLable = tran.Find("5").GetComponent<UILabel>();

        uint income = 0;
        // When the result's role id is the local player's, the row shows 0 and nothing is added to
        // the totals; otherwise the benefit is shown and counted.
        if (PelnoTra.LPersistentData.lpRoleId == msg.m_roleID)
        {
            incomeLable.text = "0";
        }
        else
        {
            incomeLable.text = msg.m_benefit.ToString();
            income = msg.m_benefit;
        }
        CreatItem(go, msg.m_itemID);

        UISprite incomeIcon = tran.Find("incomeIcon").GetComponent<UISprite>();
        UISprite priceIcon = tran.Find("priceIcon").GetComponent<UISprite>();

        // Currency code from the message: 2 is bind gold, 3 diamond, 6 bind diamond, and any other
        // value gold. Both icons in the row use it.
        WealthType wType = WealthType.Gold;
        if (msg.m_type == 2)
        {
            wType = WealthType.BindGold;
        }
        else if (msg.m_type == 3)
        {
            wType = WealthType.Diamond;
        }
        else if (msg.m_type == 6)
        {
            wType = WealthType.BindDiamond;
        }
        UIResourPath.SetMoneyIcon(wType, incomeIcon);
        UIResourPath.SetMoneyIcon(wType, priceIcon);
        // Sizes each sprite to its atlas pixels, and then the fixed 0.6 scale is applied on top.
        incomeIcon.MakePixelPerfect();
        priceIcon.MakePixelPerfect();
        incomeIcon.transform.localScale = moneyIconScale;
        priceIcon.transform.localScale = moneyIconScale;

        // The first result in a currency adds its key even when the income is 0, so that currency
        // still gets a summary entry.
        if (incomeDic.ContainsKey(wType))
        {
            incomeDic[wType] += income;
        }
        else
        {
            incomeDic.Add(wType, income);
        }

        // Summary entries are named after their currency, so this finds the entry an earlier
        // result in the same currency created.
        Transform trans = incomeGrid.transform.Find(wType.ToString());

        if (trans != null)
        {
            trans.Find("price").GetComponent<UILabel>().text = incomeDic[wType].ToString();
        }
        else
        {
            GameObject goin = NGUITools.AddChild(incomeGrid.gameObject, incomeTmp);
            goin.SetActive(true);
            goin.name = wType.ToString();
            UISprite icon = goin.transform.Find("Icon").GetComponent<UISprite>();
            UIResourPath.SetMoneyIcon(wType, icon);
            icon.MakePixelPerfect();
            icon.transform.localScale = moneyIconScale;
            goin.transform.Find("price").GetComponent<UILabel>().text = income.ToString();
            // Only a new entry changes the grid's layout, so a reposition is requested here and
            // not when a total is rewritten.
            incomeGrid.repositionNow = true;
        }
    }

    void CreatItem(GameObject parentObj, int itemID)
    {
        // Only the id is set; the info is stored on the icon so OnSelected can read it back on a
        // click.
        Goods.ItemInfo info = new Goods.ItemInfo();
        info.m_id = (uint)itemID;
        GameObject obj = Instantiate(itemTmp) as GameObject;
        obj.transform.parent = parentObj.transform;
        obj.transform.localScale = itemScal;
        obj.SetActive(true);
        obj.name = itemID.ToString();
        obj.transform.localPosition = itemPos;

        Common.UICustomDataHolder.Get(obj).data = info;
        UIEventListener.Get(obj).onClick = OnSelected;

        GoodsNodeInfo node = obj.GetComponent<GoodsNodeInfo>();

        if (node != null)
        {
            // Lets the icon's own component refresh from the stored data, if the prefab has that
            // component.
            node.UpdateData();
        }
    }

    void OnSelected(GameObject obj)
    {
        if (obj != null)
        {
            // Tips open only when the clicked object holds data that is a GoodsInfoBase; otherwise
            // the click does nothing.
            var info = Common.UICustomDataHolder.Get(obj).data as Goods.GoodsInfoBase;
            if (info != null)
            {
                UICommon.BaseTips.Instance.TipsPanelShow((int)info.m_id, obj);
            }
        }
    }

    /// <summary>
    /// Turns the pulse on or off. It has no effect once HideShowClick has destroyed the tween.
    /// </summary>
    public void SetBtnScaleState(bool scaleing)
    {
        if (btnScale != null)
        {
            btnScale.enabled = scaleing;
        }
    }
}
