// Stand-in for ootii's com.ootii.Messages.Message (not on these machines): what a listener receives.
namespace com.ootii.Messages
{
    public class Message : IMessage
    {
    }
}
