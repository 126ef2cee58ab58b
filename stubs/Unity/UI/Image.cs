// Stand-in for UnityEngine.UI.Image (the Unity engine is not on these machines): sprite and colour, nothing drawn.
namespace UnityEngine.UI
{
    public class Image : MonoBehaviour
    {
        public Sprite sprite;
        public Sprite overrideSprite;
        public Color color = Color.white;
    }
}
