// Stands in for the engine's asset and scene loading: makes the database asset as the editor would
// hold it, serves it to Resources, loads the menu and race scenes, and passes on a player's clicks.
using System;
using TorviMex.Core;
using TorviMex.Racing;
using UnityEngine;
using UnityEngine.UI;

namespace TorviMex.Example
{
    public static class Program
    {
        public static void Main()
        {
            // MakeDatabase builds every asset in memory, and Place stores it under the path
            // "RaceGameDatabase", so a Resources.Load of that path during any later Awake,
            // OnEnable or Start returns this same instance; a path never placed gives null.
            RaceGameDatabase database = MakeDatabase();
            Resources.Place("RaceGameDatabase", database);

            // New game.
            database.UnlockFirstLevel();

            // The menu scene: its objects wake together when the scene is activated.
            GameObject menu = new GameObject("Menu");
            // The menu is deactivated before any component is added, because AddComponent wakes a
            // behaviour at once only while its object is active in the hierarchy; this lets every
            // field below be set before Awake, OnEnable or Start runs.
            menu.SetActive(false);
            LevelManager manager = AddTo<LevelManager>(menu, "LevelManager");
            // Only the first group, Downtown with three levels, gets a menu, so buttons 0 to 2 are
            // made, each holding its index into that group.
            RaceLevelGroupConfig group = database.LevelGroups[0];
            LevelGroupInformation title = AddTo<LevelGroupInformation>(menu, "GroupTitle");
            title.TitleText = title.gameObject.AddComponent<Text>();
            title.Config = group;
            LevelInformation[] buttons = new LevelInformation[group.Levels.Length];
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i] = AddTo<LevelInformation>(menu, "LevelButton" + i);
                // Image and Button sit on the same object as LevelInformation, where GetComponent
                // finds them; the loop below reads the Button's interactable flag, which starts
                // true.
                buttons[i].gameObject.AddComponent<Image>();
                buttons[i].gameObject.AddComponent<Button>();
                buttons[i].LevelName = buttons[i].gameObject.AddComponent<Text>();
                buttons[i].LevelGroup = group;
                buttons[i].LevelIndex = i;
            }
            // One activation wakes the whole menu: Awake and OnEnable run on every behaviour found
            // depth first, and only then Start on each, so no Start runs before all the Awakes.
            menu.SetActive(true);

            Console.WriteLine("LevelManager holds: " + manager.GetCurrentLevel().LevelName + " of " + manager.GetCurrentLevelGroup().LevelGroupName);
            Console.WriteLine("Group title: " + title.TitleText.text);
            foreach (LevelInformation button in buttons)
                Console.WriteLine("Button " + button.LevelName.text + ": " + (button.GetComponent<Button>().interactable ? "clickable" : "locked"));

            // A click on the first level's button.
            buttons[0].Pressed();
            // Read after the click on the first button, so it shows what Pressed left in the
            // shared RaceInformation.
            Console.WriteLine("RaceInformation holds: level " + database.RaceInformation.LevelConfig.LevelName + ", scene " + database.RaceInformation.SceneName);

            // The race scene.
            GameObject race = new GameObject("Race");
            // As with the menu, PoliceManager and its two route fields are in place before the
            // race scene wakes.
            race.SetActive(false);
            PoliceManager police = AddTo<PoliceManager>(race, "PoliceManager");
            // The routes are root objects, not children of race, so race's activation does not
            // reach them, and the activeInHierarchy printed below is just each route's own flag.
            police.Direction_Normal = new GameObject("PoliceRoute_Normal");
            police.Direction_Reverse = new GameObject("PoliceRoute_Reverse");
            race.SetActive(true);

