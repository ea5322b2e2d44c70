/*
 * Drives a Rigidbody with WASD relative to the object's own facing, caps horizontal speed per axis
 * and adds extra downward acceleration each frame. The attached AudioSource starts when a movement
 * key is pressed and stops when one is released.
 */
using UnityEngine;

public class Move : MonoBehaviour 
{
	public float speed;

	private Camera cam;
    private Vector3 forward;
    private Vector3 back;
    private Vector3 left;
    private Vector3 right;
    private Rigidbody rBody;

	// Use this for initialization
	void Start () {
        rBody = GetComponent<Rigidbody>();
        rBody.maxAngularVelocity = 5;
        cam = Camera.main;
    }
	
	// Update is called once per frame
	void Update ()
	{
        Debug.DrawRay(transform.position, forward * 10);

	    Vector3 velocity = rBody.velocity;
        // Horizontal velocity is rebuilt from the keys every frame, so with no key held the body
        // stops at once, while vertical velocity is kept so falling continues.
        velocity.x = velocity.z = 0;

        if (Input.GetKey(KeyCode.W))
        {
            // The facing is flattened onto the XZ plane but not normalized, so a tilted body moves
            // slower than speed.
            velocity += new Vector3(transform.forward.x, 0, transform.forward.z) * speed;
        }
        if (Input.GetKey(KeyCode.S))
        {
            velocity += new Vector3(transform.forward.x, 0, transform.forward.z) * -speed;
        }
        if (Input.GetKey(KeyCode.A))
        {
            velocity += new Vector3(transform.right.x, 0, transform.right.z) * -speed;
        }
        if (Input.GetKey(KeyCode.D))
        {
            velocity += new Vector3(transform.right.x, 0, transform.right.z) * speed;
        }

        // Pressing any of the four keys restarts the clip, and releasing any of them stops it,
        // even while another key is still held.
        if (Input.GetKeyDown(KeyCode.A) || Input.GetKeyDown(KeyCode.W) || Input.GetKeyDown(KeyCode.S) || Input.GetKeyDown(KeyCode.D))
        {
            GetComponent<AudioSource>().Play();
        }
        if (Input.GetKeyUp(KeyCode.A) || Input.GetKeyUp(KeyCode.W) || Input.GetKeyUp(KeyCode.S) || Input.GetKeyUp(KeyCode.D))
        {
            GetComponent<AudioSource>().Stop();
        }

        // The clamp works on each axis separately, so with speed 5 facing +z, holding W and D
        // gives (5, y, 5), about 7.07 horizontally.
        rBody.velocity = new Vector3(Mathf.Clamp(velocity.x, -speed, speed), velocity.y, Mathf.Clamp(velocity.z, -speed, speed));
        // Adds 100 units/s² downward on top of the Rigidbody's own gravity.
        rBody.AddForce(Vector3.down * 100, ForceMode.Acceleration);
    }
}
