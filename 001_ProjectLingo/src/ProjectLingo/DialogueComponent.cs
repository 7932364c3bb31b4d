/*
 * Answers dialogue queries by forwarding each call to an assigned DialogueDB asset. Each
 * forwarding method first tests the reference with Unity's object check. A missing or destroyed
 * asset therefore logs an error and yields a fallback (DialogueDB.ErrorEntry, false, or an empty
 * list) instead of throwing.
 */
using System.Collections.Generic;
using UnityEngine;

namespace ProjectLingo
{
    /// <summary>
    /// A typical reference monobehaviour to a dialogue scriptable object. Optionally, you may also reference a common DialogueDB by sharing the 
    /// same instance of DialogueDB instead of creating new instances per actor.
    /// </summary>
    public class DialogueComponent : MonoBehaviour, IDialogueProvider
    {
        [SerializeField] private DialogueDB m_dialogueDB;

        #region Provider functions

        public DialogueEntry GetDialogueEntry(int lineID)
        {
            if (!m_dialogueDB)
            {
                Debug.LogError($"Attempted to get a DialogueEntry without a valid DialogueDB reference for LineID {lineID} on {gameObject.name}.");
                return DialogueDB.ErrorEntry;
            }
            return m_dialogueDB.GetDialogueEntry(lineID);
        }

        /// <summary>
        /// Picks uniformly among the category's IDs: int Random.Range excludes its maximum, so with
        /// 3 IDs the index is 0, 1 or 2. An unknown category or a missing asset gives an empty list
        /// and therefore ErrorEntry. In the missing-asset case the error is logged inside
        /// GetDialogueEntryIDsForCategory.
        /// </summary>
        public DialogueEntry GetRandomDialogueEntryFromCategory(string category)
        {
            List<int> entries = GetDialogueEntryIDsForCategory(category);
            if (entries.Count > 0)
            {
                return GetDialogueEntry(entries[Random.Range(0, entries.Count)]);
            }

            return DialogueDB.ErrorEntry;
        }

        public bool HasDialogueEntry(int lineID)
        {
            if (!m_dialogueDB)
            {
                Debug.LogError($"Attempted to check for a DialogueEntry without a valid DialogueDB reference for LineID {lineID} on {gameObject.name}.");
                return false;
            }
            return m_dialogueDB.HasDialogueEntry(lineID);
        }

        public List<int> GetDialogueEntryIDsForCategory(string category)
        {
            if (!m_dialogueDB)
            {
                Debug.LogError($"Attempted to get a DialogueEntryIDsForCategory without a valid DialogueDB reference for Category {category}" +
                    $" on {gameObject.name}.");
                return new List<int>();
            }
            return m_dialogueDB.GetDialogueEntryIDsForCategory(category);
        }

        /// <summary>
        /// Swaps the asset with no checks; passing null sends every later query down the logged
        /// error fallbacks.
        /// </summary>
        public void UpdateDialogueDB(DialogueDB newDialogueDB)
        {
            m_dialogueDB = newDialogueDB;
        }

        #endregion


        #region Unity Functions

        void Start()
        {
            if (!m_dialogueDB)
            {
                Debug.LogError($"No DialogueDB Scriptable Object reference has been set for {gameObject.name}.");
            }
        }

        /// <summary>
        /// OnValidate runs in the editor when the component loads or a value changes, so a missing
        /// asset is reported before entering play mode.
        /// </summary>
        private void OnValidate()
        {
            if (!m_dialogueDB)
            {
                Debug.LogError($"No DialogueDB Scriptable Object reference has been set for {gameObject.name}.");
            }
        }


        #endregion
    }
}
