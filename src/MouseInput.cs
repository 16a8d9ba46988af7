/*
 * Handles cursor feedback and mouse interaction. Each frame, unless a drag is running or the game
 * is paused, a ray from the camera through the pointer picks the cursor texture by the layer of
 * the object it hits. A click on the Draggable layer starts a coroutine that pushes the object's
 * Rigidbody2D toward the pointer on every physics step. A click on the Clickable layer calls the
 * object's IClickable.OnClick. The drag flag set by the coroutine is read in Update, so the cursor
 * texture stays fixed while an object is held.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.EventSystems;
using UnityEngine.InputSystem;

public class MouseInput : MonoBehaviour
{
    //Declare mouse .cursor texture member variable
    [Header("Curseurs")]
    [SerializeField] private float mouseDragPhysicsSpeed = 100f;
    [SerializeField] private Texture2D normalArrow;
    [SerializeField] private Texture2D clickableArrow;
    [SerializeField] private Texture2D draggableArrow;
    [SerializeField] private InputAction mouseHover;
    [SerializeField] private InputAction mouseClick;
    private Camera mainCamera;

    WaitForFixedUpdate waitForFixedUpdate = new WaitForFixedUpdate();
    /// <summary>
    /// True from the start of a drag until release; while set, Update leaves the cursor texture
    /// unchanged.
    /// </summary>
    bool cursorIsDragging;

    //Cursors hostpot
    [SerializeField] private Vector2 cursorHotspot;
    
    /// <summary>
    /// Refreshed in each Update from timeScale, so the click handler sees the value from the most
    /// recent frame.
    /// </summary>
    bool gameIsPaused;

    private void OnEnable()
    {
        mouseClick.Enable();
        mouseClick.performed += MousePressed;
    }

    private void OnDisable()
    {
        mouseClick.performed -= MousePressed;
        mouseClick.Disable();
    }

    private void Awake()
    {
        this.mainCamera = Camera.main;
    }

    void Start()
    {
        Cursor.SetCursor(normalArrow, cursorHotspot, CursorMode.Auto);
        cursorIsDragging = false;
    }

    void Update()
    {
        gameIsPaused = Time.timeScale == 0f;
        if (!cursorIsDragging && !gameIsPaused) //We don't want to change the cursor while the player is dragging an element or when the game is paused
        {
            UpdateCursor();
        }
    }

    void UpdateCursor()
    {
       Vector3 mouseOnScreen = Mouse.current.position.ReadValue();
       // GetRayIntersection returns the first 2D collider along the ray. A result with a null
       // collider falls through to the normal arrow.
       RaycastHit2D hit = Physics2D.GetRayIntersection(mainCamera.ScreenPointToRay(mouseOnScreen));

        //When the mouse hovers over a draggable object
        if (hit.collider != null && hit.collider.gameObject.layer == LayerMask.NameToLayer("Draggable"))
        {
            Cursor.SetCursor(draggableArrow, cursorHotspot, CursorMode.Auto);
        }
        else if (hit.collider != null && hit.collider.gameObject.layer == LayerMask.NameToLayer("Clickable"))
        {
            Cursor.SetCursor(clickableArrow, cursorHotspot, CursorMode.Auto);
        } 
        else
        {
            Cursor.SetCursor(normalArrow, cursorHotspot, CursorMode.Auto);
        }
    }

    void MousePressed(InputAction.CallbackContext context)
    {
        if(!gameIsPaused)
        {
            Vector3 mouseOnScreen = Mouse.current.position.ReadValue();
            RaycastHit2D hit = Physics2D.GetRayIntersection(mainCamera.ScreenPointToRay(mouseOnScreen));
            //If clicked on something draggable move the object.
            if (hit.collider != null && hit.collider.gameObject.layer == LayerMask.NameToLayer("Draggable"))
            {
                StartCoroutine(DragUpdate(hit.collider.gameObject));
            }
            //If clicked on something clickable, execute its function.
            else if (hit.collider != null && hit.collider.gameObject.layer == LayerMask.NameToLayer("Clickable"))
            {
                IClickable clickedObject = hit.collider.gameObject.GetComponent<IClickable>();
                if (clickedObject != null)
                {
                    clickedObject.OnClick();
                }
            }
        }
    }

    IEnumerator DragUpdate(GameObject clickedObject)
    {
        // The camera distance is fixed at drag start, so the target point is always taken along
        // the pointer ray at that same depth.
        float initialDistance = Vector3.Distance(clickedObject.transform.position, mainCamera.transform.position);
        clickedObject.TryGetComponent(out Rigidbody2D rb);
        // The Dragged layer marks the object as held and also controls the loop. Any code that
        // changes the layer ends the drag, as Wolf does when it hits a held object.
        clickedObject.layer = LayerMask.NameToLayer("Dragged");
        cursorIsDragging = true;
        // The click action reads nonzero while the button is held down.
        while (mouseClick.ReadValue<float>() != 0 && clickedObject.layer == LayerMask.NameToLayer("Dragged")) //update while mouse is still pressed
        {
            Vector3 mouseOnScreen = Mouse.current.position.ReadValue();
            Ray ray = mainCamera.ScreenPointToRay(mouseOnScreen);
            if (rb != null)
            {
                // Velocity is proportional to the remaining offset. For example, an offset of 0.5
                // units × 100 gives 5… 50 units/s, so the object closes the gap fast and slows as
                // it nears the pointer. Objects without a Rigidbody2D are not moved.
                var dragToPos = ray.GetPoint(initialDistance) - clickedObject.transform.position;
                rb.velocity = dragToPos * mouseDragPhysicsSpeed;
            }
            yield return waitForFixedUpdate; // waits next physics frame.
        }
        // On release the object returns to Draggable and its velocity is zeroed, so it does not
        // keep flying.
        clickedObject.layer = LayerMask.NameToLayer("Draggable");
        cursorIsDragging = false;
        if (rb != null)
        {
            rb.velocity = new Vector2(0, 0);
        }
    }
}
