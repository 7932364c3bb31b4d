using ProjectLingo;
using UnityEngine;

public class KeyItemInteractable : MonoBehaviour, IInteractable
{
    [SerializeField]
    private string InteractMessage = "Pick up.";

    [SerializeField]
    private string InteractPrompt = "e";

    public string InteractionMessage { get { return InteractMessage; } }
    public string InteractionPrompt { get { return InteractPrompt; } }

    // Start is called once before the first execution of Update after the MonoBehaviour is created
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }


    /// <summary>
    /// Sets the player's flag and broadcasts before destroying, so listeners hear of the pickup
    /// while the object still exists.
    /// </summary>
    public void Interact(PlayerCharacterController playerCharachter)
    {
        playerCharachter.hasKeyItem = true;
        GameMessageManager.Broadcast(GameMessages.PickedupKeyItemMessage);
        // Destroyed at end of frame, so one pickup per item.
        Destroy(gameObject);
    }
}
