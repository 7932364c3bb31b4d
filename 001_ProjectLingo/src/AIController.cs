/*
 * Drives one AI unit. Each frame it sets the interaction text the player sees, and while the unit
 * is active it ticks its child senses and their timers. Activation goes through a broadcast
 * SetAIActive message that carries a speaker tag. Every listening controller compares that tag
 * with its own, so activating one unit switches off the others. Speaking-state messages from the
 * speaker move the unit into and out of AI_Speaking and start a random cooldown that senses check
 * before they respond. A rogue guess goes through ProcessAmIRogue, and a correct guess starts a
 * coroutine that plays the solved lines and then asks for the experience to be reset.
 */
using ProjectLingo;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

[RequireComponent(typeof(Speaker))]
[RequireComponent(typeof(DialogueComponent))]
public class AIController : MonoBehaviour, IInteractable
{
    public enum AIState
    {
        AI_Inactive, //default state
        AI_Active, //activated by player
        AI_Speaking, //active and speaking
        /// <summary>
        /// Entered when the substate becomes CorrectlyIdentified, or at the end of the solved
        /// sequence; a new spoken line does not replace it with AI_Speaking.
        /// </summary>
        AI_Solved
    }

    public string m_defaultInteractionMessage = "Activate AI";
    public string m_MissingKeyItemMessage = "Missing key item";
    public string m_SelectRogueAIMessage = "Select as Rogue AI";
    public string m_defaultInteractPrompt = "e";
    public string m_selectAsRogueAIPrompt = "1";
    /// <summary>
    /// Rebuilt every frame by Update. Interact treats an empty message as "nothing to offer".
    /// </summary>
    private string m_InteractMessage = "";
    private string m_interactionPrompt = "";

    public string InteractionMessage => m_InteractMessage;
    public string InteractionPrompt => m_interactionPrompt;

    public string m_IncorrectlyIdentifiedRogueAICategory = "GuessIncorrect";
    public string m_CorrectlyIdentifiedRogueAICategory = "GuessCorrect";
    public string m_SolvedRogueAICategory = "ResetProgress";

    /// <summary>
    /// Seconds since the last activation or deactivation. SetAIAsActive resets it, and Update
    /// advances it every frame whether the unit is active or not.
    /// </summary>
    public float m_ActiveOrInactiveTimer { get; private set; }
    public int m_NumebrOfTimesActivated { get; private set; }
    public int m_NumebrOfTimesDeactivated { get; private set; }
    /// <summary>
    /// Seconds since the player last activated this unit through Interact.
    /// </summary>
    public float m_LastInteractionTimer { get; private set; }
    public SenseTimerData LastInteractionTimer = new SenseTimerData();
    List<SenseBase> m_AllSenses = new List<SenseBase>();
    [SerializeField]
    private Vector2 m_SpeakingCooldownRange = new Vector2(0, 2);

    private bool m_IsAIActive = false; //used for more descriptive controls
    private bool m_IsAISpeaking = false;
    private AIState m_AIState = AIState.AI_Inactive;
    /// <summary>
    /// The state to restore when speaking ends. SetAIState stores the outgoing state here on every
    /// real change.
    /// </summary>
    private AIState m_PreviousAIState = AIState.AI_Inactive;

    [SerializeField]
    private float m_DistanceToPlayer;

    [SerializeField]
    private bool m_IsPlayerVisible;

    [SerializeField]
    Sense_Activated m_AIActivatedSense;
    [SerializeField]
    Sense_PlayerApproachQuick m_PlayerApproachingQuickSense;
    [SerializeField]
    Sense_PlayerHiding m_PlayerHidingSense;
    [SerializeField]
    Sense_PlayerIdle m_PlayerIdleSense;
    [SerializeField]
    Sense_PlayerLookingAtMe m_PlayerLookingAtMeSense;
    [SerializeField]
    Sense_PlayerLookingAway m_PlayerLookingAwaySense;
    [SerializeField]
    Sense_PlayerTooClose m_PlayerTooCloseSense;
    [SerializeField]
    Sense_PlayerWalk m_PlayerWalkSense;
    [SerializeField]
    Sense_ReceiveGift m_ReceiveGift;
    [SerializeField]
    Sense_No_Sense m_NoSense;

    /// <summary>
    /// Counts down in UpdateSenses only while the unit is active, so the pause freezes while the
    /// unit is inactive. Values at or below zero mean no cooldown.
    /// </summary>
    private float m_SpeakingCooldown = 0.0f;

