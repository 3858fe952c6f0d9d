/*
 * Runs the front-end menu scene. It switches between a start panel, a two-bike selection panel, an
 * accessories panel, a quit prompt and a loading panel, and it places the heavy and harlay bike
 * models in front of the camera for each panel. Start reads the saved Music and Sound settings,
 * where 0 means on. When global_haldler.start_play is set, Start skips the start panel and reopens
 * the accessories panel for the bike chosen last time. Update animates the start panel and sends
 * Escape to the back action of whichever panel is open. Skin buttons repaint a model and record
 * the texture in global_haldler, and start_play_mode loads the play_mode scene in the background
 * while OnGUI draws its progress.
 */
using UnityEngine;
using UnityEngine.UI;

public class handel_canvas : MonoBehaviour {

	/// <summary>
	/// Top-level panels. The Escape handler in Update checks start, selection, accessories and quit
	/// in that order and acts on the first one that is active.
	/// </summary>
	public GameObject start_cat,quit_cat,selection_cat,accessories_cat,loading_cat;  
	/// <summary>
	/// The two selectable models. On the selection panel they spin through bike_rotate. Once one is
	/// chosen it turns by touch through touch_rotate. On the start panel the heavy bike has both
	/// components off.
	/// </summary>
	public GameObject heavy_bike,harlay_bike;
	
	/// <summary>
	/// True after heavy_selected and false after harlay_selected. The colour and biker buttons use
	/// it to decide which model to repaint.
	/// </summary>
	bool player_type;
	
	public GameObject sound_on,sound_off;
	/// <summary>
	/// Mirrors the PlayerPrefs "Sound" key: 0 means on and 1 means off.
	/// </summary>
	int sound;
	
	public GameObject music_on,music_off;
	/// <summary>
	/// Mirrors the PlayerPrefs "Music" key: 0 means on. Menu transitions change audio.volume only
	/// while this is 0.
	/// </summary>
	int music;
	
	
	/// <summary>
	/// Drive the panel animation in Update. The hide flag widens start_cat to 2300 and then opens
	/// the selection panel; the show flag narrows it back to 1000.
	/// </summary>
	bool hide_items_on_start_screen,show_items_on_start_screen;
	/// <summary>
	/// Added to by 20 on every animated frame, so the panel resize speeds up as it goes. Start and
	/// the end of the narrowing both set it back to 2.
	/// </summary>
	int move_speed;
	
	/// <summary>
	/// Skins indexed by hand. The heavy bike uses 0 to 4 and the harlay bike uses 5 to 9, so the
	/// array needs at least ten entries.
	/// </summary>
	public Texture[] bike;
	/// <summary>
	/// biker_N applies entry N-1, and both selection methods default to entry 8, so at least nine
	/// entries are needed.
	/// </summary>
	public Texture[] biker;
	
	public AudioClip buton_click;
	/// <summary>
	/// Shows the saved "cash" value, which is 0 when the key is missing.
	/// </summary>
	public Text score;
	/// <summary>
	/// True while the accessories pile is open. Both back_to_selection_menu and start_play_mode
	/// reset it to closed without animating.
	/// </summary>
	bool accessories_pile_status;
	/// <summary>
	/// Index of the current category in the two arrays below. The next button is hidden at 3 and
	/// the prev button at 0, so clicks keep it within 0 to 3.
	/// </summary>
	int cat_num;
	public GameObject show_accessories_pile,accessories_pile;
	/// <summary>
	/// Parallel arrays: entry i of each belongs to the same category. Both need at least four
	/// entries because cat_num reaches 3.
	/// </summary>
	public GameObject[] bike_biker_axe_pistel,bike_biker_axe_pistel_piles;
	public GameObject next,prev;
	
