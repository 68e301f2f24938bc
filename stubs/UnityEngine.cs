// Stands in for the Unity engine: the members that the scripts and the start call.
namespace UnityEngine
{
    public record struct Vector3(float x, float y, float z)
    {
        public static Vector3 operator *(Vector3 v, float f) => new(v.x * f, v.y * f, v.z * f);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    }

    public class Transform
    {
        public Vector3 position;
    }

    public class GameObject
    {
        public string tag;
        public bool activeSelf = true;
        public Transform transform = new();
        internal List<Component> components = new();

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public bool CompareTag(string name) => tag == name;
        public void SetActive(bool value) => activeSelf = value;
    }

    public class Component
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();
    }

    public class MonoBehaviour : Component { }

    public class Collider : Component { }

    public class Rigidbody : Component
    {
        /// <summary>
        /// Unlike in Unity, nothing here applies gravity or moves the body; Program.cs does both.
        /// </summary>
        public Vector3 velocity;

        // The force acts for one fixed step of 0.02 s on a mass of 1.
        public void AddForce(Vector3 force) => velocity += force * 0.02f;
    }

    public static class Input
    {
        public static HashSet<string> held = new(), down = new();

        /// <summary>
        /// Jumps straight to -1, 0 or 1, while Unity's GetAxis smooths keyboard input over frames.
        /// </summary>
        public static float GetAxis(string axis) => axis == "Horizontal" ? Key("d") - Key("a") : Key("w") - Key("s");
        public static bool GetKeyDown(string name) => down.Contains(name);
        static int Key(string name) => held.Contains(name) ? 1 : 0;
    }
}

namespace UnityEngine.UI
{
    public class Text
    {
        public string text;
    }
}
