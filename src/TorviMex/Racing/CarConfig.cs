/*
 * Holds one car's definition and its saved progress: base stats, upgrade counts, unlock state and
 * body color. An upgrade raises a counter in CarProgress, capped at MaxUpgradeValue, and rebuilds
 * that upgraded stat as the base value plus the counter times a per-upgrade amount. Progress goes
 * to PlayerPrefs through PlayerPrefsSerializer under a key built from the car name and type, and
 * the color index goes under that key plus "ColorIndex". CarPaintConfig is a separate serializable
 * holder for a palette and a selected index.
 */
using UnityEngine;
using TorviMex.Core;

namespace TorviMex.Racing
{
    public class CarConfig : Config, IloadSave
    {
        [SerializeField]
        private string carName;
        [SerializeField]
        private CarType carType;
        [SerializeField]
        private int carCost;
        [SerializeField]
        private CarStats carBaseStats;
        [SerializeField]
        private CarStats carStatsWithUpgrades;
        [SerializeField]
        private CarProgress carProgress;
        [SerializeField]
        private GameObject carPrefab;
        [SerializeField]
        private GameObject carPrefabGarage;
        /// <summary>
        /// Upper bound for each upgrade counter; UpgradeStat never leaves a counter above it.
        /// </summary>
        [SerializeField]
        private int maxUpgradeValue = 5;
        public Sprite CarLogo;
        public Material GaragePrefabBodyMat;
        public Material PlayerPrefabBodyMat;

        /// <summary>
        /// PlayerPrefs key for this car, filled on first use by Load, Save, ChangeCarColor or
        /// CurrentColorIndex and reused after that.
        /// </summary>
        private string prefix = string.Empty;
        private int ColorIndex;
        public int DefaultColorIndex;
        private string uniqueName = string.Empty;
        /// <summary>
        /// Amounts added per upgrade level to the base torque, top speed and nitro respectively.
        /// </summary>
        public float EngineToqruePerUpgrade = 80f;
        public float MaxSpeedPerUpgrade = 20f;
        public float NitroPerUpgrade = 1000f;

        public string CarName { get { return carName; } set { carName = value; } }
        public CarType CarType { get { return carType; } set { carType = value; } }
        public int CarCost { get { return carCost; } set { carCost = value; } }
        public CarStats CarBaseStats { get { return carBaseStats; } set { carBaseStats = value; } }
        public CarStats CarStatsWithUpgrades { get { return carStatsWithUpgrades; } set { carStatsWithUpgrades = value; } }
        public CarProgress CarProgress { get { return carProgress; } set { carProgress = value; } }
        public GameObject CarPrefab { get { return carPrefab; } set { carPrefab = value; } }
        public GameObject CarPrefabForGarage { get { return carPrefabGarage; } set { carPrefabGarage = value; } }
        public int MaxUpgradeValue { get { return maxUpgradeValue; } set { maxUpgradeValue = value; } }

        /// <summary>
        /// Builds the key from carName followed by carType's text, so two cars sharing both name
        /// and type would share saved progress.
        /// </summary>
        private string GenerateUniqueName()
        {
            System.Text.StringBuilder tempBuilder = new System.Text.StringBuilder();
            tempBuilder.Append(carName);
            tempBuilder.Append(carType.ToString());
            return tempBuilder.ToString();
        }

        /// <summary>
        /// uniqueName is never assigned in this class, so this always returns the generated name.
        /// </summary>
        private string ReturnUniqueName()
        {
            if (uniqueName == string.Empty)
                return GenerateUniqueName();
            else
                return uniqueName;
        }

