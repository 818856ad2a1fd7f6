/*
 * Ordered set of race levels sharing one scene, with a counter of how far unlocking has progressed
 * and an event raised once the counter passes the last level.
 */
using UnityEngine;
using TorviMex.Core;

namespace TorviMex.Racing
{
    public class RaceLevelGroupConfig : Config
    {
        public delegate void FullyUnlockedGroup();
        public event FullyUnlockedGroup OnFullyUnlocked;

        [SerializeField]
        private string levelGroupName = string.Empty;
        [SerializeField]
        private string sceneName = string.Empty;
        [SerializeField]
        private int currentLevel;
        [SerializeField]
        private RaceLevelConfig[] levels;

        public string LevelGroupName { get { return levelGroupName; } set { levelGroupName = value; } }
        public string SceneName { get { return sceneName; } set { sceneName = value; } }
        public int CurrentLevel { get { return currentLevel; } set { currentLevel = value; } }
        public RaceLevelConfig[] Levels { get { return levels; } set { levels = value; } }

        /// <summary>
        /// With three levels, counter 0 becomes 1 and unlocks levels[1]; counter 2 becomes 3, equal
        /// to Levels.Length, and raises OnFullyUnlocked, as does every later call. After that the
        /// counter is no longer a valid index into levels.
        /// </summary>
        public void UnlockNextLevel()
        {
            if (levels == null || levels.Length <= 0)
                return;

            if (currentLevel < levels.Length - 1)
            {
                currentLevel += 1;
                levels[currentLevel].Unlock();
            }
            else if (currentLevel >= levels.Length - 1)
            {
                currentLevel = levels.Length;

                if (OnFullyUnlocked != null)
                    OnFullyUnlocked();
            }
        }
    }
}
