using Game;
using Goods;
using PelnoTra;

/// <summary>
/// The wings' logic: the role's wing level, and the hand-on of the wing properties (level, exp),
/// the money and the bag to the wing panel while it is open. PanelLogicManager runs its hooks;
/// the signals are held while a map is entered (Initialize to Uninitialize).
/// </summary>
public class WingPanelLogic
{
    /// <summary>The wing exp last told, to show what a feeding added.</summary>
    int m_wingExp;

    /// <summary>The role's wing level (the wing table's id); 0 before the role's properties arrive.</summary>
    public int nowLevel
    {
        get { return LPersistentData.props == null ? 0 : LPersistentData.props.GetBaseProp<int>(RolebaseAttribute.WingLevel); }
    }

    public void Initialize()
    {
        m_wingExp = LPersistentData.props == null ? 0 : LPersistentData.props.GetBaseProp<int>(RolebaseAttribute.PriProp_WingExp);
        Sig.property.slot_AttributeChange_int += OnAttributeChange;
        Sig.goods.slot_GoodsUpdateAll += OnGoodsUpdateAll;
    }

    public void Uninitialize()
    {
        Sig.property.slot_AttributeChange_int -= OnAttributeChange;
        Sig.goods.slot_GoodsUpdateAll -= OnGoodsUpdateAll;
    }

    public void EnterGameCreateMsg()
    {
    }

    public void QuitGameDestoryMsg()
    {
    }

    public void EnterToLoginInitData()
    {
    }

    public void BackToLoginClearData()
    {
        m_wingExp = 0;
    }

    public void Tick(float deltaTime)
    {
    }

    /// <summary>
    /// A new level refreshes the whole panel; new exp shows its change (new minus old, so it is
    /// negative where a level up used the exp) and fills the bar; money recolours the cost below
    /// the last level.
    /// </summary>
    void OnAttributeChange(Character character, RolebaseAttribute type, int value, bool relativeValue)
    {
        // The role's own properties come with no character outside a map.
        if (character != null && !character.IsLocal())
        {
            return;
        }

        int preExp = m_wingExp;
        if (type == RolebaseAttribute.PriProp_WingExp)
        {
            m_wingExp = value;
        }

        WingPanel panel = Singleton<SinglePanelMgr>.Instance.TryGetWingPanel();
        if (panel == null)
        {
            return;
        }

        switch (type)
        {
            case RolebaseAttribute.WingLevel:
                panel.UpdateLevel(value);
                break;
            case RolebaseAttribute.PriProp_WingExp:
                if (value != preExp)
                {
                    panel.ShowExpChange(value - preExp);
                }

                panel.UpdateExp(value, nowLevel);
                break;
            case RolebaseAttribute.Gold:
            case RolebaseAttribute.BindGold:
                // The last level shows no cost ("-/-").
                Database.Wing wing = Database.Wing.Get(nowLevel);
                if (wing != null && wing.exp != -1)
                {
                    panel.UpdateMoney(nowLevel);
                }

                break;
        }
    }

    void OnGoodsUpdateAll(byte container)
    {
        WingPanel panel = Singleton<SinglePanelMgr>.Instance.TryGetWingPanel();
        if (panel != null && (ContainerType)container == ContainerType.Item_Location_Bag)
        {
            panel.UpdateSelectItemNum();
        }
    }
}
