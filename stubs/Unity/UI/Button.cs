// Stand-in for UnityEngine.UI.Button (the Unity engine is not on these machines). A tap is the host's
// "call" of the script method that Unity's OnClick would name.
namespace UnityEngine.UI
{
    public class Button : MonoBehaviour
    {
        public bool interactable = true;

        /// <summary>
        /// The Image on the button's own object, its target graphic.
        /// </summary>
        public Image image
        {
            get { return GetComponent<Image>(); }
        }
    }
}
