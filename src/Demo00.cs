using UnityEngine;

public class Demo00 : MonoBehaviour {

    void Awake()
    {
        if (this.enabled)
        {
            GUIAnimSystem.Instance.m_AutoAnimation = false;
        }
    }
	// Use this for initialization
	void Start ()
    {
        // Switches to the next demo scene as soon as this one starts.
        Application.LoadLevel("GA UUI - Demo01 (960x600px)");   
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
