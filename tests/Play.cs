/*
 * Gives the tests one way into the example: Run registers the scenes and passes commands to
 * Program.Run, Log captures what they print, Fresh clears state that survives between tests, and
 * the finders reach objects by slash-separated paths.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;

/// <summary>Runs the example's commands on its scenes and finds their objects, shown or not.</summary>
static class Play
{
    public static void Run(params string[] commands)
    {
        Scenes.Register();
        foreach (string command in commands) Program.Run(command);
    }

    /// <summary>What the commands print: the Debug.Log lines and the activity's calls.</summary>
    public static string Log(params string[] commands)
    {
        TextWriter console = Console.Out;
        StringWriter log = new StringWriter();
        Console.SetOut(log);
        // The finally puts the console back even when a command throws, so later output is not
        // swallowed.
        try { Run(commands); }
        finally { Console.SetOut(console); }
        return log.ToString();
    }

    /// <summary>Forgets the saved data and the static state that outlives a scene.</summary>
    public static void Fresh()
    {
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
        AudioListener.volume = 1;
        Activity.Clear();
        PlayerPref.TotalMedal = PlayerPref.TotalDoller = PlayerPref.TotalGrenade = PlayerPref.TotalArmor = 0;
        PlayerPref.MissionNo = 0;
        PlayerPref.IsComeFromMenu = PlayerPref.isMinesTextShow = false;
        LevelSelection.carmodel = 0;
        // portion_no is private, so reflection resets it.
        typeof(LevelSelection).GetField("portion_no", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, 0);
        Android_Unity_Ads.ShiPin_Id = 0;
    }

    /// <summary>
    /// Read anew on each use from the current activity's recorded calls, which Fresh clears.
    /// </summary>
    public static List<string> Activity =>
        new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity").calls;

    /// <summary>
    /// Returns the first match; with no match, the [0] index throws.
    /// </summary>
    public static T Get<T>() where T : UnityEngine.Object => (T)UnityEngine.Object.FindObjectsOfType(typeof(T))[0];

    public static GameObject Object(string path)
    {
        string[] names = path.Split('/');
        // Only the first name goes through GameObject.Find. The rest descend with Transform.Find,
        // which also reaches inactive children, so hidden panels can be found by path.
        Transform t = GameObject.Find(names[0]).transform;
        for (int i = 1; i < names.Length; i++) t = t.Find(names[i]);
        return t.gameObject;
    }

    /// <summary>
    /// Uses activeInHierarchy, so an object under a hidden parent counts as hidden.
    /// </summary>
    public static bool Shown(string path) => Object(path).activeInHierarchy;

    public static string Text(string path) => Object(path).GetComponent<UnityEngine.UI.Text>().text;

    public static float Value(string path) => Object(path).GetComponent<UnityEngine.UI.Slider>().value;

    public static string Sprite(string path) => Object(path).GetComponent<UnityEngine.UI.Image>().sprite.name;
}
