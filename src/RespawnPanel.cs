using UnityEngine;
using System.Collections;

public class RespawnPanel : MonoBehaviour {
    public GameObject die;

	// Use this for initialization
	void Start () {
        die.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
        // A new coroutine each frame; once hp is 0 or less, each shows the panel after 0.15 s and
        // stops time.
        StartCoroutine(waitFor());
	}

    IEnumerator waitFor()
    {
        if(Player.hp <= 0)
        {
            yield return new WaitForSeconds(0.15f);
            die.SetActive(true);
            Time.timeScale = 0;
        }
    }
}
