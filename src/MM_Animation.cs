/*
 * Switches the main menu between its panels with GAui move animations, tracking the visible panel
 * in a status string. Escape, which is also the Android back key in Unity, calls the back
 * transition that matches that status. Most forward transitions also set Android_Unity_Ads fields
 * and call ChaPingShow. Awake turns off GUIAnimSystem's auto animation, so Start has to move the
 * main menu in itself.
 */
using UnityEngine;
using UnityEngine.UI;

public class MM_Animation : MonoBehaviour {
	
	public Canvas m_Canvas;
	
	public GAui MainMenu, Store, Shop, Quest, LevelSelection, Score, Setting, QuestMedal, ShopMedal, ShopCash;
	public GameObject Fire;
    /// <summary>
    /// Must match the switch labels in Update exactly, including case. A new panel needs a
    /// transition that sets its value and a case that leaves it.
    /// </summary>
    private string status = "Menu";
    public GameObject Exit_window;

    void Awake()
    {
        if (this.enabled)
            GUIAnimSystem.Instance.m_AutoAnimation = false;
    }
    void Update()
    {
        // GetKeyUp fires once per release, so one press leads back at most one panel.
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            switch (status)
            {
                // On the main menu, Escape only shows the exit window.
                case "Menu":
                    Exit_window.SetActive(true);
                    break;
                case "Levelselection":
                    LevelSelectionToMenu();
                    break;
                // MM_manager must be on the same GameObject. Its ShoptoMenu runs before the panel
                // animation.
                case "Shop":
                    gameObject.GetComponent<MM_manager>().ShoptoMenu();
                    ShopToMenu();
                    break;
                // Only the Score, Store, Quest and setting cases turn Fire back on. The level
                // selection and shop cases leave it alone.
                case "Score":
                    ScoreToMenu();
                    Fire.SetActive(true);
                    break;
				case "Store":
					StoreToMenu();
					Fire.SetActive(true);
					break;
                case "Quest":
                    QuestToMenu();
                    Fire.SetActive(true);
                    break;
                case "setting":
                    SettingToMenu();
                    Fire.SetActive(true);
                    break;

            }
        }
    }

	void Start () 
	{
        MainMenu.MoveIn(GUIAnimSystem.eGUIMove.SelfAndChildren);
		GUIAnimSystem.Instance.SetGraphicRaycasterEnable(m_Canvas, true); 

    }
	
	#region Main Menu
	
	/// <summary>
	/// The menu-leaving transitions here set HuiTuiID to 0, except MenuToSetting. LevelSelection,
	/// Shop, Store, Quest and ShopToStore set it back to 1; the Score and Setting returns do not.
	/// </summary>
	public void MenuToLevelSelection () {
        Android_Unity_Ads.m_Android_Unity_Ads.HuiTuiID = 0;
        Android_Unity_Ads.ChaPing_Id = 1000;
        Android_Unity_Ads.ChaPingShow();
        Debug.Log("选关必出插屏");
        this.status = "Levelselection";
		MainMenu.MoveOut(GUIAnimSystem.eGUIMove.SelfAndChildren);
		LevelSelection.MoveIn(GUIAnimSystem.eGUIMove.SelfAndChildren);
		
	}

    public void LevelSelectionToMenu()
    {
        Android_Unity_Ads.m_Android_Unity_Ads.HuiTuiID = 1;
        this.status = "Menu";
        MainMenu.MoveIn(GUIAnimSystem.eGUIMove.SelfAndChildren);
        LevelSelection.MoveOut(GUIAnimSystem.eGUIMove.SelfAndChildren);
    }

	public void MenuToShop () {
        Android_Unity_Ads.m_Android_Unity_Ads.HuiTuiID = 0;
        Android_Unity_Ads.ChaPing_Id = 1001;
        Android_Unity_Ads.ChaPingShow();
        Debug.Log("武器库界面可控插屏");
        this.status = "Shop";
		MainMenu.MoveOut(GUIAnimSystem.eGUIMove.SelfAndChildren);
		Shop.MoveIn(GUIAnimSystem.eGUIMove.SelfAndChildren);
		
	}

	public void MenuToScore () {
        Android_Unity_Ads.m_Android_Unity_Ads.HuiTuiID = 0;
        Android_Unity_Ads.ChaPing_Id = 1001;
        Android_Unity_Ads.ChaPingShow();
        Debug.Log("统计界面可控插屏");
        this.status = "Score";
		MainMenu.MoveOut(GUIAnimSystem.eGUIMove.SelfAndChildren);
		Score.MoveIn(GUIAnimSystem.eGUIMove.SelfAndChildren);
		
	}
	
	/// <summary>
	/// Unlike the other menu-leaving transitions except settings, this one shows no ad and sets no
	/// ChaPing_Id.
	/// </summary>
	public void MenuToStore () {
        Android_Unity_Ads.m_Android_Unity_Ads.HuiTuiID = 0;
			this.status = "Store";
			MainMenu.MoveOut(GUIAnimSystem.eGUIMove.SelfAndChildren);
				Store.MoveIn(GUIAnimSystem.eGUIMove.SelfAndChildren);
			
				
	}
	
	public void MenuToQuest () {
        Android_Unity_Ads.m_Android_Unity_Ads.HuiTuiID = 0;
        Android_Unity_Ads.ChaPing_Id = 1001;
        Android_Unity_Ads.ChaPingShow();
        Debug.Log("成就界面可控插屏");
        this.status = "Quest";
		MainMenu.MoveOut(GUIAnimSystem.eGUIMove.SelfAndChildren);
		Quest.MoveIn(GUIAnimSystem.eGUIMove.SelfAndChildren);
		
	}
    public void MenuToSetting()
    {
        Android_Unity_Ads.ChaPing_Id = 1002;
        Android_Unity_Ads.ChaPingShow();
        Debug.Log("设置更多广告");
        this.status = "setting";
        MainMenu.MoveOut(GUIAnimSystem.eGUIMove.SelfAndChildren);
        Setting.MoveIn(GUIAnimSystem.eGUIMove.SelfAndChildren);
    }

    public void ShopToMenu()
    {
        Android_Unity_Ads.m_Android_Unity_Ads.HuiTuiID = 1;
        this.status = "Menu";
		MainMenu.MoveIn(GUIAnimSystem.eGUIMove.SelfAndChildren);
        Shop.MoveOut(GUIAnimSystem.eGUIMove.SelfAndChildren);
		
	}
	public void StoreToMenu()
	{
        Android_Unity_Ads.m_Android_Unity_Ads.HuiTuiID = 1;
		this.status = "Menu";
		MainMenu.MoveIn(GUIAnimSystem.eGUIMove.SelfAndChildren);
		Store.MoveOut(GUIAnimSystem.eGUIMove.SelfAndChildren);
		
	}

	/// <summary>
	/// The main menu is already out from MenuToShop. Setting the status to "Store" lets Escape then
	/// run StoreToMenu, which brings the main menu back.
	/// </summary>
	public void ShopToStore()
	{
        Android_Unity_Ads.m_Android_Unity_Ads.HuiTuiID = 1;
		this.status = "Store";
		
			Store.MoveIn(GUIAnimSystem.eGUIMove.SelfAndChildren);
		Shop.MoveOut(GUIAnimSystem.eGUIMove.SelfAndChildren);
	}
	
	public void QuestToMenu()
	{
        Android_Unity_Ads.m_Android_Unity_Ads.HuiTuiID = 1;
        this.status = "Menu";
		MainMenu.MoveIn(GUIAnimSystem.eGUIMove.SelfAndChildren);
		Quest.MoveOut(GUIAnimSystem.eGUIMove.SelfAndChildren);
		
	}
	
	public void ScoreToMenu()
	{
		this.status = "Menu";
		MainMenu.MoveIn(GUIAnimSystem.eGUIMove.SelfAndChildren);
		Score.MoveOut(GUIAnimSystem.eGUIMove.SelfAndChildren);
		
	}

    public void SettingToMenu()
    {
        this.status = "Menu";
        MainMenu.MoveIn(GUIAnimSystem.eGUIMove.SelfAndChildren);
        Setting.MoveOut(GUIAnimSystem.eGUIMove.SelfAndChildren);

    }
	
	/// <summary>
	/// These popups move with Self only, so child elements do not animate. They leave status
	/// unchanged, so Escape still acts on the panel beneath.
	/// </summary>
	public void QuestMedalA () {
		QuestMedal.MoveIn(GUIAnimSystem.eGUIMove.Self);
	}
	
	public void ShopCashA () {
		ShopCash.MoveIn(GUIAnimSystem.eGUIMove.Self);
	}
	
	public void ShopMedalA () {
		ShopMedal.MoveIn(GUIAnimSystem.eGUIMove.Self);
	}
	
	#endregion
}
