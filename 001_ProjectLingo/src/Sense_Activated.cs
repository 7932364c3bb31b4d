using ProjectLingo;
using UnityEngine;

/// <summary>
/// Responds once each time the AI is activated. The magnitude is how many times it has been
/// activated. Deactivation gets no response, as an inactive AI neither ticks nor speaks.
/// </summary>
public class Sense_Activated : SenseBase
{
    private int m_RespondedActivation = 0;

    public Sense_Activated()
    {
        m_SenseType = SenseType.ActivatedOrDeactivated;
        m_ResponseDefaultDialogueCategory = "ActivatedOrDeactivated";
        // The activation count already limits this to one response per activation.
        m_TriggerOnce = false;
    }

    public override void Tick()
    {
        if (m_AI.m_NumebrOfTimesActivated == m_RespondedActivation || m_AI.IsSpeaking())
        {
            return;
        }

        m_SenseMagnitude = m_AI.m_NumebrOfTimesActivated;
        if (m_EnableDebugText) Debug.Log("Sense_Activated - activation " + m_AI.m_NumebrOfTimesActivated);

        // A cooldown left over from the last time the AI was active shouldn't delay the greeting.
        SenseResponse(true);
        m_RespondedActivation = m_AI.m_NumebrOfTimesActivated;
    }
}
