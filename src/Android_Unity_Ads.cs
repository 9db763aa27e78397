/*
 * Bridges Unity and the Android host activity. The HuTui, SetHuTui, show and quit methods each
 * fetch UnityPlayer.currentActivity through JNI and call a named Java method on it, passing
 * ChaPing_Id, ShiPin_Id or a 0/1 flag where needed. Awake keeps the first instance in the static
 * m_Android_Unity_Ads and destroys later copies. Each frame, Update mirrors HuiTuiID onto Obj and
 * forwards Escape presses to the activity. VideoHandleAds grants, shows and saves a reward chosen
 * by the static num1, so num1 must hold the wanted case before that call arrives.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Android_Unity_Ads : MonoBehaviour
{

    public static Android_Unity_Ads m_Android_Unity_Ads = null;
    /// <summary>
    /// Popup whose children RewardText, grenade, armor, medal and cash are looked up by name in
    /// VideoHandleAds; if one is renamed, Find returns null and the following call throws.
    /// </summary>
    public GameObject RewardAds;
    public GameObject RewardAds_panal;
    /// <summary>
    /// Must carry an ExtraItemADs component for reward cases 6 and 7; a null GP_manager makes those
    /// cases do nothing.
    /// </summary>
    public GameObject GP_manager;
    public GameObject GameOverObj;
    /// <summary>
    /// Used only by reward case 9: hp is refilled and shown while hp1 is hidden.
    /// </summary>
    public Image hp, hp1;
    public static int ChaPing_Id;
    public static int ShiPin_Id;
    /// <summary>
    /// Selects the reward case in VideoHandleAds; only 1 to 9 are handled, and any other value
    /// grants nothing.
    /// </summary>
    public static int num1;
    private void Awake()
    {

        if (m_Android_Unity_Ads == null)
        {
            m_Android_Unity_Ads = this;
        }
        else if (m_Android_Unity_Ads != null)
        {
            // Removes the whole GameObject with all its components, while the static handle keeps
            // pointing at the first instance.
            Destroy(gameObject);
        }
    }
    // Use this for initialization
    void Start()
    {

        // Starting at 1 makes Update show Obj from the first frame until other code changes
        // HuiTuiID.
        HuiTuiID = 1;
    }

    // Update is called once per frame
    void Update()
    {
        // Values other than 0 or 1 leave Obj in whatever state it already has.
        if (HuiTuiID == 1)
        {
            Obj.SetActive(true);
        }
        else if (HuiTuiID == 0)
        {
            Obj.SetActive(false);
        }

        // On Android the back button arrives as Escape; it sends OutGame with 0, whereas Quit
        // sends 1.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // The activity reference is looked up again on every call rather than cached.
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject AD = jc.GetStatic<AndroidJavaObject>("currentActivity");

            AD.Call("OutGame", 0);
        }
    }

    public GameObject Obj;

    public int HuiTuiID;

    /// <summary>
    /// Neither HuTui nor SetHuTui changes HuiTuiID here; each only calls its own differently named
    /// Java method with no arguments.
    /// </summary>
    public void HuTui()
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject AD = jc.GetStatic<AndroidJavaObject>("currentActivity");

        AD.Call("SetHuiTui");
    }

    public void SetHuTui()
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject AD = jc.GetStatic<AndroidJavaObject>("currentActivity");

        AD.Call("SetHuiTuiID");
    }

    /// <summary>
    /// Static, so it can be called without the instance; it logs and then passes the current
    /// ChaPing_Id.
    /// </summary>
    public static void ChaPingShow()
    {
        Debug.Log("ChaPingId..........." + ChaPing_Id);
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject AD = jc.GetStatic<AndroidJavaObject>("currentActivity");

        AD.Call("ShowChaPing", ChaPing_Id);
    }

    /// <summary>
    /// Only starts the video; any reward is granted later, when VideoHandleAds runs.
    /// </summary>
    public void ShiPinShow()
    { 
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject AD = jc.GetStatic<AndroidJavaObject>("currentActivity"); 
        AD.Call("ShowVideoAD", ShiPin_Id); 
    }
    public void Quit()
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject AD = jc.GetStatic<AndroidJavaObject>("currentActivity");

        AD.Call("OutGame", 1);
    }

    //当激励视频结束之后，由客户端调用，根据 num1 发放相应奖励。
    public void VideoHandleAds(string _id)
    {
        switch (num1)
        {
            // Cases 1 to 5 share one pattern: show popup and panel, set the text, show one icon,
            // add to a PlayerPref total, save it to PlayerPrefs and refresh MM_manager if one
            // exists. For example, case 2 with TotalDoller at 100 stores 120.
            case 1:
                RewardAds.SetActive(true);
                RewardAds_panal.SetActive(true);
                RewardAds.transform.Find("RewardText").GetComponent<Text>().text = "奖章 + 3";
                RewardAds.transform.Find("grenade").gameObject.SetActive(false);
                RewardAds.transform.Find("armor").gameObject.SetActive(false);
                RewardAds.transform.Find("medal").gameObject.SetActive(true);
                RewardAds.transform.Find("cash").gameObject.SetActive(false);
                PlayerPref.TotalMedal += 3;
                PlayerPrefs.SetInt("TotalMedal", PlayerPref.TotalMedal);
                if (MM_manager.instance != null)
                {
                    MM_manager.instance.ResetDoler();
                }
                Debug.Log("奖章加3个");
                break;
            case 2:
                RewardAds.SetActive(true);
                RewardAds_panal.SetActive(true);
                RewardAds.transform.Find("RewardText").GetComponent<Text>().text = "现金 + 20";
                RewardAds.transform.Find("grenade").gameObject.SetActive(false);
                RewardAds.transform.Find("armor").gameObject.SetActive(false);
                RewardAds.transform.Find("medal").gameObject.SetActive(false);
                RewardAds.transform.Find("cash").gameObject.SetActive(true);
                PlayerPref.TotalDoller += 20;
                PlayerPrefs.SetInt("TotalDoller", PlayerPref.TotalDoller);
                if (MM_manager.instance != null)
                {
                    MM_manager.instance.ResetDoler();
                }
                Debug.Log("奖金加20");
                break;
            case 3:
                RewardAds.SetActive(true);
                RewardAds_panal.SetActive(true);
                RewardAds.transform.Find("RewardText").GetComponent<Text>().text = "手雷 + 1";
                RewardAds.transform.Find("grenade").gameObject.SetActive(true);
                RewardAds.transform.Find("armor").gameObject.SetActive(false);
                RewardAds.transform.Find("medal").gameObject.SetActive(false);
                RewardAds.transform.Find("cash").gameObject.SetActive(false);
                PlayerPref.TotalGrenade += 1;
                PlayerPrefs.SetInt("TotalGarnade", PlayerPref.TotalGrenade);
                if (MM_manager.instance != null)
                {
                    MM_manager.instance.ResetDoler();
                }
                Debug.Log("手雷加一个");
                break;
            case 4:
                RewardAds.SetActive(true);
                RewardAds_panal.SetActive(true);
                RewardAds.transform.Find("RewardText").GetComponent<Text>().text = "防弹衣 + 1";
                RewardAds.transform.Find("grenade").gameObject.SetActive(false);
                RewardAds.transform.Find("armor").gameObject.SetActive(true);
                RewardAds.transform.Find("medal").gameObject.SetActive(false);
                RewardAds.transform.Find("cash").gameObject.SetActive(false);
                PlayerPref.TotalArmor += 1;
                PlayerPrefs.SetInt("TotalArmor", PlayerPref.TotalArmor);
                if (MM_manager.instance != null)
                {
                    MM_manager.instance.ResetDoler();
                }
                Debug.Log("防弹衣+1");
                break;
            case 5:
                RewardAds.SetActive(true);
                RewardAds_panal.SetActive(true);
                RewardAds.transform.Find("RewardText").GetComponent<Text>().text = "现金 + 30";
                RewardAds.transform.Find("grenade").gameObject.SetActive(false);
                RewardAds.transform.Find("armor").gameObject.SetActive(false);
                RewardAds.transform.Find("medal").gameObject.SetActive(false);
                RewardAds.transform.Find("cash").gameObject.SetActive(true);
                PlayerPref.TotalDoller += 30;
                PlayerPrefs.SetInt("TotalDoller", PlayerPref.TotalDoller);
                if (MM_manager.instance != null)
                {
                    MM_manager.instance.ResetDoler();
                }
                Debug.Log("奖金加30");
                break;
            // Cases 6 and 7 show no popup and hand the reward to ExtraItemADs instead.
            case 6:
                if (this.GP_manager != null)
                {
                    this.GP_manager.GetComponent<ExtraItemADs>().HealthAdsByVedioAds();
                }
                break;
            case 7:
                if (this.GP_manager != null)
                {
                    this.GP_manager.GetComponent<ExtraItemADs>().BulletAdsByVedioAds();
                }
                break;
            // Adds 30 to both totals and shows both icons, but calls no MM_manager refresh, unlike
            // cases 1 to 5.
            case 8:
                RewardAds.SetActive(true);
                RewardAds_panal.SetActive(true);
                RewardAds.transform.Find("RewardText").GetComponent<Text>().text = "现金 + 30，奖章 + 30";
                RewardAds.transform.Find("grenade").gameObject.SetActive(false);
                RewardAds.transform.Find("armor").gameObject.SetActive(false);
                RewardAds.transform.Find("medal").gameObject.SetActive(true);
                RewardAds.transform.Find("cash").gameObject.SetActive(true);
                PlayerPref.TotalDoller += 30;
                PlayerPrefs.SetInt("TotalDoller", PlayerPref.TotalDoller);
                PlayerPref.TotalMedal += 30;
                PlayerPrefs.SetInt("TotalMedal", PlayerPref.TotalMedal);
                Debug.Log("1");
                break;
            // Revives the player: the bar is filled, the object named "FPS Player" gets hitPoints
            // 100, the game-over screen is hidden and Wachteep.ins.SetOff runs.
            case 9:
                hp.fillAmount = 1;
                hp.gameObject.SetActive(true);
                GameObject.Find("FPS Player").GetComponent<FPSPlayer>().hitPoints = 100;
                hp1.gameObject.SetActive(false);
                GameOverObj.SetActive(false); 
                Wachteep.ins.SetOff();
                // Sets time back to normal speed, whatever value timeScale held before.
                Time.timeScale = 1;
                break;
        }
    }
}
