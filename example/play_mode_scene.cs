/*
 * Creates the race scene in one pass: the UI categories, the player with two bikes, cameras,
 * pickups, road gates, four traffic cars and two rivals. Each part is wired into the fields its
 * script expects. Objects passed through Engine.prefab are left out of the scene list, so their
 * scripts get no messages and their boxes never collide. Weapon lists reach set_ammo_model by
 * field name through reflection. The player's and cars' solid boxes meet as collisions, while the
 * road and rival boxes are triggers and send trigger messages.
 */
using UnityEngine;

/// <summary>
/// Builds the "play_mode" scene: the road, the traffic, the two rivals, the rider and the play
/// screen, with the names, components and inspector values the play scripts find or are wired to.
/// </summary>
static class play_mode_scene
{
	static readonly string[] cars = { "Model_Cars_Sedan", "Model_Cars_Van_Deliver", "Model_Cars_Taxi", "Model_Cars_Van_Deliver1" };

	public static void build()
	{
		kit.make("global_haldler").AddComponent<global_haldler>();
		// Removed from the scene list before destroy_falsh is added, so that script gets no Awake
		// or Update while the object stays out.
		GameObject flash = Engine.prefab(kit.make("flash"));
		flash.AddComponent<destroy_falsh>();

		GameObject canvas = kit.make("Canvas");
		canvas_handler screen = canvas.AddComponent<canvas_handler>();
		show_stats stats = canvas.AddComponent<show_stats>();
		screen.start_cat = kit.make("start_cat", canvas);
		screen.play_cat = kit.make("play_cat", canvas);
		screen.pause_cat = kit.make("pause_cat", canvas);
		screen.death_cat = kit.make("death_cat", canvas);
		screen.score = kit.text(screen.play_cat, "score");
		screen.axe_left_btn = kit.make("axe_left_btn", screen.play_cat);
		screen.axe_right_btn = kit.make("axe_right_btn", screen.play_cat);
		screen.small_ammo_btn = kit.make("small_ammo_btn", screen.play_cat);
		screen.big_ammo_btn = kit.make("big_ammo_btn", screen.play_cat);
		screen.full_health_obj = kit.make("full_health", screen.play_cat);
		screen.buy_health_obj = kit.make("buy_health", screen.play_cat, false);
		screen.health_bar = kit.image(screen.play_cat, "health_bar");
		screen.purchased = kit.effect(canvas, "purchased");
		// Nine empty bars each for the pause and death screens, stats_0 to stats_8 and
		// death_stats_0 to death_stats_8.
		stats.stats_bar = kit.bars(screen.pause_cat, "stats", 9);
		stats.stats_bar_death = kit.bars(screen.death_cat, "death_stats", 9);
		// All four countdown objects start hidden, and then three alone is shown.
		GameObject[] countdown = kit.children(screen.start_cat, false, "three", "two", "one", "go");
		foreach (GameObject number in countdown)
			kit.clips(number, 1f, "start_321");
		screen.three = countdown[0];
		screen.three.SetActive(true);
		screen.two = countdown[1];
		screen.one = countdown[2];
		screen.go = countdown[3];
		kit.clips(kit.make("left", screen.go), 1f, "go_left");
		kit.clips(kit.make("right", screen.go), 1f, "go_right");
		GameObject points_arc = kit.effect(canvas, "points_arc");

		GameObject player = kit.at(kit.make("player"), -6.585f, 0f, 0f);
		player.tag = "Player";
		// Solid box 0.4 wide, 1.5 high and 3 long, raised 0.75 so its base sits at the origin's
		// height.
		kit.box(player, new Vector3(0f, 0.75f, 0f), new Vector3(0.4f, 1.5f, 3f), false);
		player.AddComponent<AudioSource>();
		controller_script controller = player.AddComponent<controller_script>();
		set_ammo_model ammo = player.AddComponent<set_ammo_model>();
		player_actions actions = player.AddComponent<player_actions>();
		// Chained assignment, so each bike is the same instance for controller_script and
		// player_actions.
		controller.heavy_bike = actions.anim_obj_heavy = rider_bike(player, "heavy", "bike_crb", "heavy_biker", "biker-v3");
		controller.harlay_bike = actions.anim_obj_harlay = rider_bike(player, "harlay", "bike_body", "biker_fat", "biker_fat-01");
		// These clips join the six that rider_bike added, so the default clip stays start_run.
		kit.clips(actions.anim_obj_heavy, 1.5f, "stunt 2", "stunt 3", "stunt 4", "stunt 5", "waving_hand", "wave");
		kit.clips(actions.anim_obj_harlay, 1.5f, "stunt 3");
		// The names looked up here are those of the children rider_bike creates under the bike.
		actions.pistel_biker_heavy = actions.anim_obj_heavy.transform.FindChild("pistel_biker").gameObject;
		actions.pistel_biker_halay = actions.anim_obj_harlay.transform.FindChild("pistel_biker").gameObject;
		actions.biker_bone_heavy = actions.anim_obj_heavy.transform.FindChild("Bip01").gameObject;
		actions.biker_bone_harlay = actions.anim_obj_harlay.transform.FindChild("Bip01").gameObject;
		actions.cam_follow = kit.make("cam_follow", player);
		actions.flash = flash;
		// Both ray objects are scene roots and are shared with corssing_veh below.
		actions.left_raycast_obj = kit.make("left_ray");
		actions.right_raycast_obj = kit.make("right_ray");
		actions.points_arc = points_arc;
		actions.arr = kit.sounds(0.5f, "kick", "punch", "axe", "gun");
		kit.make("shooter", player).AddComponent<AudioSource>();
		weapons(ammo, actions.anim_obj_heavy, true);
		weapons(ammo, actions.anim_obj_harlay, false);

		sounds engine = player.AddComponent<sounds>();
		// Nine clips: four per bike, harlay's at indices 0 to 3 and heavy's at 4 to 7, then crash
		// at 8.
		engine.arr_clips = kit.sounds(2f, "harlay_start", "harlay_idle", "harlay_run_start", "harlay_running",
			"heavy_start", "heavy_idle", "heavy_run_start", "heavy_running", "crash");
		corssing_veh crossing = player.AddComponent<corssing_veh>();
		crossing.left_raycast_obj = actions.left_raycast_obj;
		crossing.right_raycast_obj = actions.right_raycast_obj;
		crossing.close_cross_arc = kit.effect(canvas, "close_cross_arc");
		crossing.close_cross_sound = kit.make("close_cross_sound", null, false);
		kit.source(crossing.close_cross_sound, new AudioClip("close_cross", 1f));

		GameObject camera = kit.make("Main Camera");
		kit.source(camera, null);
		camera.AddComponent<start_sound>().audio = kit.sounds(1f, "three", "two", "one", "go");
		// The rider's follow camera goes first: GetComponent<SmoothFollowCSharp> would also find the ragdoll's.
		camera.AddComponent<SmoothFollowCSharp>().target = actions.cam_follow.transform;
		SmoothFollowCSharp_rackdoll crash_camera = camera.AddComponent<SmoothFollowCSharp_rackdoll>();
		// Disabled, so the frame loop neither starts nor updates it until a script enables it; it
		// then sits 4 behind and 2 above its target.
		crash_camera.enabled = false;
		crash_camera.distance = 4f;
		crash_camera.height = 2f;
		camera.AddComponent<MotionBlur>().blurAmount = 0.5f;

		GameObject global = kit.make("global_like_obj");
		global.AddComponent<gs_in_play_mode>().cam = camera;
		// Both pickups are prefabs 0.5 above ground and, like flash, are out of the scene.
		global.AddComponent<boost>().boost_obj = Engine.prefab(kit.at(kit.make("boost_pickup"), 0f, 0.5f, 0f));
		global.AddComponent<stunt>().stunt_obj = Engine.prefab(kit.at(kit.make("stunt_pickup"), 0f, 0.5f, 0f));

		// Three trigger gates, 20 wide and 10 high, placed 945 apart along z: at 50, 995 and 1940.
		kit.box(kit.at(kit.make("road_1"), -6.5f, 0f, 50f), Vector3.zero, new Vector3(20f, 10f, 1f), true).gameObject.AddComponent<replace1>();
		kit.box(kit.at(kit.make("road_2"), -6.5f, 0f, 995f), Vector3.zero, new Vector3(20f, 10f, 1f), true).gameObject.AddComponent<replace2>();
		kit.box(kit.at(kit.make("tunnel"), -6.5f, 0f, 1940f), Vector3.zero, new Vector3(20f, 10f, 1f), true).gameObject.AddComponent<replace_tunnel>();

		for (int i = 0; i < cars.Length; i++)
			car(cars[i], i % 2 == 0 ? -7.95f : -5.22f, 80f + 80f * i, points_arc);
		// Rivals go to x = -10.2 and x = -2.8, on either side of the player at -6.585.
		rival("Enemy_left", -10.2f, player);
		rival("Enemy_right", -2.8f, player);
	}

