/*
 * An editor-created asset holding an objective's title and description; the HUD shows the title.
 */
using UnityEngine;

namespace ProjectLingo
{
    [CreateAssetMenu(fileName = "Objective_{Objective}", menuName = "Objectives/Objective", order = -1)]
    public class Objective : ScriptableObject
    {
        public string m_Title;
        public string m_Description;
    }
}
