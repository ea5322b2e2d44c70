using UnityEngine;

public class ExpandingLight : MonoBehaviour
{

    public float lightSpeed;

    private Light lighting;


    // Use this for initialization
    void Start()
    {
        lighting = gameObject.GetComponent<Light>();
        lighting.range = 0.1f;
    }

    // Update is called once per frame
    void Update()
    {
        lighting.range += lightSpeed;
        // The sign flips at the bounds, so range swings between about 0 and 30, stepping per frame
        // rather than per second.
        if (lighting.range >= 30 || lighting.range <= 0)
        {
            lightSpeed = -lightSpeed;
        }

    }
}
