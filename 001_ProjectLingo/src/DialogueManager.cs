/*
 * Serializes spoken lines per speaker. QueueLine appends entries to that speaker's FIFO queue.
 * Update then checks for a speaker that has pending lines and is idle, and ProcessQueue sends the
 * next line of every idle speaker as a SpeakLinesMessage. A speaker stays locked from that
 * broadcast until the message callback calls OnLineFinished, or until a KillAudioForSpeakerMessage
 * empties its queue. Both dictionaries receive their keys together in QueueLine_Internal, so
 * ProcessQueue can index m_SpeakerActive with any key of m_QueuedLines.
 */
using System;
using System.Collections.Generic;
using System.Text;
using ProjectLingo;
using UnityEngine;
using UnityEngine.Events;

// ============================================================================
// DialogueManager
// ----------------------------------------------------------------------------
// PURPOSE:
// Generic line-queue manager. Systems submit a *pre-built*
// DialogueEntry (whatever fields they chose to fill). No game-data assumptions.
//
// - QueueLine takes a DialogueEntry,
//   but internally we wrap it in a QueuedLine struct together with customData.
// - ProcessQueue builds a substituted line string (replacing {} in order)
//   and passes that single string to SpeakLinesMessage.AddSegment(...).
// ============================================================================
public class DialogueManager : MonoBehaviour
{
    // -------------------------------------------------------------
    // Per-speaker queues and "speaker active" flags
    // -------------------------------------------------------------
    private Dictionary<string, Queue<QueuedLine>> m_QueuedLines = new Dictionary<string, Queue<QueuedLine>>();
    /// <summary>
    /// Keyed like m_QueuedLines; true means a line for that speaker is being spoken and later lines
    /// must wait.
    /// </summary>
    private Dictionary<string, bool> m_SpeakerActive = new Dictionary<string, bool>();

    [SerializeField]
    public string missingCustomDataMessage = "Warning - missing Custom Data";

    /// <summary>
    /// Pairs an entry with its substitution values, which fill the entry's {…} placeholders in
    /// order.
    /// </summary>
    public struct QueuedLine
    {
        public DialogueEntry dbEntry;
        public string[] customData;
    }

    // -------------------------------------------------------------
    // Singleton bootstrap with auto-creation fallback.
    // If a scene doesn't have one placed, we create a hidden instance at runtime.
    // -------------------------------------------------------------
    private static DialogueManager s_Instance;
    public static DialogueManager Instance
    {
        get
        {
            // Checked on each access, so after the instance is destroyed the next access searches
            // the scene again or creates a new one.
            if (s_Instance == null)
            {
                s_Instance = FindFirstObjectByType<DialogueManager>();
                if (s_Instance == null)
                {
                    // Auto-create if not found in scene
                    var go = new GameObject("DialogueManager");
                    s_Instance = go.AddComponent<DialogueManager>();
                    // Only the auto-created object survives scene loads; an instance found in the
                    // scene is not marked here.
                    DontDestroyOnLoad(go);
                }
            }
            return s_Instance;
        }
    }

    void Start()
    {
        // The subscription made here is removed in OnDestroy, so a destroyed manager stops
        // receiving kill messages.
        GameMessageManager.AddListener<KillAudioForSpeakerMessage>(KillAudioHandler);
    }
    
    private void OnDestroy()
    {
        GameMessageManager.removeListener<KillAudioForSpeakerMessage>(KillAudioHandler);
    }

    void Update()
    {
        foreach (string speaker in m_QueuedLines.Keys)
        {
            if(m_QueuedLines[speaker].Count != 0 && m_SpeakerActive[speaker] == false)
            {
                ProcessQueue();
                // ProcessQueue already serves every idle speaker in one pass, so one call per
                // frame is enough.
                break;
            }
        }
    }

    private void ProcessQueue()
    {
        foreach (string key in m_QueuedLines.Keys)
        {
            if (m_SpeakerActive[key] ==  false)
            { 
                if(m_QueuedLines[key].TryDequeue(out QueuedLine line))
                {
                    SpeakLinesMessage speakLinesMessage = GameMessages.SpeakLinesMessage;
                    speakLinesMessage.Clear();
                    speakLinesMessage.speakerTag = key;

                    String processedLine = ProcessLineWithCustomdata(line.dbEntry.line, line.customData);
                    // The whole line, after placeholder substitution, is sent as a single segment
                    // carrying the entry's phonemization, language, emotion, loudness and speed
                    // settings.
                    speakLinesMessage.AddSegment(
                        processedLine,
                        line.dbEntry.hasCustomPhonemization,
                        line.dbEntry.language,
                        line.dbEntry.emotion,
                        line.dbEntry.loudness,
                        line.dbEntry.speed);

                    // OnLineFinished receives the speaker tag and unlocks this speaker's queue, so
                    // a later Update can send its next line.
                    speakLinesMessage.callbackFct += OnLineFinished;

                    GameMessageManager.Broadcast(speakLinesMessage);

                    // Set after the broadcast, so any further lines for this speaker stay queued
                    // until it is unlocked.
                    m_SpeakerActive[key] = true;
                }
            }
        }
    }

