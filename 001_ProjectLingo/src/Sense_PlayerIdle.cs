using ProjectLingo;
using UnityEngine;

/// <summary>
/// Responds when the player has stood still for a while. The magnitude is the seconds idle.
/// </summary>
public class Sense_PlayerIdle : SenseTimerBase
{
    [SerializeField]
    [Header("Idle"), Tooltip("The player counts as idle while their horizontal speed, in metres per second, is below this.")]
    protected float m_IdleSpeedThreshold = 0.5f;

    public Sense_PlayerIdle()
    {
        m_SenseType = SenseType.PlayerIdle;
        m_ResponseDefaultDialogueCategory = "PlayerIdle";
        m_SenseTimers.Add(new SenseTimerData { m_SenseTimerThresholdRange = new Vector2(6, 10), m_ResponseDialogueCategory = "PlayerIdle" });
    }

    protected override bool IsTimerConditionMet(SenseTimerData timer)
    {
        Vector3 velocity = s_PlayerController.velocity;
        velocity.y = 0;
        return velocity.magnitude < m_IdleSpeedThreshold;
    }
}
