/*
 * On interaction, looks up each configured line ID on the Speaker attached to the same object and
 * queues it with DialogueManager under that Speaker's tag. The Speaker reference is cached in
 * Start and again in OnValidate.
 */
using Lingotion.Thespeon.Core;
using System.Collections.Generic;
using Unity.VisualScripting;
using UnityEngine;

namespace ProjectLingo
{
    [RequireComponent(typeof(Speaker))]
    public class SpeakerInteractable : MonoBehaviour, IInteractable
    {
        [SerializeField]
        private bool IsAConversation = false;
        [SerializeField]
        private List<int> SpokenLinesOnInteract = null; //The linesToBeSpoken



        private Speaker m_Speaker = null;

        //Interaction Interface Implmentation
        [SerializeField]
        private string InteractMessage = "";
        [SerializeField]
        private string InteractPrompt = "e";

        public string InteractionMessage => InteractMessage;
        public string InteractionPrompt => InteractPrompt;
        public void Interact(PlayerCharacterController playerCharachter)
        {

            if (SpokenLinesOnInteract.Count == 0)
                return;

            // Lines queue in list order, and a repeated ID is queued each time it appears.
            foreach (int LineID in SpokenLinesOnInteract)
            {
                var dialogue = m_Speaker.GetDialogueEntry(LineID);
                DialogueManager.QueueLine(m_Speaker.SpeakerTag, dialogue);
            }
        }

        // Start is called before the first frame update
        void Start()
        {
            // RequireComponent adds a Speaker whenever this component is added, so the lookup
            // finds one on this object.
            m_Speaker = GetComponent<Speaker>();
        }

        private void OnValidate()
        {
            m_Speaker = GetComponent<Speaker>();
        }
    }

    
    
}
