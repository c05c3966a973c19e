using UnityEngine;

/// <summary>
/// The rider's bike. Riding, scoring, coins and crashing are the level's physics, which is engine
/// content; the run's score and coins are kept here for the menus.
/// </summary>
public class BikeController : MonoBehaviour
{
    public static int score;
    public static int coinsCollected;
    public static BikeController instance;
    public GameObject characterRagdoll;

    void Awake()
    {
        instance = this;
    }
}
