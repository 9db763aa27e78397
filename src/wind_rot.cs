using UnityEngine;

public class wind_rot : MonoBehaviour {


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// A fixed 0.05 degrees per frame, so the speed follows the frame rate.
		transform.Rotate(Vector3.up,0.05f);
	
	}
}
