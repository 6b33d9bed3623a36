/*
 * Declares binary messages and the nested records they carry, each converting its public fields to
 * and from bytes through MessageSerializer helpers. Classes with the U2GS prefix override only
 * Serialize and are built and written by the sender. Most classes with the GS2U prefix override
 * only Deserialize and expose a static Create that reads a fresh instance from a BinaryReader.
 * CrosArenaMatch does both, and the SerializeAble records also do both. Every Serialize and
 * Deserialize returns the stream position after its work minus the position before, so each needs
 * a BaseStream that reports Position. No state is shared between classes; each instance holds only
 * its own fields.
 */
using System.Collections.Generic;
using System.IO;

namespace Network.Messages
{
	/// <summary>
	/// Carries no payload: the receiver can tell it apart from the other messages only by its
	/// MessageType.
	/// </summary>
	public class U2GS_ReadyArena : BaseMessage
	{
		/// <summary>
		/// Same value that GetId returns; GetId repeats the literal instead of reading ID, so a
		/// change to one must be copied to the other.
		/// </summary>
		public const MessageType ID = MessageType.MSG_U2GS_ReadyArena;
		public U2GS_ReadyArena()
		{
		}
		public override MessageType GetId()
		{
			return MessageType.MSG_U2GS_ReadyArena;
		}
		public override int Serialize(BinaryWriter writer)
		{
			// Nothing is written between the two Position reads, so this always returns 0; the
			// type id alone carries the request.
			var beginPos = writer.BaseStream.Position;
			return (int)(writer.BaseStream.Position - beginPos);
		}

	}

	/// <summary>
	/// Same empty-payload shape as U2GS_ReadyArena; only the MessageType tells the two apart.
	/// </summary>
	public class U2GS_StartArena : BaseMessage
	{
		public const MessageType ID = MessageType.MSG_U2GS_StartArena;
		public U2GS_StartArena()
		{
		}
		public override MessageType GetId()
		{
			return MessageType.MSG_U2GS_StartArena;
		}
		public override int Serialize(BinaryWriter writer)
		{
			var beginPos = writer.BaseStream.Position;
			return (int)(writer.BaseStream.Position - beginPos);
		}

	}

	/// <summary>
	/// Wire order is m_servername, m_name, m_id, m_camp, matching the field declarations; Serialize
	/// and Deserialize must keep that order in step or every later field is misread.
	/// </summary>
	public class ArenaRole : SerializeAble
	{
		public string m_servername = string.Empty;
		public string m_name = string.Empty;
		public ulong m_id;
		public byte m_camp;
		public ArenaRole()
		{
		}
		/// <summary>
		/// The result counts string bytes as well as fixed fields. For example, if Position is 100
		/// before and 137 after, it returns 37, whatever sizes Write_String chose.
		/// </summary>
		public override int Serialize(BinaryWriter writer)
		{
			var beginPos = writer.BaseStream.Position;
			MessageSerializer.Write_String(writer, m_servername);
			MessageSerializer.Write_String(writer, m_name);
			MessageSerializer.Write_UInt64(writer, m_id);
			MessageSerializer.Write_Byte(writer, m_camp);
			return (int)(writer.BaseStream.Position - beginPos);
		}
		/// <summary>
		/// Reads in exactly the order Serialize wrote; the returned count is the number of bytes
		/// consumed from the reader's current position.
		/// </summary>
		public override int Deserialize(BinaryReader reader)
		{
			var beginPos = reader.BaseStream.Position;
			m_servername = MessageSerializer.Read_String(reader);
			m_name = MessageSerializer.Read_String(reader);
			m_id = MessageSerializer.Read_UInt64(reader);
			m_camp = MessageSerializer.Read_Byte(reader);
			return (int)(reader.BaseStream.Position - beginPos);
		}

	}

