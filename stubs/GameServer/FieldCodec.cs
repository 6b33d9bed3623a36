// Stand-in for the game's server: writes and reads a message's public fields in their declared
// order with the client's MessageSerializer primitives (records with their own Serialize and
// Deserialize, lists as an Int16 count and the elements), so it needs no code per message.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Encodings.Web;
using System.Text.Json;
using Network.Messages;

namespace GameServer
{
    /// <summary>
    /// WriteFields and ReadFields walk one public-field order, so each value read lands in the
    /// field it was written from; the JSON helpers turn these objects into the text that the
    /// console and the reply files carry.
    /// </summary>
    public static class FieldCodec
    {
        static readonly JsonSerializerOptions m_json = new JsonSerializerOptions { IncludeFields = true, Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

        static IEnumerable<FieldInfo> Fields(Type type)
        {
            return type.GetFields(BindingFlags.Public | BindingFlags.Instance).OrderBy(f => f.MetadataToken);
        }

        public static void WriteFields(BinaryWriter w, object msg)
        {
            foreach (FieldInfo f in Fields(msg.GetType()))
            {
                WriteValue(w, f.FieldType, f.GetValue(msg));
            }
        }

        public static void ReadFields(BinaryReader r, object msg)
        {
            foreach (FieldInfo f in Fields(msg.GetType()))
            {
                f.SetValue(msg, ReadValue(r, f.FieldType));
            }
        }

        static bool IsList(Type t)
        {
            return t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>);
        }

        static void WriteValue(BinaryWriter w, Type t, object v)
        {
            if (typeof(SerializeAble).IsAssignableFrom(t))
            {
                ((SerializeAble)(v ?? Activator.CreateInstance(t))).Serialize(w);
            }
            else if (IsList(t))
            {
                var list = (IList)v;
                MessageSerializer.Write_Int16(w, (short)(list == null ? 0 : list.Count));
                if (list != null)
                {
                    foreach (object e in list)
                    {
                        WriteValue(w, t.GetGenericArguments()[0], e);
                    }
                }
            }
            else
            {
                // An Int32 field calls Write_Int32(BinaryWriter, Int32); for a type with no such
                // method, GetMethod gives null and the call throws.
                typeof(MessageSerializer).GetMethod("Write_" + t.Name, new[] { typeof(BinaryWriter), t }).Invoke(null, new[] { w, v });
            }
        }

        static object ReadValue(BinaryReader r, Type t)
        {
            if (typeof(SerializeAble).IsAssignableFrom(t))
            {
                var record = (SerializeAble)Activator.CreateInstance(t);
                record.Deserialize(r);
                return record;
            }
            if (IsList(t))
            {
                short count = MessageSerializer.Read_Int16(r);
                if (count <= 0)
                {
                    return null;
                }

                var list = (IList)Activator.CreateInstance(t);
                for (int i = 0; i < count; i++)
                {
                    list.Add(ReadValue(r, t.GetGenericArguments()[0]));
                }

                return list;
            }
            return typeof(MessageSerializer).GetMethod("Read_" + t.Name, new[] { typeof(BinaryReader) }).Invoke(null, new object[] { r });
        }

        public static string ToJson(object msg)
        {
            return JsonSerializer.Serialize(msg, msg.GetType(), m_json);
        }

        public static object FromJson(Type type, string json)
        {
            return JsonSerializer.Deserialize(string.IsNullOrWhiteSpace(json) ? "{}" : json, type, m_json);
        }
    }
}
