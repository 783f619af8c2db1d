// Stand-in for the Unity engine, not the engine: box colliders, rays and bodies moved by velocity.
// There is no physics solver.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public abstract class Collider2D : Component
    {
        public abstract Bounds bounds { get; }
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);

        public override Bounds bounds { get { return new Bounds { center = transform.position, size = size }; } }
    }

    public struct RaycastHit2D
    {
        public Collider2D collider;
        public float distance;
    }

    public static class Physics2D
    {
        /// <summary>
        /// Every active collider the ray crosses within distance, nearest first. A collider that holds
        /// the origin is hit at distance 0.
        /// </summary>
        public static RaycastHit2D[] RaycastAll(Vector2 origin, Vector2 direction, float distance)
        {
            float length = (float)Math.Sqrt(direction.x * direction.x + direction.y * direction.y);
            if (length > 0)
            {
                direction = direction * (1 / length);
            }
            List<RaycastHit2D> hits = new List<RaycastHit2D>();
            foreach (Collider2D collider in Engine.Active<Collider2D>())
            {
                Bounds box = collider.bounds;
                float enter = 0;
                float exit = distance;
                if (Slab(origin.x, direction.x, box.center.x, box.size.x, ref enter, ref exit)
                    && Slab(origin.y, direction.y, box.center.y, box.size.y, ref enter, ref exit))
                {
                    hits.Add(new RaycastHit2D { collider = collider, distance = enter });
                }
            }
            return hits.OrderBy(h => h.distance).ToArray();
        }
        private static bool Slab(float origin, float direction, float center, float size, ref float enter, ref float exit)
        {
            float min = center - size / 2;
            float max = center + size / 2;
            if (direction == 0)
            {
                return origin >= min && origin <= max;
            }
            float t1 = (min - origin) / direction;
            float t2 = (max - origin) / direction;
            enter = Math.Max(enter, Math.Min(t1, t2));
            exit = Math.Min(exit, Math.Max(t1, t2));
            return enter <= exit;
        }
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public bool isKinematic;

        /// <summary>
        /// The force changes the velocity at once, as for a body of mass 1.
        /// </summary>
        public void AddForce(Vector2 force)
        {
            velocity = velocity + force;
        }
    }
}
