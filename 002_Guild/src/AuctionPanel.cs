/*
 * Runs a timed bidding popup for one auctioned item. Open stores the server's auction data and its
 * matching Fumo_bidding row in static fields, then finds or opens the panel scene. InitAucView
 * fills the item, price and currency views from an auction message and appends a line to the
 * bidder history when a bidder name is present. A repeating 0.1 second timer started in Awake
 * counts down, closes the panel at zero, and drives hold-to-repeat for the raise and lower
 * buttons. Those buttons step the bid by the item's increment, bounded below by the increment and
 * above by the row's premium; bids and give-ups go to CrossSerPVEManager.
 */
using UnityEngine;
using Common;
using Network.Messages;

public class AuctionPanel : UIScene {
    private Transform mTrans;
    private UISprite itemIcon;//物品图标
    private UISprite itemQuality;
    private UILabel itemName;
    private UISprite auctionPriceIcon;//竞拍价格图标
    private UILabel auctionPrice;
    private UISprite addPriceIcon;//加价图标
    private UILabel addPrice;
    private UILabel time;//倒计时
    private UISprite process;
    private GameObject auctionBtn;//竞拍按钮
    private GameObject giveUpBtn;//放弃按钮
    /// <summary>
    /// Cleared by the timer once time runs out; ClickAuctionBtn ignores clicks while it is false.
    /// </summary>
    private bool canAuct = true;
    private UILabel count;
    private UILabel nameLabel;//消息显示

    /// <summary>
    /// Remaining seconds, lowered by 0.1 on each timer tick.
    /// </summary>
    private float countDownTime;
    /// <summary>
    /// Duration from the latest InitAucView, used as the denominator of the progress bar fill.
    /// </summary>
    private float spaceTime;//第一次剩余的时间

    /// <summary>
    /// Static so that the static Open and GetFumoBidding can set it before a panel instance exists;
    /// every instance reads the same value.
    /// </summary>
    private static GS2U_responseAttachAuctAck itemInfo;//预览的全部物品信息
    private GameObject upDownBtn;//收缩按钮
    private GameObject upSprite;//按钮打开图片
    private GameObject downSprite;//按钮关闭图片
    private bool isHide = false;

    private GameObject labelTmp;//消息模版
    private Transform labelGrid;//消息容器

    /// <summary>
    /// Stores the item before finding the scene, so the handlers and GetFumoBidding use the new
    /// item; an existing panel is only reactivated, not recreated.
    /// </summary>
    public static AuctionPanel Open(GS2U_responseAttachAuctAck mInfo)
    {
        itemInfo = mInfo;
        fumo = GetFumoBidding();
        AuctionPanel panel = Singleton<UIManager>.Instance.FindUISceneByType<AuctionPanel>();
        if (panel == null)
        {
            panel = Singleton<UIManager>.Instance.OpenScene<AuctionPanel>("UI/Panel/AuctionPanel/AuctionPanel", false, true, true);
        }
        else
        {
            panel.gameObject.SetActive(true);
        }
        return panel;
    }

    public static void Close()
    {
        AuctionPanel panel = Singleton<UIManager>.Instance.FindUISceneByType<AuctionPanel>();
        if (panel != null)
        {
            Singleton<UIManager>.Instance.CloseScene(panel, true);
        }
    }

