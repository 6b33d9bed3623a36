/*
 * A window holding package and storage grids for props, equipment and gems, along with wealth
 * labels, two context buttons, a sort button and an info area. Awake caches widgets, wires clicks
 * and subscribes to goods and property signals, which pass each change to the ItemStorage of the
 * matching container; OnPreDestroy removes the same four subscriptions. Sorting is limited to once
 * per five seconds per container. The timestamp is kept in BackpackInfoManager, and the sort
 * button is greyed during the cooldown. When an npc code is set, Update closes the window once the
 * local player is more than maxDis from that npc.
 */
using UnityEngine;
using PelnoTra;
using Common;
using Goods;
using Network;
using Network.Messages;

/// <summary>
/// 远程打开背包界面和仓库界面，根据参数进行切换
/// </summary>
public class StoragePanel : UIScene
{
    /// <summary>
    /// 最大距离限制
    /// </summary>
    const float maxDis = 3;
    /// <summary>
    /// 对应Npc
    /// </summary>
    private Npc npc;
    /// <summary>
    /// CODE码
    /// </summary>
    private ulong npcCode;
    /// <summary>
    /// 玩家对象
    /// </summary>
    private LocalPlayer localPlayer;
    /// <summary>
    /// 按钮一的信息
    /// </summary>
    private ButtonInformation buttonOne;
    /// <summary>
    /// 按钮二的信息
    /// </summary>
    private ButtonInformation buttonTwo;
    /// <summary>
    /// 两个按钮的父节点
    /// </summary>
    Transform buttons;
    /// <summary>
    /// 按钮一
    /// </summary>
    GameObject m_btnOne;
    /// <summary>
    /// 按钮二
    /// </summary>
    GameObject m_btnTwo;
    /// <summary>
    /// 按钮一名字
    /// </summary>
    UILabel m_btnOneName;
    /// <summary>
    /// 按钮二名字
    /// </summary>
    UILabel m_btnTwoName;
    /// <summary>
    /// 公告
    /// </summary>
    RollMessage rollMsg;
    /// <summary>
    /// 消耗品背包里的ItemStorage
    /// </summary>
    private ItemStorage propsBag;
    /// <summary>
    /// 消耗品仓库里的ItemStorage
    /// </summary>
    private ItemStorage propsStorage;
    /// <summary>
    /// 装备背包里的ItemStorage
    /// </summary>
    private ItemStorage equipBag;
    /// <summary>
    /// 装备仓库里的ItemStorage
    /// </summary>
    private ItemStorage equipStorage;
    /// <summary>
    /// 宝石背包里的ItemStorage
    /// </summary>
    private ItemStorage gemBag;
    /// <summary>
    /// 宝石仓库里的ItemStorage
    /// </summary>
    private ItemStorage gemStorage;
    /// <summary>
    /// 相对对象，负责整体动画效果
    /// </summary>
    Transform m_offset;
    /// <summary>
    /// 钻石值
    /// </summary>
    UILabel m_diamond;
    /// <summary>
    /// 金币值
    /// </summary>
    UILabel m_coin;
    /// <summary>
    /// 关闭按钮
    /// </summary>
    GameObject m_closeBtn;
    /// <summary>
    /// 整理按钮
    /// </summary>
    GameObject m_sortBtn;
    /// <summary>
    /// 整理按钮图片，用来管理按钮是否可点
    /// </summary>
    UISprite m_sortBtnSpr;
    /// <summary>
    /// 帮助按钮
    /// </summary>
    GameObject m_helpBtn;
    /// <summary>
    /// 切换按钮GROUP
    /// </summary>
    int m_group;
    /// <summary>
    /// 当前整理按钮对应的类型
    /// </summary>
    Goods.ContainerType curType = Goods.ContainerType.Item_Location_Equip_Storage;
    /// <summary>
    /// 上次点击整理的时间
    /// </summary>
    float sortTime;
    /// <summary>
    /// 该类型是否是CD中
    /// </summary>
    bool isCd;
    /// <summary>
    /// Time of the last half-second tick in Update, so the cooldown check runs at most once per 0.5
    /// s.
    /// </summary>
    float lastUpdate;

