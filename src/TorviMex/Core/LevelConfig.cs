using UnityEngine;

namespace TorviMex.Core
{
    /// <summary>
    /// A level by name; each kind of level says what unlocking it means.
    /// </summary>
    public abstract class LevelConfig : Config
    {
        [SerializeField]
        private string levelName = string.Empty;

        public string LevelName { get { return levelName; } set { levelName = value; } }

        public abstract void Unlock();
    }
}
