/*
 * Moves this body on a five-second countdown and logs the time left every frame.
 */
using UnityEngine;

public class Duri : MonoBehaviour {
    public float detik;
    public GameObject duri;
	// Use this for initialization
	void Start () {
        detik = 5;
	}
	
	// Update is called once per frame
	void Update () {
        detik -= Time.deltaTime;
        print(detik);
        // When less than 1 second is left, the countdown restarts at 5.
        if (detik < 1)
        {
            GetComponent<Rigidbody2D>().velocity = new Vector2(GetComponent<Rigidbody2D>().velocity.x, 5);
		    detik=5;
        }
        // While more than 4 seconds are left, a downward speed of 5 is applied every frame.
        if(detik>4)
        {
			GetComponent<Rigidbody2D>().velocity = new Vector2(GetComponent<Rigidbody2D>().velocity.x,-5);
        }
	}
}
