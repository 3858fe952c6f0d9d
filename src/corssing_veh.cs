/*
 * Each frame places two probe objects 0.25 units to either side of this object and 1 unit up, then
 * casts rays left and right. The first live traffic vehicle hit, outside a cooldown, counts as an
 * overtake. It increments a PlayerPrefs counter, adds 10 points, or 50 for a near pass closer than
 * 0.4, and sets the vehicle's passed_by_player. flag_crossed starts a 0.5 second cooldown, so a
 * vehicle beside the player isn't counted every frame.
 */
using UnityEngine;

public class corssing_veh : MonoBehaviour
{

    public GameObject left_raycast_obj;
    public GameObject right_raycast_obj;

    private RaycastHit hit;
    private RaycastHit hit_long;

    /// <summary>
    /// True during the cooldown after a counted pass. switch_flag clears it.
    /// </summary>
    private bool flag_crossed;

    public GameObject close_cross_arc;
    private EffectManager effect_close_cross;
    public GameObject close_cross_sound;

    // Use this for initialization
    void Start()
    {
        flag_crossed = false;
        effect_close_cross = close_cross_arc.GetComponent<EffectManager>();
    }

    // Update is called once per frame
    void Update()
    {

        left_raycast_obj.transform.position = transform.position + new Vector3(-0.25f, 1f, 0f);
        right_raycast_obj.transform.position = transform.position + new Vector3(0.25f, 1f, 0f);

        // The ray has no maxDistance, so it is unlimited. Multiplying the direction by 20 does not
        // shorten it.
        if (Physics.Raycast(left_raycast_obj.transform.position, Vector3.left * 20f,out hit) && hit.transform.tag == "traffic")
        {
            if (hit.transform.GetComponent<movement>().alive && !flag_crossed)
            {
                // The counter is stored across sessions and starts from 0 when the key is absent.
                PlayerPrefs.SetInt("veh_overtake", PlayerPrefs.GetInt("veh_overtake",0)+1);
                flag_crossed = true;
                Invoke("switch_flag", 0.5f);                    
                // hit.distance is measured from the probe, which is already 0.25 off centre. So a
                // near pass means within about 0.65 of this object's centre.
                if (hit.distance <0.4)
                {
                    global_haldler.score += 50;
                    global_haldler.update_traffic_situation();
                    // The arc and the optional sound are shown together and hidden again 1.25
                    // seconds later.
                    close_cross_arc.SetActive(true);
                    effect_close_cross.PlayAnimation(0f);
                    if (global_haldler.sound_flag)
                    {
                        close_cross_sound.SetActive(true);
                    }
                    Invoke("deactive_cross_sound_and_arc", 1.25f);
                    hit.transform.GetComponent<movement>().passed_by_player = true;
                }
                else
                {
                    global_haldler.score += 10;
                    global_haldler.update_traffic_situation();
                    Invoke("deactive_cross_sound", 1f);
                    hit.transform.GetComponent<movement>().passed_by_player = true;
                }
            }
        }
        else if (Physics.Raycast(right_raycast_obj.transform.position, Vector3.right * 20f, out hit))
        {
            if (hit.transform.tag == "traffic")
            {
                if (hit.transform.GetComponent<movement>().alive && !flag_crossed)
                {
                    PlayerPrefs.SetInt("veh_overtake", PlayerPrefs.GetInt("veh_overtake", 0) + 1);
                    flag_crossed = true;
                    Invoke("switch_flag", 0.5f);
                    if (hit.distance < 0.4)
                    {
                        global_haldler.score += 50;
                        global_haldler.update_traffic_situation();
                        close_cross_arc.SetActive(true);
                        effect_close_cross.PlayAnimation(0f);
                        if (global_haldler.sound_flag)
                        {
                            close_cross_sound.SetActive(true);
                        }
                        Invoke("deactive_cross_sound_and_arc", 1.25f);
                        hit.transform.GetComponent<movement>().passed_by_player = true;
                    }
                    else
                    {
                        global_haldler.score += 10;
                        global_haldler.update_traffic_situation();
                        Invoke("deactive_cross_sound", 1f);
                        hit.transform.GetComponent<movement>().passed_by_player = true;
                    }
                }
            }
        }
    }

    void switch_flag()
    {
        flag_crossed = false;
    }

    void deactive_cross_sound()
    {        
        close_cross_sound.SetActive(false);
    }

    /// <summary>
    /// The counterpart of the 1.25 second Invoke for near passes.
    /// </summary>
    void deactive_cross_sound_and_arc()
    {
        close_cross_sound.SetActive(false);
        close_cross_arc.SetActive(false);
    }
}
