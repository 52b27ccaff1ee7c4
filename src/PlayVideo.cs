using UnityEngine;

/// <summary>
/// The editor adds an AudioSource with this component and keeps it attached.
/// </summary>
[RequireComponent(typeof(AudioSource))]
public class PlayVideo : MonoBehaviour {
	AudioSource audio;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
}
