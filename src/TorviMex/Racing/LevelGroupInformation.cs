/*
 * Shows a level group's name in a UI Text each time the object is enabled, falling back to a Text
 * on the same GameObject when none is assigned; with no Text at all it does nothing.
 */
using UnityEngine;
using UnityEngine.UI;


namespace TorviMex.Racing
{
    public class LevelGroupInformation : MonoBehaviour
    {
        public RaceLevelGroupConfig Config;
        public Text TitleText;

        private void OnEnable()
        {
            if (TitleText == null)
                TitleText = GetComponent<Text>();

            UpdateInformation();
        }

        private void OnDisable()
        {

        }

        private void UpdateInformation()
        {
            if (TitleText == null)
                return;

            TitleText.text = Config.LevelGroupName;

        }
    }
}