        /// <summary>
        /// Raises the chosen counter by one, or pins it at maxUpgradeValue if it is already there
        /// or beyond, then recomputes that one stat and saves progress. Example: base torque 300
        /// with count 2 and max 5 becomes count 3 and torque 300 + 3 * 80 = 540; at count 5 it
        /// stays 5 and torque is 700. None and Handling change no stat but still save.
        /// </summary>
        public void UpgradeStat(StatType statType)
        {
            switch (statType)
            {
                case StatType.None:
                    break;
                case StatType.EngineTorque:
                    if (carProgress.EngineTorqueCurrentUpgrade < maxUpgradeValue)
                        carProgress.EngineTorqueCurrentUpgrade += 1;
                    else if (carProgress.EngineTorqueCurrentUpgrade >= maxUpgradeValue)
                        carProgress.EngineTorqueCurrentUpgrade = maxUpgradeValue;

                    carStatsWithUpgrades.EngineToqrue = carBaseStats.EngineToqrue + (carProgress.EngineTorqueCurrentUpgrade * EngineToqruePerUpgrade);
                    break;
                case StatType.MaxSpeed:
                    if (carProgress.MaxSpeedCurrentUpgrade < maxUpgradeValue)
                        carProgress.MaxSpeedCurrentUpgrade += 1;
                    else if (carProgress.MaxSpeedCurrentUpgrade >= maxUpgradeValue)
                        carProgress.MaxSpeedCurrentUpgrade = maxUpgradeValue;


                    carStatsWithUpgrades.MaxSpeed = carBaseStats.MaxSpeed + (carProgress.MaxSpeedCurrentUpgrade * MaxSpeedPerUpgrade);
                    break;
                case StatType.Nitro:
                    if (carProgress.NitroCurrentUpgrade < maxUpgradeValue)
                        carProgress.NitroCurrentUpgrade += 1;
                    else if (carProgress.NitroCurrentUpgrade >= maxUpgradeValue)
                        carProgress.NitroCurrentUpgrade = maxUpgradeValue;


                    carStatsWithUpgrades.Nitro = carBaseStats.Nitro + (carProgress.NitroCurrentUpgrade * NitroPerUpgrade);
                    break;
                case StatType.Handling:
                    break;
                default:
                    break;
            }

            Save();
        }

        /// <summary>
        /// Recomputes all three upgraded stats from the current counts without changing the counts;
        /// Load replaces carProgress without doing this, so the upgraded stats only match loaded
        /// progress after this runs.
        /// </summary>
        public void UpdateStats()
        {
            carStatsWithUpgrades.EngineToqrue = carBaseStats.EngineToqrue + (carProgress.EngineTorqueCurrentUpgrade * EngineToqruePerUpgrade);
            carStatsWithUpgrades.MaxSpeed = carBaseStats.MaxSpeed + (carProgress.MaxSpeedCurrentUpgrade * MaxSpeedPerUpgrade);
            carStatsWithUpgrades.Nitro = carBaseStats.Nitro + (carProgress.NitroCurrentUpgrade * NitroPerUpgrade);
        }

        public void Unlock()
        {
            carProgress.Unlocked = true;
        }

        public bool GetUnlocked()
        {
            return carProgress.Unlocked;
        }

        /// <summary>
        /// Replaces carProgress only when a saved entry exists; otherwise the serialized progress
        /// from the asset is kept.
        /// </summary>
        public void Load()
        {
            if (prefix == string.Empty)
                prefix = ReturnUniqueName();

            if (PlayerPrefs.HasKey(prefix))
                carProgress = PlayerPrefsSerializer.Load<CarProgress>(prefix);
        }

        public void Save()
        {
            if (prefix == string.Empty)
                prefix = ReturnUniqueName();

            PlayerPrefsSerializer.Save(prefix, carProgress);
        }

        /// <summary>
        /// Deletes the saved progress and starts carProgress afresh.
        /// </summary>
        public void Clear()
        {
            carProgress = new CarProgress();
            // Removes only the progress key; the ColorIndex key written by ChangeCarColor is
            // separate and stays.
            PlayerPrefs.DeleteKey(ReturnUniqueName());
        }

        /// <summary>
        /// Sets the color on both body materials, which changes every renderer sharing them, and
        /// stores index so CurrentColorIndex can restore it later.
        /// </summary>
        public void ChangeCarColor(Color color, int index)
        {
            PlayerPrefabBodyMat.color = color;
            GaragePrefabBodyMat.color = color;

            if (prefix == string.Empty)
                prefix = ReturnUniqueName();
            this.ColorIndex = index;
            PlayerPrefs.SetInt(prefix+"ColorIndex", index);
        }

        /// <summary>
        /// Returns the stored color index, or DefaultColorIndex when nothing has been saved for
        /// this car.
        /// </summary>
        public int CurrentColorIndex()
        {
            if (prefix == string.Empty)
                prefix = ReturnUniqueName();
            return PlayerPrefs.GetInt(prefix + "ColorIndex", DefaultColorIndex);
        }
    }


    /// <summary>
    /// Serializable palette with a selected index; SetColors keeps a reference to the given array
    /// rather than copying it.
    /// </summary>
    [System.Serializable]
    public class CarPaintConfig
    {
        private int colorIndex;
        public Color[] Colors;

        public int ColorIndex { get { return colorIndex; } set { colorIndex = value; } }


        public void SetColors(Color[] colors)
        {
            this.Colors = colors;
        }
    }

}
