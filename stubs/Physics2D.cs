// Stand-in for the Unity engine's 2D physics, plainly: gravity and velocity move rigidbodies, which
// stop at a solid face met going up or down; boxes that start to touch send trigger or collision
// messages; rays are cast against the colliders' shapes. No other solving.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float gravityScale = 1f;

        internal void Move(float seconds)
        {
            velocity += Physics2D.gravity * gravityScale * seconds;
            transform.position += new Vector3(velocity.x * seconds, 0);
            float dy = velocity.y * seconds;
            Collider2D own = GetComponent<Collider2D>();
            if (dy != 0 && own != null && !own.isTrigger)
            {
                // A ray from the centre finds the face that the body meets; it then rests on it.
                Bounds bounds = own.bounds;
                Vector2 direction = new Vector2(0, Math.Sign(dy));
                RaycastHit2D hit = Physics2D.Cast(bounds.center, direction, bounds.extents.y + Math.Abs(dy),
                    c => !c.isTrigger && c.gameObject != gameObject);
                if (hit.collider != null)
                {
                    dy = hit.point.y - direction.y * bounds.extents.y - bounds.center.y;
                    velocity.y = 0;
                }
            }
            transform.position += new Vector3(0, dy);
        }
    }

    public class Collider2D : Component
    {
        public bool isTrigger;
        public Vector2 size = new Vector2(1, 1);

        /// <summary>
        /// The box is centred on the transform's position with no offset, scale or rotation, where
        /// Unity's collider bounds take all three into account.
        /// </summary>
        public virtual Bounds bounds => new Bounds(transform.position, size);

        // Distance along the ray to the shape and the normal there; a ray that starts inside misses.
        internal virtual bool Cast(Vector2 origin, Vector2 direction, out float distance, out Vector2 normal)
        {
            float enter = float.NegativeInfinity, exit = float.PositiveInfinity;
            Vector2 faceNormal = Vector2.zero;
            bool Slab(float from, float towards, float min, float max, Vector2 axis)
            {
                if (towards == 0)
                {
                    return min <= from && from <= max;
                }
                float near = Math.Min((min - from) / towards, (max - from) / towards);
                float far = Math.Max((min - from) / towards, (max - from) / towards);
                if (near > enter)
                {
                    enter = near;
                    faceNormal = axis * -Math.Sign(towards);
                }
                exit = Math.Min(exit, far);
                return true;
            }
            Bounds box = bounds;
            bool hits = Slab(origin.x, direction.x, box.min.x, box.max.x, Vector2.right)
                & Slab(origin.y, direction.y, box.min.y, box.max.y, Vector2.up);
            distance = enter;
            normal = faceNormal;
            return hits && enter >= 0 && enter <= exit;
        }
    }

    public class BoxCollider2D : Collider2D
    {
    }

    /// <summary>
    /// Casts and overlaps treat this as a plain box of size, unlike Unity's rounded capsule shape.
    /// </summary>
    public class CapsuleCollider2D : Collider2D
    {
    }

    // A straight edge between two points, such as a slope.
    public class EdgeCollider2D : Collider2D
    {
        public Vector2[] points = { new Vector2(0, 0), new Vector2(1, 0) };

        private Vector2 Start => (Vector2)transform.position + points[0];
        private Vector2 End => (Vector2)transform.position + points[1];

        public override Bounds bounds
        {
            get
            {
                Vector2 start = Start, end = End;
                return new Bounds((start + end) / 2, new Vector2(Math.Abs(end.x - start.x), Math.Abs(end.y - start.y)));
            }
        }

        internal override bool Cast(Vector2 origin, Vector2 direction, out float distance, out Vector2 normal)
        {
            static float Cross(Vector2 a, Vector2 b) => a.x * b.y - a.y * b.x;
            Vector2 edge = End - Start;
            float denominator = Cross(direction, edge);
            distance = Cross(Start - origin, edge) / denominator;
            float along = Cross(Start - origin, direction) / denominator;
            normal = new Vector2(-edge.y, edge.x).normalized;
            if (Vector2.Dot(normal, direction) > 0)
            {
                normal = -normal;
            }
            return denominator != 0 && distance >= 0 && along >= 0 && along <= 1;
        }
    }

    public class Collision2D
    {
        public Collision2D(Collider2D collider) => this.collider = collider;
        public Collider2D collider { get; }
        public GameObject gameObject => collider.gameObject;
    }

    public struct RaycastHit2D
    {
        public Collider2D collider;
        public Vector2 point;
        public Vector2 normal;
        public float distance;
    }

    public static class Physics2D
    {
        public static Vector2 gravity = new Vector2(0, -9.81f);
        private static HashSet<(Collider2D, Collider2D, bool)> contacts = new HashSet<(Collider2D, Collider2D, bool)>();

        // Triggers are not hit.
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance, int layerMask) =>
            Cast(origin, direction, distance, c => !c.isTrigger && (layerMask & 1 << c.gameObject.layer) != 0);

        internal static RaycastHit2D Cast(Vector2 origin, Vector2 direction, float distance, Func<Collider2D, bool> filter)
        {
            RaycastHit2D best = default;
            foreach (Collider2D collider in Host.Active<Collider2D>().Where(filter))
            {
                if (collider.Cast(origin, direction, out float d, out Vector2 normal) && d <= distance && (best.collider == null || d < best.distance))
                {
                    best = new RaycastHit2D { collider = collider, point = origin + direction * d, normal = normal, distance = d };
                }
            }
            return best;
        }

        // The ray goes into the screen: the last made collider under its point is hit, triggers included.
        public static RaycastHit2D GetRayIntersection(Ray ray)
        {
            // The ray's direction and depth are ignored here, whereas Unity returns the first
            // collider met along the ray.
            Collider2D collider = Host.Active<Collider2D>().LastOrDefault(c => c.bounds.Contains(ray.origin));
            return new RaycastHit2D { collider = collider, point = ray.origin };
        }

        internal static void Step(float seconds)
        {
            Host.Active<Rigidbody2D>().ForEach(body => body.Move(seconds));
            List<Collider2D> colliders = Host.Active<Collider2D>();
            var touching = new HashSet<(Collider2D, Collider2D, bool)>();
            var started = new List<(Collider2D, Collider2D, bool)>();
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider2D a = colliders[i], b = colliders[j];
                    bool moving = a.GetComponent<Rigidbody2D>() != null || b.GetComponent<Rigidbody2D>() != null;
                    if (a.gameObject != b.gameObject && moving && a.bounds.Overlaps(b.bounds))
                    {
                        // A collider that turns into a trigger, or back, starts a new contact.
                        var contact = (a, b, a.isTrigger || b.isTrigger);
                        touching.Add(contact);
                        if (!contacts.Contains(contact))
                        {
                            started.Add(contact);
                        }
                    }
                }
            }
            contacts = touching;
            foreach (var (a, b, trigger) in started)
            {
                Tell(a, b, trigger);
                Tell(b, a, trigger);
            }
        }

        /// <summary>
        /// Only enter messages are sent, and a contact that ends sends nothing, whereas Unity also
        /// sends stay and exit messages.
        /// </summary>
        private static void Tell(Collider2D self, Collider2D other, bool trigger)
        {
            foreach (MonoBehaviour behaviour in self.gameObject.components.OfType<MonoBehaviour>().ToList())
            {
                if (trigger)
                {
                    Host.Send(behaviour, "OnTriggerEnter2D", other);
                }
                else
                {
                    Host.Send(behaviour, "OnCollisionEnter2D", new Collision2D(other));
                }
            }
        }
    }
}
