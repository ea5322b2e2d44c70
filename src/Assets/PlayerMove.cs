/*
 * Moves the object along world X and Z with WASD by setting its position directly, without
 * physics, so its rotation has no effect. W and S change z, A and D change x, each by speed times
 * frame time.
 */
using UnityEngine;

public class PlayerMove : MonoBehaviour
{
    public float speed;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKey(KeyCode.W))
        {
            // Example: speed 4 at 0.02 s per frame moves 0.08 units, and W with D held together
            // moves about 0.113 diagonally.
            transform.position = new Vector3(transform.position.x,
                transform.position.y, transform.position.z + (speed * Time.deltaTime));
        }

        if (Input.GetKey(KeyCode.A))
        {
            transform.position = new Vector3(transform.position.x - (speed * Time.deltaTime),
                transform.position.y, transform.position.z);
        }

        if (Input.GetKey(KeyCode.S))
        {
            transform.position = new Vector3(transform.position.x,
                transform.position.y, transform.position.z - (speed * Time.deltaTime));
        }
        if (Input.GetKey(KeyCode.D))
        {
            transform.position = new Vector3(transform.position.x + (speed * Time.deltaTime),
                transform.position.y, transform.position.z);
        }
    }
}
