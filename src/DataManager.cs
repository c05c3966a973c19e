using UnityEngine;

public static class DataManager
{
    // Level n is locked while n is above the reached level.
    public static void OnStart(int reached)
    {
        for (int n = 1; n <= UIManager.instance.Levels.Length; n++)
        {
            UIManager.instance.Levels[n - 1].GetComponent<LevelEditor>().levelLock.SetActive(n > reached);
        }
    }

    // A level passed with stars, at or beyond the reached one, is stored as LevelCompleted and the
    // next becomes the reached level. Otherwise nothing changes, so a replay never lowers progress.
    public static int OnLevelComplete(int reached, string levelName, int stars)
    {
        int n = int.Parse(levelName.Substring(5));
        if (stars > 0 && n >= reached)
        {
            PlayerPrefs.SetInt("LevelCompleted", n);
            return n + 1;
        }
        return reached;
    }
}
