// Stand-in for the Unity engine: only what the scripts and the start call, working as in the engine.
using System.Reflection;

namespace UnityEngine
{
    public class GameObject
    {
        static readonly List<GameObject> all = new();
        internal readonly List<MonoBehaviour> components = new();
        public string name;
        public bool activeSelf = true;

        public GameObject(string name) {
            this.name = name;
            all.Add(this);
        }

        public static GameObject Find(string name) => all.Find(o => o.activeSelf && o.name == name);

        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : MonoBehaviour, new() {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    }

    public class MonoBehaviour
    {
        public GameObject gameObject;

        /// <summary>A method with no parameter is called without the value.</summary>
        public void SendMessage(string methodName, object value = null) {
            foreach (var component in gameObject.components) {
                var method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                // A component lacking the method is skipped silently, unlike Unity's default
                // SendMessage, which logs an error.
                method?.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
            }
        }
    }

    public enum KeyCode
    {
        Escape
    }

    public static class Input
    {
        public static KeyCode? keyDown;

        public static bool GetKeyDown(KeyCode key) => keyDown == key;
    }

    /// <summary>
    /// Prints as Color32 { r = …, a = … }, unlike Unity's Color32, which prints RGBA(…).
    /// </summary>
    public record struct Color32(byte r, byte g, byte b, byte a);
}

namespace UnityEngine.UI
{
    public class Image
    {
        public Color32 color;
    }

    public class Slider
    {
        public float value;
    }
}

namespace UnityEngine.Networking
{
    public class UnityWebRequest
    {
        static readonly HttpClient client = new();
        string uri;

        public static UnityWebRequest Get(string uri) => new() { uri = uri };

        public Task SendWebRequest() => client.GetAsync(uri);
    }
}
