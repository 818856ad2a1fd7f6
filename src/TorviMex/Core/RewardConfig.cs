/*
 * Config data object that stores one RewardType, which can be read and set.
 */
using UnityEngine;

namespace TorviMex.Core
{
    public class RewardConfig : Config
    {
        [SerializeField]
        private RewardType rewardType;

        public RewardType RewardType { get { return rewardType; } set { rewardType = value; } }
    }
}
