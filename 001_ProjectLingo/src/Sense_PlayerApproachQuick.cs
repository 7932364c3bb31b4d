using ProjectLingo;
using UnityEngine;

/// <summary>
/// Responds when the player closes in on the AI quickly, such as sprinting at it. The magnitude is
/// the speed in metres per second at which the distance shrinks.
/// </summary>
public class Sense_PlayerApproachQuick : SenseBase
{
    [SerializeField]
    [Header("Approach"), Tooltip("The speed in metres per second at which the player must close in on the AI. Walking tops out at the player's MaxSpeedOnGround.")]
    protected float m_ApproachSpeedThreshold = 12.0f;

    [SerializeField]
    [Tooltip("The player must be within this distance of the AI, in metres.")]
    protected float m_ApproachRange = 10.0f;

    public Sense_PlayerApproachQuick()
    {
        m_SenseType = SenseType.PlayerApproachingQuickly;
        m_ResponseDefaultDialogueCategory = "PlayerApproachingQuickly";
    }

    public override void Tick()
    {
        Vector3 toAI = m_AI.transform.position - s_PlayerController.transform.position;
        Vector3 velocity = s_PlayerController.velocity;
        toAI.y = 0;
        velocity.y = 0;
        // The part of the player's velocity heading for the AI is the rate the distance shrinks.
        float approachSpeed = Vector3.Dot(velocity, toAI.normalized);

        RespondOnceWhileMet(m_AI.GetDistanceToPlayer() <= m_ApproachRange && approachSpeed >= m_ApproachSpeedThreshold, approachSpeed);
    }
}
