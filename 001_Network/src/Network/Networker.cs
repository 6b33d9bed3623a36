using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Network.Messages;

namespace Network
{
    /// <summary>
    /// The client's link to the game server: sends messages and, once a frame, hands the received
    /// ones to their NetMessageReg handlers on the main thread.
    /// </summary>
    public class Networker : Singleton<Networker>
    {
        /// <summary>Each inbound message type's static Create(BinaryReader), by its id.</summary>
        static readonly Dictionary<MessageType, Func<BinaryReader, BaseMessage>> s_creators = FindCreators();

        readonly SocketClient m_socket = new SocketClient();

        public static Networker sharedInstance
        {
            get { return Instance; }
        }

        public SocketClient.Status status
        {
            get { return m_socket.status; }
        }

        static Dictionary<MessageType, Func<BinaryReader, BaseMessage>> FindCreators()
        {
            var creators = new Dictionary<MessageType, Func<BinaryReader, BaseMessage>>();
            foreach (Type type in typeof(BaseMessage).Assembly.GetTypes())
            {
                MethodInfo create = type.GetMethod("Create", BindingFlags.Public | BindingFlags.Static, null, new[] { typeof(BinaryReader) }, null);
                FieldInfo id = type.GetField("ID", BindingFlags.Public | BindingFlags.Static);
                if (typeof(BaseMessage).IsAssignableFrom(type) && create != null && id != null)
                    creators[(MessageType)id.GetValue(null)] = (Func<BinaryReader, BaseMessage>)create.CreateDelegate(typeof(Func<BinaryReader, BaseMessage>));
            }
            return creators;
        }

        public void Connect(string host, int port)
        {
            m_socket.Connect(host, port);
        }

        public void Disconnect()
        {
            m_socket.Close();
        }

        /// <summary>Queues a message; the next Reflush or frame sends it.</summary>
        public void SendMessage(BaseMessage msg)
        {
            m_socket.Queue(msg);
        }

        /// <summary>Sends what is queued now.</summary>
        public void Reflush()
        {
            m_socket.Flush();
        }

        /// <summary>
        /// Once a frame: sends what is queued and hands each received message to its handlers.
        /// A message of an unknown type, or one without handlers, is dropped.
        /// </summary>
        public void Update()
        {
            Reflush();
            SocketClient.Frame frame;
            while (m_socket.TryReceive(out frame))
            {
                Func<BinaryReader, BaseMessage> create;
                if (s_creators.TryGetValue(frame.id, out create))
                    NetMessageReg.Dispatch(create(new BinaryReader(new MemoryStream(frame.payload))));
            }
        }
    }
}
