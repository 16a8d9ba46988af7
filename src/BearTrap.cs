/*
 * When anything with IHurtable collides with the trap, the trap kills it and switches to the
 * closed sprite.
 */
using UnityEngine;
using Harmony;
public class BearTrap : MonoBehaviour
{
    [SerializeField] private Sprite closedSprite;

    private void OnCollisionEnter2D(Collision2D other)
    {
        if (other.gameObject.GetComponent<IHurtable>() is IHurtable hurtable)
        {
            hurtable.Die();
            this.gameObject.GetComponent<SpriteRenderer>().sprite = closedSprite;
        }
    }
}
