/*
 * Copies PlayerPref.MissionTask into TargetTaskText, then makes that text's object active.
 */
using UnityEngine;
using UnityEngine.UI;

public class GP_animation : MonoBehaviour
{
    public Text TargetTaskText;

    public void TargetTaskTextShow()
    {
        TargetTaskText.text = PlayerPref.MissionTask;
        TargetTaskText.gameObject.SetActive(true);
    }
}
