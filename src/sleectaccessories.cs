/*
 * Runs a menu-screen weapon showcase and shop, keeping purchases, cash and the equipped axe or gun
 * in PlayerPrefs. Start shows a price tag for each weapon not yet bought, and the first Update
 * calls detect_player, which picks the heavy or Harley shooter rig, finds its six hand-held
 * weapons and hides them. The first show_axe or show_gun call swaps the menu model for the shooter
 * rig, plays the camera move and a clip that hold_animation freezes part-way; later calls only
 * swap weapons. buy_item works out what to buy from whichever shooter weapon is active. Other code
 * can set the static flags to get back_to_norm or set_active run on the next frame.
 */
using UnityEngine;

/// <summary>
/// This class Enables Weapons Of the player And the shooter.
/// it also has the functionality to buy weapons.
/// </summary>
public class sleectaccessories : MonoBehaviour 
{
	//Bools to control weapens(Axes and Guns)
	public bool at_axe;
	/// <summary>
	/// at_gun and at_axe record whether a gun or axe showcase has been entered. The first show_
	/// call does the full entry sequence and later calls only swap weapons. Within this class they
	/// are cleared only in Start.
	/// </summary>
	public bool at_gun;
	//Details of Player
	public GameObject orig_biker;
	/// <summary>
	/// Both rigs must be assigned even though only one is used, because hold_animation and next act
	/// on both.
	/// </summary>
	public GameObject shooter_biker_heavy;
	public GameObject shooter_biker_harlay;
	/// <summary>
	/// player_complete and player_bip are overwritten by detect_player. Their inspector values are
	/// not used.
	/// </summary>
	public GameObject player_complete;
	public GameObject player_bip;
	//Detect if player is harley or heavy.
	public bool flag_detect_player;
	/// <summary>
	/// Each axes array needs at least four entries and each guns array at least two. Both the heavy
	/// and Harley arrays are switched together whichever rig is in use.
	/// </summary>
	public GameObject[] axes_player_heavy;//axes of the player(Heavy)
	public GameObject[] guns_player_heavy;//guns of the player(Heavy)
	public GameObject[] axes_player_harlay;//axes of the player(Harley)
	public GameObject[] guns_player_harlay;//guns of the player(Harley)
	/// <summary>
	/// The inspector contents of these two arrays are discarded, because Start replaces them with
	/// empty arrays of 4 and 2 that detect_player fills.
	/// </summary>
	public GameObject[] shooter_ammo_axe;//axes for the shooter(Heavy & Harley)
	public GameObject[] shooter_ammo_pistel;//guns for the shooter
	//Controlls to display weapons on shooter
	public static bool disable_shooter;
	/// <summary>
	/// Static, so the flag is shared by every instance. Update clears each flag before calling its
	/// handler, so one request triggers one call.
	/// </summary>
	public static bool set_active_all_ammo;
	/// <summary>
	/// Index mapping: prices[0..2] belong to the get_axe_1..get_axe_3 keys and prices[3] to
	/// get_gun.
	/// </summary>
	public GameObject[] prices;//prices of weapons to buy
	public GameObject buy_btn;
	public GameObject show_msg;
	/// <summary>
	/// Fetched once in Start. buy_item sets its Text and plays its animation for every purchase
	/// attempt.
	/// </summary>
	private EffectManager effect;
	// Use this for initialization
	void Start () 
	{
		at_axe = at_gun = false;
		flag_detect_player = false;
		// Fresh arrays are made here, before detect_player runs on the first frame. Nothing may
		// touch the shooter weapons before then.
		shooter_ammo_axe = new GameObject[4];
		shooter_ammo_pistel = new GameObject[2];
		
		//get prices displaying at the start
		//disable the prices if the weapon is already bought
		if(PlayerPrefs.GetInt("get_axe_1",0) == 0)
			prices[0].SetActive(true);
		else
			prices[0].SetActive(false);
		// Same rule for the other axes and the gun: an absent key reads as 0, so on a fresh save
		// all four price tags are shown.
		if(PlayerPrefs.GetInt("get_axe_2",0) == 0)
			prices[1].SetActive(true);
		else
			prices[1].SetActive(false);
		if(PlayerPrefs.GetInt("get_axe_3",0) == 0)
			prices[2].SetActive(true);
		else
			prices[2].SetActive(false);
		if(PlayerPrefs.GetInt("get_gun",0) == 0)
			prices[3].SetActive(true);
		else
			prices[3].SetActive(false);
		
		// show_msg must carry an EffectManager, or buy_item fails when it sets the message text.
		effect = show_msg.GetComponent<EffectManager>();
	}
	
