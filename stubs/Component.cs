// Stand-in for UnityEngine.Component.
namespace UnityEngine
{
    public class Component
    {
        /// <summary>
        /// A public settable field here; in Unity, gameObject is a read-only property.
        /// </summary>
        public GameObject gameObject;

        public Transform transform => gameObject.transform;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }
}
