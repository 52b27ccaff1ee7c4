using UnityEngine;

public class Cahaya : MonoBehaviour {
    public Rigidbody2D Player;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnTriggerEnter2D(Collider2D col)
    {
        // A Player-tagged collider is launched upward at 30 and keeps its horizontal speed.
        if (col.gameObject.tag == "Player")
        {

            Player.constraints = RigidbodyConstraints2D.FreezePositionX;
            Player.constraints = RigidbodyConstraints2D.FreezeRotation;
            //ketinggian
            Player.velocity = new Vector2(Player.velocity.x, 30);
        }
    }
}
