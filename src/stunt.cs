/*
 * Spawns a copy of stunt_obj 120 units ahead of the player's z position each time a countdown runs
 * out. change_timer lowers the countdown once per second through Invoke, and decrease_timer allows
 * only one pending call. The first wait is 15 to 24 seconds, and each later wait is 15 to 19.
 */
using UnityEngine;

public class stunt : MonoBehaviour
{

    private GameObject player;

    private int timer;

    private bool decrease_timer;

    public GameObject stunt_obj;

    private float x_pos;

    // Use this for initialization
    void Start()
    {
        player = GameObject.FindWithTag("Player");
        timer = Random.Range(15, 25);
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
            timer = Random.Range(15, 20);
            // The float range includes 2.1, and the cast truncates. So the -7.81 lane wins for
            // values in [1, 2), about ten times as often as -4.95.
            int rand = (int)Random.Range(1f, 2.1f);
            if (rand == 1)
            {
                x_pos = -7.81f;
            }
            else
            {
                x_pos = -4.95f;
            }
            Instantiate(stunt_obj, new Vector3(x_pos, stunt_obj.transform.position.y, player.transform.position.z + 120f), Quaternion.identity);
        }
    }

    void change_timer()
    {
        timer--;
        decrease_timer = true;
    }
}
