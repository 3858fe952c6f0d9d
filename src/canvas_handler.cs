/*
 * Drives the in-game UI. Start shows only the start canvas and the weapon buttons the global flags
 * allow, then runs a 3-2-1-go countdown through chained Invokes. Each frame, Update mirrors the
 * score, watches for death and Escape, and redraws health from the Player's controller_script. The
 * pause, death, restart and menu handlers switch canvases, ads, Time.timeScale and
 * AudioListener.volume together, so any path that zeroes the last two needs a path that restores
 * them.
 */
using UnityEngine;

public class canvas_handler : MonoBehaviour {

    public GameObject start_cat;
    public GameObject play_cat;
    public GameObject pause_cat;
    public GameObject death_cat;
    public UnityEngine.UI.Text score;
    /// <summary>
    /// Set on the first Update that sees player_death, so the death screen is scheduled only once;
    /// death_of_player clears it again.
    /// </summary>
    private bool flag_to_call_once;
    public GameObject axe_left_btn;
    public GameObject axe_right_btn;
    public GameObject small_ammo_btn;
    public GameObject big_ammo_btn;

    public GameObject three;
    public GameObject two;
    public GameObject one;
    public GameObject go;

    public GameObject full_health_obj, buy_health_obj;
    private int player_health;
    public GameObject purchased;
    /// <summary>
    /// Cached from purchased in Start; purchase_health writes its message text and replays its
    /// animation.
    /// </summary>
    private EffectManager effect_purchased;

    public UnityEngine.UI.Image health_bar;

	// Use this for initialization
	void Start () {
        AdsManager.SharedObject().HideBanner();
        AdsManager.SharedObject().HideAdmobInterstitial();
        AdsManager.SharedObject().HideHeyzapInterstitial();

        start_cat.SetActive(true);
        pause_cat.SetActive(false);
        death_cat.SetActive(false);
        play_cat.SetActive(false);


        if (global_haldler.in_hand)
        {
            axe_left_btn.SetActive(true);
            axe_right_btn.SetActive(true);
        }
        else {
            axe_left_btn.SetActive(false);
            axe_right_btn.SetActive(false);
        }

        if (global_haldler.small_ammo)
            small_ammo_btn.SetActive(true);
        else
            small_ammo_btn.SetActive(false);

        if (global_haldler.big_ammo)
            big_ammo_btn.SetActive(true);
        else
            big_ammo_btn.SetActive(false);

        flag_to_call_once = false;
        effect_purchased = purchased.GetComponent<EffectManager>();
        GameObject.Find("Main Camera").GetComponent<start_sound>().play_3();
        health_bar.fillAmount = 1;
        // start_2, start_1, start_go and end_countdown each schedule the next, timed by the
        // current digit's "start_321" clip, so play_cat appears only after all four clip lengths
        // have passed.
        Invoke("start_2", three.animation["start_321"].length);

	}
	
    void Update () {
        score.text = "" + global_haldler.score;

        // Because the Escape checks are else-branches, Escape does nothing once player_death is
        // set.
        if (global_haldler.player_death)
        {
            if (!flag_to_call_once)
            {
                flag_to_call_once = true;
                health_bar.fillAmount = 0;
                // The death canvas appears 1.5 seconds later, with the bar already drawn empty.
                Invoke("death_of_player", 1.5f);
            }
        }
        else if (play_cat.activeInHierarchy && Input.GetKeyDown(KeyCode.Escape))
        {
            Pause_resume();
        }
        else if (pause_cat.activeInHierarchy && Input.GetKeyDown(KeyCode.Escape))
        {
            Pause_resume();
        }

        player_health = GameObject.FindWithTag("Player").GetComponent<controller_script>().health;
        // A full bar is 10 health: below that, the bar shows a tenth per point and the buy button
        // appears, so 4 health gives a fillAmount of 0.4.
        if (player_health < 10)
        {
            less_health(player_health);
        }
        else {
            full_health();
        }
	}

    public void Pause_resume()
    {
        // Time.timeScale doubles as the pause state: only exactly 1 counts as running, and any
        // other value resumes to 1.
        if (Time.timeScale == 1)
        {
            gameObject.GetComponent<show_stats>().update_stats();
            AdsManager.SharedObject().ShowBanner();
            AdsManager.SharedObject().ShowHeyzapInterstitial();
            Time.timeScale = 0;
            AudioListener.volume = 0;
            play_cat.SetActive(false);
            pause_cat.SetActive(true);
        }
        else {
            AdsManager.SharedObject().HideBanner();
            AdsManager.SharedObject().HideHeyzapInterstitial();
            Time.timeScale = 1;

            // Volume comes back only when the Sound preference is 0, which is also the value used
            // when it was never saved; otherwise the game stays muted.
            if (PlayerPrefs.GetInt("Sound",0) == 0)
                AudioListener.volume = 1;

            play_cat.SetActive(true);
            pause_cat.SetActive(false);
        }
    }

