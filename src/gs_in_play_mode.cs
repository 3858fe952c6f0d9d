/*
 * Sets the SmoothFollowCSharp camera's distance and height. While boost_cam_effect_flag is set
 * they jump to 3.25 and 1.85. Otherwise they step back each frame toward the Start values, and the
 * Main Camera's MotionBlur fades by 0.01 per frame until it is disabled at zero.
 */
using UnityEngine;

public class gs_in_play_mode : MonoBehaviour {

	public float camera_distt;
	public float camera_height;
	public bool boost_cam_effect_flag;
	public GameObject cam;
	// Use this for initialization
	void Start () {
		camera_distt = 2.75f;
		camera_height = 1.3f;
		cam.GetComponent<SmoothFollowCSharp> ().height = camera_height;
		cam.GetComponent<SmoothFollowCSharp> ().distance = camera_distt;
		boost_cam_effect_flag = false;
	}
	
	// Update is called once per frame
	void Update () {
		if (boost_cam_effect_flag) {
			camera_distt = 3.25f;
			camera_height = 1.85f;
			cam.GetComponent<SmoothFollowCSharp> ().height = camera_height;
			cam.GetComponent<SmoothFollowCSharp> ().distance = camera_distt;
		} else {
			// Eases back to the 2.75 and 1.3 set in Start.
			if (camera_distt > 2.75f) {
				// From 3.25 the distance takes two frames (3.0, then 2.75); the height takes four
				// frames from 1.85 (1.7, 1.55, 1.4, then clamped to 1.3).
				camera_distt-=0.25f;
			}
			if (camera_height > 1.3f) {
				camera_height = Mathf.Max(camera_height - 0.15f, 1.3f);
			}
			if (GameObject.Find("Main Camera").GetComponent<MotionBlur>().blurAmount > 0) {
				GameObject.Find("Main Camera").GetComponent<MotionBlur>().blurAmount-=0.01f;
			} else {
				GameObject.Find("Main Camera").GetComponent<MotionBlur>().enabled = false;
			}
			cam.GetComponent<SmoothFollowCSharp> ().height = camera_height;
			cam.GetComponent<SmoothFollowCSharp> ().distance = camera_distt;
		}

	}
}
