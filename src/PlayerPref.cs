using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Game state shared between the menu and the levels. The four totals start from their saved
/// values, so rewards add to what was saved.
/// </summary>
public static class PlayerPref
{
    public static int TotalMedal = PlayerPrefs.GetInt("TotalMedal");
    public static int TotalDoller = PlayerPrefs.GetInt("TotalDoller");
    public static int TotalGrenade = PlayerPrefs.GetInt("TotalGarnade");
    public static int TotalArmor = PlayerPrefs.GetInt("TotalArmor");
    public static int TotalQuest;

    public static int LevelNo;
    public static int MissionNo;
    public static int TotalEnemy;
    public static string MissionTask;
    public static string MissionName;
    public static Slider Menu_Loading;

    public static bool IsComeFromMenu;
    public static bool IsReplayGame;
    public static bool isMinesTextShow;
}
