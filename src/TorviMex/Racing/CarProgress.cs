/*
 * Serializable per-car progress: the unlock flag and one upgrade counter each for engine torque,
 * max speed, nitro and handling. CarConfig raises the first three counters, caps them at its
 * MaxUpgradeValue and saves the whole object to PlayerPrefs; its UpgradeStat leaves the handling
 * counter unchanged.
 */
using System;
using UnityEngine;
using TorviMex.Core;

namespace TorviMex.Racing
{
    [System.Serializable]
    public class CarProgress : IUnlockable
    {
        [SerializeField]
        private bool unlocked;
        [SerializeField]
        private int engineTorqueCurrentUpgrade;
        [SerializeField]
        private int maxspeedCurrentUpgrade;
        [SerializeField]
        private int nitroCurrentUpgrade;
        [SerializeField]
        private int handlingCurrentUpgrade;

        public int EngineTorqueCurrentUpgrade { get { return engineTorqueCurrentUpgrade; } set { engineTorqueCurrentUpgrade = value; } }

        public int MaxSpeedCurrentUpgrade { get { return maxspeedCurrentUpgrade; } set { maxspeedCurrentUpgrade = value; } }

        public int NitroCurrentUpgrade { get { return nitroCurrentUpgrade; } set { nitroCurrentUpgrade = value; } }

        public int HandlingCurrentUpgrade { get { return handlingCurrentUpgrade; } set { handlingCurrentUpgrade = value; } }

        public bool Unlocked { get { return unlocked; } set { unlocked = value; } }
    }
}