	/// <summary>
	/// banned_img is moved to y -264 for harlay or -156 for heavy. The chosen bike's banned button
	/// is hidden and back_to_selection_menu shows both again.
	/// </summary>
	public GameObject banned_img;
	public GameObject banned_btn_heavy,banned_btn_harlay;
	//^ LOADING AGSYNC STUFF
	private AsyncOperation load_operation;
	public Image loading_bar;
	/// <summary>
	/// The first branch builds a fresh start panel. The second runs when the scene is entered again
	/// after start_play_mode, and it goes straight to the accessories panel for the stored bike.
	/// </summary>
	void Start()
	{
		if(!global_haldler.start_play)
		{
			// OnGUI updates the loading bar only while this is non-null.
			load_operation=null;
			start_cat.SetActive(true);
			selection_cat.SetActive(false);
			accessories_cat.SetActive(false);
			quit_cat.SetActive(false);
			loading_cat.SetActive(false);
			
			// A missing key reads as 0, so music is on by default. PlayDelayed(1) starts the clip
			// after one second.
			music=PlayerPrefs.GetInt("Music",0);
	        if(music==0)
	        {
			  music_on.SetActive(true);
			  music_off.SetActive(false);
			  audio.PlayDelayed(1);
			}           
		    else
		    {
			  music_on.SetActive(false);
			  music_off.SetActive(true);
			  audio.Stop();
			}
				
			
			// Button handlers check global_haldler.sound_flag before playing the click clip, so it
			// must match the saved setting.
			sound=PlayerPrefs.GetInt("Sound",0);
		    if(sound==0)
			{
	          sound_on.SetActive(true);
			  sound_off.SetActive(false);
			  global_haldler.sound_flag=true;	
			}     
		    else
		    {
			  sound_on.SetActive(false);
			  sound_off.SetActive(true);
			  global_haldler.sound_flag=false;
			}
		    // Only the heavy bike is placed for the start panel. Both rotators are turned off so
		    // that it stays still.
		    heavy_bike.transform.position=new Vector3(-0.33f,-1.25f,-437.5f);

			heavy_bike.transform.eulerAngles=new Vector3(270,270,0);

			heavy_bike.GetComponent<bike_rotate>().enabled=false;
			heavy_bike.GetComponent<touch_rotate>().enabled=false;
			
			hide_items_on_start_screen=false;
			show_items_on_start_screen=false;
			
			
			move_speed=2;
        }
		else
		{
			
		    
			loading_cat.SetActive(false);
		    // Set to 1 because the panel animation scales by Time.deltaTime and the Invoke delays
		    // run on scaled time, and both stall when the time scale is 0.
		    Time.timeScale=1;
			start_cat.SetActive(false);
			music=PlayerPrefs.GetInt("Music",0);
	        if(music==0)
	        {
			  music_on.SetActive(true);
			  music_off.SetActive(false);
			  audio.PlayDelayed(1);
			  AudioListener.volume=1;
			}           
		    else
		    {
			  music_on.SetActive(false);
			  music_off.SetActive(true);
			  audio.Stop();
			}
				
			
			sound=PlayerPrefs.GetInt("Sound",0);
		    if(sound==0)
			{
	          sound_on.SetActive(true);
			  sound_off.SetActive(false);
			  global_haldler.sound_flag=true;
			  AudioListener.volume=1;	
			}     
		    else
		    {
			  sound_on.SetActive(false);
			  sound_off.SetActive(true);
			  global_haldler.sound_flag=false;
			}
		    
			// who_is_player true means heavy. Each selection method schedules accessories_menu 0.1
			// s later, which is how this path reaches the accessories panel.
			if(global_haldler.who_is_player)
			{
				heavy_selected();
			}
			else
			{
				harlay_selected(); 
			}	
				
		}
		
		 // Runs on both paths: the accessories pile starts closed on category 0, with prev hidden.
		 accessories_pile_status=false;
		 cat_num=0;
		 prev.SetActive(false);
		// Concatenating with "" turns the stored int into text.
		score.text=""+PlayerPrefs.GetInt("cash",0);

	}
	void OnGUI()
	{   //^ LOAQDING THE SCENE ANSYNCLY
		// load_operation is non-null only after start_play_mode, so the bar updates only while loading.
		// fillAmount follows progress, which runs from 0 to 1.
		if(load_operation!=null)
		{
			// With activation allowed, the loaded scene replaces this one as soon as loading
			// completes, so progress does not hold at 0.9.
			load_operation.allowSceneActivation=true;
		loading_bar.fillAmount=load_operation.progress;
		}	
	}
	/// <summary>
	/// While the panel is being animated, Escape is not read at all.
	/// </summary>
	void Update()
	{
		if(hide_items_on_start_screen)
		{
			// At 60 fps, frame n adds (2+20n)/60 pixels, so the total after n frames is about
			// n²/6. Growing from 1000 to 2300 (1300 px) therefore takes about 88 frames, roughly
			// 1.5 s.
			if(start_cat.GetComponent<RectTransform>().rect.width<2300)
			{
				start_cat.GetComponent<RectTransform>().sizeDelta=new Vector2(start_cat.GetComponent<RectTransform>().rect.width+move_speed*Time.deltaTime,start_cat.GetComponent<RectTransform>().rect.height);
				move_speed=move_speed+20;
			}
			else
			{
			  // The flag is cleared before selection_menu runs, so the selection panel opens only
			  // once.
			  hide_items_on_start_screen=false;
			  selection_menu();
			}
			
		}
		else if(show_items_on_start_screen)
		{
			if(start_cat.GetComponent<RectTransform>().rect.width>1000)
			{
				start_cat.GetComponent<RectTransform>().sizeDelta=new Vector2(start_cat.GetComponent<RectTransform>().rect.width-move_speed*Time.deltaTime,start_cat.GetComponent<RectTransform>().rect.height);
				move_speed=move_speed+20;
			}
			else
			{
			  show_items_on_start_screen=false;
			  // Resetting to 2 makes the next resize start slow again.
			  move_speed=2;
			  
			  
			}
		}
		else if(Input.GetKeyDown(KeyCode.Escape))
		{
			// On the start panel, Escape opens the quit prompt, hides the heavy bike and halves
			// the music if it is on. quit_no reverses all three.
			if(start_cat.activeInHierarchy)
			{
				start_cat.SetActive(false);
				quit_cat.SetActive(true);
				heavy_bike.SetActive(false);
				if(music==0)
				{
				 audio.volume=0.5f;
				}
			}
			else if(selection_cat.activeInHierarchy)
			{
				back_to_start_menu();
			}
			else if(accessories_cat.activeInHierarchy)
			{
				back_to_selection_menu();
			}
			else if(quit_cat.activeInHierarchy)
			{
				quit_no();
			}
		}
				
	}
	//MUSIC AND SOUND SETTING
	public void sound_func()
	{
		// Decides which way to toggle from the icon that is showing, not from the sound field. It
		// saves 1 for off and 0 for on, and it looks up the object named bike_sounds on every call
		// to set its bike_sound_handler's play_this volume to 0 or 0.7.
		if(sound_on.activeInHierarchy)
		{
		  PlayerPrefs.SetInt("Sound",1);	
		  sound_on.SetActive(false);
		  sound_off.SetActive(true);
		  global_haldler.sound_flag=false;
		  GameObject.Find("bike_sounds").GetComponent<bike_sound_handler>().play_this.volume=0;
		  sound=1;
		}
		else
		{
			// The click plays here even though sound_flag is still false, so turning sound on is
			// heard.
			AudioSource.PlayClipAtPoint(buton_click,gameObject.transform.position,0.4f);
			PlayerPrefs.SetInt("Sound",0);
			sound_on.SetActive(true);
			sound_off.SetActive(false);
			global_haldler.sound_flag=true;
			GameObject.Find("bike_sounds").GetComponent<bike_sound_handler>().play_this.volume=0.7f;
			sound=0;
		}
	}
    /// <summary>
    /// Also decides from the visible icon. It moves the newly shown icon onto the hidden one's
    /// position so the two share one spot. Play restarts the music immediately, without Start's
    /// one-second delay.
    /// </summary>
    public void music_func()
	{
		if(music_on.activeInHierarchy)
		{
		  PlayerPrefs.SetInt("Music",1);	
		  music_on.SetActive(false);
		  music_off.SetActive(true);
		  music_off.transform.position=music_on.transform.position;
		  audio.Stop();
		  music=1;	  
		}
		else
		{
		  PlayerPrefs.SetInt("Music",0);	
		  music_on.SetActive(true);
		  music_off.SetActive(false);
		  music_on.transform.position=music_off.transform.position;
		  audio.Play();
		  music=0;	
		}

	}
	

