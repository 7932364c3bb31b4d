using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ProjectLingo;
using Unity.InferenceEngine;
using Unity.VisualScripting;
using UnityEngine;

/// <summary>
/// A gift sense that reacts when a pickup's physics collider enters the trigger volume, and
/// optionally when a registered gift is picked back up out of it.
/// </summary>
[RequireComponent(typeof(Collider))]
public class Sense_ReceiveGift : SenseBase
{ 
    private Collider cachedPlayerHeldCollider;

    private Collider LastColliderToEnterTriggerVolume;
    /// <summary>
    /// Gifts currently resting in the volume. Only colliders that entered, or were dropped in it,
    /// while the player held nothing are added here.
    /// </summary>
    private HashSet<Collider> cachedCollidersInVolume;
    /// <summary>
    /// One entry per gift object ever received. Entries are never removed, so the receive count
    /// keeps growing across repeated gifts.
    /// </summary>
    List<TrackedGift> TrackedGifts = new List<TrackedGift>();

    /// <summary>
    /// Delay in seconds between silencing the speaker and giving the response.
    /// </summary>
    public float m_TimeToWatForAIToStopTalking = 1.0f;
  
    public bool m_EnableRemovalResponse = true;
    public Sense_ReceiveGift()
    {
        m_SenseType = global::ProjectLingo.SenseType.Gift;
    }

   protected override void Start()
    {
        base.Start();
        cachedCollidersInVolume = new HashSet<Collider>();
        ProjectLingo.GameMessageManager.AddListener<ProjectLingo.HeldItemDroppedMessage>(HeldItemDropHandler);
        ProjectLingo.GameMessageManager.AddListener<ProjectLingo.ItemPickedUpMessage>(ItemPickedUpHandler);
    }

    protected void OnDestroy()
    {
        ProjectLingo.GameMessageManager.removeListener<ProjectLingo.HeldItemDroppedMessage>(HeldItemDropHandler);
        ProjectLingo.GameMessageManager.removeListener<ProjectLingo.ItemPickedUpMessage>(ItemPickedUpHandler);
    }

    /// <summary>
    /// Left empty to replace the base per-frame behaviour. This sense reacts only to trigger and
    /// pickup events.
    /// </summary>
    protected override void Update() {}

    public override void Tick() {}


    // Use on enter/exit as a tick function.
    private void OnTriggerEnter(Collider inGift)
    {
        if (m_EnableDebugText) Debug.Log("GiftSense::OnTriggerEnter");
        ProcessCollider(inGift, true);
    }

    // A held gift carried out again is forgotten, so a drop elsewhere is no gift.
    private void OnTriggerExit(Collider inGift)
    {
        if (inGift == cachedPlayerHeldCollider) cachedPlayerHeldCollider = null;
    }

    private void HeldItemDropHandler(HeldItemDroppedMessage itemDroppedMessage)
    {
        if (m_EnableDebugText) Debug.Log("GiftSense::HeldItemDropHandler");
        // A remembered gift dropped while still in the volume is given now.
        if (cachedPlayerHeldCollider == null) return;
        Collider droppedGift = cachedPlayerHeldCollider;
        cachedPlayerHeldCollider = null;
        ProcessCollider(droppedGift, true);
    }
    
    /// <summary>
    /// Runs when an item is picked up. It is treated as a removal only if the picked-up object is
    /// one of the gifts cached in the volume.
    /// </summary>
    private void ItemPickedUpHandler(ItemPickedUpMessage pickupMsg)
    {
        if(m_PlayerCharachterController != null && m_PlayerCharachterController.GetCurrentlyHeldObject() != null)
        {
            if (m_EnableDebugText) Debug.Log("GiftSense::ItemPickedUpHandler - Checkign for gift removal");
            // The loop always breaks on its first pass, so the cache is searched once.
            for(int i = cachedCollidersInVolume.Count-1; i >= 0; --i)
            {
                Collider foundCollider = cachedCollidersInVolume.FirstOrDefault(cachedCol => cachedCol.gameObject == pickupMsg.PickedUpItem);
                if (foundCollider != null)
                {
                    ProcessCollider(foundCollider, false);
                    break;
                }
                else
                {
                    if (m_EnableDebugText) Debug.Log("GiftSense::ItemPickedUpHandler - Couldnt find item in cached colliders in volume");

                    break;
                }
            }
        }
    }

