/*
 * Plays the named Animator state at start. If a gun object is set, it stays hidden for 32 seconds
 * and is then shown.
 */
using UnityEngine;

public class StartAnimaiotn : MonoBehaviour {

	Animator anim;
	public string anim_name;

	public GameObject Gun;
	// Use this for initialization
	void Start () {
		anim = gameObject.GetComponent<Animator> ();
		anim.Play(anim_name);

		if (Gun != null) {
			Gun.SetActive (false);
			Invoke ("gunshow", 32.0f);
		}
	}

	void gunshow(){
		Gun.SetActive (true);
	}	
}
