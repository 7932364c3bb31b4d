/*
 * Plays a scripted list of lines, each a speaker tag with one speech segment, one at a time
 * through broadcast speak messages. StartConversation sends the first line, and each line's
 * callback sends the next. When the queue runs out, it is refilled from the list so the
 * conversation can be replayed. ConversationOngoing reports whether lines are still being played.
 */
using System.Collections.Generic;
using UnityEngine;

namespace ProjectLingo 
{

    public class SimpleConversation : MonoBehaviour
    {
        [System.Serializable]
        public struct SerializedKeyValuePair<TKey, TValue>
        {
            [SerializeField] 
            public TKey Key;

            [SerializeField] 
            public TValue Value;
        }

        [SerializeField]
        private List<SerializedKeyValuePair<string, SpeakLinesMessage.SegmentInfo>> SpokenLines;

        private bool m_active = false;

        private Queue<SerializedKeyValuePair<string, SpeakLinesMessage.SegmentInfo>> SpokenLinesQueue;

        private void Start()
        {
            // The queue is a copy of the inspector list, so dequeuing leaves SpokenLines intact
            // and calling Start again rewinds the conversation.
            SpokenLinesQueue = new Queue<SerializedKeyValuePair<string, SpeakLinesMessage.SegmentInfo>>(SpokenLines);
        }

        private void Update()
        {
        }

        public void StartConversation() 
        {
            // Marked active only when a line is sent, as only a sent line's callback clears it.
            SerializedKeyValuePair<string, SpeakLinesMessage.SegmentInfo> dequeuedPair;
            if (SpokenLinesQueue.TryDequeue(out dequeuedPair))
            {
                m_active = true;
                SpeakLinesMessage message = GameMessages.SpeakLinesMessage;
                message.Clear();
                message.speakerTag = dequeuedPair.Key;
                message.AddSegment(dequeuedPair.Value);
                // OnLineSaid is attached to every sent message, so each line's callback chains to
                // the next.
                message.callbackFct += OnLineSaid;
                GameMessageManager.Broadcast(message);
            }
        }

        private void OnLineSaid(string SpeakerTag) 
        {
            SerializedKeyValuePair<string, SpeakLinesMessage.SegmentInfo> dequeuedPair;
            if (SpokenLinesQueue.TryDequeue(out dequeuedPair))
            {
                SpeakLinesMessage message = GameMessages.SpeakLinesMessage;
                message.Clear();
                message.speakerTag = dequeuedPair.Key;
                message.AddSegment(dequeuedPair.Value);
                message.callbackFct += OnLineSaid;
                GameMessageManager.Broadcast(message);
            }
            else 
            {
                // With no lines left, the shared message is cleared, the queue is refilled and the
                // conversation is marked finished.
                GameMessages.SpeakLinesMessage.Clear();
                this.Start();
                m_active = false;
            }

        }

        public bool ConversationOngoing()
        {
            return m_active;
        }
    }

}
