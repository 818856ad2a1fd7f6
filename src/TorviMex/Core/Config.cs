using UnityEngine;

namespace TorviMex.Core
{
    /// <summary>
    /// Base of the game's config assets.
    /// </summary>
    public class Config : ScriptableObject
    {
    }
}