    [SerializeField]
    private Speaker m_AISpeaker;
    [SerializeField]
    private DialogueComponent m_DialogueComponent;
    [SerializeField]
    private DialogueDB m_initialDialogue;
    private bool m_IsRogueAI = false;
    [SerializeField]
    private DialogueDB m_RogueAIDialogue;
    [SerializeField]
    private SpeakerSpectrumVisualisation m_SpectrumVisualisation;

    public bool m_ShowDebugInfo = false;

    private PlayerCharacterController playerController;
    Coroutine m_SolvedCoroutine;

    private void Start()
    {
        // Collected once, so senses added to the hierarchy later are never ticked.
        m_AllSenses = GetComponentsInChildren<SenseBase>().ToList();

        GameMessageManager.AddListener<SetAIActiveMessage>(SetAIActiveListener);
        GameMessageManager.AddListener<SpeakerSpeakingChangedMessage>(SpeakingStateChangedListener);
        GameMessageManager.AddListener<GameplaySubstateChangedMessage>(GameplaySubstateChangedListner);

        // Update, Interact and the distance and visibility checks all read this reference.
        playerController = FindFirstObjectByType<PlayerCharacterController>();
    }

    private void OnDestroy()
    {
        GameMessageManager.removeListener<SetAIActiveMessage>(SetAIActiveListener);
        GameMessageManager.removeListener<SpeakerSpeakingChangedMessage>(SpeakingStateChangedListener);
        GameMessageManager.removeListener<GameplaySubstateChangedMessage>(GameplaySubstateChangedListner);
    }

    private void Update()
    {
        m_InteractMessage = "";
        m_interactionPrompt = "";

        // Once the game is solved or in post-game, the messages stay empty, which also makes
        // Interact return early.
        if (GameFlowManager.g_GameplaySubstate == GameplaySubstates.CorrectlyIdentified ||
            GameFlowManager.g_GameplaySubstate == GameplaySubstates.PostGame)
        {
            return;
        }

        if (!m_IsAIActive)
        {
            m_InteractMessage = m_defaultInteractionMessage;
            m_interactionPrompt = m_defaultInteractPrompt;

            // Without the key, the prompt is blanked so only the missing-key text shows.
            if (!playerController.hasKeyItem)
            {
                m_InteractMessage = m_MissingKeyItemMessage;
                m_interactionPrompt = "";
            }
        } 
        else if(GameFlowManager.g_GameplaySubstate == GameplaySubstates.FindingRogueAI)
        {
            m_InteractMessage = m_SelectRogueAIMessage;
            m_interactionPrompt = m_selectAsRogueAIPrompt;
        }

        if (m_IsAIActive)
        {
            // Senses tick before timers, and both tick only while the unit is active. An inactive
            // unit neither reacts nor counts down its speaking cooldown.
            UpdateSenses();
            UpdateSenseTimers();
        }

        m_ActiveOrInactiveTimer += Time.deltaTime;
        m_LastInteractionTimer += Time.deltaTime;
    }

    private void OnValidate()
    {
        if (m_AISpeaker == null)
        {
            Debug.LogError("No Speaker component reference has been set for " + gameObject.name + ".");
        }

        if (m_DialogueComponent == null)
        {
            Debug.LogError("No Dialogue Component reference has been set for " + gameObject.name + ".");
        }
    }

    private void OnGUI()
    {
    }

    public void Interact(PlayerCharacterController playerCharachter)
    {
        if (GameFlowManager.g_GameplaySubstate == GameplaySubstates.CorrectlyIdentified ||
            GameFlowManager.g_GameplaySubstate == GameplaySubstates.PostGame)
        {
            return;
        }

        // An empty message means Update found nothing to offer, for example an active unit outside
        // FindingRogueAI.
        if (m_InteractMessage.Length == 0)
        {
            return;
        }

        if (!playerController.hasKeyItem)
        {
            return;
        }

        if (!m_IsAIActive)
        {
            // Activation goes through the broadcast instead of calling SetAIAsActive directly.
            // Each listening unit then decides for itself, so the unit that was active before
            // switches off.
            SetAIActiveMessage msg = GameMessages.SetAIActiveMessage;
            msg.Clear();
            msg.speakerTag = m_AISpeaker.SpeakerTag;
            GameMessageManager.Broadcast(msg);
            m_LastInteractionTimer = 0;
        }
    }

