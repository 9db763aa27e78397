using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The first level's briefing: the mission's name and task.
/// </summary>
public class Info : MonoBehaviour
{
    public Text InfoText;

    public void newsd()
    {
        InfoText.text = PlayerPref.MissionName + "\n" + PlayerPref.MissionTask;
    }
}
