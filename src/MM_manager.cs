using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Main menu manager: holds the menu's LevelSelection and shows the saved totals.
/// </summary>
public class MM_manager : MonoBehaviour
{
    public static MM_manager instance;
    public LevelSelection OBLevelselection;
    public Text TextTotalMedal, TextTotalDoller, TextTotalGrenade, TextTotalArmor;

    void Awake()
    {
        instance = this;
    }

    public void ResetDoler()
    {
        TextTotalMedal.text = "" + PlayerPref.TotalMedal;
        TextTotalDoller.text = "" + PlayerPref.TotalDoller;
        TextTotalGrenade.text = "" + PlayerPref.TotalGrenade;
        TextTotalArmor.text = "" + PlayerPref.TotalArmor;
    }

    public void ShoptoMenu()
    {
        ResetDoler();
    }
}