    private String ProcessLineWithCustomdata(String line, String[] customData)
    {
        StringBuilder outputLine = new StringBuilder();
        String lineWorker = line;

        // A line is returned unchanged when it is empty or lacks either brace; for example,
        // "Done}" has no '{' and passes through as is.
        if(lineWorker.Length == 0 || lineWorker.Contains('{') == false || lineWorker.Contains('}') == false)
        {
            // no custom data at all
            return lineWorker;
        }

        int customDataIndex = 0;

        // Example: "Hi {a}, take {b}." with customData ["you", "the key"]. Pass 1 finds '{' at 3
        // and '}' at 5, appends "Hi you", and leaves ", take {b}.". Pass 2 appends ", take the
        // key" and leaves ".". Pass 3 finds no '{', appends ".", and the result is "Hi you, take
        // the key.".
        while(lineWorker.Length > 0)
        {
            int openIndex = lineWorker.IndexOf('{', 0);
            if(openIndex == -1) // no opening char found
            {
                outputLine.Append(lineWorker);//just append the rest of the string and be done
                break;
            }

            // The search starts at the '{', so a '}' that comes before it is not taken as the
            // closing brace. The text between the braces is never read; only the order of
            // placeholders matters.
            int closeIndex = lineWorker.IndexOf('}', openIndex);
            if (closeIndex == -1) // no closing char found
            {
                Debug.LogWarning("<color=red>Error: </color>DialogueManager::ProcessLineWithCustomdata:: Closing Identifier not found.");
                // The text before the unmatched { is kept; from the { onward it is dropped.
                outputLine.Append(lineWorker, 0, openIndex);
                break;
            }

            String preText = lineWorker.Substring(0, openIndex);
            outputLine.Append(preText);

            // A null array, or more placeholders than values, gives missingCustomDataMessage for
            // each missing value; extra values are ignored.
            if (customData != null && customData.Length > customDataIndex)
            {
                outputLine.Append(customData[customDataIndex]);
            }
            else
            {
                Debug.LogWarning("<color=red>Error: </color>DialogueManager::ProcessLineWithCustomdata:: Missing Custom Data.");
                outputLine.Append(missingCustomDataMessage);
            }

            // Removing through closeIndex drops the text before the placeholder, the placeholder
            // itself and its '}', so the next pass starts after it.
            lineWorker = lineWorker.Remove(0, closeIndex + 1);
            customDataIndex++;
        }

        Debug.Log("returning string: " + outputLine);
        return outputLine.ToString();
    }


    private void OnLineFinished(string SpeakerTag)
    {
        // Unlock the queue for this speaker
        m_SpeakerActive[SpeakerTag] = false;
    }

    /// <summary>
    /// Goes through Instance, so queuing a line creates the manager if none exists. A speaker's
    /// queue and idle flag are created with its first line.
    /// </summary>
    public static void QueueLine(string speakerTag, DialogueEntry entry, string[] customData = null)
    {
        Instance.QueueLine_Internal(speakerTag, entry, customData);
    }

    private void QueueLine_Internal(string speakerTag, DialogueEntry entry, string[] customData = null)
    {
        if (!m_QueuedLines.ContainsKey(speakerTag))
        {
            m_QueuedLines.Add(speakerTag, new Queue<QueuedLine>());
            m_SpeakerActive.Add(speakerTag, false);
        }

        var queuedLine = new QueuedLine();
        queuedLine.dbEntry = entry;
        queuedLine.customData = customData;

        m_QueuedLines[speakerTag].Enqueue(queuedLine);
    }

    /// <summary>
    /// Searches only pending lines; a line already dequeued and being spoken is not found.
    /// </summary>
    public bool IsLineQueuedForSpeaker(string speakerID, int lineID)
    {
        bool found = false;

        if (!m_QueuedLines.ContainsKey(speakerID))
            return found;

        foreach(QueuedLine line in m_QueuedLines[speakerID])
        {
            if(line.dbEntry.lineID == lineID)
            {
                found = true;
                break;
            }
        }

        return found;
    }

    /// <summary>
    /// Empties the pending lines and marks the speaker idle; the line that was already broadcast is
    /// not recalled here.
    /// </summary>
    private void KillAudioHandler(KillAudioForSpeakerMessage killAudioMsg)
    {
        if (!m_QueuedLines.ContainsKey(killAudioMsg.speakerTag))
            return;

        m_QueuedLines[killAudioMsg.speakerTag].Clear();
        m_SpeakerActive[killAudioMsg.speakerTag] = false;
    }
}
