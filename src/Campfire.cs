using UnityEngine;

public class Campfire : MonoBehaviour, IClickable
{
    private SpriteRenderer fireSprite;
    // Start is called before the first frame update
    void Start()
    {
        fireSprite = transform.Find("fire").GetComponent<SpriteRenderer>(); // get the child "fire" component
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        IHurtable hurtableObject = other.gameObject.GetComponent<IHurtable>();
        // Only a lit fire kills; clicking the switch turns it off so hurtables can pass.
        if (hurtableObject != null && fireSprite.enabled) // check if fire or sprite is active
        {
            hurtableObject.Die();
        }
    }

    public void OnClick()
    {
        fireSprite.enabled = !fireSprite.enabled; //toggle the fire on / off based on switch
    }
    
}