    /// <summary>
    /// The substate is broadcast before the response, so IncorrectResponse can then send
    /// FindingRogueAI and move the game back from IncorrectlyIdentified.
    /// </summary>
    public void ProcessAmIRogue()
    {
        SetGameplaySubstateMessage msg = GameMessages.SetGameplaySubstateMessage;
        msg.GameplaySubstate = m_IsRogueAI ? GameplaySubstates.CorrectlyIdentified : GameplaySubstates.IncorrectlyIdentified;
        GameMessageManager.Broadcast(msg);

        // An inactive unit changes the substate but speaks no line; after a wrong guess that
        // leaves the game in IncorrectlyIdentified.
        if (m_IsAIActive)
        {
            if (m_IsRogueAI)
            {
                CorrectResponse();
            }
            else
            {
                IncorrectResponse();
            }
        }
    }

    public bool IsRogueAI()
    {
        return m_IsRogueAI;
    }

    /// <summary>
    /// Returns false and logs a warning when no speaker is assigned. Senses call this before they
    /// respond.
    /// </summary>
    public bool IsSpeaking()
    {
        if (m_AISpeaker != null)
        {
            return m_AISpeaker.IsSpeaking();
        }

        Debug.LogWarning("No speaker was found on AI " + gameObject.name + ".");
        return false;
    }

    /// <summary>
    /// Senses use this together with IsSpeaking to hold back their responses.
    /// </summary>
    public bool IsInCooldown()
    {
        return m_SpeakingCooldown > 0;
    }

    public bool IsActive()
    {
        return m_IsAIActive;
    }

    public string GetSpeakerTag()
    {
        return m_AISpeaker.SpeakerTag;
    }

    public void SetIsRogueAI(bool newIsRogueAI)
    {
        // The dialogue set is swapped at once, so the rogue lines take effect without reactivating
        // the unit.
        m_IsRogueAI = newIsRogueAI;
        UpdateDialogueDB();
    }

    public void SetAIAsActive(bool newActive)
    {
        // Calls that repeat the current value do nothing, so the counters and the timer change
        // only on real transitions.
        if (m_IsAIActive != newActive)
        {
            m_IsAIActive = newActive;
            SetAIState(m_IsAIActive ? AIState.AI_Active : AIState.AI_Inactive);
            UpdateDialogueDB();
            m_ActiveOrInactiveTimer = 0.0f;

            if (newActive)
            {
                m_NumebrOfTimesActivated++;
            }
            else
            {
                m_NumebrOfTimesDeactivated++;

                // Kill any audio to make sure they stay silent.
                KillAudioForSpeakerMessage msg = GameMessages.KillAudioMessage;
                msg.Clear();
                msg.speakerTag = m_AISpeaker.SpeakerTag;
                GameMessageManager.Broadcast(msg);
            }
        }
    }

    private void SetAIState(AIState newAIState)
    {
        // Only real changes are recorded and broadcast. For example, going from Active to Speaking
        // stores Active as the previous state and sends one AIStateChanged message.
        if (newAIState != m_AIState)
        {
            m_PreviousAIState = m_AIState;
            m_AIState = newAIState;

            AIStateChangedMessage msg = GameMessages.AIStateChangedMessage;
            msg.Clear();
            msg.speakerTag = m_AISpeaker.SpeakerTag;
            msg.PreviousState = m_PreviousAIState;
            msg.NewState = m_AIState;
            GameMessageManager.Broadcast(msg);
        }
    }

    private void SetIsSpeaking(bool isSpeaking)
    {
        m_IsAISpeaking = isSpeaking;
        // While the unit is solved, a new line does not switch it to AI_Speaking; it still falls
        // through to the else branch and starts a cooldown.
        if (m_IsAISpeaking && m_AIState != AIState.AI_Solved)
        {
            SetAIState(AIState.AI_Speaking);
        }
        else
        {
            // With the default range (0, 2) this picks a value from 0 to 2 seconds, for example
            // 1.3, which UpdateSenses then reduces by Time.deltaTime each active frame.
            m_SpeakingCooldown = Random.Range(m_SpeakingCooldownRange.x, m_SpeakingCooldownRange.y);
            // This undoes an AI_Speaking state entered above. If the unit became solved in the
            // meantime, the state is left alone.
            if (m_AIState == AIState.AI_Speaking)
            {
                SetAIState(m_PreviousAIState);
            }
        }
    }

