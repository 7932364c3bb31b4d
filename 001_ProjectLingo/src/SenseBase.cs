/*
 * Shared base for an AI unit's senses. While the unit is active, the owning AIController calls
 * Tick every frame on each active, tick-enabled sense, and subclasses override Tick to test their
 * conditions. A met condition leads to SenseResponse. SenseResponse skips when the AI is speaking
 * or cooling down; otherwise it broadcasts a trigger message and queues the next line from a
 * shuffled list of IDs for the sense's dialogue category. Speaker and AIController references that
 * are not assigned are found by walking up the hierarchy.
 */
using ProjectLingo;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class SenseBase : MonoBehaviour
{
    [SerializeField]
    [Header("State"), Tooltip("Various runtime criteria can set a state to be 'active', though these criteria will be ignored if the sense is not active.")]
    protected bool m_IsSenseActive = true;
    public bool isSenseActive => m_IsSenseActive;

    [Space(5)]
    [SerializeField]
    [Tooltip("The sense will only trigger once if true. Otherwise, the sense will keep re-triggering. This resets the timer.")]
    protected bool m_TriggerOnce = true;

    [SerializeField]
    [Header("Tick"), Tooltip("Does this sense need to tick.")]
    protected bool m_TickEnabled = true;
    public bool IsTickEnabled => m_TickEnabled;

    [SerializeField]
    [Header("Sense"), Tooltip("Senses can be enabled/disabled on a per-state basis.")]
    protected bool m_IsSenseEnabled = true;

    [SerializeField]
    protected static CharacterController s_PlayerController;
    protected PlayerCharacterController m_PlayerCharachterController;

    /// <summary>
    /// Set before a response. It is sent with the trigger message and used as custom-data text for
    /// lines that need no username.
    /// </summary>
    protected float m_SenseMagnitude;

    [Space(5)]
    [Header("Dialogue"), SerializeField]
    [Tooltip("The category of dialogue responses this sense uses.")]
    protected string m_ResponseDefaultDialogueCategory = "";
    protected List<int> m_ResponseDialogueIDs = new List<int>();
    /// <summary>
    /// The position in m_ResponseDialogueIDs of the next line to speak.
    /// </summary>
    protected int m_ResponseDialogueIndex;

    [Space(5)]
    [Header("Debug"), Tooltip("Debug prints should be hidden by default, and checking this should reveal them."), SerializeField]
    protected bool m_EnableDebugText = false;

    [SerializeField, Tooltip("Should debug ray for visibility be shown? This is handled separately from debug text.")]
    protected bool m_EnableDebugRays = false;

    protected SenseType m_SenseType;

    [SerializeField]
    private Speaker m_Speaker;
    protected string m_SpeakerTag => m_Speaker != false ? m_Speaker.SpeakerTag : "NoSpeaker";
    [SerializeField]
    protected AIController m_AI;

    protected virtual void Awake()
    {
    }

    protected virtual void Start()
    {
        FindAndValidatePlayerController();

        if (m_Speaker == null)
        {
            m_Speaker = FindComponentInParent<Speaker>(gameObject, true);
            if (m_Speaker == null)
            {
                Debug.LogError("Speaker could not be found for Sense " + GetType().ToString() + " On object " + name);
            }
        }

        if (m_AI == null)
        {
            m_AI = FindComponentInParent<AIController>(gameObject, true);
            if (m_AI == null)
            {
                Debug.LogError("m_AI could not be found for Sense " + GetType().ToString() + " On object " + name);
            }
        }

        // With no category, the ID list stays empty and TriggerResponseDialogue queues nothing.
        if (m_ResponseDefaultDialogueCategory != "")
        {
            ShuffleResponseDialogue();
            m_ResponseDialogueIndex = 0;
        }
    }

    protected virtual void Update()
    {
    }

    protected virtual void OnValidate()
    {
        if (m_Speaker == null)
        {
            m_Speaker = FindComponentInParent<Speaker>(gameObject, true);
        }

        if (m_AI == null)
        {
            m_AI = FindComponentInParent<AIController>(gameObject, true);
        }
    }

    /// <summary>
    /// Checks the object itself first and then, when recursive, each parent in turn. It returns
    /// default(T) once it reaches the top of the hierarchy without a match.
    /// </summary>
    public static T FindComponentInParent<T>(GameObject inGameObject, bool recursive = false)
    {
        T component = default(T);
        if (component == null && inGameObject != null)
        {
            component = inGameObject.GetComponent<T>();
            if (component == null && recursive && inGameObject.transform.parent != null)
            {
                component = FindComponentInParent<T>(inGameObject.transform.parent.gameObject, recursive);
            }
            else return component;
        }

        return component;
    }

    public virtual void Tick()
    {
    }

    protected void SetSenseEnabled(bool isEnabled)
    {
        m_IsSenseEnabled = isEnabled;
        if (m_EnableDebugText)
        {
            print("Sense enabled: " + isEnabled);
        }
    }

    protected virtual void SetSenseActive(bool isActive)
    {
        m_IsSenseActive = isActive;
        if (m_EnableDebugText)
        {
            print("Sense active: " + isActive);
        }

        if (isActive)
        {
            ActivateSenseMessage();
        }
        else
        {
            DeActivateSenseMessage();
        }
    }

    protected virtual void SenseResponse(bool ignoreCooldown = false)
    {
        // ignoreCooldown lets a caller bypass only the cooldown; a speaking AI always blocks the
        // response.
        if (m_AI.IsSpeaking() || (m_AI.IsInCooldown() && !ignoreCooldown))
        {
            return;
        }

        // The trigger message goes out before the line is queued, so the caller must set
        // m_SenseMagnitude beforehand.
        TriggerSenseMessage();
        TriggerResponseDialogue();

        if (m_TriggerOnce)
        {
            SetSenseActive(false);
        }
    }

    protected void ShuffleResponseDialogue()
    {
        System.Random rng = new System.Random();

        List<int> availableDialogues = GetDialogueEntryIDsForCategory(m_ResponseDefaultDialogueCategory);
        // Gives each entry a random sort key, which produces a random order of the category's IDs.
        m_ResponseDialogueIDs = availableDialogues.OrderBy(_ => rng.Next()).ToList();
    }

    protected virtual void TriggerResponseDialogue()
    {
        if (m_ResponseDialogueIDs.Count == 0)
        {
            return;
        }

        DialogueEntry line = m_Speaker.GetDialogueEntry(m_ResponseDialogueIDs[m_ResponseDialogueIndex]);
        line.speakerTag = m_SpeakerTag;

        string[] customData = null;
        if (line.hasCustomData)
        {
            // Can be either magnitude or username. Assumption is made of only one custom data point per DialogueEntry
            bool requiresUsername = line.line.Contains("{Username}");
            // For example, a magnitude of 3.14159 is sent as "3.14".
            customData = new string[] { requiresUsername ? GameFlowManager.g_UserName : m_SenseMagnitude.ToString("F2") };
        }
        DialogueManager.QueueLine(m_SpeakerTag, line, customData);
        // For example, IDs shuffled to [9, 4, 7] play 9, then 4, then 7. After the third line the
        // index reaches 3, so the list is reshuffled and the index restarts at 0.
        m_ResponseDialogueIndex++;

        // Shuffle entries again and reset index
        if (m_ResponseDialogueIndex >= m_ResponseDialogueIDs.Count)
        {
            ShuffleResponseDialogue();
            m_ResponseDialogueIndex = 0;
        }
    }

    public virtual void ResetSense()
    {
    }

    private bool m_HasRespondedWhileMet = false;

    /// <summary>
    /// One response each time the condition comes true; while the AI is busy it waits, as
    /// SenseResponse would drop the response.
    /// </summary>
    protected void RespondOnceWhileMet(bool conditionMet, float magnitude)
    {
        if (!conditionMet)
        {
            // Clearing the flag while the condition is false is what re-arms the sense for the
            // next time the condition comes true.
            m_HasRespondedWhileMet = false;
            return;
        }

        // Example: the condition holds for 60 frames and the AI speaks during the first 20.
        // Nothing happens until frame 21, one response follows, and the remaining frames are
        // ignored until the condition goes false.
        if (m_HasRespondedWhileMet || m_AI.IsSpeaking() || m_AI.IsInCooldown())
        {
            return;
        }

        m_SenseMagnitude = magnitude;
        if (m_EnableDebugText) Debug.Log(GetType().ToString() + " - magnitude " + magnitude);
        SenseResponse();
        m_HasRespondedWhileMet = true;
    }

    protected void ActivateSenseMessage()
    {
        SenseActivatedMessage msg = GameMessages.SenseActivatedMessage;
        msg.Clear();
        msg.Sense = m_SenseType;
        msg.speakerTag = m_SpeakerTag;
        GameMessageManager.Broadcast(msg);
    }

    protected void DeActivateSenseMessage()
    {
        SenseDeActivatedMessage msg = GameMessages.SenseDeActivatedMessage;
        msg.Clear();
        msg.Sense = m_SenseType;
        msg.speakerTag = m_SpeakerTag;
        GameMessageManager.Broadcast(msg);
    }

    protected void TriggerSenseMessage()
    {
        SenseTriggeredMessage msg = GameMessages.SenseTriggeredMessage;
        msg.Clear();
        msg.Sense = m_SenseType;
        msg.SenseMagnitude = m_SenseMagnitude;
        msg.speakerTag = m_SpeakerTag;
        GameMessageManager.Broadcast(msg);
    }

    void FindAndValidatePlayerController()
    {
        // Each step returns early when something is missing and keeps what was already found, so
        // the static controller can be set while m_PlayerCharachterController stays null.
        GameObject playerObj = GameObject.FindGameObjectWithTag("Player");
        if (playerObj == null) return;

        CharacterController charController = playerObj.GetComponent<CharacterController>();
        if (charController == null) return;

        s_PlayerController = charController;

        PlayerCharacterController playerCharacterController = playerObj.GetComponent<PlayerCharacterController>();
        if (playerCharacterController == null) return;

        m_PlayerCharachterController = playerCharacterController;
    }

    protected DialogueEntry GetDialogueEntry(int lineID)
    {
        return m_Speaker.GetDialogueEntry(lineID);
    }

    protected bool HasDialogueEntry(int lineID)
    {
        return m_Speaker.HasDialogueEntry(lineID);
    }

    public List<int> GetDialogueEntryIDsForCategory(string category)
    {
        return m_Speaker.GetDialogueEntryIDsForCategory(category);
    }

}
