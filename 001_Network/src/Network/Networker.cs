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
        static readonly Dictionary<MessageType, Func<BinaryReader, BaseMessage>> m_creators = FindCreators();

        /// <summary>Seconds of game time between heartbeats while connected.</summary>
        public const float HeartBeatInterval = 5f;

        readonly SocketClient m_socket = new SocketClient();
        SocketClient.Status m_lastStatus = SocketClient.Status.Disconnected;
        float m_nextHeartBeat;
        NetMessageReg m_heartBeatReg;

        public static Networker sharedInstance
        {
            get { return Instance; }
        }

        static Dictionary<MessageType, Func<BinaryReader, BaseMessage>> FindCreators()
        {
            var creators = new Dictionary<MessageType, Func<BinaryReader, BaseMessage>>();
            foreach (Type type in typeof(BaseMessage).Assembly.GetTypes())
            {
                MethodInfo create = type.GetMethod("Create", BindingFlags.Public | BindingFlags.Static, null, new[] { typeof(BinaryReader) }, null);
                FieldInfo id = type.GetField("ID", BindingFlags.Public | BindingFlags.Static);
                if (typeof(BaseMessage).IsAssignableFrom(type) && create != null && id != null)
                {
                    creators[(MessageType)id.GetValue(null)] = (Func<BinaryReader, BaseMessage>)create.CreateDelegate(typeof(Func<BinaryReader, BaseMessage>));
                }
            }
            return creators;
        }

        public void Connect(string host, int port)
        {
            m_heartBeatReg = new NetMessageReg(NetMessageReg.Bind<GS2U_HeartBeat>(msg => Game.Sig.Net.emit_HeartBeatReceived()));
            m_socket.Connect(host, port);
        }

        public void Disconnect()
        {
            m_socket.Close();
            if (m_heartBeatReg != null)
            {
                m_heartBeatReg.Dispose();
            }

            m_heartBeatReg = null;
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
        /// Once a frame: tells of a change of the connection's status, sends a heartbeat when it
        /// is due (the first one an interval after the change), sends what is queued and hands each received message to its handlers. A message
        /// of an unknown type, or one without handlers, is dropped.
        /// </summary>
        public void Update()
        {
            if (m_socket.status != m_lastStatus)
            {
                m_lastStatus = m_socket.status;
                m_nextHeartBeat = UnityEngine.Time.time + HeartBeatInterval;
                Game.Sig.NetCondition.emit_NetConditionChanged(m_lastStatus);
            }
            if (m_lastStatus == SocketClient.Status.Connected && UnityEngine.Time.time >= m_nextHeartBeat)
            {
                m_nextHeartBeat = UnityEngine.Time.time + HeartBeatInterval;
                SendMessage(new U2GS_HeartBeat());
                Reflush();
                Game.Sig.Net.emit_HeartBeatSent();
            }
            Reflush();
            SocketClient.Frame frame;
            while (m_socket.TryReceive(out frame))
            {
                Func<BinaryReader, BaseMessage> create;
                if (m_creators.TryGetValue(frame.id, out create))
                {
                    NetMessageReg.Dispatch(create(new BinaryReader(new MemoryStream(frame.payload))));
                }
            }
        }
    }
}
