using UnityEngine;

public class Box : MonoBehaviour {
    public int boxHp;
    public GameObject lasser1;
    public GameObject lasser2;
	// Use this for initialization
	void Start () {
        boxHp=1;
	}
	
	// Update is called once per frame
	void Update () {
        if (boxHp <= 0)
        {
            Destroy(gameObject);
            Destroy(lasser1);
            Destroy(lasser2);
        }
	}
    void OnCollisionEnter2D(Collision2D col)
    {
        if (col.gameObject.tag == "Gear")
        {
            // Start sets boxHp to 1, so one Gear hit removes the box and both lasers on the next
            // Update.
            boxHp--;
        }
    }
}
