/*
 * Gives a scene component access to the race database, loading the "RaceGameDatabase" asset from
 * Resources when none is assigned in the Inspector, and caches the current level group and level
 * once in Awake. The setters forward indices to the database, which clamps them, while the getters
 * return the values cached at Awake rather than looking them up again.
 */
using UnityEngine;
using TorviMex.Racing;

namespace TorviMex.Core
{
    public class LevelManager : MonoBehaviour
    {
        public RaceGameDatabase Database;
        private RaceLevelGroupConfig currentlevelGroup;
        private RaceLevelConfig currentLevel;

        private void Awake()
        {
            if (Database == null)
                Database = (RaceGameDatabase)Resources.Load("RaceGameDatabase");

            currentlevelGroup = Database.GetCurrentLevelGroup();
            currentLevel = Database.GetCurrentLevel();
        }

        private void Start()
        {

        }

        public void SetCurrentLevelGroupIndex(int index)
        {
            if (Database == null)
                return;

            Database.CurrentLevelGroupIndex = index;
        }

        public void SetCurrentLevelIndex(int index)
        {
            if (Database == null)
                return;

            Database.CurrentLevelIndex = index;
        }

        public RaceLevelGroupConfig GetCurrentLevelGroup()
        {
            return currentlevelGroup;
        }

        public RaceLevelConfig GetCurrentLevel()
        {
            return currentLevel;
        }

    }
}
