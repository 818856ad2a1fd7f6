namespace TorviMex.Racing
{
    /// <summary>
    /// The kind of opponent a game mode puts on the track.
    /// </summary>
    public enum OpponentType
    {
        Racer,
        Police
    }
}
