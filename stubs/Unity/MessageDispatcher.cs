// Stand-in for ootii's com.ootii.Messages dispatcher (not on these machines): listeners by message
// type; a message with no delay reaches them at once, a delayed one after that many seconds of game time.
using System.Collections.Generic;
using UnityEngine;

namespace com.ootii.Messages
{
    public delegate void MessageHandler(IMessage rMessage);

    public static class MessageDispatcher
    {
        static Dictionary<string, List<MessageHandler>> listeners = new Dictionary<string, List<MessageHandler>>();

        public static void AddListener(string rMessageType, MessageHandler rHandler)
        {
            if (!listeners.ContainsKey(rMessageType))
            {
                listeners[rMessageType] = new List<MessageHandler>();
            }
            listeners[rMessageType].Add(rHandler);
        }

        public static void RemoveListener(string rMessageType, MessageHandler rHandler)
        {
            if (listeners.ContainsKey(rMessageType))
            {
                listeners[rMessageType].RemoveAll(handler => handler == rHandler);
            }
        }

        public static void SendMessage(string rType, float rDelay)
        {
            if (rDelay > 0)
            {
                Engine.Delay(rDelay, () => SendMessage(rType, 0));
                return;
            }
            if (!listeners.ContainsKey(rType))
            {
                return;
            }
            Message message = new Message(rType);
            foreach (MessageHandler handler in listeners[rType].ToArray())
            {
                handler(message);
            }
        }
    }
}
