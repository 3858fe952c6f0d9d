using UnityEngine;

public class replace1 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Each time the player enters, this piece jumps 2835 units ahead along z, so road pieces keep
	/// reappearing in front.
	/// </summary>
	void OnTriggerEnter(Collider obj)
	{
		if(obj.transform.tag=="Player")
		{
			

			transform.position=transform.position+new Vector3(0,0,2835);
			
		}
	}
}
