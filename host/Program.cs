using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Starts the game as Unity would and plays it from commands, one a line:
///   click Type.Method [arg]   a button's OnClick or an animation event on the scene's component of Type
///   tap Name                  a touch on the active object Name, through the camera that shows it
///   tapat X Y                 a touch at screen pixel X Y
///   key Escape                a key press
///   send Name Method arg      a native plug-in's message to object Name
///   wait S                    run frames for S seconds
///   text Name                 print what the Text on object Name shows
///   show Name                 print whether object Name is shown, its scale and place (and an Image's fill)
///   prefs                     print the saved PlayerPrefs
/// </summary>
public static class GameHost
{
    public static void Main()
    {
        Start();
        Run(Console.In);
    }

    /// <summary>Registers the scenes, loads the first one and runs frames until the menu has started.</summary>
    public static void Start()
    {
        Player.Reset();
        Scenes.Register();
        Player.LoadScene("Start");
        Frames(2);
    }

    /// <summary>Runs commands until the input ends or the game quits; prefs are saved at the end, as Unity does.</summary>
    public static void Run(TextReader input)
    {
        string line;
        while (!Player.quitRequested && (line = input.ReadLine()) != null)
        {
            if (line.Trim().Length > 0) Execute(line.Trim());
        }
        PlayerPrefs.Save();
    }

    public static void Execute(string line)
    {
        string[] p = line.Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
        try
        {
            switch (p[0])
            {
                case "click": Click(p[1], p.Length > 2 ? p[2] : null); Frames(1); break;
                case "tap": TapObject(p[1]); break;
                case "tapat": Tap(new Vector3(Float(p[1]), Float(p[2].Split(' ')[0]), 0)); break;
                case "key": Input.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), p[1])); Frames(2); break;
                case "send": Send(line.Split(new[] { ' ' }, 4)); Frames(1); break;
                case "wait": Frames((int)Math.Round(Float(p[1]) * 60)); break;
                case "text": Console.WriteLine(p[1] + ": " + FindAny(p[1]).GetComponent<Text>().text); break;
                case "show": Show(p[1], FindAny(p[1])); break;
                case "prefs": foreach (string s in PlayerPrefs.Dump()) Console.WriteLine(s); break;
                default: Console.WriteLine("unknown command: " + p[0]); break;
            }
        }
        catch (Exception e)
        {
            Console.WriteLine("cannot do '" + line + "': " + (e.InnerException ?? e).Message);
        }
    }

    static void Show(string name, GameObject go)
    {
        Image image = go.GetComponent<Image>();
        Console.WriteLine(name + ": " + (go.activeInHierarchy ? "shown" : go.activeSelf ? "on, in a hidden parent" : "hidden") + ", scale " + go.transform.localScale
            + ", at " + ((RectTransform)go.transform).anchoredPosition + (image != null ? ", fill " + image.fillAmount.ToString(CultureInfo.InvariantCulture) : ""));
    }

    static float Float(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

    /// <summary>Runs frames; stops early when the game quits.</summary>
    public static void Frames(int count)
    {
        for (int i = 0; i < count && !Player.quitRequested; i++) Player.Frame();
    }

    static void Click(string target, string arg)
    {
        string[] tm = target.Split('.');
        Type type = typeof(GameControllerMenu).Assembly.GetType(tm[0]) ?? typeof(GameObject).Assembly.GetType(tm[0]);
        Component c = Resources.FindObjectsOfTypeAll(type).Cast<Component>().OrderBy(x => x.gameObject.activeInHierarchy ? 0 : 1).First();
        MethodInfo m = type.GetMethods().First(x => x.Name == tm[1]);
        Type parameter = m.GetParameters().Length == 0 ? null : m.GetParameters()[0].ParameterType;
        object[] args = parameter == null ? null
            : new object[] { parameter == typeof(int) ? int.Parse(arg) : parameter == typeof(GameObject) ? FindAny(arg) : (object)arg };
        m.Invoke(c, args);
    }

    static void Send(string[] p)
    {
        GameObject.Find(p[1]).SendMessage(p[2], p.Length > 3 ? p[3] : null);
    }

    static void TapObject(string name)
    {
        GameObject go = GameObject.Find(name);
        Camera cam = Camera.allCameras.First(c =>
        {
            Vector3 v = c.WorldToViewportPoint(go.transform.position);
            return v.x >= 0 && v.x <= 1 && v.y >= 0 && v.y <= 1;
        });
        Tap(cam.WorldToScreenPoint(go.transform.position));
    }

    static void Tap(Vector3 screenPoint)
    {
        Input.Tap(screenPoint);
        Frames(1);
    }

    /// <summary>An object by name or path, active ones first, else an inactive one.</summary>
    public static GameObject FindAny(string name)
    {
        string[] path = name.Split(new[] { '/' }, 2);
        return GameObject.Find(name) ?? Resources.FindObjectsOfTypeAll<GameObject>().Where(g => g.name == path[0])
            .Select(g => path.Length == 1 ? g : g.transform.Find(path[1])?.gameObject).FirstOrDefault(g => g != null);
    }
}
