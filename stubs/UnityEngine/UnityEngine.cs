// Stand-in for the Unity engine (UnityEngine): only the members that the game's scripts call. It is not
// Unity; the host builds levels and runs frames through Player.
using System;

namespace UnityEngine
{
    /// <summary>
    /// Marks a private field that the inspector shows and a scene sets.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }

    /// <summary>
    /// Base of assets that hold code and data outside a level.
    /// </summary>
    public class ScriptableObject
    {
    }

    public class Component
    {
        public GameObject gameObject;
    }

    public class MonoBehaviour : Component
    {
        /// <summary>
        /// Calls the method once that much frame time has passed.
        /// </summary>
        public void Invoke(string methodName, float time)
        {
            Player.invokes.Add((this, methodName, Player.time + time));
        }

        /// <summary>
        /// Runs the method's enumerator to its first yield, then resumes it each frame.
        /// </summary>
        public void StartCoroutine(string methodName)
        {
            Player.StartCoroutine((System.Collections.IEnumerator)Player.Send(this, methodName));
        }
    }

    public class GameObject
    {
        public string name;
        internal System.Collections.Generic.List<MonoBehaviour> components = new System.Collections.Generic.List<MonoBehaviour>();

        /// <summary>
        /// Makes an active object in the current level.
        /// </summary>
        public GameObject(string name)
        {
            this.name = name;
            activeSelf = true;
            Player.objects.Add(this);
        }

        public bool activeSelf { get; private set; }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }
    }

    /// <summary>
    /// A level load that switches at the next frame once allowSceneActivation is true.
    /// </summary>
    public class AsyncOperation
    {
        internal int level;
        public bool allowSceneActivation = true;

        public bool isDone { get; internal set; }
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }

        public static bool isLoadingLevel
        {
            get { return Player.pending != null; }
        }

        public static void LoadLevel(int index)
        {
            LoadLevelAsync(index);
        }

        public static AsyncOperation LoadLevelAsync(int index)
        {
            Player.pending = new AsyncOperation { level = index };
            return Player.pending;
        }

        public static void Quit()
        {
            Player.quit = true;
        }
    }

    /// <summary>
    /// Keeps ints in memory; a missing key reads 0.
    /// </summary>
    public static class PlayerPrefs
    {
        private static System.Collections.Generic.Dictionary<string, int> _ints;

        public static int GetInt(string key)
        {
            int value;
            return _ints != null && _ints.TryGetValue(key, out value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            (_ints ??= new System.Collections.Generic.Dictionary<string, int>())[key] = value;
        }
    }

    public static class Debug
    {
        /// <summary>
        /// Writes the line to standard error, as a player log.
        /// </summary>
        public static void Log(object message)
        {
            Console.Error.WriteLine(message);
        }
    }

    public enum KeyCode
    {
        None,
        Escape
    }

    public static class Input
    {
        /// <summary>
        /// True in the frame in which the host releases the key.
        /// </summary>
        public static bool GetKeyUp(KeyCode key)
        {
            return key != KeyCode.None && key == Player.keyUp;
        }
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
    }

    public static class GUI
    {
        public static string TextArea(Rect position, string text)
        {
            return text;
        }

        /// <summary>
        /// True in the OnGUI pass in which the host clicks the button with this text.
        /// </summary>
        public static bool Button(Rect position, string text)
        {
            return text == Player.click;
        }
    }

    /// <summary>
    /// The host's window.
    /// </summary>
    public static class Screen
    {
        public static int width;
        public static int height;
    }
}

// unlock.cs imports this namespace; nothing in it is called.
namespace UnityEngine.UI
{
}
