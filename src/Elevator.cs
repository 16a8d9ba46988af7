/*
 * Carries a moving object between two marker positions. Entering the trigger stops the object,
 * stores it as the passenger and shows the arrow children. An arrow click calls MoveUp or
 * MoveDown, which sets the passenger moving vertically and starts a coroutine that slides the lift
 * until it passes the target marker. The coroutine then stops the passenger's vertical motion and
 * sends it forward.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Elevator : MonoBehaviour
{
    [SerializeField] float moveSpeed = 1f; // value multiplied on Time.fixedDeltaTime, between 0 and 1
    /// <summary>
    /// One cached instance is reused on every loop step, so no new yield object is allocated each
    /// step.
    /// </summary>
    WaitForFixedUpdate waitForFixedUpdate = new WaitForFixedUpdate();
    [SerializeField] GameObject upPosition;
    [SerializeField] GameObject downPosition;
    GameObject passenger;
    IMoveable passengerMoveable;

    private void PassengerIsOnElevator(GameObject passenger, IMoveable moveable)
    {
        this.passenger = passenger;
        this.passengerMoveable = moveable;
        ActivateArrows();
    }

    GameObject Passenger
    {
        get { return passenger; }
        set 
        {
            passenger = value; 
            if (passenger != null)
            {
                ActivateArrows();
            }
            else
            {
                DeactivateArrows();
            }
        }
    }
    /// <summary>
    /// Needs a passenger, because passengerMoveable is set only when something enters the trigger.
    /// </summary>
    public void MoveUp()
    {
        passengerMoveable.MoveUpElevator(moveSpeed);
        StartCoroutine(Translate(Vector3.up));
    }

    public void MoveDown()
    {
        passengerMoveable.MoveDownElevator(moveSpeed);
        StartCoroutine(Translate(Vector3.down));
    }
    private IEnumerator Translate(Vector3 direction)
    {
        // The arrows are hidden for the trip, so they cannot be clicked while the lift moves.
        DeactivateArrows();
        // Runs until the lift passes the marker it moves towards.
        while ((direction.y > 0 && this.transform.position.y < upPosition.transform.position.y) || (direction.y < 0 && this.transform.position.y> downPosition.transform.position.y))
        {
            // Each physics step adds moveSpeed × fixedDeltaTime; for example, 1 × 0.02 moves the
            // lift 0.02 units. The loop stops on the first step past the marker, so the lift may
            // overshoot by less than one step. If the lift already starts past the marker, the
            // loop never runs and the passenger is released at once.
            transform.position += direction * moveSpeed * Time.fixedDeltaTime;
            yield return waitForFixedUpdate;
        }
        passengerMoveable.StopObjectVerticalMovement();
        passengerMoveable.MoveForward();
    }
    
    private void OnTriggerEnter2D(Collider2D other)
    {
        IMoveable moveableObject = other.gameObject.GetComponent<IMoveable>();
        if (moveableObject != null)
        {
            moveableObject.Stop();
            PassengerIsOnElevator(other.gameObject, moveableObject);
        }
    }

    public void ActivateArrows()
    {
        transform.Find("arrowUp").gameObject.SetActive(true); // get the arrow up object and display it
        transform.Find("arrowDown").gameObject.SetActive(true);
    }
    public void DeactivateArrows()
    {
        transform.Find("arrowUp").gameObject.SetActive(false); // get the arrow up object and hide it
        transform.Find("arrowDown").gameObject.SetActive(false);
    }
}
