/*
 * Rocks the object about z, turning one way for maxTime seconds and then reversing.
 */
using UnityEngine;

public class RockingMotion : MonoBehaviour
{
    public float maxTime;
    public float tipMultiplier;

    private float timer;

    private float tip = 1;


    // Use this for initialization
    void Start()
    {
        timer = 0;
    }

    // Update is called once per frame
    void Update()
    {
        timer += Time.deltaTime;
        if (timer <= maxTime)
        {
            transform.Rotate(new Vector3(0, 0, tip * tipMultiplier) * Time.deltaTime);
        }
        else
        {
            // The reversing frame skips rotation and zeroes the timer, so each swing lasts about
            // maxTime.
            tip *= -1;
            timer = 0;
        }

    }
}
