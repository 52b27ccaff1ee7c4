using UnityEngine;

public class Run1 : MonoBehaviour {
	//Ini buat nentuin karakter udah jadi juara apa belum
	public int juara;
	public static float speed = 4.2f;

	//jadi false berarti tidak nempel di objek
	public bool grounded;
	public bool player;
	public static int x;
    public GameObject coba2;
    public GameObject kamera;
	//ini buat rumus gravitasi nya agar dia bisa meluncur di atas objek, di bawah objek
	public Rigidbody2D gravitasi;
	// Use this for initialization
	void Start () {
		// x is static, shared by all Run1 objects; each Run class keeps its own.
		x = 0;
		gravitasi = GetComponent <Rigidbody2D>();
		// Starts pulled down, unlike Run and Run3.
		gravitasi.gravityScale = 1;
	}
	// Update is called once per frame
	void Update () {
		// Moves 4.2 per second; removed 10 units behind the camera, 3 more than Run allows, or
		// over 8 off it vertically.
		transform.Translate (Vector2.right * speed * Time.deltaTime);
        if (coba2.transform.position.x < kamera.transform.position.x - 10)
        {
            Destroy(gameObject);
        }
        if(coba2.transform.position.y < kamera.transform.position.y - 8 | coba2.transform.position.y > kamera.transform.position.y + 8)
        {
            Destroy(gameObject);
        }
	}
    //gravity scale hanya dibalik kalau grounded atau player bernilai true

	public void GravityScale()
	{
        // Flips only when grounded or touching a Player1; x toggles between 0 and 180.
        if (grounded == true || player == true) 
        {
            //pembalik gravitasi
            gravitasi.gravityScale = gravitasi.gravityScale * -1;
            if (x == 180)
            {
                transform.localRotation = Quaternion.Euler(x -= 180, 0, 0);
            }
            else if (x == 0)
            {
                transform.localRotation = Quaternion.Euler(x += 180, 0, 0);
            }
        }
	}
    //ini sebagai grounded
	void OnTriggerEnter2D(Collider2D col)
	{
        if (col.gameObject.tag == "Ground")
        {
			grounded = true;
		}

        if (col.gameObject.tag == "Player1")
           
        {
            player = true;
        }
	}

	void OnTriggerExit2D(Collider2D col)
	{
        if (col.gameObject.tag == "Ground")
        {
			grounded = false;
		}

        if (col.gameObject.tag == "Player1")
        {
            player = false;
        }
	}
}
