/*
 * Drives the player's bike. Start activates one of two bike models based on
 * global_haldler.who_is_player, finds its renderer and ragdoll children and applies the global
 * textures. Movement stays off until start_run fires 6.2 seconds later. Update then eases the
 * speed toward global_haldler.player_speed, moves the bike forward along z, and steers it sideways
 * from the keyboard axis and device tilt within x of about -9.2 to -3.77. Nothing in this class
 * sets death to true. Once it becomes true, Update runs death_func once, which swaps to the
 * ragdoll and camera and later raises global_haldler.player_death.
 */
using UnityEngine;

public class controller_script : MonoBehaviour
{

    public GameObject heavy_bike;
    public GameObject harlay_bike;

    /// <summary>
    /// True selects heavy_bike, and false selects harlay_bike. This choice decides which animations
    /// play and which lean angles are used.
    /// </summary>
    private bool player_type;

    public float speed_now;

    /// <summary>
    /// Update watches this flag. death_called keeps the death sequence from running more than once.
    /// </summary>
    public bool death;
    private bool death_called;

    public int health;

    private bool start_moving;

    public GameObject bike_obj;
    public GameObject biker_obj;
    public GameObject rackdoll_obj;

    // Use this for initialization
    void Start()
    {
        if (global_haldler.who_is_player)
        {
            player_type = true;
            heavy_bike.SetActive(true);
            harlay_bike.SetActive(false);
            // The path is built from this object's name and the child names. GameObject.Find only
            // returns active objects, so heavy_bike must be activated first. If nothing is found,
            // bike_obj is null and the texture assignment below throws.
            bike_obj = GameObject.Find(transform.name + "/" + heavy_bike.transform.name + "/bike_crb");
            biker_obj = GameObject.Find(transform.name + "/" + heavy_bike.transform.name + "/heavy_biker");
            rackdoll_obj = GameObject.Find(transform.name + "/" + heavy_bike.transform.name + "/rackdoll");
            
            bike_obj.GetComponent<Renderer>().material.mainTexture = global_haldler.bike;
            bike_obj.GetComponent<Renderer>().material.mainTexture = global_haldler.bike;
        }
        else
        {
            player_type = false;
            heavy_bike.SetActive(false);
            harlay_bike.SetActive(true);
            bike_obj= GameObject.Find(transform.name + "/" + harlay_bike.transform.name + "/bike_body");
            biker_obj = GameObject.Find(transform.name + "/" + harlay_bike.transform.name + "/biker_fat");
            rackdoll_obj = GameObject.Find(transform.name + "/" + harlay_bike.transform.name + "/rackdoll");
            
        }
        // This runs for both bike types after the branch, so both bodies get the global bike and
        // biker textures.
        bike_obj.GetComponent<Renderer>().material.mainTexture = global_haldler.bike;
        biker_obj.GetComponent<Renderer>().material.mainTexture = global_haldler.biker;
        start_moving = false;
        // Update does nothing while start_moving is false, so the bike stays still for 6.2 seconds
        // of scaled time.
        Invoke("start_run", 6.2f);
        speed_now = 0f;
        death = false;
        health = 10;
        death_called = false;
        // The ragdoll stays hidden until switch_to_ragdoll swaps it in for the rider.
        rackdoll_obj.SetActive(false);
        
    }

