/*
 * Spawns, moves and respawns an enemy rider around the player. Start picks one of two bike models
 * at random, finds its bike, rider and health bar by scene path, and gives them random textures.
 * After 10 s Update moves the enemy: it begins 100 units behind the player in z, closes in 1.75
 * units per frame, then eases to a fixed offset from the player. When enemy_death is set, the
 * death clip and rider swap play once, the models are hidden, and Start runs again 3 s later.
 * Global flags for speed changes and player death override this movement.
 */
using UnityEngine;

public class enemy_movement : MonoBehaviour {
	public GameObject player;
	public GameObject heavy;
	public GameObject harlay;
	public GameObject bike_obj;
	public GameObject biker_obj;
	public GameObject death_biker;
	private bool player_type;
	public Texture[] bike;
	public Texture[] biker;
	public float health;
	public bool enemy_death; //used
	private float z_pos;
	public bool reached_to_player; //used
	public GameObject health_bar;
	public float health_bar_x;
	public float health_bar_divide_comp;
	private float x_point;
	private bool wait = true;
	private bool boost_and_place_fd;
	public AudioClip death_clip;
	public bool death_started;


	// Use this for initialization
	void Start () {
		int rand = Random.Range (0, 2);
		health = 1;
		enemy_death = false;
		// z_pos is the z the enemy holds while catching up; Update raises it by 1.75 per frame
		// until it reaches the player's z, then sets reached_to_player.
		z_pos = player.transform.position.z - 100;
		// If the flag is still true from an earlier life, the live rider is shown and the death
		// model hidden before the flag is cleared.
		if (reached_to_player) {
			biker_obj.SetActive (true);
			death_biker.SetActive (false);
		}
		reached_to_player = false;
		if (rand == 0) { //create heavyBike		
			heavy.SetActive (true);
			player_type = true;
			bike_obj = GameObject.Find (gameObject.transform.name+"/"+heavy.transform.name+ "/bike_crb");
			biker_obj = GameObject.Find (gameObject.transform.name+"/"+heavy.transform.name+ "/biker-v3");
			health_bar = GameObject.Find (gameObject.transform.name+"/health/HB");
			// Truncating 5 to 9.9 gives heavy bikes textures 5 to 9; riders take 0 to 10 from
			// Random.Range(0, 11), so biker needs 11 entries.
			rand = (int)Random.Range (5f, 9.9f);
			bike_obj.GetComponent<Renderer>().material.mainTexture = bike[rand];
			rand = Random.Range (0, 11);
			biker_obj.GetComponent<Renderer>().material.mainTexture = biker[rand];
		} else { //create hharlay
			harlay.SetActive (true);
			player_type = false;
			bike_obj = GameObject.Find (gameObject.transform.name+"/"+harlay.transform.name+ "/bike_body");
			biker_obj = GameObject.Find (gameObject.transform.name+"/"+harlay.transform.name+ "/biker_fat-01");
			rand = (int)Random.Range (0f, 5f);
			bike_obj.GetComponent<Renderer>().material.mainTexture = bike[rand];
			rand = Random.Range (0, 11);
			biker_obj.GetComponent<Renderer>().material.mainTexture = biker[rand];
			health_bar = GameObject.Find (gameObject.transform.name+"/health/HB");
		}
		boost_and_place_fd = true;
		death_started = false;
		// slow_run starts after 1 s, but the enemy keeps still until start_run clears wait at 10
		// s.
		Invoke ("running", 1);
		Invoke ("start_run",10);
	}

	void Update(){
		if (!wait) {
			if (!enemy_death) {
				if (!global_haldler.player_death) {
					// While speed_change_rate is 1 the enemy tracks the player. Any other rate
					// makes it jump once 225 units forward in z and then drive 20 units per
					// second. boost_and_place_fd is set again when the rate returns to 1, so the
					// jump can repeat.
					if (global_haldler.speed_change_rate == 1) {
						boost_and_place_fd = true;
						if (this.transform.name != "Enemy_right") {
							if (!reached_to_player) {
								this.transform.position = (new Vector3 (transform.position.x, transform.position.y, z_pos));
							}
							else {
								// The Lerp factor 5 * deltaTime closes about 8% of the gap per
								// frame at 60 fps, aiming 4.5 units past the player in z (5 for
								// Enemy_right).
								this.transform.position = (new Vector3 (transform.position.x, transform.position.y, Mathf.Lerp (transform.position.z, player.transform.position.z+4.5f, 5f*Time.deltaTime)));
							}
						} else {
							if (!reached_to_player) {
								this.transform.position = (new Vector3 (transform.position.x, transform.position.y, z_pos));
							}
							else {
								this.transform.position = (new Vector3 (transform.position.x, transform.position.y, Mathf.Lerp (transform.position.z, player.transform.position.z+5, 5f*Time.deltaTime)));
							}
						}
					} else {
						if (boost_and_place_fd) {
							boost_and_place_fd = false;
							this.transform.position = new Vector3 (transform.position.x, transform.position.y, transform.position.z + 225f);
						}
						this.transform.position = new Vector3 (transform.position.x, transform.position.y, transform.position.z + 20f * Time.deltaTime);
					
					}
				} else {
					// After the player dies, enemies keep driving forward at 20 units per second.
					if(this.transform.name != "Enemy_right"){
						this.transform.position = new Vector3(transform.position.x,transform.position.y,transform.position.z+20f*Time.deltaTime);
					}
					else{
						this.transform.position = new Vector3(transform.position.x,transform.position.y,transform.position.z+20f*Time.deltaTime);
					}
				}
				health_bar.transform.localScale = new Vector3 (health, health_bar.transform.localScale.y, health_bar.transform.localScale.z);
			} else {
				// death_started keeps the death sequence to a single run; Start clears it on respawn.
				if (!death_started) {
					death_started = true;
					death_func();
					}
			}
			if (!reached_to_player) {
				if (z_pos < player.transform.position.z) {
					z_pos +=1.75f;
				} else {
					reached_to_player = true;
				}
			}
		}
	}

	void start_run(){
		wait = false;
	}

	void running(){
		if (player_type) {
			heavy.animation.Play ("slow_run");
		} else {
			harlay.animation.Play ("slow_run");
		}
	}

	void death_func(){
		if (player_type) {
			heavy.animation.Play ("death");
		} else {
			harlay.animation.Play("death");
		}
		Invoke ("switch_biker", 0.1f);
	}
	void switch_biker(){
		if (global_haldler.sound_flag) {
			gameObject.transform.GetComponent<AudioSource> ().clip = death_clip;
			gameObject.transform.GetComponent<AudioSource> ().Play ();
		}
		biker_obj.SetActive (false);
		// Copies the live rider's material, with its random texture, onto the death model before
		// showing it.
		death_biker.transform.FindChild ("biker-v3").GetComponent<Renderer> ().material = biker_obj.GetComponent<Renderer> ().material;
		death_biker.SetActive (true);
		Invoke ("hide_for_respawn", 0.2f);
	}
	void hide_for_respawn(){
		biker_obj.SetActive (true);	
		heavy.SetActive (false);
		harlay.SetActive (false);
		death_biker.SetActive (false);
		// Calling Start by name reruns the whole setup: a new model, new textures, health 1 and a
		// chase from 100 units back. wait is not set again, so the respawned enemy moves at once.
		Invoke ("Start", 3f);
	}
}
