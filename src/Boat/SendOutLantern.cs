/*
 * Charges and throws a lantern with the space key and sends the enemies toward it. Release caps
 * the charged speed at maxLanternSpeed, replaces any earlier lantern with a new instance here,
 * passes speed and camera position to its LanternBehaviour, plays this object's AudioSource and
 * points each enemy's EnemyAI at the new lantern.
 */
using System.Collections.Generic;
using UnityEngine;

public class SendOutLantern : MonoBehaviour {

    public GameObject lantern;
    public float lanternSpeedMultiplier;
    public float maxLanternSpeed;

    private GameObject thrownLantern;
    List<GameObject> enemies = new List<GameObject>();

    private float lanternSpeed;

    // Use this for initialization
    void Start () {
        // Enemies are gathered once at start; objects tagged later are not sent.
        enemies.AddRange(GameObject.FindGameObjectsWithTag("Enemy"));
    }
	
	// Update is called once per frame
	void Update () {
        if (Input.GetKey("space"))
        {
            // E.g. a multiplier of 5 held for 2 seconds charges 10 before the cap.
            lanternSpeed += Time.deltaTime * lanternSpeedMultiplier;
        }
        if (Input.GetKeyUp("space"))
        {
            if (lanternSpeed > maxLanternSpeed)
                lanternSpeed = maxLanternSpeed;
            Destroy(thrownLantern);
            thrownLantern = Instantiate(lantern, transform.position, Quaternion.identity);
            thrownLantern.GetComponent<LanternBehaviour>().SetSpeed(lanternSpeed, Camera.main.transform.position);
            GetComponent<AudioSource>().Play();
            // Reset so the next throw charges from zero.
            lanternSpeed = 0;
            foreach (GameObject enemy in enemies)
            {
                enemy.GetComponent<EnemyAI>().flame = thrownLantern;
                enemy.GetComponent<EnemyAI>().startMoving = true;
            }
        }
    }
}