	/// <summary>One of the rider's two bikes, with its rider, ragdoll, nitro, bones and shooter model.</summary>
	static GameObject rider_bike(GameObject player, string name, string bike, string biker, string shooter_skin)
	{
		GameObject obj = kit.make(name, player);
		// start_run is added first, so it is the default clip.
		kit.clips(obj, 1.5f, "start_run", "slow_run", "unstable", "death", "kick", "punch");
		kit.skin(obj, bike);
		kit.skin(obj, biker);
		// The ragdoll has its own skin and a Bip01 with a Rigidbody, separate from the bike's own
		// Bip01 made next.
		GameObject ragdoll = kit.make("rackdoll", obj);
		kit.skin(ragdoll, biker);
		kit.make("Bip01", ragdoll).AddComponent<Rigidbody>();
		kit.make("nitro", obj);
		kit.make("Bip01", obj);
		GameObject shooter = kit.make("pistel_biker", obj);
		kit.clips(shooter, 1.5f, "pistel", "shotgun", "axe_right", "axe_left");
		kit.skin(shooter, shooter_skin);
		return obj;
	}

	/// <summary>The axes and guns of one bike's rider and shooter, all hidden until set_ammo_model picks them.</summary>
	static void weapons(set_ammo_model ammo, GameObject bike, bool heavy)
	{
		// rider_bike named the rider heavy_biker or biker_fat, so the flag must match the bike
		// passed in.
		GameObject biker = bike.transform.FindChild(heavy ? "heavy_biker" : "biker_fat").gameObject;
		GameObject shooter = bike.transform.FindChild("pistel_biker").gameObject;
		// The suffix completes the field names: axe_player plus _heavy gives axe_player_heavy.
		string side = heavy ? "_heavy" : "_harlay";
		wire(ammo, "axe_player" + side, kit.children(biker, false, "axe_1", "axe_2", "axe_3", "axe_4"));
		wire(ammo, "gun_player" + side, kit.children(biker, false, "gun_1", "gun_2"));
		wire(ammo, "axe_shooter" + side, kit.children(shooter, false, "axe_back_1", "axe_back_2", "axe_back_3", "axe_back_4"));
		wire(ammo, "gun_shooter" + side, kit.children(shooter, false, "gun_back_1", "gun_back_2"));
		wire(ammo, "axe_shooter_lhand" + side, kit.children(shooter, false, "axe_left_1", "axe_left_2", "axe_left_3", "axe_left_4"));
		wire(ammo, "axe_shooter_rhand" + side, kit.children(shooter, false, "axe_right_1", "axe_right_2", "axe_right_3", "axe_right_4"));
		GameObject[] gun_hand = kit.children(shooter, false, "gun_hand_1", "gun_hand_2");
		foreach (GameObject gun in gun_hand)
			kit.make("flash_point", gun);
		wire(ammo, "gun_shooter_hand" + side, gun_hand);
	}

