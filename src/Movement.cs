using UnityEngine;

public class Movement : MonoBehaviour {
    public float speed = 3f;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// Moves 3 units per second along the object's own right axis.
		transform.Translate (Vector2.right * speed * Time.deltaTime);
	}
}
