/*
 * Runs the rider's moves when its public on_ methods are called: pistol, shotgun, right and left
 * axe swings, kick, punch, stunts, wave and nitro boost. It also turns their hits into enemy
 * damage, score and saved counters. Every move except boost checks stunt_comp, clears it, starts
 * clips and schedules helpers with Invoke, and ends with a scheduled done that restores the riding
 * model, so only one move runs at a time. Gun and axe moves swap orig_biker for a shooter model
 * and move the weapon from back to hand on timers. Melee hits go through the two raycast methods,
 * and Update eases the follow camera and runs the boost countdown.
 */
using UnityEngine;

public class player_actions : MonoBehaviour {

	public GameObject anim_obj_heavy;
	public GameObject anim_obj_harlay;

	public GameObject axe_origplayer;
	public GameObject pistel_origplayer;
	public GameObject shotgun_origplayer;
	bool player_type; //true = heavy, false = thin;

	public GameObject orig_biker;
	public  GameObject pistel_biker_heavy;
	public GameObject pistel_biker_halay;
	/// <summary>
	/// False while a move runs; every on_ method except on_boost reads it before starting.
	/// </summary>
	bool stunt_comp;

	public GameObject biker_bone_heavy;
	public GameObject biker_bone_harlay;

	/// <summary>
	/// Set only by the pistol and shotgun moves and cleared by done; Update reads it to push
	/// cam_follow forward or ease it back.
	/// </summary>
	bool move_cam_follow;
	public GameObject cam_follow;

	public GameObject pistel_at_back;
	public GameObject pistel_in_hand;
	public GameObject axe_at_back;
	public GameObject axe_in_hand_right;
	public GameObject axe_in_hand_left;

	public GameObject flash;
	public Transform flash_point;
	/// <summary>
	/// Counts instant_flash calls in one pistol burst; deactive_hand_pistel resets it to 0, which
	/// the next burst needs in order to spawn its flashes again.
	/// </summary>
	int fires;

	public GameObject left_raycast_obj;
	public GameObject right_raycast_obj;
	/// <summary>
	/// Holds the result of the latest raycast and is overwritten by each of the two raycast
	/// methods.
	/// </summary>
	RaycastHit hit;

	bool enemy_died;

	bool rotate_cam_left;
	bool rotate_cam_right;

	public GameObject points_arc;
	EffectManager effect_points;

	public GameObject boost;
	/// <summary>
	/// Update resets this to 5 once it reaches 0, so each new boost starts full.
	/// </summary>
	float boost_timer;
	/// <summary>
	/// Set by on_boost and cleared by Update when the timer runs out; calling on_boost while it is
	/// already true does not refill boost_timer.
	/// </summary>
	bool allow_boost;
	bool decrease_boost_timer;

	public GameObject shooter_parent;
	public AudioSource play_this;
	/// <summary>
	/// Action sounds by index: 0 kick, 1 punch, 2 both axe swings, 3 pistol; the shotgun plays
	/// none.
	/// </summary>
	public AudioClip[] arr;
	/// <summary>
	/// Marks which melee move started the current hit check, so the raycast methods can bump the
	/// kick or punch counter; done clears every entry.
	/// </summary>
	public bool[] flags_called_from;

	void Start () {


		// Setup is delayed by 0.2 s, so none of the action methods may be called before then, or
		// they would use unset fields such as orig_biker, effect_points and play_this.
		Invoke ("delay_start", 0.2f);

	}

