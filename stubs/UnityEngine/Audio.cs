// Stand-in for the Unity engine's audio: AudioClip, AudioSource and AudioListener. No sound is made;
// a source keeps its clip, volume and whether it plays.
namespace UnityEngine
{
	public class AudioClip : Object
	{
		public float length;

		public AudioClip(string name, float length)
		{
			this.name = name;
			this.length = length;
		}
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		bool playing;
		float starts_at;

		public bool isPlaying { get { return playing && Engine.time >= starts_at; } }

		public void Play()
		{
			PlayDelayed(0f);
		}

		public void PlayDelayed(float delay)
		{
			playing = true;
			starts_at = Engine.time + delay;
		}

		public void Stop()
		{
			playing = false;
		}

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
		{
			PlayClipAtPoint(clip, position, 1f);
		}

		/// <summary>Plays the clip on a new "One shot audio" object that goes when the clip ends.</summary>
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume)
		{
			GameObject one_shot = new GameObject("One shot audio");
			one_shot.transform.position = position;
			AudioSource source = one_shot.AddComponent<AudioSource>();
			source.clip = clip;
			source.volume = volume;
			source.Play();
			Destroy(one_shot, clip.length);
		}
	}

	public static class AudioListener
	{
		public static float volume = 1f;
	}
}
