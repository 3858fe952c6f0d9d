// Stand-in for an animated-text package's EffectManager: keeps its text and that it plays; nothing
// is drawn.
using UnityEngine;

public class EffectManager : MonoBehaviour
{
	public string Text;
	public bool playing;

	public void PlayAnimation(float delay)
	{
		playing = true;
	}
}
