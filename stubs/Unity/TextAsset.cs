// Stand-in for UnityEngine.TextAsset (the Unity engine is not on these machines).
namespace UnityEngine
{
    public class TextAsset : Object
    {
        public string text { get; private set; }

        public TextAsset(string text)
        {
            this.text = text;
        }
    }
}
