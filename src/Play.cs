/*
 * Button handlers for the menus: loading scenes, quitting, two ways to pause, and moving through
 * four text panels.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Play : MonoBehaviour {

    public GameObject pause;
    public GameObject[] text;
    private int mode;
	// Use this for initialization
	void Start () {
        Time.timeScale = 1;
	}

	public void ChangeScene(string sceneName)
	{
		SceneManager.LoadScene (sceneName);
	}

	public void Quit()
	{
		Application.Quit ();
	}

    /// <summary>
    /// Only clears the shared flag; PauseMenu's next Update hides its panel and sets the time scale
    /// back to 1.
    /// </summary>
    public void Resume()
    {
        PauseMenu.paused = false;
    }

    /// <summary>
    /// Pause and Resume2 set the time scale and the panel directly, without using PauseMenu's flag.
    /// </summary>
    public void Pause()
    {
        Time.timeScale = 0;
        pause.SetActive(true);
    }

    public void Resume2()
    {
        Time.timeScale = 1;
        pause.SetActive(false);
    }

    /// <summary>
    /// Shows the next of four text panels and wraps from the fourth back to the first; for example,
    /// mode 3 becomes 4, so text[3] is hidden and text[0] is shown.
    /// </summary>
    public void Next()
    {
        mode += 1;
        if (mode == 4)
        {
            text[3].SetActive(false);
            mode = 0;
            text[mode].SetActive(true);
        }
        else if(mode > mode-1)
        {
            text[mode].SetActive(true);
            text[mode-1].SetActive(false);
        }
    }
    /// <summary>
    /// Mirrors Next: from mode 0 it wraps to 3, hiding text[0] and showing text[3].
    /// </summary>
    public void Previous()
    {
        mode -= 1;
        if (mode == -1)
        {
            text[0].SetActive(false);
            mode = 3;
            text[mode].SetActive(true);
        }
        else if (mode < mode + 1)
        {
            text[mode].SetActive(true);
            text[mode + 1].SetActive(false);
        }
    }

}
