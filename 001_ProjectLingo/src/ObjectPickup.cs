using ProjectLingo;
using UnityEngine;


public class ObjectPickup : MonoBehaviour
{
    private Rigidbody objectRigidbody;
    private Vector3 speed;
    private Vector3 lastPos;

    private void Awake()
    {
        objectRigidbody = GetComponent<Rigidbody>();
    }

    void Start()
    {
        lastPos = transform.position;
    }

    void Update()
    {
        // Velocity is only resampled when the object moves, so a still object keeps its last
        // speed.
        if (lastPos != transform.position)
        {
            speed = transform.position - lastPos;
            // Converts the per-frame displacement into units per second.
            speed /= Time.deltaTime;
            lastPos = transform.position;
        }
    }

    //Check if its already hold by the player
    public bool IsPickedUp()
    {
        // Any parent counts as held, including one not set by ObjectGrab.
        if (transform.parent != null)
            return true;

        return false;
    }

    //Set objects location relative to player
    public void ObjectGrab(Transform ObjectGrabTransform)
    {
        transform.position = ObjectGrabTransform.position;
        transform.rotation = ObjectGrabTransform.rotation;
        // Kinematic so physics does not fight the parent while carried.
        transform.SetParent(ObjectGrabTransform.transform, true);    
        objectRigidbody.isKinematic = true;
    }

    //Remove the parent, and apply velocity
    public void ObjectDrop()
    {
        transform.parent = null;
        objectRigidbody.isKinematic = false;

        // Throw velocity comes from the tracked carry speed; the divisor 2 halves it, e.g. 6 m/s
        // becomes 3 m/s.
        objectRigidbody.linearVelocity = speed/ m_speedReductonMultipler; 
    }


    //used to fix physics when object touches level with a relatively high speed
    public float m_speedReductonMultipler = 2.0f;
}
