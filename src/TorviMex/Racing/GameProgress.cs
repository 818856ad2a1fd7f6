using UnityEngine;

namespace TorviMex.Racing
{
    /// <summary>
    /// The campaign over the level groups in play order: levels unlock one by one through the
    /// current group, and a fully unlocked group hands on to the next one.
    /// </summary>
    [System.Serializable]
    public class GameProgress
    {
        [SerializeField]
        private RaceLevelGroupConfig[] levelGroups;
        [SerializeField]
        private int currentLevelGroup;

        private RaceLevelConfig nextLevel;

        public RaceLevelGroupConfig[] LevelGroups { get { return levelGroups; } set { levelGroups = value; } }

        public void UnlockNextLevel()
        {
            RaceLevelGroupConfig group = levelGroups[currentLevelGroup];

            group.OnFullyUnlocked += MoveToNextGroup;
            group.UnlockNextLevel();
            group.OnFullyUnlocked -= MoveToNextGroup;

            if (group.CurrentLevel < group.Levels.Length)
                nextLevel = group.Levels[group.CurrentLevel];
        }

        /// <summary>
        /// After the last group the campaign stays where it is.
        /// </summary>
        private void MoveToNextGroup()
        {
            if (currentLevelGroup >= levelGroups.Length - 1)
                return;

            currentLevelGroup += 1;
            nextLevel = levelGroups[currentLevelGroup].Levels[0];
            nextLevel.Unlock();
        }

        /// <summary>
        /// The level that the last UnlockNextLevel unlocked.
        /// </summary>
        public RaceLevelConfig GetNextLevel()
        {
            return nextLevel;
        }

        public void LoadALLLevelProgress()
        {
            foreach (RaceLevelGroupConfig group in levelGroups)
                foreach (RaceLevelConfig level in group.Levels)
                    level.Load();
        }

        public void SaveALLLevelProgress()
        {
            foreach (RaceLevelGroupConfig group in levelGroups)
                foreach (RaceLevelConfig level in group.Levels)
                    level.Save();
        }
    }
}