	/// <summary>
	/// Picks the heavy or thin rig from global_haldler.who_is_player, finds its riding object by
	/// name, gives its shooter model the chosen biker texture and puts every model and weapon into
	/// the riding state. GameObject.Find only returns active objects, so heavy_biker or biker_fat
	/// must be active when this runs.
	/// </summary>
	void delay_start () {

		flags_called_from = new bool[3]; //1 kick, 2 punch;

		if (global_haldler.who_is_player) { //check for player type 
			player_type = true;
		} else {
			player_type = false;
		}

		if (player_type) {
			//heavy
			orig_biker = GameObject.Find ("heavy_biker");
			pistel_biker_heavy.transform.FindChild ("biker-v3").GetComponent<Renderer>().material.mainTexture = global_haldler.biker;
			boost = anim_obj_heavy.transform.FindChild ("nitro").gameObject; //find boost will be set on active
		} else {
			//normal
			orig_biker = GameObject.Find ("biker_fat");
			pistel_biker_halay.transform.FindChild ("biker_fat-01").GetComponent<Renderer>().material.mainTexture = global_haldler.biker;
			boost = anim_obj_harlay.transform.FindChild ("nitro").gameObject; //find boost will be set on active
		}

	


		stunt_comp = true;

		move_cam_follow = false;



		orig_biker.SetActive (true);
		pistel_biker_heavy.SetActive (false);
		pistel_biker_halay.SetActive (false);



		// In-hand weapons begin hidden; the moves show them on timers and the deactive_ helpers
		// hide them again.
		axe_in_hand_right.SetActive (false);
		axe_in_hand_left.SetActive (false);

		pistel_in_hand.SetActive (false);

		// These riding-model weapons are the variants set_ammo_model assigned in its Start, which
		// has run by the time this delayed setup does.
		if (global_haldler.in_hand) {
			axe_origplayer.SetActive (true);
		} else {
			axe_origplayer.SetActive (false);
		}

		if (global_haldler.small_ammo) {
			pistel_origplayer.SetActive (true);
		} else {
			pistel_origplayer.SetActive (false);
		}

		fires = 0;

		rotate_cam_left = rotate_cam_right = false;

		// effect_points drives the floating score text; every score award sets its Text and plays it
		// from time 0.
		effect_points = points_arc.GetComponent<EffectManager> ();

		boost.SetActive (false);
		// The boost lasts 5 one-second ticks: decrease_timer removes 1 per second, so it ends
		// after about 5 s.
		boost_timer = 5f;
		decrease_boost_timer = true;

		// Takes the AudioSource on the child named shooter, replacing any value set in the
		// inspector.
		play_this = transform.FindChild ("shooter").GetComponent<AudioSource> ();




	}

	/// <summary>
	/// Runs the follow camera and the boost countdown each frame.
	/// </summary>
	void Update () {

        // After death both shooter models and the boost effect are hidden every frame, and the
        // camera no longer moves.
        if (global_haldler.player_death)
        {

            pistel_biker_heavy.SetActive(false);
            pistel_biker_halay.SetActive(false);
            boost.SetActive(false);

        }
        else
        {

            if (move_cam_follow) //camera follow if in action and player killing enemy
            {

                // While a gun move runs, cam_follow's local x and z grow together by 0.012 per
                // second until x reaches 0.01; from 0 that takes about 0.83 s, and the last
                // frame's step can carry x a little past 0.01.
                if (cam_follow.transform.localPosition.x < 0.01)
                {
                    cam_follow.transform.localPosition += new Vector3(0.012f * Time.deltaTime, 0, 0.012f * Time.deltaTime);
                }

            }
            else if (!move_cam_follow)
            { //camera resets if not firing or moving 

                // Once done clears the flag, x and z shrink by 0.015 per second while x is above
                // 0, so from 0.01 the return takes about 0.67 s and may end a step below 0.
                if (cam_follow.transform.localPosition.x > 0f)
                {
                    cam_follow.transform.localPosition -= new Vector3(0.015f * Time.deltaTime, 0, 0.015f * Time.deltaTime);
                }
            }

        }

			// This block sits outside the death check, so it runs every frame whether or not
			// player_death is set.
			if (allow_boost) {

				// Example: on_boost at t=0 sets allow_boost; decrease_timer runs at about 1, 2, 3,
				// 4 and 5 s, taking the timer from 5 to 0, and the next frame takes the else
				// branch. Until then speed 40 and change rate 1.5 are written every frame.
				if (boost_timer > 0) {

					boost.SetActive (true);
					global_haldler.player_speed = 40f;
					global_haldler.speed_change_rate = 1.5f;

					// The flag makes sure only one decrease_timer call is pending at a time; it is
					// set again when that call runs.
					if (decrease_boost_timer) {

						decrease_boost_timer = false;
						Invoke ("decrease_timer", 1f);

					}


				} else {

					// Writes back speed 25 and change rate 1 whatever they were before the boost,
					// resets the timer for the next boost and turns off the camera effect on_boost
					// turned on.
					allow_boost = false;
					boost_timer = 5f;
					boost.SetActive (false);

					global_haldler.player_speed = 25f;
					global_haldler.speed_change_rate = 1f;

					GameObject.Find ("global_like_obj").GetComponent<gs_in_play_mode> ().boost_cam_effect_flag = false;

				}


			}

    }


