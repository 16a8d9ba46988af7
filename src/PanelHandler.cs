/*
 * Hides the game object this component is attached to.
 */
using UnityEngine;

public class PanelHandler : MonoBehaviour
{
        public void Deactivate()
        {
            this.gameObject.SetActive(false); // De-sactive when continue
        }
}
