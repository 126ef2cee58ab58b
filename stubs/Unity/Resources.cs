// Stand-in for UnityEngine.Resources (the Unity engine is not on these machines): a TextAsset is
// read from Resources/<name>.json beside the program.
using System.IO;

namespace UnityEngine
{
    public static class Resources
    {
        public static T Load<T>(string path) where T : Object
        {
            string file = System.IO.Path.Combine(System.AppContext.BaseDirectory, "Resources", path + ".json");
            if (typeof(T) != typeof(TextAsset) || !File.Exists(file))
            {
                return null;
            }
            return new TextAsset(File.ReadAllText(file)) as T;
        }
    }
}
