/*
 * Controls the player character: the arrow keys or UI button calls move it and make it jump,
 * contact with the ground allows jumping, and gear hits lower a shared health value that destroys
 * the player at zero. Each frame, Update clears the walk and jump animator flags and then sets
 * them again from input, the grounded state and the speed set by the buttons. The static hp is
 * also lowered by Fall and read by RespawnPanel, and GameMaster reloads a scene once this object
 * is gone.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Player : MonoBehaviour {

	public static int hp = 1;

    public string Scene;
	public static float speed;
	public static float speedX = 4.2f;

    public bool grounded;

	public static float height = 7.5f;

    public SpriteRenderer flip;
    public Animator animasi;
	// Use this for initialization
	void Start () {
        Debug.Log(hp);
        // Health and speed are static, so they keep their values across scene loads and must be
        // reset for each new instance.
        hp = 1;
        speed = 0;
        grounded = false;
        // Sets time back to normal after a pause or the respawn panel has set the time scale to 0.
        Time.timeScale = 1;
        StopMoving();
	}
	
	// Update is called once per frame
	void Update () {
        animasi.SetBool("Jalan", false);
        animasi.SetBool("Lompat", false);

		if (Input.GetKey (KeyCode.LeftArrow)) {
			transform.Translate (Vector2.left * speedX * Time.deltaTime);
            flip.flipX = false;
            animasi.SetBool("Jalan", true);

		}
		if (Input.GetKey (KeyCode.RightArrow)) {
			transform.Translate (Vector2.right * speedX * Time.deltaTime);
            flip.flipX = true;
            animasi.SetBool("Jalan", true);
		}
		if (Input.GetKeyDown (KeyCode.UpArrow) && grounded == true) {
			GetComponent<Rigidbody2D> ().velocity = new Vector2 (GetComponent<Rigidbody2D> ().velocity.x, height);
            animasi.SetBool("Lompat", false);

		}
        if (grounded == false)
        {
            animasi.SetBool("Lompat", true);
        }
       
        if (hp <= 0)
        {
            Debug.Log(hp);
            Destroy(gameObject);
        }

        // Speed is set by Right, Left and StopMoving; a speed of zero skips the move, so the walk
        // flag stays as the keyboard input left it.
        if (speed > 0) {
			MovePlayer (speed);
		} else if (speed < 0) {
			MovePlayer (speed);
		}



	}
	
    void MovePlayer(float playerSpeed)
	{
		transform.Translate (Vector2.right * playerSpeed * Time.deltaTime);
        animasi.SetBool("Jalan", true);
	}

    public void Right()
    {
        speed = speedX;
        flip.flipX = true;
        animasi.SetBool("Jalan", true);
    }
    public void Left()
    {
        speed = -speedX;
        flip.flipX = false;
        animasi.SetBool("Jalan", true);
    }
    public void Jump()
    {
        if (grounded == true)
        {
            GetComponent<Rigidbody2D>().velocity = new Vector2(GetComponent<Rigidbody2D>().velocity.x, height);
            animasi.SetBool("Lompat", false);
        }
    }
    public void StopMoving()
    {
        speed = 0;
    }
	void OnTriggerEnter2D(Collider2D col)
    
	{
        // Grounded follows trigger overlap with Ground-tagged objects, and both the keyboard jump
        // and Jump need it.
        if(col.gameObject.tag == "Ground")
        {
			grounded = true;
		}

	}

	void OnTriggerExit2D(Collider2D col)
	{
        if (col.gameObject.tag == "Ground") 
        {
			grounded = false;
		}

	}
    void OnCollisionEnter2D(Collision2D col)
    {
        if (col.gameObject.tag == "Gear")
        {
            // Each gear collision takes away one hit point; with the starting hp of 1, a single
            // hit destroys the player in the next Update.
            hp--;
        }
    }
    
   
}
