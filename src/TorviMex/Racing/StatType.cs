namespace TorviMex.Racing
{
    /// <summary>
    /// A car stat that can be upgraded or shown in a stat bar.
    /// </summary>
    public enum StatType
    {
        None,
        EngineTorque,
        MaxSpeed,
        Nitro,
        Handling
    }
}
