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

    private bool m_HasResponded = false;

    public Sense_PlayerTooClose()
    {
        m_SenseType = SenseType.PlayerTooClose;
        m_ResponseDefaultDialogueCategory = "PlayerTooClose";
    }

    public override void Tick()
    {
        float distance = m_AI.GetDistanceToPlayer();
        if (distance >= m_TooCloseDistance)
        {
            m_HasResponded = false;
            return;
        }

        // One response each time the player comes close; SenseResponse would drop it while the AI
        // is busy.
        if (m_HasResponded || m_AI.IsSpeaking() || m_AI.IsInCooldown())
        {
            return;
        }

        m_SenseMagnitude = distance;
        if (m_EnableDebugText) Debug.Log("Sense_PlayerTooClose - distance " + distance);
        SenseResponse();
        m_HasResponded = true;
    }
}
