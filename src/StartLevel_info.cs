/*
 * Chooses the intro at scene start. Coming from the menu on mission 200 shows the first-level
 * info; any other mission from the menu calls ChaPingShow with id 1002 and shows the generic info;
 * otherwise it shows the task text, skip button and zombie info.
 */
using UnityEngine;

public class StartLevel_info : MonoBehaviour
{
    public GameObject Level_One_info;
    public GameObject other_level_info;
    public GameObject SkipButton;

    // Use this for initialization
    void Start()
    {

        if (PlayerPref.IsComeFromMenu)
        {
            // First Level
            if (PlayerPref.MissionNo == 200)
            {

                Level_One_info.SetActive(true);
                // The call is delayed 0.05 seconds, so newsd runs after the info object has been
                // activated.
                Invoke("leveloneinfo", 0.05f);
            }
            else
            {
                Android_Unity_Ads.ChaPing_Id = 1002;
                Android_Unity_Ads.ChaPingShow();
                Debug.Log("加载界面更多广告");
                other_level_info.SetActive(true);
            }

        }
        else
        {

            gameObject.GetComponent<GP_animation>().TargetTaskTextShow();
            SkipButton.SetActive(true);
            GameObject.Find("GP_Manager").GetComponent<LevelZombieInfo>().startinfo();
        }

        // Clearing the flag sends a later load that does not pass through the menu down the else
        // branch.
        PlayerPref.IsComeFromMenu = false;

    }
    void leveloneinfo()
    {
        Level_One_info.GetComponent<Info>().newsd();
    }
}
