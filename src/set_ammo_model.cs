/*
 * Shows the axe and gun variants the player has chosen and hands them to player_actions. Start
 * reads the saved choices axe_num (1 to 4, default 1) and gun (1 or 2, default 1). It picks the
 * heavy or harlay arrays from global_haldler.who_is_player, activates the matching entry in each
 * array and records it in the model_of_ fields. It then writes those seven objects into the weapon
 * fields of the player_actions on the same GameObject, which reads them only in its delayed setup,
 * after this Start has run.
 */
using UnityEngine;



public class set_ammo_model : MonoBehaviour {


	/// <summary>
	/// Each array holds one variant per choice, indexed by the saved value minus one, so axe arrays
	/// need 4 entries and gun arrays 2 for the highest choices.
	/// </summary>
	public GameObject[] axe_player_heavy ;
	public GameObject[] gun_player_heavy ;

	public GameObject[] axe_shooter_heavy ;
	public GameObject[] gun_shooter_heavy ;

	public GameObject[] axe_shooter_lhand_heavy ;
	public GameObject[] axe_shooter_rhand_heavy ;
	public GameObject[] gun_shooter_hand_heavy ;

	/// <summary>
	/// Same layout for the other rider, used when who_is_player is false.
	/// </summary>
	public GameObject[] axe_player_harlay ;
	public GameObject[] gun_player_harlay ;

	public GameObject[] axe_shooter_harlay ;
	public GameObject[] gun_shooter_harlay ;

	public GameObject[] axe_shooter_lhand_harlay ;
	public GameObject[] axe_shooter_rhand_harlay ;
	public GameObject[] gun_shooter_hand_harlay ;


	/// <summary>
	/// The selected objects; if a saved value is outside the handled range, no branch runs and
	/// these keep their inspector values, which are then passed on unchanged.
	/// </summary>
	public GameObject model_of_axe_player;
	public GameObject model_of_gun_player;

	public GameObject model_of_axe_shooter;
	public GameObject model_of_gun_shooter;

	public GameObject model_of_axe_shooter_lhand;
	public GameObject model_of_axe_shooter_rhand;
	public GameObject model_of_gun_shooter_rhand;


