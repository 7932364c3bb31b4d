using System;
using UnityEngine;

namespace ProjectLingo
{
    /// <summary>
    /// A scriptable object representation of what action has happened gameplay that triggers speacial interactions between ai and player
    /// </summary>
    [CreateAssetMenu(fileName = "GameplayAction_{ActionName}", menuName = "GameplayActions/GameplayAction", order = -1)]
    public class GameplayAction : ScriptableObject, IEquatable<string>
    {
        /// <summary>
        /// Compares against the asset name, so renaming the asset changes which strings match.
        /// </summary>
        public bool Equals(string other)
        {
            return other != null && name.Equals(other);
        }
    }

}
