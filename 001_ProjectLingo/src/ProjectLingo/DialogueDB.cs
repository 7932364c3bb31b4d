/*
 * Serializable dictionary types, plus an asset that holds dialogue entries keyed by line ID and
 * lists of line IDs keyed by category name. Lookups never throw for a missing key: an unknown ID
 * yields ErrorEntry and an unknown category yields a new empty list.
 */
using Lingotion.Thespeon.Core;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace ProjectLingo
{
    [Serializable]
    public class DialogueDictionary : SerializedDictionary<int, DialogueEntry>
    {
        public DialogueDictionary() { }
    }

    [Serializable]
    public class LineIDsDictionary : SerializedDictionary<string, CategoryLineIDs>
    {
        public LineIDsDictionary() { }
    }

    [CreateAssetMenu(fileName = "SpeakerTag-DialogueDB", menuName = "Dialogues/DB", order = -1)]
    public class DialogueDB : ScriptableObject, IDialogueProvider
    {
        /// <summary>
        /// The two dictionaries are filled independently. A category's IDs are not checked against
        /// entries here, so GetDialogueEntry can still return ErrorEntry for a listed ID.
        /// </summary>
        [SerializeField] public DialogueDictionary entries = new DialogueDictionary();

        [SerializeField] public LineIDsDictionary categoryToLineID = new LineIDsDictionary();

        public string CSVPath;
        public string speakerTag;

        #region Provider interface functions
        
        public DialogueEntry GetDialogueEntry(int lineID)
        {
            if (!entries.ContainsKey(lineID)) return ErrorEntry;
            
            return entries[lineID];
        }

        public bool HasDialogueEntry(int lineID)
        {
            return entries.ContainsKey(lineID);
        }

        public List<int> GetDialogueEntryIDsForCategory(string category)
        {
            if (!categoryToLineID.ContainsKey(category)) return new List<int>(); // Don't throw, just return empty list.

            return categoryToLineID[category].lineIds;
        }

        #endregion

        #region Error checking
        /// <summary>
        /// Fallback returned for a missing line ID; its lineID of -1 and the text "No entry."
        /// identify it.
        /// </summary>
        internal static DialogueEntry ErrorEntry = new DialogueEntry
        {
            line = "No entry.",
            lineID = -1,
            category = "Generic",
            emotion = Emotion.neutral,
            language = "eng",
            loudness = 1,
            speed = 1
        };

        #endregion
    }
}
