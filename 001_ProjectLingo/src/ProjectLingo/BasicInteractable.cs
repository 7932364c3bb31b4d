/*
 * Interactable that fills the shared speak-lines message with scripted lines for a speaker tag and
 * broadcasts it. One branch sends three lines to one tag. The other sends two separate broadcasts
 * to a second tag, and its second batch uses "swe". Some segments get a random emotion and a
 * random final numeric argument.
 */
using Lingotion.Thespeon.Core;
using Unity.VisualScripting;
using UnityEngine;
namespace ProjectLingo
{
    public class BasicInteractable : MonoBehaviour, IInteractable
    {
        [SerializeField]
        private string InteractMessage = "Press me...";
        [SerializeField]
        private string InteractPrompt = "e";
        [SerializeField]
        private int RandomOverride = -1;

        //Interaction Interface Implmentation
        public string InteractionMessage => InteractMessage;
        public string InteractionPrompt => InteractPrompt;
        public void Interact(PlayerCharacterController playerCharachter)
        {

            // RandomOverride -1 picks either branch at random; 1 selects the first, any other value the
            // second.
            int choice = RandomOverride;
            if(RandomOverride == -1)
            {
                // Int Random.Range(0, 2) returns 0 or 1, so each branch has an even chance.
                choice = Random.Range(0, 2);
            }

            // Int Random.Range excludes its maximum, so with N emotion names the random segments
            // below get an integer from 0 to N-2. That integer is cast directly to Emotion.
            int emotionCount = System.Enum.GetNames(typeof(Emotion)).Length-1;

            if (choice == 1)
            {
                SpeakLinesMessage dialoguesetMessage = GameMessages.SpeakLinesMessage;
                dialoguesetMessage.Clear();
                dialoguesetMessage.speakerTag = "DefaultBasicSpeaker";
                dialoguesetMessage.AddSegment("Could you please stop pressing that button.", false, "eng", Emotion.distrust, 1.0, 1.0);
                // Float Random.Range includes both ends, so this argument falls anywhere from 0.6
                // to 2.
                dialoguesetMessage.AddSegment("STOP THAT!", false, "eng", (Emotion)Random.Range(0, emotionCount), 2.0, Random.Range(0.6f, 2f));
                dialoguesetMessage.AddSegment("I dont know why I put up with such tomfoolery.", false, "eng", Emotion.sarcask, 1.0, 1.0);
                GameMessageManager.Broadcast(dialoguesetMessage);

            }
            else
            {
                SpeakLinesMessage dialoguesetMessage = GameMessages.SpeakLinesMessage;
                dialoguesetMessage.Clear();
                dialoguesetMessage.speakerTag = "OtherDefaultBasicSpeaker";
                dialoguesetMessage.AddSegment("No no no! you are pushing it wrong!", false, "eng", Emotion.distrust, 2, 0.9);
                dialoguesetMessage.AddSegment("Why must you do this to us.", false, "eng", (Emotion)Random.Range(0, emotionCount), 2.0, Random.Range(0.8f, 1.2f));
                GameMessageManager.Broadcast(dialoguesetMessage);

                // The same message object is cleared and refilled after the first broadcast, so
                // the Swedish lines go out as a second, separate broadcast to the same tag.
                dialoguesetMessage.Clear();
                dialoguesetMessage.speakerTag = "OtherDefaultBasicSpeaker";
                dialoguesetMessage.AddSegment("en sån dåre!", false, "swe", Emotion.shouting, 2.0, 0.9);
                dialoguesetMessage.AddSegment("Gräset är alltid grönare på andra sidan.", false, "swe", (Emotion)18, 2, 0.9);
                GameMessageManager.Broadcast(dialoguesetMessage);
            }
        }

        // Start is called before the first frame update
        void Start()
        {
        }

        // Update is called once per frame
        void Update()
        {

        }
    }
}
