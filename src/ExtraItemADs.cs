using UnityEngine;

/// <summary>
/// Rewards of the level's rewarded videos: full health or full ammunition for the FPS Player.
/// </summary>
public class ExtraItemADs : MonoBehaviour
{
    public void HealthAdsByVedioAds()
    {
        GameObject.Find("FPS Player").GetComponent<FPSPlayer>().hitPoints = 100;
    }

    public void BulletAdsByVedioAds()
    {
        FPSPlayer player = GameObject.Find("FPS Player").GetComponent<FPSPlayer>();
        player.ammo = player.maxAmmo;
    }
}