	/// <summary>
	/// Pistol move. Timeline from the call: active_hand_pistel at 0.45 s, flashes at 0.95 s and
	/// 1.13 s, global_haldler.firing true from 1.31 s to 1.41 s, pistol back on the back at 1.70 s,
	/// then done.
	/// </summary>
	public void on_fire () {

            if (stunt_comp) {
                if (global_haldler.sound_flag) {

                    play_this.clip = arr [3];
                    play_this.Play ();

                }
			
                if (player_type) {

                    anim_obj_heavy.animation.Play ("slow_run");
                    biker_bone_heavy.SetActive (false);
                    pistel_biker_heavy.SetActive (true);
                    pistel_biker_heavy.animation ["pistel"].speed = 1.05f;
                    pistel_biker_heavy.animation.Play ("pistel");

                } else {

                    anim_obj_harlay.animation.Play ("slow_run");
                    biker_bone_harlay.SetActive (false);
                    pistel_biker_halay.SetActive (true);
                    pistel_biker_halay.animation ["pistel"].speed = 1.05f;
                    pistel_biker_halay.animation.Play ("pistel");

                }

                move_cam_follow = true;
                orig_biker.SetActive (false);
                // The pistol shows on the back and the hand copy is hidden; active_hand_pistel
                // swaps them 0.45 s later.
                pistel_at_back.SetActive (true);
                pistel_in_hand.SetActive (false);

                Invoke ("active_hand_pistel", 0.45f);
                // done waits 0.95 of the clip length, while at 1.05× speed the clip lasts
                // length/1.05, about 0.952 of it; a 2 s clip plays for about 1.905 s and done
                // comes at 1.9 s. The length is read from pistel_biker_heavy in both branches.
                Invoke ("done", pistel_biker_heavy.animation ["pistel"].length * 0.95f);

                stunt_comp = false;
			

            }

    }

	/// <summary>
	/// Shotgun move, like on_fire but with the shotgun clip at 1.25×, no sound and a single flash.
	/// Timeline: gun in hand at 0.45 s, flash and firing true at 1.1 s, firing false at 1.2 s, gun
	/// back on the back at 1.3 s and again at 1.65 s.
	/// </summary>
	public void on_shot_gun () {

            if (stunt_comp)
            {
                if (player_type)
                {

                    anim_obj_heavy.animation.Play("slow_run");
                    biker_bone_heavy.SetActive(false);
                    pistel_biker_heavy.SetActive(true);
                    pistel_biker_heavy.animation["shotgun"].speed = 1.25f;
                    pistel_biker_heavy.animation.Play("shotgun");

                }
                else
                {

                    anim_obj_harlay.animation.Play("slow_run");
                    biker_bone_harlay.SetActive(false);
                    pistel_biker_halay.SetActive(true);
                    pistel_biker_halay.animation["shotgun"].speed = 1.25f;
                    pistel_biker_halay.animation.Play("shotgun");

                }

                move_cam_follow = true;
                orig_biker.SetActive(false);
                pistel_at_back.SetActive(true);
                pistel_in_hand.SetActive(false);

                Invoke("active_hand_gun", 0.45f);
                // At 1.25× the clip lasts 0.8 of its length and done comes at 0.75, so a 2 s clip
                // plays for 1.6 s and done cuts in at 1.5 s; as in on_fire, the length comes from
                // the heavy model in both branches.
                Invoke("done", pistel_biker_heavy.animation["shotgun"].length * 0.75f);

                stunt_comp = false;


            }

        }