    void Awake()
    {
        mTrans = transform;
        itemIcon = mTrans.Find("Anchor/auction/item/Icon").GetComponent<UISprite>();
        itemQuality = mTrans.Find("Anchor/auction/item/Quality").GetComponent<UISprite>();
        itemName = mTrans.Find("Anchor/auction/item/Name").GetComponent<UILabel>();
        auctionPriceIcon = mTrans.Find("Anchor/auction/auctionPrice/Icon").GetComponent<UISprite>();
        auctionPrice = mTrans.Find("Anchor/auction/auctionPrice/price").GetComponent<UILabel>();
        addPriceIcon = mTrans.Find("Anchor/auction/addPrice/Icon").GetComponent<UISprite>();
        addPrice = mTrans.Find("Anchor/auction/addPrice/price").GetComponent<UILabel>();
        time = mTrans.Find("Anchor/auction/countDown/time").GetComponent<UILabel>();
        process = mTrans.Find("Anchor/auction/countDown/process").GetComponent<UISprite>();
        auctionBtn = mTrans.Find("Anchor/auction/auctionBtn").gameObject;

        UIEventListener.Get(auctionBtn).onClick = ClickAuctionBtn;
        giveUpBtn = mTrans.Find("Anchor/auction/giveUpBtn").gameObject;
        UIEventListener.Get(giveUpBtn).onClick = (GameObject _obj) => 
        {
            // Records which item was declined before closing.
            Singleton<CrossSerPVEManager>.Instance.giveUpAucID = itemInfo.m_itemID;
            Close();
        };
        count = mTrans.Find("Anchor/auction/item/count").GetComponent<UILabel>();
        nameLabel = mTrans.Find("Anchor/auction/name").GetComponent<UILabel>();
        upDownBtn = mTrans.Find("Anchor/auction/DropDownButton/Btn").gameObject;
        if (upDownBtn != null)
        {
            UIEventListener.Get(upDownBtn).onClick = ClickUpDownBtn;
        }
        upSprite = mTrans.Find("Anchor/auction/DropDownButton/up").gameObject;
        downSprite = mTrans.Find("Anchor/auction/DropDownButton/down").gameObject;

        labelTmp = mTrans.Find("Anchor/auction/DropDownBg/tmp").gameObject;
        labelGrid = mTrans.Find("Anchor/auction/DropDownBg/SceneList/grid");

        add_up = mTrans.Find("Anchor/auction/addBtn/up").gameObject;
        if (add_up != null)
        {
            add_upBox = add_up.GetComponent<BoxCollider>();
            add_upSprite = add_up.GetComponent<UISprite>();
            UIEventListener.Get(add_up).onPress = PressAddUp;
        }
        add_down = mTrans.Find("Anchor/auction/addBtn/down").gameObject;
        if (add_down != null)
        {
            add_downBox = add_down.GetComponent<BoxCollider>();
            add_downSprite = add_down.GetComponent<UISprite>();
            UIEventListener.Get(add_down).onPress = PressAddDown;
        }

        // Ticking starts right away while countDownTime is still 0, so InitAucView must set the
        // time before the first tick, or that tick closes the panel.
        InvokeRepeating("CountDown", 0, 0.1f);
    }

    protected override void OnPreDestroy()
    {
        base.OnPreDestroy();
        // Stops the timer so it no longer ticks once the panel is being destroyed.
        CancelInvoke("CountDown");
    }

    private static Database.Fumo_bidding GetFumoBidding()
    {
        Database.Fumo_bidding _fumo = null;
        if (itemInfo != null)
        {
            // A monster ID of 0 skips the lookup and leaves fumo null, which makes raising the bid
            // do nothing.
            if (itemInfo.m_monsterID != 0)
            {
                _fumo = Database.Fumo_bidding.Get((int)itemInfo.m_monsterID);
            }
        }
        return _fumo;
    }

    private static Database.Fumo_bidding fumo;

    #region 调价格

    //1.加价不能超过上限
    //2.减价时不能低于一次的加价值
    private float curTime;
    /// <summary>
    /// Set while the raise button is held; CountDown repeats ClickAddUp on each tick once the hold
    /// has lasted 0.5 seconds since curTime.
    /// </summary>
    private bool isPressedUp = false;
    private bool isPressedDown = false;
    private void ClickAddUp(GameObject obj)
    {        
        uint _curPrice = 0;
        uint.TryParse(addPrice.text, out _curPrice);
        if (fumo != null)
        {
            // Raises by one increment only if the result stays within premium: with increment 50
            // and premium 300, 250 becomes 300, but at 300 the click does nothing.
            if ((long)(_curPrice + itemInfo.m_addPrice) <= fumo.premium)
            {
                addPrice.text = (_curPrice + itemInfo.m_addPrice).ToString();
                ChangeDownState();
                ChangeUpState();
            }
        }
    }

    /// <summary>
    /// Each press and release resets curTime, and the release also counts as one click, so a quick
    /// tap changes the price by exactly one step.
    /// </summary>
    private void PressAddUp(GameObject obj, bool isPress)
    {
        curTime = Time.time;
        isPressedUp = isPress;
        if (isPress == false)
        {
            ClickAddUp(obj);
        }
    }

    private void PressAddDown(GameObject obj, bool isPress)
    {
        curTime = Time.time;
        isPressedDown = isPress;
        if (isPress == false)
        {
            ClickAddDown(obj);
        }
    }

    private void ClickAddDown(GameObject obj)
    {
        uint _curPrice = 0;
        uint.TryParse(addPrice.text, out _curPrice);
        // Lowers only while the result stays at least one increment: with increment 50, 150
        // becomes 100 and 100 becomes 50, but 50 stays.
        if (_curPrice - itemInfo.m_addPrice >= itemInfo.m_addPrice)
        {
            addPrice.text = (_curPrice - itemInfo.m_addPrice).ToString();
            ChangeDownState();
            ChangeUpState();
        }
    }

