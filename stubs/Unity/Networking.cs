// Stand-in for UnityEngine.Networking (the Unity engine is not on these machines): the scripts only name the namespace.
namespace UnityEngine.Networking
{
}
