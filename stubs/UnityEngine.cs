// Stand-in for the Unity engine: plain objects that hold what the plug-in sets; nothing is drawn.
using System.Reflection;

namespace UnityEngine;

public class Object
{
    public string name;

    // Copies the component onto a new RectTransform listed among the parent's children.
    public static T Instantiate<T>(T original, RectTransform parent) where T : Component
    {
        var copy = (T)original.MemberwiseClone();
        copy.transform = new RectTransform { parent = parent };
        parent.children.Add(copy);
        return copy;
    }
}

public class GameObject : Object
{
    public bool activeSelf = true;

    // As the engine does, a new component is sent Awake.
    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        typeof(T).GetMethod("Awake", BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(component, null);
        return component;
    }
}

public class Component : Object
{
    public GameObject gameObject = new();
    public RectTransform transform;
}

public class RectTransform : Component
{
    public RectTransform parent;
    public List<Component> children = new();
    public Vector2 anchorMin, anchorMax, pivot, sizeDelta, anchoredPosition;
}

public record struct Vector2(float x, float y);

public enum TextAnchor { MiddleLeft }

public enum HorizontalWrapMode { Overflow }
