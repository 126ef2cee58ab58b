// Stand-in for UnityEngine.UI.Scrollbar (the Unity engine is not on these machines).
namespace UnityEngine.UI
{
    public class Scrollbar : MonoBehaviour
    {
        public float size;
    }
}
