/*
 * Makes this object follow the Player-tagged object along x only, keeping the x gap measured in
 * Start and leaving y and z unchanged.
 */
using UnityEngine;

public class CameraTrackPlayer : MonoBehaviour {

    Transform player;
    float offsetX;
	// Use this for initialization
	void Start () {
        GameObject playerObj = GameObject.FindGameObjectWithTag("Player");
        if (playerObj == null)
        {
            Debug.Log("Couldn't find object");
            return;
        }
        player = playerObj.transform;
        offsetX = transform.position.x - player.position.x;
	}
	
	// Update is called once per frame
	void Update () {
	    // Nothing moves if no player was found in Start or if the player has since been destroyed.
	    if (player != null)
        {
            Vector3 pos = transform.position;
            pos.x = player.position.x + offsetX;
            transform.position = pos;
        }
	}
}
