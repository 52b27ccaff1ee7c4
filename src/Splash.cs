/*
 * Waits five seconds, counted from the first frame, and then loads the scene named in level.
 */
using UnityEngine;
using System.Collections;

public class Splash : MonoBehaviour {
    public string level;

    void Update()
    {
        StartCoroutine(waitFor());
    }

    IEnumerator waitFor()
    {
        yield return new WaitForSeconds(5f);
        Application.LoadLevel(level);
    }
}