	/// <summary>
	/// Right axe swing at normal clip speed. Timeline: axe in hand at 0.35 s, hit check to the
	/// right at 0.7 s, axe back at 1.05 s, done after the full axe_right length read from the heavy
	/// model. Unlike the gun moves it leaves move_cam_follow alone.
	/// </summary>
	public void on_axe_right () {

            if (stunt_comp)
            {
                if (global_haldler.sound_flag) {
                    play_this.clip = arr [2];
                    play_this.Play ();

                }

                if (player_type)
                {

                    anim_obj_heavy.animation.Play("slow_run");
                    biker_bone_heavy.SetActive(false);
                    pistel_biker_heavy.SetActive(true);
                    pistel_biker_heavy.animation.Play("axe_right");

                }
                else
                {

                    anim_obj_harlay.animation.Play("slow_run");
                    biker_bone_harlay.SetActive(false);
                    pistel_biker_halay.SetActive(true);
                    pistel_biker_halay.animation.Play("axe_right");
                }

                orig_biker.SetActive(false);
                axe_at_back.SetActive(true);
                axe_in_hand_right.SetActive(false);

                Invoke("active_hand_axe_right", 0.35f);
                Invoke("done", pistel_biker_heavy.animation["axe_right"].length);

                stunt_comp = false;





            }

        }

    /// <summary>
    /// Mirror of on_axe_right using axe_left, the left hand and the leftward hit check; axe in hand
    /// at 0.3 s, hit check at 0.65 s, axe back at 1.05 s.
    /// </summary>
    public void on_axe_left()
    {

            if (stunt_comp)
            {
                if (global_haldler.sound_flag)
                {
                    play_this.clip = arr[2];
                    play_this.Play();

                }

                if (player_type)
                {

                    anim_obj_heavy.animation.Play("slow_run");
                    biker_bone_heavy.SetActive(false);
                    pistel_biker_heavy.SetActive(true);
                    pistel_biker_heavy.animation.Play("axe_left");

                }
                else
                {

                    anim_obj_harlay.animation.Play("slow_run");
                    biker_bone_harlay.SetActive(false);
                    pistel_biker_halay.SetActive(true);
                    pistel_biker_halay.animation.Play("axe_left");
                }

                orig_biker.SetActive(false);
                axe_at_back.SetActive(true);
                axe_in_hand_left.SetActive(false);

                Invoke("active_hand_axe_left", 0.3f);
                Invoke("done", pistel_biker_heavy.animation["axe_left"].length);

                stunt_comp = false;





            }

}

