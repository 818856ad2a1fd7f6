/*
 * Serializable color palette. GetColor clamps the index into range and returns white when the
 * palette is empty; with four colors, index 9 gives Colors[3].
 */
using UnityEngine;

namespace TorviMex.Racing
{
    [System.Serializable]
    public class VisualUpgradeConfig
    {
        public Color[] Colors;

        public Color GetColor(int index)
        {
            if (Colors == null || Colors.Length <= 0)
                return Color.white;

            if (index >= Colors.Length)
                index = Colors.Length - 1;
            else if (index < 0)
                index = 0;

            return Colors[index];
        }
    }
}
