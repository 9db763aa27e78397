/*
 * Drives the level-selection pages and the car shop of scene 0 through clicks and saved
 * preferences, checking lock icons, page numbers, the page slider, car sprites, stats and coin
 * spending. Each test starts with Play.Fresh, because unlock counts, coins and bought cars live in
 * PlayerPrefs and LevelSelection keeps static fields that outlive a scene.
 */
using UnityEngine;
using Xunit;

public class LevelSelectionTests
{
    /// <summary>
    /// Prefixes joined to child names to form Play paths.
    /// </summary>
    const string Page = "Canvas/LevelSelection/", Shop = "Canvas/Shop/";

    [Fact]
    public void LevelPagesAreNumberedAndLockedAndMoveThePageSlider()
    {
        Play.Fresh();
        Play.Run("load 0", "click MM_Animation.MenuToLevelSelection");
        Assert.Equal(1, PlayerPrefs.GetInt("Total_unlock_levels"));
        Assert.Equal("1", Play.Text(Page + "Level1/No"));
        Assert.Equal("6", Play.Text(Page + "Level6/No"));
        Assert.False(Play.Shown(Page + "Level1/Lock"));
        Assert.True(Play.Shown(Page + "Level2/Lock"));
        // A page holds six levels: the first slot of page two is level 7, and the page slider
        // moves by 0.1 per page.
        Play.Run("click LevelSelection.Btn_Next_level");
        Assert.Equal("7", Play.Text(Page + "Level1/No"));
        Assert.Equal(0.1f, Play.Value(Page + "Page"));
        Play.Run("click LevelSelection.Btn_Back_level");
        Assert.Equal("1", Play.Text(Page + "Level1/No"));
        Assert.Equal(0, Play.Value(Page + "Page"));
    }

    [Fact]
    public void LevelsLockFromTheUnlockCountAndPagesStopAtZeroAndTen()
    {
        Play.Fresh();
        // With eight levels unlocked, Back on the first page keeps it at page zero instead of
        // going below.
        Play.Run("pref Total_unlock_levels 8", "load 0", "click MM_Animation.MenuToLevelSelection", "click LevelSelection.Btn_Back_level");
        Assert.Equal("1", Play.Text(Page + "Level1/No"));
        Assert.False(Play.Shown(Page + "Level6/Lock"));
        // Slot two of page two is level 8, unlocked; slot three is level 9, still locked.
        Play.Run("click LevelSelection.Btn_Next_level");
        Assert.False(Play.Shown(Page + "Level2/Lock"));
        Assert.True(Play.Shown(Page + "Level3/Lock"));
        // Eleven more clicks from page one would reach page twelve, but pages stop at ten: its
        // first slot is 10 × 6 + 1 = 61 and the slider reads 1.
        for (int i = 0; i < 11; i++) Play.Run("click LevelSelection.Btn_Next_level");
        Assert.Equal("61", Play.Text(Page + "Level1/No"));
        Assert.Equal(1, Play.Value(Page + "Page"));
    }

    [Fact]
    public void NextCarShowsItsStatsAndBuyingSpendsCoins()
    {
        Play.Fresh();
        Play.Run("pref total_coin 600", "load 0", "click MM_Animation.MenuToShop", "click LevelSelection.Btn_car_next");
        Assert.Equal("name1", Play.Sprite(Shop + "CarName"));
        Assert.Equal("price1", Play.Sprite(Shop + "CarPrice"));
        Assert.Equal(new[] { 60f, 70f, 40f }, new[] { Play.Value(Shop + "Power"), Play.Value(Shop + "Speed"), Play.Value(Shop + "Defence") });
        Assert.Equal("play1", Play.Sprite(Shop + "Play"));
        Assert.True(Play.Shown(Shop + "Lock"));
        // The car costs 500, so 600 coins leave 100; the saved coins, the coin label and
        // is_car_buyed1 all update, and the price and buy sprites change.
        Play.Run("click LevelSelection.Btn_buy");
        Assert.Equal(100, PlayerPrefs.GetInt("total_coin"));
        Assert.Equal("100", Play.Text(Shop + "Coins"));
        Assert.Equal(1, PlayerPrefs.GetInt("is_car_buyed1"));
        Assert.Equal("price6", Play.Sprite(Shop + "CarPrice"));
        Assert.Equal("buy1", Play.Sprite(Shop + "Buy"));
        Assert.False(Play.Shown(Shop + "Lock"));
    }

    [Fact]
    public void CarsWrapAndOnlyEnoughCoinsBuyACarNotBought()
    {
        Play.Fresh();
        // Back from car 0 wraps to car 2, and Next wraps back to car 0, so the shop holds three
        // cars.
        Play.Run("load 0", "click MM_Animation.MenuToShop", "click LevelSelection.Btn_car_back");
        Assert.Equal("name2", Play.Sprite(Shop + "CarName"));
        Play.Run("click LevelSelection.Btn_car_next");
        Assert.Equal("name0", Play.Sprite(Shop + "CarName"));

        // 499 coins, one short of the price, buy nothing; exactly 500 buys the car and leaves 0.
        Play.Run("pref total_coin 499", "click LevelSelection.Btn_car_next", "click LevelSelection.Btn_buy");
        Assert.Equal(499, PlayerPrefs.GetInt("total_coin"));
        Assert.Equal(0, PlayerPrefs.GetInt("is_car_buyed1"));
        Play.Run("pref total_coin 500", "click LevelSelection.Btn_buy");
        Assert.Equal(0, PlayerPrefs.GetInt("total_coin"));
        Assert.Equal(1, PlayerPrefs.GetInt("is_car_buyed1"));
        // Back then Next returns to car 1, already bought, so buying again keeps all 300 coins.
        Play.Run("pref total_coin 300", "click LevelSelection.Btn_car_back", "click LevelSelection.Btn_car_next", "click LevelSelection.Btn_buy");
        Assert.Equal(300, PlayerPrefs.GetInt("total_coin"));
    }
}
