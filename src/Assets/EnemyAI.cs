using UnityEngine;

public class EnemyAI : MonoBehaviour {

    [HideInInspector]
    public GameObject flame;
    public float speed;
    public float distToMaintainFromFlame;
    [HideInInspector]
    public bool startMoving;
	// Use this for initialization
	void Start () {
        
        
    }
	
	// Update is called once per frame
	void Update () {
        if (startMoving)
	    {
	        transform.position =
	            (Vector3.MoveTowards(transform.position, flame.transform.position, speed * Time.deltaTime));
	    }
	}
}
