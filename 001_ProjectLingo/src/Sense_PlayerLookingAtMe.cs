using ProjectLingo;
using UnityEngine;

/// <summary>
/// Responds when the player has kept facing the AI from nearby for a while. The magnitude is the
/// seconds spent looking.
/// </summary>
public class Sense_PlayerLookingAtMe : SenseTimerBase
{
    [SerializeField]
    [Header("Looking At Me"), Tooltip("The largest angle in degrees between the player's facing and the direction to the AI that counts as looking at it.")]
    protected float m_LookAngle = 20.0f;

    [SerializeField]
    [Tooltip("The player must be within this distance of the AI, in metres.")]
    protected float m_LookRange = 8.0f;

    public Sense_PlayerLookingAtMe()
    {
        m_SenseType = SenseType.PlayerLookingAtMe;
        m_ResponseDefaultDialogueCategory = "PlayerLookingAtMe";
        m_SenseTimers.Add(new SenseTimerData { m_SenseTimerThresholdRange = new Vector2(3, 5), m_ResponseDialogueCategory = "PlayerLookingAtMe" });
    }

    protected override bool IsTimerConditionMet(SenseTimerData timer)
    {
        if (m_AI.GetDistanceToPlayer() > m_LookRange || !m_AI.GetIsPlayerVisible())
        {
            return false;
        }

        return PlayerFacingAngleToAI() <= m_LookAngle;
    }
}
