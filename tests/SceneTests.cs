/*
 * Tests the scene-side components: level menu buttons and the group title, stat bars, the police
 * route chosen from the level's direction, the race setup held in RaceInformation, and
 * PoolManager's lookup of pools by name. Components whose startup reads their fields are created
 * inactive, filled in and then activated, so that startup sees the values already set.
 */
using PathologicalGames;
using TorviMex.Racing;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace TorviMex.Tests
{
    public class SceneTests
    {
        /// <summary>
        /// Adds the Image, Button and Text that the level button reads, and sets its group and
        /// index before the object is activated.
        /// </summary>
        private static LevelInformation Button(RaceLevelGroupConfig group, int index)
        {
            LevelInformation button = Assets.Inactive<LevelInformation>("Level" + index);
            button.gameObject.AddComponent<Image>();
            button.gameObject.AddComponent<Button>();
            button.LevelName = button.gameObject.AddComponent<Text>();
            button.LevelGroup = group;
            button.LevelIndex = index;
            button.gameObject.SetActive(true);
            return button;
        }

        [Fact]
        public void LevelMenuShowsUnlockedLevelsClickableAndPressHandsThemOn()
        {
            RaceGameDatabase database = Assets.NewDatabase();
            RaceLevelGroupConfig city = database.LevelGroups[0];
            // Only C1 is unlocked, so the second button starts out locked.
            database.UnlockFirstLevel();

            LevelGroupInformation title = Assets.Inactive<LevelGroupInformation>("Title");
            title.gameObject.AddComponent<Text>();
            title.Config = city;
            title.gameObject.SetActive(true);
            LevelInformation first = Button(city, 0);
            LevelInformation locked = Button(city, 1);

            // The title shows the group name followed by " Group". Unlocked levels are expected
            // white and clickable, locked ones grey at 0.5 and not clickable.
            Assert.Equal("City Group", title.GetComponent<Text>().text);
            Assert.Equal("C1", first.LevelName.text);
            Assert.True(first.GetUnlocked());
            Assert.True(first.GetComponent<Button>().interactable);
            Assert.Equal(new Color(1f, 1f, 1f), first.GetComponent<Image>().color);
            Assert.Equal("C2", locked.GetLevelName());
            Assert.False(locked.GetComponent<Button>().interactable);
            Assert.Equal(new Color(0.5f, 0.5f, 0.5f), locked.GetComponent<Image>().color);

            // GetInfoAndUpdate rereads the unlock flag just saved under the City-C2 key and makes
            // the button clickable.
            database.SaveLevelUnlocked("City", "C2");
            locked.GetInfoAndUpdate();
            Assert.True(locked.GetComponent<Button>().interactable);

            // Pressing the button hands the level's config and its group's scene name to the
            // database's RaceInformation.
            first.Pressed();
            Assert.Same(city.Levels[0], database.RaceInformation.LevelConfig);
            Assert.Equal("City", database.RaceInformation.SceneName);
        }

        [Fact]
        public void StatBarsLightBlocksUpToTheValue()
        {
            StatsInformation stats = new GameObject("Stats").AddComponent<StatsInformation>();
            stats.SpeedBar = new GameObject("Speed").AddComponent<StatBar>();
            stats.SpeedBar.UsedColor = Color.white;
            for (int i = 0; i < 4; i++)
                new GameObject("Block" + i).transform.SetParent(stats.SpeedBar.gameObject.transform);
            // GetComponentsInChildren includes the bar's own transform, so there are five images:
            // the bar itself first, then the four blocks.
            foreach (Transform block in stats.SpeedBar.gameObject.GetComponentsInChildren<Transform>())
                block.gameObject.AddComponent<Image>();

            // Value 2 colours images 0 to 2, three in all. The other two are expected to stay at
            // default(Color).
            stats.SetValue(StatType.MaxSpeed, 2);
            Image[] blocks = stats.SpeedBar.blocks;
            Assert.Equal(5, blocks.Length);
            Assert.Equal(new[] { Color.white, Color.white, Color.white, default(Color), default(Color) }, System.Array.ConvertAll(blocks, b => b.color));

            // 9 is clamped to 4, the highest block index, which also lights the last image.
            stats.SetValue(StatType.MaxSpeed, 9);
            Assert.Equal(4, stats.SpeedBar.Value);
            Assert.Equal(Color.white, blocks[4].color);
        }

        [Fact]
        public void PoliceKeepsTheRouteOfTheChosenLevelsDirection()
        {
            RaceGameDatabase database = Assets.NewDatabase();
            RaceLevelConfig level = database.LevelGroups[0].Levels[1];
            // A Reverse direction on the chosen level should make the police switch from the
            // Normal route object to the Reverse one when the manager activates.
            level.DirectionType = DirectionType.Reverse;
            database.RaceInformation.SetLevelConfig(level);

            PoliceManager police = Assets.Inactive<PoliceManager>("Police");
            police.Direction_Normal = new GameObject("Normal");
            police.Direction_Reverse = new GameObject("Reverse");
            police.Direction_Reverse.SetActive(false);
            police.gameObject.SetActive(true);

            Assert.False(police.Direction_Normal.activeInHierarchy);
            Assert.True(police.Direction_Reverse.activeInHierarchy);
        }

        [Fact]
        public void RaceInformationHoldsTheSetupUntilCleared()
        {
            RaceGameDatabase database = Assets.NewDatabase();
            RaceInformation race = database.RaceInformation;
            GameObject[] rivals = { new GameObject("Rival") };
            race.SetPlayerPrefab(new GameObject("Player"));
            race.SetOpponentsPrefabs(rivals);
            race.SetLevelConfig(database.GetCurrentLevel());
            race.SetCurrentCarConfig(Assets.Car("Falcon", CarType.Sport));
            race.SetSceneName("City");
            Assert.Same(rivals, race.OpponentsPrefabs);
            Assert.Equal("City", race.SceneName);

            // Clear sets every reference back to null and the scene name to an empty string.
            race.Clear();
            Assert.Null(race.PlayerPrefab);
            Assert.Null(race.OpponentsPrefabs);
            Assert.Null(race.LevelConfig);
            Assert.Null(race.CurrentCarConfig);
            Assert.Equal(string.Empty, race.SceneName);
        }

        [Fact]
        public void PoolManagerFindsSpawnPoolsByName()
        {
            SpawnPool pool = new GameObject("Traffic").AddComponent<SpawnPool>();
            // PoolManager.Pools is static, so this registration stays visible to any later code in
            // the same run.
            PoolManager.Pools[pool.gameObject.name] = pool;

            Assert.Same(pool, PoolManager.Pools["Traffic"]);
            Assert.False(PoolManager.Pools.ContainsKey("Police"));
        }
    }
}
