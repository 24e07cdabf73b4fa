// A plain stand-in for the Unity engine's player loop, written from the scripts' calls; not the
// engine. The host registers scenes, loads one and runs frames with the keys that are held.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public double resume;
            public int frame;
        }

        public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        public static string sceneName;
        public static int sceneFrames;
        public static bool quit;
        internal static string pending;
        internal static List<GameObject> roots = new List<GameObject>();
        internal static List<Object> doomed = new List<Object>();
        static List<Routine> routines = new List<Routine>();
        static HashSet<(Collider2D, Collider2D)> contacts = new HashSet<(Collider2D, Collider2D)>();
        static double time;
        static int frame;

        /// <summary>
        /// Loading here calls only OnDestroy on the old scene's behaviours and then builds the new
        /// scene at once, whereas Unity also calls OnDisable on them.
        /// </summary>
        public static void Load(string name)
        {
            foreach (MonoBehaviour behaviour in Behaviours())
            {
                Call(behaviour, "OnDestroy");
            }
            roots.Clear();
            routines.Clear();
            contacts.Clear();
            doomed.Clear();
            sceneName = name;
            sceneFrames = 0;
            scenes[name]();
        }

        /// <summary>
        /// Takes a host-made object out of the scene, so that it serves only as a prefab.
        /// </summary>
        public static GameObject Prefab(GameObject prefab)
        {
            roots.Remove(prefab);
            return prefab;
        }

        public static void Frame(params string[] keys)
        {
            Input.previous = Input.held;
            Input.held = new HashSet<string>(keys);
            frame++;
            sceneFrames++;
            time += Time.deltaTime;

            foreach (MonoBehaviour behaviour in Behaviours())
            {
                if (!behaviour.started && Live(behaviour))
                {
                    behaviour.started = true;
                    Call(behaviour, "Start");
                }
            }
            Contacts();
            foreach (MonoBehaviour behaviour in Behaviours())
            {
                if (behaviour.started && Live(behaviour))
                {
                    Call(behaviour, "Update");
                }
            }
            foreach (Routine routine in routines.ToArray())
            {
                if (routine.owner.destroyed || !routine.owner.gameObject.activeInHierarchy)
                {
                    routines.Remove(routine);
                }
                else if (routine.frame != frame && time >= routine.resume - 1e-6)
                {
                    Step(routine);
                }
            }
            foreach (Object obj in doomed.ToArray())
            {
                Remove(obj);
            }
            doomed.Clear();
            if (pending != null)
            {
                string name = pending;
                pending = null;
                Load(name);
            }
        }

        /// <summary>
        /// The active objects of the loaded scene, parents before their children.
        /// </summary>
        public static List<GameObject> Scene()
        {
            List<GameObject> found = new List<GameObject>();
            foreach (GameObject root in roots.ToArray())
            {
                Collect(root, found);
            }
            return found;
        }

        static void Collect(GameObject obj, List<GameObject> found)
        {
            if (!obj.activeSelf)
            {
                return;
            }
            found.Add(obj);
            foreach (Transform child in obj.transform.children.ToArray())
            {
                Collect(child.gameObject, found);
            }
        }

        static List<MonoBehaviour> Behaviours()
        {
            List<MonoBehaviour> found = new List<MonoBehaviour>();
            foreach (GameObject obj in Scene())
            {
                found.AddRange(obj.components.OfType<MonoBehaviour>());
            }
            return found;
        }

        static bool Live(MonoBehaviour behaviour)
        {
            return behaviour.enabled && !behaviour.destroyed && behaviour.gameObject.activeInHierarchy;
        }

        internal static void Call(Component component, string method, params object[] args)
        {
            MethodInfo found = component.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            try
            {
                found?.Invoke(component, BindingFlags.DoNotWrapExceptions, null, args, null);
            }
            catch (Exception error)
            {
                // As in the engine, a script's exception is logged and the frame goes on.
                Console.Error.WriteLine(component.GetType().Name + "." + method + ": " + error);
            }
        }

        /// <summary>
        /// Here Awake runs on every behaviour of the copy, whether its object is active or not,
        /// whereas Unity delays an inactive object's Awake until it is first activated.
        /// </summary>
        internal static void Awake(GameObject obj)
        {
            foreach (MonoBehaviour behaviour in obj.components.OfType<MonoBehaviour>().ToArray())
            {
                Call(behaviour, "Awake");
            }
            foreach (Transform child in obj.transform.children.ToArray())
            {
                Awake(child.gameObject);
            }
        }

        internal static GameObject Copy(GameObject original, Transform parent)
        {
            GameObject copy = new GameObject(original.name);
            copy.tag = original.tag;
            copy.SetActive(original.activeSelf);
            if (parent != null)
            {
                copy.transform.SetParent(parent);
            }
            copy.transform.localPosition = original.transform.localPosition;
            copy.transform.localScale = original.transform.localScale;
            foreach (Component component in original.components)
            {
                if (!(component is Transform))
                {
                    Component clone = component.Clone();
                    clone.gameObject = copy;
                    copy.components.Add(clone);
                }
            }
            foreach (Transform child in original.transform.children)
            {
                Copy(child.gameObject, copy.transform);
            }
            return copy;
        }

        static void Remove(Object obj)
        {
            obj.destroyed = true;
            if (obj is GameObject gone)
            {
                roots.Remove(gone);
                gone.transform.parent?.children.Remove(gone.transform);
                gone.components.ForEach(component => component.destroyed = true);
                gone.transform.children.ForEach(child => Remove(child.gameObject));
            }
            else if (obj is Component component)
            {
                component.gameObject.components.Remove(component);
            }
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            Routine routine = new Routine { owner = owner, body = body };
            routines.Add(routine);
            Step(routine);
        }

        /// <summary>
        /// Only WaitForSeconds delays a routine here. Any other yielded value, such as another
        /// coroutine, resumes it on the next frame, whereas Unity waits for a yielded coroutine to
        /// finish.
        /// </summary>
        static void Step(Routine routine)
        {
            routine.frame = frame;
            if (routine.body.MoveNext())
            {
                routine.resume = time + ((routine.body.Current as WaitForSeconds)?.seconds ?? 0);
            }
            else
            {
                routines.Remove(routine);
            }
        }

        /// <summary>
        /// Plain 2D contacts: boxes of localScale x by y around the world position, reported once
        /// when they start to overlap, where at least one of the two objects has a Rigidbody2D.
        /// </summary>
        static void Contacts()
        {
            List<Collider2D> colliders = new List<Collider2D>();
            List<bool> bodies = new List<bool>();
            foreach (GameObject obj in Scene())
            {
                Collider2D collider = obj.GetComponent<Collider2D>();
                if (collider != null && collider.enabled)
                {
                    colliders.Add(collider);
                    bodies.Add(obj.GetComponent<Rigidbody2D>() != null);
                }
            }
            HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
            List<(Collider2D, Collider2D)> started = new List<(Collider2D, Collider2D)>();
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider2D a = colliders[i];
                    Collider2D b = colliders[j];
                    if ((bodies[i] || bodies[j]) && Overlap(a.transform, b.transform))
                    {
                        touching.Add((a, b));
                        if (!contacts.Contains((a, b)))
                        {
                            started.Add((a, b));
                        }
                    }
                }
            }
            contacts = touching;
            foreach ((Collider2D a, Collider2D b) in started)
            {
                Touch(a, b);
                Touch(b, a);
            }
        }

        static bool Overlap(Transform a, Transform b)
        {
            Vector3 distance = a.position - b.position;
            return Math.Abs(distance.x) * 2 < Math.Abs(a.localScale.x) + Math.Abs(b.localScale.x)
                && Math.Abs(distance.y) * 2 < Math.Abs(a.localScale.y) + Math.Abs(b.localScale.y);
        }

        static void Touch(Collider2D self, Collider2D other)
        {
            Collision2D collision = new Collision2D { collider = other, gameObject = other.gameObject };
            foreach (MonoBehaviour behaviour in self.gameObject.components.OfType<MonoBehaviour>().ToArray())
            {
                Call(behaviour, "OnCollisionEnter2D", collision);
            }
        }
    }
}
