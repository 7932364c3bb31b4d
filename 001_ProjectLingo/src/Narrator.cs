/*
 * Starts the intro sequence. On start it asks for the intro scene to be loaded without blocking
 * and without a loading screen. The load callback then queues each line of s_NarratorIntro under
 * the Narrator speaker tag, in list order. After queuing the lines, it broadcasts messages that
 * show the mouse and stop player movement.
 */
using ProjectLingo;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

[RequireComponent(typeof(Speaker))]
public class Narrator : MonoBehaviour
{
    //Optional intro text
    public static List<string> s_NarratorIntro = new List<string>()
        {
            "Welcome, {Username}.",
            "You have entered the Observation Room. Your task is to explore, interact, and identify anomalies in AI behaviour.",
            "Objectives:",
            "Find and pick up the key in the centre of the room using the E button.",
            "Activate one of the AI units by pressing E in front of a dormant AI.",
            "Interact with any item in the room with E.",
            "Drop the item into the active AI’s basket with E.",
            "Hide from the AI behind a pillar.",
            "Identify the Rogue AI by interacting with all AI in the room. Interacting with objects and the environment will trigger emotional responses from the AI, helping you spot unusual behaviour.",
            "Remember, the Rogue AI’s behaviour will change the more you engage with it.",
            "Reset the Rogue AI by standing in front of it and pressing 1."
        };

    /// <summary>
    /// This emotion is applied to every intro line.
    /// </summary>
    public Lingotion.Thespeon.Core.Emotion emotion = Lingotion.Thespeon.Core.Emotion.Neutral_0;

    // Start is called before the first frame update
    void Start()
    {
        LoadIndividualSceneMessage msg = GameMessages.LoadIndividualSceneMessage;
        msg.Clear();
        msg.SceneName = ObjectiveIntro.s_IntroScenename;
        msg.BlockingLoad = false;
        msg.DisplayLoadingScreen = false;
        // PostLoadIntro is passed as the callback and receives the loaded scene.
        msg.callbackFct = PostLoadIntro;
        GameMessageManager.Broadcast(msg);

    }

    void PostLoadIntro(Scene loadedScene)
    {
        // Get the narrator to speak the intro
        string Speakertag = "Narrator";
        for (int i = 0; i < s_NarratorIntro.Count; i++)
        {
            DialogueEntry line = new DialogueEntry();
            line.speakerTag = Speakertag;
            line.line = s_NarratorIntro[i];
            // Every intro line shares lineID 1 and an empty category, because the lines are built
            // from the list above.
            line.lineID = 1;
            line.category = "";
            line.hasCustomData = i == 0; // use custom username for first line
            line.hasCustomPhonemization = false;
            line.language = "eng";
            line.emotion = emotion;
            line.loudness = 1.0;
            line.speed = 1.0;
            if (i == 0)
            {
                // Only the first line carries the username, as its single custom-data value, which
                // matches the hasCustomData set above.
                DialogueManager.QueueLine(Speakertag, line, new string[] { GameFlowManager.g_UserName });
            }
            else
            {
                DialogueManager.QueueLine(Speakertag, line);
            }
        }

        // Enable mouse look
        DisplayMouseMessage showMouseMsg = GameMessages.MouseActiveMessage;
        showMouseMsg.ShowMouse = true;
        GameMessageManager.Broadcast(showMouseMsg);

        // Block player movement
        PlayerActiveMessage playerActiveMessage = GameMessages.PlayerActiveMessage;
        playerActiveMessage.PlayerActive = false;
        GameMessageManager.Broadcast(playerActiveMessage);
    }


    // Update is called once per frame
    void Update()
    {
    }
}
