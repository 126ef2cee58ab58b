// Stand-in for UnityEngine.SystemInfo (the Unity engine is not on these machines): the machine's
// name serves as its unique device id.
namespace UnityEngine
{
    public static class SystemInfo
    {
        public static string deviceUniqueIdentifier
        {
            get { return System.Environment.MachineName; }
        }
    }
}
