/*
 * Rotates this object's first child about its local X axis each frame until any collider enters
 * this object's trigger, after which the rotation stops for good.
 */
using UnityEngine;

public class BookshelfFall : MonoBehaviour
{

    public float fallSpeed;
    public float airResistance;

    private GameObject bookcase;
    private bool inMotion = true;

    // Use this for initialization
    void Start()
    {
        bookcase = transform.GetChild(0).gameObject;
    }

    // Update is called once per frame
    void Update()
    {
        if (inMotion)
        {
            Fall();
        }
    }

    void Fall()
    {
        // Degrees this frame are deltaTime × (fallSpeed − airResistance × deltaTime); e.g. 90, 60
        // and 0.02 give 0.02 × 88.8 = 1.776.
        bookcase.transform.Rotate(new Vector3(1, 0, 0) * Time.deltaTime * (fallSpeed - airResistance * Time.deltaTime));
    }

    void OnTriggerEnter(Collider other)
    {
        inMotion = false;
    }
}
