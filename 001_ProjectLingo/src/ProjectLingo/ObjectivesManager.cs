/*
 * Tracks the current objective as an index that starts at 0 and only moves forward.
 * progressToNextObjective increments it, shows the text at the new index through a subtitle
 * broadcast, and broadcasts ObjectiveCompletedMessage. GameFlowManager checks IsObjectiveActive
 * before each call so a step advances once.
 */
using System.Collections.Generic;
using Unity.VisualScripting;
using UnityEngine;

namespace ProjectLingo
{
    /// <summary>
    /// This script determines which gameplay action can trigger certain speakers to have unique dialogues
    /// </summary>
    public class ObjectivesManager : MonoBehaviour
    {
        public enum GameplayObjectives
        {
            
            PickUpKeyItem,
            DetermineAIRogue,
            ChooseAnAI,
            WaitForSceneToEnd,

            /// <summary>
            /// Count follows the last objective, so its value equals the number of objectives
            /// before it (4).
            /// </summary>
            Count



        }

        public List<string> m_LevelObjectiveText;


        public int CurrentGameplayObjective { get; private set; }


        private void Awake()
        {
            CurrentGameplayObjective = 0;
        }


        public bool IsObjectiveActive(int objectiveIndex)
        {
            return objectiveIndex == CurrentGameplayObjective;
        }

        public bool IsObjectiveActive(GameplayObjectives objective)
        {
            return (int)objective == CurrentGameplayObjective;
        }


        public void progressToNextObjective()
        {          
            

            CurrentGameplayObjective++;

            // Example: with 4 texts, moving from 3 to 4 appends "Level Complete!" at index 4, so
            // the subtitle lookup below finds an entry.
            if(CurrentGameplayObjective >= m_LevelObjectiveText.Count)
            {
                m_LevelObjectiveText.Add("Level Complete!");
            }


            SubtitleMessage subtitleMessage = GameMessages.SubtitleMessage;
            subtitleMessage.clear();
            subtitleMessage.text = m_LevelObjectiveText[CurrentGameplayObjective];
            GameMessageManager.Broadcast(subtitleMessage);

            ObjectiveCompletedMessage objectiveCompletedMessage = GameMessages.ObjectiveCompletedMessage;
            GameMessageManager.Broadcast(objectiveCompletedMessage);



        }
    }
}
