using UnityEngine;

namespace TorviMex.Core
{
    /// <summary>
    /// Base of the game's database asset.
    /// </summary>
    public class GameDatabase : ScriptableObject
    {
    }
}
