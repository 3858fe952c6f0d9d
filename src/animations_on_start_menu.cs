/*
 * Shows and hides a settings menu of share, more, like and music buttons, one toggle per call to
 * open_close_settings. Opening activates the buttons and plays each clip forward from its start.
 * Closing plays the same clips backward from their end and hides the buttons 0.75 s later through
 * deactive_obj. The stored "Music" preference picks which music icon is animated, and the sibling
 * rotate_menu_item component stays disabled while the menu is open.
 */
using UnityEngine;

public class animations_on_start_menu : MonoBehaviour {
	public GameObject music;
	public GameObject music_on;
	public GameObject music_off;
	public GameObject share;
	public GameObject more;
	public GameObject like;
	/// <summary>
	/// Chooses which half of open_close_settings runs next; Start clears it, so the first call
	/// opens the menu.
	/// </summary>
	bool settings_open;
	public AudioClip buton_click;
	int music_play;
	// Use this for initialization
	void Start () {
		settings_open = false;
		music.SetActive (false);
		music_on.SetActive (false);
		music_off.SetActive (false);
		share.SetActive (false);
		more.SetActive (false);
		like.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
	}
	public void open_close_settings(){
		if (settings_open == false) {
			if (global_haldler.sound_flag) {
				AudioSource.PlayClipAtPoint (buton_click, new Vector3 (0, 0, -440f));
			}
			settings_open = true;
			this.gameObject.transform.GetComponent<rotate_menu_item>().enabled = false;
			share.SetActive (true);
			more.SetActive (true);
			like.SetActive (true);
			music.SetActive (true);
			// Read again on each toggle: 0, or no stored key, animates music_on, and any other
			// value animates music_off; the closing half reads it too, to pick the icon to
			// reverse.
			music_play = PlayerPrefs.GetInt ("Music", 0);
			share.animation["share"].normalizedTime = 0f;	
			share.animation["share"].speed = 1f;
			more.animation["more"].normalizedTime = 0f;	
			more.animation["more"].speed = 1f;
			like.animation["like"].normalizedTime = 0f;	
			like.animation["like"].speed = 1f;
			if (music_play == 0) {
				music_on.SetActive (true);
				music_on.animation["music"].normalizedTime = 0f;	
				music_on.animation["music"].speed = 1f;
				music_on.animation.Play ();
			}
			else {
				music_off.SetActive (true);
				music_off.animation["music"].normalizedTime = 0f;	
				music_off.animation["music"].speed = 1f;
				music_off.animation.Play ();
			}
			share.animation.Play ();
			more.animation.Play ();
			like.animation.Play ();
		}
		else {
			if (global_haldler.sound_flag) {
				AudioSource.PlayClipAtPoint (buton_click, new Vector3 (0, 0, -440f));
			}
			settings_open = false;
			this.gameObject.transform.GetComponent<rotate_menu_item>().enabled = true;
			// Setting normalizedTime to 1 with speed -1 plays each clip from its last frame back
			// to its first, undoing the opening animation.
			share.animation["share"].normalizedTime = 1f;	
			share.animation["share"].speed = -1f;
			share.animation.Play ();
			more.animation["more"].normalizedTime = 1f;	
			more.animation["more"].speed = -1f;
			more.animation.Play ();
			like.animation["like"].normalizedTime = 1f;	
			like.animation["like"].speed = -1f;
			like.animation.Play ();
			music_play = PlayerPrefs.GetInt ("Music", 0);
			if (music_play == 0) {
				music_on.animation["music"].normalizedTime = 1f;	
				music_on.animation["music"].speed = -1f;
				music_on.animation.Play ();
			}
			else {
				music_off.animation["music"].normalizedTime = 1f;	
				music_off.animation["music"].speed = -1f;
				music_off.animation.Play ();
			}
			// The buttons stay active while the reversed clips run; deactive_obj hides them after
			// the 0.75 s delay.
			Invoke ("deactive_obj", 0.75f);
		}
	}
	/// <summary>
	/// Runs only from the delayed Invoke at the end of the closing half.
	/// </summary>
	void deactive_obj(){
		share.SetActive (false);
		more.SetActive (false);
		like.SetActive (false);
		music.SetActive (false);
	}
}
