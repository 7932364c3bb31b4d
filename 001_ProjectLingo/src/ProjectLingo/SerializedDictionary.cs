/*
 * A Dictionary that Unity can serialize. Before saving, its pairs are copied into two parallel
 * hidden lists, and after loading the dictionary is rebuilt from them.
 */
using System.Collections.Generic;
using UnityEngine;

namespace ProjectLingo 
{
    public abstract class SerializedDictionary<TKey, TValue>
    : Dictionary<TKey, TValue>, ISerializationCallbackReceiver
    {
        [SerializeField, HideInInspector]
        private List<TKey> keyData = new List<TKey>();

        [SerializeField, HideInInspector]
        private List<TValue> valueData = new List<TValue>();

        void ISerializationCallbackReceiver.OnAfterDeserialize()
        {
            this.Clear();
            // Pairs are matched by index only up to the shorter list. If a key repeats, its last
            // value wins because the indexer overwrites.
            for (int i = 0; i < this.keyData.Count && i < this.valueData.Count; i++)
            {
                this[this.keyData[i]] = this.valueData[i];
            }
        }

        void ISerializationCallbackReceiver.OnBeforeSerialize()
        {
            this.keyData.Clear();
            this.valueData.Clear();

            foreach (var item in this)
            {
                this.keyData.Add(item.Key);
                this.valueData.Add(item.Value);
            }
        }
    }

}
