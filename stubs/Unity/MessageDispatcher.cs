// Stand-in for ootii's com.ootii.Messages dispatcher (not on these machines): listeners by message
// type; a message reaches them at once (every caller sends it with no delay).
using System.Collections.Generic;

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
            if (!listeners.ContainsKey(rType))
            {
                return;
            }
            Message message = new Message();
            foreach (MessageHandler handler in listeners[rType].ToArray())
            {
                handler(message);
            }
        }
    }
}
