using UnityEngine;


public class global_haldler : MonoBehaviour
{
	//Volume
	public static int play_volume;

	public static float player_speed;

	public static bool firing;

	public static int traffic_movement;

	public static bool player_death;

	//Score
	public static int score = 0;

	public static bool who_is_player;

	public static bool in_hand;

	public static bool small_ammo;

	public static bool big_ammo;

	public static float speed_change_rate;

	public static bool sound_flag;

	public static Texture bike;
	public static Texture biker;

	//The Game State

	public static bool start_play = false;

	// Use this for initialization
	void Start ()
	{

		if(start_play==false)
		{
			// Defaults to 1 when no volume has been saved.
			play_volume=PlayerPrefs.GetInt("volume",1);

			// A stored 0, which is also the default when no key exists, means sound on.
			if(PlayerPrefs.GetInt("Sound",0)==0){
				sound_flag=true;
			}
			else
				sound_flag=false;
			

			//Script to initialise the global variable at the start of the game.

			//Set the base velocity for the Player
			player_speed=25.0f;

			//incase we need it for later to change the rate of acceleration and break
			speed_change_rate = 1.0f ;

			//IS the player firing the gun or not.
			firing=false;

			//Set the movement to normal
			traffic_movement=0;

			//Initalise the score to be 0 on the start of the game
			score=0;

			// Is Player dead or not
			player_death=false;

			//Who is player??
			who_is_player=true;

			//let the player be in hand in the beginning..
			in_hand = true ;

			small_ammo=true;

			big_ammo=false;

		}

	
	}//end of Start

	void Update()
	{
	}

	//Functions

	public static void update_traffic_situation()
	{
	


		// Thresholds are exclusive: score 51 gives 1 and 251 gives 2. At 50 or below the current
		// value is kept, so only reset() returns it to 0.
		if(score>250)
		{
			//The traffic becomes faster
			traffic_movement=2;

		}
		else if(score>50)
		{
			
			//The traffic picks up a little bit.
			traffic_movement=1;
			
		}
		
	}


	/// <summary>
	/// Restores per-run values only. sound_flag, ammo flags, who_is_player and in_hand keep their
	/// current values.
	/// </summary>
	public static void reset()
	{
		play_volume=PlayerPrefs.GetInt("volume",1);
		
		player_speed=25.0f;
		
		speed_change_rate = 1.0f ;
		
		firing=false;
		
		traffic_movement=0;

		score=0;
		
		player_death=false;
	

	}




}
