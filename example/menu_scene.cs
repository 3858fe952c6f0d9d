/*
 * Creates the menu's objects in a fixed order and wires them into the menu scripts' fields, so the
 * scripts reach what they need by field or by name. Several arrays and objects go to two scripts
 * at once: the four weapon lists to set_weapon_at_start and sleectaccessories, and the music
 * toggles to the fan and the canvas. Both scripts therefore see the same instances. Objects made
 * inactive here start hidden, and creation order is the order in which the host's click searches.
 */
using UnityEngine;

/// <summary>
/// Builds the "menu" scene: the objects, names, components and inspector values the menu scripts
/// find or are wired to.
/// </summary>
static class menu_scene
{
	const string hand = "Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 Spine1/Bip01 Neck/Bip01 R Clavicle/Bip01 R UpperArm/Bip01 R Forearm/Bip01 R Hand";

	public static void build()
	{
		GameObject global = kit.make("global_haldler");
		global.AddComponent<global_haldler>();
		kit.clips(kit.at(kit.make("Main Camera"), 0f, 0f, -440f), 1f, "move_cam_for_ammo");
		kit.make("ads").AddComponent<adsController>();
		AudioClip click = new AudioClip("buton_click", 0.2f);

		// The heavy bike stays active and the harlay bike is hidden, so the heavy one shows at
		// start.
		GameObject heavy = menu_bike("tall_gay_menu", "bike_crb", "biker-v3");
		GameObject harlay = menu_bike("Fatguy-menu", "bike_body", "biker_fat-01");
		harlay.SetActive(false);
		// FindChild relies on the empty Bip01 child that menu_bike makes. Every weapon model
		// starts active, except that each bike's second gun is hidden just below.
		GameObject[] axes_heavy = kit.children(heavy.transform.FindChild("Bip01").gameObject, true, "axe_1", "axe_2", "axe_3", "axe_4");
		GameObject[] guns_heavy = kit.children(heavy.transform.FindChild("Bip01").gameObject, true, "gun_1", "gun_2");
		GameObject[] axes_harlay = kit.children(harlay.transform.FindChild("Bip01").gameObject, true, "axe_1", "axe_2", "axe_3", "axe_4");
		GameObject[] guns_harlay = kit.children(harlay.transform.FindChild("Bip01").gameObject, true, "gun_1", "gun_2");
		guns_heavy[1].SetActive(false);
		guns_harlay[1].SetActive(false);
		set_weapon_at_start weapons = global.AddComponent<set_weapon_at_start>();
		// The same four arrays go to the shop further down, so a weapon the shop shows or hides is
		// the one this script sees.
		weapons.axes_player_heavy = axes_heavy;
		weapons.guns_player_heavy = guns_heavy;
		weapons.axes_player_harlay = axes_harlay;
		weapons.guns_player_harlay = guns_harlay;

		GameObject canvas = kit.make("Canvas");
		kit.source(canvas, new AudioClip("menu_music", 90f));
		handel_canvas menu = canvas.AddComponent<handel_canvas>();
		menu.start_cat = kit.make("start_cat", canvas);
		menu.start_cat.AddComponent<RectTransform>().sizeDelta = new Vector2(1000f, 600f);
		menu.quit_cat = kit.make("quit_cat", canvas);
		menu.selection_cat = kit.make("selection_cat", canvas);
		menu.accessories_cat = kit.make("accessories_cat", canvas);
		menu.loading_cat = kit.make("loading_cat", canvas);
		menu.heavy_bike = heavy;
		menu.harlay_bike = harlay;
		menu.sound_on = kit.make("sound_on", menu.start_cat);
		menu.sound_off = kit.make("sound_off", menu.start_cat);
		menu.bike = kit.textures("bike", 10);
		menu.biker = kit.textures("biker", 9);
		menu.buton_click = click;
		menu.score = kit.text(canvas, "cash");
		menu.loading_bar = kit.image(menu.loading_cat, "loading_bar", 0f);

		GameObject gear = kit.make("settings", menu.start_cat);
		gear.AddComponent<rotate_menu_item>();
		animations_on_start_menu fan = gear.AddComponent<animations_on_start_menu>();
		fan.buton_click = click;
		fan.music = kit.make("music", gear);
		// The chained assignment gives the fan and the canvas script the same two objects.
		fan.music_on = menu.music_on = kit.make("music_on", fan.music);
		fan.music_off = menu.music_off = kit.make("music_off", fan.music);
		kit.clips(fan.music_on, 0.75f, "music");
		kit.clips(fan.music_off, 0.75f, "music");
		kit.clips(fan.share = kit.make("share", gear), 0.75f, "share");
		kit.clips(fan.more = kit.make("more", gear), 0.75f, "more");
		kit.clips(fan.like = kit.make("like", gear), 0.75f, "like");

		menu.banned_img = kit.make("banned_img", menu.selection_cat);
		menu.banned_btn_heavy = kit.make("banned_btn_heavy", menu.selection_cat);
		menu.banned_btn_harlay = kit.make("banned_btn_harlay", menu.selection_cat);

		menu.show_accessories_pile = kit.make("show_accessories_pile", menu.accessories_cat);
		menu.accessories_pile = kit.make("accessories_pile", menu.accessories_cat, false);
		kit.clips(menu.accessories_pile, 0.5f, "accesories pile anim");
		// All four tabs and their four piles start hidden; then only the first of each, the bike
		// one, is turned on.
		menu.bike_biker_axe_pistel = kit.children(menu.accessories_pile, false, "bike_colors", "biker_skins", "axes", "guns");
		menu.bike_biker_axe_pistel_piles = kit.children(menu.accessories_pile, false, "bike_pile", "biker_pile", "axe_pile", "gun_pile");
		menu.bike_biker_axe_pistel[0].SetActive(true);
		menu.bike_biker_axe_pistel_piles[0].SetActive(true);
		foreach (GameObject pile in menu.bike_biker_axe_pistel_piles)
			kit.clips(pile, 0.5f, "player_acc_bile_biker_axe_pistel");
		menu.next = kit.make("next", menu.accessories_cat);
		menu.prev = kit.make("prev", menu.accessories_cat);

		sleectaccessories shop = menu.accessories_cat.AddComponent<sleectaccessories>();
		shop.shooter_biker_heavy = shooter("shooter_heavy", "biker-v3");
		shop.shooter_biker_harlay = shooter("shooter_harlay", "biker_fat-01");
		shop.axes_player_heavy = axes_heavy;
		shop.guns_player_heavy = guns_heavy;
		shop.axes_player_harlay = axes_harlay;
		shop.guns_player_harlay = guns_harlay;
		// Three axe prices and one gun price, all shown, while the buy button starts hidden.
		shop.prices = kit.children(menu.accessories_cat, true, "price_axe_2", "price_axe_3", "price_axe_4", "price_gun_2");
		shop.buy_btn = kit.make("buy_btn", menu.accessories_cat, false);
		shop.show_msg = kit.effect(canvas, "show_msg");

		GameObject bg = kit.at(kit.make("bg"), 0f, 0f, -10f);
		bg.AddComponent<bg_image_movement>();
		kit.image(menu.start_cat, "play_glow").gameObject.AddComponent<clolor_changer>().change = 0.02f;
		kit.image(canvas, "cash_img").gameObject.AddComponent<cash_img_anim>().fadeout_amount = 0.02f;
		CircularMovement orbit = kit.make("orbit_light").AddComponent<CircularMovement>();
		orbit.target = heavy.transform;
		orbit.speed = 40f;
		orbit.distance = 3f;

		GameObject sounds = kit.make("bike_sounds");
		bike_sound_handler engine = sounds.AddComponent<bike_sound_handler>();
		AudioClip[] engine_clips = kit.sounds(1.5f, "bike_start", "bike_idle", "bike_rev");
		// Three sources go on one object, but only the first, holding bike_start, is handed to the
		// script as play_this.
		engine.play_this = kit.source(sounds, engine_clips[0]);
		kit.source(sounds, engine_clips[1]);
		kit.source(sounds, engine_clips[2]);
		engine.nitro_parent = kit.make("nitro", sounds);
		engine.nitro_left = kit.make("nitro_left", engine.nitro_parent);
		engine.nitro_right = kit.make("nitro_right", engine.nitro_parent);
		engine.nitro_left.AddComponent<ParticleSystem>();
		engine.nitro_right.AddComponent<ParticleSystem>();
		engine.start_cat = menu.start_cat;
	}

	static GameObject menu_bike(string name, string bike, string biker)
	{
		// build looks up the empty Bip01 child by that name and hangs the weapon models under it.
		GameObject obj = kit.make(name);
		obj.AddComponent<bike_rotate>();
		obj.AddComponent<touch_rotate>();
		kit.skin(obj, bike);
		kit.skin(obj, biker);
		kit.make("Bip01", obj);
		return obj;
	}

	/// <summary>The rider who shows a weapon, hidden until one is picked.</summary>
	static GameObject shooter(string name, string biker)
	{
		// No parent and inactive, so the shooter starts hidden; axe_right, added first, becomes
		// its default clip.
		GameObject obj = kit.make(name, null, false);
		kit.clips(obj, 2f, "axe_right", "shotgun");
		kit.skin(obj, biker);
		GameObject bone = obj;
		// Each path segment becomes a child of the one before, so the six weapon models end up
		// under the last of the nine segments.
		foreach (string part in hand.Split('/'))
			bone = kit.make(part, bone);
		kit.children(bone, true, "Axe", "Axe2", "Axe3", "Axe4", "gun", "gun2");
		return obj;
	}
}
