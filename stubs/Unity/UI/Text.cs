// Stand-in for UnityEngine.UI.Text (the Unity engine is not on these machines): the text and its colour, nothing drawn.
namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text = "";
        public Color color = Color.black;
    }
}