    public void SetAIActiveListener(SetAIActiveMessage SetAIActiveMsg)
    {
        // Every unit receives every activation message: a matching tag activates this unit, and
        // any other tag deactivates it.
        if (SetAIActiveMsg.speakerTag == m_AISpeaker.SpeakerTag)
        {
            SetAIAsActive(true);
        }
        else
        {
            SetAIAsActive(false);
        }
    }

    public void SpeakingStateChangedListener(SpeakerSpeakingChangedMessage speakingMessage)
    {
        if (speakingMessage.speakerTag == m_AISpeaker.SpeakerTag)
        {
            SetIsSpeaking(speakingMessage.isSpeaking);
        }
    }

    public void GameplaySubstateChangedListner(GameplaySubstateChangedMessage gameplaySubstateChangedMessage)
    {
        if (gameplaySubstateChangedMessage.NewGameplaySubstate == GameplaySubstates.CorrectlyIdentified)
        {
            SetAIState(AIState.AI_Solved);
        }
    }

    void UpdateDialogueDB ()
    {
        // Called on every change to the rogue flag or to activity, so the dialogue component
        // follows m_IsRogueAI.
        m_DialogueComponent.UpdateDialogueDB(m_IsRogueAI ? m_RogueAIDialogue : m_initialDialogue);
    }

    void UpdateSenses()
    {
        // While still in cooldown
        if (m_SpeakingCooldown > 0)
        {
            // The value may fall slightly below zero; IsInCooldown only checks for a positive
            // value.
            m_SpeakingCooldown -= Time.deltaTime;
        }

        UpdateDistanceToPlayer();
        UpdateIsPlayerVisible();

        // Senses switched off through SetSenseActive(false) are skipped, such as trigger-once
        // senses after they have responded.
        foreach(SenseBase sense in m_AllSenses)
        {
            if (sense.isSenseActive && sense.IsTickEnabled)
            {
                sense.Tick();
            }
        }
    }

    void UpdateDistanceToPlayer ()
    {
        Vector3 AIPos = gameObject.transform.position;
        Vector3 playerPos = playerController.transform.position;

        m_DistanceToPlayer = Vector3.Distance(AIPos, playerPos);
    }

    /// <summary>
    /// Holds the value from the last active frame; it is not refreshed while the unit is inactive.
    /// </summary>
    public float GetDistanceToPlayer()
    {
        return m_DistanceToPlayer;
    }

    void UpdateIsPlayerVisible ()
    {
        Vector3 raycastOrigin = gameObject.transform.position;
        // Its magnitude limits the ray so geometry behind the player does not count.
        Vector3 raycastDirection = playerController.gameObject.transform.position - raycastOrigin;
        // The ray hits only the Environment layer, so characters or props standing between the
        // unit and the player do not hide the player.
        bool rayBlocked = Physics.Raycast(raycastOrigin, raycastDirection, out RaycastHit hit, raycastDirection.magnitude, LayerMask.GetMask("Environment"));

        m_IsPlayerVisible = !rayBlocked;
      
    }

    /// <summary>
    /// Like the distance, this is refreshed only while the unit is active.
    /// </summary>
    public bool GetIsPlayerVisible()
    {
        return m_IsPlayerVisible;
    }

    void UpdateSenseTimers()
    {
        foreach (SenseBase sense in m_AllSenses)
        {
            // Only types derived from SenseTimerBase have timers, and this check guards the cast
            // below.
            if (sense.isSenseActive && sense.GetType().IsSubclassOf(typeof(SenseTimerBase)))
            {
                SenseTimerBase senseWithTimer = sense as SenseTimerBase;
                if (senseWithTimer.IsSenseTimersEnabled)
                {
                    senseWithTimer.SenseTimersUpdate();
                }
            }
        }
    }

    void IncorrectResponse()
    {
        // Speak an incorrect guess line
        DialogueEntry line = m_AISpeaker.GetRandomDialogueEntryFromCategory(m_IncorrectlyIdentifiedRogueAICategory);
        // A lineID of -1 signals an empty category; the substate then stays IncorrectlyIdentified,
        // because the return to finding only happens when a line is queued.
        if (line.lineID == -1)
        {
            Debug.LogError("AIController::IncorrectResponse - no lines found for IncorrectGuess Category.");
        }
        else
        {
            line.speakerTag = m_AISpeaker.SpeakerTag;
            DialogueManager.QueueLine(line.speakerTag, line);

            // Loop back to finding rogue ai
            GoToFindingRogueAIGameState();
        }
    }

