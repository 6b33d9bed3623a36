using System;
using System.Collections.Generic;
using Network.Messages;

namespace Network
{
    /// <summary>
    /// A set of message handlers, registered while it lives: each received message goes to every
    /// handler registered for its type, and Dispose takes this set's handlers away.
    /// </summary>
    public class NetMessageReg : IDisposable
    {
        static readonly Dictionary<MessageType, List<NetMessageHandler>> m_handlersByType = new Dictionary<MessageType, List<NetMessageHandler>>();

        KeyValuePair<MessageType, NetMessageHandler>[] m_handlers;

        public NetMessageReg(params KeyValuePair<MessageType, NetMessageHandler>[] handlers)
        {
            m_handlers = handlers;
            foreach (var pair in handlers)
            {
                List<NetMessageHandler> list;
                if (!m_handlersByType.TryGetValue(pair.Key, out list))
                {
                    m_handlersByType[pair.Key] = list = new List<NetMessageHandler>();
                }

                list.Add(pair.Value);
            }
        }

        /// <summary>A handler for messages of type T, under T's id.</summary>
        public static KeyValuePair<MessageType, NetMessageHandler> Bind<T>(Action<T> handler) where T : BaseMessage
        {
            var id = (MessageType)typeof(T).GetField("ID").GetValue(null);
            return new KeyValuePair<MessageType, NetMessageHandler>(id, msg => handler((T)msg));
        }

        /// <summary>Hands a received message to the handlers of its type, if it has any.</summary>
        public static void Dispatch(BaseMessage msg)
        {
            List<NetMessageHandler> list;
            if (m_handlersByType.TryGetValue(msg.GetId(), out list))
            {
                foreach (var handler in list.ToArray())
                {
                    handler(msg);
                }
            }
        }

        public void Dispose()
        {
            if (m_handlers == null)
            {
                return;
            }

            foreach (var pair in m_handlers)
            {
                m_handlersByType[pair.Key].Remove(pair.Value);
            }

            m_handlers = null;
        }
    }
}
