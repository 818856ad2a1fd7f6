using UnityEngine;
using TorviMex.Core;

namespace TorviMex.Racing
{
    /// <summary>
    /// The campaign asset: its progress over the level groups.
    /// </summary>
    public class GameProgressConfig : Config
    {
        [SerializeField]
        private GameProgress gameProgress;

        public GameProgress GameProgress { get { return gameProgress; } set { gameProgress = value; } }

        /// <summary>
        /// Unlocks level 0 of the first group, for a new game.
        /// </summary>
        public void UnlockTheFirstOne()
        {
            gameProgress.LevelGroups[0].Levels[0].Unlock();
        }
    }
}
