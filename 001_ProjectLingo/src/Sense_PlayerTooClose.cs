using ProjectLingo;
using UnityEngine;

/// <summary>
/// Responds when the player comes too close to the AI. The magnitude is the distance in metres.
/// </summary>
public class Sense_PlayerTooClose : SenseBase
{
    [SerializeField]
    [Header("Too Close"), Tooltip("The player is too close when nearer to the AI than this distance, in metres.")]
    protected float m_TooCloseDistance = 2.0f;

    public Sense_PlayerTooClose()
    {
        m_SenseType = SenseType.PlayerTooClose;
        m_ResponseDefaultDialogueCategory = "PlayerTooClose";
    }

    public override void Tick()
    {
        float distance = m_AI.GetDistanceToPlayer();
        RespondOnceWhileMet(distance < m_TooCloseDistance, distance);
    }
}
