using UnityEngine;

public class CursorScript : MonoBehaviour
{
    CursorLockMode clm;

    // Use this for initialization
    void Start()
    {
        clm = CursorLockMode.Locked;
        Cursor.visible = false;
        Cursor.lockState = clm;
    }

    // Update is called once per frame
    void Update()
    {

    }
}
