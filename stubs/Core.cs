// Stand-in for the Unity engine (not Unity itself): the object model the game's scripts use,
// GameObjects with their components, transforms, and the small static services.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name;
    }

    public class Component : Object
    {
        internal GameObject owner;

        public GameObject gameObject { get { return owner; } }
        public Transform transform { get { return owner.transform; } }

        public T GetComponent<T>() { return owner.GetComponent<T>(); }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;
    }

    public class Transform : Component
    {
        internal Transform parent;
        public Vector3 position;

        public void SetParent(Transform p) { parent = p; }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        bool active = true;

        public Transform transform { get; }

        /// <summary>New objects join the scene that is loaded, active.</summary>
        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy
        {
            get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value) { active = value; }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.owner = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
                if (c is T found) return found;
            return default(T);
        }

        /// <summary>Finds an active object by name, or by a path of names such as "Parent/Child".</summary>
        public static GameObject Find(string path)
        {
            string[] names = path.Split('/');
            foreach (GameObject go in Engine.objects)
            {
                if (!go.activeInHierarchy) continue;
                Transform t = go.transform;
                int i = names.Length - 1;
                while (i >= 0 && t != null && t.gameObject.name == names[i]) { t = t.parent; i--; }
                if (i < 0) return go;
            }
            return null;
        }
    }

    [System.AttributeUsage(System.AttributeTargets.Field)]
    public class SerializeFieldAttribute : System.Attribute { }

    public static class Debug
    {
        public static void Log(object message) { System.Console.WriteLine(message); }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        /// <summary>
        /// Unlike Unity, whose float Range can return max, this uses NextDouble, so max is never
        /// returned.
        /// </summary>
        public static float Range(float min, float max) { return min + (float)random.NextDouble() * (max - min); }
        public static int Range(int min, int max) { return min >= max ? min : random.Next(min, max); }
    }

    public enum NetworkReachability { NotReachable, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        /// <summary>The device's connection; the host sets it.</summary>
        public static NetworkReachability internetReachability = NetworkReachability.NotReachable;
    }

    public static class Screen
    {
        /// <summary>
        /// These are fixed here; Unity reports the real screen size.
        /// </summary>
        public static int width = 1920;
        public static int height = 1080;
    }

    /// <summary>One frame is 1/50 s and runs one fixed step.</summary>
    public static class Time
    {
        public const float frame = 0.02f;
        public static float timeScale = 1f;

        /// <summary>
        /// A fixed 0.02 s scaled by timeScale, where Unity measures each frame's real time.
        /// </summary>
        public static float deltaTime { get { return frame * timeScale; } }
        public static float unscaledDeltaTime { get { return frame; } }
    }
}
