// Stand-in for the Unity engine (not Unity itself): the frame loop, the physics step and scene
// loading. The host registers a builder for each scene and calls Step once a frame.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static List<GameObject> objects = new List<GameObject>();
        static readonly Dictionary<int, System.Action> builders = new Dictionary<int, System.Action>();
        static readonly HashSet<(SphereCollider, SphereCollider)> contacts = new HashSet<(SphereCollider, SphereCollider)>();
        static readonly Vector3 gravity = new Vector3(0f, -9.81f, 0f);
        internal static int pendingScene = -1;

        /// <summary>The build index of the scene that is loaded, -1 before the first.</summary>
        public static int scene { get; private set; } = -1;

        public static void RegisterScene(int index, System.Action build) { builders[index] = build; }

        /// <summary>
        /// One frame: Start for behaviours not yet started, then FixedUpdate and the physics step
        /// (none while timeScale is 0), Update and OnGUI, each only on objects active in the
        /// hierarchy; a requested scene loads at the end.
        /// </summary>
        public static void Step()
        {
            List<MonoBehaviour> behaviours = Behaviours();
            foreach (MonoBehaviour b in behaviours)
            {
                if (!b.started && b.gameObject.activeInHierarchy)
                {
                    b.started = true;
                    Call(b, "Start");
                }
            }
            if (Time.timeScale > 0f)
            {
                foreach (MonoBehaviour b in behaviours) Call(b, "FixedUpdate");
                PhysicsStep();
            }
            foreach (MonoBehaviour b in behaviours) Call(b, "Update");
            foreach (MonoBehaviour b in behaviours) Call(b, "OnGUI");

            if (pendingScene >= 0) Load(pendingScene);
        }

        /// <summary>Ends the current scene and loads scene index now, through its builder if it has one.</summary>
        public static void Load(int index)
        {
            scene = index;
            pendingScene = -1;
            objects = new List<GameObject>();
            contacts.Clear();
            if (builders.TryGetValue(index, out System.Action build)) build();
        }

        /// <summary>Runs the frames that make up the given seconds of play.</summary>
        public static void Run(float seconds)
        {
            for (int n = (int)System.Math.Round(seconds / Time.frame); n > 0; n--) Step();
        }

        /// <summary>Taps the button on the named object, as a touch would: only when it is active and interactable.</summary>
        public static bool Tap(string name)
        {
            GameObject go = GameObject.Find(name);
            UI.Button button = go == null ? null : go.GetComponent<UI.Button>();
            if (button == null || !button.interactable) return false;
            button.onClick.Invoke();
            return true;
        }

        static List<MonoBehaviour> Behaviours()
        {
            List<MonoBehaviour> list = new List<MonoBehaviour>();
            foreach (GameObject go in objects)
                foreach (Component c in go.components)
                    if (c is MonoBehaviour b) list.Add(b);
            return list;
        }

        static void Call(MonoBehaviour b, string method, params object[] args)
        {
            if (!b.gameObject.activeInHierarchy) return;
            MethodInfo m = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m != null && m.GetParameters().Length == args.Length) m.Invoke(b, args);
        }

        /// <summary>
        /// Moves each body by its velocity (and gravity), then finds spheres that meet. A new contact
        /// reflects the body's velocity on the contact normal and sends OnCollisionEnter to both.
        /// </summary>
        static void PhysicsStep()
        {
            List<SphereCollider> spheres = new List<SphereCollider>();
            foreach (GameObject go in objects)
            {
                if (!go.activeInHierarchy) continue;
                Rigidbody rb = go.GetComponent<Rigidbody>();
                if (rb != null)
                {
                    if (rb.useGravity) rb.velocity = rb.velocity + gravity * Time.frame;
                    go.transform.position = go.transform.position + rb.velocity * Time.frame;
                }
                SphereCollider sphere = go.GetComponent<SphereCollider>();
                if (sphere != null) spheres.Add(sphere);
            }

            foreach (SphereCollider a in spheres)
            {
                Rigidbody rb = a.GetComponent<Rigidbody>();
                if (rb == null) continue;
                foreach (SphereCollider b in spheres)
                {
                    if (a == b) continue;
                    Vector3 normal = a.transform.position - b.transform.position;
                    float distance = normal.magnitude;
                    if (distance >= a.radius + b.radius)
                    {
                        contacts.Remove((a, b));
                        continue;
                    }
                    if (contacts.Contains((b, a)) || !contacts.Add((a, b))) continue;

                    if (distance > 0f) normal = normal * (1f / distance);
                    float approach = Vector3.Dot(rb.velocity, normal);
                    if (approach < 0f) rb.velocity = rb.velocity - normal * (2f * approach);
                    Send(a.gameObject, new Collision(b.gameObject));
                    Send(b.gameObject, new Collision(a.gameObject));
                }
            }
        }

        static void Send(GameObject go, Collision collision)
        {
            foreach (Component c in go.components)
                if (c is MonoBehaviour b) Call(b, "OnCollisionEnter", collision);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>The current scene ends at the end of this frame, and scene sceneBuildIndex loads.</summary>
        public static void LoadScene(int sceneBuildIndex) { Engine.pendingScene = sceneBuildIndex; }
    }
}