	/// <summary>
	/// Only starts the widening animation. The selection panel opens later, when Update sees the
	/// width reach 2300.
	/// </summary>
	public void on_play_click()
	{
		hide_items_on_start_screen=true;
		if(music==0)
		{
		 audio.volume=0.5f;
		}		
		if(global_haldler.sound_flag)
		{
		 AudioSource.PlayClipAtPoint(buton_click,gameObject.transform.position,0.4f);
		}
	}
	
	
	/// <summary>
	/// Turning each bike off and then on makes Unity call OnDisable and then OnEnable on its
	/// scripts before the bike is repositioned.
	/// </summary>
	void selection_menu()
	{
		  start_cat.SetActive(false);
		  selection_cat.SetActive(true);
		  heavy_bike.SetActive(false);
		  harlay_bike.SetActive(false);
		  heavy_bike.SetActive(true);
		  harlay_bike.SetActive(true);
		  
		  // Places the bikes side by side at x = ±2.25, each spinning on bike_rotate with touch
		  // turned off.
		  harlay_bike.transform.position=new Vector3(2.25f,-1.4f,-435.5f);
		  heavy_bike.transform.position=new Vector3(-2.25f,-1.4f,-435.5f);
		  harlay_bike.transform.eulerAngles=new Vector3(0,270,0);
		  heavy_bike.transform.eulerAngles=new Vector3(270,270,0);
		  
		  heavy_bike.GetComponent<bike_rotate>().enabled=true;
		  heavy_bike.GetComponent<touch_rotate>().enabled=false;
		  harlay_bike.GetComponent<bike_rotate>().enabled=true;
		  harlay_bike.GetComponent<touch_rotate>().enabled=false;
	}
	
	/// <summary>
	/// Starts the narrowing animation and sets the music to 0.2, quieter than the 0.5 used on the
	/// selection path. Only the heavy bike stays visible. The harlay bike is hidden with
	/// touch_rotate left on.
	/// </summary>
	public void back_to_start_menu()
	{
		
		 if(global_haldler.sound_flag)
		  {
		    AudioSource.PlayClipAtPoint(buton_click,gameObject.transform.position,0.4f); 
		  }
		 
		  selection_cat.SetActive(false);
		  start_cat.SetActive(true);
		  if(music==0)
		  {
		   audio.volume=0.2f;	
		  }
		  
		  heavy_bike.transform.position=new Vector3(-0.33f,-1f,-437.5f);
			heavy_bike.transform.eulerAngles=new Vector3(270,270,0);
		  heavy_bike.GetComponent<bike_rotate>().enabled=false;
		  heavy_bike.GetComponent<touch_rotate>().enabled=false;
		  harlay_bike.SetActive(false);
		  show_items_on_start_screen=true;
		  harlay_bike.GetComponent<bike_rotate>().enabled=false;
		  harlay_bike.GetComponent<touch_rotate>().enabled=true;
	}

	
	/// <summary>
	/// Shows only the harlay bike, centred and turned by touch, and records it in global_haldler.
	/// It sets default skins bike[5] and biker[8] and schedules accessories_menu, which Invoke
	/// calls by its string name.
	/// </summary>
	public void harlay_selected()
	{
		 if(global_haldler.sound_flag)
		  {
		     AudioSource.PlayClipAtPoint(buton_click,gameObject.transform.position,0.4f);
		  }

		    heavy_bike.SetActive(false);
		   harlay_bike.SetActive(false);
           harlay_bike.SetActive(true);
		   player_type=false;  	
		   harlay_bike.transform.position=new Vector3(-0.35f,-1.2f,-436.8f);
		   harlay_bike.GetComponent<bike_rotate>().enabled=false;
		   harlay_bike.GetComponent<touch_rotate>().enabled=true;
		   harlay_bike.transform.eulerAngles=new Vector3(0,270,0);	
		   global_haldler.who_is_player=false;
		   Invoke("accessories_menu",0.1f);
		   
		   banned_img.transform.localPosition=new Vector3(banned_img.transform.localPosition.x,-264,banned_img.transform.localPosition.z);
		   banned_btn_harlay.SetActive(false);
		   global_haldler.bike=bike[5];
		   global_haldler.biker=biker[8];

	}
	/// <summary>
	/// Mirror of harlay_selected for the heavy bike, with default skins bike[0] and biker[8]. Start
	/// calls it directly when returning from play mode.
	/// </summary>
	public void heavy_selected()
	{
		if(global_haldler.sound_flag)
		  {
		    AudioSource.PlayClipAtPoint(buton_click,gameObject.transform.position,0.4f);
		  }	
		  
		   harlay_bike.SetActive(false);
		   heavy_bike.SetActive(false);
           heavy_bike.SetActive(true);
		   player_type=true	;
		   heavy_bike.GetComponent<bike_rotate>().enabled=false;
		   heavy_bike.GetComponent<touch_rotate>().enabled=true;
		   heavy_bike.transform.eulerAngles=new Vector3(270,270,0);	 
		   global_haldler.who_is_player=true;
		   global_haldler.bike=bike[0];
		   global_haldler.biker=biker[8];
		   
		   heavy_bike.transform.position=new Vector3(-0.35f,-1.2f,-436.8f);
		   Invoke("accessories_menu",0.1f);
		   
		   banned_img.transform.localPosition=new Vector3(banned_img.transform.localPosition.x,-156,banned_img.transform.localPosition.z);
		   banned_btn_heavy.SetActive(false);
		   
	}
	
