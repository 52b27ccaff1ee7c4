using UnityEngine;

public class WindMill : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // At 30 degrees per second a full turn takes 12 seconds.
        transform.Rotate(0, 0, 30 * Time.deltaTime);
	}
}
