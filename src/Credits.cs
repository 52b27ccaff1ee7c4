/*
 * Leaves the credits scene for the scene named in level, either when Space is pressed or after a
 * 46-second wait.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Credits : MonoBehaviour {

    /// <summary>
    /// Scene name loaded by both exit paths.
    /// </summary>
    public string level;

    void Update()
    {
        StartCoroutine(waitFor());

        if (Input.GetKeyDown(KeyCode.Space))
        {
            Application.LoadLevel(level);
        }
    }

    private IEnumerator waitFor() {

        // WaitForSeconds counts scaled game time.
        yield return new WaitForSeconds(46);

        Application.LoadLevel(level);


    }
}
