using UnityEngine;

public class CrateHoleDisable : MonoBehaviour
{
    public GameObject barrier;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Crate" || other.gameObject.tag == "SlidingCrate")
        {
            barrier.SetActive(false);
        }
    }
}
