// Stand-in for UnityEngine.Random (the Unity engine is not on these machines).
namespace UnityEngine
{
    public static class Random
    {
        static System.Random random = new System.Random();

        /// <summary>
        /// An int from min up to max, max excluded, as Unity's int overload.
        /// </summary>
        public static int Range(int min, int max)
        {
            return max <= min ? min : random.Next(min, max);
        }
    }
}
