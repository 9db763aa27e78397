// Stand-in for the FPS controller package: the player's hit points and ammunition, and the
// explosive object, with nothing of their behaviour.
using UnityEngine;

public class FPSPlayer : MonoBehaviour
{
    public float hitPoints = 100;
    public int ammo = 30;
    public int maxAmmo = 90;
}

public class ExplosiveObject : MonoBehaviour { }
