using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Base class for senses that respond once their condition has held for a while. AIController calls
/// SenseTimersUpdate every frame while the unit is active and this sense is active.
/// </summary>
public abstract class SenseTimerBase : SenseBase
{
    [SerializeField]
    [Header("Timers"), Tooltip("Does this sense update its timers.")]
    protected bool m_SenseTimersEnabled = true;
    public bool IsSenseTimersEnabled => m_SenseTimersEnabled;

    [SerializeField]
    [Tooltip("Each timer counts while the sense's condition holds and responds with its own dialogue category once it passes its threshold.")]
    protected List<SenseTimerData> m_SenseTimers = new List<SenseTimerData>();

    protected SenseTimerBase()
    {
        // Each timer's own m_TriggerOnce decides whether it fires again, so the sense stays active.
        m_TriggerOnce = false;
    }

    protected override void Start()
    {
        base.Start();
        ResetSense();
    }

    /// <summary>
    /// The sense's condition, checked for each enabled timer every update.
    /// </summary>
    protected abstract bool IsTimerConditionMet(SenseTimerData timer);

    public virtual void SenseTimersUpdate()
    {
        foreach (SenseTimerData timer in m_SenseTimers)
        {
            if (!timer.IsTimerEnabled)
            {
                continue;
            }

            if (!IsTimerConditionMet(timer))
            {
                if (timer.m_SenseTimer > 0)
                {
                    RestartTimer(timer);
                }
                continue;
            }

            timer.m_SenseTimer += Time.deltaTime;

            // Past its threshold a timer keeps counting until the AI is free, since SenseResponse
            // would drop the response.
            if (timer.m_SenseTimer < timer.m_SenseTimerThreshold || m_AI.IsSpeaking() || m_AI.IsInCooldown())
            {
                continue;
            }

            if (m_EnableDebugText) Debug.Log(GetType().ToString() + " timer fired after " + timer.m_SenseTimer + "s with category " + timer.m_ResponseDialogueCategory);

            if (m_ResponseDefaultDialogueCategory != timer.m_ResponseDialogueCategory)
            {
                m_ResponseDefaultDialogueCategory = timer.m_ResponseDialogueCategory;
                m_ResponseDialogueIndex = 0;
                ShuffleResponseDialogue();
            }

            m_SenseMagnitude = timer.m_SenseTimer;
            SenseResponse();

            if (timer.m_TriggerOnce)
            {
                timer.IsTimerEnabled = false;
            }
            else
            {
                RestartTimer(timer);
            }

            // One response per update; the other timers keep their counts for the next one.
            return;
        }
    }

    /// <summary>
    /// The angle in degrees between the player's facing and the direction to the AI, compared flat:
    /// the player's body turns with the view and the camera only adds pitch.
    /// </summary>
    protected float PlayerFacingAngleToAI()
    {
        Vector3 toAI = m_AI.transform.position - s_PlayerController.transform.position;
        Vector3 facing = s_PlayerController.transform.forward;
        toAI.y = 0;
        facing.y = 0;
        return Vector3.Angle(facing, toAI);
    }

    protected void RestartTimer(SenseTimerData timer)
    {
        timer.m_SenseTimer = 0;
        // A timer without a range keeps its fixed m_SenseTimerThreshold.
        if (timer.m_SenseTimerThresholdRange != Vector2.zero)
        {
            timer.m_SenseTimerThreshold = Random.Range(timer.m_SenseTimerThresholdRange.x, timer.m_SenseTimerThresholdRange.y);
        }
    }

    public override void ResetSense()
    {
        base.ResetSense();
        foreach (SenseTimerData timer in m_SenseTimers)
        {
            timer.IsTimerEnabled = true;
            RestartTimer(timer);
        }
    }
}
