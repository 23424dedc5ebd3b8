// Stand-in for the Unity engine (not Unity itself): the player loop that the engine runs, and the
// host's part. The host (the example or a test) builds the objects that a scene would hold, runs
// frames, and says what the user and the physics did: clicks, drags, keys and contacts.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.EventSystems;

namespace UnityEngine
{
    public static class Player
    {
        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<Object> toDestroy = new List<Object>();
        internal static string pendingLevel;
        internal static int frameCount;
        static HashSet<KeyCode> nextKeys = new HashSet<KeyCode>();

        /// <summary>The levels in build order, for LoadLevel(index) and loadedLevel.</summary>
        public static List<string> Levels = new List<string>();
        /// <summary>For a level, what its scene would hold: the builder makes those objects when it loads.</summary>
        public static Dictionary<string, Action> Builders = new Dictionary<string, Action>();
        public static List<string> Log = new List<string>();
        /// <summary>The exceptions that messages threw, caught and logged as Unity does.</summary>
        public static List<Exception> Errors = new List<Exception>();
        public static bool QuitRequested;
        public static string OpenedURL;

        public static void Reset()
        {
            objects.Clear();
            toDestroy.Clear();
            pendingLevel = null;
            frameCount = 0;
            nextKeys.Clear();
            Levels = new List<string>();
            Builders = new Dictionary<string, Action>();
            Log.Clear();
            Errors.Clear();
            QuitRequested = false;
            OpenedURL = null;
            Time.time = 0;
            Time.deltaTime = 0;
            Input.held = Input.down = false;
            Input.keys.Clear();
            Input.mousePosition = new Vector3();
            Cursor.visible = true;
            PlayerPrefs.ints.Clear();
            Application.loadedLevel = 0;
            Application.loadedLevelName = "";
            Screen.width = 1024;
            Screen.height = 768;
            Screen.currentResolution = new Resolution { width = 1024, height = 768 };
            Screen.fullScreen = false;
            Screen.orientation = ScreenOrientation.Portrait;
            GUI.color = Color.white;
        }

        /// <summary>Sets the level in build order that is playing, as if the game had started there.</summary>
        public static void StartAt(string level)
        {
            Application.loadedLevel = Levels.IndexOf(level);
            Application.loadedLevelName = level;
        }

        public static void Frame(float dt = 1f / 60)
        {
            frameCount++;
            Time.time += dt;
            Time.deltaTime = dt;
            Input.keys = nextKeys;
            nextKeys = new HashSet<KeyCode>();
            List<MonoBehaviour> live = Behaviours().ToList();
            foreach (MonoBehaviour b in live.Where(b => !b.started && Enabled(b)).ToList())
            {
                b.started = true;
                Message(b, "Start");
            }
            // No FixedUpdate, LateUpdate or OnEnable is ever sent; Unity's loop sends those too.
            foreach (MonoBehaviour b in live.Where(Enabled))
            {
                Message(b, "Update");
            }
            foreach (MonoBehaviour b in live.Where(b => !b.destroyed))
            {
                b.RunTimers();
            }
            foreach (MonoBehaviour b in live.Where(Enabled))
            {
                // Sent once per frame; Unity also calls OnGUI for a layout pass and for each input
                // event.
                Message(b, "OnGUI");
            }
            Input.down = false;
            Input.keys.Clear();
            EndOfFrame();
        }

        public static void Run(float seconds)
        {
            float end = Time.time + seconds - 0.0001f;
            while (Time.time < end)
            {
                Frame();
            }
        }

        public static void MouseDown(GameObject go, Vector3 screenPos)
        {
            Input.mousePosition = screenPos;
            Input.held = Input.down = true;
            Pointer(go, "OnMouseDown");
        }

        public static void MouseDrag(GameObject go, Vector3 screenPos)
        {
            Input.mousePosition = screenPos;
            Pointer(go, "OnMouseDrag");
        }

        public static void MouseUp(GameObject go)
        {
            Input.held = false;
            Pointer(go, "OnMouseUp");
        }

        public static void MouseEnter(GameObject go)
        {
            Pointer(go, "OnMouseEnter");
        }

        /// <summary>A press and release on the object, as a click.</summary>
        public static void Click(GameObject go)
        {
            MouseDown(go, Input.mousePosition);
            MouseUp(go);
        }

        public static void KeyDown(KeyCode key)
        {
            nextKeys.Add(key);
        }

        /// <summary>A contact between two objects, as physics would report it.</summary>
        public static void Touch(GameObject a, GameObject b)
        {
            // Only trigger-enter messages are sent, whatever the colliders' trigger setting and
            // with no rigidbody needed. Unity sends OnTriggerEnter only for a trigger contact
            // involving a rigidbody, sends OnCollisionEnter otherwise, and also sends Stay and
            // Exit messages.
            if (!a.activeInHierarchy || !b.activeInHierarchy)
            {
                return;
            }
            Collider2D a2 = a.GetComponent<Collider2D>(), b2 = b.GetComponent<Collider2D>();
            if (a2 != null && b2 != null && a2.enabled && b2.enabled)
            {
                Send(a, "OnTriggerEnter2D", b2);
                Send(b, "OnTriggerEnter2D", a2);
            }
            Collider a3 = a.GetComponent<Collider>(), b3 = b.GetComponent<Collider>();
            if (a3 != null && b3 != null && a3.enabled && b3.enabled)
            {
                Send(a, "OnTriggerEnter", b3);
                Send(b, "OnTriggerEnter", a3);
            }
        }

