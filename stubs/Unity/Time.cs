// Stand-in for UnityEngine.Time (the Unity engine is not on these machines): game time, advanced by Engine.Frame.
namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
    }
}
