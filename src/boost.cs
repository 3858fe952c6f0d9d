/*
 * Spawns a copy of boost_obj 120 units ahead of the player's z position each time a countdown runs
 * out. change_timer lowers the countdown once per second through Invoke. decrease_timer allows
 * only one pending call at a time. After each spawn the wait is redrawn as 12 to 19 seconds,
 * because the integer Random.Range excludes its maximum.
 */
using UnityEngine;

public class boost : MonoBehaviour
{

    private GameObject player;

    private int timer;

    private bool decrease_timer;

    public GameObject boost_obj;

    private float x_pos;

    // Use this for initialization
    void Start()
    {
        player = GameObject.FindWithTag("Player");
        timer = Random.Range(12, 20);
        decrease_timer = true;
    }

    // Update is called once per frame
    void Update()
    {
        if (timer > 0)
        {
            if (decrease_timer)
            {
                decrease_timer = false;
                Invoke("change_timer", 1f);
            }
        }
        else
        {
            timer = Random.Range(12, 20);
            // The float range includes 2.1, and the cast truncates. So [1, 2) gives 1 and [2, 2.1]
            // gives 2, which makes the -7.81 lane about ten times as likely as -4.95.
            int rand = (int)Random.Range(1f, 2.1f);
            if (rand == 1)
            {
                x_pos = -7.81f;
            }
            else
            {
                x_pos = -4.95f;
            }
            Instantiate(boost_obj, new Vector3(x_pos, boost_obj.transform.position.y, player.transform.position.z + 120f), Quaternion.identity);
        }
    }

    void change_timer()
    {
        timer--;
        decrease_timer = true;
    }
}
