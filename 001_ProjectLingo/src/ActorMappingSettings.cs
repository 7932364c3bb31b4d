using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Lingotion.Thespeon.Inputs;
using UnityEngine;
using UnityEngine.Serialization;

[CreateAssetMenu(fileName = "ActorMappingSettings", menuName = "Scriptable Objects/ActorMappingSettings")]
public class ActorMappingSettings : ScriptableObject {
    
    /// <summary>
    /// Shared cache for all instances, keyed by (array index as quality level, actor name). It is
    /// filled once, on the first lookup, and is not rebuilt afterwards.
    /// </summary>
    private static Dictionary<Tuple<int, string>, ThespeonCharacterAsset> SLookUp;
    
    public Item m_Narrator = new Item("Narrator");
    public Item m_AI1 = new Item("AI1");
    public Item m_AI2 = new Item("AI2");
    public Item m_AI3 = new Item("AI3");
    public Item m_Basic = new Item("DefaultBasicSpeaker");
    public Item m_OtherBasic = new Item("OtherDefaultBasicSpeaker");

    public static ThespeonCharacterAsset GetCharacterAsset(string a_Key) {
    // The first call loads the asset named "ActorMappingSettings" from Resources, so that asset
    // must exist there before any lookup.
    if (SLookUp == null) {
        ActorMappingSettings sc = Resources.Load<ActorMappingSettings>("ActorMappingSettings");
        Debug.Log($"Narrator actor='{sc.m_Narrator?.m_Actor}' assetsLen={sc.m_Narrator?.m_Assets?.Length} nonNull={sc.m_Narrator?.m_Assets?.Count(a => a != null) ?? -1}");
        Debug.Log($"AI1 actor='{sc.m_AI1?.m_Actor}' assetsLen={sc.m_AI1?.m_Assets?.Length} nonNull={sc.m_AI1?.m_Assets?.Count(a => a != null) ?? -1}");
        Debug.Log($"AI2 actor='{sc.m_AI2?.m_Actor}' assetsLen={sc.m_AI2?.m_Assets?.Length} nonNull={sc.m_AI2?.m_Assets?.Count(a => a != null) ?? -1}");
        Debug.Log($"AI3 actor='{sc.m_AI3?.m_Actor}' assetsLen={sc.m_AI3?.m_Assets?.Length} nonNull={sc.m_AI3?.m_Assets?.Count(a => a != null) ?? -1}");

            foreach (FieldInfo field in typeof(ActorMappingSettings).GetFields()) {
                Debug.Log(field);
            }

            // Reflection picks up every public instance field of type Item, so a new Item field
            // joins the lookup without any other change.
            IEnumerable<FieldInfo> itemFields = typeof(ActorMappingSettings).GetFields()
                .Where(x => x.IsPublic && !x.IsStatic && x.FieldType == typeof(Item));

            SLookUp = new Dictionary<Tuple<int, string>, ThespeonCharacterAsset>();
            foreach (Item item in itemFields.Select(x => (Item)x.GetValue(sc))) {
                for (int i = 0; i < item.m_Assets.Length; i++) {
                    // The indexer overwrites, so when two items share an actor name the field read
                    // later wins; null slots are stored as well.
                    SLookUp[Tuple.Create(i, item.m_Actor)] = item.m_Assets[i];
                }
            }
        }

        ThespeonCharacterAsset ret = null;
        // Steps down from the current quality level to 0. For example, at level 3 with only slots
        // 0 and 1 filled, it tries 3, then 2, then finds 1; a stored null also falls through to
        // the next level.
        for (int qualityLevel = QualitySettings.GetQualityLevel(); ret == null && qualityLevel >= 0; qualityLevel--) {
            SLookUp.TryGetValue(Tuple.Create(qualityLevel, a_Key), out ret);
        }

        // Callers get null after this error is logged.
        if (ret == null) {
            Debug.LogError($"Tried to get a module for speaker {a_Key} of quality {QualitySettings.GetQualityLevel()}, but there was none found even when trying lower quality. " +
                           $"Make sure that you've configured speaker mapping under RogueAI -> Setup Actor Mapping in the top menu bar inside the project");
        }
        return ret;
    }

    [Serializable]
    public class Item {
        public Item(string a_Actor){
            m_Actor = a_Actor;
        } 
        
        public string m_Actor;
        /// <summary>
        /// Each index is a quality level, so by default only levels 0 and 1 can be mapped.
        /// </summary>
        public ThespeonCharacterAsset[] m_Assets = new ThespeonCharacterAsset[2];
    }
}
