/*
 * Pulses a UI Image by stepping its alpha by change every frame, falling from 1 and rising again
 * from 0.1, with the color forced to white.
 */
using UnityEngine;
using UnityEngine.UI;
public class clolor_changer : MonoBehaviour {
	float alpha;
	bool dec_alpha;
	bool inc_alpha;
	public float change;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		alpha = gameObject.GetComponent<Image> ().color.a;
		if (alpha >= 1) {
			dec_alpha = true;
			inc_alpha = false;
		} else if (alpha <= 0.1f) {
			dec_alpha = false;
			inc_alpha = true;
		}
		if (dec_alpha) {
			alpha -= change;
		} else {
			alpha += change;
		}
		gameObject.GetComponent<Image> ().color = new Color (1f, 1f, 1f, alpha);
	}
}
