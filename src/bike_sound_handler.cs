/*
 * Plays an engine sound sequence and flashes nitro flames while start_cat is active. Update sees
 * start_cat become active and waits 1.2 s. Then start_sound plays the first AudioSource on the
 * object and randomly hands over to idle (second source) or vom_voom (third source). Each of those
 * picks one of the two again, so the chain repeats until engine_running is cleared. vom_voom also
 * starts a timed run of flame color changes. Volume is 0.7 when global_haldler.sound_flag is set
 * and 0 otherwise, so the clips still play, only silently.
 */
using UnityEngine;

public class bike_sound_handler : MonoBehaviour {

public AudioSource play_this;
private AudioSource[] sources;
public GameObject nitro_parent;
public GameObject nitro_left;
public GameObject nitro_right;
public GameObject start_cat;
	private bool engine_running;

	// Use this for initialization
	void Start () {
		nitro_parent.SetActive (false);
		engine_running = false;
	}
	
	// Update is called once per frame
	void Update () {
		if (start_cat.activeInHierarchy) {
			if (!engine_running) {
				engine_running = true;
				// Sound starts 1.2 s after start_cat appears; engine_running makes this happen once per
				// activation.
				Invoke("start_engine", 1.2f);
			}
		} else {
			if (engine_running) {
				engine_running = false;
				play_this.Stop		();
				// Clearing engine_running stops the idle and rev chain, since both check it before
				// scheduling more.
				nitro_parent.SetActive (false);
			}
		}
	}
	void start_engine(){
		// sources is filled only here, so start_sound, idle and vom_voom depend on start_engine
		// running first; they use indexes 0, 1 and 2.
		sources = gameObject.GetComponents<AudioSource>();
		start_sound();
	}
	void start_sound(){
		play_this = sources[0];
		play_this.Play ();
		if (global_haldler.sound_flag) {
			play_this.volume = 0.7f;
		} else {
			play_this.volume = 0;
		}
		// The cast truncates, so values from 1 up to 1.95 give 1 (vom_voom) and values below 1
		// give 0 (idle), about 49% against 51%.
		int rand = (int)Random.Range (0f, 1.95f);
		if (rand == 1) {
			Invoke ("vom_voom",play_this.clip.length);
		} else {
			// Idle follows after a sixth of the clip, for example 0.5 s for a 3 s clip, while
			// vom_voom waits for the whole clip.
			Invoke ("idle", play_this.clip.length/6);
		}
	}
	void idle(){
		if (engine_running) {
			nitro_parent.SetActive (true);
			// Idle keeps the flames at the near-black color, the same color each normal step
			// restores.
			nitro_left.transform.GetComponent<ParticleSystem> ().startColor = new Color (0.0588f, 0.0588f, 0.0588f);
			nitro_right.transform.GetComponent<ParticleSystem> ().startColor = new Color (0.0588f, 0.0588f, 0.0588f);
			play_this = sources [1];
			play_this.Play ();
			if (global_haldler.sound_flag) {
				play_this.volume = 0.7f;
			} else {
				play_this.volume = 0;
			}
			int rand = (int)Random.Range (0f, 1.95f);
			if (rand == 1) {
				Invoke ("vom_voom", play_this.clip.length);
			} else {
				Invoke ("idle", play_this.clip.length / 6);
			}

		}
	}
	void vom_voom(){
		if (engine_running) {
			nitro_parent.SetActive (true);
			// Starts the flicker: red, normal, red_2, normal_2, red_3, normal_3, red_4 and
			// normal_4 follow after 0.25, 0.175, 0.175, 0.4, 0.6, 0.5, 0.3 and 0.6 s. That is 3 s
			// in all, ending near-black, and none of these steps checks engine_running.
			Invoke ("red", 0.25f);
			play_this = sources[2];
			play_this.Play ();
			if (global_haldler.sound_flag) {
				play_this.volume = 0.7f;
			} else {
				play_this.volume = 0;
			}
			int rand = (int)Random.Range (0f, 1.95f);
			if (rand == 1) {
				Invoke ("vom_voom", play_this.clip.length);
			} else {
				Invoke ("idle", play_this.clip.length / 6);
			}
		}
	}
	void red(){
		nitro_left.transform.GetComponent<ParticleSystem> ().startColor = new Color (1f, 0.5627f, 0f);
		nitro_right.transform.GetComponent<ParticleSystem> ().startColor = new Color (1f, 0.5627f, 0f);
		Invoke ("normal", 0.175f);
	}
	void normal(){
		nitro_left.transform.GetComponent<ParticleSystem> ().startColor = new Color (0.0588f, 0.0588f, 0.0588f);
		nitro_right.transform.GetComponent<ParticleSystem> ().startColor = new Color (0.0588f, 0.0588f, 0.0588f);
		Invoke ("red_2", 0.175f);
	}
	void red_2(){
		nitro_left.transform.GetComponent<ParticleSystem> ().startColor = new Color (1f, 0.5627f, 0f);
		nitro_right.transform.GetComponent<ParticleSystem> ().startColor = new Color (1f, 0.5627f, 0f);
		Invoke ("normal_2", 0.4f);
	}
	void normal_2(){
		nitro_left.transform.GetComponent<ParticleSystem> ().startColor = new Color (0.0588f, 0.0588f, 0.0588f);
		nitro_right.transform.GetComponent<ParticleSystem> ().startColor = new Color (0.0588f, 0.0588f, 0.0588f);
		Invoke ("red_3", 0.6f);
	}
	void red_3(){
		nitro_left.transform.GetComponent<ParticleSystem> ().startColor = new Color (1f, 0.5627f, 0f);
		nitro_right.transform.GetComponent<ParticleSystem> ().startColor = new Color (1f, 0.5627f, 0f);
		Invoke ("normal_3", 0.5f);
	}
	void normal_3(){
		nitro_left.transform.GetComponent<ParticleSystem> ().startColor = new Color (0.0588f, 0.0588f, 0.0588f);
		nitro_right.transform.GetComponent<ParticleSystem> ().startColor = new Color (0.0588f, 0.0588f, 0.0588f);
		Invoke ("red_4", 0.3f);
	}
	void red_4(){
		nitro_left.transform.GetComponent<ParticleSystem> ().startColor = new Color (1f, 0.5627f, 0f);
		nitro_right.transform.GetComponent<ParticleSystem> ().startColor = new Color (1f, 0.5627f, 0f);
		Invoke ("normal_4", 0.6f);
	}
	void normal_4(){
		nitro_left.transform.GetComponent<ParticleSystem> ().startColor = new Color (0.0588f, 0.0588f, 0.0588f);
		nitro_right.transform.GetComponent<ParticleSystem> ().startColor = new Color (0.0588f, 0.0588f, 0.0588f);
	}
}
