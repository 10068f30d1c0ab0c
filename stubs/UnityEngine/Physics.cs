// Stand-in for the Unity engine (not the engine itself): 2D bodies and colliders. Engine.cs
// moves the bodies under gravity and sends trigger messages where colliders' boxes overlap;
// nothing is solid, and every collider is measured by its bounding box.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum ForceMode2D
    {
        Force,
        Impulse
    }

    public sealed class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float gravityScale = 1f;
        internal Vector2 force;

        /// <summary>A force acts over the next physics step; an impulse changes the velocity at once (the mass is 1).</summary>
        public void AddForce(Vector2 force, ForceMode2D mode = ForceMode2D.Force)
        {
            if (mode == ForceMode2D.Impulse) velocity = velocity + force;
            else this.force = this.force + force;
        }
    }

    public abstract class Collider2D : Behaviour
    {
        public Bounds bounds
        {
            get { return new Bounds(transform.position, Size()); }
        }

        internal abstract Vector3 Size();
    }

    public sealed class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1f, 1f);

        internal override Vector3 Size() { return size; }
    }

    public sealed class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;

        internal override Vector3 Size() { return new Vector3(radius * 2f, radius * 2f); }
    }

    public sealed class PolygonCollider2D : Collider2D
    {
        public Vector2[] points = { new Vector2(-0.5f, -0.5f), new Vector2(0.5f, 0.5f) };

        internal override Vector3 Size()
        {
            float width = 0f, height = 0f;
            foreach (Vector2 p in points)
            {
                width = System.Math.Max(width, System.Math.Abs(p.x) * 2f);
                height = System.Math.Max(height, System.Math.Abs(p.y) * 2f);
            }
            return new Vector3(width, height);
        }
    }

    public struct RaycastHit2D
    {
        public Collider2D collider;

        public static bool operator ==(RaycastHit2D a, RaycastHit2D b) { return a.collider == b.collider; }
        public static bool operator !=(RaycastHit2D a, RaycastHit2D b) { return a.collider != b.collider; }
        public override bool Equals(object obj) { return obj is RaycastHit2D hit && hit == this; }
        public override int GetHashCode() { return collider == null ? 0 : collider.GetHashCode(); }
    }

    public static class Physics2D
    {
        public static readonly Vector2 gravity = new Vector2(0f, -9.81f);

        /// <summary>Cast with no direction, as the scripts do: the newest enabled collider at that point.</summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
        {
            foreach (Collider2D collider in Engine.Colliders())
                if (collider.bounds.Contains(origin)) return new RaycastHit2D { collider = collider };
            return new RaycastHit2D();
        }
    }
}
