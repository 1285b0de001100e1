// Stand-in for the Unity engine's scene: GameObjects, their components and behaviours, as far as src/ calls them.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

public class Object
{
    public string name;
    internal bool destroyed;

    // True while the object lives, false once it is destroyed.
    public static implicit operator bool(Object exists)
    {
        return !ReferenceEquals(exists, null) && !exists.destroyed;
    }

    public static T FindObjectOfType<T>() where T : Object
    {
        return PlayerLoop.scene.Select(gameObject => gameObject.GetComponent<T>()).FirstOrDefault(found => found != null);
    }

    /// <summary>
    /// Unlike Unity, which sends OnDestroy to the behaviours of a destroyed object, this stub only
    /// marks the object and its components destroyed and drops the object from the scene.
    /// </summary>
    public static void DestroyImmediate(GameObject gameObject)
    {
        gameObject.destroyed = true;
        gameObject.components.ForEach(component => component.destroyed = true);
        PlayerLoop.scene.Remove(gameObject);
    }

    public static void DontDestroyOnLoad(GameObject target)
    {
        target.kept = true;
    }
}

public class GameObject : Object
{
    internal List<Component> components = new();
    internal bool kept;

    public GameObject(string name)
    {
        this.name = name;
        PlayerLoop.scene.Add(this);
    }

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new T();
        component.gameObject = this;
        components.Add(component);
        PlayerLoop.Send(component, "Awake");
        return component;
    }

    public T GetComponent<T>() where T : Object
    {
        return (T)(object)components.Find(component => component is T);
    }
}

public class Component : Object
{
    public GameObject gameObject { get; internal set; }

    public T GetComponent<T>() where T : Object
    {
        return gameObject.GetComponent<T>();
    }
}

public class MonoBehaviour : Component
{
    internal bool started;

    public void Invoke(string methodName, float time)
    {
        PlayerLoop.invokes.Add((PlayerLoop.time + time, this, methodName));
    }
}