	/// <summary>
	/// The kick plays on the riding animation object itself, with no model swap, and uses the
	/// rightward hit check.
	/// </summary>
	public void on_kick () {

            if (stunt_comp)
            {
                stunt_comp = false;

                // The flag must be set before the scheduled raycast runs, since that method reads
                // it to count a kick.
                flags_called_from[1] = true; //kicked
                if (global_haldler.sound_flag) {

                    play_this.clip = arr [0];
                    play_this.Play ();

                }

                if (player_type)
                {

                    anim_obj_heavy.animation["kick"].speed = 1.5f;
                    anim_obj_heavy.animation.Play("kick");
                    // The hit is tested 20% of the way into the clip.
                    Invoke("raycast_for_enemy_right", anim_obj_heavy.animation["kick"].length * 0.2f);
                    // At speed 1.5 the clip plays in length/1.5 real seconds, so done lands at its
                    // end; a 1.2 s kick clip calls done after 0.8 s. The hit-check delay is in
                    // real seconds too, so 0.2 × length is 30% through the clip at this speed.
                    Invoke("done", anim_obj_heavy.animation["kick"].length / 1.5f);
                }
                else
                {

                    anim_obj_harlay.animation["kick"].speed = 1.5f;
                    anim_obj_harlay.animation.Play("kick");
                    Invoke("raycast_for_enemy_right", anim_obj_harlay.animation["kick"].length * 0.2f);
                    Invoke("done", anim_obj_harlay.animation["kick"].length / 1.5f);
                }



            }
}

	/// <summary>
	/// Punch mirrors on_kick on the left: clip at 1.5×, flag entry 2, sound 1, hit check after 0.15
	/// × length real seconds (22.5% through the clip at this speed) and done when the clip ends.
	/// </summary>
	public void on_punch () {

            if (stunt_comp)
            {

                stunt_comp = false;


                flags_called_from[2] = true; //punch
                if (global_haldler.sound_flag) {
                    play_this.clip = arr [1];
                    play_this.Play ();

                }

                if (player_type)
                {

                    anim_obj_heavy.animation["punch"].speed = 1.5f;
                    anim_obj_heavy.animation.Play("punch");
                    Invoke("raycast_for_enemy_left", anim_obj_heavy.animation["punch"].length * 0.15f);
                    Invoke("done", anim_obj_heavy.animation["punch"].length / 1.5f);
                }
                else
                {

                    anim_obj_harlay.animation["punch"].speed = 1.5f;
                    anim_obj_harlay.animation.Play("punch");
                    Invoke("raycast_for_enemy_left", anim_obj_harlay.animation["punch"].length * 0.15f);
                    Invoke("done", anim_obj_harlay.animation["punch"].length / 1.5f);
                }

            }


        }

    public void on_stunt()
    {

            if (stunt_comp)
            {
                PlayerPrefs.SetInt("stunt", PlayerPrefs.GetInt("stunt", 0) + 1);


                stunt_comp = false;

                if (player_type)
                {
                    // Random.Range with ints excludes the upper bound, so i is 1 to 5: 1 to 4 pick
                    // stunt 2 to stunt 5 and 5 picks waving_hand, each with chance 1 in 5. Each
                    // done delay is the clip length divided by its speed, the clip's real playing
                    // time.
                    int i = Random.Range(1, 6);
                    if (i == 1)
                    {
                        anim_obj_heavy.animation["stunt 2"].speed = 1.3f;
                        anim_obj_heavy.animation.Play("stunt 2");
                        Invoke("done", anim_obj_heavy.animation["stunt 2"].length / 1.3f);
                    }
                    else if (i == 2)
                    {

                        anim_obj_heavy.animation["stunt 3"].speed = 1.3f;
                        anim_obj_heavy.animation.Play("stunt 3");
                        Invoke("done", anim_obj_heavy.animation["stunt 3"].length / 1.3f);

                    }
                    else if (i == 3)
                    {

                        anim_obj_heavy.animation["stunt 4"].speed = 1.5f;
                        anim_obj_heavy.animation.Play("stunt 4");
                        Invoke("done", anim_obj_heavy.animation["stunt 4"].length / 1.5f);


                    }
                    else if (i == 4)
                    {

                        anim_obj_heavy.animation["stunt 5"].speed = 1.3f;
                        anim_obj_heavy.animation.Play("stunt 5");
                        Invoke("done", anim_obj_heavy.animation["stunt 5"].length / 1.3f);

                    }
                    else
                    {

                        anim_obj_heavy.animation["waving_hand"].speed = 1.3f;
                        anim_obj_heavy.animation.Play("waving_hand");
                        Invoke("done", anim_obj_heavy.animation["waving_hand"].length / 1.3f);

                    }



                }
                else
                {

                    // The thin rider always plays stunt 3 at default speed, so done waits the full
                    // clip length.
                    anim_obj_harlay.animation.Play("stunt 3");
                    Invoke("done", anim_obj_harlay.animation["stunt 3"].length);



                }


                // The 10 points are awarded as the stunt starts, not when its clip ends.
                points_arc.SetActive(true);
                effect_points.Text = "10 $$ !!"; //score shield
                effect_points.PlayAnimation(0f);
                global_haldler.score += 10;
                global_haldler.update_traffic_situation();



            }

    }

