/*
 * Splits enemies into areas that are activated one at a time. Start enables only area 0's enemies.
 * Each checkClearArea call counts one kill in the current area, and once the kills reach that
 * area's enemy count, the next area's enemies are enabled.
 */
using UnityEngine;


public class Target : MonoBehaviour
{

	[System.Serializable]
	public class GP_TargetArea
	{
		public GameObject[] Enemyies;
		public int killEnemy;
	}
	public GP_TargetArea[] GPTargetArea;

	int TotalArea = 0;
	int currentArea = 0;


	// Use this for initialization
	void Start ()
	{
		TotalArea = GPTargetArea.Length;
		currentArea = 0;



		for (int i = 0; i < TotalArea; i++)
		{

			for (int j = 0; j < GPTargetArea[i].Enemyies.Length; j++)
			{
				if (i == 0)
				{
					GPTargetArea[i].Enemyies[j].SetActive(true);
				}
				else
				{
					GPTargetArea[i].Enemyies[j].SetActive(false);

				}
			}
		}
	}
	public void checkClearArea()
	{
		GPTargetArea[currentArea].killEnemy++;
		Debug.Log("kill enemy  = " + GPTargetArea[currentArea].killEnemy);

		// For example, an area with 3 enemies advances on the third call. The per-area kill
		// counter is never reset.
		if (GPTargetArea[currentArea].killEnemy >= GPTargetArea[currentArea].Enemyies.Length)
		{
			currentArea++;
            Debug.Log("currentArea  = " + currentArea);
			if (currentArea < GPTargetArea.Length)
			{
				for (int i = 0; i < GPTargetArea[currentArea].Enemyies.Length; i++)
				{
					GPTargetArea[currentArea].Enemyies[i].SetActive(true);
				}
			}
		}
	}
}
