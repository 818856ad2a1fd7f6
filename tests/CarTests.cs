/*
 * Checks CarConfig and the car parts of RaceGameDatabase through their public calls: upgrade
 * levels and the stats derived from them, saving and loading progress under a name-plus-type key,
 * and painting from the palette. Each test starts from Assets.NewDatabase, which empties
 * PlayerPrefs and places a new database, so saved keys do not carry over between tests.
 */
using TorviMex.Racing;
using UnityEngine;
using Xunit;

namespace TorviMex.Tests
{
    public class CarTests
    {
        [Fact]
        public void UpgradeRaisesOneLevelUpToTheCapDerivesTheStatAndSaves()
        {
            Assets.NewDatabase();
            CarConfig car = Assets.Car("Falcon", CarType.Sport);
            // The cap is two levels per stat; Assets.Car gives base torque 300, speed 200 and
            // nitro 1000.
            car.MaxUpgradeValue = 2;

            car.UpgradeStat(StatType.EngineTorque);
            Assert.Equal(1, car.CarProgress.EngineTorqueCurrentUpgrade);
            // One torque level adds 80, so 300 + 80 = 380, and the progress is saved at once under
            // "FalconSport", the car name followed by its type.
            Assert.Equal(380f, car.CarStatsWithUpgrades.EngineToqrue);
            Assert.True(PlayerPrefs.HasKey("FalconSport"));

            car.UpgradeStat(StatType.EngineTorque);
            car.UpgradeStat(StatType.EngineTorque);
            car.UpgradeStat(StatType.MaxSpeed);
            car.UpgradeStat(StatType.Nitro);
            // The third torque call hits the cap and changes nothing, so torque is 300 + 2 × 80 =
            // 460; one level each adds 20 to speed and 1000 to nitro.
            Assert.Equal(2, car.CarProgress.EngineTorqueCurrentUpgrade);
            Assert.Equal(460f, car.CarStatsWithUpgrades.EngineToqrue);
            Assert.Equal(220f, car.CarStatsWithUpgrades.MaxSpeed);
            Assert.Equal(2000f, car.CarStatsWithUpgrades.Nitro);

            // UpdateStats derives from the base and the new progress: torque falls back to 300,
            // and speed level 3, above the cap of 2, still gives 200 + 3 × 20 = 260.
            car.CarProgress = new CarProgress { MaxSpeedCurrentUpgrade = 3 };
            car.UpdateStats();
            Assert.Equal(300f, car.CarStatsWithUpgrades.EngineToqrue);
            Assert.Equal(260f, car.CarStatsWithUpgrades.MaxSpeed);
        }

        [Fact]
        public void CarsDatabaseSavesAndLoadsEveryCategoryIncludingGT()
        {
            RaceGameDatabase database = Assets.NewDatabase();
            CarConfig sport = Assets.Car("Falcon", CarType.Sport);
            CarConfig gt = Assets.Car("Comet", CarType.GT);
            CarConfig exotic = Assets.Car("Viper", CarType.Exotic);
            database.Cars.SportCars = new[] { sport };
            database.Cars.GTCars = new[] { gt };
            database.Cars.ExoticCars = new[] { exotic };
            // AllCars lists the filled categories in this order, and the empty ones add nothing.
            Assert.Equal(new[] { sport, gt, exotic }, database.Cars.AllCars());

            gt.Unlock();
            gt.CarProgress.NitroCurrentUpgrade = 4;
            database.Cars.Save();

            // A new config with the same name and type reads the "CometGT" key saved above; sport
            // was never unlocked, so it stays locked.
            CarConfig gtAgain = Assets.Car("Comet", CarType.GT);
            database.Cars.GTCars = new[] { gtAgain };
            database.Cars.Load();
            Assert.True(gtAgain.GetUnlocked());
            Assert.Equal(4, gtAgain.CarProgress.NitroCurrentUpgrade);
            Assert.False(sport.GetUnlocked());

            gtAgain.Clear();
            Assert.False(PlayerPrefs.HasKey("CometGT"));
            // With its key cleared, Load leaves the car locked.
            gtAgain.Load();
            Assert.False(gtAgain.GetUnlocked());
        }

        [Fact]
        public void PaintColoursTheCarsMaterialsAndRemembersTheIndex()
        {
            RaceGameDatabase database = Assets.NewDatabase();
            Color red = new Color(1f, 0f, 0f);
            Color blue = new Color(0f, 0f, 1f);
            database.VisualUpgrade = new VisualUpgradeConfig { Colors = new[] { Color.white, red, blue } };
            CarConfig gt = Assets.Car("Comet", CarType.GT);
            CarConfig muscle = Assets.Car("Bull", CarType.Muscle);
            muscle.DefaultColorIndex = 2;
            database.Cars.GTCars = new[] { gt };
            database.Cars.MuscleCars = new[] { muscle };

            database.ChangeColorOfCar(gt, 1);
            Assert.Equal(red, gt.PlayerPrefabBodyMat.color);
            Assert.Equal(red, gt.GaragePrefabBodyMat.color);
            Assert.Equal(1, gt.CurrentColorIndex());
            Assert.Equal(default(Color), muscle.PlayerPrefabBodyMat.color);

            // The first-time paint keeps gt's remembered index 1 and gives the muscle car its
            // DefaultColorIndex 2, which is blue.
            database.ChangeCarColorFirstTime();
            Assert.Equal(red, gt.GaragePrefabBodyMat.color);
            Assert.Equal(blue, muscle.GaragePrefabBodyMat.color);
            Assert.Equal(2, muscle.CurrentColorIndex());

            // With three colours, index 9 gives the last one and -1 the first, and a config with
            // no colours set gives white.
            Assert.Equal(blue, database.VisualUpgrade.GetColor(9));
            Assert.Equal(Color.white, database.VisualUpgrade.GetColor(-1));
            Assert.Equal(Color.white, new VisualUpgradeConfig().GetColor(1));
        }
    }
}
