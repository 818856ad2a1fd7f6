namespace TorviMex.Racing
{
    /// <summary>
    /// The kind of race a game mode runs.
    /// </summary>
    public enum GameModeType
    {
        Race,
        TimeTrial
    }
}