    #region Function
    void Awake()
    {
        m_offset = gameObject.transform.FindChild("Anchor/Offset");
        //消耗品背包
        propsBag = m_offset.FindChild("SwitchPackage/Props/Package/Panel/Items").GetComponent<ItemStorage>();
        //消耗品仓库
        propsStorage = m_offset.FindChild("SwitchPackage/Props/Storage/Panel/Items").GetComponent<ItemStorage>();
        //装备背包
        equipBag = m_offset.FindChild("SwitchPackage/Equipment/Package/Panel/Items").GetComponent<ItemStorage>();
        //装备仓库
        equipStorage = m_offset.FindChild("SwitchPackage/Equipment/Storage/Panel/Items").GetComponent<ItemStorage>();
        //宝石背包
        gemBag = m_offset.FindChild("SwitchPackage/Gem/Package/Panel/Items").GetComponent<ItemStorage>();
        //宝石仓库
        gemStorage = m_offset.FindChild("SwitchPackage/Gem/Storage/Panel/Items").GetComponent<ItemStorage>();
        //钻石值
        m_diamond = m_offset.FindChild("Wealth/Diamond").GetComponent<UILabel>();
        //金币值
        m_coin = m_offset.FindChild("Wealth/Coin").GetComponent<UILabel>();
        //关闭按钮
        m_closeBtn = m_offset.FindChild("CloseButton").gameObject;
        //帮助按钮
        m_helpBtn = m_offset.FindChild("QuestionButton").gameObject;
        //按钮分组
        m_group = m_offset.FindChild("SwitchButton/EquipButton").GetComponent<UIToggle>().group;
        //查看Tips面板的父节点，也是公告的父节点
        rollMsg = m_offset.FindChild("ShowInfo").GetComponent<RollMessage>();
        //两个按钮的父对象
        buttons = m_offset.FindChild("Button");
        //按钮1
        m_btnOne = buttons.FindChild("One").gameObject;
        m_btnOneName = buttons.FindChild("One/Name").GetComponent<UILabel>();
        //按钮2
        m_btnTwo = buttons.FindChild("Two").gameObject;
        m_btnTwoName = buttons.FindChild("Two/Name").GetComponent<UILabel>();
        //整理按钮
        m_sortBtn = buttons.FindChild("Sort").gameObject;
        m_sortBtnSpr = m_sortBtn.GetComponent<UISprite>();

        // The tab buttons only change which container the sort button acts on, and equipment
        // storage is the starting value. All three targets are storage containers; OnClick_Sort
        // adds the matching package.
        UIEventListener.Get(m_offset.FindChild("SwitchButton/EquipButton").gameObject).onClick = (delegate(GameObject _go)
        {
            SetSortButton(Goods.ContainerType.Item_Location_Equip_Storage);
        });

        UIEventListener.Get(m_offset.FindChild("SwitchButton/PropsButton").gameObject).onClick = (delegate(GameObject _go)
        {
            SetSortButton(Goods.ContainerType.Item_Location_Storage);
        });

        UIEventListener.Get(m_offset.FindChild("SwitchButton/GemButton").gameObject).onClick = (delegate(GameObject _go)
        {
            SetSortButton(Goods.ContainerType.Item_Location_Gem_Storage);
        });

        //关联关闭按钮的方法
        UIEventListener.Get(m_closeBtn).onClick += OnClick_Close;
        //关联整理按钮的方法
        UIEventListener.Get(m_sortBtn).onClick += OnClick_Sort;
        //关联帮助按钮的方法
        UIEventListener.Get(m_helpBtn).onClick += OnClick_Help;
        //关联按钮1的方法
        UIEventListener.Get(m_btnOne).onClick = (delegate(GameObject _go)
        {
            // buttonFunc comes from the ButtonInformation set by the last SetButtonInfo call, and
            // the button is visible only while that info is non-null.
            buttonOne.buttonFunc();
        });
        //关联按钮2的方法
        UIEventListener.Get(m_btnTwo).onClick = (delegate(GameObject _go)
        {
            buttonTwo.buttonFunc();
        });
        GetBroadcast();
        InitializeWealth();
        // The window starts with both context buttons hidden and a null item passed to the info
        // area.
        SetButtonInfo(null, null, null);
    }

    public void SetNpcCode(ulong npcCode)
    {
        // A non-zero code turns on the distance check in ChangeDistance; 0 leaves the window open
        // wherever the player is.
        this.npcCode = npcCode;
    }

    /// <summary>
    /// 设置两个按钮的信息
    /// </summary>
    /// <param name="item">公告信息</param>
    /// <param name="one">按钮1</param>
    /// <param name="two">按钮2</param>
    public void SetButtonInfo(GoodsInfoBase item, ButtonInformation one = null, ButtonInformation two = null)
    {
        buttonOne = one;
        buttonTwo = two;
        //按钮1的名字
        m_btnOneName.text = buttonOne == null ? null : buttonOne.buttonName;
        //按钮2的名字
        m_btnTwoName.text = buttonTwo == null ? null : buttonTwo.buttonName;
        //是否显示按钮1
        m_btnOne.SetActive(buttonOne == null ? false : true);
        //是否显示按钮2
        m_btnTwo.SetActive(buttonTwo == null ? false : true);
        //更新公告
        rollMsg.SetShowInfo(item);
    }
    void Update()
    {
        float curTime = Time.time;
        // This runs every 0.5 s. Once more than 5 s have passed since the last sort, a greyed sort
        // button turns white again. After a sort at 100 s, the button whitens at the first tick
        // after 105 s, up to about half a second late.
        if (curTime - lastUpdate > 0.5f)
        {
            lastUpdate = curTime;
            if (curTime - sortTime > 5f)
            {
                if (isCd)
                {
                    isCd = false;
                    m_sortBtnSpr.color = Color.white;
                }
            }
        }
        // The distance check runs every frame, outside the half-second throttle.
        ChangeDistance();
    }

