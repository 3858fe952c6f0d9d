/*
 * Runs one traffic vehicle through a loop of moving, being destroyed and respawning. Start finds
 * its wheel and body parts by hierarchy path and paints the body a random color. Update moves the
 * car along its local negative z, shows a target marker near the player and can drift it across
 * lanes. Destroy or a collision with the player takes the car out of play. Once passed_by_player
 * is set, re_position runs three seconds later and revives the car 400 units further along world z
 * with a new lane and color. Score, firing, sound and traffic mode are read from static fields on
 * global_haldler.
 */
using UnityEngine;

public class movement : MonoBehaviour {

	public GameObject wheel_fd_right;
	public GameObject wheel_fd_left;
	
	public GameObject wheel_bd_right;
	public GameObject wheel_bd_left;

	public GameObject body_lod0;
	public GameObject body_lod1;

	public GameObject target;
	public GameObject fire_partical;
	
	/// <summary>
	/// Found by the "Player" tag in Start and dereferenced every frame while alive, so a tagged
	/// player must exist when Start runs.
	/// </summary>
	private GameObject player;
	/// <summary>
	/// True from destroy until re_position; while it is true, firing earns nothing and Update
	/// schedules the respawn.
	/// </summary>
	public bool passed_by_player;
	/// <summary>
	/// Distance to the player, recomputed each frame; 60 units is the threshold both for showing
	/// the target and for drifting across lanes.
	/// </summary>
	private float distt;
	public bool alive;
	/// <summary>
	/// Set when the respawn is scheduled, so Update does not queue another re_position on each
	/// frame of the three-second wait.
	/// </summary>
	private bool flag_move_fd;
	public GameObject points_arc;
	private EffectManager effect_points;
	/// <summary>
	/// Fixed once in Start from the global ammo flags, so later ammo changes do not affect this
	/// car.
	/// </summary>
	private bool show_target;
	
	/// <summary>
	/// Index 0 plays on respawn and index 1 on destroy, so the array needs at least two clips.
	/// </summary>
	public AudioClip[] arr;
	public AudioSource play_this;
	/// <summary>
	/// False until the first re_position, so a car never drifts sideways before its first respawn.
	/// </summary>
	private bool can_change_lane;
	/// <summary>
	/// 1 means the car spawned at x = -7.95 and drifts toward larger x; any other value drifts
	/// toward smaller x.
	/// </summary>
	private int lane_num;
	/// <summary>
	/// Sideways speed in units per second, drawn fresh on each respawn.
	/// </summary>
	private float cross_speed;


	// Use this for initialization
	
