using ProjectLingo;
using UnityEngine;

/// <summary>
/// Responds when the player has kept their back to the AI from nearby for a while. The magnitude
/// is the seconds spent looking away.
/// </summary>
public class Sense_PlayerLookingAway : SenseTimerBase
{
    [SerializeField]
    [Header("Looking Away"), Tooltip("The smallest angle in degrees between the player's facing and the direction to the AI that counts as looking away.")]
    protected float m_LookAwayAngle = 120.0f;

    [SerializeField]
    [Tooltip("The player must be within this distance of the AI, in metres.")]
    protected float m_LookAwayRange = 5.0f;

    public Sense_PlayerLookingAway()
    {
        m_SenseType = SenseType.PlayerLookingAway;
        m_ResponseDefaultDialogueCategory = "PlayerLookingAway";
        m_SenseTimers.Add(new SenseTimerData { m_SenseTimerThresholdRange = new Vector2(4, 6), m_ResponseDialogueCategory = "PlayerLookingAway" });
    }

    protected override bool IsTimerConditionMet(SenseTimerData timer)
    {
        if (m_AI.GetDistanceToPlayer() > m_LookAwayRange || !m_AI.GetIsPlayerVisible())
        {
            return false;
        }

        return PlayerFacingAngleToAI() >= m_LookAwayAngle;
    }
}
