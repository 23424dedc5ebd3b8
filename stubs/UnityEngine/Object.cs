// Stand-in for the Unity engine (not Unity itself): objects, game objects, components and
// transforms, with only the members that the game's scripts, the example and the tests call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public string name { get; set; }

        static bool IsNull(Object o)
        {
            return ReferenceEquals(o, null) || o.destroyed;
        }

        public static implicit operator bool(Object o)
        {
            return !IsNull(o);
        }

        public static bool operator ==(Object a, Object b)
        {
            if (IsNull(a) || IsNull(b))
            {
                return IsNull(a) && IsNull(b);
            }
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return other is Object o ? this == o : other == null && IsNull(this);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override string ToString()
        {
            // Returns the bare name, where Unity also appends the type in brackets.
            return name;
        }

        /// <summary>Takes effect at the end of the frame.</summary>
        public static void Destroy(Object obj)
        {
            if (!IsNull(obj))
            {
                Player.toDestroy.Add(obj);
            }
        }

        public static void DontDestroyOnLoad(Object obj)
        {
            GameObject go = obj as GameObject ?? ((Component)obj).gameObject;
            go.kept = true;
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            // Only a GameObject can be copied here, and a component original fails this cast;
            // Unity copies the component's object and returns the new component.
            GameObject copy = ((GameObject)original).Clone(null);
            copy.name = original.name + "(Clone)";
            copy.transform.position = position;
            return copy;
        }

        public static Object[] FindObjectsOfType(Type type)
        {
            return Player.objects.Where(g => g.activeInHierarchy)
                .SelectMany(g => g.components).Where(c => !c.destroyed && type.IsInstanceOfType(c)).ToArray();
        }
    }

    /// <summary>The objects in memory, inactive ones included (there are no assets here).</summary>
    public static class Resources
    {
        public static T[] FindObjectsOfTypeAll<T>() where T : Object
        {
            return Player.objects.SelectMany(g => g.components).Where(c => !c.destroyed).OfType<T>().ToArray();
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;
        bool active = true;
        public string tag = "Untagged";

        public GameObject(string name) : this(name, new Type[0]) { }

        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            Transform t = components.Contains(typeof(RectTransform)) ? new RectTransform() : new Transform();
            t.gameObject = this;
            this.components.Add(t);
            Player.objects.Add(this);
            foreach (Type c in components.Where(c => c != typeof(RectTransform)))
            {
                AddComponent(c);
            }
        }

        public Transform transform
        {
            get { return (Transform)components[0]; }
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        public bool activeSelf
        {
            get { return active; }
        }

        public bool activeInHierarchy
        {
            get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            if (value == active)
            {
                return;
            }
            active = value;
            // Activation here only wakes behaviours, and deactivation only stops their coroutines;
            // OnEnable and OnDisable are never sent, unlike Unity.
            foreach (GameObject go in transform.Hierarchy())
            {
                foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToList())
                {
                    if (value)
                    {
                        b.AwakeOnce();
                    }
                    else
                    {
                        b.StopAll();
                    }
                }
            }
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            if (c is MonoBehaviour b)
            {
                b.AwakeOnce();
            }
            return c;
        }

        public T GetComponent<T>()
        {
            return (T)(object)GetComponent(typeof(T));
        }

        public Component GetComponent(Type type)
        {
            return components.FirstOrDefault(c => !c.destroyed && type.IsInstanceOfType(c));
        }

        public static GameObject Find(string name)
        {
            // Matches the exact name only; Unity also accepts a slash-separated path through
            // parents.
            return Player.objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return Player.objects.FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);
        }

        internal GameObject Clone(Transform parent)
        {
            GameObject copy = new GameObject(name) { tag = tag, active = active };
            copy.components.Clear();
            foreach (Component c in components)
            {
                // The copy is shallow: component fields that point into the original hierarchy
                // still point there, while Unity redirects them to the matching copies.
                Component cc = (Component)c.MemberwiseCopy();
                cc.gameObject = copy;
                copy.components.Add(cc);
            }
            copy.transform.children = new List<Transform>();
            copy.transform.parentT = parent;
            foreach (Transform child in transform.children)
            {
                copy.transform.children.Add(child.gameObject.Clone(copy.transform).transform);
            }
            foreach (MonoBehaviour b in copy.components.OfType<MonoBehaviour>())
            {
                b.ResetState();
                b.AwakeOnce();
            }
            return copy;
        }
    }

    public class Component : Object
    {
        GameObject owner;

        public GameObject gameObject
        {
            get { return owner; }
            internal set { owner = value; name = value.name; }
        }

        public Transform transform
        {
            get { return owner.transform; }
        }

        public string tag
        {
            get { return owner.tag; }
            set { owner.tag = value; }
        }

        public T GetComponent<T>()
        {
            return owner.GetComponent<T>();
        }

        internal object MemberwiseCopy()
        {
            return MemberwiseClone();
        }
    }

    public class Transform : Component, IEnumerable
    {
        internal Transform parentT;
        internal List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Vector3 position
        {
            // Only the parents' positions add up; parent rotation and scale are ignored, unlike
            // Unity's transform.
            get { return parentT == null ? localPosition : parentT.position + localPosition; }
            set { localPosition = parentT == null ? value : value - parentT.position; }
        }

        public Transform parent
        {
            get { return parentT; }
            set { SetParent(value); }
        }

        public void SetParent(Transform p)
        {
            Vector3 world = position;
            if (parentT != null)
            {
                parentT.children.Remove(this);
            }
            parentT = p;
            if (p != null)
            {
                p.children.Add(this);
            }
            position = world;
        }

        public int childCount
        {
            get { return children.Count(c => !c.destroyed); }
        }

        public Transform GetChild(int index)
        {
            return children.Where(c => !c.destroyed).ElementAt(index);
        }

        public IEnumerator GetEnumerator()
        {
            return children.Where(c => !c.destroyed).ToList().GetEnumerator();
        }

        internal IEnumerable<GameObject> Hierarchy()
        {
            yield return gameObject;
            foreach (Transform c in children.ToList())
            {
                foreach (GameObject g in c.Hierarchy())
                {
                    yield return g;
                }
            }
        }
    }

    public class RectTransform : Transform { }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }
}
