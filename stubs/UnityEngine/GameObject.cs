// Stand-in for the Unity engine's objects, components and frame loop (UnityEngine.dll is not
// served here). Engine is what the host program (example/) uses to play the engine's part.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject
    {
        public string name;
        public Transform transform;
        internal List<Component> components = new List<Component>();
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            Engine.objects.Add(this);
        }

        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
        public void SetActive(bool value) { active = value; }
        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

        /// <summary>
        /// Awake does not run here until the next Engine.Frame. Unity calls Awake inside
        /// AddComponent when the object is active.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        /// <summary>Calls the named method, private or not, on every script of this object.</summary>
        public void SendMessage(string methodName)
        {
            foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToList())
            {
                Engine.Call(script, methodName);
            }
        }
    }

    public class Component
    {
        public GameObject gameObject;
        public Transform transform { get { return gameObject.transform; } }
        public string name { get { return gameObject.name; } }
        public AudioSource audio { get { return GetComponent<AudioSource>(); } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
    }

    public class Transform : Component
    {
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);
        List<Transform> children = new List<Transform>();
        Transform mParent;

        public Transform parent
        {
            get { return mParent; }
            set
            {
                // Only the local position is kept here, so the object moves with its new parent.
                // Unity keeps the world position when parent is assigned.
                if (mParent != null) mParent.children.Remove(this);
                mParent = value;
                if (value != null) value.children.Add(this);
            }
        }

        public int childCount { get { return children.Count; } }
        public Transform GetChild(int index) { return children[index]; }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public static void print(object message) { Debug.Log(message); }
        public void StartCoroutine(IEnumerator routine) { Engine.Step(new Engine.Routine { body = routine }); }
        public void StartCoroutine(string methodName) { StartCoroutine((IEnumerator)Engine.Find(GetType(), methodName).Invoke(this, null)); }
    }

    /// <summary>
    /// The frame loop: Awake on the scripts of active objects (enabled or not), then Start on the
    /// enabled ones, then Update, then the coroutines; a pending LoadLevel takes effect at the end.
    /// </summary>
    public static class Engine
    {
        internal class Routine
        {
            public IEnumerator body;
            public int frame;
            public double wakeAt;
        }

        public static List<GameObject> objects = new List<GameObject>();
        static Action buildStartScene;
        internal static bool loadPending;
        static List<Routine> routines = new List<Routine>();
        static int frameCount;
        static double time;
        static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

        /// <summary>Starts the program afresh: no objects, time at its normal pace, the start scene built.</summary>
        public static void Start(Action startScene)
        {
            buildStartScene = startScene;
            Time.timeScale = 1;
            loadPending = true;
            LoadPending();
        }

        public static void Frame(float seconds)
        {
            frameCount++;
            Time.deltaTime = seconds * Time.timeScale;
            time += Time.deltaTime;
            List<MonoBehaviour> scripts = objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
            foreach (MonoBehaviour script in scripts.Where(s => !s.awoken))
            {
                script.awoken = true;
                Call(script, "Awake");
            }
            foreach (MonoBehaviour script in scripts.Where(s => s.enabled && !s.started && s.gameObject.activeInHierarchy))
            {
                script.started = true;
                Call(script, "Start");
            }
            foreach (MonoBehaviour script in scripts.Where(s => s.started))
            {
                if (script.enabled && script.gameObject.activeInHierarchy) Call(script, "Update");
            }
            foreach (Routine routine in routines.Where(r => r.frame < frameCount && time >= r.wakeAt).ToList())
            {
                routines.Remove(routine);
                Step(routine);
            }
            Input.pressed = KeyCode.None;
            LoadPending();
        }

        static void LoadPending()
        {
            if (!loadPending) return;
            loadPending = false;
            objects.Clear();
            routines.Clear();
            Application.loadedLevelName = "StartScene";
            buildStartScene();
        }

        /// <summary>Runs a coroutine to its next yield: a WaitForSeconds waits in scaled time, anything else a frame.</summary>
        internal static void Step(Routine routine)
        {
            if (!routine.body.MoveNext()) return;
            WaitForSeconds wait = routine.body.Current as WaitForSeconds;
            routine.frame = frameCount;
            routine.wakeAt = wait == null ? 0 : time + wait.seconds;
            routines.Add(routine);
        }

        internal static MethodInfo Find(Type type, string name)
        {
            string key = type.FullName + "." + name;
            MethodInfo method;
            if (!methods.TryGetValue(key, out method))
            {
                method = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
                methods[key] = method;
            }
            return method;
        }

        internal static void Call(MonoBehaviour script, string name)
        {
            MethodInfo method = Find(script.GetType(), name);
            // Awake and Start are called like any method and their return value is dropped. In
            // Unity, a Start that returns IEnumerator runs as a coroutine, but here such a Start
            // does not run its body.
            if (method != null) method.Invoke(script, null);
        }
    }
}
