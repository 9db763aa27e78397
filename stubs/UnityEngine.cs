// Stand-in for the Unity engine (namespace UnityEngine), not Unity itself: only the members that
// src/, the example and the tests call, with a plain frame loop in SceneManager.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }
        internal bool destroyed;

        static bool Gone(Object o) => o is null || o.destroyed;
        // As in Unity, a destroyed object compares equal to null and converts to false.
        public static bool operator ==(Object a, Object b) => Gone(a) ? Gone(b) : !Gone(b) && ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => !Gone(o);
        public override bool Equals(object o) => o is Object other && this == other;
        public override int GetHashCode() => base.GetHashCode();

        /// <summary>
        /// The copy's components are shallow copies here, so their references into the original's
        /// hierarchy still point at the original objects, whereas Unity points references within
        /// the copied hierarchy at the copies.
        /// </summary>
        public static GameObject Instantiate(GameObject original)
        {
            GameObject copy = original.Clone(null);
            copy.name = original.name + "(Clone)";
            copy.AwakeAll();
            return copy;
        }

        /// <summary>
        /// Destruction happens at once here, taking the object out of the scene immediately; Unity
        /// delays it until after the current frame's Update loop.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject go)
            {
                go.Kill();
                go.transform.Detach();
            }
            else if (obj is Component c)
            {
                c.destroyed = true;
                c.gameObject.components.Remove(c);
            }
        }

        /// <summary>The components of that type on the active objects of the loaded scene.</summary>
        public static Object[] FindObjectsOfType(Type type) =>
            SceneManager.Active().SelectMany(g => g.components).Where(type.IsInstanceOfType).ToArray();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        internal Component Copy() => (Component)MemberwiseClone();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public void StartCoroutine(IEnumerator routine) => SceneManager.StartCoroutine(this, routine);

        public void Invoke(string methodName, float time) => SceneManager.invokes.Add((this, methodName, SceneManager.clock + time));

        /// <summary>Calls the named method, private ones too, when this class has it.</summary>
        internal void Call(string methodName, object value = null)
        {
            MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null)
                method.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value });
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public Transform transform { get; }
        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        public GameObject gameObject => this;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            SceneManager.roots.Add(this);
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            AwakeAll();
            return component;
        }

        /// <summary>
        /// Only Awake is ever called here; Unity also calls OnEnable when an object is activated
        /// and OnDisable when it is deactivated.
        /// </summary>
        public void SetActive(bool value)
        {
            activeSelf = value;
            AwakeAll();
        }

        /// <summary>Awake, once, for each component of this object and its children now active.</summary>
        internal void AwakeAll()
        {
            if (!activeInHierarchy) return;
            foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList())
            {
                if (behaviour.awoken || destroyed) continue;
                behaviour.awoken = true;
                behaviour.Call("Awake");
            }
            foreach (Transform child in transform) child.gameObject.AwakeAll();
        }

        /// <summary>
        /// Only an exact name matches here, while Unity also accepts a path such as "Canvas/Shop"
        /// when the name contains a slash.
        /// </summary>
        public static GameObject Find(string name) => SceneManager.Active().FirstOrDefault(g => g.name == name);

        public void SendMessage(string methodName, object value = null)
        {
            foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList())
                behaviour.Call(methodName, value);
        }

        internal GameObject Clone(Transform parent)
        {
            GameObject copy = new GameObject(name) { activeSelf = activeSelf };
            if (parent != null) copy.transform.SetParent(parent);
            copy.transform.position = transform.position;
            copy.transform.eulerAngles = transform.eulerAngles;
            foreach (Component component in components.Where(c => !(c is Transform)))
            {
                Component clone = component.Copy();
                clone.gameObject = copy;
                if (clone is MonoBehaviour behaviour) behaviour.awoken = behaviour.started = false;
                copy.components.Add(clone);
            }
            foreach (Transform child in transform) child.gameObject.Clone(copy.transform);
            return copy;
        }

        internal void Kill()
        {
            destroyed = true;
            components.ForEach(c => c.destroyed = true);
            foreach (Transform child in transform) child.gameObject.Kill();
        }
    }

    public class Transform : Component, IEnumerable
    {
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 position;
        public Vector3 eulerAngles;
        public Transform parent { get; private set; }

        /// <summary>Takes this object out of its parent's children, or out of the scene's roots.</summary>
        internal void Detach()
        {
            if (parent == null) SceneManager.roots.Remove(gameObject);
            else parent.children.Remove(this);
        }

        public void SetParent(Transform newParent)
        {
            Detach();
            parent = newParent;
            if (parent == null) SceneManager.roots.Add(gameObject);
            else parent.children.Add(this);
            gameObject.AwakeAll();
        }

        /// <summary>
        /// Only a direct child's exact name matches here, while Unity also follows a path such as
        /// "Claim/No".
        /// </summary>
        public Transform Find(string childName) => children.FirstOrDefault(c => c.name == childName);

        public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();

        /// <summary>
        /// Both overloads just add to the Euler angles here, while Unity composes rotations, by
        /// default about the object's own axes.
        /// </summary>
        public void Rotate(float xAngle, float yAngle, float zAngle) => eulerAngles += new Vector3(xAngle, yAngle, zAngle);

        public void Rotate(Vector3 axis, float angle) => eulerAngles += axis * angle;
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 up => new Vector3(0, 1, 0);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static float Distance(Vector3 a, Vector3 b) =>
            (float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    /// <summary>Saved data, kept in memory.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> saved = new Dictionary<string, object>();
        public static int GetInt(string key) => saved.TryGetValue(key, out object v) && v is int i ? i : 0;
        public static void SetInt(string key, int value) => saved[key] = value;
        public static float GetFloat(string key) => saved.TryGetValue(key, out object v) && v is float f ? f : 0;
        public static void SetFloat(string key, float value) => saved[key] = value;
        public static bool HasKey(string key) => saved.ContainsKey(key);
        public static void DeleteAll() => saved.Clear();
    }

    public enum KeyCode { Escape }

    public static class Input
    {
        static HashSet<KeyCode> pressed = new HashSet<KeyCode>(), next = new HashSet<KeyCode>();

        /// <summary>Presses the key: GetKeyDown and GetKeyUp hold it during the next frame.</summary>
        public static void Press(KeyCode key) => next.Add(key);
        internal static void NextFrame() => (pressed, next) = (next, new HashSet<KeyCode>());
        public static bool GetKeyDown(KeyCode key) => pressed.Contains(key);
        /// <summary>
        /// True in the same frame as GetKeyDown here; Unity reports GetKeyUp in the frame the key
        /// is released.
        /// </summary>
        public static bool GetKeyUp(KeyCode key) => pressed.Contains(key);
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float timeScale = 1;
    }

    public static class Application
    {
        public static void LoadLevel(string name) => SceneManager.LoadScene(name);

        public static AsyncOperation LoadLevelAsync(int index)
        {
            AsyncOperation load = new AsyncOperation { scene = index };
            SceneManager.loads.Add(load);
            return load;
        }
    }

    public class AsyncOperation
    {
        internal int scene;
        public float progress { get; internal set; }
        public bool isDone { get; internal set; }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();
        /// <summary>
        /// The result can equal min but never max here, while Unity's float Range includes max.
        /// </summary>
        public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
    }

    public static class Mathf
    {
        public static float Floor(float f) => (float)Math.Floor(f);
        /// <summary>
        /// Math.Clamp throws when min is greater than max; Unity's Mathf.Clamp does not throw.
        /// </summary>
        public static int Clamp(int value, int min, int max) => Math.Clamp(value, min, max);
        public static float Sin(float f) => (float)Math.Sin(f);
    }

    public class Light : Behaviour
    {
        public float intensity = 1;
    }

    public class Renderer : Component
    {
        public Material material { get; } = new Material();
    }

    public class Material : Object
    {
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();
        public void SetFloat(string name, float value) => floats[name] = value;
        public float GetFloat(string name) => floats.TryGetValue(name, out float v) ? v : 0;
    }

    public class Animator : Behaviour
    {
        /// <summary>The state last played and the weight set on each layer, for the example and tests.</summary>
        public string state;
        public readonly Dictionary<int, float> layerWeights = new Dictionary<int, float>();
        public void Play(string stateName) => state = stateName;
        public void SetLayerWeight(int layerIndex, float weight) => layerWeights[layerIndex] = weight;
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public class Canvas : Behaviour { }

    public class Sprite : Object { }

    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
    }

    public class SpaceAttribute : Attribute
    {
        public SpaceAttribute(float height) { }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    /// <summary>
    /// The scene list that the example fills, the loaded scene's objects, and the frame loop:
    /// Start, Update, then the due Invokes, coroutines and scene loads.
    /// </summary>
    public static class SceneManager
    {
        static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
        static Scene loaded;
        internal static readonly List<GameObject> roots = new List<GameObject>();
        internal static readonly List<(MonoBehaviour owner, string method, double due)> invokes = new List<(MonoBehaviour, string, double)>();
        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public int frame;
            public double clock;
        }
        static readonly List<Routine> coroutines = new List<Routine>();
        static int frameCount;
        internal static readonly List<AsyncOperation> loads = new List<AsyncOperation>();
        internal static double clock;

        public static int sceneCountInBuildSettings => scenes.Count;
        public static void AddToBuildSettings(string name, Action build) => scenes.Add((name, build));
        public static Scene GetActiveScene() => loaded;

        /// <summary>Takes a built object out of the scene, as a prefab asset is.</summary>
        public static void KeepAsPrefab(GameObject prefab) => roots.Remove(prefab);

        public static void LoadScene(string name)
        {
            int index = scenes.FindIndex(s => s.name == name);
            if (index < 0)
                Debug.Log("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings or the AssetBundle has not been loaded.");
            else
                LoadScene(index);
        }

        /// <summary>
        /// The scene is torn down and rebuilt at once here, while Unity loads it in the next frame.
        /// </summary>
        public static void LoadScene(int index)
        {
            if (index < 0 || index >= scenes.Count)
            {
                Debug.Log("Scene with build index: " + index + " couldn't be loaded because it has not been added to the build settings");
                return;
            }
            roots.ToList().ForEach(Object.Destroy);
            loaded = new Scene { name = scenes[index].name };
            scenes[index].build();
        }

        internal static IEnumerable<GameObject> Active()
        {
            Stack<GameObject> open = new Stack<GameObject>(roots.AsEnumerable().Reverse());
            while (open.Count > 0)
            {
                GameObject go = open.Pop();
                if (!go.activeSelf) continue;
                yield return go;
                foreach (Transform child in go.transform.children.AsEnumerable().Reverse()) open.Push(child.gameObject);
            }
        }

        static bool Runs(MonoBehaviour b) => b.enabled && !b.destroyed && b.gameObject.activeInHierarchy;

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            Routine routine = new Routine { owner = owner, body = body };
            coroutines.Add(routine);
            Step(routine);
        }

        /// <summary>Runs the coroutine to its next yield, then waits a frame, its seconds or its load.</summary>
        static void Step(Routine routine)
        {
            routine.frame = frameCount;
            routine.clock = clock;
            if (!routine.body.MoveNext()) coroutines.Remove(routine);
        }

        static bool Ready(Routine r) => r.body.Current switch
        {
            WaitForSeconds w => clock - r.clock >= w.seconds,
            AsyncOperation a => a.isDone,
            _ => frameCount > r.frame,
        };

        /// <summary>Runs one frame of that many seconds, scaled by Time.timeScale.</summary>
        public static void Frame(float seconds)
        {
            frameCount++;
            Time.deltaTime = seconds * Time.timeScale;
            clock += Time.deltaTime;
            Input.NextFrame();
            List<MonoBehaviour> behaviours = Active().SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
            foreach (MonoBehaviour b in behaviours.Where(b => !b.started))
                if (Runs(b)) { b.started = true; b.Call("Start"); }
            foreach (MonoBehaviour b in behaviours)
                if (b.started && Runs(b)) b.Call("Update");

            foreach (var invoke in invokes.Where(i => i.due <= clock).ToList())
            {
                invokes.Remove(invoke);
                if (!invoke.owner.destroyed) invoke.owner.Call(invoke.method);
            }
            foreach (Routine routine in coroutines.ToList())
            {
                if (!Runs(routine.owner)) coroutines.Remove(routine);
                else if (Ready(routine)) Step(routine);
            }
            foreach (AsyncOperation load in loads.ToList())
            {
                load.progress = Math.Min(1, load.progress + 0.25f);
                if (load.progress < 1) continue;
                loads.Remove(load);
                LoadScene(load.scene);
                load.isDone = true;
            }
        }
    }
}
