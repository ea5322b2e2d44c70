/*
 * Holds a light in front of the main camera and lets Space toggle between throwing and recalling
 * it. The light copies the camera's rotation every frame; a throw detaches it and eases it to one
 * unit ahead, and a recall reparents it at the held offset.
 */
using UnityEngine;

public class ThrowLight : MonoBehaviour
{

    private Vector3 vel;
    private Vector3 endPos;
    private Vector3 origPos;

    private bool follow = true;

    // Use this for initialization
    void Start()
    {
        origPos = Camera.main.transform.localPosition + new Vector3(0, -0.5f, 1);
        transform.position = origPos;
        endPos = transform.position;
    }

    void Update()
    {
        transform.rotation = Camera.main.transform.rotation;
        if (!follow)
        {
            // SmoothDamp takes about half a second to settle, with vel carrying the velocity
            // between frames.
            transform.position = Vector3.SmoothDamp(transform.position, endPos, ref vel, 0.5f);
        }

        if (Input.GetKeyDown(KeyCode.Space))
        {
            if (follow)
            {
                endPos = transform.position + transform.forward;
                // Detaches every child of the camera, not only this light, so it stops following
                // the view.
                Camera.main.transform.DetachChildren();
                follow = false;
            }
            else
            {
                follow = true;
                transform.SetParent(Camera.main.transform);
                transform.localPosition = new Vector3(0, -0.5f, 1);
            }
        }
    }
}
