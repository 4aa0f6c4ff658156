using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game the way the host does, in a fresh state as a new process would have, with its
/// PlayerPrefs in a temp file, and runs host commands, keeping what they print.
/// </summary>
public sealed class GameRun : IDisposable
{
    public readonly string prefsPath;
    readonly StringWriter output = new StringWriter();
    readonly TextWriter console = Console.Out;

    public GameRun(string prefs = null)
    {
        prefsPath = prefs ?? Path.GetTempFileName();
        if (prefs == null) File.Delete(prefsPath);
        Environment.SetEnvironmentVariable("PLAYERPREFS_PATH", prefsPath);
        Environment.SetEnvironmentVariable("PING_HOST", "127.0.0.1");
        Console.SetOut(output);
        Debug.output = Console.WriteLine;
        ResetStatics();
        UnityEngine.Random.InitState(7);
        GameHost.Start();
    }

    static Dictionary<FieldInfo, object> initial;

    /// <summary>Static fields start as in a new process: the values they had before the first run, arrays copied.</summary>
    static void ResetStatics()
    {
        if (initial == null)
        {
            initial = new Dictionary<FieldInfo, object>();
            foreach (Type t in typeof(GeneralSettings).Assembly.GetTypes().Where(t => !t.IsGenericTypeDefinition))
                foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Where(f => !f.IsLiteral && !f.IsInitOnly))
                    initial[f] = Copy(f.GetValue(null));
        }
        foreach (KeyValuePair<FieldInfo, object> f in initial) f.Key.SetValue(null, Copy(f.Value));
    }

    static object Copy(object value) { return value is Array a ? a.Clone() : value; }

    /// <summary>Runs host commands, one a line, and returns what they printed.</summary>
    public string Do(params string[] commands)
    {
        int start = output.GetStringBuilder().Length;
        foreach (string c in commands) GameHost.Execute(c);
        return output.ToString().Substring(start);
    }

    public string Text(string name) { return Do("text " + name).Trim().Substring(name.Length + 2); }
    public string All { get { return output.ToString(); } }

    /// <summary>Ends the run as the host does at the end of its input, and starts the game again on the same prefs.</summary>
    public GameRun Restart()
    {
        GameHost.Run(new StringReader(""));
        Dispose();
        return new GameRun(prefsPath);
    }

    public void Dispose() { Console.SetOut(console); }
}
