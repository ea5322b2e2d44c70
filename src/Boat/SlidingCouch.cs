/*
 * Pushes this Rigidbody along world z with a constant acceleration every frame, and pressing E
 * while the camera aims at a SlidingObject-tagged collider reverses it.
 */
using UnityEngine;

public class SlidingCouch : MonoBehaviour
{

    public float acceleration;

    private Camera cam;

    // Use this for initialization
    void Start()
    {
        cam = Camera.main;
    }

    // Update is called once per frame
    void Update()
    {
        RaycastHit hit;
        // The ray starts 10 units in front of the camera and has no length limit.
        if (Physics.Raycast(cam.transform.position + cam.transform.forward * 10, cam.transform.forward * 30, out hit))
        {
            GameObject obj = hit.collider.gameObject;
            if (obj.tag == "SlidingObject" && Input.GetKeyDown(KeyCode.E))
            {
                // Negating keeps the size, so 3 becomes -3 and the slide reverses.
                acceleration = -acceleration;
            }

        }

        GetComponent<Rigidbody>().AddForce(new Vector3(0, 0, acceleration), ForceMode.Acceleration);
    }
}
