/*
 * Each frame, starts or stops this object's audio to match the SOUND preference, with playing
 * keeping Play from restarting a clip already playing.
 */
using UnityEngine;
public class soundcontrol : MonoBehaviour
{
    bool playing;
    // Use this for initialization
    void Start()
    {
        print(PlayerPrefs.GetString("SOUND"));
    }

    // Update is called once per frame
    void Update()
    {
        // Values other than ON or OFF, including an unset key, leave playback unchanged.
        if (PlayerPrefs.GetString("SOUND") == "OFF" && playing == true)
        {
            audio.Stop();
            playing = false;
        }
        if (PlayerPrefs.GetString("SOUND") == "ON" && playing == false)
        {
            audio.Play();
            playing = true;
        }
    }
}
