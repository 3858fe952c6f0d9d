/*
 * Makes an enemy rider attack the player while the player stays inside its trigger. set_val runs 1
 * s after Start and again on revival; it sets the attack side from x position, which bike model is
 * showing, and a random clip speed. Each attack plays a kick or punch and casts a ray partway
 * through the clip to take one health point from the player's controller_script. The rider returns
 * to slow_run when the clip ends. While death is set no attack starts, and a revival is scheduled
 * 6 s later.
 */
using UnityEngine;

public class enemy_attack : MonoBehaviour {

	public GameObject heavy_bike;
	public GameObject harlay_bike;
	private bool player_type;
	private bool player_side; // right is true left is false
	private float attack_speed;
	private bool can_attack;
	public bool death;
	/// <summary>
	/// Keeps to one pending revival per death; set_val clears it once the enemy is alive again.
	/// </summary>
	private bool awake_again_happened;
	RaycastHit hit;
	public AudioClip clip;

	void Start () {
		death = false;
		Invoke ("set_val", 1f);
	}

	void Update () {
	}

	void set_val(){
		// Enemies left of x = -10 kick to the right; all others punch to the left.
		if (this.transform.position.x < -10) {
			player_side = true;
			} 
		else {
			player_side = false;
			}
		if (heavy_bike.activeInHierarchy) {
			player_type = true;
		} else { player_type = false; }
		// A higher speed shortens the clip: a 1.5 s kick at speed 1.5 lasts 1 s, so its ray fires
		// at 0.36 s and done runs at 1 s.
		attack_speed = Random.Range (1.2f, 1.75f);
		can_attack = true;
		awake_again_happened = false;
	}

	void OnTriggerStay(Collider obj){
		if (!death) {
			if (obj.transform.tag == "Player" && can_attack) {
				can_attack = false;
				// can_attack stays false until attack_again runs 2 s later, so a trigger that
				// stays touching starts at most one attack every 2 s.
				Invoke ("attack_again", 2);
				if (player_side) { //right;
					if (global_haldler.sound_flag) {
						gameObject.GetComponent<AudioSource> ().clip = clip;
						gameObject.GetComponent<AudioSource> ().Play ();
					}
					if (player_type) {
						heavy_bike.animation["kick"].speed = attack_speed;
						heavy_bike.animation.Play ("kick");
						Invoke("raycast_func_kick", (heavy_bike.animation["kick"].length/attack_speed)*0.36f);
						Invoke ("done", heavy_bike.animation["kick"].length / attack_speed);
					} else {
						harlay_bike.animation["kick"].speed = attack_speed;
						harlay_bike.animation.Play ("kick");
						Invoke("raycast_func_kick", (harlay_bike.animation["kick"].length/attack_speed)*0.36f);
						Invoke ("done", harlay_bike.animation["kick"].length / attack_speed);
					}
				} else {
					if (global_haldler.sound_flag) {
						gameObject.GetComponent<AudioSource> ().clip = clip;
						gameObject.GetComponent<AudioSource> ().Play ();
					}
					if (player_type) {
						
						heavy_bike.animation["punch"].speed = attack_speed;
						heavy_bike.animation.Play ("punch");
						Invoke("raycast_func_punch", (heavy_bike.animation["punch"].length/attack_speed)*0.26f);
						Invoke ("done", heavy_bike.animation["punch"].length / attack_speed);
					} else {
						harlay_bike.animation["punch"].speed = attack_speed;
						harlay_bike.animation.Play ("punch");
						Invoke("raycast_func_punch", (harlay_bike.animation["punch"].length/attack_speed)*0.28f);
						Invoke ("done", harlay_bike.animation["punch"].length / attack_speed);
					
					}
				}
			}
		} else {
			if (!awake_again_happened) {
				awake_again_happened = true;
				Invoke ("alive_again", 6);
			}
		}
	}

	void done(){
		if (!death) {
			if (player_type) {
				heavy_bike.animation.Play ("slow_run");
			} else {
				harlay_bike.animation.Play ("slow_run");
			}
		}
	}

	void attack_again(){
		if (!death) {
			can_attack = true;
		}
	}

	void alive_again(){
		death = false;
		can_attack = true;
		set_val ();
	}

	void raycast_func_kick(){
		if (Physics.Raycast(new Vector3(this.transform.position.x+0.5f, this.transform.position.y+0.85f, this.transform.position.z), (Vector3.right)*2f, out hit)) {
			// The ray starts 0.5 units right of the enemy at height 0.85; only a Player hit closer
			// than 0.5 units counts, and health reaching exactly 0 sets the player's death flag.
			if (hit.transform.tag == "Player" && hit.distance < 0.5f) {
				hit.transform.GetComponent<controller_script>().health-=1;
				hit.transform.GetComponent<controller_script>().unstable();
				if (hit.transform.GetComponent<controller_script>().health  == 0) {
					hit.transform.GetComponent<controller_script>().death = true;
				}
				}
		}
	}

	void raycast_func_punch(){
		if (Physics.Raycast(new Vector3(this.transform.position.x-0.5f, this.transform.position.y+0.85f, this.transform.position.z), (Vector3.left)*2f, out hit)) {
			if (hit.transform.tag == "Player" && hit.distance < 0.5f) {
				hit.transform.GetComponent<controller_script>().health-=1;
				hit.transform.GetComponent<controller_script>().unstable();
				if (hit.transform.GetComponent<controller_script>().health  == 0) {
					hit.transform.GetComponent<controller_script>().death = true;
				}
			}
		}
	}
}
