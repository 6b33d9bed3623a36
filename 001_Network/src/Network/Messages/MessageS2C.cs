/*
 * Defines the binary messages a client exchanges with a game server for activity-map rankings, red
 * envelopes and runes, plus the record types nested inside them. Classes with a static Create and
 * an overridden Deserialize are decoded from a BinaryReader. Classes with an overridden Serialize
 * are encoded to a BinaryWriter, and DeleteRunes does both. Every method reads or writes its
 * fields one by one through MessageSerializer, so the order of the calls is the wire layout. Each
 * method returns the number of bytes it consumed or produced, taken as the change in the stream
 * position.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace Network.Messages
{
    #region 魔法符文 2015/01/12
    /// <summary>
    /// Inbound ranking data for one activity: a one-byte activity type followed by a list of
    /// ActivityMapRankData entries.
    /// </summary>
    public class GS2U_ActivityMapRankData : BaseMessage
    {
		/// <summary>
		/// The message ID constant; GetId returns the same enum value, so the two must be changed
		/// together.
		/// </summary>
		public const MessageType ID = MessageType.MSG_GS2U_ActivityMapRankData;
		public byte m_type;
		public List<ActivityMapRankData> m_data;

		public GS2U_ActivityMapRankData()
		{
		}

		/// <summary>
		/// A factory that hides the base Create with `new`: it builds an empty instance and fills
		/// it from the reader, leaving the stream positioned just after this message's fields.
		/// </summary>
		new public static BaseMessage Create(BinaryReader s)
		{
			GS2U_ActivityMapRankData p = new GS2U_ActivityMapRankData();
			p.Deserialize(s);
			return p;
		}

		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_ActivityMapRankData;
		}

		/// <summary>
		/// Reads the fields in wire order and returns the byte count, so a read that starts at
		/// position 10 and ends at 25 returns 15.
		/// </summary>
		public override int Deserialize(BinaryReader reader)
		{
			// Reading BaseStream.Position requires a seekable stream; on a non-seekable stream
			// this line throws NotSupportedException before any field is read.
			long startPosition = reader.BaseStream.Position;
			m_type = MessageSerializer.Read_Byte(reader);//活动ID
			// The list is read after the type byte, so its encoding begins right where the byte
			// ends; swapping these two reads would misparse both values.
			m_data = MessageSerializer.ReadList_ActivityMapRankData(reader);//排名数据
			return (int)(reader.BaseStream.Position - startPosition);
		}
	}


    /// <summary>
    /// Inbound report of the player's own ranking and damage for one activity type.
    /// </summary>
    public class GS2U_MyRankingAndDamage : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_GS2U_MyRankingAndDamage;
        public byte m_type; //活动
        public ushort m_ranking; //排名
        public uint m_damage; //伤害
        public GS2U_MyRankingAndDamage()
        {
        }

        new public static BaseMessage Create(BinaryReader s)
        {
            GS2U_MyRankingAndDamage p = new GS2U_MyRankingAndDamage();
            p.Deserialize(s);
            return p;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_MyRankingAndDamage;
        }

        /// <summary>
        /// The fields are read as byte, UInt16 and UInt32, in that order; a start at position 40
        /// and an end at 47 returns 7.
        /// </summary>
        public override int Deserialize(BinaryReader reader)
        {
            long startPosition = reader.BaseStream.Position;
            m_type = MessageSerializer.Read_Byte(reader);
            m_ranking = MessageSerializer.Read_UInt16(reader);
            m_damage = MessageSerializer.Read_UInt32(reader);
            return (int)(reader.BaseStream.Position - startPosition);
        }
    }

    /// <summary>
    /// Inbound count of the player's kills for one activity type.
    /// </summary>
    public class GS2U_MyKillNumber : BaseMessage
    {
		public const MessageType ID = MessageType.MSG_GS2U_MyKillNumber;
		public byte m_type;
		public ushort m_killNumber;

		public GS2U_MyKillNumber()
		{
		}

		new public static BaseMessage Create(BinaryReader s)
		{
			GS2U_MyKillNumber p = new GS2U_MyKillNumber();
			p.Deserialize(s);
			return p;
		}

		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_MyKillNumber;
		}

		/// <summary>
		/// Reads the activity byte and then the UInt16 kill count, so the count cannot exceed
		/// 65535.
		/// </summary>
		public override int Deserialize(BinaryReader reader)
		{
			long startPosition = reader.BaseStream.Position;
			m_type = MessageSerializer.Read_Byte(reader);
			m_killNumber = MessageSerializer.Read_UInt16(reader);
			return (int)(reader.BaseStream.Position - startPosition);
		}
	}
    #endregion
    #region 2015/02/06 新抢红包
    /// <summary>
    /// 发红包
    /// </summary>
    public class U2GS_ConfigRedEnvelope : BaseMessage
    {
        /// <summary>
        /// Outbound request to send a red envelope; it has a Serialize override but no Create or
        /// Deserialize, so it is only ever written.
        /// </summary>
        public const MessageType ID = MessageType.MSG_U2GS_ConfigRedEnvelope;
        public byte m_redType;        //红包类型  1：绑钻红包  2：平台币红包  3：充值红包
        public byte m_targetType;     //红包对象  1：世界红包   2：帮会红包   3：私聊红包 
        public ulong m_targetUID;     //发送给谁的 UID
        public uint m_allNumber;      //红包总个数
        public uint m_allMoney;       //红包总金额
        /// <summary>
        /// Starts as String.Empty rather than null, so a sender that never sets a blessing still
        /// passes a non-null string to Write_String.
        /// </summary>
        public string m_luckContent = String.Empty;  //祝福语
        public U2GS_ConfigRedEnvelope()
        {
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_ConfigRedEnvelope;
        }

        /// <summary>
        /// Writes the six fields in declaration order and returns the bytes written; the values go
        /// out exactly as set, with no range check on the type codes, count or amount.
        /// </summary>
        public override int Serialize(BinaryWriter writer)
        {
            // The start position is captured before any write, so the returned length covers only
            // this message's fields and not earlier data in the stream.
            long startPosition = writer.BaseStream.Position;
            MessageSerializer.Write_Byte(writer, m_redType);
            MessageSerializer.Write_Byte(writer, m_targetType);
            MessageSerializer.Write_UInt64(writer, m_targetUID);
            MessageSerializer.Write_UInt32(writer, m_allNumber);
            MessageSerializer.Write_UInt32(writer, m_allMoney);
            // The blessing string is written last, so any fixed-width field added later must go
            // before this line or the other side must be changed to match.
            MessageSerializer.Write_String(writer, m_luckContent);
            return (int)(writer.BaseStream.Position - startPosition);
        }
    }

    /// <summary>
    /// 同步红包信息内容
    /// </summary>
    public class GS2U_addRedEnvelope : BaseMessage
    {
        /// <summary>
        /// Inbound notice of a new red envelope, carrying its UID and the sender's role name.
        /// </summary>
        public const MessageType ID = MessageType.MSG_GS2U_addRedEnvelope;
        public ulong m_redUID;
        public string m_sendRoleName = String.Empty;
        public GS2U_addRedEnvelope()
        {
        }

        new public static BaseMessage Create(BinaryReader s)
        {
            GS2U_addRedEnvelope p = new GS2U_addRedEnvelope();
            p.Deserialize(s);
            return p;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_addRedEnvelope;
        }

        /// <summary>
        /// Reads the UID as UInt64 and then the sender name; the returned count includes however
        /// many bytes Read_String consumes.
        /// </summary>
        public override int Deserialize(BinaryReader reader)
        {
            long startPosition = reader.BaseStream.Position;
            m_redUID = MessageSerializer.Read_UInt64(reader);
            m_sendRoleName = MessageSerializer.Read_String(reader);
            return (int)(reader.BaseStream.Position - startPosition);
        }
    }

    /// <summary>
    /// Outbound query for one red envelope by UID, together with a boolean flag.
    /// </summary>
    public class U2GS_ConfigRedEnvelopeInfo : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_U2GS_ConfigRedEnvelopeInfo;
        public ulong m_redUID;
        public bool m_canRob;
        public U2GS_ConfigRedEnvelopeInfo()
        {
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_ConfigRedEnvelopeInfo;
        }

        /// <summary>
        /// Writes the UInt64 UID and then the flag; the length is the position change, e.g. from 0
        /// to 9 if the boolean takes one byte.
        /// </summary>
        public override int Serialize(BinaryWriter writer)
        {
            long startPosition = writer.BaseStream.Position;
            MessageSerializer.Write_UInt64(writer, m_redUID);
            MessageSerializer.Write_Boolean(writer, m_canRob);
            return (int)(writer.BaseStream.Position - startPosition);
        }
    }

  
    /// <summary>
    /// One grab record inside a red envelope; unlike the top-level messages it derives from
    /// SerializeAble and has no ID, so it only travels nested inside other messages.
    /// </summary>
    public class takeHistory : SerializeAble
    {
        public ulong m_takeRoleID;         //抢红包人ID
        public string m_takeName = String.Empty;         //抢红包人名字
        public uint m_takeTime;              //抢红包时间
        public uint m_takeMoney;            //抢红包金额
        public takeHistory()
        { }
        /// <summary>
        /// Writes role ID, name, time and amount; Deserialize below reads the same four fields in
        /// the same order, so a change to one method must be mirrored in the other.
        /// </summary>
        public override int Serialize(BinaryWriter writer)
        {
            long startPosition = writer.BaseStream.Position;
            MessageSerializer.Write_UInt64(writer, m_takeRoleID);
            MessageSerializer.Write_String(writer, m_takeName);
            MessageSerializer.Write_UInt32(writer, m_takeTime);
            MessageSerializer.Write_UInt32(writer, m_takeMoney);
            return (int)(writer.BaseStream.Position - startPosition);
        }

        /// <summary>
        /// Mirror of Serialize; a start at 100 and an end at 130 returns 30, the bytes taken by
        /// this one record.
        /// </summary>
        public override int Deserialize(BinaryReader reader)
        {
            long startPosition = reader.BaseStream.Position;
            m_takeRoleID = MessageSerializer.Read_UInt64(reader);
            m_takeName = MessageSerializer.Read_String(reader);
            m_takeTime = MessageSerializer.Read_UInt32(reader);
            m_takeMoney = MessageSerializer.Read_UInt32(reader);
            return (int)(reader.BaseStream.Position - startPosition);
        }
    }


    /// <summary>
    /// Full state of a red envelope, nested in both the info reply and the grab reply.
    /// </summary>
    public class ConfigRedEnvelope : SerializeAble
    {
        public ulong m_redUID;
        public byte m_targetType;
        public string m_luckContent = String.Empty;
        public string m_createRoleName = String.Empty;
        public byte m_createRoleCareer;
        public uint m_sendNumber;
        public uint m_takenNumber;
        /// <summary>
        /// Has no initializer, so it stays null until Deserialize assigns the list read from the
        /// stream.
        /// </summary>
        public List<takeHistory> m_takenList;
        public ConfigRedEnvelope()
        { }

        /// <summary>
        /// Writes the scalar fields first and the grab-history list last, matching the read order
        /// in Deserialize.
        /// </summary>
        public override int Serialize(BinaryWriter writer)
        {
            long startPosition = writer.BaseStream.Position;
            MessageSerializer.Write_UInt64(writer, m_redUID);
            MessageSerializer.Write_Byte(writer, m_targetType);
            MessageSerializer.Write_String(writer, m_luckContent);
            MessageSerializer.Write_String(writer, m_createRoleName);
            MessageSerializer.Write_Byte(writer, m_createRoleCareer);
            MessageSerializer.Write_UInt32(writer, m_sendNumber);
            MessageSerializer.Write_UInt32(writer, m_takenNumber);
            // Each element of the list is encoded through takeHistory's layout, so the length
            // returned here includes every nested record.
            MessageSerializer.WriteList_takeHistory(writer, m_takenList);
            return (int)(writer.BaseStream.Position - startPosition);
        }

        /// <summary>
        /// Reads the same eight fields in the same order as Serialize; the returned count runs to
        /// the end of the nested list.
        /// </summary>
        public override int Deserialize(BinaryReader reader)
        {
            long startPosition = reader.BaseStream.Position;
            m_redUID = MessageSerializer.Read_UInt64(reader);
            m_targetType = MessageSerializer.Read_Byte(reader);
            m_luckContent = MessageSerializer.Read_String(reader);
            m_createRoleName = MessageSerializer.Read_String(reader);
            m_createRoleCareer = MessageSerializer.Read_Byte(reader);
            m_sendNumber = MessageSerializer.Read_UInt32(reader);
            m_takenNumber = MessageSerializer.Read_UInt32(reader);
            m_takenList = MessageSerializer.ReadList_takeHistory(reader);
            return (int)(reader.BaseStream.Position - startPosition);            
        }
    }

    /// <summary>
    /// Inbound reply to U2GS_ConfigRedEnvelopeInfo: the envelope state and a boolean flag.
    /// </summary>
    public class GS2U_ConfigRedEnvelopeInfoAck : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_GS2U_ConfigRedEnvelopeInfoAck;
        public ConfigRedEnvelope m_red;
        public bool m_canRob;
        public GS2U_ConfigRedEnvelopeInfoAck()
        {
        }

        new public static BaseMessage Create(BinaryReader s)
        {
            GS2U_ConfigRedEnvelopeInfoAck p = new GS2U_ConfigRedEnvelopeInfoAck();
            p.Deserialize(s);
            return p;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_ConfigRedEnvelopeInfoAck;
        }

        /// <summary>
        /// The nested ConfigRedEnvelope is read first and the flag after it, so the flag's position
        /// depends on the length of the envelope's strings and list.
        /// </summary>
        public override int Deserialize(BinaryReader reader)
        {
            long startPosition = reader.BaseStream.Position;
            m_red = MessageSerializer.Read_ConfigRedEnvelope(reader);
            m_canRob = MessageSerializer.Read_Boolean(reader);
            return (int)(reader.BaseStream.Position - startPosition);
        }
    }


    /// <summary>
    /// Outbound request to grab the red envelope identified by the UID.
    /// </summary>
    public class U2GS_RobRedEnvelope : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_U2GS_RobRedEnvelope;
        public ulong m_redUID;    //抢红包红包ID    
        public U2GS_RobRedEnvelope()
        {
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_RobRedEnvelope;
        }

        public override int Serialize(BinaryWriter writer)
        {
            long startPosition = writer.BaseStream.Position;
            MessageSerializer.Write_UInt64(writer, m_redUID);
            return (int)(writer.BaseStream.Position - startPosition);
        }
    }
    /// <summary>
    /// Inbound result of a grab: the amount received and the envelope's updated state.
    /// </summary>
    public class GS2U_RobRedEnvelopeAck : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_GS2U_RobRedEnvelopeAck;
        public uint m_robAmount;    //抢红包金额或元宝  看红包类型  
        public ConfigRedEnvelope m_red;
        public GS2U_RobRedEnvelopeAck()
        {
        }

        new public static BaseMessage Create(BinaryReader s)
        {
            GS2U_RobRedEnvelopeAck p = new GS2U_RobRedEnvelopeAck();
            p.Deserialize(s);
            return p;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_RobRedEnvelopeAck;
        }

        /// <summary>
        /// Reads the UInt32 amount before the nested envelope; the byte count covers both.
        /// </summary>
        public override int Deserialize(BinaryReader reader)
        {
            long startPosition = reader.BaseStream.Position;
            m_robAmount = MessageSerializer.Read_UInt32(reader);
            m_red = MessageSerializer.Read_ConfigRedEnvelope(reader);
            return (int)(reader.BaseStream.Position - startPosition);
        }
    }

    /// <summary>
    /// Outbound request for the grab history; it has no fields.
    /// </summary>
    public class U2GS_RedEnvelopeHistory : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_U2GS_RedEnvelopeHistory;
        public U2GS_RedEnvelopeHistory()
        {
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_RedEnvelopeHistory;
        }

        /// <summary>
        /// Nothing is written between the two position reads, so this always returns 0 and the
        /// message consists only of whatever the caller frames around it.
        /// </summary>
        public override int Serialize(BinaryWriter writer)
        {
            long startPosition = writer.BaseStream.Position;
            return (int)(writer.BaseStream.Position - startPosition);
        }
    }

    /// <summary>
    /// One entry of the red-envelope history list, with UID, sender name, creation time, target
    /// type and total amount.
    /// </summary>
    public class RedHistory : SerializeAble
    {
        public ulong m_redUID;         //红包ID
        public string m_roleName = String.Empty;        //发送人name
        public uint m_createTime;      //发送时间
        public byte m_targetType;      //红包类型
        public uint m_allMoney;        //总金额
        public RedHistory()
        { }
        /// <summary>
        /// Writes the five fields in declaration order; Deserialize reads them in the same order.
        /// </summary>
        public override int Serialize(BinaryWriter writer)
        {
            long startPosition = writer.BaseStream.Position;
            MessageSerializer.Write_UInt64(writer, m_redUID);
            MessageSerializer.Write_String(writer, m_roleName);
            MessageSerializer.Write_UInt32(writer, m_createTime);
            MessageSerializer.Write_Byte(writer, m_targetType);
            MessageSerializer.Write_UInt32(writer, m_allMoney);
            return (int)(writer.BaseStream.Position - startPosition);
        }

        public override int Deserialize(BinaryReader reader)
        {
            long startPosition = reader.BaseStream.Position;
            m_redUID = MessageSerializer.Read_UInt64(reader);
            m_roleName = MessageSerializer.Read_String(reader);
            m_createTime = MessageSerializer.Read_UInt32(reader);
            m_targetType = MessageSerializer.Read_Byte(reader);
            m_allMoney = MessageSerializer.Read_UInt32(reader);
            return (int)(reader.BaseStream.Position - startPosition);
        }
    }
    /// <summary>
    /// Inbound history list, decoded element by element as RedHistory records.
    /// </summary>
    public class GS2U_RedEnvelopeHistoryAck : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_GS2U_RedEnvelopeHistoryAck;
        public List<RedHistory> m_historyList;
        public GS2U_RedEnvelopeHistoryAck()
        {
        }

        new public static BaseMessage Create(BinaryReader s)
        {
            GS2U_RedEnvelopeHistoryAck p = new GS2U_RedEnvelopeHistoryAck();
            p.Deserialize(s);
            return p;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_RedEnvelopeHistoryAck;
        }

        /// <summary>
        /// The whole payload is one list, so the returned count is the full encoded length of that
        /// list.
        /// </summary>
        public override int Deserialize(BinaryReader reader)
        {
            long startPosition = reader.BaseStream.Position;
            m_historyList = MessageSerializer.ReadList_RedHistory(reader);
            return (int)(reader.BaseStream.Position - startPosition);
        }
    }
    /// <summary>
    /// Outbound request for the list of envelopes the player created; like U2GS_RedEnvelopeHistory
    /// it carries no fields, and Serialize returns 0.
    /// </summary>
    public class U2GS_RedEnvelopeCreateHistory : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_U2GS_RedEnvelopeCreateHistory;
        public U2GS_RedEnvelopeCreateHistory()
        {
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_RedEnvelopeCreateHistory;
        }

        public override int Serialize(BinaryWriter writer)
        {
            long startPosition = writer.BaseStream.Position;
            return (int)(writer.BaseStream.Position - startPosition);
        }
    }

    /// <summary>
    /// One created-envelope entry, holding the blessing text, sender, time, type, remaining count
    /// and total count.
    /// </summary>
    public class CreateRedHistory : SerializeAble
    {
        public ulong m_redUID;         //红包ID
        public string m_luckText = String.Empty;       //祝福语
        public string m_roleName = String.Empty;       //发送人
        public uint m_createTime;     //发送时间
        public byte m_targetType;     //红包类型
        public uint m_syNum;          //剩余个数
        public uint m_allNum;         //领取总数目
        public CreateRedHistory()
        { }
        /// <summary>
        /// The two strings come right after the UID and before the fixed-width fields, so every
        /// later field's position depends on their encoded lengths.
        /// </summary>
        public override int Serialize(BinaryWriter writer)
        {
            long startPosition = writer.BaseStream.Position;
            MessageSerializer.Write_UInt64(writer, m_redUID);
            MessageSerializer.Write_String(writer, m_luckText);
            MessageSerializer.Write_String(writer, m_roleName);
            MessageSerializer.Write_UInt32(writer, m_createTime);
            MessageSerializer.Write_Byte(writer, m_targetType);
            MessageSerializer.Write_UInt32(writer, m_syNum);
            MessageSerializer.Write_UInt32(writer, m_allNum);
            return (int)(writer.BaseStream.Position - startPosition);
        }

        public override int Deserialize(BinaryReader reader)
        {
            long startPosition = reader.BaseStream.Position;
            m_redUID = MessageSerializer.Read_UInt64(reader);
            m_luckText = MessageSerializer.Read_String(reader);
            m_roleName = MessageSerializer.Read_String(reader);
            m_createTime = MessageSerializer.Read_UInt32(reader);
            m_targetType = MessageSerializer.Read_Byte(reader);
            m_syNum = MessageSerializer.Read_UInt32(reader);
            m_allNum = MessageSerializer.Read_UInt32(reader);
            return (int)(reader.BaseStream.Position - startPosition);
        }
    }
    /// <summary>
    /// Inbound list of envelopes the player created, decoded as CreateRedHistory records.
    /// </summary>
    public class GS2U_RedEnvelopeCreateHistoryAck : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_GS2U_RedEnvelopeCreateHistoryAck;
        public List<CreateRedHistory> m_historyList;
        public GS2U_RedEnvelopeCreateHistoryAck()
        {
        }

        new public static BaseMessage Create(BinaryReader s)
        {
            GS2U_RedEnvelopeCreateHistoryAck p = new GS2U_RedEnvelopeCreateHistoryAck();
            p.Deserialize(s);
            return p;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_RedEnvelopeCreateHistoryAck;
        }

        /// <summary>
        /// Reads a single list, so the returned count is the list's full encoded size.
        /// </summary>
        public override int Deserialize(BinaryReader reader)
        {
            long startPosition = reader.BaseStream.Position;
            m_historyList = MessageSerializer.ReadList_CreateRedHistory(reader);
            return (int)(reader.BaseStream.Position - startPosition);
        }
    }

    #endregion
    #region 2014/12/15 新符文
    /// <summary>
    /// Outbound request for rune tooltip data, naming the rune by UID.
    /// </summary>
    public class U2GS_QueryRuneTips : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_U2GS_QueryRuneTips;
        public ulong m_runeUID;

        public U2GS_QueryRuneTips()
        {
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_QueryRuneTips;
        }

        public override int Serialize(BinaryWriter writer)
        {
            long startPosition = writer.BaseStream.Position;
            MessageSerializer.Write_UInt64(writer, m_runeUID);
            return (int)(writer.BaseStream.Position - startPosition);
        }
    }

    /// <summary>
    /// Inbound rune slot counts: an owner byte and the current and maximum counts as UInt16 values.
    /// </summary>
    public class GS2U_RuneGrid : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_GS2U_RuneGrid;
        public byte m_ownerID;  //rune object type
        public ushort m_cur;
        public ushort m_max;

        public GS2U_RuneGrid()
        {
        }

        new public static BaseMessage Create(BinaryReader s)
        {
            GS2U_RuneGrid p = new GS2U_RuneGrid();
            p.Deserialize(s);
            return p;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_RuneGrid;
        }

        /// <summary>
        /// Reads owner, current and maximum in that order; a start at 0 and an end at 5 returns 5.
        /// </summary>
        public override int Deserialize(BinaryReader reader)
        {
            long startPosition = reader.BaseStream.Position;
            m_ownerID = MessageSerializer.Read_Byte(reader);
            m_cur = MessageSerializer.Read_UInt16(reader);
            m_max = MessageSerializer.Read_UInt16(reader);
            return (int)(reader.BaseStream.Position - startPosition);
        }
    }

    /// <summary>
    /// Outbound request to expand rune slots for an owner by the given count.
    /// </summary>
    public class U2GS_OpenRuneGrid : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_U2GS_OpenRuneGrid;
        public byte m_ownerID; //扩充者ID
        public ushort m_openNumber;//扩充格子数

        public U2GS_OpenRuneGrid()
        {
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_OpenRuneGrid;
        }

        /// <summary>
        /// Writes the owner byte before the UInt16 count, the same field order GS2U_RuneGrid uses
        /// for its first fields.
        /// </summary>
        public override int Serialize(BinaryWriter writer)
        {
            long startPosition = writer.BaseStream.Position;
            MessageSerializer.Write_Byte(writer, m_ownerID);
            MessageSerializer.Write_UInt16(writer, m_openNumber);
            return (int)(writer.BaseStream.Position - startPosition);
        }
    }

    /// <summary>
    /// Carries a list of rune UIDs and is the only message here with both Serialize and
    /// Deserialize, so the same layout is used in both directions.
    /// </summary>
    public class DeleteRunes : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_DeleteRunes;
        public List<ulong> m_runeUIDS;
        public DeleteRunes()
        {
        }

        new public static BaseMessage Create(BinaryReader s)
        {
            DeleteRunes p = new DeleteRunes();
            p.Deserialize(s);
            return p;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_DeleteRunes;
        }

        /// <summary>
        /// Writes only the UID list; m_runeUIDS has no initializer, so it is null until a caller or
        /// Deserialize sets it.
        /// </summary>
        public override int Serialize(BinaryWriter writer)
        {
            long startPosition = writer.BaseStream.Position;
            MessageSerializer.WriteList_UInt64(writer, m_runeUIDS);
            return (int)(writer.BaseStream.Position - startPosition);
        }

        /// <summary>
        /// Reads the list back with the matching UInt64 list reader, so writing and then reading
        /// gives the same count of UIDs in the same order.
        /// </summary>
        public override int Deserialize(BinaryReader reader)
        {
            long startPosition = reader.BaseStream.Position;
            m_runeUIDS = MessageSerializer.ReadList_UInt64(reader);
            return (int)(reader.BaseStream.Position - startPosition);
        }
    }

    /// <summary>
    /// One rune property: a property byte, a calculation-type byte and a single-precision value.
    /// </summary>
    public class RuneBaseProp : SerializeAble
    {
        public byte m_prop;
        public byte m_calcType;
        /// <summary>
        /// Written and read with the Single helpers, so the value keeps float precision on the
        /// wire.
        /// </summary>
        public float m_value;

        public RuneBaseProp()
        {}
        public override int Serialize(BinaryWriter writer)
        {
            long startPosition = writer.BaseStream.Position;
            MessageSerializer.Write_Byte(writer, m_prop);
            MessageSerializer.Write_Byte(writer, m_calcType);
            MessageSerializer.Write_Single(writer, m_value);
            return (int)(writer.BaseStream.Position - startPosition);
        }

        public override int Deserialize(BinaryReader reader)
        {
            long startPosition = reader.BaseStream.Position;
            m_prop = MessageSerializer.Read_Byte(reader);
            m_calcType = MessageSerializer.Read_Byte(reader);
            m_value = MessageSerializer.Read_Single(reader);
            return (int)(reader.BaseStream.Position - startPosition);
        }
    }

    /// <summary>
    /// Wraps a RuneBaseProp together with a UInt32 index; the nested property is encoded first.
    /// </summary>
    public class RuneRandProp : SerializeAble
    {
        public RuneBaseProp m_prop;
        public uint m_indexNumber;

        public RuneRandProp()
        {}

        /// <summary>
        /// Delegates the nested property to Write_RuneBaseProp, so its bytes come before
        /// m_indexNumber; Deserialize below reads them in the same order.
        /// </summary>
        public override int Serialize(BinaryWriter writer)
        {
            long startPosition = writer.BaseStream.Position;
            MessageSerializer.Write_RuneBaseProp(writer, m_prop);
            MessageSerializer.Write_UInt32(writer, m_indexNumber);
            return (int)(writer.BaseStream.Position - startPosition);
        }

        public override int Deserialize(BinaryReader reader)
        {
            long startPosition = reader.BaseStream.Position;
            m_prop = MessageSerializer.Read_RuneBaseProp(reader);
            m_indexNumber = MessageSerializer.Read_UInt32(reader);
            return (int)(reader.BaseStream.Position - startPosition);
        }
    }

    /// <summary>
    /// Full state of one rune: identity, position, level, experience, bind flag, valid seconds,
    /// then base and random property lists.
    /// </summary>
    public class RuneInfo : SerializeAble
    {
        public ulong m_runeUID;
        public uint m_pos;
        public uint m_runeID;
        public byte m_level;
        public uint m_exp;
        public bool m_isBind;
        public uint m_validSecond;
        public List<RuneBaseProp> m_baseProps;
        public List<RuneRandProp> m_randProps;

        public RuneInfo()
        {}

        /// <summary>
        /// The seven scalar fields come first, then the base-property list, then the
        /// random-property list; the reader in Deserialize must follow exactly this order.
        /// </summary>
        public override int Serialize(BinaryWriter writer)
        {
            long startPosition = writer.BaseStream.Position;
            MessageSerializer.Write_UInt64(writer, m_runeUID);
            MessageSerializer.Write_UInt32(writer, m_pos);
            MessageSerializer.Write_UInt32(writer, m_runeID);
            MessageSerializer.Write_Byte(writer, m_level);
            MessageSerializer.Write_UInt32(writer, m_exp);
            MessageSerializer.Write_Boolean(writer, m_isBind);
            MessageSerializer.Write_UInt32(writer, m_validSecond);
            MessageSerializer.WriteList_RuneBaseProp(writer, m_baseProps);
            MessageSerializer.WriteList_RuneRandProp(writer, m_randProps);
            return (int)(writer.BaseStream.Position - startPosition);
        }

        /// <summary>
        /// Mirror of Serialize; the count includes both nested lists, so its size varies with the
        /// number of properties.
        /// </summary>
        public override int Deserialize(BinaryReader reader)
        {
            long startPosition = reader.BaseStream.Position;
            m_runeUID = MessageSerializer.Read_UInt64(reader);
            m_pos = MessageSerializer.Read_UInt32(reader);
            m_runeID = MessageSerializer.Read_UInt32(reader);
            m_level = MessageSerializer.Read_Byte(reader);
            m_exp = MessageSerializer.Read_UInt32(reader);
            m_isBind = MessageSerializer.Read_Boolean(reader);
            m_validSecond = MessageSerializer.Read_UInt32(reader);
            m_baseProps = MessageSerializer.ReadList_RuneBaseProp(reader);
            m_randProps = MessageSerializer.ReadList_RuneRandProp(reader);
            return (int)(reader.BaseStream.Position - startPosition);
        }
    }

    /// <summary>
    /// Inbound list of the player's runes, each decoded as a RuneInfo.
    /// </summary>
    public class GS2U_RuneInfoList : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_GS2U_RuneInfoList;
        public List<RuneInfo> m_runeList;

        public GS2U_RuneInfoList()
        {}

        new public static BaseMessage Create(BinaryReader s)
        {
            GS2U_RuneInfoList p = new GS2U_RuneInfoList();
            p.Deserialize(s);
            return p;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_RuneInfoList;
        }

        public override int Deserialize(BinaryReader reader)
        {
            long startPosition = reader.BaseStream.Position;
            m_runeList = MessageSerializer.ReadList_RuneInfo(reader);
            return (int)(reader.BaseStream.Position - startPosition);
        }
    }

    /// <summary>
    /// Inbound rune list that also carries a target role ID ahead of the list.
    /// </summary>
    public class GS2U_RPRuneInfoList : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_GS2U_RPRuneInfoList;
        public ulong m_targetRoleID;
        public List<RuneInfo> m_runeList;

        public GS2U_RPRuneInfoList()
        { }
        new public static BaseMessage Create(BinaryReader s)
        {
            GS2U_RPRuneInfoList p = new GS2U_RPRuneInfoList();
            p.Deserialize(s);
            return p;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_RPRuneInfoList;
        }

        /// <summary>
        /// The UInt64 role ID is read before the list, so the list starts eight bytes after the
        /// start position if Read_UInt64 consumes its natural width.
        /// </summary>
        public override int Deserialize(BinaryReader reader)
        {
            long startPosition = reader.BaseStream.Position;
            m_targetRoleID = MessageSerializer.Read_UInt64(reader);
            m_runeList = MessageSerializer.ReadList_RuneInfo(reader);
            return (int)(reader.BaseStream.Position - startPosition);
        }
    }

    /// <summary>
    /// Outbound request for suit properties; m_ownerID is a uint here, unlike the byte owner field
    /// in U2GS_OpenRuneGrid, so it goes out as a 32-bit value.
    /// </summary>
    public class U2GS_RequestSuitProp : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_U2GS_RequestSuitProp;
        public uint m_ownerID;

        public U2GS_RequestSuitProp()
        {}

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_RequestSuitProp;
        }

        public override int Serialize(BinaryWriter writer)
        {
            long startPosition = writer.BaseStream.Position;
            MessageSerializer.Write_UInt32(writer, m_ownerID);
            return (int)(writer.BaseStream.Position - startPosition);
        }
    }

    /// <summary>
    /// One suit bonus: a property list followed by the suit ID, the suit piece count and the owner
    /// ID.
    /// </summary>
    public class RuneSuitProp : SerializeAble
    {
        public List<RuneBaseProp> m_props;
        public uint m_suitID;
        public byte m_suitNum;
        public uint m_ownerID;

        public RuneSuitProp()
        {}

        /// <summary>
        /// Unlike most records here the list is written first, so the scalar fields sit after a
        /// variable-length block.
        /// </summary>
        public override int Serialize(BinaryWriter writer)
        {
            long startPosition = writer.BaseStream.Position;
            MessageSerializer.WriteList_RuneBaseProp(writer, m_props);
            MessageSerializer.Write_UInt32(writer, m_suitID);
            MessageSerializer.Write_Byte(writer, m_suitNum);
            MessageSerializer.Write_UInt32(writer, m_ownerID);
            return (int)(writer.BaseStream.Position - startPosition);
        }

        public override int Deserialize(BinaryReader reader)
        {
            long startPosition = reader.BaseStream.Position;
            m_props = MessageSerializer.ReadList_RuneBaseProp(reader);
            m_suitID = MessageSerializer.Read_UInt32(reader);
            m_suitNum = MessageSerializer.Read_Byte(reader);
            m_ownerID = MessageSerializer.Read_UInt32(reader);
            return (int)(reader.BaseStream.Position - startPosition);
        }
    }

    /// <summary>
    /// Inbound list of suit bonuses, decoded as RuneSuitProp records.
    /// </summary>
    public class GS2U_RuneSuitPropList : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_GS2U_RuneSuitPropList;
        public List<RuneSuitProp> m_suitProps;

        public GS2U_RuneSuitPropList()
        { }

        new public static BaseMessage Create(BinaryReader s)
        {
            GS2U_RuneSuitPropList p = new GS2U_RuneSuitPropList();
            p.Deserialize(s);
            return p;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_RuneSuitPropList;
        }

        public override int Deserialize(BinaryReader reader)
        {
            long startPosition = reader.BaseStream.Position;
            m_suitProps = MessageSerializer.ReadList_RuneSuitProp(reader);
            return (int)(reader.BaseStream.Position - startPosition);
        }
    }

    /// <summary>
    /// Outbound request to unequip the runes whose UIDs are in the list.
    /// </summary>
    public class U2GS_RuneEmbedOff : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_U2GS_RuneEmbedOff;
        public List<ulong> m_runeUIDs;

        public U2GS_RuneEmbedOff()
        { }
        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_RuneEmbedOff;
        }

        public override int Serialize(BinaryWriter writer)
        {
            long startPosition = writer.BaseStream.Position;
            MessageSerializer.WriteList_UInt64(writer, m_runeUIDs);
            return (int)(writer.BaseStream.Position - startPosition);
        }
    }

    /// <summary>
    /// Inbound result of unequipping, carrying the affected runes as RuneInfo records.
    /// </summary>
    public class GS2U_RuneEmbedOffAck : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_GS2U_RuneEmbedOffAck;
        public List<RuneInfo> m_runeList;

        public GS2U_RuneEmbedOffAck()
        { }
        new public static BaseMessage Create(BinaryReader s)
        {
            GS2U_RuneEmbedOffAck p = new GS2U_RuneEmbedOffAck();
            p.Deserialize(s);
            return p;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_RuneEmbedOffAck;
        }

        public override int Deserialize(BinaryReader reader)
        {
            long startPosition = reader.BaseStream.Position;
            m_runeList = MessageSerializer.ReadList_RuneInfo(reader);
            return (int)(reader.BaseStream.Position - startPosition);
        }
    }

    /// <summary>
    /// Outbound request to equip the listed runes onto a target.
    /// </summary>
    public class RuneEmbedOn : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_RuneEmbedOn;
        public List<ulong> m_runeUIDs;
        public uint m_targetID;

        public RuneEmbedOn()
        { }
        public override MessageType GetId()
        {
            return MessageType.MSG_RuneEmbedOn;
        }

        /// <summary>
        /// The UID list is written before the UInt32 target ID, which is the reverse of the field
        /// order read back in GS2U_RuneEmbedOnAck.
        /// </summary>
        public override int Serialize(BinaryWriter writer)
        {
            long startPosition = writer.BaseStream.Position;
            MessageSerializer.WriteList_UInt64(writer, m_runeUIDs);
            MessageSerializer.Write_UInt32(writer, m_targetID);
            return (int)(writer.BaseStream.Position - startPosition);
        }
    }

    /// <summary>
    /// Inbound result of equipping: the target ID and the affected runes.
    /// </summary>
    public class GS2U_RuneEmbedOnAck : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_GS2U_RuneEmbedOnAck;
        public uint m_targetID;
        public List<RuneInfo> m_runeList;

        public GS2U_RuneEmbedOnAck()
        { }

        new public static BaseMessage Create(BinaryReader s)
        {
            GS2U_RuneEmbedOnAck p = new GS2U_RuneEmbedOnAck();
            p.Deserialize(s);
            return p;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_RuneEmbedOnAck;
        }

        /// <summary>
        /// Reads the target ID first and then the rune list; the count covers both.
        /// </summary>
        public override int Deserialize(BinaryReader reader)
        {
            long startPosition = reader.BaseStream.Position;
            m_targetID = MessageSerializer.Read_UInt32(reader);
            m_runeList = MessageSerializer.ReadList_RuneInfo(reader);
            return (int)(reader.BaseStream.Position - startPosition);
        }
    }

    /// <summary>
    /// Outbound request to fuse material runes into a target rune, both given by UID.
    /// </summary>
    public class U2GS_RuneMelt : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_U2GS_RuneMelt;
        public ulong m_targetRuneUID;
        public List<ulong> m_materialUIDS;
        public U2GS_RuneMelt()
        { }

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_RuneMelt;
        }

        /// <summary>
        /// Writes the target UID and then the material UID list; the list length is set by the
        /// caller.
        /// </summary>
        public override int Serialize(BinaryWriter writer)
        {
            long startPosition = writer.BaseStream.Position;
            MessageSerializer.Write_UInt64(writer, m_targetRuneUID);
            MessageSerializer.WriteList_UInt64(writer, m_materialUIDS);
            return (int)(writer.BaseStream.Position - startPosition);
        }
    }

    /// <summary>
    /// Inbound result of fusing: the updated target rune and a list of UIDs.
    /// </summary>
    public class GS2U_RuneMeltAck : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_GS2U_RuneMeltAck;
        public RuneInfo m_runeInfo;
        public List<ulong> m_runeUIDS;
        public GS2U_RuneMeltAck()
        { }

        new public static BaseMessage Create(BinaryReader s)
        {
            GS2U_RuneMeltAck p = new GS2U_RuneMeltAck();
            p.Deserialize(s);
            return p;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_RuneMeltAck;
        }

        /// <summary>
        /// Reads the nested RuneInfo before the UID list, so the list's position depends on the
        /// size of the rune's property lists.
        /// </summary>
        public override int Deserialize(BinaryReader reader)
        {
            long startPosition = reader.BaseStream.Position;
            m_runeInfo = MessageSerializer.Read_RuneInfo(reader);
            m_runeUIDS = MessageSerializer.ReadList_UInt64(reader);
            return (int)(reader.BaseStream.Position - startPosition);
        }
    }

    #endregion 
}
