using UnityEngine;

/// <summary>
/// Each mission's task, name and enemy total; level n is at index n - 1.
/// </summary>
public class AllMissionInfo : MonoBehaviour
{
    public string[] MissionTask;
    public string[] MissionName;
    public int[] TotalKillInMission;
}