	/// <summary>
	/// Public, and also reached through Invoke by name from both selection methods.
	/// </summary>
	public void accessories_menu()
	{
		  selection_cat.SetActive(false);
          accessories_cat.SetActive(true);
		  

	}
	
	/// <summary>
	/// If the accessories panel has moved the camera to an axe or gun view, the camera clip is
	/// first played in reverse, both bikes are put back at their accessory-panel pose and
	/// sleectaccessories.disable_shooter is set. After that the two-bike selection layout is
	/// rebuilt and the pile is closed.
	/// </summary>
	public void back_to_selection_menu()
	{
		if(global_haldler.sound_flag)
		  {
		     AudioSource.PlayClipAtPoint(buton_click,gameObject.transform.position,0.4f);
		  }
		  accessories_cat.GetComponent<sleectaccessories>().set_active();
		  accessories_cat.GetComponent<sleectaccessories>().flag_detect_player=false;
		  if(accessories_cat.GetComponent<sleectaccessories>().at_axe||accessories_cat.GetComponent<sleectaccessories>().at_gun)
		  {
		    accessories_cat.GetComponent<sleectaccessories>().next();
		    // Setting normalizedTime to 1 with speed -1 plays move_cam_for_ammo backwards from its
		    // last frame. The camera is looked up by the name "Main Camera" on every call.
		    GameObject.Find("Main Camera").animation["move_cam_for_ammo"].normalizedTime=1;
		    GameObject.Find("Main Camera").animation["move_cam_for_ammo"].speed=-1;
		    GameObject.Find("Main Camera").animation.Play();
			
			heavy_bike.transform.eulerAngles=new Vector3(270,270,0);
		    heavy_bike.transform.position=new Vector3(-0.35f,-1.2f,-436.8f);
		     harlay_bike.transform.position=new Vector3(-0.35f,-1.2f,-436.8f);
		     harlay_bike.transform.eulerAngles=new Vector3(0,270,0);	   
		   accessories_cat.GetComponent<sleectaccessories>().at_axe=false;
		   accessories_cat.GetComponent<sleectaccessories>(). at_gun=false;
		   sleectaccessories.disable_shooter=true;
		   heavy_bike.GetComponent<touch_rotate>().enabled=true;
		    accessories_cat.GetComponent<sleectaccessories>().hide_buy_btn();
		  }
		  accessories_cat.SetActive(false);
		  selection_cat.SetActive(true);
		  heavy_bike.SetActive(false);
		  harlay_bike.SetActive(false);
		  heavy_bike.SetActive(true);
		  harlay_bike.SetActive(true);
		  
		  harlay_bike.transform.position=new Vector3(2.25f,-1.4f,-435.5f);
		  heavy_bike.transform.position=new Vector3(-2.25f,-1.4f,-435.5f);
		  
		  
		  harlay_bike.GetComponent<bike_rotate>().enabled=true;
		  harlay_bike.GetComponent<touch_rotate>().enabled=false;
		  heavy_bike.GetComponent<bike_rotate>().enabled=true;
		  heavy_bike.GetComponent<touch_rotate>().enabled=false;
		  heavy_bike.transform.eulerAngles=new Vector3(270,270,0);	   
		  harlay_bike.transform.eulerAngles=new Vector3(0,270,0);	
		  // Closes the pile at once, with no reverse animation, and shows both banned buttons
		  // again.
		  accessories_pile_status=false;
		  show_accessories_pile.SetActive(true);
		  accessories_pile.SetActive(false);
		  banned_btn_harlay.SetActive(true);
		banned_btn_heavy.SetActive(true);
		
	}
	
