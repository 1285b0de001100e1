// The start: plays the Unity player's part. It builds the scene, then runs a frame for each line of input.
using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;

public static class Example
{
    static bool pingce;

    public static void Main(string[] args)
    {
        pingce = Array.IndexOf(args, "--pingce") >= 0;
        Player.Instance.InitializePreferences();
        BuildScene();
        string line;
        while (Application.isPlaying && (line = Console.ReadLine()) != null)
        {
            KeyCode key = KeyCode.None;
            float seconds = 0;
            if (line.StartsWith("wait "))
            {
                seconds = float.Parse(line.Substring(5), CultureInfo.InvariantCulture);
            }
            else if (line == "load")
            {
                PlayerLoop.LoadScene();
                BuildScene();
            }
            else if (!Enum.TryParse(line, out key))
            {
                // As a UI button's On Click does.
                foreach (MonoBehaviour behaviour in PlayerLoop.Behaviours())
                {
                    behaviour.GetType().GetMethod(line, BindingFlags.Instance | BindingFlags.Public, Type.EmptyTypes)?.Invoke(behaviour, null);
                }
            }
            PlayerLoop.Frame(seconds, key);
        }
    }

    // The scene as the game's Inspector sets it up.
    public static void BuildScene()
    {
        new GameObject("AdController").AddComponent<myAdController>().pingce = pingce;
        GameObject shine = new GameObject("Shine");
        shine.AddComponent<ParticleEmitter>();
        shine.AddComponent<EmitShineParticles>().sparkle = shine.AddComponent<AudioSource>();
    }
}
