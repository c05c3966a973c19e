using UnityEngine;
public class soundcontrol : MonoBehaviour
{
    /// <summary>
    /// Starts false, so a saved ON plays audio on the first frame.
    /// </summary>
    bool check;
    // Use this for initialization
    void Start()
    {
        print(PlayerPrefs.GetString("SOUND"));
    }

    // Update is called once per frame
    void Update()
    {
        // Other SOUND values change nothing.
        if (PlayerPrefs.GetString("SOUND") == "OFF" && check == true)
        {
            audio.Stop();
            check = false;
        }
        if (PlayerPrefs.GetString("SOUND") == "ON" && check == false)
        {
            audio.Play();
            check = true;
        }
    }
}
