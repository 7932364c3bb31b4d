/*
 * Looks up dialogue entries by line ID and lists a category's line IDs.
 */
using System.Collections.Generic;

namespace ProjectLingo 
{
    public interface IDialogueProvider
    {
        public DialogueEntry GetDialogueEntry(int lineID);
        public bool HasDialogueEntry(int lineID);
        public List<int> GetDialogueEntryIDsForCategory(string category);
    }
}
