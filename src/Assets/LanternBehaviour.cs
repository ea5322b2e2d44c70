/*
 * Drifts the object away from a stored point at a speed given through SetSpeed, and stops it on
 * any trigger contact.
 */
using UnityEngine;

public class LanternBehaviour : MonoBehaviour {

    private float speed;
    private Vector3 camPos;
    // Use this for initialization
    void Start () {
        camPos = Camera.main.transform.position;

    }

    // Update is called once per frame
    void Update()
    {
        // A negative step makes MoveTowards move away from camPos instead of toward it.
        transform.position = Vector3.MoveTowards(
            transform.position, camPos, (speed * Time.deltaTime) * -1);
    }

    public void SetSpeed(float num, Vector3 pos)
    {
        speed = num;
        camPos = pos;
    }

    void OnTriggerEnter(Collider other)
    {
        speed = 0;
    }
}
