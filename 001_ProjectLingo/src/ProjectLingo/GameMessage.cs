/*
 * An empty class with no members or behavior of its own.
 */
using UnityEngine;

namespace ProjectLingo
{
    public class GameMessage
    {
    }
}
