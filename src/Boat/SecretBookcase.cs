/*
 * Waits until any collider enters this object's trigger, then rotates the first child about its
 * local Y axis every frame, by deltaTime × (fallSpeed − airResistance × deltaTime) degrees.
 */
using UnityEngine;

public class SecretBookcase : MonoBehaviour
{

    public float fallSpeed;
    public float airResistance;

    private GameObject bookcase;
    private bool inMotion = false;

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
        bookcase.transform.Rotate(new Vector3(0, 1, 0) * Time.deltaTime * (fallSpeed - airResistance * Time.deltaTime));
    }

    void OnTriggerEnter(Collider other)
    {
        // Never reset, so once triggered the turning goes on indefinitely.
        inMotion = true;
    }
}
