/*
 * Starts the game scene for a chosen one-based level number. It first copies that level's mission
 * task, name and kill count from info into static PlayerPref fields, and shows that level's
 * loading slider. Update then mirrors the load progress into that slider.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class Loading : MonoBehaviour
{

    AsyncOperation async;
    bool is_open_scene;

    void Start()
    {
        is_open_scene = false;
    }

    public AllMissionInfo info;

   void Update()
    {
        // The flag stops Update from reading async before LoadLevel runs. StartCoroutine runs
        // LoadScene up to its first yield, so async is assigned before the next Update.
        if (is_open_scene == true)
        {
            PlayerPref.Menu_Loading.value = async.progress;
        }
       
        
       
    }

    IEnumerator LoadScene(int scene_no)
    {
        async = Application.LoadLevelAsync(scene_no);
        yield return async;
        
    }

    public void LoadLevel(int level_no)
    {
        PlayerPref.LevelNo = level_no;

        PlayerPref.MissionNo = level_no;

        PlayerPref.Menu_Loading = gameObject.GetComponent<MM_manager>().OBLevelselection.LoadingSlder[level_no - 1];
        PlayerPref.MissionTask = info.MissionTask[level_no - 1];
        PlayerPref.MissionName = info.MissionName[level_no - 1];
        PlayerPref.TotalEnemy = info.TotalKillInMission[level_no - 1];

        gameObject.GetComponent<MM_manager>().OBLevelselection.LoadingSlder[level_no - 1].gameObject.SetActive(true);
      
        is_open_scene = true;

        StartCoroutine(LoadScene(1));
        
        
        PlayerPref.IsComeFromMenu = true;
        PlayerPref.IsReplayGame = false;

    }

}
