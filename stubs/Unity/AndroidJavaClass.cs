// Stand-in for UnityEngine.AndroidJavaClass (the Unity engine is not on these machines, and there is
// no Java here): SetStatic keeps the value, CallStatic returns the type's default.
using System.Collections.Generic;

namespace UnityEngine
{
    public class AndroidJavaClass
    {
        static Dictionary<string, object> statics = new Dictionary<string, object>();
        string className;

        public AndroidJavaClass(string className)
        {
            this.className = className;
        }

        public void SetStatic<T>(string fieldName, T value)
        {
            statics[className + "." + fieldName] = value;
        }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            return default(T);
        }
    }
}