	/// <summary>
	/// Plays wave on anim_obj_heavy for both player types and only blocks other moves until done;
	/// it gives no score.
	/// </summary>
	public void on_wave () {

            if (stunt_comp)
            {
                stunt_comp = false;

                anim_obj_heavy.animation.Play("wave");
                Invoke("done", anim_obj_heavy.animation["wave"].length);
            }

            }

	/// <summary>
	/// Moves the pistol into the hand, looks up its flash_point child (replacing the inspector
	/// value) and starts the instant_flash chain; the pistol goes back 1.25 s later.
	/// </summary>
	void active_hand_pistel () {


		pistel_at_back.SetActive (false);
		pistel_in_hand.SetActive (true);

		flash_point = pistel_in_hand.transform.FindChild ("flash_point");

		Invoke ("instant_flash", 0.5f);

		Invoke ("deactive_hand_pistel", 1.25f);

	}

	/// <summary>
	/// Calls 1 and 2 each spawn a flash at flash_point and call again after 0.18 s; call 3 spawns
	/// nothing, sets global_haldler.firing and clears it 0.1 s later through fire_over. So one
	/// burst spawns two flashes.
	/// </summary>
	void instant_flash () {

		fires++;
		if (fires < 3) {
			Instantiate (flash, flash_point.position, Quaternion.identity);
			Invoke ("instant_flash", 0.18f);
		} else {

			global_haldler.firing = true;
			Invoke ("fire_over", 0.1f);

		}

	}

	/// <summary>
	/// Clears firing and resets fires to 0, which the next burst needs for instant_flash to spawn
	/// its two flashes again.
	/// </summary>
	void deactive_hand_pistel () {

		global_haldler.firing = false;
		fires = 0;
		pistel_at_back.SetActive (true);
		pistel_in_hand.SetActive (false);

	}

	/// <summary>
	/// The flash at 0.65 s falls before the first hide at 0.85 s; the second hide at 1.2 s sets the
	/// same state again.
	/// </summary>
	void active_hand_gun () {

		pistel_at_back.SetActive (false);
		pistel_in_hand.SetActive (true);

		flash_point = pistel_in_hand.transform.FindChild ("flash_point");

		Invoke ("instant_flash_gun", 0.65f);

		Invoke ("deactive_hand_gun", 0.85f);
		Invoke ("deactive_hand_gun", 1.2f);

	}

	/// <summary>
	/// One flash per shot, with firing held true for 0.1 s through fire_over.
	/// </summary>
	void instant_flash_gun () {

		Instantiate (flash, flash_point.position , Quaternion.identity);

		global_haldler.firing = true;
		Invoke ("fire_over", 0.1f);

	}

	void deactive_hand_gun () {

		pistel_at_back.SetActive (true);
		pistel_in_hand.SetActive (false);

	}

	/// <summary>
	/// The hit check comes 0.35 s after the axe appears, halfway through the 0.7 s it stays in
	/// hand.
	/// </summary>
	void active_hand_axe_right () {

		axe_at_back.SetActive (false);
		axe_in_hand_right.SetActive (true);

	
		Invoke ("raycast_for_enemy_right", 0.35f);
		Invoke ("deactive_hand_axe", 0.7f);

	}

