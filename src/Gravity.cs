using UnityEngine;
using Harmony;
using UnityEngine.InputSystem;
public class Gravity : MonoBehaviour
{
    Vector3 initialGravity = new Vector3(0, -10, 0);
    bool isUp = false;
    Timmy timmy;
    [SerializeField] private InputAction gravityKey;
    public static Gravity Instance { get; private set; }
    // Start is called before the first frame update
    void Start()
    {
        timmy = GameObject.FindGameObjectWithTag("Timmy").GetComponent<Timmy>();
        // Each scene starts with gravity down, since Physics2D.gravity is global and persists
        // across scenes.
        Physics2D.gravity = initialGravity;
        timmy.SetGravityMovement(false);
    }

    private void Awake()
    {
        // The last Gravity to wake becomes the instance.
        Instance = this;
    }

       private void OnEnable()
    {
        gravityKey.Enable();
        gravityKey.performed += GravityKeyPressed;
    }

    private void OnDisable()
    {
        gravityKey.performed -= GravityKeyPressed;
        gravityKey.Disable();
    }
    
    private void GravityKeyPressed(InputAction.CallbackContext context)
    {
        GravityButtonClicked();
    }

    public void GravityButtonClicked()
    {
        if (timmy.CheckGround() && !timmy.IsDead) // Prevent changing the gravity when in the air
        {
            isUp = !isUp; // invert the boolean according to the gravity direction (inverted to 'act' at the end, after the wolf moves in the other way)
            if (isUp)
            {
                Physics2D.gravity = new Vector3(0, 10, 0); // Change the gravity to up
                timmy.SetGravityMovement(true);

            }
            else if (!isUp)
            {
                Physics2D.gravity = initialGravity; // Change the gravity to down
                timmy.SetGravityMovement(false);
            }
            // The button sprite only changes when gravity actually changed.
            gameObject.GetComponent<GravityButtonSpriteChange>().GravityButtonClicked();
        }
        
    }

}