	public void show_hide_accessories_pile()
	{
		// Opening rewinds the pile clip to its first frame at forward speed while the pile is
		// activated. Closing plays it reversed and hides the pile only once it has finished.
		if(!accessories_pile_status)
		{
		 accessories_pile_status=true;
		 show_accessories_pile.SetActive(false);
		 accessories_pile.SetActive(true);
		 accessories_pile.animation["accesories pile anim"].normalizedTime=0;
		 accessories_pile.animation["accesories pile anim"].speed=1;
		 
		}
		else
		{
		  accessories_pile_status=false;
		  accessories_pile.animation["accesories pile anim"].normalizedTime=1;
		  accessories_pile.animation["accesories pile anim"].speed=-1;
		  accessories_pile.animation.Play();	
		  // The pile is hidden only after the reversed clip has had its full length to play.
		  // after_closing_pile is called by its string name.
		  Invoke("after_closing_pile",accessories_pile.animation["accesories pile anim"].length);
		}
	}
	
	/// <summary>
	/// Called only through Invoke from show_hide_accessories_pile.
	/// </summary>
	void after_closing_pile()
	{
	   show_accessories_pile.SetActive(true);
		 accessories_pile.SetActive(false); 	
	}
	
	
	/// <summary>
	/// Increments cat_num, swaps the shown item group from cat_num-1 to cat_num, and plays the
	/// outgoing pile's clip in reverse. After that clip's length, after_anim shows the new pile.
	/// For example, from 0 a click sets cat_num to 1, shows prev, hides group 0, reverses pile 0
	/// and later shows pile 1 alone.
	/// </summary>
	public void show_next_item_pile()
	{
	   cat_num=cat_num+1;
	   
	   if(cat_num==1)
	   { 
		 prev.SetActive(true);
		 
		 bike_biker_axe_pistel[cat_num-1].SetActive(false);
		 bike_biker_axe_pistel[cat_num].SetActive(true);
		 
		 bike_biker_axe_pistel_piles[cat_num-1].animation["player_acc_bile_biker_axe_pistel"].normalizedTime=1;
		 bike_biker_axe_pistel_piles[cat_num-1].animation["player_acc_bile_biker_axe_pistel"].speed=-1;
		 bike_biker_axe_pistel_piles[cat_num-1].animation.Play();
		 
		 Invoke("after_anim",  bike_biker_axe_pistel_piles[cat_num-1].animation["player_acc_bile_biker_axe_pistel"].length);
		}
		else if(cat_num==2)
		{
		 bike_biker_axe_pistel[cat_num-1].SetActive(false);
		 bike_biker_axe_pistel[cat_num].SetActive(true);
		 
		 bike_biker_axe_pistel_piles[cat_num-1].animation["player_acc_bile_biker_axe_pistel"].normalizedTime=1;
		 bike_biker_axe_pistel_piles[cat_num-1].animation["player_acc_bile_biker_axe_pistel"].speed=-1;
		 bike_biker_axe_pistel_piles[cat_num-1].animation.Play();
		 
		 Invoke("after_anim", bike_biker_axe_pistel_piles[cat_num-1].animation["player_acc_bile_biker_axe_pistel"].length);
		  
		}
		else
		{
 		// When moving from index 2 to 3 with at_axe set, the camera is returned from the ammo view
 		// and the axes are disabled before the swap.
 		if(accessories_cat.GetComponent<sleectaccessories>().at_axe)
		  {
		    
		    GameObject.Find("Main Camera").animation["move_cam_for_ammo"].normalizedTime=1;
		    GameObject.Find("Main Camera").animation["move_cam_for_ammo"].speed=-1;
		    GameObject.Find("Main Camera").animation.Play();
			
			heavy_bike.transform.eulerAngles=new Vector3(270,270,0);
		    heavy_bike.transform.position=new Vector3(-0.35f,-1.2f,-436.8f);
		    harlay_bike.transform.position=new Vector3(-0.35f,-1.2f,-436.8f);
		    harlay_bike.transform.eulerAngles=new Vector3(0,270,0);	   
		   accessories_cat.GetComponent<sleectaccessories>().at_axe=false;
		   sleectaccessories.disable_shooter=true;
		   heavy_bike.GetComponent<touch_rotate>().enabled=true;
		   accessories_cat.GetComponent<sleectaccessories>().disable_axes();
		   
		   accessories_cat.GetComponent<sleectaccessories>().hide_buy_btn();
		  }
			// Index 3 is the last category, so next is hidden.
			next.SetActive(false);
		 bike_biker_axe_pistel[cat_num-1].SetActive(false);
		 bike_biker_axe_pistel[cat_num].SetActive(true);
		 
		 bike_biker_axe_pistel_piles[cat_num-1].animation["player_acc_bile_biker_axe_pistel"].normalizedTime=1;
		 bike_biker_axe_pistel_piles[cat_num-1].animation["player_acc_bile_biker_axe_pistel"].speed=-1;
		 bike_biker_axe_pistel_piles[cat_num-1].animation.Play();
		 
		 Invoke("after_anim", bike_biker_axe_pistel_piles[cat_num-1].animation["player_acc_bile_biker_axe_pistel"].length);
		  
		}
	}
	/// <summary>
	/// Decrements cat_num and swaps back from cat_num+1, reversing that pile's clip. after_anim_bd
	/// then shows pile cat_num. Leaving index 3 with at_gun set, or index 2 with at_axe set, first
	/// returns the camera from the ammo view.
	/// </summary>
	public void show_prev_item_pile()
	{
		cat_num=cat_num-1;
	   
	   if(cat_num==2)
	   { 
	     if(accessories_cat.GetComponent<sleectaccessories>().at_gun)
		  {
		    
		    GameObject.Find("Main Camera").animation["move_cam_for_ammo"].normalizedTime=1;
		    GameObject.Find("Main Camera").animation["move_cam_for_ammo"].speed=-1;
		    GameObject.Find("Main Camera").animation.Play();
			
			heavy_bike.transform.eulerAngles=new Vector3(270,270,0);
		    heavy_bike.transform.position=new Vector3(-0.35f,-1.2f,-436.8f);
		     harlay_bike.transform.position=new Vector3(-0.35f,-1.2f,-436.8f);
		     harlay_bike.transform.eulerAngles=new Vector3(0,270,0);	   
		   accessories_cat.GetComponent<sleectaccessories>().at_gun=false;
		   sleectaccessories.disable_shooter=true;
		   heavy_bike.GetComponent<touch_rotate>().enabled=true;
		   accessories_cat.GetComponent<sleectaccessories>().disable_guns();
		   accessories_cat.GetComponent<sleectaccessories>().hide_buy_btn();
		  }
		// Coming back from 3 to 2 makes next reachable again.
		next.SetActive(true);
		 bike_biker_axe_pistel[cat_num+1].SetActive(false);
		 bike_biker_axe_pistel[cat_num].SetActive(true);
		 
		 bike_biker_axe_pistel_piles[cat_num+1].animation["player_acc_bile_biker_axe_pistel"].normalizedTime=1;
		 bike_biker_axe_pistel_piles[cat_num+1].animation["player_acc_bile_biker_axe_pistel"].speed=-1;
		 bike_biker_axe_pistel_piles[cat_num+1].animation.Play();
		 
		 Invoke("after_anim_bd",  bike_biker_axe_pistel_piles[cat_num-1].animation["player_acc_bile_biker_axe_pistel"].length);
		 
		 
		}
		else if(cat_num==1)
		{
		  if(accessories_cat.GetComponent<sleectaccessories>().at_axe)
		  {
		    
		    GameObject.Find("Main Camera").animation["move_cam_for_ammo"].normalizedTime=1;
		    GameObject.Find("Main Camera").animation["move_cam_for_ammo"].speed=-1;
		    GameObject.Find("Main Camera").animation.Play();
			
			heavy_bike.transform.eulerAngles=new Vector3(270,270,0);
		    heavy_bike.transform.position=new Vector3(-0.35f,-1.2f,-436.8f);
		     harlay_bike.transform.position=new Vector3(-0.35f,-1.2f,-436.8f);
		     harlay_bike.transform.eulerAngles=new Vector3(0,270,0);	   
		   accessories_cat.GetComponent<sleectaccessories>().at_axe=false;
		   sleectaccessories.disable_shooter=true;
		   heavy_bike.GetComponent<touch_rotate>().enabled=true;
		   accessories_cat.GetComponent<sleectaccessories>().disable_axes();
		   
		   accessories_cat.GetComponent<sleectaccessories>().hide_buy_btn();
		  }	
		 bike_biker_axe_pistel[cat_num+1].SetActive(false);
		 bike_biker_axe_pistel[cat_num].SetActive(true);
		 
		 bike_biker_axe_pistel_piles[cat_num+1].animation["player_acc_bile_biker_axe_pistel"].normalizedTime=1;
		 bike_biker_axe_pistel_piles[cat_num+1].animation["player_acc_bile_biker_axe_pistel"].speed=-1;
		 bike_biker_axe_pistel_piles[cat_num+1].animation.Play();
		 
		 Invoke("after_anim_bd",  bike_biker_axe_pistel_piles[cat_num-1].animation["player_acc_bile_biker_axe_pistel"].length);
		 
		}
		else
		{
		 // Reaching 0 hides prev, so cat_num cannot go below 0.
		 prev.SetActive(false);
		 
		 bike_biker_axe_pistel[cat_num+1].SetActive(false);
		 bike_biker_axe_pistel[cat_num].SetActive(true);
		 
		 bike_biker_axe_pistel_piles[cat_num+1].animation["player_acc_bile_biker_axe_pistel"].normalizedTime=1;
		 bike_biker_axe_pistel_piles[cat_num+1].animation["player_acc_bile_biker_axe_pistel"].speed=-1;
		 bike_biker_axe_pistel_piles[cat_num+1].animation.Play();
		 
		 Invoke("after_anim_bd",  bike_biker_axe_pistel_piles[cat_num].animation["player_acc_bile_biker_axe_pistel"].length); 
		  
		}
	}
	
