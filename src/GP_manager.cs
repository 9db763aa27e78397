using UnityEngine;

/// <summary>
/// Level manager. Timeover ends the mission when a bomber blows up; the revive video undoes it.
/// </summary>
public class GP_manager : MonoBehaviour
{
    public GameObject Explosion;
    public GameObject GameOver;

    public void Timeover(Vector3 position)
    {
        Explosion.transform.position = position;
        Explosion.SetActive(true);
        GameObject.Find("FPS Player").GetComponent<FPSPlayer>().hitPoints = 0;
        GameOver.SetActive(true);
        Time.timeScale = 0;
    }
}