    private void SetSortButton(Goods.ContainerType type)
    {
        curType = type;
        // The timestamp is fetched per container, so switching tabs shows that container's own
        // cooldown rather than the previous tab's.
        sortTime = Singleton<BackpackInfoManager>.Instance.GetBagSortTime(curType);
        if (Time.time - sortTime > 5f)
        {
            isCd = false;
            m_sortBtnSpr.color = Color.white;
        }
        else
        {
            isCd = true;
            m_sortBtnSpr.color = Color.gray;
        }
    }
    /// <summary>
    /// 注册广播
    /// </summary>
    void GetBroadcast()
    {
        Game.Sig.goods.slot_GoodsUpdateAll += OnGoodsUpdateAll;
        Game.Sig.goods.slot_GoodsUpdateOne += OnGoodsUpdateOne;
        Game.Sig.goods.slot_AddBagSlot += OnAddBagSlot;
        Game.Sig.property.slot_AttributeChange_int += OnWealthChange;
    }
    /// <summary>
    /// 预先关闭（不能操作unity对象）
    /// </summary>
    protected override void OnPreDestroy()
    {
        // This must mirror GetBroadcast exactly, because a handler left subscribed keeps a
        // reference to this panel inside the signal delegates.
        Game.Sig.goods.slot_GoodsUpdateAll -= OnGoodsUpdateAll;
        Game.Sig.goods.slot_GoodsUpdateOne -= OnGoodsUpdateOne;
        Game.Sig.goods.slot_AddBagSlot -= OnAddBagSlot;
        Game.Sig.property.slot_AttributeChange_int -= OnWealthChange;
    }
    /// <summary>
    /// 监听单个物品的变化（优先使用）
    /// </summary>
    /// <param name="bagType">背包类型</param>
    /// <param name="index">物品所在索引</param>
    void OnGoodsUpdateOne(byte bagType, byte index)
    {
        // Sends the change to the grid of the matching container; container types not listed are
        // ignored.
        switch (bagType)
        {
            case (byte)Goods.ContainerType.Item_Location_Package:
                propsBag.UpdateOne(index);
                break;
            case (byte)Goods.ContainerType.Item_Location_Storage:
                propsStorage.UpdateOne(index);
                break;
            case (byte)Goods.ContainerType.Item_Location_Equip_Package:
                equipBag.UpdateOne(index);
                break;
            case (byte)Goods.ContainerType.Item_Location_Equip_Storage:
                equipStorage.UpdateOne(index);
                break;
            case (byte)Goods.ContainerType.Item_Location_Gem_Package:
                gemBag.UpdateOne(index);
                break;
            case (byte)Goods.ContainerType.Item_Location_Gem_Storage:
                gemStorage.UpdateOne(index);
                break;
        }
    }
    /// <summary>
    /// 监听背包里所有物品的变化
    /// </summary>
    /// <param name="bagType"></param>
    void OnGoodsUpdateAll(byte bagType)
    {
        // Same routing as OnGoodsUpdateOne, but the whole grid is refreshed.
        switch (bagType)
        {
            case (byte)Goods.ContainerType.Item_Location_Package:
                propsBag.UpdateAll();
                break;
            case (byte)Goods.ContainerType.Item_Location_Storage:
                propsStorage.UpdateAll();
                break;
            case (byte)Goods.ContainerType.Item_Location_Equip_Package:
                equipBag.UpdateAll();
                break;
            case (byte)Goods.ContainerType.Item_Location_Equip_Storage:
                equipStorage.UpdateAll();
                break;
            case (byte)Goods.ContainerType.Item_Location_Gem_Package:
                gemBag.UpdateAll();
                break;
            case (byte)Goods.ContainerType.Item_Location_Gem_Storage:
                gemStorage.UpdateAll();
                break;
        }
    }

