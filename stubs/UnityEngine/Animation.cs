// Stand-in for the Unity engine's legacy Animation: named clips with a length, speed and time, and
// which clip plays. No pose is computed.
using System.Collections.Generic;

namespace UnityEngine
{
	public class AnimationState
	{
		public float length;
		public float speed = 1f;
		public float normalizedTime;

		public float time
		{
			get { return normalizedTime * length; }
			set { normalizedTime = length > 0 ? value / length : 0f; }
		}
	}

	public class Animation : Behaviour
	{
		/// <summary>The default clip, the first one added.</summary>
		public string clip;
		public string playing;
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public AnimationState this[string name] { get { return states[name]; } }

		/// <summary>For the host: adds a clip of that length.</summary>
		public void add(string name, float length)
		{
			states[name] = new AnimationState { length = length };
			if (clip == null)
				clip = name;
		}

		public bool Play()
		{
			return Play(clip);
		}

		public bool Play(string name)
		{
			playing = name;
			return true;
		}

		public void Stop(string name)
		{
			if (playing == name)
				playing = null;
		}
	}
}
