// Stand-in for Unity's runtime services: Application, Time, Screen, Input, Debug, PlayerPrefs
// (kept in a file), Resources, Ping (aimed at PING_HOST), the Android bridge (throws off Android),
// attributes and enums the scripts name.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Application.Quit here only logs the call and sets a flag on Player, unlike Unity, where it
    /// closes the running player.
    /// </summary>
    public sealed class Application
    {
        public static void LoadLevel(string name) { Player.RequestLoad(name); }
        public static void Quit() { Debug.Log("Application.Quit"); Player.quitRequested = true; }
    }

    public class Time
    {
        /// <summary>
        /// Fixed at one sixtieth of a second for every frame, unlike Unity, where deltaTime is the
        /// measured length of the last frame.
        /// </summary>
        public static float deltaTime { get { return 1f / 60f; } }
        public static float time { get; internal set; }
    }

    public class Screen
    {
        /// <summary>
        /// A fixed 1920 x 1080 screen, unlike Unity, which reports the size of the actual window or
        /// display.
        /// </summary>
        public static int width { get { return 1920; } }
        public static int height { get { return 1080; } }
    }

    public enum KeyCode { None = 0, Escape = 27 }
    public enum SendMessageOptions { RequireReceiver = 0, DontRequireReceiver = 1 }

    public class Input
    {
        static bool mouseDown, mouseDownNow;
        static readonly HashSet<KeyCode> down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> downNow = new HashSet<KeyCode>(), upNow = new HashSet<KeyCode>();
        public static Vector3 mousePosition { get; private set; }
        /// <summary>
        /// Only button 0, set through Tap, can ever read true here; Unity also reports the right
        /// and middle buttons.
        /// </summary>
        public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDownNow; }
        public static bool GetKeyDown(KeyCode key) { return downNow.Contains(key); }
        public static bool GetKeyUp(KeyCode key) { return upNow.Contains(key); }

        /// <summary>The host's touch: the button is down for the next frame at this screen point.</summary>
        public static void Tap(Vector3 screenPoint) { mousePosition = screenPoint; mouseDown = true; }
        /// <summary>The host's key press: down in the next frame, up in the one after.</summary>
        public static void PressKey(KeyCode key) { down.Add(key); }
        internal static void BeginFrame()
        {
            mouseDownNow = mouseDown; mouseDown = false;
            downNow.Clear(); downNow.UnionWith(down); down.Clear();
            upNow.Clear(); upNow.UnionWith(up); up.Clear(); up.UnionWith(downNow);
        }
        internal static void EndFrame() { mouseDownNow = false; downNow.Clear(); upNow.Clear(); }
        internal static void Clear() { mouseDown = mouseDownNow = false; down.Clear(); up.Clear(); downNow.Clear(); upNow.Clear(); }
    }

    public class Debug
    {
        public static Action<string> output = Console.WriteLine;
        public static void Log(object message) { output(Convert.ToString(message, CultureInfo.InvariantCulture)); }
        public static void LogWarning(object message) { output("Warning: " + message); }
        public static void LogError(object message) { output("Error: " + message); }
    }

    /// <summary>Int, float and string values by key, in memory; Save() writes them to the file named by PLAYERPREFS_PATH.</summary>
    public class PlayerPrefs
    {
        static Dictionary<string, object> values;
        static string Path { get { return Environment.GetEnvironmentVariable("PLAYERPREFS_PATH") ?? "playerprefs.txt"; } }

        static Dictionary<string, object> Values
        {
            get
            {
                if (values != null) return values;
                values = new Dictionary<string, object>();
                if (File.Exists(Path))
                    foreach (string line in File.ReadAllLines(Path))
                    {
                        string[] p = line.Split('\t');
                        if (p.Length != 3) continue;
                        string key = Uri.UnescapeDataString(p[1]), v = Uri.UnescapeDataString(p[2]);
                        values[key] = p[0] == "int" ? int.Parse(v, CultureInfo.InvariantCulture)
                                    : p[0] == "float" ? float.Parse(v, CultureInfo.InvariantCulture) : (object)v;
                    }
                return values;
            }
        }
        internal static void Unload() { values = null; }

        public static void SetInt(string key, int value) { Values[key] = value; }
        public static void SetFloat(string key, float value) { Values[key] = value; }
        public static void SetString(string key, string value) { Values[key] = value; }
        public static int GetInt(string key, int defaultValue = 0) { return Values.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
        public static float GetFloat(string key, float defaultValue = 0f) { return Values.TryGetValue(key, out object v) && v is float f ? f : defaultValue; }
        public static string GetString(string key, string defaultValue = "") { return Values.TryGetValue(key, out object v) && v is string s ? s : defaultValue; }
        public static void Save()
        {
            File.WriteAllLines(Path, Values.OrderBy(kv => kv.Key, StringComparer.Ordinal).Select(kv =>
                (kv.Value is int ? "int" : kv.Value is float ? "float" : "string") + "\t" + Uri.EscapeDataString(kv.Key) + "\t" +
                Uri.EscapeDataString(Convert.ToString(kv.Value, CultureInfo.InvariantCulture))));
        }
        /// <summary>Every value, as "key = value" lines, for the host's prefs command.</summary>
        public static IEnumerable<string> Dump()
        {
            return Values.OrderBy(kv => kv.Key, StringComparer.Ordinal).Select(kv => kv.Key + " = " + Convert.ToString(kv.Value, CultureInfo.InvariantCulture));
        }
    }

    public class TextAsset : Object
    {
        public string text { get; internal set; }
    }

    public class Resources
    {
        public static T[] FindObjectsOfTypeAll<T>() where T : Object { return FindObjectsOfTypeAll(typeof(T)).Cast<T>().ToArray(); }
        /// <summary>
        /// Lists only the not-destroyed objects of GameObject.all and their components, inactive
        /// ones included, unlike Unity, whose version also returns loaded assets such as prefabs
        /// and textures.
        /// </summary>
        public static Object[] FindObjectsOfTypeAll(Type type)
        {
            Object[] found = GameObject.all.Where(g => !g.destroyed).SelectMany(g => type.IsInstanceOfType(g) ? new Object[] { g } : g.components.Where(type.IsInstanceOfType).Cast<Object>()).ToArray();
            // As in Unity, the array is of the type asked for, so callers may cast it.
            Object[] typed = (Object[])Array.CreateInstance(type, found.Length);
            Array.Copy(found, typed, found.Length);
            return typed;
        }
        /// <summary>Reads Resources/&lt;path&gt;.* beside the program.</summary>
        public static T Load<T>(string path) where T : Object
        {
            string full = System.IO.Path.Combine(AppContext.BaseDirectory, "Resources", path);
            string dir = System.IO.Path.GetDirectoryName(full);
            string file = Directory.Exists(dir) ? Directory.GetFiles(dir, System.IO.Path.GetFileName(full) + ".*").FirstOrDefault() : null;
            // Any type other than TextAsset gives null in this stub, unlike Unity, which also
            // loads sprites, prefabs, audio and other asset types.
            if (file == null || typeof(T) != typeof(TextAsset)) return null;
            return (T)(Object)new TextAsset { name = System.IO.Path.GetFileName(path), text = File.ReadAllText(file) };
        }
    }

    /// <summary>Sends a real echo request, always to PING_HOST (127.0.0.1 by default), never to the address the script names.</summary>
    public sealed class Ping
    {
        readonly System.Threading.Tasks.Task<System.Net.NetworkInformation.PingReply> reply;
        public Ping(string address)
        {
            string host = Environment.GetEnvironmentVariable("PING_HOST") ?? "127.0.0.1";
            reply = new System.Net.NetworkInformation.Ping().SendPingAsync(host, 2000);
            // The constructor blocks for up to 2.5 seconds waiting for the reply, unlike Unity's
            // Ping, which returns at once and is then polled through isDone.
            try { reply.Wait(2500); } catch (AggregateException) { }
        }
        public bool isDone { get { return reply.IsCompleted; } }
        public int time
        {
            get
            {
                if (!reply.IsCompletedSuccessfully || reply.Result.Status != System.Net.NetworkInformation.IPStatus.Success) return -1;
                return (int)Math.Max(1, reply.Result.RoundtripTime);
            }
        }
    }

    public class AndroidJavaObject : IDisposable
    {
        public AndroidJavaObject(string className, params object[] args) { throw new Exception("AndroidJavaObject " + className + ": no Java VM off Android"); }
        protected AndroidJavaObject() { }
        public void Call(string methodName, params object[] args) { throw new Exception("no Java VM off Android"); }
        public T GetStatic<T>(string fieldName) { throw new Exception("no Java VM off Android"); }
        public void Dispose() { }
    }
    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) { throw new Exception("AndroidJavaClass " + className + ": no Java VM off Android"); }
    }

    public class UnityException : Exception
    {
        public UnityException() { }
        public UnityException(string message) : base(message) { }
    }

    [AttributeUsage(AttributeTargets.Field)] public sealed class HideInInspector : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
}

// The TexturePacker importer's namespaces: four scripts name them in using lines and use nothing of them.
namespace TexturePacker { internal static class Namespace { } }
namespace TexturePacker_Loader { internal static class Namespace { } }
