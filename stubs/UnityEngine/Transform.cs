// Stand-in for the game engine (UnityEngine): the transform hierarchy. Not the engine; only what the game's scripts call.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        internal readonly List<Transform> m_Children = new List<Transform>();
        Transform m_Parent;
        public Vector3 localPosition { get; set; }
        public Quaternion localRotation { get; set; } = Quaternion.identity;
        public Vector3 localScale { get; set; } = Vector3.one;

        public Transform parent { get => m_Parent; set => SetParent(value, true); }
        public Transform root => m_Parent == null ? this : m_Parent.root;

        public void SetParent(Transform p, bool worldPositionStays = true)
        {
            Vector3 pos = position;
            Quaternion rot = rotation;
            if (m_Parent == null) gameObject.m_Scene.roots.Remove(gameObject);
            else m_Parent.m_Children.Remove(this);
            m_Parent = p;
            if (p == null) gameObject.m_Scene.roots.Add(gameObject);
            else { p.m_Children.Add(this); gameObject.m_Scene = p.gameObject.m_Scene; }
            if (worldPositionStays) { position = pos; rotation = rot; }
        }

        static Vector3 Divide(Vector3 v, Vector3 s) => new Vector3(v.x / s.x, v.y / s.y, v.z / s.z);
        /// <summary>
        /// Lossy scale here is the per-axis product of the local scales and ignores parent
        /// rotations, and TransformPoint and InverseTransformPoint use it as is; the engine works
        /// from full matrices, so results differ under a rotated parent with non-uniform scale.
        /// </summary>
        public Vector3 lossyScale { get { var p = m_Parent == null ? Vector3.one : m_Parent.lossyScale; return new Vector3(p.x * localScale.x, p.y * localScale.y, p.z * localScale.z); } }

        public Vector3 position
        {
            get => m_Parent == null ? localPosition : m_Parent.TransformPoint(localPosition);
            set => localPosition = m_Parent == null ? value : m_Parent.InverseTransformPoint(value);
        }
        public Quaternion rotation
        {
            get => m_Parent == null ? localRotation : m_Parent.rotation * localRotation;
            set => localRotation = m_Parent == null ? value : Quaternion.Inverse(m_Parent.rotation) * value;
        }
        public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
        public Vector3 localEulerAngles { get => localRotation.eulerAngles; set => localRotation = Quaternion.Euler(value); }
        public Vector3 up => rotation * Vector3.up;
        public Vector3 forward => rotation * Vector3.forward;
        public Vector3 right => rotation * Vector3.right;

        public Vector3 TransformPoint(Vector3 p) => position + rotation * ScaledLossy(p);
        Vector3 ScaledLossy(Vector3 p) { var s = lossyScale; return new Vector3(p.x * s.x, p.y * s.y, p.z * s.z); }
        public Vector3 InverseTransformPoint(Vector3 p) => Divide(Quaternion.Inverse(rotation) * (p - position), lossyScale);
        public Vector3 TransformVector(Vector3 v) => rotation * ScaledLossy(v);

        public void Rotate(Vector3 eulers, Space relativeTo = Space.Self)
        {
            var q = Quaternion.Euler(eulers);
            if (relativeTo == Space.Self) localRotation = localRotation * q;
            else rotation = q * rotation;
        }
    }
}
