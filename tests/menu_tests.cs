/*
 * Drives the menu scene through the host's wait, click, key and drag commands. It asserts on what
 * the player would see: active panels and objects, animation clip speeds, textures, UI widths and
 * colours, audio state and values saved in PlayerPrefs. Each test runs on a fresh host from
 * game_test, so every time in it counts from the scene's start. Short waits give delayed panel
 * switches and animations time to finish. PlayerPrefs set before a relaunch or before opening a
 * view act as what an earlier session saved.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class menu_tests : game_test
{
	/// <summary>
	/// Bone path from the shooter model down to its right hand. Find matches it against the end of
	/// an object's ancestry, so adding a weapon name picks that weapon under the hand.
	/// </summary>
	const string hand = "shooter_heavy/Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 Spine1/Bip01 Neck/Bip01 R Clavicle/Bip01 R UpperArm/Bip01 R Forearm/Bip01 R Hand/";

	/// <summary>
	/// The named object's Animation, used to read the playing clip's name, speed and
	/// normalizedTime.
	/// </summary>
	static Animation clip_of(string name)
	{
		return obj(name).animation;
	}

	/// <summary>
	/// Main texture name on the object's first Renderer; throws if there is no renderer or texture.
	/// </summary>
	static string texture(string name)
	{
		return obj(name).GetComponent<Renderer>().material.mainTexture.name;
	}

	[Fact]
	public void launch_shows_the_start_panel_saved_settings_cash_music_and_ads()
	{
		// At 0.5 s only the start panel is up, sound is on, cash reads 0 and the banner shows;
		// neither the music nor the interstitial has started.
		run("wait 0.5");
		Assert.True(shown("start_cat"));
		foreach (string panel in new[] { "selection_cat", "accessories_cat", "quit_cat", "loading_cat" })
			Assert.False(shown(panel));
		Assert.True(shown("sound_on"));
		Assert.False(shown("sound_off"));
		Assert.Equal("0", obj("cash").GetComponent<Text>().text);
		Assert.False(obj("Canvas").GetComponent<AudioSource>().isPlaying);
		Assert.True(AdsManager.SharedObject().banner);
		Assert.False(AdsManager.SharedObject().admob_interstitial);
		// The music plays by 1.1 s, and the interstitial shows by 2.1 s.
		run("wait 0.6");
		Assert.True(obj("Canvas").GetComponent<AudioSource>().isPlaying);
		run("wait 1");
		Assert.True(AdsManager.SharedObject().admob_interstitial);

		// A saved 1 means off for Sound and Music. relaunch keeps PlayerPrefs, so the new scene
		// reads these values at start.
		PlayerPrefs.SetInt("Sound", 1);
		PlayerPrefs.SetInt("Music", 1);
		PlayerPrefs.SetInt("cash", 750);
		relaunch("menu");
		run("wait 1.5\nclick open_close_settings");
		Assert.True(shown("sound_off"));
		Assert.False(shown("sound_on"));
		Assert.True(shown("music_off"));
		Assert.False(obj("Canvas").GetComponent<AudioSource>().isPlaying);
		Assert.Equal("750", obj("cash").GetComponent<Text>().text);
	}

	[Fact]
	public void sound_button_saves_and_mutes_then_unmutes_with_a_click()
	{
		// Muting saves Sound as 1, sets the engine volume to 0 and plays no click, so no one-shot
		// audio object appears.
		run("wait 1\nclick sound_func");
		Assert.Equal(1, PlayerPrefs.GetInt("Sound"));
		Assert.True(shown("sound_off"));
		Assert.False(global_haldler.sound_flag);
		Assert.Equal(0f, obj("bike_sounds").GetComponent<bike_sound_handler>().play_this.volume);
		Assert.Null(GameObject.Find("One shot audio"));
		// Unmuting saves 0, restores volume 0.7 and plays buton_click through a one-shot object.
		run("click sound_func");
		Assert.Equal(0, PlayerPrefs.GetInt("Sound"));
		Assert.True(shown("sound_on"));
		Assert.True(global_haldler.sound_flag);
		Assert.Equal(0.7f, obj("bike_sounds").GetComponent<bike_sound_handler>().play_this.volume);
		Assert.Equal("buton_click", GameObject.Find("One shot audio").GetComponent<AudioSource>().clip.name);
	}

	[Fact]
	public void music_button_saves_and_stops_then_plays_the_music()
	{
		// music_func is reached only with the settings fan open. Music is saved as 1 for off and 0
		// for on, and the Canvas music follows it.
		run("wait 1.5\nclick open_close_settings\nclick music_func");
		Assert.Equal(1, PlayerPrefs.GetInt("Music"));
		Assert.True(shown("music_off"));
		Assert.False(shown("music_on"));
		Assert.False(obj("Canvas").GetComponent<AudioSource>().isPlaying);
		run("click music_func");
		Assert.Equal(0, PlayerPrefs.GetInt("Music"));
		Assert.True(shown("music_on"));
		Assert.True(obj("Canvas").GetComponent<AudioSource>().isPlaying);
	}

	[Fact]
	public void settings_fan_opens_forward_and_closes_backward_pausing_the_gear()
	{
		// Opening the fan plays each button's clip forward at speed 1 and stops the gear from
		// rotating.
		run("wait 1\nclick open_close_settings");
		foreach (string button in new[] { "share", "more", "like", "music_on" })
		{
			Assert.True(shown(button));
			Assert.Equal(1f, clip_of(button)[clip_of(button).playing].speed);
		}
		Assert.False(obj("settings").GetComponent<rotate_menu_item>().enabled);
		// Closing runs the clips at speed -1; at 0.7 s share still shows with normalizedTime 1. By
		// 0.8 s all are hidden and the gear rotates again.
		run("click open_close_settings\nwait 0.7");
		Assert.True(shown("share"));
		Assert.Equal(-1f, clip_of("share")["share"].speed);
		Assert.Equal(1f, clip_of("share")["share"].normalizedTime);
		run("wait 0.1");
		foreach (string button in new[] { "share", "more", "like", "music" })
			Assert.False(shown(button));
		Assert.True(obj("settings").GetComponent<rotate_menu_item>().enabled);
	}

	[Fact]
	public void share_like_and_more_reach_the_share_sheet_and_store_pages()
	{
		// These actions reach the host only as lines of text, from the share call and from
		// Application.OpenURL, which the test reads back from output.
		run("wait 1\nclick open_close_settings\nclick on_share\nclick on_like\nclick on_more");
		string said = output.ToString();
		Assert.Contains("shares Moto Stunt Fight https://play.google.com/store/apps/details?id=com.example.motostunt", said);
		Assert.Contains("opens https://play.google.com/store/apps/details?id=com.example.motostunt", said);
		Assert.Contains("opens https://play.google.com/store/apps/developer?id=Sample+Developer", said);
	}

	[Fact]
	public void play_widens_to_selection_and_escape_shrinks_back()
	{
		// One second after Play the start panel is widening, with a width between 1001 and 2299,
		// and the selection is still hidden.
		run("wait 1\nclick on_play_click\nwait 1");
		Assert.InRange(obj("start_cat").GetComponent<RectTransform>().rect.width, 1001f, 2299f);
		Assert.False(shown("selection_cat"));
		run("wait 1.5");
		Assert.True(obj("start_cat").GetComponent<RectTransform>().rect.width >= 2300f);
		Assert.True(shown("selection_cat"));
		Assert.True(obj("tall_gay_menu").GetComponent<bike_rotate>().enabled && shown("tall_gay_menu"));
		Assert.True(obj("Fatguy-menu").GetComponent<bike_rotate>().enabled && shown("Fatguy-menu"));
		// Turning 10 degrees in 0.5 s, checked to two decimal places, means 20 degrees per second.
		float turned = obj("Fatguy-menu").transform.eulerAngles.y;
		run("wait 0.5");
		Assert.Equal(10f, obj("Fatguy-menu").transform.eulerAngles.y - turned, 2);
		// Escape reverses the widening, so within 2 s the width is 1000 or less.
		run("key escape\nwait 2");
		Assert.True(shown("start_cat"));
		Assert.False(shown("selection_cat"));
		Assert.True(obj("start_cat").GetComponent<RectTransform>().rect.width <= 1000f);
	}

	[Fact]
	public void choosing_a_bike_opens_its_accessories_with_default_textures()
	{
		// The accessories panel appears only after the click's frame, hence the 0.1 s wait.
		run("wait 1\nclick on_play_click\nwait 2.5\nclick heavy_selected");
		Assert.False(shown("accessories_cat"));
		run("wait 0.1");
		Assert.True(shown("accessories_cat"));
		Assert.True(shown("tall_gay_menu"));
		Assert.False(shown("Fatguy-menu"));
		// who_is_player is true for the heavy bike and false for harlay. Each choice sets its own
		// default bike texture, with biker_8 as the rider.
		Assert.True(global_haldler.who_is_player);
		Assert.Equal("bike_0", global_haldler.bike.name);
		Assert.Equal("biker_8", global_haldler.biker.name);
		run("drag 100");
		Assert.Equal(235f, obj("tall_gay_menu").transform.eulerAngles.y, 2);

		run("click back_to_selection_menu\nclick harlay_selected\nwait 0.1");
		Assert.True(shown("Fatguy-menu"));
		Assert.False(shown("tall_gay_menu"));
		Assert.False(global_haldler.who_is_player);
		Assert.Equal("bike_5", global_haldler.bike.name);
		Assert.Equal("biker_8", global_haldler.biker.name);
	}

	[Fact]
	public void paints_and_riders_follow_the_texture_indexes()
	{
		// Paint buttons map to texture indexes out of order: on the heavy bike, blue gives bike_3
		// and black gives bike_2.
		open_accessories("heavy_selected");
		string[] paints = { "red_bike", "yellow_bike", "blue_bike", "black_bike", "gray_bike" };
		int[] heavy = { 0, 1, 3, 2, 4 };
		for (int i = 0; i < paints.Length; i++)
		{
			run("click " + paints[i]);
			Assert.Equal("bike_" + heavy[i], texture("tall_gay_menu/bike_crb"));
			Assert.Equal("bike_" + heavy[i], global_haldler.bike.name);
		}
		// Rider buttons count from 1 and textures from 0, so biker_4 selects biker_3.
		for (int i = 1; i <= 9; i++)
		{
			run("click biker_" + i);
			Assert.Equal("biker_" + (i - 1), texture("tall_gay_menu/biker-v3"));
			Assert.Equal("biker_" + (i - 1), global_haldler.biker.name);
		}
		run("click back_to_selection_menu\nclick harlay_selected\nwait 0.1");
		// The harlay bike offers orange instead of gray and uses bike textures 5 to 9.
		paints[4] = "orange_bike";
		int[] harlay = { 7, 6, 5, 8, 9 };
		for (int i = 0; i < paints.Length; i++)
		{
			run("click " + paints[i]);
			Assert.Equal("bike_" + harlay[i], texture("Fatguy-menu/bike_body"));
		}
		run("click biker_4");
		Assert.Equal("biker_3", texture("Fatguy-menu/biker_fat-01"));
	}

	[Fact]
	public void accessory_categories_step_with_prev_and_next_and_the_pile_opens_and_closes()
	{
		open_accessories("heavy_selected");
		// The piles run bike, biker, axe, gun. prev is hidden on the first and next on the last.
		run("click show_hide_accessories_pile");
		Assert.True(shown("accessories_pile"));
		Assert.False(shown("show_accessories_pile"));
		Assert.False(shown("prev"));
		run("click show_next_item_pile");
		Assert.True(shown("prev"));
		Assert.True(shown("biker_skins"));
		Assert.True(shown("bike_pile"));
		// After next, the old pile still shows and is replaced only once 0.5 s pass.
		run("wait 0.5");
		Assert.False(shown("bike_pile"));
		Assert.True(shown("biker_pile"));
		run("click show_next_item_pile\nwait 0.5\nclick show_next_item_pile\nwait 0.5");
		Assert.False(shown("next"));
		Assert.True(shown("gun_pile"));
		run("click show_prev_item_pile\nwait 0.5");
		Assert.True(shown("next"));
		Assert.True(shown("axe_pile"));
		Assert.False(shown("gun_pile"));
		run("click show_prev_item_pile\nwait 0.5\nclick show_prev_item_pile\nwait 0.5");
		Assert.False(shown("prev"));
		Assert.True(shown("bike_pile"));
		// Closing plays the pile clip at speed -1, hides it within 0.5 s and brings back the show
		// button.
		run("click show_hide_accessories_pile");
		Assert.Equal(-1f, clip_of("accessories_pile")["accesories pile anim"].speed);
		run("wait 0.5");
		Assert.False(shown("accessories_pile"));
		Assert.True(shown("show_accessories_pile"));
	}

	[Fact]
	public void weapons_show_on_the_shooter_equip_owned_axes_and_offer_unowned_ones()
	{
		PlayerPrefs.SetInt("get_axe_2", 1);
		open_accessories("heavy_selected");
		// Showing a weapon plays the camera clip forward, swaps the menu rider for shooter_heavy
		// and puts the weapon in its hand. show_axe0 saves axe_num 1 with no ownership key set.
		run("click show_axe0");
		Assert.Equal("move_cam_for_ammo", clip_of("Main Camera").playing);
		Assert.Equal(1f, clip_of("Main Camera")["move_cam_for_ammo"].speed);
		Assert.False(shown("tall_gay_menu/biker-v3"));
		Assert.True(shown("shooter_heavy"));
		Assert.True(shown(hand + "Axe"));
		Assert.Equal(1, PlayerPrefs.GetInt("axe_num"));
		// Axe 1 is not owned, so buy_btn shows and axe_num stays 1.
		run("click show_axe1");
		Assert.True(shown(hand + "Axe2"));
		Assert.True(shown("buy_btn"));
		Assert.Equal(1, PlayerPrefs.GetInt("axe_num"));
		// Axe 2 was marked owned, so axe_num becomes 3 and the menu rider carries axe_3 instead of
		// axe_1.
		run("click show_axe2");
		Assert.Equal(3, PlayerPrefs.GetInt("axe_num"));
		Assert.True(obj("tall_gay_menu/Bip01/axe_3").activeSelf);
		Assert.False(obj("tall_gay_menu/Bip01/axe_1").activeSelf);
		run("click show_axe3\nclick show_gun_0");
		Assert.True(shown(hand + "gun"));
		// The second gun replaces the first in the hand and, since it is not owned, offers
		// buy_btn.
		run("click show_gun_1");
		Assert.True(shown(hand + "gun2"));
		Assert.False(shown(hand + "gun"));
		Assert.True(shown("buy_btn"));
	}

	[Fact]
	public void buying_needs_more_cash_than_the_price_and_saves_what_was_bought()
	{
		open_accessories("heavy_selected");
		string[] picks = { "show_axe1", "show_axe2", "show_axe3", "show_gun_1" };
		int[] prices = { 500, 2000, 5000, 4000 };
		string[] owned = { "get_axe_1", "get_axe_2", "get_axe_3", "get_gun" };
		string[] labels = { "price_axe_2", "price_axe_3", "price_axe_4", "price_gun_2" };
		// Opens the pile and steps twice to reach axes; the loop steps once more before the gun.
		run("click show_hide_accessories_pile\nclick show_next_item_pile\nwait 0.5\nclick show_next_item_pile\nwait 0.5");
		for (int i = 0; i < picks.Length; i++)
		{
			if (i == 3)
				run("click show_next_item_pile\nwait 0.5");
			// Cash equal to the price is refused and changes nothing; for example, 500 against 500
			// leaves cash at 500 and get_axe_1 at 0.
			PlayerPrefs.SetInt("cash", prices[i]);
			run("click " + picks[i] + "\nclick buy_item");
			Assert.Equal("Not Enough Cash", obj("show_msg").GetComponent<EffectManager>().Text);
			Assert.Equal(prices[i], PlayerPrefs.GetInt("cash"));
			Assert.Equal(0, PlayerPrefs.GetInt(owned[i]));
			if (i == 0)
			{
				// The message stays about six seconds: it still shows at 5.9 s and is gone by 6.1
				// s.
				run("wait 5.9");
				Assert.True(shown("show_msg"));
				run("wait 0.2");
				Assert.False(shown("show_msg"));
			}
			// One more than the price buys: 501 minus 500 leaves 1, the ownership key becomes 1,
			// and the label and buy button hide.
			PlayerPrefs.SetInt("cash", prices[i] + 1);
			run("click buy_item");
			Assert.Equal("Purchased", obj("show_msg").GetComponent<EffectManager>().Text);
			Assert.Equal(1, PlayerPrefs.GetInt("cash"));
			Assert.Equal(1, PlayerPrefs.GetInt(owned[i]));
			Assert.False(shown(labels[i]));
			Assert.False(shown("buy_btn"));
		}
		// Buying also equips, so the last axe sets axe_num to 4 and the gun sets gun to 2.
		Assert.Equal(4, PlayerPrefs.GetInt("axe_num"));
		Assert.Equal(2, PlayerPrefs.GetInt("gun"));
	}

	[Fact]
	public void escape_from_the_weapon_view_returns_to_the_selection()
	{
		open_accessories("heavy_selected");
		// Escape reverses the camera clip and returns straight to the selection, with both bikes
		// turning and both choose buttons shown.
		run("click show_axe1\nkey escape");
		Assert.Equal(-1f, clip_of("Main Camera")["move_cam_for_ammo"].speed);
		Assert.False(shown("shooter_heavy"));
		Assert.True(shown("tall_gay_menu/biker-v3"));
		Assert.False(shown("buy_btn"));
		Assert.True(shown("selection_cat"));
		Assert.False(shown("accessories_cat"));
		Assert.True(obj("tall_gay_menu").GetComponent<bike_rotate>().enabled && shown("tall_gay_menu"));
		Assert.True(obj("Fatguy-menu").GetComponent<bike_rotate>().enabled && shown("Fatguy-menu"));
		Assert.True(shown("banned_btn_heavy") && shown("banned_btn_harlay"));
	}

	[Fact]
	public void start_play_hides_ads_and_bike_and_loads_play_mode_behind_the_bar()
	{
		open_accessories("harlay_selected");
		// start_play_mode hides both ads and the bike and shows the loading panel.
		run("wait 2\nclick start_play_mode");
		Assert.False(AdsManager.SharedObject().banner || AdsManager.SharedObject().admob_interstitial);
		Assert.False(shown("Fatguy-menu"));
		Assert.True(shown("loading_cat"));
		// At 0.1 s the bar reads 0.6 to three places; by 0.2 s the scene is play_mode.
		run("wait 0.1");
		Assert.Equal(0.6f, obj("loading_bar").GetComponent<Image>().fillAmount, 3);
		run("wait 0.1");
		Assert.Equal("play_mode", Engine.scene);
	}

	[Fact]
	public void escape_on_the_start_panel_asks_to_quit()
	{
		// At 1.5 s, escape swaps the start panel for the quit panel, hides the bike and drops the
		// music volume to 0.5.
		run("wait 1.5\nkey escape");
		Assert.True(shown("quit_cat"));
		Assert.False(shown("start_cat"));
		Assert.False(shown("tall_gay_menu"));
		Assert.Equal(0.5f, obj("Canvas").GetComponent<AudioSource>().volume);
		run("click quit_no");
		Assert.True(shown("start_cat") && shown("tall_gay_menu"));
		Assert.False(shown("quit_cat"));
		// quit_yes goes through Application.Quit, which sets Engine.quit and writes its line to
		// output.
		run("key escape\nclick quit_yes");
		Assert.True(Engine.quit);
		Assert.Contains("the game quits", output.ToString());
	}

	[Fact]
	public void the_start_panel_lives_with_engine_sounds_flashes_and_moving_decorations()
	{
		// With axe_num 3 saved, the menu rider carries axe_3 from the first step after relaunch.
		PlayerPrefs.SetInt("axe_num", 3);
		relaunch("menu");
		Assert.True(obj("tall_gay_menu/Bip01/axe_3").activeSelf);
		Assert.False(obj("tall_gay_menu/Bip01/axe_1").activeSelf);
		// Records positions, the gear angle and the glow alpha so the checks below can show that
		// each has changed.
		Vector3 bg = obj("bg").transform.position, orbit = obj("orbit_light").transform.position;
		float gear = obj("settings").transform.localEulerAngles.z, glow = obj("play_glow").GetComponent<Image>().color.a;
		run("wait 0.5");
		Assert.True(obj("cash_img").GetComponent<Image>().color.a < 1f);
		run("wait 1");
		Assert.True(obj("bike_sounds").GetComponent<AudioSource>().isPlaying);
		Assert.NotEqual(bg.z, obj("bg").transform.position.z);
		Assert.NotEqual(orbit.x, obj("orbit_light").transform.position.x);
		Assert.NotEqual(gear, obj("settings").transform.localEulerAngles.z);
		Assert.NotEqual(glow, obj("play_glow").GetComponent<Image>().color.a);
		// Polls up to 150 steps of 0.04 s, 6 s in all, for nitro being shown with its left
		// particles' green above 0.5.
		bool flashed = false;
		for (int frame = 0; frame < 150 && !flashed; frame++)
		{
			run("wait 0.04");
			flashed = shown("nitro") && obj("nitro_left").GetComponent<ParticleSystem>().startColor.g > 0.5f;
		}
		Assert.True(flashed);
		// Escape on the start panel hides the nitro within 0.1 s.
		run("key escape\nwait 0.1");
		Assert.False(shown("nitro"));
	}
}
