// Stand-in for UnityEngine.Component (the Unity engine is not on these machines).
namespace UnityEngine
{
    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        // Lifecycle state kept by the frame driver (Engine).
        internal bool awoken;
        internal bool enabledState;
        internal bool started;

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        public T GetComponentInChildren<T>()
        {
            return gameObject.GetComponentInChildren<T>();
        }

        internal void ResetState(GameObject owner)
        {
            gameObject = owner;
            awoken = false;
            enabledState = false;
            started = false;
        }
    }
}
