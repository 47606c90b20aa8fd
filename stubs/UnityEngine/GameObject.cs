// Stand-in for the Unity engine: scene objects that remember SetActive and hold their components.
using System.Collections.Generic;

namespace UnityEngine
{
    public class GameObject
    {
        public string name;
        public readonly Transform transform;
        public bool activeSelf { get; private set; } = true;
        private readonly List<MonoBehaviour> components = new List<MonoBehaviour>();

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform(this);
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        // Adds the component and hands it to the engine loop, which calls its Awake and Start.
        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            EngineLoop.Add(component);
            return component;
        }

        // The first component of type T on this GameObject, or null when it has none.
        public T GetComponent<T>() where T : class
        {
            foreach (MonoBehaviour component in components)
            {
                if (component is T found)
                {
                    return found;
                }
            }
            return null;
        }
    }

    public class Transform
    {
        private readonly GameObject owner;

        public Transform(GameObject owner)
        {
            this.owner = owner;
        }

        public string name => owner.name;
    }
}
