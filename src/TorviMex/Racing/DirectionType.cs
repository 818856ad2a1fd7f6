namespace TorviMex.Racing
{
    /// <summary>
    /// Which way a level runs its track, and so which police route is active.
    /// </summary>
    public enum DirectionType
    {
        Normal,
        Reverse
    }
}
