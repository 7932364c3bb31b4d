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

    private bool m_HasResponded = false;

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

        if (speed < m_WalkSpeedRange.x || speed > m_WalkSpeedRange.y ||
            m_AI.GetDistanceToPlayer() > m_WalkRange || !m_AI.GetIsPlayerVisible())
        {
            m_HasResponded = false;
            return;
        }

        // One response each walk; SenseResponse would drop it while the AI is busy.
        if (m_HasResponded || m_AI.IsSpeaking() || m_AI.IsInCooldown())
        {
            return;
        }

        m_SenseMagnitude = speed;
        if (m_EnableDebugText) Debug.Log("Sense_PlayerWalk - speed " + speed);
        SenseResponse();
        m_HasResponded = true;
    }
}
