/*
 * Calls DataManager.OnLevelComplete directly on cleared PlayerPrefs and checks which passes raise
 * the stored LevelCompleted value.
 */
using UnityEngine;
using Xunit;

public class DataManagerTests
{
    [Fact]
    public void OnLevelCompleteStoresProgressOnlyForAPassAtOrBeyondTheReachedLevel()
    {
        PlayerPrefs.DeleteAll();
        Assert.Equal(6, DataManager.OnLevelComplete(5, "Level5", 1));
        Assert.Equal(5, PlayerPrefs.GetInt("LevelCompleted"));

        Assert.Equal(6, DataManager.OnLevelComplete(6, "Level6", 0));
        Assert.Equal(5, PlayerPrefs.GetInt("LevelCompleted"));

        // The first argument is 6 but the name is Level2 with three stars, and progress stays at
        // 5.
        Assert.Equal(6, DataManager.OnLevelComplete(6, "Level2", 3));
        Assert.Equal(5, PlayerPrefs.GetInt("LevelCompleted"));
    }
}
