using UnityEngine;

/// <summary>
/// Spawns the menu prefab once when the scene starts.
/// </summary>
public class MenuInstantiate : MonoBehaviour {

    public GameObject Menu;

	void Start () {
        Instantiate(Menu);	
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