	public class GS2U_ArenaRoleDead : BaseMessage
	{
		public const MessageType ID = MessageType.MSG_GS2U_ArenaRoleDead;
		public ulong m_id;
		public GS2U_ArenaRoleDead()
		{
		}
		/// <summary>
		/// The reader must sit at the first payload byte; the byte count from Deserialize is
		/// dropped, and callers must cast the BaseMessage back to GS2U_ArenaRoleDead to read m_id.
		/// </summary>
		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_ArenaRoleDead _t = new GS2U_ArenaRoleDead();
			_t.Deserialize(s);
			return _t;
		}
		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_ArenaRoleDead;
		}
		/// <summary>
		/// Payload is a single UInt64, so a short stream fails inside Read_UInt64 rather than here.
		/// </summary>
		public override int Deserialize(BinaryReader reader)
		{
			var beginPos = reader.BaseStream.Position;
			m_id = MessageSerializer.Read_UInt64(reader);
			return (int)(reader.BaseStream.Position - beginPos);
		}

	}

	/// <summary>
	/// Wire order follows declaration order: id, camp, name, servername, kill count, force, hurt,
	/// arena value, with force and hurt as UInt64 and the last field as UInt32.
	/// </summary>
	public class ArenaBattle : SerializeAble
	{
		public ulong m_id;
		public byte m_camp;
		public string m_name = string.Empty;
		public string m_servername = string.Empty;
		public byte m_killnum;
		public ulong m_force;
		public ulong m_hurt;
		public uint m_arenaVal;
		public ArenaBattle()
		{
		}
		public override int Serialize(BinaryWriter writer)
		{
			var beginPos = writer.BaseStream.Position;
			MessageSerializer.Write_UInt64(writer, m_id);
			MessageSerializer.Write_Byte(writer, m_camp);
			MessageSerializer.Write_String(writer, m_name);
			MessageSerializer.Write_String(writer, m_servername);
			MessageSerializer.Write_Byte(writer, m_killnum);
			MessageSerializer.Write_UInt64(writer, m_force);
			MessageSerializer.Write_UInt64(writer, m_hurt);
			MessageSerializer.Write_UInt32(writer, m_arenaVal);
			return (int)(writer.BaseStream.Position - beginPos);
		}
		/// <summary>
		/// Any change to field order or width must be mirrored in Serialize, since both sides share
		/// one positional layout with no field tags.
		/// </summary>
		public override int Deserialize(BinaryReader reader)
		{
			var beginPos = reader.BaseStream.Position;
			m_id = MessageSerializer.Read_UInt64(reader);
			m_camp = MessageSerializer.Read_Byte(reader);
			m_name = MessageSerializer.Read_String(reader);
			m_servername = MessageSerializer.Read_String(reader);
			m_killnum = MessageSerializer.Read_Byte(reader);
			m_force = MessageSerializer.Read_UInt64(reader);
			m_hurt = MessageSerializer.Read_UInt64(reader);
			m_arenaVal = MessageSerializer.Read_UInt32(reader);
			return (int)(reader.BaseStream.Position - beginPos);
		}

	}

	/// <summary>
	/// Incoming message whose payload is one byte followed by a list of ArenaBattle records.
	/// </summary>
	public class GS2U_ArenaBattleList : BaseMessage
	{
		public const MessageType ID = MessageType.MSG_GS2U_ArenaBattleList;
		public byte m_res;
		/// <summary>
		/// Has no initializer, so it is null on a new instance until Deserialize assigns it.
		/// </summary>
		public List<ArenaBattle> m_bList;
		public GS2U_ArenaBattleList()
		{
		}
		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_ArenaBattleList _t = new GS2U_ArenaBattleList();
			_t.Deserialize(s);
			return _t;
		}
		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_ArenaBattleList;
		}
		public override int Deserialize(BinaryReader reader)
		{
			var beginPos = reader.BaseStream.Position;
			// m_res must be read before the list because it precedes it on the wire; swapping the
			// two lines would shift every list byte.
			m_res = MessageSerializer.Read_Byte(reader);
			m_bList = MessageSerializer.ReadList_ArenaBattle(reader);
			return (int)(reader.BaseStream.Position - beginPos);
		}

	}

	/// <summary>
	/// Sends a single byte chosen by the caller; no range check is applied here, so any byte value
	/// goes out as set.
	/// </summary>
	public class U2GS_RequestCrosArenaRanks : BaseMessage
	{
	    public const MessageType ID = MessageType.MSG_U2GS_RequestCrosArenaRanks;
        public byte m_type;
		public U2GS_RequestCrosArenaRanks()
		{
		}
		public override MessageType GetId()
		{
			return MessageType.MSG_U2GS_RequestCrosArenaRanks;
		}
		public override int Serialize(BinaryWriter writer)
		{
			var beginPos = writer.BaseStream.Position;
			MessageSerializer.Write_Byte(writer, m_type);
			return (int)(writer.BaseStream.Position - beginPos);
		}

	}

	/// <summary>
	/// Wire order differs from declaration order: rankID, career, roleID, name, servername, then
	/// force, arenaVal, win and fail as four UInt32 values.
	/// </summary>
	public class CrosArenaBattleRank : SerializeAble
	{
		public byte m_rankID;
		public string m_name = string.Empty;
		public string m_servername = string.Empty;
		public byte m_career;
		public ulong m_roleID;
		public uint m_force;
		public uint m_arenaVal;
		public uint m_win;
		public uint m_fail;
		public CrosArenaBattleRank()
		{
		}
		/// <summary>
		/// Follows the wire order, not the declaration order above, so reordering fields by their
		/// declarations would break peers.
		/// </summary>
		public override int Serialize(BinaryWriter writer)
		{
			var beginPos = writer.BaseStream.Position;
			MessageSerializer.Write_Byte(writer, m_rankID);
			MessageSerializer.Write_Byte(writer, m_career);
			MessageSerializer.Write_UInt64(writer, m_roleID);
			MessageSerializer.Write_String(writer, m_name);
			MessageSerializer.Write_String(writer, m_servername);
			MessageSerializer.Write_UInt32(writer, m_force);
			MessageSerializer.Write_UInt32(writer, m_arenaVal);
			MessageSerializer.Write_UInt32(writer, m_win);
			MessageSerializer.Write_UInt32(writer, m_fail);
			return (int)(writer.BaseStream.Position - beginPos);
		}
		/// <summary>
		/// Mirrors Serialize one field at a time; career is read before roleID and the two strings.
		/// </summary>
		public override int Deserialize(BinaryReader reader)
		{
			var beginPos = reader.BaseStream.Position;
			m_rankID = MessageSerializer.Read_Byte(reader);
			m_career = MessageSerializer.Read_Byte(reader);
			m_roleID = MessageSerializer.Read_UInt64(reader);
			m_name = MessageSerializer.Read_String(reader);
			m_servername = MessageSerializer.Read_String(reader);
			m_force = MessageSerializer.Read_UInt32(reader);
			m_arenaVal = MessageSerializer.Read_UInt32(reader);
			m_win = MessageSerializer.Read_UInt32(reader);
			m_fail = MessageSerializer.Read_UInt32(reader);
			return (int)(reader.BaseStream.Position - beginPos);
		}

	}

	public class GS2U_CrosArenaBattleRanks : BaseMessage
	{
		public const MessageType ID = MessageType.MSG_GS2U_CrosArenaBattleRanks;
		/// <summary>
		/// Null until Deserialize runs, as the field has no initializer.
		/// </summary>
		public List<CrosArenaBattleRank> m_ranks;
		public GS2U_CrosArenaBattleRanks()
		{
		}
		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_CrosArenaBattleRanks _t = new GS2U_CrosArenaBattleRanks();
			_t.Deserialize(s);
			return _t;
		}
		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_CrosArenaBattleRanks;
		}
		public override int Deserialize(BinaryReader reader)
		{
			var beginPos = reader.BaseStream.Position;
			m_ranks = MessageSerializer.ReadList_CrosArenaBattleRank(reader);
			return (int)(reader.BaseStream.Position - beginPos);
		}

	}

	/// <summary>
	/// Like CrosArenaBattleRank but with no leading rank byte and a trailing UInt64 m_time; force
	/// here is UInt32, while ArenaBattle sends it as UInt64.
	/// </summary>
	public class CrosArenaBattleHighRank : SerializeAble
	{
		public byte m_career;
		public ulong m_roleID;
		public string m_name = string.Empty;
		public string m_servername = string.Empty;
		public uint m_force;
		public uint m_arenaVal;
		public uint m_win;
		public uint m_fail;
		public ulong m_time;
		public CrosArenaBattleHighRank()
		{
		}
		/// <summary>
		/// Order: career, roleID, name, servername, force, arenaVal, win, fail, time, which also
		/// matches the declarations.
		/// </summary>
		public override int Serialize(BinaryWriter writer)
		{
			var beginPos = writer.BaseStream.Position;
			MessageSerializer.Write_Byte(writer, m_career);
			MessageSerializer.Write_UInt64(writer, m_roleID);
			MessageSerializer.Write_String(writer, m_name);
			MessageSerializer.Write_String(writer, m_servername);
			MessageSerializer.Write_UInt32(writer, m_force);
			MessageSerializer.Write_UInt32(writer, m_arenaVal);
			MessageSerializer.Write_UInt32(writer, m_win);
			MessageSerializer.Write_UInt32(writer, m_fail);
			MessageSerializer.Write_UInt64(writer, m_time);
			return (int)(writer.BaseStream.Position - beginPos);
		}
		/// <summary>
		/// Reads m_time last, so a peer that omits it leaves this read short of data.
		/// </summary>
		public override int Deserialize(BinaryReader reader)
		{
			var beginPos = reader.BaseStream.Position;
			m_career = MessageSerializer.Read_Byte(reader);
			m_roleID = MessageSerializer.Read_UInt64(reader);
			m_name = MessageSerializer.Read_String(reader);
			m_servername = MessageSerializer.Read_String(reader);
			m_force = MessageSerializer.Read_UInt32(reader);
			m_arenaVal = MessageSerializer.Read_UInt32(reader);
			m_win = MessageSerializer.Read_UInt32(reader);
			m_fail = MessageSerializer.Read_UInt32(reader);
			m_time = MessageSerializer.Read_UInt64(reader);
			return (int)(reader.BaseStream.Position - beginPos);
		}

	}

	/// <summary>
	/// Carries only the list; on a new instance m_ranks is null until Deserialize fills it.
	/// </summary>
	public class GS2U_CrosArenaBattleHighRanks : BaseMessage
	{
		public const MessageType ID = MessageType.MSG_GS2U_CrosArenaBattleHighRanks;
		public List<CrosArenaBattleHighRank> m_ranks;
		public GS2U_CrosArenaBattleHighRanks()
		{
		}
		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_CrosArenaBattleHighRanks _t = new GS2U_CrosArenaBattleHighRanks();
			_t.Deserialize(s);
			return _t;
		}
		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_CrosArenaBattleHighRanks;
		}
		public override int Deserialize(BinaryReader reader)
		{
			var beginPos = reader.BaseStream.Position;
			m_ranks = MessageSerializer.ReadList_CrosArenaBattleHighRank(reader);
			return (int)(reader.BaseStream.Position - beginPos);
		}

	}

	/// <summary>
	/// Used in both directions under one MessageType, so the same single-boolean layout must hold
	/// for sending and receiving.
	/// </summary>
	public class CrosArenaMatch : BaseMessage
	{
		public const MessageType ID = MessageType.MSG_CrosArenaMatch;
		public bool m_isMatch;
		public CrosArenaMatch()
		{
		}
		public static BaseMessage Create(BinaryReader s)
		{
			CrosArenaMatch _t = new CrosArenaMatch();
			_t.Deserialize(s);
			return _t;
		}
		public override MessageType GetId()
		{
			return MessageType.MSG_CrosArenaMatch;
		}
		/// <summary>
		/// Writes one boolean through Write_Boolean, so Deserialize must read it with Read_Boolean
		/// to consume the same bytes.
		/// </summary>
		public override int Serialize(BinaryWriter writer)
		{
			var beginPos = writer.BaseStream.Position;
			MessageSerializer.Write_Boolean(writer, m_isMatch);
			return (int)(writer.BaseStream.Position - beginPos);
		}
		/// <summary>
		/// Overwrites m_isMatch with the value read; the count returned covers just that boolean.
		/// </summary>
		public override int Deserialize(BinaryReader reader)
		{
			var beginPos = reader.BaseStream.Position;
			m_isMatch = MessageSerializer.Read_Boolean(reader);
			return (int)(reader.BaseStream.Position - beginPos);
		}

	}

	/// <summary>
	/// Payload is one UInt16; U2GS_AngelInvestmentGet has the identical layout, so only the
	/// MessageType separates the two requests.
	/// </summary>
	public class U2GS_AngelInvestment : BaseMessage
	{
		public const MessageType ID = MessageType.MSG_U2GS_AngelInvestment;
		public ushort m_id;
		public U2GS_AngelInvestment()
		{
		}
		public override MessageType GetId()
		{
			return MessageType.MSG_U2GS_AngelInvestment;
		}
		/// <summary>
		/// Writes m_id as UInt16, so values are limited to 0 to 65535 by the field type itself.
		/// </summary>
		public override int Serialize(BinaryWriter writer)
		{
			var beginPos = writer.BaseStream.Position;
			MessageSerializer.Write_UInt16(writer, m_id);
			return (int)(writer.BaseStream.Position - beginPos);
		}

	}

	/// <summary>
	/// Same layout as U2GS_AngelInvestment but sent under a different MessageType.
	/// </summary>
	public class U2GS_AngelInvestmentGet : BaseMessage
	{
		public const MessageType ID = MessageType.MSG_U2GS_AngelInvestmentGet;
		public ushort m_id;
		public U2GS_AngelInvestmentGet()
		{
		}
		public override MessageType GetId()
		{
			return MessageType.MSG_U2GS_AngelInvestmentGet;
		}
		public override int Serialize(BinaryWriter writer)
		{
			var beginPos = writer.BaseStream.Position;
			MessageSerializer.Write_UInt16(writer, m_id);
			return (int)(writer.BaseStream.Position - beginPos);
		}

	}

	/// <summary>
	/// Wire order is boolean, byte, UInt16, matching the declarations.
	/// </summary>
	public class AngelInvestmentData : SerializeAble
	{
		public bool m_isCanGet;
		public byte m_leftNumber;
		public ushort m_id;
		public AngelInvestmentData()
		{
		}
		public override int Serialize(BinaryWriter writer)
		{
			var beginPos = writer.BaseStream.Position;
			MessageSerializer.Write_Boolean(writer, m_isCanGet);
			MessageSerializer.Write_Byte(writer, m_leftNumber);
			MessageSerializer.Write_UInt16(writer, m_id);
			return (int)(writer.BaseStream.Position - beginPos);
		}
		/// <summary>
		/// Reads the boolean first; reordering here without changing Serialize would misalign
		/// m_leftNumber and m_id.
		/// </summary>
		public override int Deserialize(BinaryReader reader)
		{
			var beginPos = reader.BaseStream.Position;
			m_isCanGet = MessageSerializer.Read_Boolean(reader);
			m_leftNumber = MessageSerializer.Read_Byte(reader);
			m_id = MessageSerializer.Read_UInt16(reader);
			return (int)(reader.BaseStream.Position - beginPos);
		}

	}

	/// <summary>
	/// Incoming list of AngelInvestmentData; m_lists remains null until Deserialize runs.
	/// </summary>
	public class GS2U_AngelInvestmentList : BaseMessage
	{
		public const MessageType ID = MessageType.MSG_GS2U_AngelInvestmentList;
		public List<AngelInvestmentData> m_lists;
		public GS2U_AngelInvestmentList()
		{
		}
		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_AngelInvestmentList _t = new GS2U_AngelInvestmentList();
			_t.Deserialize(s);
			return _t;
		}
		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_AngelInvestmentList;
		}
		public override int Deserialize(BinaryReader reader)
		{
			var beginPos = reader.BaseStream.Position;
			m_lists = MessageSerializer.ReadList_AngelInvestmentData(reader);
			return (int)(reader.BaseStream.Position - beginPos);
		}

	}

	/// <summary>
	/// Empty request; Serialize returns 0.
	/// </summary>
	public class U2GS_QueryAngelInvestment : BaseMessage
	{
		public const MessageType ID = MessageType.MSG_U2GS_QueryAngelInvestment;
		public U2GS_QueryAngelInvestment()
		{
		}
		public override MessageType GetId()
		{
			return MessageType.MSG_U2GS_QueryAngelInvestment;
		}
		public override int Serialize(BinaryWriter writer)
		{
			var beginPos = writer.BaseStream.Position;
			return (int)(writer.BaseStream.Position - beginPos);
		}

	}

	/// <summary>
	/// Wire order is boolean flag, then m_number, m_max and m_missionid as three UInt16 values.
	/// </summary>
	public class SevenDayMissionData : SerializeAble
	{
		public bool m_isFinish;
		public ushort m_number;
		public ushort m_max;
		public ushort m_missionid;
		public SevenDayMissionData()
		{
		}
		public override int Serialize(BinaryWriter writer)
		{
			var beginPos = writer.BaseStream.Position;
			MessageSerializer.Write_Boolean(writer, m_isFinish);
			MessageSerializer.Write_UInt16(writer, m_number);
			MessageSerializer.Write_UInt16(writer, m_max);
			MessageSerializer.Write_UInt16(writer, m_missionid);
			return (int)(writer.BaseStream.Position - beginPos);
		}
		/// <summary>
		/// Reads fields in the same sequence Serialize writes them; the return is the byte count
		/// consumed.
		/// </summary>
		public override int Deserialize(BinaryReader reader)
		{
			var beginPos = reader.BaseStream.Position;
			m_isFinish = MessageSerializer.Read_Boolean(reader);
			m_number = MessageSerializer.Read_UInt16(reader);
			m_max = MessageSerializer.Read_UInt16(reader);
			m_missionid = MessageSerializer.Read_UInt16(reader);
			return (int)(reader.BaseStream.Position - beginPos);
		}

	}

	/// <summary>
	/// Two header values come before the list: a byte m_days and a UInt32 m_timeoutSeconds.
	/// </summary>
	public class GS2U_SevenMissionDataList : BaseMessage
	{
		public const MessageType ID = MessageType.MSG_GS2U_SevenMissionDataList;
		public byte m_days;
		public uint m_timeoutSeconds;
		public List<SevenDayMissionData> m_lists;
		public GS2U_SevenMissionDataList()
		{
		}
		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_SevenMissionDataList _t = new GS2U_SevenMissionDataList();
			_t.Deserialize(s);
			return _t;
		}
		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_SevenMissionDataList;
		}
		/// <summary>
		/// The header must be read before the list, in byte-then-UInt32 order, because the list
		/// starts right after them on the wire.
		/// </summary>
		public override int Deserialize(BinaryReader reader)
		{
			var beginPos = reader.BaseStream.Position;
			m_days = MessageSerializer.Read_Byte(reader);
			m_timeoutSeconds = MessageSerializer.Read_UInt32(reader);
			m_lists = MessageSerializer.ReadList_SevenDayMissionData(reader);
			return (int)(reader.BaseStream.Position - beginPos);
		}

	}

	/// <summary>
	/// Empty request with no payload bytes.
	/// </summary>
	public class U2GS_QuerySevenMissionData : BaseMessage
	{
		public const MessageType ID = MessageType.MSG_U2GS_QuerySevenMissionData;
		public U2GS_QuerySevenMissionData()
		{
		}
		public override MessageType GetId()
		{
			return MessageType.MSG_U2GS_QuerySevenMissionData;
		}
		public override int Serialize(BinaryWriter writer)
		{
			var beginPos = writer.BaseStream.Position;
			return (int)(writer.BaseStream.Position - beginPos);
		}

	}

	/// <summary>
	/// Holds the same four fields as SevenDayMissionData in the same wire order, sent as a
	/// standalone message; a layout change to one should be matched in the other.
	/// </summary>
	public class GS2U_SevenMissionDataUpdate : BaseMessage
	{
		public const MessageType ID = MessageType.MSG_GS2U_SevenMissionDataUpdate;
		public bool m_isFinish;
		public ushort m_number;
		public ushort m_max;
		public ushort m_missionid;
		public GS2U_SevenMissionDataUpdate()
		{
		}
		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_SevenMissionDataUpdate _t = new GS2U_SevenMissionDataUpdate();
			_t.Deserialize(s);
			return _t;
		}
		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_SevenMissionDataUpdate;
		}
		/// <summary>
		/// Order: boolean, then three UInt16 values; a worked size cannot be fixed here because the
		/// boolean's width is set by MessageSerializer.
		/// </summary>
		public override int Deserialize(BinaryReader reader)
		{
			var beginPos = reader.BaseStream.Position;
			m_isFinish = MessageSerializer.Read_Boolean(reader);
			m_number = MessageSerializer.Read_UInt16(reader);
			m_max = MessageSerializer.Read_UInt16(reader);
			m_missionid = MessageSerializer.Read_UInt16(reader);
			return (int)(reader.BaseStream.Position - beginPos);
		}

	}

	/// <summary>
	/// Sends one UInt16 mission id and nothing else.
	/// </summary>
	public class U2GS_SevenMissionCompletion : BaseMessage
	{
		public const MessageType ID = MessageType.MSG_U2GS_SevenMissionCompletion;
		public ushort m_missionid;
		public U2GS_SevenMissionCompletion()
		{
		}
		public override MessageType GetId()
		{
			return MessageType.MSG_U2GS_SevenMissionCompletion;
		}
		public override int Serialize(BinaryWriter writer)
		{
			var beginPos = writer.BaseStream.Position;
			MessageSerializer.Write_UInt16(writer, m_missionid);
			return (int)(writer.BaseStream.Position - beginPos);
		}

	}

	/// <summary>
	/// Empty request; Serialize writes no bytes and returns 0.
	/// </summary>
	public class U2GS_RequestAttachBattle : BaseMessage
	{
		public const MessageType ID = MessageType.MSG_U2GS_RequestAttachBattle;
		public U2GS_RequestAttachBattle()
		{
		}
		public override MessageType GetId()
		{
			return MessageType.MSG_U2GS_RequestAttachBattle;
		}
		public override int Serialize(BinaryWriter writer)
		{
			var beginPos = writer.BaseStream.Position;
			return (int)(writer.BaseStream.Position - beginPos);
		}

	}

	/// <summary>
	/// Sends one UInt32 m_price as set by the caller.
	/// </summary>
	public class U2GS_RequestAttachAuct : BaseMessage
	{
		public const MessageType ID = MessageType.MSG_U2GS_RequestAttachAuct;
		public uint m_price;
		public U2GS_RequestAttachAuct()
		{
		}
		public override MessageType GetId()
		{
			return MessageType.MSG_U2GS_RequestAttachAuct;
		}
		public override int Serialize(BinaryWriter writer)
		{
			var beginPos = writer.BaseStream.Position;
			MessageSerializer.Write_UInt32(writer, m_price);
			return (int)(writer.BaseStream.Position - beginPos);
		}

	}

	/// <summary>
	/// Payload is one UInt16, so m_cd can hold 0 to 65535.
	/// </summary>
	public class GS2U_CrosAttachBattleCd : BaseMessage
	{
		public const MessageType ID = MessageType.MSG_GS2U_CrosAttachBattleCd;
		public ushort m_cd;
		public GS2U_CrosAttachBattleCd()
		{
		}
		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_CrosAttachBattleCd _t = new GS2U_CrosAttachBattleCd();
			_t.Deserialize(s);
			return _t;
		}
		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_CrosAttachBattleCd;
		}
		public override int Deserialize(BinaryReader reader)
		{
			var beginPos = reader.BaseStream.Position;
			m_cd = MessageSerializer.Read_UInt16(reader);
			return (int)(reader.BaseStream.Position - beginPos);
		}

	}

	/// <summary>
	/// Empty incoming message: Deserialize reads nothing and returns 0, yet Create still calls it
	/// to keep the same factory shape as the others.
	/// </summary>
	public class GS2U_CrosAttachBattleOpenAc : BaseMessage
	{
		public const MessageType ID = MessageType.MSG_GS2U_CrosAttachBattleOpenAc;
		public GS2U_CrosAttachBattleOpenAc()
		{
		}
		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_CrosAttachBattleOpenAc _t = new GS2U_CrosAttachBattleOpenAc();
			_t.Deserialize(s);
			return _t;
		}
		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_CrosAttachBattleOpenAc;
		}
		/// <summary>
		/// Leaves the reader where it was, so the next read starts at the following message's
		/// bytes.
		/// </summary>
		public override int Deserialize(BinaryReader reader)
		{
			var beginPos = reader.BaseStream.Position;
			return (int)(reader.BaseStream.Position - beginPos);
		}

	}

	/// <summary>
	/// Also empty; the MessageType alone is the whole signal.
	/// </summary>
	public class GS2U_responseAttachAuctStart : BaseMessage
	{
		public const MessageType ID = MessageType.MSG_GS2U_responseAttachAuctStart;
		public GS2U_responseAttachAuctStart()
		{
		}
		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_responseAttachAuctStart _t = new GS2U_responseAttachAuctStart();
			_t.Deserialize(s);
			return _t;
		}
		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_responseAttachAuctStart;
		}
		public override int Deserialize(BinaryReader reader)
		{
			var beginPos = reader.BaseStream.Position;
			return (int)(reader.BaseStream.Position - beginPos);
		}

	}

	/// <summary>
	/// Ten fields mixing UInt16, byte, UInt32, UInt64 and a string; m_num and m_type are single
	/// bytes between wider values, so their positions matter.
	/// </summary>
	public class GS2U_responseAttachAuctAck : BaseMessage
	{
		public const MessageType ID = MessageType.MSG_GS2U_responseAttachAuctAck;
		public ushort m_monsterID;
		public ushort m_itemID;
		public byte m_num;
		public ushort m_time;
		public byte m_type;
		public uint m_price;
		public uint m_addPrice;
		public uint m_maxPrice;
		public ulong m_roleID;
		public string m_name = string.Empty;
		public GS2U_responseAttachAuctAck()
		{
		}
		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_responseAttachAuctAck _t = new GS2U_responseAttachAuctAck();
			_t.Deserialize(s);
			return _t;
		}
		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_responseAttachAuctAck;
		}
		/// <summary>
		/// Reads monsterID, itemID, num, time, type, price, addPrice, maxPrice, roleID and name in
		/// that order; the string is last, so its length does not shift any fixed field.
		/// </summary>
		public override int Deserialize(BinaryReader reader)
		{
			var beginPos = reader.BaseStream.Position;
			m_monsterID = MessageSerializer.Read_UInt16(reader);
			m_itemID = MessageSerializer.Read_UInt16(reader);
			m_num = MessageSerializer.Read_Byte(reader);
			m_time = MessageSerializer.Read_UInt16(reader);
			m_type = MessageSerializer.Read_Byte(reader);
			m_price = MessageSerializer.Read_UInt32(reader);
			m_addPrice = MessageSerializer.Read_UInt32(reader);
			m_maxPrice = MessageSerializer.Read_UInt32(reader);
			m_roleID = MessageSerializer.Read_UInt64(reader);
			m_name = MessageSerializer.Read_String(reader);
			return (int)(reader.BaseStream.Position - beginPos);
		}

	}

	/// <summary>
	/// Unlike the Ack message, the name string sits in the middle, and the payload ends with a
	/// Single read into m_dedu.
	/// </summary>
	public class GS2U_responseAttachAuctEnd : BaseMessage
	{
		public const MessageType ID = MessageType.MSG_GS2U_responseAttachAuctEnd;
		public ushort m_monsterID;
		public ushort m_itemID;
		public byte m_num;
		public ulong m_roleID;
		public string m_name = string.Empty;
		public uint m_price;
		public byte m_type;
		public uint m_benefit;
		public float m_dedu;
		public GS2U_responseAttachAuctEnd()
		{
		}
		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_responseAttachAuctEnd _t = new GS2U_responseAttachAuctEnd();
			_t.Deserialize(s);
			return _t;
		}
		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_responseAttachAuctEnd;
		}
		/// <summary>
		/// Because m_name is read before m_price, a mismatch in string encoding would misread
		/// m_price, m_type, m_benefit and m_dedu.
		/// </summary>
		public override int Deserialize(BinaryReader reader)
		{
			var beginPos = reader.BaseStream.Position;
			m_monsterID = MessageSerializer.Read_UInt16(reader);
			m_itemID = MessageSerializer.Read_UInt16(reader);
			m_num = MessageSerializer.Read_Byte(reader);
			m_roleID = MessageSerializer.Read_UInt64(reader);
			m_name = MessageSerializer.Read_String(reader);
			m_price = MessageSerializer.Read_UInt32(reader);
			m_type = MessageSerializer.Read_Byte(reader);
			m_benefit = MessageSerializer.Read_UInt32(reader);
			m_dedu = MessageSerializer.Read_Single(reader);
			return (int)(reader.BaseStream.Position - beginPos);
		}

	}

	/// <summary>
	/// Wire order differs from declaration order: rankID, career, roleID, name, servername, force,
	/// record.
	/// </summary>
	public class CrosAttachBattleRecord : SerializeAble
	{
		public byte m_rankID;
		public string m_name = string.Empty;
		public string m_servername = string.Empty;
		public byte m_career;
		public ulong m_roleID;
		public uint m_force;
		public uint m_record;
		public CrosAttachBattleRecord()
		{
		}
		/// <summary>
		/// Follows the wire order rather than the declarations; Deserialize below must stay aligned
		/// with this sequence.
		/// </summary>
		public override int Serialize(BinaryWriter writer)
		{
			var beginPos = writer.BaseStream.Position;
			MessageSerializer.Write_Byte(writer, m_rankID);
			MessageSerializer.Write_Byte(writer, m_career);
			MessageSerializer.Write_UInt64(writer, m_roleID);
			MessageSerializer.Write_String(writer, m_name);
			MessageSerializer.Write_String(writer, m_servername);
			MessageSerializer.Write_UInt32(writer, m_force);
			MessageSerializer.Write_UInt32(writer, m_record);
			return (int)(writer.BaseStream.Position - beginPos);
		}
		public override int Deserialize(BinaryReader reader)
		{
			var beginPos = reader.BaseStream.Position;
			m_rankID = MessageSerializer.Read_Byte(reader);
			m_career = MessageSerializer.Read_Byte(reader);
			m_roleID = MessageSerializer.Read_UInt64(reader);
			m_name = MessageSerializer.Read_String(reader);
			m_servername = MessageSerializer.Read_String(reader);
			m_force = MessageSerializer.Read_UInt32(reader);
			m_record = MessageSerializer.Read_UInt32(reader);
			return (int)(reader.BaseStream.Position - beginPos);
		}

	}

	/// <summary>
	/// Incoming list of CrosAttachBattleRecord; m_ranks is null until Deserialize assigns it.
	/// </summary>
	public class GS2U_CrosAttachBattleRecords : BaseMessage
	{
		public const MessageType ID = MessageType.MSG_GS2U_CrosAttachBattleRecords;
		public List<CrosAttachBattleRecord> m_ranks;
		public GS2U_CrosAttachBattleRecords()
		{
		}
		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_CrosAttachBattleRecords _t = new GS2U_CrosAttachBattleRecords();
			_t.Deserialize(s);
			return _t;
		}
		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_CrosAttachBattleRecords;
		}
		public override int Deserialize(BinaryReader reader)
		{
			var beginPos = reader.BaseStream.Position;
			m_ranks = MessageSerializer.ReadList_CrosAttachBattleRecord(reader);
			return (int)(reader.BaseStream.Position - beginPos);
		}

	}

	/// <summary>
	/// Empty request; its MessageType is the only content.
	/// </summary>
	public class U2GS_RequestCrosAttachRanks : BaseMessage
	{
		public const MessageType ID = MessageType.MSG_U2GS_RequestCrosAttachRanks;
		public U2GS_RequestCrosAttachRanks()
		{
		}
		public override MessageType GetId()
		{
			return MessageType.MSG_U2GS_RequestCrosAttachRanks;
		}
		public override int Serialize(BinaryWriter writer)
		{
			var beginPos = writer.BaseStream.Position;
			return (int)(writer.BaseStream.Position - beginPos);
		}

	}

	/// <summary>
	/// Wire order matches declarations; force and hurt are UInt64 here, whereas
	/// CrosAttachBattleRecord sends force as UInt32.
	/// </summary>
	public class AttachBattle : SerializeAble
	{
		public ulong m_id;
		public string m_name = string.Empty;
		public string m_servername = string.Empty;
		public ulong m_force;
		public ulong m_hurt;
		public uint m_record;
		public AttachBattle()
		{
		}
		public override int Serialize(BinaryWriter writer)
		{
			var beginPos = writer.BaseStream.Position;
			MessageSerializer.Write_UInt64(writer, m_id);
			MessageSerializer.Write_String(writer, m_name);
			MessageSerializer.Write_String(writer, m_servername);
			MessageSerializer.Write_UInt64(writer, m_force);
			MessageSerializer.Write_UInt64(writer, m_hurt);
			MessageSerializer.Write_UInt32(writer, m_record);
			return (int)(writer.BaseStream.Position - beginPos);
		}
		/// <summary>
		/// Reads the two strings between m_id and m_force, so a string length mismatch corrupts all
		/// three numeric fields after them.
		/// </summary>
		public override int Deserialize(BinaryReader reader)
		{
			var beginPos = reader.BaseStream.Position;
			m_id = MessageSerializer.Read_UInt64(reader);
			m_name = MessageSerializer.Read_String(reader);
			m_servername = MessageSerializer.Read_String(reader);
			m_force = MessageSerializer.Read_UInt64(reader);
			m_hurt = MessageSerializer.Read_UInt64(reader);
			m_record = MessageSerializer.Read_UInt32(reader);
			return (int)(reader.BaseStream.Position - beginPos);
		}

	}

	/// <summary>
	/// Carries only a list of AttachBattle; m_bList stays null on a new instance until Deserialize.
	/// </summary>
	public class GS2U_AttachBattleList : BaseMessage
	{
		public const MessageType ID = MessageType.MSG_GS2U_AttachBattleList;
		public List<AttachBattle> m_bList;
		public GS2U_AttachBattleList()
		{
		}
		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_AttachBattleList _t = new GS2U_AttachBattleList();
			_t.Deserialize(s);
			return _t;
		}
		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_AttachBattleList;
		}
		public override int Deserialize(BinaryReader reader)
		{
			var beginPos = reader.BaseStream.Position;
			m_bList = MessageSerializer.ReadList_AttachBattle(reader);
			return (int)(reader.BaseStream.Position - beginPos);
		}

	}

	/// <summary>
	/// Payload is a UInt64 id followed by a string name.
	/// </summary>
	public class GS2U_InviteAttachBattle : BaseMessage
	{
		public const MessageType ID = MessageType.MSG_GS2U_InviteAttachBattle;
		public ulong m_id;
		public string m_name = string.Empty;
		public GS2U_InviteAttachBattle()
		{
		}
		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_InviteAttachBattle _t = new GS2U_InviteAttachBattle();
			_t.Deserialize(s);
			return _t;
		}
		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_InviteAttachBattle;
		}
		/// <summary>
		/// Reads the id before the name; the byte count returned covers both, including however
		/// many bytes Read_String consumed.
		/// </summary>
		public override int Deserialize(BinaryReader reader)
		{
			var beginPos = reader.BaseStream.Position;
			m_id = MessageSerializer.Read_UInt64(reader);
			m_name = MessageSerializer.Read_String(reader);
			return (int)(reader.BaseStream.Position - beginPos);
		}

	}

}
