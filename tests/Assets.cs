using TorviMex.Core;
using TorviMex.Racing;
using UnityEngine;
using Xunit;

// PlayerPrefs and Resources are shared by all tests.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TorviMex.Tests
{
    /// <summary>
    /// Makes the assets as the editor would hold them and serves the database to Resources.
    /// </summary>
    internal static class Assets
    {
        /// <summary>
        /// Clears PlayerPrefs; groups "City" (C1, C2) and "Desert" (D1, D2) in one campaign.
        /// </summary>
        public static RaceGameDatabase NewDatabase()
        {
            PlayerPrefs.DeleteAll();
            GameModeConfig mode = new GameModeConfig { name = "Race" };
            RaceLevelGroupConfig[] groups = { Group("City", mode, "C1", "C2"), Group("Desert", mode, "D1", "D2") };

            RaceGameDatabase database = new RaceGameDatabase
            {
                LevelGroups = groups,
                Currency = new Currency(),
                RaceInformation = new RaceInformation(),
                GameProgressConfig = new GameProgressConfig { GameProgress = new GameProgress { LevelGroups = groups } },
                Cars = new RaceGameDatabase.CarsDatabase(),
            };
            Resources.Place("RaceGameDatabase", database);
            return database;
        }

        public static RaceLevelGroupConfig Group(string sceneName, GameModeConfig mode, params string[] levelNames)
        {
            RaceLevelGroupConfig group = new RaceLevelGroupConfig { LevelGroupName = sceneName + " Group", SceneName = sceneName };
            group.Levels = new RaceLevelConfig[levelNames.Length];
            for (int i = 0; i < levelNames.Length; i++)
                group.Levels[i] = new RaceLevelConfig { LevelName = levelNames[i], GameMode = mode, Group = group, LevelProgress = new LevelProgress() };
            return group;
        }

        public static CarConfig Car(string carName, CarType type)
        {
            return new CarConfig
            {
                CarName = carName,
                CarType = type,
                CarBaseStats = new CarStats { EngineToqrue = 300f, MaxSpeed = 200f, Nitro = 1000f },
                CarStatsWithUpgrades = new CarStats(),
                CarProgress = new CarProgress(),
                PlayerPrefabBodyMat = new Material(),
                GaragePrefabBodyMat = new Material(),
            };
        }

        /// <summary>
        /// An inactive object, so fields can be set before the engine wakes it.
        /// </summary>
        public static T Inactive<T>(string name) where T : Component, new()
        {
            GameObject obj = new GameObject(name);
            obj.SetActive(false);
            return obj.AddComponent<T>();
        }
    }
}
