using UnityEngine;

public class GameMaster : MonoBehaviour {
    public GameObject player;
    public string scene;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // A destroyed player compares equal to null in Unity, so its removal reloads the scene.
        if (player == null)
        {
            Application.LoadLevel(scene);
        }
	}
}
