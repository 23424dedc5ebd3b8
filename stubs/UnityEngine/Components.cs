// Stand-in for the Unity engine (not Unity itself): renderers, colliders, camera, audio, assets
// as blank placeholders, and the static engine services (Time, Input, Application, Screen ...).
// Nothing is drawn and no physics runs: the host says what the user and the physics did.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Renderer : Component
    {
        public bool enabled = true;
        public string sortingLayerName = "Default";
        public int sortingOrder;
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public class MeshRenderer : Renderer { }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class BoxCollider : Collider { }

    public class Collider2D : Behaviour { }

    public class BoxCollider2D : Collider2D { }

    public class Canvas : Behaviour { }

    public class AudioSource : Behaviour { }

    public class Sprite : Object { }

    public class Texture : Object { }

    public class Texture2D : Texture { }

    public class Camera : Behaviour
    {
        public float orthographicSize = 5;

        public static Camera main
        {
            get
            {
                return Player.objects.Where(g => g.tag == "MainCamera" && g.activeInHierarchy)
                    .Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);
            }
        }

        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            // The point is always mapped as for an orthographic camera with no rotation, with
            // orthographicSize as half the screen height in world units; Unity uses the camera's
            // real projection.
            float unit = 2 * orthographicSize / Screen.height;
            Vector3 c = transform.position;
            return new Vector3(c.x + (p.x - Screen.width / 2f) * unit, c.y + (p.y - Screen.height / 2f) * unit, c.z + p.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            float unit = 2 * orthographicSize / Screen.height;
            Vector3 c = transform.position;
            return new Vector3((p.x - c.x) / unit + Screen.width / 2f, (p.y - c.y) / unit + Screen.height / 2f, p.z - c.z);
        }
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
    }

    public static class Input
    {
        internal static bool held, down;
        internal static HashSet<KeyCode> keys = new HashSet<KeyCode>();
        public static Vector3 mousePosition;

        public static bool GetMouseButton(int button)
        {
            // Only the left button (0) is ever held here; Unity also reports buttons 1 and 2.
            return button == 0 && held;
        }

        public static bool GetMouseButtonDown(int button)
        {
            return button == 0 && down;
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return keys.Contains(key);
        }
    }

    public static class Cursor
    {
        public static bool visible = true;
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Player.Log.Add(Convert.ToString(message));
        }

        public static void LogError(object message)
        {
            // Errors land in the same list as plain messages with no error level, unlike Unity's
            // console.
            Log(message);
        }
    }

    public class AsyncOperation : YieldInstruction { }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }
        public static string loadedLevelName { get; internal set; }

        public static void LoadLevel(string name)
        {
            Player.pendingLevel = name;
        }

        public static void LoadLevel(int index)
        {
            LoadLevel(Player.Levels[index]);
        }

        public static AsyncOperation LoadLevelAsync(string name)
        {
            LoadLevel(name);
            return new AsyncOperation();
        }

        public static void Quit()
        {
            Player.QuitRequested = true;
        }

        public static void OpenURL(string url)
        {
            Player.OpenedURL = url;
        }
    }

    public static class Screen
    {
        public static int width = 1024, height = 768;
        public static bool fullScreen;
        public static ScreenOrientation orientation;
        public static Resolution currentResolution = new Resolution { width = 1024, height = 768 };

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
            fullScreen = fullscreen;
        }
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live only in memory and Reset clears them, where Unity keeps them on disk between
        /// runs.
        /// </summary>
        internal static Dictionary<string, int> ints = new Dictionary<string, int>();

        public static bool HasKey(string key)
        {
            return ints.ContainsKey(key);
        }

        public static int GetInt(string key)
        {
            return ints.TryGetValue(key, out int v) ? v : 0;
        }

        public static void SetInt(string key, int value)
        {
            ints[key] = value;
        }
    }

    public static class GUI
    {
        public static Color color = Color.white;
        public static int depth;

        public static void DrawTexture(Rect position, Texture image) { }
    }

    public enum EventType { Repaint }

    /// <summary>The GUI event being handled: the one OnGUI pass a frame here is the repaint.</summary>
    public class Event
    {
        public static Event current = new Event();
        public EventType type = EventType.Repaint;
    }
}
