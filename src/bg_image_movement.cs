/*
 * Moves the object back and forth along local z at 7 units per second, turning around below -49
 * and above -2. It turns toward 10 degrees of y while moving inward and back toward 0 while moving
 * outward.
 */
using UnityEngine;

public class bg_image_movement : MonoBehaviour {
	bool move_inward;
	bool move_outward;
	// Use this for initialization
	void Start () {
		move_inward = true;
		move_outward = false;
	}
	
	// Update is called once per frame
	void Update () {
		if (transform.localPosition.z < -49) {
			move_outward = true;
			move_inward = false;
		} else if (transform.localPosition.z > -2) {
			move_outward = false;
			move_inward = true;
		}
		if (move_inward) {
			transform.localPosition += new Vector3 (0f, 0f, -7 * Time.deltaTime);
			if (transform.localEulerAngles.y < 10) {
				transform.localEulerAngles += new Vector3 (0f, 0.65f * Time.deltaTime, 0f);
			}
		} else if (move_outward) {
			transform.localPosition += new Vector3 (0f, 0f, 7 * Time.deltaTime);
			if (transform.localEulerAngles.y > 0) {
				// Mathf.Min caps the step at the current angle, so one frame never turns past 0.
				transform.localEulerAngles += new Vector3 (0f, -Mathf.Min (0.65f * Time.deltaTime, transform.localEulerAngles.y), 0f);
			}
		}
	}
}
