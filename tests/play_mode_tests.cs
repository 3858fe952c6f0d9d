/*
 * Drives the play_mode scene through a scripted harness and checks its objects after simulated
 * time passes. The constructor relaunches play_mode for every test, so each test's timings count
 * from the start of the countdown. Tests feed command strings to run (wait, steer, tilt, click,
 * key), then read named objects, the rider's controller_script, the global_haldler statics and
 * PlayerPrefs. Helpers such as until, flashes_during and hit advance the game in 0.04-second waits
 * and either poll a condition or tally what changed, so each assertion depends on the exact timing
 * of the commands before it.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class play_mode_tests : game_test
{
	/// <summary>
	/// xUnit builds a new instance for every test method, so this relaunch gives each test its own
	/// fresh scene at time zero.
	/// </summary>
	public play_mode_tests()
	{
		relaunch("play_mode");
	}

	/// <summary>
	/// Looked up again on every access, so it still finds the rider after relaunch or
	/// play_from_menu has replaced the scene.
	/// </summary>
	static controller_script rider { get { return GameObject.FindWithTag("Player").GetComponent<controller_script>(); } }

	static Transform at(string name)
	{
		return obj(name).transform;
	}

	static string clip_of(string name)
	{
		return obj(name).animation.playing;
	}

	static string message(string name)
	{
		return obj(name).GetComponent<EffectManager>().Text;
	}

	/// <summary>Through the menu, so the chosen bike reaches play.</summary>
	void play_from_menu(string bike)
	{
		// open_accessories selects the given bike, and start is clicked with a 0.2 s wait; the
		// assert makes sure play is reached before the caller's timings begin.
		relaunch("menu");
		open_accessories(bike);
		run("click start_play_mode\nwait 0.2");
		Assert.Equal("play_mode", Engine.scene);
	}

	[Fact]
	public void countdown_shows_three_two_one_go_then_the_play_panel()
	{
		// Right after launch the countdown shows "three" with the matching camera clip and no
		// banner; each later step follows one second apart.
		Assert.True(shown("three"));
		Assert.Equal("three", obj("Main Camera").GetComponent<AudioSource>().clip.name);
		Assert.False(AdsManager.SharedObject().banner);
		string[] steps = { "two", "one", "go" };
		foreach (string step in steps)
		{
			run("wait 1");
			Assert.True(shown(step));
			Assert.Equal(step, obj("Main Camera").GetComponent<AudioSource>().clip.name);
		}
		// By "go" the earlier digits are hidden, and the play panel replaces start_cat only one
		// second after "go".
		Assert.False(shown("one"));
		Assert.Equal("go_left", clip_of("go/left"));
		Assert.Equal("go_right", clip_of("go/right"));
		Assert.False(shown("play_cat"));
		run("wait 1");
		Assert.False(shown("start_cat"));
		Assert.True(shown("play_cat"));
		// Only the axes and small ammo are offered at the start, and the health bar is full
		// (fillAmount 1).
		Assert.True(shown("axe_left_btn") && shown("axe_right_btn") && shown("small_ammo_btn"));
		Assert.False(shown("big_ammo_btn"));
		Assert.Equal(1f, obj("health_bar").GetComponent<Image>().fillAmount);
	}

	/// <summary>
	/// Maps the 0..360 z angle to -180..180, so 350 reads as -10 and a left tilt comes out
	/// positive; the lean ranges below rely on this sign.
	/// </summary>
	static float lean()
	{
		float z = at("player").eulerAngles.z;
		return z > 180f ? z - 360f : z;
	}

	[Fact]
	public void the_rider_waits_then_rides_and_steers_and_leans_within_the_road()
	{
		// Steering works before the run starts: after 6.1 s the rider has moved sideways to x
		// -6.585 while its speed is still 0.
		run("steer -1\nwait 6.1");
		Assert.Equal(0f, rider.speed_now);
		Assert.Equal(-6.585f, at("player").position.x, 3);
		run("steer 0\nwait 0.2");
		Assert.Equal("start_run", clip_of("player/heavy"));
		run("wait 1.5");
		Assert.Equal("slow_run", clip_of("player/heavy"));
		// About 1.7 s into the ride the clip has moved from start_run to slow_run, and speed sits
		// between 4 and 4.5.
		Assert.InRange(rider.speed_now, 4f, 4.5f);
		Assert.True(at("player").position.z > 2f);
		run("steer -1\nwait 1.5");
		// 1.5 s of steering left reaches about -9.3, then 3 s of steering right reaches about
		// -3.66.
		Assert.InRange(at("player").position.x, -9.42f, -9.2f);
		run("steer 1\nwait 3");
		Assert.InRange(at("player").position.x, -3.77f, -3.55f);
		// Tilt -1 for 0.7 s gives 27 to 30 degrees, tilt 1 swings it to -20..-30 within 0.5 s, and
		// with tilt 0 it settles within half a degree in 2 s.
		run("steer 0\ntilt -1\nwait 0.7");
		Assert.InRange(lean(), 27f, 30f);
		run("tilt 1\nwait 0.5");
		Assert.InRange(lean(), -30f, -20f);
		run("tilt 0\nwait 2");
		Assert.InRange(lean(), -0.5f, 0.5f);
	}

	[Fact]
	public void the_thin_bike_leans_less()
	{
		// The harlay bike, chosen in the menu, leans only 15 to 20 degrees after a 0.4 s tilt.
		play_from_menu("harlay_selected");
		run("wait 6.5\ntilt -1\nwait 0.4");
		Assert.True(shown("player/harlay"));
		Assert.StartsWith("harlay_", obj("player").GetComponent<AudioSource>().clip.name);
		Assert.InRange(lean(), 15f, 20f);
		run("tilt 1\nwait 0.5");
		Assert.InRange(lean(), -20f, -10f);
	}

	[Fact]
	public void road_pieces_and_the_tunnel_jump_ahead_when_the_rider_enters_them()
	{
		// road_1 is still at z 50 at 12 s and has jumped to 2885 a second later; road_2 and the
		// tunnel follow at 3830 and 4775, each 945 further on.
		run("wait 12");
		Assert.Equal(50f, at("road_1").position.z);
		run("wait 1");
		Assert.Equal(2885f, at("road_1").position.z);
		run("wait 40");
		Assert.Equal(3830f, at("road_2").position.z);
		run("wait 40");
		Assert.Equal(4775f, at("tunnel").position.z);
	}

	/// <summary>
	/// Traffic models scanned when checking that some car has left the two lane positions x -7.95
	/// and -5.22.
	/// </summary>
	static readonly string[] cars = { "Model_Cars_Sedan", "Model_Cars_Van_Deliver", "Model_Cars_Taxi", "Model_Cars_Van_Deliver1" };

	/// <summary>
	/// Clicks on_boost with no wait between clicks; the loop has no cap, so it ends only if the
	/// clicks keep raising the score.
	/// </summary>
	void score_by_boosting(int score)
	{
		while (global_haldler.score < score)
			run("click on_boost");
	}

	[Fact]
	public void traffic_takes_colours_drives_by_level_returns_ahead_and_kills_on_contact()
	{
		run("wait 0.5");
		// The body materials at these indices must have been recoloured away from white within
		// half a second.
		Assert.NotEqual(Color.white, obj("Model_Cars_Sedan/LOD0/Car_Body_LOD0").GetComponent<MeshRenderer>().materials[1].color);
		Assert.NotEqual(Color.white, obj("Model_Cars_Van_Deliver/LOD0/Car_Body_LOD0").GetComponent<MeshRenderer>().materials[2].color);
		Assert.NotEqual(Color.white, obj("Model_Cars_Van_Deliver/LOD1/Car_Body_LOD1").GetComponent<MeshRenderer>().materials[1].color);
		run("wait 6");
		Assert.Equal(80f, at("Model_Cars_Sedan").position.z);
		// Reaching score 60 sets traffic level 1; a second later the sedan's z has fallen from 80
		// to about 75 and its wheel has turned.
		score_by_boosting(60);
		Assert.Equal(1, global_haldler.traffic_movement);
		run("wait 1");
		Assert.Equal(75f, at("Model_Cars_Sedan").position.z, 1);
		Assert.Equal(-7.95f, at("Model_Cars_Sedan").position.x);
		Assert.NotEqual(0f, at("Model_Cars_Sedan/LOD0/RF_Wheel_LOD0").localEulerAngles.x);
		// Once the rider has passed the sedan, it keeps dropping back for 2.9 s, then within the
		// next 0.2 s it is placed 380 to 400 ahead of where it was passed.
		until(() => obj("Model_Cars_Sedan").GetComponent<movement>().passed_by_player, 20f);
		float passed_at = at("Model_Cars_Sedan").position.z;
		run("wait 2.9");
		Assert.True(at("Model_Cars_Sedan").position.z < passed_at);
		run("wait 0.2");
		Assert.InRange(at("Model_Cars_Sedan").position.z, passed_at + 380f, passed_at + 400f);

		// Score 260 raises the traffic level to 2, after which some car must leave both lane
		// positions within 60 s without having killed the rider.
		score_by_boosting(260);
		Assert.Equal(2, global_haldler.traffic_movement);
		until(() => System.Array.Exists(cars, car => at(car).position.x != -7.95f && at(car).position.x != -5.22f), 60f);
		Assert.False(rider.death);

		// A short steer left puts the rider in traffic; death is set on contact while health is
		// still above zero.
		run("steer -1\nwait 0.2\nsteer 0");
		until(() => rider.death, 60f);
		Assert.True(rider.health > 0);
	}

	[Fact]
	public void overtakes_score_10_and_near_misses_50_with_the_arc_and_raise_the_traffic()
	{
		// A 0.04 s steer right at 7 s gives a plain overtake worth 10; the next pass is a near
		// miss that takes the score from 10 to 60 and veh_overtake to 2, which also reaches the
		// traffic level 1 threshold.
		run("wait 7\nsteer 1\nwait 0.04\nsteer 0\nwait 8");
		Assert.Equal(10, global_haldler.score);
		Assert.Equal(1, PlayerPrefs.GetInt("veh_overtake"));
		Assert.False(shown("close_cross_arc"));
		Assert.Equal(0, global_haldler.traffic_movement);
		run("wait 3");
		Assert.Equal(60, global_haldler.score);
		Assert.Equal(2, PlayerPrefs.GetInt("veh_overtake"));
		Assert.True(shown("close_cross_arc"));
		Assert.True(shown("close_cross_sound"));
		Assert.Equal(1, global_haldler.traffic_movement);
		Assert.Equal(25f, rider.speed_now, 1);
		run("wait 1.3");
		// The arc and its sound are hidden again within 1.3 s.
		Assert.False(shown("close_cross_arc") || shown("close_cross_sound"));
	}

	/// <summary>Runs frames and counts the muzzle flashes made, checking each follows the rider.</summary>
	int flashes_during(float seconds)
	{
		// A flash counts once per GameObject; when Add returns false for a flash already seen, its
		// z must sit exactly 2 ahead of the rider, so a flash's first frame is not checked.
		System.Collections.Generic.HashSet<GameObject> seen = new System.Collections.Generic.HashSet<GameObject>();
		// Time is counted in Engine.frame_time, while each pass waits 0.04 s.
		for (float t = 0f; t < seconds; t += Engine.frame_time)
		{
			run("wait 0.04");
			foreach (GameObject flash in Engine.all())
				if (flash.name == "flash(Clone)" && !seen.Add(flash))
					Assert.Equal(at("player").position.z + 2f, flash.transform.position.z, 3);
		}
		return seen.Count;
	}

	[Fact]
	public void guns_draw_flash_and_wreck_every_targeted_car_within_60_not_yet_passed()
	{
		// At 11 s only the sedan carries a target marker, so the first shot wrecks it and leaves
		// the van alone.
		run("wait 11");
		Assert.True(shown("Model_Cars_Sedan/target"));
		Assert.False(shown("Model_Cars_Van_Deliver/target"));
		// Firing swaps heavy_biker for pistel_biker; the gun moves from gun_back_1 to gun_hand_1
		// between 0.4 and 0.5 s.
		run("click on_fire");
		Assert.Equal("pistel", clip_of("player/heavy/pistel_biker"));
		Assert.False(shown("player/heavy/heavy_biker"));
		Assert.True(shown("gun_back_1"));
		run("wait 0.4");
		Assert.False(shown("gun_hand_1"));
		run("wait 0.1");
		Assert.True(shown("gun_hand_1"));
		Assert.False(shown("gun_back_1"));
		// The pistol makes two flashes in the next second and wrecks the sedan for 20, and no
		// flash clones are left afterwards.
		Assert.Equal(2, flashes_during(1f));
		Assert.Equal(20, global_haldler.score);
		Assert.Equal(1, PlayerPrefs.GetInt("veh_crash"));
		Assert.Equal("20 $$ !!", message("points_arc"));
		Assert.True(shown("Model_Cars_Sedan/fire"));
		Assert.False(obj("Model_Cars_Sedan").GetComponent<movement>().alive);
		Assert.True(obj("Model_Cars_Van_Deliver").GetComponent<movement>().alive);
		Assert.Empty(Engine.all().FindAll(o => o.name == "flash(Clone)"));
		// The shotgun, 3.5 s later, makes one flash and another 20, taking the score to 40 and
		// wrecking the van.
		run("wait 3.5\nclick on_shot_gun");
		Assert.Equal("shotgun", clip_of("player/heavy/pistel_biker"));
		Assert.Equal(1, flashes_during(1.3f));
		Assert.Equal(40, global_haldler.score);
		Assert.Equal(2, PlayerPrefs.GetInt("veh_crash"));
		Assert.False(obj("Model_Cars_Van_Deliver").GetComponent<movement>().alive);
	}

	/// <summary>Runs frames until the condition holds, for at most the given seconds.</summary>
	void until(System.Func<bool> condition, float seconds)
	{
		// The condition is tried before each step, and the loop stops at the time limit; the
		// number of steps is seconds divided by Engine.frame_time.
		for (float t = 0f; t < seconds && !condition(); t += Engine.frame_time)
			run("wait 0.04");
		// Checked once more so the test fails if time ran out before the condition held; with zero
		// seconds this is the only check.
		Assert.True(condition());
	}

	static enemy_movement rival(string name)
	{
		return obj(name).GetComponent<enemy_movement>();
	}

	/// <summary>Runs one melee action against a rival and gives the score it earned, less the cars passed meanwhile.</summary>
	int hit(string action, float wait)
	{
		// Overtakes are worth 10 each and are taken out of both readings; e.g. score 30 with one
		// overtake gives 20, and score 50 with two afterwards gives 50 - 20 - 20 = 10.
		int before = global_haldler.score - 10 * PlayerPrefs.GetInt("veh_overtake");
		run("click " + action + "\nwait " + wait);
		return global_haldler.score - 10 * PlayerPrefs.GetInt("veh_overtake") - before;
	}

	[Theory]
	[InlineData("Enemy_left", "-1", "on_punch", "on_axe_left", "punch")]
	[InlineData("Enemy_right", "1", "on_kick", "on_axe_right", "kick")]
	public void melee_hits_a_rival_beside_for_10_and_kills_it_on_the_third_for_50(string enemy, string steer, string limb, string axe, string count)
	{
		// The rider moves into the rival's lane, then waits until it is at speed 25 and the rival
		// is level with it within 1 unit.
		run("wait 6.5\nsteer " + steer + "\nwait 1.5\nsteer 0");
		until(() => rider.speed_now >= 25f && rival(enemy).reached_to_player
			&& System.Math.Abs(at(enemy).position.z - at("player").position.z) < 1f, 20f);
		// The first limb hit earns 10 and leaves 0.66 health; the axe then earns 10 without
		// raising the punch or kick counter, and a third limb hit kills for 50.
		Assert.Equal(10, hit(limb, 1.2f));
		Assert.Equal(0.66f, rival(enemy).health, 3);
		Assert.Equal("10 $$ !!", message("points_arc"));
		Assert.Equal(1, PlayerPrefs.GetInt(count));
		Assert.Equal(10, hit(axe, 1.6f));
		Assert.Equal(1, PlayerPrefs.GetInt(count));
		Assert.Equal(50, hit(limb, 0.35f));
		Assert.True(rival(enemy).enemy_death);
		Assert.True(obj(enemy).GetComponent<enemy_attack>().death);
		Assert.Equal("50 $$ !!", message("points_arc"));
		Assert.Equal(2, PlayerPrefs.GetInt(count));
		Assert.Equal(1, PlayerPrefs.GetInt("biker_crash"));

		// Whichever of heavy and harlay is active plays death; death_biker shows within 0.2 s with
		// biker_obj hidden.
		GameObject bike = rival(enemy).heavy.activeSelf ? rival(enemy).heavy : rival(enemy).harlay;
		Assert.Equal("death", bike.animation.playing);
		until(() => shown(enemy + "/death_biker"), 0.2f);
		Assert.False(rival(enemy).biker_obj.activeSelf);
		// 0.25 s later both bikes and the dead biker are hidden, and after 3 s more a bike is back
		// with the death and reached flags cleared.
		run("wait 0.25");
		Assert.False(shown(enemy + "/death_biker") || rival(enemy).heavy.activeSelf || rival(enemy).harlay.activeSelf);
		run("wait 3");
		Assert.True(rival(enemy).heavy.activeSelf || rival(enemy).harlay.activeSelf);
		Assert.False(rival(enemy).enemy_death || rival(enemy).reached_to_player);
	}

	[Theory]
	[InlineData("Enemy_left", "-1", "kick")]
	[InlineData("Enemy_right", "1", "punch")]
	public void rivals_pick_a_bike_come_up_from_behind_attack_and_jump_ahead_on_boost(string enemy, string steer, string attack)
	{
		enemy_movement r = rival(enemy);
		GameObject bike = r.heavy.activeSelf ? r.heavy : r.harlay;
		// Exactly one bike is active, and the texture number decides which: rival_bike_ 5 and
		// above goes with heavy, lower numbers with harlay.
		Assert.NotEqual(r.heavy.activeSelf, r.harlay.activeSelf);
		string paint = r.bike_obj.GetComponent<Renderer>().material.mainTexture.name;
		Assert.Equal(r.heavy.activeSelf, int.Parse(paint.Substring("rival_bike_".Length)) >= 5);
		Assert.StartsWith("rival_biker_", r.biker_obj.GetComponent<Renderer>().material.mainTexture.name);
		run("wait 6.5\nsteer " + steer + "\nwait 1.5\nsteer 0\nwait 1.8");
		// The rival waits at z -100 and moves 1.75 in its first moving frame.
		Assert.Equal(-100f, at(enemy).position.z);
		until(() => at(enemy).position.z != -100f, 0.5f);
		Assert.Equal(-100f + 1.75f, at(enemy).position.z);
		until(() => r.reached_to_player, 10f);
		// One attack takes health from 10 to 9, shown by the rival's attack clip and the rider's
		// unstable clip.
		until(() => rider.health < 10, 10f);
		Assert.Equal(9, rider.health);
		Assert.Equal(attack, bike.animation.playing);
		Assert.Equal("unstable", clip_of("player/heavy"));
		float before = at(enemy).position.z;
		// A single boost frame leaves the rival more than 225 behind its new position, yet the
		// rider still dies later with health 0.
		run("click on_boost\nwait 0.04");
		Assert.True(at(enemy).position.z > before + 225f);
		until(() => rider.death, 60f);
		Assert.Equal(0, rider.health);
	}

	[Fact]
	public void stunts_count_play_a_stunt_clip_and_score_10_and_wave_plays_wave()
	{
		// Two clicks in one frame count as a single stunt worth 10; the clip is one of four stunt
		// clips or waving_hand and returns to slow_run after 1.2 s.
		run("wait 1\nclick on_stunt\nclick on_stunt");
		Assert.Equal(1, PlayerPrefs.GetInt("stunt"));
		Assert.Contains(clip_of("player/heavy"), new[] { "stunt 2", "stunt 3", "stunt 4", "stunt 5", "waving_hand" });
		Assert.Equal(10, global_haldler.score);
		Assert.Equal("10 $$ !!", message("points_arc"));
		run("wait 1.2");
		Assert.Equal("slow_run", clip_of("player/heavy"));
		run("click on_wave");
		Assert.Equal("wave", clip_of("player/heavy"));

		// On the harlay bike the clip checked is stunt 3.
		play_from_menu("harlay_selected");
		run("wait 1\nclick on_stunt");
		Assert.Equal("stunt 3", clip_of("player/harlay"));
	}

	static System.Collections.Generic.List<GameObject> clones(string name)
	{
		// Unity names instantiated copies with a "(Clone)" suffix, which is what this matches.
		return Engine.all().FindAll(o => o.name == name + "(Clone)");
	}

	[Fact]
	public void boost_speeds_up_for_5_s_with_nitro_and_the_camera_pulled_back()
	{
		// A boost sets player_speed 40 and change rate 1.5, shows nitro and pulls the camera to
		// distance 3.25 and height 1.85.
		SmoothFollowCSharp camera = obj("Main Camera").GetComponent<SmoothFollowCSharp>();
		run("wait 1");
		Assert.True(obj("Main Camera").GetComponent<MotionBlur>().blurAmount < 0.5f);
		run("click on_boost\nwait 0.04");
		Assert.Equal(1, PlayerPrefs.GetInt("boost"));
		Assert.Equal(10, global_haldler.score);
		Assert.Equal(40f, global_haldler.player_speed);
		Assert.Equal(1.5f, global_haldler.speed_change_rate);
		Assert.True(shown("player/heavy/nitro"));
		Assert.Equal(3.25f, camera.distance);
		Assert.Equal(1.85f, camera.height);
		// Between 4.9 and 5.1 s the speed drops back to 25; the camera eases to 2.75 and 1.3 in
		// about 0.2 s, and blur is off a second later.
		run("wait 4.9");
		Assert.Equal(40f, global_haldler.player_speed);
		run("wait 0.2");
		Assert.Equal(25f, global_haldler.player_speed);
		Assert.Equal(1f, global_haldler.speed_change_rate);
		Assert.False(shown("player/heavy/nitro"));
		Assert.True(camera.distance < 3.25f);
		run("wait 0.2");
		Assert.Equal(2.75f, camera.distance, 3);
		Assert.Equal(1.3f, camera.height, 3);
		run("wait 1");
		Assert.False(obj("Main Camera").GetComponent<MotionBlur>().enabled);
	}

	[Fact]
	public void pickups_appear_120_ahead_in_a_lane_boost_every_12_to_19_s_and_stunt_from_15_s()
	{
		float stunt_at = 0f, last_boost = 0f;
		// Each frame it looks for pickups exactly 120 ahead of the rider, which must lie in lane x
		// -7.81 or -4.95.
		for (float t = 0f; t < 45f; t += Engine.frame_time)
		{
			run("wait 0.04");
			foreach (string pickup in new[] { "boost_pickup", "stunt_pickup" })
				foreach (GameObject made in clones(pickup))
					if (made.transform.position.z == at("player").position.z + 120f)
					{
						Assert.Contains(made.transform.position.x, new[] { -7.81f, -4.95f });
						if (pickup == "stunt_pickup" && stunt_at == 0f)
							stunt_at = t;
						if (pickup == "boost_pickup")
						{
							// Gaps between boost pickups must be 12 to 20.1 s, the first gap
							// counting from 0; the first stunt pickup must appear between 15 and
							// 25.1 s.
							Assert.InRange(t - last_boost, 12f, 20.1f);
							last_boost = t;
						}
					}
		}
		Assert.True(clones("boost_pickup").Count >= 2);
		Assert.InRange(stunt_at, 15f, 25.1f);
	}

	[Fact]
	public void health_shows_on_the_bar_and_buys_back_at_100_score_a_point()
	{
		// Buying at full health shows the cash message and keeps full_health up; the message stays
		// until about 12.7 s.
		run("wait 4.5\nclick purchase_health");
		Assert.Equal("You Dont Have Enough Cash", message("purchased"));
		Assert.True(shown("full_health"));
		Assert.False(shown("buy_health"));
		run("wait 8.2");
		Assert.True(shown("purchased"));
		run("wait 0.1");
		Assert.False(shown("purchased"));

		// A lane change leads to a hit that drops health to 9, which the bar shows as 0.9.
		run("steer -1\nwait 1.5\nsteer 0");
		until(() => rider.health == 9, 30f);
		run("wait 0.04");
		Assert.Equal(0.9f, obj("health_bar").GetComponent<Image>().fillAmount, 3);
		Assert.True(shown("buy_health"));
		Assert.False(shown("full_health"));
		score_by_boosting(global_haldler.score + 10);
		int score = global_haldler.score;
		run("click purchase_health");
		Assert.Equal(9, rider.health);
		// Health stays 9 and the score must equal score % 100, which together with the cash
		// message means a score under 100 buys nothing.
		Assert.Equal(score % 100, global_haldler.score);
		Assert.Equal("You Dont Have Enough Cash", message("purchased"));

		until(() => rider.health == 7, 30f);
		// At health 7 with at least 750 score, three points cost 3 × 100 = 300 and health refills
		// to 10.
		score_by_boosting(750);
		score = global_haldler.score;
		run("click purchase_health\nwait 0.04");
		Assert.Equal(10, rider.health);
		Assert.Equal(score - 300, global_haldler.score);
		Assert.True(shown("full_health"));
		Assert.Equal(1f, obj("health_bar").GetComponent<Image>().fillAmount);
	}

	[Fact]
	public void escape_pauses_with_stats_cash_and_ads_and_the_button_resumes()
	{
		// Seeded values reach the pause stats: one boost takes cash from 100 to 110, shown as 110
		// / 1,000,000, with distt as 5000 / 1,000,000.
		PlayerPrefs.SetInt("cash", 100);
		PlayerPrefs.SetInt("distt", 5000);
		run("wait 4.5\nclick on_boost\nkey escape");
		Assert.True(shown("pause_cat"));
		Assert.False(shown("play_cat"));
		Assert.Equal(110, PlayerPrefs.GetInt("cash"));
		Assert.Equal(1f / 500f, obj("stats_5").GetComponent<Image>().fillAmount, 5);
		Assert.Equal(110f / 1000000f, obj("stats_0").GetComponent<Image>().fillAmount, 6);
		Assert.Equal(5000f / 1000000f, obj("stats_3").GetComponent<Image>().fillAmount, 6);
		// Pausing zeroes timeScale and volume and shows both ads; the rider's z stays fixed
		// through 3 s of waits.
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(0f, AudioListener.volume);
		Assert.True(AdsManager.SharedObject().banner && AdsManager.SharedObject().heyzap_interstitial);
		float z = at("player").position.z;
		run("wait 3");
		Assert.Equal(z, at("player").position.z);
		run("click Pause_resume");
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(1f, AudioListener.volume);
		Assert.False(AdsManager.SharedObject().banner || AdsManager.SharedObject().heyzap_interstitial);
		Assert.True(shown("play_cat"));
		Assert.False(shown("pause_cat"));
		run("wait 3");
		Assert.True(at("player").position.z > z);
	}

	/// <summary>Rides into the first car, in the left lane.</summary>
	void crash()
	{
		// At 7 s a 0.2 s steer left meets the first car; the extra frame lets the crash effects
		// start before callers assert.
		run("wait 7\nsteer -1\nwait 0.2\nsteer 0");
		until(() => rider.death, 10f);
		run("wait 0.04");
	}

	[Fact]
	public void a_crash_throws_the_ragdoll_then_shows_the_death_panel()
	{
		run("wait 0.3\nclick on_boost");
		crash();
		Assert.False(shown("player/heavy/heavy_biker"));
		Assert.True(shown("player/heavy/rackdoll"));
		// The ragdoll root gets one force (0, 7500, 15000), time slows to 0.6, and the ragdoll
		// camera sits at offset (0, 2, -4).
		Assert.Equal(new Vector3(0f, 7500f, 15000f), obj("rackdoll/Bip01").GetComponent<Rigidbody>().forces[0]);
		Assert.Equal(0.6f, Time.timeScale);
		Assert.False(obj("Main Camera").GetComponent<SmoothFollowCSharp>().enabled);
		Assert.Equal(at("rackdoll/Bip01"), obj("Main Camera").GetComponent<SmoothFollowCSharp_rackdoll>().target);
		Assert.Equal(at("rackdoll/Bip01").position + new Vector3(0f, 2f, -4f), at("Main Camera").position);
		Assert.Equal("crash", obj("player").GetComponent<AudioSource>().clip.name);
		run("wait 3.5");
		// player_death turns on 3.5 to 3.8 s after the crash, and the death panel follows 2.3 to
		// 2.6 s later, with cash 10 from the one boost.
		Assert.False(global_haldler.player_death);
		until(() => global_haldler.player_death, 0.3f);
		run("wait 2.3");
		Assert.False(shown("death_cat"));
		run("wait 0.3");
		Assert.True(shown("death_cat"));
		Assert.False(shown("play_cat"));
		Assert.Equal(10, PlayerPrefs.GetInt("cash"));
		Assert.Equal(1f / 500f, obj("death_stats_5").GetComponent<Image>().fillAmount, 5);
		Assert.Equal(0f, Time.timeScale);
		Assert.True(AdsManager.SharedObject().banner && AdsManager.SharedObject().unity_ads);
	}

	[Fact]
	public void restart_replays_from_a_fresh_run_and_the_menu_reopens_on_the_last_bike()
	{
		// Leaving for the menu restores time and volume and shows an admob interstitial, which is
		// off again 2 s after a later return.
		run("wait 4.5\nkey escape\nclick move_to_menu\nwait 2.1");
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(1f, AudioListener.volume);
		Assert.True(AdsManager.SharedObject().admob_interstitial);
		play_from_menu("harlay_selected");
		// Restart reloads play_mode with score 0 and the countdown but keeps the harlay bike; the
		// menu then reopens on accessories with Fatguy-menu shown.
		run("wait 4.5\nclick on_boost\nkey escape\nclick restart\nwait 0.04");
		Assert.Equal("play_mode", Engine.scene);
		Assert.Equal(0, global_haldler.score);
		Assert.Equal(1f, Time.timeScale);
		Assert.True(shown("three"));
		Assert.True(shown("player/harlay"));
		run("wait 4.5\nkey escape\nclick move_to_menu\nwait 0.5");
		Assert.Equal("menu", Engine.scene);
		Assert.True(shown("accessories_cat"));
		Assert.False(shown("start_cat"));
		Assert.True(shown("Fatguy-menu"));
		Assert.False(shown("tall_gay_menu"));
		run("wait 2");
		Assert.False(AdsManager.SharedObject().admob_interstitial);
	}

	[Fact]
	public void the_engine_plays_its_bike_clips_and_the_crash_and_nothing_with_sound_off()
	{
		AudioSource engine = obj("player").GetComponent<AudioSource>();
		// Each engine clip must be current and playing when checked: heavy_start at 0.7 s,
		// heavy_idle at 2.7, heavy_run_start at 4.7 and heavy_running at 6.2.
		string[] chain = { "heavy_start", "heavy_idle", "heavy_run_start", "heavy_running" };
		float[] times = { 0.7f, 2f, 2f, 1.5f };
		for (int i = 0; i < chain.Length; i++)
		{
			run("wait " + times[i]);
			Assert.Equal(chain[i], engine.clip.name);
			Assert.True(engine.isPlaying);
		}
		crash();
		Assert.Equal("crash", engine.clip.name);

		// With the Sound pref set to 1 before the relaunch, the engine source stays silent while
		// riding and after the crash.
		PlayerPrefs.SetInt("Sound", 1);
		relaunch("play_mode");
		run("wait 7");
		Assert.False(obj("player").GetComponent<AudioSource>().isPlaying);
		crash();
		Assert.False(obj("player").GetComponent<AudioSource>().isPlaying);
	}
}