	void after_anim()
	{
	  // Reads cat_num when the timer fires, so after a quick second click both timers show the
	  // same pile; every other pile is hidden.
	  after_anim_parameterized(cat_num);	
	}
	
	/// <summary>
	/// Shows pile i and hides the others.
	/// </summary>
	void after_anim_parameterized(int i)
	{
	 // Activating only index i leaves exactly one pile visible, whatever piles earlier timers left
	 // on.
	 for(int j=0;j<bike_biker_axe_pistel_piles.Length;j++)
	  bike_biker_axe_pistel_piles[j].SetActive(j==i);
	 bike_biker_axe_pistel_piles[i].animation["player_acc_bile_biker_axe_pistel"].normalizedTime=0;
	 bike_biker_axe_pistel_piles[i].animation["player_acc_bile_biker_axe_pistel"].speed=1;
	  
	}
	 void after_anim_bd()
	{
	  after_anim_parameterized_bd(cat_num);	
	}
	
	/// <summary>
	/// Changes only piles i+1 and i, so i+1 must be a valid index. cat_num is at most 2 when this
	/// is reached from show_prev_item_pile.
	/// </summary>
	void after_anim_parameterized_bd(int i)
	{
	 bike_biker_axe_pistel_piles[i+1].SetActive(false);
	 bike_biker_axe_pistel_piles[i].SetActive(true);
	 bike_biker_axe_pistel_piles[i].animation["player_acc_bile_biker_axe_pistel"].normalizedTime=0;
	 bike_biker_axe_pistel_piles[i].animation["player_acc_bile_biker_axe_pistel"].speed=1;
	  
	}
	
	
	public void orange_bike()
	{
		if(global_haldler.sound_flag)
		  {
		     AudioSource.PlayClipAtPoint(buton_click,gameObject.transform.position,0.4f);
		  }
		  
		 // Repaints the bike_body child of the harlay bike whatever player_type is. gray_bike
		 // works the same way on the heavy bike's bike_crb child.
		 harlay_bike.transform.FindChild("bike_body").GetComponent<Renderer>().material.mainTexture=bike[9];
		  global_haldler.bike=bike[9];
	}
	

