/*
 * Drives one level-select button. In Awake it loads the shared database from Resources, picks the
 * level at LevelIndex from LevelGroup, and unlocks it if the database holds a PlayerPrefs unlock
 * record for it; Start then writes the name and sets the button's look and interactivity. Pressing
 * the button hands the level and its group's scene name to the database's RaceInformation.
 */
using UnityEngine;
using UnityEngine.UI;
using TorviMex.Core;

namespace TorviMex.Racing
{
    public class LevelInformation : MonoBehaviour, IUpdateInformation
    {
        [SerializeField]
        private int index;
        private RaceGameDatabase Database;
        
        private RaceLevelConfig level;
        private Image btnImage;
        private Button btn;


        public RaceLevelGroupConfig LevelGroup;

        /// <summary>
        /// Clamps the stored index into the range of LevelGroup.Levels on every read and write;
        /// with four levels, 7 becomes 3 and -2 becomes 0.
        /// </summary>
        public int LevelIndex { get {
                if (index < 0)
                    index = 0;
                else if (index >= LevelGroup.Levels.Length)
                    index = LevelGroup.Levels.Length - 1;


                return index;
            } set { index = value;
                if (index < 0)
                    index = 0;
                else if (index >= LevelGroup.Levels.Length)
                    index = LevelGroup.Levels.Length - 1;
            } }

        public Text LevelName;

        /// <summary>
        /// Repeats Awake's setup on demand from the Inspector's context menu so the button can be
        /// refreshed; the unlock record is checked inside SwitchUnlockedState.
        /// </summary>
        [ContextMenu("GetInfoAndUpdate")]
        public void GetInfoAndUpdate()
        {
            if (Database == null)
                Database = (RaceGameDatabase)Resources.Load("RaceGameDatabase");
            if (btnImage == null)
                btnImage = GetComponent<Image>();
            if (btn == null)
                btn = GetComponent<Button>();

            level = GetLevel();

            UpdateInformation();
            SwitchUnlockedState();
        }

        void Awake()
        {
            
            if (Database == null)
                Database = (RaceGameDatabase)Resources.Load("RaceGameDatabase");

            if (btnImage == null)
                btnImage = GetComponent<Image>();
            if (btn == null)
                btn = GetComponent<Button>();

            level = GetLevel();

            if(Database.GetLevelUnlocked(LevelGroup.SceneName, level.LevelName))
                level.Unlock();
        }

        void Start()
        {
            UpdateInformation();
            SwitchUnlockedState();
        }

        /// <summary>
        /// Applies the database unlock record first, so a level unlocked in PlayerPrefs shows as
        /// playable even if its asset says locked; locked levels get a grey, non-interactable
        /// button.
        /// </summary>
        private void SwitchUnlockedState()
        {
            if (Database.GetLevelUnlocked(LevelGroup.SceneName, level.LevelName))
                level.Unlock();

            if (level.Unlocked)
            {
                btnImage.color = Color.white;
                btn.interactable = true;
            }
            else
            {
                btnImage.color = Color.grey;
                btn.interactable = false;
            }
        }

        /// <summary>
        /// Returns null when the group is missing or has no levels; the getters below then fall
        /// back to false, zero or an empty name.
        /// </summary>
        private RaceLevelConfig GetLevel()
        {
            if (LevelGroup == null || LevelGroup.Levels == null || LevelGroup.Levels.Length <= 0)
                return null;

            return LevelGroup.Levels[LevelIndex];
        }

        public bool GetUnlocked()
        {
            if (level == null)
                return false;

            return level.Unlocked;
        }

        public float GetTimeCompleted()
        {
            if (level == null)
                return 0;

            return level.TimeCompleted;
        }

        public int GetStars()
        {
            if (level == null)
                return 0;

            return level.Stars;
        }

        public string GetLevelName()
        {
            if (level == null)
                return string.Empty;

            return level.LevelName;
        }

        public void UpdateInformation()
        {
            
            if (level == null)
                return;
            
            if (LevelName != null)
                LevelName.text = level.LevelName;
            SwitchUnlockedState();
        }

        public void Pressed()
        {
            Database.RaceInformation.SetLevelConfig(this.level);
            Database.RaceInformation.SetSceneName(LevelGroup.SceneName);
        }
    }
}
