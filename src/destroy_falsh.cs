using UnityEngine;

public class destroy_falsh : MonoBehaviour
{

    private GameObject player;

    // Use this for initialization
    void Start()
    {
        player = GameObject.FindWithTag("Player");
        // The flash lasts 0.1 seconds and then removes itself.
        Invoke("dest", 0.1f);
    }

    // Update is called once per frame
    void Update()
    {
        // Keeps the flash 2 units ahead of the rider while the rider moves forward.
        transform.position = new Vector3(transform.position.x, transform.position.y, player.transform.position.z+2f);
    }

    void dest()
    {
        Destroy(gameObject);
    }
}
