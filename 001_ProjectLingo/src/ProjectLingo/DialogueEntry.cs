/*
 * Serializable dialogue data shown in the Unity inspector. One struct lists the line IDs of a
 * category. The other holds one line with its speaker, text, and the language, emotion, loudness
 * and speed used to voice it.
 */
using System.Collections.Generic;
using UnityEngine;
using Lingotion.Thespeon.Core;
namespace ProjectLingo 
{
    [System.Serializable]
    public struct CategoryLineIDs
    {
        [SerializeField] public string category;
        [SerializeField] public List<int> lineIds;
    }

    [System.Serializable]
    public struct DialogueEntry
    {
        [SerializeField] public string speakerTag;
        [SerializeField] public int lineID;
        [SerializeField] public string category;
        [SerializeField] public string line;
        [SerializeField] public bool hasCustomData;
        [SerializeField] public bool hasCustomPhonemization;
        [SerializeField] public string language;
        [SerializeField] public Emotion emotion;
        [SerializeField] public double loudness;
        [SerializeField] public double speed;
    }

}
