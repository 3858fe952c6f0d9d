using UnityEngine;

public class CircularMovement : MonoBehaviour {

    public Transform target;    // Object around which this object is going to move
    public float speed;        // Speed of the movement
    public float distance;     // Distance between this object and our target 

    private float currentAngle; // Keep track of the current angle

    void Update()
    {
        // Speed is in degrees per second, and the angle is never wrapped.
        currentAngle += 1.0f * speed * Time.deltaTime;    // Calculating the angle
        Quaternion rot = Quaternion.Euler(0, currentAngle, 0);     // Rotation 

        // Orbit lies in the XZ plane at radius distance, opposite dir from target, keeping this
        // object's height.
        Vector3 dir = rot * Vector3.forward;       // New position

        // Updates the current position
        transform.position = new Vector3(target.position.x - dir.x * distance, transform.position.y, target.position.z - dir.z * distance);
    }
}
