/*
 * Holds the role's fashions as FashionData built from the fashion table and merged from
 * GS2U_FashionList, and turns table rows into property lists for a career. Initialize reads the
 * forever-day setting, binds the list message and subscribes to attribute changes; Uninitialize
 * undoes both and starts an empty list. Each fashion in a message is updated in place or added,
 * then announced with Sig.fashion.emit_UpdateFashion. A change to one of three worn-fashion
 * attributes is passed on as emit_ChangeFashion.
 */
using System.Collections.Generic;
using Common;
using Game;
using Network;
using Network.Messages;
using PelnoTra;

namespace Fashion
{
    /// <summary>
    /// The role's fashions, as the server sends them (GS2U_FashionList), and the signals of their
    /// changes and of the worn ones.
    /// </summary>
    public class FashionManager : Singleton<FashionManager>
    {
        public const int SecendsOneDay = 86400;

        /// <summary>A fashion with this many days left is kept for good (GlobalSetup fashion_foreverday).</summary>
        public int foreverDay;
        public List<FashionData> FashionList = new List<FashionData>();
        NetMessageReg m_msgReg;

        public override void Initialize()
        {
            Database.GlobalSetup forever = Database.GlobalSetup.Get("fashion_foreverday");
            // Without the setting, foreverDay is 0, which makes the forever threshold in TimeDes 0
            // seconds.
            foreverDay = forever == null ? 0 : forever.setpara.Get<int>(0);
            m_msgReg = new NetMessageReg(NetMessageReg.Bind<GS2U_FashionList>(OnNetMessage));
            Sig.property.slot_AttributeChange_int += OnAttributeChange;
        }

        public override void Uninitialize()
        {
            // Unsubscribing mirrors Initialize; without it the handler would stay on the static
            // signal after shutdown.
            Sig.property.slot_AttributeChange_int -= OnAttributeChange;
            if (m_msgReg != null)
            {
                m_msgReg.Dispose();
            }

            m_msgReg = null;
            FashionList = new List<FashionData>();
        }

        void OnNetMessage(GS2U_FashionList msg)
        {
            // The message is merged: fashions it leaves out keep their entry and time, and a null
            // list changes nothing.
            foreach (FashionInfo info in msg.m_fashions ?? new List<FashionInfo>())
            {
                FashionData data = GetFashionByID((int)info.m_fashionID);
                if (data == null)
                {
                    Database.Fashion row = Database.Fashion.Get((int)info.m_fashionID);
                    if (row == null)
                    {
                        // An id missing from the fashion table is skipped and announced to no one.
                        continue;
                    }

                    data = new FashionData(row);
                    FashionList.Add(data);
                }
                data.Time = info.m_time;
                Sig.fashion.emit_UpdateFashion(data);
            }
        }

        /// <summary>Tells of a change of the worn fashions.</summary>
        void OnAttributeChange(Character character, RolebaseAttribute type, int value, bool relativeValue)
        {
            // Only these three attributes are passed on; every other property change is ignored
            // here.
            if (type == RolebaseAttribute._FashionBegin || type == RolebaseAttribute.FashionMinorHand || type == RolebaseAttribute.FashionClothes)
            {
                Sig.fashion.emit_ChangeFashion(character, type, value);
            }
        }

        public FashionData GetFashionByID(int id)
        {
            return FashionList.Find(f => f.ID == id);
        }

        /// <summary>How many of the role's fashions have time left.</summary>
        public int GetHaveFashionNum
        {
            // Expired fashions (0 or less, including -1 for renewal) are not counted.
            get { return FashionList.FindAll(f => f.Time > 0).Count; }
        }

        /// <summary>Those with time left first, then by quality (highest first), then by id.</summary>
        public void SortFashionList()
        {
            FashionList.Sort((a, b) =>
            {
                // Having time left decides first. For A with time 100 and quality 3 against B with
                // time 0 and quality 5, A comes first. Between two with time left, quality 5
                // precedes quality 3, and equal qualities are ordered by smaller id.
                if ((a.Time > 0) != (b.Time > 0))
                {
                    return a.Time > 0 ? -1 : 1;
                }

                return a.Quality != b.Quality ? b.Quality - a.Quality : a.ID - b.ID;
            });
        }

        /// <summary>The part of the role's model that a fashion type dresses.</summary>
        public static RoleSkin.EquipType GetFashionType(int type)
        {
            switch ((FashionType)type)
            {
                case FashionType.MajorHand:
                    return RoleSkin.EquipType.Weapon;
                case FashionType.MinorHand:
                    return RoleSkin.EquipType.Offhand;
                // Clothes and any value outside the enum dress the body.
                default:
                    return RoleSkin.EquipType.Body;
            }
        }

        /// <summary>A fashion's properties for a career; null without the row.</summary>
        public static TProperty[] GetPropertyByCareer(Database.Fashion row, int career)
        {
            if (row == null)
            {
                return null;
            }

            var list = new List<TProperty>();
            for (int i = 0; i < row.property.GetArrayCount(); i++)
            {
                Common.DataTable p = row.property.GetTable(i);
                // Property rows are id, value, calculation flag, career. Career 0 fits all
                // careers, and flag 1 sets calcType. No match gives an empty array, not null.
                if (p.GetInteger(3) == 0 || p.GetInteger(3) == career)
                {
                    list.Add(new TProperty { id = p.GetInteger(0), value = (float)p.GetNumber(1), calcType = p.GetInteger(2) == 1 });
                }
            }
            return list.ToArray();
        }

        /// <summary>The wardrobe's bonus for each fashion owned, for a career (the fashion collection table).</summary>
        public static TProperty[] GetColPropertyByCareer(int career)
        {
            var list = new List<TProperty>();
            foreach (int id in Database.FashionCollection.GetKeys(true))
            {
                Database.FashionCollection row = Database.FashionCollection.Get(id);
                TProperty[] props = null;
                // Careers outside these five add nothing from the row.
                switch ((Career)career)
                {
                    case Career.Knight: props = row.KnightProperty; break;
                    case Career.Magician: props = row.MagicianProperty; break;
                    case Career.Bravo: props = row.BravoProperty; break;
                    case Career.SoulReaper: props = row.SoulReaperProperty; break;
                    case Career.Mechanic: props = row.MechanicProperty; break;
                }
                if (props != null)
                {
                    list.AddRange(props);
                }
            }
            return list.ToArray();
        }
    }
}
