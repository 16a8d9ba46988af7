using System.Collections;
using Cinemachine;
using UnityEngine;
using Harmony;
public class Wolf : MonoBehaviour, IMoveable, IHurtable
{
    [SerializeField] private Sprite wolfSleeping;
    [SerializeField] private Sprite wolfAwake;
    [SerializeField] private Animator animator;
    private Rigidbody2D rb;
    [SerializeField] private float actualSpeed;
    private SpriteRenderer spriteRenderer;
    private float runSpeed = 7.65f;
    private float initialGravity;
    private float verticalMovement;

    private bool timmyIsDead = false;
    public bool IsDead { get; private set; }
    private bool isMoving = true;
    private WaitForFixedUpdate waitForFixedUpdate = new WaitForFixedUpdate();

    GameObject timmyCamera;

    void Start()
    {
        animator = GetComponent<Animator>();
        timmyCamera = GameObject.Find("CMvcam1");
        // The camera starts offset by 10 and is brought to 3 during the wake-up event.
        timmyCamera.GetComponentInChildren<CinemachineFramingTransposer>().m_TrackedObjectOffset.x = 10f;
        rb = this.gameObject.GetComponent<Rigidbody2D>();
        spriteRenderer = this.gameObject.GetComponent<SpriteRenderer>();
        actualSpeed = 0f;
        initialGravity = rb.gravityScale;
    }
    void FixedUpdate() // fixedUpdate to avoid wolf going through the ground
    {
        Move();
    }

    private void Move()
    {
        CheckGround();
        // Position is moved directly rather than through the rigidbody, so verticalMovement is
        // what keeps the wolf on slopes.
        transform.position += new Vector3(actualSpeed * Time.deltaTime, verticalMovement * Time.deltaTime, 0f);
    }

    ///<summary>
    // Handle CheckGround when we are on a slope
    // </summary>
    public bool CheckGround()
    {
        var bounds = GetComponent<CapsuleCollider2D>().bounds;
        float distance = 0.2f;

        // The ray starts 0.5 ahead of the centre so the slope is detected before the body reaches
        // it.
        Vector2 origin = new Vector2(bounds.center.x + 0.5f, bounds.center.y);
        var mask = Layers.Water;
        // Water is excluded from the ray so the wolf does not treat it as ground.
        var cast = Physics2D.Raycast(origin, Vector2.down, bounds.extents.y + distance, ~mask);
        CheckSlope(Vector2.Angle(cast.normal, Vector2.right));
        return cast.collider != null;
    }

    ///<summary>
    // Handle Wolf movement on slopes
    // </summary>
    private void CheckSlope(float slopeAngle)
    {
        // Exact angles only: a 135 degree normal climbs at runSpeed, 45 descends, anything else,
        // including no hit, is flat.
        if (slopeAngle == 135f)
        {
            verticalMovement = runSpeed;
        }
        else if (slopeAngle == 45f)
        {
            verticalMovement = -runSpeed;
        }
        else
        {
            verticalMovement = 0f;
        }
    }

    ///<summary>
    // Create a coroutine to execute an event when Timmy encounters wolf
    // </summary>
    public void WakeWolf(GameObject timmy)
    {
        StartCoroutine(WolfEvent(timmy, timmy.GetComponent<IMoveable>()));
    }

    /// <summary>
    /// Timeline: stop Timmy, 1s, camera shift, 1s, wake animation, 1s, growl, 6s, then both run; 9s
    /// in all.
    /// </summary>
    private IEnumerator WolfEvent(GameObject timmy, IMoveable timmyMoveable)
    {
        //[0] Timmy stops moving
        timmyMoveable.Stop();
        yield return new WaitForSeconds(1f); // wait 1s
        timmyCamera.GetComponentInChildren<CinemachineFramingTransposer>().m_TrackedObjectOffset.x = 3f;
        //[1] Wolf wakes up
        yield return new WaitForSeconds(1f); // wait 1s
        animator.SetBool(AnimatorParameters.isWakingUp, true);
        yield return new WaitForSeconds(1f); // wait 1s
        //[2] Wolf growls
        gameObject.GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(6f); // wait 6s
        //[3] Timmy and wolfs are moving again
        timmyMoveable.MoveForward();
        this.MoveForward();
    }

    ///<summary>
    // Wolf stops moving
    // <summary>
    public void Stop()
    {
        actualSpeed = 0f;
        isMoving = false;
    }

    ///<summary>
    // Wolf moves forward
    // </summary>
    public void MoveForward()
    {
        actualSpeed = runSpeed;
        isMoving = true;
        rb.gravityScale = initialGravity;
        animator.SetBool(AnimatorParameters.isRunning, true);
    }

    ///<summary>
    // Wolf moves up the Ladder
    // </summary>
    public void MoveUpLadder(float verticalSpeed)
    {

    }

    ///<summary>
    // Wolf moves down the Ladder
    // </summary>
    public void MoveDownLadder(float verticalSpeed)
    {

    }

    public void MoveUpElevator(float verticalSpeed)
    {

    }
    public void MoveDownElevator(float verticalSpeed)
    {

    }
    public void StopObjectVerticalMovement()
    {

    }

    ///<summary>
    // Wolf is slowed by an object
    // </summary>
    public void SlowDown(float value)
    {
        // Subtracts from the current speed, so overlapping slows can stack below zero until
        // MoveForward resets it.
        actualSpeed -= value;
    }

    public void SetGravity(float value)
    {

    }

    public void MoveForwardWithSetSpeed(float horizontalSpeed)
    {

    }

    private void OnCollisionEnter2D(Collision2D other)
    {
        // Touching Timmy kills him and stops the wolf for good, since SlowWolf no longer restarts
        // it afterwards.
        if (other.gameObject == GameObject.Find("Timmy"))
        {
            other.gameObject.GetComponent<IHurtable>().Die();
            timmyIsDead = true;
            Stop();
        }
        //Gets  null ref. exception if object does not have a rigidbody2D and does not check the bridge.
        else if (other.gameObject.GetComponent<Rigidbody2D>() != null && other.gameObject != GameObject.Find("BridgeLong"))
        {
            StartCoroutine(SlowWolf(2f));
            // An object still held by the mouse is put back to Draggable first, which also ends
            // its drag loop.
            if (other.gameObject.layer == LayerMask.NameToLayer("Dragged")) // If the object is not released in the collision with wolf, reset the object's layer
            {
                other.gameObject.layer = LayerMask.NameToLayer("Draggable");
            }
            // Any other rigidbody except the long bridge is destroyed after slowing the wolf for
            // 0.8s.
            Destroy(other.gameObject);
        }
    }
    private IEnumerator SlowWolf(float slowValue)
    {
        // A dead wolf, or a dead Timmy, is never slowed or restarted.
        if (!IsDead && !timmyIsDead)
        {
            SlowDown(slowValue);
            yield return new WaitForSeconds(0.8f);
            if (!IsDead && !timmyIsDead) // Timmy, or the wolf, may have died while wolf is slow because of the rock
            {
                MoveForward();
            }
        }
    }

    public void Die()
    {
    }

    public void DieByWater(bool frozen)
    {
        this.Stop();
        // Only water kills the wolf; Die is left empty so traps and fire do not.
        IsDead = true;
        animator.SetBool(AnimatorParameters.isDead, IsDead);
        timmyCamera.GetComponentInChildren<CinemachineFramingTransposer>().m_TrackedObjectOffset.x = 10f; // camera centered on timmy
    }
}