	// Update is called once per frame
	void Update () 
	{
		// detect_player runs once, on the first frame. The flag is set before the call, so it is
		// not retried even if detection throws.
		if (!flag_detect_player)
		{
			flag_detect_player = true;
			detect_player ();
		}
		//Disable All The weapons Axes and Guns On Shooter
		if(disable_shooter)
		{
			// The flag is reset before back_to_norm runs, so a request is handled exactly once.
			disable_shooter = false;
			back_to_norm();
		}
		//If this is true every weapon will get visible
		if (set_active_all_ammo) 
		{
			set_active_all_ammo = false;//disble it after wards
			set_active();
		}
	}
	//Detect which player the player is using(Heavy)
	//Different Players may have  different hierarchies
	private void detect_player()
	{
		// A true value selects the heavy rig and its menu model. False selects the Harley rig.
		if(global_haldler.who_is_player)
		{
			//PLayer Bip for animation
			player_complete = GameObject.Find("tall_gay_menu");
			// FindChild searches only the direct children of the menu model. A missing Bip01 child
			// leaves null, and .gameObject then throws.
			player_bip = player_complete.transform.FindChild("Bip01").gameObject;
			
			orig_biker = GameObject.Find("tall_gay_menu").transform.FindChild("biker-v3").gameObject;
			// The rig is activated first because GameObject.Find only returns active objects. The
			// six lookups below would return null on a hidden rig.
			shooter_biker_heavy.SetActive(true);//enable the biker,Axes and Guns of the shooter
																//it will show on the menu and weapon buy screen
			shooter_ammo_axe[0] = GameObject.Find(shooter_biker_heavy.transform.name + "/Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 Spine1/Bip01 Neck/Bip01 R Clavicle/Bip01 R UpperArm/Bip01 R Forearm/Bip01 R Hand/Axe");
			// Each weapon is found by its full bone path from the rig down to the right hand.
			// Renaming any bone on the way makes Find return null, and the SetActive calls below
			// then throw.
			shooter_ammo_axe[1] = GameObject.Find(shooter_biker_heavy.transform.name + "/Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 Spine1/Bip01 Neck/Bip01 R Clavicle/Bip01 R UpperArm/Bip01 R Forearm/Bip01 R Hand/Axe2");
			shooter_ammo_axe[2] = GameObject.Find(shooter_biker_heavy.transform.name + "/Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 Spine1/Bip01 Neck/Bip01 R Clavicle/Bip01 R UpperArm/Bip01 R Forearm/Bip01 R Hand/Axe3");
			shooter_ammo_axe[3] = GameObject.Find(shooter_biker_heavy.transform.name + "/Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 Spine1/Bip01 Neck/Bip01 R Clavicle/Bip01 R UpperArm/Bip01 R Forearm/Bip01 R Hand/Axe4");
			shooter_ammo_pistel[0] = GameObject.Find(shooter_biker_heavy.transform.name + "/Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 Spine1/Bip01 Neck/Bip01 R Clavicle/Bip01 R UpperArm/Bip01 R Forearm/Bip01 R Hand/gun");
			shooter_ammo_pistel[1] = GameObject.Find(shooter_biker_heavy.transform.name + "/Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 Spine1/Bip01 Neck/Bip01 R Clavicle/Bip01 R UpperArm/Bip01 R Forearm/Bip01 R Hand/gun2");
			
			// All six weapons start hidden, so each show_ method only has to turn on the one it
			// wants.
			shooter_ammo_axe[0].SetActive(false);
			shooter_ammo_axe[1].SetActive(false);
			shooter_ammo_axe[2].SetActive(false);
			shooter_ammo_axe[3].SetActive(false);
			shooter_ammo_pistel[0].SetActive(false);
			shooter_ammo_pistel[1].SetActive(false);
			shooter_biker_heavy.SetActive(false);//after displaying finally it will hidden
		}
		else
		{
			player_complete = GameObject.Find("Fatguy-menu");
			player_bip = player_complete.transform.FindChild("Bip01").gameObject;
			orig_biker = GameObject.Find("Fatguy-menu").transform.FindChild("biker_fat-01").gameObject;
			shooter_biker_harlay.SetActive(true);
			// Same path lookups as the heavy branch, rooted at the Harley rig instead.
			shooter_ammo_axe[0] = GameObject.Find(shooter_biker_harlay.transform.name + "/Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 Spine1/Bip01 Neck/Bip01 R Clavicle/Bip01 R UpperArm/Bip01 R Forearm/Bip01 R Hand/Axe");
			shooter_ammo_axe[1] = GameObject.Find(shooter_biker_harlay.transform.name + "/Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 Spine1/Bip01 Neck/Bip01 R Clavicle/Bip01 R UpperArm/Bip01 R Forearm/Bip01 R Hand/Axe2");
			shooter_ammo_axe[2] = GameObject.Find(shooter_biker_harlay.transform.name + "/Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 Spine1/Bip01 Neck/Bip01 R Clavicle/Bip01 R UpperArm/Bip01 R Forearm/Bip01 R Hand/Axe3");
			shooter_ammo_axe[3] = GameObject.Find(shooter_biker_harlay.transform.name + "/Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 Spine1/Bip01 Neck/Bip01 R Clavicle/Bip01 R UpperArm/Bip01 R Forearm/Bip01 R Hand/Axe4");
			shooter_ammo_pistel[0] = GameObject.Find(shooter_biker_harlay.transform.name + "/Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 Spine1/Bip01 Neck/Bip01 R Clavicle/Bip01 R UpperArm/Bip01 R Forearm/Bip01 R Hand/gun");
			shooter_ammo_pistel[1] = GameObject.Find(shooter_biker_harlay.transform.name + "/Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 Spine1/Bip01 Neck/Bip01 R Clavicle/Bip01 R UpperArm/Bip01 R Forearm/Bip01 R Hand/gun2");
			
			shooter_ammo_axe[0].SetActive(false);
			shooter_ammo_axe[1].SetActive(false);
			shooter_ammo_axe[2].SetActive(false);
			shooter_ammo_axe[3].SetActive(false);
			shooter_ammo_pistel[0].SetActive(false);
			shooter_ammo_pistel[1].SetActive(false);
			shooter_biker_harlay.SetActive(false);
		}
		// Clears any requests set before detection. Any flag set before the first frame is
		// therefore dropped rather than handled in the same Update.
		disable_shooter = false;
		set_active_all_ammo = false;
	}
	