    private BoxCollider add_upBox, add_downBox;
    private UISprite add_upSprite, add_downSprite;
    private GameObject add_up, add_down;

    //如果小于加价不能点击
    private void ChangeDownState()
    {
        uint _curPrice = 0;
        uint.TryParse(addPrice.text, out _curPrice);
        // The lower button is enabled only when the price is at least two increments, matching
        // ClickAddDown; with increment 50, a price of 100 enables it, while 99 or 50 disable it.
        if (_curPrice <= itemInfo.m_addPrice)
        {
            add_downBox.enabled = false;
            add_downSprite.color = Color.gray;
        }
        else
        {
            if (_curPrice - itemInfo.m_addPrice < itemInfo.m_addPrice)
            {
                add_downBox.enabled = false;
                add_downSprite.color = Color.gray;
            }
            else
            {
                add_downBox.enabled = true;
                add_downSprite.color = Color.white;
            }
        }
    }


    //如果已经到了上限，就不能再加了
    private void ChangeUpState()
    {
        uint _curPrice = 0;
        uint.TryParse(addPrice.text, out _curPrice);
        if (fumo != null)
        {
            // Raising is disabled once the price reaches premium or one more increment would pass
            // it; with a null fumo the button is left as it was.
            if ((long)_curPrice >= fumo.premium || (long)(_curPrice + itemInfo.m_addPrice) > fumo.premium)
            {
                add_upBox.enabled = false;
                add_upSprite.color = Color.gray;
            }
            else
            {
                add_upBox.enabled = true;
                add_upSprite.color = Color.white;
            }
        }
    }

    #endregion

    private void ClickUpDownBtn(GameObject obj)
    {
        // Only swaps the arrow sprites; isHide is read nowhere else in this class.
        isHide = !isHide;
        upSprite.SetActive(!isHide);
        downSprite.SetActive(isHide);
    }

    private void ClickAuctionBtn(GameObject obj)
    {
        // No bid is sent when the auction info names the local player as its role; InitAucView
        // also grays the button in that case.
        if (itemInfo.m_roleID == PelnoTra.LPersistentData.lpRoleId)
        {
            return;
        }
        if (!canAuct)
        {
            return;
        }
        uint _price = 0;
        // The value sent is whatever the raise and lower controls left in the add-price label; an
        // unparsable label sends 0.
        uint.TryParse(addPrice.text, out _price);        
        Singleton<CrossSerPVEManager>.Instance.RequestAuc(_price);
    }

    public void InitAucView(GS2U_responseAttachAuctAck info)
    {
        // Both the remaining time and the progress denominator are reset to the server's time on
        // every update.
        spaceTime = info.m_time;
        countDownTime = info.m_time;
        Database.Item _item = Database.Item.Get((int)info.m_itemID);
        // An unknown item ID stops here, after the timer has already been reset.
        if (_item == null)
        {
            return;
        }
        itemName.text = _item.name;
        count.text = info.m_num.ToString();
        UIResourPath.SetAllIcon(ResourceType.Item, itemIcon, _item.iconPath.ToString());
        UIResourPath.SetAllSprite(ResourceType.Public, itemQuality, "Gridbak_" + _item.quality);

        // Type code 2 selects BindGold, 3 Diamond, 6 BindDiamond, and any other code Gold;
        // CreatInfo picks its message text from the same codes.
        WealthType wealthType = WealthType.Gold;
        if (info.m_type == 2)
        {
            wealthType = WealthType.BindGold;
        }
        else if (info.m_type == 3)
        {
            wealthType = WealthType.Diamond;
        }
        else if (info.m_type == 6)
        {
            wealthType = WealthType.BindDiamond;
        }
        UIResourPath.SetMoneyIcon(wealthType, auctionPriceIcon);
        auctionPriceIcon.MakePixelPerfect();
        UIResourPath.SetMoneyIcon(wealthType, addPriceIcon);
        addPriceIcon.MakePixelPerfect();
        auctionPrice.text = info.m_price.ToString();
        // The increment is copied only while the label is empty, so a bid the player has already
        // adjusted survives later updates.
        if (string.IsNullOrEmpty(addPrice.text))
        {
            addPrice.text = info.m_addPrice.ToString();
        }        

        ChangeDownState();
        ChangeUpState();

        // The bid button's state is set again on every update: disabled and gray in all states
        // when the info's role is the local player, otherwise enabled with its normal colors.
        if (info.m_roleID == PelnoTra.LPersistentData.lpRoleId)
        {
            auctionBtn.transform.GetComponent<BoxCollider>().enabled = false;
            auctionBtn.transform.GetComponent<UISprite>().color = new Color(0.5019608f, 0.5019608f, 0.5019608f);
            auctionBtn.transform.GetComponentInChildren<UILabel>().color = new Color(0.5019608f, 0.5019608f, 0.5019608f);
            UIButtonColor bc = auctionBtn.transform.GetComponent<UIButtonColor>();
            bc.defaultColor = new Color(0.5019608f, 0.5019608f, 0.5019608f);
            bc.hover = new Color(0.5019608f, 0.5019608f, 0.5019608f);
            bc.pressed = new Color(0.5019608f, 0.5019608f, 0.5019608f);
        }
        else
        {
            auctionBtn.transform.GetComponent<BoxCollider>().enabled = true;
            auctionBtn.transform.GetComponent<UISprite>().color = Color.white;
            auctionBtn.transform.GetComponentInChildren<UILabel>().color = Color.white;
            UIButtonColor bc = auctionBtn.transform.GetComponent<UIButtonColor>();
            bc.defaultColor = Color.white;
            bc.hover = new Color(0.88235295f, 0.78431374f, 0.5882353f);
            bc.pressed = new Color(0.7176471f, 0.6392157f, 0.48235294f);
        }
        if (!string.IsNullOrEmpty(info.m_name))
        {
            nameLabel.text = string.Format(Locale.TextManager.GetText_S(Locale.TextDef.AuctionPanel_Text_Bidder), info.m_name);
            // The new line is named one past the current child count, which CreatInfo relies on
            // when it shifts lines by name.
            CreatInfo(info, labelGrid.childCount + 1);
        }
    }

