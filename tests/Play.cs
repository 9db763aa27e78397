using System.Collections.Generic;
using UnityEngine;

/// <summary>Runs the example's commands on its scenes and finds their objects, shown or not.</summary>
static class Play
{
    public static void Run(params string[] commands)
    {
        Scenes.Register();
        foreach (string command in commands) Program.Run(command);
    }

    /// <summary>Forgets the saved data and the state that outlives a scene.</summary>
    public static void Fresh()
    {
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
        Activity.Clear();
    }

    public static List<string> Activity =>
        new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity").calls;

    public static GameObject Object(string path)
    {
        string[] names = path.Split('/');
        Transform t = GameObject.Find(names[0]).transform;
        for (int i = 1; i < names.Length; i++) t = t.Find(names[i]);
        return t.gameObject;
    }
}
