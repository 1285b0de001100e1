/*
 * Turns on the ParticleEmitter on this object for two seconds, either with or without the sparkle
 * sound, then switches it off through a delayed Invoke. The static Instance gives other code
 * access, and falls back to a scene search if Start has not yet assigned it.
 */
using UnityEngine;

public class EmitShineParticles : MonoBehaviour
{
    private static EmitShineParticles instance;
    public AudioSource sparkle;

    static public EmitShineParticles Instance
    {
        get
        {
            if (instance == null)
            {
                instance = FindObjectOfType<EmitShineParticles>();
            }
            return instance;
        }
        set
        {
            instance = value;
        }
    }

    void Start()
    {
        instance = this; 
    }

    public void EmitParticlesWithoutSound()
    {
        GetComponent<ParticleEmitter>().emit = true;
        // The string must match StopEmittingParticles exactly, or emission is never switched off.
        Invoke("StopEmittingParticles", 2.0f);
    }
	
    public void EmitTheParticles()
    {
        GetComponent<ParticleEmitter>().emit = true;
        sparkle.Play();
        Invoke("StopEmittingParticles", 2.0f);
    }

    void StopEmittingParticles()
    {
        GetComponent<ParticleEmitter>().emit = false;
    }
}
