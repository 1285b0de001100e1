// Stand-in for Unity's particles and sound: with no renderer and no speaker, each prints what it does.
using System;

namespace UnityEngine;

public class ParticleEmitter : Component
{
    public bool emit
    {
        set { Console.WriteLine(gameObject.name + (value ? ": particles start" : ": particles stop")); }
    }
}

public class AudioSource : Component
{
    public void Play()
    {
        Console.WriteLine(gameObject.name + ": the sound plays");
    }
}
