/*
 * Kinds of player behaviour or event that can be sensed. Explicit numbers keep serialized values
 * stable, and EnumMax (13) follows the last entry.
 */
using UnityEngine;

namespace ProjectLingo 
{

    [System.Serializable]
    public enum SenseType
    {
        None = 0,
        PlayerApproachingQuickly = 1,
        PlayerLookingAtMe = 2,
        PlayerHiding = 3,
        PlayerTooClose = 4,
        PlayerLookingAway = 5,
        RepeatedAction = 6,
        PlayerIdle = 7,
        PlayerWalk = 8,
        ActivatedOrDeactivated = 9,
        Gift = 10,
        PlayerIdleMonologue = 11,
        NoSenseInteraction = 12,

        EnumMax
    };
}
