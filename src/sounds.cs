/*
 * Plays the rider's sound sequence and a one-time death sound on this object's AudioSource. When
 * sound is on, a chain starts after 0.6 s in which each step plays its clip and schedules the next
 * by that clip's length. Clips 4 to 7 serve the heavy rider, 0 to 3 the other, and 8 is the death
 * sound.
 */
using UnityEngine;

public class sounds : MonoBehaviour {


	public AudioSource play_this;
	public AudioClip[] arr_clips;

	bool flag_death;

	void Start () {

		play_this = gameObject.GetComponent<AudioSource>();

		if (global_haldler.sound_flag) {

			Invoke ("start_sound", 0.6f);

		}
		flag_death = false;

	}

	void Update () {

		// flag_death is set even with sound off, so the death sound plays at most once.
		if (gameObject.GetComponent<controller_script> ().death && !flag_death) {

			flag_death = true;
			if (global_haldler.sound_flag) {

				death ();

			}

		}

	}

	void start_sound () {

		if (global_haldler.who_is_player) {
			play_this.clip = arr_clips [4];
		}else {
			play_this.clip = arr_clips [0];
		}



		play_this.Play();
		Invoke ("idle_sound", play_this.clip.length);

	}

	void idle_sound () {
		
		if (global_haldler.who_is_player) {
			play_this.clip = arr_clips [5];
		} else {
			play_this.clip = arr_clips [1];
		}



		play_this.Play();

		Invoke ("start_run", play_this.clip.length);
		
	}

	void start_run () {


		if (global_haldler.who_is_player) {
			play_this.clip = arr_clips [6];
		} else {
			play_this.clip = arr_clips [2];
		}



		play_this.Play();
		
		// running starts 0.5 s before this clip ends and replaces it on the same source.
		Invoke ("running", play_this.clip.length - 0.5f);

	}

	void running () {

		if (global_haldler.who_is_player) {
			play_this.clip = arr_clips [7];
		} else {
			play_this.clip = arr_clips [3];
		}



		play_this.Play();

	}

	/// <summary>
	/// The chain's pending Invoke calls are cancelled first, so no later step replaces this clip.
	/// </summary>
	void death () {

		CancelInvoke ();
		play_this.clip = arr_clips [8];
		play_this.Play();

		Invoke ("no_sound",play_this.clip.length);

	}

	void no_sound () {

		play_this.clip = null;

	}




}
