using UnityEngine;

public class replace2 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Shifts this road piece 2835 units forward on z when the player touches its trigger.
	/// </summary>
	void OnTriggerEnter(Collider obj)
	{
		if(obj.transform.tag=="Player")
		{


			transform.position=transform.position+new Vector3(0,0,2835);
		}
	}
}
