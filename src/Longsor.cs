using UnityEngine;

public class Longsor : MonoBehaviour {
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnCollisionEnter2D(Collision2D col)
    {
        // Fires on a solid collision with the player, not a trigger, and sends this body down at
        // 10.
        if (col.gameObject.tag == "Player")
        {
            GetComponent<Rigidbody2D>().velocity = new Vector2(GetComponent<Rigidbody2D>().velocity.x, -10);
        }
    }
}
