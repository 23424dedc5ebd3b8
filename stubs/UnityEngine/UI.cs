// Stand-in for the Unity engine (not Unity itself): UnityEngine.UI, UnityEngine.EventSystems and
// the namespaces that the scripts import without using (SceneManagement, Events).
using System.Linq;

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }

    public class Image : Behaviour
    {
        float fill = 1;
        public Sprite sprite;

        public float fillAmount
        {
            get { return fill; }
            set { fill = Mathf.Clamp01(value); }
        }
    }
}

namespace UnityEngine.EventSystems
{
    public interface IEventSystemHandler { }

    public interface IDropHandler : IEventSystemHandler
    {
        void OnDrop(PointerEventData eventData);
    }

    public interface IBeginDragHandler : IEventSystemHandler
    {
        void OnBeginDrag(PointerEventData eventData);
    }

    public interface IDragHandler : IEventSystemHandler
    {
        void OnDrag(PointerEventData eventData);
    }

    public interface IEndDragHandler : IEventSystemHandler
    {
        void OnEndDrag(PointerEventData eventData);
    }

    public class BaseEventData { }

    public class PointerEventData : BaseEventData
    {
        public Vector2 position;
    }

    public static class ExecuteEvents
    {
        public delegate void EventFunction<T1>(T1 handler, BaseEventData eventData);

        /// <summary>Runs the function on the first object, from root up through its parents, that has
        /// an active and enabled handler of type T.</summary>
        public static GameObject ExecuteHierarchy<T>(GameObject root, BaseEventData eventData, EventFunction<T> callbackFunction)
            where T : IEventSystemHandler
        {
            for (Transform t = root.transform; t != null; t = t.parent)
            {
                if (Player.Execute(t.gameObject, eventData, callbackFunction))
                {
                    return t.gameObject;
                }
            }
            return null;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    /// <summary>Imported by seven scripts and used by none: it only gives the namespace a type.</summary>
    public static class SceneManager { }
}

namespace UnityEngine.Events
{
    /// <summary>Imported by one script and used by none: it only gives the namespace a type.</summary>
    public class UnityEvent { }
}
