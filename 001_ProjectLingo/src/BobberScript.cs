using UnityEngine;

public class BobberScript : MonoBehaviour
{

    [SerializeField][Tooltip("Maximum height offset from 'root' position.")]
    private float m_Amplitude = 0.1f;//max distance the object can move
    [SerializeField][Tooltip("Bobbing speed. 1.0 will do a full oscillation in 1.0 seconds.")]
    private float m_BobDuration = 3f;//time of full osciallation
    [SerializeField][Tooltip("Defaults upwards, but can be any direction. This will be normalized at runtime.")]
    private Vector3 m_BobDirection = Vector3.up;//directions

    private float m_TimeLoop = 2 * Mathf.PI;//max time before the sin func reures

    private float m_Time = 0.0f; //variable for sin func
    private Vector3 m_CachedRootLocation;//For saving starting position if object it moved on start

    private ObjectPickup m_PickupComponent;

    // Start is called before the first frame update
    void Start()
    {
        if (gameObject.GetComponent<ObjectPickup> () != null)
        {
            m_PickupComponent = this.gameObject.GetComponent<ObjectPickup>();
        }

        UpdateCachedLocation();

        // Normalized here so the amplitude is a true distance whatever the inspector vector's
        // length.
        m_BobDirection = m_BobDirection.normalized;
    }

    void Update()
    {
        //If object is picked up -> disable bobbing
        if(m_PickupComponent != null)
        {
            // Once held, bobbing turns itself off and stays off; nothing here re-enables it after
            // a drop.
            if(m_PickupComponent.IsPickedUp())
            {
                enabled = false;
                return;
            }
        }

        //calculate time
        m_Time = (m_Time + Time.deltaTime * m_TimeLoop / m_BobDuration) % m_TimeLoop;

        // Sin+1 halved maps to 0..1, so the object only moves between the root and root plus
        // amplitude, never below the root.
        Vector3 newBobOffset = (Mathf.Sin(m_Time) + 1) * 0.5f * m_Amplitude * m_BobDirection;

        this.gameObject.transform.position = m_CachedRootLocation + newBobOffset;
    }

    //Update starting positon used for relative bedding
    public void UpdateCachedLocation()
    {
        m_CachedRootLocation = this.gameObject.transform.position;
    }


}
