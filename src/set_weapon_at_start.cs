/*
 * Shows the saved axe choice on both player rigs at scene start. The axe_num saved value (default
 * 1 when unset) picks index axe_num − 1 in both axe arrays. That entry is activated and the other
 * three are deactivated. A saved value outside 1 to 4 matches no branch and leaves every axe in
 * its scene state. Both axe arrays need at least four elements.
 */
using UnityEngine;

public class set_weapon_at_start : MonoBehaviour {

	public GameObject[] axes_player_heavy;
	public GameObject[] guns_player_heavy;
	public GameObject[] axes_player_harlay;
	public GameObject[] guns_player_harlay;

	// Use this for initialization
	void Start () {
		// The same saved value is read again in each else-if test; for example, 3 fails the first
		// two tests and activates index 2 on both rigs.
		if(PlayerPrefs.GetInt("axe_num",1)==1)
		{
			axes_player_heavy[0].SetActive(true);
			axes_player_harlay[0].SetActive(true);
			
			axes_player_heavy[1].SetActive(false);
			axes_player_harlay[1].SetActive(false);
			
			axes_player_heavy[2].SetActive(false);
			axes_player_harlay[2].SetActive(false);

			axes_player_heavy[3].SetActive(false);
			axes_player_harlay[3].SetActive(false);
		}
		else if(PlayerPrefs.GetInt("axe_num",1)==2)
		{
			axes_player_heavy[0].SetActive(false);
			axes_player_harlay[0].SetActive(false);
			
			axes_player_heavy[1].SetActive(true);
			axes_player_harlay[1].SetActive(true);
			
			axes_player_heavy[2].SetActive(false);
			axes_player_harlay[2].SetActive(false);

			axes_player_heavy[3].SetActive(false);
			axes_player_harlay[3].SetActive(false);
		}
		else if(PlayerPrefs.GetInt("axe_num",1)==3)
		{
			axes_player_heavy[0].SetActive(false);
			axes_player_harlay[0].SetActive(false);
			
			axes_player_heavy[1].SetActive(false);
			axes_player_harlay[1].SetActive(false);
			
			axes_player_heavy[2].SetActive(true);
			axes_player_harlay[2].SetActive(true);
			
			axes_player_heavy[3].SetActive(false);
			axes_player_harlay[3].SetActive(false);
		}
		else if(PlayerPrefs.GetInt("axe_num",1)==4)
		{
			axes_player_heavy[0].SetActive(false);
			axes_player_harlay[0].SetActive(false);
			
			axes_player_heavy[1].SetActive(false);
			axes_player_harlay[1].SetActive(false);
			
			axes_player_heavy[2].SetActive(false);
			axes_player_harlay[2].SetActive(false);

			axes_player_heavy[3].SetActive(true);
			axes_player_harlay[3].SetActive(true);
		}


	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
