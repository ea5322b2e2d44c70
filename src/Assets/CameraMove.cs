using UnityEngine;

public class CameraMove : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        float x = Input.GetAxis("Mouse X");
        float y = Input.GetAxis("Mouse Y");

        transform.Rotate(new Vector3(0, x * 2f, 0));
        Camera.main.transform.Rotate(new Vector3(-y * 2f, 0, 0));
    }
}
