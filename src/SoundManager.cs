using UnityEngine;

/// <summary>
/// Holds Inspector references to an ember object, a clip list and an effect source.
/// </summary>
public class SoundManager : MonoBehaviour {
    public GameObject ember;
    public AudioClip[] clip;
    public AudioSource effect;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}
}
