// Stand-in for the Unity engine: the members that the scripts, the start and the tests use.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public static class Debug
{
    public static void Log(object message)
    {
        Console.WriteLine(message);
    }
}

public static class Time
{
    public static float timeScale = 1f;
}

public class Object
{
    public string name;
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
}

public class MonoBehaviour : Component
{
}

public class GameObject : Object
{
    public Transform transform;
    public bool activeSelf { get; private set; } = true;
    List<Component> components = new List<Component>();

    public GameObject(string name)
    {
        this.name = name;
        transform = new Transform { gameObject = this };
    }

    public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

    public void SetActive(bool value)
    {
        bool was = activeInHierarchy;
        activeSelf = value;
        if (was != activeInHierarchy)
        {
            Notify(value ? "OnEnable" : "OnDisable");
        }
    }

    void Notify(string message)
    {
        Send(message);
        foreach (Transform child in transform.children)
        {
            if (child.gameObject.activeSelf)
            {
                child.gameObject.Notify(message);
            }
        }
    }

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new T { gameObject = this };
        components.Add(component);
        // Awake runs here even when the object is inactive, and Start runs at once. Unity defers
        // Awake until the object is first active, and Start until just before its first frame
        // update.
        Call(component, "Awake");
        if (activeInHierarchy)
        {
            Call(component, "OnEnable");
            Call(component, "Start");
        }
        return component;
    }

    public void SendMessage(string methodName)
    {
        if (!Send(methodName))
        {
            Debug.Log("SendMessage " + methodName + " has no receiver!");
        }
    }

    bool Send(string methodName)
    {
        bool received = false;
        foreach (Component component in components)
        {
            received |= Call(component, methodName);
        }
        return received;
    }

    static bool Call(Component component, string methodName)
    {
        MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
        method?.Invoke(component, null);
        return method != null;
    }
}

public class Transform : Component
{
    public Transform parent { get; private set; }
    public List<Transform> children = new List<Transform>();

    public void SetParent(Transform newParent)
    {
        parent?.children.Remove(this);
        parent = newParent;
        newParent?.children.Add(this);
    }

    public Transform Find(string path)
    {
        Transform found = this;
        foreach (string name in path.Split('/'))
        {
            found = found?.children.Find(child => child.gameObject.name == name);
        }
        return found;
    }
}

public class AudioClip : Object
{
}

public static class Resources
{
    public static T Load<T>(string path) where T : Object, new()
    {
        // This never returns null. Unity returns null for a path that has no asset.
        return new T { name = path };
    }
}

// The sound device's stand-in: it prints the clip it plays.
public class AudioSource : Component
{
    public float volume = 1f;

    public void PlayOneShot(AudioClip clip)
    {
        Debug.Log("[AudioSource] plays " + clip.name);
    }
}

public class AndroidJavaClass
{
    Type type;

    public AndroidJavaClass(string className)
    {
        type = Type.GetType(className, true);
    }

    public T GetStatic<T>(string fieldName)
    {
        return (T)(object)new AndroidJavaObject(type.GetField(fieldName).GetValue(null));
    }
}

public class AndroidJavaObject
{
    object target;

    public AndroidJavaObject(object target)
    {
        this.target = target;
    }

    public void Call(string methodName)
    {
        target.GetType().GetMethod(methodName, Type.EmptyTypes).Invoke(target, null);
    }
}
