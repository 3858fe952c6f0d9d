/*
 * Adds this run's score to the saved cash total and draws saved statistics as UI fill bars. Each
 * bar's fill is the saved count divided by a fixed cap, so 250 vehicle crashes against a cap of
 * 500 gives a fill of 0.5. The two public methods differ only in which bar array they fill.
 */
using UnityEngine;
using UnityEngine.UI;

public class show_stats : MonoBehaviour {

	public Image[] stats_bar;
	public Image[] stats_bar_death;
	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
	
	}

	public void update_stats()
	{
		// Each call adds the current score to cash again, so calling both methods in one run adds
		// it twice.
		PlayerPrefs.SetInt("cash",(PlayerPrefs.GetInt("cash",0)+global_haldler.score));

		stats_bar[0].fillAmount=PlayerPrefs.GetInt("cash",0)/1000000f;
		stats_bar[1].fillAmount=PlayerPrefs.GetInt("kick",0)/1000f;
		stats_bar[2].fillAmount=PlayerPrefs.GetInt("punch",0)/1000f;
		stats_bar[3].fillAmount=PlayerPrefs.GetInt("distt",0)/1000000f;
		stats_bar[4].fillAmount=PlayerPrefs.GetInt("stunt",0)/500f;
		stats_bar[5].fillAmount=PlayerPrefs.GetInt("boost",0)/500f;
		stats_bar[6].fillAmount=PlayerPrefs.GetInt("veh_overtake",0)/5000f;
		stats_bar[7].fillAmount=PlayerPrefs.GetInt("veh_crash",0)/500f;
		stats_bar[8].fillAmount=PlayerPrefs.GetInt("biker_crash",0)/500f;
	}
	/// <summary>
	/// Same as update_stats, but it fills the bars of the death screen.
	/// </summary>
	public void update_stats_death()
	{
		PlayerPrefs.SetInt("cash",(PlayerPrefs.GetInt("cash",0)+global_haldler.score));
		stats_bar_death[0].fillAmount=PlayerPrefs.GetInt("cash",0)/1000000f;
		stats_bar_death[1].fillAmount=PlayerPrefs.GetInt("kick",0)/1000f;
		stats_bar_death[2].fillAmount=PlayerPrefs.GetInt("punch",0)/1000f;
		stats_bar_death[3].fillAmount=PlayerPrefs.GetInt("distt",0)/1000000f;
		stats_bar_death[4].fillAmount=PlayerPrefs.GetInt("stunt",0)/500f;
		stats_bar_death[5].fillAmount=PlayerPrefs.GetInt("boost",0)/500f;
		stats_bar_death[6].fillAmount=PlayerPrefs.GetInt("veh_overtake",0)/5000f;
		stats_bar_death[7].fillAmount=PlayerPrefs.GetInt("veh_crash",0)/500f;
		stats_bar_death[8].fillAmount=PlayerPrefs.GetInt("biker_crash",0)/500f;
	}
}
