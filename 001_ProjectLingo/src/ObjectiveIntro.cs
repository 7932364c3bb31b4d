/*
 * Closes an intro screen, from its progress-button or from the player's interact or pause input,
 * by broadcasting four messages in turn: stop the Narrator's audio, hide the mouse, make the
 * player active, and unload the scene named by s_IntroScenename.
 */
using ProjectLingo;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UIElements;

public class ObjectiveIntro : MonoBehaviour
{
    public static string s_IntroScenename = "Intro";

    UnityEngine.UIElements.Button StartButton;

    PlayerCharacterController m_playerCharacterController;
    // Start is called before the first frame update
    void Start()
    {
        var root = GetComponent<UIDocument>().rootVisualElement;
        StartButton = root.Q<UnityEngine.UIElements.Button>("progress-button");
        StartButton.clicked += CloseScreen;
        // Stays null if no PlayerCharacterController exists, and Update then relies on the button
        // alone.
        m_playerCharacterController = Object.FindFirstObjectByType<PlayerCharacterController>();
    }

    // Update is called once per frame
    void Update()
    {
        if(m_playerCharacterController != null)
        {
            var input = m_playerCharacterController.GetPlayerInputHandler();
            if(input.GetInteractInputDown() || input.GetPauseInputDown())
            {
                CloseScreen();
            }
        }
    }

    public void CloseScreen()
    {
        // Each message object comes from GameMessages and is filled in right before its own
        // broadcast, so the four go out in the order shown.
        KillAudioForSpeakerMessage killAudioForSpeakerMessage = ProjectLingo.GameMessages.KillAudioMessage;
        killAudioForSpeakerMessage.Clear();
        killAudioForSpeakerMessage.speakerTag = "Narrator";
        GameMessageManager.Broadcast(killAudioForSpeakerMessage);

        DisplayMouseMessage displayMouseMessage = ProjectLingo.GameMessages.MouseActiveMessage;
        displayMouseMessage.ShowMouse = false;
        GameMessageManager.Broadcast(displayMouseMessage);

        PlayerActiveMessage playerActiveMessage = ProjectLingo.GameMessages.PlayerActiveMessage;
        playerActiveMessage.PlayerActive = true;
        GameMessageManager.Broadcast(playerActiveMessage);

        UnloadSceneMessage unloadSceneMessage = ProjectLingo.GameMessages.UnloadSceneMessage;
        unloadSceneMessage.SceneName= s_IntroScenename;
        GameMessageManager.Broadcast(unloadSceneMessage);
    }

}
