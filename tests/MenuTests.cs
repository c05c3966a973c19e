/*
 * Tests the start-scene menus through the Player base. It covers star totals and stage labels,
 * level and stage locks, paged sliding between home, stages and levels, the first-gold gift, the
 * bike shop, settings, help, and the promotion and ad start-up output. SetStars writes the
 * per-level star keys before the first Play call starts the program.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Player
{
    /// <summary>
    /// Writes the same star count under currentLevel1 up to currentLevelN; zero levels writes
    /// nothing.
    /// </summary>
    static void SetStars(int levels, int stars)
    {
        for (int n = 1; n <= levels; n++)
        {
            PlayerPrefs.SetInt("currentLevel" + n, stars);
        }
    }

    [Fact]
    public void MenuStartShowsTotalsStageLabelsAndLocksLevelLocksFirstGoldAndBanner()
    {
        PlayerPrefs.SetInt("allgolds", 300);
        PlayerPrefs.SetInt("LevelCompleted", 2);
        SetStars(2, 2);
        PlayerPrefs.SetInt("currentLevel13", 1);
        Play();
        Assert.Equal("300", UI.collectedCoinsAll.text);
        // Levels one and two give 2+2=4 stars in stage one, and level 13 gives 1 in stage two, 5
        // in all.
        Assert.Equal("5", UI.collectedStarsAll.text);
        Assert.Equal("4/36", UI.collectedStage1.text);
        Assert.Equal("1/36", UI.collectedStage2.text);
        Assert.True(UI.stage2_lock.activeSelf);
        // Levels[n] is open while n is at most LevelCompleted, so here index 2 is open and index 3
        // is locked.
        Assert.False(UI.Levels[2].GetComponent<LevelEditor>().levelLock.activeSelf);
        Assert.True(UI.Levels[3].GetComponent<LevelEditor>().levelLock.activeSelf);
        Assert.True(Shown(UI.firstCoinsPanel));
        Assert.True(AdmobAd.Instance().bannerShown);
    }

    [Fact]
    public void StageTwoStaysLockedAtTwentyThreeStarsAndOpensAtTwentyFour()
    {
        // Eight levels at three stars minus one gives 23, one short, so stage two stays locked and
        // the stage panel stays up.
        SetStars(8, 3);
        PlayerPrefs.SetInt("currentLevel8", 2);
        Play("tap OnPlay", "tap OnStageSelect2");
        Assert.True(UI.stage2_lock.activeSelf);
        Assert.True(Shown(UI.stagePanel));

        NewPlayer();
        SetStars(8, 3);
        Play("tap OnPlay", "tap OnStageSelect2", "wait 2");
        Assert.False(UI.stage2_lock.activeSelf);
        Assert.False(Shown(UI.stagePanel));
        // With 24 stars, stage two opens and the level scroll view slides one 1000-unit page left.
        Assert.Equal(-1000, UI.levelScrollView.transform.localPosition.x);
    }

    [Fact]
    public void PlaySlidesToTheStagesAndArrowsAndBacksMoveBetweenPages()
    {
        SetStars(27, 3);
        Play("tap OnPlay", "wait 2");
        // Play slides the home panel to -2000 and moves the play button from -200 down to -600.
        Assert.Equal(-2000, UI.homePanel.transform.localPosition.x);
        Assert.Equal(-600, UI.play.localPosition.y);
        Assert.True(Shown(UI.stagePanel) && Shown(UI.levelPanel));
        // Twenty-seven levels at three stars, 81 in all, leave stages three and four unlocked.
        Assert.False(UI.stage3_lock.activeSelf || UI.stage4_lock.activeSelf);
        Play("tap OnStageSelect3", "wait 2");
        // Stage n scrolls the levels to -1000 times (n-1): -2000 for stage three and -3000 for
        // stage four.
        Assert.Equal(-2000, UI.levelScrollView.transform.localPosition.x);
        Play("tap OnBack");
        Assert.False(Shown(UI.levelPanel));
        Play("tap OnPlay", "tap OnStageSelect4", "wait 2");
        Assert.Equal(-3000, UI.levelScrollView.transform.localPosition.x);
        // Each arrow moves the scroll view by one 1000-unit page.
        Play("tap OnLeftArrow", "wait 2");
        Assert.Equal(-2000, UI.levelScrollView.transform.localPosition.x);
        Play("tap OnRightArrow", "wait 2");
        Assert.Equal(-3000, UI.levelScrollView.transform.localPosition.x);

        Play("tap OnPlay", "tap OnBack_stage", "wait 2");
        Assert.Equal(0, UI.homePanel.transform.localPosition.x);
        Assert.Equal(-200, UI.play.localPosition.y);
        Assert.False(Shown(UI.stagePanel) || Shown(UI.levelPanel));
    }

    [Fact]
    public void PlayButtonsOwnScriptShowsTheLevelPanel()
    {
        Play();
        // Clearing the button's onClick shows that the play object's own script opens the level
        // panel.
        UI.play.GetComponent<UIButton>().onClick = delegate { };
        Play("tap OnPlay");
        Assert.True(Shown(UI.levelPanel));
    }

    [Fact]
    public void FirstGoldPaysTwoHundredFiftyOnceOnly()
    {
        Play("tap OnFirstCoins");
        Assert.Equal(250, PlayerPrefs.GetInt("allgolds"));
        Assert.False(Shown(UI.firstCoinsPanel));
        // The printed "not on screen" line marks a tap on a hidden button; the gift stays gone
        // after a settings round trip and after restarting on kept PlayerPrefs.
        Assert.Contains("OnFirstCoins is not on screen", Play("tap OnSetting", "tap OnSettingBack", "tap OnFirstCoins"));
        Host.Start();
        Assert.Contains("OnFirstCoins is not on screen", Play("tap OnFirstCoins"));
        Assert.Equal(250, PlayerPrefs.GetInt("allgolds"));
    }

    [Fact]
    public void BikeShopBrowsesShowsStatsAndPriceBuysAndSendsShortGoldToInApp()
    {
        PlayerPrefs.SetInt("allgolds", 250);
        Assert.Contains("Interstitial ad shown", Play("tap OnupGrade"));
        Assert.True(Shown(UI.bikeSelectionPanel));
        Assert.False(Shown(UI.homePanel));
        // The shop opens on the first bike, with a price label of 250$, a speed bar of 0.5 and no
        // left arrow.
        Assert.Equal("250$", UI.motorPrice.text);
        Assert.Equal(0.5f, UI.Speedbar.transform.localScale.x);
        Assert.False(UI.bikeLeftArrow.gameObject.activeSelf);
        // The second tap comes during the slide and is ignored, so the counter reaches 1, not 2.
        Play("tap OnRightArrowBike", "tap OnRightArrowBike", "wait 1.1");
        Assert.Equal(1, UI.bikeCounter);
        Assert.Equal(0, UI.Bikes[1].localPosition.x, 2);
        Assert.Equal("200$", UI.motorPrice.text);
        Assert.Equal(0.6f, UI.Speedbar.transform.localScale.x);
        Assert.True(UI.bikeLeftArrow.gameObject.activeSelf);
        // Buying costs 250 minus the 200 price, leaving 50, and bike index 1 is stored under
        // moto2; an owned bike shows the select button and no price.
        Play("tap OnBuy");
        Assert.Equal(50, PlayerPrefs.GetInt("allgolds"));
        Assert.Equal(1, PlayerPrefs.GetInt("moto2"));
        Assert.True(UI.selectBike_btn.activeSelf);
        Assert.Equal("", UI.motorPrice.text);

        // With 50 gold the next bike cannot be bought: no gold is taken, moto3 stays 0 and the
        // in-app panel opens instead.
        Play("tap OnRightArrowBike", "wait 1.1", "tap OnBuy");
        Assert.Equal(50, PlayerPrefs.GetInt("allgolds"));
        Assert.Equal(0, PlayerPrefs.GetInt("moto3"));
        Assert.True(Shown(UI.inappPanel));
        Assert.False(Shown(UI.bikeSelectionPanel));
        Play("tap OnBack_selectBike");
        Assert.True(Shown(UI.bikeSelectionPanel));
        Assert.False(Shown(UI.inappPanel));
        Play("tap OnLeftArrowBike", "wait 1.1");
        Assert.Equal(1, UI.bikeCounter);
        Assert.Equal(0, UI.Bikes[1].localPosition.x, 2);
        Play("tap OnInApp");
        Assert.True(Shown(UI.inappPanel));
        Play("tap OnBack_selectBike", "tap OnBack_bike");
        Assert.True(Shown(UI.homePanel));
        Assert.False(Shown(UI.bikeSelectionPanel));
    }

    [Fact]
    public void SelectBikeTakesTheOwnedBikeToTheStages()
    {
        PlayerPrefs.SetInt("moto1", 1);
        PlayerPrefs.SetInt("moto2", 1);
        // With moto1 and moto2 owned, selecting bike index 1 leaves the shop for the stage and
        // level panels.
        Play("tap OnupGrade", "tap OnRightArrowBike", "wait 1.1", "tap OnSelectBike");
        Assert.Equal(1, UI.bikeCounter);
        Assert.False(Shown(UI.bikeSelectionPanel));
        Assert.True(Shown(UI.stagePanel) && Shown(UI.levelPanel));
    }

    [Fact]
    public void SettingsSwitchSoundOffAndOnAndTheMusicFollows()
    {
        Play("tap OnSetting");
        AudioSource music = Find("Music").GetComponent<AudioSource>();
        Assert.True(UI.setting.activeInHierarchy);
        Assert.False(UI.home.activeSelf || Shown(UI.firstCoinsPanel));
        Assert.True(music.isPlaying);
        // OFF stores SOUND as OFF and stops the music; ON plays it again.
        Play("tap OFF");
        Assert.Equal("OFF", PlayerPrefs.GetString("SOUND"));
        Assert.False(music.isPlaying);
        Play("tap ON");
        Assert.True(music.isPlaying);
        Play("key Escape");
        Assert.True(UI.home.activeSelf && Shown(UI.firstCoinsPanel));
        Assert.False(UI.setting.activeSelf);
    }

    [Fact]
    public void HelpOpensTheInstructionPageAndBackReturnsHome()
    {
        Play("tap OnHelp");
        Assert.False(Shown(UI.homePanel));
        Assert.True(Find("Page").activeInHierarchy);
        Play("tap OnHelpback");
        Assert.True(Shown(UI.homePanel));
        Assert.False(Shown(UI.instructionPanel) || Find("Page").activeSelf);
    }

    [Fact]
    public void PromotionOpensTheStorePage()
    {
        Assert.Contains("Opening https://play.google.com/store/apps/details?id=", Play("tap OnPromotion"));
    }

    [Fact]
    public void HeyzzStartsTheAdSdkAndOpensItsTestSuite()
    {
        // Starting the program with no commands is enough for the ad start-up lines to print.
        string printed = Play();
        Assert.Contains("Heyzap started for YOUR_HEYZAP_PUBLISHER_ID", printed);
        Assert.Contains("Heyzap mediation test suite opens", printed);
    }
}