	static void wire(set_ammo_model ammo, string field, GameObject[] models)
	{
		// The name must match a public field of set_ammo_model; otherwise GetField returns null
		// and SetValue throws.
		typeof(set_ammo_model).GetField(field).SetValue(ammo, models);
	}

	/// <summary>A traffic car standing in a lane, with its wheels, bodies, target marker and fire.</summary>
	static void car(string name, float x, float z, GameObject points_arc)
	{
		GameObject obj = kit.at(kit.make(name), x, 0f, z);
		// Tagged traffic, with a solid 1.4 by 1.5 by 4 box that collides with the player's solid
		// box.
		obj.tag = "traffic";
		kit.box(obj, new Vector3(0f, 0.75f, 0f), new Vector3(1.4f, 1.5f, 4f), false);
		kit.clips(obj, 1f, "car_crash");
		movement car = obj.AddComponent<movement>();
		car.play_this = obj.AddComponent<AudioSource>();
		car.arr = kit.sounds(1f, "car_run", "car_crash");
		// The target marker and the fire start hidden.
		car.target = kit.make("target", obj, false);
		car.fire_partical = kit.make("fire", obj, false);
		car.points_arc = points_arc;
		GameObject lod0 = kit.make("LOD0", obj);
		kit.children(lod0, true, "RF_Wheel_LOD0", "LF_Wheel_LOD0", "RB_Wheel_LOD0", "LB_Wheel_LOD0");
		kit.make("Car_Body_LOD0", lod0).AddComponent<MeshRenderer>();
		kit.make("Car_Body_LOD1", kit.make("LOD1", obj)).AddComponent<MeshRenderer>();
	}

