/*
 * Serializable set of three float car stats. CarConfig keeps one instance as base values and
 * another as base plus upgrades, recomputed from the CarProgress counts.
 */
using System;
using UnityEngine;
using TorviMex.Core;

namespace TorviMex.Racing
{
    [System.Serializable]
    public class CarStats
    {
        [SerializeField]
        private float engineTorque;
        [SerializeField]
        private float maxSpeed;
        [SerializeField]
        private float nitro;

        public float EngineToqrue { get { return engineTorque; } set { engineTorque = value; } }
        public float MaxSpeed { get { return maxSpeed; } set { maxSpeed = value; } }
        public float Nitro { get { return nitro; } set { nitro = value; } }
    }
}