	//this will show axes on the screen once selected.
	public void show_axe0()
	{
		// Axe 0 needs no purchase. Picking it always equips it and stores axe_num 1.
		if (!at_axe) {
			at_axe = true;
			orig_biker.SetActive (false);
			// The camera clip is rewound to its first frame with forward speed before Play, so
			// every entry starts the move from the beginning.
			GameObject.Find ("Main Camera").animation["move_cam_for_ammo"].normalizedTime = 0;
			GameObject.Find ("Main Camera").animation["move_cam_for_ammo"].speed = 1;
			GameObject.Find ("Main Camera").animation.Play ();
			// touch_rotate on the menu model stays disabled after this. Nothing in this class
			// re-enables it.
			player_complete.GetComponent<touch_rotate> ().enabled = false;
			player_bip.SetActive (false);
			if(global_haldler.who_is_player)
			{
				shooter_biker_heavy.SetActive(true);
				shooter_biker_heavy.animation.Play("axe_right");
				// Copies global_haldler.biker onto the rig's bike mesh, so the shooter shows the
				// same bike texture as the player.
				shooter_biker_heavy.transform.FindChild("biker-v3").GetComponent<Renderer>().material.mainTexture = global_haldler.biker;
				// Freezes the clip 1.5/4 = 37.5% of the way through its length. For a 2 s
				// axe_right that is 0.75 s, when hold_animation stops it.
				Invoke ("hold_animation", 	shooter_biker_heavy.animation ["axe_right"].length / 4 * 1.5f);
				
			}
			else
			{
				shooter_biker_harlay.SetActive(true);
				shooter_biker_harlay.animation.Play("axe_right");
				shooter_biker_harlay.transform.FindChild("biker_fat-01").GetComponent<Renderer>().material.mainTexture = global_haldler.biker;
				Invoke ("hold_animation", 	shooter_biker_harlay.animation ["axe_right"].length / 4 * 1.5f);
				
			}
			shooter_ammo_axe [0].SetActive (true);
			shooter_ammo_axe [1].SetActive (false);
			shooter_ammo_axe [2].SetActive (false);
			shooter_ammo_axe [3].SetActive (false);
			axes_player_heavy [0].SetActive (true);
			axes_player_harlay [0].SetActive (true);
			// axe_num is one-based: array index i is stored as i + 1, so index 0 becomes 1.
			PlayerPrefs.SetInt ("axe_num", 1);
			axes_player_heavy [1].SetActive (false);
			axes_player_heavy [2].SetActive (false);
			axes_player_heavy [3].SetActive (false);
			axes_player_harlay [1].SetActive (false);
			axes_player_harlay [2].SetActive (false);
			axes_player_harlay [3].SetActive (false);
			// Moves the menu model to a fixed spot and turns it to yaw 310. It keeps its current x
			// tilt and zeroes z.
			player_complete.transform.position = new Vector3( -0.35f,-1.4f,-436.8f);
			player_complete.transform.eulerAngles = new Vector3(player_complete.transform.eulerAngles.x,310,0);
		} 
		else {
			// Already in the showcase: only the shown and equipped axe change, with no camera or
			// rig changes.
			shooter_ammo_axe [0].SetActive (true);
			shooter_ammo_axe [1].SetActive (false);
			shooter_ammo_axe [2].SetActive (false);
			shooter_ammo_axe [3].SetActive (false);
			axes_player_heavy [0].SetActive (true);
			axes_player_harlay [0].SetActive (true);
			PlayerPrefs.SetInt ("axe_num", 1);
			axes_player_heavy [1].SetActive (false);
			axes_player_heavy [2].SetActive (false);
			axes_player_heavy [3].SetActive (false);
			axes_player_harlay [1].SetActive (false);
			axes_player_harlay [2].SetActive (false);
			axes_player_harlay [3].SetActive (false);
		}
	}
	//this will show axes on the screen once selected.
	public void show_axe1()
	{
		// Same entry sequence as show_axe0, but equipping is gated on the get_axe_1 purchase key.
		if (!at_axe) {
			at_axe = true;
			
			orig_biker.SetActive (false);
			GameObject.Find ("Main Camera").animation["move_cam_for_ammo"].normalizedTime = 0;
			GameObject.Find ("Main Camera").animation["move_cam_for_ammo"].speed = 1;
			GameObject.Find ("Main Camera").animation.Play ();
			player_complete.GetComponent<touch_rotate> ().enabled = false;
			player_bip.SetActive (false);
			if(global_haldler.who_is_player)
			{
				shooter_biker_heavy.SetActive(true);
				shooter_biker_heavy.animation.Play("axe_right");
				shooter_biker_heavy.transform.FindChild("biker-v3").GetComponent<Renderer>().material.mainTexture = global_haldler.biker;
				Invoke ("hold_animation", 	shooter_biker_heavy.animation ["axe_right"].length / 4 * 1.5f);
				
			}
			else
			{
				shooter_biker_harlay.SetActive(true);
				shooter_biker_harlay.animation.Play("axe_right");
				shooter_biker_harlay.transform.FindChild("biker_fat-01").GetComponent<Renderer>().material.mainTexture = global_haldler.biker;
				Invoke ("hold_animation", 	shooter_biker_harlay.animation ["axe_right"].length / 4 * 1.5f);
				
			}
			shooter_ammo_axe [0].SetActive (false);
			shooter_ammo_axe [1].SetActive (true);
			shooter_ammo_axe [2].SetActive (false);
			shooter_ammo_axe [3].SetActive (false);
			// Not bought: the shooter still holds axe 1, but the player's equipped axe and axe_num
			// stay as they were and only the buy button appears. buy_item later recognises this
			// axe because shooter_ammo_axe[1] is active.
			if (PlayerPrefs.GetInt ("get_axe_1", 0) == 0) {
				buy_btn.SetActive (true);
			} else {
				axes_player_heavy [0].SetActive (false);
				axes_player_heavy [2].SetActive (false);
				axes_player_heavy [3].SetActive (false);
				// Bought: index 1 is equipped and axe_num is set to 2.
				axes_player_heavy [1].SetActive (true);
				PlayerPrefs.SetInt ("axe_num", 2);
				axes_player_harlay [0].SetActive (false);
				axes_player_harlay [2].SetActive (false);
				axes_player_harlay [3].SetActive (false);
				axes_player_harlay [1].SetActive (true);
			}
			player_complete.transform.position = new Vector3( -0.35f,-1.4f,-436.8f);
			player_complete.transform.eulerAngles = new Vector3(player_complete.transform.eulerAngles.x,310,0);
		} 
		else {
			// Same purchase gate as on first entry. buy_btn is only turned on here; buy_item and
			// hide_buy_btn turn it off.
			if (PlayerPrefs.GetInt ("get_axe_1", 0) == 0) {
				buy_btn.SetActive (true);
			} else {
				axes_player_heavy [0].SetActive (false);
				axes_player_heavy [2].SetActive (false);
				axes_player_heavy [3].SetActive (false);
				axes_player_heavy [1].SetActive (true);
				PlayerPrefs.SetInt ("axe_num", 2);
				axes_player_harlay [0].SetActive (false);
				axes_player_harlay [2].SetActive (false);
				axes_player_harlay [3].SetActive (false);
				axes_player_harlay [1].SetActive (true);
			}
			shooter_ammo_axe [0].SetActive (false);
			shooter_ammo_axe [1].SetActive (true);
			shooter_ammo_axe [2].SetActive (false);
			shooter_ammo_axe [3].SetActive (false);
		}
	}
	//this will show axes on the screen once selected.
	public void show_axe2()
	{
		// Axe index 2 pairs with the get_axe_2 key, prices[1] and axe_num 3.
		if (!at_axe) {
			at_axe = true;
			
			orig_biker.SetActive (false);
			GameObject.Find ("Main Camera").animation["move_cam_for_ammo"].normalizedTime = 0;
			GameObject.Find ("Main Camera").animation["move_cam_for_ammo"].speed = 1;
			GameObject.Find ("Main Camera").animation.Play ();
			player_complete.GetComponent<touch_rotate> ().enabled = false;
			player_bip.SetActive (false);
			if(global_haldler.who_is_player)
			{
				shooter_biker_heavy.SetActive(true);
				shooter_biker_heavy.animation.Play("axe_right");
				shooter_biker_heavy.transform.FindChild("biker-v3").GetComponent<Renderer>().material.mainTexture = global_haldler.biker;
				Invoke ("hold_animation", 	shooter_biker_heavy.animation ["axe_right"].length / 4 * 1.5f);
				
			}
			else
			{
				shooter_biker_harlay.SetActive(true);
				shooter_biker_harlay.animation.Play("axe_right");
				shooter_biker_harlay.transform.FindChild("biker_fat-01").GetComponent<Renderer>().material.mainTexture = global_haldler.biker;
				Invoke ("hold_animation", 	shooter_biker_harlay.animation ["axe_right"].length / 4 * 1.5f);
				
			}
			shooter_ammo_axe [0].SetActive (false);
			shooter_ammo_axe [1].SetActive (false);
			shooter_ammo_axe [2].SetActive (true);
			shooter_ammo_axe [3].SetActive (false);
			// Unless get_axe_2 is 1, only the buy button appears and the equipped axe stays
			// unchanged.
			if (PlayerPrefs.GetInt ("get_axe_2", 0) == 0) {
				buy_btn.SetActive (true);
			} else {
				axes_player_heavy [0].SetActive (false);
				axes_player_heavy [1].SetActive (false);
				axes_player_heavy [3].SetActive (false);
				axes_player_heavy [2].SetActive (true);
				PlayerPrefs.SetInt ("axe_num", 3);
				axes_player_harlay [0].SetActive (false);
				axes_player_harlay [1].SetActive (false);
				axes_player_harlay [3].SetActive (false);
				axes_player_harlay [2].SetActive (true);
			}
			player_complete.transform.position = new Vector3( -0.35f,-1.4f,-436.8f);
			player_complete.transform.eulerAngles = new Vector3(player_complete.transform.eulerAngles.x,310,0);
		} else {
			shooter_ammo_axe [0].SetActive (false);
			shooter_ammo_axe [1].SetActive (false);
			shooter_ammo_axe [2].SetActive (true);
			shooter_ammo_axe [3].SetActive (false);
			if (PlayerPrefs.GetInt ("get_axe_2", 0) == 0) {
				buy_btn.SetActive (true);
			} else {
				axes_player_heavy [0].SetActive (false);
				axes_player_heavy [1].SetActive (false);
				axes_player_heavy [3].SetActive (false);
				axes_player_heavy [2].SetActive (true);
				PlayerPrefs.SetInt ("axe_num", 3);
				axes_player_harlay [0].SetActive (false);
				axes_player_harlay [1].SetActive (false);
				axes_player_harlay [3].SetActive (false);
				axes_player_harlay [2].SetActive (true);
			}
		}
	}
	//this will show axes on the screen once selected.
	public void show_axe3()
	{
		// Axe index 3 pairs with the get_axe_3 key, prices[2] and axe_num 4.
		if (!at_axe) {
			at_axe = true;
			
			orig_biker.SetActive (false);
			GameObject.Find ("Main Camera").animation["move_cam_for_ammo"].normalizedTime = 0;
			GameObject.Find ("Main Camera").animation["move_cam_for_ammo"].speed = 1;
			GameObject.Find ("Main Camera").animation.Play ();
			player_complete.GetComponent<touch_rotate> ().enabled = false;
			player_bip.SetActive (false);
			if(global_haldler.who_is_player)
			{
				shooter_biker_heavy.SetActive(true);
				shooter_biker_heavy.animation.Play("axe_right");
				shooter_biker_heavy.transform.FindChild("biker-v3").GetComponent<Renderer>().material.mainTexture = global_haldler.biker;
				Invoke ("hold_animation", 	shooter_biker_heavy.animation ["axe_right"].length / 4 * 1.5f);
				
			}
			else
			{
				shooter_biker_harlay.SetActive(true);
				shooter_biker_harlay.animation.Play("axe_right");
				shooter_biker_harlay.transform.FindChild("biker_fat-01").GetComponent<Renderer>().material.mainTexture = global_haldler.biker;
				Invoke ("hold_animation", 	shooter_biker_harlay.animation ["axe_right"].length / 4 * 1.5f);
				
			}
			shooter_ammo_axe [0].SetActive (false);
			shooter_ammo_axe [1].SetActive (false);
			shooter_ammo_axe [2].SetActive (false);
			shooter_ammo_axe [3].SetActive (true);
			// Unless get_axe_3 is 1, only the buy button appears and the equipped axe stays
			// unchanged.
			if (PlayerPrefs.GetInt ("get_axe_3", 0) == 0) {
				buy_btn.SetActive (true);
			} else {
				axes_player_heavy [0].SetActive (false);
				axes_player_heavy [1].SetActive (false);
				axes_player_heavy [2].SetActive (false);
				axes_player_heavy [3].SetActive (true);
				PlayerPrefs.SetInt ("axe_num", 4);
				axes_player_harlay [0].SetActive (false);
				axes_player_harlay [1].SetActive (false);
				axes_player_harlay [2].SetActive (false);
				axes_player_harlay [3].SetActive (true);
			}
			player_complete.transform.position = new Vector3( -0.35f,-1.4f,-436.8f);
			player_complete.transform.eulerAngles = new Vector3(player_complete.transform.eulerAngles.x,310,0);
		} else {
			// Already in the showcase: the shooter switches to axe 3, with the same purchase gate
			// as above.
			shooter_ammo_axe [0].SetActive (false);
			shooter_ammo_axe [1].SetActive (false);
			shooter_ammo_axe [2].SetActive (false);
			shooter_ammo_axe [3].SetActive (true);
			if (PlayerPrefs.GetInt ("get_axe_3", 0) == 0) {
				buy_btn.SetActive (true);
			} else {
				axes_player_heavy [0].SetActive (false);
				axes_player_heavy [1].SetActive (false);
				axes_player_heavy [2].SetActive (false);
				axes_player_heavy [3].SetActive (true);
				PlayerPrefs.SetInt ("axe_num", 4);
				axes_player_harlay [0].SetActive (false);
				axes_player_harlay [1].SetActive (false);
				axes_player_harlay [2].SetActive (false);
				axes_player_harlay [3].SetActive (true);
			}
		}
	}
	//this will hold the animation on the time of the buying and selecting the weapon from the left side screen.
	//As this screen is just for the show off.
	private void hold_animation()
	{
		// The flags, not the active rig, decide which clip to stop, so both rigs are stopped.
		// at_axe is tested first, so once both flags are true only axe_right is stopped here.
		if (at_axe) 
		{
			shooter_biker_heavy.animation.Stop ("axe_right");
			shooter_biker_harlay.animation.Stop ("axe_right");
		}
		else if (at_gun) 
		{
			shooter_biker_heavy.animation.Stop ("shotgun");
			shooter_biker_harlay.animation.Stop ("shotgun");
		}
	}
	//After Buying all the axes or any gun, it will set back all the shooters weapons to normal.
	private void back_to_norm()
	{
		// Plays the rest of axe_right from 2.5/4 = 62.5% of its length, then calls next after the
		// same span. For a 2 s clip it starts at 1.25 s, ends 0.75 s later, and next runs at 1.25
		// s, about 0.5 s after the clip ends at speed 1. The axe clip is used even after a gun
		// showcase.
		if(global_haldler.who_is_player)
		{
			shooter_biker_heavy.animation["axe_right"].time = shooter_biker_heavy.animation["axe_right"].length / 4 * 2.5f;
			shooter_biker_heavy.animation.Play("axe_right");
			Invoke ("next", 	shooter_biker_heavy.animation ["axe_right"].length/4 * 2.5f);
		}
		else
		{
			shooter_biker_harlay.animation["axe_right"].time = shooter_biker_harlay.animation["axe_right"].length / 4 * 2.5f;
			shooter_biker_harlay.animation.Play("axe_right");
			Invoke ("next", 	shooter_biker_harlay.animation ["axe_right"].length/4 * 2.5f);
		}
	}
	//collaboration of other functions
	public void next()
	{
		// Returns to the menu model by hiding both rigs and showing the bike and Bip01. at_axe,
		// at_gun, the camera and touch_rotate are left unchanged.
		shooter_biker_harlay.SetActive(false);
		shooter_biker_heavy.SetActive (false);
		orig_biker.SetActive (true);
		player_bip.SetActive(true);
	}
	//This will enable all the axes Vs guns (On the shooter)
	public void set_active()//show all the weapons
	{
		// Shows all six shooter weapons at once. While more than one axe is active, buy_item takes
		// the first branch whose weapon is active, which is axe index 1.
		shooter_ammo_axe [0].SetActive (true);
		shooter_ammo_axe [1].SetActive (true);
		shooter_ammo_axe [2].SetActive (true);
		shooter_ammo_axe [3].SetActive (true);
		shooter_ammo_pistel [0].SetActive (true);
		shooter_ammo_pistel [1].SetActive (true);
	}
	//This will disable all the axes on the shooter
	public void disable_axes()
	{
		// Hides only the shooter's axes. The player's equipped axe and axe_num are not touched.
		shooter_ammo_axe [0].SetActive (false);
		shooter_ammo_axe [1].SetActive (false);
		shooter_ammo_axe [2].SetActive (false);
		shooter_ammo_axe [3].SetActive (false);
	}
	//This will disable all the guns on the shooter
	public void disable_guns()
	{
		// Hides only the shooter's guns. The gun PlayerPrefs keys are not touched.
		shooter_ammo_pistel [0].SetActive (false);
		shooter_ammo_pistel [1].SetActive (false);
	}
	//This shows the gun to the shooter once selected for show off
	//First two if_else are to show the gun which is actually used by the player(0: Shotgun,1: M4)
	public void show_gun_0()
	{
		// Gun 0 needs no purchase. Nothing is written to PlayerPrefs, and the player's gun arrays
		// are left as they are.
		if (!at_gun) {
			at_gun = true;
			
			orig_biker.SetActive (false);
			GameObject.Find ("Main Camera").animation["move_cam_for_ammo"].normalizedTime = 0;
			GameObject.Find ("Main Camera").animation["move_cam_for_ammo"].speed = 1;
			GameObject.Find ("Main Camera").animation.Play ();
			player_complete.GetComponent<touch_rotate> ().enabled = false;
			player_bip.SetActive (false);
			if(global_haldler.who_is_player)
			{
				shooter_biker_heavy.SetActive(true);
				// The heavy rig plays at 1.5x, so the hold at 1.5/4 of the length comes at 37.5%
				// in real time, which is 56.25% into the clip. This speed stays on that animation
				// state for later shotgun plays on the heavy rig.
				shooter_biker_heavy.animation["shotgun"].speed = 1.5f;
				shooter_biker_heavy.animation.Play("shotgun");
				Invoke ("hold_animation", 	shooter_biker_heavy.animation ["shotgun"].length /4 * 1.5f);
				
			}
			else
			{
				shooter_biker_harlay.SetActive(true);
				shooter_biker_harlay.animation.Play("shotgun");
				// The Harley rig keeps its current speed and holds at half the clip length. For a
				// 2 s clip that is 1 s.
				Invoke ("hold_animation", 	shooter_biker_harlay.animation ["shotgun"].length /4 * 2f);
				
			}
			
			
			
			// The shooter shows gun 0 and hides gun 1. buy_item ignores gun 0.
			shooter_ammo_pistel [0].SetActive (true);
			shooter_ammo_pistel [1].SetActive (false);
			player_complete.transform.position = new Vector3( -0.35f,-1.4f,-436.8f);
			player_complete.transform.eulerAngles = new Vector3(player_complete.transform.eulerAngles.x,310,0);
		} else {
			shooter_ammo_pistel [0].SetActive (true);
			shooter_ammo_pistel [1].SetActive (false);
		}
	}
	//This shows the gun to the shooter once selected for show off
	//second two if_else are to show the gun which is not of the player(0: Shotgun,1: M4)
	//if the gun is not bought yet it will show the buy button
	public void show_gun_1()
	{
		if (!at_gun) {
			at_gun = true;
			
			orig_biker.SetActive (false);
			GameObject.Find ("Main Camera").animation["move_cam_for_ammo"].normalizedTime = 0;
			GameObject.Find ("Main Camera").animation["move_cam_for_ammo"].speed = 1;
			GameObject.Find ("Main Camera").animation.Play ();
			player_complete.GetComponent<touch_rotate> ().enabled = false;
			player_bip.SetActive (false);
			if(global_haldler.who_is_player)
			{
				shooter_biker_heavy.SetActive(true);
				shooter_biker_heavy.animation.Play("shotgun");
				// Holds at 2/4 of the clip length. If show_gun_0 ran first on the heavy rig, the
				// 1.5x speed set there makes this 75% into the clip.
				Invoke ("hold_animation", 	shooter_biker_heavy.animation ["shotgun"].length /4 * 2f);
				
			}
			else
			{
				shooter_biker_harlay.SetActive(true);
				shooter_biker_harlay.animation.Play("shotgun");
				Invoke ("hold_animation", 	shooter_biker_harlay.animation ["shotgun"].length /4 * 2f);
				
			}
			// Only the buy button depends on get_gun. Unlike the axes, this method never equips
			// gun 1, even when it is owned; only buy_item switches the player's guns.
			if (PlayerPrefs.GetInt ("get_gun", 0) == 0) {
				buy_btn.SetActive (true);
			}
			
			shooter_ammo_pistel [0].SetActive (false);
			shooter_ammo_pistel [1].SetActive (true);
			player_complete.transform.position = new Vector3( -0.35f,-1.4f,-436.8f);
			player_complete.transform.eulerAngles = new Vector3(player_complete.transform.eulerAngles.x,310,0);
		} else {
			if (PlayerPrefs.GetInt ("get_gun", 0) == 0) {
				buy_btn.SetActive (true);
			}
			// Already in the showcase: the shooter switches to gun 1 and the buy button is shown
			// if get_gun is still 0.
			shooter_ammo_pistel [0].SetActive (false);
			shooter_ammo_pistel [1].SetActive (true);
		}
	}
	//function to buy a weapon on the basis of conditions
	public void buy_item()
	{
		// The weapon to buy is taken from which shooter weapon is active in the hierarchy, checked
		// in the order axe 1, axe 2, axe 3, gun 1. If the rig itself is hidden, activeInHierarchy
		// is false for all of them and nothing happens. Axe 0 and gun 0 are never bought.
		if(shooter_ammo_axe[1].activeInHierarchy)
		{//can get 1st axe
			// The test is strict: with exactly 500 cash the purchase is refused, while 501
			// succeeds and leaves 1.
			if(PlayerPrefs.GetInt("cash",0) > 500)
			{
				// The balance is read again and the price subtracted, so the stored cash drops by
				// exactly the cost.
				PlayerPrefs.SetInt("cash",PlayerPrefs.GetInt("cash",0) - 500);
				buy_btn.SetActive(false);
				PlayerPrefs.SetInt("get_axe_1",1);
				prices[0].SetActive(false);
				// Buying also equips the axe: key get_axe_1 goes with axe_num 2, and both rigs'
				// arrays switch to index 1.
				PlayerPrefs.SetInt("axe_num", 2);
				show_msg.SetActive(true);
				effect.Text = "Purchased";
				effect.PlayAnimation(0);
				// hide_msg runs 6 seconds later. Each attempt schedules its own call, so quick
				// repeats hide the message when the earliest call runs.
				Invoke("hide_msg",6);
				axes_player_heavy[1].SetActive(true);
				axes_player_harlay[1].SetActive(true);
				axes_player_heavy[0].SetActive(false);
				axes_player_harlay[0].SetActive(false);
				axes_player_heavy[2].SetActive(false);
				axes_player_harlay[2].SetActive(false);
				axes_player_heavy[3].SetActive(false);
				axes_player_harlay[3].SetActive(false);
			}
			else{
				show_msg.SetActive(true);
				effect.Text = "Not Enough Cash";
				effect.PlayAnimation(0);
				Invoke("hide_msg",6);
			}
		}//---------------------------------------------------
		else if(shooter_ammo_axe[2].activeInHierarchy)
		{//can get 3rd axe
			// Axe index 2 costs 2000 and must be exceeded. Success sets get_axe_2, hides prices[1]
			// and stores axe_num 3.
			if(PlayerPrefs.GetInt("cash",0) > 2000)
			{
				PlayerPrefs.SetInt("cash",PlayerPrefs.GetInt("cash",0) - 2000);
				buy_btn.SetActive(false);
				PlayerPrefs.SetInt("get_axe_2",1);
				prices[1].SetActive(false);
				PlayerPrefs.SetInt("axe_num", 3);
				show_msg.SetActive(true);
				effect.Text = "Purchased";
				effect.PlayAnimation(0);
				Invoke("hide_msg",6);
				axes_player_heavy[2].SetActive(true);
				axes_player_harlay[2].SetActive(true);
				axes_player_heavy[0].SetActive(false);
				axes_player_harlay[0].SetActive(false);
				axes_player_heavy[1].SetActive(false);
				axes_player_harlay[1].SetActive(false);
				axes_player_heavy[3].SetActive(false);
				axes_player_harlay[3].SetActive(false);
			}
			else{
				show_msg.SetActive(true);
				effect.Text = "Not Enough Cash";
				effect.PlayAnimation(0);
				Invoke("hide_msg",6);
			}
		}//---------------------------------------------------
		else if(shooter_ammo_axe[3].activeInHierarchy)
		{//can get the fourth axe
			// Axe index 3 costs 5000 and must be exceeded. Success sets get_axe_3, hides prices[2]
			// and stores axe_num 4.
			if(PlayerPrefs.GetInt("cash",0) > 5000)
			{
				PlayerPrefs.SetInt("cash",PlayerPrefs.GetInt("cash",0) - 5000);
				buy_btn.SetActive(false);
				PlayerPrefs.SetInt("get_axe_3",1);
				prices[2].SetActive(false);
				PlayerPrefs.SetInt("axe_num", 4);
				show_msg.SetActive(true);
				effect.Text = "Purchased";
				effect.PlayAnimation(0);
				Invoke("hide_msg",6);
				axes_player_heavy[3].SetActive(true);
				axes_player_harlay[3].SetActive(true);
				axes_player_heavy[0].SetActive(false);
				axes_player_harlay[0].SetActive(false);
				axes_player_heavy[1].SetActive(false);
				axes_player_harlay[1].SetActive(false);
				axes_player_heavy[2].SetActive(false);
				axes_player_harlay[2].SetActive(false);
			}
			else{
				show_msg.SetActive(true);
				effect.Text = "Not Enough Cash";
				effect.PlayAnimation(0);
				Invoke("hide_msg",6);
			}
		}//---------------------------------------------------
		else if(shooter_ammo_pistel[1].activeInHierarchy)
		{//can get the second shotgun
			// The gun costs 4000 and is saved as "gun" 2, as the axes are saved under axe_num.
			if(PlayerPrefs.GetInt("cash",0) > 4000)
			{
				PlayerPrefs.SetInt("cash",PlayerPrefs.GetInt("cash",0) - 4000);
				buy_btn.SetActive(false);
				PlayerPrefs.SetInt("get_gun",1);
				PlayerPrefs.SetInt("gun", 2);
				prices[3].SetActive(false);
				show_msg.SetActive(true);
				effect.Text = "Purchased";
				effect.PlayAnimation(0);
				Invoke("hide_msg",6);
				// Success equips gun 1 on both rigs' arrays and hides gun 0.
				guns_player_heavy[0].SetActive(false);
				guns_player_harlay[0].SetActive(false);
				guns_player_heavy[1].SetActive(true);
				guns_player_harlay[1].SetActive(true);
			}
			else{
				// Failure leaves cash, the purchase keys and the buy button unchanged, and only
				// shows the message.
				show_msg.SetActive(true);
				effect.Text = "Not Enough Cash";
				effect.PlayAnimation(0);
				Invoke("hide_msg",6);
			}
		}
	}
	/// <summary>
	/// Called through Invoke 6 seconds after every purchase attempt, successful or not.
	/// </summary>
	private void hide_msg()
	{
		show_msg.SetActive(false);
	}
	//once the buy button is clicked it will hide that button
	public void hide_buy_btn()
	{
		// Only hides the button. No purchase key or cash value changes here.
		buy_btn.SetActive(false);
	}
	
}
