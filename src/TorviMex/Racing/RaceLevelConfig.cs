/*
 * Level definition with race settings (course, direction, time of day, regulations, game mode,
 * reward) and a LevelProgress holding stars, completion time and unlock state. Load and Save keep
 * that progress in PlayerPrefs under three keys: a name built from the level name, game mode and
 * regulation type, followed by "Stars", "Time" or "Unlocked". SetStars, SetTimeCompleted and
 * Unlock change only the in-memory progress, so Save must run for them to persist.
 */
using UnityEngine;
using TorviMex.Core;

namespace TorviMex.Racing
{
    public class RaceLevelConfig : LevelConfig, IloadSave
    {
        [SerializeField]
        private CourseType courseType;
        [SerializeField]
        private DirectionType directionType;
        [SerializeField]
        private GameModeConfig gameMode;
        [SerializeField]
        private DayTimeType dayTime;
        [SerializeField]
        private RegulationType regulationType;
        [SerializeField]
        private CarType regulationCarType;
        [SerializeField]
        private LevelProgress levelProgress;
        [SerializeField]
        private RewardType rewardType;
        [SerializeField]
        private int rewardAmount;

        /// <summary>
        /// Owning group; RaceGameDatabase.UnlockNextLevel reads its SceneName.
        /// </summary>
        public RaceLevelGroupConfig Group;
        private string uniqueName = string.Empty;

        public CourseType CourseType { get { return courseType; } set { courseType = value; } }
        public DirectionType DirectionType { get { return directionType; } set { directionType = value; } }
        public DayTimeType DayTime { get { return dayTime; } set { dayTime = value; } }
        public RegulationType RegulationType { get { return regulationType; } set { regulationType = value; } }
        public CarType RegulationCarType { get { return regulationCarType; } set { regulationCarType = value; } }
        public GameModeConfig GameMode { get { return gameMode; } set { gameMode = value; } }
        public LevelProgress LevelProgress { get { return levelProgress; } set { levelProgress = value; } }
        public RewardType RewardType { get { return rewardType; } set { rewardType = value; } }
        public int RewardAmount { get { return rewardAmount; } set { rewardAmount = value; } }

        /// <summary>
        /// Read-only views onto levelProgress; change them through SetStars, SetTimeCompleted and
        /// Unlock.
        /// </summary>
        public bool Unlocked { get { return levelProgress.Unlocked; } }
        public int Stars { get { return levelProgress.Stars; } }
        public float TimeCompleted { get { return levelProgress.TimeCompleted; } }


        /// <summary>
        /// The key base joins LevelName, gameMode's text and regulationType's text; changing any of
        /// them points Load and Save at different keys, so earlier progress is no longer found.
        /// </summary>
        private string GenerateUniqueName()
        {
            System.Text.StringBuilder tempBuilder = new System.Text.StringBuilder();
            tempBuilder.Append(LevelName);
            tempBuilder.Append(gameMode.ToString());
            tempBuilder.Append(regulationType.ToString());

            return tempBuilder.ToString();
        }

        /// <summary>
        /// uniqueName is never assigned here, so every call rebuilds the name.
        /// </summary>
        private string ReturnUniqueName()
        {
            if (uniqueName == string.Empty)
                return GenerateUniqueName();
            else
                return uniqueName;

        }

        /// <summary>
        /// Each field is overwritten only when its key exists, otherwise the current value stays;
        /// storage can set the unlock flag to true but never back to false.
        /// </summary>
        [ContextMenu("Load")]
        public void Load()
        {
            string starsString = ReturnUniqueName()+"Stars";
            string timeString = ReturnUniqueName() + "Time";
            string unlockedString = ReturnUniqueName() + "Unlocked";

            if (PlayerPrefs.HasKey(starsString))
            {
                levelProgress.Stars = PlayerPrefs.GetInt(starsString, 0);
            }
            if (PlayerPrefs.HasKey(timeString))
            {
                levelProgress.TimeCompleted = PlayerPrefs.GetFloat(timeString, 0);
            }
            if (PlayerPrefs.HasKey(unlockedString))
            {
                if (PlayerPrefs.GetInt(unlockedString, 0) == 1)
                    levelProgress.Unlocked = true;
            }
        }

        /// <summary>
        /// Stars and time are always written, but the Unlocked key only while the level is
        /// unlocked, so saving a locked level leaves any earlier unlocked record in place.
        /// </summary>
        [ContextMenu("Save")]
        public void Save()
        {

            string starsString = ReturnUniqueName() + "Stars";
            string timeString = ReturnUniqueName() + "Time";
            string unlockedString = ReturnUniqueName() + "Unlocked";

            PlayerPrefs.SetInt(starsString, levelProgress.Stars);
            PlayerPrefs.SetFloat(timeString, levelProgress.TimeCompleted);

            if (levelProgress.Unlocked)
                PlayerPrefs.SetInt(unlockedString, 1);

        }

        /// <summary>
        /// Deletes the Stars, Time and Unlocked keys that Save writes and starts levelProgress
        /// afresh.
        /// </summary>
        public void Clear()
        {
            levelProgress = new LevelProgress();
            PlayerPrefs.DeleteKey(ReturnUniqueName() + "Stars");
            PlayerPrefs.DeleteKey(ReturnUniqueName() + "Time");
            PlayerPrefs.DeleteKey(ReturnUniqueName() + "Unlocked");
        }

        public void SetStars(int amountStars)
        {
            levelProgress.Stars = amountStars;
        }

        public void SetTimeCompleted(float time)
        {
            levelProgress.TimeCompleted = time;
        }

        public override void Unlock()
        {
            levelProgress.Unlocked = true;
        }
    }
}
