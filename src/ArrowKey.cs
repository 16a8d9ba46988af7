/*
 * Forwards a click on an arrow child to the Elevator on its parent, choosing MoveDown or MoveUp by
 * the object's tag. The arrow starts hidden until the elevator shows it.
 */
using UnityEngine;
using Harmony;
public class ArrowKey : MonoBehaviour, IClickable
{
    private GameObject currentElevator;
    private void Start()
    {
        currentElevator = this.Parent().gameObject;
        this.gameObject.SetActive(false);
    }
    public void OnClick()
    {
        if(this.gameObject.CompareTag("DownArrow"))
        {
            currentElevator.GetComponent<Elevator>().MoveDown();
        }
        else if (this.gameObject.CompareTag("UpArrow"))
        {
            currentElevator.GetComponent<Elevator>().MoveUp();
        }
    }
}
