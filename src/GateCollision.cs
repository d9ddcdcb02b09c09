/*
 * On a 2D collision, logs both objects' tags. When the other object has this object's tag, it
 * turns off physics collisions between the two colliders so that same-tagged objects pass through
 * each other.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GateCollision : MonoBehaviour
{
    public GameObject playerGameObject;
    private bool OnCollisionEnterTriggered = false;

    void OnCollisionEnter2D(Collision2D collision)
    {
        Debug.Log(gameObject.tag);
        Debug.Log(collision.gameObject.tag);

        if (collision.gameObject.tag == gameObject.tag)
        {
            Debug.Log("Working");
            Debug.Log(collision.collider); 
            Debug.Log(gameObject.GetComponent<Collider2D>());
            // The ignore stays on for this collider pair from now on, so later contacts between
            // them raise no more collision events.
            Physics2D.IgnoreCollision(collision.collider, gameObject.GetComponent<Collider2D>());
        }
    }

    /// <summary>
    /// Logs Time.time, waits three seconds of scaled time, then logs again.
    /// </summary>
    IEnumerator SecondDelay()
    {
        Debug.Log("Started Coroutine at timestamp : " + Time.time);
        yield return new WaitForSeconds(3);
        Debug.Log("Started Coroutine at timestamp : " + Time.time);
    }

}
