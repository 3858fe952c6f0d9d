// Stand-in for a camera image effect, MotionBlur: keeps the blur amount and whether it is on;
// nothing is drawn.
using UnityEngine;

public class MotionBlur : MonoBehaviour
{
	public float blurAmount;
}
