using UnityEngine;

public class LevelEditor : MonoBehaviour
{
    // The level button's child 1, the same child OnLevelSelect reads.
    public GameObject levelLock;
}
