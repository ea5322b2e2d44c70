/*
 * Counts collisions with objects tagged "Enemy" down from maxHealth and reloads the current scene
 * once the count reaches zero or below.
 */
using UnityEngine;

public class Health : MonoBehaviour
{

    public int maxHealth;

    private int currentHealth;

    // Use this for initialization
    void Start()
    {
        currentHealth = maxHealth;
    }

    void OnCollisionEnter(Collision other)
    {
        if (other.transform.tag == "Enemy")
            currentHealth--;
        // Checked on every collision, so a maxHealth of 0 reloads on the first collision.
        if (currentHealth <= 0)
            Application.LoadLevel(Application.loadedLevel);
    }
}
