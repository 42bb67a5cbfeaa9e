using UnityEngine;

/// <summary>
/// Circles the camera round target at a fixed distance and height, looking down at it.
/// </summary>
public class OrbitCamera : MonoBehaviour
{
    public Transform target;
    public float distance = 10f, height = 5f, speed = 20f;
    float angle;

    // Update is called once per frame
    void Update()
    {
        // Degrees per second of scaled time, so the orbit stops while the game is paused.
        angle += speed * Time.deltaTime;
        transform.position = target.position + Quaternion.Euler(0, angle, 0) * new Vector3(0, height, -distance);
        transform.localEulerAngles = new Vector3(Mathf.Atan2(height, distance) * Mathf.Rad2Deg, angle, 0);
    }
}
