/*
 * Hides a moving object that enters the bush trigger and pauses it, then shows it again and
 * restarts its forward motion.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Bushes : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D other)
    {
        IMoveable moveableObject = other.gameObject.GetComponent<IMoveable>();
        if (moveableObject != null)
        {
            // Only Timmy gets the bush flag; other moveable objects skip it through the
            // null-conditional call.
            other.gameObject.GetComponent<Timmy>()?.SetBushes(true);

            SpriteRenderer renderer = other.gameObject.GetComponent<SpriteRenderer>();
            StartCoroutine(BushFall(other.gameObject, moveableObject, renderer));
        }
    }
    /// <summary>
    /// Timeline: stop and play the sound, stay hidden for 2 s, reappear with the sound, then move
    /// on 1.5 s later, for 3.5 s in all before movement resumes.
    /// </summary>
    private IEnumerator BushFall(GameObject other, IMoveable otherMoveable, SpriteRenderer otherRenderer)
    {
        otherMoveable.Stop();
        this.gameObject.GetComponent<AudioSource>().Play();
        otherRenderer.enabled = false; // Make timmy 'disappear'
        yield return new WaitForSeconds(2); // wait 2 seconds
        otherRenderer.enabled = true; // Renable renderer
        this.gameObject.GetComponent<AudioSource>().Play(); // Timmy rise sound
        yield return new WaitForSeconds(1.5f); // wait 1.5 seconds
        otherMoveable.MoveForward();
        other.gameObject.GetComponent<Timmy>()?.SetBushes(false); // Unset bush based on if there is a timmy component
    }
}