	void Start()
	{
		alive=true;
		passed_by_player=false;

		// The path starts with this object's own name, so renaming the car or its LOD0/LOD1
		// children breaks these lookups.
		wheel_fd_right=GameObject.Find(transform.name+"/LOD0/RF_Wheel_LOD0");
		wheel_fd_left=GameObject.Find(transform.name+"/LOD0/LF_Wheel_LOD0");
		
		wheel_bd_right=GameObject.Find(transform.name+"/LOD0/RB_Wheel_LOD0");
		wheel_bd_left=GameObject.Find(transform.name+"/LOD0/LB_Wheel_LOD0");

		body_lod0=GameObject.Find(transform.name+"/LOD0/Car_Body_LOD0");
		body_lod1=GameObject.Find(transform.name+"/LOD1/Car_Body_LOD1");
		
		
		// Truncating a float drawn from 0 to 5.9 gives each of 0 to 4 about a 17% chance (1/5.9)
		// and gives 5 about 15% (0.9/5.9).
		int color_num=(int)Random.Range(0,5.9f);
		
		if(color_num==0)
		{
			// For the six listed van names, the LOD0 paint goes on material slot 2 instead of slot
			// 1, while LOD1 always uses slot 1.
			if(transform.name!="Model_Cars_Van_Deliver" && transform.name!="Model_Cars_Van_Deliver1" && transform.name!="Model_Cars_Van_Deliver2" && transform.name!="Model_Cars_Van_Deliver3" && transform.name!="Model_Cars_Van_Deliver4" && transform.name!="Model_Cars_Van_Deliver5")
			{
				body_lod0.GetComponent<MeshRenderer>().materials[1].color=Color.black;
				body_lod1.GetComponent<MeshRenderer>().materials[1].color=Color.black;
			}
			else
			{
				body_lod0.GetComponent<MeshRenderer>().materials[2].color=Color.black;
				body_lod1.GetComponent<MeshRenderer>().materials[1].color=Color.black;
			}
			
		}
		else if(color_num==1)
		{
			if(transform.name!="Model_Cars_Van_Deliver" && transform.name!="Model_Cars_Van_Deliver1" && transform.name!="Model_Cars_Van_Deliver2" && transform.name!="Model_Cars_Van_Deliver3" && transform.name!="Model_Cars_Van_Deliver4" && transform.name!="Model_Cars_Van_Deliver5")
			{
				body_lod0.GetComponent<MeshRenderer>().materials[1].color=new Color(0.93f,0.25f,0.25f);
				body_lod1.GetComponent<MeshRenderer>().materials[1].color=new Color(0.93f,0.25f,0.25f);
			}
			else
			{
				body_lod0.GetComponent<MeshRenderer>().materials[2].color=new Color(0.93f,0.25f,0.25f);
				body_lod1.GetComponent<MeshRenderer>().materials[1].color=new Color(0.93f,0.25f,0.25f);
			}
			
		}
		else if(color_num==2)
		{
			if(transform.name!="Model_Cars_Van_Deliver" && transform.name!="Model_Cars_Van_Deliver1" && transform.name!="Model_Cars_Van_Deliver2" && transform.name!="Model_Cars_Van_Deliver3" && transform.name!="Model_Cars_Van_Deliver4" && transform.name!="Model_Cars_Van_Deliver5")
			{
				body_lod0.GetComponent<MeshRenderer>().materials[1].color=new Color(0f,0.455f,0.78f);
				body_lod1.GetComponent<MeshRenderer>().materials[1].color=new Color(0f,0.455f,0.78f);
			}
			else
			{
				body_lod0.GetComponent<MeshRenderer>().materials[2].color=new Color(0f,0.455f,0.78f);
				body_lod1.GetComponent<MeshRenderer>().materials[1].color=new Color(0f,0.455f,0.78f);
			}
			
		}
		else if(color_num==3)
		{
			if(transform.name!="Model_Cars_Van_Deliver" && transform.name!="Model_Cars_Van_Deliver1" && transform.name!="Model_Cars_Van_Deliver2" && transform.name!="Model_Cars_Van_Deliver3" && transform.name!="Model_Cars_Van_Deliver4" && transform.name!="Model_Cars_Van_Deliver5")
			{
				body_lod0.GetComponent<MeshRenderer>().materials[1].color=new Color(0.0039f,0.13f,0.73f);
				body_lod1.GetComponent<MeshRenderer>().materials[1].color=new Color(0.0039f,0.13f,0.73f);
			}
			else
			{
				body_lod0.GetComponent<MeshRenderer>().materials[2].color=new Color(0.0039f,0.13f,0.73f);
				body_lod1.GetComponent<MeshRenderer>().materials[1].color=new Color(0.0039f,0.13f,0.73f);
			}
			
		}
		else if(color_num==4)
		{
			if(transform.name!="Model_Cars_Van_Deliver" && transform.name!="Model_Cars_Van_Deliver1" && transform.name!="Model_Cars_Van_Deliver2" && transform.name!="Model_Cars_Van_Deliver3" && transform.name!="Model_Cars_Van_Deliver4" && transform.name!="Model_Cars_Van_Deliver5")
			{
				body_lod0.GetComponent<MeshRenderer>().materials[1].color=new Color(0.392f,0.212f,0.455f);
				body_lod1.GetComponent<MeshRenderer>().materials[1].color=new Color(0.392f,0.212f,0.455f);
			}
			else
			{
				body_lod0.GetComponent<MeshRenderer>().materials[2].color=new Color(0.392f,0.212f,0.455f);
				body_lod1.GetComponent<MeshRenderer>().materials[1].color=new Color(0.392f,0.212f,0.455f);
			}
			
		}
		else
		{
			if(transform.name!="Model_Cars_Van_Deliver" && transform.name!="Model_Cars_Van_Deliver1" && transform.name!="Model_Cars_Van_Deliver2" && transform.name!="Model_Cars_Van_Deliver3" && transform.name!="Model_Cars_Van_Deliver4" && transform.name!="Model_Cars_Van_Deliver5")
			{
				body_lod0.GetComponent<MeshRenderer>().materials[1].color=new Color(0,0.5529f,0.455f,0.506f);
				body_lod1.GetComponent<MeshRenderer>().materials[1].color=new Color(0,0.5529f,0.455f,0.506f);
			}
			else
			{
				body_lod0.GetComponent<MeshRenderer>().materials[2].color=new Color(0,0.5529f,0.455f,0.506f);
				body_lod1.GetComponent<MeshRenderer>().materials[1].color=new Color(0,0.5529f,0.455f,0.506f);
			}
			
		}

		player=GameObject.FindWithTag("Player");
		fire_partical.SetActive(false);
		flag_move_fd=false;
		effect_points=points_arc.GetComponent<EffectManager>();
		
		// With either ammo type available, the target marker can appear when the car comes near.
		if((global_haldler.big_ammo) || (global_haldler.small_ammo))
		{
			show_target=true;
		}
		else
		{
			show_target=false;
		}
		// Overwrites whatever was assigned in the Inspector with this object's own AudioSource.
		play_this=GetComponent<AudioSource>();
		can_change_lane=false;
	}
	
