using System.Collections.Generic;
using Network;
using Network.Messages;
using PelnoTra;

namespace Goods
{
    /// <summary>
    /// The role's goods by container, as the server sends them (GS2U_ContainerGoods). An id of
    /// 30000 or more is equipment.
    /// </summary>
    public class BackpackInfoManager : Singleton<BackpackInfoManager>
    {
        public const uint FirstEquipmentId = 30000;

        /// <summary>The role property that holds each kind of money.</summary>
        static readonly Dictionary<WealthType, RolebaseAttribute> s_wealth = new Dictionary<WealthType, RolebaseAttribute>
        {
            { WealthType.Gold, RolebaseAttribute.Gold },
            { WealthType.BindGold, RolebaseAttribute.BindGold },
            { WealthType.Diamond, RolebaseAttribute.Diamond },
            { WealthType.BindDiamond, RolebaseAttribute.BindDiamond },
        };

        readonly Dictionary<ContainerType, Backpack> m_containers = new Dictionary<ContainerType, Backpack>();
        /// <summary>When each container was last sorted (Time.time).</summary>
        readonly Dictionary<ContainerType, float> m_sortTimes = new Dictionary<ContainerType, float>();
        NetMessageReg m_msgReg;

        public override void Initialize()
        {
            m_msgReg = new NetMessageReg(NetMessageReg.Bind<GS2U_ContainerGoods>(OnNetMessage));
        }

        public override void Uninitialize()
        {
            if (m_msgReg != null)
                m_msgReg.Dispose();
            m_msgReg = null;
            m_containers.Clear();
            m_sortTimes.Clear();
        }

        void OnNetMessage(GS2U_ContainerGoods msg)
        {
            var pack = new Backpack();
            foreach (GoodsItem g in msg.m_goods ?? new List<GoodsItem>())
            {
                GoodsInfoBase info = g.m_id >= FirstEquipmentId ? new EquipInfo() : (GoodsInfoBase)new ItemInfo();
                info.m_uid = g.m_uid;
                info.m_id = g.m_id;
                info.m_count = g.m_count;
                info.isBind = g.m_isBind;
                pack.m_goodsOfIndex[g.m_index] = info;
            }
            m_containers[(ContainerType)msg.m_container] = pack;
            Game.Sig.goods.emit_GoodsUpdateAll(msg.m_container);
        }

        /// <summary>When the container was last sorted (Time.time); minus infinity for never.</summary>
        public float GetBagSortTime(ContainerType type)
        {
            float time;
            return m_sortTimes.TryGetValue(type, out time) ? time : float.NegativeInfinity;
        }

        public void SetBagSortTime(ContainerType type, float time)
        {
            m_sortTimes[type] = time;
        }

        /// <summary>The container's goods (empty while the server has sent none).</summary>
        public Backpack GetBackpackInfoByType(ContainerType type)
        {
            Backpack pack;
            return m_containers.TryGetValue(type, out pack) ? pack : new Backpack();
        }

        public GoodsInfoBase GetGoodsByIndex(ContainerType type, byte index)
        {
            GoodsInfoBase info;
            return GetBackpackInfoByType(type).m_goodsOfIndex.TryGetValue(index, out info) ? info : null;
        }

        /// <summary>The pieces of equipment of that id in the bag.</summary>
        public List<EquipInfo> GetEquipListById(int id)
        {
            var list = new List<EquipInfo>();
            foreach (GoodsInfoBase info in GetBackpackInfoByType(ContainerType.Item_Location_Bag).m_goodsOfIndex.Values)
                if (info is EquipInfo && info.m_id == id)
                    list.Add((EquipInfo)info);
            return list;
        }

        /// <summary>How many of the item are in the bag, or, for money, how much the role has of the WealthType id.</summary>
        public static long GetItemNum(ContainerType type, int id, bool wealth = false)
        {
            return GetItemNum((int)type, id, wealth);
        }

        /// <summary>How many of the item are in the bag, or, for money, how much the role has of the WealthType id.</summary>
        public static long GetItemNum(int kind, int id, bool wealth)
        {
            if (wealth)
                return LPersistentData.props == null ? 0 : LPersistentData.props.GetBaseProp<long>(s_wealth[(WealthType)id]);
            long count = 0;
            foreach (GoodsInfoBase info in Instance.GetBackpackInfoByType(ContainerType.Item_Location_Bag).m_goodsOfIndex.Values)
                if (info.m_id == id)
                    count += info.m_count;
            return count;
        }
    }
}
