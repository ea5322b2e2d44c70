/*
 * Tilts the object about z by where the Enemy-tagged objects stand, collected once at start. Each
 * frame CalculateTip counts them by side and ExecuteTip turns that count into rotation while the
 * tilt stays near level.
 */
using System.Collections.Generic;
using UnityEngine;

public class BoatShift : MonoBehaviour
{

    List<GameObject> enemies = new List<GameObject>();

    public float maxAngle;
    public float tipMultiplier;

    private int tip;

    // Use this for initialization
    void Start()
    {
        enemies.AddRange(GameObject.FindGameObjectsWithTag("Enemy"));
    }

    // Update is called once per frame
    void Update()
    {
        CalculateTip();
        ExecuteTip();


    }

    private void CalculateTip()
    {

        // Each enemy at greater x counts -1 and every other one +1, so three on the right and one
        // on the left give -2.
        tip = 0;
        foreach (GameObject enemy in enemies)
        {
            if (enemy.transform.position.x > transform.position.x)
            {
                tip -= 1;
            }
            else
            {
                tip += 1;
            }
        }
    }

    private void ExecuteTip()
    {
        // Beyond maxAngle on either side a tiny opposite rotation is applied instead of the tip.
        if (transform.eulerAngles.z >= maxAngle && transform.eulerAngles.z <= 180 - maxAngle)
            transform.Rotate(new Vector3(0, 0, -0.001f));
        if (transform.eulerAngles.z <= 360 - maxAngle && transform.eulerAngles.z >= 180 + maxAngle)
            transform.Rotate(new Vector3(0, 0, 0.001f));
        // Euler z lies in 0 to 360, so near level means small z or z close to 360; there the tip
        // turns tip × tipMultiplier degrees per second.
        if (transform.eulerAngles.z <= maxAngle || 360 - transform.eulerAngles.z <= maxAngle)
            transform.Rotate(new Vector3(0, 0, tip * tipMultiplier) * Time.deltaTime);
    }
}
