/*
 * Checks scene 0's ambient effects over simulated time: the flickering light, the turning rotor
 * and windmill, the character animations, the single menu clone and the gun that appears late. It
 * also checks that loading scene 2 logs a failed load of a further scene and stays on Demo, and
 * that the sort example prints its items in order.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class EffectTests
{
    [Fact]
    public void SceneEffectsFlickerTurnPlayAndSpawn()
    {
        Play.Fresh();
        Play.Run("load 0");
        Transform rotor = GameObject.Find("Rotor").transform, windmill = GameObject.Find("Windmill").transform;
        float rotorStart = rotor.eulerAngles.y, windmillStart = windmill.eulerAngles.y;
        Light light = Play.Get<Light>();
        // Ten waits of 0.1 s make one second, and the light must stay between 1.6 and 2.4 at every
        // step, not just at the end.
        for (int i = 0; i < 10; i++)
        {
            Play.Run("wait 0.1");
            Assert.InRange(light.intensity, 1.6f, 2.4f);
        }
        // In that second the rotor turns 10 degrees and the windmill 0.5, each checked to three
        // decimal places.
        Assert.Equal(10, rotor.eulerAngles.y - rotorStart, 3);
        Assert.Equal(0.5f, windmill.eulerAngles.y - windmillStart, 3);
        Assert.Equal("Walk", GameObject.Find("Zombie").GetComponent<Animator>().state);
        Assert.Equal("Aim", GameObject.Find("Soldier").GetComponent<Animator>().state);
        Assert.Single(UnityEngine.Object.FindObjectsOfType(typeof(Transform)), t => t.name == "MenuPrefab(Clone)");
        // With the earlier second this makes 31.9 s and the gun is still hidden; the next 0.1 s
        // reaches 32 s and shows it.
        Play.Run("wait 30.9");
        Assert.False(Play.Shown("Soldier/Gun"));
        Play.Run("wait 0.1");
        Assert.True(Play.Shown("Soldier/Gun"));
    }

    [Fact]
    public void DemoAsksForTheNextDemoScene()
    {
        Play.Fresh();
        string log = Play.Log("load 2");
        Assert.Contains("Scene 'GA UUI - Demo01 (960x600px)' couldn't be loaded", log);
        Assert.Equal("Demo", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void SortExampleLogsItsItemsUnsortedThenByStartPosition()
    {
        Play.Fresh();
        // Lines are trimmed so each compares exactly; after Sorted, the four items follow by their
        // last number: 1, 2, 4, 5.
        string[] log = Play.Log("load 0").Split('\n').Select(l => l.Trim()).ToArray();
        int sorted = System.Array.IndexOf(log, "Sorted");
        Assert.Equal("ITEM64 ITEMTYPE4 4", log[System.Array.IndexOf(log, "Unsorted") + 1]);
        Assert.Equal(new[] { "ITEM01 ITEMTYPE1 1", "ITEM75 ITEMTYPE1 2", "ITEM64 ITEMTYPE4 4", "ITEM05 ITEMTYPE1 5" }, log.Skip(sorted + 1).Take(4));
    }
}
