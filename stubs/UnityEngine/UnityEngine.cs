// Stand-in for the Unity engine, a host that is not rebuilt here: only the members that the
// game's scripts call, done as plainly as Unity does them, so the scripts build and run.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class MonoBehaviour
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;

        public static void print(object message) => Console.WriteLine(message);

        /// <summary>
        /// This only flags the object to survive scene loads, unlike Unity, which moves it to a
        /// separate scene.
        /// </summary>
        public static void DontDestroyOnLoad(GameObject target) => target.kept = true;

        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext()) Engine.coroutines.Add(routine);
        }

        public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();

        public MonoBehaviour GetComponent(string type) => gameObject.components.Find(c => c.GetType().Name == type);

        /// <summary>
        /// A missing receiver is silently ignored here, unlike Unity, which logs an error by
        /// default.
        /// </summary>
        public void SendMessage(string methodName) => gameObject.components.ToList().ForEach(c => Engine.Call(c, methodName));
    }

    public class GameObject
    {
        internal static List<GameObject> all = new List<GameObject>();
        public Transform transform = new Transform();
        internal List<MonoBehaviour> components = new List<MonoBehaviour>();
        internal bool kept;

        public GameObject(string name) => all.Add(this);

        public T AddComponent<T>() where T : MonoBehaviour => (T)AddComponent(typeof(T));

        public MonoBehaviour AddComponent(Type type)
        {
            foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
            {
                if (!components.Any(required.type.IsInstanceOfType)) AddComponent(required.type);
            }
            var component = (MonoBehaviour)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            Engine.Call(component, "Awake");
            return component;
        }
    }

    public class Transform
    {
        public Vector3 position, eulerAngles, localScale = new Vector3(1, 1, 1);

        /// <summary>
        /// Angles add up without wrapping, unlike Unity, whose eulerAngles stay within 0 to 360.
        /// </summary>
        public void Rotate(Vector3 eulers) => eulerAngles = eulerAngles + eulers;

        public void Translate(float x, float y, float z) => position = position + new Vector3(x, y, z);
    }

    public struct Vector2 { public float x, y; }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 up => new Vector3(0, 1, 0);
        public static Vector3 operator *(Vector3 v, float d) => new Vector3(v.x * d, v.y * d, v.z * d);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    }

    public enum TouchPhase { Began, Moved }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 deltaPosition;
    }

    public static class Input
    {
        public static Touch[] touches = new Touch[0];
        public static int touchCount => touches.Length;
        public static Touch GetTouch(int index) => touches[index];
    }

    /// <summary>
    /// This is fixed at 0.02 seconds, unlike Unity, which measures each frame.
    /// </summary>
    public static class Time { public static float deltaTime = 0.02f; }

    public static class Screen { public static int width = 1024, height = 768; }

    /// <summary>
    /// This prints the URL rather than opening it as Unity does.
    /// </summary>
    public static class Application { public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url); }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values are held in memory only, unlike Unity, which saves them to disk.
        /// </summary>
        static Dictionary<string, string> strings = new Dictionary<string, string>();

        public static string GetString(string key, string defaultValue) => strings.GetValueOrDefault(key, defaultValue);

        public static void SetString(string key, string value) => strings[key] = value;
    }

    public class TextAsset { public string text; }

    public static class Resources
    {
        public static TextAsset Load(string path)
        {
            var file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt");
            return File.Exists(file) ? new TextAsset { text = File.ReadAllText(file) } : null;
        }
    }

    public class AudioSource : MonoBehaviour
    {
        public bool isPlaying;
        /// <summary>
        /// This only sets the flag and plays no sound, unlike Unity.
        /// </summary>
        public void Play() => isPlaying = true;
    }

    public class WaitForEndOfFrame { }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        public Type type;
        public RequireComponent(Type requiredComponent) { type = requiredComponent; }
    }

    // The host's part: the build's scenes, and one frame of the player loop.
    public static class Engine
    {
        public static string[] scenes = new string[0];
        internal static List<IEnumerator> coroutines = new List<IEnumerator>();
        internal static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
        internal static int active = -1, pending = -1;

        public static void Frame()
        {
            var components = GameObject.all.SelectMany(o => o.components).ToList();
            components.Where(started.Add).ToList().ForEach(c => Call(c, "Start"));
            components.ForEach(c => Call(c, "Update"));
            // Every coroutine resumes once per frame whatever it yields, and it keeps running
            // after its object is gone, unlike Unity.
            coroutines.RemoveAll(routine => !routine.MoveNext());
            if (pending < 0) return;
            var gone = GameObject.all.FindAll(o => !o.kept);
            GameObject.all.RemoveAll(gone.Contains);
            gone.SelectMany(o => o.components).ToList().ForEach(c => Call(c, "OnDestroy"));
            active = pending;
            pending = -1;
            SceneManager.sceneLoaded?.Invoke(SceneManager.GetActiveScene(), LoadSceneMode.Single);
        }

        internal static void Call(MonoBehaviour component, string methodName)
        {
            component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
        public int buildIndex;
    }

    public enum LoadSceneMode { Single }

    public static class SceneManager
    {
        public static Action<Scene, LoadSceneMode> sceneLoaded;

        public static Scene GetActiveScene()
        {
            return new Scene { name = Engine.active < 0 ? null : Engine.scenes[Engine.active], buildIndex = Engine.active };
        }

        public static void LoadScene(string sceneName) { LoadScene(Array.IndexOf(Engine.scenes, sceneName), sceneName); }

        public static void LoadScene(int sceneBuildIndex) { LoadScene(sceneBuildIndex, "#" + sceneBuildIndex); }

        static void LoadScene(int index, string scene)
        {
            if (index < 0 || index >= Engine.scenes.Length)
            {
                Console.WriteLine("Scene '" + scene + "' couldn't be loaded because it is not in the build");
                return;
            }
            Engine.pending = index;
        }
    }
}
