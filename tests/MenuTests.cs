/*
 * Exercises scene 0's main-menu panels, the Escape key, the interstitial and exit calls sent to
 * the Android activity, rewarded-video payouts and the sound toggle. The assembly attribute turns
 * off parallel runs, because all test classes share statics, PlayerPrefs, Time.timeScale and the
 * recorded activity calls, and Play.Fresh resets these at the start of each test.
 */
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MenuTests
{
    [Fact]
    public void PanelsMoveInAndTheBackKeyClosesThem()
    {
        Play.Fresh();
        // TotalDoller is set directly, so the label shows this static value once the menu is back.
        PlayerPref.TotalDoller = 7;
        Play.Run("load 0", "click MM_Animation.MenuToShop");
        Assert.True(Play.Shown("Canvas/Shop"));
        Assert.False(Play.Shown("Canvas/MainMenu"));
        Play.Run("key Escape");
        Assert.False(Play.Shown("Canvas/Shop"));
        Assert.True(Play.Shown("Canvas/MainMenu"));
        Assert.Equal("7", Play.Text("Canvas/TotalDoller"));
        Assert.False(Play.Shown("Canvas/Exit_window"));
        // A second Escape, now on the main menu, plus QuestMedalA leaves both the exit window and
        // the quest medal showing.
        Play.Run("key Escape", "click MM_Animation.QuestMedalA");
        Assert.True(Play.Shown("Canvas/Exit_window"));
        Assert.True(Play.Shown("Canvas/QuestMedal"));
    }

    /// <summary>
    /// Each row names the opening clicks, the panel they leave showing, and whether Escape turns
    /// Fire back on. Only level selection leaves it off, and Shop then Store still returns straight
    /// to the main menu.
    /// </summary>
    [Theory]
    [InlineData("MenuToLevelSelection", "LevelSelection", false)]
    [InlineData("MenuToScore", "Score", true)]
    [InlineData("MenuToStore", "Store", true)]
    [InlineData("MenuToQuest", "Quest", true)]
    [InlineData("MenuToSetting", "Setting", true)]
    [InlineData("MenuToShop,ShopToStore", "Store", true)]
    public void BackKeyClosesEachPanelAndTurnsFireOnWhereTheCodeSays(string opens, string panel, bool fire)
    {
        Play.Fresh();
        Play.Run("load 0");
        foreach (string method in opens.Split(','))
            Play.Run("click MM_Animation." + method);
        Assert.True(Play.Shown("Canvas/" + panel));
        // Fire is hidden first so the check sees only what Escape does to it.
        Play.Object("Canvas/Fire").SetActive(false);
        Play.Run("key Escape");
        Assert.False(Play.Shown("Canvas/" + panel));
        Assert.True(Play.Shown("Canvas/MainMenu"));
        Assert.False(Play.Shown("Canvas/Exit_window"));
        Assert.Equal(fire, Play.Shown("Canvas/Fire"));
    }

    [Fact]
    public void PanelChangesShowInterstitialsAndHostCallsGoToTheActivity()
    {
        Play.Fresh();
        Play.Run("load 0", "click MM_Animation.MenuToLevelSelection");
        Assert.False(Play.Shown("Canvas/Obj"));
        // Opening level selection shows no Obj; returning to the menu shows it.
        Play.Run("click MM_Animation.LevelSelectionToMenu");
        Assert.True(Play.Shown("Canvas/Obj"));
        Play.Run("click MM_Animation.MenuToQuest", "click MM_Animation.QuestToMenu", "click MM_Animation.MenuToSetting",
            "key Escape", "click Android_Unity_Ads.Quit", "click Android_Unity_Ads.HuTui", "click Android_Unity_Ads.SetHuTui");
        // Calls are recorded in the order triggered: three interstitials with rising ids, OutGame
        // with 0 then 1, then the two SetHuiTui calls.
        Assert.Equal(new[] { "ShowChaPing(1000)", "ShowChaPing(1001)", "ShowChaPing(1002)", "OutGame(0)", "OutGame(1)", "SetHuiTui()", "SetHuiTuiID()" },
            Play.Activity);
    }

    [Fact]
    public void RewardedVideoGrantsCashAndShowsTheTotals()
    {
        Play.Fresh();
        // The video request carries ShiPin_Id, here 5.
        Android_Unity_Ads.ShiPin_Id = 5;
        // Video 2 pays 20 dollars, both saved and shown, and shows the cash reward rather than the
        // medal.
        Play.Run("load 0", "video 2");
        Assert.Equal(new[] { "ShowVideoAD(5)" }, Play.Activity);
        Assert.Equal(20, PlayerPrefs.GetInt("TotalDoller"));
        Assert.Equal("20", Play.Text("Canvas/TotalDoller"));
        Assert.True(Play.Shown("Canvas/RewardAds/cash"));
        Assert.False(Play.Shown("Canvas/RewardAds/medal"));
    }

    [Fact]
    public void EachVideoGrantsItsRewardAndOthersNothing()
    {
        Play.Fresh();
        // The saved medal and dollar totals, 33 and 60, differ from the labels, 3 and 30, so the
        // test pins both.
        Play.Run("load 0", "video 1", "video 3", "video 4", "video 5", "video 8", "video 0", "video 10");
        Assert.Equal(33, PlayerPrefs.GetInt("TotalMedal"));
        Assert.Equal(60, PlayerPrefs.GetInt("TotalDoller"));
        Assert.Equal(1, PlayerPrefs.GetInt("TotalGarnade"));
        Assert.Equal(1, PlayerPrefs.GetInt("TotalArmor"));
        Assert.Equal(new[] { "3", "30", "1", "1" }, new[] { "Medal", "Doller", "Grenade", "Armor" }.Select(t => Play.Text("Canvas/Total" + t)));

        Play.Run("load 1");
        FPSPlayer player = Play.Get<FPSPlayer>();
        player.hitPoints = 10;
        player.ammo = 0;
        // In the level, videos 6 and 7 refill health to 100 and ammo to maxAmmo.
        Play.Run("video 6", "video 7");
        Assert.Equal(100, player.hitPoints);
        Assert.Equal(player.maxAmmo, player.ammo);
        // Timeover ends the round; video 9 then revives the player, hides the GameOver, hp1 and
        // Wachteep panels, and sets the time scale back to 1.
        Play.Get<GP_manager>().Timeover(Vector3.up);
        Play.Run("video 9");
        Assert.Equal(100, player.hitPoints);
        Assert.False(Play.Shown("Canvas/GameOver"));
        Assert.False(Play.Shown("Canvas/hp1"));
        Assert.False(Play.Shown("Canvas/Wachteep"));
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void SoundFollowsTheToggle()
    {
        Play.Fresh();
        // Unticking Sound and then calling soundonoff mutes the listener; ticking it again
        // restores volume 1.
        Play.Run("load 0", "click MM_Animation.MenuToSetting", "toggle Sound", "click LevelSelection.soundonoff");
        Assert.Equal(0, AudioListener.volume);
        Play.Run("toggle Sound", "click LevelSelection.soundonoff");
        Assert.Equal(1, AudioListener.volume);
    }
}
