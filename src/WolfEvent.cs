using UnityEngine;
using Harmony;
public class WolfEvent : MonoBehaviour
{
    // Wolf position object
    [SerializeField] private GameObject wolf;

    ///<summary>
    // Wolf wakes if Timmy enters its trigger zone
    // </summary>        
    private void OnTriggerEnter2D(Collider2D other)
    {
        // Only the object named Timmy wakes the wolf; other moveables pass through the zone.
        if (other.gameObject == GameObject.Find("Timmy")) //Event only happen if it's timmy who enters the trigger zone
        {
            wolf.GetComponent<Wolf>().WakeWolf(other.gameObject);
        }
    }
}
