/*
 * Config data describing a game mode: its type, how many opponents and of which OpponentType, and
 * a display name and description. The defaults are an empty name and OpponentType.Racer.
 * RaceLevelConfig references one and includes its text form in the PlayerPrefs keys for that
 * level's progress.
 */
using UnityEngine;
using TorviMex.Core;

namespace TorviMex.Racing
{
    public class GameModeConfig : Config
    {
        [SerializeField] private GameModeType gameModeType;
        [SerializeField] private int opponentAmount;
        [SerializeField] private string gameModeDescription;
        [SerializeField] private string gameModeName = string.Empty;
        [SerializeField] private OpponentType opponentType = OpponentType.Racer;

        public string GameModeName { get { return gameModeName; } set { gameModeName = value; } }
        public GameModeType GameModeType { get { return gameModeType; } set { gameModeType = value; } }
        public OpponentType OpponentType { get { return opponentType; } set { opponentType = value; } }
        public int OpponentAmount { get { return opponentAmount; } set { opponentAmount = value; } }
        public string GameModeDescription { get { return gameModeDescription; } set { gameModeDescription = value; } }
    }
}
