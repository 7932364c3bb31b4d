/*
 * Makes an object carryable. Awake attaches an ObjectPickup helper. Interact grabs the object to
 * the player's attachment point when the player has a current interactable and holds nothing, then
 * records itself as held and restarts a timer. Update advances that timer and, once a player is
 * known, switches the prompt between the shared drop and pickup texts. Drop releases only after
 * 0.2 seconds.
 */
using UnityEngine;

namespace ProjectLingo
{
    public class PickupComponent : MonoBehaviour, IInteractable
    {
        [SerializeField]
        protected string InteractMessage = "Pick Up";
        [SerializeField]
        private string InteractPrompt = "e";

        protected ObjectPickup ObjectPickup;
        protected PlayerCharacterController playerController;
        protected float m_pickuptimer = 0.0f;

        /// <summary>
        /// Static, so a change here affects every pickup. Update copies whichever one applies into
        /// InteractMessage each frame once a player has interacted.
        /// </summary>
        public static string s_defaultPickupMessage = "Pick Up";
        public static string s_defaultDropMessage = "Drop";

        public string InteractionMessage => InteractMessage;
        public string InteractionPrompt => InteractPrompt;
        protected virtual void Awake()
        {
            //Set up the object pickup system
            ObjectPickup = gameObject.AddComponent<ObjectPickup>();
        }


        protected virtual void Update()
        {
            m_pickuptimer += Time.deltaTime;

            if (playerController != null)
            {
                if (playerController.GetCurrentlyHeldObject() == this)
                {
                    InteractMessage = s_defaultDropMessage;
                }
                else
                {
                    InteractMessage = s_defaultPickupMessage;
                }
            }
        }

        public virtual void Interact(PlayerCharacterController playerCharachter)
        {
            //Set current character
            playerController = playerCharachter;
            //check if we are able to pickup 
            if (playerCharachter.CurrentInteractable != null && playerCharachter.GetCurrentlyHeldObject() == null)
            {
                ObjectPickup.ObjectGrab(playerCharachter.m_AtachmentPoint.transform);
                //Set item being held by character to this
                playerCharachter.SetCurrentlyHeldObject(this);
                m_pickuptimer = 0.0f;
            }
        }

        public virtual bool Drop()
        {
            // Within 0.2 seconds of the grab, Drop returns false and the object stays held, so a
            // drop right after pickup is refused.
            if (m_pickuptimer > 0.2f)
            {
                ObjectPickup.ObjectDrop();
                return true;
            }
            return false;
                
        }




    }
}
