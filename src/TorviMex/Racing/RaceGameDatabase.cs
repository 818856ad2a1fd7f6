/*
 * Central game data, loaded from Resources by LevelManager and LevelInformation: currency, level
 * groups with the selected group and level, the pending race setup, an opponent generator, the car
 * catalog by category, game progress and the paint palette. Indices are clamped whenever they are
 * set and again when read through GetCurrentLevelGroup and GetCurrentLevel. Level unlocks are
 * recorded in PlayerPrefs as 1 under "{scene}-{level}-Prefix", a key separate from the ones
 * RaceLevelConfig writes for its own progress. Car color changes go through here so that an index
 * is turned into a color from VisualUpgrade.
 */
using UnityEngine;
using System.Collections.Generic;
using TorviMex.Core;

namespace TorviMex.Racing
{
    public class RaceGameDatabase : GameDatabase
    {

        [SerializeField]
        private Currency currency;
        [SerializeField]
        private RaceLevelGroupConfig[] levelGroups;
        [SerializeField]
        private int currentLevelGroupIndex;
        [SerializeField]
        private int currentLevelIndex;
        [SerializeField]
        private RaceInformation raceInformation;
        [SerializeField]
        private OpponentGenerator oppenentGenerator;


        public GameProgressConfig GameProgressConfig;
        public VisualUpgradeConfig VisualUpgrade;
        public CarsDatabase Cars;

        public RaceInformation RaceInformation { get { return raceInformation; } set { raceInformation = value; } }
        public Currency Currency {get {return currency; } set { currency = value; } }
        public RaceLevelGroupConfig[] LevelGroups { get { return levelGroups; } set { levelGroups = value; } }
        public OpponentGenerator OpponentGenerator { get { return this.oppenentGenerator; } set { this.oppenentGenerator = value; } }
        /// <summary>
        /// Clamps into 0 to levelGroups.Length - 1; with three groups, 5 is stored as 2 and -1 as
        /// 0.
        /// </summary>
        public int CurrentLevelGroupIndex { get { return currentLevelGroupIndex; } set { int tempValue = value;
                if (tempValue < 0)
                    tempValue = 0;
                else if (tempValue >= levelGroups.Length)
                    tempValue = levelGroups.Length - 1;

                currentLevelGroupIndex = tempValue;
            }
        }

        /// <summary>
        /// Clamps against the levels of the group selected at this moment, so set
        /// CurrentLevelGroupIndex first; with a five-level group, 9 is stored as 4.
        /// </summary>
        public int CurrentLevelIndex { get { return currentLevelIndex; } set {
                int tempValue = value;
                if (tempValue < 0)
                    tempValue = 0;
                else if (tempValue >= GetCurrentLevelGroup().Levels.Length)
                    tempValue = GetCurrentLevelGroup().Levels.Length - 1;

                currentLevelIndex = tempValue;
            }
        }

        /// <summary>
        /// Car catalog split into six categories; Save and Load pass through to every car returned
        /// by AllCars.
        /// </summary>
        [System.Serializable]
        public class CarsDatabase
        {
            [SerializeField]
            private CarConfig[] everydayCars;
            [SerializeField]
            private CarConfig[] suvCars;
            [SerializeField]
            private CarConfig[] muscleCars;
            [SerializeField]
            private CarConfig[] sportCars;
            [SerializeField]
            private CarConfig[] gtCars;
            [SerializeField]
            private CarConfig[] exoticCars;

            public CarConfig[] EverydayCars { get { return everydayCars; } set { everydayCars = value; } }
            public CarConfig[] SuvCars { get { return suvCars; } set { suvCars = value; } }
            public CarConfig[] MuscleCars { get { return muscleCars; } set { muscleCars = value; } }
            public CarConfig[] SportCars { get { return sportCars; } set { sportCars = value; } }
            public CarConfig[] GTCars { get { return gtCars; } set { gtCars = value; } }
            public CarConfig[] ExoticCars { get { return exoticCars; } set { exoticCars = value; } }

            public void Save()
            {
                CarConfig[] cars = AllCars();

                foreach (CarConfig c in cars)
                {
                    c.Save();
                }
            }

            public void Load()
            {
                CarConfig[] cars = AllCars();

                foreach (CarConfig c in cars)
                {
                    c.Load();
                }
            }

            /// <summary>
            /// Concatenates the category arrays in a fixed order, skipping null or empty ones.
            /// </summary>
            public CarConfig[] AllCars()
            {
                List<CarConfig> allCars = new List<CarConfig>();

                if (everydayCars != null && everydayCars.Length > 0)
                    foreach (CarConfig c in everydayCars)
                        allCars.Add(c);

                if (suvCars != null && suvCars.Length > 0)
                    foreach (CarConfig c in suvCars)
                        allCars.Add(c);

                if (muscleCars != null && muscleCars.Length > 0)
                    foreach (CarConfig c in muscleCars)
                        allCars.Add(c);

                if (sportCars != null && sportCars.Length > 0)
                    foreach (CarConfig c in sportCars)
                        allCars.Add(c);

                if (gtCars != null && gtCars.Length > 0)
                    foreach (CarConfig c in gtCars)
                        allCars.Add(c);

                if (exoticCars != null && exoticCars.Length > 0)
                    foreach (CarConfig c in exoticCars)
                        allCars.Add(c);

                return allCars.ToArray();
            }
        }

