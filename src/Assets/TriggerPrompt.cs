/*
 * Shows String in the canvas text when a Player-tagged collider enters this trigger. About ten
 * seconds later Update hides the text and deactivates this object.
 */
using UnityEngine;
using UnityEngine.UI;

public class TriggerPrompt : MonoBehaviour
{
    public Canvas canvas;

    private float timer;
    private bool startTimer;

    public string String;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (startTimer)
        {
            if (Time.time >= timer + 10)
            {

                canvas.gameObject.GetComponentInChildren<Text>().enabled = false;
                gameObject.SetActive(false);
            }
        }
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            canvas.gameObject.GetComponentInChildren<Text>().enabled = true;
            canvas.gameObject.GetComponentInChildren<Text>().text = String;
            // Entering again before the ten seconds are up restarts the count from now.
            timer = Time.time;
            startTimer = true;
        }

    }
}
