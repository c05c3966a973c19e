/*
 * Drives level play through the Player base, which starts each test as a fresh player and returns
 * what each Play call printed. Most tests enter level one with IntoLevel1, then send taps, keys,
 * waits and game events such as score, finish and crash. They then check panels, time scale,
 * PlayerPrefs and statics. The waits carry meaning: six seconds for a level load, three for a
 * replay and one for the score count-up.
 */
using UnityEngine;
using Xunit;

public class LevelTests : Player
{
    [Fact]
    public void ALevelStartsFromItsUnlockedButtonThroughTheLoadingPanel()
    {
        // Only level one is open for a fresh player, so tapping Level2 opens neither the stage
        // panel nor the loading panel.
        Play("tap OnPlay", "wait 1", "tap OnStageSelect1", "tap Level2");
        Assert.False(Shown(UI.stagePanel) || Shown(UI.loadingpanel));
        Play("tap Level1");
        // The level label and the loaded scene change at the tap, while gameplay appears only
        // after the six-second wait.
        Assert.True(Shown(UI.loadingpanel));
        Assert.Equal("Level 1", UI.levelDisplay.text);
        Assert.Equal("Level1", Application.loadedLevelName);
        Play("wait 6");
        Assert.True(Shown(UI.inGamePlayPanel));
        Assert.False(Shown(UI.mainPanel));
        Assert.Equal("0/20", UI.collectedCoins.text);
        Assert.True(Shown(UI.instructionPanel));
        Assert.False(AdmobAd.Instance().bannerShown);
        Assert.True(SoundManger.instance.engine.isPlaying);
    }

    [Fact]
    public void PauseAndContinueByButtonAndEscapeOnlyAfterThePausingPressSettles()
    {
        Play(IntoLevel1);
        AudioSource music = Find("Music").GetComponent<AudioSource>();
        Play("tap OnPause");
        Assert.True(Shown(UI.pausePanel));
        Assert.False(Shown(UI.inGamePlayPanel) || music.isPlaying);
        // Pausing stops time by setting the time scale to about zero, and continuing restores it
        // to one.
        Assert.True(Time.timeScale < 0.001f);
        Play("tap OnContinue");
        Assert.True(Shown(UI.inGamePlayPanel) && music.isPlaying);
        Assert.Equal(1f, Time.timeScale);
        // The second Escape comes at once and is ignored, so the game stays paused; after 1.1
        // seconds, Escape resumes play.
        Play("key Escape", "key Escape");
        Assert.True(Shown(UI.pausePanel));
        Play("wait 1.1", "key Escape");
        Assert.True(Shown(UI.inGamePlayPanel));
        Assert.False(Shown(UI.pausePanel));
        Play("tap OnPause", "tap OnReplay", "wait 3");
        Assert.True(music.isPlaying);
        Play("tap OnPause", "tap OnMenu", "wait 0.1");
        Assert.True(Find("Music").GetComponent<AudioSource>().isPlaying);
    }

    [Fact]
    public void FinishingCountsTheScoreUpAndStoresStarsAndProgress()
    {
        Play(IntoLevel1);
        Play("score 3001", "finish");
        // The score label counts up after finish, so it lags the final score until a second has
        // passed.
        Assert.NotEqual("3001", LevelComplete.instance.score.text);
        Play("wait 1");
        Assert.Equal("3001", LevelComplete.instance.score.text);
        Assert.All(LevelComplete.instance.stars, star => Assert.True(star.transform.GetChild(0).gameObject.activeSelf));
        // currentLevel1 holds the earned stars (3 here), and LevelCompleted holds the highest
        // level passed.
        Assert.Equal(3, PlayerPrefs.GetInt("currentLevel1"));
        Assert.Equal(1, PlayerPrefs.GetInt("LevelCompleted"));
        Assert.True(SoundManger.instance.star.isPlaying);
        Assert.Equal(1f, UI.levelCompletePanel.alpha);
        Assert.True(UI.NextlevelButton.activeSelf);

        // Each star sounds once: a clip that ends while the score still counts up stays ended.
        Play("tap OnReplay", "wait 3", "score 20000", "finish", "wait 0.5");
        SoundManger.instance.star.Stop();
        Play("wait 0.2");
        Assert.False(SoundManger.instance.star.isPlaying);
        // A later 2500 run, worth one star, leaves the stored three stars unchanged.
        Play("wait 2", "tap OnReplay", "wait 3", "score 2500", "finish", "wait 1");
        Assert.Equal(3, PlayerPrefs.GetInt("currentLevel1"));
    }

    [Fact]
    public void StarsNeedAScoreStrictlyAboveMinScoreAndFiveHundredAndAThousandMore()
    {
        Play(IntoLevel1);
        // Each pair is a score and its stored stars. For level one the thresholds are 2000, 2500
        // and 3000, each to be strictly exceeded, so 2000 earns none and 3001 earns three.
        foreach (int[] scoreAndStars in new[] { new[] { 2000, 0 }, new[] { 2500, 1 }, new[] { 3000, 2 }, new[] { 3001, 3 } })
        {
            Play("score " + scoreAndStars[0], "finish", "wait 1");
            Assert.Equal(scoreAndStars[1], PlayerPrefs.GetInt("currentLevel1"));
            Play("tap OnReplay", "wait 3");
        }
    }

