/*
 * Writes PlayerPref.TotalEnemy into ZombieText as text, then makes that text's object active.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelZombieInfo : MonoBehaviour
{
    public Text ZombieText;

    public void startinfo()
    {
        ZombieText.text = "" + PlayerPref.TotalEnemy;
        ZombieText.gameObject.SetActive(true);
    }
}
