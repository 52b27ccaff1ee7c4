using UnityEngine;

public class Door : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    /// <summary>
    /// Any collider loads Menu2, because no tag is checked.
    /// </summary>
    void OnTriggerEnter2D( Collider2D col)
    {
        Application.LoadLevel("Menu2");
    }
}
