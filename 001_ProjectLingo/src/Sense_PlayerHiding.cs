using ProjectLingo;
using UnityEngine;

/// <summary>
/// Responds when the player has stayed out of the AI's sight, such as behind a pillar, for a
/// while. The magnitude is the seconds hidden.
/// </summary>
public class Sense_PlayerHiding : SenseTimerBase
{
    public Sense_PlayerHiding()
    {
        m_SenseType = SenseType.PlayerHiding;
        m_ResponseDefaultDialogueCategory = "PlayerHiding";
        m_SenseTimers.Add(new SenseTimerData { m_SenseTimerThresholdRange = new Vector2(3, 5), m_ResponseDialogueCategory = "PlayerHiding" });
    }

    protected override bool IsTimerConditionMet(SenseTimerData timer)
    {
        return !m_AI.GetIsPlayerVisible();
    }
}
