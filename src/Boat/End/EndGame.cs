/*
 * Loads the EndGame scene when E is pressed while the main camera aims at a Raft-tagged collider.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class EndGame : MonoBehaviour
{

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
        // The ray starts 10 units ahead of the camera and, with no distance given, has no length
        // limit.
        if (Physics.Raycast(cam.transform.position + cam.transform.forward * 10, cam.transform.forward * 30, out hit))
        {
            GameObject obj = hit.collider.gameObject;
            if (obj.tag == "Raft" && Input.GetKeyDown(KeyCode.E))
            {
                Debug.Log(string.Empty);
                SceneManager.LoadScene("EndGame");

            }

        }
    }
}
