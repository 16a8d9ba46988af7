using UnityEngine;
using Harmony;

public class Timmy : MonoBehaviour, IMoveable, IHurtable
{
    [SerializeField] private float runSpeed = 4f;
    [SerializeField] private Animator animator;
    private Rigidbody2D rb;
    private float actualSpeed;
    private float initialGravity;
    private bool gravityIsUp = false;

    public bool IsDead { get; private set; }
    public bool IsInBushes { get; private set; }

    void Start()
    {
        animator = GetComponent<Animator>();
        rb = GetComponent<Rigidbody2D>();
        initialGravity = rb.gravityScale;
        MoveForward();
    }

    void FixedUpdate()
    {
        // Runs forward through the rigidbody; the vertical speed is left to gravity.
        rb.velocity = new Vector2(actualSpeed, rb.velocity.y);
    }

    public void SetBushes(bool isInBushes)
    {
        IsInBushes = isInBushes;
    }

    public void SetGravityMovement(bool isUp)
    {
        gravityIsUp = isUp;
    }

    ///<summary>
    // Whether Timmy stands on something, on the side that gravity pulls to
    // </summary>
    public bool CheckGround()
    {
        var bounds = GetComponent<Collider2D>().bounds;
        float distance = 0.2f;
        Vector2 direction = gravityIsUp ? Vector2.up : Vector2.down;
        // Water is not ground, and Timmy's own collider is left out of the ray.
        var mask = Layers.Water | Layers.Timmy;
        var cast = Physics2D.Raycast(bounds.center, direction, bounds.extents.y + distance, ~mask);
        return cast.collider != null;
    }

    public void Stop()
    {
        actualSpeed = 0f;
        animator.SetBool(AnimatorParameters.isRunning, false);
    }

    public void MoveForward()
    {
        // A dead Timmy does not walk on.
        if (!IsDead)
        {
            actualSpeed = runSpeed;
            animator.SetBool(AnimatorParameters.isRunning, true);
        }
    }

    public void MoveUpLadder(float verticalSpeed)
    {

    }

    public void MoveDownLadder(float verticalSpeed)
    {

    }

    public void MoveUpElevator(float verticalSpeed)
    {
        // The elevator carries Timmy at its own speed, so gravity is off during the ride.
        rb.gravityScale = 0f;
        rb.velocity = new Vector2(0f, verticalSpeed);
    }

    public void MoveDownElevator(float verticalSpeed)
    {
        MoveUpElevator(-verticalSpeed);
    }

    public void StopObjectVerticalMovement()
    {
        rb.velocity = new Vector2(rb.velocity.x, 0f);
        rb.gravityScale = initialGravity;
    }

    public void SlowDown(float value)
    {
        actualSpeed -= value;
    }

    public void SetGravity(float value)
    {
        rb.gravityScale = value;
    }

    public void MoveForwardWithSetSpeed(float horizontalSpeed)
    {
        actualSpeed = horizontalSpeed;
    }

    public void Die()
    {
        // Timmy dies once; the death is broadcast to the listeners of the channel.
        if (!IsDead)
        {
            IsDead = true;
            Stop();
            animator.SetBool(AnimatorParameters.isDead, true);
            Finder.TimmyDeathEventChannel.Publish();
        }
    }

    public void DieByWater(bool frozen)
    {
        Die();
    }
}
