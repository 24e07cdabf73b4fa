// A plain stand-in for the Unity engine, written from the calls that src/ makes; not the engine.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        public static implicit operator bool(Object obj)
        {
            return obj != null && !obj.destroyed;
        }

        /// <summary>
        /// The rotation argument is ignored in this stub, while Unity applies it to the copy.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = Engine.Copy(original, null);
            copy.name = original.name + "(Clone)";
            copy.transform.position = position;
            Engine.Awake(copy);
            return copy;
        }

        public static void Destroy(Object obj)
        {
            Engine.doomed.Add(obj);
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform;
        internal List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            transform.gameObject = this;
            components.Add(transform);
            Engine.roots.Add(this);
        }

        public bool activeSelf { get; private set; } = true;

        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        /// <summary>
        /// This stub only stores the flag; Unity also calls OnEnable or OnDisable on the object's
        /// enabled scripts when its active state changes.
        /// </summary>
        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            Engine.Call(component, "Awake");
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
            return default(T);
        }

        public static GameObject Find(string name)
        {
            return Engine.Scene().Find(found => found.name == name);
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return Engine.Scene().FindAll(found => found.tag == tag).ToArray();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        internal virtual Component Clone()
        {
            return (Component)MemberwiseClone();
        }
    }

    public class Transform : Component
    {
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);
        internal List<Transform> children = new List<Transform>();

        public Transform parent { get; private set; }

        /// <summary>
        /// World position here is the parent's position plus the local offset, with parent scale
        /// and rotation ignored, unlike Unity's Transform, which applies both.
        /// </summary>
        public Vector3 position
        {
            get { return parent == null ? localPosition : parent.position + localPosition; }
            set { localPosition = parent == null ? value : value - parent.position; }
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        /// <summary>
        /// A null parent throws here at newParent.children, while Unity accepts null and makes the
        /// object a root again.
        /// </summary>
        public void SetParent(Transform newParent)
        {
            Vector3 world = position;
            Engine.roots.Remove(gameObject);
            parent?.children.Remove(this);
            parent = newParent;
            newParent.children.Add(this);
            position = world;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public void StartCoroutine(IEnumerator routine)
        {
            Engine.StartCoroutine(this, routine);
        }

        internal override Component Clone()
        {
            MonoBehaviour copy = (MonoBehaviour)base.Clone();
            copy.started = false;
            return copy;
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z = 0)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        }
    }

    public struct Quaternion
    {
        public static Quaternion identity
        {
            get { return new Quaternion(); }
        }
    }

    public class Camera : Behaviour
    {
    }

    public class Animator : Behaviour
    {
        internal Dictionary<string, bool> flags = new Dictionary<string, bool>();

        public void SetBool(string name, bool value)
        {
            flags[name] = value;
        }

        public bool GetBool(string name)
        {
            return flags.TryGetValue(name, out bool value) && value;
        }

        internal override Component Clone()
        {
            Animator copy = (Animator)base.Clone();
            copy.flags = new Dictionary<string, bool>(flags);
            return copy;
        }
    }

    public class SpriteRenderer : Component
    {
        public bool flipX;
    }

    public class Sprite : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public float volume = 1;
    }

    public class Collider2D : Behaviour
    {
    }

    public class Rigidbody2D : Component
    {
    }

    public class Collision2D
    {
        public Collider2D collider;
        public GameObject gameObject;
    }

    public enum KeyCode
    {
        Escape,
        UpArrow,
        DownArrow,
        LeftArrow,
        RightArrow
    }

    public static class Input
    {
        static readonly string[] keyNames = { "escape", "up", "down", "left", "right" };
        internal static HashSet<string> held = new HashSet<string>();
        internal static HashSet<string> previous = new HashSet<string>();

        public static bool GetKey(string name)
        {
            return held.Contains(name);
        }

        public static bool GetKey(KeyCode key)
        {
            return GetKey(keyNames[(int)key]);
        }

        public static bool GetKeyDown(string name)
        {
            return held.Contains(name) && !previous.Contains(name);
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return GetKeyDown(keyNames[(int)key]);
        }

        public static bool GetKeyUp(KeyCode key)
        {
            return previous.Contains(keyNames[(int)key]) && !held.Contains(keyNames[(int)key]);
        }
    }

    public static class Time
    {
        public static float timeScale = 1f;

        /// <summary>
        /// Each frame counts as a fixed sixtieth of a second times timeScale, unlike Unity, where
        /// deltaTime follows real frame time; a timeScale of 0 gives a deltaTime of 0.
        /// </summary>
        public static float deltaTime
        {
            get { return timeScale / 60f; }
        }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        public static float Range(float minInclusive, float maxInclusive)
        {
            return minInclusive + (float)random.NextDouble() * (maxInclusive - minInclusive);
        }

        public static int Range(int minInclusive, int maxExclusive)
        {
            return random.Next(minInclusive, maxExclusive);
        }
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key)
        {
            return values.TryGetValue(key, out object value) && value is int found ? found : 0;
        }

        public static float GetFloat(string key)
        {
            return values.TryGetValue(key, out object value) && value is float found ? found : 0f;
        }

        public static string GetString(string key)
        {
            return values.TryGetValue(key, out object value) && value is string found ? found : "";
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static void SetFloat(string key, float value)
        {
            values[key] = value;
        }

        public static void SetString(string key, string value)
        {
            values[key] = value;
        }

        /// <summary>
        /// Empty here: values live only in memory for the process, whereas Unity writes them to
        /// persistent storage.
        /// </summary>
        public static void Save()
        {
        }

        public static void DeleteAll()
        {
            values.Clear();
        }
    }

    public static class Application
    {
        public static int targetFrameRate;

        public static void Quit()
        {
            Engine.quit = true;
        }
    }

    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }
}