    /// <summary>
    /// Entered is true for a gift arriving and false for one taken out. Nothing is done while the
    /// AI or the sense is inactive.
    /// </summary>
    private void ProcessCollider(Collider inGift, bool Entered)
    {
        if (m_EnableDebugText) Debug.Log("GiftSense::ProcessCollider");
        if (!m_AI.IsActive())
        {
            if (m_EnableDebugText) Debug.Log("AI not active");
            return;
        }

        if (!m_IsSenseActive)
        {
            if (m_EnableDebugText) Debug.Log("Sense not active");
            return;
        }

        // Check that incoming vector is actually a gift and not just another object
        // Require a gift object
        if (inGift.gameObject.GetComponent<PickupComponent>() == null) 
        {
            if (m_EnableDebugText) Debug.Log("Gift sense - not a gift: ignoring");
            return;
        }

        // Saved so the response list is reshuffled only when the category actually changes.
        string lastResponseCategory = m_ResponseDefaultDialogueCategory;

        bool Respond = false;
        if (Entered)
        {
            GiftPickup giftPickup = inGift.GetComponent<GiftPickup>();
            if (giftPickup == null) 
            {
                if (m_EnableDebugText) Debug.Log("GiftSense::ProcessCollider - incoming gift didnt have a GiftPickup component");
                return;
            }

            // A gift may carry several colliders. Only its physics collider counts, so a single
            // gift doesn't fire once per collider.
            if(giftPickup.m_PhysicsCollider != inGift)
            {
                if (m_EnableDebugText) Debug.Log("GiftSense::ProcessCollider - incoming gift collider was not the physics collider");
                return;
            }

            // An item still in the player's hand counts as carried in, not given. It is remembered
            // and registered when it is dropped in the volume.
            if (m_PlayerCharachterController != null && m_PlayerCharachterController.GetCurrentlyHeldObject() != null)
            {
                if (m_EnableDebugText) Debug.Log("GiftSense::ProcessCollider - Player is holding item exiting early");
                cachedPlayerHeldCollider = inGift;
                return;
            }

            // Add returns false for a collider already present, so the last-entered record changes
            // only for new arrivals.
            if (cachedCollidersInVolume.Add(inGift))
            {
                LastColliderToEnterTriggerVolume = inGift;
            }

            TrackedGift Gift = TrackedGifts.Find(aGift => aGift.m_gift == inGift.GameObject());
            if(Gift == null)
            {
                Gift = new TrackedGift();
                Gift.m_gift = inGift.GameObject();
                Gift.m_GiftPickup = inGift.gameObject.GetComponent<GiftPickup>();
                // A first-time gift starts at 1 and uses the new-gift category. Later arrivals of
                // the same object use the repeat category.
                Gift.m_NumeberofTimesRecieved++;
                TrackedGifts.Add(Gift);
                m_ResponseDefaultDialogueCategory = Gift.m_GiftPickup.GetNewGiftCategory();
            }
            else
            {
                Gift.m_NumeberofTimesRecieved++;
                m_ResponseDefaultDialogueCategory = Gift.m_GiftPickup.GetRepeatGiftCategory();
            }
            // The sense magnitude equals the receive count, e.g. the third time the same gift is
            // given it is 3.
            m_SenseMagnitude = Gift.m_NumeberofTimesRecieved;

            Respond = true;
        }
        else
        {
            if (m_EnableDebugText) Debug.Log("Registered Gift removed");
            // Only a gift registered on entry can produce a removal response. Unknown pickups are
            // ignored.
            if (cachedCollidersInVolume.Remove(inGift))
            {
                // First throws if no entry matches. That cannot happen here, because every cached
                // collider was tracked on entry.
                TrackedGift recivedGift = TrackedGifts.First(gift => gift.m_gift == inGift.gameObject);
                m_ResponseDefaultDialogueCategory = recivedGift.m_GiftPickup.GiftInfo.RemoveGiftCategory;
                // Picked up inside the volume, it is now held in it.
                cachedPlayerHeldCollider = inGift;
                if (m_EnableDebugText) Debug.Log("Registered Gift removed - sending response");

                
                // The removal category is still set when this flag is off. Only the spoken
                // response is suppressed.
                Respond = m_EnableRemovalResponse;
            }
        }

        // A new category starts its dialogue from index 0 in a fresh order.
        if(lastResponseCategory != m_ResponseDefaultDialogueCategory)
        {
            m_ResponseDialogueIndex = 0;
            ShuffleResponseDialogue();
        }
       
        if(Respond)
        {
            // Make sure AI cant start talking again instantly. so that we dont step over the responkse
            KillAudioForSpeakerMessage killAudioForSpeakerMessage = ProjectLingo.GameMessages.KillAudioMessage;
            killAudioForSpeakerMessage.Clear();
            killAudioForSpeakerMessage.speakerTag = m_SpeakerTag;
            GameMessageManager.Broadcast(killAudioForSpeakerMessage);
            // The delay gives the silenced speech time to stop before the new response starts.
            StartCoroutine(SenseResponseDelayed());

        }
    }
    
    IEnumerator SenseResponseDelayed()
    {
        yield return new WaitForSeconds(m_TimeToWatForAIToStopTalking); 
        // Another sense may have started a line during the wait; the response follows it.
        while (m_AI.IsSpeaking()) yield return null;
        // The AI may have been deactivated during the wait.
        if(m_AI.IsActive() == false)
        {
            //The AI has been killed before we could respond.
               yield break;
        }

        SenseResponse(true);
        yield return null;
    }
}

/// <summary>
/// Per-object record of how many times a gift was received.
/// </summary>
public class TrackedGift
{
    public GameObject m_gift;
    public GiftPickup m_GiftPickup;
    public int m_NumeberofTimesRecieved;
}
