using UnityEngine;

namespace TorviMex.Core
{
    /// <summary>
    /// A level's saved progress: stars, best time and unlock flag.
    /// </summary>
    [System.Serializable]
    public class LevelProgress : IUnlockable
    {
        [SerializeField]
        private int stars;
        [SerializeField]
        private float timeCompleted;
        [SerializeField]
        private bool unlocked;

        public int Stars { get { return stars; } set { stars = value; } }
        public float TimeCompleted { get { return timeCompleted; } set { timeCompleted = value; } }
        public bool Unlocked { get { return unlocked; } set { unlocked = value; } }
    }
}
