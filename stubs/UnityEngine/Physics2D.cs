// Stand-in for Unity's 2D physics, reduced to what the game rests on: trigger colliders (boxes by
// size and offset, circles by radius) that call OnTriggerEnter2D/Stay2D/Exit2D on both objects'
// scripts when they start, go on and stop overlapping, and Rigidbody2D moving by its velocity.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public struct Bounds
    {
        public Vector3 center, extents;
        public Bounds(Vector3 center, Vector3 size) { this.center = center; extents = size / 2; }
        public Vector3 size => extents * 2;
        public Vector3 min => center - extents;
        public Vector3 max => center + extents;
        public bool Intersects(Bounds b) => min.x <= b.max.x && max.x >= b.min.x && min.y <= b.max.y && max.y >= b.min.y;
        public bool Contains(Vector3 p) => p.x >= min.x && p.x <= max.x && p.y >= min.y && p.y <= max.y;
    }

    public struct LayerMask
    {
        public int value;
        public static implicit operator int(LayerMask m) => m.value;
        public static implicit operator LayerMask(int v) => new LayerMask { value = v };
        /// <summary>
        /// Every list of names gives 0 here, an empty mask, where Unity sets one bit per named
        /// layer; NameToLayer likewise gives 0 where Unity gives the layer's index or -1.
        /// </summary>
        public static int GetMask(params string[] names) => 0;
        public static int NameToLayer(string name) => 0;
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger { get; set; }
        public Vector2 offset { get; set; }
        public Rigidbody2D attachedRigidbody => GetComponentInParent<Rigidbody2D>();
        public virtual Bounds bounds => new Bounds(transform.TransformPoint(offset), Vector3.zero);
        internal virtual bool Overlaps(Collider2D o) => bounds.Intersects(o.bounds) && Exact(o) && o.Exact(this);
        internal virtual bool Exact(Collider2D o) => true;
        public bool OverlapPoint(Vector2 p) => bounds.Contains(p);
        public bool IsTouching(Collider2D o) => o != null && o.isActiveAndEnabled && isActiveAndEnabled && Overlaps(o);
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size { get; set; } = Vector2.one;
        public override Bounds bounds
        {
            get
            {
                Vector3 s = transform.lossyScale;
                return new Bounds(transform.TransformPoint(offset), new Vector3(Mathf.Abs(size.x * s.x), Mathf.Abs(size.y * s.y), 0));
            }
        }
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius { get; set; } = 0.5f;
        float WorldRadius => radius * Mathf.Max(Mathf.Abs(transform.lossyScale.x), Mathf.Abs(transform.lossyScale.y));
        public override Bounds bounds => new Bounds(transform.TransformPoint(offset), Vector3.one * 2 * WorldRadius);
        internal override bool Exact(Collider2D o)
        {
            // Nearest point of the other's box to this circle's centre lies within the radius.
            Bounds b = o.bounds; Vector3 c = bounds.center;
            float nx = Mathf.Clamp(c.x, b.min.x, b.max.x), ny = Mathf.Clamp(c.y, b.min.y, b.max.y);
            if (o is CircleCollider2D oc) return Vector2.Distance(c, oc.bounds.center) <= WorldRadius + oc.WorldRadius;
            return new Vector2(nx - c.x, ny - c.y).magnitude <= WorldRadius;
        }
    }

    public class PolygonCollider2D : BoxCollider2D { }
    public class CapsuleCollider2D : BoxCollider2D { }

    public enum RigidbodyType2D { Dynamic, Kinematic, Static }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity { get; set; }
        /// <summary>
        /// Stored only: Simulate moves bodies by their velocity alone, so gravity never acts,
        /// unlike Unity.
        /// </summary>
        public float gravityScale { get; set; } = 1;
        public float mass { get; set; } = 1;
        public bool isKinematic { get; set; }
        public bool simulated { get; set; } = true;
        public RigidbodyType2D bodyType { get; set; }
        public Vector2 position { get => transform.position; set => transform.position = value; }
        public void MovePosition(Vector2 p) => position = p;
        /// <summary>
        /// Force over mass goes straight into velocity, which Unity does only for
        /// ForceMode2D.Impulse; Unity's default mode spreads it over the physics step.
        /// </summary>
        public void AddForce(Vector2 force) => velocity += force / mass;
    }

    public static class Physics2D
    {
        static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
        internal static void Reset() => touching.Clear();

        internal static void Simulate(float dt)
        {
            var live = Engine.Live.Where(g => g.activeInHierarchy).ToList();
            foreach (var rb in live.SelectMany(g => g.GetComponents<Rigidbody2D>()))
                if (rb.simulated && rb.velocity != Vector2.zero) rb.position += rb.velocity * dt;
            var colliders = live.SelectMany(g => g.GetComponents<Collider2D>()).Where(c => c.enabled).ToList();
            var now = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider2D a = colliders[i], b = colliders[j];
                    if (a.gameObject == b.gameObject || !(a.isTrigger || b.isTrigger) || !a.Overlaps(b)) continue;
                    now.Add((a, b));
                }
            var before = touching;
            touching = now;
            foreach (var (a, b) in before.Where(p => !now.Contains(p)).ToList())
                Pair(a, b, "OnTriggerExit2D");
            foreach (var (a, b) in now.ToList())
                Pair(a, b, before.Contains((a, b)) ? "OnTriggerStay2D" : "OnTriggerEnter2D");
        }

        static void Pair(Collider2D a, Collider2D b, string message)
        {
            Tell(a, b, message);
            Tell(b, a, message);
        }

        static void Tell(Collider2D self, Collider2D other, string message)
        {
            if (self.destroyed || other.destroyed || !self.gameObject.activeInHierarchy && message != "OnTriggerExit2D") return;
            foreach (var m in self.gameObject.GetComponents<MonoBehaviour>())
                if (m.isActiveAndEnabled && Engine.FindMethod(m.GetType(), message) != null) Engine.Message(m, message, other);
        }

        /// <summary>
        /// layerMask is ignored and the circle is tested as its square box, so its corners can hit;
        /// Unity filters by layer and tests the true circle.
        /// </summary>
        public static Collider2D OverlapCircle(Vector2 point, float radius, int layerMask = ~0)
        {
            var probe = new Bounds(point, Vector3.one * radius * 2);
            return Engine.Live.Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<Collider2D>())
                .FirstOrDefault(c => c.enabled && c.bounds.Intersects(probe));
        }
    }
}
