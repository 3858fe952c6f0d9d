using UnityEngine;

/// <summary>
/// Spins the object around y at 20 degrees per second.
/// </summary>
public class bike_rotate : MonoBehaviour {
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		this.transform.eulerAngles += new Vector3(0,20* Time.deltaTime, 0f);
	}
}