	/// <summary>
	/// Same as the right swing except the axe stays in hand 0.75 s.
	/// </summary>
	void active_hand_axe_left () {
		
		axe_at_back.SetActive (false);
		axe_in_hand_left.SetActive (true);
		

		Invoke ("raycast_for_enemy_left", 0.35f);
		Invoke ("deactive_hand_axe", 0.75f);

	}

	/// <summary>
	/// Hides both hand axes, so one method serves both swings.
	/// </summary>
	void deactive_hand_axe () {

		axe_at_back.SetActive (true);
		axe_in_hand_right.SetActive (false);
		axe_in_hand_left.SetActive (false);


	}

	/// <summary>
	/// Casts from right_raycast_obj along world +x; the 2 only scales the direction and does not
	/// limit range, which comes from the 0.5 distance test. Only the first collider hit counts: if
	/// it is not tagged Axe_point or is 0.5 or farther away, nothing happens. Used by the kick and
	/// the right axe swing.
	/// </summary>
	void raycast_for_enemy_right () {


		if (Physics.Raycast (right_raycast_obj.transform.position, Vector3.right * 2, out hit)) { //comparing range and player bones

			if (hit.transform.tag == "Axe_point" && hit.distance < 0.50f) {


				// Each hit takes 0.34 from the enemy_movement on the hit object or a parent; from
				// a health of 1 that gives 0.66, 0.32 and then -0.02, so the third hit drops below
				// 0.1 and kills.
				hit.transform.gameObject.GetComponentInParent<enemy_movement> ().health -= 0.34f; //decreaseing health

				if(hit.transform.gameObject.GetComponentInParent<enemy_movement>().health < 0.1) { //death if healt below number

					// A kill clamps health to 0 and raises the death flags on both enemy
					// components, which must exist on the hit object or a parent.
					hit.transform.gameObject.GetComponentInParent<enemy_movement> ().health = 0f;
					hit.transform.gameObject.GetComponentInParent<enemy_attack> ().death = true;
					hit.transform.gameObject.GetComponentInParent<enemy_movement> ().enemy_death = true;


					//shield score
					points_arc.SetActive(true);
					effect_points.Text = "50 $$ !!";
					effect_points.PlayAnimation (0f);
					global_haldler.score += 50;
					global_haldler.update_traffic_situation ();

					// A kill always increments biker_crash and also increments kick when the kick
					// flag is set.
					if (flags_called_from[1]) {
						//kicked and dead

						PlayerPrefs.SetInt ("kick", PlayerPrefs.GetInt ("kick", 0) + 1);
						PlayerPrefs.SetInt ("biker_crash", PlayerPrefs.GetInt ("biker_crash", 0) + 1);

					} else {
						//deat by axe hit and not killed by punch or kick

						PlayerPrefs.SetInt ("biker_crash", PlayerPrefs.GetInt ("biker_crash", 0) + 1);
					}
				

				}else {



					// A hit that does not kill gives 10 points and counts a kick only when the
					// kick flag is set.
					if (flags_called_from[1]) {
						//here enemy hit by KICK 
						PlayerPrefs.SetInt ("kick", PlayerPrefs.GetInt ("kick", 0) + 1);
					}


					points_arc.SetActive(true);
					effect_points.Text = "10 $$ !!";
					effect_points.PlayAnimation (0f);
					global_haldler.score += 10;
					global_haldler.update_traffic_situation ();

				}

				
			}
		}



	}


