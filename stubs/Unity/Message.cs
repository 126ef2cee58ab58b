// Stand-in for ootii's com.ootii.Messages.Message (not on these machines): what a listener receives.
namespace com.ootii.Messages
{
    public class Message : IMessage
    {
        public string Type { get; private set; }

        public Message(string type)
        {
            Type = type;
        }
    }
}
