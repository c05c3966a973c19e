/*
 * Gives other scripts one shared instance that starts the engine or star AudioSource on request.
 */
using UnityEngine;

public class SoundManger : MonoBehaviour
{
    public static SoundManger instance;
    public AudioSource engine;
    public AudioSource star;

    void Awake()
    {
        // The last object to wake becomes the shared instance, so calls made before any Awake find
        // it null.
        instance = this;
    }

    // Each sound plays only while the SOUND preference is ON.
    public void EngineSound()
    {
        // A missing SOUND key returns GetString's default, which is not ON, so sound stays off
        // until the preference is set.
        if (PlayerPrefs.GetString("SOUND") == "ON")
        {
            engine.Play();
        }
    }

    public void StarSound()
    {
        if (PlayerPrefs.GetString("SOUND") == "ON")
        {
            star.Play();
        }
    }
}
