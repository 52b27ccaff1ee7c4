using UnityEngine;

public class Gear : MonoBehaviour {
    public GameObject gear;
    public Rigidbody2D gear1;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Turns 50 degrees per second about z, independent of frame rate.
        gear.transform.Rotate(0, 0, 50 * Time.deltaTime);
	}
    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "Player")
        {
            // Gear1 is pushed left at 10 and keeps its vertical speed.
            gear1.velocity = new Vector2(-10, gear1.velocity.y);
        }
    }
}
