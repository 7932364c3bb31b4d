/*
 * Flattens a pedestal's pillars once the assigned pickup leaves the trigger volume. Each entry in
 * m_Pillars runs its own coroutine, which waits out its initial delay and then scales the pillar's
 * local Z to 0 over its duration, and the box collider is turned off. m_TriggerScriptActive is
 * cleared on the first match, so later exits do nothing. The pillar list is built in the editor by
 * RefreshPillars, run from the context menu or by ticking m_RecalculatePillars, which OnValidate
 * then unticks.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Timing for one pillar. Being a struct, it is copied into its coroutine, so a later list edit
/// doesn't change a recede already running.
/// </summary>
[System.Serializable]
public struct PillarRecedeData
{
    public GameObject m_Pillar;
    public float m_InitialDelay;
    public float m_RecedeDuration;

    public PillarRecedeData(GameObject gameObject, float initialDelay, float recedeDuration)
    {
        m_Pillar = gameObject;
        m_InitialDelay = initialDelay;
        m_RecedeDuration = recedeDuration;
    }
}

public class PedestalRecedeScript : MonoBehaviour
{
    float m_RecedeProgress = 0.0f;

    private bool m_TriggerScriptActive = true;

    [Space(10)]
    [SerializeField] private float m_RecedeDuration = 0.5f;
    [Space(5)]
    [SerializeField] private float m_TimeBetweenPillars = 0.2f;
    [SerializeField] private GameObject m_Pickup;

    [SerializeField] private float m_DurationVariance;
    [SerializeField] private float m_TimeVariance;

    [Space(5),SerializeField] private bool m_RecalculatePillars;

    [Space(5),SerializeField] private BoxCollider m_Collider;
    Vector3 m_DefaultScale;
    Vector3 m_TargetScale;
    [SerializeField] private List<PillarRecedeData> m_Pillars;
    private void Start()
    {
        m_DefaultScale = gameObject.transform.localScale;
        m_TargetScale = Vector3.Scale(m_DefaultScale, new Vector3(1.0f, 1.0f, 1.0f));
        if(m_Pickup == null)
        {
            Debug.LogError("Pedestal " + gameObject.name + " is missing its pickup reference.");
        }
    }

    void OnValidate()
    {
        if (m_RecalculatePillars)
        {
            RefreshPillars();
            m_RecalculatePillars = false;
        } 
    }

    [ContextMenu("Refresh Pillars List")]
    public void RefreshPillars()
    {
        m_Pillars.Clear();

        // Takes every active descendant in hierarchy order, not only the direct children, and then
        // drops the pedestal's own transform.
        var childTransforms = gameObject.GetComponentsInChildren<Transform>().ToList();
        childTransforms.Remove(gameObject.transform);   

        // Delays count down, so the first child waits longest: with 4 pillars and 0.2 spacing they
        // get 0.8, 0.6, 0.4 and 0.2 seconds before variance.
        float delay = childTransforms.Count * m_TimeBetweenPillars;

        foreach (var childTransform in childTransforms)
        {
            float timeOffset = Random.Range(-1.0f * m_TimeVariance, m_TimeVariance);
            float durationOffset = Random.Range(-1.0f * m_DurationVariance, m_DurationVariance);

            // Random offsets can go below zero, so both the delay and the duration are clamped to
            // at least 0.
            m_Pillars.Add(new PillarRecedeData(childTransform.gameObject, Mathf.Max(delay + timeOffset, 0.0f), Mathf.Max(m_RecedeDuration + durationOffset, 0.0f)));

            delay -= m_TimeBetweenPillars;
        }
    }

    private void Recede()
    {
        m_TriggerScriptActive = false;
        foreach (var pillar in m_Pillars)
        {
            StartCoroutine(RecedingCoroutine(pillar));
        }

        if(m_Collider != null)
        {
            m_Collider.enabled = false;
        }
    }

    private IEnumerator RecedingCoroutine(PillarRecedeData pillar)
    {
        float recedeProgress = 0.0f;
        var pillarDefaultScale = pillar.m_Pillar.transform.localScale;
        // The target keeps the pillar's own X and Y scale, with Z flattened to 0.
        var pillarTargetScale = Vector3.Scale(pillarDefaultScale, new Vector3(1.0f, 1.0f, 0.0f));

        yield return new WaitForSeconds(pillar.m_InitialDelay);
        while (recedeProgress < 1.0f)
        {
            // Yielding before each step makes the first increment use the next frame's delta time.
            yield return null;

            recedeProgress += Time.deltaTime * (1.0f / pillar.m_RecedeDuration);
            // Clamping keeps Lerp from overshooting the flattened scale on the last frame.
            recedeProgress = Mathf.Min(recedeProgress, 1.0f);

            pillar.m_Pillar.transform.localScale = Vector3.Lerp(pillarDefaultScale, pillarTargetScale, recedeProgress);
        }

        pillar.m_Pillar.transform.localScale = pillarTargetScale;
        yield return null;
    }

    private void OnTriggerExit(Collider pickup)
    {
        if(!m_TriggerScriptActive)
        {
            //We have already been triggered, dont repeat. 
            return;
        }
        // Only the pickup object itself starts the recede; any other collider leaving is ignored.
        if (pickup.gameObject == m_Pickup)
        {
            Recede();
        }
    }
    
    private void Update()
    {
        
    }

 
}
