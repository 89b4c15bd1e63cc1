// Stand-in for UnityEngine.GameObject: a named holder of components, registered with World.
using System.Collections.Generic;

namespace UnityEngine
{
    public class GameObject
    {
        public string name;
        public string tag = "Untagged";
        public int layer;
        public Transform transform;
        internal List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            World.objects.Add(this);
        }

        public bool activeSelf { get; private set; } = true;

        public GameObject gameObject => this;

        public void SetActive(bool value)
        {
            // Only the flag changes here; unlike Unity, no OnEnable or OnDisable is sent.
            activeSelf = value;
        }

        // Awake runs as the component is added.
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            // Awake runs here even on an inactive object, unlike Unity, which waits until the
            // object is activated.
            World.Send(component, "Awake", null);
            return component;
        }

        public T GetComponent<T>()
        {
            foreach (Component component in components)
            {
                if (component is T found)
                {
                    return found;
                }
            }
            return default;
        }
    }
}