    public void death_of_player() {
        gameObject.GetComponent<show_stats>().update_stats_death();
        AdsManager.SharedObject().ShowBanner();
        AdsManager.SharedObject().ShowUnityADS();
        flag_to_call_once = false;
        Time.timeScale = 0;
        AudioListener.volume = 0;
        play_cat.SetActive(false);
        death_cat.SetActive(true);
    }

    public void restart() {
        AdsManager.SharedObject().HideBanner();
        AdsManager.SharedObject().HideHeyzapInterstitial();
        global_haldler.reset();
        Time.timeScale = 1;
        Application.LoadLevel("play_mode");

        // Unlike resume, this restores sound from global_haldler.sound_flag rather than from the
        // Sound preference.
        if (global_haldler.sound_flag)
            AudioListener.volume = 1;
    }

    public void move_to_menu() {
        AdsManager.SharedObject().HideBanner();
        AdsManager.SharedObject().HideHeyzapInterstitial();
        global_haldler.reset();
        // The pause and death screens leave timeScale and volume at 0, so both come back first.
        Time.timeScale = 1;
        AudioListener.volume = 1;
        Application.LoadLevel("menu");
    }

    void start_2() {
        three.SetActive(false);
        two.SetActive(true);
        GameObject.Find("Main Camera").GetComponent<start_sound>().play_2();
        Invoke("start_1", two.animation["start_321"].length);
    }

    void start_1() {
        two.SetActive(false);
        one.SetActive(true);
        GameObject.Find("Main Camera").GetComponent<start_sound>().play_1();
        Invoke("start_go", one.animation["start_321"].length);
    }
   
    void start_go() {
        one.SetActive(false);
        go.SetActive(true);
        GameObject.Find("Main Camera").GetComponent<start_sound>().play_go();
        // The left and right children of the "go" object start their own animations alongside the
        // go clip.
        GameObject.Find("go").transform.FindChild("left").gameObject.animation.Play();
        GameObject.Find("go").transform.FindChild("right").gameObject.animation.Play();
        Invoke("end_countdown", go.animation["start_321"].length);
    }

    void end_countdown() {
        go.SetActive(false);
        start_cat.SetActive(false);
        play_cat.SetActive(true);
    }

    void full_health(){
        full_health_obj.SetActive(true);
        buy_health_obj.SetActive(false);
        health_bar.fillAmount = 1;
    }

    void less_health(int i) {
        full_health_obj.SetActive(false);
        buy_health_obj.SetActive(true);
        // Dividing by 10f keeps the fraction; integer i/10 would give 0 for every health below 10.
        health_bar.fillAmount = i/10f;
    }

    public void purchase_health() {
        if (global_haldler.score >= 100)
        {
            // Each health point costs 100 score. At 750 score and 7 health, only 3 are bought and
            // 450 is left. At 250 score and 4 health, 2 are bought and 50 is left. A score of 1–99
            // is not enough cash.
            int no_of_health_require = global_haldler.score / 100;
            int remainder = global_haldler.score % 100;
           int cur_health =  GameObject.FindWithTag("Player").GetComponent<controller_script>().health;
            
            // Health is capped at 10, so only the points that fit are paid for; otherwise all
            // whole hundreds are spent and just the remainder stays.
            if (no_of_health_require > (10 - cur_health)) {
                no_of_health_require = 10 - cur_health;
                global_haldler.score -= no_of_health_require*100;          
            }
            else
                global_haldler.score = remainder;

            GameObject.FindWithTag("Player").GetComponent<controller_script>().health += no_of_health_require;
            purchased.SetActive(true);
            effect_purchased.Text = "Purchased";
            effect_purchased.PlayAnimation(0f);
        }
        else {
            purchased.SetActive(true);
            effect_purchased.Text = "You Dont Have Enough Cash";
            effect_purchased.PlayAnimation(0f);
        }

        // Both branches hide the message 8.25 seconds later.
        Invoke("deactive_text_effect", 8.25f);
    }

    void deactive_text_effect() { purchased.SetActive(false); }
}
