/*
 * Makes a Light flicker around its starting intensity by up to a fifth, at a per-object random
 * speed.
 */
using UnityEngine;

public class flickering : MonoBehaviour {

	private float intensity, t, randomizer;

	void Start() {
		intensity = GetComponent<Light>().intensity;
		randomizer = Random.Range(0.75f, 1.25f);
	}

	void Update() {
		t += Time.deltaTime * randomizer;
		GetComponent<Light>().intensity = intensity+Mathf.Sin(t*(1-Mathf.Sin(t*25))*5)*intensity/5;
	}
}
