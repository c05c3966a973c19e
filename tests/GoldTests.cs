/*
 * Plays the menu and a level through the Player base to check two gold payouts: fifty from the
 * free-coins ad, and the run's coins added once to Golds.
 */
using UnityEngine;
using Xunit;

public class GoldTests : Player
{
    [Fact]
    public void FreeCoinsPaysFiftyGoldForAWatchedAdAndStaysInTheMenu()
    {
        string printed = Play("tap OnFreeCoins");
        Assert.Contains("Rewarded ad shown", printed);
        Assert.Equal(50, PlayerPrefs.GetInt("allgolds"));
        Assert.Equal("50", UI.collectedCoinsAll.text);
        Assert.True(Shown(UI.homePanel));
        Assert.False(Shown(UI.inGamePlayPanel));
    }

    [Fact]
    public void GoldssPaysTheRunsCoinsIntoItsLabelOnce()
    {
        Play(IntoLevel1);
        Play("coins 20", "tap OnPause", "tap OnMenu", "wait 0.1");
        Assert.Equal("20", Find("Golds").GetComponent<UILabel>().text);
        // Returning to the menu a second time must not pay the twenty coins again.
        Play("crash", "tap OnReset", "wait 0.1");
        Assert.Equal(20, PlayerPrefs.GetInt("Golds"));
        Assert.Equal("20", Find("Golds").GetComponent<UILabel>().text);
    }
}
