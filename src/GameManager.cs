using UnityEngine;

public class GameManager : MonoBehaviour
{
    public static GameManager instance;

    void Awake()
    {
        instance = this;
    }

    // Brings the bike back into play after a crash.
    public void GenrateNewBike()
    {
        BikeController.instance.gameObject.SetActive(true);
    }
}