    private Vector3 labelChangePos = new Vector3(0, -30, 0);
    private void CreatInfo(GS2U_responseAttachAuctAck info,int index)
    {
        int num = 1;
        // Shifts existing lines down 30 each, newest first: with children "1" to "3", "3" moves to
        // -30, "2" to -60 and "1" to -90, leaving zero for the new line; each child must be named
        // by its index for Find to locate it.
        for (int i = labelGrid.childCount; i > 0; i--)
        {
            labelGrid.Find(i.ToString()).localPosition = labelChangePos * num;
            num++;
        }
        GameObject go = NGUITools.AddChild(labelGrid.gameObject, labelTmp);
        go.name = index.ToString();
        go.SetActive(true);
        go.transform.localPosition = Vector3.zero;
        UILabel label = go.transform.GetComponentInChildren<UILabel>();
        string desc = Locale.TextManager.GetText_S(Locale.TextDef.UIDuelPanel_Text_34);
        if (info.m_type == 2)
        {
            desc = Locale.TextManager.GetText_S(Locale.TextDef.UIDuelPanel_Text_35);
        }
        else if (info.m_type == 3)
        {
            desc = Locale.TextManager.GetText_S(Locale.TextDef.UIDuelPanel_Text_36);
        }
        else if (info.m_type == 6)
        {
            desc = Locale.TextManager.GetText_S(Locale.TextDef.UIDuelPanel_Text_37);
        }
        label.text = string.Format(desc, info.m_name, info.m_price);
        // The scale tween plays forward, then reverses once, and only after the reverse sets the
        // label pivot to Left; both handlers are added as one-shot.
        TweenScale ts = go.GetComponent<TweenScale>();
        if (ts != null)
        {
            EventDelegate.Add(ts.onFinished, () =>
            {
                ts.PlayReverse();
                EventDelegate.Add(ts.onFinished, () =>
                {
                    label.pivot = UIWidget.Pivot.Left;
                }, true);
            }, true);
            ts.enabled = true;
        }
    }

    private void CountDown()
    {
        // Starting from 10 seconds, ticks show 9.9s, 9.8s and so on with fill 0.99, 0.98, and the
        // panel closes on the first tick that reaches zero or below.
        countDownTime -= 0.1f;
        if (countDownTime <= 0)
        {
            canAuct = false;
            Close();
        }
        else
        {
            canAuct = true;
            time.text = countDownTime.ToString("f1") + "s";
            process.fillAmount = countDownTime / spaceTime;
        }

        // curTime is not refreshed while a button is held, so after 0.5 seconds the price steps on
        // every 0.1 second tick until release.
        if (isPressedUp && Time.time - curTime >= 0.5)
        {
            ClickAddUp(null);
        }
        if (isPressedDown && Time.time - curTime >= 0.5)
        {
            ClickAddDown(null);
        }
    }
}
