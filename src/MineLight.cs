/*
 * Pulses the "_InnerColorPower" float on this renderer's material between 0.25 and 1. Two iTween
 * tweens of 0.35 seconds start each other on completion, so one cycle takes 0.7 seconds. Update
 * sets a shared flag once the player comes within 9 units.
 */
using UnityEngine;

public class MineLight : MonoBehaviour {
	
	Renderer rend;
	
	private Transform Target;
    private float playerDistance;
	// Use this for initialization
	void Start () 
	{
		
		 rend = gameObject.GetComponent<Renderer>();
		increasingPower();
		 if(GameObject.Find("FPS Player"))
		 { 
			 Target = GameObject.Find("FPS Player").transform;
		 } 
	}
	void colorUpdate(float t)
	{
		rend.material.SetFloat("_InnerColorPower", t);
	}
	void increasingPower()
	{
		iTween.ValueTo(gameObject, iTween.Hash("from", 0.25f, "to", 1f, "time", 0.35f, "easetype", iTween.EaseType.easeInOutCubic, "onupdate", "colorUpdate","oncomplete","decreasingPower"));
	}
	
	void decreasingPower()
	{
		iTween.ValueTo(gameObject, iTween.Hash("from", 1f, "to", 0.25f, "time", 0.35f, "easetype", iTween.EaseType.easeInOutCubic, "onupdate", "colorUpdate","oncomplete","increasingPower"));
	}
	
	// Update is called once per frame
	void Update () 
	{ 
         // Target is only found once, in Start, so if no "FPS Player" existed then, this check
         // never runs.
         if (!Target) return;
         playerDistance = Vector3.Distance(Target.position, transform.position);
        if (!PlayerPref.isMinesTextShow)
        {
            if (playerDistance <= 9)
            {    
                // The flag is only ever set to true here, so it stays set until other code clears
                // it.
                PlayerPref.isMinesTextShow = true;
            }
        }
	}
} 