    [Fact]
    public void TheLastLevelHasNoNextButton()
    {
        // Progress 47 unlocks Level48, so a pass there stores 48.
        PlayerPrefs.SetInt("LevelCompleted", 47);
        Play("tap OnPlay", "wait 1", "tap Level48", "wait 6", "score 2001", "finish", "wait 1");
        Assert.Equal(48, PlayerPrefs.GetInt("LevelCompleted"));
        Assert.False(UI.NextlevelButton.activeSelf);
    }

    [Fact]
    public void NextLevelLoadsTheFollowingLevelWithAFreshScoreAndNoSecondInstructions()
    {
        Play(IntoLevel1);
        // OnHelpback closes the first-run instructions before the level is finished.
        Play("tap OnHelpback", "score 3001", "finish", "wait 2", "tap OnNextLevel");
        Assert.True(Shown(UI.loadingpanel));
        Assert.Equal("Level 2", UI.levelDisplay.text);
        Assert.Equal(0, BikeController.score);
        Assert.Equal(0, LevelComplete.instance.stars[2].transform.GetChild(0).localScale.x);
        Play("wait 6");
        Assert.Equal("Level2", Application.loadedLevelName);
        Assert.True(Shown(UI.inGamePlayPanel));
        Assert.False(Shown(UI.instructionPanel));
        Assert.Equal(0f, UI.levelCompletePanel.alpha);
    }

    [Fact]
    public void ReplayFadesAndLoadsTheSameLevelAgain()
    {
        Play(IntoLevel1);
        // Replay hides the game-over panel behind the fade and zeroes the score straight away;
        // after three seconds the fade is clear again.
        Play("score 500", "crash", "tap OnReplay");
        Assert.True(Shown(UI.fadepanel));
        Assert.False(Shown(UI.gameOverPanel));
        Assert.Equal(0, BikeController.score);
        Play("wait 3");
        Assert.True(Shown(UI.inGamePlayPanel));
        Assert.Equal(0f, UI.fadepanel.alpha);
        Assert.Equal("Level1", Application.loadedLevelName);
    }

    [Fact]
    public void CrashShowsTheInterstitialAndTheGameOverPanel()
    {
        Play(IntoLevel1);
        Assert.Contains("Interstitial ad shown", Play("crash"));
        Assert.True(Shown(UI.gameOverPanel));
        Assert.False(Shown(UI.inGamePlayPanel));
        Assert.True(Find("Ragdoll").activeSelf);
        Assert.False(BikeController.instance.gameObject.activeSelf);
    }

    [Fact]
    public void MenuAndResetReloadTheStartSceneWithStarsAndProgressKept()
    {
        Play(IntoLevel1);
        // The reference is kept to prove that Menu and Reset reload the start scene, which builds
        // a new UIManager instance.
        UIManager level = UI;
        Play("score 3001", "finish", "wait 1", "tap OnMenu", "wait 0.1");
        Assert.NotSame(level, UI);
        Assert.True(Shown(UI.homePanel));
        Assert.Equal("StartScene", Application.loadedLevelName);
        Assert.Equal("3", UI.collectedStarsAll.text);
        // Levels[1] is unlocked by passing level one.
        Assert.False(UI.Levels[1].GetComponent<LevelEditor>().levelLock.activeSelf);

        Play(IntoLevel1);
        level = UI;
        Play("tap OnPause", "crash", "tap OnReset", "wait 0.1");
        Assert.NotSame(level, UI);
        Assert.True(Shown(UI.homePanel));
    }

    [Fact]
    public void ReviveIsOfferedAfterTwelveSecondsAtOnceOfflineAndThroughTheAdOnline()
    {
        Play(IntoLevel1);
        Play("crash");
        // A crash right after the level starts offers no revive.
        Assert.False(UI.revive.activeSelf);

        NewPlayer();
        Play("tap OnFreeCoins");
        Play(IntoLevel1);
        // After twelve seconds in play the revive button appears, even with a pause before the
        // crash.
        Play("wait 12", "tap OnPause", "crash");
        Assert.True(UI.revive.activeInHierarchy);
        string printed = Play("tap revive");
        Assert.Contains("Rewarded ad shown", printed);
        // After the rewarded revive, SOUND reads ON, time runs at full scale and the bike replaces
        // the ragdoll.
        Assert.Equal("ON", PlayerPrefs.GetString("SOUND"));
        Assert.True(Shown(UI.inGamePlayPanel));
        Assert.False(Shown(UI.gameOverPanel));
        Assert.True(BikeController.instance.gameObject.activeSelf);
        Assert.False(Find("Ragdoll").activeSelf);
        Assert.Equal(1f, Time.timeScale);

        NewPlayer();
        // This is set after NewPlayer, which restores a reachable network; offline, the revive
        // skips the ad and resumes at once.
        Application.internetReachability = NetworkReachability.NotReachable;
        Play(IntoLevel1);
        Play("wait 12", "crash");
        printed = Play("tap revive");
        Assert.DoesNotContain("Rewarded ad shown", printed);
        Assert.True(Shown(UI.inGamePlayPanel));
        Assert.True(BikeController.instance.gameObject.activeSelf);
    }
}