	public void gray_bike()
	{
		if(global_haldler.sound_flag)
		  {
		     AudioSource.PlayClipAtPoint(buton_click,gameObject.transform.position,0.4f);
		  }
		  
		 heavy_bike.transform.FindChild("bike_crb").GetComponent<Renderer>().material.mainTexture=bike[4];
		  global_haldler.bike=bike[4];
		  
	}
	public void black_bike()
	{
		if(global_haldler.sound_flag)
		  {
		     AudioSource.PlayClipAtPoint(buton_click,gameObject.transform.position,0.4f);
		  }
		  
		// The heavy bike uses bike[0] to bike[4] on its bike_crb child. The harlay bike uses
		// bike[5] to bike[9] on its bike_body child. FindChild searches direct children by name.
		if(player_type)
		{
		 heavy_bike.transform.FindChild("bike_crb").GetComponent<Renderer>().material.mainTexture=bike[2];
		  global_haldler.bike=bike[2];
		}  
		else
		{
		 harlay_bike.transform.FindChild("bike_body").GetComponent<Renderer>().material.mainTexture=bike[8];
		  global_haldler.bike=bike[8]; 	
		}
	    
	    
	}
	public void blue_bike()
	{
		if(global_haldler.sound_flag)
		  {
		     AudioSource.PlayClipAtPoint(buton_click,gameObject.transform.position,0.4f);
		  }
		if(player_type)
		{  
		 heavy_bike.transform.FindChild("bike_crb").GetComponent<Renderer>().material.mainTexture=bike[3];
		  global_haldler.bike=bike[3];
		}   
		else
		{
		 harlay_bike.transform.FindChild("bike_body").GetComponent<Renderer>().material.mainTexture=bike[5];
		  global_haldler.bike=bike[5]; 	
		}

	}
	public void yellow_bike()
	{
		if(global_haldler.sound_flag)
		  {
		     AudioSource.PlayClipAtPoint(buton_click,gameObject.transform.position,0.4f);
		  }
		if(player_type)
		{ 	 
		 heavy_bike.transform.FindChild("bike_crb").GetComponent<Renderer>().material.mainTexture=bike[1];
		  global_haldler.bike=bike[1];
		}
		else
		{
		 harlay_bike.transform.FindChild("bike_body").GetComponent<Renderer>().material.mainTexture=bike[6];
		  global_haldler.bike=bike[6]; 	
		}
	}
	public void red_bike()
	{
		if(global_haldler.sound_flag)
		  {
		     AudioSource.PlayClipAtPoint(buton_click,gameObject.transform.position,0.4f);
		  }
		 if(player_type) 
		 { 
		  heavy_bike.transform.FindChild("bike_crb").GetComponent<Renderer>().material.mainTexture=bike[0];
		  global_haldler.bike=bike[0];
		 }
		 else
		 {
		  harlay_bike.transform.FindChild("bike_body").GetComponent<Renderer>().material.mainTexture=bike[7];
		  global_haldler.bike=bike[7]; 		 	
		 }
	}
	
