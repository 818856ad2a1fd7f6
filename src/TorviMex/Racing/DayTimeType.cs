namespace TorviMex.Racing
{
    /// <summary>
    /// The time of day a level is raced at.
    /// </summary>
    public enum DayTimeType
    {
        Day,
        Night
    }
}