	/// <summary>A rival biker waiting 100 behind, with both bikes hidden until it picks one.</summary>
	static void rival(string name, float x, GameObject player)
	{
		GameObject obj = kit.at(kit.make(name), x, 0f, -100f);
		// A trigger box 3 wide, wider than a car's, so overlapping the player sends trigger
		// messages.
		kit.box(obj, new Vector3(0f, 0.75f, 0f), new Vector3(3f, 1.5f, 4f), true);
		obj.AddComponent<AudioSource>();
		enemy_movement rider = obj.AddComponent<enemy_movement>();
		enemy_attack attack = obj.AddComponent<enemy_attack>();
		rider.player = player;
		// Both bikes start hidden, and each is the same object for enemy_movement and
		// enemy_attack.
		rider.heavy = attack.heavy_bike = kit.make("heavy", obj, false);
		rider.harlay = attack.harlay_bike = kit.make("harlay", obj, false);
		kit.clips(rider.heavy, 1f, "slow_run", "death", "kick", "punch");
		kit.clips(rider.harlay, 1f, "slow_run", "death", "kick", "punch");
		kit.skin(rider.heavy, "bike_crb");
		kit.skin(rider.heavy, "biker-v3");
		kit.skin(rider.harlay, "bike_body");
		kit.skin(rider.harlay, "biker_fat-01");
		rider.death_biker = kit.make("death_biker", obj, false);
		kit.skin(rider.death_biker, "biker-v3");
		kit.make("HB", kit.make("health", obj));
		// Ten bike textures and eleven rider textures, rival_bike_0 to rival_bike_9 and
		// rival_biker_0 to rival_biker_10.
		rider.bike = kit.textures("rival_bike", 10);
		rider.biker = kit.textures("rival_biker", 11);
		rider.death_clip = new AudioClip("rival_death", 1f);
		attack.clip = new AudioClip("rival_attack", 0.5f);
		GameObject axe_point = kit.at(kit.make("axe_point", obj), 0f, 1f, 0f);
		// Tagged Axe_point, with a solid box one unit up; against the player's solid box it raises
		// OnCollisionEnter rather than trigger messages.
		axe_point.tag = "Axe_point";
		kit.box(axe_point, Vector3.zero, new Vector3(0.6f, 1.5f, 2f), false);
	}
}
