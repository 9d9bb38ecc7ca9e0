// Stand-in for the Unity engine (not Unity's code, no part of the game): 2D colliders and bodies
// as plain values, with overlap tests and raycasts against boxes; no physics simulation.
using System;

namespace UnityEngine
{
    public class Collider2D : Behaviour
    {
        public bool isTrigger;
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1f, 1f);

        internal bool Overlaps(BoxCollider2D other)
        {
            Vector3 a = transform.position, b = other.transform.position;
            // Centres the box on the transform position and ignores rotation, scale and collider
            // offset, where Unity scales the box by the transform; boxes whose edges only touch do
            // not overlap here.
            return Math.Abs(a.x - b.x) * 2f < size.x + other.size.x && Math.Abs(a.y - b.y) * 2f < size.y + other.size.y;
        }

        // How far along a unit direction the ray enters the box; infinity when it misses.
        internal float Entry(Vector2 origin, Vector2 direction)
        {
            float near = 0f, far = float.PositiveInfinity;
            Vector3 centre = transform.position;
            Slab(origin.x, direction.x, centre.x, size.x, ref near, ref far);
            Slab(origin.y, direction.y, centre.y, size.y, ref near, ref far);
            return near <= far ? near : float.PositiveInfinity;
        }

        static void Slab(float origin, float direction, float centre, float size, ref float near, ref float far)
        {
            float low = (centre - size / 2f - origin) / direction, high = (centre + size / 2f - origin) / direction;
            near = Math.Max(near, Math.Min(low, high));
            far = Math.Min(far, Math.Max(low, high));
        }
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float gravityScale = 1f;
        public RigidbodyConstraints2D constraints;
    }

    [Flags]
    public enum RigidbodyConstraints2D
    {
        FreezePositionY = 2,
        FreezeRotation = 4
    }

    public class DistanceJoint2D : Behaviour
    {
        public Rigidbody2D connectedBody;
        public float distance;
    }

    public struct RaycastHit2D
    {
        public Collider2D collider;
        public Vector2 point;
    }

    public struct LayerMask
    {
        public int value;

        public static implicit operator int(LayerMask mask) => mask.value;
        public static implicit operator LayerMask(int value) => new LayerMask { value = value };
    }

    public static class Physics2D
    {
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance, int layerMask)
        {
            var hit = new RaycastHit2D();
            float length = Vector2.Distance(direction, new Vector2(0f, 0f)), nearest = distance;
            var unit = new Vector2(direction.x / length, direction.y / length);
            foreach (var box in Engine.Running<BoxCollider2D>())
            {
                float entry = (layerMask & 1 << box.gameObject.layer) != 0 ? box.Entry(origin, unit) : float.PositiveInfinity;
                if (entry > nearest) continue;
                nearest = entry;
                hit.collider = box;
                hit.point = new Vector2(origin.x + unit.x * entry, origin.y + unit.y * entry);
            }
            return hit;
        }
    }
}