  // BIKER indexes
	public void biker_1()
	{
		// Each biker_N puts biker[N-1] on the biker-v3 child of the heavy bike or on the
		// biker_fat-01 child of the harlay bike, chosen by player_type. Unlike the other buttons,
		// these play no click sound.
		if(player_type)  //heavy
		{
		heavy_bike.transform.FindChild("biker-v3").GetComponent<Renderer>().material.mainTexture=biker[0];
		}
		else           // for harlay
		{
		 harlay_bike.transform.FindChild("biker_fat-01").GetComponent<Renderer>().material.mainTexture=biker[0];
		}
		global_haldler.biker=biker[0];
	}
	public void biker_2()
	{
		if(player_type)  //heavy
		{
		heavy_bike.transform.FindChild("biker-v3").GetComponent<Renderer>().material.mainTexture=biker[1];
		}
		else           // for harlay
		{
		 harlay_bike.transform.FindChild("biker_fat-01").GetComponent<Renderer>().material.mainTexture=biker[1];
		}
		global_haldler.biker=biker[1];
	}
	public void biker_3()
	{
		if(player_type)  //heavy
		{
		heavy_bike.transform.FindChild("biker-v3").GetComponent<Renderer>().material.mainTexture=biker[2];
		}
		else           // for harlay
		{
		 harlay_bike.transform.FindChild("biker_fat-01").GetComponent<Renderer>().material.mainTexture=biker[2];
		}
		global_haldler.biker=biker[2];
	}
	public void biker_4()
	{
		if(player_type)  //heavy
		{
		heavy_bike.transform.FindChild("biker-v3").GetComponent<Renderer>().material.mainTexture=biker[3];
		}
		else           // for harlay
		{
		 harlay_bike.transform.FindChild("biker_fat-01").GetComponent<Renderer>().material.mainTexture=biker[3];
		}
		global_haldler.biker=biker[3];
	}
	public void biker_5()
	{
		if(player_type)  //heavy
		{
		heavy_bike.transform.FindChild("biker-v3").GetComponent<Renderer>().material.mainTexture=biker[4];
		}
		else           // for harlay
		{
		 harlay_bike.transform.FindChild("biker_fat-01").GetComponent<Renderer>().material.mainTexture=biker[4];
		}
		global_haldler.biker=biker[4];
	}
	public void biker_6()
	{
		if(player_type)  //heavy
		{
		heavy_bike.transform.FindChild("biker-v3").GetComponent<Renderer>().material.mainTexture=biker[5];
		}
		else           // for harlay
		{
		 harlay_bike.transform.FindChild("biker_fat-01").GetComponent<Renderer>().material.mainTexture=biker[5];
		}
		global_haldler.biker=biker[5];
	}
	public void biker_7()
	{
		if(player_type)  //heavy
		{
		heavy_bike.transform.FindChild("biker-v3").GetComponent<Renderer>().material.mainTexture=biker[6];
		}
		else           // for harlay
		{
		 harlay_bike.transform.FindChild("biker_fat-01").GetComponent<Renderer>().material.mainTexture=biker[6];
		}
		global_haldler.biker=biker[6];
	}
	public void biker_8()
	{
		if(player_type)  //heavy
		{
		heavy_bike.transform.FindChild("biker-v3").GetComponent<Renderer>().material.mainTexture=biker[7];
		}
		else           // for harlay
		{
		 harlay_bike.transform.FindChild("biker_fat-01").GetComponent<Renderer>().material.mainTexture=biker[7];
		}
		global_haldler.biker=biker[7];
	}
	public void biker_9()
	{
		if(player_type)  //heavy
		{
		heavy_bike.transform.FindChild("biker-v3").GetComponent<Renderer>().material.mainTexture=biker[8];
		}
		else           // for harlay
		{
		 harlay_bike.transform.FindChild("biker_fat-01").GetComponent<Renderer>().material.mainTexture=biker[8];
		}
		// biker[8] is also the default set by both selection methods, so this restores the
		// starting biker.
		global_haldler.biker=biker[8];
	}
	
	public void start_play_mode()
	{
		// Hides the banner and interstitial through the AdsManager shared instance before the
		// loading panel appears.
		AdsManager.SharedObject().HideBanner();
        AdsManager.SharedObject().HideAdmobInterstitial();
		accessories_pile_status=false;
		show_accessories_pile.SetActive(true);
		accessories_pile.SetActive(false);
		// Only the chosen bike is hidden. The other one is already inactive on the accessories
		// panel.
		if(player_type)
		{
		 heavy_bike.SetActive(false);
		}
		else
		{
		 harlay_bike.SetActive(false);
		}
		accessories_cat.SetActive(false);
		loading_cat.SetActive(true);
		
		//^ LOAD LEVEL AGSYNC
		global_haldler.start_play=true;
		// Loads by scene name, so play_mode must be in the build's scene list. Because start_play
		// is set above, this scene's Start takes the return path the next time it runs.
		load_operation=Application.LoadLevelAsync("play_mode");
		
	    
	}
	
	public void quit_yes()
	{
		if(global_haldler.sound_flag)
		  {
		     AudioSource.PlayClipAtPoint(buton_click,gameObject.transform.position,0.4f);
		  }
	  // Application.Quit has no effect inside the editor.
	  Application.Quit();	
	}
	
	public void quit_no()
	{
		if(global_haldler.sound_flag)
		  {
		     AudioSource.PlayClipAtPoint(buton_click,gameObject.transform.position,0.4f);
		  }
	 quit_cat.SetActive(false);  
	 start_cat.SetActive(true);
	 heavy_bike.SetActive(true);
	 // Reads the saved setting rather than the music field. Both hold the same value because
	 // music_func writes both.
	 if(PlayerPrefs.GetInt("Music",0)==0)
	 {
	  audio.volume=0.5f;
	 }
	}
	public void on_share()
	{
		if(global_haldler.sound_flag)
		  {
		     AudioSource.PlayClipAtPoint(buton_click,gameObject.transform.position,0.4f);
		  }
		// Passes a title and a store link to SocialNetworks.ShareURL.
		SocialNetworks.ShareURL("Moto Stunt Fight", "https://play.google.com/store/apps/details?id=com.example.motostunt");
	}

	public void on_like()
	{
		if(global_haldler.sound_flag)
		  {
		     AudioSource.PlayClipAtPoint(buton_click,gameObject.transform.position,0.4f);
		  }
		  
		  // Opens the game's store page through Application.OpenURL. on_more opens a developer
		  // page the same way.
		  Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.motostunt");
	}
	
	public void on_more()
	{
		if(global_haldler.sound_flag)
		  {
		     AudioSource.PlayClipAtPoint(buton_click,gameObject.transform.position,0.4f);
		  }
		  Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Developer");
	}
	
}