    void OnAddBagSlot(byte bagType, byte openNum)
    {
        // Passes the number of newly opened slots to the matching grid; other container types are
        // ignored.
        switch (bagType)
        {
            case (byte)Goods.ContainerType.Item_Location_Package:
                propsBag.AddLable(openNum);
                break;
            case (byte)Goods.ContainerType.Item_Location_Storage:
                propsStorage.AddLable(openNum);
                break;
            case (byte)Goods.ContainerType.Item_Location_Equip_Package:
                equipBag.AddLable(openNum);
                break;
            case (byte)Goods.ContainerType.Item_Location_Equip_Storage:
                equipStorage.AddLable(openNum);
                break;
            case (byte)Goods.ContainerType.Item_Location_Gem_Package:
                gemBag.AddLable(openNum);
                break;
            case (byte)Goods.ContainerType.Item_Location_Gem_Storage:
                gemStorage.AddLable(openNum);
                break;
        }
    }
    /// <summary>
    /// 监听玩家属性的变化(金币与绑定金币)
    /// </summary>
    /// <param name="character">玩家对象</param>
    /// <param name="type">类型</param>
    /// <param name="value">值</param>
    /// <param name="relativeValue"></param>
    void OnWealthChange(Character character, RolebaseAttribute type, int value, bool relativeValue)
    {
        // Only changes to the local player update the labels. Gold goes to m_coin and BindGold to
        // m_diamond, and both are converted to uint before printing.
        if (character == null || !character.IsLocalPlayer())
            return;
        if (type == RolebaseAttribute.Gold)
            m_coin.text = ((uint)value).ToString();
        else if (type == RolebaseAttribute.BindGold)
            m_diamond.text = ((uint)value).ToString();
    }
    /// <summary>
    /// 点击整理按钮简单判断下（防止贪婪狂点）
    /// </summary>
    /// <param name="go"></param>
    void OnClick_Sort(GameObject go)
    {
        // Clicks inside the five-second window do nothing. Otherwise the time is stored first, so
        // SetSortButton greys the button at once.
        if (Time.time - sortTime > 5)
        {
            Singleton<BackpackInfoManager>.Instance.SetBagSortTime(curType, Time.time);
            SetSortButton(curType);

            // A sort request is sent for the current storage container, then the same message is
            // re-typed and sent for its matching package; sorting equipment storage also sorts the
            // equipment package. A type with no listed package returns after the first send.
            U2GS_SortItem msg = new U2GS_SortItem();
            msg.m_type = (byte)curType;
            Networker.Instance.SendMessage(msg);
            switch (curType)
            {
                case Goods.ContainerType.Item_Location_Equip_Storage:
                    msg.m_type = (byte)Goods.ContainerType.Item_Location_Equip_Package;
                    break;
                case Goods.ContainerType.Item_Location_Storage:
                    msg.m_type = (byte)Goods.ContainerType.Item_Location_Package;
                    break;
                case Goods.ContainerType.Item_Location_Gem_Storage:
                    msg.m_type = (byte)Goods.ContainerType.Item_Location_Gem_Package;
                    break;
                default:
                    return;
            }
            Networker.Instance.SendMessage(msg);
        }
    }
    /// <summary>
    /// 根据npc的code码拿到该npc，在拿到玩家对象，算出距离与设置的距离做比较，如大于设置的距离则关闭界面。
    /// </summary>
    void ChangeDistance()
    {
        // A code of 0 means no npc is bound, so there is no distance limit.
        if (npcCode == 0) return;
        if (npc != null && localPlayer != null)
        {
            // Being more than 3 units apart closes the window through the same path as the close
            // button.
            if (Vector3.Distance(npc.position, localPlayer.position) > maxDis)
                OnClick_Close(null);
        }
        else
        {
            // The npc and the player are looked up and then cached. The player is fetched only
            // after the npc is found, and the distance check starts on the next frame. While the
            // npc is not in the active scene, the lookup repeats every frame.
            Scene scene = WorldState.activeScene;
            if (scene != null)
            {
                npc = scene.Find<Npc>(npcCode);
                //取玩家坐标
                if (npc != null)
                    localPlayer = scene.GetLocalPlayer();
            }
        }
    }
    void OnClick_Close(GameObject go)
    {
        Singleton<UIManager>.Instance.CloseScene(this, true);
    }
    /// <summary>
    /// 将相关的一些金币等数值进行初始化赋值（第一次）
    /// </summary>
    void InitializeWealth()
    {
        // Fills the wealth labels once when the window opens; later values arrive through
        // OnWealthChange. Without an active scene or a local player with props, the labels keep
        // their prefab text.
        Scene scene = WorldState.activeScene;
        if (scene == null)
            return;
        Character character = scene.GetLocalPlayer();
        if (character == null || character.props == null)
            return;
        m_coin.text = ((uint)character.props.GetBaseProp<int>(RolebaseAttribute.Gold)).ToString();
        m_diamond.text = ((uint)character.props.GetBaseProp<int>(RolebaseAttribute.BindGold)).ToString();
    }
    /// <summary>
    /// 点击帮助按钮
    /// </summary>
    /// <param name="go"></param>
    void OnClick_Help(GameObject go)
    {
    }
    #endregion
}