	// Update is called once per frame
	void Update () {
		// A destroyed car skips the target and movement code, but the respawn check at the end of
		// Update still runs.
		if(alive)
		{
			distt=Vector3.Distance(transform.position,player.transform.position);
			
			if((distt<60) && show_target)
			{
				target.SetActive(true);
				// Destroy sets passed_by_player, and that check stops a held fire button from
				// scoring this car more than once in the same life.
				if(global_haldler.firing && !passed_by_player)
				{
					points_arc.SetActive(true);
					effect_points.Text="20 $$ !!";
					effect_points.PlayAnimation(0);
					global_haldler.score+=20;
					destroy();
					// Adds one to the saved crash count that show_stats turns into a progress bar.
					PlayerPrefs.SetInt("veh_crash",PlayerPrefs.GetInt("veh_crash",0)+1);
				}
			}
			else
			{
				target.SetActive(false);
			}
			
			
			// Mode 1 drives straight and mode 2 adds the lane drift; any other value leaves the
			// car standing.
			if(global_haldler.traffic_movement==1)
			{
				// Translate is in local space, so at 60 fps the car moves about 0.083 units per
				// frame along its own negative z, and the wheels turn 20 degrees per second.
				transform.Translate(0,0,-5*Time.deltaTime);
				
				
				wheel_fd_right.transform.Rotate(-20*Time.deltaTime,0,0);
				wheel_fd_left.transform.Rotate(-20*Time.deltaTime,0,0);
				
				wheel_bd_right.transform.Rotate(-20*Time.deltaTime,0,0);
				wheel_bd_left.transform.Rotate(-20*Time.deltaTime,0,0);
			}
			else if(global_haldler.traffic_movement==2)
			{
				transform.Translate(0,0,-5*Time.deltaTime);
				
				
				wheel_fd_right.transform.Rotate(-20*Time.deltaTime,0,0);
				wheel_fd_left.transform.Rotate(-20*Time.deltaTime,0,0);
				
				wheel_bd_right.transform.Rotate(-20*Time.deltaTime,0,0);
				wheel_bd_left.transform.Rotate(-20*Time.deltaTime,0,0);
				
				// Recomputed after this frame's move, so the lane check uses the new position.
				distt=Vector3.Distance(transform.position,player.transform.position);
				
				if((distt<60) && can_change_lane)
				{
					// A car spawned in lane 1 at x = -7.95 drifts right; a car in lane 2 at x =
					// -5.22 drifts left.
					if(lane_num==1)
					{
						move_right();
					}
					else
					{
						move_left();
					}
				}
			}
		}
		
		
		
		// Three seconds after destroy, or after any other code sets passed_by_player, the car is
		// moved ahead and revived.
		if(passed_by_player && !flag_move_fd)
		{
			
			Invoke("re_position",3f);
			flag_move_fd=true;
		}
		
		
	}
	
	/// <summary>
	/// A hit from the player flags the player's death and turns this collider into a trigger, so
	/// the car stops blocking physically; re_position turns it back.
	/// </summary>
	void OnCollisionEnter(Collision obj)
	{
		if(obj.transform.tag=="Player")
		{
			obj.gameObject.GetComponent<controller_script>().death=true;
			gameObject.GetComponent<BoxCollider>().isTrigger=true;
		}
	}
	
