/*
 * Moves background panels forward when their box colliders enter this trigger, so the panels
 * repeat; the object named GRAVITY_01 is never moved.
 */
using UnityEngine;

public class BGLooper : MonoBehaviour {

    int numBGPanel = 9;

    void OnTriggerEnter2D(Collider2D collider)
    {
        Debug.Log("Triggered : " + collider.name);
        float widthOfBGObject = ((BoxCollider2D)collider).size.x;
        if (collider.name != "GRAVITY_01")
        {
            Vector3 pos = collider.transform.position;
            // For example, a panel 10 units wide with 9 panels moves 90 units to the right.
            pos.x += widthOfBGObject * numBGPanel;
            collider.transform.position = pos;
        }

    }
}
