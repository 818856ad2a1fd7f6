/*
 * Tests for the race database: level selection through a LevelManager, index clamping, the money
 * and gold wallet, unlock flags in PlayerPrefs, the order of campaign unlocks and saving progress.
 * Each test starts from Assets.NewDatabase. The asserts imply two groups: City with levels C1 and
 * C2, and Desert starting with D1 and D2.
 */
using TorviMex.Core;
using TorviMex.Racing;
using UnityEngine;
using Xunit;

namespace TorviMex.Tests
{
    public class DatabaseTests
    {
        [Fact]
        public void LevelManagerLoadsTheDatabaseFromResourcesAndCachesTheSelection()
        {
            RaceGameDatabase database = Assets.NewDatabase();
            database.CurrentLevelGroupIndex = 1;
            database.CurrentLevelIndex = 1;

            LevelManager manager = new GameObject("LevelManager").AddComponent<LevelManager>();
            // The manager keeps the level it resolved when it was created (group 1, level 1, which
            // is D2). Moving the database's index to 0 therefore changes only
            // database.GetCurrentLevel, as the last two asserts show.
            manager.SetCurrentLevelIndex(0);

            Assert.Same(database, manager.Database);
            Assert.Same(database.LevelGroups[1], manager.GetCurrentLevelGroup());
            Assert.Equal("D2", manager.GetCurrentLevel().LevelName);
            Assert.Equal("D1", database.GetCurrentLevel().LevelName);
        }

        [Fact]
        public void IndexesClampToTheGroupsAndTheCurrentGroupsLevels()
        {
            RaceGameDatabase database = Assets.NewDatabase();
            // With Desert cut down to one level, 0 is the only valid level index in that group.
            database.LevelGroups[1].Levels = new[] { database.LevelGroups[1].Levels[0] };

            // 7 clamps to the last group index, 1. The level index 5 clamps to 0 because the
            // selected group now has only one level.
            database.CurrentLevelGroupIndex = 7;
            database.CurrentLevelIndex = 5;
            Assert.Equal(1, database.CurrentLevelGroupIndex);
            Assert.Equal(0, database.CurrentLevelIndex);

            database.CurrentLevelGroupIndex = -2;
            database.CurrentLevelIndex = -1;
            Assert.Equal(0, database.CurrentLevelGroupIndex);
            Assert.Equal(0, database.CurrentLevelIndex);

            // Level 1 is valid in City, but switching to Desert afterwards clamps it again to 0,
            // so the current level is D1.
            database.CurrentLevelIndex = 1;
            database.CurrentLevelGroupIndex = 1;
            Assert.Equal("D1", database.GetCurrentLevel().LevelName);
            Assert.Equal(0, database.CurrentLevelIndex);
        }

        [Fact]
        public void WalletAddsAndSubtractsMoneyAndGold()
        {
            RaceGameDatabase database = Assets.NewDatabase();
            database.AddMoney(500);
            database.SubstractMoney(700);
            // The expected 9800 is the starting balance plus 500, minus 700, plus whatever
            // AddMoneyTest adds. The expected gold, 18, is 30 minus 12, which holds when a fresh
            // database starts with no gold.
            database.AddMoneyTest();
            database.AddGold(30);
            database.SubstractGold(12);

            Assert.Equal(9800, database.GetCurrentMoney());
            Assert.Equal(18, database.GetCurrentGold());
            Assert.Equal(9800, database.Currency.Money);
        }

        [Fact]
        public void LevelUnlockFlagsAreKeptUnderSceneLevelPrefixKeys()
        {
            RaceGameDatabase database = Assets.NewDatabase();
            database.SaveLevelUnlocked("City", "C2");
            // Writing 2 instead of 1 checks that GetLevelUnlocked treats only the value 1 as
            // unlocked. A key that was never written, such as Desert-C2, reads as locked.
            PlayerPrefs.SetInt("City-C1-Prefix", 2);

            Assert.Equal(1, PlayerPrefs.GetInt("City-C2-Prefix", 0));
            Assert.True(database.GetLevelUnlocked("City", "C2"));
            Assert.False(database.GetLevelUnlocked("City", "C1"));
            Assert.False(database.GetLevelUnlocked("Desert", "C2"));
        }

        [Fact]
        public void CampaignUnlocksLevelsInOrderAndMovesOnToTheNextGroup()
        {
            RaceGameDatabase database = Assets.NewDatabase();
            RaceLevelConfig[] city = database.LevelGroups[0].Levels;
            RaceLevelConfig[] desert = database.LevelGroups[1].Levels;

            database.UnlockFirstLevel();
            Assert.True(city[0].Unlocked);
            Assert.True(database.GetLevelUnlocked("City", "C1"));

            // After C2, the next unlock crosses into Desert's first level and records it under the
            // Desert scene key.
            database.UnlockNextLevel();
            Assert.True(city[1].Unlocked);
            Assert.True(database.GetLevelUnlocked("City", "C2"));
            Assert.False(desert[0].Unlocked);

            database.UnlockNextLevel();
            Assert.True(desert[0].Unlocked);
            Assert.True(database.GetLevelUnlocked("Desert", "D1"));
            Assert.False(desert[1].Unlocked);

            // Extra calls past the last level leave D2 unlocked and still reported as the next
            // level.
            database.UnlockNextLevel();
            database.UnlockNextLevel();
            database.UnlockNextLevel();
            Assert.True(desert[1].Unlocked);
            Assert.Same(desert[1], database.GameProgressConfig.GameProgress.GetNextLevel());
        }

        [Fact]
        public void CampaignSavesAndLoadsEveryLevel()
        {
            RaceGameDatabase database = Assets.NewDatabase();
            RaceLevelConfig desertLevel = database.LevelGroups[1].Levels[1];
            desertLevel.SetStars(3);
            database.SaveGameProgress();

            // Setting the stars to zero in memory proves that LoadGameProgress restores the saved
            // 3 instead of keeping the live value.
            desertLevel.SetStars(0);
            database.LoadGameProgress();

            Assert.Equal(3, desertLevel.Stars);
        }
    }
}
