using ProjectLingo;
using UnityEngine;

/// <summary>
/// Responds when the player walks about where the AI can see them. The magnitude is the walking
/// speed in metres per second.
/// </summary>
public class Sense_PlayerWalk : SenseBase
{
    [SerializeField]
    [Header("Walk"), Tooltip("The min - max horizontal speed in metres per second that counts as walking.")]
    protected Vector2 m_WalkSpeedRange = new Vector2(1.0f, 12.0f);

    [SerializeField]
    [Tooltip("The player must be within this distance of the AI, in metres.")]
    protected float m_WalkRange = 10.0f;

    public Sense_PlayerWalk()
    {
        m_SenseType = SenseType.PlayerWalk;
        m_ResponseDefaultDialogueCategory = "PlayerWalk";
    }

    public override void Tick()
    {
        Vector3 velocity = s_PlayerController.velocity;
        velocity.y = 0;
        float speed = velocity.magnitude;

        RespondOnceWhileMet(speed >= m_WalkSpeedRange.x && speed <= m_WalkSpeedRange.y &&
            m_AI.GetDistanceToPlayer() <= m_WalkRange && m_AI.GetIsPlayerVisible(), speed);
    }
}