        /// <summary>
        /// Corrects the stored index in place before reading, which covers values left out of range
        /// in the serialized data or after LevelGroups is replaced with a shorter array.
        /// </summary>
        public RaceLevelGroupConfig GetCurrentLevelGroup()
        {
            if (currentLevelGroupIndex < 0)
                currentLevelGroupIndex = 0;
            else if (currentLevelGroupIndex >= levelGroups.Length)
                currentLevelGroupIndex = levelGroups.Length - 1;

            return levelGroups[currentLevelGroupIndex];
        }

        /// <summary>
        /// Same in-place clamp, but against the current group's level count, looked up through
        /// GetCurrentLevelGroup.
        /// </summary>
        public RaceLevelConfig GetCurrentLevel()
        {
            if (currentLevelIndex < 0)
                currentLevelIndex = 0;
            else if (currentLevelIndex >= GetCurrentLevelGroup().Levels.Length)
                currentLevelIndex = GetCurrentLevelGroup().Levels.Length - 1;

            return GetCurrentLevelGroup().Levels[currentLevelIndex];
        }

        public void AddMoney(int amount)
        {
            currency.Money += amount;
            Debug.Log("RACE_GAME_DATABASE :: MONEY: " + currency.Money + " Amount: " + amount);
        }
        /// <summary>
        /// Applies amount as given; the balance is not checked here.
        /// </summary>
        public void SubstractMoney(int amount)
        {
            currency.Money -= amount;
        }
        public void AddGold(int amount)
        {
            currency.Gold += amount;
        }

        public void SubstractGold(int amount)
        {
            currency.Gold -= amount;
        }

        public int GetCurrentMoney()
        {
            return currency.Money;
        }
        public int GetCurrentGold()
        {
            return currency.Gold;
        }

        public void LoadGameProgress()
        {
            GameProgressConfig.GameProgress.LoadALLLevelProgress();
        }

        public void SaveGameProgress()
        {
            GameProgressConfig.GameProgress.SaveALLLevelProgress();
        }

        /// <summary>
        /// Unlocks the first level in game progress and writes the database unlock record for the
        /// first level of the currently selected group.
        /// </summary>
        public void UnlockFirstLevel()
        {
            GameProgressConfig.UnlockTheFirstOne();

            RaceLevelGroupConfig group = GetCurrentLevelGroup();

            SaveLevelUnlocked(group.SceneName, group.Levels[0].LevelName);
        }

        /// <summary>
        /// Advances game progress, then records the level returned by GetNextLevel as unlocked,
        /// keyed by the SceneName of that level's Group.
        /// </summary>
        [ContextMenu("Unlock Next Level")]
        public void UnlockNextLevel()
        {
            GameProgressConfig.GameProgress.UnlockNextLevel();
            RaceLevelConfig lvl = GameProgressConfig.GameProgress.GetNextLevel();


            Debug.Log("Unlock Next level: " + lvl.LevelName);
            SaveLevelUnlocked(lvl.Group.SceneName, lvl.LevelName);
        }

        /// <summary>
        /// Example: scene "Track01" and level "Sprint" give the key "Track01-Sprint-Prefix", set to
        /// 1. Nothing here writes 0, so a saved record stays unlocked until the key is deleted.
        /// </summary>
        public void SaveLevelUnlocked(string levelGroup, string levelName)
        {

            string prefix = string.Format("{0}-{1}-{2}",levelGroup, levelName, "Prefix");
            PlayerPrefs.SetInt(prefix, 1);
            Debug.Log("Set Unlocked State of " + prefix + " to Unlocked");
        }

        /// <summary>
        /// True only when the key exists and holds exactly 1; any other stored number reads as
        /// locked.
        /// </summary>
        public bool GetLevelUnlocked(string levelGroup, string levelName)
        {
            string prefix = string.Format("{0}-{1}-{2}", levelGroup, levelName, "Prefix");

            bool value = false;
            if (PlayerPrefs.HasKey(prefix))
            {
                if (PlayerPrefs.GetInt(prefix, 0) == 1)
                    value = true;
            }

            Debug.Log("Get Unlocked State of " + prefix +" Unlocked: "+ value);
            return value;
        }

        /// <summary>
        /// Context-menu helper that adds 10000 money.
        /// </summary>
        [ContextMenu("Add Money 10.000")]
        public void AddMoneyTest()
        {
            AddMoney(10000);
        }

        /// <summary>
        /// Recolors every catalog entry equal to car, so a car listed under two categories is
        /// recolored twice with the same result; VisualUpgrade.GetColor clamps the index for the
        /// color, while the raw index is what gets stored.
        /// </summary>
        public void ChangeColorOfCar(CarConfig car, int index)
        {
            CarConfig[] allCars = Cars.AllCars();

            foreach(CarConfig c in allCars)
            {
                if (c.Equals(car))
                {
                    Debug.Log("Same Car");
                    c.ChangeCarColor(VisualUpgrade.GetColor(index), index);
                }
            }
        }

        /// <summary>
        /// Reapplies each car's saved color index, or its DefaultColorIndex, to its body materials,
        /// bringing the shared materials in line with the saved choices.
        /// </summary>
        [ContextMenu("Change Car Color First Time")]
        public void ChangeCarColorFirstTime()
        {
            CarConfig[] allCars = Cars.AllCars();

            foreach (CarConfig c in allCars)
            {
               int index = c.CurrentColorIndex();
                c.ChangeCarColor(VisualUpgrade.GetColor(index), index);
            }
        }
    }
}
