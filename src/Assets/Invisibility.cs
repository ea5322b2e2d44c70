/*
 * Keeps this object's material transparent until a collider tagged "Sonar" enters its trigger,
 * which makes it opaque; alpha then fades 0.01 per frame back to zero.
 */
using UnityEngine;

public class Invisibility : MonoBehaviour
{

    private Material mat;
    private Color col;

    // Use this for initialization
    void Start()
    {
        mat = gameObject.GetComponent<Renderer>().material;
        col.a = 0;
    }

    // Update is called once per frame
    void Update()
    {
        if (col.a > 0)
        {
            // The step is per frame, so a fade from 1 takes about 100 frames.
            col.a -= 0.01f;
        }

        // Copying the material's RGB each frame changes only the alpha.
        col.r = mat.color.r;
        col.g = mat.color.g;
        col.b = mat.color.b;
        mat.color = col;
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Sonar")
        {
            Debug.Log("DEBUG MESSAGE");
            col.a = 1;
        }

    }
}
