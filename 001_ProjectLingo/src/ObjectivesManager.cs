/*
 * Tracks a linear sequence of objectives. ResetObjectives copies OrderedObjectives into a queue
 * and activates the first objective. Each progressToNextObjective call moves the active objective
 * into CompletedObjectives and dequeues the next, broadcasting it, or null once the queue is
 * empty. The queue is created only in ResetObjectives, so a reset, possibly triggered by an
 * ObjectivesResetMessage, must come before any progress call. Status queries take an index into
 * OrderedObjectives.
 */
using ProjectLingo;
using System.Collections.Generic;
using UnityEngine;

public class ObjectivesManager : MonoBehaviour
{
    public List<Objective> OrderedObjectives = new List<Objective>();
    public List<Objective> CompletedObjectives = new List<Objective>();

    Queue<Objective> m_ObjectivesQueue;
    Objective m_ActiveObjective;

    // Start is called once before the first execution of Update after the MonoBehaviour is created
    void Start()
    {
        GameMessageManager.AddListener<ObjectivesResetMessage>(OnResetListener);
        foreach (Objective objective in OrderedObjectives)
        {
            if(objective == null)
            {
                Debug.LogError("An objective was null");
            }
        }
    }

    private void OnDestroy()
    {
        GameMessageManager.removeListener<ObjectivesResetMessage>(OnResetListener);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void ResetObjectives()
    {
        ObjectivesProgressedMessage msgToSend = GameMessages.ProgressObjectiveMessage;
        msgToSend.Clear();
        // A cleared progress message goes out before the new first objective is announced.
        GameMessageManager.Broadcast(msgToSend);

        // Rebuilt from OrderedObjectives; the old completions and the active objective are
        // dropped, so none of them counts as completed.
        CompletedObjectives.Clear();
        m_ActiveObjective = null;
        m_ObjectivesQueue = new Queue<Objective>(OrderedObjectives);
        progressToNextObjective();
    }

    public void progressToNextObjective()
    {
        // Add current objective to completed list
        if(m_ActiveObjective != null)
        {
            CompletedObjectives.Add(m_ActiveObjective);
        }

        m_ActiveObjective = null;

        // dequeue next if available
        if(m_ObjectivesQueue.Count > 0)
        {
            m_ActiveObjective = m_ObjectivesQueue.Dequeue();
        }
        ObjectivesProgressedMessage msgToSend = GameMessages.ProgressObjectiveMessage;
        // A null newObjective tells listeners that no objectives remain.
        msgToSend.newObjective = m_ActiveObjective;
        GameMessageManager.Broadcast(msgToSend);
    }

    public bool IsObjectiveComplete(int objectiveIndex)
    {
        if (objectiveIndex < OrderedObjectives.Count)
        {
            Objective objective = OrderedObjectives[objectiveIndex];
            
            // Checked before the completed list because the same objective can appear twice in
            // OrderedObjectives. With [A, B, A], after the third activation A is both completed
            // and active, and index 0 reports false.
            if (m_ActiveObjective == objective)
                return false;

            return CompletedObjectives.Contains(objective);
        }
        return false;
    }

    public bool IsObjectiveActive(int objectiveIndex)
    {
        if (objectiveIndex < OrderedObjectives.Count)
        {
            Objective objective = OrderedObjectives[objectiveIndex];
            if (m_ActiveObjective == objective)
                return true;
        }
        
        return false;
    }

    public Objective GetActiveObjective()
    {
        return m_ActiveObjective;
    }

    public string GetActiveObjectiveTitle()
    {
        return m_ActiveObjective.m_Title;
    }

    public string GetActiveObjectiveDescripion()
    {
        return m_ActiveObjective.m_Description;
    }

    private void OnResetListener(ObjectivesResetMessage message)
    {
        ResetObjectives();
    }
}
