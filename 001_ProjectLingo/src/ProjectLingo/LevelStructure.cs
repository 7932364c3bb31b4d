/*
 * Editor-created asset describing a level as one main scene plus a list of extra scenes. Each
 * entry holds a scene name, a priority flag and a load mode that defaults to Additive.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace ProjectLingo
{
    [CreateAssetMenu(fileName = "LevelStructure_", menuName = "Levels/LevelStructure", order = -1)]
    public class LevelStructure : ScriptableObject
    {
        //Includes root level + sublevels for dynamic asyncronous loading
        public LevelInfo MainScene = null;
        public List<LevelInfo> AdditionalScenes = null;
    }

    [Serializable]
    public class LevelInfo
    {
        public bool PriorityLoad = false;
        public string Name = "";


        public LoadSceneMode LoadSceneMode = LoadSceneMode.Additive;
    }

}
