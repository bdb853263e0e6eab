// Stand-in for the Unity engine: only the members the game's scripts call, plus Engine, the host's part (scenes built in code, frames).
using System.Collections;
using System.Reflection;
using UnityEngine.Rendering;

namespace UnityEngine
{
    public static class Engine
    {
        public static Action[] scenes;
        internal static List<GameObject> objects = new();
        internal static List<(decimal due, MonoBehaviour script, string method)> invokes = new();
        internal static List<IEnumerator> coroutines = new();
        internal static List<(AsyncOperation op, int scene)> loads = new();
        internal static decimal time;

        public static void Frame()
        {
            time += 0.1m;
            var steps = coroutines.ToArray();
            foreach (var script in objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(s => s.enabled).ToList())
            {
                if (!script.started) { script.started = true; Call(script, "Start"); }
                Call(script, "Update");
            }
            foreach (var i in invokes.Where(i => i.due <= time).ToList()) { invokes.Remove(i); Call(i.script, i.method); }
            foreach (var c in steps) if (!c.MoveNext()) coroutines.Remove(c);
            foreach (var (op, scene) in loads.ToList())
                if ((op.progress += 0.25f) >= 1) { op.isDone = true; Application.LoadLevel(scene); }
        }

        internal static void Call(object target, string method, params object[] args) =>
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(target, args);
    }

    public class GameObject
    {
        public string name, tag = "Untagged";
        internal List<Component> components = new();
        public Transform transform { get; }
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
            Engine.objects.Add(this);
            transform = AddComponent<Transform>();
        }

        /// <summary>
        /// Only the flag is set; Unity also calls OnEnable or OnDisable here.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;
        public T AddComponent<T>() where T : Component, new()
        {
            // Unlike Unity's AddComponent, this calls no Awake or OnEnable; the script first runs
            // Start on the next Engine.Frame.
            var c = new T { gameObject = this };
            components.Add(c);
            return c;
        }
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public void SendMessage(string methodName, object value)
        {
            // A missing receiver is ignored here, while Unity's SendMessage by default logs an
            // error when no script has the method.
            foreach (var s in components.OfType<MonoBehaviour>().ToList()) Engine.Call(s, methodName, value);
        }
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component { public bool enabled = true; }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
        public void Invoke(string methodName, float time) => Engine.invokes.Add((Engine.time + (decimal)time, this, methodName));
        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext()) Engine.coroutines.Add(routine);
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new(1, 1, 1);
    }

    public record struct Vector3(float x, float y, float z)
    {
        public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
        public override string ToString() => $"({x}, {y}, {z})";
    }

    public record struct Color(float r, float g, float b, float a = 1);

    public class Material { public Color color; }
    public class AudioClip { public string name; }
    public class Collider : Component { }
    public class Collision { public GameObject gameObject; }
    public class Rigidbody : Component { public Vector3 velocity; }

    public enum LightShadows { None, Hard }

    public class Light : Behaviour
    {
        public LightShadows shadows;
        public LightShadowResolution shadowResolution = LightShadowResolution.FromQualitySettings;
    }

    public class Animator : Behaviour
    {
        Dictionary<string, bool> bools = new();
        public void SetBool(string name, bool value) => bools[name] = value;
        public bool GetBool(string name) => bools.GetValueOrDefault(name);
    }

    public class AudioSource : Behaviour
    {
        public float pitch = 1;
        /// <summary>
        /// Plays no sound and only logs the clip name, unlike Unity.
        /// </summary>
        public void PlayOneShot(AudioClip clip) => Debug.Log("PlayOneShot " + clip.name);
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, object> prefs = new();
        public static int GetInt(string key) => prefs.GetValueOrDefault(key) is int i ? i : 0;
        public static float GetFloat(string key, float defaultValue = 0) => prefs.GetValueOrDefault(key) is float f ? f : defaultValue;
        public static void SetInt(string key, int value) => prefs[key] = value;
        public static void SetFloat(string key, float value) => prefs[key] = value;
        public static void DeleteAll() => prefs.Clear();
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Application
    {
        public static int loadedLevel { get; private set; }
        /// <summary>
        /// Logs the address instead of opening it, unlike Unity.
        /// </summary>
        public static void OpenURL(string url) => Debug.Log("OpenURL " + url);
        public static void LoadLevel(int index)
        {
            Engine.objects.Clear();
            Engine.invokes.Clear();
            Engine.coroutines.Clear();
            Engine.loads.Clear();
            loadedLevel = index;
            Engine.scenes[index]();
        }
    }

    public class AsyncOperation
    {
        public bool isDone { get; internal set; }
        public float progress { get; internal set; }
    }
}

namespace UnityEngine.UI
{
    public class Slider : MonoBehaviour { public float value; }
    public class Dropdown : MonoBehaviour { public int value; }
    public class Toggle : MonoBehaviour { public bool isOn; }
    public class Button : MonoBehaviour { public bool interactable = true; }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex)
        {
            var op = new AsyncOperation();
            Engine.loads.Add((op, sceneBuildIndex));
            return op;
        }
    }
}

namespace UnityEngine.Rendering
{
    public enum LightShadowResolution { FromQualitySettings = -1, Low, Medium, High, VeryHigh }
}
