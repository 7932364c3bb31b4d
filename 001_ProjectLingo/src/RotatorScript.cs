/*
 * Spins the object at a constant rate about m_RotatorAxis, in world or local space, until its
 * ObjectPickup reports being picked up; the component then disables itself.
 */
using UnityEngine;

public class RotatorScript : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // An ObjectPickup on this object replaces the inspector reference; without one the
        // serialized value is kept.
        if(GetComponent<ObjectPickup>() != null)
        {
            m_PickupComponent = gameObject.GetComponent<ObjectPickup>();
        }

        m_RotatorAxis = m_RotatorAxis.normalized;
    }

    [SerializeField,Tooltip("Time taken for the object to do a full 360 degrees of rotation.")]
    private float m_TimeToRotateFully = 3.0f;

    [SerializeField,Tooltip("Rotation Type: Global will use the global Rotator Axis. Relative will use the relative Rotator Axis.")]
    private RotationType m_RotationType;

    private enum RotationType
    {
        Global,
        Relative
    }

    [SerializeField, Tooltip("Rotation axis: This defaults upwards, but can be any direction. This will be normalized at runtime.")]
    private Vector3 m_RotatorAxis = Vector3.up;

    [SerializeField] 
    private ObjectPickup m_PickupComponent;

    // Update is called once per frame
    void Update()
    {
        if (m_PickupComponent != null)
        {
            if(m_PickupComponent.IsPickedUp())
            {
                // Disabling stops the Update calls, so the object stays at its last rotation, and
                // nothing here enables it again.
                this.enabled = false; // Set inactive
                return;
            }
        }

        // Turns about the axis. With the default 3 s, that is 120 degrees per second.
        Quaternion rotation = Quaternion.AngleAxis(Time.deltaTime * 360.0f / m_TimeToRotateFully, m_RotatorAxis);
        switch (m_RotationType)
        {
            case (RotationType.Global):
                // Global multiplies on the left, so the turn is about the axis in world space.
                gameObject.transform.rotation = rotation * gameObject.transform.rotation;
            break;
            case (RotationType.Relative):
                // Relative multiplies on the right, so the axis is read in the object's local
                // space and turns with it.
                gameObject.transform.rotation = gameObject.transform.rotation * rotation;
            break;
        }
    }
}
