using UnityEngine;
using UnityEngine.UI;

public class Waktu : MonoBehaviour {
	
	public static float menit;
	public Text text;
    public static float detik=0;
	// Use this for initialization
	void Start () {
		text = GetComponent<Text>();
		detik=0;
	}
	
	// Update is called once per frame
	void Update () {
		
		// Shows the time before this frame's step; scaled deltaTime stops it while paused.
		text.text = detik.ToString("F2");
		detik += Time.deltaTime;
	}
}
