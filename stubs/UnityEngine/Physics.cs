// Stand-in for the game engine (UnityEngine): physics with axis-aligned boxes (rotation ignored). Not the engine; only what the game's scripts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum QueryTriggerInteraction { UseGlobal, Ignore, Collide }

    public struct Bounds
    {
        public Bounds(Vector3 center, Vector3 size) { this.center = center; this.size = size; }
        public Vector3 center { get; set; }
        public Vector3 size { get; set; }
        public Vector3 extents => size * 0.5f;
        public Vector3 min => center - extents;
        public Vector3 max => center + extents;
    }

    public struct RaycastHit
    {
        public Vector3 point { get; internal set; }
        public Vector3 normal { get; internal set; }
        public float distance { get; internal set; }
        public Collider collider { get; internal set; }
        public Transform transform => collider != null ? collider.transform : null;
        public Rigidbody rigidbody => collider != null ? collider.attachedRigidbody : null;
    }

    public abstract class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }
        public Rigidbody attachedRigidbody => GetComponentInParent<Rigidbody>();
        public abstract Bounds bounds { get; }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;
        /// <summary>
        /// Rotation is ignored: the box stays axis-aligned in world space, where Unity gives the
        /// bounds of the rotated box.
        /// </summary>
        public override Bounds bounds => Physics.Box(transform, center, size);
    }

    public class CharacterController : Collider
    {
        public float height { get; set; } = 2f;
        public float radius { get; set; } = 0.5f;
        public Vector3 center { get; set; }
        /// <summary>
        /// Stored but never read by Move, so slopes of any angle are climbed, unlike Unity, where a
        /// CharacterController does not climb slopes steeper than this.
        /// </summary>
        public float slopeLimit { get; set; } = 45f;
        public bool enableOverlapRecovery { get; set; } = true;
        public Vector3 velocity { get; private set; }
        // The capsule's bounding box.
        public override Bounds bounds => Physics.Box(transform, center, new Vector3(2f * radius, MathF.Max(height, 2f * radius), 2f * radius));

        /// <summary>Moves axis by axis, stopping at solid colliders (its own hierarchy's colliders excluded).</summary>
        public void Move(Vector3 motion)
        {
            // Unity's Move returns CollisionFlags saying which sides were hit; this one returns
            // nothing, and it has no step offset or slope handling.
            Vector3 start = transform.position;
            var solids = Physics.Solids(Physics.Live(), transform);
            if (enableOverlapRecovery) transform.position += Physics.Recover(bounds, solids);
            transform.position += Physics.Slide(bounds, motion, solids, out _);
            velocity = (transform.position - start) / Time.deltaTime;
        }
    }

    public class Rigidbody : Component
    {
        public bool isKinematic { get; set; }
        public bool useGravity { get; set; } = true;
        public Vector3 linearVelocity { get; set; }

        internal void Simulate(List<Collider> all)
        {
            // Steps with the frame's deltaTime, once per frame, where Unity simulates rigidbodies
            // at a fixed timestep that may run zero or several times a frame.
            float dt = Time.deltaTime;
            Vector3 v = linearVelocity;
            if (useGravity) v.y += Physics.k_Gravity * dt;
            Vector3 delta = v * dt;
            var own = all.Where(c => !c.isTrigger && c.attachedRigidbody == this).Select(c => c.bounds).ToList();
            if (own.Count > 0)
            {
                Vector3 mn = own[0].min, mx = own[0].max;
                foreach (var b in own)
                {
                    mn = new Vector3(MathF.Min(mn.x, b.min.x), MathF.Min(mn.y, b.min.y), MathF.Min(mn.z, b.min.z));
                    mx = new Vector3(MathF.Max(mx.x, b.max.x), MathF.Max(mx.y, b.max.y), MathF.Max(mx.z, b.max.z));
                }
                bool falling = v.y < 0f;
                delta = Physics.Slide(new Bounds((mn + mx) * 0.5f, mx - mn), delta, Physics.Solids(all, transform), out bool[] blocked);
                if (blocked[0]) v.x = 0f;
                if (blocked[1]) v.y = 0f;
                if (blocked[2]) v.z = 0f;
                if (blocked[1] && falling)
                {
                    // Resting on the ground: sliding friction (coefficient 0.6) slows the horizontal speed.
                    float h = MathF.Sqrt(v.x * v.x + v.z * v.z), loss = 0.6f * -Physics.k_Gravity * dt;
                    float k = h > loss ? (h - loss) / h : 0f;
                    v.x *= k;
                    v.z *= k;
                }
            }
            // Only the position changes: there is no rotation, angular velocity, mass or bounce,
            // unlike Unity's rigidbodies.
            transform.position += delta;
            linearVelocity = v;
        }
    }

    public static class Physics
    {
        internal const float k_Gravity = -9.81f;
        // Boxes closer than this count as touching, not overlapping.
        const float k_Eps = 1e-4f;
        static readonly List<(Collider trigger, Collider other)> s_Touching = new List<(Collider, Collider)>();

        static float[] A(Vector3 v) => new[] { v.x, v.y, v.z };
        static Vector3 V(float[] a) => new Vector3(a[0], a[1], a[2]);
        static float Overlap(float a0, float a1, float b0, float b1) => MathF.Min(a1, b1) - MathF.Max(a0, b0);

        internal static Bounds Box(Transform t, Vector3 center, Vector3 size)
        {
            Vector3 s = t.lossyScale, z = Vector3.Scale(size, s);
            return new Bounds(t.position + Vector3.Scale(center, s), new Vector3(MathF.Abs(z.x), MathF.Abs(z.y), MathF.Abs(z.z)));
        }

        // Enabled colliders on active objects of loaded scenes.
        internal static List<Collider> Live() => Engine.Find(typeof(Collider)).Cast<Collider>().Where(c => c.enabled).ToList();

        internal static List<Bounds> Solids(List<Collider> all, Transform mover) =>
            all.Where(c => !c.isTrigger && !Under(c.transform, mover)).Select(c => c.bounds).ToList();

        static bool Under(Transform t, Transform root)
        {
            for (; t != null; t = t.parent) if (ReferenceEquals(t, root)) return true;
            return false;
        }

        /// <summary>The part of motion a box can make, axis by axis, before touching a solid; blocked marks the axes cut short.</summary>
        internal static Vector3 Slide(Bounds box, Vector3 motion, List<Bounds> solids, out bool[] blocked)
        {
            blocked = new bool[3];
            float[] d = A(motion), mn = A(box.min), mx = A(box.max);
            for (int i = 0; i < 3; i++)
            {
                if (d[i] == 0f) continue;
                foreach (var s in solids)
                {
                    float[] smn = A(s.min), smx = A(s.max);
                    bool across = true;
                    for (int j = 0; j < 3; j++) if (j != i && Overlap(mn[j], mx[j], smn[j], smx[j]) <= k_Eps) across = false;
                    if (!across) continue;
                    float gap = d[i] > 0f ? smn[i] - mx[i] : mn[i] - smx[i];
                    // Behind the box, or already overlapping it: no block (so a box can leave what it is inside).
                    if (gap < -k_Eps || gap >= MathF.Abs(d[i])) continue;
                    d[i] = MathF.Sign(d[i]) * MathF.Max(gap, 0f);
                    blocked[i] = true;
                }
                mn[i] += d[i];
                mx[i] += d[i];
            }
            return V(d);
        }

        static bool Inside(Bounds a, Bounds b) =>
            Overlap(a.min.x, a.max.x, b.min.x, b.max.x) > k_Eps && Overlap(a.min.y, a.max.y, b.min.y, b.max.y) > k_Eps && Overlap(a.min.z, a.max.z, b.min.z, b.max.z) > k_Eps;

        /// <summary>Shift that pushes a box out of the solids it overlaps: for each, the shortest push along an axis that frees it without entering another.</summary>
        internal static Vector3 Recover(Bounds box, List<Bounds> solids)
        {
            Vector3 shift = Vector3.zero;
            foreach (var s in solids)
            {
                var b = new Bounds(box.center + shift, box.size);
                if (!Inside(b, s)) continue;
                float[] mn = A(b.min), mx = A(b.max), smn = A(s.min), smx = A(s.max);
                Vector3? best = null;
                float bestLen = float.MaxValue;
                for (int j = 0; j < 3; j++)
                    foreach (float dir in new[] { 1f, -1f })
                    {
                        float len = dir > 0f ? smx[j] - mn[j] : mx[j] - smn[j];
                        var p = new float[3];
                        p[j] = dir * len;
                        if (len >= bestLen || solids.Any(o => Inside(new Bounds(b.center + V(p), b.size), o))) continue;
                        best = V(p);
                        bestLen = len;
                    }
                if (best.HasValue) shift += best.Value;
            }
            return shift;
        }

        /// <summary>Sweeps a box (half size e, a ray when zero) from c along dir: the nearest collider hit.</summary>
        static bool Cast(Vector3 c, Vector3 e, Vector3 direction, out RaycastHit hit, float maxDistance, int layerMask, QueryTriggerInteraction q)
        {
            hit = default;
            if (direction.sqrMagnitude == 0f) return false;
            bool ray = e == Vector3.zero;
            Vector3 dir = direction.normalized;
            float[] o = A(c), d = A(dir);
            float best = float.PositiveInfinity;
            foreach (var col in Live())
            {
                if ((layerMask & (1 << col.gameObject.layer)) == 0 || col.isTrigger && q == QueryTriggerInteraction.Ignore) continue;
                Bounds b = col.bounds;
                float[] lo = A(b.min - e), hi = A(b.max + e);
                float tin = float.NegativeInfinity, tout = float.PositiveInfinity;
                int axis = -1;
                bool miss = false;
                for (int i = 0; i < 3 && !miss; i++)
                {
                    if (MathF.Abs(d[i]) < 1e-8f)
                    {
                        // Moving parallel to this axis' faces: only a real overlap counts, not grazing.
                        miss = o[i] <= lo[i] + k_Eps || o[i] >= hi[i] - k_Eps;
                        continue;
                    }
                    float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
                    if (MathF.Min(t1, t2) > tin) { tin = MathF.Min(t1, t2); axis = i; }
                    tout = MathF.Min(tout, MathF.Max(t1, t2));
                }
                if (miss || axis < 0 || tin > tout) continue;
                // A shape starting inside a collider does not hit it; a box touching one hits it at distance 0,
                // a ray starting or ending on a surface only grazes it.
                if (ray ? tin < k_Eps || tin > maxDistance - k_Eps : tin < -k_Eps || tin > maxDistance) continue;
                float t = MathF.Max(tin, 0f);
                if (t >= best) continue;
                best = t;
                float[] n = new float[3];
                n[axis] = d[axis] > 0f ? -1f : 1f;
                Vector3 at = c + dir * t;
                hit = new RaycastHit
                {
                    collider = col,
                    distance = t,
                    normal = V(n),
                    point = ray ? at : new Vector3(Math.Clamp(at.x, b.min.x, b.max.x), Math.Clamp(at.y, b.min.y, b.max.y), Math.Clamp(at.z, b.min.z, b.max.z)),
                };
            }
            return best < float.PositiveInfinity;
        }

        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask, QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal) =>
            Cast(ray.origin, Vector3.zero, ray.direction, out hitInfo, maxDistance, layerMask, queryTriggerInteraction);

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask, QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal) =>
            Cast(origin, Vector3.zero, direction, out hitInfo, maxDistance, layerMask, queryTriggerInteraction);

        // Sweeps the capsule's bounding box.
        public static bool CapsuleCast(Vector3 point1, Vector3 point2, float radius, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask, QueryTriggerInteraction queryTriggerInteraction)
        {
            Vector3 half = (point1 - point2) * 0.5f;
            var e = new Vector3(MathF.Abs(half.x) + radius, MathF.Abs(half.y) + radius, MathF.Abs(half.z) + radius);
            return Cast((point1 + point2) * 0.5f, e, direction, out hitInfo, maxDistance, layerMask, queryTriggerInteraction);
        }

        // Colliders read their transforms live, so there is nothing to sync.
        public static void SyncTransforms() { }

        static bool Touch(Bounds a, Bounds b) =>
            Overlap(a.min.x, a.max.x, b.min.x, b.max.x) >= -k_Eps && Overlap(a.min.y, a.max.y, b.min.y, b.max.y) >= -k_Eps && Overlap(a.min.z, a.max.z, b.min.z, b.max.z) >= -k_Eps;

        static bool Has(List<(Collider trigger, Collider other)> list, Collider t, Collider o) =>
            list.Exists(p => ReferenceEquals(p.trigger, t) && ReferenceEquals(p.other, o));

        // The engine runs Start before an object's first physics messages.
        static bool Started(Collider c) => c.gameObject.m_Components.OfType<MonoBehaviour>().All(b => b.m_Started || !b.isActiveAndEnabled);

        static void Send(Collider to, string message, Collider other)
        {
            if (!to.gameObject) return;
            foreach (var b in to.gameObject.m_Components.OfType<MonoBehaviour>().ToList())
                if (!b.m_Destroyed && b.m_Awoken) Engine.Send(b, message, new object[] { other });
        }

        /// <summary>Called by the core each frame before Update: rigidbodies, then trigger enter/exit messages.</summary>
        internal static void Step()
        {
            var all = Live();
            // Blocked rigidbodies only stop; no OnCollisionEnter, Stay or Exit messages are sent,
            // unlike Unity.
            foreach (Rigidbody rb in Engine.Find(typeof(Rigidbody))) if (!rb.isKinematic) rb.Simulate(all);

            var now = new List<(Collider trigger, Collider other)>();
            foreach (var t in all.Where(c => c.isTrigger))
            {
                Rigidbody trb = t.attachedRigidbody;
                foreach (var o in all)
                {
                    Rigidbody orb = o.attachedRigidbody;
                    // A pair is kept only when the other collider has its own rigidbody or is a
                    // CharacterController, so a trigger with a rigidbody gets no messages from a
                    // static collider. In Unity, one rigidbody on either side is enough.
                    if (ReferenceEquals(o, t) || orb == null && o is not CharacterController || orb != null && ReferenceEquals(orb, trb)) continue;
                    if (Has(now, o, t) || !Touch(t.bounds, o.bounds)) continue;
                    if (!Has(s_Touching, t, o) && !(Started(t) && Started(o))) continue;
                    now.Add((t, o));
                }
            }
            var before = s_Touching.ToList();
            s_Touching.Clear();
            s_Touching.AddRange(now);
            foreach (var p in before)
                if (!Has(now, p.trigger, p.other)) { Send(p.trigger, "OnTriggerExit", p.other); Send(p.other, "OnTriggerExit", p.trigger); }
            // Only enter and exit are sent; Unity also sends OnTriggerStay each physics step while
            // a pair keeps touching.
            foreach (var p in now)
                if (!Has(before, p.trigger, p.other)) { Send(p.trigger, "OnTriggerEnter", p.other); Send(p.other, "OnTriggerEnter", p.trigger); }
        }
    }
}
