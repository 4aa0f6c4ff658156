using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Creates a scene's objects as a scene file would hold them. Fill sets the plain fields a
/// builder left empty: a GameObject per field name, the scene's component of a script type, a
/// new object with an engine component, [Serializable] holders filled in turn.
/// </summary>
public static class Build
{
    public static Font[] normalFonts, thaiFonts;

    public static GameObject Obj(string name, GameObject parent = null, bool active = true, float x = 0, float y = 0, float z = 0)
    {
        GameObject go = new GameObject(name);
        if (parent != null) go.transform.SetParent(parent.transform, false);
        go.transform.localPosition = new Vector3(x, y, z);
        if (!active) go.SetActive(false);
        return go;
    }

    public static T Add<T>(string name, GameObject parent = null, bool active = true) where T : Component
    {
        return Obj(name, parent, active).AddComponent<T>();
    }

    public static Text Label(string name, GameObject parent, string text = "")
    {
        Text t = Add<Text>(name, parent);
        t.text = text;
        t.font = normalFonts[0];
        return t;
    }

    public static Font[] Fonts(string prefix)
    {
        return Enumerable.Range(0, 6).Select(i => new Font(prefix + i)).ToArray();
    }

    /// <summary>Fills the empty fields of a component, and of its holders, with the scene's objects.</summary>
    public static void Fill(object target, GameObject owner)
    {
        foreach (FieldInfo f in target.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
        {
            if (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) continue;
            if (f.GetCustomAttribute<HideInInspector>() != null || f.GetValue(target) != null) continue;
            Type t = f.FieldType;
            if (t == typeof(GameObject)) f.SetValue(target, Named(f.Name) ?? Obj(f.Name, owner));
            else if (typeof(MonoBehaviour).IsAssignableFrom(t) && t.Assembly != typeof(Text).Assembly || t == typeof(AssetBundleManager))
                f.SetValue(target, Resources.FindObjectsOfTypeAll(t).FirstOrDefault() ?? Obj(f.Name, owner).AddComponent(t));
            else if (typeof(Component).IsAssignableFrom(t))
            {
                GameObject go = Named(f.Name);
                Component c = go == null ? null : go.GetComponent(t);
                if (c == null)
                {
                    go = Obj(f.Name, owner);
                    c = go.GetComponent(t) ?? go.AddComponent(t);
                    if (c is Text text) text.font = normalFonts[0];
                }
                f.SetValue(target, c);
            }
            else if (t.IsClass && !t.IsArray && t != typeof(string) && t.GetCustomAttribute<SerializableAttribute>() != null)
            {
                object holder = Activator.CreateInstance(t);
                Fill(holder, owner);
                f.SetValue(target, holder);
            }
        }
    }

    /// <summary>An object of the scene by name, inactive ones too.</summary>
    public static GameObject Named(string name)
    {
        return Resources.FindObjectsOfTypeAll<GameObject>().LastOrDefault(g => g.name == name);
    }

    public static T[] Array<T>(int count, Func<int, T> make)
    {
        return Enumerable.Range(0, count).Select(make).ToArray();
    }
}
