using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Pulses the Image alpha between about 0.1 and 1 by change per frame, keeping the colour white.
/// </summary>
public class clolor_changer : MonoBehaviour {
	float color;
	bool dec_alpha;
	bool inc_alpha;
	public float change;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		color = gameObject.GetComponent<Image> ().color.a;
		// Direction flips only at the bounds, so alpha may step a little past them before turning
		// back.
		if (color >= 1) {
			dec_alpha = true;
			inc_alpha = false;
		} else if (color <= 0.1f) {
			dec_alpha = false;
			inc_alpha = true;
		}
		if (dec_alpha) {
			color -= change;
		} else {
			color += change;
		}
		gameObject.GetComponent<Image> ().color = new Color (1f, 1f, 1f, color);
	}
}
