/*
 * Waits 8.5 seconds, counted from the first frame, and then loads the scene named in level.
 */
using UnityEngine;
using System.Collections;

public class Intro : MonoBehaviour {
    public string level;

    void Update()
    {
        StartCoroutine(waitFor());
    }

    IEnumerator waitFor()
    {
        yield return new WaitForSeconds(8.5f);
        Application.LoadLevel(level);
    }
}