        /// <summary>A UI drag of item, dropped on target (or on nothing).</summary>
        public static void Drag(GameObject item, GameObject target, Vector3 screenPos)
        {
            Input.mousePosition = screenPos;
            PointerEventData e = new PointerEventData { position = screenPos };
            // The whole drag happens at once, with one OnDrag at screenPos, and the target gets
            // OnDrop without any raycast, unlike Unity's EventSystem.
            Execute<IBeginDragHandler>(item, e, (h, d) => h.OnBeginDrag(e));
            Execute<IDragHandler>(item, e, (h, d) => h.OnDrag(e));
            if (target != null)
            {
                Execute<IDropHandler>(target, e, (h, d) => h.OnDrop(e));
            }
            Execute<IEndDragHandler>(item, e, (h, d) => h.OnEndDrag(e));
        }

        internal static bool Execute<T>(GameObject go, BaseEventData e, ExecuteEvents.EventFunction<T> f)
        {
            List<T> handlers = go.activeInHierarchy
                ? go.components.OfType<Behaviour>().Where(b => b.enabled && !b.destroyed).OfType<T>().ToList()
                : new List<T>();
            foreach (T h in handlers)
            {
                try
                {
                    f(h, e);
                }
                catch (Exception ex)
                {
                    Caught(ex);
                }
            }
            return handlers.Count > 0;
        }

        static void Pointer(GameObject go, string message)
        {
            // Any enabled collider qualifies, with no raycast from the camera at the mouse
            // position as Unity does.
            bool collider = go.components.Any(c => !c.destroyed && (c is Collider c3 && c3.enabled || c is Collider2D c2 && c2.enabled));
            if (go.activeInHierarchy && collider)
            {
                Send(go, message);
            }
        }

        static bool Enabled(MonoBehaviour b)
        {
            return b.enabled && !b.destroyed && b.gameObject.activeInHierarchy;
        }

        static IEnumerable<MonoBehaviour> Behaviours()
        {
            return objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
        }

        internal static void Send(GameObject go, string message, params object[] args)
        {
            foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().Where(b => !b.destroyed).ToList())
            {
                Message(b, message, args);
            }
        }

        internal static MethodInfo FindMethod(Type type, string name, int argCount)
        {
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                MethodInfo[] found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .Where(m => m.Name == name).ToArray();
                MethodInfo m = found.FirstOrDefault(x => x.GetParameters().Length == argCount)
                    ?? found.FirstOrDefault(x => x.GetParameters().Length == 0);
                if (m != null)
                {
                    return m;
                }
            }
            return null;
        }

        internal static void Message(MonoBehaviour b, string message, params object[] args)
        {
            MethodInfo m = FindMethod(b.GetType(), message, args.Length);
            if (m == null)
            {
                return;
            }
            try
            {
                object result = m.Invoke(b, m.GetParameters().Length == 0 ? null : args);
                if (result is System.Collections.IEnumerator routine)
                {
                    b.StartCoroutine(routine);
                }
            }
            catch (TargetInvocationException e)
            {
                Caught(e.InnerException);
            }
        }

        internal static void Caught(Exception e)
        {
            Errors.Add(e);
            Log.Add(e.ToString());
        }

        static void EndOfFrame()
        {
            foreach (Object o in toDestroy.ToList())
            {
                DestroyNow(o);
            }
            toDestroy.Clear();
            if (pendingLevel == null)
            {
                return;
            }
            string level = pendingLevel;
            pendingLevel = null;
            foreach (GameObject g in objects.Where(g => !Kept(g)).ToList())
            {
                DestroyNow(g);
            }
            // A name missing from Levels still loads here, leaving loadedLevel at -1; Unity logs
            // an error and loads nothing for a scene not in the build.
            Application.loadedLevel = Levels.IndexOf(level);
            Application.loadedLevelName = level;
            if (Builders.TryGetValue(level, out Action build))
            {
                build();
            }
            foreach (GameObject g in objects.Where(g => g.activeInHierarchy).ToList())
            {
                Send(g, "OnLevelWasLoaded", Application.loadedLevel);
            }
        }

        static bool Kept(GameObject g)
        {
            return g.kept || g.transform.parent != null && Kept(g.transform.parent.gameObject);
        }

        static void DestroyNow(Object o)
        {
            if (o.destroyed)
            {
                return;
            }
            if (o is GameObject g)
            {
                foreach (GameObject child in g.transform.Hierarchy().ToList())
                {
                    child.destroyed = true;
                    // OnDestroy is never sent to the destroyed behaviours, unlike Unity.
                    child.components.ForEach(c => c.destroyed = true);
                    objects.Remove(child);
                }
                if (g.transform.parentT != null)
                {
                    g.transform.parentT.children.Remove(g.transform);
                }
            }
            else
            {
                o.destroyed = true;
                ((Component)o).gameObject.components.Remove((Component)o);
            }
        }
    }
}
