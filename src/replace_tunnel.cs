using UnityEngine;

public class replace_tunnel : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// The tunnel moves by the same 2835-unit step as the road pieces, which keeps them lined up.
	/// </summary>
	void OnTriggerEnter(Collider obj)
	{
		if(obj.transform.tag=="Player")
		{
			transform.position=transform.position+new Vector3(0,0,2835);
			
		}
	}
}
