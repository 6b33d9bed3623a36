/*
 * Defines the mount payloads: a MountInfo record plus the messages that fetch, show, change and
 * confirm a mount's state. GS2U_ classes override Deserialize and offer a static Create that
 * builds an instance from a reader, and U2GS_ classes only override Serialize. MountShapeShift
 * overrides both. Each method notes the stream position first and returns how far it moved, so
 * write and read orders must match field for field.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// 坐骑的基本信息
    /// </summary>
    public class MountInfo : SerializeAble
    {
        /// <summary>
        /// Wire order is level, state, progress, then shape ID; two bytes come before the uint, so
        /// the fields are not aligned and order alone separates them.
        /// </summary>
        public byte m_level;
        public byte m_state;
        public uint m_curProcess;
        public ushort m_shape_id;

        /// <summary>
        /// Leaves all fields at 0; Deserialize overwrites each one.
        /// </summary>
        public MountInfo() { }

        // Public
        public override int Serialize(BinaryWriter writer)
        {
            System.Int64 start_pos = writer.BaseStream.Position;
            MessageSerializer.Write_Byte(writer, m_level);
            MessageSerializer.Write_Byte(writer, m_state);
            MessageSerializer.Write_UInt32(writer, m_curProcess);
            MessageSerializer.Write_UInt16(writer, m_shape_id);
            return (int)(writer.BaseStream.Position - start_pos);
        }
        public override int Deserialize(BinaryReader reader)
        {
            // Reads in the same order Serialize writes, so a MountInfo written and read back keeps
            // all four values.
            System.Int64 start_pos = reader.BaseStream.Position;
            m_level = MessageSerializer.Read_Byte(reader);
            m_state = MessageSerializer.Read_Byte(reader);
            m_curProcess = MessageSerializer.Read_UInt32(reader);
            m_shape_id = MessageSerializer.Read_UInt16(reader);
            return (int)(reader.BaseStream.Position - start_pos);
        }
    }

    /// <summary>
    /// 服务端返回坐骑信息
    /// </summary>
    public class GS2U_LookMountInfo : BaseMessage
    {
        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_LookMountInfo msg = new GS2U_LookMountInfo();
            msg.Deserialize(s);
            return msg;
        }
        public const MessageType ID = MessageType.MSG_GS2U_LookMountInfo;
        /// <summary>
        /// Null until Deserialize fills it through Read_MountInfo.
        /// </summary>
        public MountInfo m_mountInfo;


        // Public
        public override MessageType GetId() { return MessageType.MSG_GS2U_LookMountInfo; }
        public override int Deserialize(BinaryReader reader)
        {
            Int64 start_pos = reader.BaseStream.Position;
            m_mountInfo = MessageSerializer.Read_MountInfo(reader);
            return (int)(reader.BaseStream.Position - start_pos);
        }
    }

    /// <summary>
    /// 返回坐骑形象列表
    /// </summary>
    public class GS2U_MountShapeList : BaseMessage
    {
        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_MountShapeList msg = new GS2U_MountShapeList();
            msg.Deserialize(s);
            return msg;
        }
        public const MessageType ID = MessageType.MSG_GS2U_MountShapeList;
        /// <summary>
        /// Shape IDs are ushort here, the same width as MountInfo.m_shape_id and the other shape
        /// fields in this file. Stays null until Deserialize runs.
        /// </summary>
        public List<ushort> m_shape_list;


        // Public
        public override MessageType GetId() { return MessageType.MSG_GS2U_MountShapeList; }
        public override int Deserialize(BinaryReader reader)
        {
            Int64 start_pos = reader.BaseStream.Position;
            m_shape_list = MessageSerializer.ReadList_UInt16(reader);
            return (int)(reader.BaseStream.Position - start_pos);
        }
    }

    /// <summary>
    /// 上坐骑
    /// </summary>
    public class U2GS_OnMount : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_U2GS_OnMount;


        // Public
        public override MessageType GetId() { return MessageType.MSG_U2GS_OnMount; }
        public override int Serialize(BinaryWriter writer)
        {
            System.Int64 start_pos = writer.BaseStream.Position;
            // Empty payload: Serialize returns 0.
            return (int)(writer.BaseStream.Position - start_pos);
        }
    }

    /// <summary>
    /// 下坐骑
    /// </summary>
    public class U2GS_OffMount : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_U2GS_OffMount;


        // Public
        public override MessageType GetId() { return MessageType.MSG_U2GS_OffMount; }
        public override int Serialize(BinaryWriter writer)
        {
            System.Int64 start_pos = writer.BaseStream.Position;
            // Empty payload: Serialize returns 0.
            return (int)(writer.BaseStream.Position - start_pos);
        }
    }

    /// <summary>
    /// 喂养坐骑
    /// </summary>
    public class U2GS_FeedMount : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_U2GS_FeedMount;
        /// <summary>
        /// A ushort, so a single feed request can ask for at most 65535.
        /// </summary>
        public ushort m_feedNum;


        // Public
        public override MessageType GetId() { return MessageType.MSG_U2GS_FeedMount; }
        public override int Serialize(BinaryWriter writer)
        {
            System.Int64 start_pos = writer.BaseStream.Position;
            MessageSerializer.Write_UInt16(writer, m_feedNum);
            return (int)(writer.BaseStream.Position - start_pos);
        }
    }

    /// <summary>
    /// 通知坐骑外型发生变化
    /// </summary>
    public class GS2U_NewMountShape : BaseMessage
    {
        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_NewMountShape msg = new GS2U_NewMountShape();
            msg.Deserialize(s);
            return msg;
        }
        public const MessageType ID = MessageType.MSG_GS2U_NewMountShape;
        public ushort m_new_shape_id;


        // Public
        public override MessageType GetId() { return MessageType.MSG_GS2U_NewMountShape; }
        public override int Deserialize(BinaryReader reader)
        {
            Int64 start_pos = reader.BaseStream.Position;
            // The whole payload is one ushort shape ID.
            m_new_shape_id = MessageSerializer.Read_UInt16(reader);
            return (int)(reader.BaseStream.Position - start_pos);
        }
    }

    /// <summary>
    /// 坐骑形象切换
    /// </summary>
    public class MountShapeShift : BaseMessage
    {
        public static BaseMessage Create(BinaryReader s)
        {
            MountShapeShift msg = new MountShapeShift();
            msg.Deserialize(s);
            return msg;
        }
        /// <summary>
        /// Unlike the other classes here, this one has no direction prefix and implements both
        /// Serialize and Deserialize over the same single ushort, so one class serves sending and
        /// receiving.
        /// </summary>
        public const MessageType ID = MessageType.MSG_MountShapeShift;
        public ushort m_new_shape_id;


        // Public
        public override MessageType GetId() { return MessageType.MSG_MountShapeShift; }
        public override int Serialize(BinaryWriter writer)
        {
            System.Int64 start_pos = writer.BaseStream.Position;
            MessageSerializer.Write_UInt16(writer, m_new_shape_id);
            return (int)(writer.BaseStream.Position - start_pos);
        }
        public override int Deserialize(BinaryReader reader)
        {
            System.Int64 start_pos = reader.BaseStream.Position;
            // Mirrors Serialize exactly, so a shift written and read back yields the same shape
            // ID.
            m_new_shape_id = MessageSerializer.Read_UInt16(reader);
            return (int)(reader.BaseStream.Position - start_pos);
        }
    }

    /// <summary>
    /// 坐骑相关消息返回
    /// </summary>
    public class GS2U_MountAck : BaseMessage
    {
        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_MountAck msg = new GS2U_MountAck();
            msg.Deserialize(s);
            return msg;
        }
        public const MessageType ID = MessageType.MSG_GS2U_MountAck;
        /// <summary>
        /// Read first, before the shape ID and operation type; changing its width from 64 bits
        /// would shift both later fields.
        /// </summary>
        public ulong m_code;
        public ushort m_shape_id;
        public uint m_opreate;      // 操作类型


        // Public
        public override MessageType GetId() { return MessageType.MSG_GS2U_MountAck; }
        public override int Deserialize(BinaryReader reader)
        {
            Int64 start_pos = reader.BaseStream.Position;
            // Order is code, shape ID, then operation type, and it must match the sender's write
            // order.
            m_code = MessageSerializer.Read_UInt64(reader);
            m_shape_id = MessageSerializer.Read_UInt16(reader);
            m_opreate = MessageSerializer.Read_UInt32(reader);
            return (int)(reader.BaseStream.Position - start_pos);
        }
    }

}
