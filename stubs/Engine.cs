// Stand-in for the Unity engine: objects, components, scripts and the frame loop, with only the
// members the game's scripts call. Not Unity; it renders nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    public class Object
    {
        public string name;
        internal bool destroyed;

        // As in Unity, a destroyed object tests false.
        public static implicit operator bool(Object o) { return o != null && !o.destroyed; }

        public static void DontDestroyOnLoad(Object target)
        {
            (target as GameObject ?? ((Component)target).gameObject).kept = true;
        }
    }

    public class GameObject : Object
    {
        internal static List<GameObject> all = new List<GameObject>();
        internal List<Component> components = new List<Component>();
        internal bool kept;
        bool active = true;
        /// <summary>
        /// Any string can be set as a tag here, while Unity throws for a tag the project does not
        /// define.
        /// </summary>
        public string tag = "Untagged";
        public Transform transform { get; }

        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            transform = components.Contains(typeof(RectTransform)) ? new RectTransform() : new Transform();
            Attach(transform);
            all.Add(this);
        }

        Component Attach(Component c)
        {
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        /// <summary>
        /// The new script's Awake waits for the next Host.Frame here, whereas Unity runs Awake
        /// inside AddComponent on an active object, so fields set right after adding are already in
        /// place when it wakes.
        /// </summary>
        public T AddComponent<T>() where T : Component, new() { return (T)Attach(new T()); }
        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }
        /// <summary>
        /// Only the flag changes here; Unity also runs OnEnable or OnDisable at once, and Awake on
        /// first activation.
        /// </summary>
        public void SetActive(bool value) { active = value; }
        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

        // Finds an active object only.
        public static GameObject Find(string name) { return all.FirstOrDefault(o => o.name == name && o.activeInHierarchy); }

        public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            bool received = false;
            foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList())
                received |= b.Call(methodName, value);
            if (!received && options == SendMessageOptions.RequireReceiver)
                Console.WriteLine("SendMessage " + methodName + " has no receiver!");
        }

        internal void Destroy()
        {
            destroyed = true;
            components.ForEach(c => c.destroyed = true);
            all.Remove(this);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
        // Engine work of the component in each frame (animation, gravity).
        internal virtual void Step() { }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class WaitForSeconds
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class MonoBehaviour : Behaviour
    {
        class Delayed { public string method; public float at, rate; }
        class Routine { public IEnumerator steps; public float at; public int frame; }
        const BindingFlags AnyInstance = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        internal bool awoken, started;
        List<Delayed> delayed = new List<Delayed>();
        List<Routine> routines = new List<Routine>();

        public static void print(object message) { Console.WriteLine(message); }

        // Invoke and InvokeRepeating count scaled time, so nothing fires while Time.timeScale is 0.
        public void Invoke(string methodName, float time) { InvokeRepeating(methodName, time, 0); }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            delayed.Add(new Delayed { method = methodName, at = Time.time + time, rate = repeatRate });
        }

        public void StartCoroutine(string methodName)
        {
            Routine r = new Routine { steps = (IEnumerator)GetType().GetMethod(methodName, AnyInstance).Invoke(this, null) };
            routines.Add(r);
            Resume(r);
        }

        void Resume(Routine r)
        {
            if (!r.steps.MoveNext())
            {
                routines.Remove(r);
                return;
            }
            WaitForSeconds wait = r.steps.Current as WaitForSeconds;
            r.at = Time.time + (wait == null ? 0 : wait.seconds);
            r.frame = Host.frameCount;
        }

        internal void RunDelayed()
        {
            foreach (Delayed d in delayed.ToList())
            {
                if (destroyed || d.at > Time.time)
                    continue;
                if (d.rate > 0)
                    d.at += d.rate;
                else
                    delayed.Remove(d);
                Call(d.method, null);
            }
            // Routines keep running here while their object is inactive, whereas Unity stops a
            // coroutine when its object is deactivated.
            foreach (Routine r in routines.ToList())
                if (!destroyed && r.frame < Host.frameCount && r.at <= Time.time)
                    Resume(r);
        }

        // Calls a method by name, public or private, logging what it throws as Unity does.
        internal bool Call(string methodName, object value)
        {
            MethodInfo m = GetType().GetMethod(methodName, AnyInstance);
            if (m == null)
                return false;
            try
            {
                m.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value });
            }
            catch (Exception e)
            {
                Console.WriteLine(e.InnerException ?? e);
            }
            return true;
        }
    }

    public class Transform : Component
    {
        Transform parentTransform;
        List<Transform> children = new List<Transform>();
        public Vector3 localPosition { get; set; }
        public Quaternion localRotation { get; set; } = Quaternion.identity;

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                // Keeps the world position and rotation, as Unity does.
                Vector3 p = position;
                Quaternion r = rotation;
                if (parentTransform != null)
                    parentTransform.children.Remove(this);
                parentTransform = value;
                if (value != null)
                    value.children.Add(this);
                position = p;
                rotation = r;
            }
        }

        public Vector3 position
        {
            get { return parent == null ? localPosition : parent.position + parent.rotation * localPosition; }
            set { localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position); }
        }

        public Quaternion rotation
        {
            get { return parent == null ? localRotation : parent.rotation * localRotation; }
            set { localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value; }
        }

        public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
        public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }

        // Moves along the object's own axes.
        public void Translate(Vector3 translation) { position += rotation * translation; }

        public void BroadcastMessage(string methodName, SendMessageOptions options)
        {
            if (gameObject.activeInHierarchy)
                gameObject.SendMessage(methodName, null, options);
            foreach (Transform child in children.ToList())
                child.BroadcastMessage(methodName, SendMessageOptions.DontRequireReceiver);
        }
    }

    public class RectTransform : Transform { }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
        public static float timeScale = 1;
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live in memory only and Reset clears them; Unity stores PlayerPrefs on disk, so
        /// they outlast the program.
        /// </summary>
        internal static Dictionary<string, int> ints = new Dictionary<string, int>();
        public static bool HasKey(string key) { return ints.ContainsKey(key); }
        public static int GetInt(string key) { return ints.TryGetValue(key, out int value) ? value : 0; }
        public static void SetInt(string key, int value) { ints[key] = value; }
    }

    public static class Application
    {
        public static int loadedLevel { get; private set; }
        public static bool runInBackground;
        public static int targetFrameRate;

        public static void LoadLevel(int index)
        {
            loadedLevel = index;
            Host.pendingLevel = index;
        }
    }

    public static class SleepTimeout { public const int NeverSleep = -1; }

    public static class Screen { public static int sleepTimeout; }

    public static class Input
    {
        // The device's acceleration; the host sets it from the player's input.
        public static Vector3 acceleration { get; set; }
    }

    public static class Network { public static void Disconnect() { } }

    /// <summary>
    /// The host program's side of the engine, which Unity has no public name for: Frame runs one
    /// frame of 1/60 s, and LoadScene builds the scene whose index Application.LoadLevel asked for.
    /// </summary>
    public static class Host
    {
        public static Action<int> LoadScene;
        internal static int frameCount, pendingLevel = -1;

        static List<T> Live<T>() { return GameObject.all.SelectMany(o => o.components).OfType<T>().ToList(); }

        public static void Frame()
        {
            frameCount++;
            // Every frame counts as a fixed 1/60 s before scaling; Unity measures the real time
            // between frames.
            Time.deltaTime = Time.timeScale / 60f;
            Time.time += Time.deltaTime;
            foreach (Component c in Live<Component>())
                if (c.gameObject.activeInHierarchy)
                    c.Step();
            bool woke = true;
            while (woke)
            {
                woke = false;
                foreach (MonoBehaviour b in Live<MonoBehaviour>())
                    if (!b.awoken && b.gameObject.activeInHierarchy)
                    {
                        b.awoken = woke = true;
                        b.Call("Awake", null);
                    }
            }
            foreach (MonoBehaviour b in Live<MonoBehaviour>())
                if (!b.started && b.enabled && b.gameObject.activeInHierarchy)
                {
                    b.started = true;
                    b.Call("Start", null);
                }
            foreach (MonoBehaviour b in Live<MonoBehaviour>())
                if (b.started && b.enabled && b.gameObject.activeInHierarchy)
                    b.Call("Update", null);
            foreach (MonoBehaviour b in Live<MonoBehaviour>())
                b.RunDelayed();
            if (pendingLevel >= 0)
            {
                int index = pendingLevel;
                pendingLevel = -1;
                foreach (GameObject o in GameObject.all.ToList())
                    if (!Root(o).kept)
                        o.Destroy();
                Console.WriteLine("scene loaded: " + index);
                LoadScene(index);
            }
        }

        static GameObject Root(GameObject o) { return o.transform.parent == null ? o : Root(o.transform.parent.gameObject); }

        /// <summary>Starts afresh: no objects, prefs, pending load or elapsed time.</summary>
        public static void Reset()
        {
            GameObject.all.ToList().ForEach(o => o.Destroy());
            PlayerPrefs.ints.Clear();
            pendingLevel = -1;
            Time.time = 0;
            Time.timeScale = 1;
            Input.acceleration = Vector3.zero;
        }
    }
}
