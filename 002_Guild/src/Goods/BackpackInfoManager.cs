using System.Collections.Generic;
using Network;
using Network.Messages;
using PelnoTra;

namespace Goods
{
    /// <summary>
    /// The role's goods by container and the containers' slots, as the server sends them
    /// (GS2U_ContainerGoods), and their use (U2GS_PlayerUseItem). An id of 30000 or more is
    /// equipment.
    /// </summary>
    public class BackpackInfoManager : Singleton<BackpackInfoManager>
    {
        public const uint FirstEquipmentId = 30000;

        /// <summary>The role property that holds each kind of money.</summary>
        static readonly Dictionary<WealthType, RolebaseAttribute> m_wealth = new Dictionary<WealthType, RolebaseAttribute>
        {
            { WealthType.Gold, RolebaseAttribute.Gold },
            { WealthType.BindGold, RolebaseAttribute.BindGold },
            { WealthType.Diamond, RolebaseAttribute.Diamond },
            { WealthType.BindDiamond, RolebaseAttribute.BindDiamond },
        };

        readonly Dictionary<ContainerType, Backpack> m_containers = new Dictionary<ContainerType, Backpack>();
        readonly Dictionary<ContainerType, int> m_capacities = new Dictionary<ContainerType, int>();
        /// <summary>When each item id was last used (Time.time).</summary>
        static readonly Dictionary<int, float> m_useTimes = new Dictionary<int, float>();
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
            {
                m_msgReg.Dispose();
            }

            m_msgReg = null;
            UninitializeData();
        }

        public void UninitializeData()
        {
            m_containers.Clear();
            m_capacities.Clear();
            m_sortTimes.Clear();
            m_useTimes.Clear();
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
            m_capacities[(ContainerType)msg.m_container] = msg.m_capacity;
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

        /// <summary>Whether every slot of the bag holds goods (not while the server has not told its slots).</summary>
        public bool BackPackIsfull()
        {
            int capacity;
            return m_capacities.TryGetValue(ContainerType.Item_Location_Bag, out capacity) && capacity > 0
                && GetBackpackInfoByType(ContainerType.Item_Location_Bag).m_goodsOfIndex.Count >= capacity;
        }

        /// <summary>The container's free slots (none while the server has not told its slots).</summary>
        public int GetBackpackLaveNumByType(ContainerType type)
        {
            int capacity;
            if (!m_capacities.TryGetValue(type, out capacity))
            {
                return 0;
            }

            return System.Math.Max(0, capacity - GetBackpackInfoByType(type).m_goodsOfIndex.Count);
        }

        /// <summary>The items in the bag that are used in that way (the item table's useType).</summary>
        public List<ItemInfo> GetItemList(int useType)
        {
            var list = new List<ItemInfo>();
            foreach (GoodsInfoBase info in GetBackpackInfoByType(ContainerType.Item_Location_Bag).m_goodsOfIndex.Values)
            {
                Database.Item row = info is ItemInfo ? Database.Item.Get((int)info.m_id) : null;
                if (row != null && row.useType == useType)
                {
                    list.Add((ItemInfo)info);
                }
            }
            return list;
        }

        /// <summary>
        /// Uses count of the goods of that uid; with checkInterval, a use of the same item sooner
        /// than interval seconds after the last is dropped.
        /// </summary>
        public static void SendPlayerUseItem(ulong uid, int id, ushort count, bool checkInterval, float interval = 0)
        {
            float last;
            if (checkInterval && m_useTimes.TryGetValue(id, out last) && UnityEngine.Time.time - last < interval)
            {
                return;
            }

            m_useTimes[id] = UnityEngine.Time.time;
            U2GS_PlayerUseItem msg = new U2GS_PlayerUseItem();
            msg.m_uid = uid;
            msg.m_count = count;
            Networker.Instance.SendMessage(msg);
        }

        /// <summary>The pieces of equipment of that id in the bag.</summary>
        public List<EquipInfo> GetEquipListById(int id)
        {
            var list = new List<EquipInfo>();
            foreach (GoodsInfoBase info in GetBackpackInfoByType(ContainerType.Item_Location_Bag).m_goodsOfIndex.Values)
            {
                if (info is EquipInfo && info.m_id == id)
                {
                    list.Add((EquipInfo)info);
                }
            }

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
            {
                return LPersistentData.props == null ? 0 : LPersistentData.props.GetBaseProp<long>(m_wealth[(WealthType)id]);
            }

            return Instance.GetItemCountInBag(id);
        }

        /// <summary>
        /// How many of the item a container holds; bind -1 counts all, 0 only the unbound and 1
        /// only the bound ones.
        /// </summary>
        public int GetItemCountInBag(int id, ContainerType type = ContainerType.Item_Location_Bag, int bind = -1)
        {
            int count = 0;
            foreach (GoodsInfoBase info in GetBackpackInfoByType(type).m_goodsOfIndex.Values)
            {
                if (info.m_id == id && (bind < 0 || info.isBind == (bind == 1)))
                {
                    count += (int)info.m_count;
                }
            }

            return count;
        }
    }
}
