/*
 * Turns the object about its local y axis at 10 degrees per second.
 */
using UnityEngine;

public class ConstantSpin : MonoBehaviour
{
    private void Update()
    {
        transform.Rotate(new Vector3(0, 1, 0) * 10 * Time.deltaTime);
    }
}
