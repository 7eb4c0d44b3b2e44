// What a Unity scene file would hold, made on first need: the scene's one instance of each game
// component, blank objects, texts and sprites for the fields the Inspector would fill, and
// Unity's defaults for serialized fields ("" strings, empty arrays and lists).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public static class SceneKit
{
    static readonly Dictionary<Type, Component> ones = new Dictionary<Type, Component>();
    static readonly List<GameObject> pending = new List<GameObject>();
    static readonly HashSet<GameObject> hidden = new HashSet<GameObject>();
    static readonly Assembly game = typeof(FullGameManager).Assembly;

    // Starts a scene: nothing of the last scene's is handed out again.
    public static void begin()
    {
        ones.Clear();
        pending.Clear();
        hidden.Clear();
    }

    public static T get<T>() where T : Component { return (T)get(typeof(T)); }

    // The scene's instance of a component: one kept from an earlier scene, or a new inactive
    // object whose serialized fields are filled; it wakes up in finish().
    public static Component get(Type type)
    {
        Component c;
        if (ones.TryGetValue(type, out c) && c != null) return c;
        foreach (GameObject live in EngineHost.gameObjects.ToArray())
        {
            c = live.GetComponent(type.Name);
            if (c != null && live.activeInHierarchy) return ones[type] = c;
        }
        GameObject go = new GameObject(type.Name);
        go.SetActive(false);
        pending.Add(go);
        c = add(go, type);
        ones[type] = c;
        wire(c);
        return c;
    }

    // A further instance of T on its own object (rows, fielders, level buttons), filled like get's.
    public static T another<T>(string name) where T : Component
    {
        GameObject go = new GameObject(name);
        go.SetActive(false);
        pending.Add(go);
        T c = go.AddComponent<T>();
        wire(c);
        return c;
    }

    public static T[] many<T>(string name, int count) where T : Component
    {
        T[] all = new T[count];
        for (int i = 0; i < count; i++) all[i] = another<T>(name + i);
        return all;
    }

    // The object stays inactive after finish(), as the scene file saved it.
    public static void hide(GameObject go) { hidden.Add(go); }

    // Wakes the scene's objects in the order they were made (Awake, OnEnable; Start on the first frame).
    public static void finish()
    {
        foreach (GameObject go in pending.ToArray())
            if (!hidden.Contains(go) && go != null) go.SetActive(true);
        pending.Clear();
    }

    public static GameObject blank(string name, Component owner)
    {
        GameObject go = new GameObject(name);
        if (owner != null) go.transform.SetParent(owner.transform);
        return go;
    }

    public static Sprite blankSprite()
    {
        return Sprite.Create(new Texture2D(1, 1), new Rect(0, 0, 1, 1), Vector2.zero);
    }

    static Component add(GameObject go, Type type)
    {
        return (Component)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(go, null);
    }

    static bool serialized(FieldInfo f)
    {
        if (f.IsStatic || f.IsInitOnly || f.IsLiteral || f.IsNotSerialized) return false;
        return f.IsPublic || f.IsDefined(typeof(SerializeField), false);
    }

    // Fills the serialized fields that are still empty, as the Inspector and Unity's serializer would.
    public static void wire(Component c)
    {
        for (Type t = c.GetType(); t != null && t.Assembly == game; t = t.BaseType)
            foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            {
                if (!serialized(f) || f.GetValue(c) != null) continue;
                object value = fill(f.FieldType, c.name + "." + f.Name, c);
                if (value != null) f.SetValue(c, value);
            }
    }

    static object fill(Type type, string name, Component owner)
    {
        if (type == typeof(string)) return "";
        if (type.IsArray) return Array.CreateInstance(type.GetElementType(), 0);
        if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>)) return Activator.CreateInstance(type);
        if (type == typeof(GameObject)) return blank(name, owner);
        if (type == typeof(Sprite)) return blankSprite();
        if (type == typeof(Texture2D) || type == typeof(Texture)) return new Texture2D(1, 1);
        if (type == typeof(Material)) return new Material();
        if (typeof(Component).IsAssignableFrom(type))
        {
            if (type.Assembly == game && typeof(MonoBehaviour).IsAssignableFrom(type)) return get(type);
            if (type.IsAbstract) return null;
            return add(blank(name, owner), type);
        }
        if (type.IsClass && type.IsDefined(typeof(SerializableAttribute), false) && !typeof(UnityEngine.Object).IsAssignableFrom(type)
            && !typeof(IEnumerable).IsAssignableFrom(type) && type.GetConstructor(Type.EmptyTypes) != null)
            return Activator.CreateInstance(type);
        return null;
    }
}