            foreach (GameObject route in new[] { police.Direction_Normal, police.Direction_Reverse })
                Console.WriteLine(route.name + ": " + (route.activeInHierarchy ? "active" : "inactive"));
        }

        /// <summary>
        /// Parenting under the scene before AddComponent keeps the component asleep, since
        /// activeInHierarchy looks up through the parent and an inactive scene stops the wake.
        /// </summary>
        private static T AddTo<T>(GameObject scene, string name) where T : Component, new()
        {
            GameObject obj = new GameObject(name);
            obj.transform.SetParent(scene.transform);
            return obj.AddComponent<T>();
        }

        private static RaceGameDatabase MakeDatabase()
        {
            GameModeConfig race = new GameModeConfig { name = "Race", GameModeName = "Race", GameModeType = GameModeType.Race };
            RaceLevelGroupConfig city = Group("Downtown", "City", race,
                Level("City Sprint", DirectionType.Reverse), Level("Harbour Loop", DirectionType.Normal), Level("Night Bridge", DirectionType.Reverse));
            RaceLevelGroupConfig desert = Group("Canyon Run", "Desert", race,
                Level("Dust Trail", DirectionType.Normal), Level("Mesa Circuit", DirectionType.Reverse));

            RaceGameDatabase database = new RaceGameDatabase();
            database.LevelGroups = new[] { city, desert };
            // GameProgress gets the same array as database.LevelGroups, not a copy, so both see
            // the same level objects and their unlock flags.
            database.GameProgressConfig = new GameProgressConfig { GameProgress = new GameProgress { LevelGroups = database.LevelGroups } };
            database.Cars = new RaceGameDatabase.CarsDatabase
            {
                EverydayCars = new[] { Car("Hatch", CarType.Everyday, 180f, 160f, 500f) },
                SportCars = new[] { Car("Falcon", CarType.Sport, 300f, 220f, 1000f), Car("Arrow", CarType.Sport, 320f, 230f, 800f) },
            };
            database.VisualUpgrade = new VisualUpgradeConfig { Colors = new[] { Color.white, new Color(0.8f, 0.1f, 0.1f), new Color(0.1f, 0.2f, 0.8f) } };
            // Opponents share the VisualUpgrade palette array by reference.
            database.OpponentGenerator = new OpponentGenerator
            {
                Lists = new[] { new OpponentGenerator.NameList { ListOFNames = new[] { "Rico", "Vega", "Luna", "Max" } } },
                Colors = database.VisualUpgrade.Colors,
            };
            database.Currency = new Currency { Money = 5000, Gold = 10 };
            database.RaceInformation = new RaceInformation();
            return database;
        }

        /// <summary>
        /// Each level's Group is set back to the new group, along with its GameMode, so a level can
        /// reach both.
        /// </summary>
        private static RaceLevelGroupConfig Group(string groupName, string sceneName, GameModeConfig mode, params RaceLevelConfig[] levels)
        {
            RaceLevelGroupConfig group = new RaceLevelGroupConfig { LevelGroupName = groupName, SceneName = sceneName, Levels = levels };
            foreach (RaceLevelConfig level in levels)
            {
                level.Group = group;
                level.GameMode = mode;
            }
            return group;
        }

        private static RaceLevelConfig Level(string levelName, DirectionType direction)
        {
            // A fresh LevelProgress starts locked, with zero stars and zero time.
            return new RaceLevelConfig { LevelName = levelName, DirectionType = direction, LevelProgress = new LevelProgress() };
        }

        private static CarConfig Car(string carName, CarType type, float torque, float maxSpeed, float nitro)
        {
            // Base and upgraded stats start equal but as two objects, so changing one leaves the
            // other alone; only Everyday cars start unlocked, which makes Hatch the one open car
            // here.
            return new CarConfig
            {
                CarName = carName,
                CarType = type,
                CarBaseStats = new CarStats { EngineToqrue = torque, MaxSpeed = maxSpeed, Nitro = nitro },
                CarStatsWithUpgrades = new CarStats { EngineToqrue = torque, MaxSpeed = maxSpeed, Nitro = nitro },
                CarProgress = new CarProgress { Unlocked = type == CarType.Everyday },
                PlayerPrefabBodyMat = new Material(),
                GaragePrefabBodyMat = new Material(),
            };
        }
    }
}
