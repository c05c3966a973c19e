using UnityEngine;
using Xunit;

public class LevelTests : Player
{
    [Fact]
    public void ReviveIsOfferedAfterTwelveSecondsAtOnceOfflineAndThroughTheAdOnline()
    {
        Play(IntoLevel1);
        Play("crash");
        Assert.False(UI.revive.activeSelf);

        NewPlayer();
        Play("tap OnFreeCoins");
        Play(IntoLevel1);
        Play("wait 12", "tap OnPause", "crash");
        Assert.True(UI.revive.activeInHierarchy);
        string printed = Play("tap revive");
        Assert.Contains("Rewarded ad shown", printed);
        Assert.Equal("ON", PlayerPrefs.GetString("SOUND"));
        Assert.True(Shown(UI.inGamePlayPanel));
        Assert.False(Shown(UI.gameOverPanel));
        Assert.True(BikeController.instance.gameObject.activeSelf);
        Assert.False(Find("Ragdoll").activeSelf);
        Assert.Equal(1f, Time.timeScale);

        NewPlayer();
        Application.internetReachability = NetworkReachability.NotReachable;
        Play(IntoLevel1);
        Play("wait 12", "crash");
        printed = Play("tap revive");
        Assert.DoesNotContain("Rewarded ad shown", printed);
        Assert.True(Shown(UI.inGamePlayPanel));
        Assert.True(BikeController.instance.gameObject.activeSelf);
    }
}
