/*
 * Escape toggles the pause; while paused, the pause panel is shown and time is frozen.
 */
using UnityEngine;

public class PauseMenu : MonoBehaviour {
    public static bool paused = false;
    public GameObject pause;
	// Use this for initialization
	void Start () {
        pause.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // The flag is static, so Play.Resume can clear it and the next Update will unpause.
            paused = !paused;
        }

        if (!paused)
        {
            pause.SetActive(false);
            Time.timeScale = 1;
        }
        if (paused)
        {
            pause.SetActive(true);
            Time.timeScale = 0;
        }
	}
}
