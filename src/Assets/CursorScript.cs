using UnityEngine;

public class CursorScript : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        // Hides the cursor and locks it to the centre of the game view.
        Cursor.visible = false;
        Cursor.lockState = CursorLockMode.Locked;
    }

    // Update is called once per frame
    void Update()
    {

    }
}
