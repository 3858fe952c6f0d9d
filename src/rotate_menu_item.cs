using UnityEngine;

/// <summary>
/// Spins the item it sits on, set in Start, at a fixed rate.
/// </summary>
public class rotate_menu_item : MonoBehaviour {

	public int rotate_speed;

	// Use this for initialization
	void Start () {
		// Overrides any Inspector value, so the speed is always 25 at runtime.
		rotate_speed = 25;
	}
	
	// Update is called once per frame
	void Update () {
		// Negative Z spin scaled by deltaTime turns the item clockwise at rotate_speed degrees per
		// second.
		transform.localEulerAngles += new Vector3(0,0,-rotate_speed * Time.deltaTime);
	}
}
