using UnityEngine;

/// <summary>
/// Follow camera: every LateUpdate it moves distance behind (along -z) and height above its target.
/// </summary>
public class SmoothFollowCSharp : MonoBehaviour {

	public Transform target;
	public float distance;
	public float height;

	void LateUpdate () {
		if (target != null) {
			transform.position = target.position + new Vector3 (0f, height, -distance);
		}
	}
}