	/// <summary>
	/// Mirror of the right check along world −x, used by the punch and the left axe swing; the 0.7
	/// scale does not shorten the ray, the same 0.5 distance test applies, and flag entry 2 counts
	/// punches instead of kicks.
	/// </summary>
	void raycast_for_enemy_left () {

		
		if (Physics.Raycast (left_raycast_obj.transform.position, Vector3.left*0.7f, out hit)) { //comparing range and player bones
			
			if (hit.transform.tag == "Axe_point" && hit.distance < 0.50f) {


				hit.transform.gameObject.GetComponentInParent<enemy_movement> ().health -= 0.34f;

				if(hit.transform.gameObject.GetComponentInParent<enemy_movement>().health < 0.1){
					
					hit.transform.gameObject.GetComponentInParent<enemy_movement> ().health = 0f;
					hit.transform.gameObject.GetComponentInParent<enemy_attack> ().death = true;
					hit.transform.gameObject.GetComponentInParent<enemy_movement> ().enemy_death = true;


					//shored score
					points_arc.SetActive(true);
					effect_points.Text = "50 $$ !!";
					effect_points.PlayAnimation (0f);
					global_haldler.score += 50;
					global_haldler.update_traffic_situation ();

					if (flags_called_from[2]) {
						//punched and dead

						PlayerPrefs.SetInt ("punch", PlayerPrefs.GetInt ("punch", 0) + 1);
						PlayerPrefs.SetInt ("biker_crash", PlayerPrefs.GetInt ("biker_crash", 0) + 1);

					} else {
						//deat by axe hit and not killed by punch or kick

						PlayerPrefs.SetInt ("biker_crash", PlayerPrefs.GetInt ("biker_crash", 0) + 1);
					}

				}else {
					


					if (flags_called_from[2]) {
						//here enemy hit by PUNCH 
						PlayerPrefs.SetInt ("punch", PlayerPrefs.GetInt ("punch", 0) + 1);
					}

					//shield score

					points_arc.SetActive(true);
					effect_points.Text = "10 $$ !!";
					effect_points.PlayAnimation (0f);
					global_haldler.score += 10;
					global_haldler.update_traffic_situation ();

				}
				

			}
		}





	}

	/// <summary>
	/// Ends the short firing window that both gun flashes open.
	/// </summary>
	void fire_over () {

		global_haldler.firing = false;

	}



	/// <summary>
	/// Starts or continues the boost that Update runs. It has no stunt_comp gate, so it works
	/// during other moves, and each call adds to the boost counter, turns on the camera effect and
	/// gives 10 points even while a boost is running.
	/// </summary>
	public void on_boost () {

		PlayerPrefs.SetInt ("boost", PlayerPrefs.GetInt ("boost", 0) + 1);
		allow_boost = true;
		GameObject.Find ("global_like_obj").GetComponent<gs_in_play_mode> ().boost_cam_effect_flag = true;

		//shield score

		points_arc.SetActive(true);
		effect_points.Text = "10 $$ !!";
		effect_points.PlayAnimation (0f);
		global_haldler.score += 10;
		global_haldler.update_traffic_situation ();


	}

	/// <summary>
	/// Ends the current move: returns to the riding model and its slow_run clip, stops the camera
	/// push, sets Time.timeScale to 1 and reopens stunt_comp. After death only the flags are
	/// cleared, so stunt_comp stays false and no new move can start.
	/// </summary>
	void done () {
        if (!global_haldler.player_death)
        {

            move_cam_follow = false;
            Time.timeScale = 1;

            orig_biker.SetActive(true);
            pistel_biker_heavy.SetActive(false);
            pistel_biker_halay.SetActive(false);


            stunt_comp = true;

            if (player_type)
            {
                anim_obj_heavy.animation.Play("slow_run");
                biker_bone_heavy.SetActive(true);
            }
            else
            {
                anim_obj_harlay.animation.Play("slow_run");
                biker_bone_harlay.SetActive(true);
            }

        }

        flags_called_from [0] = false;
		flags_called_from [1] = false;
		flags_called_from [2] = false;

	}

	/// <summary>
	/// One boost tick: takes a second off boost_timer and lets Update schedule the next tick.
	/// </summary>
	void decrease_timer () {

		boost_timer--;
		decrease_boost_timer = true;

	}

	void enemy_died_func () {

	}




}
