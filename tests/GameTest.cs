/*
 * Base for the xUnit tests, which run one at a time because the state they reset is static. Its
 * constructor restarts the host and clears saved data and the shared flags. Place builds a
 * component as a scene would, setting the given fields by reflection and filling the empty ones
 * through Make. Output captures console lines.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Advertisements;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the player afresh, with the build's scenes and no saved data.
public abstract class GameTest
{
    protected GameTest()
    {
        // The constructor runs before every test, so ad NoFill flags and static game flags set by
        // one test never reach the next.
        Host.Start("Boot", "Tutorial", "MainMenu", "CharacterSelection", "Game");
        PlayerPrefs.DeleteAll();
        MobileAds.NoFill = Advertisement.NoFill = false;
        MenuManager.ShopToShow = false;
        CharacterParent.UpgradeTutorial = true;
    }

    // Places T on a new GameObject as a scene does: the given fields, then every other empty
    // object field filled with a new object of its own, then Awake and OnEnable.
    protected static T Place<T>(object fields = null) where T : Component => (T)Place(typeof(T), typeof(T).Name, fields, 0);

    static Component Place(Type type, string name, object fields, int depth)
    {
        GameObject go = new GameObject(name);
        go.SetActive(false);
        // The object stays inactive until its fields are set, so Awake and OnEnable already see
        // them.
        Component c = (Component)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(go, null);
        foreach (PropertyInfo p in fields?.GetType().GetProperties() ?? new PropertyInfo[0])
            type.GetField(p.Name).SetValue(c, p.GetValue(fields));
        // Only null fields are filled, so values given in fields or set by the component's own
        // initializers are kept.
        foreach (FieldInfo f in type.GetFields().Where(f => !f.IsStatic && f.GetValue(c) == null))
            f.SetValue(c, Make(f.FieldType, f.Name, depth));
        go.SetActive(true);
        return c;
    }

    static object Make(Type t, string name, int depth)
    {
        if (t == typeof(GameObject))
            return new GameObject(name);
        if (typeof(Component).IsAssignableFrom(t))
            return depth < 2 ? Place(t, name, null, depth + 1) : null;
        if (t.IsArray)
            return Array.CreateInstance(t.GetElementType(), 0);
        if (t == typeof(string) || t.GetConstructor(Type.EmptyTypes) == null)
            return null;
        object o = Activator.CreateInstance(t);
        if (o is UnityEngine.Object u)
            u.name = name;
        return o;
    }

    protected static GameObject[] Objects(int count, bool active = true) =>
        Enumerable.Range(0, count).Select(i => { GameObject g = new GameObject("o" + i); g.SetActive(active); return g; }).ToArray();

    protected static T Field<T>(object target, string name) =>
        (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);

    // What the action wrote on the console.
    protected static string Output(Action action)
    {
        TextWriter old = Console.Out;
        StringWriter log = new StringWriter();
        Console.SetOut(log);
        try
        {
            action();
        }
        finally
        {
            // This is restored in finally, so a throwing action still gives the console back.
            Console.SetOut(old);
        }
        return log.ToString();
    }
}
