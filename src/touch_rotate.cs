using UnityEngine;

public class touch_rotate : MonoBehaviour
{

    private float speed;

    // Use this for initialization
    void Start()
    {
        speed = 0.35f;
    }

    // Update is called once per frame
    void Update()
    {
        // Only the first touch turns the model; each pixel dragged left or right turns it 0.35
        // degrees about the vertical axis.
        if (Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Moved)
            {
                float delta_x = Input.GetTouch(0).deltaPosition.x;
                transform.eulerAngles += new Vector3(0f, -delta_x * speed, 0f);
            }
        }
    }
}