	/// <summary>
	/// Takes the car out of play: effects and sound start, and alive and passed_by_player change,
	/// which stops movement and scoring and starts the respawn countdown in Update.
	/// </summary>
	public void destroy()
	{
		fire_partical.SetActive(true);
		
		passed_by_player=true;
		
		if(global_haldler.sound_flag)
		{
			play_this.clip=arr[1];
			play_this.Play();
		}
		
		// Plays the default clip of this object's legacy Animation component.
		animation.Play();
		
		alive=false;
		gameObject.GetComponent<BoxCollider>().isTrigger=true;
		
	}
	
	/// <summary>
	/// Brings the car back into play by resetting every flag that destroy changed, then choosing a
	/// new position, lane behavior, drift speed and color.
	/// </summary>
	void re_position()
	{
		alive=true;
		
		fire_partical.SetActive(false);
		
		
		passed_by_player=false;
		flag_move_fd=false;
		
		gameObject.GetComponent<BoxCollider>().isTrigger=false;
		// Clears the crash clip that destroy set, so nothing is left playing or queued when sound
		// is off.
		play_this.clip=null;
		
		if(global_haldler.sound_flag && global_haldler.traffic_movement>0)
		{
			play_this.clip=arr[0];
			play_this.Play();
		}
		
		
		// The cast truncates a float in 0..2, so rand is almost always 0 or 1, about half and half.
		int rand=(int)Random.Range(0.0f,2f);
		
		if(rand==0)
		{
			lane_num=1;
			// Keeps y and moves the car 400 units ahead in world z; for example, a car at z = 1000
			// respawns at z = 1400 in the lane at x = -7.95.
			transform.position=new Vector3(-7.95f,transform.position.y,(transform.position.z+400f));
		}
		else
		{
			lane_num=2;
			transform.position=new Vector3(-5.22f,transform.position.y,(transform.position.z+400f));
		}
		
		
		
		can_change_lane=false;
		
		// The int overload excludes 3, so rand is 0, 1 or 2. That gives about a two-in-three chance
		// of a lane change.
		rand=Random.Range(0,3);
		
		// Only 2 blocks the lane change, so 0 or 1 allows it.
		if(rand==2)
		{
			can_change_lane=false;
		}
		else
		{
			can_change_lane=true;
		}
		
		// At 0.6 units per second, a drift from -5.22 to -7.95 takes about 4.6 seconds; at 1.5
		// units per second it takes about 1.8 seconds.
		cross_speed=Random.Range(0.6f,1.5f);
		
		
		// Uses the same color choice and slot rules as Start.
		int color_num=(int)Random.Range(0,5.9f);
		
		if(color_num==0)
		{
			if(transform.name!="Model_Cars_Van_Deliver" && transform.name!="Model_Cars_Van_Deliver1" && transform.name!="Model_Cars_Van_Deliver2" && transform.name!="Model_Cars_Van_Deliver3" && transform.name!="Model_Cars_Van_Deliver4" && transform.name!="Model_Cars_Van_Deliver5")
			{
				body_lod0.GetComponent<MeshRenderer>().materials[1].color=Color.black;
				body_lod1.GetComponent<MeshRenderer>().materials[1].color=Color.black;
			}
			else
			{
				body_lod0.GetComponent<MeshRenderer>().materials[2].color=Color.black;
				body_lod1.GetComponent<MeshRenderer>().materials[1].color=Color.black;
			}
			
		}
		else if(color_num==1)
		{
			if(transform.name!="Model_Cars_Van_Deliver" && transform.name!="Model_Cars_Van_Deliver1" && transform.name!="Model_Cars_Van_Deliver2" && transform.name!="Model_Cars_Van_Deliver3" && transform.name!="Model_Cars_Van_Deliver4" && transform.name!="Model_Cars_Van_Deliver5")
			{
				body_lod0.GetComponent<MeshRenderer>().materials[1].color=new Color(0.93f,0.25f,0.25f);
				body_lod1.GetComponent<MeshRenderer>().materials[1].color=new Color(0.93f,0.25f,0.25f);
			}
			else
			{
				body_lod0.GetComponent<MeshRenderer>().materials[2].color=new Color(0.93f,0.25f,0.25f);
				body_lod1.GetComponent<MeshRenderer>().materials[1].color=new Color(0.93f,0.25f,0.25f);
			}
			
		}
		else if(color_num==2)
		{
			if(transform.name!="Model_Cars_Van_Deliver" && transform.name!="Model_Cars_Van_Deliver1" && transform.name!="Model_Cars_Van_Deliver2" && transform.name!="Model_Cars_Van_Deliver3" && transform.name!="Model_Cars_Van_Deliver4" && transform.name!="Model_Cars_Van_Deliver5")
			{
				body_lod0.GetComponent<MeshRenderer>().materials[1].color=new Color(0f,0.455f,0.78f);
				body_lod1.GetComponent<MeshRenderer>().materials[1].color=new Color(0f,0.455f,0.78f);
			}
			else
			{
				body_lod0.GetComponent<MeshRenderer>().materials[2].color=new Color(0f,0.455f,0.78f);
				body_lod1.GetComponent<MeshRenderer>().materials[1].color=new Color(0f,0.455f,0.78f);
			}
			
		}
		else if(color_num==3)
		{
			if(transform.name!="Model_Cars_Van_Deliver" && transform.name!="Model_Cars_Van_Deliver1" && transform.name!="Model_Cars_Van_Deliver2" && transform.name!="Model_Cars_Van_Deliver3" && transform.name!="Model_Cars_Van_Deliver4" && transform.name!="Model_Cars_Van_Deliver5")
			{
				body_lod0.GetComponent<MeshRenderer>().materials[1].color=new Color(0.0039f,0.13f,0.73f);
				body_lod1.GetComponent<MeshRenderer>().materials[1].color=new Color(0.0039f,0.13f,0.73f);
			}
			else
			{
				body_lod0.GetComponent<MeshRenderer>().materials[2].color=new Color(0.0039f,0.13f,0.73f);
				body_lod1.GetComponent<MeshRenderer>().materials[1].color=new Color(0.0039f,0.13f,0.73f);
			}
			
		}
		else if(color_num==4)
		{
			if(transform.name!="Model_Cars_Van_Deliver" && transform.name!="Model_Cars_Van_Deliver1" && transform.name!="Model_Cars_Van_Deliver2" && transform.name!="Model_Cars_Van_Deliver3" && transform.name!="Model_Cars_Van_Deliver4" && transform.name!="Model_Cars_Van_Deliver5")
			{
				body_lod0.GetComponent<MeshRenderer>().materials[1].color=new Color(0.392f,0.212f,0.455f);
				body_lod1.GetComponent<MeshRenderer>().materials[1].color=new Color(0.392f,0.212f,0.455f);
			}
			else
			{
				body_lod0.GetComponent<MeshRenderer>().materials[2].color=new Color(0.392f,0.212f,0.455f);
				body_lod1.GetComponent<MeshRenderer>().materials[1].color=new Color(0.392f,0.212f,0.455f);
			}
			
		}
		else
		{
			if(transform.name!="Model_Cars_Van_Deliver" && transform.name!="Model_Cars_Van_Deliver1" && transform.name!="Model_Cars_Van_Deliver2" && transform.name!="Model_Cars_Van_Deliver3" && transform.name!="Model_Cars_Van_Deliver4" && transform.name!="Model_Cars_Van_Deliver5")
			{
				body_lod0.GetComponent<MeshRenderer>().materials[1].color=new Color(0,0.5529f,0.455f,0.506f);
				body_lod1.GetComponent<MeshRenderer>().materials[1].color=new Color(0,0.5529f,0.455f,0.506f);
			}
			else
			{
				body_lod0.GetComponent<MeshRenderer>().materials[2].color=new Color(0,0.5529f,0.455f,0.506f);
				body_lod1.GetComponent<MeshRenderer>().materials[1].color=new Color(0,0.5529f,0.455f,0.506f);
			}
			
		}
	}
	
	/// <summary>
	/// Each frame moves the car by cross_speed × deltaTime toward smaller x and stops once x is at
	/// or below -7.95, the lane-1 spawn x.
	/// </summary>
	void move_left()
	{
		if(transform.position.x>-7.95f)
		transform.position-=new Vector3(cross_speed*Time.deltaTime,0,0);
	}
	/// <summary>
	/// Moves the car toward larger x and stops at -4.95, which is 0.27 units past the lane-2 spawn
	/// x of -5.22.
	/// </summary>
	void move_right()
	{
		if(transform.position.x<-4.95f)
		transform.position+=new Vector3(cross_speed*Time.deltaTime,0,0);
	}
}