	void Start () {


		// True picks the heavy arrays, matching the check player_actions uses for its player_type.
		if (global_haldler.who_is_player) {

			// Heavy Biker Model

			//Axe All Models

			if (PlayerPrefs.GetInt ("axe_num", 1) == 1) {
				axe_player_heavy [0].SetActive (true);
				axe_shooter_heavy [0].SetActive (true);
				
				axe_shooter_lhand_heavy [0].SetActive (true);
				axe_shooter_rhand_heavy [0].SetActive (true);

				model_of_axe_player = axe_player_heavy [0];
				model_of_axe_shooter = axe_shooter_heavy [0];
				
				model_of_axe_shooter_lhand = axe_shooter_lhand_heavy [0];
				model_of_axe_shooter_rhand = axe_shooter_rhand_heavy [0];
				
				
			} else if (PlayerPrefs.GetInt ("axe_num", 1) == 2) {
                axe_player_heavy[1].SetActive(true);
                axe_shooter_heavy [1].SetActive (true);
				
				axe_shooter_lhand_heavy [1].SetActive (true);
				axe_shooter_rhand_heavy [1].SetActive (true);

				model_of_axe_player = axe_player_heavy [1];
				model_of_axe_shooter = axe_shooter_heavy [1];
				
				model_of_axe_shooter_lhand = axe_shooter_lhand_heavy [1];
				model_of_axe_shooter_rhand = axe_shooter_rhand_heavy [1];
				
				
			} else if (PlayerPrefs.GetInt ("axe_num", 1) == 3) {
                axe_player_heavy[2].SetActive(true);
                axe_shooter_heavy [2].SetActive (true);
				
				axe_shooter_lhand_heavy [2].SetActive (true);
				axe_shooter_rhand_heavy [2].SetActive (true);

				model_of_axe_player = axe_player_heavy [2];
				model_of_axe_shooter = axe_shooter_heavy [2];
				
				model_of_axe_shooter_lhand = axe_shooter_lhand_heavy [2];
				model_of_axe_shooter_rhand = axe_shooter_rhand_heavy [2];

			} else if (PlayerPrefs.GetInt ("axe_num", 1) == 4) {
                axe_player_heavy[3].SetActive(true);
                axe_shooter_heavy [3].SetActive (true);
				
				axe_shooter_lhand_heavy [3].SetActive (true);
				axe_shooter_rhand_heavy [3].SetActive (true);

				model_of_axe_player = axe_player_heavy [3];
				model_of_axe_shooter = axe_shooter_heavy [3];
				
				model_of_axe_shooter_lhand = axe_shooter_lhand_heavy [3];
				model_of_axe_shooter_rhand = axe_shooter_rhand_heavy [3];
				
				
			}










			//Gun All Modes
			if (PlayerPrefs.GetInt ("gun", 1) == 1) {
                gun_player_heavy[0].SetActive(true);
                gun_shooter_heavy [0].SetActive (true);
				
				gun_shooter_hand_heavy [0].SetActive (true);
				

				model_of_gun_player = gun_player_heavy [0];
				model_of_gun_shooter = gun_shooter_heavy [0];
				
				model_of_gun_shooter_rhand = gun_shooter_hand_heavy [0];
				
				
				
			} else if (PlayerPrefs.GetInt ("gun", 1) == 2) {
                gun_player_heavy[1].SetActive(true);
                gun_shooter_heavy [1].SetActive (true);
				
				gun_shooter_hand_heavy [1].SetActive (true);

				
				
				model_of_gun_player = gun_player_heavy [1];
				model_of_gun_shooter = gun_shooter_heavy [1];
				
				model_of_gun_shooter_rhand = gun_shooter_hand_heavy [1];
				
				
			}












		

		} else {

		
			//Harley Biker Models


			//Axe
			if (PlayerPrefs.GetInt ("axe_num", 1) == 1) {
                axe_player_harlay[0].SetActive(true);
                axe_shooter_harlay [0].SetActive (true);
				
				axe_shooter_lhand_harlay [0].SetActive (true);
				axe_shooter_rhand_harlay [0].SetActive (true);

				
				model_of_axe_player = axe_player_harlay [0];
				model_of_axe_shooter = axe_shooter_harlay [0];
				
				model_of_axe_shooter_lhand = axe_shooter_lhand_harlay [0];
				model_of_axe_shooter_rhand = axe_shooter_rhand_harlay [0];
				
				
			} else if (PlayerPrefs.GetInt ("axe_num", 1) == 2) {
                axe_player_harlay[1].SetActive(true);
                axe_shooter_harlay [1].SetActive (true);
				
				axe_shooter_lhand_harlay [1].SetActive (true);
				axe_shooter_rhand_harlay [1].SetActive (true);

				
				model_of_axe_player = axe_player_harlay [1];
				model_of_axe_shooter = axe_shooter_harlay [1];
				
				model_of_axe_shooter_lhand = axe_shooter_lhand_harlay [1];
				model_of_axe_shooter_rhand = axe_shooter_rhand_harlay [1];
				
				
			} else if (PlayerPrefs.GetInt ("axe_num", 1) == 3) {
                axe_player_harlay[2].SetActive(true);
                axe_shooter_harlay [2].SetActive (true);
				
				axe_shooter_lhand_harlay [2].SetActive (true);
				axe_shooter_rhand_harlay [2].SetActive (true);

				
				model_of_axe_player = axe_player_harlay [2];
				model_of_axe_shooter = axe_shooter_harlay [2];
				
				model_of_axe_shooter_lhand = axe_shooter_lhand_harlay [2];
				model_of_axe_shooter_rhand = axe_shooter_rhand_harlay [2];

			} else if (PlayerPrefs.GetInt ("axe_num", 1) == 4) {
                axe_player_harlay[3].SetActive(true);
                axe_shooter_harlay [3].SetActive (true);
				
				axe_shooter_lhand_harlay [3].SetActive (true);
				axe_shooter_rhand_harlay [3].SetActive (true);

				
				model_of_axe_player = axe_player_harlay [3];
				model_of_axe_shooter = axe_shooter_harlay [3];
				
				model_of_axe_shooter_lhand = axe_shooter_lhand_harlay [3];
				model_of_axe_shooter_rhand = axe_shooter_rhand_harlay [3];
				
				
			}


		


			//gun
			if (PlayerPrefs.GetInt ("gun", 1) == 1) {
                gun_player_harlay[0].SetActive(true);
                gun_shooter_harlay [0].SetActive (true);
				
				gun_shooter_hand_harlay [0].SetActive (true);

				
				
				model_of_gun_player = gun_player_harlay [0];
				model_of_gun_shooter = gun_shooter_harlay [0];
				
				model_of_gun_shooter_rhand = gun_shooter_hand_harlay [0];
				
				
				
			} else if (PlayerPrefs.GetInt ("gun", 1) == 2) {
                gun_player_harlay[1].SetActive(true);
                gun_shooter_harlay [1].SetActive (true);
				
				gun_shooter_hand_harlay [1].SetActive (true);

				
				
				model_of_gun_player = gun_player_harlay [1];
				model_of_gun_shooter = gun_shooter_harlay [1];
				
				model_of_gun_shooter_rhand = gun_shooter_hand_harlay [1];
				
				
			}


			



		}


		// Player models become axe_origplayer and pistel_origplayer, shooter models become the
		// weapons on the back and hand models the in-hand weapons. player_actions then hides the
		// in-hand ones and shows the riding ones only if in_hand or small_ammo is set.
		gameObject.GetComponent<player_actions> ().axe_origplayer = model_of_axe_player;
		gameObject.GetComponent<player_actions> ().axe_at_back = model_of_axe_shooter;
		gameObject.GetComponent<player_actions> ().axe_in_hand_left =model_of_axe_shooter_lhand;
		gameObject.GetComponent<player_actions> ().axe_in_hand_right = model_of_axe_shooter_rhand;
		gameObject.GetComponent<player_actions> ().pistel_origplayer = model_of_gun_player;
		gameObject.GetComponent<player_actions> ().pistel_at_back = model_of_gun_shooter;
		gameObject.GetComponent<player_actions> ().pistel_in_hand = model_of_gun_shooter_rhand;





	}
	

	void Update () {
	
	}
}
