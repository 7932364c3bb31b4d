/*
 * A holdable gift whose interact message names the gift from its GiftInfo. The message uses drop
 * wording while the player holds this gift and pickup wording otherwise. It also exposes the
 * gift's new and repeat categories.
 */
using ProjectLingo;
using UnityEngine;

public class GiftPickup : PickupComponent
{
    public GiftInfo GiftInfo;
    public Collider m_PhysicsCollider;


    private void Start()
    {
        if (m_PhysicsCollider == null)
        {
            Debug.LogError("Gift " + gameObject.name + " is missing a reference to the physics collider.");
        }
    }

    protected override void Update()
    {
        // This override does not call base.Update, so it advances the inherited pickup timer
        // itself.
        m_pickuptimer += Time.deltaTime;

        if(playerController != null)
        {
            if (playerController.GetCurrentlyHeldObject() == this)
            {
                InteractMessage = PickupComponent.s_defaultDropMessage + " " + GiftInfo.giftName;
            }
            else
            {
                InteractMessage = PickupComponent.s_defaultPickupMessage + " " + GiftInfo.giftName;
            }
        }
    }

    public string GetNewGiftCategory()
    {
        return GiftInfo.NewGiftCatgeory;
    }
    public string GetRepeatGiftCategory()
    {
        return GiftInfo.RepeatGiftCategory;
    }
}
