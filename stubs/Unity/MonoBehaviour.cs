// Stand-in for UnityEngine.MonoBehaviour (the Unity engine is not on these machines). Awake, OnEnable,
// Start, Update, OnDisable and OnDestroy are found by name and called by Engine, as Unity does.
namespace UnityEngine
{
    public class MonoBehaviour : Component
    {
    }
}
