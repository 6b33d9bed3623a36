/*
 * Lets the player choose how many of one item to spend on raising the wing, then sends that count
 * to the server as a U2GS_WingRise message. Open reuses or opens the scene, sets ItemID and calls
 * Init. Init fills in the icon and name and sets the count to its cap through OnMax. After that
 * the count changes while the plus or minus button is held (stepped in Update) or when the number
 * is dragged. The max button and the bind toggle reset it to the cap.
 */
using System;
using UnityEngine;
using System.Linq;
using Common;
using Database;
using Protocol;
using Locale;
using Network;
using Network.Messages;
using PelnoTra;
using Goods;

public class WingOneTouch : UIScene 
{
    /// <summary>
    /// Time of the last step while plus or minus is held; Update steps again only after 0.1 s has
    /// passed.
    /// </summary>
    private float m_curTime = 0;               //用于按下加减号后，计算时间
    private int m_curNum = 0;

	private int m_maxNum = 0;
	/// <summary>
	/// 0 when no button is held, 1 while plus is held, 2 while minus is held.
	/// </summary>
	private byte m_status = 0;
    private UILabel m_number;
    private UISprite m_itemIcon;
    private UILabel m_itemName;
    private Transform m_bindFlag;
    private int ItemID;
    private int m_itemDieMax;

    public static WingOneTouch Open(int id)
    {
        WingOneTouch wing = Singleton<UIManager>.Instance.FindUISceneByType<WingOneTouch>();
        if (wing == null)
        {
            wing = Singleton<UIManager>.Instance.OpenScene<WingOneTouch>("UI/Panel/wing/WingOneTouch");
        }
        else
        {
            wing.gameObject.SetActive(true);
        }

        wing.ItemID = id;
        wing.Init();

        return wing;
    }

	public void Init()
	{
	    m_maxNum = 0;
        string iconPath = string.Empty;
        string name = string.Empty;

        Item info = Item.Get(ItemID);
        if (info != null)
        {
            iconPath = info.iconPath.ToString();
            name = info.name;
            m_itemDieMax = info.maxAmount;
        }

        UIResourPath.SetAllIcon<UISprite>(ResourceType.Item, m_itemIcon, iconPath);
        m_itemName.text = name;
        OnMax(null);	
	}

	void Awake()
	{
        UIEventListener.Get(transform.Find("Anchor/Offset/CloseBtn").gameObject).onClick += OnClose;
        UIEventListener.Get(transform.Find("Anchor/Offset/numberInfo/AddButton").gameObject).onPress += OnClickAddOrMinus;
        UIEventListener.Get(transform.Find("Anchor/Offset/numberInfo/MinusButton").gameObject).onPress += OnClickAddOrMinus;
        UIEventListener.Get(transform.Find("Anchor/Offset/numberInfo/MaxButton").gameObject).onClick += OnMax;
        UIEventListener.Get(transform.Find("Anchor/Offset/numberInfo/Num/Bg").gameObject).onDrag += OnDragNum;

        Transform bind = transform.Find("Anchor/Offset/BindFlag");
        m_bindFlag = bind.Find("select");
        // The bind flag starts on each time the scene wakes. Its state picks the bag filter in
        // OnMax and the m_firstBind value in OnUse.
        m_bindFlag.gameObject.SetActive(true);
        UIEventListener.Get(bind.gameObject).onClick += OnToggle;

        UIEventListener.Get(transform.Find("Anchor/Offset/Use").gameObject).onClick += OnUse;

        m_number = transform.Find("Anchor/Offset/numberInfo/Num").GetComponent<UILabel>();
        m_itemName = transform.Find("Anchor/Offset/Item/Label").GetComponent<UILabel>();
        m_itemIcon = transform.Find("Anchor/Offset/Item").GetComponent<UISprite>();
	}

    void OnClose(GameObject go)
    {
        Singleton<UIManager>.Instance.CloseScene(this, true);
    }

    void OnToggle(GameObject go)
    {
        bool active = !m_bindFlag.gameObject.activeSelf;
        m_bindFlag.gameObject.SetActive(active);
        OnMax(null);
    }

    void OnUse(GameObject go)
    {
        // A cap of 0 shows a not-enough-items prompt, and a count of 0 sends nothing; the window
        // closes in every case.
        if (m_maxNum == 0)
        {
            Singleton<SinglePanelMgr>.Instance.MessagePanel(MsgType.SystemPrompt, TextManager.GetText_S(TextDef.Wing_NoEnoughItem), null, null);
        }
        else if (m_curNum > 0)
        {
            U2GS_WingRise wing = new U2GS_WingRise();
            wing.m_itemID = (uint)ItemID;
            wing.m_itemNum = (uint)m_curNum;
            wing.m_firstBind = m_bindFlag.gameObject.activeSelf ? (byte)1 : (byte)0;
            Networker.Instance.SendMessage(wing);
        }
        OnClose(null);
    }

    void OnMax(GameObject go)
    {
        // With no wing row for the current level, gold is not counted and the gold cap stays 1.
        int wingMax = 1;
        Database.Wing wing = Database.Wing.Get(Singleton<PanelLogicManager>.Instance.wingPanelLogic.nowLevel);
        if(wing != null)
        {
            ulong myGold = (ulong) LPersistentData.props.GetBaseProp<int>(RolebaseAttribute.Gold) + (ulong) LPersistentData.props.GetBaseProp<int>(RolebaseAttribute.BindGold);
            // Number of rises that gold plus bound gold can pay for; for example, 500 + 300 at a
            // cost of 200 gives 4.
            wingMax = (int)(myGold / (ulong) wing.cast_money);
        }

        int itemCount= Singleton<BackpackInfoManager>.Instance.GetItemCountInBag(ItemID, Goods.ContainerType.Item_Location_Bag, m_bindFlag.gameObject.activeSelf ? 1 : -1);
        // The count is capped by the item's maxAmount, by the matching items in the bag and by
        // what the gold covers, and is then reset to that cap.
        m_maxNum = Math.Min(m_itemDieMax, itemCount);
        m_maxNum = Math.Min(m_maxNum, wingMax);
        m_curNum = m_maxNum;
        m_number.text = m_curNum.ToString();
    }

	void OnClickAddOrMinus(GameObject go , bool isPressed)
	{
		if(isPressed)
		{
			// The direction comes from the pressed button's name.
			m_status = (go.name == "AddButton") ? (byte)1 : (byte)2;
		}
		else
		{
			m_status = 0;
		}
	}

    void OnDragNum(GameObject go, Vector2 num)
    {
        int target = m_curNum;
        // The horizontal drag delta is truncated to int, so a small move such as 0.9 changes
        // nothing. The result is clamped to 0..m_maxNum.
        target += (int)num.x;
        target = Math.Max(target, 0);
        target = Math.Min(target, m_maxNum);

        m_curNum = target;
        m_number.text = m_curNum.ToString();
    }

	void Update()
	{
		if(m_status == 0)
		{
			return;
		}

		// Holding a button steps the count by one about every 0.1 s, clamped to 0..m_maxNum.
		if ((Time.time - m_curTime) > 0.1f)
		{
            m_curTime = Time.time;
			if (m_status == 1)
			{
				++m_curNum;
				m_curNum = Math.Min(m_maxNum, m_curNum);
			}
			else
			{
				--m_curNum;
				m_curNum = Math.Max(m_curNum, 0);
			}
            m_number.text = m_curNum.ToString();
		}
	}
}
