/*
 * Tests one level's saved record in PlayerPrefs, and a group's in-order unlocking together with
 * its completion event.
 */
using TorviMex.Core;
using TorviMex.Racing;
using UnityEngine;
using Xunit;

namespace TorviMex.Tests
{
    public class LevelTests
    {
        [Fact]
        public void LevelRecordSavesLoadsAndClearsUnderNameModeAndRegulationKeys()
        {
            RaceLevelConfig level = Assets.NewDatabase().LevelGroups[0].Levels[0];
            level.RegulationType = RegulationType.CarType;
            level.SetStars(2);
            level.SetTimeCompleted(61.5f);
            level.Unlock();
            level.Save();

            // The key joins the level name, the string form of the game mode config and the
            // regulation type. Stars, Time and Unlocked are appended to that key.
            string key = "C1Race (TorviMex.Racing.GameModeConfig)CarType";
            Assert.Equal(2, PlayerPrefs.GetInt(key + "Stars", 0));
            Assert.Equal(61.5f, PlayerPrefs.GetFloat(key + "Time", 0));
            Assert.Equal(1, PlayerPrefs.GetInt(key + "Unlocked", 0));

            // A fresh LevelProgress empties the in-memory record, so the asserts see only what
            // Load reads back.
            level.LevelProgress = new LevelProgress();
            level.Load();
            Assert.Equal(2, level.Stars);
            Assert.Equal(61.5f, level.TimeCompleted);
            Assert.True(level.Unlocked);

            level.Clear();
            level.Load();
            Assert.Equal(0, level.Stars);
            Assert.False(level.Unlocked);
        }

        [Fact]
        public void GroupUnlocksInOrderThenTellsItIsDone()
        {
            RaceLevelGroupConfig group = Assets.Group("City", new GameModeConfig(), "C1", "C2", "C3");
            int fullyUnlocked = 0;
            group.OnFullyUnlocked += () => fullyUnlocked++;

            // Level 0 counts as the starting point, so the first call unlocks index 1.
            group.UnlockNextLevel();
            Assert.True(group.Levels[1].Unlocked);
            Assert.False(group.Levels[2].Unlocked);

            group.UnlockNextLevel();
            Assert.True(group.Levels[2].Unlocked);
            Assert.Equal(0, fullyUnlocked);

            // Once all three levels are unlocked, each further call raises OnFullyUnlocked again,
            // which gives a count of 2.
            group.UnlockNextLevel();
            group.UnlockNextLevel();
            Assert.Equal(2, fullyUnlocked);
        }
    }
}
