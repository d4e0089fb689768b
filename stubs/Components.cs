// Stand-in for the Unity engine (not Unity itself): sound, animation and physics components.
// Sound plays nothing and an animator only remembers its state; the frame loop in Engine.cs moves
// the bodies.
namespace UnityEngine
{
    public class AudioSource : Component
    {
        public bool isPlaying { get; private set; }

        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public class Animator : Component
    {
        public string state { get; private set; }

        public void Play(string stateName) { state = stateName; }
    }

    public enum ForceMode { Impulse }

    /// <summary>A body of mass 1: an impulse changes its velocity by the force.</summary>
    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public Vector3 angularVelocity;
        public bool useGravity = true;
        public bool freezeRotation;

        public void AddForce(Vector3 force, ForceMode mode) { velocity = velocity + force; }
        public void AddTorque(float x, float y, float z) { angularVelocity = angularVelocity + new Vector3(x, y, z) * Time.frame; }
        public void MovePosition(Vector3 position) { transform.position = position; }
    }

    public class SphereCollider : Component
    {
        public float radius = 0.5f;
    }

    public class Collision
    {
        public GameObject gameObject { get; }

        public Collision(GameObject other) { gameObject = other; }
    }
}
