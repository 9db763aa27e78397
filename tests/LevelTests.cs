/*
 * Checks scene 1 and the route to it from the menu. It covers LoadLevel filling PlayerPref's
 * mission fields, the loading bar and the scene switch, and the intro panels chosen by
 * IsComeFromMenu and the mission number. It also covers the enemy areas revealed as areas are
 * cleared, the bomber's distance checks, and the mine glow and hint. Distances are set by moving
 * the FPS Player along one axis and then waiting 0.1 s so the scene can react.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class LevelTests
{
    [Fact]
    public void LoadLevelSetsTheMissionAndShowsTheLoadUntilTheLevelScene()
    {
        Play.Fresh();
        // Level 3's mission asks for 15 kills, and IsComeFromMenu is set, which scene 1 reads when
        // it loads.
        Play.Run("load 0", "click Loading.LoadLevel 3");
        Assert.Equal(new object[] { 3, 3, "Kill 15 zombies", "Mission 3", 15, true },
            new object[] { PlayerPref.LevelNo, PlayerPref.MissionNo, PlayerPref.MissionTask, PlayerPref.MissionName, PlayerPref.TotalEnemy, PlayerPref.IsComeFromMenu });
        Assert.True(Play.Object("Canvas/LevelSelection/Level3/Loading").activeSelf);
        // After 0.1 s the loading bar stands at 0.25; by 0.4 s the Level scene is active.
        Play.Run("wait 0.1");
        Assert.Equal(0.25f, Play.Value("Canvas/LevelSelection/Level3/Loading"));
        Play.Run("wait 0.3");
        Assert.Equal("Level", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void LevelFromTheMenuShowsTheInterstitialAndTheLevelInfo()
    {
        Play.Fresh();
        // Set by hand here, as LoadLevel would set them; the scene reads both fields on load and
        // clears the flag.
        PlayerPref.IsComeFromMenu = true;
        PlayerPref.MissionNo = 3;
        Play.Run("load 1");
        // One interstitial with id 1002 is requested, and mission 3 shows other_level_info rather
        // than the first-level panel.
        Assert.Equal(new[] { "ShowChaPing(1002)" }, Play.Activity);
        Assert.True(Play.Shown("Canvas/other_level_info"));
        Assert.False(PlayerPref.IsComeFromMenu);
    }

    [Fact]
    public void LevelStartTakesTheFirstLevelAndReplayBranches()
    {
        Play.Fresh();
        PlayerPref.IsComeFromMenu = true;
        // Mission 200 still brings the first-level panel. Its text is empty at load and is filled
        // 0.1 s later with the name and the task on two lines.
        PlayerPref.MissionNo = 200;
        PlayerPref.MissionName = "Mission 1";
        PlayerPref.MissionTask = "Kill 5 zombies";
        PlayerPref.TotalEnemy = 5;
        Play.Run("load 1");
        Assert.True(Play.Shown("Canvas/Level_One_info"));
        Assert.Equal("", Play.Text("Canvas/Level_One_info/InfoText"));
        Play.Run("wait 0.1");
        Assert.Equal("Mission 1\nKill 5 zombies", Play.Text("Canvas/Level_One_info/InfoText"));
        // No interstitial is requested here, unlike for mission 3.
        Assert.Empty(Play.Activity);

        // The first load cleared IsComeFromMenu, so this reload skips the panel and shows the
        // task, the enemy count and the skip button.
        Play.Run("load 1");
        Assert.Equal("Kill 5 zombies", Play.Text("Canvas/TargetTaskText"));
        Assert.Equal("5", Play.Text("Canvas/ZombieText"));
        Assert.True(Play.Shown("Canvas/SkipButton"));
        Assert.False(Play.Shown("Canvas/Level_One_info"));
    }

    [Fact]
    public void ClearingAnAreaShowsTheNextAreasEnemies()
    {
        Play.Fresh();
        Play.Run("load 1");
        Assert.True(Play.Shown("Target/Enemy 0a"));
        Assert.False(Play.Shown("Target/Enemy 1a"));
        // One call does not reveal area 1; the second reveals both of its enemies but nothing from
        // area 2.
        Play.Run("click Target.checkClearArea");
        Assert.False(Play.Shown("Target/Enemy 1a"));
        Play.Run("click Target.checkClearArea");
        Assert.True(Play.Shown("Target/Enemy 1a"));
        Assert.True(Play.Shown("Target/Enemy 1b"));
        Assert.False(Play.Shown("Target/Enemy 2a"));
    }

    [Fact]
    public void ClearingTheLastAreaShowsNothingMore()
    {
        Play.Fresh();
        Play.Run("load 1");
        // Six calls go past the last area; its enemies stay shown and nothing throws.
        for (int i = 0; i < 6; i++) Play.Run("click Target.checkClearArea");
        Assert.True(Play.Shown("Target/Enemy 2b"));
    }

    [Fact]
    public void BomberNearbyBlendsInAndBlowsUpTheMission()
    {
        Play.Fresh();
        // At z 15 the bomber's second animator layer blends in at weight 0.3.
        Play.Run("load 1", "move FPS Player 0 0 15", "wait 0.1");
        Animator animator = Play.Get<Suicide>().GetComponent<Animator>();
        Assert.Equal(0.3f, animator.layerWeights[1]);
        GP_manager gp = Play.Get<GP_manager>();
        // At z 38, two units from where the explosion appears at z 40, the bomber blows up: the
        // player dies, GameOver shows, time stops and the Bomber object is gone.
        Play.Run("move FPS Player 0 0 38", "wait 0.1");
        Assert.True(gp.Explosion.activeSelf);
        Assert.Equal(40, gp.Explosion.transform.position.z);
        Assert.Equal(0, Play.Get<FPSPlayer>().hitPoints);
        Assert.True(Play.Shown("Canvas/GameOver"));
        Assert.Equal(0, Time.timeScale);
        Assert.Null(GameObject.Find("Bomber"));
    }

    [Fact]
    public void BomberActsOnlyWithinThirtyAndThreeUnits()
    {
        Play.Fresh();
        // At z 10, thirty units from z 40, no layer weight is set at all, so thirty is out of
        // range.
        Play.Run("load 1", "move FPS Player 0 0 10", "wait 0.1");
        Animator animator = Play.Get<Suicide>().GetComponent<Animator>();
        Assert.Empty(animator.layerWeights);
        // At z 37, three units away, the blend applies but nothing explodes, so both limits are
        // strict.
        Play.Run("move FPS Player 0 0 37", "wait 0.1");
        Assert.Equal(0.3f, animator.layerWeights[1]);
        Assert.NotNull(GameObject.Find("Bomber"));
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void MineGlowPulsesAndThePlayerNearbyShowsTheHint()
    {
        Play.Fresh();
        Play.Run("load 1");
        Material glow = Play.Get<MineLight>().GetComponent<Renderer>().material;
        // Twenty 0.1 s samples cover two seconds; the glow power peaks at exactly 1 and bottoms
        // out at 0.25.
        float[] seen = Enumerable.Range(0, 20).Select(i => { Play.Run("wait 0.1"); return glow.GetFloat("_InnerColorPower"); }).ToArray();
        Assert.Equal(1, seen.Max());
        Assert.Equal(0.25f, seen.Min());
        Assert.False(PlayerPref.isMinesTextShow);
        // At x 15 the player is close enough to set the mine hint flag.
        Play.Run("move FPS Player 15 0 0", "wait 0.1");
        Assert.True(PlayerPref.isMinesTextShow);

        // A MineLight added outside the Level scene must run for 0.2 s without throwing.
        Play.Run("load 0");
        new GameObject("Mine").AddComponent<Renderer>().gameObject.AddComponent<MineLight>();
        Assert.Null(Record.Exception(() => Play.Run("wait 0.2")));
    }

    [Fact]
    public void MineHintStartsAtNineUnits()
    {
        Play.Fresh();
        // The hint's edge lies between x 10.5, which leaves it off, and x 11, which turns it on.
        Play.Run("load 1", "move FPS Player 10.5 0 0", "wait 0.1");
        Assert.False(PlayerPref.isMinesTextShow);
        Play.Run("move FPS Player 11 0 0", "wait 0.1");
        Assert.True(PlayerPref.isMinesTextShow);
    }
}
