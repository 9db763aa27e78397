using UnityEngine;

public class RotateGameobject : MonoBehaviour {
    public int speed = 10; // Use this for initialization
	void Start () {
	
	}
    
    // Update is called once per frame
    void Update () {
        // Turns speed degrees per second around Y, independent of frame rate. At 10 a full turn
        // takes 36 seconds.
        transform.Rotate(0, Time.deltaTime * speed, 0);
    }
}
