// Stand-in for the Unity player's frame and for the engine services that src/ calls: input, prefs, the log and quitting.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public static class PlayerLoop
{
    internal static List<GameObject> scene = new();
    internal static List<(float due, MonoBehaviour behaviour, string method)> invokes = new();
    internal static float time;
    internal static KeyCode pressed;

    // Lets that many seconds of play pass, then runs one frame with that key pressed:
    // Start before a behaviour's first Update, then Update, then each Invoke that has fallen due.
    public static void Frame(float seconds, KeyCode key)
    {
        if (!Application.isPlaying)
        {
            return;
        }
        time += seconds;
        pressed = key;
        foreach (MonoBehaviour behaviour in Behaviours())
        {
            if (!behaviour.started)
            {
                behaviour.started = true;
                Send(behaviour, "Start");
            }
            Send(behaviour, "Update");
        }
        foreach (var invoke in invokes.FindAll(invoke => invoke.due <= time))
        {
            invokes.Remove(invoke);
            if (invoke.behaviour)
            {
                Send(invoke.behaviour, invoke.method);
            }
        }
        pressed = KeyCode.None;
    }

    internal static List<MonoBehaviour> Behaviours()
    {
        return scene.SelectMany(gameObject => gameObject.components.OfType<MonoBehaviour>()).ToList();
    }

    // Loads the scene again: every object that DontDestroyOnLoad did not mark is destroyed.
    public static void LoadScene()
    {
        scene.FindAll(gameObject => !gameObject.kept).ForEach(Object.DestroyImmediate);
    }

    // Calls a component's method by its name, private ones too, as Unity does.
    internal static void Send(Component component, string method)
    {
        component.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
    }
}

public enum KeyCode
{
    None,
    Escape
}

public static class Input
{
    public static bool GetKeyDown(KeyCode key)
    {
        return key == PlayerLoop.pressed;
    }
}

public static class Application
{
    public static bool isPlaying = true;

    public static void Quit()
    {
        Console.WriteLine("the game quits");
        isPlaying = false;
    }
}

public static class Debug
{
    public static void Log(object message)
    {
        Console.WriteLine(message);
    }
}

// Kept in memory for the run.
public static class PlayerPrefs
{
    private static Dictionary<string, int> values = new();

    public static int GetInt(string key)
    {
        return values.GetValueOrDefault(key);
    }

    public static void SetInt(string key, int value)
    {
        values[key] = value;
    }

    public static bool HasKey(string key)
    {
        return values.ContainsKey(key);
    }
}
