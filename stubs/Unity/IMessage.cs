// Stand-in for ootii's com.ootii.Messages.IMessage (not on these machines).
namespace com.ootii.Messages
{
    public interface IMessage
    {
    }
}
