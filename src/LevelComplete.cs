using UnityEngine;

public class LevelComplete : MonoBehaviour
{
    public static LevelComplete instance;
    // Three stars; child 0 of each is the filled star, scaled up by its TweenScale.
    public GameObject[] stars;
    public UILabel score;

    void Awake()
    {
        instance = this;
    }
}
