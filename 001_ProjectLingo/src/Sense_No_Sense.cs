using ProjectLingo;
using UnityEngine;

/// <summary>
/// Responds when the player has gone a while without interacting with the AI. The magnitude is the
/// seconds since the last interaction.
/// </summary>
public class Sense_No_Sense : SenseTimerBase
{
    public Sense_No_Sense()
    {
        m_SenseType = SenseType.NoSenseInteraction;
        m_ResponseDefaultDialogueCategory = "NoSenseInteraction";
        m_SenseTimers.Add(new SenseTimerData { m_SenseTimerThresholdRange = new Vector2(20, 30), m_TriggerOnce = false, m_ResponseDialogueCategory = "NoSenseInteraction" });
    }

    protected override bool IsTimerConditionMet(SenseTimerData timer)
    {
        // m_LastInteractionTimer restarts when the player activates the AI, so a timer can't count
        // past it.
        return timer.m_SenseTimer <= m_AI.m_LastInteractionTimer;
    }

    protected override void SenseResponse(bool ignoreCooldown = false)
    {
        // A repeating timer restarts after each response, so the AI's own timer gives the full time.
        m_SenseMagnitude = m_AI.m_LastInteractionTimer;
        base.SenseResponse(ignoreCooldown);
    }
}
