// Stand-in for Unity's UnityEngine API: not Unity. Only the members the scripts in src/ call,
// holding plain state, plus what the example needs to build a scene (AddComponent, tag, radius).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class GameObject
    {
        public string name;
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public readonly Transform transform;
        readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public GameObject gameObject => this;
        public void SetActive(bool value) => activeSelf = value;
        public bool CompareTag(string tag) => this.tag == tag;

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : class => components.Find(c => c is T) as T;
        internal IEnumerable<Component> GetComponents() => components;
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        public Vector3 position;
    }

    public class MonoBehaviour : Component
    {
        internal bool started;
        public static void print(object message) => Debug.Log(message);
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
    }

    [Flags]
    public enum RigidbodyConstraints2D { None = 0, FreezePositionY = 2, FreezeRotation = 4 }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float gravityScale = 1;
        public RigidbodyConstraints2D constraints;
        public bool freezeRotation // the FreezeRotation flag of constraints
        {
            get => constraints.HasFlag(RigidbodyConstraints2D.FreezeRotation);
            set => constraints = value ? constraints | RigidbodyConstraints2D.FreezeRotation : constraints & ~RigidbodyConstraints2D.FreezeRotation;
        }
        /// <summary>
        /// The position changes at once in this stub, while Unity's Rigidbody2D.MovePosition moves
        /// the body during the next physics step.
        /// </summary>
        public void MovePosition(Vector2 position) => transform.position = new Vector3(position.x, position.y, transform.position.z);
    }

    public class PhysicsMaterial2D
    {
        public float friction, bounciness;
    }

    public class Collider2D : Component
    {
        public PhysicsMaterial2D sharedMaterial;
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;
    }

    public static class Physics2D
    {
        /// <summary>
        /// Unlike Unity, which tests every 2D collider type, this stub finds only circle colliders
        /// on active objects, measures from the object's position alone, and returns the first
        /// match in creation order.
        /// </summary>
        public static Collider2D OverlapPoint(Vector2 point)
        {
            foreach (var obj in Engine.objects)
            {
                var circle = obj.GetComponent<CircleCollider2D>();
                float dx = point.x - obj.transform.position.x, dy = point.y - obj.transform.position.y;
                if (obj.activeSelf && circle != null && dx * dx + dy * dy <= circle.radius * circle.radius)
                    return circle;
            }
            return null;
        }
    }

    public class Camera : Component
    {
        public static Camera main => Engine.objects.Find(o => o.CompareTag("MainCamera"))?.GetComponent<Camera>();
        /// <summary>
        /// This stub gives the position back unchanged, so screen coordinates equal world
        /// coordinates here, while Unity converts through the camera.
        /// </summary>
        public Vector3 ScreenToWorldPoint(Vector3 position) => position;
    }

    public enum TouchPhase { Began, Moved, Ended, Canceled }
    public enum KeyCode { Escape }

    public struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
    }

    public static class Input
    {
        public static readonly List<Touch> touches = new List<Touch>();
        public static readonly List<KeyCode> keysUp = new List<KeyCode>();
        public static int touchCount => touches.Count;
        public static Touch GetTouch(int index) => touches[index];
        public static bool GetKeyUp(KeyCode key) => keysUp.Contains(key);
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class Screen
    {
        public static int sleepTimeout = -2; // the system setting, until a script changes it
    }

    public static class Application
    {
        public static bool isQuitting;
        /// <summary>
        /// This stub only raises a flag, while Unity's Application.Quit closes the player.
        /// </summary>
        public static void Quit() => isQuitting = true;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public class WaitForSeconds
    {
        public readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }

    public class AudioSource : Component
    {
        public void Play() => Console.WriteLine("♪ " + gameObject.name);
    }
}