    // Update is called once per frame
    void Update()
    {
        if (!death)
        {           

            if (start_moving)
            {
                // Speed moves toward the target at 2.5 units per second. For example, going from 0
                // to a player_speed of 10 takes about 4 seconds.
                if (speed_now < global_haldler.player_speed)
                {
                    speed_now += 2.5f * Time.deltaTime;
                }
                else if (speed_now > global_haldler.player_speed)
                {
                    speed_now -= 2.5f * Time.deltaTime;
                }
                transform.position += new Vector3(0f, 0f, speed_now * global_haldler.speed_change_rate * Time.deltaTime);
                // The edge check happens before the step, so the bike can pass -9.2 or -3.77 by at
                // most one frame's step (about 0.11 at 60 fps).
                float move_value = Input.GetAxis("Horizontal");
                if (move_value < 0)
                {                    
                    if (transform.position.x > -9.2f)
                    {
                        transform.position += new Vector3(-6.5f * Time.deltaTime, 0f, 0f);
                    }
                }
                else if (move_value > 0)
                {
                    if (transform.position.x < -3.77)
                    {
                        transform.position += new Vector3(6.5f * Time.deltaTime, 0f, 0f);
                    }
                }
                // Tilt has a dead zone of 0.09. It is checked independently of the keyboard branch
                // above, so both inputs in one frame move the bike twice as far sideways.
                if (Mathf.Abs(Input.acceleration.x)>0.09)
                {
                    if (Input.acceleration.x < 0)
                    {
                        
                        if (transform.position.x >- 9.2f)
                        {
                            transform.position += new Vector3(-6.5f * Time.deltaTime, 0f, 0f);
                            if (player_type)
                            {
                                // Leaning left eases the z angle toward 30 degrees for heavy_bike
                                // or 20 for harlay_bike at rate 4.
                                transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, Mathf.LerpAngle(transform.eulerAngles.z, 30f, 4f * Time.deltaTime));
                            }
                            else
                            {
                                transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, Mathf.LerpAngle(transform.eulerAngles.z, 20f, 4f * Time.deltaTime));
                            }
                        }
                        else
                        {
                            // At the left limit the bike eases back upright at rate 3 instead of
                            // leaning further.
                            transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, Mathf.LerpAngle(transform.eulerAngles.z, 0f, 3f * Time.deltaTime));
                        }
                        
                    }
                    else if (Input.acceleration.x > 0)
                    {
                        if (transform.position.x < -3.77)
                        {
                            transform.position += new Vector3(6.5f * Time.deltaTime, 0f, 0f);
                            if (player_type)
                            {
                                // 330 and 340 are -30 and -20 degrees. LerpAngle takes the
                                // shortest arc, so the lean mirrors the left side.
                                transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, Mathf.LerpAngle(transform.eulerAngles.z, 330f, 4f * Time.deltaTime));
                            }
                            else
                            {
                                transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, Mathf.LerpAngle(transform.eulerAngles.z, 340f, 4f * Time.deltaTime));
                            }
                        }
                        else
                        {
                            transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, Mathf.LerpAngle(transform.eulerAngles.z, 0f, 3f * Time.deltaTime));
                        }
                    }
                }
                else
                {
                    // Inside the tilt dead zone the lean always returns toward zero.
                    transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, Mathf.LerpAngle(transform.eulerAngles.z, 0f, 3f * Time.deltaTime));
                }
            }
        }
        else
        {
            if (!death_called)
            {
                death_func();
                death_called = true;
            }
        }
    }

    

    /// <summary>
    /// Once the start_run clip has finished, running switches to slow_run.
    /// </summary>
    void start_run()
    {
        start_moving = true;
        if (player_type)
        {
            heavy_bike.animation.Play("start_run");
            Invoke("running",heavy_bike.animation["start_run"].length);
        }
        else
        {
            harlay_bike.animation.Play("start_run");
            Invoke("running", harlay_bike.animation["start_run"].length);
        }
    }

    /// <summary>
    /// The death check stops an Invoke that was already pending from replacing the death animation.
    /// </summary>
    void running()
    {
        if (!death)
        {
            if (player_type)
            {
                heavy_bike.animation.Play("slow_run");
            }
            else
            {
                harlay_bike.animation.Play("slow_run");
            }
        }
    }

    /// <summary>
    /// Plays the unstable clip, then returns to slow_run after its length. It is ignored after
    /// death.
    /// </summary>
    public void unstable()
    {
        if (!death)
        {
            if (player_type)
            {
                heavy_bike.animation.Play("unstable");
                Invoke("running", heavy_bike.animation["unstable"].length);
            }
            else
            {
                harlay_bike.animation.Play("unstable");
                Invoke("running", harlay_bike.animation["unstable"].length);
            }
        }
    }

    void death_func()
    {
        switch_to_ragdoll();
        if (player_type)
        {
            
            heavy_bike.animation.Play("death");
        }
        else
        {
            harlay_bike.animation.Play("death");
        }
        // Time.timeScale is 0.6 by this point, and Invoke uses scaled time. So player_death is
        // raised after about 2.2 / 0.6 ≈ 3.7 real seconds.
        Invoke("set_global_var", 2.2f);
    }


    void switch_to_ragdoll()
    {
        biker_obj.SetActive(false);
        rackdoll_obj.SetActive(true);
        // This slows the whole game, including every later Invoke delay.
        Time.timeScale = 0.6f;
        if (player_type)
        {
            rackdoll_obj.transform.FindChild("heavy_biker").GetComponent<Renderer>().material.mainTexture=global_haldler.biker;
        }
        else
        {
            rackdoll_obj.transform.FindChild("biker_fat").GetComponent<Renderer>().material.mainTexture = global_haldler.biker;
        }
        // Pushes the ragdoll's root bone up (7500) and forward (15000) so the rider flies off
        // ahead along z.
        rackdoll_obj.transform.FindChild("Bip01").GetComponent<Rigidbody>().AddForce(new Vector3(0f, 7500f, 15000f));

        // The camera stops following the bike and follows the ragdoll's Bip01 instead. The camera
        // is looked up by its object name.
        GameObject.Find("Main Camera").GetComponent<SmoothFollowCSharp>().enabled = false;

        GameObject.Find("Main Camera").GetComponent<SmoothFollowCSharp_rackdoll>().enabled = true;        
        GameObject.Find("Main Camera").GetComponent<SmoothFollowCSharp_rackdoll>().target= rackdoll_obj.transform.FindChild("Bip01");
    }

    void set_global_var()
    {
        global_haldler.player_death = true;
    }
}
