// Stand-in for UnityEngine.Sprite (the Unity engine is not on these machines): a name only, no art.
namespace UnityEngine
{
    public class Sprite : Object
    {
    }
}
