using System.Collections.Generic;
using UnityEngine;

namespace ProjectLingo
{
    #region Base

    /// <summary>
    /// A scriptable object representation of a method to organize lines for gameplay.
    /// May have implementations such as "Play lines in order, non-repeating", "Randomly select a line in a category" etc. 
    /// </summary>
    public abstract class DialogueLineSolver : ScriptableObject
    {
        /// <summary>
        /// Solve gameplay by selecting a solution and providing it via a List of LineIDs. Example Solutions
        /// are "Play lines in order, non-repeating", "Randomly select a line in a category" etc.
        /// </summary>
        /// <param name="dialogueProvider">The source of our dialogue.</param>
        /// <param name="Params">Optional list of parameters, if you want to extend this function to pass a variable number of
        /// params into a solution. For example, you may want to pass the speaker that is getting the line or some other
        /// data form the gameplay.</param>
        /// <returns></returns>
        public abstract List<int> GetLines(IDialogueProvider dialogueProvider, params object[] Params);
    }
    

    #endregion

    #region Specialized

    /// <summary>
    /// Returns whatever the provider holds for the category; unknown categories give an empty list
    /// from DialogueDB.
    /// </summary>
    [CreateAssetMenu(fileName = "Category_DialogueLineSolver", menuName = "Dialogues/Category_DialogueLineSolver")]
    public class DialogueLineSolver_Category : DialogueLineSolver
    {
        public string category;
        public override List<int> GetLines(IDialogueProvider dialogueProvider, params object[] Params)
        {
            return dialogueProvider.GetDialogueEntryIDsForCategory(category);
        }
    }
    #endregion

    /// <summary>
    /// Ignores the provider, so the IDs must exist in whichever provider is later asked for the
    /// entries.
    /// </summary>
    [CreateAssetMenu(fileName = "DialogueLineSolver_LineIDs", menuName = "Dialogues/DialogueLineSolver_LineIDs")]
    public class DialogueLineSolver_LineIDs : DialogueLineSolver
    {
        public List<int> lineIDs = new List<int>();
        /// <summary>
        /// The same list instance is returned each call, so changes made by callers persist in the
        /// asset.
        /// </summary>
        public override List<int> GetLines(IDialogueProvider dialogueProvider, params object[] Params)
        {
            // Just returns the lines regardless of the provider.
            return lineIDs;
        }
    }
   
}