    private void GoToFindingRogueAIGameState() 
    {
        SetGameplaySubstateMessage GameplayStateMsg = GameMessages.SetGameplaySubstateMessage;
        GameplayStateMsg.GameplaySubstate = GameplaySubstates.FindingRogueAI;
        GameMessageManager.Broadcast(GameplayStateMsg);
    }

    void CorrectResponse()
    {
        // Speak a correct guess line
        DialogueEntry line = m_AISpeaker.GetRandomDialogueEntryFromCategory(m_CorrectlyIdentifiedRogueAICategory);
        if (line.lineID == -1)
        {
            Debug.LogError("AIController::CorrectResponse - no lines found for CorrectGuess Category.");
        }
        else
        {
            string[] customData = null;
            // The username is passed as custom data only when the line says it needs custom data.
            if (line.hasCustomData)
            {
                customData = new string[] { GameFlowManager.g_UserName };
            }

            line.speakerTag = m_AISpeaker.SpeakerTag;
            DialogueManager.QueueLine(line.speakerTag, line, customData);

            // Call solved and reset script
            if (m_SolvedCoroutine == null)
            {
                // The handle check stops a second correct guess from starting another solved
                // sequence while one is already running.
                m_SolvedCoroutine = StartCoroutine(SolvedScript());
            }
        }
    }

    void SolvedResponse()
    {
        // Speak a correct guess line
        DialogueEntry line = m_AISpeaker.GetRandomDialogueEntryFromCategory(m_SolvedRogueAICategory);
        if (line.lineID == -1)
        {
            Debug.LogError("AIController::CorrectResponse - no lines found for ResetProgress Category.");
        }
        else
        {
            line.speakerTag = m_AISpeaker.SpeakerTag;
            DialogueManager.QueueLine(line.speakerTag, line);
        }
    }

    /// <summary>
    /// Runs once per correct guess. It waits for the guess line to start and then finish, pauses,
    /// queues the solved line, marks the unit solved once that line starts, waits for the solved
    /// animation and the speech to end, waits three more seconds, and then broadcasts the reset.
    /// </summary>
    IEnumerator SolvedScript()
    {
        // Trigger post-game state and deactivate AI
        ProjectLingo.SetGameplaySubstateMessage GameplayStateMsg = GameMessages.SetGameplaySubstateMessage;
        GameplayStateMsg.GameplaySubstate = GameplaySubstates.PostGame;
        GameMessageManager.Broadcast(GameplayStateMsg);
        // Set directly rather than through SetAIAsActive, so no KillAudio message is sent and the
        // guess line queued just before can still play.
        m_IsAIActive = false;

        // Wait for i've found you talk to start
        while (!m_AISpeaker.IsSpeaking())
        {
            // The wait for the start comes first: if the queued line has not begun yet, a check
            // for its end alone would pass immediately.
            yield return null;
        }

        // Wait for i've found you talk to end
        while (m_AISpeaker.IsSpeaking())
        {
            yield return null;
        }

        // Short pause before the solved line
        yield return new WaitForSeconds(0.33f);

        // Speak the solved line
        SolvedResponse();
        while (!m_AISpeaker.IsSpeaking())
        {
            yield return null;
        }

        // If GameplaySubstateChangedListner already set AI_Solved, SetAIState ignores the repeat.
        SetAIState(AIState.AI_Solved);
        // Wait for talk to end -  Wait for the solved animation
        if (m_SpectrumVisualisation != null)
        {
            while (m_SpectrumVisualisation.GetSolvedAnimationActive() || m_AISpeaker.IsSpeaking())
            {
                yield return null;
            }
        } 

        // This wait is what covers a unit with no spectrum visualisation; after the loop above it
        // passes at once.
        while (m_AISpeaker.IsSpeaking())
        {
            yield return null;
        }

        // WAIT for solved animation to finish
        yield return new WaitForSeconds(3.0f);

        // After this broadcast the handle is cleared, so a later correct guess can start the
        // sequence again.
        GameMessageManager.Broadcast(GameMessages.ResetExperianceMessage);

        // Clean up
        m_SolvedCoroutine = null;

        yield return null;
    }
}
