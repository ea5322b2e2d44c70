/*
 * Lets the player shove this crate along world Z. Each frame a ray is cast from ten units ahead of
 * the main camera along its view; if it hits this crate tagged "SlidingCrate" on the frame E is
 * pressed, an impulse of 100 pushes the crate away from the player's side.
 */
using UnityEngine;

public class PushableCrates : MonoBehaviour
{
    public GameObject player;
    private Camera cam;
    private Rigidbody rBody;

    // Use this for initialization
    void Start()
    {
        cam = Camera.main;
        rBody = GetComponent<Rigidbody>();
    }

    // Update is called once per frame
    void Update()
    {
        RaycastHit hit;
        // No maxDistance is given, so the ray is unbounded whatever the direction's length.
        if (Physics.Raycast(cam.transform.position + cam.transform.forward * 10, cam.transform.forward * 30, out hit))
        {
            GameObject obj = hit.collider.gameObject;
            if (obj.tag == "SlidingCrate" && obj == gameObject && Input.GetKeyDown(KeyCode.E))
            {
                // A player at greater Z than the crate pushes it toward negative Z, and vice
                // versa.
                if (player.transform.position.z > transform.position.z)
                    rBody.AddForce(Vector3.forward * -100, ForceMode.Impulse);
                else
                {
                    rBody.AddForce(Vector3.forward * 100, ForceMode.Impulse);
                }
            }

        }
    }
}
