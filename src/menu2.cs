using UnityEngine;

public class menu2 : MonoBehaviour {
    /// <summary>
    /// False by default, so the object starts moving left.
    /// </summary>
    private bool moveRight;
	// Use this for initialization
	void Start () {
        
	}
	
	// Update is called once per frame
	void Update () {
        if (moveRight)
        {
            // Speed is 0.9 units per second in local space.
            transform.Translate(Vector2.right * 0.9f * Time.deltaTime);
        }
        if (!moveRight)
        {
            transform.Translate(Vector2.left * 0.9f * Time.deltaTime);
        }
	}
    /// <summary>
    /// Any collision flips the direction, whatever it hits.
    /// </summary>
    void OnCollisionEnter2D()
    {
        moveRight = !moveRight;
    }
}
