/*
 * Serializable settings and running state for a timed sense response: a random threshold range,
 * the current timer, the chosen threshold, a trigger-once flag, an enabled flag and a dialogue
 * category. AIController holds one as LastInteractionTimer.
 */
using UnityEngine;

[System.Serializable]
public class SenseTimerData
{
    [SerializeField]
    [Tooltip("The min - max time range after the sense is activated until the sense response is triggered. A random value is picked from this range.")]
    public Vector2 m_SenseTimerThresholdRange = Vector2.zero;
    public float m_SenseTimer = 0;
    public float m_SenseTimerThreshold = 5f; 
    public bool m_TriggerOnce = true;
    private bool isTimerEnabled = true;
    public string m_ResponseDialogueCategory = "";

    public bool IsTimerEnabled
    {
        get
        {
            return isTimerEnabled;
        }
        set
        {
            isTimerEnabled = value;
        }
    }
}
